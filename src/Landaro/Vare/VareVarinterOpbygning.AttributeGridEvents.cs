/*
 * Event handlers for the form's Infragistics grids, plus its Dispose override. Choosing a row in
 * one grid rebuilds the next grid's list by filtering a preloaded "_all" list on the chosen id,
 * rebinds that grid and activates its first row. The category grid feeds the gridAttributeGroupsX
 * grid, which feeds the gridAttributeValuesX and gridAttributeValuesAll grids, and the
 * gridAttributeGroups grid feeds gridValueToGroupsTypeThis. When no row can be activated, the
 * grids below are cleared and bound to empty lists.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Documents.Excel;
using System.Data.OleDb;

namespace Landaro.Vare
{
    public partial class VareVarinterOpbygning : Form
    {
        #region Grid mm...

        /// <summary>
        /// When Delete is pressed while a row is active, the key is marked handled; a row whose
        /// Index is -1 is left alone, so the key passes on normally there.
        /// </summary>
        private void gridValueToGroupsTypeThis_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) && 
                (gridValueToGroupsTypeThis.ActiveRow != null) && 
                !(gridValueToGroupsTypeThis.ActiveRow.Index == -1))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Same Delete handling as the handler above, for the attribute values grid.
        /// </summary>
        private void gridAttributeValues_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete) &&
                (gridAttributeValues.ActiveRow != null) &&
                !(gridAttributeValues.ActiveRow.Index == -1))
            {
                e.Handled = true;
            }
        }

        private void gridAttributeGroupsAll_AfterRowActivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the groups list for the newly active category and cascades the selection down
        /// to the value grids.
        /// </summary>
        private void gridAttributeCategory_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridAttributeCategory.ActiveRow != null)
            {
                int _categorie_id = 0;
                // A value that does not parse leaves the id at 0, which makes the groups list
                // empty below.
                int.TryParse(gridAttributeCategory.ActiveRow.Cells["id"].Value.ToString(), out _categorie_id);
                // The grid is unbound before its list is cleared and replaced, so it is not bound
                // while the list changes.
                gridAttributeGroupsX.DataSource = null;
                _list_variant_categorie_groups.Clear();
                if (_categorie_id > 0)
                {
                    // ToList makes a new list, so the field now refers to it rather than to the
                    // list cleared above; for category 3, only groups whose categorie_id is 3 are
                    // kept.
                    _list_variant_categorie_groups = _list_variant_categorie_groups_all.Where(x => x.categorie_id.Equals(_categorie_id)).ToList();
                }
                gridAttributeGroupsX.SetDataBinding(_list_variant_categorie_groups, "");
                gridAttributeGroupsX.Selected.Rows.Clear();
                gridAttributeGroupsX.ActiveRow = null;

                // With a group row available, activating it lets the value grids follow that
                // group; otherwise both value grids are emptied here, since no group remains to
                // drive them.
                if (gridAttributeGroupsX.Rows.Count > 0)
                {
                    gridAttributeGroupsX.Rows[0].Activate();
                    gridAttributeGroupsX.Rows[0].Selected = true;
                }
                else
                {
                    gridAttributeGroupsX.Selected.Rows.Clear();
                    gridAttributeGroupsX.ActiveRow = null;
                    gridAttributeValuesAll.Selected.Rows.Clear();
                    gridAttributeValuesAll.ActiveRow = null;
                    gridAttributeValuesAll.DataSource = null;
                    _list_variant_group_values_x.Clear();
                    gridAttributeValuesAll.SetDataBinding(_list_variant_group_values_x, "");
                    gridAttributeValuesX.Selected.Rows.Clear();
                    gridAttributeValuesX.ActiveRow = null;
                    gridAttributeValuesX.DataSource = null;
                    _list_variant_categorie_group_values.Clear();
                    gridAttributeValuesX.SetDataBinding(_list_variant_categorie_group_values, "");
                }
            }
        }

        /// <summary>
        /// Rebuilds gridValueToGroupsTypeThis from the cached group values for the active group,
        /// then activates its first row or clears the active row and selection when the list is
        /// empty.
        /// </summary>
        private void gridAttributeGroups_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridAttributeGroups.ActiveRow != null)
            {
                int _group_id = 0;
                int.TryParse(gridAttributeGroups.ActiveRow.Cells["id"].Value.ToString(), out _group_id);
                gridValueToGroupsTypeThis.DataSource = null;
                _list_variant_group_values.Clear();
                if (_group_id > 0)
                {
                    // For group 7, only values whose group_id is 7 are kept, in a new list.
                    _list_variant_group_values = _list_variant_group_values_all.Where(x => x.group_id.Equals(_group_id)).ToList();
                }
                gridValueToGroupsTypeThis.SetDataBinding(_list_variant_group_values, "");
                if (gridValueToGroupsTypeThis.Rows.Count > 0)
                {
                    gridValueToGroupsTypeThis.Rows[0].Activate();
                    gridValueToGroupsTypeThis.Rows[0].Selected = true;
                }
                else
                {
                    gridValueToGroupsTypeThis.Selected.Rows.Clear();
                    gridValueToGroupsTypeThis.ActiveRow = null;
                }
            }
        }

        /// <summary>
        /// Fills the ValueNameX cell by looking up the row's value_id in the cached values list;
        /// value_id 12 shows the variant_value of id 12, while an id of 0 or an id with no match
        /// shows an empty string.
        /// </summary>
        private void gridAttributeValuesX_InitializeRow_1(object sender, InitializeRowEventArgs e)
        {
            long _this_value_id = 0;
            long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);
            string _value_name;
            if (_this_value_id > 0)
                _value_name = _list_variant_values_all.Where(x => x.id.Equals(_this_value_id)).Select(x => x.variant_value).FirstOrDefault() ?? "";
            else
                _value_name = "";
            e.Row.Cells["ValueNameX"].Value = _value_name;
        }

        /// <summary>
        /// Reloads both value grids for the active category–group row: gridAttributeValuesX gets
        /// values matching both ids, gridAttributeValuesAll gets every value of the group.
        /// </summary>
        private void gridAttributeGroupsX_AfterRowActivate(object sender, EventArgs e)
        {
            if (gridAttributeGroupsX.ActiveRow != null)
            {
                int _categorie_id = 0;
                int.TryParse(gridAttributeGroupsX.ActiveRow.Cells["categorie_id"].Value.ToString(), out _categorie_id);
                int _group_id = 0;
                int.TryParse(gridAttributeGroupsX.ActiveRow.Cells["group_id"].Value.ToString(), out _group_id);
                gridAttributeValuesX.DataSource = null;
                _list_variant_categorie_group_values.Clear();
                gridAttributeValuesAll.DataSource = null;
                _list_variant_group_values_x.Clear();
                // Both ids must be positive; otherwise both lists stay empty. For category 3 and
                // group 7, gridAttributeValuesX shows entries with categorie_id 3 and group_id 7,
                // and gridAttributeValuesAll shows every group 7 entry.
                if ((_categorie_id > 0) && (_group_id > 0))
                {
                    _list_variant_categorie_group_values = _list_variant_categorie_group_values_all.Where(x =>
                                x.categorie_id.Equals(_categorie_id) && x.group_id.Equals(_group_id)).ToList();
                     _list_variant_group_values_x = _list_variant_group_values_all.Where(x => x.group_id.Equals(_group_id)).ToList();
                }
                gridAttributeValuesX.SetDataBinding(_list_variant_categorie_group_values, "");
                gridAttributeValuesAll.SetDataBinding(_list_variant_group_values_x, "");
                if (gridAttributeValuesX.Rows.Count > 0)
                {
                    gridAttributeValuesX.Rows[0].Activate();
                    gridAttributeValuesX.Rows[0].Selected = true;
                }
                else
                {
                    gridAttributeValuesX.Selected.Rows.Clear();
                    gridAttributeValuesX.ActiveRow = null;
                }
                // Each value grid gets its first row activated, or its selection and active row
                // cleared, on its own.
                if (gridAttributeValuesAll.Rows.Count > 0)
                {
                    gridAttributeValuesAll.Rows[0].Activate();
                    gridAttributeValuesAll.Rows[0].Selected = true;
                }
                else
                {
                    gridAttributeValuesAll.Selected.Rows.Clear();
                    gridAttributeValuesAll.ActiveRow = null;
                }
            }
        }

        #endregion

        #region Dispose...

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // The base form's cleanup runs in both cases.
            base.Dispose( disposing );
        }

        #endregion
    }
}
