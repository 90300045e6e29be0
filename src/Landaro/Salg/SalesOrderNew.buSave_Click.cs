/*
 * Saves the sales-order line being edited in the lines grid and keeps its stock transactions, the
 * document totals and the grid's editing position in step with it. The click handler checks that
 * an item line has an item number, closes the row edit template and stamps the line with time and
 * user. For item lines it then creates, refreshes or deletes inventory transactions before writing
 * FAKLIN_TMP through DbFunctionsAll. For a line that this handler had opened as a new row, it can
 * ask for a batch number and expand an assembled item, and it then recalculates and shows the
 * header totals. The Enter handler runs the same save when focus reaches the button without a
 * mouse button pressed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.DAL;
using Infragistics.Win.UltraWinToolbars;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Reports;
using Infragistics.Win.UltraWinListView;
using Landaro.EDI;
using Landaro.Parameters;
using ToolLib;
using System.Data.Common;



namespace Landaro.Salg
{
    public partial class SalesOrderNew : Form
    {
        /// <summary>
        /// Exceptions that escape the inner try blocks are caught at the end and reported with one
        /// generic message, so the grid focus steps at the end are skipped in that case.
        /// </summary>
        private void buSave_Click(object
            sender, EventArgs e)
        {

            try
            {
                // Ok gates the whole save, and only the missing item number check clears it.
                Boolean Ok = true;
                int IntLinieType = 0;
                 Decimal Antal = 0;
                 int iId = 0;

                int taxtype = 0;
                Decimal BundRabatPct = 0;
                String cusNoOld = "";
                String cusNameNew = "";
                String NyBatchNr_ = "";
                String itemno = "";

                long identification_id = 0;
                int Return = 0;

                // Starts at -1 but takes the active document row's id, or 0 when that id does not
                // parse, since TryParse sets 0 on failure; it is handed to the batch dialog.
                Int32 i_item_lagerinfo_count = -1;


                FakturaLineTypes linieType = 0;
                FakturaLineTypes linieTypeOld = 0;
                UltraGridRow activeRow = gridLines.ActiveRow;
                // The active cell is kept so focus can be put back on it after the save.
                UltraGridCell activeCell = gridLines.ActiveCell;
                UltraGridRow activeBilagRow = gridBilag.ActiveRow;
                // The customer number and name of the active document row are passed on to the
                // inventory transaction and assembled item routines.
                cusNoOld = activeBilagRow.Cells["FakKundeNr"].Value.ToString();
                cusNameNew = activeBilagRow.Cells["FakKundeNavn"].Value.ToString();
                Int32.TryParse(activeBilagRow.Cells["id"].Value.ToString(), out i_item_lagerinfo_count);


                IntLinieType = 0;
                // TryParse leaves 0 when the cell is empty or not numeric, so such a line is
                // treated as line type value 0.
                Int32.TryParse(activeRow.Cells["LinieType"].Value.ToString(), out IntLinieType);
                linieType = (FakturaLineTypes)IntLinieType;
                String ItemNr = "";
                ItemNr = activeRow.Cells["VareNr"].Value.ToString();
                // Only item lines need an item number, and this check reads the active grid row
                // rather than the bound row used further down.
                if (linieType == FakturaLineTypes.vareLinie)
                {
                    if (ItemNr == "")
                    {
                        ShowError(true, "Varenummer skal tastes på linjetype vare!", "");
                        Ok = false;
                    }
                 }

                if (Ok == true)
                {


                    try
                    {
                        // A failure while closing the template is only shown, and the save goes
                        // on.
                        rowEditTemplateLine.Close(true);
                    }
                    catch (Exception ex1)
                    {
                        MessageBox.Show(ex1.Message);
                    }

                    //Ny linie, hvis det er en ny linie
                    Boolean addedRowBool = false;
                    // addedRow is set by this handler when it opens a blank row at the end of the
                    // grid; it is copied here because it is reset to null right after the save.
                    if (addedRow != null)
                    {
                        addedRowBool = true;
                    }


                    DataRow row;
                    // The current item of the line binding source is the row that is saved, and
                    // its index in FAKLIN_TMP addresses every later read and write.
                    row = ((DataRowView)_bsLines.Current).Row;
                    int index = this._dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(row);
                    int _bsPos = _bsLines.Position;

                    // This line's own state is read before the save, because the save resets
                    // it. Added takes priority over modified in the branches below.
                    Boolean BoolAdded = row.RowState == DataRowState.Added;
                    Boolean BoolModified = row.RowState == DataRowState.Modified;

                    // Bottom discount percent from the text box, or 0 when the text is not a
                    // number.
                    Decimal.TryParse(tbBundRabatPct.Text, out BundRabatPct);
                    taxtype = 0;
                    // linieTypeOld starts as type value 0 and is replaced from the original row
                    // version only in the modified branch.
                    linieTypeOld = (FakturaLineTypes)taxtype;
                    _dsLines.Tables["FAKLIN_TMP"].Rows[index]["m_date"] = DateTime.Now;
                    _dsLines.Tables["FAKLIN_TMP"].Rows[index]["m_by"] = GlobalVar._CurrentUserId;
                    if (BoolAdded)
                    {
                        IntLinieType = 0;
                        // A new row has no original version, so its type is read from the current
                        // version.
                        Int32.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["LinieType", DataRowVersion.Current].ToString(), out IntLinieType);
                        linieType = FakturaLineTypes.tekstLinie;
                        linieType = (FakturaLineTypes)IntLinieType;
                        if (linieType == FakturaLineTypes.vareLinie)
                        {
                            identification_id = 0;
                            using (db_conn da = new db_conn())
                            {
                                // identification_id starts at 0 and is passed by ref, so it comes
                                // back with the id of the created transactions, which is stored on
                                // the line below; the boolean result is not acted on.
                                if (GlobalFunctions.inven_transactions_from_order_lines(row, BoolAdded, this_order_processing, BundRabatPct
                                    , ref identification_id, cusNoOld, cusNameNew, 0, 0, da.da, da.cn) == true)
                                { }
                            }
                        }

                        _dsLines.Tables["FAKLIN_TMP"].Rows[index]["m_date"] = DateTime.Now;
                        _dsLines.Tables["FAKLIN_TMP"].Rows[index]["m_by"] = GlobalVar._CurrentUserId;
                        // A new line that is not an item line is stored with identification_id 0.
                        _dsLines.Tables["FAKLIN_TMP"].Rows[index]["identification_id"] = identification_id;
                        _dsLines.Tables["FAKLIN_TMP"].Rows[index]["line_action"] = 0;
                    }

                    else if (BoolModified == true && BoolAdded == false)
                    {

                        // The original version holds the type from before the edit, which is what
                        // reveals a line that has stopped being an item line.
                        Int32.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["LinieType", DataRowVersion.Original].ToString(), out taxtype);
                        linieTypeOld = (FakturaLineTypes)taxtype;

                        identification_id = 0;
                        // The line's existing link to its inventory transactions, or 0 when it has
                        // none or the value does not parse.
                        Int64.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["identification_id", DataRowVersion.Current].ToString(), out identification_id);

                        // linieType here is the type read from the active grid row at the start of
                        // the handler.
                        if (linieType == FakturaLineTypes.vareLinie)
                        {
                            itemno = "";
                            itemno = _dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareNr", DataRowVersion.Original].ToString();
                            using (db_conn conn = new db_conn())
                            {
                                // The transactions already linked to this line are loaded into
                                // _dt_inven_transact before the shared routine brings them in line
                                // with the edited values.
                                _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da,identification_id);
                                if (GlobalFunctions.inven_transactions_from_order_lines(row, BoolAdded, this_order_processing, BundRabatPct
                                    , ref identification_id, cusNoOld, cusNameNew, 0, 0, conn.da,conn.cn) == true)
                                { }
                            }
                        }
                        else if (linieType != FakturaLineTypes.vareLinie && linieTypeOld == FakturaLineTypes.vareLinie)
                        {
                            // Only a line that still has a transaction link has anything to
                            // remove.
                            if (identification_id > 0)
                            {
                                itemno = "";
                                // The original item number is used because the current one may
                                // have been changed or cleared by the edit.
                                itemno = _dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareNr", DataRowVersion.Original].ToString();
                                using (db_conn conn = new db_conn())
                                {
                                    _dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, conn.da);

                                    // After the transactions are deleted, the stock sum of the
                                    // original item is recomputed from the transactions that
                                    // remain.
                                    GlobalFunctions.inven_sum_update_from_inven_transactions(itemno, conn.da, conn.cn);
                                }
                                // The link is cleared so the saved line no longer points at the
                                // deleted transactions.
                                identification_id = 0;
                            }
                        }
                        _dsLines.Tables["FAKLIN_TMP"].Rows[index]["identification_id"] = identification_id;
                        _dsLines.Tables["FAKLIN_TMP"].Rows[index]["line_action"] = 0;
                    }

                    // Writes FAKLIN_TMP through the binding source; after this the row state no
                    // longer shows added or modified, which is why both flags were read earlier.
                    Int32 irows = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsLines, _dsLines, "FAKLIN_TMP", 1, true, "Id");
                    // Cleared so a blank row opened later by this handler is recognised again.
                    addedRow = null;


                    // Follow-up steps run only for a row this handler had opened; errors here are
                    // shown but do not undo the save.
                    if (addedRowBool == true)
                    {
                        try
                        {
                            Int32 intLinieType = 0;
                            Int32.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["LinieType", DataRowVersion.Current].ToString(), out intLinieType);
                            // Line type 1 is the only type that gets batch and assembled item
                            // handling.
                            if (intLinieType == 1)
                            {
                                Int32 id = 0;
                                if (!BoolAdded)
                                    Int32.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["id"].ToString(), out id);
                                else if (BoolAdded == true)
                                {
                                    // For an added row the id is taken from the value
                                    // DoInsertUpdateCancel returned, not from the row.
                                    id = irows;
                                }

                                Decimal.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["Antal"].ToString(),  out Antal);

                                // The prompt needs the license module and a batch or serial code
                                // covering sales, but only the batch code leads to a dialog below.
                                if (LicenseUtils.ModBatchSerie)
                                {
                                    if (_item_batch_no_code == LagerBatch_SerieNrkoder.salg || _item_batch_no_code == LagerBatch_SerieNrkoder.indkoeb_og_salg
                                        || _item_serie_no_code == LagerBatch_SerieNrkoder.salg || _item_serie_no_code == LagerBatch_SerieNrkoder.indkoeb_og_salg)
                                    {
                                        using (db_conn conn = new db_conn())
                                        {
                                            if (_item_batch_no_code == LagerBatch_SerieNrkoder.salg || _item_batch_no_code == LagerBatch_SerieNrkoder.indkoeb_og_salg)
                                            {
                                                // Batches are looked up by ItemNr, the item number
                                                // read from the active grid row at the start.
                                                DataTable dtBatch = db_batch_serie_func.get_inven_batch_no_by_item_no(ItemNr, conn.da);
                                                int batchCount = dtBatch.Rows.Count;
                                                // With no batches on file for the item, no dialog is
                                                // shown.
                                                if (batchCount > 0)
                                                {
                                                    // The dialog gets quantity one, the line id,
                                                    // i_item_lagerinfo_count and the order as origin.
                                                    batch_serie_number_create batchForm = new batch_serie_number_create(inven_batch_or_seriel_no_type.batch, Decimal.One, id, i_item_lagerinfo_count, inven_batch_or_seriel_no_from.order);
                                                    // A copy is handed over, so disposing dtBatch
                                                    // afterwards leaves the form's table untouched.
                                                    batchForm._dt_batch_serie = dtBatch.Copy();
                                                    batchForm.Text = "Vælg (1) batch nummer";
                                                    batchForm.l_angiv_batch_or_serie.Text = "Tast batchnummer og tryk gem knap (F3)";
                                                    batchForm.l_angiv_batch_or_serie_max_info.Text = "";
                                                    DialogResult batchResult = batchForm.ShowDialog();
                                                    // A batch number reaches NyBatchNr_ only when the
                                                    // dialog ends with OK and a row is selected in its
                                                    // grid.
                                                    if (batchResult == DialogResult.OK)
                                                    {
                                                        if (batchForm.grid_batch_serie_no.ActiveRow != null)
                                                        {
                                                            MessageBox.Show(batchForm.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString());
                                                            NyBatchNr_ = "";
                                                            NyBatchNr_ = batchForm.grid_batch_serie_no.ActiveRow.Cells["batch_no"].Value.ToString();
                                                        }
                                                    }
                                                    // The form and the table are disposed whatever the
                                                    // dialog result was.
                                                    batchForm.Dispose();
                                                    dtBatch.Dispose();
                                                }
                                            }
                                        }
                                    }
                                }

                                LagerVareTyper VareType = LagerVareTyper.FysiskVare;
                                int Vare;
                                Vare = 0;
                                // VareType falls back to 0 when the cell does not parse, and is
                                // then cast to LagerVareTyper.
                                Int32.TryParse(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["VareType"].ToString(), out Vare);
                                VareType = (LagerVareTyper)Vare;

                                if (VareType == LagerVareTyper.SamleVare)
                                {
                                    // An assembled item is expanded only when it has a head item
                                    // number; an empty one skips the step.
                                    if (_dsLines.Tables["FAKLIN_TMP"].Rows[index]["HovedVareNr"].ToString() != "")
                                    {
                                        // The stored inventory setting chooses how the assembled
                                        // item's sales price is worked out.
                                        assemble_product_salesprice_method priceMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                        this.GetSamleVare(_dsLines.Tables["FAKLIN_TMP"].Rows[index]["HovedVareNr"].ToString(), row, priceMethod, BundRabatPct, cusNoOld, cusNameNew);
                                    }
                                }
                            }
                        }
                        catch (Exception ex2)
                        {
                            MessageBoxLandaroUtil.Show("Fejl!", ex2.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }


                    Decimal Subtotal = 0;
                    Decimal Tilbud = 0;
                    String SubtotalStr = "";
                    String RabatblbStr = "";
                    String TotalStr = "";
                    String MomspligtigtStr = "";
                    String MomsStr = "";
                    String OtherStr = "";

                    BundRabatPct = 0;
                    // Read again from the text box so that the totals use the discount percent
                    // shown now.
                    Decimal.TryParse(tbBundRabatPct.Text, out BundRabatPct);

                    // Recomputes the header totals from all lines into _dsBilag and returns them
                    // as formatted strings; no adapter is passed.
                    sales_tools.Upd_head_data(false, true, out Subtotal, out Tilbud, _bs_heads, ref this._dsBilag, this._dsLines, BundRabatPct, out SubtotalStr
                           , out RabatblbStr, out TotalStr, out MomspligtigtStr, out MomsStr, out OtherStr, (SqlDataAdapter)null);


                    tbSubtotal.Text = SubtotalStr;
                    tbRabatblb.Text = RabatblbStr;
                    tbTotal.Text = TotalStr;
                    tbMomspligtigt.Text = MomspligtigtStr;
                    tbMoms.Text = MomsStr;


                    // Grid focus is moved only when editing happens inline, not in the edit
                    // template.
                    if (rowEditTemplateLine.IsShown == false)
                    {
                        // Saving the last visible row opens a new one; for example, with 5 visible
                        // rows and the active row at VisibleIndex 4, 4 equals 5 - 1 and a row is
                        // added.
                        if (gridLines.DisplayLayout.ActiveRow.VisibleIndex == gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                        {

                            addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                            gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                            gridLines.Rows[gridLines.Rows.Count - 1].Selected = true;

                            gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                            // The new row's delivery date defaults to today.
                            gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;

                            // The setting decides whether typing starts in the line type cell or
                            // the item number cell.
                            if (sales_settings.linetype_field_tab)
                                gridLines.ActiveRow.Cells["LinieType"].Activate();
                            else
                                gridLines.ActiveRow.Cells["VareNr"].Activate();

                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        else
                        {
                            // Otherwise the cell that was active before the save is made active
                            // again.
                            gridLines.ActiveCell = activeCell;
                        }
                    }
                    else
                    {
                        gridLines.ActiveCell = activeCell;
                    }
                }
            }
            catch
            {
                MessageBoxLandaroUtil.Show("Fejl!", "Oprettelse/Opdatering af linje fejlede!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void buSave_Enter(object sender, EventArgs e)
        {
            // When focus reaches the button by keyboard no mouse button is held, so the save runs;
            // with a mouse click the Click event fires by itself, so the save is not run twice.
            if (Control.MouseButtons == MouseButtons.None)
                buSave.PerformClick();
        }
    }
}
