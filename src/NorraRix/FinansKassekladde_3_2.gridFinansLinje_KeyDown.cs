/*
 * Drives the keyboard handling and row setup of a cash-journal lines grid bound through
 * _bsKladdeLinjer to the KasseKladde table in _dsKasseKladde. When project mode is on, row
 * initialization blanks and locks or unlocks the project, article and employee cells by line type,
 * and the template add row is reset each time the grid prepares it. The key handler marks every
 * key handled up front. It then routes the key through one chain for navigation, escape, deletion
 * and backspace, and through a second, independent chain for function keys, letter shortcuts, a
 * calculator and inserting a new line. The F2 path writes a row to the database and renumbers
 * line_no in SQL. It then rebuilds the data set and binding source and uses ScrollRowToMiddle to
 * bring the new position into view. Any exception that escapes the handler is logged with the key,
 * the active position and the captured row's cell values.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using System.IO.Compression;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using Infragistics.Win.UltraWinPrintPreviewDialog;
using Infragistics.Shared;
using ToolLib;
using Global_Cache;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Reports;
using Landaro.Reports.rpt_finans_journal_paper_3;
using Landaro.Stock;
using Landaro.Suppliers;
using Landaro.GemDocuments;
using SplashScreen;
using Fm_reports;
using System.Runtime.InteropServices;
using Landaro.DAL.LedgerJournal_ClassLibrary;

namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : Form
    {
        #region Grid style pr. row type and properties pr. row type        

        /// <summary>
        /// Runs its setup only on a row's first initialization, not on ReInitialize, and only when
        /// kk_settings.project is on; in every other case the row is left untouched.
        /// </summary>
        private void gridFinansLinje_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow _row = e.Row;

            if (!e.ReInitialize)
            {
                bool test = _row.DataChanged;

                if (kk_settings.project)
                {
                    // A null DType stays empty, and a DBNull value turns into an empty string
                    // through ToString, so both fall into the editable branch below.
                    string _dtype = "";
                    if (_row.Cells["DType"].Value != null)
                        _dtype = _row.Cells["DType"].Value.ToString();

                    // The comparison ignores case, so "Debitor" and "DEBITOR" both clear and lock
                    // the three project cells; any other type, including Kreditor, Finans or an
                    // empty one, gets all three set to AllowEdit.
                    if (_dtype.ToLower() == "debitor")
                    {
                        // Each cell is cleared as well as disabled, so a debtor line does not keep
                        // a project, article or employee id it carried when it was initialized.
                        _row.Cells["proj_hvd_id"].Value = System.DBNull.Value;
                        _row.Cells["proj_hvd_id"].Activation = Activation.Disabled;
                        _row.Cells["art_id"].Value = System.DBNull.Value;
                        _row.Cells["art_id"].Activation = Activation.Disabled;
                        _row.Cells["employee_id"].Value = System.DBNull.Value;
                        _row.Cells["employee_id"].Activation = Activation.Disabled;
                    }
                    else
                    {
                        _row.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
                        _row.Cells["art_id"].Activation = Activation.AllowEdit;
                        _row.Cells["employee_id"].Activation = Activation.AllowEdit;
                    }
                    // The add row is skipped; load_cb_art is called for every other row in project
                    // mode.
                    if (!_row.IsAddRow)
                        load_cb_art(_row);
                }
            }
        }
        /// <summary>
        /// Called when the grid prepares its empty template row for a new line.
        /// _dtUdligningerThisLine is emptied before the next line is typed, and the delete and drag
        /// buttons are hidden because the template row holds no stored line yet.
        /// </summary>
        private void gridFinansLinje_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            _dtUdligningerThisLine.Clear();
            e.TemplateAddRow.Cells["DeleteButton"].Hidden = true;
            e.TemplateAddRow.Cells["DragButton"].Hidden = true;
        }

        /// <summary>
        /// Moves the grid's first visible row upward so that the given row ends up about halfway
        /// down the visible data area. The number of rows that fit is the height of the row/column
        /// intersection element divided by this row's height. For example, 400 pixels over 20-pixel
        /// rows gives 20, so the loop steps back 10 siblings. Near the top it stops at the first
        /// sibling, which leaves the row above the middle.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = ((UltraGrid)row.Band.Layout.Grid);
            UIElement uie = grid.DisplayLayout.UIElement;
            // Before the grid has been laid out there is no UI element to measure, so the method
            // returns without scrolling.
            if (uie == null) return;

            UIElement uiele = uie.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (uiele == null) return;

            int h = (uiele.Rect.Height / row.Height);
            UltraGridRow r = row;
            // HasPrevSibling and GetSibling are called with the same two flags so the test and the
            // step agree; once no earlier sibling exists, r simply stays where it is.
            for (int i = 0; i < (h / 2); i++)
            {
                if (r.HasPrevSibling(false, true))
                    r = r.GetSibling(SiblingRow.Previous, false, true);
            }

            grid.ActiveRowScrollRegion.FirstRow = r;
        }



        private void gridFinansLinje_KeyDown(object sender, KeyEventArgs e)
        {
            // The active row is captured in r before any branch can move the selection; r is
            // reused by F3, by the unselected-row fallback on Tab and by the error log.
            UltraGridRow r = grid.ActiveRow;

            try
            {
                // _column is the first column of a line and _act_column the last one Tab visits.
                // That is Mkonto in a normal journal, and in an opening finance journal it is
                // BelobKredit or Belob, depending on GlobalVar.UseDebitCredit.
                string _column = "Dato";
                string _act_column = "Mkonto";

                if (_opening_finance_journal)
                {
                    if (GlobalVar.UseDebitCredit)
                        _act_column = "BelobKredit";
                    else if (!GlobalVar.UseDebitCredit)
                        _act_column = "Belob";
                }
                else
                    _act_column = "Mkonto";

                // Every key starts out handled, so the grid skips its own processing. Branches
                // that want the default behaviour, such as moving the caret inside text or working
                // an open drop-down, set Handled back to false.
                e.Handled = true;

                // Keys are routed through the chains below only when a row is active and its Index
                // is not -1; otherwise the else at the end sends focus to the template add row's
                // date cell.
                if (grid.ActiveRow != null && !(grid.ActiveRow.Index == -1))
                {
                    #region  shift + tab // left key + text

                    // && binds tighter than ||, so this reads as Shift+Tab, Left, Shift+Return or
                    // Shift+Enter; Keys.Return and Keys.Enter share one value, so the last two
                    // tests match the same key.
                    if (e.Shift && e.KeyCode == Keys.Tab || e.KeyCode == Keys.Left || e.Shift && e.KeyCode == Keys.Return || e.Shift && e.KeyCode == Keys.Enter)
                    {
                        // Left inside an edited Tekst cell goes back to the grid when the caret is
                        // neither at the start nor covering the whole text, so the caret moves
                        // within the text. After that the order matters: a selected row goes to
                        // the previous row's _act_column, the add row's date cell re-selects that
                        // cell, a stored row's date cell selects the whole row, and any other cell
                        // steps one cell back.
                        if (e.KeyCode == Keys.Left && grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode && grid.ActiveCell.SelLength != grid.ActiveCell.Text.Length && grid.ActiveCell.SelStart != 0)
                            e.Handled = false;
                        else if (grid.ActiveCell != null && grid.ActiveCell.Column.Style == ColumnStyle.DropDownList && grid.ActiveCell.DroppedDown)
                            e.Handled = false;
                        else if (grid.ActiveRow.Selected)
                            GridFunction.previous_row_select_cell(grid, e, _act_column, true);
                        else if (grid.ActiveRow.Cells[_column].IsActiveCell && grid.ActiveRow.IsAddRow)
                            GridFunction.active_row_select_cell(grid, e, _column);
                        else if (grid.ActiveRow.Cells[_column].IsActiveCell)
                            GridFunction.select_active_row(grid, e);
                        else
                            GridFunction.select_previous_cell(grid, e, true);
                    }
                    #endregion  shift + tab // left key + text

                    #region     tab / righ key + text // enter

                    else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Right || e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
                    {
                        // Mirrors the backward case: Right in an edited Tekst cell stays in the
                        // text unless the whole text is selected or the caret is at the end. After
                        // that, an open drop-down keeps the key, the add row's last column commits
                        // the line, and a selected row enters its date cell. The last column of a
                        // stored row moves down, and any other cell is validated before Tab moves
                        // on.
                        if (e.KeyCode == Keys.Right && grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode && grid.ActiveCell.Text.Length != grid.ActiveCell.SelLength && grid.ActiveCell.Text.Length != grid.ActiveCell.SelStart)
                            e.Handled = false;
                        else if (grid.ActiveCell != null && grid.ActiveCell.Column.Style == ColumnStyle.DropDownList && grid.ActiveCell.DroppedDown)
                            e.Handled = false;
                        else if (grid.ActiveRow.Cells[_act_column].IsActiveCell && grid.ActiveRow.IsAddRow)
                        {
                            try
                            {
                                // cancel_update_addrow is called with "Update" to commit the new
                                // line before focus moves to the next row's date cell; any
                                // exception from these three calls is discarded without logging.
                                cancel_update_addrow("Update");
                                GridFunction.select_next_row(grid, e);
                                GridFunction.active_row_select_cell(grid, e, _column);
                            }
                            catch
                            {
                            }
                        }
                        else if (grid.ActiveRow.Selected)
                            GridFunction.active_row_select_cell(grid, e, _column);
                        else if (grid.ActiveRow.Cells[_act_column].IsActiveCell)
                            GridFunction.select_next_row(grid, e);
                        else if (grid.ActiveCell != null)
                        {
                            // Only a failed check on BilagsNr holds the cursor; a cell in any
                            // other column moves on with Tab whatever validate_cell_data returns.
                            bool _cell_data_validated = validate_cell_data(grid.ActiveCell);

                            if (grid.ActiveCell.Column.Key == "BilagsNr" && !_cell_data_validated)
                            {
                                // The message depends on the journal kind: an opening finance
                                // journal allows only voucher number 0, and any other journal
                                // needs a number above 0.
                                if (_opening_finance_journal)
                                    MessageBox.Show("Bilags nr.må kun være bilags nr. 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                else
                                    MessageBox.Show("Bilagsnr. skal være udfyldt med et tal større end 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // Focus is sent back to the voucher cell of the current row.
                                GridFunction.select_cell(grid, grid.ActiveRow.Cells["BilagsNr"], false);
                            }
                            else
                            {
                                GridFunction.select_next_cell_by_tab(grid, e, true); 
                            }
                        }
                        else
                        {
                            // Reached when no cell is active and the row is not selected; the
                            // captured row is selected, so the next Tab or Enter takes the
                            // selected-row branch into its date cell.
                            r.Selected = true;
                        }

                    }

                    #endregion tab / righ key + text // enter

                    #region Change his line

                    else if (e.KeyCode == Keys.Prior || e.Shift && e.KeyCode == Keys.Up)
                    {
                    }
                    else if (e.KeyCode == Keys.Next || e.Shift && e.KeyCode == Keys.Down)
                    {
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        // Page Up, Page Down and Shift with an arrow land in the empty branches
                        // above, so with Handled still true they do nothing here. A plain Up in an
                        // unselected row lets the grid see the key too and, unless a drop-down is
                        // open, moves to the same column of the previous row. In a selected row,
                        // Up moves to the previous row as a whole.
                        if (!grid.ActiveRow.Selected && grid.ActiveCell != null)
                        {
                            e.Handled = false;
                            if (!grid.ActiveCell.DroppedDown)
                                GridFunction.previous_row_select_cell(grid, e, grid.ActiveCell.Column.Key, false);
                        }
                        else if (grid.ActiveRow != null && grid.ActiveRow.Selected)
                        {
                            e.Handled = false;
                            GridFunction.select_previous_row(grid, e);
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // An open drop-down gets Down back so its list can be walked, and the add
                        // row is never moved past; otherwise Down mirrors Up toward the next row.
                        if (grid.ActiveCell != null && grid.ActiveCell.DroppedDown)
                            e.Handled = false;
                        if (!grid.ActiveRow.IsAddRow)
                        {
                            if (!grid.ActiveRow.Selected && grid.ActiveCell != null)
                            {
                                if (!grid.ActiveCell.DroppedDown)
                                    GridFunction.next_row_select_cell(grid, e, grid.ActiveCell.Column.Key, false);
                            }
                            else if (grid.ActiveRow != null && grid.ActiveRow.Selected)
                            {
                                GridFunction.select_next_row(grid, e);
                            }
                        }
                    }
                    #endregion Change his line

                    #region Escape ops
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // Escape discards the active cell's edit and any pending add row, then
                        // leaves the active row fully selected, or selects the last row when
                        // cancelling left nothing active.
                        bool _grid_is_on_add_row = false;
                        if (grid.ActiveRow != null && grid.ActiveRow.IsAddRow)
                            _grid_is_on_add_row = true;
                        bool _active_row_date = false;
                        if (grid.ActiveCell != null)
                        {
                            grid.ActiveCell.CancelUpdate();
                            if (grid.ActiveCell.Column.Key == "Dato")
                                _active_row_date = true;
                        }

                        cancel_update_addrow("CancelUpdate");

                        if (grid.ActiveRow != null)
                        {
                            grid.ActiveRow.Activate();
                            grid.ActiveRow.Selected = true;
                        }
                        else
                            GridFunction.select_last_row(grid, e);
                    }
                    else if (e.Control && e.KeyCode == Keys.N)
                    {
                        // Ctrl+N first cancels a new line that is being typed, then opens the
                        // template add row's date cell prefilled with last_row_date.
                        if (grid.ActiveRow.IsAddRow)
                            cancel_update_addrow("CancelUpdate");
                        GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                        grid.ActiveCell.Value = last_row_date;
                    }

                    #endregion Escape ops

                    #region DeleteKey_Pressed();
                    else if ((e.KeyCode == Keys.Delete) && (e.Control || e.Shift || !e.Control || !e.Shift))
                    {
                        // In a Momskode cell that is in edit mode, Delete empties the code and
                        // sets mk_manuel_changed to mark the code as set by hand.
                        if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode && grid.ActiveRow.Cells["Momskode"].IsActiveCell)
                        {
                            mk_manuel_changed = true;
                            set_cell_value(grid.ActiveRow.Cells["Momskode"], string.Empty, typeof(string));
                        }
                        else
                        {
                            // Looks up where the binding source's current row sits in the
                            // KasseKladde table; IndexOf gives -1 when that row is not among the
                            // table's rows, and the default 0 is kept when there is no current
                            // item.
                            int _current_binding_position_cash_acc = 0;
                            if (_bsKladdeLinjer.Current != null)
                            {
                                DataRow CurrentGridRow = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                _current_binding_position_cash_acc = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(CurrentGridRow);
                            }

                            // The checks run in this order. A cell in edit mode lets the grid
                            // delete characters, and a current row outside the table jumps to the
                            // last grid row. Exactly one selected row is deleted through
                            // DeleteKey_Pressed, and any other case shows a message asking for the
                            // whole line to be selected.
                            if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                            else if (_current_binding_position_cash_acc == -1)
                            {
                                UltraGridRow last = grid.Rows.Last();
                                last.Activate();
                                last.Selected = true;
                            }
                            else if (grid.ActiveRow != null && grid.Selected.Rows.Count == 1)
                            {
                                e.Handled = true;
                                DeleteKey_Pressed();
                            }
                            else
                                MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    #endregion DeleteKey_Pressed();
                    else if (e.KeyCode == Keys.Back)
                    {
                        // Backspace in an edited Dim cell wipes the whole value at once;
                        // everywhere else the grid handles it normally.
                        if (grid.ActiveRow.Cells["Dim"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                        {
                            grid.ActiveRow.Cells["Dim"].Value = string.Empty;
                        }
                        else
                        {
                            e.Handled = false;
                        }                            
                    }

                    #region  other ops

                    // This starts a second if chain, separate from the one above, so every key is
                    // also tested here; no key is handled by both chains.
                    if (e.KeyCode == Keys.F3)
                    {
                        if (grid.ActiveRow != null)
                        {
                            try
                            {
                                // F3 commits pending edits of the captured row through UpdateData,
                                // then moves to the next row's date cell; when the active row's
                                // Index is -1, it selects the last grid row instead.
                                if (r.DataChanged)
                                    grid.UpdateData();
                                int _r_index = grid.ActiveRow.Index;
                                if (!(_r_index == -1))
                                    GridFunction.next_row_select_cell(grid, e, "Dato", false);
                                else
                                {
                                    grid.Rows[grid.Rows.Count - 1].Activate();
                                    grid.ActiveRow.Selected = true;
                                }
                            }
                            catch (Exception _error)
                            {
                                // The timestamp argument is DateTime.Now in the current culture's
                                // format, with slashes and spaces turned into underscores and
                                // colons removed, so its exact shape follows the machine's date
                                // settings.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs gridFinansLinje_KeyDown (#F3)", _error, "");
                            }
                        }
                    }

                    else if (e.KeyCode == Keys.F5)
                    {
                        e.Handled = true;
                        ShowActiveCellValueList();
                    }
                    else if (e.KeyCode == Keys.F)
                    {
                        if (grid.ActiveCell != null)
                        {
                            if (grid.ActiveCell.Column.Key == "DType")
                            {
                                // F in the DType cell sets the line type to Finans and tabs to the
                                // next cell.
                                grid.ActiveCell.Value = "Finans";
                                GridFunction.select_next_cell_by_tab(grid, e, true);
                            }
                        }
                    }    
                    else if (e.KeyCode == Keys.D || e.KeyCode == Keys.K)
                    {

                        if (grid.ActiveCell != null && grid.ActiveCell.Column.Key == "DType")
                        {

                            // D and K pick Debitor or Kreditor in a normal journal; an opening
                            // finance journal takes only Finans, so both keys give Finans there.
                            if (!_opening_finance_journal)
                            {
                                if (e.KeyCode == Keys.D)
                                    grid.ActiveCell.Value = "Debitor";
                                else if (e.KeyCode == Keys.K)
                                    grid.ActiveCell.Value = "Kreditor";
                            }
                            else
                            {
                                if (e.KeyCode == Keys.D)
                                    grid.ActiveCell.Value = "Finans";
                                else if (e.KeyCode == Keys.K)
                                    grid.ActiveCell.Value = "Finans";
                            }
                            GridFunction.select_next_cell_by_tab(grid, e, true);
                        }
                    }
                    else if ((e.KeyCode == Keys.I || e.KeyCode == Keys.U) && !e.Control)
                    {
                        // The !e.Control test leaves Ctrl+U for its own branch below.
                        if (grid.ActiveCell != null && grid.ActiveCell.Column.Key == "MomsKode")
                        {
                            // The value is written only when it differs, and mk_manuel_changed is
                            // set whenever the cell's DataChanged is true afterwards, whether this
                            // key or an earlier edit changed it.
                            if (e.KeyCode == Keys.I && grid.ActiveCell.Value.ToString() != "I")
                                grid.ActiveCell.Value = "I";
                            else if (e.KeyCode == Keys.U && grid.ActiveCell.Value.ToString() != "U")
                                grid.ActiveCell.Value = "U";

                            if (grid.ActiveCell.DataChanged)
                                mk_manuel_changed = true;
                        }
                    }


                    else if (e.Control && e.KeyCode == Keys.U)
                    {
                        // Ctrl+U reaches this branch only because the I/U test above excludes
                        // Control.
                        e.Handled = true;
                        ShowActiveUdligningList();
                    }
                    else if (e.KeyCode == Keys.Space)
                    {
                        // && binds tighter than ||. Space toggles the check on the selected rows
                        // in two cases: in a non-Tekst cell of an unselected row with no open
                        // drop-down, or in a Tekst cell that is empty or wholly selected. Typing a
                        // space inside existing text therefore does not toggle.
                        if (grid.ActiveCell != null && (grid.ActiveCell.Column.Key != "Tekst" && !grid.ActiveRow.Selected && !grid.ActiveCell.DroppedDown || grid.ActiveCell.Column.Key == "Tekst" && (grid.ActiveCell.Text.Length == 0 || grid.ActiveCell.SelLength == grid.ActiveCell.Text.Length)))
                        {

                            grid.PerformAction(UltraGridAction.ToggleCheckSelectedRows, true, true);

                        }
                    }
                    else if (e.KeyCode == Keys.F4)
                    {
                        if (grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                        {
                            e.Handled = true;

                            // F4 in an edited Tekst cell sends a Right key press through
                            // SendKeys.SendWait. The handler is detached first so that this key
                            // press does not come back into this method, and it is attached again
                            // once SendWait has waited for the key to be processed.
                            gridFinansLinje.KeyDown -= new KeyEventHandler(gridFinansLinje_KeyDown);
                            SendKeys.SendWait("{RIGHT}");
                            gridFinansLinje.KeyDown += new KeyEventHandler(gridFinansLinje_KeyDown);
                        }
                    }
                    else if (e.Control && e.KeyCode == Keys.Z)
                    {
                        if (grid.ActiveCell != null)
                        {
                            if (grid.ActiveCell.IsInEditMode)
                            {
                                // Ctrl+Z while editing copies the value of the same column from
                                // the row just above; the first row, index 0, is skipped because
                                // nothing sits above it.
                                if (grid.Rows.Count > 1)
                                {
                                    int _ri = grid.ActiveRow.Index;
                                    if (_ri > 0)
                                    {
                                        string _column_key = grid.ActiveCell.Column.Key;
                                        grid.ActiveCell.Value = grid.Rows[_ri - 1].Cells[_column_key].Value;
                                    }
                                }
                            }
                        }
                    }
                    else if (e.Control && e.KeyCode == Keys.ShiftKey)
                    {
                        // Pressing Shift while Ctrl is held opens the calculator on an amount cell
                        // in edit mode: the debit or credit cell when debit/credit entry is on,
                        // otherwise Belob.
                        string _total_str = "";
                        decimal _total = 0.00M;

                        if (GlobalVar.UseDebitCredit)
                        {
                            if (grid.ActiveRow.Cells["BelobDebit"].IsActiveCell && grid.ActiveCell.IsInEditMode || (grid.ActiveRow.Cells["BelobKredit"].IsActiveCell && grid.ActiveCell.IsInEditMode))
                            {
                                string _bel_cre_deb = "";

                                if (grid.ActiveRow.Cells["BelobDebit"].IsActiveCell)
                                    _bel_cre_deb = "BelobDebit";
                                else
                                    _bel_cre_deb = "BelobKredit";


                                // The cell text is parsed before the dialog opens, and a non-zero
                                // amount seeds the calculator, while empty or unparsable text
                                // leaves it blank. On OK the display value is parsed back, and
                                // decimal.TryParse sets its result to 0 on failure, so an
                                // unreadable display writes 0 to the cell.
                                decimal _current_value = 0.00M;
                                if (grid.ActiveCell.Text != "")
                                    decimal.TryParse(grid.ActiveCell.Text, out _current_value);

                                Landaro_calculator _ins = new Landaro_calculator();
                                if (_current_value != 0.00M)
                                    _ins.ultraCalculator1.ParseString(_current_value.ToString());
                                _ins.ShowDialog();

                                if (_ins.DialogResult == DialogResult.OK)
                                {
                                    _total_str = _ins.ultraCalculator1.DisplayValue.ToString();
                                    decimal.TryParse(_total_str, out _total);
                                    grid.ActiveRow.Cells[_bel_cre_deb].Value = _total;
                                }
                                // The dialog is disposed after its result is read, whichever way
                                // it was closed.
                                _ins.Dispose();

                            }
                        }

                        // This is a separate if rather than an else; the two blocks test opposite
                        // values of GlobalVar.UseDebitCredit.
                        if (!GlobalVar.UseDebitCredit)
                        {
                            if (grid.ActiveRow.Cells["Belob"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                            {
                                decimal _current_value = 0.00M;
                                if (grid.ActiveCell.Text != "")
                                    decimal.TryParse(grid.ActiveCell.Text, out _current_value);

                                Landaro_calculator _ins = new Landaro_calculator();
                                if (_current_value != 0.00M)
                                    _ins.ultraCalculator1.ParseString(_current_value.ToString());
                                _ins.ShowDialog();

                                if (_ins.DialogResult == DialogResult.OK)
                                {
                                    _total_str = _ins.ultraCalculator1.DisplayValue.ToString();
                                    decimal.TryParse(_total_str, out _total);
                                    grid.ActiveRow.Cells["Belob"].Value = _total;
                                }
                                _ins.Dispose();
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.F2)
                    {
                        if (grid.ActiveRow != null)
                        {
                            // F2 inserts a new line next to the current one, renumbers the journal
                            // in the database and reloads the grid; db_conn is disposed when the
                            // block ends, including when an exception is rethrown below.
                            using (Landaro.DAL.db_conn _dbc = new db_conn(this.Name))
                            {
                                
                                DataRow _this_row = ((DataRowView)_bsKladdeLinjer.Current).Row;

                                // _curret_datarowindex records the current line's place in the old
                                // table, so that the place one further on can be selected after
                                // the reload.
                                int _curret_datarowindex = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_this_row);
                                int _current_bm_index = _bsKladdeLinjer.Position;

                                // The new row copies the date, voucher number, line_no and DType
                                // from the current line. It takes the active company, current_id
                                // and the standard currency at rate 100, and starts with empty
                                // MomsKode, MType, Mkonto and Dim. AcceptChanges marks it
                                // unchanged before it goes to DoInsert_WOC.
                                _dt_insert_new_row.Clear();
                                DataRow _dr = _dt_insert_new_row.NewRow();
                                _dr["Company"] = GlobalVar.ActiveId;
                                _dr["KladdeId"] = current_id;
                                _dr["Dato"] = _this_row["Dato"];
                                _dr["BilagsNr"] = _this_row["BilagsNr"];
                                _dr["line_no"] = _this_row["line_no"];
                                _dr["DType"] = _this_row["DType"];
                                _dr["Valuta"] = GlobalVar.ActiveStdValuta;
                                _dr["Kurs"] = 100.00M;
                                _dr["MomsKode"] = "";
                                _dr["MType"] = "";
                                _dr["Mkonto"] = "";
                                _dr["Dim"] = "";
                                _dt_insert_new_row.Rows.Add(_dr);
                                _dt_insert_new_row.AcceptChanges();

                                int _record = 0;

                                #region Splashscreen start

                                // Start Splashscreen
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                                #endregion
                                try
                                {

                                _record = DbFunctionsAll.DoInsert_WOC(_dt_insert_new_row, 0, 1, true, _dbc.cn);
                                

                                string _update_comment = "With cte As (" +
                                                         " SELECT *, ROW_NUMBER() OVER (ORDER BY line_no, id) AS RN" +
                                                         " FROM KasseKladde" +
                                                         " WHERE (KladdeId = @KladdeId) AND (Company = @Company) " +
                                                         ")" +
                                                         "UPDATE cte SET line_no = RN;";

                                _dbc.da.UpdateCommand = _dbc.cn.CreateCommand();
                                _dbc.da.UpdateCommand.CommandText = _update_comment;
                                // KladdeId comes from the active grid row while the inserted row
                                // used current_id; both must name the same journal for the
                                // renumbering to reach the new line.
                                _dbc.da.UpdateCommand.Parameters.AddWithValue("@KladdeId", grid.ActiveRow.Cells["KladdeId"].Value);
                                _dbc.da.UpdateCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                try
                                {
                                    // A failure here is logged and reported; the screen still
                                    // reloads since the copied line is already inserted.
                                    _dbc.da.UpdateCommand.ExecuteNonQuery();
                                }
                                catch (Exception _error)
                                {
                                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs gridFinansLinje_KeyDown (#F2)", _error, "");
                                    MessageBox.Show(_error.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                
                                #region Splashscreen opdatering at gui

                                _runWaitForm.settext1("Opdater.. [ Visning ]..");

                                // Lines are reloaded in line_no order into a new DataSet and
                                // BindingSource, which replace the fields before the grid is
                                // rebound to them.
                                _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", _dbc.da);

                                _dsKasseKladde = new DataSet();
                                _bsKladdeLinjer = new BindingSource();

                                _dsKasseKladde.Tables.Add(_dtKladde_lin);
                                _dsKasseKladde.AcceptChanges();

                                _bsKladdeLinjer.DataSource = _dsKasseKladde;
                                _bsKladdeLinjer.DataMember = "KasseKladde";
                                grid.DataBindings.Clear();
                                grid.SetDataBinding(_bsKladdeLinjer, "");

                                try
                                {
                                    grid.Focus();
                                    // After the reload the row at the old index plus one is
                                    // selected, which under the renumbering is the line right
                                    // after the original; the size check or the empty catch leaves
                                    // the selection alone when that row is out of range.
                                    if ((grid.Rows.Count > 0) && (!(grid.Rows.Count < _curret_datarowindex+1)))
                                    {
                                        grid.Rows[_curret_datarowindex + 1].Activate();
                                        grid.Rows[_curret_datarowindex + 1].Selected = true;

                                        // Position is synced to the grid so the binding source's
                                        // current item matches the newly selected line.
                                        _bsKladdeLinjer.Position = grid.ActiveRow.Index;

                                        ScrollRowToMiddle(grid.ActiveRow);

                                        GridFunction.select_cell(grid, grid.Rows[_curret_datarowindex + 1].Cells["Dato"], false);
                                    }
                                }
                                catch
                                {
                                }

                                #endregion
                                }
                                catch
                                {
                                    // On a failure in the insert or reload, the wait form is
                                    // closed and disposed before the exception is rethrown to the
                                    // outer catch, where it is logged.
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    throw;
                                }
                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                                
                            }
                        }
                    }

                    #endregion other ops
                }
                else
                {
                    // Any key with no active row, or with an active row whose Index is -1, puts
                    // the cursor in the template add row's date cell and fills it with
                    // last_row_date.
                    GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                    grid.ActiveCell.Value = last_row_date;
                }
            }
            catch (Exception ex)
            {
                string _value_current_row = "";
                int _index_active = 0;
                string _activae_cell = "";

                // The diagnostics are gathered in their own try, so a failure while reading the
                // grid cannot stop the report below.
                try
                {
                    
                    if (r != null)
                    {
                        
                        _index_active = grid.ActiveRow.Index;
                        if (grid.ActiveCell != null)
                            _activae_cell = grid.ActiveCell.Column.Key;
                        
                        foreach (UltraGridCell cell in r.Cells)
                        {
                            // Each cell adds "key: value/text" with no separator between cells;
                            // value and text differ where a cell shows a display text for its
                            // stored value.
                            _value_current_row = _value_current_row + cell.Column.Key + ": " + cell.Value + "/" + cell.Text;                            
                        }
                                                
                    }
                }
                catch
                {
                }
                
                
                // The report names the journal, the key, the active row index and cell, and the
                // captured row's cells; the index stays 0 and the cell name empty when they could
                // not be read.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "FinansKassekladde_3_2.cs gridFakLin_KeyDown (#FULL)", ex,
                                            "kk_settings.Kladdenavn: " + kk_settings.Kladdenavn + System.Environment.NewLine +
                                            "kassekladde_id: " + kassekladde_id + System.Environment.NewLine +
                                            "e.KeyCode: " + e.KeyCode + System.Environment.NewLine +
                                            "active_row_Index: " + _index_active + System.Environment.NewLine +
                                            "active_cell: " + _activae_cell + System.Environment.NewLine + 
                                            "row_data:" + System.Environment.NewLine +
                                            _value_current_row);                      
            }

        }
        #endregion Grid style pr. row type and properties pr. row type
    }
}
