/*
 * Event handlers for a form that edits an order's lines in an Infragistics grid. Saving a line
 * commits it through the lines binding source and creates, updates or deletes its inventory
 * transactions when the line is or was a stock line, and may ask for batch or serial numbers. It
 * then recalculates the header totals and can open a fresh line for the next entry. Keyboard
 * handlers route Enter, F3 and Escape to field moves, save and cancel. The handlers share the
 * addedRow field, the lines dataset and binding source, and the is_archive flag, which blocks
 * editing on archived documents.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using ToolLib;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Double-clicking the lines grid saves the current line and then starts a new one, unless
        /// the document is archived.
        /// </summary>
        private void gridLines_DoubleClick(object sender, EventArgs e)
        {
            if (!is_archive)
            {
                try
                {
                    // Sends a Tab keystroke to the active control before the save is triggered.
                    SendKeys.Send("{TAB}");
                    buSave.PerformClick();
                    // A new row is added only when the active row is not already the grid's
                    // add-row, so repeated double-clicks on an empty new line do not stack up
                    // blank rows. If anything throws, for example when there is no active row, the
                    // exception is swallowed and the handler simply stops.
                    if (!gridLines.ActiveRow.IsAddRow)
                    {
                        // The new row is remembered in addedRow, which the save and cancel
                        // handlers reset to null.
                        addedRow = gridLines.DisplayLayout.Bands[(0)].AddNew();
                        gridLines.Rows[(gridLines.Rows.Count - 1)].Activate();
                        gridLines.Rows[(gridLines.Rows.Count - 1)].Selected = true;
                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                        // The sales setting decides where the cursor lands: the line-type cell, or
                        // the item-number cell otherwise.
                        if (Landaro.Parameters.sales_settings.linetype_field_tab)
                            gridLines.ActiveRow.Cells["LinieType"].Activate();//focus linjetype
                        else
                            gridLines.ActiveRow.Cells["VareNr"].Activate();//hvis ikke så focus varenr

                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }

                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Saves the active line and runs its inventory side effects, then refreshes the header
        /// totals and may open the next line. Stock lines without an item number are rejected
        /// before anything is written. check_total runs at the end in every case, including after a
        /// failed validation or a caught exception.
        /// </summary>
        private void buSave_Click(object sender, EventArgs e)
        {
            bool isValid = true;
            int origLineTypeValue = 0;
            int lineTypeValue = 0;
            // This decimal constructor yields zero with a scale of two (0.00). transactAmount is
            // never changed here, so every inventory call below receives 0.00.
            decimal transactAmount = new decimal(0, 0, 0, false, (byte)2);
            string origVarenr = "";
            string varenr = "";
            long identification_id = (long)0;
            int fakid = -1;
            decimal fremmed_antal = new decimal(0, 0, 0, false, (byte)2);
            string fakkundenr = "";
            string fakkundenavn = "";
            string valuta = "";
            decimal valuta_kurs = new decimal(0, 0, 0, false, (byte)2);
            Landaro.Utilities.FakturaLineTypes lineType = Landaro.Utilities.FakturaLineTypes.Tom;
            Landaro.Utilities.FakturaLineTypes origLineType = Landaro.Utilities.FakturaLineTypes.Tom;
            UltraGridRow lineRow = gridLines.ActiveRow;
            UltraGridCell activeCell = gridLines.ActiveCell;
            UltraGridRow headerRow = gridBilag.ActiveRow;
            fakkundenr = headerRow.Cells["FakKundeNr"].Value.ToString();
            fakkundenavn = headerRow.Cells["FakKundeNavn"].Value.ToString();
            valuta = headerRow.Cells["Valuta"].Value.ToString();
            // decimal.TryParse sets the rate to 0 when the text is not a number, so both a missing
            // and an unreadable rate reach the fallback below.
            if (headerRow.Cells["Kurs"].Value != null)
                decimal.TryParse(headerRow.Cells["Kurs"].Value.ToString(), out valuta_kurs);
            // A zero rate is replaced by 100; for example an empty Kurs cell parses to 0 and
            // becomes 100.
            if (valuta_kurs == 0m)
                valuta_kurs = 100m;
            // On a parse failure int.TryParse writes 0, so fakid ends up 0 rather than keeping its
            // initial -1.
            int.TryParse(headerRow.Cells["id"].Value.ToString(), out fakid);
            lineTypeValue = 0;
            int.TryParse(lineRow.Cells["LinieType"].Value.ToString(), out lineTypeValue);
            // The integer is cast straight to the enum, so values with no named member pass
            // through unchanged and match none of the Lager checks.
            lineType = (Landaro.Utilities.FakturaLineTypes)lineTypeValue;
            varenr = "";
            varenr = lineRow.Cells["VareNr"].Value.ToString();
            if (lineType == Landaro.Utilities.FakturaLineTypes.Lager)
            {
                if (varenr == "")
                {
                    this.ShowError(true, "Varenummer skal tastes på linjetype vare!");
                    isValid = false;
                }
            }
            if (isValid)
            {
                try
                {
                    try
                    {
                        // Closes the row edit template, passing true so its edits are kept on the
                        // row. A failure here only shows its message, and the save continues.
                        this.rowEditTemplateLine.Close(true);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                    bool hadAddedRow = false;
                    if (this.addedRow != null)
                    {
                        hadAddedRow = true;
                    }
                    // The line being saved is the binding source's current item, and lineIndex is
                    // its position in the underlying table. Every later read and write on the line
                    // goes through that table index.
                    DataRow dataRow = ((DataRowView)this._bsLines.Current).Row;
                    int lineIndex = this._dsLines.Tables[Tbl_lines].Rows.IndexOf(dataRow);
                    int position = this._bsLines.Position;
                    // Only the state of the line being saved decides whether this save goes down
                    // the "new line" path.
                    bool hasAdded = dataRow.RowState == DataRowState.Added;
                    // DataSet.HasChanges is true when any row in the lines dataset is in the
                    // Modified state, not only the current one.
                    bool hasModified = this._dsLines.HasChanges(DataRowState.Modified);
                    origLineTypeValue = 0;
                    origLineType = (Landaro.Utilities.FakturaLineTypes)origLineTypeValue;
                    if (hasAdded)
                    {
                        lineTypeValue = 0;
                        // For a new row the line type is read again from the DataRow's current
                        // version, which replaces the value taken from the grid cell earlier.
                        int.TryParse(this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["LinieType", DataRowVersion.Current].ToString(), out lineTypeValue);
                        lineType = Landaro.Utilities.FakturaLineTypes.Tom;
                        lineType = (Landaro.Utilities.FakturaLineTypes)lineTypeValue;
                        if (lineType == Landaro.Utilities.FakturaLineTypes.Lager)
                        {
                            using (db_conn db_conn = new db_conn(Name))
                            {
                                identification_id = (long)0;
                                // Creates the inventory transaction for a new stock line and
                                // returns its key through identification_id. Non-stock lines keep
                                // 0.
                                GlobalFunctions.inven_transactions_from_order_lines(dataRow, hasAdded, this_order_processing, transactAmount, ref identification_id, fakkundenr, fakkundenavn, 1, valuta, valuta_kurs, 0, db_conn.da, db_conn.cn);
                            }
                        }
                        // The transaction key, or 0, is stored on the line, and line_action is
                        // reset to 0 before the row is saved.
                        this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["identification_id"] = identification_id;
                        this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["line_action"] = 0;
                    }
                    else if (hasModified && !hasAdded)
                    {
                        // For an edited line, the original line type is compared with the current
                        // one. In this branch lineType is still the value read from the grid cell.
                        int.TryParse(this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["LinieType", DataRowVersion.Original].ToString(), out origLineTypeValue);
                        origLineType = (Landaro.Utilities.FakturaLineTypes)origLineTypeValue;
                        identification_id = (long)0;
                        long.TryParse(this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["identification_id", DataRowVersion.Current].ToString(), out identification_id);
                        // A line that is a stock line now first loads its existing transactions by
                        // key. It then calls the shared routine with hasAdded false, so the
                        // existing transactions are updated rather than new ones created.
                        if (lineType == Landaro.Utilities.FakturaLineTypes.Lager)
                        {
                            origVarenr = "";
                            origVarenr = this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["VareNr", DataRowVersion.Original].ToString();
                            using (db_conn db_conn2 = new db_conn(Name))
                            {
                                this._dt_inven_transact = new DataTable();
                                this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(db_conn2.da, identification_id);
                                GlobalFunctions.inven_transactions_from_order_lines(dataRow, hasAdded, this_order_processing, transactAmount, ref identification_id, fakkundenr, fakkundenavn, 1, valuta, valuta_kurs, 0, db_conn2.da, db_conn2.cn);
                            }
                        }
                        else if (lineType != Landaro.Utilities.FakturaLineTypes.Lager && origLineType == Landaro.Utilities.FakturaLineTypes.Lager)
                        {
                            if (identification_id > 0L)
                            {
                                origVarenr = "";
                                origVarenr = this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["VareNr", DataRowVersion.Original].ToString();
                                using (db_conn db_conn3 = new db_conn(Name))
                                {
                                    this._dt_inven_transact = new DataTable();
                                    this._dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db_conn3.da);
                                    this._dt_inven_transact = new DataTable();
                                    this._dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_item_no(db_conn3.da, origVarenr, "");
                                }
                                identification_id = (long)0;
                            }
                        }
                        this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["identification_id"] = identification_id;
                        this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["line_action"] = 0;
                    }

                    string origUnitCode_forCheck = this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["list_price"].ToString();

                    // Writes the line through the binding source. The returned id is used below as
                    // the key of a newly inserted line.
                    int savedId = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", this._bsLines, this._dsLines, Tbl_lines, 1, true, "Id");
                    if (lineType == Landaro.Utilities.FakturaLineTypes.Lager)
                    {
                        int id_fak = 0;
                        // Existing lines already carry their id in the table row. New lines take
                        // the id returned by the save, because their row had no database id before
                        // it.
                        if (!hasAdded)
                        {
                            int.TryParse(this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["id"].ToString(), out id_fak);
                        }
                        else if (hasAdded)
                        {
                            id_fak = savedId;
                        }
                        // The line quantity sets how many serial numbers must be registered. If
                        // the text does not parse, it becomes 0.
                        decimal.TryParse(this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["Antal"].ToString(), out fremmed_antal);
                        if (Landaro.Utilities.LicenseUtils.ModBatchSerie)
                        {
                            // By De Morgan's law this is true when the batch code or the serial
                            // code is Tvungen or TvungenTilAlleServierNr. When neither code is one
                            // of those values, no prompt is shown.
                            if (!(this._item_batch_no_code != Landaro.Utilities.LagerBatch_SerieNrkoder.Tvungen && this._item_batch_no_code != Landaro.Utilities.LagerBatch_SerieNrkoder.TvungenTilAlleServierNr && this._item_serie_no_code != Landaro.Utilities.LagerBatch_SerieNrkoder.Tvungen) || this._item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.TvungenTilAlleServierNr)
                            {
                                using (db_conn db_conn4 = new db_conn(Name))
                                {
                                    if (this._item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Tvungen || this._item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.TvungenTilAlleServierNr)
                                    {
                                        DataTable batchTable = new DataTable();
                                        // Batch numbers already registered for this line are
                                        // loaded. The dialog opens only when none exist, so a line
                                        // that already has a batch is not asked again.
                                        batchTable = db_batch_serie_func.get_PurchLine_batch_TMP(id_fak, db_conn4.da);
                                        int batchCount = batchTable.Rows.Count;
                                        if (batchCount < 1)
                                        {
                                            // The batch dialog is opened for a quantity of one,
                                            // and it is given a copy of the (empty) batch table to
                                            // fill in.
                                            batch_serie_number_create purchBatchSerieNr = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.batch, System.Decimal.One, id_fak, fakid, Landaro.Utilities.inven_batch_or_seriel_no_from.Indkoeb);
                                            purchBatchSerieNr._dt_batch_serie = batchTable.Copy();
                                            purchBatchSerieNr.Text = "Angiv (1) batch nummer";
                                            purchBatchSerieNr.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                            purchBatchSerieNr.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 50 tegn i batch)";
                                            DialogResult dialogResult = purchBatchSerieNr.ShowDialog();
                                            if (dialogResult == DialogResult.OK)
                                            {
                                                string batchNo = "";
                                                // Only the first returned row's batch_no is used. A
                                                // DBNull or missing row leaves it empty, and then
                                                // the inventory transaction is not updated.
                                                if (purchBatchSerieNr._dt_batch_serie.Rows.Count > 0)
                                                {
                                                    if (purchBatchSerieNr._dt_batch_serie.Rows[(0)]["batch_no"] != DBNull.Value)
                                                        batchNo = purchBatchSerieNr._dt_batch_serie.Rows[(0)]["batch_no"].ToString();
                                                }
                                                if (batchNo != "")
                                                {
                                                    if (identification_id > 0L)
                                                        db_inven_transactions_func.update_inven_transaction_batch_no_by_identification_id(identification_id, batchNo, db_conn4.cn);
                                                }
                                                this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["batch_number"] = batchNo;
                                                // AcceptChanges marks every row of the lines dataset
                                                // unchanged. The batch number is then written for
                                                // this one row by its table index.
                                                this._dsLines.AcceptChanges();
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(this._dsLines.Tables[Tbl_lines], lineIndex, 1, true, "Id", db_conn4.cn);
                                            }
                                            purchBatchSerieNr.Dispose();
                                            batchTable.Dispose();
                                        }
                                    }
                                    if (this._item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Tvungen || this._item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.TvungenTilAlleServierNr)
                                    {
                                        DataTable serieTable = new DataTable();
                                        serieTable = db_batch_serie_func.get_PurchLine_serie_TMP(id_fak, db_conn4.da);
                                        int serieCount = serieTable.Rows.Count;
                                        // The registered serial count is compared with the
                                        // quantity. For example, with a quantity of 3 and 1 stored
                                        // serial number the dialog opens and asks for 3. An
                                        // integer count of 3 equals a quantity of 3.00.
                                        if (serieCount != fremmed_antal)
                                        {
                                            batch_serie_number_create purchBatchSerieNr2 = new batch_serie_number_create(Landaro.Utilities.inven_batch_or_seriel_no_type.seriel, fremmed_antal, id_fak, fakid, Landaro.Utilities.inven_batch_or_seriel_no_from.Indkoeb);
                                            purchBatchSerieNr2._dt_batch_serie = serieTable.Copy();
                                            purchBatchSerieNr2.Text = "Angiv (" + fremmed_antal + ") serie nummer(e)";
                                            purchBatchSerieNr2.l_angiv_batch_or_serie.Text = "Tast serienummer og tryk gem knap (F3)";
                                            purchBatchSerieNr2.l_angiv_batch_or_serie_max_info.Text = "OBS: (Max. 100 tegn i serienummer)";
                                            DialogResult dialogResult2 = purchBatchSerieNr2.ShowDialog();
                                            if (dialogResult2 == DialogResult.OK)
                                            {
                                                string serieNos = "";
                                                if (purchBatchSerieNr2._dt_batch_serie.Rows.Count > 0)
                                                {
                                                    // Non-null serial numbers are joined with '|' in row
                                                    // order; rows A1 and B2 give "A1|B2", and a single
                                                    // row gives just "A1".
                                                    foreach (DataRow serieRow in purchBatchSerieNr2._dt_batch_serie.Rows)
                                                    {
                                                        if (serieRow["serie_no"] != DBNull.Value)
                                                        {
                                                            if (serieNos == "")
                                                                serieNos = serieRow["serie_no"].ToString();
                                                            else
                                                                serieNos = serieNos + '|' + serieRow["serie_no"].ToString();
                                                        }
                                                    }
                                                }
                                                // An empty result writes an empty serial_number on
                                                // the line but leaves the inventory transaction
                                                // untouched. A non-empty result is also pushed to
                                                // the transaction when the line has a key.
                                                if (serieNos != "")
                                                {
                                                    if (identification_id > 0L)
                                                        db_inven_transactions_func.update_inven_transaction_serie_no_by_identification_id(identification_id, serieNos, db_conn4.cn);
                                                }
                                                this._dsLines.Tables[Tbl_lines].Rows[lineIndex]["serial_number"] = serieNos;
                                                this._dsLines.AcceptChanges();
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(this._dsLines.Tables[Tbl_lines], lineIndex, 1, true, "Id", db_conn4.cn);
                                            }
                                            purchBatchSerieNr2.Dispose();
                                            serieTable.Dispose();
                                        }
                                    }
                                }
                            }
                        }

                    }
                    // The pending new-row marker is cleared once the line has been processed.
                    this.addedRow = null;
                    // The dataRow variable is reused here for the header: the current header row
                    // and its table index feed the totals calculation.
                    dataRow = ((DataRowView)this._bsHoved.Current).Row;
                    int headerIndex = this._dsBilag.Tables[Tbl_header].Rows.IndexOf(dataRow);
                    int headerId = 0;
                    int.TryParse(this._dsBilag.Tables[Tbl_header].Rows[headerIndex]["id"].ToString(), out headerId);
                    int headerBilagsNr = 0;
                    int.TryParse(this._dsBilag.Tables[Tbl_header].Rows[headerIndex]["BilagsNr"].ToString(), out headerBilagsNr);
                    decimal subtotal = new decimal(0, 0, 0, false, (byte)2);
                    decimal moms = new decimal(0, 0, 0, false, (byte)2);
                    decimal total = new decimal(0, 0, 0, false, (byte)2);
                    decimal momspligtigt = new decimal(0, 0, 0, false, (byte)2);
                    decimal rabat = new decimal(0, 0, 0, false, (byte)2);
                    decimal bundRabatPct = default(decimal);
                    // The bottom-discount percentage is taken from its text box and becomes 0 when
                    // the text is not a number.
                    decimal.TryParse(this.tbBundRabatPct.Text, out bundRabatPct);
                    // CalcTotals fills the five amounts through ref parameters from the header and
                    // line tables, and the results are shown below.
                    Landaro.Functions.purchase_tools.CalcTotals(this._dsBilag.Tables[Tbl_header], this._dsLines.Tables[Tbl_lines], headerIndex, headerId, headerBilagsNr, true, ref subtotal, ref momspligtigt, ref moms, ref rabat, ref total, bundRabatPct);
                    // The amount is formatted with thousands separators and two decimals using the
                    // current culture, e.g. 1234.5 becomes "1,234.50" in an English culture.
                    // Because the outer format receives a string, F2 does not change it.
                    tbSubtotal.Text = string.Format("{0:F2}", subtotal.ToString("#,##0.00"));
                    tbRabatblb.Text = string.Format("{0:F2}", rabat.ToString("#,##0.00"));
                    tbTotal.Text = string.Format("{0:F2}", total.ToString("#,##0.00"));
                    tbMomspligtigt.Text = string.Format("{0:F2}", momspligtigt.ToString("#,##0.00"));
                    tbMoms.Text = string.Format("{0:F2}", moms.ToString("#,##0.00"));
                    // When the template is closed and the saved line is the last visible row, a
                    // blank line is opened right away so entry can go on. Here focus always goes
                    // to the line type, regardless of the sales setting.
                    if (!this.rowEditTemplateLine.IsShown && this.gridLines.DisplayLayout.ActiveRow.VisibleIndex == this.gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                    {
                        this.addedRow = this.gridLines.DisplayLayout.Bands[(0)].AddNew();
                        this.gridLines.Rows[(this.gridLines.Rows.Count - 1)].Activate();
                        this.gridLines.Rows[(this.gridLines.Rows.Count - 1)].Selected = true;
                        this.gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        this.gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                        this.gridLines.ActiveRow.Cells["LinieType"].Activate();//focus linjetype
                        this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                }
                catch
                {
                    // Any exception during the save shows a generic line error in place of the
                    // exception text.
                    Landaro.Utilities.MessageBoxLandaroUtil.Show("Fejl", "Fejl i linje", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            check_total();
        }

        /// <summary>
        /// Control.MouseButtons is None when focus reaches the button by keyboard. Tabbing out of
        /// the last field onto the save button therefore saves the line, while a mouse click is
        /// left to the Click handler.
        /// </summary>
        private void buSave_Enter(object sender, EventArgs e)
        {
            if (Control.MouseButtons == MouseButtons.None)
                buSave.PerformClick();
        }

        /// <summary>
        /// Cancelling discards the template's edits and cancels the pending binding-source edit. It
        /// also clears the error display and the pending new-row marker, and does nothing on
        /// archived documents.
        /// </summary>
        private void buCancel_Click(object sender, EventArgs e)
        {
            if (!this.is_archive)
            {
                this.rowEditTemplateLine.Close(false);
                int result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", this._bsLines, this._dsLines, Tbl_lines, 1, true, "Id");
                ShowError(false, "");
                this.addedRow = null;
            }
        }

        private void tbLevDato_line_Enter(object sender, EventArgs e)
        {
            // Selects the whole content when the delivery-date field gets focus, so typing
            // replaces the old date.
            Landaro.Utilities.controls.select_all(sender);
        }

        private void tbLevDato_line_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is turned into a Tab to move to the next field. A real Tab falls through to
            // normal focus handling.
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                if (e.KeyCode != Keys.Tab)
                    SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 saves the line and Escape cancels it, the same keys the batch and serial
                // dialogs use for saving.
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();
            }
        }

        private void tbLevDato_line_Leave(object sender, EventArgs e)
        {
        }

        private void cbLinjeType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // visiblePosition is incremented before use, so the only visible column is placed at
            // position 1.
            int visiblePosition = 0;
            cbLinjeType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbLinjeType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand band = e.Layout.Bands[(0)];
            // Every column of the line-type dropdown is hidden first, and then only Description is
            // shown with the caption "Linjetype" and left-aligned text.
            for (int index = 0; index <= band.Columns.Count - 1; index++)
            {
                band.Columns[index].Hidden = true;
            }
            visiblePosition++;
            band.Columns["Description"].Header.Caption = "Linjetype";
            band.Columns["Description"].Width = 80;
            band.Columns["Description"].Header.VisiblePosition = visiblePosition;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = HAlign.Left;
            // Clicking any cell selects the whole row, and only one row can be selected at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
    }
}
