/*
 * Handles key presses in the journal-line grid for a partial JournalEntry form. It first sets
 * e.Handled to true, so the grid does no default key handling unless a branch hands the key back
 * by setting it to false. A first if/else chain handles navigation, commit, cancel, delete and
 * edit keys. A second chain handles function keys, shortcuts, the calculator and F2 line
 * insertion. Moving between cells and rows is done by GridFunction helpers, and committing or
 * cancelling the add row goes through cancel_update_addrow. Any exception is logged together with
 * the key and the active row's cell contents.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using SplashScreen;
using Z.BulkOperations;
using Landaro.DAL;
using ToolLib;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.GemDocuments;


namespace NorraRix
{
    public partial class JournalEntry : Form
    {
        private void gridFinansLinje_KeyDown(object sender, KeyEventArgs e)
        {
            // Captured before anything else so that F3 and the outer catch still refer to the row
            // that was active when the key arrived, even if navigation has since moved the grid.
            UltraGridRow active_row = grid.ActiveRow;
            try
            {
                // s is the first column of a line, where navigation lands on a new row; x is the
                // last column, where Tab or Return leaves a row.
                String s = "Dato";
                String x = "Mkonto";

                // In an opening finance journal the row ends at the amount column: BelobKredit
                // when debit/credit columns are in use, otherwise Belob. Every other journal ends
                // at Mkonto.
                if (_opening_finance_journal)
                {
                    if (Landaro.Utilities.GlobalVar.UseDebitCredit) x = "BelobKredit";
                    else if (!Landaro.Utilities.GlobalVar.UseDebitCredit) x = "Belob";
                }
                else x = "Mkonto";

                // Handled by default; branches that want the grid or its cell editor to process
                // the key set this back to false.
                e.Handled = true;
                // When no row is active or its Index is -1, control goes to the final else branch,
                // which puts the user on the add row's Dato cell.
                if (grid.ActiveRow != null && grid.ActiveRow.Index != -1)
                {
                    // Backward navigation: Shift+Tab, Left or Shift+Return.
                    if ((e.Shift && e.KeyCode == Keys.Tab) || e.KeyCode == Keys.Left || (e.Shift && e.KeyCode == Keys.Return) || (e.Shift && e.KeyCode == Keys.Return))
                    {
                        // Lets the Tekst editor move its caret when the caret is inside the text.
                        // For example, with "abc" being edited, SelStart 2 and nothing selected,
                        // Left moves the caret; with SelStart 0, the focus moves to the previous
                        // cell instead.
                        if (e.KeyCode == Keys.Left && grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode && grid.ActiveCell.SelLength != grid.ActiveCell.Text.Length && grid.ActiveCell.SelStart != 0)
                            e.Handled = false;
                        else if (grid.ActiveCell != null && grid.ActiveCell.Column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList && grid.ActiveCell.DroppedDown == true)
                            e.Handled = false;
                        else if (grid.ActiveRow.Selected == true) GridFunction.previous_row_select_cell(grid, e, x, true);
                        else if (grid.ActiveRow.Cells[s].IsActiveCell == true && grid.ActiveRow.IsAddRow == true) GridFunction.active_row_select_cell(grid, e, s);
                        else if (grid.ActiveRow.Cells[s].IsActiveCell == true) GridFunction.select_active_row(grid, e);

                        else GridFunction.select_previous_cell(grid, e, true);
                    }
                    else if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Right || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return ||  e.KeyCode == Keys.Return)
                    {
                        // Mirror of the Left rule. With "abc" and SelStart 1, Right stays in the
                        // editor; with SelStart 3 (the text length), it moves on to the next cell.
                        if (e.KeyCode == Keys.Right && grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode && grid.ActiveCell.Text.Length != grid.ActiveCell.SelLength && grid.ActiveCell.Text.Length != grid.ActiveCell.SelStart)
                            e.Handled = false;
                        else if (grid.ActiveCell != null && grid.ActiveCell.Column.Style == Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList && grid.ActiveCell.DroppedDown == true)
                            e.Handled = false;
                        else if (grid.ActiveRow.Cells[x].IsActiveCell == true && grid.ActiveRow.IsAddRow == true)
                        {
                            // On the add row, Tab or Return from the last column x commits the new
                            // line, moves to the next row and puts the user on its Dato cell.
                            // Errors in this sequence are caught here, so they never reach the
                            // outer logging catch.
                            try
                            {
                                cancel_update_addrow("Update");
                                GridFunction.select_next_row(grid, e);
                                GridFunction.active_row_select_cell(grid, e, s);
                            }
                            catch
                            {
                            }
                        }

                        else if (grid.ActiveRow.Selected == true)
                            GridFunction.active_row_select_cell(grid, e, s);
                        else if (grid.ActiveRow.Cells[x].IsActiveCell == true)
                            GridFunction.select_next_row(grid, e);
                        else if (grid.ActiveCell != null)
                        {
                            // validate_cell_data's result only changes the flow for BilagsNr; for
                            // other columns the focus tabs on whatever the result.
                            bool cell_valid = validate_cell_data(grid.ActiveCell);
                            if (grid.ActiveCell.Column.Key == "BilagsNr" && !cell_valid)
                            {
                                // The message differs by journal type because an opening journal
                                // expects voucher number 0, while other journals need a number
                                // above 0.
                                if (_opening_finance_journal) MessageBox.Show("Bilags nr.må kun være bilags nr. 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                else MessageBox.Show("Bilagsnr. skal være udfyldt med et tal større end 0", "Bilagsnr mangler", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                // The focus is sent to the BilagsNr cell of the template add row,
                                // not to the active row's cell.
                                GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["BilagsNr"], false);
                            }
                            else GridFunction.select_next_cell_by_tab(grid, e, true);
                        }

                        else grid.ActiveRow.Selected = true;
                    }
                    else if (e.KeyCode == Keys.Prior || (e.Shift && e.KeyCode == Keys.Up)) { }
                    else if (e.KeyCode == Keys.Next || (e.Shift && e.KeyCode == Keys.Down)) { }
                    else if (e.KeyCode == Keys.Up)
                    {
                        // Up moves to the same column on the previous row unless a dropdown is
                        // open; when the whole row is selected, it selects the previous row
                        // instead. Handled is set to false in both cases.
                        if (grid.ActiveRow.Selected == false && grid.ActiveCell != null)
                        {
                            e.Handled = false;
                            if (grid.ActiveCell.DroppedDown == false) GridFunction.previous_row_select_cell(grid, e, grid.ActiveCell.Column.Key, false);
                        }
                        else if (grid.ActiveRow != null && grid.ActiveRow.Selected == true)
                        {
                            e.Handled = false;
                            GridFunction.select_previous_row(grid, e);
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // An open dropdown gets the Down key so the user can move through its
                        // list.
                        if (grid.ActiveCell != null && grid.ActiveCell.DroppedDown) e.Handled = false;
                        // Down does nothing more on the add row, so navigation never moves past
                        // it.
                        if (grid.ActiveRow.IsAddRow == false)
                        {
                            if (grid.ActiveRow.Selected == false && grid.ActiveCell != null)
                            {
                                if (grid.ActiveCell.DroppedDown == false) GridFunction.next_row_select_cell(grid, e, grid.ActiveCell.Column.Key, false);
                            }
                            else if (grid.ActiveRow != null && grid.ActiveRow.Selected == true)
                            {
                                GridFunction.select_next_row(grid, e);
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.Escape)
                    {
                        // The cell edit is cancelled before the add row, so pending text in the
                        // cell is dropped first.
                        if (grid.ActiveCell != null)
                        {
                            grid.ActiveCell.CancelUpdate();
                        }
                        cancel_update_addrow("CancelUpdate");

                        // After cancelling, the active row is selected as a whole row; when
                        // cancelling leaves no active row, the last row is selected instead.
                        if (grid.ActiveRow != null)
                        {
                            grid.ActiveRow.Activate();
                            grid.ActiveRow.Selected = true;
                        }
                        else GridFunction.select_last_row(grid, e);
                    }
                    else if (e.Control && e.KeyCode == Keys.N)
                    {

                        // Ctrl+N discards an unfinished add row before starting a fresh one on the
                        // Dato cell, prefilled with last_row_date.
                        if (grid.ActiveRow.IsAddRow == true) cancel_update_addrow("CancelUpdate");
                        GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                        grid.ActiveCell.Value = last_row_date;
                    }
                    else if (e.KeyCode == Keys.Delete)
                    {
                        // Delete while editing tax_code resets it to the default tax code instead
                        // of clearing it. mk_manuel_changed marks the value as set by the user.
                        if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode && grid.ActiveRow.Cells["tax_code"].IsActiveCell)
                        {
                            mk_manuel_changed = true;
                            set_cell_value(grid.ActiveRow.Cells["tax_code"], Convert.ToString(Landaro.Parameters.finance_settings.default_tax_code), typeof(int));
                        }
                        else
                        {
                            // currentRowIndex is the binding source's current row located in the
                            // KasseKladde table. It stays 0 when there is no current item, and
                            // DataRowCollection.IndexOf gives -1 when the row is not in the table.
                            int currentRowIndex = 0;
                            if (_bsKladdeLinjer.Current != null)
                            {
                                DataRow dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                currentRowIndex = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(dr);
                            }

                            // While a cell is in edit mode, Delete goes to the editor and deletes
                            // text, not the line.
                            if (grid.ActiveCell != null && grid.ActiveCell.IsInEditMode)
                            {
                                e.Handled = false;
                            }
                            else if (currentRowIndex == -1)
                            {
                                // When the current item is not found in the table, the last grid
                                // row is selected rather than deleting anything.
                                var row = grid.Rows.Last();
                                row.Activate();
                                row.Selected = true;
                            }
                            else if (grid.ActiveRow != null && grid.Selected.Rows.Count == 1)
                            {
                                // A line is removed only when exactly one row is selected as a
                                // whole row; otherwise the user is shown a message.
                                e.Handled = true;
                                DeleteKey_Pressed();
                            }
                            else
                                MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                    else if (e.KeyCode == Keys.Back)
                    {
                        // Backspace while editing Dim empties the whole value rather than removing
                        // one character.
                        if (grid.ActiveRow.Cells["Dim"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                        {
                            grid.ActiveRow.Cells["Dim"].Value = string.Empty;
                        }
                        else
                        {
                            e.Handled = false;
                        }
                    }

                    // This second chain is evaluated after the first one, for every key that
                    // reaches this point.
                    if (e.KeyCode == Keys.F3)
                    {
                        if (grid.ActiveRow != null)
                        {
                            try
                            {
                                // Pending edits of the row captured on entry are written to the
                                // data source before the focus moves off it.
                                if (active_row.DataChanged) grid.UpdateData();
                                int cur_pos = grid.ActiveRow.Index;
                                if (cur_pos != -1)
                                    GridFunction.next_row_select_cell(grid, e, "Dato", false);
                                else
                                {
                                    grid.Rows[grid.Rows.Count - 1].Activate();
                                    grid.ActiveRow.Selected = true;
                                }
                            }
                            catch (Exception ex)
                            {
                                // The log entry name is the current time string with "/" and
                                // spaces turned into underscores and colons removed.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                        "JournalEntry.cs gridFinansLinje_KeyDown (#F3)", ex, "");
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.F5)
                    {
                        e.Handled = true;
                        ShowActiveCellValueList();
                    }
                    else if (e.KeyCode == Keys.F || e.KeyCode == Keys.D || e.KeyCode == Keys.K)
                    {
                        if (grid.ActiveCell != null && grid.ActiveCell.Column.Key == "DType")
                        {
                            if (!_opening_finance_journal)
                            {
                                // DType takes its value from the key pressed: F gives Finans, D
                                // gives Debitor and K gives Kreditor. In an opening journal all
                                // three keys give Finans. After setting the value, the focus tabs
                                // on.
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
                    }
                    else if (e.Control && e.KeyCode == Keys.U)
                    {
                        e.Handled = true;
                        ShowActiveUdligningList();
                    }
                    else if (e.KeyCode == Keys.Space)
                    {
                        // Space opens the cell's dropdown in edit mode unless the user is typing
                        // inside Tekst. In Tekst, the dropdown opens only when the text is empty
                        // or fully selected.
                        if ((grid.ActiveCell == null ||
                            grid.ActiveCell.Column.Key != "Tekst" ||
                            grid.ActiveRow.Selected ||
                            grid.ActiveCell.DroppedDown) ||
                            (grid.ActiveCell.Column.Key == "Tekst" && (grid.ActiveCell.Text.Length == 0 || grid.ActiveCell.SelLength == grid.ActiveCell.Text.Length)))
                            grid.PerformAction(UltraGridAction.EnterEditModeAndDropdown, true, true);
                    }
                    else if (e.KeyCode == Keys.F4)
                    {
                        // F4 while editing Tekst sends a Right arrow to the editor. The handler is
                        // detached around SendWait so the synthetic key does not come back through
                        // the Right-arrow navigation rules above. It is reattached once SendWait
                        // has returned.
                        if (grid.ActiveRow.Cells["Tekst"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                        {
                            e.Handled = true;
                            this.gridFinansLinje.KeyDown -= new System.Windows.Forms.KeyEventHandler(gridFinansLinje_KeyDown);
                            SendKeys.SendWait("{RIGHT}");
                            this.gridFinansLinje.KeyDown += new System.Windows.Forms.KeyEventHandler(gridFinansLinje_KeyDown);
                        }
                    }
                    else if (e.Control && e.KeyCode == Keys.Z)
                    {
                        if (grid.ActiveCell != null)
                        {
                            if (grid.ActiveCell.IsInEditMode)
                            {
                                if (grid.Rows.Count > 1)
                                {
                                    // Ctrl+Z copies the same column's value from the row above.
                                    // For example, editing Mkonto on row 3 takes row 2's Mkonto.
                                    // Nothing happens on the first row or when the grid holds a
                                    // single row.
                                    int current_row = grid.ActiveRow.Index;
                                    if (current_row > 0)
                                    {
                                        string ckey = grid.ActiveCell.Column.Key;
                                        grid.ActiveCell.Value = grid.Rows[current_row - 1].Cells[ckey].Value;
                                    }
                                }
                            }
                        }
                    }
                    else if (e.Control && e.KeyCode == Keys.ShiftKey)
                    {
                        // Control+Shift opens a calculator for the amount cell being edited:
                        // BelobDebit or BelobKredit in debit/credit mode, otherwise Belob.
                        String vl = "";
                        decimal DecVal = 0.00M;

                        if (Landaro.Utilities.GlobalVar.UseDebitCredit)
                        {
                            if ((grid.ActiveRow.Cells["BelobDebit"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                                || (grid.ActiveRow.Cells["BelobKredit"].IsActiveCell && grid.ActiveCell.IsInEditMode))
                            {
                                string colkey = "";
                                if (grid.ActiveRow.Cells["BelobDebit"].IsActiveCell) colkey = "BelobDebit";
                                else colkey = "BelobKredit";

                                decimal _d_tmp = 0.00M;
                                // If the cell text does not parse, _d_tmp is left at 0, and the
                                // calculator then starts empty instead of prefilled.
                                if (grid.ActiveCell.Text != "") Decimal.TryParse(grid.ActiveCell.Text, out _d_tmp);

                                Landaro_calculator _ac = new Landaro_calculator();
                                if (_d_tmp != 0.00M) _ac.ultraCalculator1.ParseString(_d_tmp.ToString());

                                // The calculator is shown modally. A form shown with ShowDialog is
                                // not disposed when it closes, hence the explicit Dispose
                                // afterwards.
                                _ac.ShowDialog();
                                if (_ac.DialogResult == DialogResult.OK)
                                {
                                    vl = _ac.ultraCalculator1.DisplayValue.ToString();
                                    // A display value that fails to parse leaves DecVal at 0, and
                                    // 0 is then written to the cell.
                                    Decimal.TryParse(vl, out DecVal);
                                    grid.ActiveRow.Cells[colkey].Value = DecVal;
                                }
                                _ac.Dispose();
                            }
                        }
                        if (!Landaro.Utilities.GlobalVar.UseDebitCredit)
                        {
                            if (grid.ActiveRow.Cells["Belob"].IsActiveCell && grid.ActiveCell.IsInEditMode)
                            {
                                decimal _d_tmp = 0.00M;
                                if (grid.ActiveCell.Text != "") Decimal.TryParse(grid.ActiveCell.Text, out _d_tmp);

                                Landaro_calculator _ac = new Landaro_calculator();
                                if (_d_tmp != 0.00M) _ac.ultraCalculator1.ParseString(_d_tmp.ToString());
                                
                                _ac.ShowDialog();
                                if (_ac.DialogResult == DialogResult.OK)
                                {
                                    vl = _ac.ultraCalculator1.DisplayValue.ToString();
                                    Decimal.TryParse(vl, out DecVal);
                                    grid.ActiveRow.Cells["Belob"].Value = DecVal;
                                }
                                _ac.Dispose();
                            }
                        }
                    }
                    else if (e.KeyCode == Keys.F2)
                    {
                        if (grid.ActiveRow != null)
                        {
                            using (db_conn _dbconn = new db_conn(this.Name))
                            {
                                // F2 inserts a new line right after the current one. The current
                                // data row supplies the date, voucher number, line_no and DType;
                                // the other fields get the standard currency, a rate of 100, the
                                // default tax code and empty strings.
                                DataRow dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                int currentRowIndex = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(dr);

                                // _dt_insert_new_row is cleared first so that only this one row is
                                // passed to DoInsert_WOC.
                                _dt_insert_new_row.Clear();
                                DataRow _r_insert_new_row = _dt_insert_new_row.NewRow();

                                _r_insert_new_row["Company"] = Landaro.Utilities.GlobalVar.ActiveId;
                                _r_insert_new_row["KladdeId"] = current_id;
                                _r_insert_new_row["Dato"] = dr["Dato"];
                                _r_insert_new_row["BilagsNr"] = dr["BilagsNr"];
                                _r_insert_new_row["line_no"] = dr["line_no"];
                                _r_insert_new_row["DType"] = dr["DType"];

                                _r_insert_new_row["Valuta"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                _r_insert_new_row["Kurs"] = 100.00M;

                                _r_insert_new_row["MomsKode"] = "";
                                _r_insert_new_row["tax_code"] = Landaro.Parameters.finance_settings.default_tax_code;
                                _r_insert_new_row["MType"] = "";
                                _r_insert_new_row["Mkonto"] = "";
                                _r_insert_new_row["Dim"] = "";

                                _dt_insert_new_row.Rows.Add(_r_insert_new_row);
                                _dt_insert_new_row.AcceptChanges();

                                int ret_val = 0;

                                // The wait form is closed and disposed in the finally block, so it
                                // goes away even when the insert or reload throws.
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                try
                                {
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion
                                + " ... " + MyAssemblyInfo.Copyright, 100);
                                _runWaitForm.settext1("Sorter.. [ linjer ]..", 200);

                                ret_val = DbFunctionsAll.DoInsert_WOC(_dt_insert_new_row, 0, 1, true, _dbconn.cn);

                                string sql_stmt = "With cte As ( " +
                                "SELECT *, ROW_NUMBER() OVER (ORDER BY line_no, id) AS RN " +
                                "FROM KasseKladde " +
                                "WHERE (KladdeId = @KladdeId) " +
                                "AND (Company = @Company) " +
                                ")" +

                                "UPDATE cte SET line_no = RN;" +
                                "";

                                _dbconn.da.UpdateCommand = _dbconn.cn.CreateCommand();
                                _dbconn.da.UpdateCommand.CommandText = sql_stmt;
                                _dbconn.da.UpdateCommand.Parameters.AddWithValue("@KladdeId", grid.ActiveRow.Cells["KladdeId"].Value);
                                _dbconn.da.UpdateCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId);
                                try
                                {
                                    // If renumbering fails, the user is told and the
                                    // inserted line keeps the duplicate line_no.
                                    _dbconn.da.UpdateCommand.ExecuteNonQuery();
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show("Linjerne kunne ikke omnummereres: " + ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                _runWaitForm.settext1("Opdater.. [ Visning ]..");

                                // The lines are reloaded in line_no order into a new DataSet and
                                // BindingSource. Both fields are replaced, so later handlers such
                                // as Delete's IndexOf search the fresh table.
                                _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit((int)current_id, "line_no", _dbconn.da);
                                _dsKasseKladde = new DataSet();
                                _bsKladdeLinjer = new BindingSource();

                                _dsKasseKladde.Tables.Add(_dtKladde_lin);
                                _dsKasseKladde.AcceptChanges();

                                _bsKladdeLinjer.DataSource = this._dsKasseKladde;
                                _bsKladdeLinjer.DataMember = "KasseKladde";

                                // Existing bindings are cleared before the grid is bound to the
                                // new BindingSource.
                                grid.DataBindings.Clear();
                                grid.SetDataBinding(_bsKladdeLinjer, "");

                                try
                                {
                                    grid.Focus();
                                    // The row after the previous current index is selected, which
                                    // is the inserted line when it sorted directly after the
                                    // current one. The surrounding try keeps a failed reselection
                                    // from stopping the rest of the steps.
                                    if (grid.Rows.Count > 0 && grid.Rows.Count >= currentRowIndex + 1)
                                    {
                                        grid.Rows[currentRowIndex + 1].Activate();
                                        grid.Rows[currentRowIndex + 1].Selected = true;

                                        // The binding source position is kept in step with the
                                        // grid, so _bsKladdeLinjer.Current matches the selected
                                        // row.
                                        _bsKladdeLinjer.Position = grid.ActiveRow.Index;
                                        ScrollRowToMiddle(grid.ActiveRow);
                                        GridFunction.select_cell(grid, grid.Rows[currentRowIndex + 1].Cells["Dato"], false);
                                    }
                                }
                                catch
                                {
                                }

                                _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                }
                                finally
                                {
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // With no usable active row, any key starts a new line on the add row's Dato
                    // cell, prefilled with last_row_date.
                    GridFunction.select_cell(grid, grid.Rows.TemplateAddRow.Cells["Dato"], false);
                    grid.ActiveCell.Value = last_row_date;
                }
            }
            catch (Exception ex)
            {
                // Diagnostics are collected inside their own try, so a failure while reading the
                // grid cannot stop the error from being logged.
                string active_row_str = "";
                int active_row_Index = 0;
                string active_cell = "";
                try
                {
                    if (active_row != null)
                    {
                        active_row_Index = grid.ActiveRow.Index;
                        if (grid.ActiveCell != null) active_cell = grid.ActiveCell.Column.Key;
                        foreach (UltraGridCell cel in active_row.Cells)
                        {
                            // Each cell is added as "Key: Value/Text", so the log shows both the
                            // stored value and the displayed text.
                            active_row_str += cel.Column.Key + ": " + cel.Value + "/" + cel.Text;
                        }
                    }
                }
                catch { }

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "JournalEntry.cs gridFakLin_KeyDown (#FULL)", ex, "" + "kk_settings.Kladdenavn: " + kk_settings.Kladdenavn + "" + Environment.NewLine +
                    "kassekladde_id: " + kassekladde_id + "" + Environment.NewLine +
                    "e.KeyCode: " + e.KeyCode + Environment.NewLine +
                    "active_row_Index: " + active_row_Index + Environment.NewLine +
                    "active_cell: " + active_cell + Environment.NewLine +
                    "row_data:" + Environment.NewLine + active_row_str);
            }
        }
    }
}
