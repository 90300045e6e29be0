/*
 * Loads the variant setup for one variant type and shows it in linked grids and detail fields,
 * with categories, groups and values, plus the links from categories to groups, from groups to
 * values and from category groups to values. Load reads seven tables over one connection. Six are
 * wrapped in their own DataSet and BindingSource, some are also turned into typed lists, and the
 * types table feeds two combos directly. Grids on the three main tables bind to BindingSources
 * that the detail text boxes share, so the active grid row drives what those boxes show; the link
 * grids bind to lists. The layout handlers hide every column and then show a chosen few. The row
 * handler fills a computed group name from the groups list that Load builds.
 */
using GlobalFormLib;
using Infragistics.Documents.Excel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Infragistics.Win;
using Infragistics.Documents.Excel;
using Landaro.DAL;
using static Landaro.Utilities.Enities.variants;

namespace Landaro.Vare
{
    public partial class VareVarinterOpbygning : Form
    {
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel VareVarinterOpbygning_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcAttributes;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox5;
        private Infragistics.Win.Misc.UltraButton buGroupCancel;
        private Infragistics.Win.Misc.UltraGroupBox gbValuesToGroups;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraButton buDeleteValueToThisGroup;
        private Infragistics.Win.Misc.UltraButton buAddValueToThisGroup;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridValueToGroupsTypeThis;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridValueToGroupsType;
        private Infragistics.Win.Misc.UltraGroupBox gbGroupData;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbAttribGroupType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox eAttribGroupMDate;
        private System.Windows.Forms.TextBox eAttribGroupNo;
        private System.Windows.Forms.TextBox eAttribGroupCDate;
        private System.Windows.Forms.TextBox eAttribGroupName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.Misc.UltraButton buGroupDelete;
        private Infragistics.Win.Misc.UltraButton buGroupSave;
        private Infragistics.Win.Misc.UltraButton buGroupEdit;
        private Infragistics.Win.Misc.UltraButton buGroupAdd;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeGroups;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraGroupBox gbAttributes;
        private System.Windows.Forms.CheckBox cbShowAllValues;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.Misc.UltraButton buCategory_ValueFromGroup;
        private Infragistics.Win.Misc.UltraButton buCategory_ValueToGroup;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeValuesAll;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeValuesX;
        private Infragistics.Win.Misc.UltraGroupBox gbGroups;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeGroupsAll;
        private Infragistics.Win.Misc.UltraButton buCategory_GroupFromCatetory;
        private Infragistics.Win.Misc.UltraButton buCategory_GroupToCatetory;
        private Infragistics.Win.Misc.UltraGroupBox gbKategorier;
        private Infragistics.Win.Misc.UltraButton buCategoriCancel;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.Misc.UltraButton buCategoriDelete;
        private Infragistics.Win.Misc.UltraButton buCategoriSave;
        private Infragistics.Win.Misc.UltraButton buCategoriEdit;
        private Infragistics.Win.Misc.UltraButton buCategoriAdd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeCategory;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox7;
        private Infragistics.Win.Misc.UltraButton buCancelValueThis;
        private Infragistics.Win.Misc.UltraGroupBox gbValueData;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbAttribValuePosition;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbAttribValueCDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbAttribValueType;
        private System.Windows.Forms.TextBox tbAttribValueMDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tbAttribValueValue;
        private System.Windows.Forms.TextBox tbAttribValueNo;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraButton buDeleteValueThis;
        private Infragistics.Win.Misc.UltraButton buSaveValueThis;
        private Infragistics.Win.Misc.UltraButton buEditValueThis;
        private Infragistics.Win.Misc.UltraButton buAddValueThis;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeValues;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAttribCatMDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAttribCatCDate;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAttribCatName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAttributCatNo;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAttributeGroupsX;

        /// <summary>
        /// Category data: the table returned by the DAL, the DataSet that holds it, and the
        /// BindingSource that both the category grid and the category detail editors bind to.
        /// </summary>
        DataSet _ds_variant_categories = new DataSet();
        DataTable _dt_variant_categories = new DataTable();
        BindingSource _bs_variant_categories = new BindingSource();

        DataSet _ds_variant_groups = new DataSet();
        DataTable _dt_variant_groups = new DataTable();
        BindingSource _bs_variant_groups = new BindingSource();
        /// <summary>
        /// Typed list built from the groups table in Load; it feeds gridAttributeGroupsAll and is
        /// the lookup source for group names in gridAttributeGroupsX_InitializeRow.
        /// </summary>
        List<variant_groups> _list_variant_groups = new List<variant_groups>();

