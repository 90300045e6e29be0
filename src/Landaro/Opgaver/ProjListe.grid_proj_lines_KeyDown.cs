/*
 * Handles keyboard input and row commits for the project-line grid. grid_proj_lines_KeyDown
 * dispatches on the pressed key. Delete hands a fully selected line to DeleteKey_Pressed. Down,
 * Tab, Enter and F3 on the last visible row can append a line through Insert_proj_line, and Tab or
 * Enter first check the cell being left, column by column. Ctrl+N edits the description in a note
 * dialog, and Ctrl+K changes a Vare line's cost price and saves it at once.
 * grid_proj_lines_AfterRowUpdate runs after the grid commits a row: it may fill a zero cost price
 * from the stykliste, saves the row through DbFunctionsAll, passes Varetype 4 lines to
 * GetSamleVare and then calls CalcAndUpdateFakTotal. Both methods find the underlying DataRow
 * through _bsLines_proj.Current and its index in the line table of _ds_proj, and both share
 * _moreRows (the gate for automatic appending) and _currentrecord (the last save result).
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using ToolLib;
using Landaro.Reports;
using Landaro.Utilities;
using System.Drawing.Imaging;


namespace Landaro.Opgaver
{
    public partial class ProjListe : System.Windows.Forms.Form
    {
        /// <summary>
        /// Grid showing the project lines; its ActiveRow, ActiveCell and selection state decide
        /// which branch of the key handler runs, and its row commits raise AfterRowUpdate.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_proj_lines;
        /// <summary>
        /// Shows the cost price of the current line; Ctrl+K rewrites it after a changed cost price
        /// has been saved.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeKostPris;

        /// <summary>
        /// Binding source over the line table; its Current item is taken to be the grid's active
        /// row and is unwrapped to a DataRow whenever a single row must be written to the database.
        /// </summary>
        private System.Windows.Forms.BindingSource _bsLines_proj;
        /// <summary>
        /// Dataset holding the project-line table; its HasChanges results choose between a
        /// single-row DoUpdate and the generic DoInsertUpdateCancel save.
        /// </summary>
        private System.Data.DataSet _ds_proj;

        /// <summary>
        /// Result of the most recent DbFunctionsAll save call; AfterRowUpdate recalculates totals
        /// only when it is 1 or more.
        /// </summary>
        private int _currentrecord;

        /// <summary>
        /// Gate for appending a new line when the user moves past the last visible row; the
        /// Tab/Enter, Ctrl+N and F3 paths set it to true after a successful validation that does
        /// not append.
        /// </summary>
        private bool _moreRows;
        /// <summary>
        /// Start flag that is cleared by the first row commit; nothing in this method pair reads it
        /// beyond that.
        /// </summary>
        private bool _firstAndEmtyStart;


        

        /// <summary>
        /// Only the first matching key branch runs. Setting e.Handled to true stops the grid's own
        /// handling of the key, for example moving to the next cell, so each branch sets it when it
        /// has taken over navigation or wants focus to stay on an invalid cell.
        /// </summary>
        private void grid_proj_lines_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Filled through ref by ValidateDataCellInGrid with the reason a cell failed; the
            // message boxes append " !" to it.
            string err_tekst = "";

            if (e.KeyCode == Keys.Delete)
            {
                // While a cell is being edited, Delete must erase characters in the editor, so the
                // key is passed on to the grid untouched.
                if (this.grid_proj_lines.ActiveCell != null && this.grid_proj_lines.ActiveCell.IsInEditMode)
                {
                    e.Handled = false;
                }
                else
                {
                    // Deleting needs an active row and exactly one selected row; with no row or
                    // two selected rows the user gets a notice instead. e.Handled is set before
                    // the call so the grid does not run its own delete as well.
                    if (this.grid_proj_lines.ActiveRow != null && this.grid_proj_lines.Selected.Rows.Count == 1)
                    {
                        e.Handled = true;                        
                        DeleteKey_Pressed();
                    }
                    else
                    {
                        // The notice tells the user that the line to delete must be fully
                        // selected.
                        MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            else if (e.KeyCode == Keys.Down)  
            {
                try
                {
                    // Down acts only in row mode, with no active cell, and only on the last
                    // visible row. For 5 visible rows that is VisibleIndex 4, which equals
                    // VisibleRowCount 5 minus 1. There, with _moreRows set, a new line is appended
                    // instead of moving. A null ActiveRow throws here, and the catch logs it.
                    if (this.grid_proj_lines.ActiveCell == null)
                    {
                        if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            if (_moreRows)
                            {
                                Insert_proj_line();
                                e.Handled = true;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The timestamp argument is DateTime.Now as text with slashes and spaces
                    // turned into underscores and colons removed. The third argument names the
                    // method and the key branch, so a logged error can be traced to the path that
                    // raised it.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_KeyDown (#DOWN)", ex, "");
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Pressing Up while the last visible row is active and no more rows may be
                // appended queues an Escape keystroke through SendKeys, which reaches the focused
                // control after this handler returns.
                if (this.grid_proj_lines.DisplayLayout.ActiveRow != null && this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                {
                    if (!_moreRows)
                    {                        
                        SendKeys.Send("{ESCAPE}");
                    }
                }
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 is consumed so the grid ignores it, and the active cell's value list is shown
                // instead.
                e.Handled = true;
                ShowActiveCellValueList();
            }
            else
            {
                // Shift+Tab returns before any validation and leaves e.Handled false, so moving
                // backwards never triggers the checks below.
                if (e.Shift && e.KeyCode == Keys.Tab)              
                {
                    return;
                }

                // Tab + Enter + Return
                if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    // With a cell active, the column being left is checked. In row mode, with no
                    // active cell, the else branch below moves into the LeveringsDato cell
                    // instead.
                    if (this.grid_proj_lines.ActiveCell != null)
                    {
                        // Decides whether Return may advance to the next cell after the column
                        // checks. The LinieType, VareNr, Pris and Antal checks set it to false
                        // when they reject input or have moved focus themselves.
                        bool lastError_ok = true;
                        // Focus is last cell, rabatPct
                        if (this.grid_proj_lines.ActiveCell.Column.Key == "RabatPct")
                        {                            
                            // Clean data - Not changed
                            if (!this.grid_proj_lines.ActiveRow.DataChanged)
                            {
                                // If Last line, and more rows can be imported, insert new line                            
                                if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows)
                                {
                                    // RabatPct is the last cell of a line. When an unchanged row
                                    // is the last visible one and more rows may be added, the cell
                                    // is validated and, if it passes, a new line is appended. When
                                    // validation fails the message is shown but e.Handled stays
                                    // false.
                                    if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                    {
                                        MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        Insert_proj_line();
                                        e.Handled = true;
                                    }
                                }
                                else
                                {
                                    // Unchanged row that is not the last, or appending is closed:
                                    // on success _moreRows is reopened and the same row is
                                    // re-activated and selected, so Tab or Enter lands on the
                                    // whole row rather than on another cell.
                                    if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                    {
                                        MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        // Stays -1 when there is no active row, in which case the
                                        // last row of the grid is used. With 3 rows that is
                                        // Rows[2]; with no rows, Rows[-1] throws and the catch
                                        // logs it.
                                        int currentRow = -1;
                                        _moreRows = true;

                                        if (this.grid_proj_lines.ActiveRow != null)
                                        {
                                            // Index is the row's position in the grid's row
                                            // collection, not its VisibleIndex, so it is the right
                                            // value for the Rows[...] lookup below.
                                            currentRow = this.grid_proj_lines.ActiveRow.Index;
                                        }

                                        try
                                        {
                                            if (!(currentRow == -1))
                                            {
                                                this.grid_proj_lines.Rows[currentRow].Activate();
                                                this.grid_proj_lines.ActiveRow.Selected = true;
                                                e.Handled = true;
                                            }
                                            else
                                            {
                                                this.grid_proj_lines.Rows[(this.grid_proj_lines.Rows.Count - 1)].Activate();
                                                this.grid_proj_lines.ActiveRow.Selected = true;
                                                e.Handled = true;
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_KeyDown (#TAB_ENTER_RETURN)", ex, "");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Unsaved data in last cell
                                if (this.grid_proj_lines.ActiveRow.DataChanged)
                                {

                                    // The row has unsaved edits: after the cell passes validation,
                                    // UpdateData commits the grid's pending changes to the bound
                                    // data before the position check. Here appending depends only
                                    // on the row being the last visible one, not on _moreRows.
                                    if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                    {
                                        MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        this.grid_proj_lines.UpdateData();
                                        if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            Insert_proj_line();
                                            e.Handled = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A LeveringsDato cell that fails validation keeps focus, because
                            // e.Handled stops the grid from moving on.
                            if (this.grid_proj_lines.ActiveCell.Column.Key == "LeveringsDato")
                            {
                                if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                {
                                    MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                }
                            }
                            else if (this.grid_proj_lines.ActiveCell.Column.Key == "LinieType")
                            {
                                // Confirming LinieType removes any value list attached to the
                                // row's VareNr cell. A "Tekst" line jumps straight to Betegnelse,
                                // and lastError_ok is cleared so that Return does not advance a
                                // second time.
                                this.grid_proj_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                                if (this.grid_proj_lines.ActiveCell.Text == "Tekst")
                                {
                                    lastError_ok = false;
                                    this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Activate();
                                    e.Handled = true;
                                }
                            }
                            else if (this.grid_proj_lines.ActiveCell.Column.Key == "VareNr")
                            {
                                // A failing VareNr keeps focus and blocks the move to the next
                                // cell.
                                if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                {
                                    lastError_ok = false;
                                    MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    e.Handled = true;
                                }
                            }
                            else if (this.grid_proj_lines.ActiveCell.Column.Key == "Pris")
                            {
                                // For lines that are not "Tekst", Pris must be numeric and not
                                // negative. For example "-5" is rejected, "0" asks whether to
                                // continue and stays on the cell if the user answers No, and
                                // "12,50" passes. Convert.ToDecimal uses the current culture's
                                // number format.
                                if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                {
                                    if (ToolCase.IsNumeric(this.grid_proj_lines.ActiveCell.Text))
                                    {
                                        if (Convert.ToDecimal(this.grid_proj_lines.ActiveCell.Text) < 0)
                                        {
                                            lastError_ok = false;
                                            e.Handled = true;
                                            MessageBox.Show(this.grid_proj_lines.ActiveCell.Column.Key + " skal være et positivt tal");
                                        }
                                        else
                                        {
                                            if (Convert.ToDecimal(this.grid_proj_lines.ActiveCell.Text) == 0)
                                            {
                                                if (MessageBox.Show(this.grid_proj_lines.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                                                    lastError_ok = true;
                                                else
                                                {
                                                    lastError_ok = false;
                                                    e.Handled = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        lastError_ok = false;
                                        e.Handled = true;

                                        // Text that IsNumeric rejects is refused with a notice
                                        // that Pris must be a number of at least 0.
                                        MessageBox.Show(this.grid_proj_lines.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                                    }
                                }
                                else
                                {
                                    // On "Tekst" lines Pris must be numeric and exactly 0, so "0"
                                    // passes and "3" or "abc" is rejected.
                                    if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                    {
                                        if (ToolCase.IsNumeric(this.grid_proj_lines.ActiveCell.Text))
                                        {
                                            if (this.grid_proj_lines.ActiveCell.Column.Key == "Pris")
                                            {
                                                if (Convert.ToDecimal(this.grid_proj_lines.ActiveCell.Text) != 0)
                                                    lastError_ok = false;
                                            }
                                        }
                                        else
                                            lastError_ok = false;

                                        if (!lastError_ok)
                                        {
                                            // The message states the "Tekst" line rule: the value
                                            // must be a number, with Antal equal to 1 or Pris
                                            // equal to 0.
                                            MessageBox.Show(this.grid_proj_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");

                                            e.Handled = true;
                                        }
                                    }
                                }
                            }
                            else if (this.grid_proj_lines.ActiveCell.Column.Key == "Antal")
                            {

                                // For lines that are not "Tekst", Antal must be numeric and not
                                // zero. Negative amounts pass, so "-2" is accepted and "0" or
                                // empty text is rejected.
                                if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                {
                                    if (ToolCase.IsNumeric(this.grid_proj_lines.ActiveCell.Text))
                                    {
                                        if (Convert.ToDecimal(this.grid_proj_lines.ActiveCell.Text) == 0)
                                            lastError_ok = false;
                                    }
                                    else
                                        lastError_ok = false;

                                    if (!lastError_ok)
                                    {
                                        MessageBox.Show(this.grid_proj_lines.ActiveCell.Column.Key + " kan ikke være 0");
                                        e.Handled = true;
                                    }

                                }
                                else
                                {
                                    // On "Tekst" lines Antal must be numeric and exactly 1, so "1"
                                    // passes and "2" is rejected.
                                    if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                    {
                                        if (ToolCase.IsNumeric(this.grid_proj_lines.ActiveCell.Text))
                                        {
                                            if (this.grid_proj_lines.ActiveCell.Column.Key == "Antal")
                                            {
                                                if (Convert.ToDecimal(this.grid_proj_lines.ActiveCell.Text) != 1)
                                                    lastError_ok = false;
                                            }
                                        }
                                        else
                                            lastError_ok = false;

                                        if (!lastError_ok)
                                        {
                                            MessageBox.Show(this.grid_proj_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");

                                            e.Handled = true;
                                        }
                                    }
                                }
                            }

                            // cell select - no focus change
                            if (lastError_ok && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return))
                                GridFunction.select_next_cell(grid_proj_lines, e, false);
                        }
                    }
                    else
                    {
                        // In row mode, Tab or Enter moves into the row's LeveringsDato cell and
                        // opens its editor, so typing starts there.
                        this.grid_proj_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                        // Go into Edit mode
                        grid_proj_lines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode);
                        e.Handled = true;
                    }
                }
                // CTRL + N
                else if (e.Control && e.KeyCode == Keys.N)
                {
                    // Suppressing the key press keeps the letter N from being typed into the cell.
                    // The note dialog opens only when the Betegnelse cell is active.
                    e.SuppressKeyPress = true;
                    // Some Cell is focused
                    if (this.grid_proj_lines.ActiveCell != null)
                    {
                        if (this.grid_proj_lines.ActiveCell.Column.Key == "Betegnelse")
                        {
                            Landaro.Functions.NotatForm form_notat = new Landaro.Functions.NotatForm();
                            // The dialog starts with the current description and the caret at
                            // position 0. The text is written back only when the dialog returns
                            // OK.
                            form_notat.tbNotat.Text = this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value.ToString();
                            form_notat.tbNotat.Select(0, 0);

                            System.Windows.Forms.DialogResult res = form_notat.ShowDialog();

                            if (res == System.Windows.Forms.DialogResult.OK)
                            {
                                this.grid_proj_lines.ActiveRow.Cells["Betegnelse"].Value = form_notat.tbNotat.Text;

                                // After a note is accepted on a "Tekst" line, the same save and
                                // append sequence runs as when leaving RabatPct, because such a
                                // line ends at its description. Unlike the Tab/Enter path,
                                // e.Handled is never set here.
                                if (this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                    // Clean data row
                                    if (!this.grid_proj_lines.ActiveRow.DataChanged)
                                    {
                                        // Last line, more rows can be imported
                                        if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows)
                                        {
                                            if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                            {
                                                MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                Insert_proj_line();
                                            }
                                        }
                                        else
                                        {
                                            if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                            {
                                                MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                int currentRow = -1;
                                                _moreRows = true;

                                                if (this.grid_proj_lines.ActiveRow != null)
                                                {
                                                    currentRow = this.grid_proj_lines.ActiveRow.Index;
                                                }

                                                try
                                                {
                                                    if (!(currentRow == -1))
                                                    {
                                                        this.grid_proj_lines.Rows[currentRow].Activate();
                                                        this.grid_proj_lines.ActiveRow.Selected = true;
                                                    }
                                                    else
                                                    {
                                                        this.grid_proj_lines.Rows[(this.grid_proj_lines.Rows.Count - 1)].Activate();
                                                        this.grid_proj_lines.ActiveRow.Selected = true;
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_KeyDown (#N)", ex, "");
                                                }
                                            }
                                        }
                                    }
                                    // Something is changed, the rowsline is dirty
                                    else
                                    {
                                        if (this.grid_proj_lines.ActiveRow.DataChanged)
                                        {
                                            if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                                            {
                                                MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                                            }
                                            else
                                            {
                                                this.grid_proj_lines.UpdateData();
                                                if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    Insert_proj_line();
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                            // The dialog is disposed whether the user accepted or cancelled it.
                            form_notat.Dispose();
                        }
                    }
                }
                // F3
                // Same as TAB / Enter / Return
                else if (e.KeyCode == Keys.F3)
                {
                    // Clean data row
                    if (!this.grid_proj_lines.ActiveRow.DataChanged)
                    {
                        // Last line, more rows can be imported
                        if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1 && _moreRows)
                        {
                            // F3 repeats the RabatPct logic for whichever cell is active. It reads
                            // ActiveRow and the last-visible-row position directly, so it depends
                            // on an active row.
                            if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                            {
                                MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                Insert_proj_line();
                            }
                        }
                        else
                        {
                            if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                            {
                                MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // After a successful validation that does not append, appending is
                                // reopened and the current row (or the last row when none is
                                // active) is re-activated and selected.
                                int currentRow = -1;
                                _moreRows = true;

                                if (this.grid_proj_lines.ActiveRow != null)
                                {
                                    currentRow = this.grid_proj_lines.ActiveRow.Index;
                                }

                                try
                                {
                                    if (!(currentRow == -1))
                                    {
                                        this.grid_proj_lines.Rows[currentRow].Activate();
                                        this.grid_proj_lines.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        this.grid_proj_lines.Rows[(this.grid_proj_lines.Rows.Count - 1)].Activate();
                                        this.grid_proj_lines.ActiveRow.Selected = true;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_KeyDown (#F3)", ex, "");
                                }
                            }
                        }
                    }
                    // Something is changed, the rowsline is dirty
                    else
                    {
                        if (this.grid_proj_lines.ActiveRow.DataChanged)
                        {
                            if (!ValidateDataCellInGrid(this.grid_proj_lines.ActiveCell, ref err_tekst))
                            {
                                MessageBox.Show(err_tekst + " !", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                // Pending grid edits are committed first, and a new line follows
                                // only when the edited row is the last visible one.
                                this.grid_proj_lines.UpdateData();
                                if (this.grid_proj_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_proj_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    Insert_proj_line();
                                }
                            }
                        }
                    }
                }
                else if (e.Control && e.KeyCode == Keys.K)
                {
                    // Ctrl+K applies only to "Vare" lines, and only when no cell is being edited
                    // and exactly one row is selected. Every other case ends in a notice.
                    if (this.grid_proj_lines.ActiveRow != null && this.grid_proj_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        if (this.grid_proj_lines.ActiveCell != null && this.grid_proj_lines.ActiveCell.IsInEditMode)
                        {
                            MessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (this.grid_proj_lines.ActiveRow != null && this.grid_proj_lines.Selected.Rows.Count == 1)
                            {
                                // The DataRow behind the binding source's current item, and its
                                // index in ProjLIN_TMP, identify the row to change and to pass to
                                // DbFunctionsAll.
                                DataRow aDataRowResult = ((DataRowView)_bsLines_proj.Current).Row;
                                int intProjlinRowPosition = _ds_proj.Tables["ProjLIN_TMP"].Rows.IndexOf(aDataRowResult);
                                // The cost-price dialog receives the line's VareNr.
                                Landaro.Functions.CostPriceChange aCostPriceForm = new Landaro.Functions.CostPriceChange(this.grid_proj_lines.ActiveRow.Cells["VareNr"].Value.ToString());

                                // This constructor gives the decimal zero with two decimal places
                                // (0.00). TryParse sets the out value to 0 when the cell text does
                                // not parse, so an unreadable cost price appears as zero in the
                                // dialog.
                                decimal decVareKostPrisOld = new decimal(0, 0, 0, false, 2);
                                decimal.TryParse(this.grid_proj_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out decVareKostPrisOld);
                                aCostPriceForm.tbCostPrice.Value = decVareKostPrisOld;

                                decimal decVareTemaPrisOld = new decimal(0, 0, 0, false, 2);
                                // The current sales price (Pris) is shown in the dialog next to
                                // the cost price.
                                decimal.TryParse(this.grid_proj_lines.ActiveRow.Cells["Pris"].Value.ToString(), out decVareTemaPrisOld);
                                aCostPriceForm.tbNowSalesPrice.Value = decVareTemaPrisOld;

                                if (aCostPriceForm.ShowDialog() == DialogResult.OK)
                                {
                                    decimal decVareKostPrisNew = new decimal(0, 0, 0, false, 2);
                                    decimal.TryParse(aCostPriceForm.tbCostPrice.Value.ToString(), out decVareKostPrisNew);

                                    // Only a changed cost price is stored. With old 10.00 and new
                                    // 12.50 the row is written; entering 10.00 again saves
                                    // nothing, and neither does cancelling the dialog.
                                    if (decVareKostPrisNew != decVareKostPrisOld)
                                    {
                                        _ds_proj.Tables["ProjLIN_TMP"].Rows[intProjlinRowPosition]["VareKøbsPris"] = decVareKostPrisNew;
                                        // A row that has never been saved is inserted. Otherwise,
                                        // if the dataset reports modified rows, this single row is
                                        // updated by position with "Id" as the key column. Either
                                        // call's result goes to _currentrecord.
                                        if (aDataRowResult.RowState == DataRowState.Added)
                                        {
                                            _currentrecord = DbFunctionsAll.DoInsert(_ds_proj.Tables["ProjLIN_TMP"], intProjlinRowPosition, 1, true);
                                        }
                                        else if (_ds_proj.HasChanges(DataRowState.Modified))
                                        {
                                            _ds_proj.EndInit();
                                            aDataRowResult.AcceptChanges();
                                            _currentrecord = DbFunctionsAll.DoUpdate(_ds_proj.Tables["ProjLIN_TMP"], intProjlinRowPosition, 1, true, "Id");
                                        }
                                        // The grid cell and the text box are refreshed after the
                                        // save so the screen matches the stored value. The text
                                        // box shows the "#,##0.00" rendering, for example 1234.5
                                        // with a group separator and two decimals in the current
                                        // culture.
                                        this.grid_proj_lines.ActiveRow.Cells["VareKøbsPris"].Value = decVareKostPrisNew;
                                        this.tbLinjeKostPris.Text = String.Format("{0:F2}", decVareKostPrisNew.ToString("#,##0.00"));
                                    }
                                }
                                aCostPriceForm.Dispose();
                            }
                            else
                            {
                                MessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("Kun linjer af type Vare, kan have en kostpris!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }
            
   

        /// <summary>
        /// Runs after the grid commits a row. In order, it offers to compute a missing cost price
        /// for Varetype 5, saves the row, calls GetSamleVare for Varetype 4, recalculates totals
        /// when something was saved, and then returns the grid to row selection.
        /// </summary>
        private void grid_proj_lines_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            if (_firstAndEmtyStart)
            {
                _firstAndEmtyStart = false;
            }

            // Same lookup as in the Ctrl+K handler: the committed row is taken from the binding
            // source's current item, and its index in the line table is kept for a single-row
            // update.
            DataRow aDataRowResult = ((DataRowView)_bsLines_proj.Current).Row;
            int posInDs = _ds_proj.Tables["PROJLIN_TMP"].Rows.IndexOf(aDataRowResult);

            int rowpos1 = _bsLines_proj.Position;

            try
            {
                // Varetype is parsed from its text form. If the cost-price cell does not hold a
                // decimal, for example DBNull, the cast throws; the catch logs it and the save
                // below still runs.
                if (int.Parse(aDataRowResult["Varetype"].ToString()) == 5)
                {
                    // Decimal equality compares values, not scale, so a cost price of 0 or 0.00
                    // both match here.
                    if ((decimal)this.grid_proj_lines.ActiveRow.Cells["VareKøbsPris"].Value == new decimal(0, 0, 0, false, 2))
                    {
                        DialogResult result1 = MessageBox.Show("Kostpris er 0.00\n\nØnskes kostpris efterberegnet og opdateret fra styklisten?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result1 == DialogResult.Yes)
                        {
                            decimal kostpris = new decimal(0, 0, 0, false, 2);

                            // The cost price is computed from the item's stykliste using VareNr.
                            // Only a positive result is written, and it goes into the DataRow
                            // before the save, so the save includes it. A zero or negative result
                            // only produces a warning that asks for that item's stykliste to be
                            // checked before invoicing.
                            kostpris = Landaro.Functions.GlobalFunctionsFunc.CalculateKostPrisStykliste((string)aDataRowResult["VareNr"]);
                            if (kostpris > new decimal(0, 0, 0, false, 2))
                            {
                                aDataRowResult["VareKøbsPris"] = kostpris;
                                MessageBox.Show("Kostpris er beregnet og linje opdateret til: " + kostpris.ToString("#,##0.00"), "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            else
                            {
                                MessageBox.Show("Kostpris er beregnet og beregning viser " + kostpris.ToString("#,##0.00") + "\n\nHandling:\nStykliste på varenummer " + aDataRowResult["VareNr"].ToString() + " bør tjekkes, før fakturering!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else
                        {
                            // Answering No only confirms that the line may be posted without a
                            // cost price; the zero value is saved unchanged.
                            MessageBox.Show("Du har valgt at linjen kan bogføres uden kostpris!", "www.vendor.example", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
            catch (Exception ex1)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ProjListe.cs grid_proj_lines_AfterRowUpdate (#LineUpdate)", ex1, "");
            }


            bool hasChangedAfter = _ds_proj.HasChanges(DataRowState.Modified);
            bool hasAdded = _ds_proj.HasChanges(DataRowState.Added);


            // An existing row saved while the dataset also holds both added and modified rows is
            // updated on its own, by position and "Id". Every other case goes through the generic
            // "save" of the binding source. For example, editing an old line while a new line is
            // still pending takes the first path.
            if (aDataRowResult.RowState != DataRowState.Added && _ds_proj.HasChanges(DataRowState.Added) && _ds_proj.HasChanges(DataRowState.Modified))
            {
                _currentrecord = DbFunctionsAll.DoUpdate(_ds_proj.Tables["PROJLIN_TMP"], posInDs, 1, true, "Id");
            }
            else
            {
                _currentrecord = DbFunctionsAll.DoInsertUpdateCancel("save", _bsLines_proj, _ds_proj, "PROJLIN_TMP", 1, true, "Id");
            }

            // The current item is read again after the save. Both the committed row's parsed
            // Varetype and this row's value must be 4; the (short) cast unboxes the value, so the
            // column has to hold Int16 values.
            DataRow newAdd = ((DataRowView)_bsLines_proj.Current).Row;

            if (int.Parse(aDataRowResult["Varetype"].ToString()) == 4)
                if ((short)newAdd["Varetype"] == 4)
                {
                    GetSamleVare((string)newAdd["VareNr"], newAdd);
                }


            // Totals are recalculated only when the save reported at least one record.
            if (_currentrecord >= 1)
            {
                CalcAndUpdateFakTotal();
            }


            // CurrentState is a flags value, and its text lists the active state names. Unless
            // PerformingInsert is among them, the active row is selected and the active cell
            // cleared, so the grid returns to row mode after the commit.
            if (!this.grid_proj_lines.CurrentState.ToString().Contains(Infragistics.Win.UltraWinGrid.UltraGridState.PerformingInsert.ToString()))
            {
                this.grid_proj_lines.ActiveRow.Selected = true;
                this.grid_proj_lines.ActiveCell = null;
            }
        }


    }
}
