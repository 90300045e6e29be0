/*
 * Handles three work-order line actions on the form's line grid: deleting a line, showing a
 * product remark popup, and committing or cancelling an edit when the user presses a navigation
 * key. Deletion first archives the line through a separate database connection, then removes it
 * through the shared WorkOrdersContext, then undoes its inventory transactions and updates the
 * grid and header totals. update_line works in two passes over the key: the first commits grid
 * edits or rolls back tracked line changes, and the second moves the selection or adds a new line.
 * Both functions read the grid's active row and CurrentWo_TmpLine, so these must refer to the line
 * being acted on.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : Form
    {
        #region work order functions

        #region "delete line"
        /// <summary>
        /// AskFirst controls the confirmation prompt, and wo_line_id selects the line to delete (0
        /// means CurrentWo_TmpLine). DeleteRowInGrid and CalcHeader control whether the grid row is
        /// removed and whether totals are recalculated afterwards. The function does nothing when
        /// the grid has no active row.
        /// </summary>
        private void DeleteLineFunc(bool AskFirst, int wo_line_id, bool DeleteRowInGrid, bool CalcHeader)
        {
            Remove_tmp_line();
            bool save_line = true;
            if ((grid_lines.ActiveRow) != null)
            {
                // The non-short-circuit operators evaluate both number checks. A line is blocked
                // only when the batch/serial mode flag is on and the line has a batch number or a
                // serial number, so the user must clear those numbers first.
                if (((!string.IsNullOrEmpty(CurrentWo_TmpLine.batch_number) | !string.IsNullOrEmpty(CurrentWo_TmpLine.serial_number))) & GlobalVar.BatchSerie_new_way)
                {
                    MessageBoxLandaroUtil.Show("Advarsel", "Linjenr( " + (CurrentWo_TmpLine.LinieNr + 1) + ") med batch/serie -nr. angivet, kan ikke slettes!." + "\n" + "Batch/Serie [ " + CurrentWo_TmpLine.batch_number + "/" + CurrentWo_TmpLine.serial_number + " ]" + "\n\nFjern batch/serie -nr. fra linjen!" + "\n" + "-Højreklik og vælg [Vis/angiv batch/serie -nr.]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                bool is_sendt_to_invoice;
                // The value goes through a string before it is parsed, so a null or unparseable
                // value leaves the flag false and the line counts as not sent to invoice.
                bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out is_sendt_to_invoice);
                if (is_sendt_to_invoice == false)
                {

                    var result_ = DialogResult.None;
                    if (AskFirst)
                    {
                        result_ = MessageBoxLandaroUtil.Show("?", "Ønsker du at slette linjen" + (Environment.NewLine + "[ " + CurrentWo_TmpLine.Betegnelse + " ]"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }
                    else
                    {
                        result_ = DialogResult.Yes;
                    }
                    if (result_ == DialogResult.Yes)
                    {
                        OPGLIN_TMP del_line = new OPGLIN_TMP();
                        if (wo_line_id != 0)
                        {
                            // With a nonzero id, the line is loaded from the context instead of
                            // being taken from the current line, so the caller can delete a line
                            // other than the one being edited.
                            del_line = (WorkOrdersContext.OPGLIN_TMP.Where(wo_line => wo_line.Id == wo_line_id)).FirstOrDefault();
                        }
                        else
                        {
                            del_line = CurrentWo_TmpLine;
                        }
                        long identification_id = 0;
                        // An identification id that is missing or unparseable stays 0, and then no
                        // inventory transactions are deleted further down.
                        long.TryParse(Convert.ToString(del_line.identification_id), out identification_id);
                        string VareNr = "";

                        // The product number is kept before the entity is removed, because the
                        // inventory sum is recalculated for this product after the delete.
                        VareNr = del_line.VareNr;
                        if ((save_line))
                        {
                            grid_lines.Refresh();
                            bool datadelete_tmp_line_successfull;
                            using (DAL.db_conn dc_bak = new DAL.db_conn(this.Name))
                            {

                                // The archive copy runs before the delete, so the row still exists
                                // when it is copied.
                                db_work_order_func.Copy_OPGLIN_TMP_to_DEL(del_line.Id, dc_bak.da, dc_bak.cn);
                            }
                            datadelete_tmp_line_successfull = false;
                            // An Id of 0 or less means the line was never saved, so there is no
                            // database row to remove and the delete counts as successful.
                            if (del_line.Id > 0)
                            {
                                OPGLIN_TMP invenCounttmpDelete = (WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id)).First();
                                WorkOrdersContext.OPGLIN_TMP.Remove(invenCounttmpDelete);
                                WorkOrdersContext.SaveChanges();
                                // Success is confirmed by querying again after SaveChanges: the
                                // delete counts only if no row with that Id can still be found.
                                datadelete_tmp_line_successfull = !WorkOrdersContext.OPGLIN_TMP.Where(wo => wo.Id == del_line.Id).Any();
                            }
                            else
                            {
                                datadelete_tmp_line_successfull = true;
                            }
                            if ((datadelete_tmp_line_successfull))
                            {
                                //Delete from inven_transaction - Any IDN below 0 will not delete
                                if (identification_id > 0)
                                {
                                    using (DAL.db_conn dc_idn = new DAL.db_conn(this.Name))
                                    {
                                        dt_inven_transact = new System.Data.DataTable();
                                        // The inventory transactions tied to the line's
                                        // identification id are removed, and then the inventory
                                        // sum for that one product is rebuilt from the
                                        // transactions that remain.
                                        dt_inven_transact = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, dc_idn.da);                          //Update Invensum
                                        module_functions.update_invensum_from_inven_transactions_one_product(VareNr, dc_idn.da, false);
                                    }


                                }
                                if (DeleteRowInGrid)
                                {
                                    // The visible index is captured before the row is deleted, so
                                    // the row that moves into that position gets selected. Passing
                                    // false to Delete suppresses the grid's own confirmation
                                    // prompt.
                                    int indexInGrid = (grid_lines.ActiveRow).VisibleIndex;
                                    (grid_lines.ActiveRow).Delete(false);
                                    GridFunction.select_row_from_index(grid_lines, indexInGrid);
                                }
                                if (CalcHeader)
                                {
                                    // When the last row is gone, the line detail boxes are cleared
                                    // to a zero amount before the header is recalculated. For
                                    // example, 0 formatted with "#,##0.00" gives "0.00" or "0,00",
                                    // depending on the culture's decimal separator.
                                    if ((grid_lines.Rows.Count == 0))
                                    {
                                        decimal amt = 0.00m;
                                        string str_format_2f = string.Format("{0:F2}", amt.ToString("#,##0.00"));
                                        tbAfgiftPrEnhed.Text = str_format_2f;

                                        tbAfgiftPrLinje.Text = str_format_2f;
                                        tbLinjeSubtotal.Text = str_format_2f;
                                        tbLinjeMomsPligtigBelob.Text = str_format_2f;
                                        tbLinjeMomsBelob.Text = str_format_2f;
                                        tbLinjeMomsProcent.Text = str_format_2f;
                                        tbLinjeTotalBelobInklMoms.Text = str_format_2f;
                                    }
                                    // The caller name is passed so the totals routine can tell
                                    // where the recalculation was requested from.
                                    Calc_and_upd_header_total("DeleteLineFunc");
                                }
                            }
                            // This runs whether or not the delete succeeded, so any other pending
                            // changes in the context are written as well.
                            WorkOrdersContext.SaveChanges();
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Fejl!", "Linje med bilag: [ " + Convert.ToString(grid_lines.ActiveRow.Cells["Betegnelse"].Value) + " ] kunne ikke slettes!" + "\n" + "Prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        }

                    }
                }
                else
                {
                    // Lines already sent to invoice are never deleted. The user gets a warning
                    // instead.
                    MessageBoxLandaroUtil.Show("Slette advarsel!", "Linjer sendt til faktura,\nkan ikke slettes!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                }

            }
        }
        #endregion "delete line"

        #region "Show remark"
        /// <summary>
        /// Any open desktop alerts are closed first, so no more than one remark is shown at a time.
        /// An empty remark just clears the alerts and shows nothing.
        /// </summary>
        private void ShowLineRemarkPopup(string ProductNo, string ProductName, string Remark)
        {
            ultraDesktopAlert1.CloseAll();
            if (!string.IsNullOrEmpty(Remark))
            {
                MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Vare BEMÆRK!", Remark, "(" + ProductNo + ")  " + ProductName, "Nr." + ProductNo, false, new Size(300, 200), true, DefaultableBoolean.False, 5000, Color.FromArgb(181, 239, 254), Color.FromArgb(223, 241, 252), 12);
            }
        }
        #endregion "Show remark"

        #region "Update line"
        /// <summary>
        /// message is filled by cell validation and shown if validation fails. goto_column names
        /// the column to focus after moving, and when it is empty the active cell's column is used.
        /// err_step records the last stage reached so the outer log entry shows where a failure
        /// happened.
        /// </summary>
        private void update_line(Keys KeyCode, ref string message, string goto_column)
        {
            string err_step = "error_step 1";
            try
            {
                if ((grid_lines.ActiveRow) != null)
                {
                    err_step = "error_step 2";
                    //if no goto_column is given then use the column of the active cell
                    if (string.IsNullOrEmpty(goto_column) & grid_lines.ActiveCell != null)
                    {
                        goto_column = grid_lines.ActiveCell.Column.Key;
                    }
                    err_step = "error_step 3";
                    //This is validation of line cell
                    if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref message))
                    {
                        err_step = "error_step 4";
                        if (!string.IsNullOrEmpty(message))
                        {
                            System.Windows.Forms.MessageBox.Show(message + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        err_step = "error_step 5";
                    }
                    else
                    {
                        bool was_new = false;
                        err_step = "error_step 6";
                        // Pressing Up on the last row means the user is leaving a new line, so the
                        // temporary line is removed. was_new records whether that happened, which
                        // decides how the Up move is handled below.
                        if (grid_lines.DisplayLayout.ActiveRow.VisibleIndex == grid_lines.DisplayLayout.Rows.Last().Index &&
                            KeyCode == Keys.Up)
                        {
                            was_new = Remove_tmp_line();
                            GridFunction.select_last_row(grid_lines, null);
                        }
                        err_step = "error_step 7";
                        try
                        {
                            switch (KeyCode)
                            {
                                case Keys.Escape:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // Escape discards work on the lines. Edits are discarded
                                        // only when the change tracker holds at least one entry
                                        // that is not Unchanged.
                                        List<DbEntityEntry> added_modified_lines_list = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();

                                        List<DbEntityEntry> lines_list = WorkOrdersContext.ChangeTracker.Entries().ToList();
                                        //Some rows has changes, reset context
                                        if (added_modified_lines_list.Count() > 0)
                                        {
                                            foreach (DbEntityEntry entry_line in WorkOrdersContext.ChangeTracker.Entries())
                                            {
                                                string row_namespace = entry_line.Entity.GetType().Name;
                                                //Check update table
                                                if (row_namespace.Contains("OPGLIN_TMP"))
                                                {
                                                    switch (entry_line.State)
                                                    {
                                                        case EntityState.Modified:
                                                            entry_line.State = EntityState.Unchanged;
                                                            break;
                                                        case EntityState.Added:
                                                            entry_line.State = EntityState.Detached;
                                                            break;
                                                        case EntityState.Deleted:
                                                            entry_line.State = EntityState.Unchanged;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        // A row that is the grid's add row, or whose current line
                                        // has Id 0, is not in the database, so it is removed from
                                        // the grid.
                                        if ((grid_lines.ActiveRow.IsAddRow) || CurrentWo_TmpLine.Id == 0)
                                        {
                                            int ActiveRowIndex = grid_lines.ActiveRow.VisibleIndex;
                                            grid_lines.ActiveRow.Delete(false);
                                        }
                                        WorkOrdersContext.SaveChanges();
                                    }
                                    break;
                                case Keys.Down:
                                    if ((grid_lines.ActiveRow != null))
                                    {
                                        // UpdateData commits the grid's pending cell edits to the
                                        // bound data before the selection moves.
                                        grid_lines.UpdateData();
                                    }

                                    break;
                                case Keys.Up:

                                    if ((grid_lines.ActiveRow != null))
                                    {
                                        grid_lines.UpdateData();
                                    }
                                    break;
                                case Keys.F3:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        grid_lines.UpdateData();
                                    }
                                    break;
                            }
                        }
                        catch (Exception EcxGotoLine)
                        {
                            // The timestamp has slashes, spaces and colons replaced so it can be
                            // used as an identifier in the log. Errors in this first pass are
                            // logged and the move pass still runs.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#)", EcxGotoLine, get_error_detail(""));
                        }
                        err_step = "error_step 8";
                        try
                        {
                            switch (KeyCode)
                            {
                                case Keys.Down:
                                case Keys.F3:
                                    if (grid_lines.ActiveRow != null)
                                    {

                                        // Down or F3 on the last visible row starts a new line. On
                                        // any other row, the next row is selected at the same
                                        // column.
                                        if ((grid_lines.DisplayLayout.ActiveRow.VisibleIndex) == grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            Insert_new_line(null);
                                        }
                                        else
                                        {
                                            GridFunction.next_row_select_cell(grid_lines, null, goto_column, false);
                                        }
                                    }
                                    break;
                                case Keys.Escape:
                                    //remove lines not in db
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // Escape on a row other than the last one just reselects
                                        // it. On the last row, the temporary new line is removed.
                                        if ((grid_lines.DisplayLayout.ActiveRow.VisibleIndex) != grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            GridFunction.select_active_row(grid_lines, null);
                                        }
                                        else
                                        {
                                            Remove_tmp_line();
                                        }
                                    }
                                    break;
                                case Keys.Up:
                                    if (grid_lines.ActiveRow != null)
                                    {
                                        // If Up removed a new line from the bottom, the last row
                                        // is reselected and the target column's cell is focused.
                                        // In every other case the previous row is selected at that
                                        // column.
                                        if ((grid_lines.DisplayLayout.ActiveRow.VisibleIndex) == grid_lines.DisplayLayout.Rows.VisibleRowCount - 1 & was_new)
                                        {
                                            GridFunction.select_last_row(grid_lines, null);
                                            GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells[goto_column], false);
                                        }
                                        else
                                        {
                                            GridFunction.previous_row_select_cell(grid_lines, null, goto_column, false);
                                        }
                                    }

                                    break;
                            }
                        }
                        catch (Exception EcxGotoLine)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridFakLin_KeyDown (#move to line)", EcxGotoLine, get_error_detail(""));
                        }
                        err_step = "error_step 9";
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the two inner blocks is logged here together with the last
                // err_step value reached.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#FULL)", ex, get_error_detail(err_step));
            }

        }



        #endregion "Update line"

        #endregion work order functions
    }
}
