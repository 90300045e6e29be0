/*
 * Static helpers that move and select the active cell or row of an UltraGrid, plus a fixed pair of
 * kreditor column names and captions. Most movers run the same steps: leave edit mode so the
 * editor's value goes to the cell, perform a grid navigation action, and mark the key event
 * handled when one is passed. They then enter edit mode or open the cell's dropdown. The
 * select_row_from_* methods find a row by index or by its "id" cell and pass it to select_row.
 * send_key posts a key to whichever control holds the focus once the current message is done.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Diagnostics;

namespace Landaro.Utilities
{
    public static class GridFunction
    {
        /// <summary>
        /// Kept in step with _database_column_names_captions, so the caption at each index belongs
        /// to the column name at the same index and both arrays must change together. Both have
        /// five entries, so the accessors accept index 0 to 4 and throw IndexOutOfRangeException
        /// for anything else.
        /// </summary>
        private static readonly string[] _database_column_names = { "KreditorNr", "Navn", "Telefon", "Adresse1", "Bynavn" };
        private static readonly string[] _database_column_names_captions = { "Kreditor Nr", "Navn", "Telefon", "Adresse", "By" };

        /// <summary>
        /// Kolonnenavn nr. index i vælgerlisten over kreditorer
        /// </summary>
        public static string Database_column_names(int index) { return _database_column_names[index]; }

        /// <summary>
        /// Overskrift til kolonne nr. index i vælgerlisten over kreditorer
        /// </summary>
        public static string Database_column_names_captions(int index) { return _database_column_names_captions[index]; }

        /// <summary>
        /// Sends a key as SendKeys does: once the key being handled is done, it reaches the control that has the
        /// focus in the control's window (the grid or its cell's editor), or the control itself where none of the window
        /// has the focus (a message box just closed), as the message loop hands it on. Under Mono,
        /// SendKeys sends a key that types no character (F3, F5, Esc) as the letter of its number.
        /// </summary>
        public static void send_key(Control grid, Keys key)
        {
            // BeginInvoke posts the work to the grid's UI thread to run after the current message,
            // so the key arrives after the caller's handler has returned and the focus has
            // settled.
            grid.BeginInvoke((MethodInvoker)(() =>
            {
                // Starts at the form and follows, level by level, the child that contains the
                // focus, ending on the deepest focused control, for example form, panel, grid,
                // cell editor.
                Control focused = grid.TopLevelControl ?? grid;
                while (focused.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus) is Control inner) focused = inner;
                // If no child holds the focus, the walk never left the form, and the key goes to
                // grid instead of the form.
                if (focused == (grid.TopLevelControl ?? grid)) focused = grid;
                // The message carries key as its wParam and no lParam; reading Handle creates the
                // window handle if the control has none yet.
                var m = Message.Create(focused.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                // PreProcessControlMessage lets the control and its parents treat the key as a
                // shortcut or dialog key first. Only when the key is left unprocessed is it passed
                // to the protected WndProc through reflection, as an ordinary key would be.
                if (focused.PreProcessControlMessage(ref m) != PreProcessControlState.MessageProcessed)
                    typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(focused, new object[] { m });
            }));
        }

        /// <summary>
        /// Gå til næste inputfelt i griddet
        /// </summary>
        public static void select_next_cell_by_tab(UltraGrid grid, bool open_dropdown = false)
        {
            // Any exception from the grid actions is shown in a message box with its stack trace
            // and is not rethrown, so the caller carries on as if the move succeeded.
            try
            {
                grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                grid.PerformAction(UltraGridAction.NextCellByTab, false, false);

                // With open_dropdown the new cell's list is opened instead of entering edit mode.
                // An already open list, or no active cell after the move, falls through to
                // EnterEditMode.
                if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                    grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                else
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
            catch (Exception e)
            {

                System.Windows.Forms.MessageBox.Show("Fejl: " + e.StackTrace);
            }

        }

        /// <summary>
        /// Shorthand with no dropdown; a call with only a grid and KeyEventArgs binds here.
        /// </summary>
        public static void select_next_cell_by_tab(UltraGrid grid, System.Windows.Forms.KeyEventArgs e) => select_next_cell_by_tab(grid, e, false);

        /// <summary>
        /// Shorthand with no dropdown, moving back along the tab order.
        /// </summary>
        public static void select_previous_cell_by_tab(UltraGrid grid, System.Windows.Forms.KeyEventArgs e) => select_previous_cell_by_tab(grid, e, false);

        public static void select_next_cell_by_tab(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, bool open_dropdown)
        {
            try
            {
                grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                grid.PerformAction(UltraGridAction.NextCellByTab, false, false);

                // Handled is set so the grid does not also act on the same key after this move. If
                // an earlier action throws, Handled stays unset.
                if (e != null) e.Handled = true;

                if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                    grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                else
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.StackTrace);
            }



        }

        public static void select_previous_cell_by_tab(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, bool open_dropdown)
        {
            try
            {
                grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                // Same steps as select_next_cell_by_tab, moving back along the tab order instead
                // of forward.
                grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);

                if (e != null) e.Handled = true;

                if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                    grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                else
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.StackTrace);
            }


        }

        /// <summary>
        /// Valg næste inputfelt på rækken
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="open_dropdown"></param>
        public static void select_next_cell(UltraGrid grid, System.Windows.Forms.KeyEventArgs e = null, bool open_dropdown = false)
        {
            try
            {
                grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
                // NextCellInRow moves within the current row, where NextCellByTab follows the tab
                // order.
                grid.PerformAction(UltraGridAction.NextCellInRow, false, false);

                if (e != null) e.Handled = true;

                if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                    grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
                else
                    grid.PerformAction(UltraGridAction.EnterEditMode, false, false);


                // Selecting the editor's whole text makes the first typed character replace the
                // value instead of adding to it. This is skipped when no cell is in edit mode.
                if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode)
                    grid.ActiveCell.SelectAll();
            }
            catch (Exception ex)
            {

                System.Windows.Forms.MessageBox.Show("Fejl: " + ex.StackTrace);
            }


        }

        /// <summary>
        /// Valg forrige inputfelt på rækken
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        /// <param name="open_dropdown"></param>
        public static void select_previous_cell(UltraGrid grid, KeyEventArgs e = null, bool open_dropdown = false)
        {
            // Unlike the tab methods, nothing here is caught, so an exception from a grid action
            // reaches the caller.
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
            // On the row's first tab stop there is no previous field, and the cell stays active.
            UltraGridColumn _prev = grid.ActiveCell == null ? null : grid.ActiveCell.Column.GetRelatedVisibleColumn(VisibleRelation.Previous);
            while (_prev != null && !_prev.TabStop) _prev = _prev.GetRelatedVisibleColumn(VisibleRelation.Previous);
            // The walk skips visible columns with TabStop off, and the move runs only when an
            // earlier tab stop exists. Example with columns A (TabStop off), B and C: with C
            // active the walk finds B and the move runs; with B active it reaches A, then null,
            // and the cell stays.
            if (_prev != null) grid.PerformAction(UltraGridAction.PrevCellByTab, false, false);

            if (e != null) e.Handled = true;

            // Edit mode is entered even with open_dropdown, and before the list is opened, where
            // the tab methods do one or the other.
            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);

            if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
        }

        public static void active_row_select_cell(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, string column_name)
        {
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);
            // ActiveRow is used without a check, so a grid with no active row throws here.
            grid.ActiveRow.Cells[column_name].Activate();
            if (e != null) e.Handled = true;

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }


        public static void next_row_select_cell(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, string column_name) { next_row_select_cell(grid, e, column_name, false); }
        /// <summary>
        /// Passes no key event, so Handled is never touched.
        /// </summary>
        public static void next_row_select_cell(UltraGrid grid, string KeyColumn) { next_row_select_cell(grid, null, KeyColumn, false); }
        public static void next_row_select_cell(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, string column_name, bool open_dropdown)
        {
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

            // The named cell is then activated in whatever row is active after NextRow. If no row
            // is active, only edit mode is re-entered.
            grid.PerformAction(UltraGridAction.NextRow, false, false);

            if (grid.ActiveRow != null)
                grid.ActiveRow.Cells[column_name].Activate();

            if (e != null) e.Handled = true;

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);

            // The list is opened after edit mode is entered, and only when it is not already open.
            if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);

        }

        public static void previous_row_select_cell(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, string column_name) { previous_row_select_cell(grid, e, column_name, false); }
        public static void previous_row_select_cell(UltraGrid grid, string KeyColumn) { previous_row_select_cell(grid, null, KeyColumn, false); }
        public static void previous_row_select_cell(UltraGrid grid, System.Windows.Forms.KeyEventArgs e, string column_name, bool open_dropdown)
        {
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

            // Same steps as next_row_select_cell, moving to the previous row.
            grid.PerformAction(UltraGridAction.PrevRow, false, false);

            if (grid.ActiveRow != null)
                grid.ActiveRow.Cells[column_name].Activate();
            if (e != null) e.Handled = true;

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
            if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
        }

        /// <summary>
        /// Vælg den aktive række i griddet
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        public static void select_active_row(UltraGrid grid, System.Windows.Forms.KeyEventArgs e = null)
        {
            // Deactivating the cell makes the whole row, not a single cell, the visible selection
            // before the row is marked selected.
            if (grid.ActiveCell != null && grid.ActiveCell.IsActiveCell)
                grid.ActiveCell.Activated = false;

            if (grid.ActiveRow != null && grid.ActiveRow.IsActiveRow)
                grid.ActiveRow.Selected = true;

            if (e != null) e.Handled = true;
        }

        /// <summary>
        /// Vælg næste række i griddet
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        public static void select_next_row(UltraGrid grid, System.Windows.Forms.KeyEventArgs e)
        {
            if (grid.ActiveCell != null && grid.ActiveCell.IsActiveCell)
                grid.ActiveCell.Activated = false;

            // The cell is deactivated first, so the row that NextRow makes active has no active
            // cell.
            grid.PerformAction(UltraGridAction.NextRow, false, false);

            if (e != null) e.Handled = true;
        }

        /// <summary>
        /// Vælg forrige række i griddet
        /// </summary>
        /// <param name="grid"></param>
        /// <param name="e"></param>
        public static void select_previous_row(UltraGrid grid, System.Windows.Forms.KeyEventArgs e)
        {
            if (grid.ActiveCell != null && grid.ActiveCell.IsActiveCell)
                grid.ActiveCell.Activated = false;

            // Same as select_next_row, moving to the previous row.
            grid.PerformAction(UltraGridAction.PrevRow, false, false);

            if (e != null) e.Handled = true;
        }

        public static void select_first_row(UltraGrid grid, System.Windows.Forms.KeyEventArgs e = null)
        {
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

            grid.PerformAction(UltraGridAction.FirstRowInGrid, false, false);


            // Rows holds only the top-level rows. The count check keeps First from throwing on an
            // empty grid.
            if (grid.Rows.Count() > 0 && grid.Rows.Last() != null)
            {
                var row = grid.Rows.First();

                row.Activate();
                row.Selected = true;

            }


            // The row stays active and selected while its cell is deactivated, so the row rather
            // than a cell shows as chosen.
            if (grid.ActiveCell != null && grid.ActiveCell.IsActiveCell)
                grid.ActiveCell.Activated = false;

            if (e != null) e.Handled = true;

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// An extension method, so it can be called as grid.select_last_row(e). LastRowInGrid is
        /// performed with the control flag set, unlike the other actions in this class.
        /// </summary>
        public static void select_last_row(this UltraGrid grid, System.Windows.Forms.KeyEventArgs e = null)
        {
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

            grid.PerformAction(UltraGridAction.LastRowInGrid, false, true);

            if (grid.Rows.Count() > 0 && grid.Rows.Last() != null)
            {
                var row = grid.Rows.Last();

                row.Activate();
                row.Selected = true;

            }

            if (grid.ActiveCell != null && grid.ActiveCell.IsActiveCell)
                grid.ActiveCell.Activated = false;

            if (e != null) e.Handled = true;

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        public static void select_cell(this UltraGrid grid, UltraGridCell cell, bool open_dropdown = false)
        {

            // The whole body runs only while the grid has an active row; on a grid without one the
            // call changes nothing.
            if (grid.ActiveRow != null)
            {
                grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

                if (grid.ActiveRow != cell.Row)
                {
                    cell.Row.Activate();
                    // The row is activated but left unselected, so the cell selected below is what
                    // shows as chosen.
                    cell.Row.Selected = false;
                }

                if (grid.ActiveCell != cell)
                {
                    cell.Activate();
                    cell.Selected = true;
                }

                grid.PerformAction(UltraGridAction.EnterEditMode, false, false);

                if (open_dropdown && grid.ActiveCell != null && !grid.ActiveCell.DroppedDown)
                    grid.PerformAction(UltraGridAction.ToggleDropdown, false, false);
            }
        }

        public static void select_row(UltraGrid grid, UltraGridRow row)
        {
            grid.PerformAction(UltraGridAction.ExitEditMode, false, false);

            // A null row, or a row that is already active, skips the activation, but edit mode is
            // still left and entered again.
            if (grid.ActiveRow != row && row != null)
            {
                row.Activate();
                row.Selected = true;
            }

            grid.PerformAction(UltraGridAction.EnterEditMode, false, false);
        }

        /// <summary>
        /// Selects the top-level row at index, as select_row does. An index past the last row
        /// selects the last row and a negative one the first; an empty grid is left as it is.
        /// </summary>
        public static void select_row_from_index(UltraGrid grid, int index)
        {
            if (grid == null || grid.Rows.Count == 0)
                return;

            if (index < 0) index = 0;
            // For a grid with 3 rows, index 7 becomes 2 and index -1 becomes 0 before select_row
            // runs.
            if (index > grid.Rows.Count - 1) index = grid.Rows.Count - 1;

            select_row(grid, grid.Rows[index]);
        }

        /// <summary>
        /// Selects the top-level row whose "id" column holds id, as select_row does. Nothing
        /// changes when no row has that id or the band has no id column.
        /// </summary>
        public static void select_row_from_id(UltraGrid grid, long? id)
        {
            if (grid == null || id == null)
                return;

            // grid.Rows holds only the top-level rows, so child-band rows never match here. The
            // first matching row wins and any later row with the same id is ignored.
            foreach (UltraGridRow row in grid.Rows)
            {
                if (row_has_id(row, id.Value))
                {
                    select_row(grid, row);
                    return;
                }
            }
        }

        /// <summary>
        /// Same as select_row_from_id, but looks through the rows of every band, so a child row can
        /// be found; its parent rows are expanded so it shows.
        /// </summary>
        public static void select_row_from_id_MultiBands(UltraGrid grid, long? id)
        {
            if (grid == null || id == null)
                return;

            // Rows are checked in the enumerator's order, and the first match ends the search.
            foreach (UltraGridRow row in grid.Rows.GetRowEnumerator(GridRowType.DataRow, null, null))
            {
                if (row_has_id(row, id.Value))
                {
                    // Each ancestor up to the top-level row is expanded, so the row is visible
                    // when select_row activates it.
                    for (UltraGridRow parent = row.ParentRow; parent != null; parent = parent.ParentRow)
                        parent.Expanded = true;
                    select_row(grid, row);
                    return;
                }
            }
        }

        private static bool row_has_id(UltraGridRow row, long id)
        {
            // A band without an "id" column, or a null or DBNull value, never matches.
            if (row == null || row.Band == null || !row.Band.Columns.Exists("id"))
                return false;

            object value = row.Cells["id"].Value;
            if (value == null || value == DBNull.Value)
                return false;

            long row_id;
            // The value is compared through its text, so an int 42, a long 42 or the string "42"
            // all match id 42. A decimal 42.5 or the text "A42" fails to parse and gives false.
            return long.TryParse(Convert.ToString(value), out row_id) && row_id == id;
        }
    }
}