        /// <summary>
        /// Variant types have no DataSet or BindingSource wiring in Load; the table is handed
        /// straight to both type combos.
        /// </summary>
        DataTable _dt_variant_types = new DataTable();
        BindingSource _bs_variant_types = new BindingSource();
        List<variant_types> _list_variant_types = new List<variant_types>();

        DataSet _ds_variant_values = new DataSet();
        DataTable _dt_variant_values = new DataTable();
        BindingSource _bs_variant_values = new BindingSource();
        List<variant_values> _list_variant_values = new List<variant_values>();
        /// <summary>
        /// Filled from the values table in Load and bound to gridValueToGroupsType.
        /// </summary>
        List<variant_values> _list_variant_values_all = new List<variant_values>();

        DataSet _ds_variant_categorie_groups = new DataSet();
        DataTable _dt_variant_categorie_groups = new DataTable();
        BindingSource _bs_variant_categorie_groups = new BindingSource();
        List<variant_categorie_groups> _list_variant_categorie_groups = new List<variant_categorie_groups>();
        /// <summary>
        /// Filled from the category-group link table in Load; the grid gridAttributeGroupsX is
        /// bound to _list_variant_categorie_groups instead.
        /// </summary>
        List<variant_categorie_groups> _list_variant_categorie_groups_all = new List<variant_categorie_groups>();

        DataSet _ds_variant_group_values = new DataSet();
        DataTable _dt_variant_group_values = new DataTable();
        BindingSource _bs_variant_group_values = new BindingSource();
        List<variant_group_values> _list_variant_group_values = new List<variant_group_values>();
        /// <summary>
        /// Load binds gridAttributeValuesAll to this list and gridValueToGroupsTypeThis to
        /// _list_variant_group_values without filling either; the grids hold these list instances,
        /// so assigning a new list to the field would not reach the grid.
        /// </summary>
        List<variant_group_values> _list_variant_group_values_x = new List<variant_group_values>();
        List<variant_group_values> _list_variant_group_values_all = new List<variant_group_values>();

        DataSet _ds_variant_categorie_group_values = new DataSet();
        DataTable _dt_variant_categorie_group_values = new DataTable();
        BindingSource _bs_variant_categorie_group_values = new BindingSource();
        List<variant_categorie_group_values> _list_variant_categorie_group_values = new List<variant_categorie_group_values>();
        /// <summary>
        /// The _all list is filled from the link table in Load, while gridAttributeValuesX is bound
        /// to _list_variant_categorie_group_values.
        /// </summary>
        List<variant_categorie_group_values> _list_variant_categorie_group_values_all = new List<variant_categorie_group_values>();

        /// <summary>
        /// Variant type this form works on; set by the constructor and cast to int for every DAL
        /// query in Load, so all loaded rows are scoped to this single type.
        /// </summary>
        variant_type _variant_Type = new variant_type();

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Stores the variant type but reads no data; loading waits for the Load event, by which
        /// time the controls from InitializeComponent exist.
        /// </summary>
        public VareVarinterOpbygning(variant_type _variant_Type_parm)
        {
            InitializeComponent();
            this.Text = "Variant opbygning";
            // Must follow InitializeComponent, because ultraToolbarsManager1 is created there; the
            // form's Name is passed along with the manager.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            _variant_Type = _variant_Type_parm;
        }

