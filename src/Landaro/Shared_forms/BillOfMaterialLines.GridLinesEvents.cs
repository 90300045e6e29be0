/*
 * Handles mouse, keyboard and drag events for the order-lines grid and lays out the product
 * drop-down used on those lines. Several handlers share the below_lines_clicked flag:
 * MouseDoubleClick reads it before inserting a line, and the cell, header and row double-click
 * handlers clear it. Dragging passes the selected rows from SelectionDrag to DragDrop. DragDrop
 * writes the new line numbers to the database, reloads the lines from FAKLIN_TMP, rebinds the grid
 * and re-activates the line that was active before the drop. CbProductsOnLines_InitializeLayout
 * chooses the product layout or the financial layout from the active line's type.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class BillOfMaterialLines : Form
    {
        /// <summary>
        /// On Enter in the delivery-date cell, fills any blank day, month or year placeholders with
        /// today's values and writes the parsed date back into the cell.
        /// </summary>
        private void GridLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == Convert.ToChar(Keys.Return))
                {
                    if (GridLines.ActiveCell != null && GridLines.ActiveCell.Column.Key == "LeveringsDato")
                    {
                        // Works only on a cell that passes validate_cell_if_changed; otherwise the
                        // typed text is left as it is.
                        if (validate_cell_if_changed(true))
                        {
                            string str = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                            DateTime cur_time;
                            // Text that already parses is kept; only text that fails to parse gets
                            // its placeholders filled.
                            if (!DateTime.TryParse(str, out cur_time))
                            {
                                // The year is filled first, then the month, then the day. If the
                                // day step ran before the month step, "__-" would also match the
                                // underscores and dash inside the month slot "-__-" and put the
                                // day there.
                                str = str.Replace("-____", "-" + DateTime.Today.Year.ToString());
                                str = str.Replace("-__-", "-" + DateTime.Today.Month.ToString() + "-");
                                str = str.Replace("__-", DateTime.Today.Day.ToString() + "-");
                                DateTime.TryParse(str, out cur_time);
                            }
                            // Parsing runs again on the completed text; if it still fails, the
                            // cell value is left unchanged.
                            if (DateTime.TryParse(str, out cur_time))
                            {
                                GridLines.ActiveRow.Cells["LeveringsDato"].Value = cur_time;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged with a timestamp string that has slashes and spaces
                // turned into underscores and colons removed, so it can be used in a file name.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "BillOfMaterials.cs GridLines_KeyPress(#FULL)", ex, "");
            }
        }
        private void GridLines_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears the flag that GridLines_MouseDoubleClick checks before inserting a line, so a
        /// double-click on a cell does not count toward adding one.
        /// </summary>
        private void GridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            below_lines_clicked = false;
        }

        /// <summary>
        /// Clears the same insert flag when a column header is double-clicked.
        /// </summary>
        private void GridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            below_lines_clicked = false;
        }

        private void GridLines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            below_lines_clicked = false;
            // A new line is inserted here only when the grid has no rows, and the new line opens
            // straight into edit mode.
            if (GridLines.Rows.Count == 0)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Shows a shortcut tooltip while the pointer is over the delete-button column and hides it
        /// everywhere else.
        /// </summary>
        private void GridLines_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            // Any tooltip left over from the previous element is hidden first, so it never stays
            // up over a cell where it does not apply.
            ToolTipManager.HideToolTip();

            if (e.Element.GetAncestor(typeof(CellUIElement)) != null)
            {
                currentCell = (CellUIElement)e.Element.GetAncestor(typeof(CellUIElement));
                if (currentCell != null)
                {
                    if (currentCell.Column.Key == "DeleteButton")
                    {
                        // Create a new UltraToolTipInfo object
                        infoRow = new UltraToolTipInfo("Slet linje: Ctrl+del", ToolTipImage.Default, "Genvej", DefaultableBoolean.True);

                        // The tooltip waits 5000 ms before showing, so a pointer passing quickly
                        // over the button does not bring it up.
                        ToolTipManager.InitialDelay = 5000;
                        ToolTipManager.SetUltraToolTip(this.GridLines, infoRow);
                        ToolTipManager.ShowToolTip(this.GridLines);
                    }
                    else
                    {
                        ToolTipManager.HideToolTip();
                    }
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

        /// <summary>
        /// Inserts a new line when two double-clicks in a row reach this handler without the flag
        /// being cleared in between.
        /// </summary>
        private void GridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            var g = sender as UltraGrid;
            var ui = g?.DisplayLayout.UIElement;

            UIElement element = ui?.ElementFromPoint(e.Location);

            //if the element that was double-clicked is a ScrollArrowUIElement,
            //ScrollTrackSubAreaUIElement or ScrollThumbUIElement, return.
            if (element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement)) || element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)) || element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement)) || element.GetType().Equals(typeof(Infragistics.Win.UltraWinGrid.GridScrollbarIntersectionUIElement)))
            {
                // Double-clicks on the scrollbar arrows, track, thumb or the scrollbar corner
                // reset the flag and insert nothing.
                below_lines_clicked = false;
                return;
            }


            // The first qualifying double-click only sets the flag. The next one inserts a line
            // and enters edit mode, unless a cell, header or row double-click has cleared the flag
            // in the meantime.
            if (below_lines_clicked)
            {
                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
            }
            below_lines_clicked = true;
        }

        private void GridLines_MouseClick(object sender, MouseEventArgs e)
        {
            // A single click on an empty grid inserts a first line at once.
            if (GridLines.Rows.Count == 0)
            {

                InsertNewLine();
                GridLines.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// On a right-click, selects the row under the pointer and shows the bill-of-materials menu
        /// item only for product-package lines.
        /// </summary>
        private void GridLines_MouseDown(object sender, MouseEventArgs e)
        {
            UIElement element = GridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            object column = element.GetContext(typeof(UltraGridColumn));
            UltraGridRow row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

            //right-click
            if (e.Button == MouseButtons.Right)
            {
                if (row != null && row.IsDataRow)
                {
                    // select the right-clicked row
                    row.Selected = true;
                    // Disabled rows are selected but not activated. The line type below is then
                    // read from whichever row is already active.
                    if (row.Activation != Activation.Disabled)
                    {
                        row.Activated = true;
                    }

                    int cur_line_type;
                    // If the type cannot be parsed, the value stays 0, and the item is hidden
                    // unless 0 is the Produktpakke value.
                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out cur_line_type);
                    if ((SalesLineTypes)cur_line_type == SalesLineTypes.Varelinie)
                    {
                        context_menu_lines.Items["BillOfMaterials"].Visible = false;
                    }
                    else if ((SalesLineTypes)cur_line_type == SalesLineTypes.Finans)
                    {
                        context_menu_lines.Items["BillOfMaterials"].Visible = false;
                    }
                    else if ((SalesLineTypes)cur_line_type == SalesLineTypes.Produktpakke)
                    {
                        context_menu_lines.Items["BillOfMaterials"].Visible = true;
                    }
                    else
                    {
                        context_menu_lines.Items["BillOfMaterials"].Visible = false;
                    }
                }
                else
                {
                    // A right-click outside a data row, such as on a header or empty space, always
                    // hides the item.
                    context_menu_lines.Items["BillOfMaterials"].Visible = false;
                }
            }
        }

        /// <summary>
        /// Leaving the grid removes the temporary blank line and closes the line remark popup.
        /// </summary>
        private void GridLines_Leave(object sender, EventArgs e)
        {
            // Remove blank line if we leave the Lines GridControl
            RemoveTmpLine(true);
            RemoveLineRemarkPopup();
        }

        private void GridLines_Enter(object sender, EventArgs e)
        {
        }

        private void GridLines_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The selected rows collection itself is the drag payload; GridLines_DragDrop reads it
            // back by its type.
            GridLines.DoDragDrop(GridLines.Selected.Rows, DragDropEffects.Move);
        }

        private void GridLines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

            var g = sender as UltraGrid;
            var clientPoint = g.PointToClient(new Point(e.X, e.Y));

            // While dragging within 20 pixels of the top or bottom edge, the grid scrolls one line
            // for each DragOver event. This lets rows be dropped outside the visible area.
            if (clientPoint.Y < 20)       //Scroll Up
            {
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            }
            else if (clientPoint.Y > g.Height - 20) //Scroll Down
            {
                GridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
            }
        }

        /// <summary>
        /// Moves the dragged rows to the drop row, saves every line's new position, then reloads
        /// and rebinds the lines.
        /// </summary>
        private void GridLines_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // The active line's id is kept so that the same line can be found and re-activated
            // after the grid is rebuilt.
            int.TryParse(GridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);


            //this is where you reorder to rows
            var clientPoint = GridLines.PointToClient(new Point(e.X, e.Y));

            var dropOnRow = (GridLines.DisplayLayout.UIElement.ElementFromPoint(clientPoint).GetContext(typeof(UltraGridRow), true)) as UltraGridRow;
            // A drop that does not land on a row changes nothing and writes nothing to the
            // database.
            if (dropOnRow != null)
            {
                using (db_conn dbc = new db_conn(this.Name))
                {
                    var dropIndex = dropOnRow.Index;

                    // Each dragged row is moved to the drop row's index in the grid.
                    foreach (UltraGridRow row in (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection)))
                    {
                        GridLines.Rows.Move(row, dropIndex);
                    }
                    {
                        // After the move, every row's LinieNr is set to its zero-based grid index
                        // and written to the database by its Id, one row at a time over one
                        // connection. Example: three lines give numbers 0, 1 and 2 in their new
                        // order.
                        foreach (UltraGridRow dr in GridLines.Rows)
                        {
                            DataRow dataRow = (DataRow)((DataRowView)dr.ListObject).Row;
                            int rowIndex = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dataRow);
                            _ds_lines.Tables[_line_table_name].Rows[rowIndex]["LinieNr"] = dr.Index;
                            DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], rowIndex, 1, true, "Id", dbc.cn);
                        }
                        // Accepting changes and then replacing the binding source and data set
                        // drops the old bound data before the reload.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();

                        GridLines.DataSource = null;
                        using (LandaroSalesOrdersEntities db = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                        {
                            // The reload keeps only lines for the active company, the current head
                            // record and the current line group. It sorts them by BilagsNr and
                            // then by LinieNr, so the numbers just saved set the order.
                            List<FAKLIN_TMP> sq = db.FAKLIN_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.FakHvd_id == _head_list[0].id && w.group_parent_id == LineGroupId).OrderBy(ob => ob.BilagsNr).ThenBy(tb => tb.LinieNr).ToList();
                            _dt_lines = ListConverter.ListConverter_ToDataTable(sq, "FAKLIN_TMP");
                        }
                        // A head id of 0 means an unsaved head, so the reloaded table is emptied.
                        if (_head_list[0].id == 0) _dt_lines.Rows.Clear();
                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();

                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;

                        
                        GridLines.SetDataBinding(_bs_lines, "");
                        // The remembered line is found by comparing ids as text. It is activated,
                        // selected and scrolled to the middle only if a filter does not hide it.
                        var result = GridLines.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());
                        if (result != null)
                        {
                            if (!result.IsFilteredOut)
                            {
                                result.Activate();
                                GridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(GridLines.ActiveRow);
                            }
                        }
                        else
                        {
                            // If the remembered line no longer exists, the last row becomes active
                            // instead.
                            if (GridLines.Rows.Count > 0) GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Clicking a cell in the row that is already active opens the remark popup for the current
        /// line. A click on another row only sets LineCellClicked.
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

            // The temporary line is removed when the current line has a saved id, or when the
            // click goes to a non-active row that is not the last row. Example: with five rows,
            // clicking index 3 gives 3 + 1 < 5, so the line is removed; clicking index 4 does not
            // remove it.
            if (_line_list[0].id != 0 || (!e.Cell.Row.Activated && e.Cell.Row.Index + 1 < GridLines.Rows.Count))
            {
                RemoveTmpLine(true);
            }
        }

        private void GridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            // Rows with a negative index are skipped. Otherwise the row is activated and selected
            // first, so the delete and remark actions work on the row whose button was clicked.
            if (e.Cell.Row.Index >= 0)
            {

                this.GridLines.Rows[e.Cell.Row.Index].Activate();
                this.GridLines.ActiveRow.Selected = true;
                if (e.Cell.Column.Key == "DeleteButton")
                {
                    DeleteKey_Pressed(true, null);
                }
                else if (e.Cell.Column.Key == "RemarkButton")
                {
                    remark_dialog_popup();
                }

                // The remark popup is closed after either button action.
                RemoveLineRemarkPopup();
            }
        }

        private void GridLines_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Prevents the exception from occurring
            e.RaiseErrorEvent = false;

            // Keep the user in edit mode
            e.StayInEditMode = true;
        }

        /// <summary>
        /// Chooses how the product drop-down is laid out from the active line's type. Types other
        /// than product and financial lines leave the layout unchanged.
        /// </summary>
        private void CbProductsOnLines_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                // The type is taken from the cell's display text, matched against the enum's
                // descriptions, not from its stored number.
                _FakturaLineTypes_now = GridLines.ActiveRow.Cells["LinieType"].Text.GetEnumFromDescription<SalesLineTypes>();
                if (_FakturaLineTypes_now == SalesLineTypes.Varelinie)
                {
                    ProductsOnLines_InitializeLayout(e);
                }
                else if (_FakturaLineTypes_now == SalesLineTypes.Finans)
                {
                    FinancialOnLines_InitializeLayout(e);
                }
            }
        }

        /// <summary>
        /// Lays out the product drop-down. All columns are hidden first, then a fixed set is shown
        /// with numbered positions and captions.
        /// </summary>
        private void ProductsOnLines_InitializeLayout(InitializeLayoutEventArgs e)
        {
            UltraGridBand band = e.Layout.Bands[0];
            int _VisiblePos = 0;
            string[] KeysToLookFor = { "Inventory", "StdKost", "StdKostDiscount", "StdSalg", "name_02", "Gruppe", "VareType", "LagerKode", "VareMrk" };
            // Every column starts hidden and out of the column chooser. Only the keys in
            // KeysToLookFor can be added back through the chooser, so VareNr, QuickNr, Navn and
            // Barcode are shown but cannot be picked there.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                // This is assigned again on every pass, so it holds the band's last column when
                // the loop ends.
                GridFilter.@default = band.Columns[i];
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                if (KeysToLookFor.Any(band.Columns[i].Key.Equals))
                {
                    band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
                }
            }
            // Positions go up by one for each column that is set up, hidden ones included. VareNr
            // gets 1 and Inventory gets 10. The three optional price columns then follow at 11 to
            // 13, depending on which are enabled.
            _VisiblePos++;
            band.Columns["VareNr"].Header.Caption = "Vare Nr";
            band.Columns["VareNr"].Width = 150;
            band.Columns["VareNr"].Header.VisiblePosition = _VisiblePos;
            band.Columns["VareNr"].Hidden = false;
            band.Columns["VareNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareNr"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["QuickNr"].Header.Caption = "Quick Nr.";
            band.Columns["QuickNr"].Width = 100;
            band.Columns["QuickNr"].Header.VisiblePosition = _VisiblePos;
            band.Columns["QuickNr"].Hidden = false;
            band.Columns["QuickNr"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["QuickNr"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["Navn"].Header.Caption = "Navn";
            band.Columns["Navn"].Width = 200;
            band.Columns["Navn"].Header.VisiblePosition = _VisiblePos;
            band.Columns["Navn"].Hidden = false;
            band.Columns["Navn"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Navn"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["name_02"].Header.Caption = "Navn (sekundær)";
            band.Columns["name_02"].Width = 200;
            band.Columns["name_02"].Header.VisiblePosition = _VisiblePos;
            // The secondary name, brand, group, product type and stock code columns get positions
            // but start hidden; the user can show them through the column chooser.
            band.Columns["name_02"].Hidden = true;
            band.Columns["name_02"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["name_02"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["VareMrk"].Header.Caption = "Varemærke";
            band.Columns["VareMrk"].Width = 100;
            band.Columns["VareMrk"].Header.VisiblePosition = _VisiblePos;
            band.Columns["VareMrk"].Hidden = true;
            band.Columns["VareMrk"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareMrk"].CellAppearance.TextHAlign = HAlign.Left;


            _VisiblePos++;
            band.Columns["Barcode"].Header.Caption = "EAN Nr.";
            band.Columns["Barcode"].Width = 100;
            band.Columns["Barcode"].Header.VisiblePosition = _VisiblePos;
            band.Columns["Barcode"].Hidden = false;
            band.Columns["Barcode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Barcode"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["Gruppe"].Header.Caption = "Varegruppe";
            band.Columns["Gruppe"].Width = 75;
            band.Columns["Gruppe"].Header.VisiblePosition = _VisiblePos;
            band.Columns["Gruppe"].Hidden = true;
            band.Columns["Gruppe"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Gruppe"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["VareType"].Header.Caption = "Produkttype";
            band.Columns["VareType"].Width = 100;
            band.Columns["VareType"].Header.VisiblePosition = _VisiblePos;
            band.Columns["VareType"].Hidden = true;
            band.Columns["VareType"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["VareType"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["LagerKode"].Header.Caption = "Lagerkode";
            band.Columns["LagerKode"].Width = 100;
            band.Columns["LagerKode"].Header.VisiblePosition = _VisiblePos;
            band.Columns["LagerKode"].Hidden = true;
            band.Columns["LagerKode"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["LagerKode"].CellAppearance.TextHAlign = HAlign.Left;

            _VisiblePos++;
            band.Columns["Inventory"].Header.Caption = "Beholdning";
            band.Columns["Inventory"].Width = 100;
            band.Columns["Inventory"].Header.VisiblePosition = _VisiblePos;
            band.Columns["Inventory"].Hidden = false;
            band.Columns["Inventory"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
            band.Columns["Inventory"].Format = GlobalVar.use_decimals_format;
            band.Columns["Inventory"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["Inventory"].CellAppearance.TextHAlign = HAlign.Left;

            // Each price column is shown only when its inventory setting is on. When the setting
            // is off, the column is also taken out of the column chooser again, overriding the
            // loop above, so the user cannot show it either.
            if (inventory_settings.show_product_cost_price_on_F5)
            {
                _VisiblePos++;
                band.Columns["StdKost"].Header.Caption = "Kostpris";
                band.Columns["StdKost"].Width = 100;
                band.Columns["StdKost"].Header.VisiblePosition = _VisiblePos;
                band.Columns["StdKost"].Hidden = false;
                band.Columns["StdKost"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdKost"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKost"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["StdKost"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKost"].Hidden = true;
                band.Columns["StdKost"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            // If cost price is off and list price is on, list price takes position 11, because
            // positions are counted only for enabled price columns.
            if (inventory_settings.show_product_list_price_on_F5)
            {
                _VisiblePos++;
                band.Columns["StdKostDiscount"].Header.Caption = "Listepris";
                band.Columns["StdKostDiscount"].Width = 100;
                band.Columns["StdKostDiscount"].Header.VisiblePosition = _VisiblePos;
                band.Columns["StdKostDiscount"].Hidden = false;
                band.Columns["StdKostDiscount"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdKostDiscount"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdKostDiscount"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["StdKostDiscount"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdKostDiscount"].Hidden = true;
                band.Columns["StdKostDiscount"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;

            }

            if (inventory_settings.show_product_sales_price_on_F5)
            {
                _VisiblePos++;
                band.Columns["StdSalg"].Header.Caption = "Salgspris";
                band.Columns["StdSalg"].Width = 100;
                band.Columns["StdSalg"].Header.VisiblePosition = _VisiblePos;
                band.Columns["StdSalg"].Hidden = false;
                band.Columns["StdSalg"].FilterOperatorDefaultValue = FilterOperatorDefaultValue.StartsWith;
                band.Columns["StdSalg"].Format = GlobalVar.use_decimals_format;
                band.Columns["StdSalg"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                band.Columns["StdSalg"].CellAppearance.TextHAlign = HAlign.Right;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;
            }
            else
            {
                band.Columns["StdSalg"].Hidden = true;
                band.Columns["StdSalg"].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
            }

            // Clicking anywhere in a row selects the whole row, and only one row can be selected
            // at a time.
            e.Layout.Override.RowSelectors = DefaultableBoolean.True;
            e.Layout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            // turn off fixed header functionality since it's not being used
            e.Layout.UseFixedHeaders = false;

            // The stored display layout is applied after the columns are set up, using the given
            // layout and form keys.
            ultragrid.sel_displaylayout(this.CbProductsOnLines, "gridValgFrom", "search_form_products");

            // turn off row filtering
            e.Layout.Override.AllowRowFiltering = DefaultableBoolean.False;

        }
    }
}
