/*
 * Handles part of a purchase-order form: deleting the selected purchase header, changing its
 * creditor, recalculating totals when the footer discount changes, and setting up and reacting to
 * the lookup combos used while editing order lines. Deletion works on the active row of gridBilag,
 * but it finds the table row through the _bsHoved binding source, so both must point at the same
 * header. It also reads the lock flag from the database and counts the rows in _dsLines before
 * removing anything. The discount and creditor handlers work the same way, reading the current
 * header from _bsHoved and its lines from _dsLines. The order-processing combo uses the
 * _currentStatus field, captured on Enter, to undo a change once lines exist.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;

using LandaroUtilities = Landaro.Utilities;
using LandaroFunctions = Landaro.Functions;
using LandaroDAL = Landaro.DAL;
using LandaroBL = Landaro.BusinessLogic;
using LandaroParameters = Landaro.Parameters;
using ToolLibAll = ToolLib;
using GlobalCacheAllClass = GlobalCacheAll.GlobalCacheAllClass;

namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        #region DeleteBilag
        /// <summary>
        /// Deletes a purchase header in five steps: check the database lock flag, refuse if lines
        /// exist, ask for confirmation, delete through DoDelete, then remove attached documents and
        /// the local row and move the selection up one row.
        /// </summary>
        private void delete_purch_head()
        {
            // Runs only with an active row and exactly one selected row; with no row or several
            // selected rows, nothing happens.
            if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
            {
                //check if its locked
                int bilag_id = 0;
                // TryParse leaves 0 when the cell text is not an integer, so bilag_id, bilagsnr
                // and bilags_type each fall back to 0.
                int.TryParse(gridBilag.ActiveRow.Cells["id"].Value.ToString(), out bilag_id);
                int bilagsnr = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr);
                int bilags_type = 0;
                int.TryParse(gridBilag.ActiveRow.Cells["BilagsType"].Value.ToString(), out bilags_type);
                string kreditor_nr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                // The lock state is read fresh from the database by id instead of from the grid,
                // so a lock set by another user after the grid loaded is still seen.
                System.Data.DataTable dt = LandaroDAL.DBPurchFunc.GetPurchTable_TMP_ById(bilag_id);
                bool locked = false;
                string locked_by = "";
                // If dt has no rows, Rows[0] throws; the exception is logged, locked stays false,
                // and the delete goes ahead as if the record were unlocked.
                try
                {
                    // Lowercasing lets the boolean column's text "True" match "true".
                    if (dt.Rows[0]["Locked"].ToString().ToLower() == "true")
                    {
                        //record is locked
                        locked = true;
                        locked_by = dt.Rows[0]["LockedBy"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    // record doesn't exist
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                        System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "BuyOrderNew.cs delete_purch_head (#_byThisUser)", ex, "");
                }

                // The lock check gates everything after it; a locked header gets only the message
                // naming locked_by.
                if (!locked)
                {
                    // delete starts true, and either line check below can clear it; each failing
                    // check shows its own message.
                    bool delete = true;
                    // Two or more rows in PurchLine_TMP always count as existing lines.
                    if (_dsLines.Tables["PurchLine_TMP"].Rows.Count > 1)
                    {
                        delete = false;
                        MessageBox.Show("Indkøb nummer [ " + bilagsnr.ToString() + " ] indeholder linjer, og kan ikke slettes!\n\nSlet linjer først!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // A single row blocks the delete only if its id parses to a nonzero value. A
                    // row with id 0, or an id that isn't an integer, is ignored, so delete stays
                    // true.
                    if (_dsLines.Tables["PurchLine_TMP"].Rows.Count == 1)
                    {
                        int id = 0;
                        int.TryParse(_dsLines.Tables["PurchLine_TMP"].Rows[0]["id"].ToString(), out id);
                        if (id != 0)
                        {
                            delete = false;
                            MessageBox.Show("Indkøb nummer [ " + bilagsnr.ToString() + " ] indeholder linjer, og kan ikke slettes!\n\nSlet linjer først!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }

                    if (delete)
                    {
                        DialogResult delete_result = System.Windows.Forms.DialogResult.No;
                        // The Yes button is the default, so pressing Enter confirms the delete.
                        delete_result = MessageBox.Show("Vil du slette " + bilagsnr.ToString() + " til kunde: ( " + gridBilag.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.bookkeeping.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (delete_result == DialogResult.Yes)
                        {
                            // The index comes from the binding source's current row, not from
                            // gridBilag, and this same index is used for both the database delete
                            // and the local Delete below.
                            System.Data.DataRow datarowview = (DataRow)((DataRowView)_bsHoved.Current).Row;
                            int origin_row_idx = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(datarowview);
                            // Only a return value of 1 goes on to document cleanup and local
                            // removal; any other value leaves the row in the table.
                            int kob_status = ToolLibAll.DbFunctionsAll.DoDelete(_dsBilag.Tables["PurchTable_TMP"], origin_row_idx, "id");
                            if (kob_status == 1)
                            {
                                //delete documents
                                using (LandaroDAL.db_conn dal_data = new LandaroDAL.db_conn(this.Name))
                                {
                                    // Document cleanup is in its own try, so a failure here is
                                    // logged but does not undo the header delete that already
                                    // succeeded.
                                    try
                                    {
                                        if (gridBilag.ActiveRow != null)
                                        {
                                            bool document_exist = false;
                                            // The same creditor number, literal arguments and
                                            // document number are passed to get_documents below,
                                            // so both calls address the same set of documents.
                                            document_exist = LandaroDAL.db_documents_func.document_exist(kreditor_nr, 2, 1,
                                                bilagsnr.ToString(), dal_data.da);
                                            if (document_exist)
                                            {
                                                System.Data.DataTable dt_doc = LandaroDAL.db_documents_func.get_documents(kreditor_nr, 2, 1,
                                                    bilagsnr.ToString(), dal_data.da);
                                                // Each document row is deleted by its DocumentId.
                                                // doc_status is not checked, so one failure does not
                                                // stop the remaining rows.
                                                for (int i = 0; i <= dt_doc.Rows.Count - 1; i++)
                                                {
                                                    int doc_status = ToolLibAll.DbFunctionsAll.DoDelete(dt_doc, i, "DocumentId");
                                                }
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // The source tag "(documents)" tells this log entry apart
                                        // from the lock-check entry above; the timestamp text has
                                        // slashes and spaces turned into underscores and colons
                                        // removed.
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                            System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                            "BuyOrderNew.cs delete_purch_head (documents)", ex, "");
                                    }
                                }

                                // document ends

                                int goto_row_index = gridBilag.ActiveRow.ListIndex - 1;
                                // The row to select next is worked out before this Delete, as one
                                // above the current list position: ListIndex 3 gives 2, and the
                                // first row gives -1, which means no row is left above.
                                _dsBilag.Tables["PurchTable_TMP"].Rows[origin_row_idx].Delete();

                                // The two pipe-separated tool lists differ by branch. When no row
                                // is left above, indlæs and delline move from the first list to
                                // the second.
                                if (goto_row_index >= 0)
                                {
                                    gridBilag.Rows[goto_row_index].Activate();
                                    gridBilag.Rows[goto_row_index].Selected = true;
                                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft", ultraToolbarsManager1);
                                }
                                else
                                {
                                    MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft", ultraToolbarsManager1);
                                }

                                // AcceptChanges commits the Deleted row state, so the row leaves
                                // PurchTable_TMP and is not kept as a pending deletion.
                                _dsBilag.AcceptChanges();

                            }
                            // Runs whenever the user confirmed, even if DoDelete did not return 1.
                            gridBilag.Refresh();
                        }
                    }
                }
                else if (locked)
                {
                    //record is locked
                    MessageBox.Show("Bilaget er låst af " + locked_by + "!" +
                        "\nKan ikke slettes, før det bliver frigivet/udlæst!" +
                        "\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        #endregion

        #region UI Form BaseClass Events
        #region Tab/buttons
        #region btn_change_kreditor_Click
        /// <summary>
        /// Opens the ChangeCreditor dialog with the current header's creditor, name, document
        /// number, id, currency and line count. On OK, it recalculates the header and reloads the
        /// data.
        /// </summary>
        private void btn_change_kreditor_Click(object sender, System.EventArgs e)
        {
            int document_no = 0;
            // A document number that is not numeric reaches the dialog as 0.
            int.TryParse(tbBilagsnr.Text, out document_no);
            int id = 0;
            // The order id comes from the binding source's current row, so it
            // follows the current header record rather than the grid selection.
            int.TryParse(((DataRowView)_bsHoved.Current).Row["Id"].ToString(), out id);

            // gridLines.Rows.Count passes the number of line rows currently shown.
            Landaro.Functions.ChangeCreditor changeCreditor = new Landaro.Functions.ChangeCreditor(this.cbFakKundeNr.Text, this.tbFakNavn.Text, document_no,
                id, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, gridLines.Rows.Count);
            changeCreditor.Text = "Skift kreditor";
            DialogResult changeCreditorResult = changeCreditor.ShowDialog();

            if (changeCreditorResult == DialogResult.OK)
            {
                //Selected Bilag
                if (gridBilag.ActiveRow != null && gridBilag.Selected.Rows.Count == 1)
                {
                    decimal _totAmount = 0.00m;
                    string returnValue = "";
                    string _moms = "";
                    string _momspligtigt = "";
                    string _rabat = "";
                    string _total = "";

                    // A footer discount that can't be parsed is treated as 0 for the
                    // recalculation.
                    decimal _bundRabatPct = 0.00m;
                    decimal.TryParse(tbBundRabatPct.Text, out _bundRabatPct);
                    // Upd_head_data fills the ref totals and writes into _dsBilag. The local
                    // result strings are not used afterwards; GetData reloads the display.
                    Landaro.Functions.purchase_tools.Upd_head_data(false, false, ref _totAmount, _bsHoved, ref _dsBilag, _dsLines, _bundRabatPct, ref returnValue, ref _moms, ref _momspligtigt, ref _rabat, ref _total, null);

                    // Reloading at the active row's ListIndex keeps the same header selected;
                    // without a single selection, -1 is passed instead.
                    GetData(gridBilag.ActiveRow.ListIndex);
                }
                else
                    GetData(-1);

                // The confirmation shows new_Kreditor as reported by the dialog after it closed.
                MessageBox.Show("Kreditor er blevet ændret til: " + changeCreditor.new_Kreditor);
            }
        }
        #endregion
        #endregion

        #region Betalingsbetingelser

        /// <summary>
        /// Hides every column of the payment-type dropdown, then shows only ArtEnumDesc as a
        /// narrow, left-aligned first column.
        /// </summary>
        private void cbIndbetalArt_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_order = 0; //used to order the columns by visible position

            this.cbIndbetalArt.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;			// brug row selectors
            this.cbIndbetalArt.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent; // gennemsigtig

            UltraGridBand band1 = e.Layout.Bands[0];
            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                // All columns start hidden, so only columns made visible below are shown, and
                // columns added to the source later stay hidden.
                band1.Columns[i].Hidden = true;

                LandaroUtilities.GridFilter.@default = band1.Columns[i];

            }

            // column_order becomes 1, which puts ArtEnumDesc in the first visible position.
            column_order = column_order + 1;
            band1.Columns["ArtEnumDesc"].Header.Caption = "B.Art";
            band1.Columns["ArtEnumDesc"].Width = 60;
            band1.Columns["ArtEnumDesc"].Header.VisiblePosition = column_order;
            band1.Columns["ArtEnumDesc"].Hidden = false;
            band1.Columns["ArtEnumDesc"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single row selection, with a click on a cell selecting the whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion

        /// <summary>
        /// Looks up the delivery city from the postcode when the box is left; an empty postcode
        /// leaves the city text unchanged.
        /// </summary>
        private void tbLevPostNr_Leave(object sender, EventArgs e)
        {
            if (tbLevPostNr.Text != string.Empty)
            {
                tbLevBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbLevPostNr.Text);
            }
        }

        /// <summary>
        /// Same lookup for the invoice address; an empty postcode skips it, so the existing city is
        /// kept.
        /// </summary>
        private void tbFakPostNr_Leave(object sender, EventArgs e)
        {
            if (tbFakPostNr.Text != string.Empty)
            {
                tbFakBy.Text = Landaro.Functions.GlobalFunctionsFunc.get_zity_by_zip_code(tbFakPostNr.Text);
            }
        }

        #region Bundrabat
        /// <summary>
        /// Validates the footer discount percent when the box is left, recalculates the header
        /// totals with it, and writes the five totals to their text boxes.
        /// </summary>
        private void tbBundRabatPct_Leave(object sender, EventArgs e)
        {
            try
            {
                decimal value;
                // This parse only decides whether the text is valid; the value used for the
                // calculation is parsed again into _bundRabatPct.
                bool ok = decimal.TryParse(tbBundRabatPct.Text, out value);
                if (ok)
                {
                    //selected PurchH
                    System.Data.DataRow datarowview = (DataRow)((DataRowView)_bsHoved.Current).Row;
                    // The header row is located through the binding source's current row, so the
                    // totals follow the record being edited.
                    int origin_row_idx_main_pur = _dsBilag.Tables["PurchTable_TMP"].Rows.IndexOf(datarowview);
                    int _KundeIntNr = 0;
                    // The header's id goes into _KundeIntNr and its BilagsNr into document_no, and
                    // both are passed on to CalcTotals.
                    int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[origin_row_idx_main_pur]["id"].ToString(), out _KundeIntNr);
                    int document_no = 0;
                    int.TryParse(_dsBilag.Tables["PurchTable_TMP"].Rows[origin_row_idx_main_pur]["BilagsNr"].ToString(), out document_no);

                    decimal _subTotal = 0.00m;
                    decimal _moms = 0.00m;
                    decimal _total = 0.00m;
                    decimal _momspligtigt = 0.00m;
                    decimal _rabat = 0.00m;
                    decimal _bundRabatPct = 0.00m;
                    decimal.TryParse(tbBundRabatPct.Text, out _bundRabatPct);

                    // CalcTotals reads the header and line tables at the given row index and
                    // returns the subtotal, taxable amount, VAT, discount and total through the
                    // ref parameters.
                    LandaroFunctions.purchase_tools.CalcTotals(
                (DataTable)_dsBilag.Tables["PurchTable_TMP"],
                (DataTable)_dsLines.Tables["PurchLine_TMP"],
                origin_row_idx_main_pur, _KundeIntNr,
                document_no,
                false,
                ref _subTotal,
                ref _momspligtigt,
                ref _moms,
                ref _rabat,
                ref _total,
                _bundRabatPct);

                    // ToString("#,##0.00") produces the text, with group separators and two
                    // decimals; for example 12345.6 shows as 12,345.60 in a culture using comma
                    // grouping and a dot decimal. The outer format receives that finished string.
                    tbSubtotal.Text = string.Format("{0:F2}", _subTotal.ToString("#,##0.00"));
                    tbRabatblb.Text = string.Format("{0:F2}", _rabat.ToString("#,##0.00"));
                    tbTotal.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                    tbMomspligtigt.Text = string.Format("{0:F2}", _momspligtigt.ToString("#,##0.00"));
                    tbMoms.Text = string.Format("{0:F2}", _moms.ToString("#,##0.00"));
                }
                else
                {

                    MessageBox.Show("Bundrabat skal være tal!", "www.bookkeeping.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Invalid text is replaced with 0.00, but the totals shown are not
                    // recalculated for it.
                    tbBundRabatPct.Text = "0.00";
                }

            }
            catch
            {
                // Any exception during the recalculation, for example when there is no current
                // header row, resets the box to 0.00 without a message.
                tbBundRabatPct.Text = "0.00";
            }
        }

        /// <summary>
        /// Enter in the discount box moves focus to the lines grid.
        /// </summary>
        private void tbBundRabatPct_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                gridLines.Focus();
                return;
            }
        }
        #endregion

        #region PurchLine
        #region cb_arbj_proj_type_line

        /// <summary>
        /// Sets up the work-order/project type dropdown. Every column is disabled and hidden, and
        /// only Description is shown as a 100-wide first column.
        /// </summary>
        private void cb_arbj_proj_type_line_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_order = 0; //used to order the columns by visible position

            this.cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;			// brug row selectors
            this.cb_arbj_proj_type_line.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent; // gennemsigtig

            UltraGridBand band1 = e.Layout.Bands[0];
            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].CellActivation = Activation.Disabled;
                band1.Columns[i].Hidden = true;
            }

            column_order = column_order + 1;
            band1.Columns["Description"].Header.Caption = "A/P.type";
            band1.Columns["Description"].Width = 100;
            band1.Columns["Description"].Header.VisiblePosition = column_order;
            band1.Columns["Description"].Hidden = false;
            band1.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // A null description shows as a single space, which is the text the KeyDown handler
            // checks to recognise the blank type.
            band1.Columns["Description"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band1.Columns["Description"].NullText = " ";
            band1.Columns["Description"].SortIndicator = SortIndicator.Default;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Enter or Tab in the type combo enables or disables the project, article, sales-price and
        /// employee controls for the chosen type. F3 saves and Escape cancels.
        /// </summary>
        private void cb_arbj_proj_type_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
            {
                // On the add row, only the enabled state is changed and no cell values are
                // cleared, since the new row has nothing to reset.
                if (gridLines.ActiveRow.IsAddRow)
                {
                    if (cb_arbj_proj_type_line.Text == "Arbj.O." || cb_arbj_proj_type_line.Text == "Projekt")
                    {
                        cbProj_hvd_id.TabStop = true;
                        cbProj_hvd_id.Enabled = true;
                        // The article combo is enabled only for Projekt, and only if it is
                        // visible.
                        if (cb_arbj_proj_type_line.Text == "Projekt" && cbart_id.Visible)
                        {
                            cbart_id.TabStop = true;
                            cbart_id.Enabled = true;
                        }
                        tb_sales_price_line.TabStop = true;
                        tb_sales_price_line.Enabled = true;
                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else
                    {
                        cbProj_hvd_id.TabStop = false;
                        cbProj_hvd_id.Enabled = false;
                        if (cb_arbj_proj_type_line.Text == "Projekt" && cbart_id.Visible)
                        {
                            cbart_id.TabStop = false;
                            cbart_id.Enabled = false;
                        }

                        tb_sales_price_line.TabStop = false;
                        tb_sales_price_line.Enabled = false;
                        cbMedarIni_line.TabStop = false;
                        cbMedarIni_line.Enabled = false;
                    }

                    // Enter is turned into a Tab so focus moves on; a real Tab already moves
                    // focus, so no extra key is sent for it.
                    if (e.KeyCode != Keys.Tab)
                    {
                        SendKeys.Send("{TAB}");
                        return;
                    }
                }
                else if (!gridLines.ActiveRow.IsAddRow)
                {
                    // The type stored in the row is compared with the combo text below. Text that
                    // is not an integer leaves arbj_proj_type_val at 0, not -1.
                    string s = gridLines.ActiveRow.Cells["arbj_proj_type"].Value.ToString();
                    int arbj_proj_type_val = -1;
                    int.TryParse(s, out arbj_proj_type_val);


                    // A type change on an existing row clears the project, article and sales
                    // price, then enables the controls that the new type uses. Choosing the type
                    // already stored changes nothing, so those values are kept.
                    if (cb_arbj_proj_type_line.Text == "Projekt" && arbj_proj_type_val != 2)
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = DBNull.Value;
                        cbProj_hvd_id.Value = null;
                        cbProj_hvd_id.TabStop = true;
                        cbProj_hvd_id.Enabled = true;
                        gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                        cbart_id.Value = null;
                        cbart_id.TabStop = true;
                        cbart_id.Enabled = true;
                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m;
                        tb_sales_price_line.Value = 0.00m;
                        tb_sales_price_line.TabStop = true;
                        tb_sales_price_line.Enabled = true;
                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else if (cb_arbj_proj_type_line.Text == "Arbj.O." && arbj_proj_type_val != 1)
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = DBNull.Value;
                        cbProj_hvd_id.Value = null;
                        cbProj_hvd_id.TabStop = true;
                        cbProj_hvd_id.Enabled = true;
                        gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                        cbart_id.Value = null;
                        cbart_id.TabStop = false;
                        cbart_id.Enabled = false;
                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m;
                        tb_sales_price_line.Value = 0.00m;
                        tb_sales_price_line.TabStop = true;
                        tb_sales_price_line.Enabled = true;
                        cbMedarIni_line.TabStop = true;
                        cbMedarIni_line.Enabled = true;
                    }
                    else if (cb_arbj_proj_type_line.Text == " ")
                    {
                        gridLines.ActiveRow.Cells["Proj_hvd_id"].Value = DBNull.Value;
                        cbProj_hvd_id.Value = null;
                        cbProj_hvd_id.TabStop = false;
                        cbProj_hvd_id.Enabled = false;
                        gridLines.ActiveRow.Cells["art_id"].Value = DBNull.Value;
                        cbart_id.Value = null;
                        cbart_id.TabStop = false;
                        cbart_id.Enabled = false;
                        gridLines.ActiveRow.Cells["sales_price"].Value = 0.00m;
                        tb_sales_price_line.Value = 0.00m;
                        tb_sales_price_line.TabStop = false;
                        tb_sales_price_line.Enabled = false;
                        cbMedarIni_line.TabStop = false;
                        cbMedarIni_line.Enabled = false;
                    }

                    if (e.KeyCode != Keys.Tab)
                    {
                        SendKeys.Send("{TAB}");
                        return;
                    }
                }
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();

            }
        }

        /// <summary>
        /// Clears any error and, on leaving the type combo, loads the data source that the selected
        /// type needs into both project combos.
        /// </summary>
        private void cb_arbj_proj_type_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");

            // With a null Value, selectedrow stays -1 and no branch runs. A Value that is not an
            // integer becomes 0 and takes the blank branch.
            int selectedrow = -1;

            if (cb_arbj_proj_type_line.Value != null)
                int.TryParse(cb_arbj_proj_type_line.Value.ToString(), out selectedrow);
            //0 = blank, 1 = kontering (arbordre j8), 2 = projekt (arbejdsseddel, j2, j7)
            if (selectedrow == 0)
            {
                cb_proj_table.DataSource = null;
                cbProj_hvd_id.DataSource = null;
                cbProj_hvd_id.TabStop = false;
                cbart_id.TabStop = false;
                cbart_id.Enabled = false;
            }
            else if (selectedrow == 1)
            {
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..", 100);
                // The query runs only while _dtOpgaver.TableName is empty, so a named table from
                // an earlier load is reused.
                if (_dtOpgaver.TableName == "" ) _dtOpgaver = LandaroDAL.DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                cb_proj_table.DataSource = _dtOpgaver;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "BilagsNr";
                // The second combo gets a copy instead of the same table, so the two controls
                // don't share a binding position and moving in one doesn't move the other.
                System.Data.DataTable dt = _dtOpgaver.Copy();
                cbProj_hvd_id.DataSource = dt;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "BilagsNr";
                cbProj_hvd_id.TabStop = true;
                cbart_id.TabStop = false;
                cbart_id.Enabled = false;
            }
            else if (selectedrow == 2)
            {
                _runWaitForm.settext1("Indlæser.. [ Projekter ]..", 100);
                // Projects are cached the same way, but the combos take their value from id, while
                // work orders take it from BilagsNr.
                if (_dtProjects.TableName == "") _dtProjects = LandaroDAL.DBProjbilagFunc.GetAll_ProjHVD_TMP();
                cb_proj_table.DataSource = _dtProjects;
                cb_proj_table.DisplayMember = "BilagsNr";
                cb_proj_table.ValueMember = "id";
                System.Data.DataTable dt = _dtProjects.Copy();
                cbProj_hvd_id.DataSource = dt;
                cbProj_hvd_id.DisplayMember = "BilagsNr";
                cbProj_hvd_id.ValueMember = "id";
                cbProj_hvd_id.TabStop = true;
                cbart_id.TabStop = true;
                cbart_id.Enabled = true;
            }
        }
        #endregion
        #region tb_sales_price_line

        /// <summary>
        /// Enter moves to the next control, F3 saves and Escape cancels.
        /// </summary>
        private void tb_sales_price_line_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // if "ENTER" is pressed then tab to next contol
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                SendKeys.Send("{TAB}");
                return; // No need to proceed
            }
            else if (e.KeyCode == Keys.F3)
            {
                buSave.PerformClick();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buCancel.PerformClick();

            }
        }
        /// <summary>
        /// Leaving the sales price clears any error message shown for the line.
        /// </summary>
        private void tb_sales_price_line_Leave(object sender, EventArgs e)
        {
            ShowError(false, "");
        }
        #endregion

        #region cbBetaling
        /// <summary>
        /// Shows only the Tekst column, 180 wide, in the payment-terms dropdown, with cell text
        /// drawn as formatted text.
        /// </summary>
        private void cbBetaling_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int column_order = 0; //used to order the columns by visible position

            this.cbBetaling.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;			// brug row selectors
            this.cbBetaling.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent; // gennemsigtig
            this.cbBetaling.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band1 = e.Layout.Bands[0];
            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].Hidden = true;
            }

            column_order = column_order + 1;
            band1.Columns["Tekst"].Header.Caption = "Betaling";
            band1.Columns["Tekst"].Width = 180;
            band1.Columns["Tekst"].Header.VisiblePosition = column_order;
            band1.Columns["Tekst"].Hidden = false;
            band1.Columns["Tekst"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion
        #endregion

        #region Order processing
        /// <summary>
        /// -1 means the status has not been captured yet; cb_order_processing_Enter sets it once.
        /// </summary>
        private int _currentStatus = -1;

        /// <summary>
        /// Captures the selected index only on the first Enter. After that this handler never
        /// updates it, so later reverts return to that first value.
        /// </summary>
        private void cb_order_processing_Enter(object sender, EventArgs e)
        {
            if (_currentStatus == -1)
            {
                _currentStatus = cb_order_processing.SelectedIndex;
            }
        }
        /// <summary>
        /// Once lines exist and the combo is editable, any change is rejected with a warning and
        /// the captured status is restored.
        /// </summary>
        private void cb_order_processing_ValueChanged(object sender, EventArgs e)
        {
            // With no lines, or a read-only combo, the change is accepted and _currentStatus is
            // left as it was.
            if (gridLines.Rows.Count > 0 && !cb_order_processing.ReadOnly)
            {
                if (_currentStatus >= 0)
                {
                    Landaro.Utilities.MessageBoxLandaro.Show("Advarsel",
                            "Ordre process kan ikke ændres, når der er tastet linjer!");
                    // The handler is detached while the index is reset, so restoring the old value
                    // does not raise this warning again.
                    cb_order_processing.ValueChanged -= cb_order_processing_ValueChanged;
                    cb_order_processing.SelectedIndex = _currentStatus;
                    cb_order_processing.ValueChanged += cb_order_processing_ValueChanged;
                }
            }
        }




        #endregion

        /// <summary>
        /// Shared Enter handler for line text boxes. For the Tekst line type it opens the note
        /// popup; it then moves the grid to the Betegnelse cell and selects all text in the entered
        /// control.
        /// </summary>
        private void tb_enter(object sender, EventArgs e)
        {
            //hvis txt/memo linje oprettes åbnes der en popup

            if (cbLinjeType.Text == "Tekst")
                note_dialog_popup();


            // The Betegnelse cell is activated only when the grid has both an active row and an
            // active cell.
            if (gridLines.ActiveRow != null && gridLines.ActiveCell != null)
                gridLines.ActiveRow.Cells["Betegnelse"].Activate();

            LandaroUtilities.controls.select_all(sender);
        }

        #endregion
    }
}
