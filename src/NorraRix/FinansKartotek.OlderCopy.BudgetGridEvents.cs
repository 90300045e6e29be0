/*
 * Handles the events of a budget grid that belongs to the account grid gridKonti, and of the
 * month-range and year combo boxes above it. Changing a month bound re-checks that "from" is not
 * after "to" and reloads data for the active account through GetData. Budget rows live in the
 * finance_budget table of ds_budget, reached through bs_budget. Each committed row update is
 * stamped and saved through DbFunctionsAll.DoInsertUpdateCancel, and cancels and deletes go
 * through the same helper family. Keyboard, click and activation handlers validate the period cell
 * against duplicates, append rows, and call remove_tmp_row whenever focus moves away from the last
 * row.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace NorraRix
{
    public partial class FinansKartotek : Form
    {


        #region koncern

        #region comboboxes
        /// <summary>
        /// Reads both month combos into period_from_month and period_to_month. It acts only once
        /// the "to" bound parses to a real date, so a still-empty or unparsable "to" value leaves
        /// the data untouched.
        /// </summary>
        private void cb_month_from_ValueChanged(object sender, EventArgs e)
        {
            object num1 = this.cb_month_from.Value;
            // TryParse writes DateTime.MinValue into the field when the combo value is null or not
            // a date, and the checks below rely on that.
            DateTime.TryParse(Convert.ToString(num1), out this.period_from_month);
            object num2 = this.cb_month_to.Value;
            DateTime.TryParse(Convert.ToString(num2), out this.period_to_month);
            if (!(this.period_to_month != DateTime.MinValue))
                return;
            // If the new "from" month is later than "to", the "to" combo is moved to the same
            // index instead of reloading. For example, with from at index 5 and to at index 3,
            // "to" becomes index 5.
            if (this.period_to_month < this.period_from_month)
                this.cb_month_to.SelectedIndex = this.cb_month_from.SelectedIndex;
            else if (this.gridKonti.ActiveRow != null)
            {
                // ListIndex is the position of the active account row in its data source, and
                // GetData reloads the budget for that account and period.
                int index = this.gridKonti.ActiveRow.ListIndex;
                GetData(index);
            }
        }
        /// <summary>
        /// Mirror of the "from" handler with the guard on the "from" date. When the range is
        /// inverted it warns the user and pulls "from" back to the "to" index, instead of pushing
        /// "to" forward.
        /// </summary>
        private void cb_month_to_ValueChanged(object sender, EventArgs e)
        {
            object num1 = this.cb_month_from.Value;
            DateTime.TryParse(Convert.ToString(num1), out this.period_from_month);
            object num2 = this.cb_month_to.Value;
            DateTime.TryParse(Convert.ToString(num2), out this.period_to_month);
            if (!(this.period_from_month != DateTime.MinValue))
                return;
            if (this.period_to_month < this.period_from_month)
            {
                MessageBoxLandaro.Show("Periode", "Periode: \"Fra\" måned skal være fra før eller den samme som \"Til og med\" måned");
                this.cb_month_from.SelectedIndex = this.cb_month_to.SelectedIndex;
            }
            else if (this.gridKonti.ActiveRow != null)
            {
                int index = this.gridKonti.ActiveRow.ListIndex;
                GetData(index);
            }
        }
        /// <summary>
        /// A change of budget year only triggers get_budget_date; it does not touch the month
        /// fields read above.
        /// </summary>
        private void cb_budget_account_years_ValueChanged(object sender, EventArgs e)
        {
            get_budget_date();
        }

        #endregion
        #region ultragrid

        #region budget ultragrid
        /// <summary>
        /// Builds the budget grid layout. It recreates the two value lists, hides every column,
        /// then shows only period_value and budget_amount in that order with fixed width limits,
        /// and finally applies the shared grid override settings.
        /// </summary>
        private void grid_budget_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            UltraGridLayout layout = e.Layout;
            // Clearing first means both value lists below are rebuilt from scratch each time the
            // layout is initialised, so the period list reflects the current financial year
            // months.
            layout.ValueLists.Clear();
            if (!layout.ValueLists.Exists("vl_period_type"))
            {
                ValueList valueList = layout.ValueLists.Add("vl_period_type");
                // The period-type list holds a single entry, stored as 0, which is also the
                // period_type value that InsertNewRowIntoGrid writes into new rows.
                valueList.ValueListItems.Add((object)0, "Måned");
            }
            if (!layout.ValueLists.Exists("vl_period_value"))
            {
                string start_date;
                string end_date;
                // The two bool flags and both out dates come from get_financial_year_months; only
                // the returned list is used, each entry giving a stored ValueMember and a shown
                // DisplayMember.
                List<combobox_values> combobox_valuesList = get_financial_year_months(false, true, out start_date, out end_date);
                ValueList valueList = layout.ValueLists.Add("vl_period_value");
                foreach (FinansKartotek.combobox_values combobox_values in combobox_valuesList)
                    valueList.ValueListItems.Add((object)combobox_values.ValueMember, combobox_values.DisplayMember);
            }
            layout.Override.SelectTypeRow = SelectType.Single;
            UltraGridBand band = layout.Bands[0];
            band.Layout.CaptionVisible = DefaultableBoolean.False;
            band.Layout.Override.RowSelectors = DefaultableBoolean.True;
            band.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            band.Layout.TabNavigation = TabNavigation.NextCell;
            // Every column starts hidden, so only columns explicitly un-hidden below show up, and
            // extra columns in finance_budget stay invisible.
            for (int index = 0; index <= band.Columns.Count - 1; ++index)
            {
                band.Columns[index].Hidden = true;
                GridFilter.@default = band.Columns[index];
                band.Columns[index].SortIndicator = SortIndicator.Ascending;
            }
            // num and num2 are running visible positions, giving period_value position 1 and
            // budget_amount position 2.
            int num = 0 + 1;
            band.Columns["period_value"].Header.Caption = "Period value";
            band.Columns["period_value"].Width = 120;
            band.Columns["period_value"].Header.VisiblePosition = num;
            band.Columns["period_value"].Hidden = false;
            band.Columns["period_value"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["period_value"].ValueList = layout.ValueLists["vl_period_value"];
            // An empty period is stored as an empty string and shown as a single space.
            // Validate_line_cell treats that whitespace text as "no period chosen".
            band.Columns["period_value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["period_value"].NullText = " ";
            band.Columns["period_value"].SortIndicator = SortIndicator.Ascending;
            // DropDownList style limits the period cell to entries of vl_period_value, so
            // duplicate checks can compare display text.
            band.Columns["period_value"].Style = ColumnStyle.DropDownList;
            band.Columns["period_value"].TabStop = true;
            band.Columns["period_value"].MinWidth = 120;
            band.Columns["period_value"].MaxWidth = 120;
            band.Columns["period_value"].CellActivation = Activation.AllowEdit;
            int num2 = num + 1;
            band.Columns["budget_amount"].Header.Caption = "Budget beløb";
            band.Columns["budget_amount"].Width = 100;
            band.Columns["budget_amount"].Header.VisiblePosition = num2;
            band.Columns["budget_amount"].Hidden = false;
            band.Columns["budget_amount"].SortIndicator = SortIndicator.Ascending;
            // Whether Tab stops on the amount cell follows the workorder_settings.price_field_tab
            // setting rather than being fixed.
            band.Columns["budget_amount"].TabStop = workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["budget_amount"], false);
            band.Columns["budget_amount"].MinWidth = 90;
            band.Columns["budget_amount"].MaxWidth = 100;
            band.Columns["budget_amount"].CellActivation = Activation.AllowEdit;
            // Applies the common grid overrides: columns resize to fit the grid, and clicking a
            // cell enters edit mode with its text selected.
            ultragrid.set_grid_override_settings(this.grid_budget, true, true, false, false, new AutoFitStyle?(AutoFitStyle.ResizeAllColumns), new CellClickAction?(CellClickAction.EditAndSelectText));
        }
        private void grid_budget_DoubleClick(object sender, EventArgs e)
        {
            // A double click anywhere on the budget grid tries to append a row.
            // InsertNewRowIntoGrid itself enforces the row limit and the need for an active
            // account.
            InsertNewRowIntoGrid();
        }
        private void grid_budget_AfterCellUpdate(object sender, CellEventArgs e)
        {
        }
        /// <summary>
        /// Runs after the grid commits a row to bs_budget. It stamps m_date and m_by on the DataRow
        /// under the binding source's current position, then saves the table keyed on "Id".
        /// </summary>
        private void grid_budget_AfterRowUpdate(object sender, RowEventArgs e)
        {
            DataRow currentDataRow = ((DataRowView)this.bs_budget.Current).Row;
            // The table index is looked up from the DataRow itself rather than the binding
            // position, because sorting or filtering in the view can make the two differ.
            int currentDataRowIndex = this.ds_budget.Tables["finance_budget"].Rows.IndexOf(currentDataRow);
            int position = this.bs_budget.Position;
            bool modified = this.ds_budget.HasChanges(DataRowState.Modified);
            bool added = this.ds_budget.HasChanges(DataRowState.Added);
            // Stamping happens only when the dataset reports added or modified rows, so a commit
            // with no pending change writes no new audit values.
            if (this.ds_budget.HasChanges(DataRowState.Added) || this.ds_budget.HasChanges(DataRowState.Modified))
            {
                this.ds_budget.Tables["finance_budget"].Rows[currentDataRowIndex]["m_date"] = (object)DateTime.Now;
                this.ds_budget.Tables["finance_budget"].Rows[currentDataRowIndex]["m_by"] = (object)GlobalVar._CurrentUserId;
            }
            if (added)
            {
                this.ds_budget.Tables["finance_budget"].Rows[currentDataRowIndex]["m_date"] = (object)DateTime.Now;
                this.ds_budget.Tables["finance_budget"].Rows[currentDataRowIndex]["m_by"] = (object)GlobalVar._CurrentUserId;
            }
            else if (modified && !added)
            {
                this.ds_budget.Tables["finance_budget"].Rows[currentDataRowIndex]["m_date"] = (object)DateTime.Now;
                this.ds_budget.Tables["finance_budget"].Rows[currentDataRowIndex]["m_by"] = (object)GlobalVar._CurrentUserId;
            }
            // The "save" call persists the pending finance_budget changes through bs_budget.
            int num = DbFunctionsAll.DoInsertUpdateCancel("save", this.bs_budget, this.ds_budget, "finance_budget", 1, true, "Id");
        }
        /// <summary>
        /// After an edit is cancelled, it rolls the pending change back with "cancel", leaves edit
        /// mode, and restores a sensible active row. If cancelling empties the grid, a fresh row is
        /// inserted first so there is something to activate.
        /// </summary>
        private void grid_budget_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            int activeRowIndex = -1;
            int num = DbFunctionsAll.DoInsertUpdateCancel("cancel", this.bs_budget, this.ds_budget, "finance_budget", 1, true, "Id");
            this.grid_budget.PerformAction(UltraGridAction.ExitEditMode);
            if (this.grid_budget.Rows.Count == 0)
                InsertNewRowIntoGrid();
            if (this.grid_budget.ActiveRow != null)
                activeRowIndex = this.grid_budget.ActiveRow.Index;
            // Active row and selection are cleared before re-activation so the following Activate
            // call raises a real activation and the old selection does not linger.
            this.grid_budget.ActiveRow = (UltraGridRow)null;
            this.grid_budget.Selected.Rows.Clear();
            try
            {
                // The row at the remembered index is reselected when there was one; otherwise the
                // last row is used. With an empty grid it returns without activating anything.
                if (activeRowIndex != -1)
                {
                    this.grid_budget.Rows[activeRowIndex].Activate();
                    this.grid_budget.ActiveRow.Selected = true;
                }
                else
                {
                    if (this.grid_budget.Rows.Count <= 0)
                        return;
                    this.grid_budget.Rows[this.grid_budget.Rows.Count - 1].Activate();
                    this.grid_budget.ActiveRow.Selected = true;
                }
            }
            catch (Exception ex)
            {
                // Activation failures are logged with a timestamp built from the current time,
                // with slashes, spaces and colons stripped, and are not rethrown.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex, "");
            }
        }
        /// <summary>
        /// Validates the active cell whenever it loses focus, but only for a real data row. Index
        /// -1 covers rows such as the add row that are not in the row list. The result is not used
        /// to cancel leaving the cell; the message is discarded, and on failure Validate_line_cell
        /// itself restores the cell's original value.
        /// </summary>
        private void grid_budget_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            string errormessage = "";
            if (this.grid_budget.ActiveRow == null || this.grid_budget.ActiveRow.Index == -1)
                return;
            this.Validate_line_cell(this.grid_budget.ActiveCell, ref errormessage);
        }
        private void grid_budget_Leave(object sender, EventArgs e)
        {
            // Leaving the grid drops the temporary row, if any, through remove_tmp_row.
            this.remove_tmp_row();
        }
        private void grid_budget_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking an empty grid starts the first row; with rows present the click is ignored
            // here.
            if (this.grid_budget.Rows.Count != 0)
                return;
            this.InsertNewRowIntoGrid();
        }
        private void grid_budget_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
        }
        /// <summary>
        /// Central keyboard handler for the budget grid. Delete removes a fully selected row. Tab
        /// and Enter validate the current cell and then move on, append or commit. Up and Down move
        /// rows only from the amount column. Any exception is logged rather than allowed to reach
        /// the form.
        /// </summary>
        private void grid_budget_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                string errormessage = "";
                if (e.KeyCode == Keys.Delete && this.grid_budget.ActiveRow != null && this.grid_budget.ActiveRow.Index != -1)
                {
                    // While a cell is being edited, Delete is left to the editor so it deletes
                    // text, not the row.
                    if (this.grid_budget.ActiveCell != null && this.grid_budget.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                    }
                    else if (this.grid_budget.ActiveRow != null && this.grid_budget.Selected.Rows.Count == 1)
                    {
                        e.Handled = true;
                        this.DeleteKey_Pressed();
                    }
                    else
                    {
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if ((e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) && this.grid_budget.ActiveRow != null)
                {
                    // Marking the key handled stops the grid's own Tab and Enter navigation, so
                    // each branch below decides where focus goes.
                    e.Handled = true;
                    if (this.grid_budget.ActiveCell != null)
                    {
                        // The period_type and period_value branches behave the same way. An
                        // invalid cell shows the error and keeps focus with its text selected, and
                        // a valid one moves to the next cell.
                        if (this.grid_budget.ActiveCell.Column.Key == "period_type")
                        {
                            if (!this.Validate_line_cell(this.grid_budget.ActiveCell, ref errormessage))
                            {
                                MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.grid_budget.ActiveCell.SelectAll();
                                e.Handled = true;
                            }
                            else
                            {
                                GridFunction.select_next_cell(this.grid_budget, e, false);
                            }
                        }
                        else if (this.grid_budget.ActiveCell.Column.Key == "period_value")
                        {
                            if (!this.Validate_line_cell(this.grid_budget.ActiveCell, ref errormessage))
                            {
                                MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                this.grid_budget.ActiveCell.SelectAll();
                                e.Handled = true;
                            }
                            else
                            {
                                GridFunction.select_next_cell(this.grid_budget, e, false);
                            }
                        }
                        else if (this.grid_budget.ActiveCell.Column.Key == "budget_amount")
                        {
                            // For the amount cell, the path depends on whether the row has unsaved
                            // edits. In both paths an invalid period blocks movement and shows the
                            // message.
                            if (!this.grid_budget.ActiveRow.DataChanged)
                            {
                                if (!this.Validate_line_cell(this.grid_budget.ActiveCell, ref errormessage))
                                {
                                    MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    e.Handled = true;
                                }
                                else if (this.grid_budget.DisplayLayout.ActiveRow.VisibleIndex == this.grid_budget.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    this.InsertNewRowIntoGrid();
                                }
                                else
                                {
                                    int num4 = -1;
                                    if (this.grid_budget.ActiveRow != null)
                                        num4 = this.grid_budget.ActiveRow.Index;
                                    try
                                    {
                                        // An unchanged row is committed, then the same row index
                                        // is reactivated so that select_next_row steps from it and
                                        // not from wherever the commit left focus.
                                        this.grid_budget.PerformAction(UltraGridAction.CommitRow);
                                        if (num4 != -1)
                                            this.grid_budget.Rows[num4].Activate();
                                        else
                                            this.grid_budget.Rows[this.grid_budget.Rows.Count - 1].Activate();
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                    }
                                    GridFunction.select_next_row(this.grid_budget, e);
                                    UltraGridRow activeRow = this.grid_budget.ActiveRow;
                                    if (activeRow != null)
                                        GridFunction.select_cell(this.grid_budget, activeRow.Cells["budget_amount"], false);
                                }
                            }
                            else if (this.grid_budget.ActiveRow.DataChanged)
                            {
                                if (!this.Validate_line_cell(this.grid_budget.ActiveCell, ref errormessage))
                                {
                                    MessageBox.Show(errormessage + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    e.Handled = true;
                                }
                                else
                                {
                                    int num4 = -1;
                                    if (this.grid_budget.ActiveRow != null)
                                        num4 = this.grid_budget.ActiveRow.Index;
                                    // UpdateData pushes the edited row into the data source before
                                    // the last-row check and navigation, so the edit is committed
                                    // before focus leaves the row.
                                    this.grid_budget.UpdateData();
                                    if (this.grid_budget.DisplayLayout.ActiveRow.VisibleIndex == this.grid_budget.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        this.InsertNewRowIntoGrid();
                                    }
                                    else
                                    {
                                        try
                                        {
                                            if (num4 != -1)
                                                this.grid_budget.Rows[num4].Activate();
                                            else
                                                this.grid_budget.Rows[this.grid_budget.Rows.Count - 1].Activate();
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                        }
                                        GridFunction.select_next_row(this.grid_budget, e);
                                        UltraGridRow activeRow = this.grid_budget.ActiveRow;
                                        if (activeRow != null)
                                            GridFunction.select_cell(this.grid_budget, activeRow.Cells["budget_amount"], false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no active cell, focus is placed on the row's period_type cell.
                        if (this.grid_budget.ActiveRow != null)
                        {
                            this.grid_budget.ActiveRow.Cells["period_type"].Activate();
                            this.grid_budget.ActiveRow.Cells["period_type"].Selected = true;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up is handled only in the amount column. If the row is not fully selected,
                    // the same column is kept on the previous row, unless a dropdown is open. If
                    // the whole row is selected, the previous row is selected.
                    if (this.grid_budget.ActiveCell != null && this.grid_budget.ActiveCell.Column.Key == "budget_amount")
                    {
                        if (!this.grid_budget.ActiveRow.Selected && this.grid_budget.ActiveCell != null)
                        {
                            e.Handled = false;
                            if (!this.grid_budget.ActiveCell.DroppedDown)
                                GridFunction.previous_row_select_cell(this.grid_budget, e, this.grid_budget.ActiveCell.Column.Key, false);
                        }
                        else if (this.grid_budget.ActiveRow != null && this.grid_budget.ActiveRow.Selected)
                        {
                            e.Handled = false;
                            GridFunction.select_previous_row(this.grid_budget, e);
                        }
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down is handled only in the amount column, and never on the grid's add row.
                    // An open dropdown keeps Down for itself, and otherwise the logic mirrors the
                    // Up branch.
                    if (this.grid_budget.ActiveCell != null && this.grid_budget.ActiveCell.Column.Key == "budget_amount")
                    {
                        if (this.grid_budget.ActiveCell != null && this.grid_budget.ActiveCell.DroppedDown)
                            e.Handled = false;
                        if (!this.grid_budget.ActiveRow.IsAddRow)
                        {
                            if (!this.grid_budget.ActiveRow.Selected && this.grid_budget.ActiveCell != null)
                            {
                                if (!this.grid_budget.ActiveCell.DroppedDown)
                                    GridFunction.next_row_select_cell(this.grid_budget, e, this.grid_budget.ActiveCell.Column.Key, false);
                            }
                            else if (this.grid_budget.ActiveRow != null && this.grid_budget.ActiveRow.Selected)
                                GridFunction.select_next_row(this.grid_budget, e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Finanskartotek.cs gridFakLin_KeyDown (#FULL)", ex, "");
            }
        }
        /// <summary>
        /// Clicking any cell that is not on the last row drops the temporary row. For example, with
        /// 3 rows, clicking index 2 gives 2 + 1 &gt;= 3 and returns, while clicking index 1 removes
        /// it.
        /// </summary>
        private void grid_budget_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Row.Index + 1 >= this.grid_budget.Rows.Count)
                return;
            this.remove_tmp_row();
        }
        private void grid_budget_AfterRowActivate(object sender, EventArgs e)
        {
            // Same rule as the click handler: activating a real row other than the last one
            // removes the temporary row, and focus then always goes to the amount cell.
            if (this.grid_budget.ActiveRow != null && this.grid_budget.ActiveRow.Index != -1 && this.grid_budget.ActiveRow.Index + 1 < this.grid_budget.Rows.Count)
                this.remove_tmp_row();
            UltraGridRow activeRow = this.grid_budget.ActiveRow;
            if (activeRow == null)
                return;
            GridFunction.select_cell(this.grid_budget, activeRow.Cells["budget_amount"], false);
        }
        private void grid_budget_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Each activation refreshes the last-row date through get_last_row_date, keeping it
            // current for the next inserted row.
            this.get_last_row_date();
        }

        #endregion

        #endregion

        /// <summary>
        /// Deletes the current budget row after a yes/no confirmation. The temporary row is removed
        /// first so it is never the row that gets deleted. After the delete, the grid is refreshed
        /// and get_budget_date is called again.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            this.remove_tmp_row();
            if (this.grid_budget.ActiveRow == null || this.grid_budget.ActiveRow.Index == -1 || MessageBoxLandaroUtil.Show("?", "Ønsker du at slette linjen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // As in the save handler, the table index comes from the binding source's current
            // DataRow, and DoDelete removes that row by its "Id".
            DataRow currentDataRow = ((DataRowView)this.bs_budget.Current).Row;
            int currentRowIndex = this.ds_budget.Tables["finance_budget"].Rows.IndexOf(currentDataRow);
            int num1 = this.grid_budget.ActiveRow.ListIndex;
            int num2 = DbFunctionsAll.DoDelete(this.ds_budget.Tables["finance_budget"], currentRowIndex, "Id");
            this.grid_budget.Refresh();
            this.get_budget_date();

        }
        /// <summary>
        /// Returns false and sets errormessage when the active row has no period text, or when
        /// another data row shows the same period text. Rows are compared by displayed text, so two
        /// rows mapping to the same list entry count as duplicates. On failure the passed cell is
        /// reactivated and reset to its original value. Note that the check always reads the active
        /// row's period_value cell, whichever cell is passed in.
        /// </summary>
        private bool Validate_line_cell(UltraGridCell current_Cell, ref string errormessage)
        {
            bool flag = true;
            object value = this.grid_budget.ActiveRow.Cells["period_value"].Value;
            DateTime result;
            DateTime.TryParse(Convert.ToString(value), out result);
            string text1 = this.grid_budget.ActiveRow.Cells["period_value"].Text;
            if (string.IsNullOrWhiteSpace(text1))
            {
                errormessage = "Der skal vælges en periode for budgettet";
                flag = false;
            }
            else
            {
                foreach (UltraGridRow ultraGridRow in this.grid_budget.DisplayLayout.Bands[0].GetRowEnumerator(GridRowType.DataRow))
                {
                    object cellValue = ultraGridRow.Cells["period_value"].Value;
                    DateTime rowCellResult;
                    DateTime.TryParse(Convert.ToString(cellValue), out rowCellResult);
                    string rowCellText = ultraGridRow.Cells["period_value"].Text;
                    // The active row is skipped by index so a row never counts as a duplicate of
                    // itself, and the loop stops at the first clash.
                    if (ultraGridRow.Index != this.grid_budget.ActiveRow.Index && rowCellText == text1)
                    {
                        errormessage = "Der er allerede lagt et budget for " + text1;
                        flag = false;
                        break;
                    }
                }
            }
            if (!flag)
            {
                // Resetting to OriginalValue discards the user's invalid edit, so the cell shows
                // what it held before editing.
                current_Cell.Activate();
                current_Cell.Value = current_Cell.OriginalValue;
                current_Cell.Refresh();
            }
            return flag;
        }
        /// <summary>
        /// Appends a new budget row for the active account, but only when no budget row is active
        /// or the active row is the last one. In every case where it does not return early, it then
        /// focuses the amount cell of the active or next row. The grid is capped at 12 rows, and
        /// nothing happens without an active row in gridKonti.
        /// </summary>
        private void InsertNewRowIntoGrid()
        {
            if (this.grid_budget.Rows.Count >= 12)
                return;
            try
            {
                if (this.gridKonti.ActiveRow == null || this.gridKonti.ActiveRow.Index == -1)
                    return;
                if (this.grid_budget.ActiveRow == null || this.grid_budget.ActiveRow.Index == this.grid_budget.Rows.Count - 1)
                {
                    int num1 = 0;
                    this.remove_tmp_row();
                    // remove_tmp_row and get_last_row_date run before last_row_date is read below.
                    this.get_last_row_date();
                    // AcceptChanges marks every pending change in ds_budget as unchanged, so the
                    // new row is the only Added row. Any unsaved edit is no longer flagged as a
                    // change after this.
                    this.ds_budget.AcceptChanges();
                    // account_no falls back to 0 when the account cell is null or does not parse
                    // as an integer.
                    if (this.gridKonti.ActiveRow.Cells["account_no"].Value != null)
                        int.TryParse(this.gridKonti.ActiveRow.Cells["account_no"].Value.ToString(), out num1);
                    DataRow row = this.ds_budget.Tables["finance_budget"].NewRow();
                    row["Company"] = (object)GlobalVar.ActiveId;
                    row["account_no"] = (object)num1;
                    row["period_type"] = (object)0;
                    // The new period is one month after last_row_date. AddMonths rolls December
                    // into January of the following year, and a day past the end of the target
                    // month is clamped to its last day.
                    row["period_value"] = (object)this.last_row_date.AddMonths(1);
                    row["budget_amount"] = (object)0;
                    row["m_date"] = (object)DateTime.Now;
                    row["c_date"] = (object)DateTime.Now;
                    row["m_by"] = (object)GlobalVar._CurrentUserId;
                    row["c_by"] = (object)GlobalVar._CurrentUserId;
                    this.ds_budget.Tables["finance_budget"].Rows.Add(row);
                    // The new row is made active through select_last_row, and its amount is set to
                    // 0 through the grid cell as well as the DataRow.
                    GridFunction.select_last_row(this.grid_budget, (KeyEventArgs)null);
                    UltraGridRow activeRow = this.grid_budget.ActiveRow;
                    activeRow.Cells["budget_amount"].Value = (object)0;
                }
                // When an existing row that is not the last was active, Enter moves to the next
                // row rather than appending.
                if (this.grid_budget.ActiveRow.Index < this.grid_budget.Rows.Count - 1)
                    GridFunction.select_next_row(this.grid_budget, (KeyEventArgs)null);
                UltraGridRow activeRow1 = this.grid_budget.ActiveRow;
                if (activeRow1 == null)
                    return;
                GridFunction.select_cell(this.grid_budget, activeRow1.Cells["budget_amount"], false);
            }
            catch (Exception ex)
            {
                // Any failure, for example no active row after selection, is logged and swallowed,
                // so the grid stays as it was left at that point.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs InsertNewRowIntoGrid (#Full)", ex, "");
            }
        }

        #endregion
    }
}
