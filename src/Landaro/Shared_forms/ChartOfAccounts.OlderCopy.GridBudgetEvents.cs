/*
 * Runs the budget grid of the chart-of-accounts form, where each row of the finance_budget table
 * in ds_budget, bound through bs_budget, holds an amount for one period of the account active in
 * gridKonti. InsertNewRowIntoGrid appends a temporary row dated one month after the last row;
 * get_last_row_date supplies that date through the shared last_row_date field, and remove_tmp_row
 * drops uncommitted rows by rejecting the table's changes. A committed row is stamped with the
 * user and time and saved through DbFunctionsAll, while Validate_line_cell blocks blank or
 * duplicate periods. The same partial class also sets the currency and tax-code controls by
 * account type and opens a dialog to move a posting to another financial account.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ToolLib;
namespace Landaro.Shared_forms
{
    public partial class ChartOfAccounts : Form
    {
        /// <summary>
        /// Runs after the grid commits a row to bs_budget. It finds the current row's position in
        /// finance_budget so the audit fields can be written on the DataRow itself, then saves with
        /// the "save" action, the table name and the key column "Id".
        /// </summary>
        private void grid_budget_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // bs_budget.Current must be a DataRowView; the cast throws if the binding source has
            // no current item.
            DataRow row = ((DataRowView)bs_budget.Current).Row;
            int index = ds_budget.Tables["finance_budget"].Rows.IndexOf(row);
            bool mod_changes = ds_budget.HasChanges(DataRowState.Modified);
            bool add_changes = ds_budget.HasChanges(DataRowState.Added);

            // The stamp is written when the data set holds any added or modified row, even if that
            // change is on a row other than the current one. The if/else below writes the same two
            // fields under the same conditions, so one save gets one set of values.
            if (ds_budget.HasChanges(DataRowState.Added) || ds_budget.HasChanges(DataRowState.Modified))
            {
                ds_budget.Tables["finance_budget"].Rows[index]["m_date"] = DateTime.Now;
                ds_budget.Tables["finance_budget"].Rows[index]["m_by"] = GlobalVar._CurrentUserId;
            }

            if (add_changes)
            {
                ds_budget.Tables["finance_budget"].Rows[index]["m_date"] = DateTime.Now;
                ds_budget.Tables["finance_budget"].Rows[index]["m_by"] = GlobalVar._CurrentUserId;
            }
            else if (mod_changes && !add_changes)
            {
                ds_budget.Tables["finance_budget"].Rows[index]["m_date"] = DateTime.Now;
                ds_budget.Tables["finance_budget"].Rows[index]["m_by"] = GlobalVar._CurrentUserId;
            }

            // The save runs on every row commit, so each edited row is written on its own rather
            // than in a batch.
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", bs_budget, ds_budget, "finance_budget", 1, true, "Id");
        }

        /// <summary>
        /// Runs after a cell edit is cancelled. It cancels the pending change through
        /// DoInsertUpdateCancel, leaves edit mode, and then reactivates a row so the grid keeps an
        /// active, selected line.
        /// </summary>
        private void grid_budget_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            int current_row_index_to_activate = -1;
            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", bs_budget, ds_budget, "finance_budget", 1, true, "Id");
            grid_budget.PerformAction(UltraGridAction.ExitEditMode);

            // If the cancel leaves the grid empty, a new temporary row is added;
            // InsertNewRowIntoGrid does nothing unless gridKonti has an active account row.
            if (grid_budget.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
            }

            if (grid_budget.ActiveRow != null)
            {
                current_row_index_to_activate = grid_budget.ActiveRow.Index;
            }

            // Clearing the active row and selection first means the row chosen below ends up as
            // the only selected and active row.
            grid_budget.ActiveRow = null;
            grid_budget.Selected.Rows.Clear();

            try
            {
                // Example: with three rows and row 1 active, row 1 is reactivated; with no active
                // row, the last row (index 2) is used. An index that fails to activate throws and
                // is only logged.
                if (current_row_index_to_activate != -1)
                {
                    grid_budget.Rows[current_row_index_to_activate].Activate();
                    grid_budget.ActiveRow.Selected = true;
                }
                else if (grid_budget.Rows.Count > 0)
                {
                    grid_budget.Rows[grid_budget.Rows.Count - 1].Activate();
                    grid_budget.ActiveRow.Selected = true;
                }
            }
            catch (Exception ep)
            {
                // The timestamp becomes a file-name-like token by removing slashes, spaces and
                // colons; its format follows the current culture's DateTime.ToString.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ep, "");
            }
        }

        /// <summary>
        /// Checks the active row's period whenever a cell is about to lose focus. The result and
        /// message are not used and e.Cancel is not set, so leaving the cell is never blocked, but
        /// a failed check still resets the cell to its original value inside Validate_line_cell.
        /// </summary>
        private void grid_budget_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string errormessage = "";
            if (grid_budget.ActiveRow != null)
            {
                if (grid_budget.ActiveRow.Index != -1)
                {
                    Validate_line_cell(grid_budget.ActiveCell, ref errormessage);
                }
            }
        }

        /// <summary>
        /// Leaving the grid discards all uncommitted changes in finance_budget, which removes an
        /// unsaved temporary row.
        /// </summary>
        private void grid_budget_Leave(object sender, EventArgs e)
        {
            remove_tmp_row();
        }

        /// <summary>
        /// Clicking an empty grid creates its first row.
        /// </summary>
        private void grid_budget_MouseClick(object sender, MouseEventArgs e)
        {
            if (grid_budget.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
            }
        }

        private void grid_budget_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
        }

        /// <summary>
        /// Delete removes a fully selected row, Tab and Return validate and move between cells or
        /// rows, and Up/Down in budget_amount move between rows. Any exception is logged and not
        /// rethrown, so a failed key press leaves the grid as it was at the failure.
        /// </summary>
        private void grid_budget_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string errormessage = "";

                if (e.KeyCode == Keys.Delete && grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1)
                {
                    // While a cell is in edit mode, Delete keeps its text-editing meaning and no
                    // row is deleted.
                    if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                        return;
                    }

                    // Deleting needs exactly one selected row; with only a cell active and no row
                    // selection, an information message is shown instead.
                    if (grid_budget.ActiveRow != null && grid_budget.Selected.Rows.Count == 1)
                    {
                        e.Handled = true;
                        DeleteKey_Pressed();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return;
                }

                if ((e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return) && grid_budget.ActiveRow != null)
                {
                    // Tab and Return are always consumed so the grid's default navigation does not
                    // run; each column branch below moves the focus itself.
                    e.Handled = true;

                    if (grid_budget.ActiveCell != null)
                    {
                        // period_type and period_value use the same period rule; on failure the
                        // message is shown and the cell text is selected so the user can retype
                        // it.
                        if (grid_budget.ActiveCell.Column.Key == "period_type")
                        {
                            if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                            {
                                LandaroMessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                grid_budget.ActiveCell.SelectAll();
                                e.Handled = true;
                                return;
                            }
                            GridFunction.select_next_cell(grid_budget, e, false);
                            return;
                        }

                        if (grid_budget.ActiveCell.Column.Key == "period_value")
                        {
                            if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                            {
                                LandaroMessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                grid_budget.ActiveCell.SelectAll();
                                e.Handled = true;
                                return;
                            }
                            GridFunction.select_next_cell(grid_budget, e, false);
                            return;
                        }

                        // Tab or Return in budget_amount either appends a new row, when the active
                        // row is the last visible one, or commits the row and moves to
                        // budget_amount of the next row.
                        if (grid_budget.ActiveCell.Column.Key == "budget_amount")
                        {
                            // Both branches validate first. A row with no pending changes is
                            // committed through the CommitRow action; a changed row is written
                            // with UpdateData instead.
                            if (!grid_budget.ActiveRow.DataChanged)
                            {
                                if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                                {
                                    LandaroMessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                    return;
                                }

                                // Example: with four visible rows and the active row at
                                // VisibleIndex 3, this equals VisibleRowCount - 1, so a new row is
                                // added instead of moving down.
                                if (grid_budget.DisplayLayout.ActiveRow.VisibleIndex == grid_budget.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    InsertNewRowIntoGrid();
                                    return;
                                }

                                // The index is captured before the commit because the commit can
                                // change the active row; the same row is reactivated before moving
                                // to the next one.
                                int current_row_index_to_activate = -1;
                                if (grid_budget.ActiveRow != null)
                                {
                                    current_row_index_to_activate = grid_budget.ActiveRow.Index;
                                }

                                try
                                {
                                    grid_budget.PerformAction(UltraGridAction.CommitRow);
                                    if (current_row_index_to_activate != -1)
                                    {
                                        grid_budget.Rows[current_row_index_to_activate].Activate();
                                    }
                                    else
                                    {
                                        grid_budget.Rows[grid_budget.Rows.Count - 1].Activate();
                                    }
                                }
                                catch (Exception e99)
                                {
                                    string error_type = "TryCatch";
                                    DateTime datetimenow = DateTime.Now;
                                    Log_files.Error_log_email(error_type, datetimenow.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", e99, "");
                                }

                                GridFunction.select_next_row(grid_budget, e);

                                if (grid_budget.ActiveRow != null)
                                {
                                    GridFunction.select_cell(grid_budget, grid_budget.ActiveRow.Cells["budget_amount"], false);
                                }
                                return;
                            }
                            else if (grid_budget.ActiveRow.DataChanged)
                            {
                                if (!Validate_line_cell(grid_budget.ActiveCell, ref errormessage))
                                {
                                    LandaroMessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                    return;
                                }

                                int current_row_index_to_activate = -1;
                                if (grid_budget.ActiveRow != null)
                                {
                                    current_row_index_to_activate = grid_budget.ActiveRow.Index;
                                }

                                // UpdateData pushes the pending cell edits to the data source
                                // before the last-row check and the move to the next row.
                                grid_budget.UpdateData();
                                if (grid_budget.DisplayLayout.ActiveRow.VisibleIndex == grid_budget.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    InsertNewRowIntoGrid();
                                    return;
                                }

                                try
                                {
                                    if (current_row_index_to_activate != -1)
                                    {
                                        grid_budget.Rows[current_row_index_to_activate].Activate();
                                    }
                                    else
                                    {
                                        grid_budget.Rows[grid_budget.Rows.Count - 1].Activate();
                                    }
                                }
                                catch (Exception e99)
                                {
                                    string error_type = "TryCatch";
                                    DateTime datetimenow = DateTime.Now;
                                    Log_files.Error_log_email(error_type, datetimenow.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", e99, "");
                                }

                                GridFunction.select_next_row(grid_budget, e);
                                var ActiveRow = grid_budget.ActiveRow;

                                if (ActiveRow != null)
                                {
                                    GridFunction.select_cell(grid_budget, ActiveRow.Cells["budget_amount"], false);
                                }
                                return;
                            }
                        }
                    }
                    else
                    {
                        // With no active cell, the focus goes to the period_type cell of the
                        // active row.
                        if (grid_budget.ActiveRow != null)
                        {
                            grid_budget.ActiveRow.Cells["period_type"].Activate();
                            grid_budget.ActiveRow.Cells["period_type"].Selected = true;
                        }
                    }
                    return;
                }

                // F3 is ignored here.
                if (e.KeyCode == Keys.F3) return;

                // Up and Down are only handled in budget_amount. If the row is not selected, the
                // cursor moves to the same column of the adjacent row, skipped while the cell's
                // dropdown is open; if the whole row is selected, the selection moves by row.
                if (e.KeyCode == Keys.Up)
                {
                    if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.Column.Key == "budget_amount")
                    {
                        if (!grid_budget.ActiveRow.Selected && grid_budget.ActiveCell != null)
                        {
                            e.Handled = false;
                            if (!grid_budget.ActiveCell.DroppedDown)
                            {
                                GridFunction.previous_row_select_cell(grid_budget, e, grid_budget.ActiveCell.Column.Key, false);
                            }
                        }
                        else if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Selected)
                        {
                            e.Handled = false;
                            GridFunction.select_previous_row(grid_budget, e);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.Column.Key == "budget_amount")
                    {
                        if (grid_budget.ActiveCell != null && grid_budget.ActiveCell.DroppedDown)
                        {
                            e.Handled = false;
                        }

                        // On the add row, Down is not handled, so the cursor cannot move past it.
                        if (!grid_budget.ActiveRow.IsAddRow)
                        {
                            if (!grid_budget.ActiveRow.Selected && grid_budget.ActiveCell != null)
                            {
                                if (!grid_budget.ActiveCell.DroppedDown)
                                {
                                    GridFunction.next_row_select_cell(grid_budget, e, grid_budget.ActiveCell.Column.Key, false);
                                }
                            }
                            else if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Selected)
                            {
                                GridFunction.select_next_row(grid_budget, e);
                            }
                        }
                    }
                }
            }
            catch (Exception e99)
            {
                string error_type = "TryCatch";
                DateTime datetimenow = DateTime.Now;
                Log_files.Error_log_email(error_type, datetimenow.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ChartOfAccounts.cs gridFakLin_KeyDown (#FULL)", e99, "");
            }
        }

        /// <summary>
        /// Clicking a cell in any row above the last discards uncommitted changes, removing an
        /// unsaved temporary row at the bottom. Example: with 5 rows, a click at index 3 (3 + 1
        /// &lt; 5) discards them; a click at index 4 does not.
        /// </summary>
        private void grid_budget_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Row.Index + 1 < grid_budget.Rows.Count)
            {
                remove_tmp_row();
            }
        }

        /// <summary>
        /// Same discard rule on row activation, after which the cursor is put in budget_amount of
        /// the new active row.
        /// </summary>
        private void grid_budget_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1)
            {
                if (grid_budget.ActiveRow.Index + 1 < grid_budget.Rows.Count)
                {
                    remove_tmp_row();
                }
            }

            var ActiveRow = grid_budget.ActiveRow;
            if (ActiveRow != null)
            {
                GridFunction.select_cell(grid_budget, ActiveRow.Cells["budget_amount"], false);
            }
        }

        /// <summary>
        /// Keeps last_row_date current before each row change.
        /// </summary>
        private void grid_budget_BeforeRowActivate(object sender, RowEventArgs e)
        {
            get_last_row_date();
        }

        private void grid_budget_BeforeRowDeactivate(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Whether the active line is new is read before remove_tmp_row runs. A new or Added row is
        /// discarded by that call without a prompt; a saved row asks for confirmation and is then
        /// deleted through DoDelete at its position in finance_budget.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            DataRowView activeView = grid_budget.ActiveRow != null ? grid_budget.ActiveRow.ListObject as DataRowView : null;
            bool activeIsTmpRow = activeView != null && (activeView.IsNew || activeView.Row.RowState == DataRowState.Added);

            remove_tmp_row();

            if (!activeIsTmpRow && grid_budget.ActiveRow != null && grid_budget.ActiveRow.Index != -1)
            {
                DialogResult result = LandaroMessageBox.Show("Ønsker du at slette linjen", "?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // After remove_tmp_row, the current item of bs_budget is taken as the row to
                    // delete.
                    DataRow row = ((DataRowView)bs_budget.Current).Row;
                    int index = ds_budget.Tables["finance_budget"].Rows.IndexOf(row);

                    ToolLib.DbFunctionsAll.DoDelete(ds_budget.Tables["finance_budget"], index, "Id");

                    grid_budget.Refresh();

                    get_budget_date();
                }
            }
        }

        /// <summary>
        /// Always checks period_value of the active row, whichever cell is passed. Returns false
        /// with errormessage set when the period is blank or matches another data row's period. On
        /// failure the passed cell is reactivated and reset to its OriginalValue, which undoes the
        /// edit.
        /// </summary>
        private bool Validate_line_cell(UltraGridCell current_Cell, ref string errormessage)
        {
            bool checkretur = true;

            string topval = grid_budget.ActiveRow.Cells["period_value"].Text;

            if (string.IsNullOrEmpty(topval))
            {
                errormessage = "Der skal vælges en periode for budgettet";
                checkretur = false;
            }
            else
            {
                // Periods are compared by displayed text. Example: with rows at index 0 and 1,
                // giving row 1 the same period text as row 0 stops the loop at row 0 with the
                // duplicate message.
                foreach (UltraGridRow rowhead in grid_budget.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    string celldateval = rowhead.Cells["period_value"].Text;

                    if (rowhead.Index != grid_budget.ActiveRow.Index && celldateval == topval)
                    {
                        errormessage = "Der er allerede lagt et budget for " + topval;
                        checkretur = false;
                        break;
                    }
                }
            }

            if (!checkretur)
            {
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }

            return checkretur;
        }

        /// <summary>
        /// Adds a temporary row for the active gridKonti account only while the grid has fewer than
        /// 12 rows: with 11 rows one more can be added, with 12 nothing happens. A row is added
        /// only when no row is active or the last row is active; otherwise the focus moves down one
        /// row.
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
                            // After these three calls the table has no pending changes, so the row
                            // added below is its only Added row and a later RejectChanges in
                            // remove_tmp_row removes exactly that row.
                            remove_tmp_row();

                            get_last_row_date();

                            ds_budget.AcceptChanges();

                            // A missing or non-numeric account number leaves accountno at 0.
                            int accountno = 0;
                            if (gridKonti.ActiveRow.Cells["account_no"].Value != null)
                            {
                                int.TryParse(gridKonti.ActiveRow.Cells["account_no"].Value.ToString(), out accountno);
                            }

                            var newRow = ds_budget.Tables["finance_budget"].NewRow();
                            newRow["Company"] = GlobalVar.ActiveId;
                            newRow["account_no"] = accountno;
                            newRow["period_type"] = 0;
                            // AddMonths keeps the day where it can and clamps it to the month's
                            // end, so a last period on the 31st gives the last day of a shorter
                            // next month.
                            newRow["period_value"] = last_row_date.AddMonths(1);
                            newRow["budget_amount"] = 0;
                            newRow["m_date"] = DateTime.Now;
                            newRow["c_date"] = DateTime.Now;
                            newRow["m_by"] = GlobalVar._CurrentUserId;
                            newRow["c_by"] = GlobalVar._CurrentUserId;

                            ds_budget.Tables["finance_budget"].Rows.Add(newRow);

                            // select_last_row activates the new row, and the amount is then set
                            // through the grid cell.
                            GridFunction.select_last_row(grid_budget, null);
                            grid_budget.ActiveRow.Cells["budget_amount"].Value = 0;
                        }

                        // Reached also when no row was added: if a row above the last is active,
                        // the focus moves to the next row instead.
                        if (grid_budget.ActiveRow.Index < grid_budget.Rows.Count - 1)
                        {
                            GridFunction.select_next_row(grid_budget, null);
                        }

                        var ActiveRow = grid_budget.ActiveRow;
                        if (ActiveRow != null)
                        {
                            GridFunction.select_cell(grid_budget, ActiveRow.Cells["budget_amount"], false);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs InsertNewRowIntoGrid (#Full)", ex, "");
                }
            }
        }

        /// <summary>
        /// Sets last_row_date from the period of the last data row, or from the row before it when
        /// the last grid row is an add row. With no rows it is one month before GlobalVar.FromYear,
        /// so the first inserted row lands on FromYear itself. A period that does not parse gives
        /// MinValue, which falls back to today's date.
        /// </summary>
        private void get_last_row_date()
        {
            if (grid_budget.Rows.Count >= 1)
            {
                // Count - 1 cannot be negative here since Count is at least 1; the guard matters
                // for Count - 2 below, where a grid holding only an add row reads row 0, the add
                // row itself.
                int rowindex = grid_budget.Rows.Count - 1 < 0 ? 0 : grid_budget.Rows.Count - 1;
                var LastRow = grid_budget.Rows[rowindex];

                if (LastRow.IsAddRow || LastRow.IsTemplateAddRow || LastRow.IsUnmodifiedTemplateAddRow)
                {
                    rowindex = grid_budget.Rows.Count - 2 < 0 ? 0 : grid_budget.Rows.Count - 2;
                    LastRow = grid_budget.Rows[rowindex];
                }

                DateTime.TryParse((LastRow.Cells["period_value"].Value).ToString(), out last_row_date);
            }
            else
            {
                DateTime dt = Convert.ToDateTime(GlobalVar.FromYear).Date;
                last_row_date = dt.AddMonths(-1);
            }

            if (last_row_date == DateTime.MinValue)
            {
                last_row_date = DateTime.Now.Date;
            }
        }

        /// <summary>
        /// Ends the pending edit on bs_budget first so it is part of the table, then RejectChanges
        /// removes Added rows and returns Modified rows to their original values. Errors are logged
        /// and not rethrown.
        /// </summary>
        private void remove_tmp_row()
        {
            try
            {
                bs_budget.EndEdit();

                ds_budget.Tables["finance_budget"].RejectChanges();
                grid_budget.PerformAction(UltraGridAction.ExitEditMode);
            }
            catch (Exception ep)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs remove_tmp_row (#remove_tmp_row)", ep, "");
            }
        }

        /// <summary>
        /// Enables currency and tax code only for "konto" accounts. The type comes from
        /// CbxAccountType, or from KontoType of the active gridKonti row when the combo is empty;
        /// the comparison ignores case.
        /// </summary>
        private void SetEditControls()
        {
            string Code = Convert.ToString(CbxAccountType.Value);
            if (string.IsNullOrEmpty(Code) && gridKonti.ActiveRow != null && gridKonti.ActiveRow.Index != -1)
            {
                Code = Convert.ToString(gridKonti.ActiveRow.Cells["KontoType"].Value);
            }

            // Only "konto" accounts take a currency and tax code. Defaults are filled in only when
            // the fields are empty, or the tax code is 0.
            if (Code.ToLower() == "konto")
            {
                if (string.IsNullOrEmpty(Convert.ToString(cbValuta.Value)))
                {
                    cbValuta.Enabled = true;
                    cbValuta.Value = GlobalVar.ActiveStdValuta;
                }

                if (string.IsNullOrEmpty(Convert.ToString(CbxTaxCode.Value)) || Convert.ToString(CbxTaxCode.Value) == "0")
                {
                    CbxTaxCode.Enabled = true;
                    CbxTaxCode.Value = finance_settings.default_no_vat;
                }

                // The currency is locked once the account has postings in gridPoster, even if a
                // default was just filled in above.
                if (gridPoster.Rows.Count > 0)
                {
                    cbValuta.Enabled = false;
                }
                else
                {
                    cbValuta.Enabled = true;
                }
            }
            else
            {
                // Other account types get tax code 0 and an empty currency, both disabled.
                CbxTaxCode.Enabled = false;
                CbxTaxCode.Value = 0;

                cbValuta.Enabled = false;
                cbValuta.Value = "";
            }
        }

        /// <summary>
        /// Copies the active gridPoster posting into a ChangeFinancialAccount dialog, shows it
        /// modally and refreshes the form through ToolClick_Refresh when it returns OK. gridPoster
        /// must have an active row; numeric cells that do not parse are passed as 0.
        /// </summary>
        private void ChangeFinancialAccoutNo_Click(object sender, EventArgs e)
        {
            Landaro.Functions.ChangeFinancialAccount form = new Landaro.Functions.ChangeFinancialAccount();

            int FinancialItemId;
            int.TryParse(Convert.ToString(gridPoster.ActiveRow.Cells["id"].Value), out FinancialItemId);
            form.FinancialItemId = FinancialItemId;

            form.AccountNo = Convert.ToString(gridPoster.ActiveRow.Cells["KontoNr"].Value);

            int AnnexNo;
            int.TryParse(Convert.ToString(gridPoster.ActiveRow.Cells["BilagsNr"].Value), out AnnexNo);
            form.AnnexNo = AnnexNo;

            form.ItemText = Convert.ToString(gridPoster.ActiveRow.Cells["Tekst"].Value);

            form.ExternalAnnexNo = Convert.ToString(gridPoster.ActiveRow.Cells["Eksternt_BilagsNr"].Value);

            decimal Amount;
            decimal.TryParse(Convert.ToString(gridPoster.ActiveRow.Cells["BelobRV"].Value), out Amount);
            form.Amount = Amount;

            int TransActionNo;
            int.TryParse(Convert.ToString(gridPoster.ActiveRow.Cells["TransAkt"].Value), out TransActionNo);
            form.TransActionNo = TransActionNo;

            form.CameFrom = "CahrtOfAccounts";

            form.Text = "Skift finanskonto";

            var response = form.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // once its result has been read.
            form.Dispose();
            if (response == DialogResult.OK)
            {
                ToolClick_Refresh();
            }
        }
    }
}
