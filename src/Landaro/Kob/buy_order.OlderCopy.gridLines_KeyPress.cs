/*
 * Turns keyboard, mouse-drag and edit-template events on the purchase-order line grid gridLines
 * into edits on the separate line editors (tbVareNrEdit, tbAntal_line, tbPris_line and others). A
 * printable key pressed on a selected row puts the grid into edit mode, seeds the editor for the
 * active column with that key and moves focus there. Dragging selected rows reorders them and
 * writes each row's new position back through the PurchLine_TMP table in _dsLines. Before the row
 * edit template opens, column activation, the project budget list and the editors' tab stops are
 * set from the line type and creditor_settings.
 */
using System;
using System.Linq;
using GlobalCacheAll;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using Infragistics.Shared;
using ToolLib;
using Landaro.Functions;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Landaro.Functions.GridFunctions;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.Printing;
using System.Drawing.Printing;
using MenuToolLib;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions.StatusBarFunc;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.Functions.Printing;
using Landaro.ThirdParty.Urlfiler;
using Landaro.Functions.Mouse;
using System.Net.Mail;
using Landaro.Mailservice;
using Landaro.MailService;


namespace Landaro.Kob
{
    public partial class buy_order : Form
    {
        /// <summary>
        /// Runs on every key press in the grid, but acts only when a row is active and the key
        /// passes the character tests below. e.Handled is never set, so the original key press
        /// still reaches the grid after these steps.
        /// </summary>
        private void gridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any exception inside is discarded by the empty catch, so a failing key press simply
            // does nothing here.
            try
            {
                // Enable edit av records
                if (gridLines.ActiveRow != null)
                {
                    // The char is widened to its code so ASCII ranges can be tested directly.
                    int key = e.KeyChar;
                    bool isNumber = Char.IsDigit(e.KeyChar);

                    // 48-57 = 0-9
                    // 65-90 = A-Z
                    // 97-122 = a-z

                    bool isChar = Char.IsLetterOrDigit(e.KeyChar);
                    // Covers ASCII punctuation outside letters and digits: 32-47 (space through
                    // '/'), 91-96 ('[' through '`') and 123-126 ('{' through '~'). For example ','
                    // is 44, so it counts here but is not a digit.
                    bool isChar2 = key >= 32 && key <= 47 || key >= 91 && key <= 96 || key >= 123 && key <= 126;
                    // 45 is '-', which the quantity column treats as a sign rather than an illegal
                    // character.
                    bool isChar3 = key == 45;

                    // Keys such as ':' (58) or '@' (64) fail all three tests and are ignored.
                    if (isChar || isChar2 || isChar3)
                    {
                        double dblKeyCharValue = 0;
                        if (gridLines.ActiveRow != null)
                        {
                            // ACTIVE CELL
                            UltraGridCell PriorCell = gridLines.ActiveCell;
                            // Dispatch is by the active cell's column key, and columns not listed
                            // here take no action.
                            if (PriorCell.Column.Key == "VareNr")
                            {
                                // Item numbers accept letters, digits and the punctuation ranges,
                                // so values like "AB-12/3" can be typed.
                                if (isChar || isChar2)
                                {
                                    // Save varenr value
                                    _VareNrBefore = tbVareNrEdit.Text;

                                    // The typed character replaces the editor's value, and the
                                    // queued {RIGHT} puts the caret after it so the next keys
                                    // append instead of inserting in front.
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbVareNrEdit.Value = e.KeyChar;
                                    tbVareNrEdit.Focus();
                                    SendKeys.Send("{RIGHT}");
                                }
                                else
                                {
                                    // Edit mode is still entered after the error so the user lands
                                    // in the editor.
                                    ShowError(true, "Ulovlig værdi i varenummer");
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode); // stille og roligt send event op til edit teksten!
                                }
                            }
                            else if (PriorCell.Column.Key == "Antal")
                            {
                                // Only a single digit starts a quantity edit, for example '7'
                                // becomes the value 7.0 in tbAntal_line.
                                if (isNumber)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    // TryParse on one digit character always succeeds, and on
                                    // failure dblKeyCharValue would stay 0.
                                    double.TryParse(e.KeyChar.ToString(), out dblKeyCharValue);
                                    tbAntal_line.Value = dblKeyCharValue;
                                    tbAntal_line.Focus();
                                    // SendKeys queues the three LEFT presses, and they reach the
                                    // focused editor after this handler returns.
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else if (isChar3)
                                {
                                    // A '-' opens the quantity editor without a value and sends
                                    // the keypad minus key, so a negative quantity can be entered.
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbAntal_line.Focus();
                                    SendKeys.Send("{SUBTRACT}");
                                }
                                else
                                {
                                    // Any other accepted character, such as a letter or ',', is
                                    // rejected for quantity.
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode); // stille og roligt send event op til edit teksten!
                                    ShowError(true, "Ulovlig værdi, antal skal indeholde tal!");
                                }
                            }
                            else if (PriorCell.Column.Key == "Pris")
                            {
                                // Price follows the same digit-seeding pattern as quantity, but a
                                // '-' is rejected because no minus branch exists.
                                if (isNumber)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    double.TryParse(e.KeyChar.ToString(), out dblKeyCharValue);
                                    tbPris_line.Value = dblKeyCharValue;
                                    tbPris_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode); // stille og roligt send event op til edit teksten!
                                    ShowError(true, "Ulovlig værdi, pris skal indeholde tal >= 0!");
                                }
                            }
                            else if (PriorCell.Column.Key == "RabatPct")
                            {
                                // Discount percent uses the same digit-only rule as price.
                                if (isNumber)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    double.TryParse(e.KeyChar.ToString(), out dblKeyCharValue);
                                    tbRabatPct_line.Value = dblKeyCharValue;
                                    tbRabatPct_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode); // stille og roligt send event op til edit teksten!
                                    ShowError(true, "Ulovlig værdi, rabat procent skal indeholde tal >= 0!");
                                }
                            }
                            else if (PriorCell.Column.Key == "list_price")
                            {
                                // List price uses the same digit-only rule, with its own editor
                                // tblistprice_line.
                                if (isNumber)
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    double.TryParse(e.KeyChar.ToString(), out dblKeyCharValue);
                                    tblistprice_line.Value = dblKeyCharValue;
                                    tblistprice_line.Focus();
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                    SendKeys.Send("{LEFT}");
                                }
                                else
                                {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode); // stille og roligt send event op til edit teksten!
                                    ShowError(true, "Ulovlig værdi, liste kostpris skal indeholde tal >= 0!");
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Leaving the grid while the row edit template is shown clicks buCancel, so the row's
        /// pending template edits are dropped and the row keeps its unchanged values.
        /// </summary>
        private void gridLines_Leave(object sender, EventArgs e)
        {
            // Hvis template editoren er aktiv, aktivere man annuller så rows bevare sine onægthed
            if (rowEditTemplateLine.IsShown)
            {
                buCancel.PerformClick();
            }
        }

        /// <summary>
        /// The selected rows collection itself is the drag payload, and gridLines_DragDrop reads it
        /// back by type SelectedRowsCollection.
        /// </summary>
        private void gridLines_SelectionDrag(object sender, CancelEventArgs e)
        {
            // Start drag/drop
            gridLines.DoDragDrop(gridLines.Selected.Rows, DragDropEffects.Move);
        }

        private void gridLines_DragOver(object sender, DragEventArgs e)
        {
            // Move is always allowed, wherever the pointer is over the grid.
            e.Effect = DragDropEffects.Move;

            Infragistics.Win.UltraWinGrid.UltraGrid grid = sender as Infragistics.Win.UltraWinGrid.UltraGrid;
            Point p = grid.PointToClient(new Point(e.X, e.Y));
            // Within 20 pixels of either edge the grid scrolls one line per DragOver event, for
            // example with a height of 300 a pointer at y=290 (> 280) scrolls down.
            if (p.Y < 20)
                // scroll up
                this.gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (p.Y > grid.Height - 20)
                // scroll down
                this.gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        private void gridLines_DragDrop(object sender, DragEventArgs e)
        {
            int targetIndex;
            // Screen coordinates from the event are converted to grid client coordinates before
            // hit-testing the layout.
            UIElement targetElement = this.gridLines.DisplayLayout.UIElement.ElementFromPoint(this.gridLines.PointToClient(new Point(e.X, e.Y)));

            // we want to drop the rows based on the location
            // the mouse is pointing at so we use the UIElement
            // to get the row
            UltraGridRow targetRow = targetElement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            // Dropping on a header or empty area gives no row context, and the drop is ignored.
            if (targetRow != null)
            {
                // the rows will now be moved to the target row
                // and should be dropped above the target row
                targetIndex = targetRow.Index;

                // get the rows that were dragged by grabbing 
                // the item being dragged from the DragEventArgs
                SelectedRowsCollection sourceRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));

                // Each dragged row is moved to the target index, which pushes the target row and
                // those below it down one place.
                foreach (UltraGridRow row in sourceRows)
                {
                    // move will remove the row from its current 
                    // position and reposition it at the index of the
                    // target row (i.e. above the target row)
                    this.gridLines.Rows.Move(row, targetIndex);

                    // Save the new positions in the Gui data
                    bool updateFailed = false;
                    // After each move every grid row is renumbered, so LinieNr becomes the row's
                    // 0-based display index (0, 1, 2, ...) and every row is written to the
                    // database again.
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow r in gridLines.Rows)
                    {
                        // The grid order no longer matches the table order after moves, so the
                        // backing DataRow is found through the row's ListObject and its table
                        // position is looked up.
                        DataRow tmpRow = ((DataRowView)r.ListObject).Row;
                        int rowIndex = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(tmpRow);
                        _dsLines.Tables["PurchLine_TMP"].Rows[rowIndex]["LinieNr"] = r.Index;
                        // Each row is written by table position with key column "Id", and a return
                        // of 0 counts as a failed write.
                        int err = DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], rowIndex, 1, true, "Id");
                        if (err == 0)
                            updateFailed = true;
                    }
                    // Changes are accepted only if every write succeeded, otherwise the rows keep
                    // their modified state and an error is shown.
                    if (!updateFailed)
                        _dsLines.Tables["PurchLine_TMP"].AcceptChanges();
                    else
                        ShowError(true, "Linjenumre kunne ikke gemmes");
                    // Redraws the grid so the moved rows show in their new positions.
                    this.gridLines.Refresh();
                }
            }

        }

        /// <summary>
        /// Runs before the row edit template opens, and the template's bound editors can only
        /// change these columns once they are set to AllowEdit.
        /// </summary>
        private void gridLines_BeforeRowEditTemplateDisplayed(object sender, BeforeRowEditTemplateDisplayedEventArgs e)
        {
            // Kolonnerne kan redigeres i template editoren
            gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["art_id"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["Employee_id"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["ItemPrics"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["Proj_hvd_id"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["arbj_proj_type"].CellActivation = Activation.AllowEdit;
            gridLines.DisplayLayout.Bands[0].Columns["sales_price"].CellActivation = Activation.AllowEdit;

            int proj_hvd_id = 0;
            // A blank or non-numeric project id leaves proj_hvd_id at 0, which skips loading the
            // budget list.
            int.TryParse(gridLines.ActiveRow.Cells["Proj_hvd_id"].Value.ToString(), out proj_hvd_id);
            // Clear any rows in grid
            gridLines.Selected.Rows.Clear();
            // Clearing the selection and turning off row selection keeps grid selection out of the
            // way while the template is open.
            this.gridLines.Refresh();

            // no row selection in grid
            gridLines.DisplayLayout.Override.SelectTypeRow = SelectType.None;

            // The art_id combo is filled from the project's budget rows, showing the "text" column
            // and storing the "id" column.
            if (proj_hvd_id != 0)
            {
                DataTable dt_arb_en = DBProjbilagFunc.Get_ProjBudget_ByHvdId(proj_hvd_id);
                cbart_id.DataSource = dt_arb_en;
                cbart_id.DisplayMember = "text";
                cbart_id.ValueMember = "id";
            }

            // Tab stops depend on the line type text, and for item lines most follow the
            // creditor_settings flags.
            if (gridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
            {
                tbVareNrEdit.TabStop = true;
                tbVareNrEdit.Enabled = true;
                tbBetegnelse_line.TabStop = creditor_settings.description_field_tab;
                tbAntal_line.TabStop = creditor_settings.quantity_field_tab;
                cbLokation.TabStop = creditor_settings.location_field_tab;
                cbDimension.TabStop = creditor_settings.dimensions_field_tab;
                tbPris_line.TabStop = creditor_settings.price_field_tab;
                tbRabatPct_line.TabStop = creditor_settings.discount_field_tab;
                cb_arbj_proj_type_line.TabStop = creditor_settings.external_type_field_tab;
                cbProj_hvd_id.TabStop = creditor_settings.external_no_field_tab;
                cbart_id.TabStop = creditor_settings.external_art_field_tab;
                tb_sales_price_line.TabStop = creditor_settings.sales_price_field_tab;
                cbMedarIni_line.TabStop = creditor_settings.employee_ini_tab;
                tblistprice_line.TabStop = creditor_settings.list_price_tab;
               
                tbAntal_line.Enabled = true;
                tbPris_line.Enabled = true;
                tbRabatPct_line.Enabled = true;
            }
            else if (gridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
            {
                // Finance lines match item lines except that the location combo is never a tab
                // stop.
                tbVareNrEdit.TabStop = true;
                tbVareNrEdit.Enabled = true;
                tbBetegnelse_line.TabStop = creditor_settings.description_field_tab;
                tbAntal_line.TabStop = creditor_settings.quantity_field_tab;
                // Location never gets a tab stop for finance lines, whatever creditor_settings
                // says.
                cbLokation.TabStop = false;
                cbDimension.TabStop = creditor_settings.dimensions_field_tab;
                tbPris_line.TabStop = creditor_settings.price_field_tab;
                tbRabatPct_line.TabStop = creditor_settings.discount_field_tab;
                cb_arbj_proj_type_line.TabStop = creditor_settings.external_type_field_tab;
                cbProj_hvd_id.TabStop = creditor_settings.external_no_field_tab;
                cbart_id.TabStop = creditor_settings.external_art_field_tab;
                tb_sales_price_line.TabStop = creditor_settings.sales_price_field_tab;
                cbMedarIni_line.TabStop = creditor_settings.employee_ini_tab;
                tblistprice_line.TabStop = creditor_settings.list_price_tab;
                

                tbAntal_line.Enabled = true;
                tbPris_line.Enabled = true;
                tbRabatPct_line.Enabled = true;
            }
            else
            {
                // Any other line type gets no item number, quantity, price or discount entry, and
                // the other editors keep the tab stops they already had.
                tbVareNrEdit.TabStop = false;
                tbVareNrEdit.Enabled = false;
                cbLokation.TabStop = false;
                cbDimension.TabStop = false;

                tbAntal_line.TabStop = false;
                tbAntal_line.Enabled = false;
                tbPris_line.TabStop = false;
                tbPris_line.Enabled = false;
                tbRabatPct_line.TabStop = false;
                tbRabatPct_line.Enabled = false;
            }
        }


    }
}
