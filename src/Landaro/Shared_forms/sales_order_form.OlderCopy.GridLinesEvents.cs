/*
 * Handles user input on the sales order lines grid, plus the VAT code box and the change-debtor
 * button of the same form. Key, click and double-click handlers decide when to add a line with
 * InsertNewLine, when to drop the temporary line with RemoveTmpLine, which context-menu items to
 * show, and how to complete a partly typed delivery date. Drag and drop reorders lines, saves the
 * new line numbers through one database connection, and rebinds the grid from a fresh query. The
 * shared flag below_lines_clicked ties the double-click handlers together: a first double-click on
 * empty grid area sets it, and the next one inserts a line. Control_N, called from key preview,
 * opens a long-text dialog for description or note cells.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinScrollBar;
using Infragistics.Win.UltraWinToolTip;
using ToolLib;

#endregion

namespace Landaro.Shared_forms
{
    public partial class sales_order_form
    {
        #region  --------------  GridLines_Events  ---------------

        #region  --------------  GridLines: KeyPress  ---------------

        /// <summary>
        /// Completes a delivery date when Enter is pressed. It only acts when the active cell is
        /// LeveringsDato and validate_cell_if_changed(true) accepts the change.
        /// </summary>
        private void GridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return) && GridLines.ActiveCell != null)
                {
                    if (GridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        if (validate_cell_if_changed(true))
                        {
                            string _tekst = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime _changed;
                            // When the text does not parse, the input mask's underscores are
                            // filled with today's values. The year is replaced first, then the
                            // month, then the day. Example: "__-__-____" becomes "__-__-YYYY",
                            // then "__-M-YYYY", then "D-M-YYYY". Replacing "__-" first would also
                            // hit the month part. Month and day are inserted without zero padding.
                            if (!DateTime.TryParse(_tekst, out _changed))
                            {
                                _tekst = _tekst.Replace("-____", "-" + DateTime.Today.Year);
                                _tekst = _tekst.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                _tekst = _tekst.Replace("__-", DateTime.Today.Day + "-");
                                DateTime.TryParse(_tekst, out _changed);
                            }

                            // The text is parsed again and written to the cell only if it is
                            // valid. Otherwise the cell keeps the text as typed.
                            if (DateTime.TryParse(_tekst, out _changed))
                                GridLines.ActiveRow.Cells["LeveringsDato"].Value = _changed;
                        }
                    }
                }
            }
            catch (Exception _exception_msg)
            {
                // The error is logged with the current time as an extra argument, with slashes and
                // spaces turned into underscores and colons removed. The exception is not
                // rethrown, so the key press carries on.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                    "sales_order_form.cs GridLines_KeyPress(#FULL)", _exception_msg, "");
            }
        }
        #endregion

        #region  --------------  GridLines: BeforeRowUpdate  ---------------

        /// <summary>
        /// Validates the changed cell (flag false, unlike the Enter path) just before the grid
        /// commits the row. The result is kept in _cell_is_ok, and a failed check removes the
        /// temporary line. The row update itself is not cancelled here.
        /// </summary>
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            _cell_is_ok = false;
            _cell_is_ok = validate_cell_if_changed(false);
            if (_cell_is_ok == false)
            {
                this.RemoveTmpLine(true);
            }
        }

        #endregion


        #region  --------------  GridLines: DoubleClick_linien  ---------------

        private void GridLines_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Double-clicks on a cell, header or row clear below_lines_clicked, so a double-click on
        /// grid content is never counted toward inserting a line in GridLines_MouseDoubleClick.
        /// </summary>
        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }

        /// <summary>
        /// On an empty grid, a row double-click creates the first line and puts it into edit mode.
        /// When rows exist, it only resets the flag.
        /// </summary>
        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;

            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                // SendKeys queues an Enter keystroke for the focused control. It is processed
                // after this handler returns and starts editing in the new line.
                SendKeys.Send("{ENTER}");
            }
        }


        /// <summary>
        /// Shows a shortcut tooltip while the pointer is over a DeleteButton cell. GetAncestor
        /// finds the cell that contains the hovered element, so any sub-element of the cell counts.
        /// </summary>
        private void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // The tooltip is hidden first, so moving from the delete cell straight into another
            // element clears it.
            ToolTipManager.HideToolTip();
            if (e.Element.GetAncestor(typeof (CellUIElement)) != null)
            {
                currentCell = (CellUIElement) e.Element.GetAncestor(typeof (CellUIElement));
                if (currentCell != null &&
                    currentCell.Column.Key == "DeleteButton")
                {
                    infoRow = new UltraToolTipInfo
                        (
                        "Slet linje: Ctrl+del"
                        , ToolTipImage.Warning
                        , "Genvej"
                        , DefaultableBoolean.True
                        );
                    // The tooltip waits five seconds before it appears.
                    ToolTipManager.InitialDelay = 5000;

                    ToolTipManager.SetUltraToolTip(GridLines, infoRow);
                    ToolTipManager.ShowToolTip(GridLines);
                }
                else
                {
                    ToolTipManager.HideToolTip();
                }
            }
            else
            {
                ToolTipManager.HideToolTip();
            }
        }

        private void GridLines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
        }
        #endregion

        #region  --------------  GridLines: MouseDoubleClick  ---------------

        /// <summary>
        /// Handles double-clicks on grid areas that the cell, header and row double-click handlers
        /// do not cover. A double-click on a scroll bar part clears the flag and returns. Any other
        /// double-click inserts a line if the flag is already set, then leaves the flag set, so
        /// each further double-click here inserts another line.
        /// </summary>
        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var grid = sender as UltraGrid;
            UIElement element = grid?.DisplayLayout.UIElement;
            UIElement _element = element?.ElementFromPoint(e.Location);

            // Compares exact runtime types, so only these four scroll bar element types match, not
            // derived ones.
            if (_element.GetType().Equals(typeof (ScrollArrowUIElement))
                || _element.GetType().Equals(typeof (ScrollTrackSubAreaUIElement))
                || _element.GetType().Equals(typeof (ScrollThumbUIElement))
                || _element.GetType().Equals(typeof (GridScrollbarIntersectionUIElement)))
            {
                below_lines_clicked = false;
                return;
            }

            if (below_lines_clicked)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
            }

            below_lines_clicked = true;
        }

        /// <summary>
        /// A single click on an empty grid behaves like a row double-click on an empty grid: it
        /// creates the first line and starts editing it.
        /// </summary>
        private void GridLines_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
        }
        #endregion


        #region  --------------  GridLines: MouseDown  ---------------

        /// <summary>
        /// Sets up the lines context menu on right-click, before it opens. A data row under the
        /// pointer shows the line commands. Any other spot, such as a header or empty area, hides
        /// every item.
        /// </summary>
        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            UIElement _element = GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            UltraGridColumn _current_column = _element.GetContext(typeof (UltraGridColumn)) as UltraGridColumn;
            var _row = _element.GetContext(typeof (UltraGridRow)) as UltraGridRow;

            if (e.Button == MouseButtons.Right)
            {
                if (_row != null && _row.IsDataRow)
                {
                    context_menu_lines.Items["insert_line_under"].Visible = true;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = true;
                    context_menu_lines.Items["delete_line"].Visible = true;
                    context_menu_lines.Items["Separator1"].Visible = true;
                    context_menu_lines.Items["Separator4"].Visible = true;
                    context_menu_lines.Items["change_location"].Visible = true;
                    context_menu_lines.Items["change_value_on_field"].Visible = true;
                    context_menu_lines.Items["Separator5"].Visible = true;
                    context_menu_lines.Items["show_batch"].Visible = true;
                    // show_serie is hidden in both branches.
                    context_menu_lines.Items["show_serie"].Visible = false;
                    // The MPS items are only made visible with a production license. Without one
                    // they keep their previous visibility, for example hidden by an earlier
                    // right-click outside a data row.
                    if (LicenseUtils.Production)
                    {
                        context_menu_lines.Items["SeparatorMPS2"].Visible = true;
                        context_menu_lines.Items["show_mps_category"].Visible = true;
                        context_menu_lines.Items["show_mps_partlist"].Visible = true;
                    }

                    // Selecting the row and activating it (unless it is disabled) makes
                    // GridLines.ActiveRow, read just below, refer to the clicked row.
                    _row.Selected = true;
                    if (_row.Activation != Activation.Disabled)
                    {
                        _row.Activated = true;
                    }
                    int _linie_type_for_menu = 0;
                    // LinieType 1 shows the jump to product and 2 shows the jump to account. Any
                    // other value, including a non-numeric one that parses to 0, hides both jump
                    // items and their separator.
                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out _linie_type_for_menu);
                    if (_linie_type_for_menu == 1) // Vare
                    {
                        context_menu_lines.Items["Separator7"].Visible = true;
                        context_menu_lines.Items["JumpToProduct"].Visible = true;
                        context_menu_lines.Items["JumpToAccount"].Visible = false;
                    }
                    else if (_linie_type_for_menu == 2) // Konto
                    {
                        context_menu_lines.Items["Separator7"].Visible = true;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;
                        context_menu_lines.Items["JumpToAccount"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["Separator7"].Visible = false;
                        context_menu_lines.Items["JumpToProduct"].Visible = false;
                        context_menu_lines.Items["JumpToAccount"].Visible = false;
                    }
                }
                else
                {
                    context_menu_lines.Items["insert_line_under"].Visible = false;
                    context_menu_lines.Items["insert_line_at_bottom"].Visible = false;

                    context_menu_lines.Items["delete_line"].Visible = false;
                    context_menu_lines.Items["Separator1"].Visible = false;
                    context_menu_lines.Items["Separator4"].Visible = false;
                    context_menu_lines.Items["change_location"].Visible = false;
                    context_menu_lines.Items["change_value_on_field"].Visible = false;
                    context_menu_lines.Items["Separator5"].Visible = false;
                    context_menu_lines.Items["show_batch"].Visible = false;
                    context_menu_lines.Items["show_serie"].Visible = false;
                    context_menu_lines.Items["SeparatorMPS2"].Visible = false;
                    context_menu_lines.Items["show_mps_category"].Visible = false;
                    context_menu_lines.Items["show_mps_partlist"].Visible = false;
                    context_menu_lines.Items["Separator7"].Visible = false;
                    context_menu_lines.Items["JumpToProduct"].Visible = false;
                    context_menu_lines.Items["JumpToAccount"].Visible = false;
                }
            }
        }
        #endregion

        #region  --------------  GridLines: Enter, Leave  ---------------

        /// <summary>
        /// Leaving the grid drops the temporary line (argument false) and closes the line remark
        /// popup.
        /// </summary>
        private void GridLines_Leave(object sender, EventArgs e)
        {
            RemoveTmpLine(false);
            RemoveLineRemarkPopup();
        }

        private void GridLines_Enter(object sender, EventArgs e)
        {
        }
        #endregion

        #region  --------------  GridLines: DragDrop  ---------------

        /// <summary>
        /// Starts a move drag with the grid's selected-rows collection as data. GridLines_DragDrop
        /// reads it back by the SelectedRowsCollection type.
        /// </summary>
        private void GridLines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            GridLines.DoDragDrop(GridLines.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// Auto-scrolls while dragging: within 20 pixels of the top or bottom edge, each DragOver
        /// event scrolls one line, so holding the pointer there keeps scrolling.
        /// </summary>
        private void GridLines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            var grid = sender as UltraGrid;
            Point _point = grid.PointToClient(new Point(e.X, e.Y));

            if (_point.Y < 20)
            {
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            }
            else if (_point.Y > grid.Height - 20)
            {
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }

        /// <summary>
        /// Drops dragged rows onto the row under the pointer, renumbers and saves every line, then
        /// reloads the lines and reselects the active line. A drop outside any row does nothing.
        /// </summary>
        private void GridLines_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // The active line's id is read before the move because the later rebind replaces every
            // grid row. The id is then used to find that line again.
            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

            // get row to move it to:           
            UIElement uIElement = GridLines.DisplayLayout.UIElement;
            Point point = GridLines.PointToClient(new Point(e.X, e.Y));
            UIElement _uIElement = uIElement.ElementFromPoint(point);
            var gridRow = _uIElement.GetContext(typeof (UltraGridRow), true) as UltraGridRow;
            int _row_no;

            if (gridRow != null)
            {
                using (var _db_conn_move_line = new db_conn(Name))
                {
                    _row_no = gridRow.Index;
                    // Each dragged row is moved to the same target index in selection order.
                    // RowMoved records that a move happened, for the rest of the form to use.
                    var _moved = ((SelectedRowsCollection) e.Data.GetData(typeof (SelectedRowsCollection))).Cast<UltraGridRow>().ToList();
                    foreach (UltraGridRow _row in _moved)
                    {
                        RowMoved = true;
                        // move selected row(s):
                        GridLines.Rows.Move(_row, _row_no);
                    }
                    // The lines are renumbered and the grid rebound once, after all rows are moved.
                    if (_moved.Count > 0)
                    {
                        foreach (UltraGridRow _r in GridLines.Rows)
                        {
                            // Finds the grid row's bound DataRow in the lines table to get its
                            // table index. LinieNr then receives the row's zero-based position in
                            // the grid, and that one row is saved.
                            DataRow _currRow = (_r.ListObject as DataRowView).Row;
                            int _rownumber = _ds_lines.Tables[_line_table_name].Rows.IndexOf(_currRow);
                            _ds_lines.Tables[_line_table_name].Rows[_rownumber]["LinieNr"] = _r.Index;
                            DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _rownumber, 1, true, "Id", _db_conn_move_line.cn);
                        }
                        // AcceptChanges leaves no pending changes in the table after every row has
                        // been written.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        // Builds a new DataSet and BindingSource and detaches the grid before
                        // loading the lines for the current head id. Nothing stays bound to the
                        // discarded objects.
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        GridLines.DataSource = null;
                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, _db_conn_move_line.da);
                        // A head id of 0 means the document is not stored yet, so the loaded rows
                        // are cleared and the grid shows no lines.
                        if (_head_list[0].id == 0)
                        {
                            _dt_lines.Rows.Clear();
                        }
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();

                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        GridLines.SetDataBinding(_bs_lines, "");

                        // Ids are compared as strings. A found line is activated, selected and
                        // scrolled to the middle only if it is not filtered out. If the line is
                        // not found, the last row is activated instead.
                        UltraGridRow _row_to_select = GridLines.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());
                        if (_row_to_select != null)
                        {
                            if (_row_to_select.IsFilteredOut == false)
                            {
                                _row_to_select.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);
                            }
                        }
                        else if (GridLines.Rows.Count > 0)
                        {
                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A click in the already active row opens the remark popup for the current line
        /// (_line_list[0]). A click in another row only sets LineCellClicked.
        /// </summary>
        private void GridLines_ClickCell(object sender, ClickCellEventArgs e)
        {
            if (e.Cell.Row.Activated)
            {
                ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, true);
            }
            else
            {
                LineCellClicked = true;
            }
            // The temporary line is removed when the current line has an id, or when the clicked
            // row is inactive and not the last one. Example: with 5 rows, clicking index 3
            // qualifies (3 + 1 < 5) but index 4 does not.
            if ((_line_list[0].id != 0) || (e.Cell.Row.Activated == false && e.Cell.Row.Index + 1 < GridLines.Rows.Count))
            {
                RemoveTmpLine(true);
            }
        }

        /// <summary>
        /// Activates and selects the button's row first, so that DeleteKey_Pressed and
        /// remark_dialog_popup act on that row. Rows with a negative index are ignored. The remark
        /// popup is closed after either button.
        /// </summary>
        private void GridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                GridLines.Rows[e.Cell.Row.Index].Activate();
                GridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                {
                    DeleteKey_Pressed(true, null);
                }
                else if (e.Cell.Column.Key == "RemarkButton")
                {
                    remark_dialog_popup();
                }
                RemoveLineRemarkPopup();
            }
        }
        #endregion

        private void GridLines_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Keeps the grid from raising its own error for an invalid value and holds the cell in
            // edit mode, so the user can correct it.
            e.RaiseErrorEvent = false; // To suppress every error.
            e.StayInEditMode = true;
        }

        #endregion


        #region  --------------  Control+N Pressed, Metoden kaldes i Preview  ---------------

        /// <summary>
        /// Ctrl+N on a Betegnelse or note cell (case-insensitive) opens a long-text dialog. The
        /// text and the dialog result come back through the return value and the ref argument.
        /// </summary>
        private void Control_N(KeyEventArgs e)
        {
            if (_current_cell != null &&
                (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note"))
            {
                if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                {
                    // Suppressing the key press keeps Ctrl+N from reaching the grid.
                    e.SuppressKeyPress = true; // holder Ctrl+N un-file ny dialog på ultraGrid
                    var _fput = DialogResult.None;
                    // The returned text is compared with the current line in _line_list[0] and
                    // written only if it differs. This happens before the dialog result is
                    // checked, so it applies after OK or Cancel alike.
                    string _longtext = longtext_dialog_popup(_current_cell.Column.Key, ref _fput);
                    if (_current_cell.Column.Key.ToLower() == "betegnelse")
                    {
                        if (_longtext != _line_list[0].Betegnelse)
                        {
                            GridLines.ActiveRow.Cells["Betegnelse"].Value = _longtext;
                        }
                    }
                    else if (_current_cell.Column.Key.ToLower() == "note")
                    {
                        if (_longtext != _line_list[0].note)
                        {
                            GridLines.ActiveRow.Cells["note"].Value = _longtext;
                        }
                    }
                    if (_fput == DialogResult.Cancel)
                    {
                        // Cancel on an unsaved line (id 0) sets the line type to item (1) and
                        // moves to that cell.
                        if (_line_list[0].id == 0)
                        {
                            GridLines.ActiveRow.Cells["LinieType"].Value = 1; //Vare if cmd_fput
                            GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"]);
                        }
                    }
                    else if (_fput == DialogResult.OK)
                    {
                        // After OK, item and account lines tab to the next cell. Text lines move
                        // down a row instead and keep the same column.
                        if (_FakturaLineTypes_now == SalesLineTypes.Vare || _FakturaLineTypes_now == SalesLineTypes.Konto)
                        {
                            GridFunction.select_next_cell_by_tab(GridLines, e);
                        }
                        else if (_FakturaLineTypes_now == SalesLineTypes.Tekst)
                        {
                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                            {
                                // On the last visible row, pending edits are committed before
                                // InsertNewLine adds a row to move into.
                                GridLines.UpdateData();

                                InsertNewLine();
                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                            }
                            GridFunction.select_next_row(GridLines, e);
                            GridFunction.active_row_select_cell(GridLines, e, _current_cell.Column.Key.ToLower());
                        }
                    }
                }
            }
        }
        #endregion

        #region  --------------  cb_vat_code  ---------------

        /// <summary>
        /// Copies the selected VAT code into the head list and redraws the head. A null or
        /// non-numeric value is stored as 0, and nothing happens while the head list is empty.
        /// </summary>
        private void cb_vat_code_ValueChanged(object sender, EventArgs e)
        {
            if (_head_list.Count > 0)
            {
                int _tax_code = 0;
                if (cb_vat_code.Value != null)
                {
                    int.TryParse(cb_vat_code.Value.ToString(), out _tax_code);
                }
                _head_list[0].tax_code = _tax_code;
                Head.Refresh();
            }
        }
        #endregion

        #region  --------------  change debitor  ---------------

        /// <summary>
        /// Changes the debtor of the current document through the ChangeDebitor dialog. This is
        /// refused with a message when _debitor_no is set.
        /// </summary>
        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            if (_debitor_no == string.Empty)
            {
                int _salesinvoice_no = 0;
                // The document number comes from the number text box and the id from the head row
                // at the binding position. Either one falls back to 0 if it is not numeric.
                int.TryParse(tbBilagsNr.Text, out _salesinvoice_no);

                int _sales_invoice_id = 0;
                int.TryParse(_ds_head.Tables[_head_table_name].Rows[_bs_head.Position]["Id"].ToString(), out _sales_invoice_id);

                var _change_debitor = new Functions.ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, _salesinvoice_no, _sales_invoice_id,
                    tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, GridLines.Rows.Count, "SaleOrderNew");

                _change_debitor.Text = "Skift Debitor";
                // upd_lines is switched off before the dialog is shown.
                _change_debitor.upd_lines = false;
                if (_change_debitor.ShowDialog() == DialogResult.OK)
                {
                    
                    using (var _db_conn = new db_conn(Name))
                    {
                        // With exactly one order selected in GridOrders, the head is recalculated,
                        // the list refreshed, the order reselected by id, the document reloaded
                        // and a confirmation alert shown. In any other case only the order details
                        // and the main list are reloaded.
                        if ((GridOrders.ActiveRow != null) && (GridOrders.Selected.Rows.Count == 1))
                        {
                            var netto_amount = 0.00m;
                            var total_including_vat_amount = 0.00m;
                            string _debitor_group = "";
                            string _reference = "";
                            string _our_ref = "";
                            string _invoice_adress1 = "";
                            string _invoice_adress2 = "";
                            string _invoice_address3 = "";
                            decimal _faknr;
                            // The bottom discount percentage is passed to the head recalculation,
                            // as 0 if the text is not a number.
                            if (decimal.TryParse(tbBundRabatPct.Text, out _faknr) == false)
                                _faknr = 0;
                            // The amounts, group, references and addresses returned here are not
                            // used further in this method.
                            Functions.sales_tools.Upd_head_data(false, false, out netto_amount, out total_including_vat_amount, _bs_head, ref _ds_head, _ds_lines,
                                _faknr, out _debitor_group, out _reference, out _our_ref,
                                out _invoice_adress1, out _invoice_adress2, out _invoice_address3);
                            ToolClick_refresh();
                            GridFunction.select_row_from_id(GridOrders, _sales_invoice_id);
                            IndlaesBilag(_db_conn); // Den følgende metode overskriver _ds_head. refresh eller update _line_list virker i denne sammenhæng
                            MessageBoxLandaro_popup.Show(DesktopAlert_header, "Faktura skift debitor",
                                "Debitor er blevet ændret til: " + _change_debitor.new_debitor, "Bilagsnr. " + _salesinvoice_no,
                                "fak" + _salesinvoice_no, new System.Drawing.Size(300, 200));
                        }
                        else
                        {
                            OrderDetailData(_db_conn.da);
                            MainListData(false, -1);
                        }
                    }
                }
                // The dialog is disposed after it closes, whether it returned OK or not.
                _change_debitor.Dispose();
            }
            else
            {
                LandaroMessageBox.Show("Faktura/Ordre kan ikke ændre debitor, når der kaldes fra debitorkartotek",
                        "Information!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
            }
        }
        #endregion
    }
}
