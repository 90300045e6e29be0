/*
 * The handlers link category groups to the active category and values to the active category
 * group, delete those links, and let the user reorder either linked grid by dragging rows. The add
 * handlers build an entity from the active rows of the source grids and insert it at the next
 * position. They then reload every link of the current _variant_Type and rebind a filtered list.
 * The remove handlers delete by id, drop the item from both the filtered _x list and the full
 * _x_all list, then renumber and save the remaining positions. SelectionDrag starts a drag with
 * the selected rows, DragOver sets the move effect and scrolls near the edges, and DragDrop moves
 * the rows and saves the new positions.
 */
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.variants;
using Infragistics.Win;
using Infragistics.Win.UIElementDrawFilters;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.Misc;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        /// <summary>
        /// Links the active group in grid_groups_all to the active category in grid_categories.
        /// Both grids must have an active row, because their id and variant_type_id cells are read
        /// without null checks and cast straight to int.
        /// </summary>
        private void bu_category_group_to_catetory_Click(object sender, EventArgs e)
        {
            //update with new category group
            variant_categorie_groups _variant_categorie_group =
                new Landaro.Utilities.Enities.variants.variant_categorie_groups();
            _variant_categorie_group.Company = GlobalVar.ActiveId;
            _variant_categorie_group.type = (int)_variant_Type;
            _variant_categorie_group.categorie_id = (int)this.grid_categories.ActiveRow.Cells["id"].Value;
            _variant_categorie_group.group_id = (int)this.grid_groups_all.ActiveRow.Cells["id"].Value;
            // New links are appended at the end: with three linked groups already shown, the new
            // one gets position 4.
            _variant_categorie_group.position = this.grid_categorie_groups_x.Rows.Count + 1;
            _variant_categorie_group.m_date = DateTime.Now;
            _variant_categorie_group.m_by = GlobalVar._CurrentUserId;
            _variant_categorie_group.c_date = DateTime.Now;
            _variant_categorie_group.c_by = GlobalVar._CurrentUserId;
            _variant_categorie_group.variant_type_id =(int)this.grid_groups_all.ActiveRow.Cells["variant_type_id"].Value;
            using (db_conn _conn = new db_conn())
            {
                // The cached lists are rebuilt only when the insert reports success; otherwise the
                // grid keeps its current rows.
                bool is_success =
                    db_variants_func.create_variant_categorie_groups(_variant_categorie_group, _conn.cn);
                if (is_success)
                {
                    // The grid is detached before its lists are replaced, and it is bound again
                    // further down.
                    grid_categorie_groups_x.DataSource = null;
                    this._list_categorie_groups_x_all = new List<variant_categorie_groups>();
                    this._list_categorie_groups_x = new List<variant_categorie_groups>();

                    // Every link of the current variant type is reloaded instead of appending the
                    // new entity, so the lists match the stored rows, including the one just
                    // inserted.
                    this._dt_categorie_groups_x_all = db_variants_func.get_all_variant_categorie_groups_by_type(_conn.da,(int)_variant_Type);
                    this._list_categorie_groups_x_all =
                        list_converter.make_variant_categorie_groups_list_from_table(this._dt_categorie_groups_x_all);

                    // The category id is read again through TryParse; a null cell or a
                    // non-positive id leaves the filtered list empty.
                    int _categorie_id = 0;
                    if (this.grid_categories.ActiveRow.Cells["id"].Value != null)
                        int.TryParse(this.grid_categories.ActiveRow.Cells["id"].Value.ToString(), out _categorie_id);
                    grid_categorie_groups_x.DataSource = null;
                    this._list_categorie_groups_x.Clear();
                    if (_categorie_id > 0)
                    {
                        this._list_categorie_groups_x = this._list_categorie_groups_x_all
                            .Where(x => x.categorie_id.Equals(_categorie_id)).ToList();
                    }
                    // An empty data member binds the list itself as the grid's rows.
                    grid_categorie_groups_x.SetDataBinding(this._list_categorie_groups_x, "");
                    // Selection and active row are cleared so that only the last row ends up
                    // selected below.
                    this.grid_categorie_groups_x.Selected.Rows.Clear();
                    this.grid_categorie_groups_x.ActiveRow = null;
                }
            }
            // This runs whether or not the insert succeeded; after a failure it just reselects the
            // last row already shown.
            if (this.grid_categorie_groups_x.Rows.Count > 0)
            {
                this.grid_categorie_groups_x.Rows[this.grid_categorie_groups_x.Rows.Count - 1].Activate();
                this.grid_categorie_groups_x.Rows[this.grid_categorie_groups_x.Rows.Count - 1].Selected = true;
            }
            this.grid_categorie_groups_x.Refresh();
            // Both buttons are enabled again regardless of the outcome of the insert.
            this.bu_category_group_to_catetory.Enabled = true;
            this.bu_category_group_from_catetory.Enabled = true;
        }
        /// <summary>
        /// Deletes the active category-group link only when _list_categorie_group_values_x is
        /// empty, that is, when no values are linked to the group currently shown. Otherwise it
        /// shows an information message and nothing is deleted.
        /// </summary>
        private void bu_category_group_from_catetory_Click(object sender, EventArgs e)
        {
            if (this.grid_categorie_groups_x.ActiveRow != null)
            {
                if (this._list_categorie_group_values_x.Count() == 0)
                {
                    // The button stays disabled during the delete and is enabled again only if
                    // linked groups remain.
                    this.bu_category_group_from_catetory.Enabled = false;
                    int _id = 0;
                    int.TryParse(this.grid_categorie_groups_x.ActiveRow.Cells["id"].Value.ToString(), out _id);
                    // The row index is saved before rebinding so that the row just above the
                    // deleted one can be selected afterwards.
                    int _selected_index = this.grid_categorie_groups_x.ActiveRow.Index;
                    if (_id > 0)
                    {
                        using (db_conn _conn = new db_conn())
                        {
                            bool is_success =
                                db_variants_func.delete_variant_categorie_groups_by_id(_id, _conn.cn);
                            if (is_success)
                            {
                                //remove from list
                                int _index = -1;
                                // The item is removed from both the filtered and the full list, so
                                // the two caches stay in step without a reload from the database.
                                _index = this._list_categorie_groups_x
                                    .FindIndex(a => a.id.Equals(_id));
                                int _index_all = -1;
                                _index_all = this._list_categorie_groups_x_all
                                    .FindIndex(a => a.id.Equals(_id));
                                if (_index >= 0) this._list_categorie_groups_x.RemoveAt(_index);
                                if (_index_all >= 0) this._list_categorie_groups_x_all.RemoveAt(_index_all);
                                //update positions
                                if (this._list_categorie_groups_x.Count() > 0)
                                {
                                    // The remaining links are renumbered from 1 in list order and
                                    // saved one at a time. The counter advances only when the
                                    // update returns true, so after a failed save the next item is
                                    // given the same number.
                                    int _position = 1;
                                    foreach (var _item in this._list_categorie_groups_x)
                                    {
                                        _item.position = _position;
                                        if (db_variants_func.update_variant_categorie_groups(_item, _conn.cn))
                                            _position++;
                                    }
                                }
                                //refresh grids
                                this.grid_categorie_groups_x.DataSource = null;
                                // The grid is rebound to the shortened, renumbered list.
                                this.grid_categorie_groups_x.SetDataBinding(this._list_categorie_groups_x, "");
                                if (this._list_categorie_groups_x.Count() > 0)
                                {
                                    //select index back
                                    if (_selected_index-1 >= 0)
                                    {
                                        this.grid_categorie_groups_x.Rows[_selected_index-1].Activate();
                                        this.grid_categorie_groups_x.Rows[_selected_index-1].Selected = true;
                                    }
                                    this.bu_category_group_from_catetory.Enabled = true;
                                }
                                else
                                {
                                    // When the category has no linked groups left, the group
                                    // values grid is cleared by emptying its list and rebinding
                                    // it, and the remove button stays disabled.
                                    this.grid_categorie_group_values_x_all.DataSource = null;
                                    this._list_group_values_all_x.Clear();
                                    this.grid_categorie_group_values_x_all.SetDataBinding(this._list_group_values_all_x, "");
                                }
                            }
                        }
                    }
                }
                else MessageBoxLandaroUtil.Show("Information!", "Denne gruppe har værdier tilknyttet, og kan ikke fjernes!", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Links the active value in grid_categorie_group_values_x_all to the active group in
        /// grid_categorie_groups_x under the active category. All three grids need an active row,
        /// since their cells are cast directly: value_id to long and the other ids to int.
        /// </summary>
        private void bu_category_group_value_add_Click(object sender, EventArgs e)
        {
            // The group id is kept so that the reloaded list can be filtered to the active group;
            // it is the same value that is stored in group_id below.
            int _id = (int)this.grid_categorie_groups_x.ActiveRow.Cells["id"].Value;
            variant_categorie_group_values _variant_categorie_group_values =
                new Landaro.Utilities.Enities.variants.variant_categorie_group_values();
            _variant_categorie_group_values.Company = GlobalVar.ActiveId;
            _variant_categorie_group_values.type = (int)_variant_Type;
            _variant_categorie_group_values.categorie_id = (int)this.grid_categories.ActiveRow.Cells["id"].Value;
            _variant_categorie_group_values.group_id = (int)this.grid_categorie_groups_x.ActiveRow.Cells["id"].Value;
            // The value is appended after the ones already shown for this group, e.g. position 3
            // when two are listed.
            _variant_categorie_group_values.position = this.grid_categorie_group_values_x.Rows.Count + 1;
            _variant_categorie_group_values.m_date = DateTime.Now;
            _variant_categorie_group_values.m_by = GlobalVar._CurrentUserId;
            _variant_categorie_group_values.c_date = DateTime.Now;
            _variant_categorie_group_values.c_by = GlobalVar._CurrentUserId;
            _variant_categorie_group_values.variant_type_id = (int)this.grid_categorie_group_values_x_all.ActiveRow.Cells["variant_type_id"].Value;
            _variant_categorie_group_values.value_id = (long)this.grid_categorie_group_values_x_all.ActiveRow.Cells["value_id"].Value;
            using (db_conn _conn = new db_conn())
            {
                bool is_success =
                    db_variants_func.create_variant_categorie_group_values(_variant_categorie_group_values, _conn.cn);
                if (is_success)
                {
                    grid_categorie_group_values_x.DataSource = null;
                    this._list_categorie_group_values_x_all = new List<variant_categorie_group_values>();
                    this._list_categorie_group_values_x = new List<variant_categorie_group_values>();
                    //get all
                    _dt_categorie_group_values_x_all =
                        Landaro.DAL.db_variants_func.get_all_variant_categorie_group_values_by_type(_conn.da,(int)_variant_Type);
                    // All value links of the type are reloaded and then narrowed to the active
                    // group by group_id.
                    _list_categorie_group_values_x_all =
                        list_converter.make_variant_categorie_group_values_from_table(_dt_categorie_group_values_x_all);
                    //make new list with selected group
                    this._list_categorie_group_values_x = this._list_categorie_group_values_x_all
                        .Where(x => x.group_id.Equals(_id)).ToList();
                    grid_categorie_group_values_x.SetDataBinding(this._list_categorie_group_values_x, "");
                }
            }
            // The last row is activated and selected even when the insert failed.
            if (this.grid_categorie_group_values_x.Rows.Count > 0)
            {
                this.grid_categorie_group_values_x.Rows[this.grid_categorie_group_values_x.Rows.Count - 1].Activate();
                this.grid_categorie_group_values_x.Rows[this.grid_categorie_group_values_x.Rows.Count - 1].Selected = true;
            }
            this.grid_categorie_group_values_x.Refresh();
            // Both value buttons are enabled again regardless of the result.
            this.bu_category_group_value_add.Enabled = true;
            this.bu_category_group_value_remove.Enabled = true;
        }
        /// <summary>
        /// Deletes the active value link. The remove button is disabled first and enabled again
        /// only if values remain for the group.
        /// </summary>
        private void bu_category_group_value_remove_Click(object sender, EventArgs e)
        {
            if (this.grid_categorie_group_values_x.ActiveRow != null)
            {
                int _id = 0;
                // Value.ToString is called without a null check, so the active row must have an id
                // cell with a value.
                int.TryParse(this.grid_categorie_group_values_x.ActiveRow.Cells["id"].Value.ToString(), out _id);
                this.bu_category_group_value_remove.Enabled = false;
                if (_id > 0)
                {
                    using (db_conn _conn = new db_conn())
                    {
                        bool is_success =
                            db_variants_func.delete_variant_categorie_group_values_by_id(_id, _conn.cn);
                        if (is_success)
                        {
                            //remove from list
                            int _index = -1;
                            // The int id is widened to long for comparison with the item ids.
                            _index = this._list_categorie_group_values_x
                                .FindIndex(a => a.id.Equals((long)_id));
                            int _index_all = -1;
                            _index_all = this._list_categorie_group_values_x_all
                                .FindIndex(a => a.id.Equals((long)_id));
                            if (_index >= 0) this._list_categorie_group_values_x.RemoveAt(_index);
                            if (_index_all >= 0) this._list_categorie_group_values_x_all.RemoveAt(_index_all);
                            //update positions
                            if (this._list_categorie_group_values_x.Count() > 0)
                            {
                                // Renumbers the remaining values from 1 and saves each one; the
                                // number advances only after an update returns true.
                                int _position = 1;
                                foreach (var _item in this._list_categorie_group_values_x)
                                {
                                    _item.position = _position;
                                    if(db_variants_func.update_variant_categorie_group_values(_item, _conn.cn))
                                        _position++;
                                }
                            }
                            //refresh grids
                            this.grid_categorie_group_values_x.DataSource = null;
                            // Rebinding shows the renumbered list in the grid.
                            this.grid_categorie_group_values_x.SetDataBinding(this._list_categorie_group_values_x, "");
                            if (this._list_categorie_group_values_x.Count() > 0)
                                this.bu_category_group_value_remove.Enabled = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles a drop on grid_categorie_groups_x. The drop point is converted from screen to
        /// client coordinates and hit-tested to find the row under the cursor; a drop outside any
        /// row does nothing.
        /// </summary>
        private void grid_categorie_groups_x_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // The id of the active row is remembered before anything moves, so that this row can
            // be selected again afterwards.
            int.TryParse(this.grid_categorie_groups_x.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
            int index;
            UIElement element = this.grid_categorie_groups_x.DisplayLayout.UIElement.ElementFromPoint(grid_categorie_groups_x.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow row = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            if (row != null)
            {
                // Here db_conn is built with the form's Name, unlike in the add and remove
                // handlers.
                using (db_conn _conn = new db_conn(Name))
                {
                    index = row.Index;
                    // The data is the SelectedRowsCollection that SelectionDrag passed to
                    // DoDragDrop.
                    SelectedRowsCollection selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                    foreach (UltraGridRow _selected_row in selectedRows)
                    {
                        // Each selected row is moved to the same target index in turn, so later
                        // moves land at that index and can shift the rows moved before them.
                        this.grid_categorie_groups_x.Rows.Move(_selected_row, index);
                        int _id = 0;
                        // Renumbering happens only when the active row has a positive id.
                        int.TryParse(this.grid_categorie_groups_x.ActiveRow.Cells["id"].Value.ToString(), out _id);
                        if (_id > 0)
                        {
                            //fix position
                            foreach (UltraGridRow _uRow in this.grid_categorie_groups_x.Rows)
                            {
                                // Positions are rewritten from the on-screen order and start at 1:
                                // the row at index 0 gets position 1, and the row at index 4 gets
                                // 5.
                                _uRow.Cells["position"].Value = _uRow.Index + 1;
                            }
                            // UpdateData commits the edited position cells to the bound objects,
                            // so the items in _list_categorie_groups_x carry the new numbers
                            // before they are sorted.
                            this.grid_categorie_groups_x.UpdateData();
                            // Sorting by the new positions puts the list in display order, which
                            // is the order in which the items are saved below.
                            this._list_categorie_groups_x = this._list_categorie_groups_x.OrderBy(o => o.position).ToList();

                            bool is_success = false;
                            if (this._list_categorie_groups_x.Count() > 0)
                            {
                                //update c and all list
                                foreach (var _item in this._list_categorie_groups_x)
                                {
                                    // Every item of the filtered list is saved with its new
                                    // position.
                                    is_success = db_variants_func.update_variant_categorie_groups(_item, _conn.cn);
                                }
                                // The full list is sorted by position as well, so its order
                                // follows the numbers just assigned.
                                this._list_categorie_groups_x_all =
                                    this._list_categorie_groups_x_all.OrderBy(o => o.position).ToList();
                            }
                        }
                        //re arrange selection
                        UltraGridRow _row = this.grid_categorie_groups_x.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());
                        if (_row != null)
                        {
                            //if row has been filtered out by design don't show it
                            if (!_row.IsFilteredOut)
                            {
                                // The row is activated, selected and passed to ScrollRowToMiddle.
                                _row.Activate();
                                this.grid_categorie_groups_x.ActiveRow.Selected = true;
                                this.ScrollRowToMiddle(this.grid_categorie_groups_x.ActiveRow);
                            }
                        }
                        else
                        {
                            //locate in last row
                            if (this.grid_categorie_groups_x.Rows.Count > 0)
                            {
                                // When the remembered row is not found, the last row is made
                                // active instead.
                                this.grid_categorie_groups_x.Rows[this.grid_categorie_groups_x.Rows.Count - 1].Activate();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Handles a drop on grid_categorie_group_values_x, following the same steps as the group
        /// drop: hit-test the drop point, move each selected row, renumber from 1, save and
        /// reselect the row that was active before.
        /// </summary>
        private void grid_categorie_group_values_x_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // The active row must have an id value when the drop starts, as it is read without a
            // check.
            int.TryParse(this.grid_categorie_group_values_x.ActiveRow.Cells["id"].Value.ToString(), out _line_id);
            int index;
            UIElement element = this.grid_categorie_group_values_x.DisplayLayout.UIElement.ElementFromPoint(this.grid_categorie_group_values_x.PointToClient(new Point(e.X, e.Y)));
            UltraGridRow row = element.GetContext(typeof(UltraGridRow), true) as UltraGridRow;
            if (row != null)
            {
                using (db_conn _conn = new db_conn(Name))
                {
                    index = row.Index;
                    // The rows come back out of the drag data that SelectionDrag placed there.
                    SelectedRowsCollection selectedRows = (SelectedRowsCollection)e.Data.GetData(typeof(SelectedRowsCollection));
                    foreach (UltraGridRow _selected_row in selectedRows)
                    {
                        this.grid_categorie_group_values_x.Rows.Move(_selected_row, index);
                        int _id = 0;
                        int.TryParse(this.grid_categorie_group_values_x.ActiveRow.Cells["id"].Value.ToString(), out _id);
                        if (_id > 0)
                        {
                            //fix position
                            foreach (UltraGridRow _uRow in this.grid_categorie_group_values_x.Rows)
                            {
                                // Each value's position becomes its on-screen index plus one.
                                _uRow.Cells["position"].Value = _uRow.Index + 1;
                            }
                            // Commits the position cells to the bound value objects before the
                            // list is sorted.
                            this.grid_categorie_group_values_x.UpdateData();
                            this._list_categorie_group_values_x = this._list_categorie_group_values_x.OrderBy(o => o.position).ToList();

                            bool is_success = false;
                            if (this._list_categorie_groups_x.Count() > 0)
                            {
                                //update c and all list
                                foreach (var _item in this._list_categorie_group_values_x)
                                {
                                    // Each value link is saved with its new position.
                                    is_success = db_variants_func.update_variant_categorie_group_values(_item, _conn.cn);
                                }
                                this._list_categorie_group_values_x_all =
                                    this._list_categorie_group_values_x_all.OrderBy(o => o.position).ToList();
                            }
                        }
                        //re arrange selection
                        UltraGridRow _row = this.grid_categorie_group_values_x.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == _line_id.ToString());
                        if (_row != null)
                        {
                            //if row has been filtered out by design don't show it
                            if (!_row.IsFilteredOut)
                            {
                                _row.Activate();
                                this.grid_categorie_group_values_x.ActiveRow.Selected = true;
                                this.ScrollRowToMiddle(this.grid_categorie_group_values_x.ActiveRow);
                            }
                        }
                        else
                        {
                            //locate in last row
                            if (this.grid_categorie_group_values_x.Rows.Count > 0)
                            {
                                // When that row cannot be found, the last row becomes active.
                                this.grid_categorie_group_values_x.Rows[this.grid_categorie_group_values_x.Rows.Count - 1].Activate();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Always allows a move. Within 20 pixels of the top or bottom edge it scrolls one line, so
        /// rows out of view can be reached while dragging: in a grid 300 pixels high, a Y of 290 is
        /// past 280 and scrolls down.
        /// </summary>
        private void grid_categorie_groups_x_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid grid = sender as UltraGrid;
            Point clientPoint = grid.PointToClient(new Point(e.X, e.Y));
            if (clientPoint.Y < 20)
                this.grid_categorie_groups_x.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (clientPoint.Y > grid.Height - 20)
                this.grid_categorie_groups_x.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }
        /// <summary>
        /// Same edge scrolling for the values grid: a client Y below 20 scrolls up one line, and a
        /// Y past the height minus 20 scrolls down.
        /// </summary>
        private void grid_categorie_group_values_x_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid grid = sender as UltraGrid;
            Point clientPoint = grid.PointToClient(new Point(e.X, e.Y));
            if (clientPoint.Y < 20)
                this.grid_categorie_group_values_x.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (clientPoint.Y > grid.Height - 20)
                this.grid_categorie_group_values_x.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }
        /// <summary>
        /// Starts the drag with the selected rows collection as its data, which DragDrop reads back
        /// by type.
        /// </summary>
        private void grid_categorie_groups_x_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.grid_categorie_groups_x.DoDragDrop((object)this.grid_categorie_groups_x.Selected.Rows, DragDropEffects.Move);
        }

        /// <summary>
        /// Starts dragging the selected value rows as a move; the values DragDrop handler reads
        /// them back.
        /// </summary>
        private void grid_categorie_group_values_x_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.grid_categorie_group_values_x.DoDragDrop((object)this.grid_categorie_group_values_x.Selected.Rows, DragDropEffects.Move);
        }
        /// <summary>
        /// Clicking a cell button activates and selects that row, so handlers that read ActiveRow
        /// act on the clicked row.
        /// </summary>
        private void grid_categorie_groups_x_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                grid_categorie_groups_x.Rows[e.Cell.Row.Index].Activate();
                grid_categorie_groups_x.ActiveRow.Selected = true;
            }
        }
        /// <summary>
        /// Makes the row whose cell button was clicked the active and selected value row.
        /// </summary>
        private void grid_categorie_group_values_x_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                grid_categorie_group_values_x.Rows[e.Cell.Row.Index].Activate();
                grid_categorie_group_values_x.ActiveRow.Selected = true;
            }
        }
    }
}
