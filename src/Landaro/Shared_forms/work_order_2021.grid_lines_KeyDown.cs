/*
 * Runs keyboard, mouse and column-chooser handling for the work order lines grid. The KeyDown
 * handler claims each key by default. It passes a key back to the grid only where typing, caret
 * movement, open drop-downs or copy and paste need it. Cell-to-cell moves go through
 * line_next_cell, which checks or fills the active cell's value by its column key before moving.
 * Row-level keys go to update_line. Both work on the grid's active row and cell and on
 * CurrentWo_TmpLine, and a shared message string travels by ref so the error log can include their
 * context. The column chooser's closing event rebuilds the grid layout.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalFormLib;
using Landaro.Email;
using Landaro.Functions;
using Landaro.Parameters;
using BusinessLogic.Objects.Invoice;
using Infragistics.Win.UltraWinEditors;
using NotificationObjects;
using Infragistics.Win.UltraWinToolTip;
using Landaro.Shared_forms.Mail;
using Context.Work_order.WorkOrder2021;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region Lines

        /// <summary>
        /// Sets e.Handled to true first, so every key is consumed unless a branch sets it back to
        /// false. Branches do that where the editor or an open drop-down must see the key. Most
        /// cases also require an active row, so with no row those keys fall to the default branch.
        /// </summary>
        private void grid_lines_KeyDown(object sender, KeyEventArgs e)
        {
            // Helpers append context to message by ref. The text is read only when an exception is
            // logged in the catch block below.
            string message = "";

            try
            {
                // The default is to consume the key; the branches below that want normal grid
                // behaviour reset this to false.
                e.Handled = true;

                switch (e.KeyCode)
                {
                    //BACK SPACE
                    case Keys.Back when grid_lines.ActiveRow != null:
                        {
                            // With no active cell there is nothing to edit, so Backspace stays
                            // consumed and does nothing.
                            if (grid_lines.ActiveCell == null)
                                break;

                            // Counts the leading spaces. Example: "  abc" has length 5 and its
                            // trimmed form "abc" has length 3, so CellStartCount is 2.
                            int CellStartCount = grid_lines.ActiveCell.Text.Length - grid_lines.ActiveCell.Text.TrimStart(' ').Length;

                            bool f_to_previus = false;
                            // Counts as "at the start" when nothing is selected and the caret is
                            // at 0 or just after the leading spaces (position 2 in the example).
                            // There the key stays consumed, so nothing is deleted; anywhere else
                            // Backspace goes to the editor.
                            if (grid_lines.ActiveCell.SelLength == 0 &&
                                (grid_lines.ActiveCell.SelStart == 0 ||
                                grid_lines.ActiveCell.SelStart == CellStartCount))
                                f_to_previus = true;

                            if (!f_to_previus)
                            {
                                e.Handled = false;
                                break;
                            }
                            break;
                        }
                    //ARROW LEFT
                    case Keys.Left when grid_lines.ActiveRow != null: //37
                    //ARROW RIGHT
                    case Keys.Right when grid_lines.ActiveRow != null: //39
                        {
                            // When a row is active but none of its cells is, Left or Right puts
                            // focus on that row's LeveringsDato cell instead of moving.
                            if (grid_lines.ActiveCell == null)
                            {
                                GridFunction.select_cell(grid_lines, grid_lines.ActiveRow.Cells["LeveringsDato"], false);
                                break;
                            }

                            if (grid_lines.ActiveCell == null)
                                break;
                            else
                            {
                                // A drop-down list has no caret, so Left and Right always leave
                                // the cell through line_next_cell, going backwards or forwards.
                                if (grid_lines.ActiveCell.StyleResolved == ColumnStyle.DropDownList)
                                {
                                    switch (e.KeyCode)
                                    {
                                        case Keys.Left:
                                            line_next_cell(move_to_cell_direction.previous, ref message);
                                            break;
                                        case Keys.Right:
                                            line_next_cell(move_to_cell_direction.next, ref message);
                                            break;
                                        default:
                                            e.Handled = false;
                                            break;
                                    }
                                    break;
                                }

                                // Counts the leading and trailing spaces. Example: "ab  " gives
                                // CellStartCount 0 and CellEndCount 2.
                                int CellStartCount = grid_lines.ActiveCell.Text.Length - grid_lines.ActiveCell.Text.TrimStart(' ').Length;
                                int CellEndCount = grid_lines.ActiveCell.Text.Length - grid_lines.ActiveCell.Text.TrimEnd(' ').Length;

                                bool f_select_all = false;
                                // Checks whether the whole non-empty text is selected. If so, the
                                // first arrow press only collapses the selection and does not
                                // leave the cell.
                                if (grid_lines.ActiveCell.SelLength == grid_lines.ActiveCell.Text.Length && !string.IsNullOrEmpty(grid_lines.ActiveCell.Text))
                                    f_select_all = true;

                                bool f_to_previus = false;
                                // Checks whether the caret is at 0 or just after the leading
                                // spaces. Unlike the Backspace case, the selection length is not
                                // checked here.
                                if (grid_lines.ActiveCell.SelStart == 0 ||
                                    grid_lines.ActiveCell.SelStart == CellStartCount)
                                    f_to_previus = true;

                                bool f_cursor_MoveRight = false;
                                // True when the caret is at the end of the text or just before the
                                // trailing spaces. In either case Right leaves the
                                // cell instead of moving the caret.
                                if (grid_lines.ActiveCell.SelStart == grid_lines.ActiveCell.Text.Length ||
                                    grid_lines.ActiveCell.SelStart == grid_lines.ActiveCell.Text.Length - CellEndCount)
                                    f_cursor_MoveRight = true;

                                switch (e.KeyCode)
                                {
                                    // Left has three outcomes. A full selection collapses to the
                                    // start. At the start, the move goes to the previous cell.
                                    // Otherwise the caret is moved one place left by code, because
                                    // the key itself stays consumed.
                                    case Keys.Left:
                                        if (f_select_all)
                                        {
                                            grid_lines.ActiveCell.SelStart = 0;
                                            grid_lines.ActiveCell.SelLength = 0;
                                        }
                                        else
                                         if (f_to_previus)
                                            line_next_cell(move_to_cell_direction.previous, ref message);
                                        else
                                            grid_lines.ActiveCell.SelStart = grid_lines.ActiveCell.SelStart - 1;

                                        break;
                                    // Right has three outcomes. A full selection collapses to the
                                    // end. At the end (SelStart 4 or 4 − 2 = 2 for "ab  "), the
                                    // move goes to the next cell. Otherwise Handled becomes false
                                    // and the editor moves the caret.
                                    case Keys.Right:
                                        if (f_select_all)
                                        {
                                            grid_lines.ActiveCell.SelStart = grid_lines.ActiveCell.Text.Length;
                                        }
                                        else
                                        if (f_cursor_MoveRight)
                                            line_next_cell(move_to_cell_direction.next, ref message);
                                        else
                                            e.Handled = false;

                                        break;
                                    default:
                                        e.Handled = false;
                                        break;
                                }
                            }
                            break;
                        }

                    // Tab and Enter both advance through line_next_cell, going backwards only when
                    // Shift alone is held. With no active cell the key is consumed and nothing
                    // moves.
                    case Keys.Tab when grid_lines.ActiveRow != null:
                    case Keys.Enter when grid_lines.ActiveRow != null:
                        {
                            if (grid_lines.ActiveCell != null)
                            {
                                if (e.Modifiers == Keys.Shift)
                                    line_next_cell(move_to_cell_direction.previous, ref message);
                                else
                                    line_next_cell(move_to_cell_direction.next, ref message);
                            }
                        }
                        break;

                    //ARROW DOWN
                    case Keys.Down when grid_lines.ActiveRow != null: //40
                    //ARROW UP
                    case Keys.Up when grid_lines.ActiveRow != null: //38
                        {
                            if (grid_lines.ActiveCell != null)
                            {
                                // While a drop-down's list is open, Up and Down go to the list to
                                // change the choice. Otherwise update_line receives the key code
                                // and handles the row change.
                                if ((grid_lines.ActiveCell.StyleResolved == ColumnStyle.DropDownList || grid_lines.ActiveCell.StyleResolved == ColumnStyle.DropDown) && grid_lines.ActiveCell.DroppedDown)
                                    e.Handled = false;
                                else
                                    update_line(e.KeyCode, ref message);
                            }
                        }
                        break;
                    //F3 DELETE
                    case Keys.F3 when grid_lines.ActiveRow != null: //114
                    //ESC
                    case Keys.Escape when grid_lines.ActiveRow != null:
                        {
                            // F3 and Escape are passed to update_line with their key code; what
                            // each does to the row is decided there.
                            update_line(e.KeyCode, ref message);
                        }
                        break;
                    //DELETE
                    case Keys.Delete:
                        {
                            // Only Ctrl+Delete is acted on. Delete with any other modifiers
                            // reaches this case but keeps Handled true, so it is consumed.
                            if (e.Modifiers == Keys.Control)
                            {
                                // Selecting and activating the row puts it into
                                // grid_lines.Selected.Rows, which the single-row check below
                                // depends on.
                                if (grid_lines.ActiveRow != null)
                                {
                                    grid_lines.ActiveRow.Selected = true;
                                    grid_lines.ActiveRow.Activated = true;
                                }
                                else
                                    if (grid_lines.ActiveCell != null)
                                {
                                    grid_lines.ActiveCell.Row.Selected = true;
                                    grid_lines.ActiveCell.Row.Activated = true;
                                }

                                // In edit mode, Ctrl+Delete is left to the cell editor. Otherwise
                                // exactly one selected row is required, and the delete uses the Id
                                // of CurrentWo_TmpLine, so that object must describe the active
                                // row. With no selected rows, or more than one, a message box asks
                                // for the line to be fully selected.
                                if (grid_lines.ActiveCell != null && grid_lines.ActiveCell.IsInEditMode)
                                    e.Handled = false;
                                else
                                    if (grid_lines.ActiveRow != null && grid_lines.Selected.Rows.Count == 1)
                                {
                                    e.Handled = true;
                                    DeleteLineFunc(true, CurrentWo_TmpLine.Id, true, true);
                                }
                                else
                                    MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;
                    case Keys.F5:
                        {
                            // Opens the active cell's value list only when the current line is not
                            // flagged as sent to invoice. The flag is converted to a string and
                            // parsed, so a null or unparsable value yields false and the line
                            // counts as editable.
                            if (grid_lines.ActiveRow != null && grid_lines.ActiveCell != null)
                            {
                                bool is_send_for_invoice;
                                bool.TryParse(Convert.ToString(CurrentWo_TmpLine.is_sendt_to_invoice), out is_send_for_invoice);
                                if (!is_send_for_invoice)
                                {
                                    e.Handled = true;
                                    ShowActiveCellValueList();
                                }
                                else
                                {
                                    MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                        }
                        break;
                    // Ctrl+N, Ctrl+F and Ctrl+K each open a dialog through a helper. They compare
                    // e.Modifiers to Keys.Control exactly, so with Shift or Alt also held these
                    // cases do not match and the key reaches the default branch.
                    case Keys.N when e.Modifiers == Keys.Control:
                        {
                            open_long_text_dialog(e, ref message);
                        }
                        break;
                    case Keys.F when e.Modifiers == Keys.Control:
                        {
                            open_fixed_text_dialog(e, ref message);
                        }
                        break;
                    case Keys.K when e.Modifiers == Keys.Control:
                        {
                            open_change_cost_dialog(e, ref message);
                        }
                        break;
                    //OPEN CALCULATOR
                    case Keys.ShiftKey when e.Control:
                        {
                            open_calculator_dialog(e, ref message);
                        }
                        break;
                    // Ctrl+C and Ctrl+V are handed back to the grid so copy and paste keep working
                    // in cells.
                    case Keys.C when e.Control:
                        {
                            e.Handled = false;
                        }
                        break;
                    case Keys.V when e.Control:
                        {
                            e.Handled = false;
                        }
                        break;
                    //JUMP TO PRODUCT INFO
                    case Keys.J when e.Modifiers == Keys.Control:
                        {
                            // Ctrl+J jumps to the product catalogue only from the VareNr column.
                            // The line must be unchanged since saving, of type Vare, with a
                            // positive line Id and a non-empty product number, and the product
                            // data must be loaded. An unsaved line or another line type gets an
                            // information message instead.
                            if (_current_cell.Column.Key == "VareNr")
                            {
                                if (!this.grid_lines.ActiveRow.DataChanged)
                                {
                                    if ((this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare"))
                                    {
                                        if (CurrentWo_TmpLine != null && CurrentWo_TmpLine.Id > 0)
                                        {
                                            string value_int = _current_cell.Value.ToString();
                                            if (value_int != "")
                                            {
                                                if (ProductTools.is_static_product_loaeded())
                                                {
                                                    JumpToForm.ProductCatalogue(0, Landaro.Utilities.active_status.CHANGE, value_int, true);
                                                }
                                            }
                                        }
                                    }
                                    else
                                        MessageBoxLandaroUtil.Show("Information", "Kun linjetype vare, kan springe til varekartoteket!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                    MessageBoxLandaroUtil.Show("Information", "Linje skal være gemt, før man kan springe til varekartoteket!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        break;
                    default:
                        {
                            // For any other key, a keystroke in VareNr refreshes the product
                            // auto-complete when that sales setting is on and
                            // TabEnterReturn_pressed is not set.
                            if (_current_cell != null)
                            {
                                if (_current_cell.Column.Key == "VareNr" && sales_settings.sales_product_lines_auto_complete)
                                {
                                    if (!TabEnterReturn_pressed)
                                        Product_assistant.TextChanged();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Diagnostics read ActiveCell, which may be null or may be what failed. Each read
                // sits in its own try, so a failure there still lets the error entry be written.
                string message_current_cell = "";
                try
                {
                    message = message +
                        "grid_lines.ActiveCell.StyleResolved: " + grid_lines.ActiveCell.StyleResolved + Environment.NewLine +
                        "grid_lines.ActiveCell.DroppedDown: " + grid_lines.ActiveCell.DroppedDown.ToString() + Environment.NewLine;
                }
                catch
                {
                    message += "grid_lines.ActiveCell.StyleResolved OR grid_lines.ActiveCell.DroppedDown";
                }

                try
                {
                    message_current_cell =
                    "e.KeyCode: " + e.KeyCode + Environment.NewLine +
                    "this.grid_lines.ActiveCell.Column.Key: " + grid_lines.ActiveCell.Column.Key + Environment.NewLine +
                    "message: " + message + Environment.NewLine;
                }
                catch
                {
                    message_current_cell = message + Environment.NewLine;
                }

                // Reports the exception instead of rethrowing it, so a failing key press does not
                // escape the event handler. The date-time text has '/' and spaces turned into '_'
                // and ':' removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs grid_lines_KeyDown (#FULL)", ex, get_error_detail(message_current_cell));

            }
        }
        
        /// <summary>
        /// Shows a shortcut tooltip only while the pointer is over a cell in the DeleteButton
        /// column. Over any other element the tooltip is hidden.
        /// </summary>
        private void grid_lines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();

            // GetAncestor walks up from the hovered element, so hovering over text or an image
            // inside a cell still finds its CellUIElement.
            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));

                if (currentCell != null && currentCell.Column.Key == "DeleteButton")
                {
                    infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", ToolTipImage.Warning, "Genvej", DefaultableBoolean.True);

                    // InitialDelay is set on the tooltip manager itself, so the 5000 ms delay
                    // applies to every tooltip it shows, not just this one.
                    ToolTipManager.InitialDelay = 5000;
                    
                    ToolTipManager.SetUltraToolTip(grid_lines, infoRow);

                    ToolTipManager.ShowToolTip(grid_lines);

                }
                else
                    ToolTipManager.HideToolTip();

            }
            else
                ToolTipManager.HideToolTip();
        }
        private void grid_lines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
        }

        private void grid_lines_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            // Removing the handler before adding it keeps it attached once, even if this event is
            // raised again with the same dialog; removing a handler that is not attached has no
            // effect.
            e.Dialog.FormClosing -= LineDialog_FormClosing;

            // Hands both line grids, the form name and the chooser settings to GridColumnChooser,
            // with a 300 by 100 size and a caption.
            GridColumnChooser.BeforeColumnChooserDisplayed(grid_display_lines, grid_lines, this.Name, e, df_grid_display_lines, new Size(300, 100), false, "Arbejdsordre linjer");

            e.Dialog.FormClosing += LineDialog_FormClosing;
        }

        void LineDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After the column chooser closes, the lines grid layout is set up again so it
            // reflects the choices made in the dialog.
            GridLinesInitializeLayout();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Moves from the active cell to the next or previous one. It first checks or defaults the
        /// cell's value according to its column key, and a failed check leaves focus where it is.
        /// With no active cell but an active row, it instead enters edit mode on the row's first
        /// entry column chosen by settings. Lines flagged as sent to invoice are not changed; a
        /// warning is shown.
        /// </summary>
        void line_next_cell(move_to_cell_direction move_direction, ref string message)
        {
            if (grid_lines.ActiveCell != null)
            {
                bool is_send_for_invoice = false;
                // Reads the flag the same way as in the F5 case: null or unparsable text parses as
                // false, meaning not sent.
                object o = grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value;
                bool.TryParse(Convert.ToString(o), out is_send_for_invoice);

                if (!is_send_for_invoice)
                {
                    bool sug_ánts = false;
                    // sug_ánts marks the row's last entry cell: the column named by last_line_col,
                    // or Betegnelse on a Tekst line. Moving forward from there calls update_line
                    // with Keys.Down and "LeveringsDato" instead of going to the next cell.
                    if (grid_lines.ActiveCell.Column.Key == last_line_col || (grid_lines.ActiveCell.Column.Key == "Betegnelse" && grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst"))
                        sug_ánts = true;
                    
                    // Empty numeric cells get a default before the checks below: Antal becomes 1
                    // and the other listed columns become 0. Commas and dots are stripped first,
                    // so a cell holding only "," counts as empty. Keys are compared in lower case
                    // on both sides.
                    if ((grid_lines.ActiveCell.Column.Key.ToLower() == "Antal".ToLower() || grid_lines.ActiveCell.Column.Key.ToLower() == "VareKøbsPris".ToLower() || grid_lines.ActiveCell.Column.Key.ToLower() == "list_price".ToLower() || grid_lines.ActiveCell.Column.Key.ToLower() == "Avance".ToLower() || grid_lines.ActiveCell.Column.Key.ToLower() == "Pris".ToLower() || grid_lines.ActiveCell.Column.Key.ToLower() == "RabatPct".ToLower()) && (grid_lines.ActiveCell.Value == null || string.IsNullOrEmpty(grid_lines.ActiveCell.Text.Trim().Replace(",", "").Replace(".", ""))))
                    {
                        if (grid_lines.ActiveCell.Column.Key.ToLower() == "Antal".ToLower())
                            grid_lines.ActiveCell.Value = 1;
                        else
                            grid_lines.ActiveCell.Value = 0;
                    }

                    // LeveringsDato must pass ValidateDataCellInGrid. On failure any message is
                    // shown, and the text is selected so the user can retype it.
                    if (grid_lines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref message))
                        {
                            if (!string.IsNullOrEmpty(message))
                                MessageBox.Show(message + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            grid_lines.ActiveCell.SelectAll();
                        }
                        else
                            if (move_direction == move_to_cell_direction.next)
                            GridFunction.select_next_cell(grid_lines, null, false);
                        else
                            if (move_direction == move_to_cell_direction.previous)
                            GridFunction.select_previous_cell(grid_lines, null, false);
                    }
                    else
                        if (sug_ánts)
                    {
                        if (move_direction == move_to_cell_direction.next)
                            update_line(Keys.Down, ref message, "LeveringsDato");
                        else
                            if (move_direction == move_to_cell_direction.previous)
                            GridFunction.select_previous_cell(grid_lines, null, false);
                    }
                    else
                        if (grid_lines.ActiveCell.Column.Key == "LinieType")
                    {
                        // Clears the value list on the row's VareNr cell. When the new line type
                        // is Tekst, focus goes straight to Betegnelse whatever the direction.
                        grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;

                        if (grid_lines.ActiveCell.Text == "Tekst")
                            grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                        else
                            if (move_direction == move_to_cell_direction.next)
                            GridFunction.select_next_cell(grid_lines, null, false);
                        else
                            if (move_direction == move_to_cell_direction.previous)
                            GridFunction.select_previous_cell(grid_lines, null, false);
                    }
                    else
                        if (grid_lines.ActiveCell.Column.Key == "VareNr")
                    {
                        // VareNr is checked the same way as the date. After it passes, the "Tekst"
                        // comparison uses the VareNr cell's own text.
                        if (!ValidateDataCellInGrid(grid_lines.ActiveCell, ref message))
                        {
                            if (!string.IsNullOrEmpty(message))
                                MessageBox.Show(message + " !", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Stop);

                            grid_lines.ActiveCell.SelectAll();
                        }
                        else
                        {
                            if (grid_lines.ActiveCell.Text == "Tekst")
                                grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                            else
                                if (move_direction == move_to_cell_direction.next)
                                GridFunction.select_next_cell(grid_lines, null, false);
                            else
                                if (move_direction == move_to_cell_direction.previous)
                                GridFunction.select_previous_cell(grid_lines, null, false);
                        }
                    }
                    else
                            if (grid_lines.ActiveCell.Column.Key == "Pris")
                    {
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                        {
                            // Pris on a non-text line is checked in three ways. A negative value
                            // is rejected with a message. Zero asks Yes/No, and No keeps focus.
                            // Non-numeric text is rejected. Example: "-5" stays put, while "0"
                            // answered Yes moves on.
                            bool b = true;
                            if (ToolLib.ToolCase.IsNumeric(grid_lines.ActiveCell.Text))
                            {
                                if (Convert.ToDecimal(grid_lines.ActiveCell.Text) < 0)
                                {
                                    b = false;
                                    MessageBox.Show(grid_lines.ActiveCell.Column.Key + " skal være et positivt tal");
                                }
                                else
                                    if (Convert.ToDecimal(grid_lines.ActiveCell.Text) == 0)
                                {
                                    if (MessageBox.Show(grid_lines.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                        b = true;
                                    else
                                    {
                                        b = false;
                                    }
                                }
                            }
                            else
                            {
                                b = false;
                                MessageBox.Show(grid_lines.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                            }

                            if (b)
                            {
                                if (move_direction == move_to_cell_direction.next)
                                    GridFunction.select_next_cell(grid_lines, null, false);
                                else
                                    if (move_direction == move_to_cell_direction.previous)
                                    GridFunction.select_previous_cell(grid_lines, null, false);
                            }
                        }
                        else
                            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            // Pris on a Tekst line must be numeric and exactly 0. "0" moves on;
                            // "3" or "x" shows the text-line message and stays put.
                            bool b = true;
                            if (ToolLib.ToolCase.IsNumeric(grid_lines.ActiveCell.Text))
                            {
                                if (grid_lines.ActiveCell.Column.Key == "Pris")
                                {
                                    if (Convert.ToDecimal(grid_lines.ActiveCell.Text) != 0)
                                        b = false;
                                }
                            }
                            else
                                b = false;

                            if (!b)
                                MessageBox.Show(grid_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                            else
                            {
                                if (move_direction == move_to_cell_direction.next)
                                    GridFunction.select_next_cell(grid_lines, null, false);
                                else
                                    if (move_direction == move_to_cell_direction.previous)
                                    GridFunction.select_previous_cell(grid_lines, null, false);
                            }
                        }
                    }
                    else
                            if (grid_lines.ActiveCell.Column.Key == "Antal")
                    {
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                        {

                            // Text is what the user typed, and Value is read separately as the
                            // cell's stored quantity. On rejection that stored number is written
                            // back into the cell. A failed parse gives 0 for either one.
                            decimal current_qty = 0;
                            decimal.TryParse(grid_lines.ActiveCell.Text, out current_qty);

                            decimal current_qty_in_value_Cell = 0;
                            decimal.TryParse(Convert.ToString(grid_lines.ActiveCell.Value), out current_qty_in_value_Cell);

                            bool b = true;
                            // With GlobalVar.BatchSerie_new_way on, a line that has a batch or
                            // serial number on CurrentWo_TmpLine needs a quantity above 0.
                            // Example: typing "-2" restores the stored value and keeps focus.
                            if (GlobalVar.BatchSerie_new_way)
                            {
                                if (current_qty <= 0 && (!string.IsNullOrEmpty(CurrentWo_TmpLine.batch_number) || !string.IsNullOrEmpty(CurrentWo_TmpLine.serial_number)) && GlobalVar.BatchSerie_new_way)
                                {
                                    MessageBoxLandaroUtil.Show("Advarsel", "Antal på linjer med batch/serie -nr. skal være større end 0.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    
                                    grid_lines.ActiveRow.Cells["Antal"].Value = current_qty_in_value_Cell; 
                                    b = false; 

                                }
                                else
                                    b = true;
                            }
                            

                            if (b)
                            {
                                // Zero is rejected on every non-text line. A negative quantity
                                // passes unless the batch/serial rule above applies, so "-3" on a
                                // line with neither number moves on.
                                if (current_qty == 0)
                                    b = false;

                                if (!b)
                                {
                                    MessageBox.Show(grid_lines.ActiveCell.Column.Key + " kan ikke være 0");
                                    grid_lines.ActiveRow.Cells["Antal"].Value = current_qty_in_value_Cell;
                                }
                                else
                                {
                                    if (move_direction == move_to_cell_direction.next)
                                        GridFunction.select_next_cell(grid_lines, null, false);
                                    else
                                        if (move_direction == move_to_cell_direction.previous)
                                        GridFunction.select_previous_cell(grid_lines, null, false);
                                }
                            }

                        }
                        else
                            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            // Antal on a Tekst line must be numeric and exactly 1. "1" moves on;
                            // "2" shows the text-line message and stays put.
                            bool b = true;
                            if (ToolLib.ToolCase.IsNumeric(grid_lines.ActiveCell.Text))
                            {
                                if (grid_lines.ActiveCell.Column.Key == "Antal")
                                {
                                    if (Convert.ToDecimal(grid_lines.ActiveCell.Text) != 1)
                                        b = false;
                                }
                            }
                            else
                                b = false;

                            if (!b)
                                MessageBox.Show(grid_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                            else
                            {
                                if (move_direction == move_to_cell_direction.next)
                                    GridFunction.select_next_cell(grid_lines, null, false);
                                else
                                    if (move_direction == move_to_cell_direction.previous)
                                    GridFunction.select_previous_cell(grid_lines, null, false);
                            }
                        }
                    }
                    else if (move_direction == move_to_cell_direction.next)
                        GridFunction.select_next_cell(grid_lines, null, false);
                    else if (move_direction == move_to_cell_direction.previous)
                        GridFunction.select_previous_cell(grid_lines, null, false);

                }
                else
                {
                    MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

            }
            else
            {
                // No active cell: chooses the entry column from workorder_settings. LeveringsDato
                // is used if linedate_field_tab is set, otherwise LinieType if linetype_field_tab
                // is set, otherwise VareNr.
                if (grid_lines.ActiveRow != null)
                {
                    bool is_send_for_invoice = false;

                    bool.TryParse(grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out is_send_for_invoice);
                    if (!is_send_for_invoice)
                    {
                        if (workorder_settings.linedate_field_tab)
                        {
                            grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                            grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                        }
                        else
                            if (workorder_settings.linetype_field_tab)
                        {
                            grid_lines.ActiveRow.Cells["LinieType"].Activate();
                            grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                        }
                        else
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                            grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                        }

                        // Entering edit mode after activating the chosen cell puts the caret in
                        // it, so typing goes straight into that cell.
                        grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                        MessageBoxLandaro.Show("Ændrings advarsel!", "Linjer sendt til faktura,\nkan ikke ændres!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                }
            }
        }
        #endregion
    }
}
