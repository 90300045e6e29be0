/*
 * Event handlers for a Windows Forms dialog that maintains variant categories, variant groups and
 * the links between categories, groups and values, shown in Infragistics grids. The two
 * InitializeLayout handlers hide every bound column, then reveal a few in a fixed order and append
 * one unbound, read-only text column. The Add and Edit handlers for categories and groups put the
 * form into an edit mode: the list grid, the other tabs, neighbouring group boxes and the exit
 * tool are disabled, and only Save and Cancel stay usable until one of them restores the browse
 * state. The link buttons build a link object from the active grid rows and add it to two
 * in-memory lists. They then rebind the assigned grid, add a matching DataRow to the dataset and
 * insert that row through DbFunctionsAll.DoInsert. All handlers share the form's datasets, the
 * category binding source, the link lists and _variant_Type.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using ToolLib;
using GlobalCacheLib;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.variants;
using Landaro.Utilities.Enities.general;

namespace Landaro.Vare
{
    public partial class VareVarinterOpbygning : Form
    {
        /// <summary>
        /// Sets up the grid of values assigned to a group: every bound column is hidden, "position"
        /// is shown as column 1 and an unbound "ValueNameX" column is added as column 2. The bound
        /// source must have a column keyed "position".
        /// </summary>
        private void gridAttributeValuesX_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // The counter is incremented before each revealed column, so the first visible column
            // gets VisiblePosition 1 and the next gets 2.
            int new_col_pos = 0;
            gridAttributeValuesX.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridAttributeValuesX.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            // Hiding every column first means only the columns set to Hidden = false below stay
            // visible. Turning off the row filter on each one keeps the filter UI off all of them.
            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.disable_row_filter(band.Columns[col]);
            }

            new_col_pos++;

            band.Columns["position"].Header.Caption = "Pos.";
            band.Columns["position"].Width = 60;
            band.Columns["position"].Header.VisiblePosition = new_col_pos;
            band.Columns["position"].Hidden = false;
            band.Columns["position"].CellAppearance.TextHAlign = HAlign.Right;

            new_col_pos++;

            // The column is added after the hiding loop, so the loop does not hide it. Disabled
            // activation keeps users from typing into it, even though its display style is
            // FullEditing.
            band.Columns.Add("ValueNameX");

            band.Columns["ValueNameX"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["ValueNameX"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["ValueNameX"].DataType = typeof(string);
            band.Columns["ValueNameX"].Hidden = false;
            band.Columns["ValueNameX"].Header.VisiblePosition = new_col_pos;
            band.Columns["ValueNameX"].Header.Caption = "Variantværdi";
            band.Columns["ValueNameX"].Width = 150;
            band.Columns["ValueNameX"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ValueNameX"].CellActivation = Activation.Disabled;
          
            // Single row selection plus RowSelect on click makes any cell click select the whole
            // row. The link buttons read that row through ActiveRow.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        private void gridAttributeValuesX_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        }

        private void gridAttributeGroupsX_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {

        }

        private void cbShowAllValues_CheckedChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// When cbShowAllValues is unchecked, the value's display name is found by its value_id in
        /// _list_variant_values_all and written into the unbound ValueNameX cell. When it is
        /// checked, the cell is left untouched.
        /// </summary>
        private void gridAttributeValuesAll_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            if (!cbShowAllValues.Checked)
            {

                long _this_value_id = 0;
                // TryParse leaves 0 when the text is not a number. A DBNull cell converts to an
                // empty string and so also yields 0. For example, "17" parses to 17 and the first
                // list entry with id 17 supplies variant_value.
                long.TryParse(e.Row.Cells["value_id"].Value.ToString(), out _this_value_id);
                string _this_value_name = "";
                // Ids of zero or below skip the lookup. A positive id with no match gets null from
                // FirstOrDefault, which the ?? turns into an empty string.
                if (_this_value_id > 0)
                    _this_value_name = _list_variant_values_all.Where(x => x.id.Equals(_this_value_id)).Select(x => x.variant_value).FirstOrDefault() ?? "";
                else
                    _this_value_name = "";

                e.Row.Cells["ValueNameX"].Value = _this_value_name;
            }
        }

        private void tcAttributes_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {

        }

        private void gridAttributeValuesAll_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {

        }

        private void gridAttributeValuesX_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {

        }

        /// <summary>
        /// Sets up the groups grid: all bound columns are hidden, "id" becomes visible column 1 and
        /// "group_name" column 2, and an unbound "TypeName" column is added as column 3.
        /// </summary>
        private void gridAttributeGroups_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int new_col_pos = 0;
            gridAttributeGroups.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            gridAttributeGroups.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Opaque;

            UltraGridBand band = e.Layout.Bands[0];

            for (int col = 0; col <= band.Columns.Count - 1; col++)
            {
                band.Columns[col].Hidden = true;
                GridFilter.disable_row_filter(band.Columns[col]);
            }

            new_col_pos++;

            band.Columns["id"].Header.Caption = "Id";
            band.Columns["id"].Width = 60;
            band.Columns["id"].Header.VisiblePosition = new_col_pos;
            band.Columns["id"].Hidden = false;
            band.Columns["id"].CellAppearance.TextHAlign = HAlign.Left;

            new_col_pos++;

            band.Columns["group_name"].Header.Caption = "Gruppenavn";
            band.Columns["group_name"].Width = 125;
            band.Columns["group_name"].Header.VisiblePosition = new_col_pos;
            band.Columns["group_name"].Hidden = false;
            band.Columns["group_name"].CellAppearance.TextHAlign = HAlign.Left;

            new_col_pos++;

            // TypeName has no bound field. Like ValueNameX it is added after the hiding loop and
            // is disabled, so it shows text but cannot be edited.
            band.Columns.Add("TypeName");

            band.Columns["TypeName"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            band.Columns["TypeName"].CellDisplayStyle = CellDisplayStyle.FullEditing;
            band.Columns["TypeName"].DataType = typeof(string);
            band.Columns["TypeName"].Hidden = false;
            band.Columns["TypeName"].Header.VisiblePosition = new_col_pos;
            band.Columns["TypeName"].Header.Caption = "Type";
            band.Columns["TypeName"].Width = 125;
            band.Columns["TypeName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["TypeName"].CellActivation = Activation.Disabled;
         
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

        }

        /// <summary>
        /// The tool key is lowercased before the switch, so a key such as "ExitForm" still matches.
        /// Every other key falls through and does nothing. The edit modes disable this tool so the
        /// form cannot be closed from the toolbar mid-edit.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string hit = e.Tool.Key.ToLower();

            switch (hit)
            {
                case "exitform":
                    Close();
                    break;

                default:
                    break;

            }
        }

        /// <summary>
        /// Appends a new variant_categories row holding only Company, type and an empty name, then
        /// switches the form into category edit mode.
        /// </summary>
        private void buCategoriAdd_Click(object sender, EventArgs e)
        {
            DataRow newVareRow = _ds_variant_categories.Tables["variant_categories"].NewRow();

            newVareRow["Company"] = GlobalVar.ActiveId;
            newVareRow["type"] = (int)_variant_Type;
            newVareRow["categorie_name"] = "";
            _ds_variant_categories.Tables["variant_categories"].Rows.Add(newVareRow);

            // The grid is disabled so the user cannot move to another row while the new one is
            // being edited.
            this.gridAttributeCategory.Enabled = false;
            // The appended row is expected to be the grid's last row. buCategoriSave_Click stamps
            // whichever row _bs_variant_categories.Current points at, so the activated row and the
            // binding position must coincide.
            gridAttributeCategory.Rows[gridAttributeCategory.Rows.Count - 1].Activate();
            gridAttributeCategory.Rows[gridAttributeCategory.Rows.Count - 1].Selected = true;
            gridAttributeCategory.Refresh();

            // While a category is edited, tabs 1 and 2 and the group and attribute boxes are
            // locked, and only the category editors are switched on. Save and Cancel undo these
            // same settings.
            this.tcAttributes.Tabs[1].Enabled = false;
            this.tcAttributes.Tabs[2].Enabled = false;
            this.gbGroups.Enabled = false;
            this.gbAttributes.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbKategorier, "enable");

            buCategoriAdd.Enabled = false;
            buCategoriEdit.Enabled = false;
            buCategoriSave.Enabled = true;
            buCategoriCancel.Enabled = true;
            buCategoriDelete.Enabled = false;

            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

            // The number and both date fields stay read-only. The dates are stamped in
            // buCategoriSave_Click rather than typed.
            tbAttributCatNo.ReadOnly = true;
            eAttribCatCDate.ReadOnly = true;
            eAttribCatMDate.ReadOnly = true;

            tbAttribCatName.Focus();
            tbAttribCatName.Select(0, 0);


        }

        /// <summary>
        /// Uses the same lock-down as Add but creates no row, so the category being edited is the
        /// current row of the binding source.
        /// </summary>
        private void buCategoriEdit_Click(object sender, EventArgs e)
        {

            this.gridAttributeCategory.Enabled = false;
            this.tcAttributes.Tabs[1].Enabled = false;
            this.tcAttributes.Tabs[2].Enabled = false;
            this.gbGroups.Enabled = false;
            this.gbAttributes.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbKategorier, "enable");

            buCategoriAdd.Enabled = false;
            buCategoriEdit.Enabled = false;
            buCategoriSave.Enabled = true;
            buCategoriCancel.Enabled = true;
            buCategoriDelete.Enabled =  false ;

            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

            tbAttributCatNo.ReadOnly = true;
            eAttribCatCDate.ReadOnly = true;
            eAttribCatMDate.ReadOnly = true;

            tbAttribCatName.Focus();
            tbAttribCatName.Select(0, 0);

        }

        /// <summary>
        /// The save goes ahead only when the category name is non-empty. A name of only spaces
        /// still passes. An empty name shows an error, refocuses the name box, and leaves the form
        /// in edit mode with nothing written.
        /// </summary>
        private void buCategoriSave_Click(object sender, EventArgs e)
        {
            if (!(tbAttribCatName.Text == ""))
            {
                Cursor.Current = Cursors.WaitCursor;

                // The table index of the binding's current row is looked up. That row must belong
                // to variant_categories, otherwise IndexOf returns -1 and the Rows indexer below
                // fails.
                DataRow _drv = ((DataRowView)_bs_variant_categories.Current).Row;
                int ix       = _ds_variant_categories.Tables["variant_categories"].Rows.IndexOf(_drv);

                // The modified date and user are overwritten on every save. The creation stamps
                // are filled only while still DBNull, so a new row gets them once and an existing
                // row keeps its originals.
                _ds_variant_categories.Tables["variant_categories"].Rows[ix]["m_date"] = DateTime.Now;
                _ds_variant_categories.Tables["variant_categories"].Rows[ix]["m_by"] = GlobalVar._CurrentUserId;
                if (_ds_variant_categories.Tables["variant_categories"].Rows[ix]["c_date"] == DBNull.Value)
                    _ds_variant_categories.Tables["variant_categories"].Rows[ix]["c_date"] = DateTime.Now;
                if (_ds_variant_categories.Tables["variant_categories"].Rows[ix]["c_by"] == DBNull.Value)
                    _ds_variant_categories.Tables["variant_categories"].Rows[ix]["c_by"] = GlobalVar._CurrentUserId;

                int currRow = _bs_variant_categories.Position;
                // Persists the pending change through DbFunctionsAll with the "Save" mode and "id"
                // as key column. The browse state below is restored whatever the call returns.
                int retVal = DbFunctionsAll.DoInsertUpdateCancel("Save", _bs_variant_categories, _ds_variant_categories, "variant_categories", 1, true, "id");

                // An empty mode string is the browse-state counterpart of the "enable" call made
                // when editing began.
                DbFunctionsAll.SetMemGroupEnable(gbKategorier, "");

                buCategoriAdd.Enabled = true;
                buCategoriEdit.Enabled = true;
                buCategoriSave.Enabled = false;
                buCategoriCancel.Enabled = false;
                buCategoriDelete.Enabled = true;

                this.tcAttributes.Tabs[1].Enabled = true;
                this.tcAttributes.Tabs[2].Enabled = true;

                ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
                this.gridAttributeCategory.Enabled = true;
                this.gbGroups.Enabled = true;
                this.gbAttributes.Enabled = true;

                // Resets the wait cursor that was set before the row was stamped.
                Cursor.Current = Cursors.Default;

            }
            else
            {
                MessageBox.Show("Kategorinavn skal udfyldes!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                tbAttribCatName.Focus();
                tbAttribCatName.Select(0, 0);

            }
        }

        /// <summary>
        /// Discards the pending category change through the "Cancel" mode and restores the same
        /// browse state as a successful save. No validation runs first.
        /// </summary>
        private void buCategoriCancel_Click(object sender, EventArgs e)
        {

            int retVal = DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bs_variant_categories, _ds_variant_categories, "variant_categories", 1, true, "id");

            DbFunctionsAll.SetMemGroupEnable(gbKategorier, "");

            buCategoriAdd.Enabled = true;
            buCategoriEdit.Enabled = true;
            buCategoriSave.Enabled = false;
            buCategoriCancel.Enabled = false;
            buCategoriDelete.Enabled = true;

            this.tcAttributes.Tabs[1].Enabled = true;
            this.tcAttributes.Tabs[2].Enabled = true;

            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = true;
            this.gridAttributeCategory.Enabled = true;
            this.gbGroups.Enabled = true;
            this.gbAttributes.Enabled = true;

        }

        private void buCategoriDelete_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Denne funktion kan ikke bruges, kommer i kommende version af e-Sync", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void buCategory_GroupToCatetory_Click(object sender, EventArgs e)
        {
            // Both a category and a group must be selected. Otherwise nothing is created.
            if (gridAttributeCategory.ActiveRow == null || gridAttributeGroupsAll.ActiveRow == null)
                return;

            // The new link goes to the end of the category's group list. With three groups already
            // shown in gridAttributeGroupsX its position is 4. int.Parse throws if either id cell
            // is empty or not numeric.
            variant_categorie_groups _v = new variant_categorie_groups();
            _v.Company = GlobalVar.ActiveId;
            _v.type = (int)_variant_Type;
            _v.categorie_id = int.Parse(gridAttributeCategory.ActiveRow.Cells["id"].Value.ToString());
            _v.group_id = int.Parse(gridAttributeGroupsAll.ActiveRow.Cells["id"].Value.ToString());
            _v.position = gridAttributeGroupsX.Rows.Count + 1;
            _v.m_date = System.DateTime.Now;
            _v.m_by = GlobalVar._CurrentUserId;
            _v.c_date = System.DateTime.Now;
            _v.c_by = GlobalVar._CurrentUserId;

            // The link is added to both the per-category list and the complete list, so both
            // in-memory views hold the same object as the dataset row created below.
            _list_variant_categorie_groups.Add(_v);
            _list_variant_categorie_groups_all.Add(_v);

            // Clearing DataSource before SetDataBinding makes the grid rebuild its rows from the
            // list, so the appended link appears.
            gridAttributeGroupsX.DataSource = null;
            gridAttributeGroupsX.SetDataBinding(_list_variant_categorie_groups, "");

            // The DataRow copies the link's fields so that the database insert matches the
            // in-memory object. The timestamps are read again, so they can differ slightly from
            // those on _v.
            DataRow newGVarRow = _ds_variant_categorie_groups.Tables["variant_categorie_groups"].NewRow();

            newGVarRow["Company"]     = _v.Company ;
            newGVarRow["type"]        = _v.type ;
            newGVarRow["categorie_id"]= _v.categorie_id;
            newGVarRow["group_id"]    = _v.group_id ;
            newGVarRow["position"]    = _v.position ;
            newGVarRow["m_date"]      = System.DateTime.Now;
            newGVarRow["m_by"]        = GlobalVar._CurrentUserId;
            newGVarRow["c_date"]      = System.DateTime.Now;
            newGVarRow["c_by"]        = GlobalVar._CurrentUserId;
           
            _ds_variant_categorie_groups.Tables["variant_categorie_groups"].Rows.Add(newGVarRow);
           

            // The link was appended to the end of the bound list, so the last grid row is the new
            // one.
            gridAttributeGroupsX.Rows[gridAttributeGroupsX.Rows.Count - 1].Activate();
            gridAttributeGroupsX.Rows[gridAttributeGroupsX.Rows.Count - 1].Selected = true;
            gridAttributeGroupsX.Refresh();

            // Rows.Add must run before this call because the index passed, Rows.Count - 1, has to
            // point at the row just added.
            int retVal = DbFunctionsAll.DoInsert(_ds_variant_categorie_groups.Tables["variant_categorie_groups"], _ds_variant_categorie_groups.Tables["variant_categorie_groups"].Rows.Count - 1, 1, true);

            buCategory_GroupToCatetory.Enabled = true;
            buCategory_GroupFromCatetory.Enabled = true;
        }

        private void buCategory_GroupFromCatetory_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Links the value selected in gridAttributeValuesAll to the group selected in
        /// gridAttributeGroupsX. Nothing happens unless both grids have an active row. Category and
        /// group ids come from the selected link row, not from the category grid.
        /// </summary>
        private void buCategory_ValueToGroup_Click(object sender, EventArgs e)
        {
            if (gridAttributeGroupsX.ActiveRow != null && gridAttributeValuesAll.ActiveRow != null)
            {
                variant_categorie_group_values _v = new variant_categorie_group_values();
                _v.Company     = GlobalVar.ActiveId;
                _v.type        = (int)_variant_Type;
                _v.categorie_id= int.Parse(gridAttributeGroupsX.ActiveRow.Cells["categorie_id"].Value.ToString());
                _v.group_id    = int.Parse(gridAttributeGroupsX.ActiveRow.Cells["group_id"].Value.ToString());
                _v.value_id    = long.Parse(gridAttributeValuesAll.ActiveRow.Cells["value_id"].Value.ToString());
                // The position continues the group's current value count. For example, two
                // assigned values give position 3. The value id is parsed as long, while the
                // category and group ids are parsed as int.
                _v.position    = gridAttributeValuesX.Rows.Count + 1;
                _v.m_date      = System.DateTime.Now;
                _v.m_by        = GlobalVar._CurrentUserId;
                _v.c_date      = System.DateTime.Now;
                _v.c_by        = GlobalVar._CurrentUserId;

                // As with groups, the link goes into both lists, the grid is rebound, and the
                // mirrored DataRow is added and then inserted by its last-row index.
                _list_variant_categorie_group_values.Add(_v);
                _list_variant_categorie_group_values_all.Add(_v);

                gridAttributeValuesX.DataSource = null;
                gridAttributeValuesX.SetDataBinding(_list_variant_categorie_group_values, "");

                DataRow newGVarRow = _ds_variant_categorie_group_values.Tables["variant_categorie_group_values"].NewRow();

                newGVarRow["Company"] = _v.Company;
                newGVarRow["type"] = _v.type;
                newGVarRow["categorie_id"] = _v.categorie_id;
                newGVarRow["group_id"] = _v.group_id;
                newGVarRow["value_id"] = _v.value_id;
                newGVarRow["position"] = _v.position;
                newGVarRow["m_date"] = System.DateTime.Now;
                newGVarRow["m_by"] = GlobalVar._CurrentUserId;
                newGVarRow["c_date"] = System.DateTime.Now;
                newGVarRow["c_by"] = GlobalVar._CurrentUserId;

                _ds_variant_categorie_group_values.Tables["variant_categorie_group_values"].Rows.Add(newGVarRow);

                gridAttributeValuesX.Rows[gridAttributeValuesX.Rows.Count - 1].Activate();
                gridAttributeValuesX.Rows[gridAttributeValuesX.Rows.Count - 1].Selected = true;
                gridAttributeValuesX.Refresh();

                int retVal = DbFunctionsAll.DoInsert(_ds_variant_categorie_group_values.Tables["variant_categorie_group_values"], _ds_variant_categorie_group_values.Tables["variant_categorie_group_values"].Rows.Count - 1, 1, true);

                buCategory_ValueToGroup.Enabled = true;
                buCategory_ValueFromGroup.Enabled = true;

            }

        }

        private void buCategory_ValueFromGroup_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Appends a variant_groups row with Company, type, an empty name and no variant type, then
        /// switches the form into group edit mode.
        /// </summary>
        private void buGroupAdd_Click(object sender, EventArgs e)
        {
            DataRow newVareRow = _ds_variant_groups.Tables["variant_groups"].NewRow();

            newVareRow["Company"] = GlobalVar.ActiveId;
            newVareRow["type"] = (int)_variant_Type;
            newVareRow["group_name"] = "";
            newVareRow["variant_type_id"] = DBNull.Value;
            _ds_variant_groups.Tables["variant_groups"].Rows.Add(newVareRow);

            this.gridAttributeGroups.Enabled = false;
            gridAttributeGroups.Rows[gridAttributeGroups.Rows.Count - 1].Activate();
            gridAttributeGroups.Rows[gridAttributeGroups.Rows.Count - 1].Selected = true;
            gridAttributeGroups.Refresh();

            // Group editing locks tabs 0 and 2 and the value-assignment box, leaves only the group
            // data editors enabled, and disables the exit tool until the edit ends.
            this.tcAttributes.Tabs[0].Enabled = false;
            this.tcAttributes.Tabs[2].Enabled = false;
            this.gbValuesToGroups.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbGroupData, "enable");

            buGroupAdd.Enabled = false;
            buGroupEdit.Enabled = false;
            buGroupSave.Enabled = true;
            buGroupCancel.Enabled = true;
            buGroupDelete.Enabled = false;

            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

            // The group number and both dates are read-only in edit mode.
            eAttribGroupNo.ReadOnly = true;
            eAttribGroupCDate.ReadOnly = true;
            eAttribGroupMDate.ReadOnly = true;

            eAttribGroupName.Focus();
            eAttribGroupName.Select(0, 0);

        }

        /// <summary>
        /// Uses the same group edit lock-down as Add but adds no row, so the group being edited is
        /// the one already current in the groups grid.
        /// </summary>
        private void buGroupEdit_Click(object sender, EventArgs e)
        {
            this.gridAttributeGroups.Enabled = false;
            this.tcAttributes.Tabs[0].Enabled = false;
            this.tcAttributes.Tabs[2].Enabled = false;
            this.gbValuesToGroups.Enabled = false;

            DbFunctionsAll.SetMemGroupEnable(gbGroupData, "enable");

            buGroupAdd.Enabled = false;
            buGroupEdit.Enabled = false;
            buGroupSave.Enabled = true;
            buGroupCancel.Enabled = true;
            buGroupDelete.Enabled = false;

            ultraToolbarsManager1.Tools["exitform"].SharedProps.Enabled = false;

            eAttribGroupNo.ReadOnly = true;
            eAttribGroupCDate.ReadOnly = true;
            eAttribGroupMDate.ReadOnly = true;

            eAttribGroupName.Focus();
            eAttribGroupName.Select(0, 0);
        }
    }
}
