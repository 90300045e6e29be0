/*
 * Handles editing, keyboard navigation, drag reordering and cost totals for the line grid of a
 * form that has one head record loaded. calc_total_if_line_is_changed rebuilds _line_list from the
 * lines dataset and sums quantity_one times cost_price over it. It writes that total to the head
 * list table, the in-memory head and the single-head dataset, then persists the head and, when a
 * linked inventory transaction exists, updates it and recalculates the item's inventory sum. The
 * grid event handlers share form fields: _current_cell is captured on each key press,
 * _line_list_one and _row_index are set when a row is activated, and _cell_is_ok is read after
 * validation. Drag and drop renumbers line_no, saves each line, then reloads and rebinds the lines
 * from the database.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using System.Collections.Generic;
using System.Linq;

using System.Xml.Linq;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Utilities.Enities;
using Landaro.Functions;

using ToolLib;
#endregion

namespace Landaro.Produktion
{
    public partial class mps_table_form : Form
    {
        #region calc_total_if_line_is_changed
        /// <summary>
        /// Called with an open adapter and connection, which are used for the head update, the
        /// inventory lookup and the inventory sum recalculation. Its visible results are side
        /// effects on the datasets, the database and tb_cost_price_total; the returned show_message
        /// is the local flag as initialised below.
        /// </summary>
        bool calc_total_if_line_is_changed(System.Data.SqlClient.SqlDataAdapter da, System.Data.SqlClient.SqlConnection cn, bool _update_head_quantity)
        {
            bool show_message = false;

            // All work is skipped unless exactly one head is loaded. With zero or several heads
            // nothing is written and the method returns false.
            if (_head_list.Count() == 1)
            {
                // A null head quantity counts as 0 here, so the inventory amounts computed further
                // down become 0 for such a head.
                decimal head_quantity = _head_list[0].quantity ?? 0.00m;
                decimal cost_price_total = 0;

                _line_list = new List<mps_class.mps_line>();
                // The list is rebuilt from the bound lines table so the total reflects edits
                // already committed to the grid. Other handlers in this form also read _line_list,
                // for example the Up key case.
                _line_list = list_converter.make_mps_line_list_from_table(_ds_lines.Tables[_line_table_name]);

                cost_price_total = 0;

                // Both branches add quantity_one × cost_price for each line whose cost_price is
                // set. Lines without a cost price add nothing. A line that has a cost price but a
                // null quantity_one makes .Value throw.
                if (_update_head_quantity == true)
                {
                    foreach (mps_class.mps_line line in _line_list)
                    {
                        if (line.cost_price != null)
                        {
                            // Example: lines (quantity_one 2, cost_price 10.50) and (3, 4.00) give
                            // 21.00 + 12.00 = 33.00 as the per-unit total.
                            cost_price_total += (line.quantity_one.Value * line.cost_price.Value);
                        }
                    }
                }
                else
                {
                    foreach (mps_class.mps_line line in _line_list)
                    {
                        if (line.cost_price != null)
                        {
                            cost_price_total += (line.quantity_one.Value * line.cost_price.Value);
                        }
                    }
                }

                // The head row currently selected in the head list binding source receives the new
                // total. AcceptChanges then marks the list dataset unchanged, so this display copy
                // is not left with a pending edit.
                DataRow dr = ((DataRowView)_bs_heads_list.Current).Row;
                int row_indx = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(dr);
                _ds_heads_list.Tables[_head_table_name].Rows[row_indx]["cost_price"] = cost_price_total;
                _ds_heads_list.AcceptChanges();

                _head_list[0].cost_price = cost_price_total;

                // The single-head dataset holds the row that is persisted. DoUpdate_WOC runs on
                // the caller's connection, and a positive result is required before the inventory
                // transaction is touched.
                _ds_head.Tables[_head_table_name].Rows[0]["cost_price"] = cost_price_total;
                _ds_head.AcceptChanges();

                int resHead = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_head.Tables[_head_table_name], 0, 1, true, "id", cn);
                if (resHead > 0)
                {
                    // identification_id is parsed from its string form. A value that does not
                    // parse leaves _identification_id at 0, which skips the inventory step.
                    _identification_id = 0;
                    Int64.TryParse(_head_list[0].identification_id.ToString(), out _identification_id);
                    if (_identification_id > 0)
                    {
                        _dt_inven_transact = new System.Data.DataTable();
                        // Only the case where exactly one inventory transaction exists for the id
                        // is updated. With none or several, the head is saved but no transaction
                        // changes.
                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);

                        if (_dt_inven_transact.Rows.Count == 1)
                        {
                            _dt_inven_transact.Rows[0]["cost_price"] = cost_price_total;
                            // amount_total and amount_total_rv are head quantity times the
                            // per-unit total. Example: head quantity 5 with a total of 33.00 gives
                            // 165.00 for both.
                            _dt_inven_transact.Rows[0]["amount_total"] = (head_quantity * cost_price_total);
                            _dt_inven_transact.Rows[0]["amount_total_rv"] = (head_quantity * cost_price_total);
                            _dt_inven_transact.AcceptChanges();

                            int resInven = ToolLib.DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cn);
                            // After the transaction row is written, the inventory sum for the
                            // head's item number is recalculated on the same adapter and
                            // connection. resInven is not inspected before this call.
                            module_functions.update_invensum_from_inven_transactions_one_product(_head_list[0].item_number, da, cn, false);

                            // The reminder is shown only for heads created from a sales order or
                            // work order, with both hvd_id and hvd_id_tmp positive and
                            // _show_message_so_wo_update set. The text names the origin through
                            // its enum description and the order number ordre_nr.
                            if (_head_list[0].created_from != null)
                            {
                                if ((MPSCreatedFrom)_head_list[0].created_from == MPSCreatedFrom.FromSO ||
                                    (MPSCreatedFrom)_head_list[0].created_from == MPSCreatedFrom.FromWO)
                                {
                                    if ((_head_list[0].hvd_id > 0) && (_head_list[0].hvd_id_tmp > 0))
                                    {
                                        if (_show_message_so_wo_update == true)
                                        {
                                            if ((MPSCreatedFrom)_head_list[0].created_from == MPSCreatedFrom.FromSO)
                                                MessageBoxLandaroUtil.Show("Information", Environment.NewLine + @"Kostpris bør opdateres på tilhørende salgslinje " + @"[" + SystemEnums.GetDescription((Enum)(MPSCreatedFrom)_head_list[0].created_from) +
                                                    "]" + " med nummer " + _head_list[0].ordre_nr);
                                            else if ((MPSCreatedFrom)_head_list[0].created_from == MPSCreatedFrom.FromWO)
                                                MessageBoxLandaroUtil.Show("Information", Environment.NewLine + @"Kostpris bør opdateres på tilhørende arbejdsordrelinje " + @"[" +
                                                    SystemEnums.GetDescription((Enum)(MPSCreatedFrom)_head_list[0].created_from) + @"]" + @"  med nummer " + _head_list[0].ordre_nr);
                                        }
                                    }
                                }
                            }

                        }
                    }

                }

                // The text box shows the total for the whole head quantity. Because quantity is
                // nullable, a null head quantity makes the product null rather than 0.
                tb_cost_price_total.Value = _head_list[0].quantity * cost_price_total;
            }

            return show_message;
        }
        #endregion

        #region grid_Key_Press, grid_Leave, grid_SelectionDrag, grid_DragOver, grid_DragDrop
        /// <summary>
        /// Keyboard navigation for the line grid. Any exception that is not caught inside a case is
        /// logged by the outer catch.
        /// </summary>
        private void gridLines_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // _current_cell is reset and re-captured on every key press. It is a form field,
                // so gridLines_AfterRowActivate also uses it to put the cursor back in the same
                // column after the row changes.
                _current_cell = null;
                if (gridLines.ActiveCell != null)
                    _current_cell = gridLines.ActiveCell;

                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        // Escape only acts on a row with uncommitted changes. remove_tmp_row(true)
                        // runs first, then the same column of whatever row is active afterwards is
                        // reselected and opened for editing.
                        if (gridLines.ActiveRow != null)
                        {
                            if (gridLines.ActiveRow.DataChanged == true)
                            {
                                remove_tmp_row(true);

                                if (gridLines.Rows.Count > 0)
                                {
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
                        }
                        break;

                    case Keys.Tab:
                    case Keys.Return:
                        // Shift+Tab and Shift+Return skip this case entirely and are left to the
                        // grid's default handling.
                        if (!e.Shift)
                        {
                            if (_current_cell != null)
                            {
                                switch (_current_cell.Column.Key.ToLower())
                                {
                                    // For quantity_one the column key is compared in lower case. A
                                    // changed value is validated first, and the cursor only moves
                                    // if validation succeeded.
                                    case"quantity_one":
                                        if (_current_cell.DataChanged == true)
                                        {
                                            // _cell_is_ok is cleared before validation, so the
                                            // cursor moves only if the field becomes true during
                                            // validate_cell_if_changed.
                                            _cell_is_ok = false;
                                            if (validate_cell_if_changed(true))
                                                gridLines.UpdateData();

                                            if (_cell_is_ok == true)
                                            {
                                                // On the last visible row, Return advances to the
                                                // next cell and Tab is marked handled so the grid
                                                // does not move as well. On any other row a Down key
                                                // is queued, which arrives back in this handler's
                                                // Down case.
                                                if (gridLines.DisplayLayout.ActiveRow.VisibleIndex ==
                                                    gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                {
                                                    if (e.KeyCode != Keys.Tab)
                                                        GridFunction.select_next_cell_by_tab(gridLines, e, false);

                                                    if (e.KeyCode == Keys.Tab)
                                                        e.Handled = true;
                                                }
                                                else
                                                {
                                                    System.Windows.Forms.SendKeys.Send("{DOWN}");
                                                }
                                            }
                                        }
                                        else if (_current_cell.DataChanged == false)
                                        {
                                            // For an unchanged quantity_one cell, Return advances
                                            // to the next cell and Tab is swallowed, so Tab never
                                            // leaves this column.
                                            if (e.KeyCode != Keys.Tab)
                                                GridFunction.select_next_cell_by_tab(gridLines, e, false);

                                            if (e.KeyCode == Keys.Tab)
                                                e.Handled = true;
                                        }
                                        break;
                                    default:
                                        // In the column named by last_line_col, Return advances
                                        // only when the row is not the last visible one. On the
                                        // last row's last column nothing is done here. In every
                                        // other column Return advances, and Tab is left to the
                                        // grid in all of this default branch.
                                        if (_current_cell.Column.Key.ToLower() == last_line_col.ToLower())
                                        {
                                            if (gridLines.DisplayLayout.ActiveRow.VisibleIndex !=
                                                gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                            {
                                                if (e.KeyCode != Keys.Tab)
                                                    GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                            }
                                        }
                                        else
                                        {
                                            if (e.KeyCode != Keys.Tab)
                                                GridFunction.select_next_cell_by_tab(gridLines, e, false);
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // When no cell is active, focus goes to quantity_one of the active
                                // row, which is then opened for editing.
                                if (gridLines.ActiveRow != null)
                                {
                                    UltraGridRow row;
                                    row = gridLines.ActiveRow;
                                    row.Activate();
                                    row.Selected = true;
                                    row.Cells["quantity_one"].Activate();
                                    row.Cells["quantity_one"].Selected = true;
                                    gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                }
                            }
                        }
                        break;

                    case Keys.Down:
                        try
                        {
                            if (gridLines.ActiveRow != null)
                            {
                                if (_current_cell != null)
                                {
                                    // While a dropdown list is open, Down is left unhandled so it
                                    // moves within the list instead of between rows.
                                    if (gridLines.ActiveCell.StyleResolved == ColumnStyle.DropDownList && gridLines.ActiveCell.DroppedDown == true)
                                        e.Handled = false;
                                    else
                                    {
                                        Boolean _ok_to_down = false;

                                        // Movement is attempted only when the row is not the last
                                        // visible one. A changed row is committed with UpdateData,
                                        // and the cursor does not move on that key press.
                                        if (gridLines.DisplayLayout.ActiveRow.VisibleIndex != gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            if (gridLines.ActiveRow != null)
                                            {
                                                if (gridLines.ActiveRow.DataChanged == true)
                                                {
                                                    gridLines.UpdateData();
                                                }
                                                else
                                                    _ok_to_down = true;
                                            }

                                            if (_ok_to_down == true)
                                            {
                                                // Leaving edit mode before moving and re-entering it
                                                // afterwards keeps the user typing in the cell
                                                // below. Handled stops the grid from moving a second
                                                // time.
                                                gridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                                gridLines.PerformAction(UltraGridAction.BelowCell, false, false);
                                                e.Handled = true;
                                                gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // The log context lists the current cell's key, value, text and
                            // dropdown state. The timestamp has '/', spaces and ':' replaced or
                            // removed before it is passed to the logger.
                            string current_cell_txt = "";
                            if (_current_cell != null)
                            {
                                current_cell_txt = "Column.Key: " + _current_cell.Column.Key + Environment.NewLine +
                                "Value: " + _current_cell.Value + Environment.NewLine +
                                "Text: " + _current_cell.Text + Environment.NewLine +
                                "DroppedDown: " + _current_cell.DroppedDown + Environment.NewLine;
                            }

                            Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "mps_table_form.cs gridFakLin_KeyDown (#Keys.Down)", ex,
                              "_current_cell: " + Environment.NewLine + current_cell_txt);

                        }
                        break;
                    case Keys.Up:
                        if (gridLines.ActiveRow != null)
                        {
                            if (_current_cell != null)
                            {
                                // Up is ignored while the current cell's dropdown is open.
                                if (!_current_cell.DroppedDown)
                                {
                                    bool _ok_to_up = false;

                                    // When the row has changes, _ok_to_up is still false
                                    // throughout this branch, so none of the guarded steps run and
                                    // the cursor stays on the row.
                                    if (gridLines.ActiveRow.DataChanged == true)
                                    {
                                        if (gridLines.DisplayLayout.ActiveRow.VisibleIndex ==
                                            gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            if (_ok_to_up == true)
                                            {
                                                if (_line_list != null)
                                                {
                                                    if (_line_list.Count() == 1)
                                                    {
                                                        if (_line_list[0].item_number == "" && _line_list[0].id == 0)
                                                        {
                                                            remove_tmp_row(true);
                                                        }
                                                        else
                                                        {
                                                            gridLines.UpdateData();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (_ok_to_up == true)
                                                gridLines.UpdateData();
                                        }
                                    }
                                    else
                                    {
                                        // An unchanged row may always move up. If the only line in
                                        // _line_list has id 0, an Escape key is queued as well,
                                        // and it reaches the Escape case above.
                                        _ok_to_up = true;
                                        if (_line_list.Count == 1)
                                        {
                                            if (_line_list[0].id == 0)
                                            {
                                                System.Windows.Forms.SendKeys.Send("{ESCAPE}");
                                            }
                                        }
                                    }

                                    if (_ok_to_up == true)
                                    {
                                        // Same exit, move, handle and edit sequence as the Down
                                        // case, this time towards the cell above.
                                        gridLines.PerformAction(UltraGridAction.ExitEditMode, false, false);
                                        gridLines.PerformAction(UltraGridAction.AboveCell, false, false);
                                        e.Handled = true;
                                        gridLines.PerformAction(UltraGridAction.EnterEditMode, false, false);
                                    }
                                }
                            }
                        }
                        break;

                    case Keys.Delete:
                        // Ctrl+Delete first selects the whole active row, or the row of the active
                        // cell, so the one-selected-row check below can pass.
                        if (e.Modifiers == Keys.Control)
                        {
                            if (gridLines.ActiveRow != null)
                            {
                                gridLines.ActiveRow.Selected = true;
                                gridLines.ActiveRow.Activated = true;
                            }
                            else if (gridLines.ActiveCell != null)
                            {
                                gridLines.ActiveCell.Row.Selected = true;
                                gridLines.ActiveCell.Row.Activated = true;
                            }
                        }
                        // Delete inside an editor is left to the editor text. A delete only runs
                        // when exactly one row is selected; otherwise the user is told the row
                        // must be fully selected. Example: plain Delete on a cell that is not
                        // being edited and whose row is not selected shows the message.
                        if (gridLines.ActiveCell != null && gridLines.ActiveCell.IsInEditMode == true)
                            e.Handled = false;
                        else if (gridLines.ActiveRow != null && gridLines.Selected.Rows.Count == 1)
                        {
                            e.Handled = true;
                            DeleteKey_Pressed(true, null);
                        }
                        else
                            MessageBox.Show("Den linje som skal slettes, skal være fuldt markeret!", "www.company.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    case Keys.F3:
                        try
                        {
                            // F3 needs a captured cell and exactly one line in _line_list_one,
                            // which gridLines_AfterRowActivate builds for the active row.
                            if (_current_cell != null && _line_list_one.Count == 1)
                            {
                                if (gridLines.ActiveRow.DataChanged == true)
                                {
                                    _cell_is_ok = false;
                                    if (validate_cell_if_changed(true))
                                        gridLines.UpdateData();

                                    if (_cell_is_ok == true)
                                    {
                                        // Here e.KeyCode is F3, so the next cell is always
                                        // selected on the last visible row and Handled stays
                                        // unset. Other rows queue a Down key, as in the
                                        // quantity_one case.
                                        if (gridLines.DisplayLayout.ActiveRow.VisibleIndex ==
                                            gridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                        {
                                            if (e.KeyCode != Keys.Tab)
                                                GridFunction.select_next_cell_by_tab(gridLines, e, false);

                                            if (e.KeyCode == Keys.Tab)
                                                e.Handled = true;
                                        }
                                        else
                                        {
                                            System.Windows.Forms.SendKeys.Send("{DOWN}");
                                        }
                                    }
                                }
                                else
                                {
                                    // For an unchanged row with rows present, the active row is
                                    // selected again and the captured cell, or item_number, is
                                    // reselected.
                                    int r_count = gridLines.Rows.Count;
                                    if (r_count > 0)
                                    {
                                        UltraGridRow row;
                                        row = gridLines.ActiveRow;
                                        row.Activate();
                                        row.Selected = true;

                                        if (row != null)
                                        {
                                            if (_current_cell != null)
                                            {
                                                _current_cell.Activate();
                                                _current_cell.Selected = true;
                                            }
                                            else
                                            {
                                                row.Cells["item_number"].Activate();
                                                row.Cells["item_number"].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors in the F3 case are logged here and do not reach the outer
                            // catch.
                            Log_files.Error_log_email("TryCatch",
                              DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                              "mps_table_form.cs gridLines_KeyDown (#F3)", ex, "");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                  DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                  "mps_table_form.cs gridLines_KeyDown", ex, "");
            }
        }

        /// <summary>
        /// Leaving the grid calls remove_tmp_row(true) without checking whether the row changed,
        /// unlike the Escape case.
        /// </summary>
        private void gridLines_Leave(object sender, EventArgs e)
        {
            remove_tmp_row(true);
        }

        private void gridLines_SelectionDrag(object sender, CancelEventArgs e)
        {
            // The selected rows collection itself is the drag payload, and gridLines_DragDrop
            // reads it back by that type.
            this.gridLines.DoDragDrop(gridLines.Selected.Rows, DragDropEffects.Move);
        }

        private void gridLines_DragOver(object sender, DragEventArgs e)
        {
            // Every drag over the grid is accepted as a move. When the pointer is within 20 pixels
            // of the top or bottom edge, the grid scrolls one line. Example: with a grid height of
            // 300, Y = 290 is above 280, so the grid scrolls down.
            e.Effect = DragDropEffects.Move;
            var _grid = sender as UltraGrid;
            Point pt = _grid.PointToClient(new Point(e.X, e.Y));

            if (pt.Y < 20)
                gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (pt.Y > _grid.Height - 20)
                gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);

        }

        private void gridLines_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // The active row's id is saved so the same line can be reselected after the grid is
            // rebound. An id that does not parse gives 0.
            int.TryParse(gridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

            int targetRowIndex;
            // A hit test at the drop point finds the row under the pointer. A drop outside any row
            // does nothing.
            UIElement griduielement = gridLines.DisplayLayout.UIElement.ElementFromPoint(gridLines.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow targetRow = griduielement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            if (targetRow != null)
            {
                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                {
                    targetRowIndex = targetRow.Index;
                    SelectedRowsCollection srcRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));

                    // Ids are captured before the loop because each pass rebinds the grid and
                    // replaces its row objects. Every source row is therefore looked up again by
                    // id, and ids no longer present are skipped.
                    List<string> srcIds = srcRows.Cast<UltraGridRow>().Select(r => r.Cells["id"].Value.ToString()).ToList();
                    foreach (string srcId in srcIds)
                    {
                        UltraGridRow srcRow = gridLines.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == srcId);
                        if (srcRow == null)
                            continue;
                        RowMoved = true;
                        // Each source row is moved to the same target index. After each move,
                        // every row's line_no is set to its grid index and that single table row
                        // is saved on the using block's connection.
                        gridLines.Rows.Move(srcRow, targetRowIndex);
                        foreach (UltraGridRow row in gridLines.Rows)
                        {
                            DataRow dr = (row.ListObject as DataRowView).Row;
                            int row_indx = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);
                            _ds_lines.Tables[_line_table_name].Rows[row_indx]["line_no"] = row.Index;
                            int resUpd = ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], row_indx, 1, true, "Id", db.cn);
                        }

                        _ds_lines.Tables[_line_table_name].AcceptChanges();

                        // The binding source, dataset and grid binding are replaced with lines
                        // reloaded through get_mps_line_tmp for the head. A head with id 0 gets an
                        // empty table.
                        _bs_lines = new BindingSource();
                        _ds_lines = new DataSet();
                        gridLines.DataSource = null;

                        _dt_lines = db_mps_func.get_mps_line_tmp(_head_list[0].id, db.da);

                        if (_head_list[0].id == 0)
                        {
                            _dt_lines.Rows.Clear();
                        }

                        _ds_lines.Tables.Add(_dt_lines);
                        _ds_lines.AcceptChanges();

                        _bs_lines.DataSource = _ds_lines;
                        _bs_lines.DataMember = _line_table_name;

                        this.gridLines.SetDataBinding(_bs_lines, "");
                        // Once the grid is rebound, the line that was active before the drop is
                        // activated, selected and scrolled to the middle, unless it is filtered
                        // out. If it is not found, the last row is activated.
                        UltraGridRow row_ = gridLines.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());
                        if (row_ != null)
                        {
                            if (row_.IsFilteredOut == false)
                            {
                                row_.Activate();
                                gridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(gridLines.ActiveRow);
                            }
                        }
                        else
                        {
                            if (gridLines.Rows.Count > 0)
                            {
                                gridLines.Rows[gridLines.Rows.Count - 1].Activate();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region grid_ClickCellButton()
        private void gridLines_ClickCellButton(object sender, CellEventArgs e)
        {
            // Rows with a negative index are ignored. Otherwise the clicked row is activated and
            // selected, and only the DeleteButton column triggers a delete of that row.
            if (e.Cell.Row.Index >= 0)
            {
                gridLines.Rows[e.Cell.Row.Index].Activate();
                gridLines.ActiveRow.Selected = true;

                if (e.Cell.Column.Key == "DeleteButton")
                    DeleteKey_Pressed(true, null);
            }
        }
        #endregion

        #region AfterRowActivate
        private void gridLines_AfterRowActivate(object sender, EventArgs e)
        {
            int _line_id = -1;
            // TryParse overwrites the initial -1, so an id that does not parse becomes 0, the same
            // value an unsaved line has.
            int.TryParse(gridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
            if (_line_id == 0)
                _line_id = 0;

            _line_list_one = null;
            // _line_list_one holds the lines matching the activated id, and _row_index is that
            // row's position in the lines table. Both are read later by the F3 and BeforeRowUpdate
            // handlers.
            _line_list_one = list_converter.make_mps_line_list_from_table(_ds_lines.Tables[_line_table_name], _line_id);

            DataRow dr = ((DataRowView)_bs_lines.Current).Row;
            _row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(dr);

            if (_line_list_one != null && _line_list_one.Count() == 1)
            {
                // Cursor restoring only happens for saved lines (id > 0) when exactly one matching
                // line is found. The column captured in _current_cell is reactivated and opened
                // for editing.
                if (_line_list_one[0].id > 0)
                {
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
                        // With no active grid row, the row at _row_index is activated, using the
                        // table position as the grid row position.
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
            }
        }
        #endregion

        #region gridLines_BeforeRowUpdate
        /// <summary>
        /// Before a line row is committed, quantity is set to head quantity times quantity_one,
        /// both on the grid cell and in _line_list_one. This requires an active row in both grids,
        /// one head and one matching line. Text that does not parse counts as 0. Example: head
        /// quantity 5 and quantity_one 2.5 give 12.5.
        /// </summary>
        private void gridLines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
        {
            if (gridLines.ActiveRow != null)
            {
                if (grid_mps_table_list.ActiveRow != null)
                {
                    if (_head_list.Count() == 1)
                    {
                        if (_line_list_one.Count() == 1)
                        {
                            decimal head_quantity = _head_list[0].quantity ?? 0.00m;
                            decimal line_quantity = 0;
                            decimal.TryParse(gridLines.ActiveRow.Cells["quantity_one"].Text.ToString(), out line_quantity);
                            gridLines.ActiveRow.Cells["quantity"].Value = head_quantity * line_quantity;
                            _line_list_one[0].quantity_one = line_quantity;

                            _line_list_one[0].quantity = head_quantity * line_quantity;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
