/*
 * Handles keyboard, mouse and cancel events for the project budget grid, which edits the
 * ProjBudget table of _ds_budget through the binding source _bsBudget_proj, and sets the column
 * layout of the task list grid. Keys, clicks and cancels lead into Insert_proj_budget_line, which
 * appends a defaulted row tied to the active project and opens its art_id cell, and into
 * remove_empty_line, which rolls back uncommitted budget rows. The shared flag _moreRows is false
 * while an inserted blank line is still pending and true once it is cancelled or removed, which
 * keeps Down and Tab from stacking blank lines. _firstAndEmtyStart also allows removal until the
 * first row update clears it. Rows the grid commits are handed on in
 * grid_proj_budget_AfterRowUpdate to ToolLib.DbFunctionsAll, either through DoUpdate or with the
 * "save" action.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Opgaver
{
    /// <summary>
    /// 
    /// ProjListe is opgavestyringen, whwere projects are created and updated.
    /// 
    /// ProjList owns the ProjBudget (budget lines in Ajourmaintenance).
    /// 
    /// </summary>
    public partial class ProjListe : Form
    {
        #region Event Handling
        /// <summary>
        /// REMOVE OR INSERT LINES. BOTTOMLINE IS ALWAYS ONE EMPTY LINE !
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_proj_budget_KeyDown(object sender, KeyEventArgs e)
        {
            // Receives the message from ValidateDataCellInGrid_budget when a Tab in the amount
            // column fails validation; it is shown with " !" appended.
            string s = "";

            if (e.KeyCode == Keys.Delete)
            {
                if (grid_proj_budget.ActiveCell != null)
                {
                    // While a cell is being edited, Delete is left to the cell editor, so it
                    // removes text rather than acting on the row.
                    if (grid_proj_budget.ActiveCell.IsInEditMode)
                    {
                        e.Handled = false;
                        return;
                    }
                }
                // With exactly one fully selected row the key is marked handled and the method
                // ends. With no row or several rows selected, the user is told that the line must
                // be fully marked.
                if (grid_proj_budget.ActiveRow != null &&
                grid_proj_budget.Selected.Rows.Count == 1)
                {
                    e.Handled = true;
                    return;
                }
                else
                {
                    MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else if (e.KeyCode == Keys.Enter && grid_proj_budget.ActiveRow != null)
            {
                // On Enter, art_id falls through to the end of the method with nothing more done.
                // The text, quantity and amount columns return at once, and any other column sends
                // the cursor back to art_id.
                if (grid_proj_budget.ActiveCell != null)
                {
                    if (grid_proj_budget.ActiveCell.Column.Key == "art_id")
                    {
                        //use as is
                    }
                    else
                    {
                        if (grid_proj_budget.ActiveCell.Column.Key == "text")
                        {
                            return;
                        }
                        else if (grid_proj_budget.ActiveCell.Column.Key == "quantity")
                        {
                            return;
                        }
                        else if (grid_proj_budget.ActiveCell.Column.Key == "amount")
                        {
                            return;
                        }
                        else
                        {
                            //from procuct_no  - go back to art_id to check text - and qty
                            grid_proj_budget.ActiveRow.Cells["art_id"].Activate();
                            // EnterEditMode follows Activate so that the art_id cell opens for
                            // typing instead of only taking focus.
                            grid_proj_budget.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            return;
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Down )
            {
                try
                {
                    // Down appends a line only in row-level navigation (no active cell), on the
                    // last visible row, and while no blank line is pending. The key is then marked
                    // handled, because Insert_proj_budget_line has already activated the new row.
                    if (grid_proj_budget.ActiveCell == null)
                    {
                        if (grid_proj_budget.DisplayLayout.ActiveRow.VisibleIndex == (grid_proj_budget.DisplayLayout.Rows.VisibleRowCount - 1) && _moreRows)
                        {
                            Insert_proj_budget_line();

                            e.Handled = true;
                            return;
                        }
                    }
                }
                catch (Exception f)
                {
                    // A missing active row makes the VisibleIndex lookup throw. The error is
                    // logged under a DateTime.Now stamp with slashes and spaces turned into
                    // underscores and colons removed, and the key stays unhandled.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_budget_KeyDown (#Insert_proj_budget_line)", f, "");
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // The empty Shift+Tab branch must stay ahead of this Tab branch, because KeyCode
                // is also Tab when Shift is held. Without it, backward tabbing would run the logic
                // below.
                if (grid_proj_budget.ActiveCell != null)
                {
                    // From art_id, Tab is not handled here, so the grid's own Tab handling
                    // applies.
                    if (grid_proj_budget.ActiveCell.Column.Key == "art_id")
                    {
                        //goto product no
                    }
                    else
                    {
                        if (grid_proj_budget.ActiveCell.Column.Key == "text")
                        {
                            return;
                        }
                        else if (grid_proj_budget.ActiveCell.Column.Key == "quantity")
                        {
                            return;
                        }
                        else if (grid_proj_budget.ActiveCell.Column.Key == "amount")
                        {
                            // Tab in amount branches on whether the row has uncommitted cell
                            // edits. When DataChanged is false there is nothing to commit, so the
                            // code only validates and then either appends a line or reselects the
                            // current one.
                            if (grid_proj_budget.ActiveRow.DataChanged == false)
                            {
                                // On the last visible row with no blank line pending, a valid
                                // amount appends a new line. An invalid one shows the message but
                                // leaves the key unhandled, so the grid still processes Tab.
                                if (grid_proj_budget.DisplayLayout.ActiveRow.VisibleIndex == (grid_proj_budget.DisplayLayout.Rows.VisibleRowCount - 1) && _moreRows)
                                {
                                    if (!ValidateDataCellInGrid_budget(grid_proj_budget.ActiveCell, ref s))
                                        MessageBox.Show(s + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    else
                                        Insert_proj_budget_line();
                                }
                                else
                                {
                                    if (!ValidateDataCellInGrid_budget(grid_proj_budget.ActiveCell, ref s))
                                    {
                                        MessageBox.Show(s + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        e.Handled = true;
                                        return;
                                    }
                                    else
                                    {
                                        // Setting _moreRows to true lets a later Down or Tab on
                                        // the last row append a line again.
                                        var RowIndex = -1;
                                        _moreRows = true;

                                        if (grid_proj_budget.ActiveRow != null)
                                            RowIndex = grid_proj_budget.ActiveRow.Index;

                                        try
                                        {
                                            // The row is reactivated by its captured index and
                                            // selected. If no row was active, the last grid row is
                                            // used instead.
                                            if (RowIndex != -1)
                                            {
                                                grid_proj_budget.Rows[RowIndex].Activate();
                                                grid_proj_budget.ActiveRow.Selected = true;
                                                e.Handled = true;
                                            }
                                            else
                                            {
                                                grid_proj_budget.Rows[grid_proj_budget.Rows.Count - 1].Activate();
                                                grid_proj_budget.ActiveRow.Selected = true;
                                                e.Handled = true;
                                            }

                                        }
                                        catch (Exception f)
                                        {
                                            // Failures while reactivating the row are logged, and
                                            // e.Handled then stays unset.
                                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_budget_KeyDown (#ActivateRow)", f, "");
                                        }
                                    }
                                }
                            }
                            else if (grid_proj_budget.ActiveRow.DataChanged)
                            {
                                // With pending edits the cell is validated first, so invalid input
                                // is not committed on this path. UpdateData then commits the row,
                                // which raises grid_proj_budget_AfterRowUpdate to save it.
                                if (!ValidateDataCellInGrid_budget(grid_proj_budget.ActiveCell, ref s))
                                {
                                    MessageBox.Show(s + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    e.Handled = true;
                                    return;
                                }
                                else
                                {
                                    grid_proj_budget.UpdateData();

                                    // After the commit only the last visible row gets a new line,
                                    // and unlike the unchanged case _moreRows is not consulted
                                    // here.
                                    if (grid_proj_budget.DisplayLayout.ActiveRow.VisibleIndex == (grid_proj_budget.DisplayLayout.Rows.VisibleRowCount - 1))
                                        Insert_proj_budget_line();
                                }
                            }
                        }
                        else
                        {
                            // Columns other than art_id, text, quantity and amount send the cursor
                            // back to art_id in edit mode.
                            grid_proj_budget.ActiveRow.Cells["art_id"].Activate();
                            grid_proj_budget.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                    }
                }
                else
                {
                    // With no active cell, Tab opens art_id of the active row for editing and is
                    // marked handled.
                    grid_proj_budget.ActiveRow.Cells["art_id"].Activate();
                    grid_proj_budget.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape discards a pending blank line, together with any other uncommitted budget
                // changes, through remove_empty_line. It does nothing when neither flag allows
                // removal.
                remove_empty_line();
            }
        }
        /// <summary>
        /// Runs after the user cancels a cell edit. The budget binding is cancelled and the grid
        /// leaves edit mode, and if the cancel left no rows, a blank line is inserted so the grid
        /// is never empty.
        /// </summary>
        private void grid_proj_budget_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            var RowIndex = -1;

            ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsBudget_proj, _ds_budget, "ProjBudget", 1, true, "Id");
            grid_proj_budget.PerformAction(UltraGridAction.ExitEditMode, false, false);

            // _moreRows is already false after Insert_proj_budget_line; it is set here as well, so
            // an empty grid always ends with a pending blank line.
            if (grid_proj_budget.Rows.Count == 0)
            {
                Insert_proj_budget_line();
                _moreRows = false;
            }
            else if (_moreRows == false)
            {
                // A cancel otherwise ends the pending blank-line state, so a later Down or Tab may
                // append again.
                _moreRows = true;
            }

            // The active row index is captured before ActiveRow and the selection are cleared,
            // then used to reactivate the same position, falling back to the last row. For
            // example, with three rows and row 1 active, row 1 is reselected.
            if (grid_proj_budget.ActiveRow != null)
            {
                RowIndex = grid_proj_budget.ActiveRow.Index;
            }

            grid_proj_budget.ActiveRow = null;
            grid_proj_budget.Selected.Rows.Clear();

            try
            {
                if (RowIndex != -1)
                {
                    grid_proj_budget.Rows[RowIndex].Activate();
                    grid_proj_budget.ActiveRow.Selected = true;
                }
                else
                {
                    if (grid_proj_budget.Rows.Count > 0)
                    {
                        grid_proj_budget.Rows[grid_proj_budget.Rows.Count - 1].Activate();
                        grid_proj_budget.ActiveRow.Selected = true;
                    }
                }
            }
            catch (Exception f)
            {
                // Activation errors, such as an index past the rows left after the cancel, are
                // logged instead of raised.
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_budget_AfterCellCancelUpdate (#ActivateRow)", f, "");
            }
        }
        /// <summary>
        /// Double-click first discards a pending blank line, so the new line replaces it instead of
        /// becoming a second blank line.
        /// </summary>
        private void grid_proj_budget_DoubleClick(object sender, EventArgs e)
        {
            if (_firstAndEmtyStart || _moreRows == false)
                remove_empty_line();

            Insert_proj_budget_line();
        }
        /// <summary>
        /// Clicking an empty grid gives it a first blank line and marks it as pending; clicks on a
        /// grid that has rows do nothing here.
        /// </summary>
        private void grid_proj_budget_MouseClick(object sender, MouseEventArgs e)
        {
            if (grid_proj_budget.Rows.Count == 0)
            {
                Insert_proj_budget_line();
                _moreRows = false;
            }
        }
        /// <summary>
        /// Saves the row the grid has just committed. The current row of _bsBudget_proj is located
        /// in the ProjBudget table by position. When the dataset holds both added and modified
        /// rows, that position goes to DoUpdate; otherwise the binding is saved with the "save"
        /// action. Either result is kept in _currentrecord.
        /// </summary>
        private void grid_proj_budget_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // The first committed row ends the empty-start state, so from then on
            // remove_empty_line depends on _moreRows alone.
            if (_firstAndEmtyStart)
            {
                _firstAndEmtyStart = false;
            }

            // Current is cast to DataRowView, so the binding source must be bound to a DataTable
            // or DataView and must have a current item.
            DataRow dr = ((DataRowView)_bsBudget_proj.Current).Row;
            // DataRowCollection.IndexOf returns -1 when the row is not in the table.
            int pos = _ds_budget.Tables["ProjBudget"].Rows.IndexOf(dr);
            bool mod = _ds_budget.HasChanges(System.Data.DataRowState.Modified);
            bool add = _ds_budget.HasChanges(System.Data.DataRowState.Added);

            if (_ds_budget.HasChanges(System.Data.DataRowState.Added) && _ds_budget.HasChanges(System.Data.DataRowState.Modified))
                _currentrecord = ToolLib.DbFunctionsAll.DoUpdate(_ds_budget.Tables["ProjBudget"], pos, 1, true, "Id");
            else
                _currentrecord = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bsBudget_proj, _ds_budget, "ProjBudget", 1, true, "Id");

            // CurrentState is a flags value, so its text is searched for InEdit. While a cell is
            // still in edit mode the selection is left alone. Otherwise the row is selected and
            // the active cell cleared, leaving the whole row highlighted.
            if (grid_proj_budget.CurrentState.ToString().Contains(UltraGridState.InEdit.ToString()))
            {
            }
            else
            {
                grid_proj_budget.ActiveRow.Selected = true;
                grid_proj_budget.ActiveCell = null;
            }
        }

        #endregion Event Handling

        #region Functions

        /// <summary>
        /// use when a new line is posted
        /// </summary>
        private void Insert_proj_budget_line()
        {
            // Appends a blank budget row bound to the active project and places the cursor in its
            // art_id cell.
            try
            {
                // AcceptChanges runs on the project dataset _ds_proj, not the budget one, and
                // marks its pending edits as accepted before the budget row is added.
                _ds_proj.AcceptChanges();

                DataRow _newRow = _ds_budget.Tables["ProjBudget"].NewRow();

                // Every column is given a value. Company comes from the active company id and
                // proj_id from the BilagsNr of the row active in grid_proj_list. art_id, quantity
                // and amount are zero, text and product_no are empty, all dates are now, and the
                // current user is both creator and modifier.
                _newRow["Company"] = Utilities.GlobalVar.ActiveId;
                _newRow["proj_id"] = grid_proj_list.ActiveRow.Cells["BilagsNr"].Value;
                _newRow["art_id"] = 0;
                _newRow["quantity"] = 0;
                _newRow["amount"] = 0;
                _newRow["text"] = "";
                _newRow["product_no"] = "";
                _newRow["start_date"] = DateTime.Now;
                _newRow["end_date"] = DateTime.Now;
                _newRow["c_date"] = DateTime.Now;
                _newRow["c_by"] = Utilities.GlobalVar._CurrentUserId;
                _newRow["m_date"] = DateTime.Now;
                _newRow["m_by"] = Utilities.GlobalVar._CurrentUserId;

                // The steps after this assume the added row is the grid's last row. With no active
                // project row the BilagsNr lookup throws first, the error is logged and no row is
                // added.
                _ds_budget.Tables["ProjBudget"].Rows.Add(_newRow);
            }
            catch (Exception f)
            {
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs Insert_proj_budget_line (#_newRow)", f, "");
            }

            // _moreRows is cleared even when the row could not be added, which marks a blank line
            // as pending.
            _moreRows = false;

            // The last grid row is activated, selected and opened at art_id for editing. On an
            // empty grid nothing is activated.
            if (grid_proj_budget.Rows.Count > 0)
            {
                grid_proj_budget.Rows[grid_proj_budget.Rows.Count - 1].Activate();
                grid_proj_budget.Rows[grid_proj_budget.Rows.Count - 1].Selected = true;
                grid_proj_budget.ActiveRow.Cells["art_id"].Activate();
                grid_proj_budget.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
        }

        /// <summary>
        /// clean up old records from ProjBudget
        /// </summary>
        private void remove_empty_line()
        {
            // Acts only while a blank line is pending or the form is in its empty-start state, and
            // clears both flags before rolling back.
            if (_firstAndEmtyStart || _moreRows == false)
            {
                _moreRows = true;
                _firstAndEmtyStart = false;

                // EndEdit pushes any edit in progress into the table. RejectChanges then rolls
                // back every change since the last AcceptChanges and removes all added rows, so
                // other uncommitted budget edits are discarded along with the blank line.
                _bsBudget_proj.EndEdit();
                _ds_budget.Tables["ProjBudget"].RejectChanges();
                // The binding is then cancelled and the grid taken out of edit mode.
                ToolLib.DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsBudget_proj, _ds_budget, "ProjBudget", 1, true, "Id");
                grid_proj_budget.PerformAction(UltraGridAction.ExitEditMode, false, false);
            }
        }

        #endregion Functions
        
        /// <summary>
        /// Grid layout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_task_list_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every column is hidden first, then chosen columns are shown in order. _pos is
            // incremented before each column is placed, so visible positions run from 1 for Images
            // to 17 for LockedBy.
            int _pos = 0;

            UltraGridBand band = grid_task_list.DisplayLayout.Bands[0];

            // Columns listed here stay available in the column chooser; every other bound column
            // is hidden and excluded from it.
            string[] array_DontShow = new string[] { "BilagsNr",
                                                     "ProjPlanStartDate",
                                                     "BilagsDato",
                                                     "FakKundeNr",
                                                     "FakKundeNavn",
                                                     "FakKundeAdr1",
                                                     "FakKundePostNr",
                                                     "FakKundeBy",
                                                     "LeveringsDato",
                                                     "FakKundePostNr",
                                                     "ProjBeskrivelse",
                                                     "ProjInternTxt",
                                                     "Subtotal",
                                                     "LockedBy"};
            // Each column is hidden and excluded first, then re-included in the chooser if its key
            // is in the list. Any with Key.Equals compares keys case-sensitively.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;

                Utilities.GridFilter.@default = band.Columns[i];

                band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;

                //vis kolonner i standardformatet
                if (array_DontShow.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.False;
                }

                Utilities.GridFilter.@default = band.Columns[i];
            }

            // place holder
            _pos++;

            // Images, DayText, StatusTxt and AnsvarligInit are unbound columns, added only when
            // missing so that a repeated layout does not add them twice. The other keys are read
            // without a check and are expected in the bound data.
            if (!band.Columns.Exists("Images"))
                band.Columns.Add("Images");

            // UnboundImage with a Bitmap data type shows an image per row, and ActivateOnly lets
            // the cells take focus without being edited.
            band.Columns["Images"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.UnboundImage;
            band.Columns["Images"].DataType = typeof(Bitmap);
            band.Columns["Images"].Hidden = false;
            band.Columns["Images"].Header.Caption = "#";
            band.Columns["Images"].Header.VisiblePosition = _pos;
            band.Columns["Images"].CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["Images"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            // BilagsNr
            _pos++;

            // Bilag is right-aligned, kept at least 50 pixels wide, and has its filter clear
            // button and filter operator hidden.
            band.Columns["BilagsNr"].Header.Caption = "Bilag";
            band.Columns["BilagsNr"].Width = 50;
            band.Columns["BilagsNr"].MinWidth = 50;
            band.Columns["BilagsNr"].FilterClearButtonVisible = Infragistics.Win.DefaultableBoolean.False;
            band.Columns["BilagsNr"].FilterOperatorLocation = FilterOperatorLocation.Hidden;
            band.Columns["BilagsNr"].Header.VisiblePosition = _pos;
            band.Columns["BilagsNr"].Hidden = false;
            band.Columns["BilagsNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;


            _pos++;
            if (!band.Columns.Exists("DayText"))
                band.Columns.Add("DayText");

            band.Columns["DayText"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            // ActivateOnly keeps the cell read-only even though it is drawn with the FullEditing
            // display style.
            band.Columns["DayText"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["DayText"].DataType = typeof(string);
            band.Columns["DayText"].Hidden = false;
            band.Columns["DayText"].Header.VisiblePosition = _pos;
            band.Columns["DayText"].Header.Caption = "Ugedag";
            band.Columns["DayText"].Width = 100;
            band.Columns["DayText"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["DayText"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            _pos++;
            band.Columns["ProjPlanStartDate"].Header.Caption = "Plan.S.dato";
            band.Columns["ProjPlanStartDate"].Width = 75;
            band.Columns["ProjPlanStartDate"].Header.VisiblePosition = _pos;
            band.Columns["ProjPlanStartDate"].Hidden = false;
            band.Columns["ProjPlanStartDate"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["ProjPlanStartDate"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            _pos++;
            band.Columns["BilagsDato"].Header.Caption = "Dato";
            band.Columns["BilagsDato"].Width = 75;
            band.Columns["BilagsDato"].Header.VisiblePosition = _pos;
            // BilagsDato and the address and delivery columns below are placed but hidden. Because
            // they are in the chooser list, the user can show them.
            band.Columns["BilagsDato"].Hidden = true;
            band.Columns["BilagsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            band.Columns["BilagsDato"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            _pos++;
            if (!band.Columns.Exists("StatusTxt"))
                band.Columns.Add("StatusTxt");

            band.Columns["StatusTxt"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["StatusTxt"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["StatusTxt"].DataType = typeof(string);
            band.Columns["StatusTxt"].Hidden = false;
            band.Columns["StatusTxt"].Header.VisiblePosition = _pos;
            band.Columns["StatusTxt"].Header.Caption = "Status";
            band.Columns["StatusTxt"].Width = 100;
            band.Columns["StatusTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["StatusTxt"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            _pos++;
            if (!band.Columns.Exists("AnsvarligInit"))
                band.Columns.Add("AnsvarligInit");

            band.Columns["AnsvarligInit"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["AnsvarligInit"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["AnsvarligInit"].DataType = typeof(string);
            band.Columns["AnsvarligInit"].Hidden = false;
            band.Columns["AnsvarligInit"].Header.VisiblePosition = _pos;
            band.Columns["AnsvarligInit"].Header.Caption = "Ansvarlig";
            band.Columns["AnsvarligInit"].Width = 100;
            band.Columns["AnsvarligInit"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["AnsvarligInit"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;

            _pos++;
            band.Columns["FakKundeNr"].Header.Caption = "Kunde";
            band.Columns["FakKundeNr"].Width = 75;
            band.Columns["FakKundeNr"].Header.VisiblePosition = _pos;
            band.Columns["FakKundeNr"].Hidden = false;
            band.Columns["FakKundeNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            band.Columns["FakKundeNavn"].Header.Caption = "Kundenavn";
            band.Columns["FakKundeNavn"].Width = 150;
            band.Columns["FakKundeNavn"].Header.VisiblePosition = _pos;
            band.Columns["FakKundeNavn"].Hidden = false;
            band.Columns["FakKundeNavn"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            band.Columns["FakKundeAdr1"].Header.Caption = "Adresse";
            band.Columns["FakKundeAdr1"].Width = 150;
            band.Columns["FakKundeAdr1"].Header.VisiblePosition = _pos;
            band.Columns["FakKundeAdr1"].Hidden = true;
            band.Columns["FakKundeAdr1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            band.Columns["FakKundePostNr"].Header.Caption = "Postnr.";
            band.Columns["FakKundePostNr"].Width = 60;
            band.Columns["FakKundePostNr"].Header.VisiblePosition = _pos;
            band.Columns["FakKundePostNr"].Hidden = true;
            band.Columns["FakKundePostNr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            _pos++;
            band.Columns["FakKundeBy"].Header.Caption = "By";
            band.Columns["FakKundeBy"].Width = 150;
            band.Columns["FakKundeBy"].Header.VisiblePosition = _pos;
            band.Columns["FakKundeBy"].Hidden = true;
            band.Columns["FakKundeBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            band.Columns["LeveringsDato"].Header.Caption = "Lev.dato";
            band.Columns["LeveringsDato"].Width = 75;
            band.Columns["LeveringsDato"].Header.VisiblePosition = _pos;
            band.Columns["LeveringsDato"].Hidden = true;
            band.Columns["LeveringsDato"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            _pos++;
            band.Columns["ProjBeskrivelse"].Header.Caption = "Beskrivelse";
            band.Columns["ProjBeskrivelse"].Width = 150;
            band.Columns["ProjBeskrivelse"].Header.VisiblePosition = _pos;
            band.Columns["ProjBeskrivelse"].Hidden = false;
            band.Columns["ProjBeskrivelse"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            band.Columns["ProjInternTxt"].Header.Caption = "Intern tekst";
            band.Columns["ProjInternTxt"].Width = 150;
            band.Columns["ProjInternTxt"].Header.VisiblePosition = _pos;
            band.Columns["ProjInternTxt"].Hidden = false;
            band.Columns["ProjInternTxt"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            _pos++;
            band.Columns["Subtotal"].Header.Caption = "Netto";
            band.Columns["Subtotal"].Width = 100;
            band.Columns["Subtotal"].Header.VisiblePosition = _pos;
            band.Columns["Subtotal"].Hidden = false;
            band.Columns["Subtotal"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            // The format adds group separators and two decimals, for example 1234567.5 shows as
            // 1,234,567.50 with comma grouping. The actual separator characters come from the
            // provider returned by NumberFormat(true).
            band.Columns["Subtotal"].Format = "###,###,###,##0.00";
            band.Columns["Subtotal"].FormatInfo = Utilities.tools.NumberFormat(true);

            _pos++;
            band.Columns["LockedBy"].Header.Caption = "Låst af";
            band.Columns["LockedBy"].Width = 75;
            band.Columns["LockedBy"].Header.VisiblePosition = _pos;
            band.Columns["LockedBy"].Hidden = false;
            band.Columns["LockedBy"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            // change layout properties of grid
            Functions.ultragrid.set_grid_override_settings(grid_task_list, false, true, true, false, null, null);
        }
    }
}
