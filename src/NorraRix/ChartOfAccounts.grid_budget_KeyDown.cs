/*
 * Handles keyboard and mouse events on the budget grid for the account selected in gridKonti. It
 * lets the user delete a fully selected row, move through cells with Tab or Enter, and append a
 * row for the next month. The grid is bound through bs_budget to the finance_budget table in
 * ds_budget. A row added there stays pending until remove_tmp_row rolls back the table's
 * unaccepted changes, which happens on delete, on activating another row and before each insert.
 * get_last_row_date fills the shared field last_row_date, which InsertNewRowIntoGrid uses as the
 * base for the new row's period, and Validate_line_cell guards each move with a check for a
 * missing or duplicate period. SetEditControls separately enables the currency and tax-code
 * controls according to the account type.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Landaro.Utilities;
using Landaro.Reports;
using static Landaro.Reports.Reports;
using Landaro.BusinessLogic.Tables;
using Landaro.Functions;
using Landaro.Parameters;
using ToolLib;
using Z.BulkOperations;
using System.Data.SqlClient;
using System.Data.Common;


namespace NorraRix
{
    public partial class ChartOfAccounts : System.Windows.Forms.Form
    {        
        /// <summary>
        /// Routes KeyDown on the budget grid by key. Delete removes a fully selected row, Tab,
        /// Enter and Return validate the active cell and move on (appending a row from
        /// budget_amount), and Up and Down move between rows only in the budget_amount column.
        /// Setting e.Handled to true stops the grid from also acting on the key. Any exception is
        /// logged by the outer catch rather than rethrown.
        /// </summary>
        private void grid_budget_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Filled by Validate_line_cell through ref and shown in the message box when
                // validation fails.
                string errormessage = "";
                #region DeleteKey
                // An Index of -1 is excluded, so only a row with a position in the row collection
                // can be deleted.
                if (e.KeyCode == Keys.Delete && grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1)
                {
                    // While a cell is being edited, Delete is left to the editor so it acts on the
                    // cell text and not on the row.
                    if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else if (grid_budget.ActiveRow != null && grid_budget.Selected.Rows.Count == 1)
                    {
                        // The key is marked handled before deleting so the grid does not process
                        // Delete on its own as well.
                        e.Handled = true;
                        DeleteKey_Pressed();
                    }
                    else
                    {
                        // Reached when no row, or more than one row, is fully selected; a selected
                        // cell alone is not enough to delete.
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                #endregion DeleteKey
                #region Enter_Return_Tab
                else if ((e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter) && grid_budget.ActiveRow != null)
                {
                    // Tab and Enter are always consumed here, so the grid's default navigation
                    // never runs; moving on is done explicitly in each branch below.
                    e.Handled = true;
                    if (grid_budget.ActiveCell != null)
                    {
                        if (grid_budget.ActiveCell.Column.Key == "period_type")
                        {
                            if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                            {
                                MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // Validate_line_cell has already restored the cell's original
                                // value, so selecting all of it lets the user type over it
                                // directly.
                                grid_budget.ActiveCell.SelectAll();
                                e.Handled = true;
                            }
                            // select next cell
                            else
                            {
                                GridFunction.select_next_cell(grid_budget, e, false);
                            }
                        }
                        else if (grid_budget.ActiveCell.Column.Key == "period_value")
                        {
                            // Same validate-then-advance handling as for period_type.
                            if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                            {
                                MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                grid_budget.ActiveCell.SelectAll();
                                e.Handled = true;
                            }
                            // select next cell
                            else
                            {
                                GridFunction.select_next_cell(grid_budget, e, false);
                            }
                        }
                        // enter bliver behandlet som linjeskift
                        else if (grid_budget.ActiveCell.Column.Key == "budget_amount")
                        {
                            // er ikke ændret
                            if (grid_budget.ActiveRow.DataChanged == false)
                            {
                                // Unchanged row: after validation, Enter on the last visible row
                                // appends a new budget row, and on any other row moves to the next
                                // row's budget_amount cell.
                                if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                                {
                                    MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                }
                                // tilføj ny linje
                                else if (grid_budget.DisplayLayout.ActiveRow.VisibleIndex == grid_budget.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    // The last-row test compares VisibleIndex with VisibleRowCount
                                    // - 1, e.g. VisibleIndex 4 with 5 visible rows appends.
                                    // InsertNewRowIntoGrid still adds nothing once the grid holds
                                    // 12 rows.
                                    InsertNewRowIntoGrid();
                                }
                                // aktiver næste linje
                                else
                                {
                                    // -1 means no active row was found, in which case the fallback
                                    // activates the last row.
                                    int current_row_idx = -1;

                                    if (grid_budget.ActiveRow != null)
                                    {
                                        current_row_idx = grid_budget.ActiveRow.Index;
                                    }
                                    // afslut edit
                                    try
                                    {
                                        // The index is captured before the commit and used to
                                        // reactivate the same row afterwards, so select_next_row
                                        // starts from the row the user was on.
                                        grid_budget.PerformAction(UltraGridAction.CommitRow);
                                        if (current_row_idx != -1)
                                        {
                                            grid_budget.Rows[current_row_idx].Activate();
                                        }
                                        else
                                        {
                                            grid_budget.Rows[grid_budget.Rows.Count -1].Activate();
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // A failure to reactivate is only logged; navigation to
                                        // the next row still runs below.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                    }
                                    
                                    // select next row
                                    GridFunction.select_next_row(grid_budget, e);
                                    // After moving, the budget_amount cell of the new active row
                                    // is selected so repeated Enter keeps walking down that
                                    // column.
                                    UltraGridRow ultraGridRow_next = grid_budget.ActiveRow;
                                    if (ultraGridRow_next != null)
                                        GridFunction.select_cell(grid_budget, ultraGridRow_next.Cells["budget_amount"], false);
                                }
                            }
                            // er ændret
                            else if (grid_budget.ActiveRow.DataChanged == true)
                            {
                                // Changed row: same validation, but the edit is first written to
                                // the data source with UpdateData before choosing between
                                // appending a row and moving down.
                                if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                                {
                                    MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                }
                                else
                                {
                                    int current_row_idx = -1;
                                    if (grid_budget.ActiveRow != null)
                                        current_row_idx = grid_budget.ActiveRow.Index;

                                    // afslut edit
                                    grid_budget.UpdateData();

                                    // The last-row test runs after UpdateData, against the rows
                                    // visible at that moment.
                                    if (grid_budget.DisplayLayout.ActiveRow.VisibleIndex == grid_budget.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        InsertNewRowIntoGrid();
                                    }
                                    // aktiver næste linje
                                    else
                                    {
                                        try
                                        {
                                            if (current_row_idx != -1)
                                            {
                                                grid_budget.Rows[current_row_idx].Activate();
                                            }
                                            else
                                            {
                                                grid_budget.Rows[grid_budget.Rows.Count - 1].Activate();
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                        }
                                        // select next row
                                        GridFunction.select_next_row(grid_budget, e);
                                        UltraGridRow ultraGridRow_next = grid_budget.ActiveRow;
                                        if (ultraGridRow_next != null)
                                            GridFunction.select_cell(grid_budget, ultraGridRow_next.Cells["budget_amount"], false);
                                    }
                                    #endregion Enter_Return_Tab
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no active cell, Tab or Enter puts focus on the active row's
                        // period_type cell.
                        if (grid_budget.ActiveRow != null)
                        {
                            grid_budget.ActiveRow.Cells["period_type"].Activate();
                            grid_budget.ActiveRow.Cells["period_type"].Selected = true;
                        }
                    }
                }
                #region Up & Down
                else if (e.KeyCode == Keys.Up)
                {
                    // Up and Down are handled only in the budget_amount column; in any other
                    // column e.Handled is untouched and the grid's default behaviour applies.
                    if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.Column.Key == "budget_amount")
                    {
                        // When the row is not selected as a whole, the same column of the previous
                        // row is selected, unless the cell's dropdown is open, in which case the
                        // key is left to the dropdown.
                        if (!grid_budget.ActiveRow.Selected && grid_budget.ActiveCell != null)
                        {
                            e.Handled = false;
                            if (!grid_budget.ActiveCell.DroppedDown)
                                GridFunction.previous_row_select_cell(grid_budget, e, grid_budget.ActiveCell.Column.Key, false);
                        }
                        else if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Selected)
                        {
                            // A fully selected row moves the whole-row selection up instead of a
                            // single cell.
                            e.Handled = false;
                            GridFunction.select_previous_row(grid_budget, e);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.Column.Key == "budget_amount")
                    {
                        // An open dropdown keeps the key for its own list.
                        if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.DroppedDown)
                            e.Handled = false;

                        // No row navigation is done from the add row.
                        if (!grid_budget.ActiveRow.IsAddRow)
                        {
                            if (!grid_budget.ActiveRow.Selected && grid_budget.ActiveCell != null)
                            {
                                if (!grid_budget.ActiveCell.DroppedDown)
                                    GridFunction.next_row_select_cell(grid_budget, e, grid_budget.ActiveCell.Column.Key, false);
                            }
                            else if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Selected)
                            {
                                GridFunction.select_next_row(grid_budget, e);
                            }
                        }
                    }
                }
                #endregion Up & Down
            }
            catch (Exception ex)
            {
                // The timestamp passed to the log has slashes and spaces replaced by underscores
                // and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs gridFakLin_KeyDown (#FULL)", ex, "");
            }
        }

        /// <summary>
        /// Clicking a cell in the row that is already active raises no AfterRowActivate, so pending
        /// rows are also discarded here. The test Index + 1 &lt; Rows.Count holds for every row but
        /// the last, e.g. with 5 rows for indexes 0 to 3, so clicking the last row, where a newly
        /// inserted row sits, keeps it.
        /// </summary>
        private void grid_budget_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            // remove last empty line
            // (When click on same row - the AfterRowActivate event isn't triggeret
            if (e.Cell.Row.Index + 1 < grid_budget.Rows.Count)
            {
                remove_tmp_row();
            }
        }

        /// <summary>
        /// After another row becomes active, pending rows are discarded unless the active row is
        /// the last one. In every case the active row's budget_amount cell is then selected.
        /// </summary>
        private void grid_budget_AfterRowActivate(object sender, EventArgs e)
        {
            // remove last empty line
            if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1 && grid_budget.ActiveRow.Index + 1 < grid_budget.Rows.Count)
            {
                remove_tmp_row();
            }
            UltraGridRow ultraGridRow_next = grid_budget.ActiveRow;
            if (ultraGridRow_next != null)
                GridFunction.select_cell(grid_budget, ultraGridRow_next.Cells["budget_amount"], false);
        }

        /// <summary>
        /// Refreshes last_row_date before the active row changes, so it reflects the grid's last
        /// row at that moment.
        /// </summary>
        private void grid_budget_BeforeRowActivate(object sender, RowEventArgs e)
        {
            get_last_row_date();
        }
        private void grid_budget_BeforeRowDeactivate(object sender, System.ComponentModel.CancelEventArgs e)
        {
           
        }

        #region GridKonti Functions

        /// <summary>
        /// Reached from KeyDown only when exactly one row is fully selected. After the user
        /// confirms, the record behind bs_budget.Current is located in the finance_budget table and
        /// passed by its table position to DbFunctionsAll.DoDelete. The grid is then refreshed and
        /// get_budget_date is called.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            // Any unsaved temporary row is dropped first, so the delete targets a persisted row.
            // When that temporary row was the one to delete, dropping it is the whole delete.
            DataRowView activeView = grid_budget.ActiveRow != null ? grid_budget.ActiveRow.ListObject as DataRowView : null;
            // A row counts as temporary when its view is still new or its DataRow is Added,
            // meaning it has not been accepted into the table yet.
            bool activeIsTmpRow = activeView != null && (activeView.IsNew || activeView.Row.RowState == DataRowState.Added);

            // The rollback inside remove_tmp_row removes Added rows and reverts other unaccepted
            // edits, which can change the active row; that is why activeIsTmpRow is worked out
            // beforehand.
            remove_tmp_row();
            if (!activeIsTmpRow && grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1)
            {
                
                DialogResult dr = MessageBoxLandaroUtil.Show("?", "Ønsker du at slette linjen", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // The position looked up in the DataTable, not the grid's ListIndex, is what
                    // DoDelete receives.
                    DataRow actDRow = ((DataRowView)bs_budget.Current).Row;
                    int actDrowid = ds_budget.Tables["finance_budget"].Rows.IndexOf(actDRow);
                    int row_idx = grid_budget.ActiveRow.ListIndex;
                    int dsAktRowId = DbFunctionsAll.DoDelete(ds_budget.Tables["finance_budget"], actDrowid, "Id");
                    grid_budget.Refresh();
                    get_budget_date();
                }
            }
        }
        /// <summary>
        /// Returns false with a message when the active row's period_value text is blank, or when
        /// another data row shows the same period text. Periods are compared by displayed Text, so
        /// values that render alike count as duplicates. The check always reads the active row, not
        /// the row of current_Cell, and on failure resets current_Cell to its OriginalValue.
        /// </summary>
        private bool Validate_line_cell(UltraGridCell current_Cell, ref string errormessage)
        {
            bool return_bool = true;
            object by_period_value = grid_budget.ActiveRow.Cells["period_value"].Value;
            string by_period_value_string = Convert.ToString(by_period_value);
            DateTime period_value_date;
            DateTime.TryParse(by_period_value_string, out period_value_date);

            // check if get_period_value
            string get_period_value = grid_budget.ActiveRow.Cells["period_value"].Text;
            if (string.IsNullOrWhiteSpace(get_period_value))
            {
                errormessage = "Der skal vælges en periode for budgettet";
                return_bool = false;
            }
            else
            {
                UltraGridBand ugbBand = grid_budget.DisplayLayout.Bands[0];
                // Only data rows of the first band are compared; the active row is skipped by
                // index, and the first match stops the scan.
                foreach (UltraGridRow ugrRow in ugbBand.GetRowEnumerator(GridRowType.DataRow))
                {
                    object each_period_value = ugrRow.Cells["period_value"].Value;
                    string each_period_value_string = Convert.ToString(each_period_value);
                    DateTime each_period_value_date;
                    DateTime.TryParse(each_period_value_string, out each_period_value_date);
                    string each_row_budget_period_value = ugrRow.Cells["period_value"].Text;

                    //skal kontrolleres om der allerede findes en linje med samme periode
                    if (ugrRow.Index != grid_budget.ActiveRow.Index && each_row_budget_period_value == get_period_value)
                    {
                        errormessage = "Der er allerede lagt et budget for " + get_period_value;
                        return_bool = false;
                        break;
                    }
                }
            }

            if (return_bool == false)
            {
                // Resetting to OriginalValue discards what the user typed in this cell, and the
                // refresh redraws the restored value.
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }
            return return_bool;
        }

        /// <summary>
        /// Adds at most one budget row for the account active in gridKonti, and only while the grid
        /// has fewer than 12 rows, e.g. 11 rows allow one more and 12 allow none. A row is added
        /// only when no budget row is active or the last one is; otherwise focus just moves to the
        /// next row's budget_amount.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            if (grid_budget.Rows.Count < 12)
            {
                try
                {
                    if (gridKonti.ActiveRow != null && gridKonti.ActiveRow.Index != -1)
                    {
                        if (grid_budget.ActiveRow == null || grid_budget.ActiveRow.Index == grid_budget.Rows.Count - 1)
                        {
                            // Order matters: pending rows are rejected first, last_row_date is
                            // then read from the rows that remain, and AcceptChanges commits the
                            // table so the row added below is its only pending change.
                            remove_tmp_row();
                            get_last_row_date();
                            ds_budget.AcceptChanges();

                            // Stays 0 when account_no is null or does not parse as an integer.
                            int Akt_Konto_Id = 0;
                            if (gridKonti.ActiveRow.Cells["account_no"].Value != null)
                                int.TryParse(gridKonti.ActiveRow.Cells["account_no"].Value.ToString(), out Akt_Konto_Id);

                            DataRow foundDRow = ds_budget.Tables["finance_budget"].NewRow();
                            foundDRow["Company"] = GlobalVar.ActiveId;
                            foundDRow["account_no"] = Akt_Konto_Id;
                            foundDRow["period_type"] = 0;
                            // The period is one month after the last row's period. With an empty
                            // grid, last_row_date is FromYear minus one month, so the first row
                            // gets the FromYear date itself.
                            foundDRow["period_value"] = last_row_date.AddMonths(1);
                            foundDRow["budget_amount"] = 0;
                            foundDRow["m_date"] = DateTime.Now;
                            foundDRow["c_date"] = DateTime.Now;
                            foundDRow["m_by"] = GlobalVar._CurrentUserId;
                            foundDRow["c_by"] = GlobalVar._CurrentUserId;
                            ds_budget.Tables["finance_budget"].Rows.Add(foundDRow);
                            GridFunction.select_last_row(grid_budget, null);


                            UltraGridRow active_Row = grid_budget.ActiveRow;
                            active_Row.Cells["budget_amount"].Value = 0;

                        }
                        // When an earlier row was active and nothing was added, focus moves one
                        // row down instead.
                        if (grid_budget.ActiveRow.Index < grid_budget.Rows.Count - 1)
                            GridFunction.select_next_row(grid_budget, null);
                        UltraGridRow ultraGridRow_next = grid_budget.ActiveRow;
                        if (ultraGridRow_next != null)
                            GridFunction.select_cell(grid_budget, ultraGridRow_next.Cells["budget_amount"], false);
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs InsertNewRowIntoGrid (#Full)", ex, "");
                }
            }
        }

        /// <summary>
        /// Sets the shared field last_row_date from the period_value of the grid's last row,
        /// stepping back one row when that row is an add row. An empty grid yields one month before
        /// GlobalVar.FromYear.
        /// </summary>
        private void get_last_row_date()
        {
            if (grid_budget.Rows.Count > 0)
            {
                int new_index = grid_budget.Rows.Count - 1 < 0 ? 0 : grid_budget.Rows.Count - 1;
                UltraGridRow grid_Row_5 = grid_budget.Rows[new_index];

                if (grid_Row_5.IsAddRow || grid_Row_5.IsTemplateAddRow || grid_Row_5.IsUnmodifiedTemplateAddRow)
                {
                    // With a single row that is an add row, index 0 is used again, so the same row
                    // is read.
                    new_index = grid_budget.Rows.Count - 2 < 0 ? 0 : grid_budget.Rows.Count - 2;
                    grid_Row_5 = grid_budget.Rows[new_index];
                }
                DateTime.TryParse(grid_Row_5.Cells["period_value"].Value.ToString(), out last_row_date);
            }
            else
            {
                DateTime from_year = Convert.ToDateTime(GlobalVar.FromYear).Date;
                last_row_date = from_year.AddMonths(-1);
            }

            // TryParse leaves DateTime.MinValue when parsing fails, and this check turns that into
            // today's date without time.
            if (last_row_date == DateTime.MinValue)
                last_row_date = DateTime.Now.Date;
        }

        /// <summary>
        /// EndEdit closes the binding source's current edit. RejectChanges then rolls back every
        /// change to finance_budget since its last AcceptChanges: Added rows are removed and
        /// modified rows get their previous values back. Finally the grid is taken out of edit
        /// mode, and any failure is logged.
        /// </summary>
        private void remove_tmp_row()
        {
            try
            {
                bs_budget.EndEdit();
                ds_budget.Tables["finance_budget"].RejectChanges();
                grid_budget.PerformAction(UltraGridAction.ExitEditMode);

            }

            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs remove_tmp_row (#remove_tmp_row)", ex, "");
            }
        }
        #endregion

        /// <summary>
        /// Sets the currency and tax-code controls from the account type, read from tKontoType or,
        /// when that is empty, from the active gridKonti row. The type konto is matched
        /// case-insensitively. Any other type disables both controls, setting the tax code to 0 and
        /// the currency to an empty string.
        /// </summary>
        private void SetEditControls()
        {
            string KontoType = Convert.ToString(tKontoType.Value);
            if (string.IsNullOrEmpty(KontoType) && gridKonti.ActiveRow != null && gridKonti.ActiveRow.Index != -1)
                KontoType = Convert.ToString(gridKonti.ActiveRow.Cells["KontoType"].Value);

            if (KontoType.ToLower() == "konto")
            {
                // Defaults are filled only when empty (a tax code of 0, as set for other types,
                // counts as empty), so an existing currency or tax code is never overwritten.
                if (string.IsNullOrEmpty(Convert.ToString(cbValuta.Value)))
                {
                    cbValuta.Enabled = true;
                    cbValuta.Value = GlobalVar.ActiveStdValuta;
                }
                if (string.IsNullOrEmpty(Convert.ToString(cb_tax_code.Value)) || Convert.ToString(cb_tax_code.Value) == "0")
                {
                    cb_tax_code.Enabled = true;
                    cb_tax_code.Value = finance_settings.default_tax_code;
                }
                // Currency stays editable only while gridPoster has no rows, even right after a
                // default was filled in above.
                if (gridPoster.Rows.Count > 0)
                    cbValuta.Enabled = false;
                else
                    cbValuta.Enabled = true;
            }
            else
            {
                cb_tax_code.Enabled = false;
                cb_tax_code.Value = 0;
                cbValuta.Enabled = false;
                cbValuta.Value = "";
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
