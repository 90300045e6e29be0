/*
 * Handles the sales-line grid on the order form: cancelled edits and row validation, clicks and
 * double clicks that add a blank line when needed, row and cell activation, the right-click menu,
 * and drag-and-drop reordering. The handlers share form fields. _current_cell holds the last
 * activated cell, so other handlers can reopen the same column, and below_lines_clicked carries
 * state from one double click to the next. _row_index holds the binding source's current row as a
 * position in the line table. Activating a row rebuilds _line_list for the Line grid and resets
 * the batch and serial codes. A drop renumbers LinieNr, saves each line, rebinds the grid from the
 * database and reactivates the dragged line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Email;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.EDI;
using Landaro.BusinessLogic;
using ToolLib;

namespace Landaro.Salg
{
    public partial class sales_order_form : Form
    {
        #region ORDERLINE events


        #region Line events

        /// <summary>
        /// grid_sales_lines_AfterCellCancelUpdate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_AfterCellCancelUpdate(object sender, CellEventArgs e)
        {
            // The row count is checked only after remove_tmp_row has run, so a grid that ends up
            // empty gets a fresh line in the block below.
            remove_tmp_row(true);
            if (gridLines.Rows.Count == 0)
            {
                // A new row is inserted, the grid enters edit mode and an Enter keystroke is
                // queued, which the grid processes after this handler returns. The same three
                // steps appear in several handlers below.
                InsertNewRowIntoGrid();
                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }

            // The binding source's current DataRow is located in the line table, and IndexOf
            // returns -1 when it is not among the table's rows. The grid row at that same position
            // is activated next, which relies on grid row order matching the table's row order.
            DataRow r = ((DataRowView)_bs_lines.Current).Row;
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r);

            try
            {
                if (_row_index != -1)
                {
                    gridLines.Rows[_row_index].Activate();
                    gridLines.ActiveRow.Selected = true;
                }
                else if (gridLines.Rows.Count > 0)
                {
                    // When the current row is not found in the table, the last grid row becomes
                    // active instead.
                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                    gridLines.ActiveRow.Selected = true;
                }

                if (gridLines.ActiveRow != null)
                {
                    // _current_cell is set in grid_sales_lines_AfterCellActivate. Only its column
                    // key is used here, to put the cursor back in the same column of the active
                    // row and reopen the editor.
                    if (_current_cell != null)
                    {
                        gridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                        gridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                        gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The timestamp string has every slash and space replaced by an underscore and
                // every colon removed before it is passed to the error log.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex);
            }
        }


        /// <summary>
        /// grid_sales_lines_BeforeRowUpdate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            // The flag keeps the result of validate_cell_if_changed after this handler returns.
            // When validation fails, remove_tmp_row is called and the row update itself is left to
            // go ahead.
            _cell_is_ok = false;

            _cell_is_ok = validate_cell_if_changed(false);

            if (!_cell_is_ok)
            {
                remove_tmp_row(true);
            }
        }

        /// <summary>
        /// grid_sales_lines_AfterSelectChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // The bottom totals are recalculated on every selection change, including changes made
            // by code that activates or selects rows.
            calculate_line_totales_bottom();
        }

        /// <summary>
        /// gridLines_DoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLines_DoubleClick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// gridLines_DoubleClickCell
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
        {
            // Clearing below_lines_clicked records that the double click hit a cell.
            // gridLines_MouseDoubleClick then adds no line unless the flag is true when it runs.
            below_lines_clicked = false;
        }

        /// <summary>
        /// gridLines_DoubleClickHeader
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
        {
            // A double click on a column header clears the same flag, so it is not taken as a
            // double click below the last line.
            below_lines_clicked = false;
        }

        /// <summary>
        /// grid_sales_lines_DoubleClickRow
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double click on a row clears the flag as well. If the grid has no rows at all, it
            // also starts the first line.
            below_lines_clicked = false;
            if (gridLines.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// gridLines_MouseDoubleClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridLines_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The element under the mouse is found with a hit test on the grid's layout. Its type
            // decides below whether the double click landed on a scrollbar.
            UltraGrid grid = sender as UltraGrid;
            UIElement dl = grid?.DisplayLayout.UIElement;
            UIElement selectedElement = dl?.ElementFromPoint(e.Location);

            // A double click on a scroll arrow, the scroll track, the thumb, or the corner where
            // both scroll bars meet clears the flag and returns. Clicking fast through a scrollbar
            // therefore never adds a line.
            if (((selectedElement.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement))
                || (selectedElement.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement)))
                || (selectedElement.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement)))))
                || (selectedElement.GetType().Equals(typeof(GridScrollbarIntersectionUIElement))))
            {
                below_lines_clicked = false;
                return;
            }

            // The flag is true here only when an earlier double click set it and no cell, header
            // or row handler has cleared it since. For example, after one double click on empty
            // space, a second one on empty space inserts a new line.
            if (below_lines_clicked)
            {
                InsertNewRowIntoGrid();
                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
            
            // The flag is set true at the end of every double click that did not hit a scrollbar,
            // ready for the next one.
            below_lines_clicked = true;
        }

        /// <summary>
        /// grid_sales_lines_MouseClick
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_MouseClick(object sender, MouseEventArgs e)
        {
            // A single click on an empty grid starts the first line, so the user always has a row
            // to type into.
            if (gridLines.Rows.Count == 0)
            {
                InsertNewRowIntoGrid();
                gridLines.PerformAction(UltraGridAction.EnterEditMode);
                SendKeys.Send("{ENTER}");
            }
        }

        /// <summary>
        /// grid_sales_lines_AfterRowActivate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_AfterRowActivate(object sender, EventArgs e)
        {
            // The LinieType cell text is turned into a FakturaLineTypes value by matching the
            // enum's description.
            _FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);
            _mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list>();
            int id = -1;
            // int.TryParse sets id to 0 when the cell text is not a number, which replaces the -1
            // start value.
            int.TryParse(gridLines.ActiveRow.Cells["id"].Value.ToString(), out id);
            if (id == 0) id = 0;
            _line_list = null;
            // _line_list is rebuilt from the line table for this id. Element [0] is read below, so
            // the list must hold the matching line first whenever it is not null.
            _line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], id);
            DataRow r = ((DataRowView)_bs_lines.Current).Row;
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r);

            if (_line_list != null)
            {
                // Batch and serial codes are read only for a saved line, one with an id above 0. A
                // new or unparsed line resets both codes to 0.
                if (_line_list[0].id > 0)
                {
                    #region BACTH & SERIE

                    // With the batch/serial module licensed, BatchNr and SnBnKode are parsed as
                    // short and cast to LagerBatch_SerieNrkoder. Text that does not parse gives
                    // code 0, the same value used when the module is off.
                    if (LicenseUtils.ModBatchSerie)
                    {
                        _item_batch_no_code = 0;
                        _item_batch_no_code = 0;
                        short batch_code = 0;
                        short.TryParse(_line_list[0].BatchNr, out batch_code);
                        _item_batch_no_code = (LagerBatch_SerieNrkoder)batch_code;
                        _item_serie_no_code = 0;
                        _item_serie_no_code = 0;
                        short serie_code = 0;
                        short.TryParse(_line_list[0].SnBnKode.ToString(), out serie_code);
                        _item_serie_no_code = (LagerBatch_SerieNrkoder)serie_code;
                    }
                    else
                    {
                        _item_batch_no_code = 0;
                        _item_batch_no_code = 0;
                        _item_serie_no_code = 0;
                        _item_serie_no_code = 0;
                    }

                    #endregion

                    // If the grid already has an active row, the saved column is reopened on it.
                    // Otherwise the row at _row_index is activated first, and then the same column
                    // is restored.
                    if (gridLines.ActiveRow != null)
                    {
                        if (_current_cell != null)
                        {
                            gridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                            gridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                            gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                        }
                    }
                    else
                    {
                        gridLines.Rows[_row_index].Activate();
                        gridLines.ActiveRow.Selected = true;

                        if (gridLines.ActiveRow != null)
                        {
                            if (_current_cell != null)
                            {
                                gridLines.ActiveRow.Cells[_current_cell.Column.Key].Activate();
                                gridLines.ActiveRow.Cells[_current_cell.Column.Key].Selected = true;
                                gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                            }
                        }
                    }
                }
                else
                {
                    _item_batch_no_code = 0;
                    _item_batch_no_code = 0;
                    _item_serie_no_code = 0;
                    _item_serie_no_code = 0;
                }
            }

            // The Line grid is shown only while the help grids are switched on. It is still
            // rebound below either way.
            if (_help_grids_visible)
                Line.Visible = true;
            else
                Line.Visible = false;



            // The Line grid's DataSource is cleared before the new list is assigned, so the grid
            // drops its old binding and binds to the new list object. An empty list leaves the
            // previous binding in place.
            if (_line_list.Count > 0)
            {
                Line.DataSource = null;
                Line.DataSource = _line_list;
            }

            // Both item-change fields are reset on every row activation, so any pending change
            // applies only to the row that was active when it was set.
            _change_vareNr = "";
            _change_vare = false;
        }

        /// <summary>
        /// grid_sales_lines_AfterCellActivate
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_AfterCellActivate(object sender, EventArgs e)
        {
            if (gridLines.ActiveRow != null)
            {
                if (gridLines.ActiveCell != null)
                {
                    // The active cell is stored for the focus-restoring code in the cancel-update
                    // and row-activate handlers.
                    _current_cell = gridLines.ActiveCell;
                }

                // The value, text and column key of the cell are stored only when the cell has a
                // value. All colouring and pop-up logic below sits inside this check.
                if (gridLines.ActiveCell.Value != null)
                {
                    current_cell_value = gridLines.ActiveCell.Value.ToString();
                    current_cell_text = gridLines.ActiveCell.Text.ToString();
                    current_cell_key = gridLines.ActiveCell.Column.Key.ToString();

                    // For a line whose LinieType text is "Tekst", the price and quantity cells get
                    // a light grey fore colour, and Ialt gets the same grey for both normal and
                    // disabled display.
                    if (gridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        Color Normal = Color.FromArgb(240, 240, 240); // INGEN
                        Color Highlight = Color.FromArgb(255, 244, 174);

                        gridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = Normal;

                        // Each key is wrapped in brackets so the Contains test below matches whole
                        // keys only. For example, "[Pris]" is found, but "Pris" alone does not
                        // match inside "[VareKøbsPris]", because the bracket must come directly
                        // before the key.
                        string cells = "[Lokation]" +
                                        "[Dim]" +
                                        "[Enhed]" +
                                        "[note]" +
                                        "[Antal]" +
                                        "[VareKøbsPris]" +
                                        "[list_price]" +
                                        "[avance]" +
                                        "[RabatPct]" +
                                        "[Pris]";

                        if (cells.Contains("[" + current_cell_key + "]"))
                        {
                            // Only a text line's active cell whose column is in the list gets the
                            // yellow highlight colour. Other columns keep whatever colour they
                            // already had.
                            gridLines.ActiveCell.ActiveAppearance.ForeColor = Highlight;
                        }

                        #region Pop_up_automatic_text_line

                        // When the text-line setting is on and the active column is betegnelse or
                        // note (compared in lower case), Ctrl+N is sent to the focused control.
                        // Whatever is bound to that shortcut then runs.
                        if (sales_settings.ctrl_n_pop_up_automatic_text_line)
                        {
                            if (_current_cell != null)
                            {
                                if (gridLines.ActiveRow != null)
                                {
                                    if (gridLines.ActiveCell != null)
                                    {
                                        if ((_current_cell.Column.Key.ToLower() == "betegnelse") || (_current_cell.Column.Key.ToLower() == "note"))
                                        {
                                            SendKeys.Send("^(n)");
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                    }
                    else
                    {
                        // For every other line type, both colours are black. The same cells, plus
                        // Lokation, Dim, Enhed and note, are set back to black, which covers every
                        // cell the text branch can colour.
                        Color Normal = Color.Black;  // INGEN
                        Color Highlight = Color.Black;

                        gridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Lokation"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Dim"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Enhed"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["note"].ActiveAppearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = Normal;
                        gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = Normal;

                        #region Pop_up_automatic_other_line

                        // This is the same Ctrl+N rule as for text lines, switched by the setting
                        // for other line types.
                        if (sales_settings.ctrl_n_pop_up_automatic_other_line)
                        {
                            if (_current_cell != null)
                            {
                                if (gridLines.ActiveRow != null)
                                {
                                    if (gridLines.ActiveCell != null)
                                    {
                                        if ((_current_cell.Column.Key.ToLower() == "betegnelse") || (_current_cell.Column.Key.ToLower() == "note"))
                                        {
                                            SendKeys.Send("^(n)");
                                        }
                                    }
                                }
                            }
                        }
                        #endregion

                    }
                }
            }

        }

        /// <summary>
        /// grid_sales_lines_Leave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_Leave(object sender, EventArgs e)
        {
            // Leaving the grid calls remove_tmp_row with false, where the cancel-update and
            // validation paths pass true.
            remove_tmp_row(false);
        }


        /// <summary>
        /// grid_sales_lines_MouseDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_MouseDown(object sender, MouseEventArgs e)
        {
            UltraGridRow row;
            UltraGridColumn column;
            // A hit test at the mouse point gives the element under the cursor. Its context yields
            // the row, or null when the click is on a header, a scrollbar or the empty area.
            UIElement e2 = gridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            column = e2.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            row = (e2.GetContext(typeof(UltraGridRow)) as UltraGridRow);

            if (e.Button == MouseButtons.Right)
            {
                // A right click on a data row shows the line commands and their separators, then
                // selects the row. It activates the row only when the row is editable. A right
                // click anywhere else hides those same items and leaves the other menu items as
                // they are.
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
                    context_menu_lines.Items["show_serie"].Visible = true;

                    row.Selected = true;
                    if (row.Activation != Activation.NoEdit) row.Activated = true;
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
                }
            }
        }

        /// <summary>
        /// grid_sales_lines_SelectionDrag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The drag carries the grid's selected-rows collection as its data, and the drop
            // handler reads it back by that type.
            gridLines.DoDragDrop(gridLines.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// grid_sales_lines_DragOver
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

            UltraGrid grid = sender as UltraGrid;
            Point point = grid.PointToClient(new Point(e.X, e.Y));

            // A 20-pixel band at the top and bottom scrolls one line on each DragOver event. For
            // example, with a grid 300 pixels high, Y below 20 scrolls up and Y above 280 scrolls
            // down.
            if (point.Y < 20)
                gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (point.Y > (grid.Height - 20))
                gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        /// <summary>
        /// grid_sales_lines_DragDrop
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_DragDrop(object sender, DragEventArgs e)
        {
            #region Get ActiveRow

            int _line_id = 0;
            // The active line's id is read before the rows are moved and the grid is rebound, so
            // the same line can be found again afterwards.
            int.TryParse(gridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

            #endregion

            UIElement _UIElement = gridLines.DisplayLayout.UIElement.ElementFromPoint(gridLines.PointToClient(new Point(e.X, e.Y)));
            // Passing true makes GetContext search parent elements as well, so a drop on a cell
            // still yields its row. A drop outside any row does nothing.
            UltraGridRow _row = _UIElement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            int index;

            if (_row != null)
            {
                // One connection, named after the form, is used to save every renumbered line and
                // to reload the lines. The using block disposes it afterwards.
                using (db_conn conn = new db_conn(Name))
                {
                    index = _row.Index;
                    // If the dropped data is not a SelectedRowsCollection, the handler returns and
                    // changes nothing.
                    SelectedRowsCollection selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                    if (selectedRows == null)
                        return;

                    // The selection is copied to a list before the loop, and each selected row is
                    // moved to the same target index in turn.
                    foreach (UltraGridRow row in selectedRows.Cast<UltraGridRow>().ToList())
                    {
                        RowMoved = true;
                        gridLines.Rows.Move(row, index);
                    }

                    if (selectedRows.Count > 0)
                    {

                        #region Update rows.ok 

                        // Every grid row's LinieNr is set to its zero-based grid position and
                        // saved with DoUpdate_WOC, keyed on "Id". For example, the third row after
                        // the move is stored with LinieNr 2.
                        foreach (UltraGridRow r in gridLines.Rows)
                        {
                            DataRow row_pri = (r.ListObject as DataRowView).Row;
                            int dsindex = _ds_lines.Tables[_line_table_name].Rows.IndexOf(row_pri);

                            _ds_lines.Tables[_line_table_name].Rows[dsindex]["LinieNr"] = r.Index;

                            int result = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], dsindex, 1, true, "Id", conn.cn);
                        }

                        // AcceptChanges marks all rows unchanged once each one has been written.
                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        #endregion

                        #region Reload rows

                        // The grid is rebound to a fresh DataSet from the database once all
                        // selected rows have been moved, so it is rebuilt from the stored numbers.
                        _bs_lines = new BindingSource();
                        // A new binding source and data set replace the old ones, and the grid is
                        // unbound before the lines are read back from the database in their stored
                        // order.
                        _ds_lines = new DataSet();
                        gridLines.DataSource = null;

                        // default blank sheet
                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
                        // A head id of 0 means the order has not been saved, so any rows the query
                        // returns are cleared.
                        if (_head_list[0].id == 0)
                        {
                            _dt_lines.Rows.Clear();
                        }

                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();
                        _bs_lines.DataSource = _ds_lines;
                        // The binding uses _line_table_name as its data member, so the loaded
                        // table must carry that name.
                        _bs_lines.DataMember = _line_table_name;
                        gridLines.SetDataBinding(_bs_lines, "");


                        // The dragged line is found again by comparing id values as strings. A
                        // line that is filtered out is left inactive.
                        UltraGridRow rowx = gridLines.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());

                        if (rowx != null)
                        {
                            if (!rowx.IsFilteredOut)
                            {
                                rowx.Activate();
                                gridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(gridLines.ActiveRow);
                            }
                        }
                        else
                        {
                            // When the line cannot be found, the last row becomes active, if there
                            // are any rows.
                            if (gridLines.Rows.Count > 0)
                            {
                                gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                            }
                        }
                        #endregion

                    }
                }
            }
        }

        /// <summary>
        /// grid_sales_lines_ClickCellButton
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_lines_ClickCellButton(object sender, CellEventArgs e)
        {
            // Rows with a negative index are skipped. Otherwise the clicked row is made active and
            // selected, so it is the current row when DeleteKey_Pressed runs for the DeleteButton
            // column.
            if (e.Cell.Row.Index >= 0)
            {
                gridLines.Rows[e.Cell.Row.Index].Activate();
                gridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed(true);
            }
        }

        /// <summary>
        /// cb_vat_code_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_vat_code_ValueChanged(object sender, EventArgs e)
        {
            // The VAT code stays 0 when the combo box has no value or its value does not parse.
            // The code is written to the order head, and the Head grid is refreshed to show it.
            int vat_code = 0;
            if (cb_vat_code.Value != null)
                int.TryParse(cb_vat_code.Value.ToString(), out vat_code);

            _head_list[0].tax_code = vat_code;
            Head.Refresh();
        }

        /// <summary>
        /// grid_sales_order_list_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_sales_order_list_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete on an active row of the order list is marked as handled, so the grid does not
            // process the key any further.
            if (e.KeyCode == Keys.Delete)
            {
                if (grid_sales_order_list.ActiveRow != null)
                {
                    if (grid_sales_order_list.ActiveRow.Index != -1)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        #endregion

        #endregion

    }

}
