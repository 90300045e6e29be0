/*
 * Handles the keys and row events of the sales price-code grid on the product catalog form, along
 * with name pop-ups, tooltips, product label printing, a pick-list button and form closing. The
 * grid handlers share two fields: _current_cell_vare_pris holds the focused cell and is refreshed
 * on every key press and cell activation, and _vare_pris_salg_list is rebuilt from the
 * VarePrisSalg table whenever a row becomes active. A first list entry with Id 0 marks a row that
 * has not yet been stored, and most key cases branch on it. Committing a row through UpdateData
 * raises BeforeRowUpdate, which cancels the edits if validation fails, and then AfterRowUpdate,
 * which inserts a new row or updates a stored one in the database. Clicking an empty grid adds an
 * entry row to type into, and leaving the grid removes any temporary one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Utilities;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using ToolLib;
using static Landaro.Functions.global;
using user_info_func = Landaro.Utilities.user_info_func;

namespace Landaro.Vare
{
    public partial class FormProductCatalog : Form
    {
        private void grid_VareSalgPrisKode_KeyDown(object sender, KeyEventArgs e)
        {
            // The cell is captured again on each key press, so every case below works on the cell
            // that had focus when the key arrived. It stays null when the grid has no active cell.
            _current_cell_vare_pris = null;
            if (grid_VareSalgPrisKode.ActiveCell != null)
                _current_cell_vare_pris = grid_VareSalgPrisKode.ActiveCell;

            // Each case sets e.Handled only on some paths. Where it stays false, the grid also
            // applies its own default handling of the key.
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    // Escape acts only when a row is active and AfterRowActivate has built the
                    // price list for it.
                    if (grid_VareSalgPrisKode.ActiveRow != null && _vare_pris_salg_list != null)
                    {
                        // The pending edit is cancelled when the row has unsaved changes or has
                        // never been stored (first entry Id 0). A clean, stored row leaves Escape
                        // to the grid's default handling.
                        if (grid_VareSalgPrisKode.ActiveRow.DataChanged || _vare_pris_salg_list[0].Id == 0)
                        {
                            DbFunctionsAll.DoInsertUpdateCancel("cancel", _bs_VarePrisSalgPrisKoder, _ds_VarePrisSalgPrisKoder,
                                "VarePrisSalg", 1, true, "Id");
                            // The refresh makes the grid show the table as it stands after the
                            // cancel, before focus is restored below.
                            grid_VareSalgPrisKode.PerformAction(UltraGridAction.Refresh, false, false);

                            // If the cancel left the grid empty, a fresh entry row is inserted so
                            // the user still has a row to type into.
                            if (grid_VareSalgPrisKode.Rows.Count == 0)
                            {
                                Insert_new_row_vare_pris_into_grid();
                            }
                            else if (grid_VareSalgPrisKode.Rows.Count > 0)
                            {
                                if (grid_VareSalgPrisKode.ActiveRow != null)
                                {
                                    // Focus goes back to the column the user was in, looked up by
                                    // its key on the active row, and edit mode is re-entered so
                                    // typing can continue there.
                                    if (_current_cell_vare_pris != null)
                                    {
                                        grid_VareSalgPrisKode.ActiveRow.Cells[_current_cell_vare_pris.Column.Key].Activate();
                                        grid_VareSalgPrisKode.ActiveRow.Cells[_current_cell_vare_pris.Column.Key].Selected = true;
                                        grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    }
                                }
                                else
                                {
                                    // With no active row after the refresh, the row is found
                                    // through the binding source's current position, looked up as
                                    // a list index in the grid.
                                    var currentRows = _bs_VarePrisSalgPrisKoder.Current as DataRowView;
                                    var currentRow = currentRows.Row;
                                    var currIndex =
                                        _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].Rows.IndexOf(currentRow);
                                    // The list index stays valid when the grid is sorted or
                                    // filtered.
                                    grid_VareSalgPrisKode.Rows.GetRowWithListIndex(_bs_VarePrisSalgPrisKoder.Position).Activate();
                                    // Once the row is activated by list index, ActiveRow is set,
                                    // so the nested block below can restore the column as in the
                                    // branch above.
                                    grid_VareSalgPrisKode.ActiveRow.Selected = true;
                                    if (grid_VareSalgPrisKode.ActiveRow != null)
                                    {
                                        if (_current_cell_vare_pris != null)
                                        {
                                            grid_VareSalgPrisKode.ActiveRow.Cells[_current_cell_vare_pris.Column.Key]
                                                .Activate();
                                            grid_VareSalgPrisKode.ActiveRow.Cells[_current_cell_vare_pris.Column.Key]
                                                .Selected = true;
                                            grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;

                // F5 opens the value list for the PrisKode and Valuta columns only. In any other
                // column the key is still marked handled, so the grid does nothing with it.
                case Keys.F5:
                    if (grid_VareSalgPrisKode.ActiveRow != null && _current_cell_vare_pris != null)
                    {
                        e.Handled = true;
                        // These column keys are compared case-sensitively, unlike the Tab/Enter
                        // and Left/Right cases, which lower the key first.
                        if (_current_cell_vare_pris.Column.Key == "PrisKode" || _current_cell_vare_pris.Column.Key == "Valuta")
                        {
                            show_active_cell_value_list_vare_pris();
                        }
                    }
                    break;

                case Keys.Delete:
                    // Delete does something here only when the active row's price list has exactly
                    // one entry. In every other situation the key goes to the grid.
                    if (grid_VareSalgPrisKode.ActiveRow != null)
                    {
                        if (_vare_pris_salg_list.Count == 1)
                        {
                            // A stored row (Id not 0) is deleted only when it has no unsaved
                            // edits. While edits are pending, Delete is left to the grid as
                            // ordinary editing within the cell.
                            if (_vare_pris_salg_list[0].Id != 0)
                            {
                                if (!grid_VareSalgPrisKode.ActiveRow.DataChanged)
                                {
                                    e.Handled = true;
                                    DeleteKey_Pressed_vare_pris(true);
                                }
                            }
                            else if (_vare_pris_salg_list[0].Id == 0)
                            {
                                // For a row not yet stored, an Escape keystroke is queued instead
                                // of deleting. While the grid keeps focus, the Escape case above
                                // then cancels that row.
                                SendKeys.Send("{ESCAPE}");
                            }
                        }
                    }
                    break;

                // F6 saves the current row and moves on when it has edits. With no edits it only
                // brings back selection and edit mode on the current cell.
                case Keys.F6:
                    if (_current_cell_vare_pris != null && _vare_pris_salg_list.Count == 1)
                    {
                        if (grid_VareSalgPrisKode.ActiveRow.DataChanged)
                        {
                            e.Handled = true;
                            // Validation must pass before UpdateData commits the row. The commit
                            // raises BeforeRowUpdate and AfterRowUpdate, which write the row to
                            // the database.
                            if (validate_cell_vare_pris_if_changed(true))
                            {
                                grid_VareSalgPrisKode.UpdateData();
                                // VisibleIndex is zero-based, so with 3 visible rows the last one
                                // has index 2 = 3 - 1. Only on that row is a new entry row
                                // appended.
                                if (grid_VareSalgPrisKode.DisplayLayout.ActiveRow.VisibleIndex ==
                                    grid_VareSalgPrisKode.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    Insert_new_row_vare_pris_into_grid();
                                    e.Handled = true;
                                }
                                else
                                {
                                    // On any other row, the active row and cell are activated
                                    // again and edit mode is restored, leaving the user where they
                                    // were.
                                    int cnt = grid_VareSalgPrisKode.Rows.Count;
                                    if (cnt > 0)
                                    {
                                        var ro = grid_VareSalgPrisKode.ActiveRow;
                                        ro.Activate();
                                        ro.Selected = true;
                                        if (ro != null)
                                        {
                                            if (_current_cell_vare_pris != null)
                                            {
                                                _current_cell_vare_pris.Activate();
                                                _current_cell_vare_pris.Selected = true;
                                                // The list is rebuilt only in AfterRowActivate, so
                                                // after a new row is saved it can still report Id 0
                                                // here. In that case Escape is queued, the last
                                                // row's PrisKode cell is activated and Down is
                                                // queued.
                                                if (_vare_pris_salg_list != null)
                                                    if (_vare_pris_salg_list[0].Id == 0)
                                                    {
                                                        SendKeys.Send("{ESCAPE}");
                                                        if (grid_VareSalgPrisKode.Rows.Count > 0)
                                                        {
                                                            grid_VareSalgPrisKode.Rows[grid_VareSalgPrisKode.Rows.Count - 1].Activate();
                                                                grid_VareSalgPrisKode.ActiveRow.Cells["PrisKode"].Activate();
                                                                grid_VareSalgPrisKode.ActiveRow.Cells[
                                                                    "PrisKode"].Selected = true;
                                                            SendKeys.Send("{DOWN}");
                                                        }
                                                    }
                                            }
                                            else
                                            {
                                                // With no captured cell, editing resumes in the
                                                // PrisKode column.
                                                ro.Cells["PrisKode"].Activate();
                                                ro.Cells["PrisKode"].Selected = true;
                                            }
                                        }
                                        grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode);
                                    }

                                }
                            }
                        }
                        else
                        {
                            // Nothing has changed, so nothing is saved. The captured cell, or
                            // PrisKode when there is none, gets selection and edit mode back.
                            e.Handled = true;
                            var currentRows = _bs_VarePrisSalgPrisKoder.Current as DataRowView;
                            var currentRow = currentRows.Row;
                            var currIndex =
                                _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].Rows.IndexOf(currentRow);
                            int cnt2 = grid_VareSalgPrisKode.Rows.Count;
                            if (cnt2 > 0)
                            {
                                var ro2 = grid_VareSalgPrisKode.ActiveRow;
                                ro2.Activate();
                                ro2.Selected = true;
                                if (ro2 != null)
                                {
                                    if (_current_cell_vare_pris != null)
                                    {
                                        _current_cell_vare_pris.Activate();
                                        _current_cell_vare_pris.Selected = true;
                                    }
                                    else
                                    {
                                        ro2.Cells["PrisKode"].Activate();
                                        ro2.Cells["PrisKode"].Selected = true;
                                    }
                                }

                                grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode);
                            }
                        }
                    }
                    break;

                // Tab and Enter share one path. With Shift held, both keys are left entirely to
                // the grid.
                case Keys.Tab:
                case Keys.Enter:
                    if (e.Shift == false)
                    {
                        if (_current_cell_vare_pris != null)
                        {
                            // The priskode branch and the default branch run identical steps, so
                            // every column behaves the same here.
                            switch (_current_cell_vare_pris.Column.Key.ToLower())
                            {
                                case "priskode":
                                    // last_line_col_vare_pris names the column that ends a line.
                                    // Leaving it on the last visible row queues a Down keystroke,
                                    // which the Down case turns into a new entry row.
                                    if (_current_cell_vare_pris.Column.Key.ToLower() == last_line_col_vare_pris.ToLower())
                                    {
                                        if (grid_VareSalgPrisKode.DisplayLayout.ActiveRow.VisibleIndex ==
                                            grid_VareSalgPrisKode.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            SendKeys.Send("{DOWN}");
                                        }
                                        else
                                        {
                                            // Enter is turned into a queued Tab so it advances one
                                            // cell. A real Tab is not sent again, because the grid
                                            // already moves on it and a second Tab would skip a
                                            // cell.
                                            if (e.KeyCode != Keys.Tab)
                                                SendKeys.Send("{TAB}");
                                        }
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab)
                                            SendKeys.Send("{TAB}");
                                    }
                                    break;

                                default:
                                    if (_current_cell_vare_pris.Column.Key.ToLower() == last_line_col_vare_pris.ToLower())
                                    {
                                        if (grid_VareSalgPrisKode.DisplayLayout.ActiveRow.VisibleIndex ==
                                            grid_VareSalgPrisKode.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            SendKeys.Send("{DOWN}");
                                        }
                                        else
                                        {
                                            if (e.KeyCode != Keys.Tab)
                                                SendKeys.Send("{TAB}");
                                        }
                                    }
                                    else
                                    {
                                        if (e.KeyCode != Keys.Tab)
                                            SendKeys.Send("{TAB}");
                                    }
                                    break;
                            }
                        }
                        else
                        {
                            // No cell has been captured, so the active row's PrisKode cell
                            // receives focus and edit mode.
                            var ro = grid_VareSalgPrisKode.ActiveRow;
                            ro.Activate();
                            ro.Selected = true;
                            ro.Cells["PrisKode"].Activate();
                            ro.Cells["PrisKode"].Selected = true;
                            grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode);

                        }
                    }
                    break;

                // Down on the last visible row commits any edits and appends a new entry row. On
                // other rows it commits and moves to the cell below, keeping edit mode.
                case Keys.Down:

                    try
                    {
                        if (grid_VareSalgPrisKode.ActiveRow != null)
                        {
                            if (_current_cell_vare_pris != null)
                            {
                                // While a dropdown is open, Down is left to the dropdown so the
                                // user can move through its items.
                                if (!(_current_cell_vare_pris.DroppedDown))
                                {
                                    var validator = false;
                                    // Example: with 5 visible rows, only the row at VisibleIndex 4
                                    // takes the new-row branch, and rows 0 to 3 move down a cell.
                                    if (grid_VareSalgPrisKode.DisplayLayout.ActiveRow.VisibleIndex ==
                                        grid_VareSalgPrisKode.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        if (grid_VareSalgPrisKode.ActiveRow != null)
                                        {
                                            if (grid_VareSalgPrisKode.ActiveRow.DataChanged)
                                            {
                                                validator = true;
                                                // UpdateData commits the row before the move, so its
                                                // update events fire and the row is saved before
                                                // focus leaves it.
                                                if (validator) grid_VareSalgPrisKode.UpdateData();
                                            }
                                            else
                                                validator = true;
                                        }

                                        if (validator)
                                        {
                                            Insert_new_row_vare_pris_into_grid();
                                            e.Handled = true;
                                        }

                                    }
                                    else
                                    {
                                        if (grid_VareSalgPrisKode.ActiveRow != null)
                                        {
                                            if (grid_VareSalgPrisKode.ActiveRow.DataChanged)
                                            {
                                                validator = true;
                                                if (validator) grid_VareSalgPrisKode.UpdateData();
                                            }
                                            else
                                                validator = true;
                                        }

                                        if (validator)
                                        {
                                            // Edit mode is left first so BelowCell moves between
                                            // cells instead of inside the editor. Marking the key
                                            // handled stops the grid from moving a second time.
                                            grid_VareSalgPrisKode.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                            grid_VareSalgPrisKode.PerformAction(UltraGridAction.BelowCell, false, false);
                                            e.Handled = true;
                                            grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ec)
                    {
                        // Any exception in the Down handling is caught and logged, together with
                        // the captured cell's key, value, text and dropdown state, instead of
                        // reaching the user.
                        string columns = "";
                        if (_current_cell_vare_pris != null)
                        {
                            columns = "Column.Key: " + _current_cell_vare_pris.Column.Key + Environment.NewLine
                                      + "Value: " + _current_cell_vare_pris.Value + Environment.NewLine
                                      + "Text: " + _current_cell_vare_pris.Text + Environment.NewLine
                                      + "DroppedDown: " + _current_cell_vare_pris.DroppedDown + Environment.NewLine;
                        }

                        // The timestamp has slashes and spaces replaced by underscores and its
                        // colons removed.
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "FormProductCatalog.cs gridFakLin_KeyDown (#Keys.Down)", ec,
                            "_current_cell_vare_pris:" + Environment.NewLine + columns);
                    }

                    break;

                // Up commits changes like Down but never adds a row. An untouched row that has not
                // been stored (Id 0) is removed before moving, so no empty entry row is left
                // behind.
                case Keys.Up:
                    if (grid_VareSalgPrisKode.ActiveRow != null)
                    {
                        if (_current_cell_vare_pris != null)
                        {
                            if (!(_current_cell_vare_pris.DroppedDown))
                            {
                                var validator = false;
                                if (grid_VareSalgPrisKode.ActiveRow.DataChanged)
                                {
                                    validator = true;
                                    if (validator) grid_VareSalgPrisKode.UpdateData();
                                }
                                else
                                {
                                    validator = true;
                                    if (_vare_pris_salg_list.Count == 1)
                                    {
                                        if (_vare_pris_salg_list[0].Id == 0)
                                        {
                                            // remove_tmp_row_vare_pris is also called when the
                                            // grid loses focus.
                                            remove_tmp_row_vare_pris();
                                        }
                                    }
                                }

                                if (validator)
                                {
                                    grid_VareSalgPrisKode.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                    // Edit mode is left, the focus moves one cell up and edit mode
                                    // is entered again, mirroring the Down case.
                                    grid_VareSalgPrisKode.PerformAction(UltraGridAction.AboveCell, false, false);
                                    e.Handled = true;
                                    grid_VareSalgPrisKode.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                }
                            }
                        }
                    }

                    break;

                case Keys.Left:
                case Keys.Right:
                    if (_current_cell_vare_pris != null)
                    {
                        // The lowered key is compared with lower-case labels; in PrisKode and
                        // Valuta, Left and Right step back a cell.
                        switch (_current_cell_vare_pris.Column.Key.ToLower())
                        {
                            case "priskode":
                            case "valuta":
                                e.Handled = true;
                                // In every other column, Left and Right keep the grid's default
                                // behaviour.
                                grid_VareSalgPrisKode.PerformAction(UltraGridAction.PrevCell);

                                break;
                        }
                    }

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Every other handler reads _vare_pris_salg_list[0].Id to tell stored rows from new ones,
        /// so the list must match the active row.
        /// </summary>
        private void grid_VareSalgPrisKode_AfterRowActivate(object sender, EventArgs e)
        {
            int Id = -1;
            // TryParse sets Id to 0 when the text cannot be parsed, which replaces the -1 default.
            // An empty id cell on a new row therefore gives Id 0.
            Int32.TryParse(grid_VareSalgPrisKode.ActiveRow.Cells["id"].Value.ToString(), out Id);
            if (Id == 0) Id = 0;
            _vare_pris_salg_list = null;
            // The list is built from the VarePrisSalg table for that id.
            _vare_pris_salg_list = list_converter.make_vare_pris_salg_list_from_table(_ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"], Id);
        }

        /// <summary>
        /// Tracks the active cell when it changes by mouse or by the grid's own navigation, not
        /// only on key presses.
        /// </summary>
        private void grid_VareSalgPrisKode_AfterCellActivate(object sender, EventArgs e)
        {
            _current_cell_vare_pris = null;
            if (grid_VareSalgPrisKode.ActiveRow != null)
            {
                if (grid_VareSalgPrisKode.ActiveCell != null)
                {
                    _current_cell_vare_pris = grid_VareSalgPrisKode.ActiveCell;
                }
                if (grid_VareSalgPrisKode.ActiveCell.Value != null)
                {
                }
            }
        }

        private void grid_VareSalgPrisKode_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // A row with Id 0 has not been stored yet, so it is inserted. A stored row is updated
            // only when some column has changed.
            if (_vare_pris_salg_list[0].Id == 0)
            {
                // Each save opens its own connection, which is disposed when the using block ends.
                using (var db = new db_conn())
                {
                    // The binding source's current row gives the table index that is passed to the
                    // insert call.
                    var currentRows = _bs_VarePrisSalgPrisKoder.Current as DataRowView;
                    var currentRow = currentRows.Row;
                    var currIndex =
                        _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].Rows.IndexOf(currentRow);
                    _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].AcceptChanges();
                    DbFunctionsAll.DoInsert_WOC(_ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"], currIndex, 1, true, db.cn);
                };
            }
            else if (_vare_pris_salg_list[0].Id != 0)
            {
                // The row to update is located the same way, through the binding source's current
                // row.
                var currentRows_1 = _bs_VarePrisSalgPrisKoder.Current as DataRowView;
                var currentRow_1 = currentRows_1.Row;
                var currIndex_1 =
                    _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].Rows.IndexOf(currentRow_1);
                List<DataColumn> changesList = null;
                // Changed columns are read before AcceptChanges, which resets each row's original
                // values to its current ones.
                changesList = list_converter.GetChangedColumns(currentRow_1);
                // When nothing has changed, no write is made and Mdato is left as it is.
                if (changesList.Count > 0)
                {
                    using (var db = new db_conn())
                    {
                        // Mdato is stamped with today's date before the update call, so the stamp
                        // is among the values written.
                        _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].Rows[currIndex_1]["Mdato"] = DateTime.Today;
                        _ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"].AcceptChanges();
                        //Database save opdatering
                        DbFunctionsAll.DoUpdate_WOC(_ds_VarePrisSalgPrisKoder.Tables["VarePrisSalg"], currIndex_1, 1, true, "id", db.cn);
                    }
                    ;
                }
            }
        }

        /// <summary>
        /// Runs before every row commit. It validates with false, where the F6 case passes true,
        /// and on failure cancels the pending changes and refreshes the grid.
        /// </summary>
        private void grid_VareSalgPrisKode_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (!validate_cell_vare_pris_if_changed(false))
            {
                DbFunctionsAll.DoInsertUpdateCancel("cancel", _bs_VarePrisSalgPrisKoder, _ds_VarePrisSalgPrisKoder,
                    "VarePrisSalg", 1, true, "Id");
                grid_VareSalgPrisKode.PerformAction(UltraGridAction.Refresh, false, false);
            }
        }

        /// <summary>
        /// Clicking an empty grid inserts an entry row, so a first price can be added with the
        /// mouse.
        /// </summary>
        private void grid_VareSalgPrisKode_MouseClick(object sender, MouseEventArgs e)
        {
            if (grid_VareSalgPrisKode.Rows.Count == 0) Insert_new_row_vare_pris_into_grid();
        }

        /// <summary>
        /// Leaving the grid drops a temporary entry row that was added but not saved.
        /// </summary>
        private void grid_VareSalgPrisKode_Leave(object sender, EventArgs e)
        {
            remove_tmp_row_vare_pris();
        }

        private void btn_navn_popup_Click(object sender, EventArgs e)
        {
            // The current name is edited in a long-text pop-up and the result is written back.
            eVarenavn.Text = longtext_dialog_popup(eVarenavn.Text);
            eVarenavn.Refresh();
            eVarenavn.Focus();
            // The caret is placed at the start with nothing selected, so the beginning of a long
            // name is visible.
            eVarenavn.Select(0, 0);
        }
        private void btn_name_popup_Click(object sender, EventArgs e)
        {
            tbx_name.Text = longtext_dialog_popup(tbx_name.Text);
            tbx_name.Refresh();
            tbx_name.Focus();
            tbx_name.Select(0, 0);
        }

        /// <summary>
        /// The tooltip is rebuilt on every change, so hovering always shows the full current name
        /// even when the box is too narrow to show it.
        /// </summary>
        private void eVarenavn_ValueChanged(object sender, EventArgs e)
        {
            var Tool_tip_varenavn = new UltraToolTipInfo();
            Tool_tip_varenavn.ToolTipTitle = "";
            Tool_tip_varenavn.ToolTipText = eVarenavn.Text;
            Tool_tip.SetUltraToolTip(eVarenavn, Tool_tip_varenavn);
        }
        private void tbx_name_ValueChanged(object sender, EventArgs e)
        {
            var Tool_tip_varenavn = new UltraToolTipInfo();
            Tool_tip_varenavn.ToolTipTitle = "";
            Tool_tip_varenavn.ToolTipText = tbx_name.Text;
            Tool_tip.SetUltraToolTip(tbx_name, Tool_tip_varenavn);
        }
        private void buPrintLabel_price_Click(object sender, EventArgs e)
        {
            double lev_cnt = 1;
            // The default copy count comes from the active product's inventory, truncated to a
            // whole number with a floor of 1. For example, 3.7 gives 3, and 0 or -2 gives 1.
            var lev_cnt_str = gridVare_new.ActiveRow.Cells["inventory"].Value.ToString();
            lev_cnt = Convert.ToDouble(lev_cnt_str);
            var cp = Convert.ToInt32(Math.Truncate(lev_cnt));
            if (cp <= 0) cp = 1;

            string culture_local = "dk";

            // Builds the details for the VareLabelMedPris report with culture "dk".
            var od = new ReportDetail(null, "VareLabelMedPris", null, null, null, culture_local);

            var fd = new PromptPrint();
            var lst = new List<RepOutputType>();
            lst.Add(RepOutputType.Label);
            lst.Add(RepOutputType.Print_preview);
            lst.Add(RepOutputType.Separate_window);

            // The Label, Print_preview and Separate_window output types are passed to the dialog
            // as RemoveFromList.
            fd.RemoveFromList = lst;
            fd.tbNumberOfCopies.Value = cp;
            var dlg = fd.ShowDialog();
            // OK stores the chosen output index and copy count. Cancel stores -1 in both, which
            // skips printing below. Any other result falls back to output 0 and 1 copy.
            if (dlg == System.Windows.Forms.DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = fd.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = Convert.ToInt32(fd.tbNumberOfCopies.Value);
            }
            else if (dlg == System.Windows.Forms.DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            fd.Dispose();


            // A print output of -1 means the dialog was cancelled, and nothing is printed.
            if (GlobalVar.PrintOutputTo > -1)
            {
                var rs = new ReportsStock(od);

                // The label is printed for the active product, using its VareNr value.
                if (rs.PrintVareLabelMedPris(od, gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(),
                    Convert.ToInt32(fd.tbNumberOfCopies.Value), culture_local, false, true))
                {
                }
            }
        }
        /// <summary>
        /// Works like the priced label above, but uses the VareLabel report.
        /// </summary>
        private void buPrintLabel_not_price_Click(object sender, EventArgs e)
        {
            double lev_cnt = 1;
            var lev_cnt_str = gridVare_new.ActiveRow.Cells["inventory"].Value.ToString();
            lev_cnt = Convert.ToDouble(lev_cnt_str);
            var cp = Convert.ToInt32(Math.Truncate(lev_cnt));
            if (cp <= 0) cp = 1;

            string culture_local = "dk";

            var od = new ReportDetail(null, "VareLabel", null, null, null, culture_local);

            var fd = new PromptPrint();
            var lst = new List<RepOutputType>();
            lst.Add(RepOutputType.Label);
            lst.Add(RepOutputType.Print_preview);
            lst.Add(RepOutputType.Separate_window);

            fd.RemoveFromList = lst;
            fd.tbNumberOfCopies.Value = cp;
            var dlg = fd.ShowDialog();
            if (dlg == System.Windows.Forms.DialogResult.OK)
            {
                GlobalVar.PrintOutputTo = fd.cbPrintTypeOutput.SelectedIndex;
                GlobalVar.PrintCopies = Convert.ToInt32(fd.tbNumberOfCopies.Value);
            }
            else if (dlg == System.Windows.Forms.DialogResult.Cancel)
            {
                GlobalVar.PrintOutputTo = -1;
                GlobalVar.PrintCopies = -1;
            }
            else
            {
                GlobalVar.PrintOutputTo = 0;
                GlobalVar.PrintCopies = 1;
            }
            fd.Dispose();


            if (GlobalVar.PrintOutputTo > -1)
            {
                var rs = new ReportsStock(od);

                // The label without price prints the copy count chosen in the dialog.
                if (rs.PrintVareLabel(od, gridVare_new.ActiveRow.Cells["VareNr"].Value.ToString(), GlobalVar.PrintCopies, culture_local, false))
                {
                }
            }
        }

        /// <summary>
        /// The pick list is offered only when both licence flags are set and a product row is
        /// active.
        /// </summary>
        private void bu_var_pick_list_Click(object sender, EventArgs e)
        {
            if (LicenseUtils.ModProduktion_2)
            {
                if (LicenseUtils.ModStykSamleListe)
                {
                    if (gridVare_new.ActiveRow != null)
                    {
                        var currentRows = _bsVare.Current as DataRowView;
                        var currentRow = currentRows.Row;
                        var currIndex =
                            _dsvare.Tables["Vare"].Rows.IndexOf(currentRow);

                        // VareType and own_production stay 0 when the column value cannot be
                        // parsed.
                        var VareType = 0;
                        if (_dsvare.Tables["Vare"].Rows[currIndex]["VareType"] != null)
                            Int32.TryParse((_dsvare.Tables["Vare"].Rows[currIndex]["VareType"]).ToString(), out VareType);
                        var own_production = 0;
                        if (_dsvare.Tables["Vare"].Rows[currIndex]["own_production"] != null)
                            Int32.TryParse(
                                (_dsvare.Tables["Vare"].Rows[currIndex]["own_production"]).ToString(),
                                out own_production);

                        // A variable pick list opens only for an own-production product
                        // (own_production 1) of VareType 5. Any other product gets an information
                        // message.
                        if (own_production == 1 && VareType == 5)
                        {
                            // The dialog receives SamleVareNr and VareNr from the active row of
                            // gridSamlevare. If that grid has no active row, nothing opens.
                            if (gridSamlevare.ActiveRow != null)
                            {
                                var samleNr = gridSamlevare.ActiveRow.Cells["SamleVareNr"].Value.ToString();
                                var varenr = gridSamlevare.ActiveRow.Cells["VareNr"].Value.ToString();

                                var f = new inven_pick_list_more(samleNr, varenr);
                                f.ShowDialog();
                                f.Dispose();
                            }
                        }
                        else
                            MessageBoxLandaroUtil.Show("Information", "Variable stykliste kan kun bruges ved varetype [stykliste] og [egen produktions] vare",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the changed flag on every value change, whatever the new value is.
        /// </summary>
        private void rbShow_in_webshop_ValueChanged(object sender, EventArgs e)
        {
            show_in_webshop_status_changed = true;
        }

        private void FormProductCatalog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The product grid's layout is saved as user info on closing, unless close_reset_ui is
            // set.
            if (!close_reset_ui)
                user_info_func.closing_form_user_info(GlobalVar.vare_kartotek_user_info_name, _user_Info_this_form, gridVare_new);
        }
    }

}
