/*
 * Handles events of the GridLines UltraGrid on the sales order form, along with a VAT code change,
 * a debitor change button and a helper that appends one line row. Pressing Enter in the
 * LeveringsDato cell fills blank parts of a masked date from today's date. Clicks on an empty
 * grid, and repeated double-clicks, call InsertNewLine and enter edit mode; the
 * below_lines_clicked field carries state between MouseDoubleClick and the DoubleClickCell,
 * DoubleClickHeader and DoubleClickRow handlers. Dragging selected rows moves them, writes each
 * row's index to LinieNr, saves every row, then rebinds the grid from a freshly loaded table and
 * reactivates the dragged line. The last method builds a DataRow from the active sales order list
 * row and an account lookup, computes totals and VAT, and saves it through _bs_lines.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolTip;
using Landaro.DAL;
using System.Data;
using ToolLib;
using DAL;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.Enities;
using Landaro.Salg.IntenAssign;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Acts only on Return while the active cell is LeveringsDato, and only after
        /// validate_cell_if_changed(true) succeeds; the cell text is then reparsed so that a partly
        /// blank mask still yields a full date.
        /// </summary>
        private void GridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (GridLines.ActiveCell != null)
                    {
                        if (GridLines.ActiveCell.Column.Key == "LeveringsDato")
                        {
                            if (validate_cell_if_changed(true))
                            {
                                string str_tmp = GridLines.ActiveRow.Cells["LeveringsDato"].Text;

                                DateTime date_tmp;
                                // When the text does not parse, the blank mask segments are filled
                                // from today's date. The year goes first and the day goes last,
                                // because "__-" also matches the month's blanks: "12-__-____"
                                // becomes "12-__-" plus the year, then "12-" plus the month, "-"
                                // and the year. Running the day step first would turn the month's
                                // underscores into the day.
                                if (!DateTime.TryParse(str_tmp, out date_tmp))
                                {
                                    str_tmp = str_tmp.Replace("-____", "-" + DateTime.Today.Year);
                                    str_tmp = str_tmp.Replace("-__-", "-" + DateTime.Today.Month + "-");
                                    str_tmp = str_tmp.Replace("__-", DateTime.Today.Day + "-");

                                    // The result of this call is not used; the check below parses
                                    // str_tmp again for both the filled and the unfilled text.
                                    DateTime.TryParse(str_tmp, out date_tmp);
                                }
                                // The cell value is replaced only when the final text parses.
                                // Otherwise the typed text is left as it is.
                                if (DateTime.TryParse(str_tmp, out date_tmp))
                                    GridLines.ActiveRow.Cells["LeveringsDato"].Value = date_tmp;
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception is logged through Error_log_email under a timestamp with '/',
                // spaces and ':' replaced or stripped, and it is not rethrown, so the key press
                // carries on normally.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"sales_order_form.cs GridLines_KeyPress(#FULL)", ex, "");
            }
        }
        /// <summary>
        /// Runs validation on every row commit and keeps the outcome in _cell_is_ok for other
        /// handlers. A failed validation calls RemoveTmpLine(true).
        /// </summary>
        private void GridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            _cell_is_ok = false;
            _cell_is_ok = validate_cell_if_changed(false);
            if (!_cell_is_ok)
            {
                RemoveTmpLine(true);
            }
        }
        private void GridLines_DoubleClick(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Clears the flag that GridLines_MouseDoubleClick checks before inserting a line, so a
        /// double-click on a cell does not count toward an insert.
        /// </summary>
        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            below_lines_clicked = false;
        }
        /// <summary>
        /// Clears the same insert flag for double-clicks on a column header.
        /// </summary>
        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }
        /// <summary>
        /// Also clears the insert flag. When the grid has no rows, it creates the first line,
        /// enters edit mode and then simulates a Return keystroke.
        /// </summary>
        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
                // SendKeys posts Return to whichever control has focus, as if the user pressed it
                // in the newly edited cell.
                SendKeys.Send("{ENTER}");
            }
        }
        /// <summary>
        /// Shows a shortcut tooltip only while the pointer is inside a cell of the DeleteButton
        /// column. Any other element, or no cell ancestor, hides the tooltip.
        /// </summary>
        private void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
            if (e.Element.GetAncestor(typeof(Infragistics.Win.UltraWinGrid.CellUIElement)) != null)
            {
                // The resolved cell is kept in the currentCell field, so it still refers to the
                // last hovered cell after the pointer moves on.
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(Infragistics.Win.UltraWinGrid.CellUIElement));
                if (currentCell != null)
                {
                    if (currentCell.Column.Key == "DeleteButton")
                    {
                        infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", ToolTipImage.Info, "Genvej", DefaultableBoolean.True);
                        // Sets a 5000 ms delay before the tooltip appears.
                        ToolTipManager.InitialDelay = 5000;
                        ToolTipManager.SetUltraToolTip(GridLines, infoRow);
                        ToolTipManager.ShowToolTip(GridLines);

                    }
                    else
                        ToolTipManager.HideToolTip();
                }
                else
                    ToolTipManager.HideToolTip();
            }
            else
                ToolTipManager.HideToolTip();
        }
        private void GridLines_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            ToolTipManager.HideToolTip();
        }
        /// <summary>
        /// Inserts a line on every second qualifying double-click. The first double-click sets
        /// below_lines_clicked, and the next one finds it already set and calls InsertNewLine.
        /// Double-clicks on scrollbar arrows, tracks, thumbs or the scrollbar intersection reset
        /// the flag instead. The cell, header and row double-click handlers also reset it.
        /// </summary>
        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            UltraGrid grid = sender as UltraGrid;
            // The element is null when the sender is not an UltraGrid.
            Infragistics.Win.UIElement element = (grid != null) ? grid.DisplayLayout.UIElement.ElementFromPoint(e.Location) : null;
            if (element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement)) || element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)) || element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement)) || element.GetType().Equals(typeof(Infragistics.Win.UltraWinGrid.GridScrollbarIntersectionUIElement)))
            {
                below_lines_clicked = false;
            }
            else
            {
                if (below_lines_clicked)
                {
                    InsertNewLine();
                    GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
                }
                // The flag is set after the check, so it arms the next double-click rather than
                // this one.
                below_lines_clicked = true;
            }
        }
        /// <summary>
        /// A single click on an empty grid starts the first line in the same way as
        /// GridLines_DoubleClickRow.
        /// </summary>
        private void GridLines_MouseClick(object sender, MouseEventArgs e)
        {
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
                SendKeys.Send("{ENTER}");
            }
        }
        /// <summary>
        /// Finds the column and row under the pointer through GetContext. On a right click, it sets
        /// which context menu items are visible: line actions for a data row, and all of them
        /// hidden for anywhere else.
        /// </summary>
        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            UltraGridRow row;
            UltraGridColumn col;
            var uie = GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            col = uie.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            row = uie.GetContext(typeof(UltraGridRow)) as UltraGridRow;
            if (e.Button == MouseButtons.Right)
            {
                if (row != null && row.IsDataRow)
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
                    // show_serie stays hidden in both branches.
                    context_menu_lines.Items["show_serie"].Visible = false;

                    // The production items are shown only under this license. Without it, the
                    // data-row branch leaves them with whatever visibility they already had, which
                    // the non-row branch sets to hidden.
                    if (LicenseUtils.ModProduktion_2)
                    {
                        context_menu_lines.Items["SeparatorMPS2"].Visible = true;
                        context_menu_lines.Items["show_mps_category"].Visible = true;
                        context_menu_lines.Items["show_mps_partlist"].Visible = true;
                    }
                    row.Selected = true;
                    // Rows with Activation.NoEdit are selected but not activated, so they cannot
                    // become the active editing row.
                    if (row.Activation != Activation.NoEdit)
                        row.Activated = true;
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
                }
            }
        }
        /// <summary>
        /// Leaving the grid calls RemoveTmpLine(false) and closes the line remark popup.
        /// </summary>
        private void GridLines_Leave(object sender, System.EventArgs e)
        {
            RemoveTmpLine(false);
            RemoveLineRemarkPopup();
        }
        private void GridLines_Enter(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Starts a move drag with the grid's SelectedRowsCollection as the payload.
        /// GridLines_DragDrop reads it back by that exact type.
        /// </summary>
        private void GridLines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.GridLines.DoDragDrop(this.GridLines.Selected.Rows, DragDropEffects.Move);
        }
        /// <summary>
        /// Always reports Move. While the pointer is within 20 pixels of the top or bottom edge,
        /// each DragOver event scrolls the grid by one line.
        /// </summary>
        private void GridLines_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;
            UltraGrid grid = sender as UltraGrid;
            Point p = grid.PointToClient(new Point(e.X, e.Y));
            if (p.Y < 20) // 20 pixels from the edge
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (p.Y > grid.Height - 20)
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }
        /// <summary>
        /// Moves the dragged rows to the row under the drop point and renumbers all lines. Nothing
        /// happens when the drop is outside any row.
        /// </summary>
        private void GridLines_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            int _line_id = 0;
            // The active row's id is taken before the move, so the same line can be found again
            // after the grid is rebound.
            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
            var element = GridLines.DisplayLayout.UIElement.ElementFromPoint(GridLines.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow target = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            int keyIndex = 0;
            if (target != null)
            {
                Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name);
                try
                {
                    keyIndex = target.Index;
                    var selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                    // The selection is copied with ToList before rows are moved, so moving does
                    // not disturb the enumeration.
                    foreach (UltraGridRow row in selectedRows.Cast<UltraGridRow>().ToList())
                    {
                        RowMoved = true;
                        // Each selected row goes to the target index. For example, dropping the
                        // row at index 4 onto index 1 shifts the former rows 1 to 3 down to 2 to
                        // 4.
                        GridLines.Rows.Move(row, keyIndex);
                        //dataTable hae all records and loop throug all rows, and set LinieNr = row index
                        foreach (UltraGridRow r in GridLines.Rows)
                        {
                            // The grid row is mapped back to its DataRow through the DataRowView
                            // in ListObject. IndexOf gives its position in the table, which the
                            // update call needs.
                            DataRow dr = ((DataRowView)r.ListObject).Row;
                            int dr_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                            _ds_lines.Tables[_line_table_name].Rows[dr_index]["LinieNr"] = r.Index;
                            int update_result_1 = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], dr_index, 1, true, "Id", db_conn.cn);
                        }
                        // AcceptChanges runs once per moved row, after all rows have been saved.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                    }
                        // Rebinds the grid from scratch: it detaches the data source, reloads the
                        // lines for _head_list[0].id into a new DataSet and BindingSource, and
                        // attaches them again. When the head id is 0, the loaded rows are cleared,
                        // so the grid shows no lines.
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        GridLines.DataSource = null;
                        _dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, db_conn.da);
                        if (_head_list[0].id == 0) { _dt_lines.Rows.Clear(); }
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();
                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;
                        GridLines.SetDataBinding(_bs_lines, "");

                        // Looks up the earlier active line by id. If it is found but filtered out,
                        // no row is activated; if it is not found, the last row becomes active.
                        UltraGridRow _row_line = GridLines.Rows.Where(r => r.Cells["id"].Value.ToString() == _line_id.ToString()).FirstOrDefault();
                        if (_row_line != null)
                        {
                            if (!_row_line.IsFilteredOut)
                            {
                                _row_line.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);
                            }
                        }
                        else
                        {
                            if (GridLines.Rows.Count > 0)
                            {
                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                            }
                        }
                }
                finally
                {
                    // The connection is disposed even when saving or reloading throws.
                    if (db_conn != null) db_conn.Dispose();
                }
            }
        }
        /// <summary>
        /// A click on the already active row shows the remark popup for the first entry of
        /// _line_list. A click on any other row sets LineCellClicked instead.
        /// </summary>
        private void GridLines_ClickCell(object sender, Infragistics.Win.UltraWinGrid.ClickCellEventArgs e)
        {
            if (e.Cell.Row.Activated)
                ShowLineRemarkPopup(_line_list[0].VareNr, _line_list[0].Betegnelse, _line_list[0].remark, true);
            else
                LineCellClicked = true;
            // RemoveTmpLine(true) runs when _line_list[0] has a non-zero id, or when the clicked
            // row is inactive and not the last row. With 5 rows, a click on inactive index 3 gives
            // 4 < 5 and removes; index 4 gives 5 < 5, which is false.
            if ((_line_list[0].id != 0) || (!e.Cell.Row.Activated && (e.Cell.Row.Index + 1) < GridLines.Rows.Count))
            {
                RemoveTmpLine(true);
            }
        }
        /// <summary>
        /// Rows with a negative index are ignored. The clicked row is activated and selected before
        /// dispatching, so the delete and remark actions see it as the active row.
        /// </summary>
        private void GridLines_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                GridLines.Rows[e.Cell.Row.Index].Activate();
                GridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed(true, null);
                else if (e.Cell.Column.Key == "RemarkButton")
                    remark_dialog_popup();
                // The remark popup is closed after either button, and also after a click on any
                // other button column.
                RemoveLineRemarkPopup();
            }
        }
        /// <summary>
        /// Suppresses the grid's own data error message and keeps the cell in edit mode so the user
        /// can correct the value.
        /// </summary>
        private void GridLines_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            e.RaiseErrorEvent = false;
            e.StayInEditMode = true;
        }

        /// <summary>
        /// A null or non-numeric VAT code value is stored as 0 in _head_list[0].tax_code, and the
        /// Head control is then refreshed.
        /// </summary>
        private void cb_vat_code_ValueChanged(object sender, EventArgs e)
        {
            int _tax_code = 0;
            if (cb_vat_code.Value != null) int.TryParse(cb_vat_code.Value.ToString(), out _tax_code);
            _head_list[0].tax_code = _tax_code;
            Head.Refresh();
        }

        private void btn_change_debitor_Click(object sender, EventArgs e)
        {
            // A debitor can be changed only when _debitor_no is empty. Otherwise the user gets an
            // information message and no dialog opens.
            if (_debitor_no == string.Empty)
            {
                int faktura_bilagsnr = 0;
                int.TryParse(tbBilagsNr.Text, out faktura_bilagsnr);
                int s_id = 0;
                // s_id is the Id of the head row at the binding source's current position, or 0
                // when it does not parse. It is used again to reselect the order after the
                // refresh.
                int.TryParse(_ds_head.Tables[_head_table_name].Rows[_bs_head.Position]["Id"].ToString(), out s_id);
                Landaro.Functions.ChangeDebitor frm = new Landaro.Functions.ChangeDebitor(cbFakKundeNr.Text, tbFakNavn.Text, faktura_bilagsnr,
                    s_id, tbAlfa1.Text, "Faktura", tbValutaInvoice.Text, GridLines.Rows.Count, "SaleOrderNew");
                frm.Text = "Skift Debitor";
                // upd_lines is set to false before the dialog opens.
                frm.upd_lines = false;
                DialogResult dr = frm.ShowDialog();
                if (dr == System.Windows.Forms.DialogResult.OK)
                {
                    using (Landaro.DAL.db_conn db_conn = new Landaro.DAL.db_conn(this.Name))
                    {
                        // The header is recalculated and reloaded only when exactly one order is
                        // selected and a row is active. Otherwise both lists are simply reloaded.
                        if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                        {
                            //update
                            decimal sum_ialt = .00M;
                            decimal sum_ialt_val = .00M;
                            string lev_name = "";
                            string lev_addr1 = "";
                            string lev_addr2 = "";
                            string lev_addr3 = "";
                            string lev_addr4 = "";
                            string lev_addr5 = "";
                            decimal _cash_discount_pct;
                            _cash_discount_pct = 0;
                            // The cash discount percent comes from tbBundRabatPct and defaults to
                            // 0 when it does not parse.
                            decimal.TryParse(tbBundRabatPct.Text, out _cash_discount_pct);
                            // The totals and delivery address values returned through the out
                            // parameters are not used here; only _ds_head, which is passed by ref,
                            // carries results onward.
                            Landaro.Functions.sales_tools.Upd_head_data(false, false, out sum_ialt, out sum_ialt_val, _bs_head,
                                ref _ds_head, _ds_lines, _cash_discount_pct, out lev_name, out lev_addr1, out lev_addr2, out lev_addr3, out lev_addr4, out lev_addr5);
                            // The list is refreshed first, the order is then reselected by s_id,
                            // and IndlaesBilag loads it through the open connection.
                            ToolClick_refresh();
                            GridFunction.select_row_from_id(grid_sales_order_list, s_id);
                            IndlaesBilag(db_conn);
                            Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Faktura skift debitor", "Debitor er blevet ændret til: " + frm.new_debitor,
                                    "Bilagsnr. " + faktura_bilagsnr, "fak" + faktura_bilagsnr, new System.Drawing.Size(300, 200));
                        }
                        else
                        {
                            //refresh list
                            GetData(db_conn.da);
                            GetDataList(-1, db_conn.da);
                        }
                    }
                }
                // The dialog is disposed whatever result it returned, but not if an exception is
                // thrown before this line.
                frm.Dispose();
            }
            else
            {
                Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Faktura/Ordre kan ikke ændre debitor, når der kaldes fra debitorkartotek", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Appends one line for the given number, quantity and price to the lines table and saves
        /// it. It returns true once the save call returns; it returns false for an empty number,
        /// when the account lookup returns no rows, or on any exception.
        /// </summary>
        private bool delete_Insert_one_line_invoice_diff_line(string _vareNr, decimal _antal, decimal _priceVAL, decimal _priceRV)
        {
            bool result = false;
            // The passed _priceRV is always replaced. In a foreign currency it is _priceVAL times
            // _valuta_kurs_decimal, rounded away from zero to 2 decimals: 10.005 at 7.5 gives
            // 75.0375, which becomes 75.04. In the standard currency it equals _priceVAL.
            if (_valuta_label != GlobalVar.ActiveStdValuta)
            {
                _priceRV = Math.Round(_priceVAL * _valuta_kurs_decimal, 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                _priceRV = _priceVAL;
            }
            try
            {
                if (!string.IsNullOrEmpty(_vareNr))
                {
                    DataTable _dt_itemno = new DataTable();
                    // The first row of the account lookup supplies the VAT code text and the
                    // description.
                    _dt_itemno = Landaro.DAL.DBFinansKontiFunc.GetFinanskonto(_vareNr);
                    if (_dt_itemno.Rows.Count != 0)
                    {
                        int FakHvd_id = 0;
                        // Header values are read from the active row of grid_sales_order_list.
                        // With no active row, the access throws and the catch returns false.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["Id"].Value.ToString(), out FakHvd_id);
                        DateTime LeveringsDato = DateTime.Now;
                        int BilagsNr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                        int _line_no_type = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out _line_no_type);
                        string _deb_price_group = grid_sales_order_list.ActiveRow.Cells["DebPrisKode"].Value.ToString();
                        string _deb_no = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                        decimal _vat_pct_rate = .00M;
                        decimal.TryParse(grid_sales_order_list.ActiveRow.Cells["MomsPct"].Value.ToString(), out _vat_pct_rate);
                        int _vat_code = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["MomsKode"].Value.ToString(), out _vat_code);

                        int dg_opsid;
                        dg_opsid = -1;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out dg_opsid);

                        // The new LinieNr is one more than the last grid row's LinieNr: 7 gives 8.
                        // An empty grid gives 0, and an unparseable last value gives 1.
                        int LinieNr = 0;
                        if (GridLines.Rows.Count > 0)
                        {
                            int tmp_lbNr = 0;
                            int.TryParse(GridLines.Rows[GridLines.Rows.Count - 1].Cells["LinieNr"].Value.ToString(), out tmp_lbNr);
                            LinieNr = tmp_lbNr + 1;
                        }
                        else
                        {
                            LinieNr = 0;
                        }
                        //---- VareMomsKode - 0 = Salgsmoms, 1 = Købsmoms, 2 = 0 momssats                        
                        decimal VareMomsPct = .00M;
                        int _VareMomsKode = 0;
                        // The VAT code text is matched case-insensitively. Text containing "moms"
                        // with "(salgsmoms)" maps to 0 and with "(købsmoms)" maps to 1, both at
                        // the header rate. Any other text containing "moms" maps to 2 at 0%, and
                        // text without "moms" also maps to 2 with the percent left at 0.
                        string tmp_vatcode = _dt_itemno.Rows[0]["Momskode"].ToString();
                        if (tmp_vatcode.ToLower().Contains("moms"))
                        {
                            if (tmp_vatcode.ToLower().Contains("(salgsmoms)"))
                            {
                                _VareMomsKode = 0;
                                VareMomsPct = _vat_pct_rate;
                            }
                            else if (tmp_vatcode.ToLower().Contains("(købsmoms)"))
                            {
                                _VareMomsKode = 1;
                                VareMomsPct = _vat_pct_rate;
                            }
                            else
                            {
                                _VareMomsKode = 2;
                                VareMomsPct = .00M; //zero
                            }
                        }
                        else
                        {
                            _VareMomsKode = 2; //zero
                        }
                        int VareGruppe = 0;
                        int LagerKode = 0;
                        decimal _Varekøbspris = .00M;
                        decimal _list_price = .00M;
                        Landaro.Utilities.LagerVareTyper _varetype;
                        int _VareTypeTmp = 0;
                        _varetype = (Landaro.Utilities.LagerVareTyper)_VareTypeTmp;
                        decimal _ialt = .00M;
                        decimal _ialtRv = .00M;
                        // Computes the line totals in both currencies with a discount of 0,
                        // filling _ialt and _ialtRv by ref.
                        Landaro.Functions.GlobalFunctionsFunc.CalcTotalLine(_antal, _priceVAL, _priceRV, 0, ref _ialt, ref _ialtRv);
                        decimal moms = .00M;
                        decimal moms_rv = .00M;
                        decimal moms_antal = .00M;
                        decimal tax_adj_amount = .00M;
                        // Computes the VAT amounts from those totals. Only moms and moms_rv are
                        // stored on the row.
                        Landaro.Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(_ialt, _ialtRv, 0, 0, _VareMomsKode, VareMomsPct,
                            ref moms, ref moms_rv, ref moms_antal, ref tax_adj_amount);
                        decimal _RabatPct = .00M;
                        decimal _Avance = .00M;
                        decimal tmp_avance = .00M;
                        // Avance is the percentage markup of _priceRV over the base that
                        // cal_avance_from selects: a price of 120 on a base of 100 gives 20. A
                        // zero base leaves it at 0.
                        if (_RabatPct == 0) //calculate  _Avance
                        {
                            if ((Landaro.Parameters.sales_settings.cal_avance_from == "cost_price") && (_Varekøbspris > 0))
                            {
                                if (_Varekøbspris > 0)
                                {
                                    tmp_avance = ((_priceRV / _Varekøbspris) - 1) * 100;
                                }
                                else
                                {
                                    tmp_avance = 100.00M;
                                }
                            }
                            else if ((Landaro.Parameters.sales_settings.cal_avance_from == "list_price") && (_list_price > 0))
                            {
                                if (_list_price > 0)
                                {
                                    tmp_avance = ((_priceRV / _list_price) - 1) * 100;
                                }
                                else
                                {
                                    tmp_avance = 100.00M;
                                }
                            }
                            _Avance = tmp_avance;
                        }
                        //------ datarow
                        DataRow newRow = _ds_lines.Tables[_line_table_name].NewRow();
                        // InitRecord runs before the explicit assignments below, so each value set
                        // here replaces whatever it placed in that column.
                        ToolLib.DbFunctionsAll.InitRecord(_ds_lines.Tables[_line_table_name], newRow);
                        newRow["Company"] = GlobalVar.ActiveId;
                        newRow["BilagsType"] = _line_no_type;
                        newRow["BilagsNr"] = BilagsNr;
                        newRow["LinieNr"] = LinieNr;
                        newRow["LinieType"] = 2;
                        newRow["LeveringsDato"] = LeveringsDato;
                        newRow["VareNr"] = _vareNr;
                        newRow["Betegnelse"] = _dt_itemno.Rows[0]["Beskrivelse"].ToString();
                        newRow["VareMomsKode"] = _VareMomsKode; //-- 0/1/2
                        newRow["VareGruppe"] = VareGruppe;
                        newRow["LagerKode"] = LagerKode;
                        newRow["Varetype"] = _VareTypeTmp;
                        //-- Finanskonti                       
                        string VareSalgsFinansNr = "";
                        string VareForbrugFinansNr = "";
                        string LagerFinansNr = "";
                        newRow["VareSalgsFinansNr"] = VareSalgsFinansNr;
                        newRow["VareForbrugFinansNr"] = VareForbrugFinansNr;
                        newRow["LagerFinansNr"] = LagerFinansNr;
                        //Line detail
                        newRow["Antal"] = _antal;
                        newRow["LevAntal"] = _antal;
                        newRow["Pris"] = _priceVAL;
                        newRow["PrisRV"] = _priceRV;
                        newRow["list_price"] = _list_price;
                        newRow["VareKøbsPris"] = _Varekøbspris;
                        newRow["Avance"] = _Avance;
                        newRow["RabatPct"] = _RabatPct;
                        newRow["ialt"] = _ialt;
                        newRow["ialtRV"] = _ialtRv;
                        newRow["Moms"] = moms;
                        newRow["MomsRV"] = moms_rv;
                        newRow["MomsPct"] = VareMomsPct;
                        newRow["Enhed"] = "";
                        newRow["VægtPrEnhed"] = .00M;
                        newRow["Lokation"] = "";
                        newRow["TransaktionsArt"] = "F";
                        newRow["TransportMåde"] = "";
                        newRow["Lager"] = "";
                        newRow["BatchNr"] = 0;
                        newRow["SnBnKode"] = 0;
                        newRow["IntrastatLøbeNr"] = 0;
                        newRow["AfgiftPrEnhed"] = .00M;
                        newRow["AfgiftPrEnhedRV"] = .00M;
                        newRow["AfgiftPrLine"] = .00M;
                        newRow["AfgiftPrLineRV"] = .00M;
                        newRow["EkspNr"] = "";
                        newRow["StrTab"] = 0;
                        newRow["StrKod"] = 0;
                        newRow["HovedVareNr"] = "";
                        newRow["FakHvd_id"] = FakHvd_id;
                        newRow["came_from"] = "";
                        newRow["c_date"] = System.DateTime.Now;
                        newRow["c_by"] = GlobalVar._CurrentUserId;
                        newRow["m_date"] = System.DateTime.Now;
                        newRow["m_by"] = GlobalVar._CurrentUserId;
                        newRow["line_type_more"] = 1;
                        _ds_lines.Tables[_line_table_name].Rows.Add(newRow);
                        // The binding source is moved to the end of the table before the "save"
                        // call, which saves through _bs_lines and _ds_lines.
                        _bs_lines.Position = _ds_lines.Tables[_line_table_name].Rows.Count;
                        int insert_line = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_lines, _ds_lines, _line_table_name, 1, true, "Id");
                        // The grid is refreshed to show the new row, and result becomes true
                        // whatever the save call returned.
                        GridLines.Refresh();
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                }
            }
            catch
            {
                result = false; //return if error
            }
            return result;
        }
    }
}
