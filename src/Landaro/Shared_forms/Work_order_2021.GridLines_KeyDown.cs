/*
 * Routes keyboard and mouse events for the GridLines grid, an Infragistics UltraGrid.
 * GridLines_KeyDown marks every key as handled first, then either gives it back to the grid or
 * cell editor, moves the caret itself, or sends it to Line_next_cell, Update_line or a dialog
 * opener. Helpers report problems by appending to a message string passed by ref, and the catch
 * block adds that string to the error log. Line_next_cell checks or fills in the active cell's
 * value for its column before moving, and refuses edits on lines already sent to invoice. The
 * mouse handlers show a shortcut tooltip over the delete-button column, and the column-chooser
 * handlers reapply the grid layout when the chooser dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using Landaro.Utilities;
using Landaro.Functions;




namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {

        #region GridLines

        /// <summary>
        /// Central key router for GridLines. Most cases carry a when-guard, so a key such as Left,
        /// Tab or Escape with no active row skips its case and lands in the default branch instead.
        /// Each key is swallowed (Handled stays true), handed back to the grid by setting Handled
        /// to false, or handled here by moving the caret or calling a helper. Any exception is
        /// logged and not rethrown, so a failed keystroke does not stop the form.
        /// </summary>
        private void GridLines_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Diagnostic text. Line_next_cell, Update_line and the dialog openers get it by ref
            // and may append to it, and the catch block includes it in the log entry.
            string message = "";


            try
            {
                // The key is consumed by default, so the grid does not run its own navigation.
                // Cases that want the grid or cell editor to act reset this to false. Keys that
                // reach the default branch stay marked as handled.
                e.Handled = true;

                switch (e.KeyCode)
                {
                    // At the very start of the text (position 0 or just after leading spaces),
                    // with nothing selected, Backspace is swallowed; anywhere else it is passed on
                    // so the editor deletes a character or the selection.
                    case System.Windows.Forms.Keys.Back when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                        {
                            // Counts the leading spaces. For example, "  ab" gives 4 - 2 = 2, so a
                            // caret at index 2 still counts as the start of the text.
                            int beginning_space = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimStart(' ').Length;
                            bool allow_back = false;
                            if (GridLines.ActiveCell.SelLength == 0 && (GridLines.ActiveCell.SelStart == 0 || GridLines.ActiveCell.SelStart == beginning_space))
                                allow_back = true;

                            if (allow_back == false)
                                e.Handled = false;
                        }
                        break;
                    // Left and Right move the caret inside text cells and leave the cell only at
                    // the edge of the text, so one pair of keys serves both caret movement and
                    // cell navigation.
                    case System.Windows.Forms.Keys.Left when GridLines.ActiveRow != null:
                    case System.Windows.Forms.Keys.Right when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null)
                        {
                            if (this.GridLines.ActiveCell == null)
                            {
                                // With a row active but no cell, an arrow key starts on the row's
                                // LeveringsDato cell through GridFunction.select_cell.
                                GridFunction.select_cell(this.GridLines, GridLines.ActiveRow.Cells["LeveringsDato"], false);
                            }
                            else
                            {
                                // Drop-down list cells send Left and Right straight to
                                // Line_next_cell, which checks the value and then moves to the
                                // previous or next cell.
                                if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList)
                                {
                                    switch (e.KeyCode)
                                    {
                                        case (System.Windows.Forms.Keys.Left):
                                            Line_next_cell(move_to_cell_direction.Previous, ref message);
                                            break;

                                        case (System.Windows.Forms.Keys.Right):
                                            Line_next_cell(move_to_cell_direction.Next, ref message);
                                            break;

                                        default:
                                            e.Handled = false;
                                            break;
                                    }
                                }
                                else
                                {
                                    // The leading and trailing space counts let a caret that sits
                                    // in padding count as being at the start or end. For example,
                                    // "  ab  " has beginning_space 2 and end_space 2.
                                    int beginning_space = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimStart(' ').Length;
                                    int end_space = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimEnd(' ').Length;
                                    bool has_all_text_selected = false;

                                    // Full selection counts only for non-empty text. With empty
                                    // text, SelLength 0 equals Length 0, so an empty cell goes to
                                    // the caret tests instead, where SelStart 0 is both the start
                                    // and the end.
                                    if (GridLines.ActiveCell.SelLength == GridLines.ActiveCell.Text.Length && string.IsNullOrEmpty(GridLines.ActiveCell.Text) == false)
                                        has_all_text_selected = true;


                                    bool cusor_at_start_of_text = false;
                                    if (GridLines.ActiveCell.SelStart == 0 || GridLines.ActiveCell.SelStart == beginning_space)
                                        cusor_at_start_of_text = true;

                                    bool cusor_at_end_of_text = false;
                                    // The end test also matches the index where the trailing
                                    // spaces begin; e.g. "ab  " gives end_space 2, so a caret at
                                    // position 2 also counts as the end.
                                    if (GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length || GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length - end_space)
                                        cusor_at_end_of_text = true;


                                    switch (e.KeyCode)
                                    {
                                        case (System.Windows.Forms.Keys.Left):
                                            // With the whole text selected, Left collapses the
                                            // selection to a caret at index 0 and stays in the
                                            // cell instead of leaving it.
                                            if (has_all_text_selected == true)
                                            {
                                                GridLines.ActiveCell.SelStart = 0;
                                                GridLines.ActiveCell.SelLength = 0;
                                                break;
                                            }

                                            // At the start of the text, including just after
                                            // leading spaces, Left leaves the cell backwards
                                            // through Line_next_cell.
                                            if (cusor_at_start_of_text == true)
                                            {
                                                Line_next_cell(move_to_cell_direction.Previous, ref message);
                                                break;
                                            }

                                            // The key is still marked as handled, so the editor
                                            // will not move the caret, and it is stepped back one
                                            // place here. SelStart is at least 1 in this path,
                                            // because position 0 was caught by the start test
                                            // above.
                                            GridLines.ActiveCell.SelStart = GridLines.ActiveCell.SelStart - 1;
                                            break;

                                        case (System.Windows.Forms.Keys.Right):
                                            if (has_all_text_selected == true)
                                            {
                                                // With the whole text selected, Right moves the
                                                // caret to the end of the text and stays in the
                                                // cell.
                                                GridLines.ActiveCell.SelStart = GridLines.ActiveCell.Text.Length;
                                                break;
                                            }

                                            // At the end of the text, or where the trailing spaces
                                            // begin, Right moves on to the next cell.
                                            if (cusor_at_end_of_text == true)
                                            {
                                                Line_next_cell(move_to_cell_direction.Next, ref message);
                                                break;
                                            }
                                            // Anywhere else in the text, the editor gets Right
                                            // back and moves the caret itself. Left, by contrast,
                                            // is moved by hand above.
                                            e.Handled = false;
                                            break;

                                        default:
                                            e.Handled = false;
                                            break;
                                    }
                                }
                            }
                        }
                        break;
                    // Tab never reaches the grid's own tab handling. Cell moves go through
                    // Line_next_cell, so the value is checked first. With no active cell, Tab is
                    // swallowed and does nothing.
                    case System.Windows.Forms.Keys.Tab when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null)
                        {
                            if (this.GridLines.ActiveCell != null)
                            {
                                // Modifiers must equal Shift exactly. So Shift+Tab goes back,
                                // while plain Tab or Ctrl+Shift+Tab go forward.
                                if (e.Modifiers == Keys.Shift)
                                {
                                    Line_next_cell(move_to_cell_direction.Previous, ref message);
                                }
                                else
                                {
                                    Line_next_cell(move_to_cell_direction.Next, ref message);
                                }
                            }
                        }
                        break;
                    case System.Windows.Forms.Keys.Return when GridLines.ActiveRow != null || GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null || GridLines.ActiveRow != null)
                        {
                            if (this.GridLines.ActiveCell != null)
                            {
                                // Enter follows the same rule as Tab: Shift alone goes back, and
                                // any other modifier mix goes forward.
                                if (e.Modifiers == Keys.Shift)
                                {
                                    Line_next_cell(move_to_cell_direction.Previous, ref message);
                                }
                                else
                                {
                                    Line_next_cell(move_to_cell_direction.Next, ref message);
                                }
                            }
                        }
                        break;
                    // Down and Up act only when a cell is active. With an active row but no active
                    // cell, they are swallowed.
                    case System.Windows.Forms.Keys.Down when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null)
                        {
                            if (this.GridLines.ActiveCell != null)
                            {
                                //  Hvis der vælges fra dropdown eller editor skal enter/pil_ned/pil_op kun sende event til standard handler
                                if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList ||
                                     this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown)
                                {
                                    // If the drop-down is open, the key goes back to the grid so
                                    // the arrow moves within the open list. Otherwise Update_line
                                    // receives the Down key code.
                                    if (this.GridLines.ActiveCell.DroppedDown == true)
                                    {
                                        e.Handled = false;
                                        break;
                                    }
                                }

                                Update_line(e.KeyCode, ref message);

                            }
                        }
                        break;
                    case System.Windows.Forms.Keys.Up when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null)
                        {
                            if (this.GridLines.ActiveCell != null)
                            {
                                //  Hvis der vælges fra dropdown eller editor skal enter/pil_ned/pil_op kun sende event til standard handler
                                if (this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList ||
                                     this.GridLines.ActiveCell.StyleResolved == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDown)
                                {
                                    // Up mirrors Down: an open drop-down gets the key, and
                                    // otherwise Update_line receives Up.
                                    if (this.GridLines.ActiveCell.DroppedDown == true)
                                    {
                                        e.Handled = false;
                                        break;
                                    }
                                }

                                Update_line(e.KeyCode, ref message);

                            }
                        }
                        break;
                    case System.Windows.Forms.Keys.F3 when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null)
                        {
                            // F3 and Escape go to Update_line with their own key code. With no
                            // active row, their guard fails and they fall to the default branch.
                            Update_line(e.KeyCode, ref message);
                        }
                        break;

                    case System.Windows.Forms.Keys.Escape when GridLines.ActiveRow != null:
                        if (GridLines.ActiveRow != null)
                        {
                            Update_line(e.KeyCode, ref message);
                        }
                        break;
                    // Delete has no when-guard, so it reaches this case whether or not a row is
                    // active.
                    case (System.Windows.Forms.Keys.Delete):
                        // Ctrl+Delete deletes the whole line. First the active row, or failing
                        // that the active cell's row, is selected and activated so that the delete
                        // targets it.
                        if (e.Modifiers == Keys.Control)
                        {
                            if (GridLines.ActiveRow != null)
                            {
                                GridLines.ActiveRow.Selected = true;
                                GridLines.ActiveRow.Activated = true;
                            }
                            else if (GridLines.ActiveCell != null)
                            {
                                GridLines.ActiveCell.Row.Selected = true;
                                GridLines.ActiveCell.Row.Activated = true;
                            }
                            // While a cell is being edited, Ctrl+Delete goes to the editor, so it
                            // acts on the text instead of removing the line.
                            if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                            else if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1)
                            {
                                // Deletion needs exactly one selected row. If other rows were
                                // already selected, selecting the active one pushes the count
                                // above one and the message below is shown instead. The line
                                // passed is CurrentWo_TmpLine.Id, not an id read from the grid
                                // row.
                                e.Handled = true;
                                DeleteLineFunc(true, CurrentWo_TmpLine.Id);
                            }
                            else
                                LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // Plain Delete reaches the editor only in edit mode. Outside edit mode
                            // the key stays handled and nothing is removed.
                            if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode == true)
                                e.Handled = false;
                        }
                        break;

                    // F5 has no when-guard, so it always reaches this case.
                    case (System.Windows.Forms.Keys.F5):
                        if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                        {
                            bool is_sendt;
                            // Convert.ToString turns a null flag into an empty string, which
                            // TryParse reads as false, so a missing flag counts as not sent. For a
                            // line sent to invoice, F5 stays swallowed and the value list does not
                            // open.
                            bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out is_sendt);
                            if (is_sendt)
                                return;

                            e.Handled = true;
                            // Opens the active cell's value list for a line that has not been sent
                            // to invoice.
                            this.ShowActiveCellValueList();
                        }
                        else
                        {
                            LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
                    // Ctrl+N, Ctrl+F and Ctrl+K need Ctrl as the only modifier. Each hands the key
                    // event itself to its dialog opener.
                    case System.Windows.Forms.Keys.N when e.Modifiers == Keys.Control:
                        if (e.Modifiers == Keys.Control)
                        {
                            Open_long_text_dialog(e, ref message);
                        }

                        break;
                    case System.Windows.Forms.Keys.F when e.Modifiers == Keys.Control:
                        if (e.Modifiers == Keys.Control)
                        {
                            Open_fixed_text_dialog(e, ref message);
                        }

                        break;

                    case System.Windows.Forms.Keys.K when e.Modifiers == Keys.Control:
                        if (e.Modifiers == Keys.Control)
                        {
                            Open_change_cost_dialog(e, ref message);
                        }
                        break;
                    // ShiftKey with Control set fires when Shift is pressed while Ctrl is held.
                    // e.Control ignores other modifiers, so Alt may be held as well. This opens
                    // the calculator dialog.
                    case System.Windows.Forms.Keys.ShiftKey when e.Control == true:
                        if (e.Control == true)
                        {
                            Open_calculator_dialog(e, ref message);
                        }
                        break;

                    case System.Windows.Forms.Keys.C when e.Control == true:
                        // Ctrl+C and Ctrl+V are given back to the grid. Because the test is
                        // e.Control rather than Modifiers, combinations such as Ctrl+Shift+C also
                        // get through.
                        if (e.Control == true)
                        {
                            e.Handled = false;
                        }
                        break;
                    case System.Windows.Forms.Keys.V when e.Control == true:

                        if (e.Control == true)
                        {
                            e.Handled = false;
                        }
                        break;

                    // Ctrl+J jumps to the product catalogue for the number in the VareNr cell. The
                    // checks run in order: column, saved row, line type "Vare", a line id above
                    // zero, a non-empty number, and loaded product data. Only the unsaved-row and
                    // wrong-type cases show a message; the others silently do nothing.
                    case System.Windows.Forms.Keys.J when e.Modifiers == Keys.Control:
                        if (e.Modifiers == Keys.Control)
                        {
                            // The column test uses the _current_cell field, not
                            // GridLines.ActiveCell.
                            if (this._current_cell.Column.Key == "VareNr")
                            {
                                if (this.GridLines.ActiveRow.DataChanged == false)
                                {
                                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                    {
                                        if ((this.CurrentWo_TmpLine != null) && (this.CurrentWo_TmpLine.Id > 0))
                                        {
                                            string product_number = this._current_cell.Value.ToString();

                                            if (product_number != "")
                                            {
                                                if (Landaro.Utilities.ProductTools.is_static_product_loaeded())
                                                    JumpToForm.ProductCatalogue(0, active_status.ACTIVE, product_number, true);
                                            }
                                        }
                                    }
                                    else
                                        LandaroMessageBox.Show("Kun linjetype vare, kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                                else
                                    LandaroMessageBox.Show("Linje skal være gemt, før man kan springe til produktkartoteket!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            }
                        }
                        break;
                    default:
                        // Any key without a case lands here, as does a guarded key whose guard
                        // failed. The product assistant is told the text changed only in the
                        // VareNr column, with auto-complete on in the sales settings, and while
                        // TabEnterReturn_pressed is false.
                        if (this._current_cell != null)
                        {
                            if (this._current_cell.Column.Key == "VareNr" && Landaro.Parameters.sales_settings.sales_product_lines_auto_complete == true && TabEnterReturn_pressed == false)
                            {
                                Product_assistant.TextChanged();
                            }
                        }
                        break;

                }

            }
            catch (Exception ex)
            {
                // Each diagnostic step has its own try, because the fault being logged may be a
                // missing active cell, and reading ActiveCell would throw again. The fallbacks
                // keep whatever text was already gathered.
                string message_log = "";
                try
                {
                    message += "GridLines.ActiveCell.StyleResolved: " + GridLines.ActiveCell.StyleResolved.ToString() + Environment.NewLine +
                        "GridLines.ActiveCell.DroppedDown: " + GridLines.ActiveCell.DroppedDown.ToString() + Environment.NewLine;
                }
                catch
                {
                    message += "GridLines.ActiveCell.StyleResolved OR GridLines.ActiveCell.DroppedDown";
                }
                try
                {
                    message_log = "e.KeyCode: " + e.KeyCode.ToString() + Environment.NewLine +
                        "this.GridLines.ActiveCell.Column.Key: " + GridLines.ActiveCell.Column.Key + Environment.NewLine +
                        "message: " + message + Environment.NewLine;
                }
                catch
                {
                    message_log = message + Environment.NewLine;
                }


                // The log name is built from the current local time, with '/' and spaces turned
                // into '_' and ':' removed. Its exact form follows the culture's date format. The
                // error detail wraps message_log through Get_error_detail.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs GridLines_KeyDown (#FULL)", ex, Get_error_detail(message_log));
            }
        }

        /// <summary>
        /// Shows a shortcut tooltip for deleting a line while the mouse is over the DeleteButton
        /// column, and hides it for any other element. The cell found is kept in the currentCell
        /// field.
        /// </summary>
        private void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            this.ToolTipManager.HideToolTip();
            // GetAncestor walks up from the element under the mouse, so parts drawn inside a cell
            // still resolve to their CellUIElement.
            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));
                if ((currentCell != null))
                {
                    if (currentCell.Column.Key == "DeleteButton")
                    {
                        this.infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", Infragistics.Win.ToolTipImage.Info, "Genvej", Infragistics.Win.DefaultableBoolean.True);
                        // InitialDelay is in milliseconds, so 5000 is five seconds.
                        this.ToolTipManager.InitialDelay = 5000;
                        this.ToolTipManager.SetUltraToolTip(this.GridLines, this.infoRow);
                        this.ToolTipManager.ShowToolTip(this.GridLines);

                    }
                    else
                        this.ToolTipManager.HideToolTip();

                }
            }
            else
                this.ToolTipManager.HideToolTip();
        }
        /// <summary>
        /// Leaving any grid element hides the tooltip. MouseEnterElement decides again on the next
        /// element.
        /// </summary>
        private void GridLines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            this.ToolTipManager.HideToolTip();
        }
        /// <summary>
        /// The closing handler is removed before it is added, so repeated chooser displays never
        /// attach it twice. GridColumnChooser gets the current and default column display settings,
        /// the form name, a Size of 300 by 100 and a caption.
        /// </summary>
        private void GridLines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            e.Dialog.FormClosing -= LineDialog_FormClosing;
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, GridLines, this.Name, e, df_grid_display_lines, new Size(300, 100), false, "Arbejdsordre linjer");
            e.Dialog.FormClosing += LineDialog_FormClosing;
        }
        /// <summary>
        /// When the column chooser closes, the grid layout is rebuilt through
        /// GridLinesInitializeLayout.
        /// </summary>
        private void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            GridLinesInitializeLayout();
        }
        /// <summary>
        /// Moves the active cell forward or back after checking its value. Lines sent to invoice
        /// are refused. Numeric columns get default values, LeveringsDato and VareNr must pass
        /// ValidateDataCellInGrid, and Pris and Antal have their own rules. The last column, or
        /// Betegnelse on a text line, hands off to Update_line to change row. Each branch returns
        /// after its move, so earlier checks take precedence over later ones.
        /// </summary>
        private void Line_next_cell(move_to_cell_direction move_direction, ref string message)
        {
            if (this.GridLines.ActiveCell != null)
            {
                bool is_sendt;
                // Here the invoiced flag comes from the grid row's is_sendt_to_invoice cell, while
                // F5 reads it from CurrentWo_TmpLine. A null or unparsable value counts as not
                // sent.
                bool.TryParse(Convert.ToString(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value), out is_sendt);
                if (is_sendt == false)
                {
                    bool change_row = false;
                    // change_row marks where a forward move ends the row: at last_line_col, or at
                    // Betegnelse when the line type is "Tekst".
                    if (this.GridLines.ActiveCell.Column.Key == last_line_col)
                    {
                        change_row = true;
                    }
                    else if (this.GridLines.ActiveCell.Column.Key == "Betegnelse" && this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        change_row = true;
                    }

                    // Only these keys are compared case-insensitively. An empty or separator-only
                    // entry, such as "," or ".", becomes "" once separators are removed and is
                    // replaced with 1 for Antal and 0 for the other columns. This runs before the
                    // change_row step, so defaults are written even when the move ends the row.
                    if (this.GridLines.ActiveCell.Column.Key.ToLower() == "Antal".ToLower() ||
                                this.GridLines.ActiveCell.Column.Key.ToLower() == "VareKøbsPris".ToLower() ||
                                this.GridLines.ActiveCell.Column.Key.ToLower() == "list_price".ToLower() ||
                                this.GridLines.ActiveCell.Column.Key.ToLower() == "Avance".ToLower() ||
                                this.GridLines.ActiveCell.Column.Key.ToLower() == "Pris".ToLower() ||
                                this.GridLines.ActiveCell.Column.Key.ToLower() == "RabatPct".ToLower()
                            )
                    {
                        if (this.GridLines.ActiveCell.Value == null || string.IsNullOrEmpty(this.GridLines.ActiveCell.Text.Trim().Replace(",", "").Replace(".", "")))
                        {
                            if (this.GridLines.ActiveCell.Column.Key.ToLower() == "Antal".ToLower())
                            {
                                this.GridLines.ActiveCell.Value = 1;
                            }
                            else
                            {
                                this.GridLines.ActiveCell.Value = 0;
                            }
                        }
                    }

                    // This comes before the change_row step, so a LeveringsDato cell always moves
                    // one cell at a time, even if it is last_line_col. If validation fails, any
                    // message is shown with " !" appended, the text is selected and focus stays in
                    // the cell.
                    if (this.GridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        if (ValidateDataCellInGrid(this.GridLines.ActiveCell, ref message) == false)
                        {
                            if (string.IsNullOrEmpty(message) == false)
                                LandaroMessageBox.Show(message + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            GridLines.ActiveCell.SelectAll();

                            return;
                        }

                        if (move_direction == move_to_cell_direction.Next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.Previous)
                        {
                            GridFunction.select_previous_cell(this.GridLines);
                        }

                        return;

                    }

                    if (change_row == true)
                    {
                        if (move_direction == move_to_cell_direction.Next)
                        {
                            // Moving forward from the last column calls Update_line as if Down had
                            // been pressed, passing "LeveringsDato". Moving back only steps to the
                            // previous cell.
                            Update_line(Keys.Down, ref message, "LeveringsDato");
                        }
                        else if (move_direction == move_to_cell_direction.Previous)
                        {
                            GridFunction.select_previous_cell(this.GridLines);
                        }

                        return;
                    }

                    // Changing the line type clears the VareNr cell's value list. A "Tekst" line
                    // jumps straight to Betegnelse, whichever direction was asked for.
                    if (this.GridLines.ActiveCell.Column.Key == "LinieType")
                    {
                        this.GridLines.ActiveRow.Cells["VareNr"].ValueList = null;

                        if (this.GridLines.ActiveCell.Text == "Tekst")
                        {
                            this.GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                            return;
                        }

                        if (move_direction == move_to_cell_direction.Next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.Previous)
                        {
                            GridFunction.select_previous_cell(this.GridLines);
                        }

                        return;
                    }


                    // VareNr must pass validation before the cell can be left. After that, a cell
                    // text of "Tekst" jumps to Betegnelse, as in the LinieType branch.
                    if (this.GridLines.ActiveCell.Column.Key == "VareNr")
                    {
                        if (ValidateDataCellInGrid(this.GridLines.ActiveCell, ref message) == false)
                        {
                            if (string.IsNullOrEmpty(message) == false)
                                LandaroMessageBox.Show(message + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            GridLines.ActiveCell.SelectAll();

                            return;
                        }

                        if (this.GridLines.ActiveCell.Text == "Tekst")
                        {
                            this.GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                            return;
                        }

                        if (move_direction == move_to_cell_direction.Next)
                        {
                            GridFunction.select_next_cell(this.GridLines);
                        }
                        else if (move_direction == move_to_cell_direction.Previous)
                        {
                            GridFunction.select_previous_cell(this.GridLines);
                        }

                        return;
                    }

                    if (this.GridLines.ActiveCell.Column.Key == "Pris")
                    {
                        // On non-text lines, Pris must be numeric and not negative. Zero is
                        // accepted only if the user answers Yes to the warning. For example, "-5"
                        // shows an error and stays, "0" asks, and "25" moves on. A rejected value
                        // is left in the cell unchanged.
                        if (this.GridLines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                        {
                            bool all_ok = true;


                            if (ToolLib.ToolCase.IsNumeric(this.GridLines.ActiveCell.Text))
                            {
                                if (Convert.ToDecimal(this.GridLines.ActiveCell.Text) < 0)
                                {
                                    all_ok = false;
                                    LandaroMessageBox.Show(this.GridLines.ActiveCell.Column.Key + " skal være et positivt tal");
                                }
                                else if (Convert.ToDecimal(this.GridLines.ActiveCell.Text) == 0)
                                {
                                    if (LandaroMessageBox.Show(this.GridLines.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                    {
                                        all_ok = false;
                                    }
                                }
                            }
                            else
                            {
                                all_ok = false;
                                LandaroMessageBox.Show(this.GridLines.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                            }

                            if (all_ok == true)
                            {

                                if (move_direction == move_to_cell_direction.Next)
                                {
                                    GridFunction.select_next_cell(this.GridLines);
                                }
                                else if (move_direction == move_to_cell_direction.Previous)
                                {
                                    GridFunction.select_previous_cell(this.GridLines);
                                }
                            }

                        }
                        else
                        {
                            // On text lines, Pris must be a number equal to 0. Anything else shows
                            // the combined text-line rule and keeps the cell active.
                            if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                            {
                                bool all_ok = true;

                                if (ToolLib.ToolCase.IsNumeric(this.GridLines.ActiveCell.Text) == true)
                                {
                                    if (this.GridLines.ActiveCell.Column.Key == "Pris" &&
                                            Convert.ToDecimal(this.GridLines.ActiveCell.Text) != 0)
                                        all_ok = false;
                                }
                                else
                                    all_ok = false;

                                if (all_ok == false)
                                {
                                    LandaroMessageBox.Show(this.GridLines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                    return;
                                }

                                if (move_direction == move_to_cell_direction.Next)
                                {
                                    GridFunction.select_next_cell(this.GridLines);
                                }
                                else if (move_direction == move_to_cell_direction.Previous)
                                {
                                    GridFunction.select_previous_cell(this.GridLines);
                                }
                            }
                        }

                        return;
                    }

                    if (this.GridLines.ActiveCell.Column.Key == "Antal")
                    {
                        // antal is the typed text and _antal is the cell's Value, which is written
                        // back when the entry is rejected. Text that does not parse reads as 0 and
                        // is then rejected as zero.
                        if (this.GridLines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                        {
                            decimal antal;
                            decimal _antal;

                            decimal.TryParse(this.GridLines.ActiveCell.Text, out antal);
                            decimal.TryParse(Convert.ToString(this.GridLines.ActiveCell.Value), out _antal);

                            bool all_ok = true;

                            // Zero and negative quantities are refused when CurrentWo_TmpLine has
                            // a batch or serial number. Otherwise only exactly 0 is refused. For
                            // example, -2 moves on for a plain line but is reset to the old value
                            // on a line with a serial number.
                            if (antal <= 0)
                            {
                                if (string.IsNullOrEmpty(this.CurrentWo_TmpLine.batch_number) == false || string.IsNullOrEmpty(this.CurrentWo_TmpLine.serial_number) == false)
                                {
                                    LandaroMessageBox.Show("Antal på linjer med batch/serie -nr. skal være større end 0.", "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    this.GridLines.ActiveRow.Cells["Antal"].Value = _antal;
                                    all_ok = false;
                                }
                            }

                            if (all_ok)
                            {
                                if (antal == 0)
                                    all_ok = false;

                                if (all_ok == false)
                                {
                                    LandaroMessageBox.Show(this.GridLines.ActiveCell.Column.Key + " kan ikke være 0");
                                    this.GridLines.ActiveRow.Cells["Antal"].Value = _antal;
                                    return;
                                }

                                if (move_direction == move_to_cell_direction.Next)
                                {
                                    GridFunction.select_next_cell(this.GridLines);
                                }
                                else if (move_direction == move_to_cell_direction.Previous)
                                {
                                    GridFunction.select_previous_cell(this.GridLines);
                                }
                            }
                        }
                        else
                        {
                            // On text lines, Antal must be a number equal to 1. Otherwise the
                            // combined rule is shown and the cell stays active.
                            if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                            {
                                bool all_ok = true;


                                if (ToolLib.ToolCase.IsNumeric(this.GridLines.ActiveCell.Text))
                                {
                                    if (this.GridLines.ActiveCell.Column.Key == "Antal" && Convert.ToDecimal(this.GridLines.ActiveCell.Text) != 1)
                                        all_ok = false;
                                }
                                else
                                    all_ok = false;


                                if (all_ok == false)
                                {
                                    LandaroMessageBox.Show(this.GridLines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                    return;
                                }

                                if (move_direction == move_to_cell_direction.Next)
                                {
                                    GridFunction.select_next_cell(this.GridLines);
                                }
                                else if (move_direction == move_to_cell_direction.Previous)
                                {
                                    GridFunction.select_previous_cell(this.GridLines);
                                }
                            }
                        }

                        return;
                    }


                    // Columns without a rule of their own simply move in the requested direction.
                    if (move_direction == move_to_cell_direction.Next)
                    {
                        GridFunction.select_next_cell(this.GridLines);
                    }
                    else if (move_direction == move_to_cell_direction.Previous)
                    {
                        GridFunction.select_previous_cell(this.GridLines);
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }
            }
            else if (this.GridLines.ActiveRow != null)
            {
                // With a row active but no cell, the workorder settings choose the first cell:
                // LeveringsDato takes precedence over LinieType, and VareNr is the fallback. That
                // cell is activated, selected and put into edit mode, unless the line was sent to
                // invoice. Reading Value here uses ToString, unlike the Convert.ToString used
                // above.
                bool is_sendt = false;
                bool.TryParse(this.GridLines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_sendt);

                if (is_sendt == false)
                {
                    if (Landaro.Parameters.workorder_settings.linedate_field_tab == true)
                    {
                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                    }
                    else if (Landaro.Parameters.workorder_settings.linetype_field_tab == true)
                    {
                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                    }
                    else
                    {
                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                    }





                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                }
                else
                {
                    LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;

                }
            }
        }

        #endregion

    }
}