        /// <summary>
        /// Reads all data, binds grids, combos and detail fields, then selects the first category.
        /// The order matters: BindingSources get their DataSource before anything binds to them,
        /// and BindingAttributes runs once, after the grids are bound.
        /// </summary>
        private void VareVarinterOpbygning_Load(object sender, EventArgs e)
        {
            // With KeyPreview on, the form's KeyDown handler receives keys before the focused
            // control, so the general shortcuts work whichever grid or box has focus.
            this.KeyPreview = true;
            this.ResizeRedraw = true;

            // One connection serves all seven reads and is disposed at the end of the block; the
            // returned DataTables are used afterwards without it.
            using (Landaro.DAL.db_conn _dbConn = new db_conn())
            {
                // Each query gets the same integer type id, e.g. a type whose enum value is 2
                // loads only the rows for type 2 in every table.
                _dt_variant_categories = Landaro.DAL.db_variants_func.get_all_variant_categories(_dbConn.da, (int)_variant_Type);
                _dt_variant_groups = Landaro.DAL.db_variants_func.get_all_variant_groups(_dbConn.da, (int)_variant_Type);
                _dt_variant_types = Landaro.DAL.db_variants_func.get_all_variant_types(_dbConn.da, (int)_variant_Type);
                _dt_variant_values = Landaro.DAL.db_variants_func.get_all_variant_values(_dbConn.da, (int)_variant_Type);
                _dt_variant_categorie_groups = Landaro.DAL.db_variants_func.get_all_variant_categorie_groups(_dbConn.da, (int)_variant_Type);
                _dt_variant_group_values = Landaro.DAL.db_variants_func.get_all_variant_group_values(_dbConn.da, (int)_variant_Type);
                _dt_variant_categorie_group_values = Landaro.DAL.db_variants_func.get_all_variant_categorie_group_values(_dbConn.da, (int)_variant_Type);
            }

            // A DataTable can belong to only one DataSet at a time (Tables.Add throws otherwise),
            // so each table gets a fresh DataSet of its own. AcceptChanges marks the loaded rows
            // as Unchanged, so any later edits show up as changes against this loaded state.
            _ds_variant_categories = new DataSet();
            _ds_variant_categories.Tables.Add(_dt_variant_categories);
            _ds_variant_categories.AcceptChanges();

            this._bs_variant_categories.DataSource = _ds_variant_categories;
            // DataMember must match the TableName of the table the DAL returned; if the name
            // differs, the binding cannot find the list.
            this._bs_variant_categories.DataMember = "variant_categories";

            _ds_variant_groups = new DataSet();
            _ds_variant_groups.Tables.Add(_dt_variant_groups);
            _ds_variant_groups.AcceptChanges();

            this._bs_variant_groups.DataSource = _ds_variant_groups;
            this._bs_variant_groups.DataMember = "variant_groups";

            // Built after the groups DataSet is set up; the grid of all groups and the name lookup
            // in gridAttributeGroupsX_InitializeRow both read this list.
            _list_variant_groups = Landaro.Utilities.list_converter.make_variant_groups_list_from_table(_dt_variant_groups);

            _ds_variant_values = new DataSet();
            _ds_variant_values.Tables.Add(_dt_variant_values);
            _ds_variant_values.AcceptChanges();

            this._bs_variant_values.DataSource = _ds_variant_values;
            this._bs_variant_values.DataMember = "variant_values";

            _list_variant_values_all = Landaro.Utilities.list_converter.make_variant_values_list_from_table(_dt_variant_values);

            _ds_variant_categorie_groups = new DataSet();
            _ds_variant_categorie_groups.Tables.Add(_dt_variant_categorie_groups);
            _ds_variant_categorie_groups.AcceptChanges();

            // A new BindingSource replaces the field's initial instance; this happens before any
            // grid or control binds to it, so every binding refers to this instance.
            this._bs_variant_categorie_groups = new System.Windows.Forms.BindingSource();
            this._bs_variant_categorie_groups.DataSource = _ds_variant_categorie_groups;
            this._bs_variant_categorie_groups.DataMember = "variant_categorie_groups";

            _list_variant_categorie_groups_all = Landaro.Utilities.list_converter.make_variant_categorie_groups_list_from_table(_dt_variant_categorie_groups);

            _ds_variant_group_values = new DataSet();
            _ds_variant_group_values.Tables.Add(_dt_variant_group_values);
            _ds_variant_group_values.AcceptChanges();

            this._bs_variant_group_values = new System.Windows.Forms.BindingSource();
            this._bs_variant_group_values.DataSource = _ds_variant_group_values;
            this._bs_variant_group_values.DataMember = "variant_group_values";

            _list_variant_group_values_all = Landaro.Utilities.list_converter.make_variant_group_values_list_from_table(_dt_variant_group_values);

            _ds_variant_categorie_group_values = new DataSet();
            _ds_variant_categorie_group_values.Tables.Add(_dt_variant_categorie_group_values);
            _ds_variant_categorie_group_values.AcceptChanges();

            this._bs_variant_categorie_group_values = new System.Windows.Forms.BindingSource();
            this._bs_variant_categorie_group_values.DataSource = _ds_variant_categorie_group_values;
            this._bs_variant_categorie_group_values.DataMember = "variant_categorie_group_values";

            _list_variant_categorie_group_values_all = Landaro.Utilities.list_converter.make_variant_categorie_group_values_from_table(_dt_variant_categorie_group_values);

            // Both type combos share one table. ValueMember "id" lines up with the variant_type_id
            // columns bound to the combos' Value in BindingAttributes, so each combo shows the
            // type_name of the stored id.
            this.cbAttribGroupType.DataSource = _dt_variant_types;
            this.cbAttribGroupType.ValueMember = "id";
            this.cbAttribGroupType.DisplayMember = "type_name";

            this.cbAttribValueType.DataSource = _dt_variant_types;
            this.cbAttribValueType.ValueMember = "id";
            this.cbAttribValueType.DisplayMember = "type_name";

            // An empty data member binds each grid to its BindingSource as a whole. The grid then
            // shares the source's current position with the text boxes that BindingAttributes
            // binds to the same source.
            this.gridAttributeCategory.SetDataBinding(_bs_variant_categories, "");
            this.gridAttributeGroups.SetDataBinding(_bs_variant_groups, "");
            this.gridAttributeValues.SetDataBinding(_bs_variant_values, "");

            // These grids bind to plain lists rather than BindingSources, so no detail fields
            // follow their row position.
            this.gridAttributeGroupsAll.SetDataBinding(_list_variant_groups, "");
            this.gridAttributeGroupsX.SetDataBinding(_list_variant_categorie_groups, "");

            this.gridValueToGroupsType.SetDataBinding(_list_variant_values_all, "");
            this.gridAttributeValuesAll.SetDataBinding(_list_variant_group_values_x, "");
            this.gridValueToGroupsTypeThis.SetDataBinding(_list_variant_group_values, "");
            this.gridAttributeValuesX.SetDataBinding(_list_variant_categorie_group_values, "");

            // Selection and the active row are cleared first; with at least one category, row 0
            // becomes both active and selected, and with an empty table the grid is left with no
            // active row.
            this.gridAttributeCategory.Selected.Rows.Clear();
            this.gridAttributeCategory.ActiveRow = null;
            if (this.gridAttributeCategory.Rows.Count > 0)
            {
                this.gridAttributeCategory.Rows[0].Activate();
                this.gridAttributeCategory.Rows[0].Selected = true;
            }

            // General
            BindingAttributes();

            // Focus goes to the category grid, so keyboard navigation starts on the row just
            // activated.
            this.gridAttributeCategory.Focus();
        }

