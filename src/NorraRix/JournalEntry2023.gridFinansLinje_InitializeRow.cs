/*
 * Sets up rows and handles keyboard input for the journal-line grid of a ledger journal form.
 * InitializeRow runs in project mode. It locks and clears the project, article and employee cells
 * of debitor lines and unlocks them for every other line type. InitializeTemplateAddRow prepares
 * the blank new-line row. KeyDown first claims nearly every key, then gives selected keys back to
 * the grid. Along the way it moves between cells and rows, validates and saves rows, opens
 * calculator and list dialogs, deletes lines, and on F2 inserts and renumbers lines in the
 * database before rebinding the grid. The step reached is kept in a marker string, and an
 * exception is written to the error log together with the active row's cell values.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Parameters;

using ToolLib;


namespace NorraRix
{
    public partial class JournalEntry2023 : Form
    {

        #region Linjegrid Base Event

        /// <summary>
        /// Runs only on a row's first initialization (ReInitialize false), so a row that is
        /// initialized again keeps the values and activation set the first time.
        /// </summary>
        private void gridFinansLinje_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // FunctionEntered is a trace list of handler names; KeyDown replaces it with an empty
            // list on every forward navigation key.
            FunctionEntered.Add("gridFinansLinje_InitializeRow");
            UltraGridRow curRow = e.Row;

            if (!e.ReInitialize)
            {
                if (kk_settings.project)
                {
                    // A null DType becomes an empty string, so such a line is treated as
                    // non-debitor and its cells are unlocked.
                    string dType = "";
                    if (curRow.Cells["DType"].Value != null) dType = curRow.Cells["DType"].Value.ToString();

                    // ToLower makes the match case-insensitive, so "Debitor" and "DEBITOR" both
                    // lock the three cells.
                    if (dType.ToLower() == "debitor")
                    {   
                        // DBNull.Value rather than null is written so the bound data column
                        // receives a database null before the cell is made read-only.
                        curRow.Cells["proj_hvd_id"].Value = DBNull.Value;
                        curRow.Cells["proj_hvd_id"].Activation = Activation.NoEdit;
                        
                        curRow.Cells["art_id"].Value = DBNull.Value;
                        curRow.Cells["art_id"].Activation = Activation.NoEdit;

                        curRow.Cells["employee_id"].Value = DBNull.Value;
                        curRow.Cells["employee_id"].Activation = Activation.NoEdit;
                    }
                    else
                    {                       
                        // Non-debitor lines only get editing back; values cleared earlier are not
                        // restored here.
                        curRow.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
                        curRow.Cells["art_id"].Activation = Activation.AllowEdit;
                        curRow.Cells["employee_id"].Activation = Activation.AllowEdit;
                    }
                    
                    // The article list is loaded for existing rows only, never for the add row.
                    if (!curRow.IsAddRow) load_cb_art(curRow);
                }
            }
        }


        /// <summary>
        /// Called when the grid prepares its blank template row. _dtUdligningerThisLine is emptied
        /// so the new line starts with no entries in it, and the row's delete and drag buttons are
        /// hidden while saved rows keep theirs.
        /// </summary>
        private void gridFinansLinje_InitializeTemplateAddRow(object sender, InitializeTemplateAddRowEventArgs e)
        {
            FunctionEntered.Add("gridFinansLinje_InitializeTemplateAddRow");
            _dtUdligningerThisLine.Clear();
            e.TemplateAddRow.Cells["DeleteButton"].Hidden = true;
            e.TemplateAddRow.Cells["DragButton"].Hidden = true;
        }


        /// <summary>
        /// Central key handler for the line grid. It marks keys as handled up front, then runs two
        /// if-chains in turn. The first covers navigation and editing keys, the second covers
        /// F3/Up/Down saving, function keys and shortcuts, so a key such as Up can hit a branch in
        /// both chains.
        /// </summary>
        private void gridFinansLinje_KeyDown(object sender, KeyEventArgs e)
        {
            // vers records the last step reached and is logged as ErrorStep by the catch block;
            // some marker values are used in more than one branch, so a logged step can point to
            // several places.
            string vers = "0";
            FunctionEntered.Add("gridFinansLinje_KeyDown");
            // The row active at key press is captured before any navigation, so validation,
            // SaveRow and the error log use that row even after the selection has moved.
            UltraGridRow curUsedRow = grid.ActiveRow;
            UltraGridCell curActCell = null;
            if (grid.ActiveCell != null) curActCell = grid.ActiveCell; 

            vers = "1";
            try
            {
                // The first and last navigable columns are reset on every key press: an opening
                // journal ends at BelobKredit with debit/credit columns or Belob without them, and
                // any other journal ends at Mkonto.
                first_column_name = "Dato";
                last_column_name = "Mkonto";

                if (_opening_finance_journal)
                {
                    if (GlobalVar.UseDebitCredit) last_column_name = "BelobKredit";
                    else if (!GlobalVar.UseDebitCredit) last_column_name = "Belob";
                }
                else last_column_name = "Mkonto";

                vers = "2";
                // Without Ctrl every key is marked handled here and individual branches hand some
                // back; with Ctrl only C, V, A and X are left to default processing.
                if (!e.Control)
                {
                    e.Handled = true;
                }
                else
                {
                    if (e.KeyCode == Keys.C || e.KeyCode == Keys.V || e.KeyCode == Keys.A || e.KeyCode == Keys.X) 
                        e.Handled = false;
                    else
                        e.Handled = true;
                }

                vers = "3";
                // Rows with index -1 and the case of no active row go to the final else, which
                // jumps to the template row's Dato cell.
                if (grid.ActiveRow != null && grid.ActiveRow.Index != -1)
                {
                    vers = "4";
                    // Backward movement: Shift+Tab, Left or Shift+Enter.
                    if ((e.Shift && e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Left) || (e.Shift && e.KeyCode == Keys.Return) || (e.Shift && e.KeyCode == Keys.Return))
                    {
                        vers = "5";
                        // Left arrow inside Tekst moves the text caret while there is text to its
                        // left, and leaves the cell only from position 0 or when all text is
                        // selected.
                        if (e.KeyCode == Keys.Left && grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode &&
                            grid.ActiveCell.SelLength != grid.ActiveCell.Text.Length && grid.ActiveCell.SelStart != 0)
                            e.Handled = false;
                        else if (grid.ActiveCell != null && grid.ActiveCell.Column.Style == ColumnStyle.DropDown && grid.ActiveCell.DroppedDown)
                            e.Handled = false;
                        else if (grid.ActiveRow.Selected) GridFunction.previous_row_select_cell(grid, e, last_column_name, true);
                        else if (grid.ActiveRow.Cells[first_column_name].IsActiveCell && grid.ActiveRow.IsAddRow) GridFunction.active_row_select_cell(grid, e, first_column_name);
                        else if (grid.ActiveRow.Cells[first_column_name].IsActiveCell) GridFunction.select_active_row(grid, e);
                        else if (grid.ActiveCell != null)
                        {
                            // The cell is validated before moving back. For an invalid cell in any
                            // column other than BilagsNr, focus simply stays where it is.
                            bool valid = validate_cell_data(grid.ActiveCell);
                            if (valid) GridFunction.select_previous_cell(grid, e, true);
                            else if (grid.ActiveCell.Column.Key == "BilagsNr" && !valid)
                            {
                                // The message differs by journal type: an opening journal accepts
                                // only voucher number 0, others need a number greater than 0.
                                if (_opening_finance_journal) LandaroMessageBox.Show("Bilags nr.må kun være bilags nr. 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else LandaroMessageBox.Show("Bilagsnr. skal være udfyldt med et tal større end 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // Focus goes to the template row's BilagsNr cell, even when the
                                // invalid cell was in an existing row.
                                GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["BilagsNr"]);
                            }
                        }
                        else grid.ActiveRow.Selected = true;

                        vers = "6";
                    }
                    else if ((e.KeyCode == Keys.Tab) || (e.KeyCode == Keys.Right) || (e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Return))
                    {
                        // Forward movement: Tab, Right or Enter.
                        vers = "7";
                        // The trace list is restarted here, so a later error log only holds
                        // handler names entered since the last forward move.
                        FunctionEntered = new List<string>();

                        // Mirror of the Left arrow rule: Right stays inside Tekst text until the
                        // caret is at the end or all text is selected.
                        if (e.KeyCode == Keys.Right && grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode &&
                            grid.ActiveCell.Text.Length != grid.ActiveCell.SelLength && 
                            grid.ActiveCell.Text.Length != grid.ActiveCell.SelStart)
                            e.Handled = false;
                        else if (grid.ActiveCell != null && grid.ActiveCell.Column.Style == ColumnStyle.DropDown && grid.ActiveCell.DroppedDown)
                            e.Handled = false;
                        else if (grid.ActiveRow.Cells[last_column_name].IsActiveCell && grid.ActiveRow.IsAddRow)
                        {
                            // The cell check's result is ignored on the add row's last column; row
                            // validation below decides whether the line can be left.
                            validate_cell_data(grid.ActiveCell);

                            try
                            {
                                // The add row helper is called with "Update" before row
                                // validation, while Escape and Ctrl+N call it with "CancelUpdate".
                                cancel_update_addrow("Update");

                                UltraGridCell cell_new_row = null;
                                // A null result means the row passed and focus moves to the first
                                // column of the next row; otherwise the call sets cell_new_row
                                // through ref and that cell gets focus.
                                MsgList msg = validate_row_data(curUsedRow, false, ref cell_new_row);
                                if (msg == null)
                                {
                                    GridFunction.select_next_row(grid, e);
                                    GridFunction.active_row_select_cell(grid, e, first_column_name);
                                }
                                else GridFunction.select_cell(grid, cell_new_row);
                            }
                            catch (Exception ex)
                            {
                                // Errors from updating or validating the add row are shown to the
                                // user and handled here, so they do not reach the outer error log.
                                LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else if (grid.ActiveRow.Selected) GridFunction.active_row_select_cell(grid, e, first_column_name);
                        else if (grid.ActiveRow.Cells[last_column_name].IsActiveCell)
                        {
                            // On the last column of an existing row a valid cell leads to row
                            // validation and the next row, while an invalid cell leaves focus
                            // unchanged.
                            bool valid = validate_cell_data(grid.ActiveCell);
                            if (valid)
                            {
                                UltraGridCell cell_new_row = null;
                                MsgList msg = validate_row_data(curUsedRow, false, ref cell_new_row);
                                if (msg == null) GridFunction.select_next_row(grid, e);
                                else GridFunction.select_cell(grid, cell_new_row);
                            }
                        }
                        else if (grid.ActiveCell != null)
                        {
                            bool valid = validate_cell_data(grid.ActiveCell);
                            if (valid)
                            {
                                // A valid value lets focus move to the next cell in tab order.
                                GridFunction.select_next_cell_by_tab(grid, e, true);
                            }
                            else if (grid.ActiveCell.Column.Key == "BilagsNr" && !valid)
                            {
                                if (_opening_finance_journal) LandaroMessageBox.Show("Bilags nr.må kun være bilags nr. 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else LandaroMessageBox.Show("Bilagsnr. skal være udfyldt med et tal større end 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["BilagsNr"]);
                            }
                        }
                        else grid.ActiveRow.Selected = true;

                        vers = "8";
                    }
                    else if (e.KeyCode == Keys.PageUp || (e.Shift && e.KeyCode == Keys.Up))
                    {
                        // PageUp, PageDown, Shift+Up/Down and plain Up/Down only set markers in
                        // this chain; Up and Down still reach the SaveRow call in the second
                        // chain.
                        vers = "9";
                    }
                    else if (e.KeyCode == Keys.PageDown || (e.Shift && e.KeyCode == Keys.Down))
                    {
                        vers = "10";
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        vers = "11";
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        vers = "12";
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        vers = "13";

                        if (grid.ActiveCell != null)
                        {
                            // Escape discards the active cell's pending edit first, then the add
                            // row's pending changes, and finally selects the whole active row or,
                            // if none is left, the last row.
                            grid.ActiveCell.CancelUpdate();
                        }


                        cancel_update_addrow("CancelUpdate");
                        if (grid.ActiveRow != null)
                        {
                            grid.ActiveRow.Activate();
                            grid.ActiveRow.Selected = true;
                        }
                        else
                            GridFunction.select_last_row(grid, e);

                        
                        vers = "14";
                    }
                    else if (e.Control && e.KeyCode == Keys.N)
                    {
                        vers = "15";
                        // Ctrl+N drops a pending add row only when the add row is active, then
                        // starts a new line in the template row's Dato cell, prefilled with
                        // last_row_date.
                        if (grid.ActiveRow.IsAddRow) cancel_update_addrow("CancelUpdate");
                        GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"]);
                        if (grid.ActiveCell != null) grid.ActiveCell.Value = last_row_date;
                        vers = "16";
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        vers = "15";
                        // Delete while editing tax_code resets it to the default no-VAT code and
                        // raises mk_manuel_changed instead of clearing the text.
                        if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode && grid.ActiveRow.Cells["tax_code"].IsActiveCell)
                        {
                            mk_manuel_changed = true;
                            set_cell_value(grid.ActiveRow.Cells["tax_code"], Convert.ToString(finance_settings.default_no_vat), typeof(System.Int32));
                        }
                        else
                        {   
                            // The index is the position of the binding source's current row in the
                            // KasseKladde table: 0 when there is no current row, -1 when that row
                            // is not in the table.
                            int active_row_index = 0;
                            if (_bsKladdeLinjer.Current != null)
                            {
                                DataRow row = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                active_row_index = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(row);                                
                            }

                            // In edit mode Delete is returned to the editor so it removes
                            // characters.
                            if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                            else if (active_row_index == -1)
                            {
                                // When the current row is not found in the table, the grid's last
                                // row is selected instead of deleting anything.
                                UltraGridRow last_row = grid.Rows.Cast<UltraGridRow>().Last();
                                last_row.Activate();
                                last_row.Selected = true;
                            }
                            else if (grid.ActiveRow != null && grid.Selected.Rows.Count == 1)
                            {
                                // A line is deleted only when exactly one row is selected;
                                // otherwise a message asks for the line to be fully marked.
                                e.Handled = true;
                                DeleteKey_Pressed();
                            }
                            else LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "Slet en linje", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        vers = "16";
                    }
                    else if (e.KeyCode == Keys.Back)
                    {
                        vers = "17";
                        // Backspace while editing Dim clears the whole value rather than one
                        // character.
                        if (grid.ActiveRow.Cells["Dim"].IsActiveCell  && grid.ActiveCell.IsInEditMode)
                        {
                            grid.ActiveRow.Cells["Dim"].Value = string.Empty;
                        }
                        else
                        {
                            e.Handled = false;
                        }
                        vers = "18";
                    }

                    // F3, Up and Down save the row captured at key press, and SaveRow's return
                    // value is appended to the marker so it appears in an error log.
                    if (e.KeyCode == Keys.F3 || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                    {
                        vers = "19";
                        vers = "F3UpDown SaveRow: " + SaveRow(e, curUsedRow, curActCell);
                        vers = "20";
                    }
                    else if (e.KeyCode == Keys.F5)
                    {
                        vers = "21";
                        e.Handled = true;
                        // F5 is claimed and opens the value list for the active cell.
                        ShowActiveCellValueList();
                        vers = "22";
                    }
                    else if (e.KeyCode == Keys.F || e.KeyCode == Keys.D || e.KeyCode == Keys.K)
                    {
                        vers = "23";
                        // In the DType cell the letters F, D and K set Finans, Debitor or Kreditor
                        // and move on by tab. An opening journal maps all three to Finans.
                        if (grid.ActiveCell != null && grid.ActiveCell.Column.Key == "DType")
                        {
                            if (!_opening_finance_journal)
                            {
                                if (e.KeyCode == Keys.F) grid.ActiveCell.Value = "Finans";
                                else if (e.KeyCode == Keys.D) grid.ActiveCell.Value = "Debitor";
                                else if (e.KeyCode == Keys.K) grid.ActiveCell.Value = "Kreditor";
                            }
                            else
                            {
                                if (e.KeyCode == Keys.F) grid.ActiveCell.Value = "Finans";
                                else if (e.KeyCode == Keys.D) grid.ActiveCell.Value = "Finans";
                                else if (e.KeyCode == Keys.K) grid.ActiveCell.Value = "Finans";
                            }
                            GridFunction.select_next_cell_by_tab(grid, e, true);
                        }
                        vers = "24";
                    }
                    else if (e.Control && e.KeyCode == Keys.U)
                    {
                        vers = "25";
                        e.Handled = true;
                        // Ctrl+U is claimed and opens the settlement list.
                        ShowActiveUdligningList();
                        vers = "26";
                    }
                    else if (e.KeyCode == Keys.Space)
                    {
                        vers = "27";
                        // Space enters edit mode on non-text cells that are not selected as a row
                        // and not dropped down. In Tekst it does so only when the cell is empty or
                        // fully selected, so a space typed inside text stays a character.
                        // A row with no active cell is left as it is.
                        if ((grid.ActiveCell != null && grid.ActiveCell.Column.Key != "Tekst" && !grid.ActiveRow.Selected
                            && !grid.ActiveCell.DroppedDown) ||
                            (grid.ActiveCell != null && grid.ActiveCell.Column.Key == "Tekst" && (grid.ActiveCell.Text.Length == 0 || grid.ActiveCell.SelLength == grid.ActiveCell.Text.Length)))
                            grid.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, true, true);
                        vers = "28";
                    }
                    else if (e.KeyCode == Keys.F4)
                    {
                        vers = "29";
                        if (grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                        {
                            e.Handled = true;
                            // The handler is detached while SendWait delivers a synthetic Right
                            // arrow, so that key is not processed by this handler again, and
                            // reattached once SendWait returns.
                            gridFinansLinje.KeyDown -= gridFinansLinje_KeyDown;
                            SendKeys.SendWait("{RIGHT}");
                            gridFinansLinje.KeyDown += gridFinansLinje_KeyDown;
                        }
                        vers = "30";
                    }
                    else if (e.Control && e.KeyCode == Keys.Z)
                    {
                        vers = "31";
                        // Ctrl+Z while editing copies the same column's value from the row
                        // directly above; on the first row or with fewer than two rows nothing
                        // changes.
                        if (grid.ActiveCell != null)
                        {
                            if (grid.ActiveCell.IsInEditMode)
                            {
                                if (grid.Rows.Count > 1)
                                {
                                    int index = grid.ActiveRow.Index;
                                    if (index > 0)
                                    {
                                        string column_name = grid.ActiveCell.Column.Key;
                                        grid.ActiveCell.Value = grid.Rows[(index - 1)].Cells[column_name].Value;
                                    }
                                }
                            }
                        }
                        vers = "32";
                    }
                    else if (e.Control && e.KeyCode == Keys.ShiftKey)
                    {
                        // Ctrl+Shift on an amount cell in edit mode opens the calculator dialog,
                        // prefilled with the cell's current amount.
                        vers = "33";
                        string result_value = "";
                        decimal deci = 0.00M;
                        if (GlobalVar.UseDebitCredit)
                        {
                            if (grid.ActiveRow.Cells["BelobDebit"].IsActiveCell && grid.ActiveCell.IsInEditMode || 
                                grid.ActiveRow.Cells["BelobKredit"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                            {
                                decimal startValue = 0.00M;
                                // Text that does not parse leaves startValue at 0, and the
                                // calculator then starts empty.
                                if (grid.ActiveCell.Text != "") decimal.TryParse(grid.ActiveCell.Text, out startValue);

                                string cellToUse = "";
                                // The prefill is signed by column: debit text "-250" becomes 250,
                                // credit text "250" becomes -250.
                                if (grid.ActiveRow.Cells["BelobDebit"].IsActiveCell) { cellToUse = "BelobDebit"; startValue = Math.Abs(startValue); }
                                else { cellToUse = "BelobKredit"; startValue = Math.Abs(startValue) * -1; }
                                
                                
                                using (Landaro.Functions.Landaro_calculator calculator = new Landaro.Functions.Landaro_calculator())
                                {
                                    if (startValue != 0.00M) calculator.ultraCalculator1.ParseString(startValue.ToString());
                                    calculator.ShowDialog();

                                    if (calculator.DialogResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        result_value = calculator.ultraCalculator1.DisplayValue.ToString();

                                        decimal.TryParse(result_value, out deci);
                                        // The result is stored unsigned in the debit or credit
                                        // cell, and Belob gets the sign: a credit result of 80
                                        // sets Belob to -80 and BelobKredit to 80, then focus
                                        // moves to post_type.
                                        deci = Math.Abs(deci);
                                        if (cellToUse == "BelobDebit")
                                        {
                                            set_cell_value(grid.ActiveRow.Cells["Belob"], deci.ToString(), typeof(System.Decimal));
                                        }
                                        else
                                        {
                                            set_cell_value(grid.ActiveRow.Cells["Belob"], (deci * -1).ToString(), typeof(System.Decimal));
                                        }
                                        grid.ActiveRow.Cells[cellToUse].Value = deci;
                                        GridFunction.select_cell(grid, grid.ActiveRow.Cells["post_type"]);
                                    }
                                }
                            }
                        }

                        // Separate check rather than else, but only one of the two mode blocks can
                        // match for a given UseDebitCredit value.
                        if (!GlobalVar.UseDebitCredit)
                        {
                            if (grid.ActiveRow.Cells["Belob"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                            {
                                decimal startValue = 0.00M;
                                if (grid.ActiveCell.Text != "") decimal.TryParse(grid.ActiveCell.Text, out startValue);

                                using (Landaro.Functions.Landaro_calculator calculator = new Landaro.Functions.Landaro_calculator())
                                {
                                    if (startValue != 0.00M) calculator.ultraCalculator1.ParseString(startValue.ToString());
                                    calculator.ShowDialog();

                                    if (calculator.DialogResult == System.Windows.Forms.DialogResult.OK)
                                    {
                                        result_value = calculator.ultraCalculator1.DisplayValue.ToString();

                                        decimal.TryParse(result_value, out deci);
                                        // Without debit/credit columns the result goes into Belob
                                        // with its sign kept; an unparseable display value writes
                                        // 0.
                                        grid.ActiveRow.Cells["Belob"].Value = deci;
                                    }
                                }
                            }
                        }
                        vers = "32";
                    }
                    else if (e.KeyCode == Keys.F2)
                    {
                        vers = "33";
                        // F2 saves the captured row first, passing null key arguments, then
                        // inserts a new line below the current one.
                        vers = "F2 SaveRow: " + SaveRow(null, curUsedRow, curActCell);

                        if (grid.ActiveRow != null)
                        {
                            using (var conn = new db_conn(Name))
                            {
                                // The current line's table position is remembered so the new line
                                // can be selected after the grid is reloaded.
                                DataRow row = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                int current_kladde_line_index = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(row);

                                //indsæt en ny kladdelinje F2
                                _dt_insert_new_row.Clear();
                                // The new line copies Dato, BilagsNr, line_no and DType from the
                                // current line and gets the active standard currency, rate 100,
                                // the default no-VAT tax code and empty text fields.
                                DataRow _new_row = _dt_insert_new_row.NewRow();
                                _new_row["Company"] = GlobalVar.ActiveId;
                                _new_row["KladdeId"] = current_id;
                                _new_row["Dato"] = row["Dato"];
                                _new_row["BilagsNr"] = row["BilagsNr"];
                                // The new row shares the current row's line_no; renumbering orders
                                // by line_no then id, so it lands directly after the current row
                                // when its id is higher.
                                _new_row["line_no"] = row["line_no"];
                                _new_row["DType"] = row["DType"];
                                _new_row["Valuta"] = GlobalVar.ActiveStdValuta;
                                _new_row["Kurs"] = 100.00M;
                                _new_row["MomsKode"] = "";
                                _new_row["tax_code"] = finance_settings.default_no_vat;
                                _new_row["MType"] = "";
                                _new_row["Mkonto"] = "";
                                _new_row["Dim"] = "";

                                _dt_insert_new_row.Rows.Add(_new_row);
                                _dt_insert_new_row.AcceptChanges();

                                _runWaitForm = new WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Sorter.. [ linjer ]..", 200);
                                ToolLib.DbFunctionsAll.DoInsert_WOC(_dt_insert_new_row, 0, 1, true, conn.cn);

                                // Renumbers every line of this journal and company to 1..n with
                                // ROW_NUMBER, e.g. line_no values 1, 2, 2, 3 become 1, 2, 3, 4.
                                string _sqlString =
                                    "With cte As ( " +
                                    "SELECT *, ROW_NUMBER() OVER (ORDER BY line_no, id) AS RN " +
                                    "FROM KasseKladde WHERE (KladdeId = @KladdeId) AND (Company = @Company) )" +
                                    "UPDATE cte SET line_no = RN;";

                                conn.da.UpdateCommand = conn.cn.CreateCommand();
                                conn.da.UpdateCommand.CommandText = _sqlString;
                                // The journal id is read from the active grid row's KladdeId cell,
                                // with null sent as DBNull, while the inserted row uses
                                // current_id.
                                conn.da.UpdateCommand.Parameters.AddWithValue("@KladdeId", grid.ActiveRow.Cells["KladdeId"].Value ?? DBNull.Value);
                                conn.da.UpdateCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                                try
                                {
                                    conn.da.UpdateCommand.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    // A failed renumbering is only reported; the grid is still
                                    // reloaded from the database.
                                    LandaroMessageBox.Show("Linjerne kunne ikke omnummereres: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                _runWaitForm.SetLoaderText("Opdater.. [ Visning ]..");
                                // Lines are reloaded ordered by line_no into a new DataSet and
                                // BindingSource, replacing the form's previous objects, so code
                                // holding the old ones no longer sees the grid's data.
                                _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", conn.da);
                                _dsKasseKladde = new DataSet();
                                _bsKladdeLinjer = new BindingSource();

                                _dsKasseKladde.Tables.Add(_dtKladde_lin);
                                _dsKasseKladde.AcceptChanges();
                                _bsKladdeLinjer.DataSource = _dsKasseKladde;
                                _bsKladdeLinjer.DataMember = "KasseKladde";

                                grid.DataBindings.Clear();
                                // The grid is rebound to the new BindingSource so it shows the
                                // renumbered lines.
                                grid.SetDataBinding(_bsKladdeLinjer, "");

                                try
                                {
                                    grid.Focus();

                                    // The row after the remembered position is selected, which is
                                    // the inserted line: a current line at index 3 leads to index
                                    // 4. Errors here are swallowed so the wait form still closes.
                                    if (grid.Rows.Count > 0 && grid.Rows.Count >= current_kladde_line_index + 1)
                                    {
                                        grid.Rows[current_kladde_line_index + 1].Activate();
                                        grid.Rows[current_kladde_line_index + 1].Selected = true;
                                        _bsKladdeLinjer.Position = grid.ActiveRow.Index;

                                        ScrollRowToMiddle(grid.ActiveRow);
                                        GridFunction.select_cell(grid, grid.Rows[(current_kladde_line_index + 1)].Cells["Dato"]);
                                    }
                                }
                                catch { }

                                // The wait form is closed and disposed on the normal path; on an
                                // exception the outer catch disposes it.
                                _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                        vers = "34";
                    }
                    else
                    {
                        vers = "35";
                        // Other keys feed the account or offset-account autocomplete assistants
                        // when the matching setting is on and ShiftCellKey_pressed is false.
                        if (curActCell != null && !ShiftCellKey_pressed)
                        {
                            if (curActCell.Column.Key == "DKontoNr" && kk_settings.account_autocomplete) Account_assistant.TextChanged();
                            else if (curActCell.Column.Key == "Mkonto" && kk_settings.offset_account_autocomplete) OffsetAccount_assistant.TextChanged();
                        }
                        vers = "36";
                    }
                }
                else
                {
                    vers = "37";
                    //last row    & add row
                    GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"]);
                    if (grid.ActiveCell != null) grid.ActiveCell.Value = last_row_date;
                    vers = "38";
                }
            }
            catch (Exception ex)
            {
                // The inner try keeps a failure while gathering row details from stopping the
                // error log entry.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed) _runWaitForm.Dispose();
                string validate_rows = "";
                int active_row_Index = 0;
                string active_cell = "";
                try
                {
                    if (curUsedRow != null)
                    {
                        active_row_Index = grid.ActiveRow.Index;
                        if (grid.ActiveCell != null) active_cell = grid.ActiveCell.Column.Key;

                        foreach (UltraGridCell cell in curUsedRow.Cells)
                        {
                            // Every cell of the captured row is appended as key, value and text,
                            // with no separator between cells.
                            validate_rows = validate_rows + cell.Column.Key + ": " + cell.Value + "/" + cell.Text;
                        }
                    }
                }
                catch { }

                // The timestamp argument is DateTime.Now as text with '/', spaces and ':' removed.
                // The log label names gridFakLin_KeyDown, so entries from this handler appear
                // under that name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "JournalEntry2023.cs gridFakLin_KeyDown (#FULL)", ex, "ErrorStep: " + vers + Environment.NewLine +
                    "kk_settings.Kladdenavn: " + kk_settings.Kladdenavn + Environment.NewLine +
                    "kassekladde_id: " + kassekladde_id + Environment.NewLine +
                    "e.KeyCode: " + e.KeyCode + Environment.NewLine +
                    "active_row_Index: " + active_row_Index + Environment.NewLine +
                    "active_cell: " + active_cell + Environment.NewLine +
                    "row_data:" + Environment.NewLine + validate_rows);
            }
        }
#endregion
    }
}
