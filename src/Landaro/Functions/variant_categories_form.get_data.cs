/*
 * Loads the variant lookup data for the form's current variant type and binds it to the grids and
 * text boxes, switches the form between its categories, groups and values modes, and scrolls a
 * grid so a given row sits about half-way down. get_data reads each data set through the shared
 * SqlDataAdapter into a DataTable, converts it to a typed list and keeps both in fields. Only the
 * categories table goes through a DataSet and the _bs_categories BindingSource, which lets the
 * category text boxes follow the grid's current row. change_module enables one tab of
 * tc_categories, adjusts the toolbar tools and records the mode in _active_module.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.variants;
using System.Linq;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        /// <summary>
        /// Every query below filters by (int)_variant_Type, so that field must be set before this
        /// runs; the later steps also rely on the tab control and grids already existing.
        /// </summary>
        void get_data(System.Data.SqlClient.SqlDataAdapter da)
        {
            this._list_types = new List<variant_types>();
            this._dt_types = DAL.db_variants_func.get_all_variant_types_by_type(da, (int)_variant_Type);
            this._list_types = Landaro.Utilities.list_converter.make_variant_types_list_from_table(this._dt_types);

            this._list_categories = new List<variant_categories>();
            this._dt_categories = DAL.db_variants_func.get_all_variant_categories_by_type(da, (int)_variant_Type);
            this._list_categories = Landaro.Utilities.list_converter.make_variant_categories_list_from_table(this._dt_categories);
            this._ds_categories = new DataSet();
            this._ds_categories.Tables.Add(this._dt_categories);
            // AcceptChanges marks every loaded row as Unchanged, so only edits made after loading
            // show up as changes on the table.
            this._ds_categories.AcceptChanges();
            this._bs_categories.DataSource = this._ds_categories;
            // The DataMember must equal the TableName of the table returned by the DAL; if the
            // names differ, the BindingSource cannot find the table.
            this._bs_categories.DataMember = "variant_categories";
            // The grid and the four text boxes share one BindingSource, so selecting a grid row
            // moves its position and the text boxes show that row's id, name and dates.
            grid_categories.SetDataBinding(_bs_categories, "");
            // Binding the same Text property a second time raises an exception, so these bindings
            // expect get_data to run once per form instance; passing true turns on formatting for
            // the date columns.
            tb_categories_id.DataBindings.Add("Text", _bs_categories, "id", true);
            tb_categories_categorie_name.DataBindings.Add("Text", _bs_categories, "categorie_name", true);
            tb_categories_c_date.DataBindings.Add("Text", _bs_categories, "c_date", true);
            tb_categories_m_date.DataBindings.Add("Text", _bs_categories, "m_date", true);

            //Groups
            this._list_groups_all = new List<variant_groups>();
            this._dt_groups_all = DAL.db_variants_func.get_all_variant_groups_by_type(da, (int)_variant_Type);
            this._list_groups_all = Landaro.Utilities.list_converter.make_variant_groups_list_from_table(this._dt_groups_all);            
            // A plain List<T> raises no change notifications, so items added to _list_groups_all
            // after this point are not shown until the grid is bound again.
            this.grid_groups_all.SetDataBinding(this._list_groups_all, "");

            //Values
            this._list_values_all = new List<variant_values>();
            this._dt_values_all = DAL.db_variants_func.get_all_values_by_type(da, (int)_variant_Type);
            // The values are loaded into the list and table only; no grid is bound to them in this
            // method.
            this._list_values_all = Landaro.Utilities.list_converter.make_variant_values_list_from_table(this._dt_values_all);
            
            //Categr
            this._list_categorie_groups_x_all = new List<variant_categorie_groups>();
            this._dt_categorie_groups_x_all = DAL.db_variants_func.get_all_variant_categorie_groups_by_type(da, (int)_variant_Type);
            this._list_categorie_groups_x_all = Landaro.Utilities.list_converter.make_variant_categorie_groups_list_from_table(this._dt_categorie_groups_x_all);

            this._list_categorie_groups_x = new List<variant_categorie_groups>();
            this._list_categorie_groups_x = new List<variant_categorie_groups>();
            // The grid is bound to an empty list, so it shows no rows at this point.
            this.grid_categorie_groups_x.SetDataBinding(this._list_categorie_groups_x, "");

            //Categorie - All Group - All Values
            this._list_group_values_all = new List<variant_group_values>();
            this._dt_group_values_all = DAL.db_variants_func.get_all_variant_group_values(da, (int)_variant_Type);
            this._list_group_values_all = Landaro.Utilities.list_converter.make_variant_group_values_list_from_table(this._dt_group_values_all);


            this._list_group_values_all_x = new List<variant_group_values>();
            this._list_group_values_all_x = new List<variant_group_values>();
            // Like grid_categorie_groups_x, this grid starts on an empty list, while
            // _list_group_values_all keeps the full set loaded above.
            this.grid_categorie_group_values_x_all.SetDataBinding(this._list_group_values_all_x, "");

            this._list_categorie_group_values_x_all = new List<variant_categorie_group_values>();
            this._list_categorie_group_values_x = new List<variant_categorie_group_values>();
            this._dt_categorie_group_values_x_all = DAL.db_variants_func.get_all_variant_categorie_group_values_by_type(da, (int)_variant_Type);
            // The full category-group-value set for the type is kept here, apart from
            // _list_categorie_group_values_x, which the grid below shows.
            this._list_categorie_group_values_x_all = Landaro.Utilities.list_converter.make_variant_categorie_group_values_from_table(this._dt_categorie_group_values_x_all);

            

            this._list_categorie_group_values_x = new List<variant_categorie_group_values>();
            this.grid_categorie_group_values_x.SetDataBinding(this._list_categorie_group_values_x, "");


        }
        /// <summary>
        /// Returns true for every input, because each case, including default, sets _ret to true;
        /// any value other than groups or values is handled exactly like categories.
        /// </summary>
        bool change_module(module_type _change_module_type)
        {
            bool _ret = false;
            switch (_change_module_type)
            {
                case module_type.categories:
                    // Only the tab for the chosen mode stays enabled, and it is enabled before it
                    // is made the selected and active tab.
                    tc_categories.Tabs[0].Enabled = true;
                    tc_categories.Tabs[1].Enabled = false;
                    tc_categories.Tabs[2].Enabled = false;
                    tc_categories.SelectedTab = tc_categories.Tabs[0];
                    tc_categories.ActiveTab = tc_categories.Tabs[0];
                    //TOOLBAR
                    try
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        // Each call passes two pipe-separated lists of tool keys; in this second
                        // call the current mode's own switch tool sits in the second list and the
                        // other two mode tools in the first.
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("change_to_groups|change_to_values", "change_to_categories", ultraToolbarsManager1);
                    }
                    catch
                    {

                    }
                    this._active_module = module_type.categories;
                    _ret = true;
                    break;
                case module_type.groups:
                    tc_categories.Tabs[0].Enabled = false;
                    tc_categories.Tabs[1].Enabled = true;
                    tc_categories.Tabs[2].Enabled = false;
                    tc_categories.SelectedTab = tc_categories.Tabs[1];
                    tc_categories.ActiveTab = tc_categories.Tabs[1];
                    //TOOLBAR
                    try
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("change_to_categories|change_to_values", "change_to_groups", ultraToolbarsManager1);
                    }
                    catch
                    {

                    }
                    this._active_module = module_type.groups;
                    _ret = true;
                    break;
                case module_type.values:
                    tc_categories.Tabs[0].Enabled = false;
                    tc_categories.Tabs[1].Enabled = false;
                    tc_categories.Tabs[2].Enabled = true;
                    tc_categories.SelectedTab = tc_categories.Tabs[2];
                    tc_categories.ActiveTab = tc_categories.Tabs[2];
                    //TOOLBAR
                    try
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("change_to_categories|change_to_groups", "change_to_values", ultraToolbarsManager1);
                    }
                    catch
                    {

                    }
                    // _tmp is a null typed as object, so both branches of the conditional below
                    // share the type object.
                    object _tmp = null;
                    ToolLib.DbFunctionsAll.SetMemGroupEnable(this.gb_value_edit_this_type, "enable");
                    // If the type combo has no active row, it defaults to the id of the first
                    // loaded type, or to null when _list_types is empty; this relies on get_data
                    // having filled _list_types.
                    if (cb_value_edit_type_this.ActiveRow == null) cb_value_edit_type_this.Value = _list_types.Count() > 0 ? _list_types[0].id : _tmp;
                    this._active_module = module_type.values;

                    _ret = true;
                    break;
                default:
                    tc_categories.Tabs[0].Enabled = true;
                    tc_categories.Tabs[1].Enabled = false;
                    tc_categories.Tabs[2].Enabled = false;
                    tc_categories.SelectedTab = tc_categories.Tabs[0];
                    tc_categories.ActiveTab = tc_categories.Tabs[0];
                    //TOOLBAR
                    try
                    {
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        MenuToolLib.MenuClass.ToolbarManagerEnableDisable("change_to_groups|change_to_values", "change_to_categories", ultraToolbarsManager1);
                    }
                    catch
                    {

                    }
                    this._active_module = module_type.categories;
                    _ret = true;
                    break;

            }
            return _ret;
        }
        /// <summary>
        /// Example: a 300-pixel row area with 20-pixel rows holds 15 rows; 15 / 2 = 7 steps back
        /// make the target the 8th visible row.
        /// </summary>
        void ScrollRowToMiddle(UltraGridRow row)
        {
            //Retrieve the UltraGrid that the row belongs to
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;

            //Get the UIElement and the RowColRegionIntersectionUIElement
            UIElement gridUIElement = grid.DisplayLayout.UIElement;

            // The grid has no UI element yet, for example before its layout exists, so there is
            // nothing to measure and the method returns without scrolling.
            if (gridUIElement == null)
                return;

            // This descendant is the area where the rows are drawn; its height, not the whole
            // grid's, sets how many rows fit.
            UIElement rowColRegionIntersectionUIElement = gridUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (rowColRegionIntersectionUIElement == null)
                return;

            //Determine the number of rows that fit in the visible grid area
            int maximumVisibleRowsInGridArea = rowColRegionIntersectionUIElement.Rect.Height / row.Height;

            //Scroll to the middle that is not the center since the selected row might be at the middle already
            UltraGridRow firstRow = row;

            // Integer division rounds down, so with an even count such as 14 the row goes 7 back,
            // and a count of 0 or 1 means no stepping.
            for (int index = 0; index < (maximumVisibleRowsInGridArea / 2); index++)
            {
                // Near the top of the band the loop runs out of previous siblings and stops
                // moving, so the row then lands higher than the middle.
                if (firstRow.HasPrevSibling(false, true))
                    firstRow = firstRow.GetSibling(SiblingRow.Previous, false, true);
            }

            // Making firstRow the top row of the active scroll region leaves the target row about
            // half-way down the visible area.
            grid.ActiveRowScrollRegion.FirstRow = firstRow;
        }
    }
}
