/*
 * Maintains the variant categories, groups, values and their link rows for one variant type,
 * chosen by the constructor argument. On Load, get_data uses one db_conn to read every table for
 * that type, converts each into a typed list, and binds the grids and text editors. Categories,
 * groups and values go through a DataSet and BindingSource, so choosing a grid row moves the bound
 * editors to that row. The link grids start bound to new empty lists, while the full link lists
 * for the type are kept in separate fields. When the database has no types for the chosen variant
 * type, Shown warns the user and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using Landaro;
using Landaro.Startup;
using Landaro.Parameters;
using Landaro.Parameters.Interface;
using Landaro.Parameters.ParamTypes;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ToolLib;
using MenuToolLib;
using Globals;
using LicensLib;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.variants;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        /// <summary>
        /// Passed to MenuClass.CreateTab in the constructor, so it must exist once
        /// InitializeComponent has run.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _VareVarinterOpbygning_Toolbars_Dock_Area_Right;
        private UltraPanel variant_categories_form_Fill_Panel;
        private UltraTabControl tc_categories;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGroupBox gb_categorie_values;
        private System.Windows.Forms.CheckBox cbShowAllValues;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private UltraButton bu_category_group_value_remove;
        private UltraButton bu_category_group_value_add;
        private UltraGrid grid_categorie_group_values_x_all;
        private UltraGrid grid_categorie_group_values_x;
        private UltraGroupBox gb_categorie_groups;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private UltraGrid grid_groups_all;
        private UltraButton bu_category_group_from_catetory;
        private UltraButton bu_category_group_to_catetory;
        private UltraGroupBox gb_categories;
        private UltraTextEditor tb_categories_m_date;
        private UltraTextEditor tb_categories_c_date;
        private UltraTextEditor tb_categories_categorie_name;
        private UltraTextEditor tb_categories_id;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private UltraGrid grid_categories;
        private UltraGrid grid_categorie_groups_x;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox gb_groups_edit;
        private UltraGroupBox gb_groups_edit_values;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private UltraButton bu_group_value_remove;
        private UltraButton bu_group_value_add;
        private UltraGrid grid_groups_edit_values_x;
        private UltraGrid grid_groups_edit_values;
        private UltraGroupBox gb_groups_edit_data;
        private System.Windows.Forms.Label label1;
        private UltraCombo cb_group_edit_type;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private UltraGrid grid_groups_edit;
        private UltraGroupBox ultraGroupBox7;
        private UltraGroupBox gb_value_edit;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label14;
        private UltraCombo cb_value_edit_type;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label4;
        private UltraGrid grid_values_all;
        private UltraGroupBox gb_categories_data;
        private UltraCheckEditor rb_group_edit_show_all_values;
        private UltraTextEditor tb_group_edit_m_date;
        private UltraTextEditor tb_group_edit_c_date;
        private UltraTextEditor tb_group_edit_group_name;
        private UltraTextEditor tb_group_edit_id;
        private UltraTextEditor tb_value_edit_m_date;
        private UltraTextEditor tb_value_edit_c_date;
        private UltraTextEditor tb_value_edit_position;
        private UltraTextEditor tb_value_edit_variant_value;
        private UltraTextEditor tb_value_edit_id;
        private UltraGroupBox gb_value_edit_this_type;
        private System.Windows.Forms.Label label3;
        private UltraCombo cb_value_edit_type_this;
        private System.Windows.Forms.ContextMenuStrip context_menu_defalut;
        private System.Windows.Forms.ToolStripMenuItem set_default;
        private System.Windows.Forms.ToolStripMenuItem set_item_no;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem reset_item_no;

        /// <summary>
        /// Category chain: the table from the database is placed in _ds_categories and exposed
        /// through _bs_categories with DataMember "variant_categories". The grid and the category
        /// text editors share that BindingSource.
        /// </summary>
        DataTable _dt_categories = new DataTable();
        DataSet _ds_categories = new DataSet();
        BindingSource _bs_categories = new BindingSource();
        /// <summary>
        /// Typed copy of the category rows, converted from _dt_categories in get_data.
        /// </summary>
        List<variant_categories> _list_categories = new List<variant_categories>();

        /// <summary>
        /// One table instance is the DataSource of all three type combos, and _list_types is its
        /// converted list, which Shown checks for emptiness.
        /// </summary>
        DataTable _dt_types = new DataTable();
        List<variant_types> _list_types = new List<variant_types>();

        /// <summary>
        /// Group chain: _dt_groups_all feeds both the group edit grid (through _bs_groups) and, as
        /// the converted _list_groups_all, the grid_groups_all grid.
        /// </summary>
        DataTable _dt_groups_all = new DataTable();
        DataSet _ds_groups = new DataSet();
        BindingSource _bs_groups = new BindingSource();
        List<variant_groups> _list_groups_all = new List<variant_groups>();

        /// <summary>
        /// _dt_values_all holds every value of the variant type. _dt_values_all_this_type holds
        /// only the rows of one type id, and only that filtered table is placed in _ds_values_all
        /// and bound.
        /// </summary>
        DataTable _dt_values_all = new DataTable();
        DataTable _dt_values_all_this_type = new DataTable();
        List<variant_values> _list_values_all = new List<variant_values>();
        DataSet _ds_values_all = new DataSet();
        BindingSource _bs_values_all = new BindingSource();

        /// <summary>
        /// The _x_all list holds every category-group link row for the variant type. The _x list is
        /// the one the link grid is bound to, and it starts empty.
        /// </summary>
        DataTable _dt_categorie_groups_x_all = new DataTable();
        List<variant_categorie_groups> _list_categorie_groups_x_all = new List<variant_categorie_groups>();
        List<variant_categorie_groups> _list_categorie_groups_x = new List<variant_categorie_groups>();

        /// <summary>
        /// _list_group_values_all holds all group-value rows read from the database.
        /// _list_group_values_all_x is the empty list bound to grid_categorie_group_values_x_all.
        /// </summary>
        DataTable _dt_group_values_all = new DataTable();
        List<variant_group_values> _list_group_values_all = new List<variant_group_values>();
        List<variant_group_values> _list_group_values_all_x = new List<variant_group_values>();

        /// <summary>
        /// As above: the _x_all list holds all category-group-value rows for the type, and the _x
        /// list is the empty list bound to grid_categorie_group_values_x.
        /// </summary>
        DataTable _dt_categorie_group_values_x_all = new DataTable();
        List<variant_categorie_group_values> _list_categorie_group_values_x_all = new List<variant_categorie_group_values>();
        List<variant_categorie_group_values> _list_categorie_group_values_x = new List<variant_categorie_group_values>();

        /// <summary>
        /// Empty lists bound to the two value grids on the group edit page at the end of get_data.
        /// </summary>
        List<variant_values> _list_groups_edit_values_all = new List<variant_values>();
        List<variant_group_values> _list_groups_edit_values_all_x = new List<variant_group_values>();
        
        /// <summary>
        /// Replaced by the constructor argument. get_data casts it to int for every database query,
        /// and Shown uses it to pick the warning text.
        /// </summary>
        variant_type _variant_Type = variant_type.variant;
        /// <summary>
        /// Starts as categories, and Load also calls change_module with categories after loading.
        /// </summary>
        module_type _active_module = module_type.categories;

        private System.ComponentModel.IContainer components = null;


        public variant_categories_form(variant_type _variant_Type_parm)
        {
            // Creates the designer controls, so it has to run before ultraToolbarsManager1 is
            // handed to MenuClass.CreateTab.
            InitializeComponent();
            this.Text = "Variant kategoti opbygning";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            // Stored here, and read later in Load by get_data, which runs after construction.
            _variant_Type = _variant_Type_parm;
        }

        private void variant_categories_form_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see keys before the focused control does, which the
            // shortcut handler below depends on.
            this.KeyPreview = true;
            
            // Loads and binds everything before the module is switched. Shown then checks the
            // _list_types filled here.
            get_data();
            change_module(module_type.categories);

        }

        /// <summary>
        /// Shown fires after Load, so _list_types already reflects the database. With zero types, a
        /// variant or mps form shows a warning naming the menu where types are created and then
        /// closes. Any other variant_type value leaves the form open.
        /// </summary>
        private void variant_categories_form_Shown(object sender, EventArgs e)
        {
            //check if any types are defined.
            if (_list_types.Count() == 0)
            {
                if (_variant_Type == variant_type.variant)
                {
                    MessageBoxLandaroUtil.Show("Advarsel!", "Vare - Variant type(r) mangler!\n\nOpret mindst en type!\n- Skærmbillede lukkes ned igen\n\nVælg [Lager][Tilpasning][Variant typer (Vare)]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
                else if (_variant_Type == variant_type.mps)
                {
                    MessageBoxLandaroUtil.Show("Advarsel!", "MPS - Variant type(r) mangler!\n\nOpret mindst en type!\n- Skærmbillede lukkes ned igen\n\nVælg [Lager][Tilpasning][Variant typer (MPS)]", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.Close();
                }
            }
        }

        // keyboard shortcuts
        private void variant_categories_form_KeyDown(object sender, KeyEventArgs e)
        {
            // Packs the form name and the pressed keys into a request and passes it to the shared
            // shortcut handler.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(_shortcuts);
        }
        

        /// <summary>
        /// True when at least one row of _dt_values_all has that variant_type_id. Example: rows
        /// with ids 3, 3, 5 give true for 5 and false for 4. Field&lt;int&gt; throws if the column
        /// holds DBNull.
        /// </summary>
        private bool value_contains_any_of_this_type(int _this_filter_type_id)
        {
            bool _bool= false;
            _bool = _dt_values_all.AsEnumerable().Any(c => _this_filter_type_id == c.Field<int>("variant_type_id"));
            return _bool;
        }

        //get table with values only for the selected type
        private DataTable value_contains_of_this_type(int _this_filter_type_id)
        {
            // Returns the rows of _dt_values_all whose variant_type_id matches, as a standalone
            // table. When none match, it returns an empty table with the same columns.
            DataTable _dt = new DataTable();
            int _idx = -1;
            // FirstOrDefault yields null when nothing matches, and IndexOf then returns -1. This
            // guard is needed because CopyToDataTable throws on an empty sequence.
            _idx = _dt_values_all.Rows.IndexOf(_dt_values_all.AsEnumerable().Where(c => c.Field<int>("variant_type_id") == _this_filter_type_id).FirstOrDefault());
            if(_idx >= 0)
            {
                // Example: rows with type ids 2, 7, 2 and filter 2 give a new table holding the
                // two rows of type 2. Filter 9 falls to the Clone branch instead.
                _dt = _dt_values_all.AsEnumerable().Where(r => r.Field<int>("variant_type_id") == _this_filter_type_id).CopyToDataTable();
                // The name is set so the table matches the "variant_values" DataMember used by
                // _bs_values_all. AcceptChanges marks the copied rows as unchanged.
                _dt.TableName = "variant_values";
                _dt.AcceptChanges();
            }
            else
            {
                // Clone copies the schema but no rows, so column bindings such as id and
                // variant_value still resolve on an empty grid.
                _dt = _dt_values_all.Clone();
            }
           return _dt;
        }


        /// <summary>
        /// Reads and binds every section with one connection, which the using block disposes. Each
        /// section first resets its fields, detaches its grid and clears the group-box bindings,
        /// because DataBindings.Add throws if the same property is bound twice. Any exception skips
        /// the remaining sections, while the sections already done stay bound.
        /// </summary>
        private void get_data()
        {
           

            using (db_conn conn = new db_conn())
            {
                try
                {
                    //--------------------
                    //-- variant_types
                    //--------------------
                    _list_types = new List<variant_types>();
                    // The enum value is cast to int, and every query in this method is filtered by
                    // it.
                    _dt_types = db_variants_func.get_all_variant_types_by_type(conn.da, (int)_variant_Type);
                    _list_types = list_converter.make_variant_types_list_from_table(_dt_types);
                    // The DataSource is cleared before reassigning, so the combo rebinds to the
                    // newly loaded table.
                    cb_group_edit_type.DataSource = null;
                    cb_group_edit_type.DataSource = _dt_types;
                    cb_group_edit_type.ValueMember = "id";
                    cb_group_edit_type.DisplayMember = "type_name";

                    //--------------------
                    //-- types boxes 
                    //--------------------
                    cb_value_edit_type.DataSource = null;
                    // Same _dt_types instance as above, so all three type combos list the same
                    // rows.
                    cb_value_edit_type.DataSource = _dt_types;
                    cb_value_edit_type.ValueMember = "id";
                    cb_value_edit_type.DisplayMember = "type_name";

                    //--------------------
                    //-- types boxes 
                    //--------------------
                    cb_value_edit_type_this.DataSource = null;
                    cb_value_edit_type_this.DataSource = _dt_types;
                    cb_value_edit_type_this.ValueMember = "id";
                    cb_value_edit_type_this.DisplayMember = "type_name";

                    //-----------------------
                    //-- variant_categories
                    //-----------------------
                    _list_categories = new List<variant_categories>();
                    _dt_categories = new DataTable();
                    _ds_categories = new DataSet();
                    _bs_categories = new BindingSource();

                    grid_categories.DataSource = null;
                    // Clears old bindings in all four category group boxes before new ones are
                    // added below.
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_categories_data);
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_categories);
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_categorie_groups);
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_categorie_values);

                    _dt_categories = db_variants_func.get_all_variant_categories_by_type(conn.da, (int)_variant_Type);
                    _list_categories = list_converter.make_variant_categories_list_from_table(_dt_categories);

                    _ds_categories = new DataSet();
                    // The loaded table goes into a new DataSet. The DataMember on the next lines
                    // relies on that table being named "variant_categories".
                    _ds_categories.Tables.Add(_dt_categories);
                    _ds_categories.AcceptChanges();

                    _bs_categories.DataSource = _ds_categories;
                    _bs_categories.DataMember = "variant_categories";

                    // Grid and editors share _bs_categories, so selecting a grid row changes the
                    // editors' current row. ReadValue pushes the current row's value into each
                    // control at once.
                    grid_categories.SetDataBinding(_bs_categories, "");
                    tb_categories_id.DataBindings.Add("Text", _bs_categories, "id").ReadValue();
                    tb_categories_categorie_name.DataBindings.Add("Text", _bs_categories, "categorie_name").ReadValue();
                    tb_categories_c_date.DataBindings.Add("Text", _bs_categories, "c_date").ReadValue();
                    tb_categories_m_date.DataBindings.Add("Text", _bs_categories, "m_date").ReadValue();



                    //--------------------------
                    //-- variant_groups
                    //--------------------------
                    _list_groups_all = new List<variant_groups>();
                    _dt_groups_all = new DataTable();
                    _ds_groups = new DataSet();
                    _bs_groups = new BindingSource();

                    // The three group-edit grids are detached before their sources are rebuilt.
                    grid_groups_edit.DataSource = null;
                    grid_groups_edit_values.DataSource = null;
                    grid_groups_edit_values_x.DataSource = null;
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_groups_edit);
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_groups_edit_data);
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_groups_edit_values);

                    // The DataMember below relies on this table being named "variant_groups".
                    _dt_groups_all = db_variants_func.get_all_variant_groups_by_type(conn.da, (int)_variant_Type);

                    _ds_groups.Tables.Add(_dt_groups_all);
                    _ds_groups.AcceptChanges();

                    _bs_groups.DataSource = _ds_groups;
                    _bs_groups.DataMember = "variant_groups";

                    grid_groups_edit.SetDataBinding(_bs_groups, "");
                    tb_group_edit_id.DataBindings.Add("Text", _bs_groups, "id").ReadValue();
                    tb_group_edit_group_name.DataBindings.Add("Text", _bs_groups, "group_name").ReadValue();
                    tb_group_edit_c_date.DataBindings.Add("Text", _bs_groups, "c_date").ReadValue();
                    tb_group_edit_m_date.DataBindings.Add("Text", _bs_groups, "m_date").ReadValue();
                    // The combo binds its value property to variant_type_id, so it shows the type
                    // of the current group row.
                    cb_group_edit_type.DataBindings.Add("value", _bs_groups, "variant_type_id").ReadValue();

                    // A separate list converted from the same table, so grid_groups_all does not
                    // follow the _bs_groups position.
                    _list_groups_all = list_converter.make_variant_groups_list_from_table(_dt_groups_all);
                    grid_groups_all.DataSource = null;
                    grid_groups_all.SetDataBinding(_list_groups_all , "");
                    
                    
                    //--------------------------
                    //-- variant_values
                    //--------------------------
                    _list_values_all = new List<variant_values>();
                    _dt_values_all = new DataTable();
                    _ds_values_all = new DataSet();
                    _bs_values_all = new BindingSource();

                    grid_values_all.DataSource = null;
                    ToolLib.DbFunctionsAll.ClearBindingInControl(gb_value_edit);
                    // Holds all values of the variant type. Only the filtered subset is bound
                    // below.
                    _dt_values_all = db_variants_func.get_all_values_by_type(conn.da, (int)_variant_Type);
                    _dt_values_all_this_type = _dt_values_all.Clone();

                    _list_values_all = list_converter.make_variant_values_list_from_table(_dt_values_all);

                    // Uses the first type's id as the initial filter. Example: types with ids 4
                    // and 6 show the values of type 4. With no types it uses 0, which gives an
                    // empty clone, and Shown closes the form afterwards.
                    int _first_id = 0;
                    if (_list_types.Count() > 0)
                        _first_id = _list_types[0].id;
                    else
                        _first_id = 0;
                    _dt_values_all_this_type = value_contains_of_this_type(_first_id);


                    // Only the filtered table is placed in the DataSet, so grid_values_all and its
                    // editors show one type at a time.
                    _ds_values_all.Tables.Add(_dt_values_all_this_type);
                    _ds_values_all.AcceptChanges();

                    _bs_values_all.DataSource = _ds_values_all;
                    _bs_values_all.DataMember = "variant_values";
                    grid_values_all.SetDataBinding(_bs_values_all, "");

                    tb_value_edit_id.DataBindings.Add("Text", _bs_values_all, "id").ReadValue();
                    tb_value_edit_variant_value.DataBindings.Add("Text", _bs_values_all, "variant_value").ReadValue();
                    tb_value_edit_c_date.DataBindings.Add("Text", _bs_values_all, "c_date").ReadValue();
                    tb_value_edit_m_date.DataBindings.Add("Text", _bs_values_all, "m_date").ReadValue();
                    // Binds the type combo on the value page to the current value row's
                    // variant_type_id.
                    cb_value_edit_type.DataBindings.Add("value", _bs_values_all, "variant_type_id").ReadValue();

                    //------------------------
                    //-- variant_categorie_groups_x
                    //------------------------
                    _list_categorie_groups_x_all = new List<variant_categorie_groups>();
                    // Every category-group link row for the variant type is loaded and kept in the
                    // _x_all list.
                    _dt_categorie_groups_x_all = db_variants_func.get_all_variant_categorie_groups_by_type(conn.da, (int)_variant_Type);
                    _list_categorie_groups_x_all = list_converter.make_variant_categorie_groups_list_from_table(_dt_categorie_groups_x_all);

                    _list_categorie_groups_x = new List<variant_categorie_groups>();



                    // The grid is bound to this list instance, so assigning a new list to the
                    // field later does not change the grid unless it is rebound.
                    _list_categorie_groups_x = new List<variant_categorie_groups>();
                    grid_categorie_groups_x.DataSource = null;
                    grid_categorie_groups_x.SetDataBinding(_list_categorie_groups_x, "");



                    //------------------------
                    //-- variant_group_values
                    //------------------------



                    _list_group_values_all = new List<variant_group_values>();
                    // All group-value rows for the type are kept in _list_group_values_all. The
                    // grid below gets an empty list instead.
                    _dt_group_values_all = db_variants_func.get_all_variant_group_values(conn.da, (int)_variant_Type);
                    _list_group_values_all = list_converter.make_variant_group_values_list_from_table(_dt_group_values_all);

                    _list_group_values_all_x = new List<variant_group_values>();
              

                    _list_group_values_all_x = new List<variant_group_values>();
                    grid_categorie_group_values_x_all.DataSource = null;
                    // grid_categorie_group_values_x_all starts empty, bound to the newly created
                    // _list_group_values_all_x.
                    grid_categorie_group_values_x_all.SetDataBinding(_list_group_values_all_x, "");

                    //------------------------
                    //-- variant_categorie_group_values_x
                    //------------------------
                    _list_categorie_group_values_x_all = new List<variant_categorie_group_values>();
                    _list_categorie_group_values_x = new List<variant_categorie_group_values>();

                    // The full category-group-value link set for the type is kept in the _x_all
                    // list.
                    _dt_categorie_group_values_x_all = db_variants_func.get_all_variant_categorie_group_values_by_type(conn.da, (int)_variant_Type);
                    _list_categorie_group_values_x_all = list_converter.make_variant_categorie_group_values_from_table(_dt_categorie_group_values_x_all);

                    _list_categorie_group_values_x = new List<variant_categorie_group_values>();
                    grid_categorie_group_values_x.DataSource = null;
                    // The category-group-value grid starts empty, bound to the new
                    // _list_categorie_group_values_x.
                    grid_categorie_group_values_x.SetDataBinding(_list_categorie_group_values_x, "");


                    //------------------------
                    //-- variant_groups_values
                    //------------------------
                    grid_groups_edit_values.DataSource = null;
                    grid_groups_edit_values_x.DataSource = null;
                    _list_groups_edit_values_all = new List<variant_values>();
                    grid_groups_edit_values.SetDataBinding(_list_groups_edit_values_all, "");
                    _list_groups_edit_values_all_x = new List<variant_group_values>();
                    grid_groups_edit_values_x.SetDataBinding(_list_groups_edit_values_all_x, "");
                }
                catch (Exception ex)
                {
                    // Shows the exception text after a Danish "Fejl" prefix. The using block still
                    // disposes the connection.
                    MessageBoxLandaroUtil.Show("Error!", "Fejl: " + ex.Message);
                }
            }

        }
    }
}
