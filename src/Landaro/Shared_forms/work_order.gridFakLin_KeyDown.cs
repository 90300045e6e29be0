/*
 * Routes every key pressed in the order-lines grid of the work order form to its own branch:
 * Delete, Enter, Down, Up, F5, Tab, Ctrl+N, Ctrl+F, F3, Ctrl+K and Ctrl with Shift. Enter and Tab
 * read the row's invoiced flag first, then check the active cell by column key and either keep the
 * focus, move it on, append a line on the last visible row, or commit the row and reactivate it by
 * index. The branches share grid_lines, the configured last_line_col, the workorder_settings tab
 * flags and the dataset behind the lines, ds_lines with bs_lines and lines_tbl_name. The
 * validation text in popmessage travels through the branches and is logged by the outer catch.
 * Shift+Tab is matched before Tab and does nothing, so backward movement stays with the grid.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Resources;
using System.Xml.XPath;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Z.BulkOperations;
using Landaro.ImportDef;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        /// <summary>
        /// KeyDown handler for the order-lines grid. Each key branch returns or falls through to
        /// the end, and any exception in it is logged with the key code and the last validation
        /// message instead of being thrown to the form.
        /// </summary>
        private void gridFakLin_KeyDown(object sender, KeyEventArgs e)
        {
            // Declared before the try so the final catch can still read it. It starts empty and
            // only changes when a validation call fills it by reference or when a Ctrl+N dialog
            // returns text.
            string popmessage = "";
            try
            {
                // Each key is tested in turn in one if/else chain, so at most one branch runs per
                // key press. Modifier checks come with the key checks, because KeyCode alone does
                // not tell Ctrl+N from N.
                if (e.KeyCode == Keys.Delete)
                {
                    // While a cell is being edited, Delete belongs to the cell editor and removes
                    // characters, not the line.
                    if (this.grid_lines.ActiveCell != null && this.grid_lines.ActiveCell.IsInEditMode)
                    {
                        // Leaving Handled false lets the grid and its editor process the key in
                        // the normal way.
                        e.Handled = false;
                        return;
                    }
                    else if (this.grid_lines.ActiveRow != null && this.grid_lines.Selected.Rows.Count == 1)
                    {
                        // Handled is set before DeleteKey_Pressed runs, so the grid does not also
                        // act on the same Delete key.
                        e.Handled = true;
                        this.DeleteKey_Pressed();
                    }
                    else
                    {
                        // Reached when there is no active row or when the number of selected rows
                        // is not exactly one, for example two rows selected with Ctrl. Nothing is
                        // deleted, and the message asks for the line to be fully selected.
                        Landaro.Utilities.LandaroMessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    // With no active row, Enter does nothing at all and control reaches the end of
                    // the handler.
                    if (this.grid_lines.ActiveRow != null)
                    {
                        // Two cases follow. With a cell active, the cell's value is checked by
                        // column. With only a row active, the branch from the else below puts the
                        // row into edit mode at a starting cell.
                        if (this.grid_lines.ActiveCell != null)
                        {
                            // Starts false, so a value that fails to parse counts as not invoiced.
                            bool isSendToInvoice = false;
                            // The invoiced flag is read as text and parsed. If parsing fails,
                            // isSendToInvoice stays false and the line is treated as editable. A
                            // null cell value would throw here and be caught by the outer handler.
                            bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                            // Every column rule below only runs on lines that are not invoiced.
                            // Invoiced lines end in the warning at the bottom of this block.
                            if (!isSendToInvoice)
                            {
                                // Set when Enter is pressed in the last field of the line. A true
                                // value sends the key to the append-or-reactivate logic further
                                // down instead of the column rules.
                                bool lastLineField = false;
                                // A text line ends at Betegnelse, so Enter there counts as leaving
                                // the last field, the same as the configured last_line_col.
                                if (this.grid_lines.ActiveCell.Column.Key == this.last_line_col
                                    || (this.grid_lines.ActiveCell.Column.Key == "Betegnelse" && this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst"))
                                {
                                    // For example, with last_line_col set to Pris, Enter in Pris
                                    // on a goods line sets this flag. On a text line, Enter in
                                    // Betegnelse sets it too.
                                    lastLineField = true;
                                }

                                // The delivery date is checked before the last-field logic. An
                                // invalid date keeps the focus in the cell with its text selected,
                                // so the user can retype it straight away.
                                if (this.grid_lines.ActiveCell.Column.Key == "LeveringsDato")
                                {
                                    if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        this.grid_lines.ActiveCell.SelectAll();
                                        // Handled stops the grid from acting on the Enter itself,
                                        // so the focus stays in the date cell that was just
                                        // selected.
                                        e.Handled = true;
                                        return;
                                    }
                                    // SendKeys moves focus on to the next cell through the grid's
                                    // own Tab handling. That means this handler runs again with
                                    // KeyCode Tab for the next cell.
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                    // Returning right after the Tab is queued keeps the later
                                    // column checks from running on this key press, because the
                                    // date column was handled completely here.
                                    return;
                                }

                                if (lastLineField)
                                {
                                    // DataChanged splits the two paths. A row the user has not
                                    // edited is never written back with UpdateData; a row the user
                                    // has edited is always committed before the focus moves.
                                    if (!this.grid_lines.ActiveRow.DataChanged)
                                    {
                                        // VisibleIndex equal to VisibleRowCount - 1 means the
                                        // active row is the last visible one. For example, with 5
                                        // visible rows the last one has index 4. Only then is a
                                        // new line appended.
                                        if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            // The active cell is validated before a new line is
                                            // appended, so a bad value in the last field is never
                                            // left behind on the row being left.
                                            if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                            {
                                                Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                e.Handled = true;
                                                return;
                                            }
                                            // Appending happens only after validation succeeds.
                                            // The handler returns at once, so none of the column
                                            // rules below run for this key press.
                                            InsertNewRowIntoGrid();
                                            return;
                                        }
                                        else
                                        {
                                            // Validation is the same as in the last-row case. Only
                                            // the action after it differs.
                                            if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                            {
                                                Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                e.Handled = true;
                                                return;
                                            }
                                            // An unchanged line that is not the last one gets no
                                            // new line: the line the user was on is only
                                            // reactivated by its index.
                                            int indexhold = -1;
                                            // indexhold stays at -1 only when no row is active at
                                            // this point, and that selects the fallback below.
                                            if (this.grid_lines.ActiveRow != null)
                                            {
                                                // Index is the row's position in its Rows
                                                // collection, which can differ from the VisibleIndex
                                                // used in the last-row test when rows are hidden or
                                                // filtered.
                                                indexhold = this.grid_lines.ActiveRow.Index;
                                            }
                                            try
                                            {
                                                if (indexhold != -1)
                                                {
                                                    // Activating the row and then marking it selected
                                                    // leaves a whole-row selection, the state that the
                                                    // Delete branch and the whole-row Enter branch look
                                                    // for.
                                                    this.grid_lines.Rows[indexhold].Activate();
                                                    this.grid_lines.ActiveRow.Selected = true;
                                                }
                                                else
                                                {
                                                    // If no active row was found, the last row in the
                                                    // collection is used as the fallback.
                                                    this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                                    this.grid_lines.ActiveRow.Selected = true;
                                                }
                                                // The return inside the try ends the handler on
                                                // success, so control never reaches the column rules
                                                // for this row.
                                                return;
                                            }
                                            catch (Exception ekstra)
                                            {
                                                // This label and a file-name-safe timestamp are
                                                // passed to the error log together with a tag naming
                                                // the method and the step.
                                                String deb = "TryCatch";
                                                // The timestamp is made safe for a file name by
                                                // replacing slashes and spaces and removing colons,
                                                // so a local time such as 12/03 10:15 becomes
                                                // 12_03_1015.
                                                Landaro.Utilities.Log_files.Error_log_email(deb, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ekstra, "");
                                                // The failure has been logged, and the handler ends
                                                // without showing anything to the user.
                                                return;
                                            }
                                        }

                                    }
                                    else if (this.grid_lines.ActiveRow.DataChanged)
                                    {
                                        // An edited row is validated before it is committed. A
                                        // failed check keeps both the edit and the focus where
                                        // they are.
                                        if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                        {
                                            Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            e.Handled = true;
                                            return;
                                        }
                                        // The row index is captured before UpdateData, so the same
                                        // row can be reactivated after the commit.
                                        int indexhold = -1;
                                        if (this.grid_lines.ActiveRow != null)
                                        {
                                            indexhold = this.grid_lines.ActiveRow.Index;
                                        }
                                        // UpdateData commits the edited row to the data source
                                        // before the last-row check. This keeps the new line from
                                        // being inserted while the edits are still only in the
                                        // grid.
                                        this.grid_lines.UpdateData();

                                        // The same last-visible-row test as for an unchanged row,
                                        // now made after the commit.
                                        if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            // A new line is appended only below the last visible
                                            // row, and only after the edited row has been
                                            // committed.
                                            InsertNewRowIntoGrid();
                                            return;
                                        }
                                        try
                                        {
                                            // When the edited row was not the last one, it is
                                            // reactivated by its saved index. If no index was
                                            // saved, the last row in the collection is used.
                                            if (indexhold != -1)
                                            {
                                                this.grid_lines.Rows[indexhold].Activate();
                                                this.grid_lines.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                                this.grid_lines.ActiveRow.Selected = true;
                                            }
                                            return;
                                        }
                                        catch (Exception ekstra)
                                        {
                                            String emw = "TryCatch";
                                            // The tag matches the one in the unchanged-row path,
                                            // so both failures to reactivate a row appear under
                                            // the same name in the log.
                                            Landaro.Utilities.Log_files.Error_log_email(emw, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#ActivateRow)", ekstra, "");
                                            return;
                                        }
                                    }
                                }

                                // Enter in the line-type cell moves the focus according to the
                                // type that was chosen.
                                if (this.grid_lines.ActiveCell.Column.Key == "LinieType")
                                {
                                    // Any value list left over from an earlier line type is
                                    // cleared from VareNr, so the item dropdown does not keep
                                    // entries that belong to a different type.
                                    this.grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                                    // A text line has no item, so the focus jumps straight to
                                    // Betegnelse, the field that counts as the last one for text
                                    // lines in the check above.
                                    if (this.grid_lines.ActiveCell.Text == "Tekst")
                                    {
                                        this.grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                                        return;
                                    }
                                    else
                                    {
                                        // Any other line type moves on to the next cell in the
                                        // grid's Tab order.
                                        System.Windows.Forms.SendKeys.Send("{TAB}");
                                        return;
                                    }

                                }

                                // The item number is validated before the focus leaves the cell.
                                if (this.grid_lines.ActiveCell.Column.Key == "VareNr")
                                {
                                    if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        // Selecting the text lets the user type a new item number
                                        // over the rejected one.
                                        this.grid_lines.ActiveCell.SelectAll();
                                        e.Handled = true;
                                        return;
                                    }

                                    // This compares the item-number cell itself with "Tekst", not
                                    // the line type, so only an item number typed as that word
                                    // jumps to Betegnelse.
                                    if (this.grid_lines.ActiveCell.Text == "Tekst")
                                    {
                                        this.grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                                        return;
                                    }
                                    else
                                    {
                                        // A valid item number moves on to the next cell.
                                        System.Windows.Forms.SendKeys.Send("{TAB}");
                                        return;
                                    }

                                }

                                // Pris rules depend on the line type read from the row's LinieType
                                // cell. Goods and service lines and text lines have separate
                                // checks.
                                if (this.grid_lines.ActiveCell.Column.Key == "Pris")
                                {
                                    // Price rules for goods and service lines: negative is
                                    // rejected, zero needs the user to confirm, and non-numeric
                                    // text is rejected.
                                    if (this.grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                    {
                                        // The flag tracks whether the price may be accepted and
                                        // decides at the end whether Tab is sent.
                                        bool pris = true;
                                        // IsNumeric decides before any conversion is tried. Only
                                        // numeric text reaches Convert.ToDecimal.
                                        if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                        {
                                            // Convert.ToDecimal uses the current culture. The
                                            // check on the line above only lets text through that
                                            // ToolLib considers numeric.
                                            if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) < 0)
                                            {
                                                // A negative price such as -10 is rejected. The
                                                // return ends the handler before any Tab is sent, so
                                                // the focus is not moved on.
                                                pris = false;
                                                Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et positivt tal");
                                                return;
                                            }
                                            else if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) == 0)
                                            {
                                                // When the user confirms a price of 0, the focus
                                                // moves on with Tab. When the user declines, the key
                                                // is swallowed and the cursor stays in the price
                                                // cell.
                                                if (Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                {
                                                    pris = true;
                                                }
                                                else
                                                {
                                                    pris = false;
                                                    e.Handled = true;
                                                    return;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Non-numeric text such as letters or an empty cell is
                                            // rejected. Handled keeps the grid from acting on the
                                            // Enter.
                                            pris = false;
                                            e.Handled = true;
                                            Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                                            return;
                                        }
                                        // At this point pris can only be true, because every false
                                        // case has already returned. This check decides between
                                        // stopping and moving on.
                                        if (!pris)
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            // A positive price, or a zero price the user
                                            // confirmed, moves on to the next cell.
                                            System.Windows.Forms.SendKeys.Send("{TAB}");
                                            return;
                                        }
                                    }
                                    else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                    {
                                        // On text lines the price must be a number and must be
                                        // exactly 0, so the line adds nothing to the amount.
                                        bool pris = true;
                                        // The text-line check also starts with IsNumeric, so text
                                        // that is not a number fails without any conversion.
                                        if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                        {
                                            if (this.grid_lines.ActiveCell.Column.Key == "Pris")
                                            {
                                                // For example, 0 passes, while 5 or -1 fails and
                                                // shows the message below.
                                                if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) != 0)
                                                {
                                                    pris = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            pris = false;
                                        }
                                        if (!pris)
                                        {
                                            // One shared message covers both text-line rules,
                                            // quantity 1 and price 0, because the Antal branch
                                            // uses the same text.
                                            Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                            return;
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.Send("{TAB}");
                                            return;
                                        }

                                    }

                                }

                                // Quantity rules also depend on the line type. The else at the end
                                // of this if serves every column not caught earlier.
                                if (this.grid_lines.ActiveCell.Column.Key == "Antal")
                                {
                                    if (this.grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                    {
                                        // On lines that are not text lines, the quantity must be a
                                        // non-zero number. Negative quantities are allowed here.
                                        bool antal = true;
                                        // Non-numeric quantity text fails before any conversion.
                                        if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                        {
                                            // For example, 3 and -2 both pass, while 0 fails.
                                            if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) == 0)
                                            {
                                                antal = false;
                                            }
                                        }
                                        else
                                        {
                                            antal = false;
                                        }
                                        if (!antal)
                                        {
                                            // A zero or non-numeric quantity shows the message,
                                            // and the handler ends without sending Tab.
                                            Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " kan ikke være 0");
                                            return;
                                        }
                                        else
                                        {
                                            // A valid quantity moves on to the next cell.
                                            System.Windows.Forms.SendKeys.Send("{TAB}");
                                            return;
                                        }
                                    }
                                    else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                    {
                                        // On text lines the quantity must be exactly 1. Together
                                        // with a price of 0 this keeps the line total at 0.
                                        bool antal = true;
                                        // On text lines, non-numeric quantity text fails in the
                                        // same way as on other lines.
                                        if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                        {
                                            if (this.grid_lines.ActiveCell.Column.Key == "Antal")
                                            {
                                                // For example, 1 passes, while 2 or 0 fails.
                                                if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) != 1)
                                                {
                                                    antal = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            antal = false;
                                        }
                                        if (!antal)
                                        {
                                            // The message is the same one the text-line price
                                            // check shows.
                                            Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                            return;
                                        }
                                        else
                                        {
                                            // A quantity of exactly 1 on a text line moves on to
                                            // the next cell.
                                            System.Windows.Forms.SendKeys.Send("{TAB}");
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other column simply moves to the next cell.
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                    return;
                                }
                            }
                            else
                            {
                                // Lines that are already invoiced are read-only, and Enter on them
                                // only shows a warning.
                                Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                // The return ends the handler after the warning, so nothing about
                                // the line can be changed by Enter.
                                return;
                            }
                        }
                        else if (this.grid_lines.ActiveRow != null)
                        {
                            // Whole-row Enter reads the same invoiced flag before it allows
                            // editing. A null cell value would throw here and be caught by the
                            // outer handler.
                            bool isSendToInvoice = false;
                            bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                            if (!isSendToInvoice)
                            {
                                // The two settings pick the starting cell in a fixed order: the
                                // delivery-date setting wins over the line-type setting, and when
                                // neither is set the focus starts at VareNr.
                                if (workorder_settings.linedate_field_tab)
                                {
                                    // Activating the cell and then selecting it makes it the
                                    // active cell that the edit-mode action below opens.
                                    this.grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    this.grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                }
                                else if (workorder_settings.linetype_field_tab)
                                {
                                    this.grid_lines.ActiveRow.Cells["LinieType"].Activate();
                                    this.grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                                }
                                else
                                {
                                    this.grid_lines.ActiveRow.Cells["VareNr"].Activate();
                                    this.grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                                }
                                // Puts the chosen cell straight into edit mode, so the user can
                                // type into the row without another key press.
                                this.grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                return;
                            }
                            else
                            {
                                // Invoiced lines stay read-only in the whole-row case too.
                                Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // The Down branch has its own try, so a failure here is logged under its own
                    // tag and never reaches the outer catch.
                    try
                    {
                        // Pressing Down from a whole-row selection on the last visible row appends
                        // a new line instead of moving past the end of the grid.
                        if (this.grid_lines.ActiveCell == null && this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            // Appending a line here only happens with no active cell, so Down
                            // inside a cell or an open dropdown keeps its normal behaviour.
                            InsertNewRowIntoGrid();
                            // Handled stops the grid from also moving the selection after the new
                            // line has been added.
                            e.Handled = true;
                        }
                        // In every other case Handled stays false, and the grid performs its own
                        // Down movement.
                        return;
                    }
                    catch (Exception er)
                    {
                        // The extra grid state is gathered inside its own empty catch, so a second
                        // failure while building the text cannot hide the first exception. This
                        // text is not passed to the log call.
                        String debug = "";
                        try
                        {
                            debug = "this.grid_lines.ActiveCell = " + this.grid_lines.ActiveCell;

                            // A null active row, which also makes the VisibleIndex test above
                            // throw, is written as its own entry instead of reading VisibleIndex
                            // from it.
                            if (this.grid_lines.DisplayLayout.ActiveRow != null)
                            {
                                debug = debug + "this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex = " + this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex.ToString() + System.Environment.NewLine;
                                debug = debug + "this.grid_lines.DisplayLayout.Rows.VisibleRowCount = " + this.grid_lines.DisplayLayout.Rows.VisibleRowCount.ToString();
                            }
                            else
                            {
                                debug = debug + "this.grid_lines.DisplayLayout.ActiveRow = " + this.grid_lines.DisplayLayout.ActiveRow;
                            }
                        }
                        catch
                        { }
                        String eny = "TryCatch";
                        // The tag names the Down branch, so this entry can be told apart from the
                        // outer catch's entry.
                        Landaro.Utilities.Log_files.Error_log_email(eny, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#Down)", er, "");
                        return;
                    }
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up is never marked Handled, so the grid always performs its own movement
                    // after the checks below.
                    if (this.grid_lines.ActiveCell != null)
                    {
                        if (this.grid_lines.ActiveCell != null)
                        {
                            // With a dropdown open, Up moves within the list, so no Escape is
                            // sent.
                            if (this.grid_lines.ActiveCell.DroppedDown == false)
                            {
                                // On the last visible row, Up with no open dropdown sends Escape,
                                // which cancels edits on that row, for example an unused new row,
                                // before the focus moves.
                                if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    // Escape is queued as a key press and reaches the grid after
                                    // this handler has returned.
                                    System.Windows.Forms.SendKeys.Send("{ESCAPE}");
                                }
                            }
                        }
                    }
                    else
                    {
                        // With only a row active there is no dropdown to check, and the last-row
                        // test alone decides whether Escape is sent.
                        if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                        {
                            System.Windows.Forms.SendKeys.Send("{ESCAPE}");
                        }
                    }
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // F5 opens the value list for the active cell, and only on lines that are not
                    // invoiced. The warning in the else branch is shown whenever no row or no cell
                    // is active.
                    if (this.grid_lines.ActiveRow != null && this.grid_lines.ActiveCell != null)
                    {
                        // F5 reads the invoiced flag in the same way as Enter, before any list is
                        // shown.
                        bool isSendToInvoice = false;
                        bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                        if (!isSendToInvoice)
                        {
                            // Handled is set before the list opens, so the grid does not process
                            // F5 itself.
                            e.Handled = true;
                            this.ShowActiveCellValueList();
                        }
                    }
                    else
                    {
                        // Shown when either the row or the cell is missing. On an invoiced line
                        // the branch above shows no message at all.
                        Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else if (e.Shift && e.KeyCode == Keys.Tab)
                {
                }

                else if (e.KeyCode == Keys.Tab)
                {
                    // The Tab branch mirrors the Enter branch. The difference is that here the
                    // grid itself moves the focus unless e.Handled is set, so there is no SendKeys
                    // and no return.
                    if (this.grid_lines.ActiveCell != null)
                    {
                        // The Tab path reads the active row's invoiced flag directly, because a
                        // cell is known to be active here.
                        bool isSendToInvoice = false;
                        bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                        if (!isSendToInvoice)
                        {
                            // Unlike the Enter path, only last_line_col counts as the last field
                            // here. Betegnelse on a text line does not.
                            bool lastLineField = false;
                            // For example, with last_line_col set to Antal, Tab in Antal goes to
                            // the last-field logic, while Tab in Pris goes to the column rules
                            // below.
                            if (this.grid_lines.ActiveCell.Column.Key == this.last_line_col)
                            {
                                lastLineField = true;
                            }

                            // An invalid delivery date sets Handled, which stops the grid from
                            // moving on to the next cell.
                            if (this.grid_lines.ActiveCell.Column.Key == "LeveringsDato")
                            {
                                // A failed date check shows the message and keeps the focus. A
                                // valid date leaves Handled false, so the grid moves on by itself.
                                if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.grid_lines.ActiveCell.SelectAll();
                                    // Unlike the Enter path, there is no return here, but the
                                    // else-if chain means no other column rule runs.
                                    e.Handled = true;
                                }
                            }
                            else if (lastLineField)
                            {
                                // The split on DataChanged is the same as in the Enter path: only
                                // edited rows are committed with UpdateData.
                                if (!this.grid_lines.ActiveRow.DataChanged)
                                {
                                    // The appending rule is the same as in the Enter path, but
                                    // here each outcome sets or leaves Handled instead of
                                    // returning.
                                    if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                    {
                                        if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                        {
                                            // In this path a failed validation sets Handled, so
                                            // the grid stays in the cell after the message has
                                            // been shown.
                                            Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            // Handled is set first, so the grid does not also act
                                            // on the Tab while the new line is being added.
                                            e.Handled = true;
                                            InsertNewRowIntoGrid();
                                        }
                                    }
                                    else
                                    {
                                        // An unchanged row that is not the last one is still
                                        // validated before it is reactivated.
                                        if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                        {
                                            Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            e.Handled = true;
                                        }
                                        else
                                        {
                                            // On this path Handled stays false after the row is
                                            // reactivated, so the grid still processes the Tab.
                                            int indexhold = -1;
                                            if (this.grid_lines.ActiveRow != null)
                                            {
                                                indexhold = this.grid_lines.ActiveRow.Index;
                                            }
                                            try
                                            {
                                                if (indexhold != -1)
                                                {
                                                    this.grid_lines.Rows[indexhold].Activate();
                                                    this.grid_lines.ActiveRow.Selected = true;
                                                }
                                                else
                                                {
                                                    this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                                    this.grid_lines.ActiveRow.Selected = true;
                                                }
                                            }
                                            catch (Exception ekstra)
                                            {
                                                String emn = "TryCatch";
                                                // The tag names the Tab branch, which separates
                                                // these entries from the Enter and F3 entries with
                                                // the same wording.
                                                Landaro.Utilities.Log_files.Error_log_email(emn, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#Tab)", ekstra, "");
                                            }
                                        }
                                    }
                                }
                                else if (this.grid_lines.ActiveRow.DataChanged)
                                {
                                    // A failed check on an edited row keeps both the edit and the
                                    // focus, because Handled is set.
                                    if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        e.Handled = true;
                                    }
                                    else
                                    {
                                        int indexhold = -1;
                                        if (this.grid_lines.ActiveRow != null)
                                        {
                                            indexhold = this.grid_lines.ActiveRow.Index;
                                        }
                                        // The edited row is committed before the last-row test
                                        // decides whether a new line is appended.
                                        this.grid_lines.UpdateData();

                                        if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            // Handled is set before appending, as in the
                                            // unchanged-row path.
                                            e.Handled = true;
                                            InsertNewRowIntoGrid();
                                        }
                                        else
                                        {
                                            try
                                            {
                                                if (indexhold != -1)
                                                {
                                                    // On the edited-row path Handled is set after the
                                                    // row is reactivated, so the grid does not move the
                                                    // focus away from it again.
                                                    this.grid_lines.Rows[indexhold].Activate();
                                                    this.grid_lines.ActiveRow.Selected = true;
                                                    e.Handled = true;
                                                }
                                                else
                                                {
                                                    this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                                    this.grid_lines.ActiveRow.Selected = true;
                                                    e.Handled = true;
                                                }
                                            }
                                            catch (Exception ekstra)
                                            {
                                                String enp = "TryCatch";
                                                // The tag is the same as for the unchanged-row
                                                // failure in the Tab branch.
                                                Landaro.Utilities.Log_files.Error_log_email(enp, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#Tab)", ekstra, "");
                                            }
                                        }
                                    }
                                }
                            }
                            else if (this.grid_lines.ActiveCell.Column.Key == "LinieType")
                            {
                                // The item-number value list is cleared when leaving the line-type
                                // cell, as in the Enter path.
                                this.grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                            }
                            else if (this.grid_lines.ActiveCell.Column.Key == "VareNr")
                            {
                                // The item number is validated on Tab as well. Only a failure sets
                                // Handled and selects the text for retyping.
                                if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    this.grid_lines.ActiveCell.SelectAll();
                                    e.Handled = true;
                                }
                            }
                            else if (this.grid_lines.ActiveCell.Column.Key == "Pris")
                            {
                                // The price rules match the Enter path, but nothing is sent: a
                                // valid price leaves Handled false and the grid moves on.
                                if (this.grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                {
                                    if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                    {
                                        // A negative price sets Handled, which keeps the focus in
                                        // Pris.
                                        if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) < 0)
                                        {
                                            Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et positivt tal");
                                            e.Handled = true;
                                        }
                                        else if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) == 0)
                                        {
                                            // A zero price the user confirms leaves Handled false,
                                            // so Tab moves on. Declining keeps the focus in the
                                            // cell.
                                            if (Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " er 0,00 \n\r Ønsker du at forsætte ?", "www.landaro.example", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                            {
                                                e.Handled = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Non-numeric price text keeps the focus in Pris.
                                        e.Handled = true;
                                        Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et tal større end eller lig med 0");
                                    }
                                }
                                else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                    // The text-line price rule is the same as in the Enter path:
                                    // numeric and exactly 0.
                                    bool pris = true;
                                    if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                    {
                                        if (this.grid_lines.ActiveCell.Column.Key == "Pris")
                                        {
                                            // For example, 0 passes, while 2 sets pris false and
                                            // blocks the Tab.
                                            if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) != 0)
                                            {
                                                pris = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        pris = false;
                                    }
                                    if (!pris)
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                        // Handled is only set on failure, so a valid text-line
                                        // price lets the grid move on.
                                        e.Handled = true;
                                    }
                                }

                            }
                            else if (this.grid_lines.ActiveCell.Column.Key == "Antal")
                            {
                                // The quantity rules match the Enter path: not zero on other
                                // lines, exactly 1 on text lines.
                                if (this.grid_lines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                {
                                    bool antal = true;
                                    // For example, -1 passes on a goods line, while 0 or
                                    // non-numeric text blocks the Tab.
                                    if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                    {
                                        if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) == 0)
                                        {
                                            antal = false;
                                        }
                                    }
                                    else
                                    {
                                        antal = false;
                                    }
                                    if (!antal)
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " kan ikke være 0");
                                        // Blocking the Tab keeps the focus in Antal until the
                                        // quantity is valid.
                                        e.Handled = true;
                                    }
                                }
                                else if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                                {
                                    bool antal = true;
                                    if (ToolLib.ToolCase.IsNumeric(this.grid_lines.ActiveCell.Text))
                                    {
                                        if (this.grid_lines.ActiveCell.Column.Key == "Antal")
                                        {
                                            // For example, 1 passes, while 3 blocks the Tab and
                                            // shows the shared text-line message.
                                            if (Convert.ToDecimal(this.grid_lines.ActiveCell.Text) != 1)
                                            {
                                                antal = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        antal = false;
                                    }
                                    if (!antal)
                                    {
                                        Landaro.Utilities.LandaroMessageBox.Show(this.grid_lines.ActiveCell.Column.Key + " skal være et (tal) og (Antal=1 eller Pris=0) på tekstlinjer");
                                        e.Handled = true;
                                    }
                                }
                            }
                            else if ((this.grid_lines.ActiveCell.Column.Key == "VareKøbsPris" || this.grid_lines.ActiveCell.Column.Key == "list_price") && Landaro.Utilities.LicenseUtils.Avance)
                            {
                                // The cost price and list price columns are only validated when
                                // the license flag Avance is set. Without it, Tab passes these
                                // cells unchecked.
                                if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    e.Handled = true;
                                }
                            }
                        }
                        else
                        {
                            // In the Tab path the warning is shown without setting Handled.
                            Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else if (this.grid_lines.ActiveRow != null)
                    {
                        // Whole-row Tab chooses the same starting cell as whole-row Enter.
                        bool isSendToInvoice = false;
                        bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                        if (!isSendToInvoice)
                        {
                            if (workorder_settings.linedate_field_tab)
                            {
                                this.grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                                this.grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                            }
                            else if (workorder_settings.linetype_field_tab)
                            {
                                this.grid_lines.ActiveRow.Cells["LinieType"].Activate();
                                this.grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                            }
                            else
                            {
                                this.grid_lines.ActiveRow.Cells["VareNr"].Activate();
                                this.grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                            }
                            this.grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                            // Handled stops the grid's own Tab from moving the focus away from the
                            // cell that was just put into edit mode.
                            e.Handled = true;
                        }
                        else
                        {
                            Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                #region Ctrl + N (New Line-Tekst)
                else if (e.Control && e.KeyCode == Keys.N)
                {
                    // SuppressKeyPress stops the N character from being typed into the cell while
                    // the pop-up opens.
                    e.SuppressKeyPress = true;
                    // Both a row and a cell must be active. Otherwise Ctrl+N does nothing apart
                    // from suppressing the key press.
                    if (this.grid_lines.ActiveRow != null && this.grid_lines.ActiveCell != null)
                    {
                        // Invoiced lines are checked before either dialog is opened.
                        bool isSendToInvoice = false;
                        bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                        if (!isSendToInvoice)
                        {
                            if (this.grid_lines.ActiveCell.Column.Key == "Betegnelse")
                            {
                                // Ctrl+N opens the long-text dialog on Betegnelse and the note
                                // dialog on the note column. Other columns ignore it.
                                popmessage = longtext_dialog_popup();
                            }
                            else if (this.grid_lines.ActiveCell.Column.Key == "note")
                            {
                                // The returned text is kept in popmessage, the variable the final
                                // catch writes to the log.
                                popmessage = line_note_dialog_popup();
                            }

                        }
                        else
                        {
                            Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                #endregion
                #region Ctrl + F (Find) on Line-Tekst
                else if (e.Control && e.KeyCode == Keys.F)
                {
                    // Suppressing the key press here stops the F from being typed into the cell,
                    // whatever the state of the row.
                    e.SuppressKeyPress = true;
                    if (this.grid_lines.ActiveRow != null && this.grid_lines.ActiveCell != null)
                    {
                        if (e.Control && e.KeyCode == Keys.F)
                        {
                            bool isSendToInvoice = false;
                            bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                            if (!isSendToInvoice)
                            {
                                // Suppressing again has no further effect, because the key press
                                // was already suppressed above.
                                e.SuppressKeyPress = true;
                                if (this.grid_lines.ActiveCell.Column.Key == "Betegnelse")
                                {
                                    // A null or empty result means the search produced nothing,
                                    // and the description is left unchanged.
                                    String findkeys = Ctrl_F();
                                    if (!String.IsNullOrEmpty(findkeys))
                                    {
                                        // The Betegnelse cell is activated before its value is
                                        // changed, so the focus is on the cell that receives the
                                        // text.
                                        this.grid_lines.ActiveRow.Cells["Betegnelse"].Activate();
                                        // The search result is added as a new line below the
                                        // existing description, not put in place of it. A null
                                        // description starts as empty text.
                                        this.grid_lines.ActiveRow.Cells["Betegnelse"].Value = this.grid_lines.ActiveRow.Cells["Betegnelse"].Value?.ToString() + System.Environment.NewLine + findkeys;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
                else if (e.KeyCode == Keys.F3)  //  Tilføj ny linje
                {
                    // F3 uses the same last-row and DataChanged rules as Enter on the last field.
                    // A new line is only added when the active row is the last visible one.
                    if (this.grid_lines.ActiveRow != null)
                    {
                        // F3 needs an active row but not an active cell. The validation calls
                        // below receive ActiveCell as it is.
                        if (!this.grid_lines.ActiveRow.DataChanged)
                        {
                            // Only the last visible row gets a new line. For example, with 3
                            // visible rows the row at VisibleIndex 2 qualifies.
                            if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    // A failed validation returns without setting Handled on this
                                    // path.
                                    return;
                                }
                                else
                                {
                                    // After validation succeeds, F3 on an unchanged last row
                                    // appends a line without committing anything.
                                    InsertNewRowIntoGrid();
                                }
                            }
                            else
                            {
                                if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                else
                                {
                                    // On an unchanged row that is not the last, F3 only
                                    // reactivates the row by its index.
                                    int indexhold = -1;
                                    if (this.grid_lines.ActiveRow != null)
                                    {
                                        indexhold = this.grid_lines.ActiveRow.Index;
                                    }
                                    try
                                    {
                                        if (indexhold != -1)
                                        {
                                            this.grid_lines.Rows[indexhold].Activate();
                                            this.grid_lines.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                            this.grid_lines.ActiveRow.Selected = true;
                                        }
                                    }
                                    catch (Exception ekstra)
                                    {
                                        String enu = "TryCatch";
                                        // The tag names the F3 branch, so its failures can be told
                                        // apart in the log.
                                        Landaro.Utilities.Log_files.Error_log_email(enu, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#F3)", ekstra, "");
                                    }
                                    // The return runs whether or not reactivating failed.
                                    return;
                                }
                            }
                        }
                        else if (this.grid_lines.ActiveRow.DataChanged)
                        {
                            // On an edited row, a failed validation sets Handled and nothing is
                            // committed.
                            if (!this.ValidateDataCellInGrid(this.grid_lines.ActiveCell, ref popmessage))
                            {
                                Landaro.Utilities.LandaroMessageBox.Show(popmessage + " !", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                e.Handled = true;
                            }
                            else
                            {
                                int indexhold = -1;
                                if (this.grid_lines.ActiveRow != null)
                                {
                                    indexhold = this.grid_lines.ActiveRow.Index;
                                }
                                // The edited row is committed before the last-row test, as in the
                                // Enter and Tab paths.
                                this.grid_lines.UpdateData();

                                if (this.grid_lines.DisplayLayout.ActiveRow.VisibleIndex == this.grid_lines.DisplayLayout.Rows.VisibleRowCount - 1)
                                {
                                    // After the commit, a new line is appended only below the last
                                    // visible row.
                                    InsertNewRowIntoGrid();
                                    return;
                                }

                                try
                                {
                                    if (indexhold != -1)
                                    {
                                        // When the edited row was not the last one, it is
                                        // reactivated by its saved index.
                                        this.grid_lines.Rows[indexhold].Activate();
                                        this.grid_lines.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        this.grid_lines.Rows[this.grid_lines.Rows.Count - 1].Activate();
                                        this.grid_lines.ActiveRow.Selected = true;
                                    }
                                }
                                catch (Exception ekstra)
                                {
                                    String enw = "TryCatch";
                                    // A failure while reactivating is logged under the F3 tag, and
                                    // the handler then ends.
                                    Landaro.Utilities.Log_files.Error_log_email(enw, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#F3)", ekstra, "");
                                }

                            }
                        }
                    }
                }
                #region Ctrl + K (Set OP Cost Price on Line-Vare)
                else if (e.Control && e.KeyCode == Keys.K)
                {
                    // Ctrl+K needs an active row, and it rejects invoiced lines before checking
                    // the line type.
                    if (this.grid_lines.ActiveRow != null)
                    {
                        bool isSendToInvoice = false;
                        // A null value in the invoiced cell throws here and is caught by the outer
                        // handler.
                        bool.TryParse(this.grid_lines.ActiveRow.Cells["is_sendt_to_invoice"].Value.ToString(), out isSendToInvoice);
                        if (!isSendToInvoice)
                        {
                            // Only lines of type Vare can have their cost price changed.
                            if (this.grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                            {
                                // The focus must be on a whole row or on Pris. Editing any other
                                // cell blocks the dialog so the edit in progress is not lost.
                                if (this.grid_lines.ActiveCell != null && this.grid_lines.ActiveCell.Column.Key != "Pris" && this.grid_lines.ActiveCell.IsInEditMode)
                                {
                                    Landaro.Utilities.LandaroMessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }
                                else if (this.grid_lines.ActiveRow != null && this.grid_lines.Selected.Rows.Count == 1 || this.grid_lines.ActiveRow != null && this.grid_lines.ActiveCell.Column.Key == "Pris")
                                {
                                    // The position of the row in the table is taken from the
                                    // binding source's current item. This position addresses the
                                    // row both for the write and for DoInsert or DoUpdate.
                                    DataRow current_row = ((DataRowView)bs_lines.Current).Row;
                                    // DataRowCollection.IndexOf gives -1 when the row is not in
                                    // the table, and the indexed write below would then throw into
                                    // the outer catch.
                                    int CurrentRowNumber = ds_lines.Tables[lines_tbl_name].Rows.IndexOf(current_row); //Find the recordnumber in list
                                    // The dialog is created with the line's item number as text. A
                                    // null VareNr would throw here.
                                    CostPriceChange dlg = new CostPriceChange(this.grid_lines.ActiveRow.Cells["VareNr"].Value.ToString());
                                    decimal CostPrice = 0.00M;
                                    // A cost price that cannot be parsed starts the dialog at
                                    // 0.00.
                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out CostPrice);
                                    dlg.tbCostPrice.Value = CostPrice;
                                    decimal SalesPrice = 0.00M;
                                    // The current sales price is passed to the dialog as well.
                                    // Text that cannot be parsed shows as 0.00.
                                    decimal.TryParse(this.grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out SalesPrice);
                                    dlg.tbNowSalesPrice.Value = SalesPrice;
                                    // Cancel in the dialog skips everything below and leaves the
                                    // line as it was.
                                    if (dlg.ShowDialog() == DialogResult.OK)
                                    {
                                        Decimal NEWCostPrice = 0.00M;
                                        // The dialog's value is parsed again as text, so a value
                                        // that cannot be parsed becomes 0.
                                        Decimal.TryParse(dlg.tbCostPrice.Value.ToString(), out NEWCostPrice);

                                        // Nothing is saved or recalculated when the cost price is
                                        // left unchanged.
                                        if (NEWCostPrice != CostPrice)
                                        {
                                            // The new cost price is written to the dataset row
                                            // found by position, so the save calls below see it as
                                            // a pending change.
                                            ds_lines.Tables[lines_tbl_name].Rows[CurrentRowNumber]["VareKøbsPris"] = NEWCostPrice;
                                            // Pending added rows go through DoInsert and modified
                                            // rows go through DoUpdate, keyed on Id. AcceptChanges
                                            // runs before DoUpdate, which resets the row states in
                                            // the dataset.
                                            if (ds_lines.HasChanges(DataRowState.Added))
                                            {
                                                // Used when the dataset still holds added rows. The
                                                // result is stored in _currentrecord.
                                                _currentrecord = ToolLib.DbFunctionsAll.DoInsert(this.ds_lines.Tables[lines_tbl_name], CurrentRowNumber, 1, true);
                                            }
                                            else if (ds_lines.HasChanges(DataRowState.Modified))
                                            {
                                                // This path runs only when modified rows exist and
                                                // no added rows do. It saves the row at the same
                                                // position and identifies it by the Id column.
                                                ds_lines.EndInit();
                                                ds_lines.AcceptChanges();
                                                _currentrecord = ToolLib.DbFunctionsAll.DoUpdate(this.ds_lines.Tables[lines_tbl_name], CurrentRowNumber, 1, true, "Id");
                                            }

                                            if (this.grid_lines.ActiveRow != null)
                                            {
                                                bool isAddRow = this.grid_lines.ActiveRow.IsAddRow;
                                            }
                                            // The grid cell is set after the save, so the grid
                                            // shows the same value that was written to the
                                            // dataset.
                                            this.grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = NEWCostPrice;
                                            // The cost price is also written to the grid cell, so
                                            // that BeregnLinje recalculates the line total from
                                            // the new value.
                                            BeregnLinje(cal_line_approach.total);
                                            // The text uses the "#,##0.00" pattern under the
                                            // current culture. For example, 1234.5 becomes
                                            // 1,234.50 with an English culture.
                                            this.tbLinjeKostPris.Text = string.Format("{0:F2}", NEWCostPrice.ToString("#,##0.00"));
                                            // The label is cleared first, so it is never left
                                            // showing the previous line's type.
                                            this.tbLinjeVareType.Text = "";
                                            // Varetype is mapped to a label: 0 is Vare, 1 is
                                            // Ydelse. A value that cannot be parsed leaves -1,
                                            // which gives an empty label, as does any other
                                            // number.
                                            Int16 type = -1;
                                            // A Varetype value that cannot be parsed as Int16,
                                            // such as text, leaves the label empty. A null value
                                            // would throw here.
                                            if (!Int16.TryParse(this.grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out type))
                                            {
                                                type = -1;
                                            }
                                            switch (type)
                                            {
                                                // Both -1 and default clear the label, so only 0 and
                                                // 1 ever give a visible type.
                                                case -1:
                                                    this.tbLinjeVareType.Text = "";
                                                    break;
                                                case 0:
                                                    this.tbLinjeVareType.Text = "Vare";
                                                    break;
                                                case 1:
                                                    this.tbLinjeVareType.Text = "Ydelse";
                                                    break;
                                                default:
                                                    this.tbLinjeVareType.Text = "";
                                                    break;
                                            }
                                        }
                                        // Returns after OK whether or not the cost price changed.
                                        // After Cancel the handler ends at the bottom of the
                                        // branch.
                                        return;
                                    }
                                }
                                else
                                {
                                    // Reached when neither exactly one row is selected nor Pris is
                                    // the active cell.
                                    Landaro.Utilities.LandaroMessageBox.Show("Den linje kostpris ændres, skal være fuldt markeret eller der skal være fokus på prisfelt!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    return;
                                }

                            }
                            else
                            {
                                // Service and text lines are turned away before any dialog is
                                // opened.
                                Landaro.Utilities.LandaroMessageBox.Show("Kun linjer af type Vare, kan have en kostpris!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        else
                        {
                            // Invoiced lines are rejected before the line type is even looked at.
                            Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                }
                #endregion
                else if (e.Control && e.KeyCode == Keys.ShiftKey)
                {
                    // Fires when Shift is pressed while Ctrl is held down, because KeyCode is then
                    // ShiftKey with the Control modifier set.
                    if (this.grid_lines.ActiveRow != null && this.grid_lines.ActiveCell != null)
                    {
                        // The calculator only opens on the Pris cell. In any other cell the key
                        // combination does nothing.
                        if (this.grid_lines.ActiveCell.Column.Key == "Pris")
                        {
                            decimal NewPrice = 0.00M;
                            // A price that cannot be parsed becomes 0, and the calculator then
                            // opens without a starting value.
                            decimal.TryParse(this.grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out NewPrice);

                            decimal retvalue = 0.00M;
                            Landaro_calculator dlg = new Landaro_calculator();
                            // A price of 0 is not passed on, so the calculator keeps its own start
                            // value.
                            if (NewPrice != 0.00M)
                            {
                                // The price is handed over as current-culture text, for example
                                // 125.50 for an English culture.
                                dlg.ultraCalculator1.ParseString(NewPrice.ToString());
                            }
                            dlg.ShowDialog();
                            // The result is read from the dialog's DialogResult after ShowDialog
                            // has returned. Cancel leaves Pris unchanged.
                            if (dlg.DialogResult == DialogResult.OK)
                            {
                                // If the calculator's display cannot be parsed, retvalue stays 0
                                // and 0 is written into Pris.
                                decimal.TryParse(dlg.ultraCalculator1.DisplayValue.ToString(), out retvalue);
                                // Setting the cell value directly does not run the Pris checks
                                // that Enter and Tab apply.
                                this.grid_lines.ActiveRow.Cells["Pris"].Value = retvalue;
                            }
                            // The dialog is disposed explicitly, because a form shown with
                            // ShowDialog is not disposed when it closes.
                            dlg.Dispose();
                        }
                    }
                    else
                    {
                        // Shown whenever no row or no cell is active, with the same invoiced-line
                        // wording as the other branches.
                        Landaro.Utilities.LandaroMessageBox.Show("Linjer sendt til faktura,\nkan ikke ændres!", "Ændrings advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
            catch (Exception ekst)
            {
                // This catch receives any exception that escapes the branch try blocks above, for
                // example a null cell value read with ToString.
                String eny = "TryCatch";
                // The log entry carries the key code and the last validation message to help trace
                // which branch failed.
                Landaro.Utilities.Log_files.Error_log_email(eny, DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs gridFakLin_KeyDown (#FULL)", ekst, "e.KeyCode: " + e.KeyCode.ToString() + System.Environment.NewLine + "message: " + popmessage + System.Environment.NewLine);
            }
        }
    }
}
