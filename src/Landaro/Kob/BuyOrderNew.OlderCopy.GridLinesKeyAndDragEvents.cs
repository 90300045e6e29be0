/*
 * Keyboard, drag-and-drop and edit-template handlers for the purchase-line grid gridLines. KeyDown
 * adds a new line when Down is pressed on the last visible row, sends Delete to DeleteKey_Pressed
 * and check_total, and re-enters edit mode on Return. KeyPress starts editing in the VareNr,
 * Antal, Pris, RabatPct and list_price columns by seeding the matching template editor with the
 * typed character. The drag handlers reorder rows, renumber LinieNr from the grid order and write
 * rows back to the database. The template-display handler unlocks columns, loads the budget list
 * for the line's project, sets tab stops from creditor_settings and disables fields for text
 * lines; the handlers share addedRow, _VareNrBefore and the PurchLine_TMP table in _dsLines.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using FastReport;
using FastReport.Data;


namespace Landaro.Kob {
    public partial class BuyOrderNew : Form {

        #region Common code
        /// <summary>
        /// Handles Down, Delete and Return while the grid itself is the active control; all other
        /// keys pass through untouched.
        /// </summary>
        private void gridLines_KeyDown(object sender, KeyEventArgs e) {

            // Any key press clears the error label, so a message from an earlier keystroke does
            // not linger.
            lErrorText.Text = "";

            // When focus is in an editor control rather than the grid, nothing below runs and that
            // control handles the key.
            if (this.ActiveControl == this.gridLines) {
                if ((e.KeyCode == Keys.Down)) {
                    // With no rows, Down adds the first row through the band's AddNew, keeps it in
                    // addedRow and opens LinieType for editing; any exception is swallowed and
                    // e.Handled stays false.
                    if (gridLines.Rows.Count == 0) {
                        //focus the down arrow  key press when no row exists
                        try {
                            addedRow = this.gridLines.DisplayLayout.Bands[0].AddNew();
                            gridLines.ActiveRow.Cells["LinieType"].Activate();
                            this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        }
                        catch { }
                    }
                    else if (gridLines.Rows.Count > 0) {
                        //focus the down arrow  key press when no add row is visible
                        try {
                            // Only adds a row when the edit template is hidden and the active row
                            // is the last visible one, e.g. with 5 visible rows VisibleIndex 4
                            // equals 5 - 1. A null ActiveRow throws here and the empty catch below
                            // ignores it.
                            if (!rowEditTemplateLine.IsShown && this.gridLines.DisplayLayout.ActiveRow.VisibleIndex == this.gridLines.DisplayLayout.Rows.VisibleRowCount - 1) {
                                if (!gridLines.ActiveRow.IsAddRow) {
                                    addedRow = this.gridLines.DisplayLayout.Bands[0].AddNew();
                                    // The new row is last in the collection, so it is activated
                                    // and selected by index Count - 1.
                                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                                    gridLines.Rows[gridLines.Rows.Count - 1].Selected = true;
                                    // LeveringsDato is given today's date before focus moves on to
                                    // LinieType, where editing starts.
                                    gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                    gridLines.ActiveRow.Cells["LeveringsDato"].Value = DateTime.Today;
                                    gridLines.ActiveRow.Cells["LinieType"].Activate();
                                    this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    // Marks the key handled so the grid does not also move on the
                                    // Down arrow after the new row is opened.
                                    e.Handled = true;
                                }
                            }
                        }
                        catch { }
                    }
                }
                else if ((e.KeyCode == Keys.Delete)) {
                    // Delete acts only on a real row, never on the add row; the grid's own delete
                    // is suppressed and totals are recomputed after DeleteKey_Pressed.
                    if (gridLines.ActiveRow != null) {
                        if (!gridLines.ActiveRow.IsAddRow) {
                            e.Handled = true;
                            DeleteKey_Pressed();
                            check_total();
                        }
                    }
                }
                else if ((e.KeyCode == Keys.Return) |
                         (e.KeyCode == Keys.Return)) {
                    // Remembers the active column key, enters edit mode, then reactivates the cell
                    // in that column of the active row; with no active cell the key stays empty
                    // and no cell is reactivated.
                    if (gridLines.ActiveRow != null) {
                        string keyLast = "";
                        if (gridLines.ActiveCell != null) keyLast = gridLines.ActiveCell.Column.Key;
                        this.gridLines.PerformAction(UltraGridAction.EnterEditMode);
                        if (keyLast != "") gridLines.ActiveRow.Cells[keyLast].Activate();
                    }
                }
            }
        }

        /// <summary>
        /// Handle keypress event in grid (fast selection)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLines_KeyPress(object sender, KeyPressEventArgs e) {
            // Any exception in this handler is swallowed by the empty catch at the end, so a bad
            // keystroke never reaches the user as an error.
            try {
                if (gridLines.ActiveRow != null) {
                    int keyChar = (int)e.KeyChar;
                    bool isDigit = char.IsDigit((char)keyChar);
                    bool isLetterOrDigit = char.IsLetterOrDigit((char)keyChar);
                    // The ranges are ASCII punctuation: 32–47 runs from space to '/', 91–96 from
                    // '[' to '`', 123–126 from '{' to '~'. The minus sign, 45, lies in the first
                    // range.
                    bool isOtherSpecial = ((keyChar >= 32 & keyChar <= 47) | (keyChar >= 91 & keyChar <= 96) | (keyChar >= 123 & keyChar <= 126));
                    bool isMinus = ((keyChar == 45) ? true : false);
                    // Control characters such as backspace (below 32) and DEL (127) fail every
                    // test and are ignored; char.IsLetterOrDigit also admits non-ASCII letters.
                    if (isLetterOrDigit | isOtherSpecial | isMinus) {
                        double val = 0;
                        if (gridLines.ActiveRow != null) {
                            UltraGridCell cell = gridLines.ActiveCell;
                            // For the item number any letter, digit or punctuation is allowed: the
                            // old text is saved in _VareNrBefore, the key becomes the editor's
                            // value and a Right arrow is sent so typing continues after it.
                            if (cell.Column.Key == "VareNr") {
                                if (isLetterOrDigit | isOtherSpecial) {
                                    //override toi editere feltet
                                    _VareNrBefore = tbVareNrEdit.Text;
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbVareNrEdit.Value = e.KeyChar;
                                    tbVareNrEdit.Focus();
                                    System.Windows.Forms.SendKeys.Send("{RIGHT}");
                                }
                                else {
                                    ShowError(true, "Ulovlig værdi i varenummer");
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                            else if (cell.Column.Key == "Antal") {
                                // A digit opens editing with that digit as the value, e.g. '7'
                                // parses to 7.0 and is written into tbAntal_line before three Left
                                // arrows are sent to the editor.
                                if (isDigit) {
                                    //override toi editere feltet
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    // If parsing fails, val keeps its initial 0.
                                    double.TryParse(e.KeyChar.ToString(), out val);
                                    tbAntal_line.Value = val;
                                    tbAntal_line.Focus();
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                }
                                else if (isMinus) {
                                    //override toi editere feltet
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    tbAntal_line.Focus();
                                    System.Windows.Forms.SendKeys.Send("{SUBTRACT}");
                                }
                                else {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, antal skal indeholde tal!");
                                }
                            }
                            else if (cell.Column.Key == "Pris") {
                                if (isDigit) {
                                    //override toi editere feltet
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    double.TryParse(e.KeyChar.ToString(), out val);
                                    tbPris_line.Value = val;
                                    tbPris_line.Focus();
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                }
                                else {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, pris skal indeholde tal >= 0!");
                                }
                            }
                            else if (cell.Column.Key == "RabatPct") {
                                if (isDigit) {
                                    //override toi editere feltet
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    double.TryParse(e.KeyChar.ToString(), out val);
                                    tbRabatPct_line.Value = val;
                                    tbRabatPct_line.Focus();
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                }
                                else {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    ShowError(true, "Ulovlig værdi, rabat procent skal indeholde tal >= 0!");
                                }
                            }
                            else if (cell.Column.Key == "list_price") {
                                if (isDigit) {
                                    //override toi editere feltet
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                    double.TryParse(e.KeyChar.ToString(), out val);
                                    tblistprice_line.Value = val;
                                    tblistprice_line.Focus();
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                    System.Windows.Forms.SendKeys.Send("{LEFT}");
                                }
                                else {
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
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
        /// If the grid loses focus while the row edit template is open, the cancel button is
        /// clicked programmatically to close it.
        /// </summary>
        private void gridLines_Leave(object sender, EventArgs e) {
            if (rowEditTemplateLine.IsShown) {
                buCancel.PerformClick();
            }
        }

        #region Row drag/drop stuff
        /// <summary>
        /// Starts a move drag whose payload is the grid's selected-rows collection;
        /// gridLines_DragDrop reads it back by that type.
        /// </summary>
        private void gridLines_SelectionDrag(object sender, CancelEventArgs e) {
            this.gridLines.DoDragDrop(this.gridLines.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// Always reports Move and auto-scrolls one line when the pointer is within 20 pixels of
        /// the top or bottom edge.
        /// </summary>
        private void gridLines_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.Move;

            UltraGrid grid = sender as UltraGrid;
            // Drag coordinates are in screen space, so they are converted to grid client
            // coordinates before the edge test; e.g. with height 300, Y = 285 exceeds 280 and
            // scrolls down.
            Point point = grid.PointToClient(new Point(e.X, e.Y));

            if (point.Y < 20)
                this.gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (point.Y > grid.Height - 20)
                this.gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        /// <summary>
        /// Drops onto a row move the dragged rows to that row's index; a drop that hits no row does
        /// nothing.
        /// </summary>
        private void gridLines_DragDrop(object sender, DragEventArgs e) {
            int targetIndex;
            UIElement elemHit = this.gridLines.DisplayLayout.UIElement.ElementFromPoint(
                this.gridLines.PointToClient(new Point(e.X, e.Y)));

            // GetContext walks up from the hit element to find the row it belongs to, so a drop on
            // any cell of a row counts.
            UltraGridRow rowTarget = elemHit.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            if (rowTarget != null) {
                targetIndex = rowTarget.Index;


                // Returns early when the drag data is not a selected-rows collection, e.g. a drag
                // started elsewhere.
                SelectedRowsCollection selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                if (selectedRows == null) return;

                // Rows are moved one at a time to the same target index, and the full renumbering
                // and save below run after every single move.
                foreach (UltraGridRow rowToMove in selectedRows) {
                    this.gridLines.Rows.Move(rowToMove, targetIndex);

                    //save defined sequence
                    foreach (UltraGridRow row in gridLines.Rows) {
                        // Each grid row is bound to a DataRowView, whose underlying DataRow is
                        // located by position in PurchLine_TMP.
                        DataRowView view = (row.ListObject as DataRowView);
                        DataRow dataRow = view.Row as DataRow;
                        int index = _dsLines.Tables["PurchLine_TMP"].Rows.IndexOf(dataRow);
                        // LinieNr is set to the zero-based grid index, so a row moved to the top
                        // gets 0.
                        _dsLines.Tables["PurchLine_TMP"].Rows[index]["LinieNr"] = row.Index;
                        // Writes the row at that position through DoUpdate, passing "Id" as its
                        // last argument.
                        int x = ToolLib.DbFunctionsAll.DoUpdate(_dsLines.Tables["PurchLine_TMP"], index, 1, true, "Id");
                    }
                    // Accepting changes clears the row states after the writes, so the renumbering
                    // is not left pending in the table.
                    _dsLines.Tables["PurchLine_TMP"].AcceptChanges();
                    this.gridLines.Refresh();
                }
            }

        }
        #endregion

        /// <summary>
        /// Runs before the row edit template opens: it makes the bound columns editable and
        /// configures the template's controls for the active row.
        /// </summary>
        private void gridLines_BeforeRowEditTemplateDisplayed(object sender, BeforeRowEditTemplateDisplayedEventArgs e) {
            // Errors such as a missing column or a null ActiveRow are swallowed by the empty
            // catch, so the template still opens.
            try {
                this.gridLines.DisplayLayout.Bands[0].Columns["LeveringsDato"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["art_id"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["LinieType"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["VareNr"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["Betegnelse"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["Antal"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["Pris"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["RabatPct"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["Employee_id"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["list_price"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["ItemPrics"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["Proj_hvd_id"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["arbj_proj_type"].CellActivation = Activation.AllowEdit;
                this.gridLines.DisplayLayout.Bands[0].Columns["sales_price"].CellActivation = Activation.AllowEdit;
                int projId = 0;

                // A null, empty or non-numeric Proj_hvd_id yields 0, which skips the budget lookup
                // below.
                int.TryParse(Convert.ToString(gridLines.ActiveRow.Cells["Proj_hvd_id"].Value), out projId);

                // Clears the selection and switches row selection off while the template is in
                // use; this handler does not switch it back on.
                gridLines.Selected.Rows.Clear();
                gridLines.Refresh();

                gridLines.DisplayLayout.Override.SelectTypeRow = SelectType.None;

                // For a line tied to a project, cbart_id is rebound to that project's budget
                // table, showing "text" and storing "id"; lookup errors are shown through
                // ShowError.
                if (!(projId == 0)) {
                    try {
                        DataTable dt;
                        dt = Landaro.DAL.DBProjbilagFunc.Get_ProjBudget_ByHvdId(projId);
                        this.cbart_id.DataSource = dt;
                        this.cbart_id.DisplayMember = "text";
                        this.cbart_id.ValueMember = "id";
                    }
                    catch (Exception ex) { ShowError(true, ex.Message); }
                }

                // The item-number editor is re-enabled on every display because text lines disable
                // it further down.
                tbVareNrEdit.TabStop = true;
                tbVareNrEdit.Enabled = true;
                ////enabled/disabled description field
                tbBetegnelse_line.TabStop = Landaro.Parameters.creditor_settings.description_field_tab;
                ////enabled/disabled quantity field
                tbAntal_line.TabStop = Landaro.Parameters.creditor_settings.quantity_field_tab;
                ////enabled/disabled dimensions field
                cbLokation.TabStop = Landaro.Parameters.creditor_settings.location_field_tab;
                cbDimension.TabStop = Landaro.Parameters.creditor_settings.dimensions_field_tab;
                ////enabled/disabled price field
                tbPris_line.TabStop = Landaro.Parameters.creditor_settings.price_field_tab;
                ////enabled/disabled discount field
                tbRabatPct_line.TabStop = Landaro.Parameters.creditor_settings.discount_field_tab;
                ////enabled/disabled external type field
                cb_arbj_proj_type_line.TabStop = Landaro.Parameters.creditor_settings.external_type_field_tab;
                ////enabled/disabled external no field
                cbProj_hvd_id.TabStop = Landaro.Parameters.creditor_settings.external_no_field_tab;
                ////enabled/disabled external art field
                cbart_id.TabStop = Landaro.Parameters.creditor_settings.external_art_field_tab;
                ////enabled/disabled sales price field
                tb_sales_price_line.TabStop = Landaro.Parameters.creditor_settings.sales_price_field_tab;
                ////enabled/disabled employee ini field
                cbMedarIni_line.TabStop = Landaro.Parameters.creditor_settings.employee_ini_tab;
                ////enabled/disabled list price field
                tblistprice_line.TabStop = Landaro.Parameters.creditor_settings.list_price_tab;
                ////enabled/disabled unit field
                tbEnhed_line.TabStop = Landaro.Parameters.creditor_settings.line_column_unit_tab;

                // These four controls are re-enabled first, so settings from an earlier text line
                // do not carry over to a normal line.
                cbLokation.Enabled = true;
                tbAntal_line.Enabled = true;
                tbPris_line.Enabled = true;
                tbRabatPct_line.Enabled = true;

                // The comparison is case-insensitive, so "Text" and "TEXT" both match. Text lines
                // lose item number, location, quantity, price and discount, while cbDimension only
                // loses its tab stop and stays enabled.
                if (gridLines.ActiveRow.Cells["LinieType"].Text.ToLower() == "text") {
                    tbVareNrEdit.TabStop = false;
                    tbVareNrEdit.Enabled = false;
                    cbLokation.TabStop = false;
                    cbLokation.Enabled = false;
                    cbDimension.TabStop = false;
                    tbAntal_line.TabStop = false;
                    tbAntal_line.Enabled = false;
                    tbPris_line.TabStop = false;
                    tbPris_line.Enabled = false;
                    tbRabatPct_line.TabStop = false;
                    tbRabatPct_line.Enabled = false;
                }
            }
            catch (Exception) { }
        }
        #endregion Common code
    }
}