        /// <summary>
        /// Wraps the form's Name and the key event into a shortcuts object and passes it to the
        /// general shortcut handler; KeyPreview set in Load makes this fire for keys pressed in any
        /// child control.
        /// </summary>
        private void VareVarinterOpbygning_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            shortcuts _key = new shortcuts();
            _key.name = this.Name;
            _key.keys_pressed = e;
            shortcuts.run_general_shortcuts(_key);
        }

        /// <summary>
        /// Binds the detail editors of each tab section to the current row of the matching
        /// BindingSource, and ReadValue pulls in the current values at once. WinForms rejects a
        /// second binding of the same property on a control, so this must run only once, which is
        /// why Load calls it a single time.
        /// </summary>
        private void BindingAttributes()
        {
            //Atributter fanen
            this.tbAttributCatNo.DataBindings.Add("Text", this._bs_variant_categories, "id").ReadValue();
            // The category editors bind "Text" to id, categorie_name, c_date and m_date of
            // _bs_variant_categories, so moving in gridAttributeCategory refreshes all four.
            this.tbAttribCatName.DataBindings.Add("Text", this._bs_variant_categories, "categorie_name").ReadValue();
            this.eAttribCatCDate.DataBindings.Add("Text", this._bs_variant_categories, "c_date").ReadValue();
            this.eAttribCatMDate.DataBindings.Add("Text", this._bs_variant_categories, "m_date").ReadValue();

            this.eAttribGroupNo.DataBindings.Add("Text", this._bs_variant_groups, "id").ReadValue();
            this.eAttribGroupName.DataBindings.Add("Text", this._bs_variant_groups, "group_name").ReadValue();
            // The combo binds "Value" rather than "Text", so the stored variant_type_id is matched
            // against the combo's ValueMember "id" and shown by type_name.
            this.cbAttribGroupType.DataBindings.Add("Value", this._bs_variant_groups, "variant_type_id").ReadValue();            
            this.eAttribGroupCDate.DataBindings.Add("Text", this._bs_variant_groups, "c_date").ReadValue();
            this.eAttribGroupMDate.DataBindings.Add("Text", this._bs_variant_groups, "m_date").ReadValue();

            this.tbAttribValueNo.DataBindings.Add("Text", this._bs_variant_values, "id").ReadValue();
            // Same id-to-name pairing as the group type combo, this time against the
            // variant_type_id of the current value row.
            this.cbAttribValueType.DataBindings.Add("Value", this._bs_variant_values, "variant_type_id").ReadValue();
            this.tbAttribValueValue.DataBindings.Add("Text", this._bs_variant_values, "variant_value").ReadValue();
            this.tbAttribValuePosition.DataBindings.Add("Text", this._bs_variant_values, "position").ReadValue();            
            this.tbAttribValueCDate.DataBindings.Add("Text", this._bs_variant_values, "c_date").ReadValue();
            this.tbAttribValueMDate.DataBindings.Add("Text", this._bs_variant_values, "m_date").ReadValue();
        }

