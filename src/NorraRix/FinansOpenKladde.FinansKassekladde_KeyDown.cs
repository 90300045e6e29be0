/*
 * Handles keyboard input and closing for a form built around the UltraGrid gridFinansLinje, which
 * is bound through _bsKladdeLinjer to the KasseKladde table of _dsKasseKladde. Delete removes the
 * single selected row through DbFunctionsAll.DoDelete, and F5 opens a value list. Up, Down, Tab,
 * Shift+Tab and Return check the active cell with ValidateDataCellInGrid before moving, then
 * commit with UpdateData or add a row with InsertNewRowIntoGrid. Ctrl+G and Ctrl+R save or delete
 * a layout XML file whose name depends on GlobalVar.UseDebitCredit. The flags _moreRows and
 * _changeForm link the key handler to FormClosing, which also stores column widths and the form
 * size, calls SaveKladdeConfig and finally calls LockOnLockKladde for kassekladde_id.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using ToolLib;
using Landaro.BusinessLogic;
using Landaro.DAL;

namespace NorraRix
{
    public partial class FinansOpenKladde : Form
    {
        /// <summary>
        /// Picks one branch by key and modifier; Shift+Tab is tested before plain Tab because a
        /// Shift+Tab press also has KeyCode Tab. Setting e.Handled to true keeps the grid from
        /// running its own action for that key. Whatever branch runs, the key event is always
        /// passed to the general shortcut dispatcher at the end.
        /// </summary>
        private void FinansKassekladde_KeyDown(object sender, KeyEventArgs e)
        {
            // Filled by ValidateDataCellInGrid through ref and shown with " !" appended when
            // validation fails. One variable serves every branch because at most one validation
            // runs per key press.
            string _errorMes = "";

            if (e.KeyCode == Keys.Delete)
            {
                // While a cell is being edited, Delete is left to the cell editor so it erases
                // text instead of removing the whole row.
                if (gridFinansLinje.ActiveCell != null && gridFinansLinje.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                }
                else if(gridFinansLinje.Selected.Rows.Count == 1)
                {
                    // Reached only when exactly one row is selected; with no selected rows or
                    // several, the else branch below shows a hint instead.
                    e.Handled = true;
                    // The prompt takes BilagsNr from the grid's active row, while the row that
                    // gets deleted is the binding source's current row. Only Yes continues; No and
                    // Cancel leave the data untouched.
                    DialogResult ny = MessageBox.Show("Er du sikker?\nSlet bilag nummer: [ " + gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value + " ]", "www.landaro.dk", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (ny == DialogResult.Yes)
                    {
                        // The position in the DataTable is used twice: as the row argument for
                        // DoDelete, and afterwards to choose which grid row to reselect.
                        DataRow _dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                        int index = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_dr);
						int _currentPosition = _bsKladdeLinjer.Position;
						// A result of 1 counts as success. Any other value leaves the grid row in
						// place and shows the failure message.
						int _kkid = DbFunctionsAll.DoDelete(_dsKasseKladde.Tables["KasseKladde"], index, "id");
                        if (_kkid == 1)
                        {
                            // Passing false removes the row without the grid's own delete prompt,
                            // because the user already confirmed above. AcceptChanges then clears
                            // the row states so the removal is no longer pending in the DataSet.
                            gridFinansLinje.ActiveRow.Delete(false);
                            _dsKasseKladde.AcceptChanges();

                            try
                            {
                                // Reselects the row above the removed one. For example, deleting
                                // index 3 activates row 2, and deleting index 0 activates the new
                                // first row. If the grid is now empty, nothing is selected.
                                if (gridFinansLinje.Rows.Count > 0)
                                {
                                    if (index > 0)
                                    {
                                        gridFinansLinje.Rows[index - 1].Activate();
                                        gridFinansLinje.Rows[index - 1].Selected = true;
                                    }
                                    else
                                    {
                                        gridFinansLinje.Rows[0].Activate();
                                        gridFinansLinje.Rows[0].Selected = true;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure to reselect is only logged, and the deletion stands.
                                // The timestamp argument is DateTime.Now in the current culture,
                                // with "/" and spaces replaced by "_" and ":" removed.
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KladdeOpretVaelg.cs FinansKassekladde_KeyDown (#ActivateRow)", ex, "");
                            }

                            // The flag is set before UpdateBeholdninger runs, so that call sees it
                            // together with the table that no longer holds the deleted row.
                            _firstAndEmtyStart = true;
                            UpdateBeholdninger();
                        }
                        else
                        {
                            MessageBox.Show("Linje med bilag: [ " + gridFinansLinje.ActiveRow.Cells["BilagsNr"].Value + " ] kunne ikke slettes!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                else
                {
                    // Shown when the Selected.Rows count is anything other than one.
                    MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // Marked handled so the grid does not also react to F5.
                e.Handled = true;
                ShowActiveCellValueList();
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Row mode with no active cell, on the last visible row, with _moreRows set: Down
                // adds a new row instead of trying to move past the end.
                if (gridFinansLinje.ActiveCell == null && gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex == gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows == true)
                {
                    InsertNewRowIntoGrid();
                    e.Handled = true;
                }
                else if (gridFinansLinje.ActiveCell != null)
                {
                    // A changed row must pass cell validation before the caret may leave it. On
                    // failure, Handled keeps the caret in the invalid cell.
                    if (gridFinansLinje.ActiveRow.DataChanged == true)
                    {
                        if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                        {
                            MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Handled = true;
                        }
                        else
                        {
                            // The column key is kept so the same column opens in the next row. For
                            // example, editing Tekst in one row opens Tekst in the row below.
                            string _next_col_key = gridFinansLinje.ActiveCell.Column.Key;
                            // Commits the pending edit to the data source before the active row
                            // changes.
                            gridFinansLinje.UpdateData();

                            // Moves down only when a row below is visible and _moreRows is set.
                            // Otherwise a new row is added. For example, with VisibleRowCount 10
                            // and VisibleIndex 9, the test 9 < 9 fails, so a row is inserted.
                            if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex < gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows)
                            {
                                gridFinansLinje.PerformAction(UltraGridAction.BelowRow);
                                // An empty column key falls back to the first cell of the new row.
                                if (_next_col_key != "")
                                {
                                    gridFinansLinje.ActiveCell = gridFinansLinje.ActiveRow.Cells[_next_col_key];
                                }
                                else
                                {
                                    gridFinansLinje.PerformAction(UltraGridAction.FirstCellInRow);
                                }
                                // Opens the target cell in edit mode right away, so typing
                                // continues without an extra click.
                                gridFinansLinje.PerformAction(UltraGridAction.EnterEditMode);
                                e.Handled = true;
                            }
                            else
                            {
                                InsertNewRowIntoGrid();
                                e.Handled = true;
                            }
                        }
                    }
                    else if (gridFinansLinje.ActiveRow.DataChanged == false)
                    {
                        // An unchanged row on the last visible row adds a new row without running
                        // validation, because nothing in it was edited.
                        if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex == gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows == true)
                        {
                            InsertNewRowIntoGrid();
                            e.Handled = true;
                        }
                        else
                        {
                            if (gridFinansLinje.ActiveCell != null)
                            {
                                string _next_col_key = gridFinansLinje.ActiveCell.Column.Key;
                                gridFinansLinje.PerformAction(UltraGridAction.BelowRow);
                                if (_next_col_key != "")
                                {
                                    gridFinansLinje.ActiveCell = gridFinansLinje.ActiveRow.Cells[_next_col_key];
                                }
                                else
                                {
                                    gridFinansLinje.PerformAction(UltraGridAction.FirstCellInRow);
                                }
                                gridFinansLinje.PerformAction(UltraGridAction.EnterEditMode);
                                e.Handled = true;
                            }
                            else
                            {
                                gridFinansLinje.PerformAction(UltraGridAction.BelowRow);
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // With _moreRows set, this holds for every visible row, so Up moves one row up in
                // the same column. Up does not validate or commit the cell it leaves.
                if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex <= gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows)
                {
                    if (gridFinansLinje.ActiveCell != null)
                    {
                        string _next_col_key = gridFinansLinje.ActiveCell.Column.Key;
                        gridFinansLinje.PerformAction(UltraGridAction.AboveRow);
                        if (_next_col_key != "")
                        {
                            gridFinansLinje.ActiveCell = gridFinansLinje.ActiveRow.Cells[_next_col_key];
                        }
                        else
                        {
                            gridFinansLinje.PerformAction(UltraGridAction.FirstCellInRow);
                        }
                        gridFinansLinje.PerformAction(UltraGridAction.EnterEditMode);
                        e.Handled = true;
                    }
                    else
                    {
                        gridFinansLinje.PerformAction(UltraGridAction.AboveRow);
                        e.Handled = true;
                    }

                }
                else if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex == gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && !_moreRows)
                {
                    // Only at the last visible row with _moreRows cleared does Up queue an Escape
                    // keystroke to the focused control, instead of moving.
                    SendKeys.Send("{ESCAPE}");
                }
            }
            else if (e.Shift && e.KeyCode == Keys.Tab)
            {
                // Reads the grid state by searching the text of its flags for the Cell flag's
                // name.
                if (gridFinansLinje.ActiveCell != null && gridFinansLinje.CurrentState.ToString().Contains(UltraGridState.Cell.ToString()))
                {
                    if (gridFinansLinje.ActiveRow.DataChanged == false)
                    {
                        // If the row is unchanged, the row is reselected instead of moving to
                        // another cell. With _moreRows set, it is the binding source's current row
                        // found by its table index. With _moreRows cleared, currRow stays -1 and
                        // the last grid row is chosen; with 7 rows, that is Rows[6].
                        int currRow = -1;
                        if (_moreRows)
                        {
                            DataRow _dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                            currRow = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_dr);
                        }
                        // _moreRows is set before activation, so later Down and Tab presses treat
                        // the grid as having rows to move through.
                        _moreRows = true;

                        if (currRow != -1)
                        {
                            gridFinansLinje.Rows[currRow].Activate();
                            gridFinansLinje.ActiveRow.Selected = true;
                        }
                        else
                        {
                            gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Activate();
                            gridFinansLinje.ActiveRow.Selected = true;
                        }
                    }
                    else if (gridFinansLinje.ActiveRow.DataChanged == true)
                    {
                        // If the row is changed and the cell is valid, UpdateData commits it.
                        // Handled stays false, so the grid then runs its normal Shift+Tab move.
                        if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                        {
                            MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Handled = true;
                        }
                        else
                        {
                            gridFinansLinje.UpdateData();
                        }
                    }
                }
                else if (gridFinansLinje.ActiveCell != null)
                {
                    // Active cell outside the Cell state: validation alone decides whether the
                    // grid may process Shift+Tab.
                    if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                    {
                        MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            else if (e.KeyCode == Keys.Tab)
            {
                // Tab from a cell in edit mode. The branch shape matches Shift+Tab, but an
                // unchanged row is still validated, and at the last visible row it gets a new row
                // appended.
                if (gridFinansLinje.ActiveCell != null && gridFinansLinje.CurrentState.ToString().Contains(UltraGridState.InEdit.ToString()))
                {
                    if (gridFinansLinje.ActiveRow.DataChanged == false)
                    {
                        if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex == gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows == true)
                        {
                            if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                            {
                                MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Handled = true;
                            }
                            else
                            {
                                InsertNewRowIntoGrid();
                            }
                        }
                        else
                        {
                            if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                            {
                                MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                e.Handled = true;
                            }
                            else
                            {
                                // A valid, unchanged cell that is not on the last row returns the
                                // grid to row selection on the current row. The fallback to the
                                // last row works as in Shift+Tab.
                                int currRow = -1;
                                if (_moreRows)
                                {
                                    DataRow _dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                    currRow = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_dr);
                                }
                                _moreRows = true;

                                if (currRow != -1)
                                {
                                    gridFinansLinje.Rows[currRow].Activate();
                                    gridFinansLinje.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Activate();
                                    gridFinansLinje.ActiveRow.Selected = true;
                                }
                            }
                        }
                    }
                    else if (gridFinansLinje.ActiveRow.DataChanged == true)
                    {
                        if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                        {
                            MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            e.Handled = true;
                        }
                        else
                        {
                            // A changed, valid row is committed. Handled is left false, so the
                            // grid's own Tab then moves to the next cell.
                            gridFinansLinje.UpdateData();
                        }
                    }
                }
                else if (gridFinansLinje.ActiveCell == null || !gridFinansLinje.ActiveCell.IsInEditMode)
                {
                    // Outside cell editing, Tab always restarts at the row's Dato cell in edit
                    // mode, then calls ActiveRowValueList for that row.
                    gridFinansLinje.ActiveRow.Cells["Dato"].Activate();
                    gridFinansLinje.PerformAction(UltraGridAction.EnterEditMode);
                    ActiveRowValueList();
                }
                else if (gridFinansLinje.ActiveCell != null)
                {
                    if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                    {
                        MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        e.Handled = true;
                    }
                    else
                    {
                        e.Handled = false;
                    }
                }
            }
            else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Return follows the same steps as Tab, except that a failed validation here does
                // not set Handled.
                if (gridFinansLinje.ActiveCell != null && gridFinansLinje.CurrentState.ToString().Contains(UltraGridState.InEdit.ToString()))
                {
                    if (gridFinansLinje.ActiveRow.DataChanged == false)
                    {
                        if (gridFinansLinje.DisplayLayout.ActiveRow.VisibleIndex == gridFinansLinje.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows == true)
                        {
                            if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                            {
                                MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                InsertNewRowIntoGrid();
                            }
                        }
                        else
                        {
                            if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                            {
                                MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                int currRow = -1;
                                if (_moreRows)
                                {
                                    DataRow _dr = ((DataRowView)_bsKladdeLinjer.Current).Row;
                                    currRow = _dsKasseKladde.Tables["KasseKladde"].Rows.IndexOf(_dr);
                                }
                                _moreRows = true;

                                if (currRow != -1)
                                {
                                    gridFinansLinje.Rows[currRow].Activate();
                                    gridFinansLinje.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    gridFinansLinje.Rows[gridFinansLinje.Rows.Count - 1].Activate();
                                    gridFinansLinje.ActiveRow.Selected = true;
                                }
                            }
                        }
                    }
                    else if (gridFinansLinje.ActiveRow.DataChanged == true)
                    {
                        if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                        {
                            MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            gridFinansLinje.UpdateData();
                        }
                    }
                }
                else if (gridFinansLinje.ActiveCell == null || !gridFinansLinje.ActiveCell.IsInEditMode)
                {
                    gridFinansLinje.ActiveRow.Cells["Dato"].Activate();
                    gridFinansLinje.PerformAction(UltraGridAction.EnterEditMode);
                    ActiveRowValueList();
                }
                else if (gridFinansLinje.ActiveCell != null)
                {
                    if (!ValidateDataCellInGrid(gridFinansLinje.ActiveCell, ref _errorMes))
                    {
                        MessageBox.Show(_errorMes + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // A valid cell that is being edited outside the InEdit state queues a Tab
                        // keystroke, which comes back through the Tab branch of this handler.
                        SendKeys.Send("{TAB}");
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.G)
            {
                // The layout goes to fkladgrid_1.xml when UseDebitCredit is on and to
                // fkladgrid_2.xml otherwise, both in _appPath. The two settings show different
                // amount columns (BelobDebit and BelobKredit against Belob), so each has its own
                // file.
                if (GlobalVar.UseDebitCredit)
                {
                    try
                    {
                        gridFinansLinje.DisplayLayout.SaveAsXml(GlobalCacheAll.GlobalCache.Instance._appPath + @"\fkladgrid_1.xml", PropertyCategories.All);
                        MessageBox.Show("Opsætning af grid er gemt!\nFor at komme tilbage til default opsætning tryk [ctrl + r]", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Clearing _changeForm after a successful save stops FormClosing from
                        // asking to save the layout again.
                        _changeForm = false;
                    }
                    catch
                    {
                        MessageBox.Show("Opsætning af grid fejlede!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    try
                    {
                        gridFinansLinje.DisplayLayout.SaveAsXml(GlobalCacheAll.GlobalCache.Instance._appPath + @"\fkladgrid_2.xml", PropertyCategories.All);
                        MessageBox.Show("Opsætning af grid er gemt!\nFor at komme tilbage til default opsætning tryk [ctrl + r]", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _changeForm = false;
                    }
                    catch
                    {
                        MessageBox.Show("Opsætning af grid fejlede!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else if (e.Control && e.KeyCode == Keys.R)
            {
                // Deletes the same file that Ctrl+G writes for the current mode. The grid keeps
                // its present layout until the form is reopened, which the message states. A
                // missing file only produces an information message.
                string destinationFile = "";

                if (GlobalVar.UseDebitCredit)
                {
                    try
                    {
                        destinationFile = @"\fkladgrid_1.xml";
                        if (File.Exists(GlobalCacheAll.GlobalCache.Instance._appPath + destinationFile))
                        {
                            File.Delete(GlobalCacheAll.GlobalCache.Instance._appPath + destinationFile);
                            if (MessageBox.Show("Opsætning af grid er slettet!\nSkærmbillede skal lukkes, og åbnes igen for at det træder ikræft!\n\nVil du lukke det nu?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                // _changeForm is cleared before Close so that FormClosing does not
                                // offer to save the layout and write back the file that was just
                                // deleted.
                                _changeForm = false;
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("ingen opsætning af grid er gemt!\n\n[Skærmbillede er default LANDARO-ERP opsætning]", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch
                    {
                        // Any exception from File.Exists, File.Delete or the prompt ends here, and
                        // the form stays open.
                        MessageBox.Show("Slet opsætning af grid fejlede!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    try
                    {
                        destinationFile = @"\fkladgrid_2.xml";
                        if (File.Exists(GlobalCacheAll.GlobalCache.Instance._appPath + destinationFile))
                        {
                            File.Delete(GlobalCacheAll.GlobalCache.Instance._appPath + destinationFile);
                            if (MessageBox.Show("Opsætning af grid er slettet!\nSkærmbillede skal lukkes, og åbnes igen for at det træder ikræft!\n\nVil du lukke det nu?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                _changeForm = false;
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Ingen opsætning af grid er gemt!\n\n[Skærmbillede er default LANDARO-ERP opsætning]", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch
                    {
                        MessageBox.Show("Slet opsætning af grid fejlede!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            // Every key press, handled or not, is also passed with the form's Name to the shared
            // shortcut dispatcher.
            shortcuts s = new shortcuts();
            s.name = this.Name;
            s.keys_pressed = e;
            shortcuts.run_general_shortcuts(s);
        }

        /// <summary>
        /// Row update and insert events are switched off first, so the grid's row handlers do not
        /// run while the form closes. Everything after this happens only when kassekladde_id is not
        /// 0.
        /// </summary>
        private void FinansKassekladde_FormClosing(object sender, FormClosingEventArgs e)
        {
            gridFinansLinje.EventManager.SetEnabled(GridEventIds.AfterRowUpdate, false);
            gridFinansLinje.EventManager.SetEnabled(GridEventIds.AfterRowInsert, false);

            if (kassekladde_id != 0)
            {
                // Decides which number to pass to BookingFuncs.NummerSerie_NotUsed_No, together
                // with NumberSerieToUse and "Finans"; its int result is not used. Balance text
                // that is not numeric counts as 0.
                if (_beforeBilagNummer != "")
                {
                    decimal tbSaldo = 0;
                    if (ToolCase.IsNumeric(tbBalanceSaldo.Text)) tbSaldo = Convert.ToDecimal(tbBalanceSaldo.Text);
                    if (tbSaldo == 0.00M)
                    {
                        // With a zero balance, a number is passed only when _moreRows is cleared
                        // and a row is active. That number is the active row's BilagsNr, which
                        // also replaces _beforeBilagNummer.
                        if (_moreRows == false && gridFinansLinje.ActiveRow != null)
                        {
                            _beforeBilagNummer = gridFinansLinje.ActiveRow.Cells["BilagsNr"].Text;
                            if (_beforeBilagNummer != "")
                            {
                                int _ala = BookingFuncs.NummerSerie_NotUsed_No(NumberSerieToUse, "Finans", int.Parse(_beforeBilagNummer));
                            }
                        }
                    }
                    else
                    {
                        // With a balance other than zero, the stored _beforeBilagNummer is passed
                        // unchanged.
                        int _ala = BookingFuncs.NummerSerie_NotUsed_No(NumberSerieToUse, "Finans", int.Parse(_beforeBilagNummer));
                    }
                }
                else
                {
                    // No stored number: the active row's BilagsNr is used instead. The empty catch
                    // absorbs int.Parse failing on empty or non-numeric text, so closing carries
                    // on.
                    if (_moreRows == false && gridFinansLinje.ActiveRow != null)
                    {
                        try
                        {
                            _beforeBilagNummer = gridFinansLinje.ActiveRow.Cells["BilagsNr"].Text;
                            int _ala = BookingFuncs.NummerSerie_NotUsed_No(NumberSerieToUse, "Finans", int.Parse(_beforeBilagNummer));
                        }
                        catch
                        {
                        }
                    }
                }

                // Set when the layout has been changed and not yet saved. The user is asked
                // whether to write it to the mode's XML file, and a failed save does not stop the
                // close.
                if (_changeForm)
                {
                    if (MessageBox.Show("Skærmbillede opsætning er ændret!\n\nVil du gemme opsætning?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        if (GlobalVar.UseDebitCredit)
                        {
                            try
                            {
                                gridFinansLinje.DisplayLayout.SaveAsXml(GlobalCacheAll.GlobalCache.Instance._appPath + @"\fkladgrid_1.xml", PropertyCategories.All);
                            }
                            catch
                            {
                                MessageBox.Show("Opsætning af grid fejlede!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        else if (!GlobalVar.UseDebitCredit)
                        {
                            try
                            {
                                gridFinansLinje.DisplayLayout.SaveAsXml(GlobalCacheAll.GlobalCache.Instance._appPath + @"\fkladgrid_2.xml", PropertyCategories.All);
                            }
                            catch
                            {
                                MessageBox.Show("Opsætning af grid fejlede!\nPrøv igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }

                // Widths are read from band 0 into GlobalVar. Dim is read only when
                // LicenseUtils.ModDim is on. The amount columns depend on UseDebitCredit, and
                // Tekst and Momskode go into different GlobalVar fields for each mode.
                UltraGridBand band = gridFinansLinje.DisplayLayout.Bands[0];
                GlobalVar.Kladdedato_Width = band.Columns["Dato"].CellSizeResolved.Width;
                GlobalVar.BilagsNr_Width = band.Columns["BilagsNr"].CellSizeResolved.Width;
                GlobalVar.DType_Width = band.Columns["DType"].CellSizeResolved.Width;
                GlobalVar.DKontoNr_Width = band.Columns["DKontoNr"].CellSizeResolved.Width;
                if (LicenseUtils.ModDim)
                {
                    GlobalVar.Dim_Width = band.Columns["Dim"].CellSizeResolved.Width;
                }
                if (GlobalVar.UseDebitCredit)
                {
                    GlobalVar.DebetKreditTekst_Width = band.Columns["Tekst"].CellSizeResolved.Width;
                    GlobalVar.DebetBeløb_Width = band.Columns["BelobDebit"].CellSizeResolved.Width;
                    GlobalVar.KreditBeløb_Width = band.Columns["BelobKredit"].CellSizeResolved.Width;
                    GlobalVar.DebetKreditMK_Width = band.Columns["Momskode"].CellSizeResolved.Width;
                }
                else if (!GlobalVar.UseDebitCredit)
                {
                    GlobalVar.Tekst_Width = band.Columns["Tekst"].CellSizeResolved.Width;
                    GlobalVar.MK_Width = band.Columns["Momskode"].CellSizeResolved.Width;
                    GlobalVar.Beløb_Width = band.Columns["Belob"].CellSizeResolved.Width;
                }
                GlobalVar.MType_Width = band.Columns["MType"].CellSizeResolved.Width;
                GlobalVar.MKonto_Width = band.Columns["Mkonto"].CellSizeResolved.Width;
				
                // The form size is stored as well, so that SaveKladdeConfig runs only after every
                // width and the size are already in GlobalVar.
                GlobalVar.Kladde_Formheigth = this.Height;
                GlobalVar.Kladde_FormWidth = this.Width;
                SaveKladdeConfig();

                DBKassekladderFunc fuc = new DBKassekladderFunc();
                // Runs last, after the numbers and layout are handled, and passes false for this
                // kassekladde_id.
                fuc.LockOnLockKladde(false, kassekladde_id);
            }
        }

        /// <summary>
        /// Writes a message into the first empty string slot of a fixed-size array. For
        /// {"A","",""}, the loop stops at index 1 and fills it. When no slot is empty, the index
        /// ends on the last element, which is overwritten: for {"A","B"}, "B" is replaced. A null
        /// entry does not count as empty.
        /// </summary>
        private void ErrorInsert(string _newErrorMes, ref string[] _errorMes)
        {
            try
            {
                int errStrI = -1;
                foreach (string _errorKey in _errorMes)
                {
                    errStrI++;
                    if (_errorKey == "")
                    {
                        break;
                    }
                }

                // With an empty array, errStrI is still -1 and indexing throws. A null array
                // throws in the foreach. The catch below absorbs both, and nothing is stored.
                _errorMes[errStrI] = _newErrorMes;
            }
            catch
            { }
        }
    }
}
