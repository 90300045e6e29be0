/*
 * Handles the grid and button events of the variant categories form that edit variant values,
 * group values and category group values. The dropdown and grid layout handlers decide which
 * columns show. The add and remove handlers write group values through db_variants_func, renumber
 * their positions and rebind grid_groups_edit_values_x from the in-memory lists. Drag and drop in
 * grid_values_all rewrites every row's position to the database and merges the table back into
 * _dt_values_all. Picking a type rebuilds _ds_values_all and the edit box bindings, and
 * set_default_Click keeps at most one default value among the category group values.
 */
using Landaro.Utilities.Enities;
using ToolLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using GlobalFormLib;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        /// <summary>
        /// Hides every column of the type dropdown, passing each one to GridFilter.@default, then
        /// shows only type_name as "Type" at visible position 1, so the dropdown lists just type
        /// names.
        /// </summary>
        private void cb_group_edit_type_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_position = 0;
            cb_group_edit_type.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_group_edit_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band1 = e.Layout.Bands[0];

            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].Hidden = true;
                GridFilter.@default = band1.Columns[i];
            }
            visible_position++;
            band1.Columns["type_name"].Header.Caption = "Type";
            band1.Columns["type_name"].Width = 100;
            band1.Columns["type_name"].Header.VisiblePosition = visible_position;
            band1.Columns["type_name"].Hidden = false;
            band1.Columns["type_name"].CellAppearance.TextHAlign = HAlign.Left;

            // Clicking any cell selects its whole row, and only one row can be selected at a time.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Sets up the value-edit type dropdown with the same layout as the group-edit dropdown:
        /// one visible type_name column, single whole-row selection.
        /// </summary>
        private void cb_value_edit_type_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_position = 0;
            cb_value_edit_type.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_value_edit_type.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band1 = e.Layout.Bands[0];

            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].Hidden = true;
                GridFilter.@default = band1.Columns[i];
            }
            visible_position++;
            band1.Columns["type_name"].Header.Caption = "Type";
            band1.Columns["type_name"].Width = 100;
            band1.Columns["type_name"].Header.VisiblePosition = visible_position;
            band1.Columns["type_name"].Hidden = false;
            band1.Columns["type_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Builds a new group value that links the active group in grid_groups_edit to the active
        /// value in grid_groups_edit_values, then saves it and reloads the group's value list.
        /// </summary>
        private void bu_group_value_add_Click(object sender, EventArgs e)
        {
            variants.variant_group_values _item = new variants.variant_group_values();

            _item.Company = GlobalVar.ActiveId;
            _item.type = (int)_variant_Type;
            _item.group_id = (int)grid_groups_edit.ActiveRow.Cells["id"].Value;
            // Appends the new value at the end: with 3 values already shown, it gets position 4.
            _item.position = grid_groups_edit_values_x.Rows.Count + 1;
            _item.m_date = DateTime.Now;
            _item.m_by = GlobalVar._CurrentUserId;
            _item.c_date = DateTime.Now;
            _item.c_by = GlobalVar._CurrentUserId;
            _item.variant_type_id = (int)grid_groups_edit_values.ActiveRow.Cells["variant_type_id"].Value;
            _item.value_id = (long)grid_groups_edit_values.ActiveRow.Cells["id"].Value;


            using (var my_db = new db_conn())
            {
                // The lists and grid are rebuilt only when the insert succeeds. The enabling of
                // the buttons at the end runs either way.
                if (db_variants_func.create_variant_group_values(_item, my_db.cn))
                {
                    int _group_id = 0;
                    // The group id is read again from the cell text, falling back to 0 when the
                    // cell is null, and is used to filter the freshly loaded values.
                    if (grid_groups_edit.ActiveRow.Cells["id"].Value != null)
                        int.TryParse(grid_groups_edit.ActiveRow.Cells["id"].Value.ToString(), out _group_id);

                    grid_groups_edit_values_x.DataSource = null;
                    _list_groups_edit_values_all_x = new List<variants.variant_group_values>();
                    _list_group_values_all = new List<variants.variant_group_values>();
                    // Reloads all group values of the current variant type from the database.
                    // _list_group_values_all keeps them all, and _list_groups_edit_values_all_x
                    // keeps only those of the active group, which the grid is bound to.
                    _dt_group_values_all = db_variants_func.get_all_variant_group_values(my_db.da, (int)_variant_Type);
                    _list_group_values_all = list_converter.make_variant_group_values_list_from_table(_dt_group_values_all);
                    _list_groups_edit_values_all_x = _list_group_values_all.Where(x => x.group_id.Equals(_group_id)).ToList();
                    grid_groups_edit_values_x.SetDataBinding(_list_groups_edit_values_all_x, "");

                    grid_groups_edit_values_x.Selected.Rows.Clear();
                    grid_groups_edit_values_x.ActiveRow = null;
                    if (grid_groups_edit_values_x.Rows.Count > 0)
                    {
                        grid_groups_edit_values_x.Rows[0].Activate();
                        grid_groups_edit_values_x.Rows[0].Selected = true;
                    }
                }
            }

            // Runs after the first-row selection above and moves activation to the last row. With
            // more than one row, the last row ends up active and selected.
            if (grid_groups_edit_values_x.Rows.Count > 0)
            {
                grid_groups_edit_values_x.Rows[grid_groups_edit_values_x.Rows.Count - 1].Activate();
                grid_groups_edit_values_x.Rows[grid_groups_edit_values_x.Rows.Count - 1].Selected = true;
            }

            grid_groups_edit_values_x.Refresh();
            bu_group_value_add.Enabled = true;
            bu_group_value_remove.Enabled = true;
        }

        /// <summary>
        /// Deletes the active group value, removes it from both in-memory lists and renumbers the
        /// rest of the active group from 1.
        /// </summary>
        private void bu_group_value_remove_Click(object sender, EventArgs e)
        {
            if (grid_groups_edit_values_x.ActiveRow != null)
            {
                int _id = 0;
                int.TryParse(grid_groups_edit_values_x.ActiveRow.Cells["id"].Value.ToString(), out _id);

                // The remove button stays disabled if the id does not parse to a positive number
                // or the delete fails. It is enabled again only after a successful delete that
                // leaves values in the list.
                bu_group_value_remove.Enabled = false;

                if (_id > 0)
                {
                    using (db_conn my_db = new db_conn())
                    {
                        if (db_variants_func.delete_variant_group_values_by_id(_id, my_db.cn))
                        {
                            int n = -1;
                            // Looks up the index separately in each list, because the filtered
                            // list and the full list hold the item at different positions. A
                            // negative index means the item is absent from that list, which is
                            // skipped.
                            n = _list_groups_edit_values_all_x.FindIndex(a => a.id.Equals(_id));
                            int nn = -1;
                            nn = _list_group_values_all.FindIndex(a => a.id.Equals(_id));
                            if (!(n < 0))
                                _list_groups_edit_values_all_x.RemoveAt(n);
                            if (!(nn < 0))
                                _list_group_values_all.RemoveAt(nn);

                            if (_list_groups_edit_values_all_x.Count() > 0)
                            {
                                // Renumbers in list order and writes each item back. For example,
                                // deleting position 2 from 1, 2, 3 leaves positions 1 and 2. The
                                // counter advances only after a successful update, so after a
                                // failed update the next item gets the same number.
                                int _position = 1;
                                foreach (variants.variant_group_values _x in _list_groups_edit_values_all_x)
                                {
                                    _x.position = _position;
                                    if (db_variants_func.update_variant_group_values(_x, my_db.cn))
                                        _position++;
                                }
                            }
                            // Clearing DataSource before SetDataBinding makes the grid rebind to
                            // the changed list, not keep its old rows.
                            grid_groups_edit_values_x.DataSource = null;
                            grid_groups_edit_values_x.SetDataBinding(_list_groups_edit_values_all_x, "");

                            if (_list_groups_edit_values_all_x.Count() > 0)
                                bu_group_value_remove.Enabled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the all-values grid. All bound columns are hidden, then only position,
        /// variant_value and the unbound TypeName are shown at visible positions 1 to 3, plus a
        /// fixed-width drag handle column.
        /// </summary>
        private void grid_values_all_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_position = 0;
            grid_values_all.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_values_all.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band1 = e.Layout.Bands[0];

            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].Hidden = true;
                GridFilter.@default = band1.Columns[i];
            }

            // InitializeLayout can run again when the grid is rebound, and Columns.Add with an
            // existing key throws. So the DragButton and TypeName columns are added only if they
            // are absent.
            if (!band1.Columns.Exists("DragButton"))
            {
                UltraGridColumn column;
                column = band1.Columns.Add("DragButton");
                column.Width = 40;
                column.Header.Caption = "";
                // The drag column edits nothing. Clicking it only selects the row, which gives
                // SelectionDrag a selected row to carry.
                column.CellClickAction = CellClickAction.RowSelect;
                column.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                column.CellAppearance.ImageVAlign = VAlign.Middle;
                column.CellAppearance.ImageHAlign = HAlign.Right;
                column.TabStop = false;
                column.SortIndicator = SortIndicator.Disabled;
                column.CellActivation = Activation.NoEdit;
            }

            visible_position++;
            band1.Columns["position"].Header.Caption = "Pos.";
            band1.Columns["position"].Width = 60;
            band1.Columns["position"].Header.VisiblePosition = visible_position;
            band1.Columns["position"].Hidden = false;
            band1.Columns["position"].CellAppearance.TextHAlign = HAlign.Center;

            visible_position++;
            band1.Columns["variant_value"].Header.Caption = "Variantværdi";
            band1.Columns["variant_value"].Width = 150;
            band1.Columns["variant_value"].Header.VisiblePosition = visible_position;
            band1.Columns["variant_value"].Hidden = false;
            band1.Columns["variant_value"].CellAppearance.TextHAlign = HAlign.Left;

            visible_position++;
            // TypeName has no data behind it. Its text is filled row by row in
            // grid_values_all_InitializeRow.
            if (!band1.Columns.Exists("TypeName"))
                band1.Columns.Add("TypeName");
            band1.Columns["TypeName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band1.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band1.Columns["TypeName"].DataType = typeof(string);
            band1.Columns["TypeName"].Hidden = false;
            band1.Columns["TypeName"].Header.VisiblePosition = visible_position;
            band1.Columns["TypeName"].Header.Caption = "Type";
            band1.Columns["TypeName"].Width = 100;
            band1.Columns["TypeName"].CellAppearance.TextHAlign = HAlign.Left;
            band1.Columns["TypeName"].CellActivation = Activation.NoEdit;

            band1.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            band1.Columns["DragButton"].MinWidth = 40;
            band1.Columns["DragButton"].MaxWidth = 40;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Fills the unbound TypeName cell with the type_name of the matching entry in _list_types.
        /// A null, unparsable or zero variant_type_id leaves the cell empty.
        /// </summary>
        private void grid_values_all_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _variant_type_id = 0;
            if (e.Row.Cells["variant_type_id"].Value != null)
                int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);

            string _type_name = "";
            if (_variant_type_id > 0)
            {
                _type_name = _list_types.Where(x => _variant_type_id.Equals(x.id)).FirstOrDefault().type_name;
            }

            e.Row.Cells["TypeName"].Value = _type_name;
        }

        /// <summary>
        /// Switches the values grid and edit boxes to the variant type picked in the dropdown, and
        /// does nothing if no row is active.
        /// </summary>
        private void cb_value_edit_type_this_AfterCloseUp(object sender, EventArgs e)
        {
            if (cb_value_edit_type_this.ActiveRow != null)
            {

                // Merges the rows shown now into _dt_values_all, inserting or updating by id,
                // before _ds_values_all is replaced, so edits made under the previous type are
                // kept.
                datatable_tools.DataTableMergeRows_insert_or_update(_ds_values_all.Tables["variant_values"], _dt_values_all, "id");

                _ds_values_all = new DataSet();
                _bs_values_all = new BindingSource();
                grid_values_all.DataSource = null;         
                // The old bindings in gb_value_edit are cleared first, because DataBindings.Add
                // throws when a control property is already bound. The Add calls below would fail
                // on a second pass.
                DbFunctionsAll.ClearBindingInControl(gb_value_edit);

                int _variant_type_this_id = 0;
                // A null id cell falls back to the first entry of _list_types, or to 0 when the
                // list is empty.
                if (cb_value_edit_type_this.ActiveRow.Cells["id"].Value != null)
                    int.TryParse(cb_value_edit_type_this.ActiveRow.Cells["id"].Value.ToString(), out _variant_type_this_id);
                else
                    _variant_type_this_id = _list_types.Count() > 0 ? _list_types[0].id : 0;

                _dt_values_all_this_type = value_contains_of_this_type(_variant_type_this_id);
                _ds_values_all.Tables.Add(_dt_values_all_this_type);
                // AcceptChanges marks the loaded rows as unchanged, so only edits made after this
                // point count as changes.
                _ds_values_all.AcceptChanges();

                _bs_values_all.DataSource = _ds_values_all;
                // The DataMember requires that the table returned by value_contains_of_this_type
                // is named variant_values, the same name the drag-drop code looks up.
                _bs_values_all.DataMember = "variant_values";
                grid_values_all.SetDataBinding(_bs_values_all, "");
                
                // Each binding follows the BindingSource's current row. ReadValue fills the
                // control straight away instead of waiting for the next position change.
                tb_value_edit_id.DataBindings.Add("Text", _bs_values_all, "id").ReadValue();
                tb_value_edit_variant_value.DataBindings.Add("Text", _bs_values_all, "variant_value").ReadValue();
                tb_value_edit_c_date.DataBindings.Add("Text", _bs_values_all, "c_date").ReadValue();
                tb_value_edit_m_date.DataBindings.Add("Text", _bs_values_all, "m_date").ReadValue();
                cb_value_edit_type.DataBindings.Add("value", _bs_values_all, "variant_type_id").ReadValue();

            }
        }

        /// <summary>
        /// Gives the type filter dropdown above the values grid the same single-column type_name
        /// layout as the other type dropdowns.
        /// </summary>
        private void cb_value_edit_type_this_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visible_position = 0;
            cb_value_edit_type_this.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_value_edit_type_this.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band1 = e.Layout.Bands[0];

            for (int i = 0; i <= band1.Columns.Count - 1; i++)
            {
                band1.Columns[i].Hidden = true;
                GridFilter.@default = band1.Columns[i];
            }
            visible_position++;
            band1.Columns["type_name"].Header.Caption = "Type";
            band1.Columns["type_name"].Width = 100;
            band1.Columns["type_name"].Header.VisiblePosition = visible_position;
            band1.Columns["type_name"].Hidden = false;
            band1.Columns["type_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }

        /// <summary>
        /// Starts a move drag that carries the grid's selected rows. grid_values_all_DragDrop reads
        /// them back by the SelectedRowsCollection type.
        /// </summary>
        private void grid_values_all_SelectionDrag(object sender, CancelEventArgs e)
        {
            this.grid_values_all.DoDragDrop(this.grid_values_all.Selected.Rows, DragDropEffects.Move);
        }

        private void grid_values_all_MouseDown(object sender, MouseEventArgs e)
        {
            UltraGridRow row;
            UltraGridColumn column;
            Infragistics.Win.UIElement mUiElement = grid_values_all.DisplayLayout.UIElement.ElementFromPoint(e.Location);
            column = mUiElement.GetContext(typeof(UltraGridColumn)) as UltraGridColumn;
            row = mUiElement.GetContext(typeof(UltraGridRow)) as UltraGridRow;
        }

        /// <summary>
        /// Activates and selects the row whose cell button was clicked, but only when its row index
        /// is zero or greater.
        /// </summary>
        private void grid_values_all_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                this.grid_values_all.Rows[e.Cell.Row.Index].Activate();
                this.grid_values_all.ActiveRow.Selected = true;
            }
        }

        /// <summary>
        /// Always allows a move. When the pointer, converted from screen to grid coordinates, is
        /// within 20 pixels of the top or bottom edge, the grid scrolls one line that way, so rows
        /// off screen can be reached while dragging.
        /// </summary>
        private void grid_values_all_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
            UltraGrid mUltraGrid = sender as UltraGrid;
            Point p = mUltraGrid.PointToClient(new Point(e.X, e.Y));

            if (p.Y < 20)
                this.grid_values_all.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (p.Y > mUltraGrid.Height - 20)
                this.grid_values_all.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        /// <summary>
        /// Moves the dragged rows to the row under the drop point, stores every row's new position
        /// and then reselects the row that was active when the drop began.
        /// </summary>
        private void grid_values_all_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // The id of the row active before the move is captured here so that the same row can
            // be found again after the rows are reordered.
            int.TryParse(grid_values_all.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

            int _index;

            Point p = grid_values_all.PointToClient(new Point(e.X, e.Y));
            Infragistics.Win.UIElement mUiElement, mUiElement_2;
            mUiElement = grid_values_all.DisplayLayout.UIElement.ElementFromPoint(p);
            UltraGridRow mDropTargetRow;
            mDropTargetRow = mUiElement.GetContext(typeof(UltraGridRow), true) as UltraGridRow;

            // A drop that does not land on a row does nothing. Otherwise the connection is opened
            // once for all the position updates and disposed in the finally block.
            if (mDropTargetRow != null)
            {
                db_conn my_db = new db_conn(this.Name);
                try
                {
                    _index = mDropTargetRow.Index;
                    // move dragged row  
                    Infragistics.Win.UltraWinGrid.SelectedRowsCollection _Rows = (Infragistics.Win.UltraWinGrid.SelectedRowsCollection)e.Data.GetData(
                            typeof(Infragistics.Win.UltraWinGrid.SelectedRowsCollection));
                    foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in _Rows)
                    {
                        // Rows.Move shifts the row to the target index and the rows between move
                        // up or down. For example, dropping the fourth of four rows on index 1
                        // gives the order 1, 4, 2, 3.
                        grid_values_all.Rows.Move(row, _index);

                        int _line_id_2 = 0;
                        int.TryParse(grid_values_all.ActiveRow.Cells["id"].Value.ToString(), out _line_id_2);
                        if (_line_id_2 > 0)
                        {
                            // Gives every row position = grid index + 1, so after the example
                            // above the positions read 1, 2, 3, 4 in the new order. Each row is
                            // found in the dataset table by its DataRow and written through
                            // DbFunctionsAll.DoUpdate_WOC with the "Id" key.
                            foreach (UltraGridRow line in grid_values_all.Rows)
                            {
                                DataRow _dr = (line.ListObject as DataRowView).Row;
                                int _index_2 = _ds_values_all.Tables["variant_values"].Rows.IndexOf(_dr);
                                _ds_values_all.Tables["variant_values"].Rows[_index_2]["position"] = line.Index + 1;
                                int x = DbFunctionsAll.DoUpdate_WOC(
                                    _ds_values_all.Tables["variant_values"],
                                    _index_2, 1, true, "Id", my_db.cn);
                            }
                            grid_values_all.UpdateData();

                            // Copies the new positions into _dt_values_all, then rebuilds that
                            // table in ascending position order. AcceptChanges clears the change
                            // flags the merge left behind.
                            datatable_tools.DataTableMergeRows_insert_or_update(_ds_values_all.Tables["variant_values"], _dt_values_all, "id");
                            _dt_values_all.DefaultView.Sort = "position ASC";
                            _dt_values_all = _dt_values_all.DefaultView.ToTable();
                            _dt_values_all.AcceptChanges();
                        }

                        UltraGridRow a;
                        // Rows are matched by comparing the id as a string. A row that is filtered
                        // out is not activated. If no row matches, the last row is activated
                        // instead.
                        a = grid_values_all.Rows.Where(r => r.Cells["id"].Value.ToString() == _line_id.ToString()).FirstOrDefault();
                        if (a != null)
                        {
                            if (!a.IsFilteredOut)
                            {
                                a.Activate();
                                grid_values_all.ActiveRow.Selected = true;
                                ScrollRowToMiddle(grid_values_all.ActiveRow);
                            }
                        }
                        else
                        {
                            if (grid_values_all.Rows.Count > 0)
                            {
                                grid_values_all.Rows[grid_values_all.Rows.Count - 1].Activate();
                            }
                        }

                    }
                }
                finally
                {
                    if (my_db != null)
                        my_db.Dispose();
                }
            }
        }

        /// <summary>
        /// Toggles the default flag of the active category group value. If the row is already the
        /// default, no row is left as default; otherwise it becomes the only default. A null flag
        /// counts as not default.
        /// </summary>
        private void set_default_Click(object sender, EventArgs e)
        {
            if (grid_categorie_group_values_x.ActiveRow != null)
            {
                int _line_id = 0;
                int.TryParse(grid_categorie_group_values_x.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

                bool _set_default_value = true;
                if (grid_categorie_group_values_x.ActiveRow.Cells["default_value"].Value != null)
                {
                    bool _default_value = false;
                    bool.TryParse(grid_categorie_group_values_x.ActiveRow.Cells["default_value"].Value.ToString(), out _default_value);
                    if (_default_value)
                        _set_default_value = false;
                    else
                        _set_default_value = true;
                }
                // Every row is cleared first, so at most one row ends up true once the active row
                // is set.
                foreach(UltraGridRow row in grid_categorie_group_values_x.Rows)
                {
                    row.Cells["default_value"].Value = false;
                }
                grid_categorie_group_values_x.ActiveRow.Cells["default_value"].Value = _set_default_value;

                int n = -1;
                // The index is looked up after the list is re-sorted by position, so it refers to
                // the sorted list it is used against.
                grid_categorie_group_values_x.UpdateData();

                _list_categorie_group_values_x = _list_categorie_group_values_x.OrderBy(o => o.position).ToList();
                n = _list_categorie_group_values_x.FindIndex(a => a.id.Equals(_line_id));
                if (n >= 0)
                    _list_categorie_group_values_x[n].default_value = _set_default_value;


                // Every item of the sorted list is written back to the database, not only the
                // changed row, so each row that was cleared is stored too.
                using (db_conn my_db = new db_conn(this.Name))
                {
                    if (_list_categorie_group_values_x.Count() > 0)
                    {
                        bool _update = false;
                        foreach (variants.variant_categorie_group_values _lcv in _list_categorie_group_values_x)
                        {
                            _update = db_variants_func.update_variant_categorie_group_values(_lcv, my_db.cn);
                        }
                    }
                }
            }
        }

    }
}
