/*
 * Handles the events of the sales-lines grid gridLines: editing, selection, clicks, the
 * right-click menu and drag-and-drop. It also handles a VAT combo box and a key filter on
 * grid_sales_order_list. When the grid is empty, several handlers add a first line by calling
 * InsertNewRowIntoGrid, entering edit mode and sending Enter. The handlers share form state:
 * AfterCellActivate stores _current_cell, which AfterRowActivate and AfterCellCancelUpdate use to
 * return to the same column, and below_lines_clicked links the double-click handlers. A drop
 * reorders rows, renumbers LinieNr, writes each row to the database and then rebinds the grid to
 * freshly loaded lines.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Utilities.Enities.order_class;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Infragistics.Win;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ToolLib;
using Landaro.Utilities.Enities;
using Z.BulkOperations;
using static Landaro.Utilities.Enities.mps_class;
using System.ComponentModel;
using Landaro.Parameters;

namespace Landaro.Salg
{
	public partial class sales_order_form_dev : Form
	{
		#region GridEvents

		/// <summary>
		/// After an edit is cancelled, this removes the temporary row, makes sure a line exists,
		/// then reselects the row behind the binding source and re-enters edit mode in the column
		/// recorded in _current_cell.
		/// </summary>
		private void grid_sales_lines_AfterCellCancelUpdate(object sender, CellEventArgs e)
		{
			// remove_tmp_row gets true here and in BeforeRowUpdate, but false when the grid loses
			// focus.
			remove_tmp_row(true);

			// SendKeys queues the Enter key, so it reaches the grid only after this handler
			// returns and the message loop runs.
			if (gridLines.Rows.Count == 0)
			{
				InsertNewRowIntoGrid();
				gridLines.PerformAction(UltraGridAction.EnterEditMode);
				System.Windows.Forms.SendKeys.Send("{ENTER}");
			}

			// The grid row index is taken as the position of the current DataRow in the line
			// table, which assumes grid rows follow table order. If that row is third in the
			// table, _row_index is 2 and Rows[2] is activated; IndexOf gives -1 when the row is
			// not in the table, and the last grid row is used instead.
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
					gridLines.Rows[gridLines.Rows.Count - 1].Activate();
					gridLines.ActiveRow.Selected = true;
				}

				if (gridLines.ActiveRow != null)
				{
					// The column key of the stored cell picks the same column in the newly active
					// row; PerformAction with false, false then enters edit mode there.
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
				// Failures while reactivating are logged, not rethrown; the timestamp has slashes
				// and spaces turned into underscores and colons removed.
				Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form_dev.cs gridFakLin_AfterCellCancelUpdate (#ActivateRow)", ex, "");

			}
		}

		/// <summary>
		/// Before a row is committed, validate_cell_if_changed(false) decides whether the edit
		/// stands; on failure only the temporary row is removed, since e.Cancel is left untouched.
		/// </summary>
		private void grid_sales_lines_BeforeRowUpdate(object sender, CancelableRowEventArgs e)
		{
			_cell_is_ok = false;
			_cell_is_ok = validate_cell_if_changed(false);
			if (!_cell_is_ok)
			{
				remove_tmp_row(true);
			}
		}

        private void grid_sales_lines_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			// calculate_line_totales_bottom is rerun on every selection change.
			calculate_line_totales_bottom();
		}

		private void gridLines_DoubleClick(object sender, EventArgs e)
		{
        }

		private void gridLines_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// Cell, header and row double-clicks clear below_lines_clicked, so only two
			// double-clicks on scrollbar parts in a row, with none of these in between, add a line
			// in gridLines_MouseDoubleClick.
			below_lines_clicked = false;
        }

		private void gridLines_DoubleClickHeader(object sender, DoubleClickHeaderEventArgs e)
		{
			below_lines_clicked = false;
        }

		private void grid_sales_lines_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			below_lines_clicked = false;
            // A double-click on an empty grid creates the first line, the same way a single click
            // does.
            if (gridLines.Rows.Count == 0)
			{
				InsertNewRowIntoGrid();
				gridLines.PerformAction(UltraGridAction.EnterEditMode);
				System.Windows.Forms.SendKeys.Send("{ENTER}");
			}
		}

        private void gridLines_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			var grid = sender as UltraGrid;
			var display_layout = grid?.DisplayLayout.UIElement;
			// The element under the mouse decides the branch by its runtime type.
			var ui_element = display_layout?.ElementFromPoint(e.Location);
			// True when the element is not a scroll arrow, track sub-area or thumb, or when it is
			// the scrollbar intersection; the flag is then cleared.
			if(!ui_element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollArrowUIElement))
				&& !ui_element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollTrackSubAreaUIElement))
				&& !ui_element.GetType().Equals(typeof(Infragistics.Win.UltraWinScrollBar.ScrollThumbUIElement))
				|| ui_element.GetType().Equals(typeof(GridScrollbarIntersectionUIElement)))
			{
				below_lines_clicked = false;
			}
			else
			{
			// On scrollbar parts the first double-click only sets the flag and the next one
			// inserts a line. Double-clicking the thumb twice gives false, then insert; the flag
			// stays true afterwards.
			if (below_lines_clicked)
			{
				InsertNewRowIntoGrid();
				gridLines.PerformAction(UltraGridAction.EnterEditMode);
				System.Windows.Forms.SendKeys.Send("{ENTER}");
			}
			below_lines_clicked = true;
			}
		}

		private void grid_sales_lines_MouseClick(object sender, MouseEventArgs e)
		{
			// A single click on an empty grid adds a line and starts editing it.
			if (gridLines.Rows.Count == 0)
			{
				InsertNewRowIntoGrid();
				gridLines.PerformAction(UltraGridAction.EnterEditMode);
				System.Windows.Forms.SendKeys.Send("{ENTER}");
			}
		}

		/// <summary>
		/// On row activation this converts the LinieType text to a FakturaLineTypes value, empties
		/// the pick list and builds _line_list for the row's id. It then sets the batch and serial
		/// codes, restores the edit column and binds the Line grid.
		/// </summary>
		private void grid_sales_lines_AfterRowActivate(object sender, EventArgs e)
		{
			_FakturaLineTypes_now = SystemEnums.GetEnumFromDescription<FakturaLineTypes>(gridLines.ActiveRow.Cells["LinieType"].Text);
			_mps_salesline_pick_list = new List<mps_sales_pick_list> { };

			int _line_id = -1;
			// int.TryParse writes 0 on failure, so a non-numeric id gives 0 rather than the
			// initial -1.
			int.TryParse(gridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
			if (_line_id == 0) _line_id = 0;

			_line_list = null;
			_line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name], _line_id);
			DataRow r = ((DataRowView)_bs_lines.Current).Row;
			_row_index = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r);
			if (_line_list != null)
			{
				// Only a first list entry with a positive id loads codes; any other entry leaves
				// both codes at 0.
				if (_line_list[0].id > 0)
				{
					// With the ModBatchSerie license, BatchNr and SnBnKode are parsed as short and
					// cast to LagerBatch_SerieNrkoder; text that does not parse yields code 0.
					if (LicenseUtils.ModBatchSerie)
					{
						_item_batch_no_code = 0;
						_item_batch_no_code = 0;

						short _tmp_item_batch_no_code = 0;
						short.TryParse(_line_list[0].BatchNr, out _tmp_item_batch_no_code);
						_item_batch_no_code = (LagerBatch_SerieNrkoder)_tmp_item_batch_no_code;

						_item_serie_no_code = 0;
						_item_serie_no_code = 0;

						short _tmp_item_serie_no_code = 0;
						short.TryParse(_line_list[0].SnBnKode.ToString(), out _tmp_item_serie_no_code);
						_item_serie_no_code = (LagerBatch_SerieNrkoder)_tmp_item_serie_no_code;

					}
					else
					{
						_item_batch_no_code = 0;
						_item_batch_no_code = 0;

						_item_serie_no_code = 0;
						_item_serie_no_code = 0;
					}

					// With no active row, the row at _row_index is activated first, and only then
					// is the stored column restored.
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

			// The Line grid is shown only while _help_grids_visible is set.
			if (_help_grids_visible)
				Line.Visible = true;
			else
				Line.Visible = false;

			// Line is rebound only when the list has entries; it is set to null first, so the
			// previous binding is dropped before the new list is assigned.
			if (_line_list.Count > 0)
			{
				Line.DataSource = null;
				Line.DataSource = _line_list;
			}

			// The item-change markers are reset on each row activation.
			_change_vareNr = "";
			_change_vare = false;
		}

		/// <summary>
		/// Records the active cell, its value, text and column key for other handlers. It then
		/// colours the row by line type and can send Ctrl+N automatically.
		/// </summary>
		private void grid_sales_lines_AfterCellActivate(object sender, EventArgs e)
		{
			if (gridLines.ActiveRow != null)
			{
				if (gridLines.ActiveCell != null)
				{
					_current_cell = gridLines.ActiveCell;
				}

				// When the cell value is null, neither the stored value fields nor any colours are
				// updated.
				if (gridLines.ActiveCell.Value != null)
				{
					current_cell_value = gridLines.ActiveCell.Value.ToString();
					current_cell_text = gridLines.ActiveCell.Text.ToString();
					current_cell_key = gridLines.ActiveCell.Column.Key.ToString();
					// On "Tekst" lines the number cells get a light grey foreground (240, 240,
					// 240). The active cell gets the colour 255, 244, 174 when its column is in
					// _editable_Colums.
					if (gridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
					{
						System.Drawing.Color _text_color = System.Drawing.Color.FromArgb(240, 240, 240);
						System.Drawing.Color _tmp_color = System.Drawing.Color.FromArgb(255, 244, 174);
						gridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = _text_color;

						// The brackets make Contains match whole keys only: "[Pris]" does not
						// occur inside "[VareKøbsPris]", though "Pris" does.
						string _editable_Colums = "[Lokation][Dim][Enhed][note][Antal][VareKøbsPris][list_price][avance][RabatPct][Pris]";
						if (_editable_Colums.Contains("[" + current_cell_key + "]"))
						{
							gridLines.ActiveCell.ActiveAppearance.ForeColor = _tmp_color;
						}

						// When this setting is on and the active column is betegnelse or note (in
						// any letter case), Ctrl+N is sent to the focused control.
						if (sales_settings.ctrl_n_pop_up_automatic_text_line)
						{
							if (_current_cell != null && gridLines.ActiveRow != null && gridLines.ActiveCell != null)
							{
								if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
								{
									System.Windows.Forms.SendKeys.Send("^(n)");
								}
							}
						}
					}
					else
					{
						// Other line types reset every coloured cell to black, including Lokation,
						// Dim, Enhed and note, which the Tekst branch only colours when the cell
						// is active.
						System.Drawing.Color _text_color = System.Drawing.Color.Black;
						System.Drawing.Color _tmp_color = System.Drawing.Color.Black;
						gridLines.ActiveRow.Cells["Antal"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["VareKøbsPris"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["list_price"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["avance"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["RabatPct"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Pris"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Lokation"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Dim"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Enhed"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["note"].ActiveAppearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColor = _text_color;
						gridLines.ActiveRow.Cells["Ialt"].Appearance.ForeColorDisabled = _text_color;

						// Same Ctrl+N behaviour as for Tekst lines, but under the setting for
						// other line types.
						if (sales_settings.ctrl_n_pop_up_automatic_other_line)
						{
							if (_current_cell != null && gridLines.ActiveRow != null && gridLines.ActiveCell != null)
							{
								if (_current_cell.Column.Key.ToLower() == "betegnelse" || _current_cell.Column.Key.ToLower() == "note")
								{
									System.Windows.Forms.SendKeys.Send("^(n)");
								}
							}
						}
					}
				}
			}
		}

		private void grid_sales_lines_Leave(object sender, EventArgs e)
		{
			// Leaving the grid removes the temporary row with false.
			remove_tmp_row(false);
		}

		private void grid_sales_lines_MouseDown(object sender, MouseEventArgs e)
		{
			UltraGridRow _grid_Row;
			UltraGridColumn _grid_Column;

			// GetContext resolves the grid row and column under the pointer; both are null over
			// empty grid space.
			var element = gridLines.DisplayLayout.UIElement.ElementFromPoint(e.Location);

			_grid_Column = element.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
			_grid_Row = element.GetContext(typeof(UltraGridRow)) as UltraGridRow;

			// Show context meny for right click
			if (e.Button == MouseButtons.Right)
			{
				// Only data rows show the line menu items; other rows and empty space hide them.
				// The clicked row is selected and is activated unless its Activation is
				// ActivateOnly.
				if (_grid_Row != null && _grid_Row.IsDataRow)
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

					_grid_Row.Selected = true;
					if (_grid_Row.Activation != Activation.ActivateOnly) _grid_Row.Activated = true;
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
		#endregion

		#region Drag_n_Drop
		private void grid_sales_lines_SelectionDrag(object sender, CancelEventArgs e)
		{
			// The selected rows collection itself is the drag data; DragDrop reads it back by
			// type.
			gridLines.DoDragDrop(gridLines.Selected.Rows, DragDropEffects.Move);
		}

		private void grid_sales_lines_DragOver(object sender, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Move;
			var grid = sender as UltraGrid;
			// Within 20 pixels of the top or bottom edge, each DragOver event scrolls one line, so
			// rows can be dropped beyond the visible area.
			Point point_cursor = grid.PointToClient(new Point(e.X, e.Y));
			if (point_cursor.Y < 20)
				gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
			else if (point_cursor.Y > grid.Height - 20)
				gridLines.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
		}

		/// <summary>
		/// The drop target row gives the index where the dragged rows are moved. Every grid row
		/// then gets LinieNr from its position and is written to the database, and the lines are
		/// reloaded and the previous active row reselected.
		/// </summary>
		private void grid_sales_lines_DragDrop(object sender, DragEventArgs e)
		{
			Int32 _line_id = 0;
			// The active row's id is saved before the reload, because the grid rows are replaced.
			Int32.TryParse(gridLines.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

			var element = gridLines.DisplayLayout.UIElement.ElementFromPoint(gridLines.PointToClient(new Point(e.X, e.Y)));

			int _index;
			var grid = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
			if (grid != null)
			{
				// The connection is opened only when the drop lands on a row; finally disposes it,
				// including on the early return.
				db_conn conn = new db_conn(this.Name);
				try
				{
					_index = grid.Index;
					SelectedRowsCollection draggedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
					if (draggedRows == null)
						return;
					List<UltraGridRow> movedRows = draggedRows.Cast<UltraGridRow>().ToList();
					// Each dragged row is moved to the same target index, in the order of the
					// selection.
					foreach (UltraGridRow row in movedRows)
					{
						RowMoved = true;
						gridLines.Rows.Move(row, _index);
					}
					if (movedRows.Count > 0)
					{

						// LinieNr becomes the zero-based grid position: after a move, the top grid
						// row gets 0 and the next gets 1.
						foreach (var _itm in gridLines.Rows)
						{
							DataRow r = (_itm.ListObject as System.Data.DataRowView).Row;
							int dr_row_ind = _ds_lines.Tables[_line_table_name].Rows.IndexOf(r);

							_ds_lines.Tables[_line_table_name].Rows[dr_row_ind]["LinieNr"] = _itm.Index;

							// Each row is written to the database inside the loop over grid rows.
							int u2 = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], dr_row_ind, 1, true, "Id", conn.cn);
						}
						// Accepting changes after all writes marks every table row unchanged
						// before the data is replaced.
						_ds_lines.Tables[_line_table_name].AcceptChanges();

						// The binding source, dataset and table are rebuilt from the database
						// once all rows are moved, so the grid shows the stored order rather than
						// the in-memory move.
						_bs_lines = new BindingSource();
						_ds_lines = new DataSet();

						gridLines.DataSource = null;
						// Lines are reloaded by _head_list[0].id; for head id 0 the result is
						// cleared, so an unsaved order shows no lines.
						_dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);
						if (_head_list[0].id == 0)
						{
							_dt_lines.Rows.Clear();
						}

						_ds_lines.Tables.Add(_dt_lines);
						_ds_lines.AcceptChanges();
						_bs_lines.DataSource = _ds_lines;
						_bs_lines.DataMember = _line_table_name;

						// The data member is empty here because _bs_lines already names the line
						// table.
						gridLines.SetDataBinding(_bs_lines, "");

                        // Cell values are compared as text to find the saved id. A match that is
                        // filtered out is left inactive; with no match, the last row is activated.
                        UltraGridRow _row = gridLines.Rows.Where(r => r.Cells["id"].Value.ToString() == _line_id.ToString()).FirstOrDefault();
                        if (_row != null)
                        {
                            if (_row.IsFilteredOut == false)
                            {
                                _row.Activate();
                                gridLines.ActiveRow.Selected = true;
                                ScrollRowToMiddle(gridLines.ActiveRow);
							}
						}
						else
						{
							if(gridLines.Rows.Count > 0)
							{
								gridLines.Rows[gridLines.Rows.Count - 1].Activate();
							}
						}
					}
				}
				finally
				{
					conn?.Dispose();
				}
			}
		}
		#endregion

		#region Various
		private void grid_sales_lines_ClickCellButton(object sender, CellEventArgs e)
		{
			// Index 0 or above limits this to real rows; the row is activated and selected before
			// DeleteKey_Pressed runs, so the delete acts on the clicked row.
			if (e.Cell.Row.Index >= 0)
			{
				gridLines.Rows[e.Cell.Row.Index].Activate();
				gridLines.ActiveRow.Selected = true;
				if (e.Cell.Column.Key == "DeleteButton") DeleteKey_Pressed(true, null);
			}
		}

		private void cb_vat_code_ValueChanged(object sender, EventArgs e)
		{
			int _tmp_tax_code = 0;
			// A null or non-numeric value sets tax code 0; Head is refreshed so it shows the new
			// code.
			if (cb_vat_code.Value != null) int.TryParse(cb_vat_code.Value.ToString(), out _tmp_tax_code);

			_head_list[0].tax_code = _tmp_tax_code;
			Head.Refresh();
		}

		private void grid_sales_order_list_KeyDown(object sender, KeyEventArgs e)
		{
			// The Delete key is swallowed while the order list has an active row, so the grid does
			// not act on it.
			if (e.KeyCode == Keys.Delete && grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index != -1)
				e.Handled = true;
		}
		#endregion
	}
}