        /// <summary>
        /// Shows only id and categorie_name in that order: col_pos goes to 1 for id and 2 for
        /// categorie_name, and each number becomes the column's VisiblePosition.
        /// </summary>
        private void gridAttributeCategory_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col_pos = 0;

            this.gridAttributeCategory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAttributeCategory.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            Infragistics.Win.UltraWinGrid.UltraGridBand _Band = e.Layout.Bands[0];

            // Every column is hidden first and handed to GridFilter.@default, so a column the
            // table gains later stays hidden until it is named below.
            for (int i = 0; i <= _Band.Columns.Count - 1; i++)
            {
                _Band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = _Band.Columns[i];
            }
            col_pos += 1;
            _Band.Columns["id"].Header.Caption = "Id";
            _Band.Columns["id"].Width = 50;
            _Band.Columns["id"].Header.VisiblePosition = col_pos;
            _Band.Columns["id"].Hidden = false;
            // Ids are right aligned like numbers, and the name column below is left aligned.
            _Band.Columns["id"].CellAppearance.TextHAlign = HAlign.Right;

            col_pos += 1;
            _Band.Columns["categorie_name"].Header.Caption = "Kategorinavn";
            _Band.Columns["categorie_name"].Width = 125;
            _Band.Columns["categorie_name"].Header.VisiblePosition = col_pos;
            _Band.Columns["categorie_name"].Hidden = false;
            _Band.Columns["categorie_name"].CellAppearance.TextHAlign = HAlign.Left;

            // Single row selection, with a click on any cell selecting the whole row, so one
            // category is current at a time.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Same hide-all-then-show scheme as the category grid, leaving only group_name visible at
        /// position 1.
        /// </summary>
        private void gridAttributeGroupsAll_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col_pos = 0;

            this.gridAttributeGroupsAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAttributeGroupsAll.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            Infragistics.Win.UltraWinGrid.UltraGridBand _Band = e.Layout.Bands[0];

            for (int i = 0; i <= _Band.Columns.Count - 1; i++)
            {
                _Band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = _Band.Columns[i];
            }
            col_pos += 1;
            _Band.Columns["group_name"].Header.Caption = "Gruppenavn";
            _Band.Columns["group_name"].Width = 125;
            _Band.Columns["group_name"].Header.VisiblePosition = col_pos;
            _Band.Columns["group_name"].Hidden = false;
            _Band.Columns["group_name"].CellAppearance.TextHAlign = HAlign.Left;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Shows position at 1, then a value column at 2. Which value column appears depends on
        /// cbShowAllValues at the moment the layout is initialized: the bound variant_value when
        /// checked, otherwise an added unbound column ValueNameX.
        /// </summary>
        private void gridAttributeValuesAll_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col_pos = 0;

            this.gridAttributeValuesAll.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAttributeValuesAll.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            Infragistics.Win.UltraWinGrid.UltraGridBand _Band = e.Layout.Bands[0];

