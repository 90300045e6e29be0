/*
 * Drives a cascade of four grids on the variant categories form. Activating a category filters its
 * groups into grid_categorie_groups_x, and activating a group fills the values available to that
 * group and the values assigned to the category group. Each step copies matching entries from a
 * form-wide "_all" list into a per-selection list, rebinds the grid, and activates the first row.
 * Activating that row raises the next grid's AfterRowActivate handler, so one click refreshes
 * every level below it. The InitializeLayout handlers hide every bound column, then show and order
 * a few. They add unbound display columns that the InitializeRow handlers fill by looking up ids
 * in _list_types, _list_groups_all and _list_values_all.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Enities.basedata;
using Landaro.Parameters;
using Landaro.Utilities.Forms;
using Landaro.Parameters.dropdowns;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        /// <summary>
        /// Runs when a category row becomes active and rebuilds the group grid for it. The group
        /// grid's own AfterRowActivate then refreshes the value grids, or this handler empties them
        /// itself when the category has no groups.
        /// </summary>
        private void grid_categories_AfterRowActivate(object sender, EventArgs e)
        {
            //categorie.AfterRowActivate
            if (grid_categories.ActiveRow != null)
            {
                int _categorie_id = 0;
                // A null or non-numeric id leaves _categorie_id at 0, which skips the filter
                // below, so the group grid is bound to an empty list.
                if (grid_categories.ActiveRow.Cells["id"].Value != null) int.TryParse(grid_categories.ActiveRow.Cells["id"].Value.ToString(), out _categorie_id);
                // The grid is detached before its list is cleared so it is not bound to a
                // collection that changes underneath it. It is rebound further down.
                grid_categorie_groups_x.DataSource = null;
                _list_categorie_groups_x.Clear();
                if (_categorie_id > 0)
                {
                    // Where(...).ToList() builds a new list, so the Clear() on the next activation
                    // empties only this filtered copy and never _list_categorie_groups_x_all. For
                    // example, with category id 4, only entries whose categorie_id is 4 are kept.
                    _list_categorie_groups_x = _list_categorie_groups_x_all.Where(x => x.categorie_id.Equals(_categorie_id)).ToList();                    
                }
                // Binding with an empty data member binds the list itself as the grid's single
                // band.
                grid_categorie_groups_x.SetDataBinding(_list_categorie_groups_x, "");
                // Selection and the active row are reset first, so at most the first row ends up
                // active and selected.
                grid_categorie_groups_x.Selected.Rows.Clear();
                grid_categorie_groups_x.ActiveRow = null;
                if (grid_categorie_groups_x.Rows.Count > 0)
                {
                    // Activating row 0 raises grid_categorie_groups_x_AfterRowActivate, which
                    // loads both value grids for that group.
                    grid_categorie_groups_x.Rows[0].Activate();
                    grid_categorie_groups_x.Rows[0].Selected = true;
                }
                else
                {
                    // With no group to activate, that handler never runs, so both value grids
                    // are emptied here so they do not keep showing the previous category's values.
                    grid_categorie_group_values_x_all.DataSource = null;
                    _list_group_values_all_x.Clear();
                    grid_categorie_group_values_x_all.SetDataBinding(_list_group_values_all_x, "");
                    _list_categorie_group_values_x.Clear();
                    grid_categorie_group_values_x.DataSource = null;
                    grid_categorie_group_values_x.SetDataBinding(_list_categorie_group_values_x, "");
                    // No assigned value is shown, so there is nothing for the remove button to act
                    // on.
                    bu_category_group_value_remove.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Lays out the grid of all groups. Only group_name and an added unbound TypeName column
        /// are visible, in that order.
        /// </summary>
        private void grid_groups_all_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            grid_groups_all.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_groups_all.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand _band = e.Layout.Bands[0];
            // Every column is first hidden and handed to GridFilter.@default. Only the columns
            // explicitly unhidden below appear in the grid.
            for (int _c = 0; _c <= _band.Columns.Count - 1; _c++)
            {
                _band.Columns[_c].Hidden = true;
                GridFilter.@default = _band.Columns[_c];
            }
            // i supplies VisiblePosition values in order: group_name gets 1 and TypeName gets 2.
            i++;
            _band.Columns["group_name"].Header.Caption = "Gruppenavn";
            _band.Columns["group_name"].Width = 125;
            _band.Columns["group_name"].Header.VisiblePosition = i;
            _band.Columns["group_name"].Hidden = false;
            _band.Columns["group_name"].CellAppearance.TextHAlign = HAlign.Left;
            i++;
            // TypeName has no backing field in the data. Its text is written per row by
            // grid_groups_all_InitializeRow.
            _band.Columns.Add("TypeName");
            _band.Columns["TypeName"].Style = ColumnStyle.Default;
            _band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _band.Columns["TypeName"].DataType = typeof(string);
            _band.Columns["TypeName"].Hidden = false;
            _band.Columns["TypeName"].Header.VisiblePosition = i;
            _band.Columns["TypeName"].Header.Caption = "Type";
            _band.Columns["TypeName"].Width = 100;
            _band.Columns["TypeName"].CellAppearance.TextHAlign = HAlign.Left;
            // The derived type name is display-only, so the cell cannot be edited.
            _band.Columns["TypeName"].CellActivation = Activation.NoEdit;
            // One row at a time can be selected, and clicking any cell selects the whole row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Fills the unbound TypeName cell by finding the _list_types entry whose id equals the
        /// row's variant_type_id. For example, variant_type_id 3 shows the type_name of the entry
        /// with id 3. A null, zero or non-numeric id skips the lookup and leaves the cell empty.
        /// </summary>
        private void grid_groups_all_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _variant_type_id = 0;
            if (e.Row.Cells["variant_type_id"].Value != null) int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);
            string _type = "";
            if (_variant_type_id > 0)
            {
                _type = _list_types.Where(x => x.id.Equals(_variant_type_id)).FirstOrDefault().type_name;
            }
            e.Row.Cells["TypeName"].Value = _type;
        }
        /// <summary>
        /// Lays out the groups of the active category. It adds a DragButton column and shows
        /// position, GroupNameX and TypeName at visible positions 1, 2 and 3.
        /// </summary>
        private void grid_categorie_groups_x_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            grid_categorie_groups_x.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_categorie_groups_x.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand _band = e.Layout.Bands[0];
            for (int _c = 0; _c <= _band.Columns.Count - 1; _c++)
            {
                _band.Columns[_c].Hidden = true;
                GridFilter.@default = _band.Columns[_c];
            }
            // The Exists check ensures DragButton is added only once, even if the layout is
            // initialized again for the same band.
            if (!_band.Columns.Exists("DragButton"))
            {
                UltraGridColumn _DragButton;
                // DragButton carries no data. Its cells only show the move image, and a click on
                // one selects the row.
                _DragButton = _band.Columns.Add("DragButton");
                _DragButton.Width = 40;
                _DragButton.Header.Caption = "";
                _DragButton.CellClickAction = CellClickAction.RowSelect;
                _DragButton.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                _DragButton.CellAppearance.ImageVAlign = VAlign.Middle;
                _DragButton.CellAppearance.ImageHAlign = HAlign.Center;
                _DragButton.TabStop = false;
                _DragButton.SortIndicator = SortIndicator.Disabled;
                _DragButton.CellActivation = Activation.NoEdit;
            }
            i++;
            _band.Columns["position"].Header.Caption = "Pos.";
            _band.Columns["position"].Width = 60;
            _band.Columns["position"].Header.VisiblePosition = i;
            _band.Columns["position"].Hidden = false;
            _band.Columns["position"].CellAppearance.TextHAlign = HAlign.Right;
            i++;
            _band.Columns.Add("GroupNameX");
            _band.Columns["GroupNameX"].Style = ColumnStyle.Default;
            _band.Columns["GroupNameX"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _band.Columns["GroupNameX"].DataType = typeof(string);
            _band.Columns["GroupNameX"].Hidden = false;
            _band.Columns["GroupNameX"].Header.VisiblePosition = i;
            _band.Columns["GroupNameX"].Header.Caption = "Gruppenavn";
            _band.Columns["GroupNameX"].Width = 150;
            _band.Columns["GroupNameX"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["GroupNameX"].CellActivation = Activation.NoEdit;
            i++;
            _band.Columns.Add("TypeName");
            _band.Columns["TypeName"].Style = ColumnStyle.Default;
            _band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _band.Columns["TypeName"].DataType = typeof(string);
            _band.Columns["TypeName"].Hidden = false;
            _band.Columns["TypeName"].Header.VisiblePosition = i;
            _band.Columns["TypeName"].Header.Caption = "Type";
            _band.Columns["TypeName"].Width = 100;
            _band.Columns["TypeName"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["TypeName"].CellActivation = Activation.NoEdit;
            // With MinWidth and MaxWidth both set to 40, the drag column cannot be resized.
            _band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            _band.Columns["DragButton"].MinWidth = 40;
            _band.Columns["DragButton"].MaxWidth = 40;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Resolves two display names for the row. GroupNameX comes from the _list_groups_all entry
        /// matching group_id, and TypeName comes from the _list_types entry matching
        /// variant_type_id. Either id being null, zero or non-numeric leaves its cell as an empty
        /// string.
        /// </summary>
        private void grid_categorie_groups_x_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _group_id = 0;
            int _variant_type_id = 0;
            if (e.Row.Cells["variant_type_id"].Value != null) int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);
            if (e.Row.Cells["group_id"].Value != null) int.TryParse(e.Row.Cells["group_id"].Value.ToString(), out _group_id);
            string _type = "";
            if (_variant_type_id > 0)
            {
                _type = _list_types.Where(x => x.id.Equals(_variant_type_id)).FirstOrDefault().type_name;
            }
            string _groupname = "";
            if (_group_id > 0)
            {
                _groupname = _list_groups_all.Where(x => x.id.Equals(_group_id)).FirstOrDefault().group_name;
            }
            e.Row.Cells["GroupNameX"].Value = _groupname;
            e.Row.Cells["TypeName"].Value = _type;
        }
        /// <summary>
        /// Runs when a category-group row becomes active. It reloads both value grids and sets the
        /// remove button to match the assigned-values grid.
        /// </summary>
        private void grid_categorie_groups_x_AfterRowActivate(object sender, EventArgs e)
        {
            //categorie_group.AfterRowActivate
            if (grid_categorie_groups_x.ActiveRow != null)
            {
                int _category_id = 0;
                // The row's categorie_id, id and group_id drive the filtering below, while the
                // parsed variant_type_id is not used further in this handler.
                int.TryParse(grid_categorie_groups_x.ActiveRow.Cells["categorie_id"].Value.ToString(), out _category_id);
                int _id = 0;
                int.TryParse(grid_categorie_groups_x.ActiveRow.Cells["id"].Value.ToString(), out _id);
                int _group_id = 0;
                int.TryParse(grid_categorie_groups_x.ActiveRow.Cells["group_id"].Value.ToString(), out _group_id);
                int _group_type_id = 0;
                int.TryParse(grid_categorie_groups_x.ActiveRow.Cells["variant_type_id"].Value.ToString(), out _group_type_id);

                // Both value grids are detached and their per-selection lists emptied first. A row
                // without a positive category and group id therefore ends with both grids empty.
                grid_categorie_group_values_x_all.DataSource = null;
                _list_group_values_all_x.Clear();
                grid_categorie_group_values_x.DataSource = null;
                _list_categorie_group_values_x.Clear();
                if ((_category_id > 0) && (_group_id > 0))
                {
                    // The two filters match group_id against different ids. Available values use
                    // the group's id, while assigned values use this category-group row's own id.
                    // For example, a row with id 12 and group_id 5 shows values with group_id 5 on
                    // the left and assignments with group_id 12 on the right.
                    _list_group_values_all_x = _list_group_values_all.Where(x => x.group_id.Equals(_group_id)).ToList();
                    _list_categorie_group_values_x = _list_categorie_group_values_x_all.Where(x => x.group_id.Equals(_id)).ToList();
                }
                grid_categorie_group_values_x_all.SetDataBinding(_list_group_values_all_x, "");
                grid_categorie_group_values_x.SetDataBinding(_list_categorie_group_values_x, "");
                // Each value grid activates and selects its first row when it has one, and
                // otherwise clears its selection and active row.
                if (grid_categorie_group_values_x_all.Rows.Count > 0)
                {
                    grid_categorie_group_values_x_all.Rows[0].Activate();
                    grid_categorie_group_values_x_all.Rows[0].Selected = true;
                }
                else
                {
                    grid_categorie_group_values_x_all.Selected.Rows.Clear();
                    grid_categorie_group_values_x_all.ActiveRow = null;
                }
                if (grid_categorie_group_values_x.Rows.Count > 0)
                {
                    grid_categorie_group_values_x.Rows[0].Activate();
                    grid_categorie_group_values_x.Rows[0].Selected = true;
                    // The remove button is enabled here only when the assigned-values grid has at
                    // least one row to remove.
                    bu_category_group_value_remove.Enabled = true;
                }
                else
                {
                    grid_categorie_group_values_x.Selected.Rows.Clear();
                    grid_categorie_group_values_x.ActiveRow = null;
                    bu_category_group_value_remove.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Lays out the grid of values available to the active group. The second column depends on
        /// cbShowAllValues at the moment the layout is initialized. When checked, the bound
        /// variant_value column is shown; otherwise an unbound ValueNameX column is added. Toggling
        /// the checkbox changes the columns only when this layout runs again.
        /// </summary>
        private void grid_categorie_group_values_x_all_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            grid_categorie_group_values_x_all.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_categorie_group_values_x_all.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand _band = e.Layout.Bands[0];
            for (int _c = 0; _c <= _band.Columns.Count - 1; _c++)
            {
                _band.Columns[_c].Hidden = true;
                GridFilter.@default = _band.Columns[_c];
            }
            i++;
            _band.Columns["position"].Header.Caption = "Pos.";
            _band.Columns["position"].Width = 60;
            _band.Columns["position"].Header.VisiblePosition = i;
            _band.Columns["position"].Hidden = false;
            _band.Columns["position"].CellAppearance.TextHAlign = HAlign.Right;
            // In both branches, position takes visible position 1 and the value column takes 2.
            if (cbShowAllValues.Checked)
            {
                i++;
                _band.Columns["variant_value"].Header.Caption = "Variantværdi";
                _band.Columns["variant_value"].Width = 150;
                _band.Columns["variant_value"].Header.VisiblePosition = i;
                _band.Columns["variant_value"].Hidden = false;
                _band.Columns["variant_value"].CellAppearance.TextHAlign = HAlign.Left;
            }
            else
            {
                i++;
                _band.Columns.Add("ValueNameX");
                _band.Columns["ValueNameX"].Style = ColumnStyle.Default;
                _band.Columns["ValueNameX"].CellDisplayStyle = CellDisplayStyle.FullEditing;
                _band.Columns["ValueNameX"].DataType = typeof(string);
                _band.Columns["ValueNameX"].Hidden = false;
                _band.Columns["ValueNameX"].Header.VisiblePosition = i;
                _band.Columns["ValueNameX"].Header.Caption = "Variantværdi";
                _band.Columns["ValueNameX"].Width = 150;
                _band.Columns["ValueNameX"].CellAppearance.TextHAlign = HAlign.Left;
                _band.Columns["ValueNameX"].CellActivation = Activation.NoEdit;
            }
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Fills ValueNameX with the variant_value of the _list_values_all entry whose id equals
        /// the row's value_id, parsed as a long. A zero or non-numeric id gives an empty string.
        /// </summary>
        private void grid_categorie_group_values_x_all_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            long _this_value_id = 0;
            long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);
            string _variant_value = "";
            if (_this_value_id > 0) _variant_value = _list_values_all.Where(x => x.id.Equals(_this_value_id)).FirstOrDefault().variant_value;
            else _variant_value = "";
            // The Exists check is needed because ValueNameX is added only when cbShowAllValues was
            // unchecked at layout time. When checked, the bound variant_value column is displayed
            // instead and nothing is written.
            if (e.Row.Band.Columns.Exists("ValueNameX")) e.Row.Cells["ValueNameX"].Value = _variant_value;
        }
        /// <summary>
        /// Lays out the grid of values assigned to the active category group. It adds DragButton
        /// and shows position, ValueNameX, TypeName, item_no and default_value at visible positions
        /// 1 to 5.
        /// </summary>
        private void grid_categorie_group_values_x_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int i = 0;
            grid_categorie_group_values_x.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_categorie_group_values_x.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            UltraGridBand _band = e.Layout.Bands[0];
            for (int _c = 0; _c <= _band.Columns.Count - 1; _c++)
            {
                _band.Columns[_c].Hidden = true;
                GridFilter.@default = _band.Columns[_c];
            }
            // As in the group grid, the Exists check keeps DragButton from being added a second
            // time when the layout is rebuilt.
            if (!_band.Columns.Exists("DragButton"))
            {
                UltraGridColumn _DragButton;
                _DragButton = _band.Columns.Add("DragButton");
                _DragButton.Width = 40;
                _DragButton.Header.Caption = "";
                _DragButton.CellClickAction = CellClickAction.RowSelect;
                _DragButton.CellAppearance.Image = Properties.Resources.move_blue_16bit;
                _DragButton.CellAppearance.ImageVAlign = VAlign.Middle;
                _DragButton.CellAppearance.ImageHAlign = HAlign.Center;
                _DragButton.TabStop = false;
                _DragButton.SortIndicator = SortIndicator.Disabled;
                _DragButton.CellActivation = Activation.NoEdit;
            }
            i++;
            _band.Columns["position"].Header.Caption = "Pos.";
            _band.Columns["position"].Width = 60;
            _band.Columns["position"].Header.VisiblePosition = i;
            _band.Columns["position"].Hidden = false;
            _band.Columns["position"].CellAppearance.TextHAlign = HAlign.Right;
            i++;
            _band.Columns.Add("ValueNameX");
            _band.Columns["ValueNameX"].Style = ColumnStyle.Default;
            _band.Columns["ValueNameX"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _band.Columns["ValueNameX"].DataType = typeof(string);
            _band.Columns["ValueNameX"].Hidden = false;
            _band.Columns["ValueNameX"].Header.VisiblePosition = i;
            _band.Columns["ValueNameX"].Header.Caption = "Variantværdi";
            _band.Columns["ValueNameX"].Width = 150;
            _band.Columns["ValueNameX"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["ValueNameX"].CellActivation = Activation.NoEdit;
            i++;
            _band.Columns.Add("TypeName");
            _band.Columns["TypeName"].Style = ColumnStyle.Default;
            _band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            _band.Columns["TypeName"].DataType = typeof(string);
            _band.Columns["TypeName"].Hidden = false;
            _band.Columns["TypeName"].Header.VisiblePosition = i;
            _band.Columns["TypeName"].Header.Caption = "Type";
            _band.Columns["TypeName"].Width = 100;
            _band.Columns["TypeName"].CellAppearance.TextHAlign = HAlign.Left;
            _band.Columns["TypeName"].CellActivation = Activation.NoEdit;
            i++;
            // item_no and default_value are bound fields that were hidden by the loop above and
            // are shown again here. The default value flag gets the short centered header "D".
            _band.Columns["item_no"].Header.Caption = "Vare";
            _band.Columns["item_no"].Width = 100;
            _band.Columns["item_no"].Header.VisiblePosition = i;
            _band.Columns["item_no"].Hidden = false;
            _band.Columns["item_no"].CellAppearance.TextHAlign = HAlign.Right;
            i++;
            _band.Columns["default_value"].Header.Caption = "D";
            _band.Columns["default_value"].Width = 60;
            _band.Columns["default_value"].Header.VisiblePosition = i;
            _band.Columns["default_value"].Hidden = false;
            _band.Columns["default_value"].CellAppearance.TextHAlign = HAlign.Center;
            _band.Columns["DragButton"].SortIndicator = SortIndicator.Disabled;
            _band.Columns["DragButton"].MinWidth = 40;
            _band.Columns["DragButton"].MaxWidth = 40;
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        /// <summary>
        /// Resolves the two unbound display cells for an assigned value. ValueNameX comes from
        /// _list_values_all by the long value_id, and TypeName comes from _list_types by
        /// variant_type_id. Null checks guard both parses, and a zero or non-numeric id leaves the
        /// matching cell as an empty string.
        /// </summary>
        private void grid_categorie_group_values_x_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            int _variant_type_id = 0;
            long _this_value_id = 0;
            if (e.Row.Cells["value_id"].Value != null) long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);
            if (e.Row.Cells["variant_type_id"].Value != null) int.TryParse(e.Row.Cells["variant_type_id"].Value.ToString(), out _variant_type_id);
            string _variant_value = "";
            if (_this_value_id > 0) _variant_value = _list_values_all.Where(x => x.id.Equals(_this_value_id)).FirstOrDefault().variant_value;
            else _variant_value = "";
            string _type = "";
            if (_variant_type_id > 0) _type = _list_types.Where(x => x.id.Equals(_variant_type_id)).FirstOrDefault().type_name;
            else _type = "";
            e.Row.Cells["ValueNameX"].Value = _variant_value;
            e.Row.Cells["TypeName"].Value = _type;
        }
    }
}
