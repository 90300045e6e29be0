/*
 * Handles mouse, keyboard and drag-and-drop events of the gridLines order-line grid. Each handler
 * reads rbNotDetailInvoice; when it is checked, gridLines_InitializeRow makes the grid read-only
 * and the click and key handlers skip their editing work. Otherwise, a click or Down arrow on an
 * empty grid, or Down on the last visible row, adds a new line and enters edit mode. A character
 * typed in a value column is passed on to that column's editor, such as tbAntal_line, and Ctrl+K
 * opens a cost-price dialog. Rows dragged to a new position get every line's LinieNr renumbered
 * and written back through DbFunctionsAll.DoUpdate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Landaro.Utilities;
using Infragistics.Win;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.DAL;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Shows the active cell's column key in lKeyPressed. When the grid has no rows, it also
        /// starts the first line, so a click on an empty grid goes straight into editing. This only
        /// happens in detail mode, that is, while rbNotDetailInvoice is unchecked.
        /// </summary>
        private void gridLines_MouseClick(object sender, MouseEventArgs e)
        {
            bool bool_rbNotDetailInvoice = false;
            // Parsing the text of Checked back to a bool gives the same value as Checked itself;
            // the same pattern recurs in the other handlers.
            Boolean.TryParse(rbNotDetailInvoice.Checked.ToString(), out bool_rbNotDetailInvoice);
            if (!bool_rbNotDetailInvoice)
            {
                if (gridLines.ActiveCell != null)
                {
                    lKeyPressed.Text = gridLines.ActiveCell.Column.Key;
                }
                else
                {
                    lKeyPressed.Text = "";
                }
                // Only an empty grid gets a new row here; a click on a grid that already has rows
                // just updates lKeyPressed.
                if (gridLines.Rows.Count == 0)
                {
                    try
                    {
                        // The next lines address the new line through gridLines.ActiveRow, so they
                        // depend on AddNew leaving the new row active.
                        addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                        // New lines default their delivery date to today.
                        gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                        // sales_settings.linetype_field_tab chooses where the cursor starts: on
                        // LinieType when set, otherwise on VareNr.
                        if (sales_settings.linetype_field_tab)
                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                        else
                            gridLines.ActiveRow.Cells["VareNr"].Activate();
                        // Any exception from adding, activating or entering edit mode is swallowed
                        // by the empty catch, so a failure ends the click with no message.
                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// Runs for each row the grid initializes. It sets cell colors and the NotatText flag, and,
        /// based on rbNotDetailInvoice, switches the whole grid between read-only and editable.
        /// </summary>
        private void gridLines_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            int varetype_nr;
            Int32.TryParse(e.Row.Cells["LinieType"].Value.ToString(), out varetype_nr);
            bool bool_rbNotDetailInvoice;
            // marginal for varen
            if (e.Row.Band.Columns.Exists("Avance") && LicenseUtils.ModAvance)
            {
                decimal marginal_avance = 0.00m;
                Decimal.TryParse(e.Row.Cells["Avance"].Value.ToString(), out marginal_avance);
                if (marginal_avance < 0.00m)
                    e.Row.Cells["Avance"].Appearance.StyleResourceName = "Rainbow 02 Deep Red";
                else
                    e.Row.Cells["Avance"].Appearance.StyleResourceName = "Rainbow 01 White";
            }
            // multi line notice
            if (tools.IsMultiLine(e.Row.Cells["Betegnelse"].Value.ToString()))
                e.Row.Cells["NotatText"].Value = "N";
            else
                e.Row.Cells["NotatText"].Value = "n";
            // vis sammensattevarer med anden farve
            if (sales_settings.color_field_itemtype_partlist)
            {
                // Varetype is parsed to an int (0 if unparsable) and cast to LagerVareTyper; only
                // Sammensat items get the light green VareNr style, all others white.
                int col_varetype_nr = 0;
                Int32.TryParse(e.Row.Cells["Varetype"].Value.ToString(), out col_varetype_nr);
                LagerVareTyper varetype = (LagerVareTyper)col_varetype_nr;
                if (varetype == LagerVareTyper.Sammensat)
                {
                    e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 12 Light Green";
                }
                else
                {
                    e.Row.Cells["VareNr"].Appearance.StyleResourceName = "Rainbow 01 White";
                }
            }
            bool_rbNotDetailInvoice = false;
            Boolean.TryParse(rbNotDetailInvoice.Checked.ToString(), out bool_rbNotDetailInvoice);
            // The Override settings below are grid-wide even though they are set per row. Every
            // row reads the same radio button, so all rows leave the grid in the same state.
            if (bool_rbNotDetailInvoice)
            {
                // In non-detail mode, clicks select whole rows, and updates, deletes and additions
                // are turned off. Each row is shaded light grey, with its delete and drag buttons
                // set to NoEdit.
                gridLines.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                gridLines.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.OnEnterEditMode;
                e.Row.Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["LinieType"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                e.Row.Cells["Avance"].Appearance.BackColor = Color.FromArgb(240, 240, 240);
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.False;
                gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
                e.Row.Cells["DeleteButton"].Activation = Activation.NoEdit;
                e.Row.Cells["DragButton"].Activation = Activation.NoEdit;
            }
            else
            {
                // In detail mode the grid returns to editing: clicks edit and select cell text,
                // and the edit template also opens from the row selector image. Rows are white,
                // and their delete and drag buttons can be activated.
                gridLines.DisplayLayout.Override.CellClickAction = CellClickAction.EditAndSelectText;
                gridLines.DisplayLayout.Override.RowEditTemplateUIType = RowEditTemplateUIType.OnEnterEditMode | RowEditTemplateUIType.RowSelectorImage;
                gridLines.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.True;
                gridLines.DisplayLayout.Override.AllowDelete = DefaultableBoolean.True;
                gridLines.DisplayLayout.Override.AllowAddNew = AllowAddNew.Yes;
                gridLines.DisplayLayout.Override.RowAppearance.ResetBackColor();
                e.Row.Appearance.BackColor = Color.White;
                e.Row.Cells["LinieType"].Appearance.BackColor = Color.White;
                e.Row.Cells["Avance"].Appearance.BackColor = Color.White;
                e.Row.Cells["DeleteButton"].Activation = Activation.ActivateOnly;
                e.Row.Cells["DragButton"].Activation = Activation.ActivateOnly;
            }
        }

        /// <summary>
        /// Handles Down, Delete, Enter and Ctrl+K while the grid has focus in detail mode.
        /// lErrorText is cleared on every key first, whatever the mode.
        /// </summary>
        private void gridLines_KeyDown(object sender, KeyEventArgs e)
        {
            lErrorText.Text = "";
            bool bool_rbNotDetailInvoice = false;
            Boolean.TryParse(rbNotDetailInvoice.Checked.ToString(), out bool_rbNotDetailInvoice);
            if (this.ActiveControl == gridLines && !bool_rbNotDetailInvoice)
            {
                if (e.KeyCode == Keys.Down)
                {
                    // On an empty grid, Down adds the first line and activates LinieType; unlike
                    // the click path, it neither sets LeveringsDato nor consults
                    // linetype_field_tab.
                    if (gridLines.Rows.Count == 0)
                    {
                        try
                        {
                            addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                            gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch
                        { }
                    }
                    else if (gridLines.Rows.Count > 0)
                    {
                        // Exceptions in this branch, for example from a null ActiveRow, are
                        // swallowed by the empty catch.
                        try
                        {
                            // A new line is added only when the edit template is closed and the
                            // active row is the last visible one. For example, with 5 visible
                            // rows, Down on VisibleIndex 4 adds a line, while Down on index 3 is
                            // left to the grid's normal move.
                            if (!rowEditTemplateLine.IsShown && gridLines.DisplayLayout.ActiveRow.VisibleIndex == 
                                gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                // When the active row already is the add row, no second add row is
                                // created.
                                if (!gridLines.ActiveRow.IsAddRow)
                                {
                                    addedRow = gridLines.DisplayLayout.Bands[0].AddNew();
                                    // The row at Rows.Count - 1 is activated and selected before
                                    // its cells are set, so the following cell activations act on
                                    // that row.
                                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                    gridLines.Rows[gridLines.Rows.Count - 1].Selected = true;
                                    gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                                    if (sales_settings.linetype_field_tab)
                                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                                    else
                                        gridLines.ActiveRow.Cells["VareNr"].Activate();
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    // Marking the key handled keeps the grid from also processing
                                    // the Down arrow after the new line is set up.
                                    e.Handled = true;
                                }

                            }
                        }
                        catch
                        { }
                    }
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Delete acts only on a saved line outside the template; on the add row, or
                    // while the template is open, the key is left to the grid.
                    if (gridLines.ActiveRow != null && !gridLines.ActiveRow.IsAddRow && !rowEditTemplateLine.IsShown)
                    {
                        // The grid's own handling of the key is suppressed, and
                        // DeleteKey_Pressed(true) is called instead.
                        e.Handled = true;
                        DeleteKey_Pressed(true);
                    }
                }
                else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    if (gridLines.ActiveRow != null)
                    {
                        // The active column key is remembered, so that after EnterEditMode the
                        // same column's cell is activated again. With no active cell, only edit
                        // mode is entered.
                        string actickey = "";
                        if (gridLines.ActiveCell!=null) actickey = gridLines.ActiveCell.Column.Key;
                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        if (actickey != "") gridLines.ActiveRow.Cells[actickey].Activate();
                    }
                }
                else if (e.Control && e.KeyCode == Keys.K)
                {
                    // Ctrl+K applies only to lines whose LinieType text is "Vare", and only while
                    // the edit template is closed.
                    if (gridLines.ActiveRow != null && gridLines.ActiveRow.Cells["LinieType"].Text == "Vare" && !rowEditTemplateLine.IsShown)
                    {
                        // The data row comes from _bsLines.Current, while VareNr and the prices
                        // come from gridLines.ActiveRow. The binding source position and the
                        // active grid row must therefore refer to the same line.
                        System.Data.DataRow rowCurrent = ((DataRowView)_bsLines.Current).Row;
                        int rowCurrentIndex = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(rowCurrent);
                        CostPriceChange costPriceChange = new CostPriceChange(gridLines.ActiveRow.Cells["VareNr"].Value.ToString());
                        // A cost or sales price that fails to parse is passed to the dialog as
                        // 0.00.
                        decimal curr_CostPrice = 0.00m;
                        Decimal.TryParse(
                            gridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(),
                            out curr_CostPrice
                            );
                        costPriceChange.tbCostPrice.Value = curr_CostPrice;
                        decimal curr_SalesPrice = 0.00m;
                        Decimal.TryParse(
                            gridLines.ActiveRow.Cells["Pris"].Value.ToString(),
                            out curr_SalesPrice
                            );
                        costPriceChange.tbNowSalesPrice.Value = curr_SalesPrice;
                        if (costPriceChange.ShowDialog() == DialogResult.OK)
                        {
                            decimal new_CostPrice = 0.00m;
                            Decimal.TryParse(
                                costPriceChange.tbCostPrice.Value.ToString(), out new_CostPrice);
                            // Nothing is written when the dialog returns OK with the cost price
                            // unchanged.
                            if (new_CostPrice != curr_CostPrice)
                            {
                                // The new cost is written into FAKLIN_TMP and saved through
                                // DbFunctionsAll.DoUpdate, keyed on "Id", with its result kept in
                                // _currentrecord. CalculateLine is then called with
                                // cal_line_approach.total.
                                _dsLines.Tables["FAKLIN_TMP"].Rows[rowCurrentIndex]["VareKøbsPris"] = new_CostPrice;
                                _currentrecord = DbFunctionsAll.DoUpdate(_dsLines.Tables["FAKLIN_TMP"], rowCurrentIndex, 1, true, "Id");
                                _dsLines.EndInit();
                                // AcceptChanges marks the saved row unchanged in the DataSet.
                                _dsLines.AcceptChanges();
                                CalculateLine(cal_line_approach.total);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Redirects the first character typed on a grid cell into the editor for that column. The
        /// editor gets the typed value and takes focus, and keystrokes are sent to it so typing
        /// continues there. Any exception ends the handler through the empty catch.
        /// </summary>
        private void gridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                bool bool_rbNotDetailInvoice = false;
                Boolean.TryParse(rbNotDetailInvoice.Checked.ToString(), out bool_rbNotDetailInvoice);
                if (gridLines.ActiveRow != null && !bool_rbNotDetailInvoice)
                {
                    // key_nr is the character code. special_keys covers the ASCII punctuation
                    // ranges 32 to 47 (including space), 91 to 96 and 123 to 126. minus is code
                    // 45, which also lies inside the first range.
                    int key_nr = (int)e.KeyChar;
                    bool isdigit = Char.IsDigit(e.KeyChar);
                    bool isletterordigit = Char.IsLetterOrDigit(e.KeyChar);
                    bool special_keys = (key_nr >= 32 && key_nr <= 47) || (key_nr >= 91 && key_nr <= 96) || (key_nr >= 123 && key_nr <= 126);
                    bool minus = key_nr == 45;
                    // Any other character, for example Backspace (code 8), is left to the grid
                    // untouched.
                    if (isletterordigit || special_keys || minus)
                    {
                        decimal typed_key_nr = 0.00m;
                        if (gridLines.ActiveRow != null)
                        {
                            // With no active cell, the access below throws, and the outer empty
                            // catch ends the handler quietly.
                            UltraGridCell grid_ac = gridLines.ActiveCell;
                            if (grid_ac.Column.Key == "VareNr")
                            {
                                if (isletterordigit || special_keys)
                                {
                                    // The editor text before the keystroke is kept in
                                    // _VareNrBefore; the typed character then replaces the VareNr
                                    // editor's value.
                                    _VareNrBefore = tbVareNrEdit.Text;
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbVareNrEdit.Value = e.KeyChar;
                                    tbVareNrEdit.Focus();
                                    // When the value is non-empty, a Right keystroke moves the
                                    // caret past the inserted character, so the next keystroke
                                    // appends to it.
                                    if (tbVareNrEdit.Value.ToString() != "") SendKeys.Send("{RIGHT}");
                                }
                                else
                                {
                                    ShowError(true, "Ulovlig værdi i varenummer", "");
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                            else if (grid_ac.Column.Key == "Antal")
                            {
                                // Only digits start a quantity, and the digit becomes the whole
                                // value. For example, typing 7 on a cell holding 12 sets
                                // tbAntal_line to 7; a single digit always parses.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tbAntal_line.Value = typed_key_nr;
                                    tbAntal_line.Focus();
                                    // After the value is set, three Left keystrokes are sent to
                                    // the now focused editor.
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else if (minus)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbAntal_line.Focus();
                                    SendKeys.Send("{SUBTRACT}");
                                }
                                else
                                {
                                    // Letters and other punctuation only open edit mode and show
                                    // an error, without setting a value.
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, antal skal indeholde tal!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "LevAntal")
                            {
                                // LevAntal follows the same rules as Antal but feeds
                                // tbLeverNu_line.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tbLeverNu_line.Value = typed_key_nr;
                                    tbLeverNu_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else if (minus)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbLeverNu_line.Focus();
                                    SendKeys.Send("{SUBTRACT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, antal skal indeholde tal!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "Pris")
                            {
                                // Prices accept only digits; a minus shows the error instead, so a
                                // price cannot be started negative from this keystroke.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tbPris_line.Value = typed_key_nr;
                                    tbPris_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, pris skal indeholde tal >= 0!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "Pris_VAT")
                            {
                                // The typed digit is taken as the VAT-inclusive price.
                                // tbPris_line_VAT shows it, and tbPris_line gets cal_VAT of it
                                // with the percentage from tbMomsPct and true as the last
                                // argument. An unparsable tbMomsPct gives a percentage of 0.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    decimal MomsPCT = 0.00m;
                                    Decimal.TryParse(tbMomsPct.Text, out MomsPCT);
                                    tbPris_line.Value = cal_VAT(typed_key_nr, MomsPCT, true);
                                    tbPris_line_VAT.Value = typed_key_nr;
                                    tbPris_line_VAT.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, pris skal indeholde tal >= 0!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "RabatPct")
                            {
                                // RabatPct follows the Pris pattern: only a digit starts a value,
                                // fed to tbRabatPct_line, and anything else shows the error.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tbRabatPct_line.Value = typed_key_nr;
                                    tbRabatPct_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, rabat procent skal indeholde tal >= 0!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "list_price")
                            {
                                // list_price follows the same digit-only pattern, feeding
                                // tblistprice_line.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tblistprice_line.Value = typed_key_nr;
                                    tblistprice_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, listepris skal indeholde tal >= 0!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "VareKøbsPris")
                            {
                                // VareKøbsPris follows the same digit-only pattern, feeding
                                // tbCostprice_line.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tbCostprice_line.Value = typed_key_nr;
                                    tbCostprice_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, kostpris skal indeholde tal >= 0!", "");
                                }
                            }
                            else if (grid_ac.Column.Key == "Avance")
                            {
                                // Avance also accepts only a digit here, even though its error
                                // text asks only for a number.
                                if (isdigit)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    Decimal.TryParse(e.KeyChar.ToString(), out typed_key_nr);
                                    tbAvance_line.Value = typed_key_nr;
                                    tbAvance_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, avance skal indeholde tal!", "");
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Leaving the grid while the row edit template is open closes the template by clicking
        /// buCancel in code.
        /// </summary>
        private void gridLines_Leave(object sender, EventArgs e)
        {
            if (rowEditTemplateLine.IsShown)
            { 
                buCancel.PerformClick();
            }
        }

        private void gridLines_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The selected rows collection is the drag payload that gridLines_DragDrop reads back
            // by its type.
            this.gridLines.DoDragDrop(this.gridLines.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// Always allows a move, and scrolls one line when the pointer is within 20 pixels of the
        /// top or bottom edge. For example, in a 300-pixel-high grid, Y = 290 is past 280 and
        /// scrolls down.
        /// </summary>
        private void gridLines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid grid = sender as UltraGrid;
            // e.X and e.Y are screen coordinates, so they are converted to grid client coordinates
            // first.
            Point gridP = grid.PointToClient(new Point(e.X, e.Y));
            if (gridP.Y < 20)
                this.gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (gridP.Y > grid.Height - 20)
                this.gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        /// <summary>
        /// Moves the dragged rows to the row under the drop point and renumbers LinieNr for all
        /// rows; a drop outside any row does nothing.
        /// </summary>
        private void gridLines_DragDrop(object sender, DragEventArgs e)
        {
            int newRowIndex;
            Infragistics.Win.UIElement dropTargetElement =
                this.gridLines.DisplayLayout.UIElement.ElementFromPoint(this.gridLines.PointToClient(new Point(e.X, e.Y)));
            // GetContext walks up from the element under the pointer to its row, giving null over
            // headers or empty space.
            UltraGridRow dropTargetRow = dropTargetElement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            if (dropTargetRow != null)
            {
                newRowIndex = dropTargetRow.Index;
                Infragistics.Win.UltraWinGrid.SelectedRowsCollection selectedRows = (Infragistics.Win.UltraWinGrid.SelectedRowsCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinGrid.SelectedRowsCollection));
                foreach (UltraGridRow currRow in selectedRows)
                {
                    // Every selected row is moved to the same newRowIndex, taken from the drop
                    // target before any move.
                    this.gridLines.Rows.Move(currRow, newRowIndex);
                    // After each move, every row gets LinieNr set to its grid index and is saved
                    // through DoUpdate. For example, the lines end up numbered 0, 1, 2 and so on
                    // in display order. The full renumbering runs once per moved row.
                    foreach (UltraGridRow row in this.gridLines.Rows)
                    {
                        System.Data.DataRow rowCurrent = (row.ListObject as System.Data.DataRowView).Row;
                        // Each grid row's DataRow is located in FAKLIN_TMP by IndexOf, because
                        // grid order and table order can differ after moves.
                        int currentrecord = _dsLines.Tables["FAKLIN_TMP"].Rows.IndexOf(rowCurrent);
                        _dsLines.Tables["FAKLIN_TMP"].Rows[currentrecord]["LinieNr"] = row.Index;
                        int result = ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["FAKLIN_TMP"], currentrecord, 1, true, "Id");
                    }
                    // Changes are accepted only after the loop has saved every row; the grid is
                    // then redrawn.
                    _dsLines.Tables["FAKLIN_TMP"].AcceptChanges();
                    gridLines.Refresh();
                }
            }
        }

        /// <summary>
        /// Prepares the edit template before it opens. In detail mode, it clears the caption and
        /// error, makes the line columns editable, clears the row selection, turns row selection
        /// off and records the line's price.
        /// </summary>
        private void gridLines_BeforeRowEditTemplateDisplayed(object sender, BeforeRowEditTemplateDisplayedEventArgs e)
        {
            bool bool_rbNotDetailInvoice = false;
            Boolean.TryParse(rbNotDetailInvoice.Checked.ToString(), out bool_rbNotDetailInvoice);
            if (!bool_rbNotDetailInvoice)
            {
                rowEditTemplateLine.DialogSettings.Caption = String.Empty;
                ShowError(false, "", "");
                gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["Avance"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Activation.AllowEdit;
                gridLines.DisplayLayout.Bands[0].Columns["Lokation"].CellActivation = Activation.AllowEdit;
                // _priceThisLine is reset to 0, so lines other than Vare and Finans keep 0. For
                // those two line types it takes the parsed Pris, or 0 if parsing fails.
                _priceThisLine = 0.00m;
                gridLines.Selected.Rows.Clear();
                gridLines.Refresh();
                gridLines.DisplayLayout.Override.SelectTypeRow = SelectType.None;
                if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                {
                    Decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _priceThisLine);
                    // TrueFalseColumns gets true for Vare and Finans lines, and false for every
                    // other line type.
                    TrueFalseColumns(true);
                }
                else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                {
                    Decimal.TryParse(gridLines.ActiveRow.Cells["Pris"].Value.ToString(), out _priceThisLine);
                    TrueFalseColumns(true);
                }
                else
                {
                    TrueFalseColumns(false);
                }
            }
            // Price and total with VAT
            if (line_price_with_VAT)
            {
                tbPris_line_VAT.Value = gridLines.ActiveRow.Cells["Pris_VAT"].Text;
                tbIalt_line_VAT.Value = gridLines.ActiveRow.Cells["Ialt_VAT"].Text;
            }
        }

    }
}
#pragma warning restore 1591
