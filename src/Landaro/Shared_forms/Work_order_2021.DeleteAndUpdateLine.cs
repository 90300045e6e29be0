/*
 * Handles deleting a work-order line and moving through the lines grid by keyboard, and shows a
 * product remark popup. DeleteLineFunc refuses lines that carry batch/serial numbers or are
 * already sent to invoice. Otherwise it copies the line to a deletion table, removes the entity
 * through WorkOrdersContext, and clears the line's inventory transactions and the product's
 * inventory sum. It then recalculates the header and reloads the work order. Update_line validates
 * the active cell, then commits or reverts pending line changes, then moves the selection or
 * appends a new line. Both methods share GridLines, CurrentWo_TmpLine and WorkOrdersContext.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Infragistics.Win;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Work_order_2021 form class.
    /// </summary>
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// AskFirst shows a Yes/No prompt first. A nonzero wo_line_id loads the line from the
        /// context by Id, and zero uses CurrentWo_TmpLine. DeleteRowInGrid removes the active grid
        /// row, and CalcHeader recalculates totals. The batch/serial and invoice checks below
        /// always read CurrentWo_TmpLine, even when wo_line_id selects another line.
        /// </summary>
        private void DeleteLineFunc(bool AskFirst, int wo_line_id, bool DeleteRowInGrid = true, bool CalcHeader = true)
        {
            // RemoveTmpLine runs before the active row is inspected, so the checks and index below
            // see the grid as it is after that removal.
            RemoveTmpLine(false);

            bool error = true;
            // Stays 0 when no row is active, so the reselect at the end of the method then targets
            // the first row.
            int ActiveRowIndex = 0;
            if (GridLines.ActiveRow != null)
            {
                ActiveRowIndex = GridLines.ActiveRow.VisibleIndex;
                if (!String.IsNullOrEmpty(CurrentWo_TmpLine.batch_number) || !String.IsNullOrEmpty(CurrentWo_TmpLine.serial_number))
                {
                    LandaroMessageBox.Show("Linjenr( " + (CurrentWo_TmpLine.LinieNr + 1).ToString() + ") med batch/serie -nr. angivet, kan ikke slettes!." + "\nBatch/Serie [ " + CurrentWo_TmpLine.batch_number + "/" + CurrentWo_TmpLine.serial_number + " ]" + "\n\nFjern batch/serie -nr. fra linjen!" + "\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    bool is_sendt_to_invoice = false;
                    // If the value is missing or is not text that bool.TryParse accepts, the flag
                    // stays false and the line is treated as not invoiced, so deletion goes ahead.
                    bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out is_sendt_to_invoice);
                    if (!is_sendt_to_invoice)
                    {
                        DialogResult result = DialogResult.None;
                        // Without AskFirst the answer is taken as Yes, so callers doing bulk or
                        // programmatic deletes get no prompt.
                        if (AskFirst)
                        {
                            result = LandaroMessageBox.Show("Ønsker du at slette linjen" + Environment.NewLine + "[ " + CurrentWo_TmpLine.Betegnelse + " ]", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        }
                        else
                        {
                            result = DialogResult.Yes;
                        }

                        if (result == DialogResult.Yes)
                        {
                            Landaro.Utilities.EF.OPGLIN_TMP del_line = new Utilities.EF.OPGLIN_TMP();

                            if (wo_line_id != 0)
                            {
                                // FirstOrDefault yields null when no line has this Id. The null
                                // check below then skips the whole deletion without a message.
                                del_line = WorkOrdersContext.OPGLIN_TMP.Where(wo_line => wo_line.Id == wo_line_id).FirstOrDefault();
                            }
                            else
                            {
                                del_line = CurrentWo_TmpLine;
                            }

                            if (del_line != null)
                            {
                                long identification_id = 0;
                                // Parsed the same tolerant way. A missing value leaves 0, which
                                // later skips the inventory transaction cleanup.
                                long.TryParse(Convert.ToString(del_line.identification_id), out identification_id);

                                //GEMMER DELETE LINJENR.
                                string VareNr = "";

                                // The product number is kept before the entity is removed, because
                                // the inventory sum is recalculated for this product after the
                                // delete.
                                VareNr = del_line.VareNr;

                                if (error)
                                {
                                    GridLines.Refresh();

                                    // Runs through a separate connection before the entity is
                                    // removed and saved, while the row with this Id is still
                                    // stored.
                                    using (db_conn conn = new db_conn(Name))
                                        Landaro.DAL.db_work_order_func.Copy_OPGLIN_TMP_to_DEL(del_line.Id, conn.da, conn.cn);

                                    bool delete_ok = false;
                                    // An Id of 0 or less means the line was never saved. It is
                                    // counted as deleted without touching the database, and the
                                    // grid and header steps still run.
                                    if (del_line.Id > 0)
                                    {
                                        var line_to_del = WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).First();
                                        WorkOrdersContext.OPGLIN_TMP.Remove(line_to_del);
                                        SaveWorkOrderContext();
                                        // Success is confirmed by querying again after the save.
                                        // If the row is still there, the inventory, grid and
                                        // header steps are skipped, but the context is saved and
                                        // the order is reloaded anyway.
                                        delete_ok = !WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).Any();
                                    }
                                    else
                                    {
                                        //just pretend we are finished deleting (the row does not exist)
                                        delete_ok = true;
                                    }

                                    if (delete_ok == true)
                                    {
                                        //Search and delete in inven_transact
                                        if (identification_id > 0)
                                        {
                                            // Deletes every inventory transaction tied to this
                                            // identification_id, then rebuilds the inventory sum
                                            // for the saved product number from the remaining
                                            // transactions.
                                            using (db_conn conn = new db_conn(Name))
                                            {
                                                dt_inven_transact = new DataTable();
                                                dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, conn.da);

                                                //++++ InvenSum ++++
                                                Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(VareNr, conn.da, false, false);
                                            }
                                        }

                                        if (DeleteRowInGrid)
                                        {
                                            // The index is read again just before the delete.
                                            // Delete(false) removes the row without the grid's own
                                            // confirmation prompt.
                                            ActiveRowIndex = GridLines.ActiveRow.VisibleIndex;
                                            GridLines.ActiveRow.Delete(false);
                                        }

                                        if (CalcHeader)
                                        {
                                            // With no lines left, all line amount fields are set
                                            // to zero with two decimals, using the current
                                            // culture's separators.
                                            if (GridLines.Rows.Count == 0)
                                            {
                                                decimal val = 0.00m;
                                                string strFormattedNumber = String.Format("{0:F2}", val.ToString("#,##0.00"));
                                                tbAfgiftPrEnhed.Text = strFormattedNumber;
                                                tbAfgiftPrLinje.Text = strFormattedNumber;
                                                tbLinjeSubtotal.Text = strFormattedNumber;
                                                tbLinjeMomsPligtigBelob.Text = strFormattedNumber;
                                                tbLinjeMomsBelob.Text = strFormattedNumber;
                                                tbLinjeMomsProcent.Text = strFormattedNumber;
                                                tbLinjeTotalBelobInklMoms.Text = strFormattedNumber;
                                            }

                                            // The string tells the header calculation which caller
                                            // triggered it.
                                            Calc_and_upd_header_total("DeleteLineFunc");
                                        }
                                    }
                                    SaveWorkOrderContext();
                                    // Reloads the order by the wo_head_id still held on
                                    // CurrentWo_TmpLine, which is also read when that object is
                                    // the line just deleted.
                                    Get_current_wo(CurrentWo_TmpLine.wo_head_id, true);
                                }
                                else
                                {
                                    LandaroMessageBox.Show("Linje med bilag: [ " + GridLines.ActiveRow.Cells["Betegnelse"].Value + " ] kunne ikke slettes!" + "\nPrøv igen!", "Fejl!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Linjer sendt til faktura," + "\nkan ikke slettes!", "Slette advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            // Reselects by the index the row had before the delete. After a grid delete, that
            // index lands on the following row, or on nothing if the last row went.
            GridFunction.select_row_from_index(GridLines, ActiveRowIndex);
        }
        /// <summary>
        /// Shows at most one remark alert at a time. An empty remark still closes any open alert
        /// but shows nothing new.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark)
        {
            //close any allready open alerts (only allow one open at a time)
            DesktopAlert_header.CloseAll();
            //######################### VARE REMARK popup #########################
            if (!string.IsNullOrEmpty(Remark))
            {
                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Vare BEMÆRK!", Remark, "(" + ProductNo + ")  " + ProductName, "Nr." + ProductNo, false, new Size(300, 200), true, DefaultableBoolean.False, 5000, Color.FromArgb(181, 239, 254), Color.FromArgb(223, 241, 252), 12);
            }
        }
        /// <summary>
        /// KeyCode decides what happens: Escape reverts, while Down, Up and F3 commit and then
        /// move. message receives the validation text, and goto_column names the column to land on
        /// in the target row. Keys other than these four only run validation.
        /// </summary>
        private void Update_line(Keys KeyCode, ref string message, string goto_column = "")
        {
            // Each step overwrites this marker, so the outer log shows the last step reached, for
            // example "error_step 7" if the failure came after validation and the Up-on-last-row
            // handling.
            string error_step = "error_step 1";
            try
            {
                if (GridLines.ActiveRow != null)
                {
                    error_step = "error_step 2";

                    // When no column is given, navigation keeps the active cell's column. Nothing
                    // is set if there is no active cell either.
                    if (string.IsNullOrEmpty(goto_column))
                        if (GridLines.ActiveCell != null)
                            goto_column = GridLines.ActiveCell.Column.Key; //in ValidateDataCellInGrid the run on key "cro_id", so we cant do next row and select "VareNr" because it refereed to the old gridrow when validate VareNr!

                    error_step = "error_step 3";
                    // Escape skips validation so the user can abandon invalid input. For the other
                    // keys, an invalid cell shows the message and returns, leaving the row active
                    // and nothing committed or moved.
                    if (KeyCode != Keys.Escape)
                    {
                        if (!ValidateDataCellInGrid(GridLines.ActiveCell, ref message))
                        {
                            error_step = "error_step 4";
                            if (!string.IsNullOrEmpty(message))
                            {
                                LandaroMessageBox.Show(message + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            error_step = "error_step 5";
                            //cell is not valid, force stay
                            return;
                        }
                    }
                    error_step = "error_step 6";
                    bool tmp_just_removed = false;

                    // Compares the active row's visible position with the last row's Index. On the
                    // last row, Up drops the temporary line, and tmp_just_removed records whether
                    // it did, for the Up handling further down.
                    if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == Enumerable.Last(GridLines.DisplayLayout.Rows).Index)
                    {
                        if (KeyCode == Keys.Up)
                        {
                            tmp_just_removed = RemoveTmpLine(false);
                            Landaro.Utilities.GridFunction.select_last_row(GridLines);
                        }
                    }

                    error_step = "error_step 7";
                    // The first pass commits or reverts data. The second pass below moves the
                    // selection, so data is settled before the active row changes.
                    if (KeyCode == Keys.Escape || KeyCode == Keys.Down || KeyCode == Keys.Up || KeyCode == Keys.F3)
                    {
                        try
                        {
                            switch (KeyCode)
                            {
                                case Keys.Escape:
                                    if (GridLines.ActiveRow != null)
                                    {
                                        //---- undo pending line changes
                                        var changedDBEntities = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged).ToList();
                                        var changedNOTDBEntities = WorkOrdersContext.ChangeTracker.Entries().ToList();

                                        if (changedDBEntities.Count() > 0)
                                        {
                                            foreach (var entry in WorkOrdersContext.ChangeTracker.Entries())
                                            {
                                                // Only entries whose entity type name contains
                                                // OPGLIN_TMP are reset. Modified and Deleted become
                                                // Unchanged, and Added is detached, so the save
                                                // below writes none of the line changes.
                                                if (entry.Entity.GetType().Name.Contains("OPGLIN_TMP"))
                                                {
                                                    switch (entry.State)
                                                    {
                                                        case System.Data.Entity.EntityState.Modified:
                                                            entry.State = System.Data.Entity.EntityState.Unchanged;
                                                            break;
                                                        case System.Data.Entity.EntityState.Added:
                                                            entry.State = System.Data.Entity.EntityState.Detached;
                                                            break;
                                                        case System.Data.Entity.EntityState.Deleted:
                                                            entry.State = System.Data.Entity.EntityState.Unchanged;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                }
                                            }
                                        }

                                        // A grid add-row, or a current line that was never saved
                                        // (Id 0), is removed from the grid, since it has no stored
                                        // counterpart to fall back to.
                                        if (GridLines.ActiveRow.IsAddRow || CurrentWo_TmpLine.Id == 0)
                                        {
                                            int ActiveRowIndex = GridLines.ActiveRow.VisibleIndex;
                                            GridLines.ActiveRow.Delete(false);
                                        }
                                    }
                                    // Saves after the reset whether or not a row was active, so
                                    // any non-line changes still pending in the context are
                                    // written here.
                                    SaveWorkOrderContext();
                                    break;

                                case Keys.Down:
                                    // Pushes pending cell edits from the grid to its data source
                                    // before the selection moves away from the row.
                                    if (GridLines.ActiveRow != null)
                                        GridLines.UpdateData();
                                    break;

                                case Keys.Up:
                                    if (GridLines.ActiveRow != null)
                                        GridLines.UpdateData();
                                    break;

                                case Keys.F3:
                                    if (GridLines.ActiveRow != null)
                                        GridLines.UpdateData();
                                    break;

                                default:
                                    break;
                            }
                        }

                        catch (Exception ex)
                        {
                            // A failure while committing is logged, and execution continues into
                            // the navigation pass.
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#)", ex, Get_error_detail(""));
                        }
                    }

                    //move to next line or previous line
                    error_step = "error_step 8";
                    if (KeyCode == Keys.Escape || KeyCode == Keys.Down || KeyCode == Keys.Up || KeyCode == Keys.F3)
                    {
                        try
                        {
                            switch (KeyCode)
                            {
                                case Keys.Down:
                                    if (GridLines.ActiveRow != null)
                                    {
                                        // On the last visible row, Down replaces the temporary
                                        // line with a fresh new line. Otherwise it moves to the
                                        // next row in goto_column.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == (GridLines.DisplayLayout.Rows.VisibleRowCount - 1))
                                        {
                                            RemoveTmpLine(true);
                                            InsertNewLine();
                                        }
                                        else
                                        {
                                            Landaro.Utilities.GridFunction.next_row_select_cell(GridLines, goto_column);
                                        }
                                    }
                                    break;

                                case Keys.F3:
                                    if (GridLines.ActiveRow != null)
                                    {
                                        // F3 behaves exactly like Down.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == (GridLines.DisplayLayout.Rows.VisibleRowCount - 1))
                                        {
                                            RemoveTmpLine(true); ;
                                            InsertNewLine();
                                        }
                                        else
                                        {
                                            Landaro.Utilities.GridFunction.next_row_select_cell(GridLines, goto_column);
                                        }
                                    }
                                    break;

                                case Keys.Escape:
                                    if (GridLines.ActiveRow != null)
                                    {
                                        // Escape on any row but the last reselects the active row.
                                        // On the last row, the temporary line is removed instead.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex != (GridLines.DisplayLayout.Rows.VisibleRowCount - 1))
                                        {
                                            Landaro.Utilities.GridFunction.select_active_row(GridLines);
                                        }
                                        else
                                        {
                                            RemoveTmpLine(false);
                                        }
                                    }
                                    break;

                                case Keys.Up:
                                    if (GridLines.ActiveRow != null)
                                    {
                                        // Up goes back to the last row's goto_column cell only
                                        // when the temporary line was removed earlier in this
                                        // call. Otherwise it moves to the previous row in
                                        // goto_column.
                                        if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == (GridLines.DisplayLayout.Rows.VisibleRowCount - 1) && tmp_just_removed)
                                        {
                                            Landaro.Utilities.GridFunction.select_last_row(GridLines);
                                            Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells[goto_column]);
                                        }
                                        else
                                        {
                                            Landaro.Utilities.GridFunction.previous_row_select_cell(GridLines, goto_column);
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }

                        catch (Exception ex)
                        {
                            // Navigation failures are logged under their own label, so they can be
                            // told apart from commit failures.
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridFakLin_KeyDown (#move to line)", ex, Get_error_detail(""));
                        }
                    }
                    error_step = "error_step 9";
                }
            }
            catch (Exception ex)
            {
                // Catches anything outside the two inner blocks, such as validation or the
                // last-row check, and logs it with the last error_step reached.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#FULL)", ex, Get_error_detail(error_step));
            }
        }
    }
}
