/*
 * Handles the mouse, keyboard, drag-and-drop, tooltip and column chooser events of the GridLines
 * grid that holds the form's lines. Button-cell clicks resolve the clicked row to
 * CurrentWo_TmpLine, an entry looked up by Id in WorkOrdersContext.OPGLIN_TMP, and then delete it
 * or open one of its text dialogs. A click in the empty area below the rows either reuses a
 * still-blank last line or appends a new one. Dragging selected rows moves them, renumbers every
 * line's LinieNr from its grid position and saves the context. GridLines_KeyDown swallows each key
 * by default, lets only some keys reach the editor, and refreshes Product_assistant for keys that
 * no case claims.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Landaro.Functions;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{    
    public partial class Work_order_2024 : Form    
    {
        #region Grid events and funcs

        #region Result display buttons

        /// <summary>
        /// Handles clicks on the button columns of a line. It first calls RemoveTmpLine(true), then
        /// selects and activates the clicked row and, if no current line is held, loads
        /// CurrentWo_TmpLine from the row's Id cell. The column key then picks the action. Only the
        /// delete button needs CurrentWo_TmpLine to be non-null; the three dialog buttons are
        /// called without that check here.
        /// </summary>
        private void GridLines_ClickCellButton(object sender, CellEventArgs e)
        {
			// A negative index means the cell does not belong to a data row, so the click is
			// ignored.
			if (e.Cell.Row.Index >= 0)
			{
				RemoveTmpLine(true);

				if (e.Cell.Row.Index >= 0)
				{
					// Selecting and activating the row makes it GridLines.ActiveRow, which the Id
					// lookup just below reads.
					GridLines.Rows[e.Cell.Row.Index].Selected = true;
					GridLines.Rows[e.Cell.Row.Index].Activated = true;

					if (CurrentWo_TmpLine == null)
					{
						// A missing or non-numeric Id leaves wo_line_id at 0, and 0 or a negative
						// value skips the lookup, so CurrentWo_TmpLine stays null.
						int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Id"].Value), out int wo_line_id);
						if (wo_line_id > 0)
						{
							// FirstOrDefault gives null when no entry has this Id; the delete
							// branch then does nothing.
							CurrentWo_TmpLine = WorkOrdersContext.OPGLIN_TMP.FirstOrDefault(wo_line => wo_line.Id == wo_line_id);
						}
					}

					if (e.Cell.Column.Key == "DeleteButton") //Delete line button pressed
					{
						if (CurrentWo_TmpLine != null)
						{
							// Deletes by the Id of CurrentWo_TmpLine, which is only reloaded from
							// the clicked row when it was null before this click.
							DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
						}
					}
					else if (e.Cell.Column.Key == "RemarkButton")
					{
						Remark_dialog_popup();
					}
					else if (e.Cell.Column.Key == "DescriptionButton")
					{
						Description_dialog_popup();
					}
					else if (e.Cell.Column.Key == "InternalNoteButton")
					{
						InternalNote_dialog_popup();
					}
				}
			}
        }
        #endregion
        private void GridLines_DoubleClick(object sender, EventArgs e)
        {

        }

        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Clears below_lines_clicked, the flag that AddRowOnMouseClick sets when a click lands
            // below the rows.
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Only on an empty grid does a row double click insert the first line; with rows
            // present it just clears the flag.
            below_lines_clicked = false;

            if (this.GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                // Edit mode is left before the Enter keystroke is sent, so the queued Enter
                // reaches whichever control has focus after this handler returns, and is not typed
                // into an open cell editor.
                GridLines.PerformAction(UltraGridAction.ExitEditMode);
                System.Windows.Forms.SendKeys.Send("{ENTER}");
            }
        }

        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UltraGridUIElement uiElement = (sender as UltraGrid)?.DisplayLayout.UIElement;

            if (uiElement == null)
            {
                return;
            }

            UIElement elementAtPoint = uiElement.ElementFromPoint(e.Location);

        }

        private void GridLines_MouseClick(object sender, MouseEventArgs e)
        {
            // The as-cast yields null when the sender is not an UltraGrid, and the method then
            // returns without acting.
            UltraGridUIElement uiElement = (sender as UltraGrid)?.DisplayLayout.UIElement;

            if (uiElement == null)
            {
                return;
            }

            // e.Location of a MouseClick is already in the grid's client coordinates, so it can be
            // passed to ElementFromPoint as it is.
            UIElement elementAtPoint = uiElement.ElementFromPoint(e.Location);

            // Every single click goes through AddRowOnMouseClick, which decides from the element
            // type whether anything is inserted.
            AddRowOnMouseClick(elementAtPoint);

        }

        /// <summary>
        /// Sets below_lines_clicked from the type of the element under the click and, when it is
        /// set, makes sure a blank line waits at the end of the grid. Scroll bar parts and every
        /// other element clear the flag; only a RowColRegionIntersectionUIElement sets it. The flag
        /// is a form field, so its value also remains for other code after this call.
        /// </summary>
        private void AddRowOnMouseClick(UIElement elementAtPoint)
        {
            elementAtPoint.GetType();
            // The tests use exact type equality, so an element of a subclass of these types falls
            // through to the last else and clears the flag.
            if (elementAtPoint.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement)) ||
                elementAtPoint.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)) ||
                elementAtPoint.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement)) ||
                elementAtPoint.GetType().Equals(typeof(Infragistics.Win.UltraWinGrid.GridScrollbarIntersectionUIElement)))
            {
                //Clicked within scroll bar area element
                below_lines_clicked = false;
            }
            else if (elementAtPoint.GetType().Equals(typeof(RowColRegionIntersectionUIElement)))
            {
                //Clicked below grid rows	
                below_lines_clicked = true;
            }
            else
            {
                //do nothing
                below_lines_clicked = false;
            }

            if (below_lines_clicked)
            {
                UltraGridRow ug = null;

                // With rows present, the last row decides whether a new line is needed; with no
                // rows, the else branch inserts the first line directly.
                if (this.GridLines.Rows.Count > 0)
                {
                    // The last row is taken by position, Rows.Count - 1, so only the bottom line
                    // is checked, never a blank line higher up.
                    ug = this.GridLines.Rows[this.GridLines.Rows.Count - 1];

                    // Unparseable cells give 0, so a last row with an empty Id counts as an
                    // unsaved line.
                    int.TryParse(Convert.ToString(ug.Cells["Id"].Value), out int line_id);
                    int.TryParse(Convert.ToString(ug.Cells["LinieType"].Value), out int line_type);
                    string line_VareNr = Convert.ToString(ug.Cells["VareNr"].Value);
                    // The last row is reused instead of adding another when its Id is 0 or it is a
                    // product line (opglin_typer.linie_vare) with both VareNr and Betegnelse
                    // empty. Example: Id 57, product type, VareNr "" and Betegnelse "" is reused;
                    // Id 57 with VareNr "A1" makes a new line.
                    string line_Betegnelse = Convert.ToString(ug.Cells["Betegnelse"].Value);

                    // check if line should be inserted //
                    if (line_id == 0 ||
                        ((line_type == (short)opglin_typer.linie_vare &&
                            (string.IsNullOrEmpty(line_VareNr) &&
                            string.IsNullOrEmpty(line_Betegnelse)))))
                    {
                        // A row that is already active is left alone, so clicking below the rows
                        // again does not move the caret out of its cell.
                        if (!ug.IsActiveRow)
                        {
                            // select row //
                            ug.Selected = true;
                            ug.Activated = true;

                            // Focus goes to the LeveringsDato cell of the reused row.
                            Landaro.Utilities.GridFunction.select_cell(GridLines, ug.Cells["LeveringsDato"], false);
                        }
                    }
                    else
                    {
                        // RemoveTmpLine is called with no argument before InsertNewLine, so any
                        // temporary line is dealt with before a new one is added.
                        RemoveTmpLine();
                        InsertNewLine();
                    }
                }
                else
                {
                    InsertNewLine();
                }
            }
        }

        #region Row drag n drop

        /// <summary>
        /// Method to respond the drag over event
        /// and scroll the grid up or down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridLines_DragOver(object sender, DragEventArgs e)
        {
            // The Move effect is set for every drag over the grid, whatever the data; DragDrop
            // below is where data that is not a row selection gets ignored.
            e.Effect = DragDropEffects.Move;  //Set the drag effect to allow movement of the row

            UltraGrid grid = sender as UltraGrid;  //Get a hold of the Ultragrid

            // e.X and e.Y are screen coordinates, so they are converted to the grid's client
            // coordinates before the edge test.
            Point relativePoint = grid.PointToClient(new Point(e.X, e.Y));  //Get the relative position of the Ultragrid tothe mouse pointer

            // DragOver keeps firing while the pointer hovers, so each event inside a 20-pixel band
            // scrolls one more line. Example: with a grid height of 300, Y = 285 is above 280 and
            // scrolls down, Y = 10 scrolls up, and Y = 150 does not scroll.
            if (relativePoint.Y < 20)  //Begin scrolling when within 20 pixels of the top of the grid
            {
                this.GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp); //Scroll the grid one line up
            }
            else if (relativePoint.Y > (grid.Height - 20))
            {
                this.GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown); //Scroll the grid one line down
            }
        }

        /// <summary>
        /// Method to move the selected rows
        /// to the desired location
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridLines_DragDrop(object sender, DragEventArgs e)
        {

            int destinationIndex;

            // The element under the drop point is resolved with GetContext(..., true) to the row
            // that contains it; a drop on a header or on empty space gives null and nothing moves.
            UltraGridRow destinationRow = ((UIElement)GridLines.DisplayLayout.UIElement).
                ElementFromPoint(GridLines.PointToClient(new Point(e.X, e.Y))).
                GetContext(typeof(UltraGridRow), true) as UltraGridRow; //Get a hold of the row we are going to move the selected rows to

            // Only data carrying a SelectedRowsCollection, as started by GridLines_SelectionDrag,
            // is accepted.
            if (destinationRow != null && e.Data.GetDataPresent(typeof(SelectedRowsCollection)))
            {
                // The target index is read once, before any move, and every selected row is moved
                // to that same index.
                destinationIndex = destinationRow.Index; //Get the index of the row that selected rows will move to			

                //Move each seleced row to the dropped row location
                foreach (UltraGridRow row in (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection)))
                {
                    GridLines.Rows.Move(row, destinationIndex); //Move the rows in a collection so that they stay in order when moved		               
                    //Reorder the line index			        

                    foreach (UltraGridRow grid_row in GridLines.Rows)
                    {
                        // After each move, every grid row's Id is matched in CurrentWo_TmpLines
                        // and its LinieNr is set to the row's current zero-based index. Example:
                        // moving the row at index 3 to index 0 gives it LinieNr 0, and the rows
                        // that were at 0 to 2 get 1 to 3.
                        int.TryParse(Convert.ToString(grid_row.Cells["id"].Value), out int line_id);

                        // LinieNr is a short, so the row index is cast to short.
                        CurrentWo_TmpLines
                            .Where(l_id => l_id.Id == line_id)
                            .FirstOrDefault().LinieNr = (short)grid_row.Index;
                    }

                    // The save and refresh run inside the loop, once after each moved row, so the
                    // stored numbering follows every single move.
                    SaveWorkOrderContext();
                    GridLines.Refresh();
                }
            }
        }

        /// <summary>
        /// Begins dragging the selected rows only when the active row has a nonzero id, so a line
        /// with no saved Id cannot be dragged. DoDragDrop returns when the drag ends, so
        /// GridLines_DragDrop runs during this call.
        /// </summary>
        private void GridLines_SelectionDrag(object sender, CancelEventArgs e)
        {
			int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["id"].Value), out int line_id);

			if (line_id != 0)
			{
				GridLines.DoDragDrop(GridLines.Selected.Rows, DragDropEffects.Move);
			}
		}

		#endregion

		#endregion

		#region Events

		/// <summary>
		/// Keydown events for grids
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void GridLines_KeyDown(object sender, KeyEventArgs e)
        {
            // form_var collects diagnostic text that helpers receive by ref; it is only read again
            // in the catch block, where it goes into the error log.
            string form_var = "";
            // Set by cases that do not claim the key; after the switch it decides whether
            // Product_assistant is refreshed.
            bool update_product_assistant = false;
 
            try
            {                
                // Each key starts as handled; a case sets Handled to false only where the editor
                // or grid must process the key itself. The default case leaves it true.
                e.Handled = true;

                switch (e.KeyCode)
                {                    
                    case Keys.Back:
                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else if (this.GridLines.ActiveCell == null)
                        {
                            //do nothing
                        }
                        else
                        {
                            // Counts the leading spaces; for "  ab" this is 4 - 2 = 2, so a caret
                            // at 2 sits right after them.
                            int before_space_count = this.GridLines.ActiveCell.Text.Length - this.GridLines.ActiveCell.Text.TrimStart(' ').Length;
                            bool proceed_backspace = false;
                            // Backspace at the start of the text, or just after the leading
                            // spaces, with nothing selected, is kept handled and does nothing, so
                            // it cannot reach into the previous cell. Anywhere else, Handled is
                            // reset and the editor deletes as normal.
                            if (this.GridLines.ActiveCell.SelLength == 0 &&
                                (this.GridLines.ActiveCell.SelStart == 0 ||
                                this.GridLines.ActiveCell.SelStart == before_space_count))
                            {
                                proceed_backspace = true;
                            }

                            if (proceed_backspace)
                            {
                                // proceed                                                                	
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }                        
                        break;

                    // Left with no active cell focuses LeveringsDato; in a drop-down list cell it
                    // always moves to the previous cell; in a text cell the selection and caret
                    // decide.
                    case Keys.Left:

                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else if (this.GridLines.ActiveCell == null)
                        {
                            Landaro.Utilities.GridFunction.select_cell(GridLines, this.GridLines.ActiveRow.Cells["LeveringsDato"], false);
                        }
                        else if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
                        {
                            Line_next_cell(move_to_cell_direction.prvious, ref form_var);
                        }
                        else
                        {
                            int before_space_count = this.GridLines.ActiveCell.Text.Length - this.GridLines.ActiveCell.Text.TrimStart(' ').Length;
                            bool select_all = false;
                            // select_all holds only when the whole non-empty text is selected; an
                            // empty cell never counts as fully selected.
                            if (this.GridLines.ActiveCell.SelLength == this.GridLines.ActiveCell.Text.Length &&
                                !string.IsNullOrEmpty(this.GridLines.ActiveCell.Text))
                            {
                                select_all = true;
                            }

                            bool add_cell_pos_for_start = false;
                            // At position 0, or just after the leading spaces, Left leaves the
                            // cell. Example: in " ab" a caret at 1 moves to the previous cell.
                            if (this.GridLines.ActiveCell.SelStart == 0 ||
                                this.GridLines.ActiveCell.SelStart == before_space_count)
                            {
                                add_cell_pos_for_start = true;
                            }

                            // A full selection is collapsed to the start instead of leaving the
                            // cell, so it takes a second Left to move on.
                            if (select_all)
                            {
                                this.GridLines.ActiveCell.SelStart = 0;
                                this.GridLines.ActiveCell.SelLength = 0;
                            }
                            else if (add_cell_pos_for_start)
                            {
                                Line_next_cell(move_to_cell_direction.prvious, ref form_var);
                            }
                            else
                            {
                                // In the middle of the text the caret is moved one place left by
                                // code while the key stays handled, instead of letting the editor
                                // move it.
                                this.GridLines.ActiveCell.SelStart = this.GridLines.ActiveCell.SelStart - 1;
                            }
                        }                        
                        break;

                    case Keys.Right:

                        // Right mirrors Left, except that in the middle of the text Handled is
                        // reset so the editor moves the caret itself.
                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else if (this.GridLines.ActiveCell == null)
                        {
                            Landaro.Utilities.GridFunction.select_cell(GridLines, this.GridLines.ActiveRow.Cells["LeveringsDato"], false);
                        }
                        else if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
                        {
                            Line_next_cell(move_to_cell_direction.next, ref form_var);
                        }
                        else
                        {
                            int before_space_count = this.GridLines.ActiveCell.Text.Length - this.GridLines.ActiveCell.Text.TrimStart(' ').Length;
                            // Trailing-space count. The end test compares SelStart with the text
                            // length minus this count, so for "abc  " it is 2, and a caret at
                            // position 3, just before the trailing spaces, also counts as the end.
                            int after_space_count = this.GridLines.ActiveCell.Text.Length - this.GridLines.ActiveCell.Text.TrimEnd(' ').Length;
                            bool select_all = false;
                            if (this.GridLines.ActiveCell.SelLength == this.GridLines.ActiveCell.Text.Length &&
                                !string.IsNullOrEmpty(this.GridLines.ActiveCell.Text))
                            {
                                select_all = true;
                            }

                            bool add_cell_pos_for_last_pos = false;
                            if (this.GridLines.ActiveCell.SelStart == this.GridLines.ActiveCell.Text.Length ||
                                this.GridLines.ActiveCell.SelStart == this.GridLines.ActiveCell.Text.Length - after_space_count)
                            {
                                add_cell_pos_for_last_pos = true;
                            }

                            if (select_all)
                            {
                                // A full selection is collapsed to the end instead of moving on to
                                // the next cell.
                                this.GridLines.ActiveCell.SelStart = this.GridLines.ActiveCell.Text.Length;
                            }
                            else if (add_cell_pos_for_last_pos)
                            {
                                Line_next_cell(move_to_cell_direction.next, ref form_var);
                            }
                            else
                            {
                                e.Handled = false;
                            }
                        }                        
                        break;

                    // Tab always moves between cells when a cell is active. The Shift test
                    // compares Modifiers exactly, so Ctrl+Shift+Tab moves forward like plain Tab.
                    case Keys.Tab:

                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else
                        {
                            if (this.GridLines.ActiveCell == null)
                            {
                                //do nothing
                            }
                            else if (e.Modifiers == System.Windows.Forms.Keys.Shift)
                            {
                                Line_next_cell(move_to_cell_direction.prvious, ref form_var);
                            }
                            else
                            {
                                Line_next_cell(move_to_cell_direction.next, ref form_var);                                
                            }
                        }
                        break;

                    // Return moves like Tab: previous cell with Shift alone, next cell otherwise,
                    // and nothing when no cell is active.
                    case Keys.Return:

                        if (this.GridLines.ActiveRow == null && this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else
                        {
                            if (this.GridLines.ActiveCell == null)
                            {
                                //do nothing
                            }
                            else
                            {
                                if (e.Modifiers == System.Windows.Forms.Keys.Shift) 
                                {
                                    Line_next_cell(move_to_cell_direction.prvious, ref form_var);
                                }                                
                                else
                                {
                                    Line_next_cell(move_to_cell_direction.next, ref form_var);
                                }
                            }
                        }
                        break;

                    // In a drop-down cell with its list open, Handled is reset so the open list
                    // takes the arrow; otherwise the key code goes to UpdateLine along with
                    // form_var.
                    case Keys.Down:

                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else
                        {
                            if (this.GridLines.ActiveCell == null)
                            {
                                //do nothing
                            }
                            else
                            {
                                if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList ||
                                     this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown)
                                {
                                    if (this.GridLines.ActiveCell.DroppedDown)
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        UpdateLine(e.KeyCode, ref form_var, null);
                                    }
                                }
                                else
                                {
                                    UpdateLine(e.KeyCode, ref form_var, null);
                                }
                            }
                        }
                        break;

                    // Up follows the same rules as Down: an open list keeps the key, otherwise
                    // UpdateLine receives it.
                    case Keys.Up:

                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else
                        {
                            if (this.GridLines.ActiveCell == null)
                            {
                                //do nothing
                            }
                            else
                            {
                                if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList ||
                                     this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown)
                                {
                                    if (this.GridLines.ActiveCell.DroppedDown)
                                    {
                                        e.Handled = false;
                                    }
                                    else
                                    {
                                        UpdateLine(e.KeyCode, ref form_var, null);
                                    }
                                }
                                else
                                {
                                    UpdateLine(e.KeyCode, ref form_var, null);
                                }
                            }
                        }
                        break;

                    // F3 goes to UpdateLine whenever a row is active, with no check of the active
                    // cell.
                    case Keys.F3:

                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else
                        {
                            UpdateLine(e.KeyCode, ref form_var, null);
                        }
                        break;

                    // Escape, like F3, is passed to UpdateLine whenever a row is active.
                    case Keys.Escape:

                        if (this.GridLines.ActiveRow == null)
                        {
                            update_product_assistant = true;
                        }
                        else
                        {
                            UpdateLine(e.KeyCode, ref form_var, null);
                        }
                        break;

                    // Ctrl+N needs exactly the Control modifier; N with any other modifier
                    // combination is treated as typing for the product assistant.
                    case Keys.N:

                        if (e.Modifiers == System.Windows.Forms.Keys.Control)
                        {
                            Open_long_text_dialog(e, ref form_var);
                        }
                        else
                        {
                            update_product_assistant = true;
                        }

                        break;

                    // F5 on an active cell opens the cell's value list unless the current line is
                    // marked as sent to invoice.
                    case Keys.F5: // pop same box //

                        if (this.GridLines.ActiveRow == null)
                        {
                            //do nothing
                        }   
                        else
                        {
                            if (this.GridLines.ActiveCell == null)
                            {
                                //do nothing	
                            }
                            else
                            {
                                // The flag goes through Convert.ToString and bool.TryParse, so a
                                // null or unparseable value counts as false and the value list
                                // opens.
                                bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out bool is_sendt_to_invoice);

                                if (is_sendt_to_invoice)
                                {
                                    // A line sent to invoice only gets a warning box; the value
                                    // list is not opened.
                                    Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                                else
                                {
                                    e.Handled = true;
                                    ShowActiveCellValueList();
                                }
                            }                   
                        }
                        break;

                    case Keys.F:

                        // Ctrl+F needs exactly the Control modifier, like Ctrl+N and Ctrl+K.
                        if (e.Modifiers == System.Windows.Forms.Keys.Control)
                        {
                            Open_fixed_text_dialog(e, ref form_var);
                        }
                        else
                        {
                            update_product_assistant = true;
                        }

                        break;

                    case Keys.K:

                        if (e.Modifiers == System.Windows.Forms.Keys.Control)
                        {
                            Open_change_cost_dialog(e, ref form_var);
                        }
                        else
                        {
                            update_product_assistant = true;
                        }

                        break;

                    // Fires when Shift goes down while Ctrl is held; e.Control is also true with
                    // extra modifiers, unlike the exact Modifiers tests used for N, F and K.
                    case Keys.ShiftKey:

                        if (e.Control) // pop Calculator //
                        {
                            Open_calculator_dialog(e, ref form_var);
                        }
                        else
                        {
                            update_product_assistant = true;
                        }
                        break;

                    case Keys.C: case Keys.V:

                        // Ctrl+C and Ctrl+V have Handled reset so the control can copy and paste.
                        if (e.Control)
                        {
                            e.Handled = false;
                        }
                        else
                        {
                            update_product_assistant = true;
                        }
                        break;

                    case Keys.Delete:

                        // Ctrl+Delete deletes a line only when the active row has index 0 or more,
                        // is not a comment line, has no cell in edit mode, and is the single
                        // selected row.
                        if (e.Modifiers == System.Windows.Forms.Keys.Control)
                        {
                            if (this.GridLines.ActiveRow == null)
                            {
                                //do nothing
                            }
                            else
                            {
                                if (this.GridLines.ActiveRow.Index == -1)
                                {
                                    //do nothing
                                }
                                else
                                {
                                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int line_type);

                                    // Comment lines are never deleted by this shortcut.
                                    if (line_type == (short)opglin_typer.linie_kommentar)
                                    {
                                        // do nothing //
                                    }
                                    else
                                    {
                                        if (this.GridLines.ActiveRow != null)
                                        {
                                            this.GridLines.ActiveRow.Selected = true;
                                            this.GridLines.ActiveRow.Activated = true;
                                        }
                                        else if (this.GridLines.ActiveCell != null)
                                        {
                                            this.GridLines.ActiveCell.Row.Selected = true;
                                            this.GridLines.ActiveCell.Row.Activated = true;
                                        }

                                        // In edit mode Ctrl+Delete is left to the editor, so it
                                        // acts on the text rather than on the line.
                                        if (this.GridLines.ActiveCell != null && this.GridLines.ActiveCell.IsInEditMode)
                                        {
                                            e.Handled = false;
                                        }
                                        else
                                        {
                                            // With no selected row or more than one, only an
                                            // information box is shown.
                                            if (GridLines.ActiveRow != null && this.GridLines.Selected.Rows.Count == 1)
                                            {
                                                e.Handled = true;
                                                // The line deleted is CurrentWo_TmpLine, not an Id
                                                // read from the active row here.
                                                DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
                                            }
                                            else
                                            {
                                                Landaro.Utilities.LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.erp-vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Plain Delete is passed on only while the active cell is in edit
                            // mode; otherwise it stays handled and does nothing.
                            if (this.GridLines.ActiveCell == null)
                            {
                                // do nothing
                            }
                            else
                            {
                                if (this.GridLines.ActiveCell.IsInEditMode)
                                {
                                    e.Handled = false;
                                }
                            }                            
                        }
                        break;

					// Ctrl+J in the VareNr cell opens the product catalogue for the typed number.
					// The row must have no pending changes, be a product line, and hold a current
					// line with Id above 0; the value must be non-empty and the static products
					// loaded. Ctrl+J in any other column does nothing and does not refresh the
					// assistant.
					case Keys.J:

						if (e.Modifiers == System.Windows.Forms.Keys.Control)
						{							
							if (this._current_cell.Column.Key == "VareNr")
							{
								// DataChanged true means unsaved edits, which get an information
								// box instead of the jump.
								if (GridLines.ActiveRow.DataChanged == false)
								{
                                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out int line_type);

                                    if (line_type == (short)opglin_typer.linie_vare) // help only for product lines				
                                    {

										if (CurrentWo_TmpLine != null)
										{
											if (CurrentWo_TmpLine.Id > 0)
											{												
												var product_catalogue_init_vnr = _current_cell.Value.ToString();
												if (product_catalogue_init_vnr != "")
												{
													if (Landaro.Utilities.ProductTools.is_static_product_loaeded())
													{
														JumpToForm.ProductCatalogue(0, active_status.NoAction, product_catalogue_init_vnr, true);
													}
												}
											}
										}										
									}
									else
									{
										Landaro.Utilities.LandaroMessageBox.Show("Kun linjetype vare, kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
									}
								}
								else
								{
									Landaro.Utilities.LandaroMessageBox.Show("Linje skal være gemt, før man kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
							}
						}
						else
						{
							update_product_assistant = true;
						}
						break;

					default:
                        update_product_assistant = true;
                        break;
                }

                // Keys no case claimed refresh Product_assistant, but only in the VareNr cell,
                // with the auto-complete sales setting on and TabEnterReturn_pressed false.
                // Example: a letter typed in VareNr reaches the default case and triggers
                // TextChanged.
                if (update_product_assistant && this._current_cell != null)
                {
                    if (this._current_cell.Column.Key == "VareNr" &&
                        Landaro.Parameters.sales_settings.sales_product_lines_auto_complete)
                    {
                        if (this.TabEnterReturn_pressed == false)
                        {
                            this.Product_assistant.TextChanged();
                        }
                    }
                }                
            }
            catch (Exception ex)
            {
                // Each piece of the detail is built in its own try, since ActiveCell may be null
                // or disposed; every inner catch falls back to shorter text so the logging step
                // itself runs.
                string detailed_message = "";
                
                try
                {
                    form_var = form_var + "GridLines.ActiveCell.StyleResolved: " + GridLines.ActiveCell.StyleResolved.ToString() + Environment.NewLine +
                        "GridLines.ActiveCell.DroppedDown: " + GridLines.ActiveCell.DroppedDown.ToString() + Environment.NewLine;
                }
                catch
                {
                    form_var += "GridLines.ActiveCell.StyleResolved OR GridLines.ActiveCell.DroppedDown";
                }

                try
                {
                    detailed_message = "e.KeyCode: " + e.KeyCode.ToString() + Environment.NewLine +
                        "this.GridLines.ActiveCell.Column.Key: " + GridLines.ActiveCell.Column.Key + Environment.NewLine +
                        "message: " + form_var + Environment.NewLine;
                }
                catch
                {
                  detailed_message = form_var + Environment.NewLine;
                }

                // The timestamp has "/", spaces and ":" replaced or removed, which leaves a string
                // made only of characters allowed in a file name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs GridLines_KeyDown (#FULL)", ex, Get_error_detail(detailed_message));
            }
        }


        /// <summary>
        /// Hides any tooltip first, then shows one only for a cell in one of the four button
        /// columns, after a 5000 ms InitialDelay. currentCell and infoRow are form fields
        /// overwritten on each entry; every other element leaves the tooltip hidden.
        /// </summary>
        private void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
            // GetAncestor finds the cell that contains the hovered element, so hovering the button
            // inside a cell still counts as that cell.
            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));
                if (currentCell != null && currentCell.Column.Key == "DeleteButton")
                {
                    infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                    ToolTipManager.InitialDelay = 5000;
                    ToolTipManager.SetUltraToolTip(this.GridLines, infoRow);
                    ToolTipManager.ShowToolTip(GridLines);
                }
                else if (currentCell != null && currentCell.Column.Key == "RemarkButton")
                {
                    infoRow = new UltraToolTipInfo("Bemærkning", ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                    ToolTipManager.InitialDelay = 5000;
                    ToolTipManager.SetUltraToolTip(this.GridLines, infoRow);
                    ToolTipManager.ShowToolTip(GridLines);
                }
                else if (currentCell != null && currentCell.Column.Key == "DescriptionButton")
                {
                    infoRow = new UltraToolTipInfo("Beskrivelse", ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                    ToolTipManager.InitialDelay = 5000;
                    ToolTipManager.SetUltraToolTip(this.GridLines, infoRow);
                    ToolTipManager.ShowToolTip(GridLines);
                }
                else if (currentCell != null && currentCell.Column.Key == "InternalNoteButton")
                {
                    infoRow = new UltraToolTipInfo("Intern note", ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                    ToolTipManager.InitialDelay = 5000;
                    ToolTipManager.SetUltraToolTip(this.GridLines, infoRow);
                    ToolTipManager.ShowToolTip(GridLines);
                }
                else
                {                    
                    ToolTipManager.HideToolTip();
                }
            }
            else
            {
                ToolTipManager.HideToolTip();
            }
        }

        private void GridLines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Leaving any element hides the tooltip, so it never stays up after the pointer moves
            // off a button cell.
            ToolTipManager.HideToolTip();
        }

        #endregion

        #region Grid columnchooser

        private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // The handler is removed before it is added, so if the same dialog instance is shown
            // again it still holds only one FormClosing handler; removing a handler that is not
            // attached does nothing.
            e.Dialog.FormClosing -= LineDialog_FormClosing;

            // Passes the grid, its current and default display settings, the form name, a 300 by
            // 100 size, false, and the dialog title to the shared column chooser helper.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, GridLines, this.Name, e, df_grid_display_lines, new Size(300, 100), false, "Arbejdsordre linjer");

            e.Dialog.FormClosing += new FormClosingEventHandler(LineDialog_FormClosing);
        }

        private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the chooser rebuilds the grid layout, so column changes made in the dialog
            // are applied at once.
            GridLinesInitializeLayout();
        }

        #endregion
    }
}
