/*
 * Handles the keys and mouse actions on the journal-lines grid grid_kladde_linjer and the grid's
 * row events. Return and Tab check the active cell by its column before focus moves on; Delete,
 * F3, F5, Escape and Ctrl+Shift run their own actions. A refused value sets e.Handled so focus
 * stays in the cell, while an accepted one moves on through a synthetic TAB from SendKeys, so
 * Return acts like Tab. New lines come from InsertNewRowIntoGrid, called from the Mkonto and F3
 * paths, Down, a row double-click and a click on an empty grid. The row events save through
 * DbFunctionsAll.DoInsertUpdateCancel with "save" after a row update and with "cancel" after a
 * cell cancel, and InitializeRow sets each new row's editable cells and amounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using Landaro.Utilities;
using ToolLib;



namespace NorraRix
{
    public partial class Norrarix_kasse_kladde : Form
    {
        /// <summary>
        /// The key is matched against one chain of branches in a fixed order: Delete, then Tab or
        /// Return with an active row, Down, Up, F5, and last a branch for Shift+Tab, F3, Escape and
        /// Ctrl+Shift. Setting e.Handled to true keeps the grid from acting on the key itself,
        /// while leaving it false lets the grid's own navigation or editing run after this handler.
        /// </summary>
        private void grid_kladde_linjer_KeyDown(object sender, KeyEventArgs e)
        {
            // ValidateDataCellInGrid fills this through ref with the reason a value was refused,
            // and it is shown with " !" added after it.
            string message = "";

            // Delete acts only when a row is active and its Index is not -1; any other case falls
            // through the rest of the chain.
            if (e.KeyCode == Keys.Delete && (grid_kladde_linjer.ActiveRow != null && grid_kladde_linjer.ActiveRow.Index != -1))
            {                
                // While a cell is being edited, Delete is left to the cell editor so it removes
                // characters and not the line.
                if (grid_kladde_linjer.ActiveCell != null && grid_kladde_linjer.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                }
                else
                {
                    // The line is deleted only when exactly one row is selected as a whole; an
                    // active row with no row selection, or several selected rows, gets the warning
                    // instead.
                    if (grid_kladde_linjer.ActiveRow != null && grid_kladde_linjer.Selected.Rows.Count == 1)
                    {                        
                        e.Handled = true;
                        DeleteKey_Pressed();
                    }
                    else
                    {
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                
            }
            else if ((e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return) && grid_kladde_linjer.ActiveRow != null)
            {                
                // With a row active but no cell active, the else branch below starts editing the
                // row at its date cell.
                if (grid_kladde_linjer.ActiveCell != null)
                {
                    #region Active Cell Selected

                    // A Return or Tab in the Mkonto column does not just move to the next cell; it
                    // runs the row-completion branch below, which checks the cell and then adds a
                    // new line or selects the current one.
                    string xKey = "Mkonto";
                    bool bTilf = false;


                    if (grid_kladde_linjer.ActiveCell.Column.Key == xKey) bTilf = true;
                    
                    // An invalid date keeps focus in the cell and selects its text, so the user
                    // can type over it.
                    if (grid_kladde_linjer.ActiveCell.Column.Key == "Dato")
                    {
                        if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                        {
                            MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);                            
                            grid_kladde_linjer.ActiveCell.SelectAll();

                            e.Handled = true;
                        }
                        else
                        {
                            // Only Return needs the synthetic TAB; for a real Tab e.Handled stays
                            // false, the grid moves on by itself, and a second TAB would skip a
                            // cell.
                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                        }
                    }
                    else if ((bTilf))
                    {
                        #region QuickCreate rows

                        // A row the user has not changed is only checked and then either extended
                        // with a new line or selected again; it is not pushed to the data source.
                        if(!grid_kladde_linjer.ActiveRow.DataChanged)
                        {

                            // The active row is the last visible one when its VisibleIndex is one
                            // below VisibleRowCount; with 5 visible rows that is VisibleIndex 4.
                            if (grid_kladde_linjer.DisplayLayout.ActiveRow.VisibleIndex == grid_kladde_linjer.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                                {
                                    MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    
                                    e.Handled = true;
                                }
                                else
                                {
                                    InsertNewRowIntoGrid();                                    
                                }
                            }
                            else
                            {
                                if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                                {
                                    MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    
                                    e.Handled = true;
                                }
                                else
                                {
                                    // The index is kept so the same row can be activated again
                                    // after the NextRow action; if there is no active row, the
                                    // last row in the grid is used.
                                    int aRow = -1;
                                    if (grid_kladde_linjer.ActiveRow != null)
                                    {
                                        aRow = grid_kladde_linjer.ActiveRow.Index;
                                    }

                                    try
                                    {
                                        // The grid first moves to the next row and then activates
                                        // the kept row again, so the row ends up active and
                                        // selected as a whole and no longer sits in a cell.
                                        grid_kladde_linjer.PerformAction(UltraGridAction.NextRow);
                                        if (aRow != -1)
                                        {
                                            grid_kladde_linjer.Rows[aRow].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Errors while moving between rows are logged and not
                                        // rethrown. The timestamp text has its slashes and spaces
                                        // replaced by underscores and its colons removed.
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                    }

                                }
                            }
                        }
                        else if (grid_kladde_linjer.ActiveRow.DataChanged)
                        {
                            // A changed row must pass the cell check before anything is committed;
                            // on failure e.Handled keeps focus in the Mkonto cell.
                            if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                            {
                                MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                
                                e.Handled = true;
                            }
                            else
                            {
                                int aRow = -1;
                                if (grid_kladde_linjer.ActiveRow != null) aRow = grid_kladde_linjer.ActiveRow.Index;

                                // UpdateData sends the row's pending edits to the data source; in
                                // this form the AfterRowUpdate handler then saves them with
                                // DoInsertUpdateCancel.
                                grid_kladde_linjer.UpdateData();

                                // The last-row test runs after the commit, so a row that was just
                                // saved at the bottom gets a new empty line after it.
                                if (grid_kladde_linjer.DisplayLayout.ActiveRow.VisibleIndex == grid_kladde_linjer.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    InsertNewRowIntoGrid();                                    
                                }
                                else
                                {
                                    try
                                    {
                                        if (aRow != -1)
                                        {
                                            grid_kladde_linjer.Rows[aRow].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs gridFakLin_KeyDown (#ActivateRow)", ex, "");
                                    }
                                }
                            }
                        }
                        #endregion
                    }

                    #region Varenr

                    else if (grid_kladde_linjer.ActiveCell.Column.Key == "line_type")
                    {
                        // When the line type is set, the item_number cell loses its cell-level
                        // value list, so a list set up for the earlier type is no longer offered
                        // there.
                        grid_kladde_linjer.ActiveRow.Cells["item_number"].ValueList = null;
                
                        if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                    }
                    else if (grid_kladde_linjer.ActiveCell.Column.Key == "item_number")
                    {
                        // Item numbers follow the same rule as dates: a refused value selects the
                        // cell text and keeps focus in the cell.
                        if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                        {
                            MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            grid_kladde_linjer.ActiveCell.SelectAll();

                            e.Handled = true;
                        }
                        else
                        {
                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                        }
                    }
                    #endregion

                    else if (grid_kladde_linjer.ActiveCell.Column.Key == "amount")
                    {
                        #region Amount handling

                        // Amounts must be numeric and not negative; zero is accepted only after
                        // the user confirms it, and a positive amount that was changed
                        // recalculates amount_total.
                        bool amount_correct = true;

                        // The text is first checked with ToolCase.IsNumeric and then converted to
                        // decimal up to three times, once for each comparison; text that fails the
                        // check goes to the else branch further down.
                        if (ToolLib.ToolCase.IsNumeric(grid_kladde_linjer.ActiveCell.Text))
                        {
                            if (System.Convert.ToDecimal(grid_kladde_linjer.ActiveCell.Text) < 0)
                            {
                                amount_correct = false;
                                e.Handled = true;

                                MessageBox.Show(grid_kladde_linjer.ActiveCell.Column.Key + " skal være et positivt tal");
                            }
                            else if (System.Convert.ToDecimal(grid_kladde_linjer.ActiveCell.Text) == 0)
                            {
                                // Answering Yes accepts the zero amount and lets focus move on; No
                                // keeps focus in the cell through e.Handled.
                                if (MessageBox.Show(grid_kladde_linjer.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes) amount_correct = true;
                                else
                                {
                                    amount_correct = false;
                                    e.Handled = true;
                                }
                            }
                            else if (System.Convert.ToDecimal(grid_kladde_linjer.ActiveCell.Text) > 0)
                            {
                                amount_correct = true;

                                // The line total is recalculated only when this cell's value was
                                // changed, as quantity times amount read from the cell texts. For
                                // example, quantity 3 and amount 12.50 give 37.50.
                                if (grid_kladde_linjer.ActiveCell.DataChanged)
                                {
                                    decimal quantity = (decimal)0.00;
                                    // TryParse uses the current culture and sets its out value to
                                    // 0 when parsing fails, so a quantity cell that cannot be read
                                    // gives a total of 0.
                                    decimal.TryParse(grid_kladde_linjer.ActiveRow.Cells["quantity"].Text, out quantity);

                                    decimal debit = (decimal)0.00;
                                    decimal.TryParse(grid_kladde_linjer.ActiveRow.Cells["amount"].Text, out debit);

                                    grid_kladde_linjer.ActiveRow.Cells["amount_total"].Value = quantity * debit;
                                }
                            }
                        }
                        else
                        {
                            amount_correct = false;
                            e.Handled = true;

                            MessageBox.Show(grid_kladde_linjer.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                        }

                        // Only an accepted amount moves on, and only Return needs the synthetic
                        // TAB.
                        if(amount_correct)
                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");

                        #endregion
                    }
                    else if (grid_kladde_linjer.ActiveCell.Column.Key == "quantity")
                    {
                        #region Antal Handling

                        bool bCorrect = true;

                        if (ToolLib.ToolCase.IsNumeric(grid_kladde_linjer.ActiveCell.Text))
                        {
                            // Quantity may be negative, for returns, but never zero; a refused
                            // quantity sets e.Handled, so focus stays in the cell.
                            if (System.Convert.ToDecimal(grid_kladde_linjer.ActiveCell.Text) == 0) bCorrect = false;
                        }
                        else bCorrect = false;

                        // Text that is not numeric and a zero quantity both get the same message
                        // and keep focus in the cell.
                        if (!(bCorrect))
                        {
                            e.Handled = true;
                            MessageBox.Show(grid_kladde_linjer.ActiveCell.Column.Key + " kan ikke være 0");
                        }
                        else
                        {

                            // The total is recalculated the same way as for amount; a return
                            // quantity of -2 with amount 10 gives -20.
                            if (grid_kladde_linjer.ActiveCell.DataChanged)
                            {
                                decimal quantity = (decimal)0.00;
                                decimal.TryParse(grid_kladde_linjer.ActiveRow.Cells["quantity"].Text, out quantity);

                                decimal debit = (decimal)0.00;
                                decimal.TryParse(grid_kladde_linjer.ActiveRow.Cells["amount"].Text, out debit);
                    
                                grid_kladde_linjer.ActiveRow.Cells["amount_total"].Value = quantity * debit;
                            }

                            if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");

                        }
                        #endregion
                    }
                    else
                    {
                        // Columns with no rule of their own move on as normal, with Return turned
                        // into Tab.
                        if (e.KeyCode != Keys.Tab) SendKeys.Send("{TAB}");
                    }

                    #endregion
                }
                else
                {
                    #region No Active Cell - If valg check

                    // With no active cell, Return or Tab starts editing the active row at its date
                    // cell, so keyboard entry can begin at once.
                    if (grid_kladde_linjer.ActiveRow != null)
                    {
                        grid_kladde_linjer.ActiveRow.Cells["dato"].Activate();
                        grid_kladde_linjer.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    #endregion
                }

            }
            else if (e.KeyCode == Keys.Down)
            {
                try
                {
                    // Down adds a line only when no cell is active and the active row is the last
                    // visible one; e.Handled then stops the grid from moving as well. Any error in
                    // this check is logged.
                    if (grid_kladde_linjer.ActiveCell == null && grid_kladde_linjer.DisplayLayout.ActiveRow.VisibleIndex == grid_kladde_linjer.DisplayLayout.Rows.VisibleRowCount - 1)
                    {
                        InsertNewRowIntoGrid();
                        e.Handled = true;
                    }

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs gridFakLin_KeyDown (#Down)", ex, "");
                }
            }

            else if (e.KeyCode == Keys.Up && grid_kladde_linjer.DisplayLayout.ActiveRow != null)
            {
                // Up from the last visible row sends Escape. That key comes back through this
                // handler as an Escape KeyDown, which runs remove_tmp_row.
                if (grid_kladde_linjer.DisplayLayout.ActiveRow.VisibleIndex == grid_kladde_linjer.DisplayLayout.Rows.VisibleRowCount - 1)                                         
                    SendKeys.Send("{ESCAPE}");
            }
            else if (e.KeyCode == Keys.F5)
            {
                #region Combo Value List show

                // F5 opens the active cell's value list and needs both an active row and an active
                // cell.
                if (grid_kladde_linjer.ActiveRow != null && grid_kladde_linjer.ActiveCell != null)
                {                    
                    e.Handled = true; 
                    ShowActiveCellValueList();

                }
                else
                {
                    MessageBoxLandaroUtil.Show("Advarsel!", "Linjer er ikke aktiv!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                #endregion
            }
            else
            {
                // Shift+Tab also has Tab as its KeyCode, so it reaches this return only when the
                // Tab branch above did not run, that is when no row is active.
                if (e.Shift && e.KeyCode == Keys.Tab)
                {
                    return;
                }
                else if (e.KeyCode == Keys.F3)
                {
                    #region F3 - Create new row - No check

                    // F3 works like the Mkonto path but does not depend on which column is active.
                    // On an unchanged row, a refused cell only shows the message and leaves
                    // e.Handled false.
                    if (grid_kladde_linjer.ActiveRow != null)
                    {
                        if (!grid_kladde_linjer.ActiveRow.DataChanged)
                        {                            
                            if (grid_kladde_linjer.DisplayLayout.ActiveRow.VisibleIndex == grid_kladde_linjer.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                            }
                            else
                            {
                                if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                                {
                                    MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);                                    
                                }
                                else
                                {
                                    int aRow = -1;
                                    if (grid_kladde_linjer.ActiveRow != null)
                                    {
                                        aRow = grid_kladde_linjer.ActiveRow.Index;
                                    }

                                    try
                                    {
                                        if (aRow != -1)
                                        {
                                            grid_kladde_linjer.Rows[aRow].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs gridFakLin_KeyDown (#F3)", ex, "");
                                    }
                                }
                            }
                        }
                        else if (grid_kladde_linjer.ActiveRow.DataChanged)
                        {
                            // For a changed row F3 does the same as the Mkonto path: check the
                            // cell, commit with UpdateData, then add a line at the bottom or
                            // select the current row again.
                            if (!ValidateDataCellInGrid(grid_kladde_linjer.ActiveCell, ref message))
                            {
                                MessageBox.Show(message + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                
                                e.Handled = true;
                            }
                            else
                            {
                                int aRow = -1;
                                if (grid_kladde_linjer.ActiveRow != null) aRow = grid_kladde_linjer.ActiveRow.Index;

                                grid_kladde_linjer.UpdateData();

                                if (grid_kladde_linjer.DisplayLayout.ActiveRow.VisibleIndex == grid_kladde_linjer.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    InsertNewRowIntoGrid();
                                }
                                else
                                {
                                    try
                                    {
                                        if (aRow != -1)
                                        {
                                            grid_kladde_linjer.Rows[aRow].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Activate();
                                            grid_kladde_linjer.ActiveRow.Selected = true;
                                        }

                                    }
                                    catch (Exception ex)
                                    {
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs gridFakLin_KeyDown (#F3)", ex, "");
                                    }
                                }
                            }
                        }
                    }

                    #endregion

                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Escape removes the temporary row through remove_tmp_row.
                    remove_tmp_row();
                }
                else if (e.Control && e.KeyCode == Keys.ShiftKey)
                {
                    // KeyCode is ShiftKey with the Control modifier set when Shift is pressed
                    // while Control is already held. This opens a modal calculator dialog.
                    string result_txt = "";
                    Landaro.Functions.Landaro_calculator landaro_calculator = new Landaro.Functions.Landaro_calculator();
                    landaro_calculator.ShowDialog();

                    // The calculator's DisplayValue is read only when the dialog closes with OK;
                    // otherwise result_txt stays empty.
                    if (landaro_calculator.DialogResult == DialogResult.OK)
                    {
                        result_txt = landaro_calculator.ultraCalculator1.DisplayValue.ToString();
                    }
                    // Forms shown with ShowDialog are not disposed when they close, so the dialog
                    // is disposed here after its value has been read.
                    landaro_calculator.Dispose();

                    // The result is shown in every case, with empty text when the calculator was
                    // not closed with OK.
                    MessageBox.Show("Resultat er: " + result_txt);
                }
            }

        }

        private void grid_kladde_linjer_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double-click on any row adds a new line.
            InsertNewRowIntoGrid();
        }

        private void grid_kladde_linjer_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on a grid with no rows creates the first line, so an empty journal can be
            // started with the mouse.
            if (grid_kladde_linjer.Rows.Count == 0) InsertNewRowIntoGrid();
        }

        private void grid_kladde_linjer_Leave(object sender, EventArgs e)
        {
            remove_tmp_row();
        }

        private void grid_kladde_linjer_MouseDown(object sender, MouseEventArgs e)
        {
            //Handle the right-click button since the control doesn't do this    
            if (e.Button == MouseButtons.Right)
            {
                UltraGridRow oItem;
                //Determine if the user clicked on a row
                Infragistics.Win.UIElement oUIElement = grid_kladde_linjer.DisplayLayout.UIElement.ElementFromPoint(e.Location);
                // GetContext returns the row under the point, or null when the click hit a header
                // or an empty area.
                oItem = oUIElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;

                //If the click was on a data row, select it
                if (oItem != null && oItem.IsDataRow)
                {
                    oItem.Selected = true;
                    // The clicked row is always selected, but it is made active only when its
                    // Activation is not Disabled.
                    if (oItem.Activation != Activation.Disabled) oItem.Activated = true;
                }
            }
        }

        private void grid_kladde_linjer_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            #region Update

            if (grid_kladde_linjer.ActiveRow != null)
            {
                // The DKontoNr value is read as text before the try block and added to the log
                // text if the block throws.
                string varenr_Curr = grid_kladde_linjer.ActiveRow.Cells["DKontoNr"].Value.ToString();

                try
                {
                    if (!string.IsNullOrEmpty(varenr_Curr))
                    {
                    }
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Norrarix_kasse_kladde.cs gridFakLin_BeforeRowUpdate (#Vare)", ex, "gridvarenr: " + varenr_Curr);
                }
            }

            #endregion
        }

        private void grid_kladde_linjer_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // The double negation comes down to IsAddRow, IsTemplateAddRow or
            // IsUnmodifiedTemplateAddRow. Only such add rows get set_last_row_values(false, false)
            // before they become active.
            if (!(!e.Row.IsAddRow && !e.Row.IsTemplateAddRow) || e.Row.IsUnmodifiedTemplateAddRow)
            {

                set_last_row_values(false, false);
                
            }
        }

        private void grid_kladde_linjer_BeforeCellDeactivate(object sender, CancelEventArgs e)
        {
            // Each cell is checked through Validate_InvoiceCell as focus leaves it; e is not
            // cancelled here, so the cell is left whatever the result.
            if (grid_kladde_linjer.ActiveCell != null) Validate_InvoiceCell(grid_kladde_linjer.ActiveCell);
        }

        private void grid_kladde_linjer_AfterRowUpdate(object sender, RowEventArgs e)
        {
            
            #region After Row Update

            UltraGridRow activeRow = grid_kladde_linjer.ActiveRow;

            // The current record of the binding source is found in the lines table; IndexOf
            // returns -1 if that DataRow is not in the table.
            DataRow dtRow = ((DataRowView)_bsKladdeLinjer.Current).Row;
            int dtRow_index = _dsKasseKladde.Tables[lines_tbl_name].Rows.IndexOf(dtRow);
            int y = _bsKladdeLinjer.Position;

            bool xTest, xTest2;
            xTest = _dsKasseKladde.HasChanges(System.Data.DataRowState.Modified);
            xTest2 = _dsKasseKladde.HasChanges(System.Data.DataRowState.Added);

            
            if (_dsKasseKladde.HasChanges(DataRowState.Added) || _dsKasseKladde.HasChanges(DataRowState.Modified))
            {
            }

            // Each finished row update is saved at once, and the result of DoInsertUpdateCancel is
            // kept in _currentrecord.
            _currentrecord = DbFunctionsAll.DoInsertUpdateCancel("save", _bsKladdeLinjer, _dsKasseKladde, lines_tbl_name, 1, true, "Id");

            #endregion

        }

        private void grid_kladde_linjer_AfterRowInsert(object sender, RowEventArgs e)
        {
        }

        private void grid_kladde_linjer_AfterCellActivate(object sender, EventArgs e)
        {
            // With the Auto_F5 setting on, going into an empty item_number cell opens its value
            // list at once, as F5 would.
            switch (grid_kladde_linjer.ActiveCell.Column.Key)
            {
                case "item_number":

                    if (kk_settings.Auto_F5 && string.IsNullOrEmpty(grid_kladde_linjer.ActiveRow.Cells["item_number"].Value.ToString()))
                        ShowActiveCellValueList();

                    break;
            }
        }

        private void grid_kladde_linjer_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            #region After CellCancelUpdate

            int i = -1;

            // The order matters here: the temporary row is removed, then the pending change is
            // cancelled in the data layer, edit mode is left, and a row is created if the grid is
            // now empty.
            remove_tmp_row();
            DbFunctionsAll.DoInsertUpdateCancel("cancel", _bsKladdeLinjer, _dsKasseKladde, lines_tbl_name, 1, true, "Id");


            grid_kladde_linjer.PerformAction(UltraGridAction.ExitEditMode);

            if (grid_kladde_linjer.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
            }
            // The active row's index is taken after the cancel and, where needed, after the new
            // row is added, so i refers to the rows as they are now.
            if (grid_kladde_linjer.ActiveRow != null)
            {
                i = grid_kladde_linjer.ActiveRow.Index;
            }

            // Clearing the active row and the selection first leaves only the row activated below
            // selected.
            grid_kladde_linjer.ActiveRow = null;
            grid_kladde_linjer.Selected.Rows.Clear();

            try
            {
                // If there is no remembered row, the last row is used, and only when at least one
                // row exists.
                if (i != -1)
                {
                    grid_kladde_linjer.Rows[i].Activate();
                    grid_kladde_linjer.ActiveRow.Selected = true;
                }
                else if (grid_kladde_linjer.Rows.Count > 0)
                {
                    grid_kladde_linjer.Rows[grid_kladde_linjer.Rows.Count - 1].Activate();
                    grid_kladde_linjer.ActiveRow.Selected = true;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "InvenJourEntries.cs gridInvenJourEntries_AfterCellCancelUpdate (#AfterCellCancelUpdate)", ex, "");
            }

            #endregion
        }
  
        private void grid_kladde_linjer_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            UltraGridRow aRow = e.Row;

            #region Update

            // This work runs only on a row's first initialisation; a ReInitialize does not change
            // Activation or amounts again.
            if (!e.ReInitialize)
            {
                // DataChanged is read before anything is changed, so the check further down can
                // tell whether this handler changed the row.
                bool bDataChanged = aRow.DataChanged;

                #region journal_lines
                      
                if (kk_settings.project)
                {
                    string dType = "";
                    if (aRow.Cells["DType"].Value != null) dType = aRow.Cells["DType"].Value.ToString();
                    // The DType value is compared in lower case, so any casing of "debitor" clears
                    // the proj_hvd_id, art_id and employee_id cells and disables them, while every
                    // other type makes those three cells editable.
                    if (dType.ToLower() == "debitor")
                    {
                        aRow.Cells["proj_hvd_id"].Value = DBNull.Value;
                        aRow.Cells["proj_hvd_id"].Activation = Activation.Disabled;
                        aRow.Cells["art_id"].Value = DBNull.Value;
                        aRow.Cells["art_id"].Activation = Activation.Disabled;
                        aRow.Cells["employee_id"].Value = DBNull.Value;
                        aRow.Cells["employee_id"].Activation = Activation.Disabled;
                    }
                    else
                    {
                        aRow.Cells["proj_hvd_id"].Activation = Activation.AllowEdit;
                        aRow.Cells["art_id"].Activation = Activation.AllowEdit;
                        aRow.Cells["employee_id"].Activation = Activation.AllowEdit;
                    }

                    // load_cb_art is called only for rows that are not add rows.
                    if (!aRow.IsAddRow) load_cb_art(aRow);
                }
                
                #endregion

                update_amount(aRow);

                #region Update
                // A row the user had already changed stays pending, and only changes made during
                // this initialisation are committed at once. row_update is false during that
                // aRow.Update call and is set back to true after it.
                if (!bDataChanged && aRow.DataChanged)
                {
                    row_update = false;
                    aRow.Update();
                    row_update = true;
                }
                #endregion

            }
            #endregion
        }
    }
}
