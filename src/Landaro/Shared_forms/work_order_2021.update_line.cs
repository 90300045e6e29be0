/*
 * Deletes, commits and recalculates work order lines shown in grid_lines, whose rows map to
 * OPGLIN_TMP entities tracked by WorkOrdersContext. DeleteLineFunc refuses lines with batch/serial
 * numbers or lines already sent to invoice. Otherwise it copies the line to the delete table,
 * removes the entity, reverses the line's inventory transactions and refreshes the totals.
 * update_line is driven by a key code: it validates the active cell, then either reverts pending
 * OPGLIN_TMP changes on Escape or commits grid edits and moves the selection, adding a new line
 * when moving down from the last row. LineVatAndTotal recomputes the active row's discounted total
 * and VAT and mirrors them into CurrentWo_TmpLine and the line textboxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Landaro.Utilities.EF;
using Infragistics.Win.Misc;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Deletes one line; nothing happens unless the grid has an active row. A nonzero
        /// wo_line_id picks the entity to delete from the context, while zero uses
        /// CurrentWo_TmpLine. The batch/serial and invoice checks always read CurrentWo_TmpLine, so
        /// it is expected to describe the line being deleted. AskFirst adds a Yes/No prompt,
        /// DeleteRowInGrid removes the active grid row, and CalcHeader refreshes the line fields
        /// and header totals.
        /// </summary>
        void DeleteLineFunc(bool AskFirst, int wo_line_id, bool DeleteRowInGrid, bool CalcHeader)
        {
            // Runs before any of the checks, so it takes effect even when the deletion is refused
            // afterwards.
            RemoveTmpLine(false);
            Boolean IsDeleteOk = true;
            if (grid_lines.ActiveRow != null)
            {
                // The batch/serial block applies only while GlobalVar.BatchSerie_new_way is on; a
                // non-empty batch or serial number is then enough to stop the deletion.
                if ((!string.IsNullOrEmpty(CurrentWo_TmpLine.batch_number) || !string.IsNullOrEmpty(CurrentWo_TmpLine.serial_number)) && GlobalVar.BatchSerie_new_way)
                {
                    MessageBoxLandaroUtil.Show("Advarsel", "Linjenr( " + (CurrentWo_TmpLine.LinieNr + 1) + ") med batch/serie -nr. angivet, kan ikke slettes!.\nBatch/Serie [ " + CurrentWo_TmpLine.batch_number + "/" + CurrentWo_TmpLine.serial_number + " ]\n\nFjern batch/serie -nr. fra linjen!\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    bool IsTransferredToInvoice;
                    // The flag goes through a string and TryParse, so a value that does not parse
                    // as a boolean leaves IsTransferredToInvoice false and the line counts as not
                    // invoiced.
                    bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out IsTransferredToInvoice);
                    if (!IsTransferredToInvoice)
                    {
                        DialogResult DelRow = DialogResult.None;
                        // Without AskFirst the answer is taken as Yes, so the deletion proceeds
                        // silently.
                        if (AskFirst)
                            DelRow = MessageBoxLandaroUtil.Show("?", "Ønsker du at slette linjen" + Environment.NewLine + "[ " + CurrentWo_TmpLine.Betegnelse + " ]", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        else
                            DelRow = DialogResult.Yes;
                        if (DelRow == DialogResult.Yes)
                        {
                            OPGLIN_TMP del_line = new OPGLIN_TMP();

                            // A nonzero id is looked up in the context by Id; zero falls back to
                            // the line currently being edited.
                            if (wo_line_id != 0)
                                del_line = WorkOrdersContext.OPGLIN_TMP.Where(wo_line => wo_line.Id == wo_line_id).FirstOrDefault();
                            else
                                del_line = CurrentWo_TmpLine;


                            Int64 identification_id = 0;
                            // identification_id stays 0 when the value is missing or not numeric,
                            // and 0 skips the inventory reversal further down.
                            Int64.TryParse(Convert.ToString(del_line.identification_id), out identification_id);

                            string ProductNo = "";
                            // The product number is captured now because the entity is removed
                            // from the context before invensum is rebuilt for that product.
                            ProductNo = del_line.VareNr;



                            if (IsDeleteOk)
                            {
                                grid_lines.Refresh();

                                // Each DAL.db_conn is opened with the form's Name and disposed
                                // when the using block ends.
                                using (DAL.db_conn db_line = new DAL.db_conn(this.Name))
                                {
                                    // The line is copied to the delete table before it is removed,
                                    // using the id of the line being deleted.
                                    DAL.db_work_order_func.Copy_OPGLIN_TMP_to_DEL(Convert.ToInt32(del_line.Id), db_line.da, db_line.cn);
                                }


                                // Gates the inventory reversal, the grid row removal and the
                                // header recalculation, so none of them run if the database row
                                // survived the save.
                                bool IsRemovedFromContext = false;
                                #region Remove from context => delete in table
                                // Only lines with a positive Id exist in the table. A line with Id
                                // 0 or less is treated as already removed, so only the inventory
                                // and grid steps run for it.
                                if (del_line.Id > 0)
                                {
                                    // The entity is fetched again from the DbSet, removed and
                                    // saved. The Any query afterwards checks that no row with that
                                    // Id remains before the dependent steps continue.
                                    OPGLIN_TMP EfWoLine = WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).First();
                                    WorkOrdersContext.OPGLIN_TMP.Remove(EfWoLine);
                                    SaveWorkOrderContext();
                                    IsRemovedFromContext = !WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).Any();
                                }
                                else
                                    IsRemovedFromContext = true;
                                #endregion
                                #region Remove from inven_transactions/invensum
                                if (IsRemovedFromContext)
                                {
                                    // Deletes the inventory transactions carrying this
                                    // identification id, then rebuilds the product's invensum from
                                    // the transactions that remain. The returned table is stored
                                    // in the form field dt_inven_transact.
                                    if (identification_id > 0)
                                    {
                                        using (DAL.db_conn db_inven = new DAL.db_conn(this.Name))
                                        {
                                            dt_inven_transact = new System.Data.DataTable();
                                            dt_inven_transact = DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, db_inven.da);

                                            Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(ProductNo, db_inven.da, false, false);
                                        }
                                    }
                                    #region Update grid row
                                    if (DeleteRowInGrid)
                                    {
                                        // The visible index is kept before the row is deleted
                                        // without a prompt, so selecting that same index
                                        // afterwards moves the cursor onto the row that followed.
                                        int Current_act_row = grid_lines.ActiveRow.VisibleIndex;
                                        grid_lines.ActiveRow.Delete(false);
                                        GridFunction.select_row_from_index(grid_lines, Current_act_row);
                                    }
                                    #endregion
                                    #region Calc Totals and header
                                    if (CalcHeader)
                                    {
                                        // When the last line is gone, the line detail fields are
                                        // blanked to zero. val.ToString uses the current culture,
                                        // for example "0,00" under a Danish culture, and the outer
                                        // "{0:F2}" leaves an already formatted string unchanged.
                                        if (grid_lines.Rows.Count == 0)
                                        {
                                            decimal val = 0.00M;
                                            string vals = String.Format("{0:F2}", val.ToString("#,##0.00"));
                                            tbAfgiftPrEnhed.Text = vals;
                                            tbAfgiftPrLinje.Text = vals;
                                            tbLinjeSubtotal.Text = vals;
                                            tbLinjeMomsPligtigBelob.Text = vals;
                                            tbLinjeMomsBelob.Text = vals;
                                            tbLinjeMomsProcent.Text = vals;
                                            tbLinjeTotalBelobInklMoms.Text = vals;
                                        }
                                        // The caller's name is passed along with the header
                                        // recalculation.
                                        Calc_and_upd_header_total("DeleteLineFunc");
                                    }
                                    #endregion
                                }
                                #endregion

                                // Saves the context once more whether or not the removal was
                                // confirmed.
                                SaveWorkOrderContext();

                            }
                            else
                            {
                                MessageBoxLandaroUtil.Show("Fejl!", "Linje med bilag: [ " + grid_lines.ActiveRow.Cells["Betegnelse"].Value + " ] kunne ikke slettes!\nPrøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                    {
                        // Lines already transferred to an invoice can never be deleted here.
                        MessageBoxLandaroUtil.Show("Slette advarsel!", "Linjer sendt til faktura,\nkan ikke slettes!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
            }


        }

        /// <summary>
        /// Closes every open desktop alert first, so at most one remark popup is visible. A null or
        /// empty Remark only clears the alerts, while a non-empty one is shown with the product
        /// number and name in the caption.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark)
        {
            this.ultraDesktopAlert1.CloseAll();
            if (!string.IsNullOrEmpty(Remark))
            {
                Utilities.MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Vare BEMÆRK!", Remark, "(" + ProductNo + ")  " + ProductName, "Nr." + ProductNo, false, new Size(300, 200), true, DefaultableBoolean.False, 5000, Color.FromArgb(0xB5, 0xEF, 0xFE), Color.FromArgb(0xDF, 0xF1, 0xFC), 12);
            }
        }

        /// <summary>
        /// Finishes editing the active line for the given key and then moves the selection.
        /// ValidateDataCellInGrid fills message. goto_column defaults to the active cell's column
        /// so navigation keeps the same column. error_step records the last stage reached and is
        /// passed to get_error_detail when the outer catch logs a failure.
        /// </summary>
        void update_line(Keys KeyCode, ref string message, string goto_column = null)
        {
            string error_step = "error_step 1";
            try
            {
                if (grid_lines.ActiveRow != null)
                {
                    error_step = "error_step 2";
                    if (string.IsNullOrEmpty(goto_column) && grid_lines.ActiveCell != null)
                        goto_column = grid_lines.ActiveCell.Column.Key;

                    error_step = "error_step 3";
                    // Escape skips validation so an edit can always be cancelled. For any other
                    // key a failed validation shows the message, and the method returns without
                    // committing or moving.
                    if (KeyCode != Keys.Escape && !ValidateDataCellInGrid(grid_lines.ActiveCell, ref message))
                    {
                        error_step = "error_step 4";
                        if (!string.IsNullOrEmpty(message))
                            System.Windows.Forms.MessageBox.Show(message + " !", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        error_step = "error_step 5";
                    }
                    else
                    {
                        error_step = "error_step 6";

                        bool removed = false;
                        // Up on the last row first calls RemoveTmpLine(false) and reselects the
                        // last row. Its result is kept in removed, which decides how the Up
                        // navigation behaves below.
                        if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex == grid_lines.DisplayLayout.Rows.Last().Index && KeyCode == Keys.Up)
                        {
                            removed = RemoveTmpLine(false);
                            GridFunction.select_last_row(grid_lines);
                        }

                        error_step = "error_step 7";
                        // The commit stage and the navigation stage each log their own exception
                        // and carry on, so a failed commit does not stop the move to another line.
                        try
                        {
                            switch (KeyCode)
                            {
                                case Keys.Escape:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        List<System.Data.Entity.Infrastructure.DbEntityEntry> MutationList = WorkOrdersContext
                                            .ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged).ToList();

                                        List<System.Data.Entity.Infrastructure.DbEntityEntry> ll = WorkOrdersContext
                                            .ChangeTracker.Entries().ToList();

                                        // Only entries whose entity type name contains OPGLIN_TMP
                                        // are reverted. Deleted and Modified entries go back to
                                        // Unchanged and Added entries are detached, so the
                                        // following save writes none of those pending line
                                        // changes.
                                        if (MutationList.Count() > 0)
                                        {
                                            //Undo on all  OPGLIN_TMP changes since last SaveChanges
                                            foreach (var entry in WorkOrdersContext.ChangeTracker.Entries())
                                            {
                                                string entryName = entry.Entity.GetType().Name;
                                                if (entryName.Contains("OPGLIN_TMP"))
                                                {
                                                    switch (entry.State)
                                                    {
                                                        case System.Data.Entity.EntityState.Deleted:
                                                            entry.State = System.Data.Entity.EntityState.Unchanged;
                                                            break;
                                                        case System.Data.Entity.EntityState.Added:
                                                            entry.State = System.Data.Entity.EntityState.Detached;
                                                            break;
                                                        case System.Data.Entity.EntityState.Modified:
                                                            entry.State = System.Data.Entity.EntityState.Unchanged;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // A grid add-row, or a line whose Id is still 0 and was
                                        // never saved, is removed from the grid without a prompt.
                                        if (grid_lines.ActiveRow.IsAddRow || CurrentWo_TmpLine.Id == 0)
                                        {
                                            //-- Clear AddRow -> last row
                                            int Current_act_row = grid_lines.ActiveRow.VisibleIndex;
                                            grid_lines.ActiveRow.Delete(false);
                                        }

                                        // Saves the context after the line entries have been
                                        // reverted.
                                        SaveWorkOrderContext();
                                    }
                                    break;
                                case Keys.Down:
                                case Keys.Up:
                                case Keys.F3:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // UpdateData pushes pending cell edits into the bound data
                                        // before the selection moves away from the row.
                                        grid_lines.UpdateData();
                                    }
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // The log name comes from the current time, with slashes and spaces
                            // turned into underscores and colons removed.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#)", ex, get_error_detail());
                        }
                        error_step = "error_step 8";
                        #region goto line
                        try
                        {
                            switch (KeyCode)
                            {
                                case Keys.Down:
                                case Keys.F3:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // Down or F3 on the last visible row calls
                                        // RemoveTmpLine(true) and then inserts a fresh line at the
                                        // end. On any other row the selection moves to the next
                                        // row in goto_column.
                                        if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex == grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            RemoveTmpLine(true);

                                            //-- Add new row -> last row
                                            InsertNewLine(null);
                                        }
                                        else
                                            GridFunction.next_row_select_cell(grid_lines, null, goto_column, false);
                                    }
                                    break;
                                case Keys.Escape:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // Escape on a row other than the last reselects that row;
                                        // on the last row the temporary line is removed instead.
                                        if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex != grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            GridFunction.select_active_row(grid_lines);
                                        else
                                            RemoveTmpLine(false);
                                    }
                                    break;
                                case Keys.Up:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // Up from the last row, after RemoveTmpLine reported a
                                        // removal, reselects the last row and its goto_column
                                        // cell. In every other case the selection moves to the
                                        // previous row in goto_column.
                                        if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex == grid_lines.DisplayLayout.Rows.VisibleRowCount - 1 && removed)
                                        {
                                            GridFunction.select_last_row(grid_lines);
                                            GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells[goto_column]);
                                        }
                                        else
                                            GridFunction.previous_row_select_cell(grid_lines, null, goto_column, false);
                                    }
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridFakLin_KeyDown (#move to line)", ex, get_error_detail());
                        }
                        #endregion
                        error_step = "error_step 9";
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#FULL)", ex, this.get_error_detail(error_step));
            }
        }


        /// <summary>
        /// Recomputes the active row's total from quantity, price and discount percent, ignoring
        /// the stored IaltRV whenever the two differ. For example, 3 × 100.00 at 10 % discount
        /// gives 300.00 − 30.00 = 270.00, rounded to two decimals away from zero.
        /// CalcVatAmountSalesItem then fills the VAT values through its ref parameters. Ialt and
        /// IaltRV both receive the same computed total. With UpdateControls set, the line textboxes
        /// are refreshed as well.
        /// </summary>
        void LineVatAndTotal(bool UpdateControls)
        {
            try
            {

                decimal lineTotalAmount = 0.00M;
                decimal lineTotalLocalCurrency = 0.00M;
                decimal lineInvoicingFee = 0.00M;
                decimal lineInvoicingFeeLocalCurrency = 0.00M;
                // The initial value here is overwritten by int.TryParse below, which leaves 0 when
                // the VareMomsKode cell is not a number.
                int VatCode = -1;
                decimal VatPercent = 0.00M;
                decimal DiscountPrice = 0.00M;
                decimal LineDiscountPrice = 0.00M;
                decimal LineVatAmount = 0.00M;
                decimal LineDiscountMarked = 0.00M;

                int Line_id = 0;
                // The row's Id decides whether the results are also copied into CurrentWo_TmpLine;
                // an unparsable Id gives 0.
                int.TryParse(grid_lines.ActiveRow.Cells["Id"].Text, out Line_id);

                decimal line_antal = 0.00M;
                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Text, out line_antal);
                decimal line_pris = 0.00M;
                decimal.TryParse(grid_lines.ActiveRow.Cells["PrisRV"].Text, out line_pris);
                decimal line_rabat = 0.00M;
                decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Text, out line_rabat);
                //-- discount amount line
                decimal AmountRabatVaules = (line_antal * line_pris * line_rabat) / 100;

                //**************************************
                decimal TotAmount_DiscInst = Math.Round((line_antal * line_pris) - AmountRabatVaules, 2, MidpointRounding.AwayFromZero);
                // Any cell text that does not parse counts as 0, so an empty quantity or price
                // makes the line total 0.00.
                decimal.TryParse(grid_lines.ActiveRow.Cells["IaltRV"].Text, out lineTotalLocalCurrency);
                if (TotAmount_DiscInst != lineTotalLocalCurrency)
                    lineTotalLocalCurrency = TotAmount_DiscInst;
                //**************************************

                lineTotalAmount = lineTotalLocalCurrency;
                // The per-line fee is passed to the VAT calculation as both the fee and the
                // local-currency fee.
                decimal.TryParse(grid_lines.ActiveRow.Cells["AfgiftPrLine"].Text, out lineInvoicingFee);
                lineInvoicingFeeLocalCurrency = lineInvoicingFee;

                decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Text, out VatPercent);
                int.TryParse(grid_lines.ActiveRow.Cells["VareMomsKode"].Text, out VatCode);
                
                Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(lineTotalAmount, lineTotalLocalCurrency, lineInvoicingFee, lineInvoicingFeeLocalCurrency, VatCode, VatPercent, ref DiscountPrice, ref LineDiscountPrice, ref LineDiscountMarked, ref LineVatAmount);
                //--total line
                grid_lines.ActiveRow.Cells["Ialt"].Value = lineTotalAmount;
                grid_lines.ActiveRow.Cells["IaltRV"].Value = lineTotalLocalCurrency;
                //--moms 
                grid_lines.ActiveRow.Cells["Moms"].Value = LineDiscountMarked;
                grid_lines.ActiveRow.Cells["MomsRV"].Value = LineVatAmount;

                // The totals are mirrored into CurrentWo_TmpLine only when the active row is that
                // same line, so the entity and the grid row stay in step.
                if (Line_id == CurrentWo_TmpLine.Id)
                {
                    CurrentWo_TmpLine.Ialt = lineTotalAmount;
                    CurrentWo_TmpLine.IaltRV = lineTotalLocalCurrency;
                    CurrentWo_TmpLine.Moms = LineDiscountMarked;
                    CurrentWo_TmpLine.MomsRV = LineVatAmount;
                }

                // The taxable amount is the line total plus the fee, for example 270.00 + 5.00 =
                // 275.00. The VAT amount and the taxable amount are then read back from the
                // culture-formatted textboxes and added, so the total including VAT reflects
                // exactly what the fields show.
                if (UpdateControls)
                {
                    //--belob moms pligtig
                    tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (lineTotalLocalCurrency + lineInvoicingFee).ToString("#,##0.00"));
                    //--moms
                    tbLinjeMomsBelob.Text = String.Format("{0:F2}", LineVatAmount.ToString("#,##0.00"));
                    //--moms%
                    tbLinjeMomsProcent.Text = String.Format("{0:F2}", VatPercent.ToString("#,##0.00"));

                    decimal moms;
                    moms = 0.00M;
                    if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                        decimal.TryParse(tbLinjeMomsBelob.Text, out moms);

                    decimal momspligt;
                    momspligt = 0.00M;
                    if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                        decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out momspligt);

                    //--total pris inkl.moms
                    tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (momspligt + moms).ToString("#,##0.00"));
                }

            }
            catch
            {
                // Any exception, such as having no active row, is swallowed. With UpdateControls
                // set, only the total-including-VAT field is reset to "0,00".
                if (UpdateControls)
                    tbLinjeTotalBelobInklMoms.Text = "0,00";
            }
        }
    }
}