            for (int i = 0; i <= _Band.Columns.Count - 1; i++)
            {
                _Band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = _Band.Columns[i];
            }
            col_pos += 1;
            _Band.Columns["position"].Header.Caption = "Pos.";
            _Band.Columns["position"].Width = 60;
            _Band.Columns["position"].Header.VisiblePosition = col_pos;
            _Band.Columns["position"].Hidden = false;
            _Band.Columns["position"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            // Only this checkbox state is read here; the branch taken decides the grid's second
            // visible column for this layout pass.
            if(cbShowAllValues.Checked)
            {
                col_pos += 1;
                _Band.Columns["variant_value"].Header.Caption = "Variantværdi";
                _Band.Columns["variant_value"].Width = 150;
                _Band.Columns["variant_value"].Header.VisiblePosition = col_pos;
                _Band.Columns["variant_value"].Hidden = false;
                _Band.Columns["variant_value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            }
            else
            {
                col_pos += 1;
                // ValueNameX is an unbound string column with Disabled activation, so users can
                // neither enter nor edit it; this method sets no cell values for it.
                _Band.Columns.Add("ValueNameX");
                _Band.Columns["ValueNameX"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
                _Band.Columns["ValueNameX"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
                _Band.Columns["ValueNameX"].DataType = Type.GetType("System.String");
                _Band.Columns["ValueNameX"].Hidden = false;
                _Band.Columns["ValueNameX"].Header.VisiblePosition = col_pos;
                _Band.Columns["ValueNameX"].Header.Caption = "Variantværdi";
                _Band.Columns["ValueNameX"].Width = 150;
                _Band.Columns["ValueNameX"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
                _Band.Columns["ValueNameX"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            }


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Shows position at 1 and the unbound GroupNameX at 2. The link rows carry only group_id,
        /// and gridAttributeGroupsX_InitializeRow fills in the readable name.
        /// </summary>
        private void gridAttributeGroupsX_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            int col_pos = 0;

            this.gridAttributeGroupsX.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridAttributeGroupsX.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.UseAlphaLevel;

            Infragistics.Win.UltraWinGrid.UltraGridBand _Band = e.Layout.Bands[0];

            for (int i = 0; i <= _Band.Columns.Count - 1; i++)
            {
                _Band.Columns[i].Hidden = true;
                Landaro.Utilities.GridFilter.@default = _Band.Columns[i];
            }
            col_pos += 1;
            _Band.Columns["position"].Header.Caption = "Pos.";
            _Band.Columns["position"].Width = 60;
            _Band.Columns["position"].Header.VisiblePosition = col_pos;
            _Band.Columns["position"].Hidden = false;
            _Band.Columns["position"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;

            col_pos += 1;
            // This unbound column exists only in the layout, and
            // gridAttributeGroupsX_InitializeRow writes its value for each row.
            _Band.Columns.Add("GroupNameX");
            _Band.Columns["GroupNameX"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Default;
            _Band.Columns["GroupNameX"].CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
            _Band.Columns["GroupNameX"].DataType = Type.GetType("System.String");
            _Band.Columns["GroupNameX"].Hidden = false;
            _Band.Columns["GroupNameX"].Header.VisiblePosition = col_pos;
            _Band.Columns["GroupNameX"].Header.Caption = "Gruppenavn";
            _Band.Columns["GroupNameX"].Width = 150;
            _Band.Columns["GroupNameX"].CellAppearance.TextHAlign = HAlign.Left;
            // Disabled activation keeps the computed name read only, so nothing typed into it
            // could clash with the value set per row.
            _Band.Columns["GroupNameX"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;


            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
        }

        /// <summary>
        /// Runs for each row of gridAttributeGroupsX and turns the row's group_id into GroupNameX.
        /// For example, group_id 7 shows the group_name of the first entry in _list_variant_groups
        /// with id 7, while a null, non-numeric, zero or negative id shows an empty string.
        /// </summary>
        private void gridAttributeGroupsX_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
           // TryParse leaves _group_id at 0 when the text is not an integer, and a null cell skips
           // the parse altogether; either way the id stays 0 and the name stays empty.
           int _group_id = 0; if (e.Row.Cells["group_id"].Value != null) int.TryParse(e.Row.Cells["group_id"].Value.ToString(), out _group_id);
            string _group_name = "";

            // Lookup happens only for positive ids, so 0 from a missing or unparsable cell never
            // reaches the list search.
            if (_group_id > 0)
            {
                // Searches the groups list built in Load, so the name comes from the groups loaded
                // for this variant type.
                _group_name = _list_variant_groups.Where(x => x.id.Equals(_group_id)).FirstOrDefault().group_name;
            }

            e.Row.Cells["GroupNameX"].Value = _group_name;
        }

    }
}
