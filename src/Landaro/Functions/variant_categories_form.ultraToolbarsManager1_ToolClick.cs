/*
 * Handles the form's toolbar clicks for editing three linked tables of one variant type
 * (categories, groups and values), choosing what to do from the clicked tool's key and from which
 * module _active_module names. Add and edit put the active module into edit mode: its grid is
 * disabled, its detail group box is enabled, and the toolbar offers only save and cancel. Save and
 * cancel pass the module's binding source and dataset to DbFunctionsAll.DoInsertUpdateCancel and
 * then undo that UI state. Refresh reloads categories through get_data while keeping the sort and
 * the active row. The change_to tools rebuild the in-memory group and value lists from the
 * datasets before calling change_module. A second handler sets up the category grid so that only
 * the name column is shown.
 */
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.variants;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        //##################################################################################
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Keys are lowercased before matching, so "Add" and "ADD" reach the same case. A key
            // that matches no case leaves the switch without doing anything.
            switch (e.Tool.Key.ToLower())
            {
                case "add": //###################################################################################################### 
                    // Each tool branches on _active_module. If it holds none of the three module
                    // values, add only reaches the break.
                    if ( _active_module == module_type.categories)
                    {
                        // The new row gets its company, its variant type and both the creation and
                        // modification user and time before Rows.Add. The grid therefore sees a
                        // complete row. categorie_name starts as an empty string for the user to
                        // fill in.
                        DataRow dr_A = _ds_categories.Tables["variant_categories"].NewRow();
                        dr_A["Company"] = GlobalVar.ActiveId;
                        dr_A["type"] = (int)_variant_Type;
                        dr_A["categorie_name"] = "";
                        dr_A["c_date"] = DateTime.Now;
                        dr_A["c_by"] = GlobalVar._CurrentUserId;
                        dr_A["m_date"] = DateTime.Now;
                        dr_A["m_by"] = GlobalVar._CurrentUserId;
                        _ds_categories.Tables["variant_categories"].Rows.Add(dr_A);

                        // The new row is taken to be the last row in the grid. The count check
                        // keeps Rows[Count - 1] from asking for index -1 when the grid has no
                        // rows.
                        if (grid_categories.Rows.Count > 0)
                        {
                            grid_categories.Rows[grid_categories.Rows.Count - 1].Activate();
                            grid_categories.Rows[grid_categories.Rows.Count - 1].Selected = true;
                        }

                        try
                        {
                            // The first list names the tools to turn on and the second the tools
                            // to turn off; save and cancel call it with the two lists swapped to
                            // return to browse mode. Any exception from the toolbar update is
                            // swallowed, so edit mode still starts.
                            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        // The grid and both sub-group boxes are locked so the user cannot move to
                        // another category, or work on its groups or values, while the new row is
                        // unsaved. Save and cancel enable them again.
                        grid_categories.Enabled = false;
                        gb_categorie_groups.Enabled = false;
                        gb_categorie_values.Enabled = false;

                        // With "enable" the detail controls of gb_categories_data become editable.
                        // Save and cancel pass "" for the same box to lock it again.
                        DbFunctionsAll.SetMemGroupEnable(gb_categories_data, "enable");

                        // The id box stays read-only during editing. The save call names "Id" as
                        // the key column of this table.
                        tb_categories_id.ReadOnly = true;
                        // Select(0, 0) puts the caret at the start of the name box with no text
                        // selected.
                        tb_categories_categorie_name.Focus();
                        tb_categories_categorie_name.Select(0, 0);
                    }
                    else if (_active_module == module_type.groups)
                    {
                        // A group row is stamped the same way as a category row. variant_type_id
                        // defaults to the first entry of _list_types, or to DBNull when that list
                        // is empty, so the column stays null instead of holding 0.
                        DataRow dr_all = _ds_groups.Tables["variant_groups"].NewRow();
                        object db_null = DBNull.Value;
                        dr_all["Company"] = GlobalVar.ActiveId;
                        dr_all["type"] = (int)_variant_Type;
                        dr_all["group_name"] = "";
                        dr_all["variant_type_id"] = _list_types.Count() > 0 ? _list_types[0].id : db_null;
                        dr_all["c_date"] = DateTime.Now;
                        dr_all["c_by"] = GlobalVar._CurrentUserId;
                        dr_all["m_date"] = DateTime.Now;
                        dr_all["m_by"] = GlobalVar._CurrentUserId;
                        dr_all["m_by"] = GlobalVar._CurrentUserId;
                        _ds_groups.Tables["variant_groups"].Rows.Add(dr_all);

                        // The row just added is taken to be the last grid row, which is then
                        // activated and selected. Refresh redraws the grid so the new empty row
                        // shows before the grid is disabled.
                        grid_groups_edit.Rows[grid_groups_edit.Rows.Count - 1].Activate();
                        grid_groups_edit.Rows[grid_groups_edit.Rows.Count - 1].Selected = true;
                        grid_groups_edit.Refresh();
                        
                        grid_groups_edit.Enabled = false;

                        // Only the group detail box is opened here. Groups have no sub-boxes to
                        // lock, unlike categories.
                        DbFunctionsAll.SetMemGroupEnable(gb_groups_edit_data, "enable");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        // id and c_date are locked in the group editor. The categories
                        // modification-date box is also set read-only here.
                        tb_group_edit_id.ReadOnly = true;
                        tb_group_edit_c_date.ReadOnly = true;
                        tb_categories_m_date.ReadOnly = true;
                        tb_group_edit_group_name.Focus();
                        tb_group_edit_group_name.Select(0, 0);
                    }
                    else if (_active_module == module_type.values)
                    {
                        // For a value row the type id comes from the active row of
                        // cb_value_edit_type_this when that row's id cell holds something.
                        // Otherwise it is the first id in _list_types, or 0 when the list is
                        // empty. For example, an id cell holding "7" gives 7. An id that does not
                        // parse makes TryParse set aktiv_id_int to 0.
                        DataRow dr_all = _ds_values_all.Tables["variant_values"].NewRow();
                        object db_null = DBNull.Value;
                        dr_all["Company"] = GlobalVar.ActiveId;
                        dr_all["type"] = (int)_variant_Type;
                        dr_all["variant_value"] = "";
                        int aktiv_id_int = 0;
                        if (cb_value_edit_type_this.ActiveRow != null)
                        {
                            if (cb_value_edit_type_this.ActiveRow.Cells["id"].Value != null)
                                int.TryParse(cb_value_edit_type_this.ActiveRow.Cells["id"].Value.ToString(), out aktiv_id_int);
                            else
                                aktiv_id_int = _list_types.Count() > 0 ? _list_types[0].id : 0;
                        }
                        else
                            aktiv_id_int = _list_types.Count() > 0 ? _list_types[0].id : 0;
                        // Unlike groups, the fallback stored here is the integer 0, not DBNull.
                        dr_all["variant_type_id"] = aktiv_id_int;
                        dr_all["c_date"] = DateTime.Now;
                        dr_all["c_by"] = GlobalVar._CurrentUserId;
                        dr_all["m_date"] = DateTime.Now;
                        dr_all["m_by"] = GlobalVar._CurrentUserId;
                        dr_all["m_by"] = GlobalVar._CurrentUserId;
                        // position is one more than the number of rows the grid shows before the
                        // add. With 4 rows shown, the new value gets position 5, which puts it
                        // after the existing ones.
                        dr_all["position"] = (grid_values_all.Rows.Count) + 1;
                        _ds_values_all.Tables["variant_values"].Rows.Add(dr_all);

                        grid_values_all.Rows[grid_values_all.Rows.Count - 1].Activate();
                        grid_values_all.Rows[grid_values_all.Rows.Count - 1].Selected = true;
                        grid_values_all.Refresh();

                        grid_values_all.Enabled = false;

                        // The value editor is opened while gb_value_edit_this_type is locked, so
                        // the type choice that fed variant_type_id cannot change during the edit.
                        // Save and cancel reverse both boxes.
                        DbFunctionsAll.SetMemGroupEnable(gb_value_edit, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_value_edit_this_type, "");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        tb_value_edit_id.ReadOnly = true;
                        tb_value_edit_c_date.ReadOnly = true;
                        tb_categories_m_date.ReadOnly = true;
                        tb_value_edit_variant_value.Focus();
                        tb_value_edit_variant_value.Select(0, 0);
                    }

                    break;
                //###################################################################################################### 
                case "edit": //###################################################################################################### 

                    // Edit makes the same UI change as add for each module but creates no row.
                    // Save later reads the binding source's Current row, so the edit applies to
                    // whichever row was current when edit was clicked.
                    if (_active_module == module_type.categories)
                    {
                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        grid_categories.Enabled = false;
                        gb_categorie_groups.Enabled = false;
                        gb_categorie_values.Enabled = false;
                        DbFunctionsAll.SetMemGroupEnable(gb_categories_data, "enable");

                        tb_categories_id.ReadOnly = true;
                        tb_categories_categorie_name.Focus();
                        tb_categories_categorie_name.Select(0, 0);
                    }
                    else if (_active_module == module_type.groups)
                    {
                        grid_groups_edit.Enabled = false;

                        DbFunctionsAll.SetMemGroupEnable(gb_groups_edit_data, "enable");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        tb_group_edit_id.ReadOnly = true;
                        tb_group_edit_c_date.ReadOnly = true;
                        tb_categories_m_date.ReadOnly = true;
                        tb_group_edit_group_name.Focus();
                        tb_group_edit_group_name.Select(0, 0);
                    }

                    else if (_active_module == module_type.values)
                    {
                        grid_values_all.Enabled = false;

                        DbFunctionsAll.SetMemGroupEnable(gb_value_edit, "enable");
                        DbFunctionsAll.SetMemGroupEnable(gb_value_edit_this_type, "");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        tb_value_edit_id.ReadOnly = true;
                        tb_value_edit_c_date.ReadOnly = true;
                        tb_categories_m_date.ReadOnly = true;
                        tb_value_edit_variant_value.Focus();
                        tb_value_edit_variant_value.Select(0, 0);
                    }

                    break;
                //###################################################################################################### 
                case "save": //###################################################################################################### 
                    // Category save has no empty-name check; the group and value saves do. The
                    // grid and sub-boxes are enabled again before the save call.
                    if (_active_module == module_type.categories)
                    {
                        grid_categories.Enabled = true;
                        gb_categorie_groups.Enabled = true;
                        gb_categorie_values.Enabled = true;
                        grid_categories.Focus();

                        // Current is cast to DataRowView to reach the underlying DataRow. The
                        // modification stamp is written to that row before the save, so it is
                        // stored with the change.
                        DataRow dr = ((DataRowView)_bs_categories.Current).Row;
                        int currentrow = _ds_categories.Tables["variant_categories"].Rows.IndexOf(dr);
                        int current_index_ = _bs_categories.Position;
                        dr["m_date"] = DateTime.Now;
                        dr["m_by"] = GlobalVar._CurrentUserId;

                        // Categories refresh m_date and m_by on every save, like groups and
                        // values.
                        int new_id_string = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_categories, _ds_categories, "variant_categories", 1, true, "Id");

                        try
                        {
                            // The arguments are swapped compared with add and edit: add, edit,
                            // refresh and exit come back, and save and cancel go off.
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        DbFunctionsAll.SetMemGroupEnable(gb_categories_data, "");
                        grid_categories.Enabled = true;
                    }
                    else if (_active_module == module_type.groups)
                    {
                        // An empty group name blocks the save. The grid stays disabled and edit
                        // mode continues, a warning box is shown, and focus returns to the name
                        // box. A name made only of spaces is not empty, so it passes this check.
                        if (tb_group_edit_group_name.Text != "")
                        {
                            grid_groups_edit.Enabled = true;
                            grid_groups_edit.Focus();

                            // The current row is found in the table with IndexOf and then updated
                            // through Rows[currentrow]. It must belong to the variant_groups
                            // table, because IndexOf returns -1 for any other row and that index
                            // would throw.
                            DataRow dr = ((DataRowView)_bs_groups.Current).Row;
                            int currentrow = _ds_groups.Tables["variant_groups"].Rows.IndexOf(dr);
                            _ds_groups.Tables["variant_groups"].Rows[currentrow]["m_date"] = DateTime.Now;
                            _ds_groups.Tables["variant_groups"].Rows[currentrow]["m_by"] = GlobalVar._CurrentUserId;
                            // Comparing with == DBNull.Value works because DBNull.Value is a
                            // single shared instance. c_date and c_by are filled only when still
                            // null, so an existing row keeps its creation stamp while m_date and
                            // m_by are refreshed on every save.
                            if (_ds_groups.Tables["variant_groups"].Rows[currentrow]["c_date"] == DBNull.Value)
                                _ds_groups.Tables["variant_groups"].Rows[currentrow]["c_date"] = DateTime.Now;
                            if (_ds_groups.Tables["variant_groups"].Rows[currentrow]["c_by"] == DBNull.Value)
                                _ds_groups.Tables["variant_groups"].Rows[currentrow]["c_by"] = GlobalVar._CurrentUserId;
                            int current_index_ = _bs_groups.Position;

                            // The key column is given as lowercase "id" for groups and values,
                            // while categories use "Id".
                            int new_id_string = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_groups, _ds_groups, "variant_groups", 1, true, "id");

                            try
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                            }
                            catch
                            {
                            }

                            // The group detail box is locked again after the save. The toolbar
                            // call below sets the same state as the one just above it.
                            DbFunctionsAll.SetMemGroupEnable(gb_groups_edit_data, "");

                            try
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Advarsel!", "Gruppenavn skal udfyldes!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tb_group_edit_group_name.Focus();
                            tb_group_edit_group_name.Select(0, 0);
                        }
                    }
                    else if (_active_module == module_type.values)
                    {
                        // Value save follows the group save: an empty value text blocks the save
                        // and shows the same warning, and a filled one stamps m_date and m_by on
                        // the current value row. It fills c_date and c_by only when they are still
                        // null.
                        if (tb_value_edit_variant_value.Text != "")
                        {
                            grid_values_all.Enabled = true;
                            grid_values_all.Focus();

                            DataRow dr = ((DataRowView)_bs_values_all.Current).Row;
                            int currentrow = _ds_values_all.Tables["variant_values"].Rows.IndexOf(dr);
                            _ds_values_all.Tables["variant_values"].Rows[currentrow]["m_date"] = DateTime.Now;
                            _ds_values_all.Tables["variant_values"].Rows[currentrow]["m_by"] = GlobalVar._CurrentUserId;
                            if (_ds_values_all.Tables["variant_values"].Rows[currentrow]["c_date"] == DBNull.Value)
                                _ds_values_all.Tables["variant_values"].Rows[currentrow]["c_date"] = DateTime.Now;
                            if (_ds_values_all.Tables["variant_values"].Rows[currentrow]["c_by"] == DBNull.Value)
                                _ds_values_all.Tables["variant_values"].Rows[currentrow]["c_by"] = GlobalVar._CurrentUserId;
                            int current_index_ = _bs_groups.Position;

                            // Saves the values dataset through _bs_values_all, the binding source
                            // the current row was read from.
                            int new_id_string = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_values_all, _ds_values_all, "variant_values", 1, true, "id");

                            try
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                            }
                            catch
                            {
                            }

                            // The value editor is locked and the type box is opened again. This
                            // mirrors what add and edit did to the two boxes.
                            DbFunctionsAll.SetMemGroupEnable(gb_value_edit, "");
                            DbFunctionsAll.SetMemGroupEnable(gb_value_edit_this_type, "enable");

                            try
                            {
                                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            MessageBoxLandaroUtil.Show("Advarsel!", "Gruppenavn skal udfyldes!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            tb_value_edit_variant_value.Focus();
                            tb_value_edit_variant_value.Select(0, 0);
                        }
                    }

                    break;
                //###################################################################################################### 
                case "cancel": //###################################################################################################### 
                    // Cancel enables the module's grid first and then passes "Cancel" to
                    // DoInsertUpdateCancel with the same source, dataset, table and key as save.
                    // Each module ends with its detail box locked and the browse toolbar restored.
                    if (_active_module == module_type.categories)
                    {
                        grid_categories.Enabled = true;
                        gb_categorie_groups.Enabled = true;
                        gb_categorie_values.Enabled = true;
                        grid_categories.Focus();

                        // The same call serves both an abandoned add and an abandoned edit. No
                        // stamps are written on this path.
                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_categories, _ds_categories, "variant_categories", 1, true, "Id");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        DbFunctionsAll.SetMemGroupEnable(gb_categories_data, "");

                        // After a category cancel the last grid row is activated and selected,
                        // with the same empty-grid guard as add.
                        if (grid_categories.Rows.Count > 0)
                        {
                            grid_categories.Rows[grid_categories.Rows.Count - 1].Activate();
                            grid_categories.Rows[grid_categories.Rows.Count - 1].Selected = true;
                        }
                        grid_categories.Focus();
                    }
                    else if (_active_module == module_type.groups)
                    {
                        grid_groups_edit.Enabled = true;
                        grid_groups_edit.Focus();

                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_groups, _ds_groups, "variant_groups", 1, true, "id");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        DbFunctionsAll.SetMemGroupEnable(gb_groups_edit_data, "");
                    }
                    else if (_active_module == module_type.values)
                    {
                        grid_values_all.Enabled = true;
                        grid_values_all.Focus();

                        ToolLib.DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_values_all, _ds_values_all, "variant_values", 1, true, "id");

                        try
                        {
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform", "save|cancel", ultraToolbarsManager1);
                        }
                        catch
                        {
                        }

                        DbFunctionsAll.SetMemGroupEnable(gb_value_edit, "");
                        // As after a value save, the type box is opened again for browsing.
                        DbFunctionsAll.SetMemGroupEnable(gb_value_edit_this_type, "enable");
                    }

                    break;
                case "delete": //###################################################################################################### 

                    break;
                //###################################################################################################### 
                case "refresh": //###################################################################################################### 
                    // Refresh acts only when the categories module is active. In the groups or
                    // values module it does nothing.
                    if (_active_module == module_type.categories)
                    {
                        try
                        {
                            // Activecell at -1 means there was no active row. The layout is copied
                            // only when band 0 has sorted columns, so that the sort can be applied
                            // again after get_data reloads the data.
                            int Activecell = -1;
                            bool sorteret = false;
                            UltraGridLayout layout = new UltraGridLayout();
                            if (grid_categories.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                            {
                                sorteret = true;
                                layout.CopyFrom(grid_categories.DisplayLayout);
                            }

                            try
                            {
                                // With no active row, ActiveRow is null and reading Index throws.
                                // The exception is caught and logged, and Activecell stays -1. The
                                // log name is the current time as text, with "/" and spaces turned
                                // into "_" and ":" removed.
                                Activecell = grid_categories.ActiveRow.Index;
                            }
                            catch (Exception debug)
                            {
                                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "") , "_category_group_value_types.cs ultraToolbarsManager1_ToolClick (#refresh)", debug, "");
                            }

                            // Data is reloaded only after the sort and the active row index have
                            // been saved.
                            get_data();

                            if (sorteret)
                            {
                                // Each saved sort column is added back by key. The descending flag
                                // comes from its SortIndicator, and its group-by flag is kept.
                                foreach (UltraGridColumn columnItem in layout.Bands[0].SortedColumns)
                                {
                                    grid_categories.DisplayLayout.Bands[0].SortedColumns.Add(
                                        columnItem.Key,
                                        (columnItem.SortIndicator == SortIndicator.Descending),
                                        columnItem.IsGroupByColumn);
                                }
                                // The active row is restored by index, not by identity. If the
                                // reload returns fewer rows, Rows[Activecell] throws and the outer
                                // catch shows the error. If rows moved, another row may be
                                // selected.
                                if (Activecell > -1)
                                {
                                    grid_categories.Rows[Activecell].Activate();
                                    grid_categories.Rows[Activecell].Selected = true;
                                }
                            }
                            else if (!sorteret)
                            {
                                if (Activecell > -1)
                                {
                                    grid_categories.Rows[Activecell].Activate();
                                    grid_categories.Rows[Activecell].Selected = true;
                                }
                                else
                                {
                                    // With no earlier active row, the first row is chosen when the
                                    // grid has any.
                                    if (grid_categories.Rows.Count > 0)
                                    {
                                        grid_categories.Rows[0].Activate();
                                        grid_categories.Rows[0].Selected = true;
                                    }
                                }
                            }
                            // RefreshSort runs on both the sorted and unsorted paths, after the
                            // active row has been set.
                            grid_categories.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);
                        }
                        catch (Exception ex)
                        {
                            // Any error during the refresh, including one from get_data or from
                            // restoring the row, ends here as a message box with the exception
                            // text.
                            MessageBox.Show("Fejl i load: " + ex.Message);
                        }

                    }
                    break;
                //###################################################################################################### 
                case "exitform": //###################################################################################################### 
                    // Close ends the form from the exitform tool.
                    this.Close();
                    break;
                //###################################################################################################### 
                case "change_to_categories":
                    // On return to categories, _list_groups_all is rebuilt from the variant_groups
                    // table. grid_groups_all is then cleared with DataSource = null before
                    // SetDataBinding, so it binds to the new list.
                    _list_groups_all = list_converter.make_variant_groups_list_from_table(_ds_groups.Tables["variant_groups"]);
                    grid_groups_all.DataSource = null;
                    grid_groups_all.SetDataBinding(_list_groups_all, "");

                    _list_values_all = new List<variant_values>();
                    // Rows of the values dataset table are merged into _dt_values_all, matched on
                    // "id". _list_values_all is then rebuilt from _dt_values_all, so values saved
                    // in the values module show up in the list.
                    datatable_tools.DataTableMergeRows_insert_or_update(_ds_values_all.Tables["variant_values"], _dt_values_all, "id");
                    _list_values_all = list_converter.make_variant_values_list_from_table(_dt_values_all);

                    // The selection and the ActiveRow are cleared before Rows[0] is activated, so
                    // the first category is the only selected row when the module opens. The count
                    // check skips this for an empty grid.
                    if (grid_categories.Rows.Count > 0)
                    {
                        grid_categories.Selected.Rows.Clear();
                        grid_categories.ActiveRow = null;
                        grid_categories.Rows[0].Activate();
                        grid_categories.Rows[0].Selected = true;
                    }
                    // change_module runs last, after the lists and the selection are in place.
                    change_module(module_type.categories);
                    break;
                //###################################################################################################### 
                case "change_to_groups":
                    // Switching to groups rebuilds only the values list. The groups list is
                    // rebuilt only on the way to categories.
                    _list_values_all = new List<variant_values>();
                    datatable_tools.DataTableMergeRows_insert_or_update(_ds_values_all.Tables["variant_values"], _dt_values_all, "id");
                    _list_values_all = list_converter.make_variant_values_list_from_table(_dt_values_all);

                    // As for categories, the selection is cleared and only the first group row is
                    // activated and selected.
                    if (grid_groups_edit.Rows.Count > 0)
                    {
                        grid_groups_edit.Selected.Rows.Clear();
                        grid_groups_edit.ActiveRow = null;
                        grid_groups_edit.Rows[0].Activate();
                        grid_groups_edit.Rows[0].Selected = true;
                    }
                    change_module(module_type.groups);
                    break;
                //###################################################################################################### 
                case "change_to_values": //###################################################################################################### 
                    // Switching to values calls change_module directly, with no list rebuild and
                    // no row selection.
                    change_module(module_type.values);
                    break;
                    //###################################################################################################### 


            }


        }

        #region grid_categories
        /// <summary>
        /// Every column in band 0 is hidden and assigned to GridFilter.@default. Only
        /// categorie_name is then shown, so a new column appears only if it is unhidden after the
        /// loop. Row selectors are shown with a transparent header, only one row can be selected at
        /// a time, and clicking a cell selects its whole row.
        /// </summary>
        private void grid_categories_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int col_position = 0;

            grid_categories.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            grid_categories.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int ix = 0; ix <= band.Columns.Count - 1; ix++)
            {
                band.Columns[ix].Hidden = true;
                GridFilter.@default = band.Columns[ix];
            }

            // col_position is incremented before each use, so the first visible column gets
            // VisiblePosition 1. Each further visible column needs its own increment to take the
            // next position.
            col_position++;
            band.Columns["categorie_name"].Header.Caption = "Kategorinavn";
            band.Columns["categorie_name"].Width = 125;
            band.Columns["categorie_name"].Header.VisiblePosition = col_position;
            band.Columns["categorie_name"].Hidden = false;
            band.Columns["categorie_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        }
        #endregion

        //###############################################################################################################################################
    }
}
