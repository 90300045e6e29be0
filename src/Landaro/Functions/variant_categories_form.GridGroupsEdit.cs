/*
 * Runs the group-editing part of the variant categories form through three linked Infragistics
 * grids: a list of groups, a grid of candidate variant values, and a grid of the values already in
 * the selected group. Activating a group row rebuilds both value grids from the shared in-memory
 * lists _list_values_all and _list_group_values_all, filtered by the group's id and, unless the
 * show-all radio button is checked, by its variant type. Each InitializeLayout handler hides every
 * bound column and then shows a few of them plus unbound display columns, which the matching
 * InitializeRow handler fills by looking names up in _list_types and _list_values_all. The
 * assigned-values grid can be reordered by drag and drop, which renumbers positions and writes the
 * group's value entries to the database over one connection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        #region grid categorie

        private void grid_categorie_groups_x_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Resolves the UI element under the mouse so that its column and row context can be
            // read; a point outside any row or column gives no row or column context.
            Infragistics.Win.UIElement objUIElement = grid_categorie_groups_x.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            UltraGridColumn objCol = (UltraGridColumn)objUIElement.GetContext(typeof(UltraGridColumn));
            UltraGridRow objRow = (UltraGridRow)objUIElement.GetContext(typeof(UltraGridRow));
        }

        private void grid_categorie_group_values_x_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            Infragistics.Win.UIElement objUIElement = grid_categorie_group_values_x.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            UltraGridColumn objCol = (UltraGridColumn)objUIElement.GetContext(typeof(UltraGridColumn));
            UltraGridRow objRow = (UltraGridRow)objUIElement.GetContext(typeof(UltraGridRow));
        }

        #endregion grid categorie

        #region grid grupper

        /// <summary>
        /// Lays out the group list so that only the group name and a derived type name are visible,
        /// in that order.
        /// </summary>
        private void grid_groups_edit_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int indexX = 0;
            grid_groups_edit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_groups_edit.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            //Columns
            UltraGridBand band = e.Layout.Bands[0];
            // Every column from the data source is hidden first, so only the columns switched back
            // on below are displayed.
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true;
                GridFilter.setValueFilterGridColumnAsType(band.Columns[c]);
            }

            #region items

            //Column Setup
            indexX++;
            band.Columns["group_name"].Header.Caption = "Gruppenavn";
            band.Columns["group_name"].Width = 125;
            band.Columns["group_name"].Header.VisiblePosition = indexX;
            band.Columns["group_name"].Hidden = false;
            band.Columns["group_name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            indexX++;
            // TypeName is an unbound column; the data source has no such field, and
            // grid_groups_edit_InitializeRow fills it for each row.
            band.Columns.Add("TypeName");

            band.Columns["TypeName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Text;
            band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["TypeName"].DataType = typeof(System.String);

            //Display
            band.Columns["TypeName"].Hidden = false;
            band.Columns["TypeName"].Header.VisiblePosition = indexX;
            band.Columns["TypeName"].Header.Caption = "Type";
            band.Columns["TypeName"].Width = 100;
            band.Columns["TypeName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // The type name is derived from variant_type_id, so the cell is read-only.
            band.Columns["TypeName"].CellActivation = Activation.NoEdit;
            #endregion items

            #region grid options

            // Single row selection, with a cell click selecting the whole row, keeps exactly one
            // group active for AfterRowActivate to load.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            #endregion grid options

        }

        /// <summary>
        /// Fills the unbound TypeName cell from the row's variant_type_id. For example,
        /// variant_type_id 3 shows the type_name of the _list_types entry whose id is 3, while a
        /// null, unparsable or zero id leaves the cell empty.
        /// </summary>
        private void grid_groups_edit_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _variant_type_id = 0;
            if (e.Row.Cells["variant_type_id"].Value != null) int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);

            string _type_name = "";

            if (_variant_type_id > 0)
            {
                // A positive variant_type_id is expected to have a matching entry in _list_types,
                // because the result of FirstOrDefault is dereferenced directly.
                _type_name = _list_types.Where(x => x.id.Equals(_variant_type_id)).FirstOrDefault().type_name;
            }
            e.Row.Cells["TypeName"].Value = _type_name;

        }

        /// <summary>
        /// Reloads both value grids for the newly active group and enables the add and remove
        /// buttons only when their grid has rows.
        /// </summary>
        private void grid_groups_edit_AfterRowActivate(object sender, EventArgs e)
        {
            if (grid_groups_edit.ActiveRow != null)
            {
                int _group_id = 0;
                // An id that is missing or cannot be parsed stays 0, and no group_values entry is
                // then expected to match it.
                if (grid_groups_edit.ActiveRow.Cells["id"].Value != null) int.TryParse(grid_groups_edit.ActiveRow.Cells["id"].Value.ToString(), out _group_id);

                int _group_type_id = 0;
                if (grid_groups_edit.ActiveRow.Cells["variant_type_id"].Value != null) int.TryParse(grid_groups_edit.ActiveRow.Cells["variant_type_id"].Value.ToString(), out _group_type_id);

                // Each grid is detached from its data source before its backing list is cleared,
                // so the grid is not bound while its list is emptied.
                grid_groups_edit_values.DataSource = null;
                _list_groups_edit_values_all.Clear();
                grid_groups_edit_values_x.DataSource = null;
                _list_groups_edit_values_all_x.Clear();

                // Both branches take the group's assigned values by group_id. They differ only in
                // the candidates: for group id 7 with type 2, the unchecked case offers only
                // values whose variant_type_id is 2, while the checked case offers every value.
                if (rb_group_edit_show_all_values.Checked)
                {
                    // ToList makes a separate list, so clearing _list_groups_edit_values_all on a
                    // later activation does not empty _list_values_all.
                    _list_groups_edit_values_all = _list_values_all.ToList();
                    _list_groups_edit_values_all_x = _list_group_values_all.Where(x => x.group_id.Equals(_group_id)).ToList();
                }
                else if (!rb_group_edit_show_all_values.Checked)
                {
                    _list_groups_edit_values_all = _list_values_all.Where(x => x.variant_type_id.Equals(_group_type_id)).ToList();
                    _list_groups_edit_values_all_x = _list_group_values_all.Where(x => x.group_id.Equals(_group_id)).ToList();
                }

                grid_groups_edit_values.SetDataBinding(_list_groups_edit_values_all, "");
                // Selection and the active row are reset after rebinding, so the first row becomes
                // the only active and selected one.
                this.grid_groups_edit_values.Selected.Rows.Clear();
                this.grid_groups_edit_values.ActiveRow = null;
                if (grid_groups_edit_values.Rows.Count > 0)
                {
                    grid_groups_edit_values.Rows[0].Activate();
                    grid_groups_edit_values.Rows[0].Selected = true;
                    // Adding a value requires an active candidate row, so the button follows
                    // whether the candidate grid has any rows.
                    bu_group_value_add.Enabled = true;
                }
                else
                {
                    bu_group_value_add.Enabled = false;
                }

                grid_groups_edit_values_x.SetDataBinding(_list_groups_edit_values_all_x, "");
                this.grid_groups_edit_values_x.Selected.Rows.Clear();
                this.grid_groups_edit_values_x.ActiveRow = null;
                if (grid_groups_edit_values_x.Rows.Count > 0)
                {
                    grid_groups_edit_values_x.Rows[0].Activate();
                    grid_groups_edit_values_x.Rows[0].Selected = true;
                    // Removing likewise needs an active assigned row, so the remove button follows
                    // whether the assigned grid has any rows.
                    bu_group_value_remove.Enabled = true;
                }
                else
                {
                    bu_group_value_remove.Enabled = false;
                }
            }

        }

        #endregion grid grupper

        #region grid grupper values

        /// <summary>
        /// Lays out the candidate grid with the same hide-all-then-show pattern, showing
        /// variant_value first and the derived TypeName second.
        /// </summary>
        private void grid_groups_edit_values_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int indexX = 0;
            grid_groups_edit_values.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_groups_edit_values.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            //Columns
            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true;
                GridFilter.setValueFilterGridColumnAsType(band.Columns[c]);
            }

            #region items

            //Column Setup
            indexX++;
            band.Columns["variant_value"].Header.Caption = "Variantværdi";
            band.Columns["variant_value"].Width = 150;
            band.Columns["variant_value"].Header.VisiblePosition = indexX;
            band.Columns["variant_value"].Hidden = false;
            band.Columns["variant_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;


            indexX++;
            band.Columns.Add("TypeName");

            band.Columns["TypeName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Text;
            band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["TypeName"].DataType = typeof(System.String);

            //Display
            band.Columns["TypeName"].Hidden = false;
            band.Columns["TypeName"].Header.VisiblePosition = indexX;
            band.Columns["TypeName"].Header.Caption = "Type";
            band.Columns["TypeName"].Width = 100;
            band.Columns["TypeName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["TypeName"].CellActivation = Activation.NoEdit;


            #endregion items

            #region grid options
            
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            #endregion grid options
        }

        /// <summary>
        /// Fills TypeName for candidate rows the same way as in the group list, using the same
        /// lookup in _list_types.
        /// </summary>
        private void grid_groups_edit_values_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _variant_type_id = 0;
            if (e.Row.Cells["variant_type_id"].Value != null) int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);

            string _type_name = "";

            if (_variant_type_id > 0)
            {
                _type_name = _list_types.Where(x => x.id.Equals(_variant_type_id)).FirstOrDefault().type_name;
            }
            e.Row.Cells["TypeName"].Value = _type_name;
        }

        /// <summary>
        /// Lays out the assigned-values grid as a drag handle column, then position, the value name
        /// and the type name.
        /// </summary>
        private void grid_groups_edit_values_x_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int indexX = 0;
            grid_groups_edit_values_x.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            grid_groups_edit_values_x.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Opaque;

            //Columns
            UltraGridBand band = e.Layout.Bands[0];
            for (int c = 0; c <= band.Columns.Count - 1; c++)
            {
                band.Columns[c].Hidden = true;
                GridFilter.setValueFilterGridColumnAsType(band.Columns[c]);
            }

            // The drag handle column is added only once, even if the layout is initialized again.
            // Because it is added after the hide loop, it stays visible.
            if (!band.Columns.Exists("DragButton"))
            {
                UltraGridColumn column = band.Columns.Add("DragButton");
                column.Width = 40;
                column.Header.Caption = "";
                // Clicking the handle selects the row, and a selected row is what SelectionDrag
                // passes to DoDragDrop.
                column.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
                column.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                column.CellAppearance.ImageVAlign = Infragistics.Win.VAlign.Middle;
                column.CellAppearance.ImageHAlign = Infragistics.Win.HAlign.Center;
                column.TabStop = false;
                column.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
                column.CellActivation = Activation.NoEdit;
            }

            #region items

            //Column Setup
            indexX++;
            // position is the order of the value within the group, which DragDrop renumbers and
            // saves.
            band.Columns["position"].Header.Caption = "Pos.";
            band.Columns["position"].Width = 60;
            band.Columns["position"].Header.VisiblePosition = indexX;
            band.Columns["position"].Hidden = false;
            band.Columns["position"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            indexX++;
            // ValueNameX is unbound; grid_groups_edit_values_x_InitializeRow fills it from
            // value_id.
            band.Columns.Add("ValueNameX");

            band.Columns["ValueNameX"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Text;
            band.Columns["ValueNameX"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["ValueNameX"].DataType = typeof(System.String);

            //Display
            band.Columns["ValueNameX"].Hidden = false;
            band.Columns["ValueNameX"].Header.VisiblePosition = indexX;
            band.Columns["ValueNameX"].Header.Caption = "Variantværdi";
            band.Columns["ValueNameX"].Width = 150;
            band.Columns["ValueNameX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["ValueNameX"].CellActivation = Activation.NoEdit;

            indexX++;
            band.Columns.Add("TypeName");

            band.Columns["TypeName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Text;
            band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FormattedText;
            band.Columns["TypeName"].DataType = typeof(System.String);

            //Display
            band.Columns["TypeName"].Hidden = false;
            band.Columns["TypeName"].Header.VisiblePosition = indexX;
            band.Columns["TypeName"].Header.Caption = "Type";
            band.Columns["TypeName"].Width = 100;
            band.Columns["TypeName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["TypeName"].CellActivation = Activation.NoEdit;

            #endregion items
            // Setting MinWidth and MaxWidth to the same 40 pixels fixes the handle's width so it
            // cannot be resized.
            band.Columns["DragButton"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            band.Columns["DragButton"].MinWidth = 40;
            band.Columns["DragButton"].MaxWidth = 40;
            #region grid options
            
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;

            #endregion grid options
        }

        /// <summary>
        /// Resolves the display name and type name for an assigned entry. For example, value_id 15
        /// shows the variant_value of the _list_values_all entry with id 15, and 0 or an unparsable
        /// id shows an empty name.
        /// </summary>
        private void grid_groups_edit_values_x_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            long _this_value_id = 0;
            int _variant_type_id = 0;
            // value_id is parsed as long because it is compared with the id of entries in
            // _list_values_all.
            if (e.Row.Cells["value_id"].Value != null) long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);
            if (e.Row.Cells["variant_type_id"].Value != null) int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);

            string _value_name = "";
            if (_this_value_id > 0)
                _value_name = _list_values_all.Where(x => x.id.Equals(_this_value_id)).FirstOrDefault().variant_value;
            else
                _value_name = "";

            string _type_name = "";

            if (_variant_type_id > 0)
            {
                _type_name = _list_types.Where(x => x.id.Equals(_variant_type_id)).FirstOrDefault().type_name;
            }
            e.Row.Cells["ValueNameX"].Value = _value_name;
            e.Row.Cells["TypeName"].Value = _type_name;
        }

        /// <summary>
        /// Reapplies the show-all filter by activating the same group row again, which runs
        /// grid_groups_edit_AfterRowActivate once more.
        /// </summary>
        private void rb_group_edit_show_all_values_CheckStateChanged(object sender, EventArgs e)
        {
            if (grid_groups_edit.ActiveRow != null)
            {
                int _activeRowIndex = -1;
                // The index is captured before ActiveRow is cleared, because clearing it loses the
                // reference to the row.
                _activeRowIndex = grid_groups_edit.ActiveRow.Index;

                this.grid_groups_edit.Selected.Rows.Clear();
                // Clearing the active row first is what makes the following Activate a real
                // change, so the after-activate handler runs even though the same row is chosen.
                this.grid_groups_edit.ActiveRow = null;
                if (grid_groups_edit.Rows.Count > 0)
                {
                    grid_groups_edit.Rows[_activeRowIndex].Activate();
                    grid_groups_edit.Rows[_activeRowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Allows only a move effect and scrolls the grid while the cursor is near its edges. With
        /// a grid height of 300, a client Y of 10 scrolls up one line and a Y above 280 scrolls
        /// down one line.
        /// </summary>
        private void grid_groups_edit_values_x_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = System.Windows.Forms.DragDropEffects.Move;

            UltraGrid ultraGrid = sender as UltraGrid;
            // Drag event coordinates are in screen space, so they are converted to the grid's
            // client space before being compared with its height.
            Point pt = ultraGrid.PointToClient(new Point(e.X, e.Y));

            if (pt.Y < 20)
                this.grid_groups_edit_values_x.ActiveRowScrollRegion.Scroll(RowScrollAction.LineUp);
            else if (pt.Y > ultraGrid.Height - 20)
                this.grid_groups_edit_values_x.ActiveRowScrollRegion.Scroll(RowScrollAction.LineDown);
        }

        private void grid_groups_edit_values_x_SelectionDrag(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Starts the drag with the selected rows collection as the payload, which DragDrop
            // reads back by its type.
            this.grid_groups_edit_values_x.DoDragDrop(this.grid_groups_edit_values_x.Selected.Rows, System.Windows.Forms.DragDropEffects.Move);
        }

        /// <summary>
        /// Moves the dragged rows to the row under the drop point, renumbers every position from 1,
        /// saves the group's entries and then reselects the row that was active before the drag.
        /// </summary>
        private void grid_groups_edit_values_x_DragDrop(object sender, DragEventArgs e)
        {
            int _line_id = 0;
            // Requires an active row when the drop happens; its id is kept so that the same row
            // can be found again after the move.
            int.TryParse(grid_groups_edit_values_x.ActiveRow.Cells["id"].Value.ToString(), out _line_id);

            // Determine Drop Location
            Infragistics.Win.UIElement objUIElement = this.grid_groups_edit_values_x.DisplayLayout.UIElement.ElementFromPoint(this.grid_groups_edit_values_x.PointToClient(new Point(e.X, e.Y)));

            // Get Row at Insert Index
            UltraGridRow objRow = (UltraGridRow)objUIElement.GetContext(typeof(UltraGridRow), true);
            // A drop that lands outside any row has no row context and does nothing.
            if (objRow != null)
            {
                // One connection, named after the form, is used for every update in the drop and
                // is disposed at the end.
                using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                {
                    int _insertIndex = objRow.Index;

                    Infragistics.Win.UltraWinGrid.SelectedRowsCollection selectedRowsCollection = (Infragistics.Win.UltraWinGrid.SelectedRowsCollection)e.Data.GetData(typeof(Infragistics.Win.UltraWinGrid.SelectedRowsCollection));
                    foreach (UltraGridRow row in selectedRowsCollection)
                    {
                        // Each selected row is moved to the target row's index in turn.
                        this.grid_groups_edit_values_x.Rows.Move(row, _insertIndex);

                        //set new position
                        int _value_id = 0;
                        int.TryParse(grid_groups_edit_values_x.ActiveRow.Cells["id"].Value.ToString(), out _value_id);
                        if (_value_id > 0)
                        {
                            foreach (UltraGridRow r2 in this.grid_groups_edit_values_x.Rows)
                            {
                                // Positions follow the display order after the move, so rows at
                                // indices 0, 1 and 2 get positions 1, 2 and 3.
                                r2.Cells["position"].Value = r2.Index + 1;
                            }

                            // UpdateData commits the edited position cells to the bound list items
                            // before the list is sorted and saved.
                            this.grid_groups_edit_values_x.UpdateData();

                            _list_groups_edit_values_all_x = _list_groups_edit_values_all_x.OrderBy(o => o.position).ToList();

                            if (_list_groups_edit_values_all_x.Count() > 0)
                            {
                                bool bl = false;
                                foreach (var r in _list_groups_edit_values_all_x)
                                {
                                    // Every entry in the group is written, not only the moved
                                    // ones, because a single move can shift the positions of all
                                    // rows.
                                    bl = Landaro.DAL.db_variants_func.update_variant_group_values(r, db.cn);
                                }
                                // The full group-values list is re-sorted by group and then
                                // position to match the order just saved.
                                _list_group_values_all = _list_group_values_all.OrderBy(o => o.group_id).ThenBy(o => o.position).ToList();
                            }
                        }

                        // Ids are compared as strings, so the row is found whatever numeric type
                        // the id cell holds.
                        UltraGridRow objRow2 = this.grid_groups_edit_values_x.Rows.Where(r => r.Cells["id"].Value.ToString() == _line_id.ToString()).FirstOrDefault();
                        if (objRow2 != null)
                        {
                            // A row hidden by a filter is not activated, because it cannot be
                            // shown or scrolled into view.
                            if (objRow2.IsFilteredOut == false)
                            {
                                objRow2.Activate();
                                this.grid_groups_edit_values_x.ActiveRow.Selected = true;
                                ScrollRowToMiddle(this.grid_groups_edit_values_x.ActiveRow);
                            }
                        }
                        else
                        {
                            if (this.grid_groups_edit_values_x.Rows.Count > 0)
                            {
                                // If the previously active row is not found, the last row becomes
                                // active instead.
                                this.grid_groups_edit_values_x.Rows[this.grid_groups_edit_values_x.Rows.Count - 1].Activate();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activates and selects the row whose cell button was clicked. The index check keeps
        /// negative indices out of the Rows lookup.
        /// </summary>
        private void grid_groups_edit_values_x_ClickCellButton(object sender, CellEventArgs e)
        {
            if (e.Cell.Row.Index >= 0)
            {
                this.grid_groups_edit_values_x.Rows[e.Cell.Row.Index].Activate();
                this.grid_groups_edit_values_x.ActiveRow.Selected = true;
            }
        }

        private void grid_groups_edit_values_x_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Resolves the element under the mouse in the assigned grid, in the same way as the
            // category grid handlers.
            Infragistics.Win.UIElement objUIElement = grid_groups_edit_values_x.DisplayLayout.UIElement.ElementFromPoint(e.Location);

            UltraGridColumn objCol = (UltraGridColumn)objUIElement.GetContext(typeof(UltraGridColumn));
            UltraGridRow objRow = (UltraGridRow)objUIElement.GetContext(typeof(UltraGridRow));
        }
        #endregion grid grupper values
    }
}
