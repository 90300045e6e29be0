/*
 * Handles the mouse, click and keyboard events of the purchase order's line grid and sends them
 * into the line editor's own methods: InsertNewLine, RemoveTmpLine, line_next_cell, update_line
 * and the remark and note popups. GridLines_KeyDown is the central dispatcher. It marks each key
 * handled up front, then either runs a shortcut helper, moves between cells, saves the line, or
 * sets Handled back to false so the grid processes the key itself. The F5 helpers open search
 * dialogs and write the chosen value into both bsLineItem and the active row's cell, so the two
 * stay in step. Keyboard and cell-button handling do nothing while IsArchive is set.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;

using System.Data.Entity;
using System.Data.Entity.Validation;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


using SplashScreen;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolTip;

using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.Functions;

using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {

        /// <summary>
        /// Shows the Ctrl+Del shortcut hint while the pointer is over a cell of the DeleteButton
        /// column, and hides any tooltip for every other element.
        /// </summary>
        void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {

            // Hiding first means a hint shown for the previous element does not stay up when the
            // pointer moves on to something else.
            ToolTipManager.HideToolTip();
            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                // The cell found here is kept in the currentCell field, so it is still available
                // after the event returns.
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));

                if (currentCell != null)
                {
                    if (currentCell.Column.Key == "DeleteButton")
                    {

                        infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", ToolTipImage.Info, "Genvej", DefaultableBoolean.True);
                        // The delay is in milliseconds, so 5000 is five seconds.
                        ToolTipManager.InitialDelay = 5000;
                        ToolTipManager.SetUltraToolTip(GridLines, infoRow);
                        ToolTipManager.ShowToolTip(GridLines);
                    }
                    else
                        ToolTipManager.HideToolTip();
                }
                else
                    ToolTipManager.HideToolTip();
            }
            else
                ToolTipManager.HideToolTip();

        }

        void GridLines_ClickCell(object sender, ClickCellEventArgs e)
        {
            // This message buffer is only passed by ref to line_next_cell; its content is not read
            // afterwards.
            string msg = "";
            // A click on the lines' add row starts the order's own new line there, as Down on the last line does: the row
            // that the grid added for the click is no line of the order.
            if (e.Cell.Row.IsUnmodifiedTemplateAddRow)
            {
                InsertNewLine();
                if (GridLines.ActiveRow != null)
                    GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells[e.Cell.Column.Key]);
                return;
            }
            // The temporary line is dropped when the line being edited is already stored (Id not
            // 0), or when the click lands on a row that is not active and is not the last row. For
            // example, with 5 rows a click on inactive row index 2 gives 3 < 5 and removes it, but
            // a click on inactive row index 4 gives 5 < 5, which is false, so the line stays
            // unless the Id check holds.
            if (bsLineItem.Id != 0 || (!e.Cell.Row.Activated && ((e.Cell.Row.Index+1) < GridLines.Rows.Count))) 
                RemoveTmpLine(false);

            // ThisCell direction makes line_next_cell settle on the clicked cell itself rather
            // than moving away from it.
            line_next_cell(Landaro.Utilities.move_to_cell_direction.ThisCell, ref msg);

            // A second click on a row that is already active opens the remark popup for the
            // current line. A first click only sets LineCellClicked for other handlers to act on.
            if (e.Cell.Row.Activated)
                ShowLineRemarkPopup(bsLineItem.VareNr, bsLineItem.Betegnelse, bsLineItem.remark, true);
            else
                LineCellClicked = true;
        }

        /// <summary>
        /// Runs the button columns of a line; archived orders ignore the buttons.
        /// </summary>
        private void GridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            if (!IsArchive)
            {
                // The button's row is activated and selected first, so DeleteLineFunc and
                // remark_dialog_popup act on the row that was clicked and not on whichever row was
                // active before.
                GridLines.Rows[e.Cell.Row.Index].Activate();
                GridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteLineFunc();
                else if (e.Cell.Column.Key == "RemarkButton")
                    remark_dialog_popup();

                // The line remark popup is removed after either button, and after a click in any
                // other button column.
                RemoveLineRemarkPopup();
            }
        }

        private void GridLines_DoubleClick(object sender, EventArgs e)
        {
        }

        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Double-clicks on a cell, header or row all clear below_lines_clicked.
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;

            // Double-clicking an empty grid creates the first line, then leaves edit mode so the
            // new line is not left open for typing.
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.ExitEditMode);
            }
        }

        private void GridLines_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
        }

        private void GridLines_KeyDown(object sender, KeyEventArgs e)
        {
            bool ctrlkey = true;
            string msg = "";

            if (!IsArchive)
            {
                try
                {
                    // Handled starts as true for every key; the branches that want the grid's
                    // normal behaviour set it back to false. Branches that return skip the VareNr
                    // auto-complete check at the end, while branches that break reach it.
                    e.Handled = true;

                    switch (e.KeyCode)
                    {
                        case Keys.Back:
                            if (GridLines.ActiveRow != null)
                            {
                                if (GridLines.ActiveCell == null)
                                    return;
                                // Counts the leading spaces of the cell text; for example, "  ab"
                                // gives 4 - 2 = 2.
                                int lgth = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimStart(' ').Length;

                                bool handle = false;
                                // Backspace is swallowed when the caret is at position 0 or just
                                // after the leading spaces (position 2 for "  ab"), so it never
                                // deletes into the start of the text. Anywhere else the editor
                                // deletes normally.
                                if (GridLines.ActiveCell.SelStart == 0 || GridLines.ActiveCell.SelStart == lgth)
                                    handle = true;

                                if (!handle)
                                {
                                    e.Handled = false;
                                }
                                return;
                            }
                            else
                                e.Handled = true;
                            break;
                        case Keys.Z:
                            // Ctrl+Z does not undo here. While a cell is in edit mode, it copies
                            // the value of the same column from the row above into the active
                            // cell. On the first row, or with only one row, it does nothing.
                            if (e.Control == ctrlkey)
                            {
                                if (GridLines.ActiveCell != null)
                                {
                                    if (GridLines.ActiveCell.IsInEditMode)
                                    {
                                        if (GridLines.Rows.Count > 1)
                                        {
                                            int aktRowindex = GridLines.ActiveRow.Index;
                                            if (aktRowindex > 0)
                                            {
                                                string curClmName = GridLines.ActiveCell.Column.Key;
                                                GridLines.ActiveCell.Value = GridLines.Rows[aktRowindex - 1].Cells[curClmName].Value;
                                            }
                                        }
                                    }
                                }
                            }
                            return;
                        case Keys.N:
                            if (e.Control == ctrlkey)
                                GridLine_Ctrl_N(e);
                            return;
                        case Keys.F:
                            if (e.Control == ctrlkey)
                                GridLine_Ctrl_F(e);
                            return;
                        // Ctrl+Shift is detected from the Shift key's own KeyDown while Control is
                        // held, so pressing Shift last triggers it.
                        case Keys.ShiftKey:
                        case Keys.Shift:
                            if (e.Control == ctrlkey)
                                GridLine_Ctrl_Shift();
                            return;
                        // F2 returns with Handled still true, so the grid's own F2 action never
                        // runs.
                        case Keys.F2:
                            return;
                        case Keys.F5:
                            // Column keys are compared in lower case here. Product and description
                            // columns open the item or account search; the list-type columns only
                            // enter edit mode, so their dropdown can be used.
                            switch (CurrentCell.Column.Key.ToLower())
                            {
                                case "varenr":
                                case "betegnelse":
                                    GridLine_F5_Vare();
                                    break;
                                case "proj_hvd_id":
                                    GridLine_F5_proj_hvd_id();
                                    break;
                                case "lokation":
                                case "linietype":
                                case "dim":
                                case "tax_code":
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    break;
                                default:
                                    break;
                            }
                            return;
                        // Space enters edit mode on the list-type columns; on every other column
                        // the key is swallowed, because Handled is still true.
                        case Keys.Space:
                            switch (CurrentCell.Column.Key.ToLower())
                            {
                                case "lokation":
                                case "linietype":
                                case "dim":
                                case "tax_code":
                                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    break;
                                default:
                                    break;
                            }
                            return;
                        case Keys.Delete:
                            // Only Ctrl+Delete with no other modifier deletes. Plain Delete, or
                            // Delete with other modifiers added, falls through to the return with
                            // Handled still true.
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

                                // While a cell is being edited, Ctrl+Delete is left to the editor.
                                // Otherwise the delete runs only when exactly one row is selected,
                                // which the lines above try to arrange by selecting the active
                                // row.
                                if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                                    e.Handled = false;
                                else if (GridLines.ActiveRow != null && GridLines.Selected.Rows.Count == 1)
                                {
                                    e.Handled = true;
                                    DeleteLineFunc();
                                }
                                else
                                    MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!",
                                                    "www.vendor.example",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Information);
                            }
                            return;
                        case Keys.F3:
                            // F3 shares the Escape path, but only when a row is active; with no
                            // active row it breaks to the auto-complete check.
                            if (GridLines.ActiveRow != null)
                                goto case Keys.Escape;
                            break;
                        case Keys.Escape:
                            if (GridLines.ActiveRow != null)
                            {
                                // F3 first ends cell editing so the typed value reaches the line.
                                // update_line then gets the key code, which tells it whether F3 or
                                // Escape started the save.
                                if (e.KeyCode == Keys.F3)
                                    GridLine_F3(e);

                                update_line(e.KeyCode, ref msg);
                                return;
                            }

                            break;

                        case Keys.Left:
                            if (GridLines.ActiveRow != null)
                                goto case Keys.Right;
                            break;
                        case Keys.Right:
                            if (GridLines.ActiveRow != null)
                            {
                                if (GridLines.ActiveCell == null)
                                {
                                    // Pressing Left or Right with a row but no active cell puts
                                    // the cursor in the LeveringsDato column of that row.
                                    GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LeveringsDato"]);
                                }
                                else if (GridLines.ActiveCell != null)
                                {
                                    // In a drop-down list cell there is no caret to move, so the
                                    // arrows always go to the neighbouring cell.
                                    if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList)
                                    {
                                        switch (e.KeyCode)
                                        {
                                            case (Keys.Left):
                                                line_next_cell(move_to_cell_direction.Left, ref msg);
                                                break;
                                            case (Keys.Right):
                                                line_next_cell(move_to_cell_direction.Right, ref msg);
                                                break;
                                            default:
                                                e.Handled = false;
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // lgthOnly counts leading spaces and lgtBkOnly counts
                                        // trailing spaces. For " ab " (length 4) both are 1, so
                                        // the caret counts as at the start at position 0 or 1, and
                                        // at the end at position 4 or 3.
                                        int lgthOnly = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimStart(' ').Length;
                                        int lgtBkOnly = GridLines.ActiveCell.Text.Length - GridLines.ActiveCell.Text.TrimEnd(' ').Length;

                                        bool isAll = false;
                                        // isAll is true only when the whole of a non-empty text is
                                        // selected; an empty cell never counts as fully selected.
                                        if ((GridLines.ActiveCell.SelLength == GridLines.ActiveCell.Text.Length) && (!string.IsNullOrEmpty(GridLines.ActiveCell.Text)))
                                            isAll = true;

                                        bool isStart = false;
                                        if (GridLines.ActiveCell.SelStart == 0 || GridLines.ActiveCell.SelStart == lgthOnly)
                                            isStart = true;

                                        bool isEnd = false;
                                        if ( GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length || GridLines.ActiveCell.SelStart == GridLines.ActiveCell.Text.Length - lgtBkOnly)
                                            isEnd = true;

                                        switch (e.KeyCode)
                                        {
                                            case (Keys.Left):
                                                // With everything selected, Left collapses the
                                                // selection to the start. Left at the start moves to
                                                // the previous cell. Otherwise the caret is moved
                                                // one step left by hand, because Handled stays true
                                                // and the grid does not move it.
                                                if (isAll)
                                                {
                                                    GridLines.ActiveCell.SelStart = 0;
                                                    GridLines.ActiveCell.SelLength = 0;
                                                }
                                                else if (isStart)
                                                    line_next_cell(move_to_cell_direction.Left, ref msg);
                                                else
                                                    GridLines.ActiveCell.SelStart = GridLines.ActiveCell.SelStart - 1;

                                                break;
                                            case (Keys.Right):
                                                // With everything selected, Right puts the caret at
                                                // the end. Right at the end moves to the next cell.
                                                // Otherwise Handled is cleared and the editor moves
                                                // the caret itself.
                                                if (isAll)
                                                    GridLines.ActiveCell.SelStart = GridLines.ActiveCell.Text.Length;
                                                else if (isEnd)
                                                    line_next_cell(move_to_cell_direction.Right, ref msg);
                                                else
                                                    e.Handled = false;

                                                break;
                                            default:
                                                e.Handled = false;
                                                break;
                                        }
                                    }
                                }
                                else
                                    e.Handled = false;

                                return;
                            }
                            break;
                        case Keys.Tab:
                            // Tab shares the Enter path when a row is active. Both move to the
                            // next cell, and Shift alone with either moves to the previous cell.
                            if (GridLines.ActiveRow != null)
                                goto case Keys.Enter;
                            break;
                        case Keys.Enter:
                            if (GridLines.ActiveRow != null)
                            {
                                if (GridLines.ActiveCell != null)
                                {
                                    if (e.Modifiers == Keys.Shift)
                                        line_next_cell(move_to_cell_direction.Left, ref msg);
                                    else
                                        line_next_cell(move_to_cell_direction.Right, ref msg);
                                }
                                // Enter or Tab on a row with no active cell still returns with
                                // Handled true, so nothing moves.
                                return;
                            }
                            break;
                        case Keys.Down:
                            if (GridLines.ActiveRow != null)
                                goto case Keys.Up;
                            break;
                        case Keys.Up:
                            if (GridLines.ActiveRow != null)
                            {
                                if (GridLines.ActiveCell != null)
                                {
                                    // While a dropdown of a list cell is open, Up and Down are
                                    // left to the list to change its choice. Closed, they go to
                                    // update_line with the key code, like a plain cell.
                                    if (GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList || GridLines.ActiveCell.StyleResolved == ColumnStyle.DropDown)
                                    {
                                        if (GridLines.ActiveCell.DroppedDown)
                                            e.Handled = false;
                                        else
                                            update_line(e.KeyCode, ref msg);
                                    }
                                    else
                                        update_line(e.KeyCode, ref msg);
                                }
                                return;
                            }
                            break;
                        default:
                            break;
                    }

                    // Only keys that broke out of the switch get here. The key is compared
                    // case-sensitively, unlike the lower-case checks above, and auto-complete runs
                    // only when the creditor setting is on and enter_pressed is false.
                    if (CurrentCell.Column.Key == "VareNr")
                    {
                        if(creditor_settings.buy_product_lines_auto_complete && !enter_pressed)
                            Product_assistant.TextChanged();
                    }
                }
                catch (Exception ex)
                {
                    string prgid = "TryCatch";
                    // Builds a file-name-friendly timestamp by turning slashes and spaces into
                    // underscores and removing colons; the exact shape depends on the current
                    // culture's date format.
                    string timeNow = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");
                    string prgName = "PurchaseOrder.cs GridLines_KeyDown(#FULL)";
                    // Errors are logged and not shown, so a failed key action leaves the grid as
                    // it was at the point of failure.
                    Log_files.Error_log_email(prgid, timeNow, prgName, ex, "");
                }
            }
        }

        /// <summary>
        /// Ctrl+N on the description opens the note editor for the line.
        /// </summary>
        private void GridLine_Ctrl_N(KeyEventArgs e)
        {
            // The key press is suppressed even when the popup does not open, so the letter N never
            // reaches the cell editor.
            e.SuppressKeyPress = true;
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key == "Betegnelse")
                note_dialog_popup();
        }

        /// <summary>
        /// Ctrl+F on the description picks one of the purchase order's fixed texts, which goes on
        /// a new line after the description.
        /// </summary>
        private void GridLine_Ctrl_F(KeyEventArgs e)
        {
            // Ctrl+F is suppressed on every column; the fixed-text search only opens on the
            // description column.
            e.SuppressKeyPress = true;
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key == "Betegnelse")
            {
                using (db_conn conn = new db_conn(this.Name))
                {
                    DataTable FixedText = db_text_archiv_func.Get_form_fixed_texts((int)fixed_texts.købsordre, conn.da);
                    DialogResult result_dialog_res = DialogResult.None;
                    string SelectedFixedText = F5_search.search_of_fixed_text(FixedText, "", ref result_dialog_res, "Text");
                    // A cancelled dialog, or an empty choice, leaves the description unchanged.
                    if (result_dialog_res == DialogResult.OK && SelectedFixedText != "")
                    {
                        GridLines.ActiveRow.Cells["Betegnelse"].Activate();
                        // The text is appended after a line break. A null description concatenates
                        // as empty, giving a line break followed by the text.
                        GridLines.ActiveRow.Cells["Betegnelse"].Value = GridLines.ActiveRow.Cells["Betegnelse"].Value + Environment.NewLine + SelectedFixedText;
                    }
                }
            }
        }

        /// <summary>
        /// Ctrl+Shift on the price opens the calculator, started from the line's price; OK puts the
        /// result in the price.
        /// </summary>
        private void GridLine_Ctrl_Shift()
        {
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key.ToLower() == "pris")
            {
                decimal start_value = 0;
                // A price that does not parse leaves start_value at 0, and the calculator then
                // opens blank, because only non-zero values are passed in.
                decimal.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["Pris"].Value), out start_value);
                Landaro_calculator frm_calculator = new Landaro_calculator();
                if (start_value != 0)
                    frm_calculator.ultraCalculator1.ParseString(start_value.ToString());
                if (frm_calculator.ShowDialog() == DialogResult.OK)
                {
                    decimal new_value = 0;
                    // If the calculator's display does not parse, new_value stays 0 and 0 is
                    // written to the price.
                    decimal.TryParse(Convert.ToString(frm_calculator.ultraCalculator1.DisplayValue), out new_value);
                    GridLines.ActiveRow.Cells["Pris"].Value = new_value;
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here.
                frm_calculator.Dispose();
            }
        }

        /// <summary>
        /// F3 ends the edit of the cell first, so the value typed is in the line that update_line
        /// then saves.
        /// </summary>
        private void GridLine_F3(KeyEventArgs e)
        {
            // The F3 key press is suppressed before editing ends, so the key is not passed on to
            // the cell editor.
            e.SuppressKeyPress = true;
            if (GridLines.ActiveCell != null && GridLines.ActiveCell.IsInEditMode)
                GridLines.PerformAction(UltraGridAction.ExitEditMode);
        }

        /// <summary>
        /// F5 on the product or description column searches items for item lines and finance
        /// accounts for account lines. Other line types get no search.
        /// </summary>
        private void GridLine_F5_Vare()
        {
            SelectSearchFromGridForm_3 valgFraForm = new SelectSearchFromGridForm_3();
            if (bsLineItem.LinieType == (int)LinesType.Type.Item)
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                 ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Vare ]..", 500); 
                _runWaitForm.settext1("Validering - [ Henter varekartotek ]..");

                using (db_conn conn = new db_conn(this.Name))
                {
                    // Reloads the static list of active products before the search, so the search
                    // sees the current product register.
                    ProductTools.GetStaticProductsList(true, active_status.Active, conn.da);
                }
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult dlgres = DialogResult.None;
                // The line's current item number is the starting search text.
                string searchText = F5_search.search_of_products(bsLineItem.VareNr, ref dlgres, ThisName);
                if (dlgres == DialogResult.OK)
                {
                    if (!String.IsNullOrEmpty(searchText))
                    {
                        // The chosen number goes into both the bound line object and the grid
                        // cell, so InsertThisItem works from the same value that is shown.
                        bsLineItem.VareNr = searchText;
                        GridLines.ActiveRow.Cells["VareNr"].Value = searchText;

                        if (bsLineItem != null)
                        {
                            // Only when InsertThisItem succeeds does the cursor tab on to the next
                            // cell.
                            if (InsertThisItem())
                                GridFunction.select_next_cell_by_tab(GridLines, null);
                        }
                    }
                }
                else
                {
                    // A cancelled search puts the cursor back in the item number with all of its
                    // text selected, ready to be typed over.
                    GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["VareNr"]);
                    GridLines.ActiveCell.SelectAll();
                }
                valgFraForm.Dispose();
            }

            if (bsLineItem.LinieType == (int)LinesType.Type.Finance_account)
            {
                _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                 ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Konti ]..");
                // Finance accounts are cached in _dtFinans and loaded only while that table is
                // empty, so later F5 presses reuse the first load.
                if (_dtFinans.Rows.Count == 0)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                    }
                }
                _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]");
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                // The selection form shows five columns; Blocked is displayed but cannot be
                // searched on.
                valgFraForm._dtValgFra = _dtFinans;
                valgFraForm._field1_name = "KontoNr";
                valgFraForm._field1_title = "Konto Nr";
                valgFraForm._field1_search = true;
                valgFraForm._field1_width = 100;

                valgFraForm._field2_name = "Beskrivelse";
                valgFraForm._field2_title = "Beskrivelse";
                valgFraForm._field2_search = true;
                valgFraForm._field2_width = 195;

                valgFraForm._field3_name = "KontoType";
                valgFraForm._field3_title = "Kontotype";
                valgFraForm._field3_search = true;
                valgFraForm._field3_width = 100;

                valgFraForm._field4_name = "Momskode";
                valgFraForm._field4_title = "Momskode";
                valgFraForm._field4_search = true;
                valgFraForm._field4_width = 100;

                valgFraForm._field5_name = "Blocked";
                valgFraForm._field5_title = "Spærret";
                valgFraForm._field5_search = false;
                valgFraForm._field5_width = 80;



                // The account search starts from the line's current VareNr, and the search method
                // and single-field mode follow the general settings.
                valgFraForm.tbx_search_col1.Text = bsLineItem.VareNr;
                valgFraForm.searchtext_method.Value = generally_settings.F5_searchtext_method;
                valgFraForm.empty_grid = false;
                valgFraForm.use_single_search_field = generally_settings.F5_single_search_field;
                
                DialogResult dialogResult = valgFraForm.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    // The chosen value is read from column index 1 of the active row in the
                    // selection grid.
                    string searchtext = valgFraForm.gridValgFrom.ActiveRow.Cells[1].Value.ToString();
                    if (!String.IsNullOrEmpty(searchtext))
                    {
                        bsLineItem.VareNr = searchtext;
                        GridLines.ActiveRow.Cells["VareNr"].Value = searchtext;

                        if (bsLineItem != null)
                        {
                            if (InsertThisItem())
                                GridFunction.select_next_cell(GridLines, null);
                        }
                    }
                }
                valgFraForm.Dispose();
            }
        }

        private void GridLine_F5_proj_hvd_id()
        {
            string newValue = "";
            SelectSearchFromGridForm_3 valgFraForm = new SelectSearchFromGridForm_3();

            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                             ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");
            // Open work orders are fetched fresh on each F5, ordered by BilagsNr descending.
            _dtOpgaver = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0, "BilagsNr DESC");

            // The combo box is filled only once, from a copy, so that it keeps its own table when
            // _dtOpgaver is replaced on a later F5.
            if (CbWorkOrderId.DataSource == null)
            {
                DataTable dt = _dtOpgaver.Copy();
                CbWorkOrderId.DataSource = dt;
                CbWorkOrderId.DisplayMember = "BilagsNr";
                CbWorkOrderId.ValueMember = "BilagsNr";
            }

            DataTable dtf = DBOpgavebilagFunc.GetAllOpgavebilagHovederByTypeFinish(0);
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]");
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            DialogResult dlgres = DialogResult.None;
            string searchfor = "";
            // The search starts from the line's current work order. A Proj_hvd_id with no value
            // turns into an empty string.
            searchfor = F5_search.search_of_work_orders(_dtOpgaver, bsLineItem.Proj_hvd_id.ToString(), ref dlgres, "BilagsNr", false, "", "", false);
            if (dlgres == DialogResult.OK)
                newValue = searchfor;

            // Cancelling the search or choosing an empty value clears the link: Proj_hvd_id
            // becomes null and the project type becomes None.
            if (!string.IsNullOrEmpty(newValue))
            {
                // A chosen value such as "1234" is stored as 1234. Text that is not a number is
                // stored as 0 and is still marked as a work-order link.
                int.TryParse(Convert.ToString(newValue), out int d);
                bsLineItem.Proj_hvd_id = d;
                GridLines.ActiveRow.Cells["Proj_hvd_id"].Value = bsLineItem.Proj_hvd_id;
                bsLineItem.arbj_proj_type = (int)ProjType.Work_BilagsNr;
            }
            else
            {
                bsLineItem.Proj_hvd_id = null;
                GridLines.ActiveRow.Cells["Proj_hvd_id"].Value = bsLineItem.Proj_hvd_id;
                bsLineItem.arbj_proj_type = (int)ProjType.None;
            }
            valgFraForm.Dispose();
        }
    }
}
