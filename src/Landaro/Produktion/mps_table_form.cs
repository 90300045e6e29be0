/*
 * Lists production plan (MPS) heads in a grid and shows one selected head with its component lines
 * and serial numbers. The constructor chooses between the permanent tables and the working "_tmp"
 * tables, and that choice drives every DAL call and binding name that follows. Load opens one
 * database connection and uses it for the settings load, get_data and then get_data_list. get_data
 * fills the lookup combos and closes the wait form that Load created. get_date_one loads a single
 * head and its lines into fresh DataSets behind BindingSources and calls binding_head_table to
 * rebind the detail controls to that head.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Data.Linq;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.BusinessLogic;
using Landaro.Parameters;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics;
using SplashScreen;
using MenuToolLib;
using Landaro.Functions;
using System.Collections.Generic;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using GlobalCacheAll;
using mps_table = Landaro.Utilities.Enities.mps_class.mps_table;
using mps_line = Landaro.Utilities.Enities.mps_class.mps_line;
using VareSamle = Landaro.Utilities.Enities.mps_class.VareSamle;
using MenuClass = MenuToolLib.MenuClass;

namespace Landaro.Produktion
{
    public partial class mps_table_form : Form
    {
        #region controls
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel mps_table_form_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_mps_table_list;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridLines;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraGroupBox gb_mps_detail;
        private Infragistics.Win.Misc.UltraGroupBox gb_mps_info;
        private System.Windows.Forms.Label l_department;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_dim;
        private System.Windows.Forms.Label l_dim;
        private System.Windows.Forms.Label l_location;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_mps_status;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_batch_number;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_item_no;
        private System.Windows.Forms.Label l_batch_number;
        private System.Windows.Forms.Label label33;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_mps_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_mps_item_name;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.Misc.UltraSplitter splitter_line;
        private System.Windows.Forms.Panel pLinjer;
        private System.Windows.Forms.Label l_LinjeTotal_quantity_done;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotal_quantity_done;
        private System.Windows.Forms.Label l_LinjeTotal_quantity_finish;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotal_quantity_finish;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_quantity_done_total;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_quantity_finish_total;
        private System.Windows.Forms.Label lTotal_quantity_finish;
        private System.Windows.Forms.Label lTotal_quantity_done;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_mps_desc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label l_mps_plan_start_data;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cb_mps_plan_start_data;
        private System.Windows.Forms.Label l_ordre_nr;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cb_mps_date;
        private System.Windows.Forms.Label l_mps_date;
        private System.Windows.Forms.Label l_quantity;
        internal Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_quantity;
        private System.Windows.Forms.Label l_cost_price;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_cost_price;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_department;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_location;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        internal Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_quantity_done;
        private System.Windows.Forms.Label label4;
        internal Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_quantity_finish;
        private Infragistics.Win.Misc.UltraButton bu_quantity_edit;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gb_not_showen;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_item_type;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_inven_locations;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDim;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cb_created_date;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label l_created_by;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_created_by;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cb_changed_date;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_changed_by;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_created_from;
        private System.Windows.Forms.Label label10;
        internal Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_ordre_nr;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private System.Windows.Forms.Label l_cost_price_total;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_cost_price_total;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_serie_numbers;
        private System.Windows.Forms.ContextMenuStrip context_menu_lines;
        private System.Windows.Forms.ToolStripMenuItem insert_line_at_bottom;
        private System.ComponentModel.IContainer components = null;
        #endregion controls

        #region init

        /// <summary>
        /// Created in mps_table_form_Load and closed and disposed at the end of get_data, so
        /// get_data can only run after Load has shown a new wait form.
        /// </summary>
        SplashScreen.CWaitFormSmall _runWaitForm;
        /// <summary>
        /// When _is_archive_parm is true the form reads the permanent mps_table/mps_line tables;
        /// when false it reads the mps_table_tmp/mps_line_tmp working tables. In archive mode the
        /// toolbar also keeps add, delline and the posting tools disabled.
        /// </summary>
        public mps_table_form(bool _is_archive_parm)
        {
            InitializeComponent();

            // Copies the application path into the menu library's singleton cache before CreateTab
            // builds this form's toolbar tab from it.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // GlobalCache is a process-wide singleton, so forcing the language prefix here also
            // changes it for every other user of that cache.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // The table names chosen below must match the TableName of the DataTables the DAL
            // returns, because they are used as BindingSource.DataMember against DataSets that
            // hold those tables.
            _is_archive = _is_archive_parm;
            if (_is_archive)
            {
                _head_table_name = "mps_table";
                _line_table_name = "mps_line";
            }
            else if (!_is_archive)
            {
                _head_table_name = "mps_table_tmp";
                _line_table_name = "mps_line_tmp";
            }

            // Builds the toolbar tab keyed by this form's Name into ultraToolbarsManager1, which
            // must already exist at this point.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        //Items Heads og lines
        private bool _show_message_so_wo_update = false;
        /// <summary>
        /// These defaults match the non-archive mode; the constructor always overwrites both names.
        /// </summary>
        private string _head_table_name = "mps_table_tmp";
        private string _line_table_name = "mps_line_tmp";
        private bool _is_archive = false;
        /// <summary>
        /// Filled by get_data from db_finance_accounts_func.get_error_account on every load.
        /// </summary>
        private string _error_accont = string.Empty;
        /// <summary>
        /// Each DataTable/DataSet/BindingSource trio is rebuilt on each load: the table is added to
        /// its DataSet, and the BindingSource points at that DataSet with the table name as
        /// DataMember.
        /// </summary>
        private DataTable _dt_heads_list = new DataTable();
        private DataTable _dt_head = new DataTable();
        private DataTable _dt_lines = new DataTable();
        private BindingSource _bs_heads_list = new BindingSource();
        private BindingSource _bs_head = new BindingSource();
        private BindingSource _bs_lines = new BindingSource();
        private DataSet _ds_heads_list = new DataSet();
        private DataSet _ds_head = new DataSet();
        private DataSet _ds_lines = new DataSet();
        /// <summary>
        /// Built from _dt_head by list_converter in get_date_one; element 0 supplies the status,
        /// the cost total and the serial numbers.
        /// </summary>
        private List<mps_table> _head_list = new List<mps_table>();
        private List<mps_line> _line_list = new List<mps_line>(); //line
        private List<mps_line> _line_list_calc = new List<mps_line>(); //line
        private List<mps_line> _line_list_samle_list = new List<mps_line>(); //line
        private List<mps_line> _line_list_insert_in_list = new List<mps_line>(); //line
        private List<mps_line> _line_list_one = new List<mps_line>(); //line
        private List<mps_table> _head_grid_list = new List<mps_table>();
        #endregion init
        List<VareSamle> _vare_Samle_List = new List<VareSamle>();
        DataTable _dt_vare_samle = new DataTable();
        List<Landaro.Utilities.inven_transaction.InvenTransactions> list_inven_transactions = new List<Landaro.Utilities.inven_transaction.InvenTransactions>();
        DataTable _dt_item_one = new DataTable();
        DataTable _dt_inven_transact = new DataTable();
        DataTable _dt_inven_sum = new DataTable();
        /// <summary>
        /// Locations, dimensions and departments are each loaded once in get_data, and each table
        /// is shared as the data source of two combos.
        /// </summary>
        DataTable _dt_inven_locations = new DataTable();
        DataTable _dt_dimesions = new DataTable();
        DataTable _dt_departments = new DataTable();
        #region "Grid Setting"
        private byte[] grid_display = new byte[0];
        private byte[] df_grid_display = new byte[0];
        #endregion "Grid Setting"

        #region global:
        string last_line_col = "cost_price";
        string _valuta_label = GlobalVar.ActiveStdValuta;
        LagerVareTyper _varetyper = LagerVareTyper.None;
        Infragistics.Win.UltraWinGrid.UltraGridCell _current_cell = null; //bruges til find den korrekte "tilsluttet" row
        #endregion global:

        #region erp
        bool RowMoved = false;
        int _row_index = 0; // denne bruges til ændring i findrow
        private bool _cell_is_ok = false;
        #endregion erp

        private long _identification_id = 0;
        /// <summary>
        /// Filled in get_date_one by splitting the head's pipe-separated serial_number text, then
        /// bound to grid_serie_numbers.
        /// </summary>
        private List<string> _serie_no_list = new List<string>();
        /// <summary>
        /// get_date_one resets this to edit and then overwrites it with the status of the loaded
        /// head.
        /// </summary>
        private mps_status _mps_status_enum_crrent = mps_status.edit;

        #region mps_table
        /// <summary>
        /// Runs the startup sequence on one shared connection: settings first, then the lookup
        /// tables, then the head list with the first row selected.
        /// </summary>
        private void mps_table_form_Load(object sender, EventArgs e)
        {
            // KeyPreview lets mps_table_form_KeyDown see keys before the focused control does; the
            // Ctrl+L line shortcut depends on this.
            this.KeyPreview = true;
            // Re-reads the active currency at load time instead of keeping the value captured when
            // the field was initialised.
            _valuta_label = GlobalVar.ActiveStdValuta;

            // The wait form must exist before get_data runs, because get_data writes progress text
            // to it and then disposes it.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);
            _runWaitForm.settext1("Indlæser.. [ Produktionsmodul ]..", 50);


            // The using block disposes the connection once all three loads have finished, so any
            // later reload has to open its own db_conn.
            using (Landaro.DAL.db_conn _db_conn = new Landaro.DAL.db_conn(this.Name))
            {
                mps_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, _db_conn);
                get_data(_db_conn.da);
                // An index of -1 makes get_data_list select the first row of the head grid.
                get_data_list(-1, _db_conn.da);
            }

            // The local side menu starts collapsed.
            local_menu_splitter.Collapsed = true;
        }

        /// <summary>
        /// Ctrl+L inserts a new line only while the lines tab is selected. Every key, including a
        /// handled Ctrl+L, then goes to the shared shortcut handler.
        /// </summary>
        private void mps_table_form_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (mcTab.SelectedTab.Index == (int)lines.linjer)//=tab1
            {
                if (e.Control == true && e.KeyCode == Keys.L)
                {
                    // Marking the key as handled stops the focused grid or editor from also
                    // processing Ctrl+L.
                    e.Handled = true;
                    InsertNewRowIntoGrid();
                }
            }

            // Passes the form name, the key data and the focused control so the general handler
            // can decide which shortcut applies in this context.
            shortcuts _shortcut = new shortcuts();
            _shortcut.name = this.Name;
            _shortcut.keys_pressed = e;
            _shortcut.control_in_focus = shortcuts.FindFocusedControl(this);
            shortcuts.run_general_shortcuts(_shortcut);
        }
        #endregion mps_table


        #region get data
        /// <summary>
        /// Resets the cached head and line lists and fills every lookup combo before any head is
        /// bound, so bound Value fields can resolve to display texts. Progress text goes to the
        /// wait form, which is closed at the end.
        /// </summary>
        private void get_data(SqlDataAdapter da)
        {
            _head_list = new List<mps_table>();
            _line_list = new List<mps_line>(); //line
            _line_list_calc = new List<mps_line>(); //line
            _line_list_samle_list = new List<mps_line>(); //line
            _line_list_insert_in_list = new List<mps_line>(); //line
            _head_grid_list = new List<mps_table>();

            _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);
            _error_accont = db_finance_accounts_func.get_error_account(da);

            // One employee table backs both the created-by and the changed-by combos, so a change
            // to its rows shows in both.
            DataTable _dt_employees = db_employees_func.get_all_employees_by_active_status(active_status.Aktiv, da);
            cb_created_by.DataSource = _dt_employees;
            cb_created_by.DisplayMember = "Name";
            cb_created_by.ValueMember = "Id";

            cb_changed_by.DataSource = _dt_employees;
            cb_changed_by.DisplayMember = "Name";
            cb_changed_by.ValueMember = "Id";

            _runWaitForm.settext1("Indlæser.. [ Dim, Lok, Afd. ]..", 50);
            _dt_inven_locations = db_inven_locations_func.get_all_inven_locations(da);
            cb_location.DataSource = _dt_inven_locations;
            cb_location.DisplayMember = "LocationName";
            cb_location.ValueMember = "id";

            cb_inven_locations.DataSource = _dt_inven_locations;
            cb_inven_locations.DisplayMember = "LocationName";
            cb_inven_locations.ValueMember = "id";



            // Without the dimension module an empty table is bound instead, so the combos still
            // have a data source. binding_head_table also skips the Dim binding in that case.
            if (LicenseUtils.ModDim == true)
                _dt_dimesions = db_global_func.get_dimensioner(da);
            else
                _dt_dimesions = db_get_empty_tables_func.get_empty_table(da, "Dimensioner");
            cbDim.DataSource = _dt_dimesions;
            cbDim.DisplayMember = "Value";
            cbDim.ValueMember = "id";

            cb_dim.DataSource = _dt_dimesions;
            cb_dim.DisplayMember = "Value";
            cb_dim.ValueMember = "id";



            // The department combo follows the same license rule, and binding_head_table binds
            // department only when ModDepartments is set.
            if (LicenseUtils.ModDepartments == true)
                _dt_departments = db_departments_func.get_all_departments(da);
            else
                _dt_departments = db_get_empty_tables_func.get_empty_table(da, "Departments");
            cb_department.DataSource = _dt_departments;
            cb_department.DisplayMember = "name";
            cb_department.ValueMember = "id";

            _runWaitForm.settext1("Indlæser.. [ MPS status ]..", 50);
            mps_status _mps_status_enum = new mps_status();
            DataTable _mps_status_dt = new DataTable();
            _mps_status_dt = SystemEnums.EnumToDataTable(_mps_status_enum.GetType());

            // Outside the archive the status with id 6 is removed from the choices. The loop runs
            // backwards so that deleting a row does not shift the index of rows not yet visited.
            if (!_is_archive)
            {
                for (int x = _mps_status_dt.Rows.Count - 1; x >= 0; x--)
                {
                    DataRow row = _mps_status_dt.Rows[x];

                    if ((int)row["id"] == 6)
                        row.Delete();
                }
            }
            cb_mps_status.DataSource = _mps_status_dt;
            cb_mps_status.DisplayMember = "Description";
            cb_mps_status.ValueMember = "ID";

            //Lagervaretype
            LagerVareTyper _item_type_enum = new LagerVareTyper();
            DataTable _item_type_dt = new DataTable();
            _item_type_dt = SystemEnums.EnumToDataTable(_item_type_enum.GetType());
            cb_item_type.DataSource = _item_type_dt;
            cb_item_type.DisplayMember = "Description";
            cb_item_type.ValueMember = "ID";

            _runWaitForm.settext1("Indlæser.. [ Createdfrom ]..", 50);
            // createdfrom
            MPSCreatedFrom _MPSCreatedFromEnum = new MPSCreatedFrom();
            DataTable _MPSCreatedFromDT = new DataTable();
            _MPSCreatedFromDT = SystemEnums.EnumToDataTable(_MPSCreatedFromEnum.GetType());
            cb_created_from.DataSource = _MPSCreatedFromDT;
            cb_created_from.DisplayMember = "Description";
            cb_created_from.ValueMember = "ID";

            _runWaitForm.settext1("Indlæser.. [ Data ]..", 50);

            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 100);

            // This is the last use of _runWaitForm. After Dispose, a second call to get_data would
            // need a new wait form to be created first.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }

        /// <summary>
        /// Rebinds the head grid to a fresh DataSet, then selects a row and sets the toolbar state.
        /// _selectSpecifikRow -1 selects the first row. An index below Count-1 selects that row,
        /// and any other index selects the last row: with 5 rows, 2 selects row 2, while 4 or 9
        /// select row 4 through select_last_row.
        /// </summary>
        private void get_data_list(int _selectSpecifikRow, SqlDataAdapter da)
        {
            _bs_heads_list = new BindingSource();
            _ds_heads_list = new DataSet();
            if (_is_archive)
                _dt_heads_list = db_mps_func.get_mps_table(da);
            else if (!_is_archive)
                _dt_heads_list = db_mps_func.get_mps_table_tmp(da);

            _ds_heads_list.Tables.Add(_dt_heads_list);
            // AcceptChanges marks the loaded rows as Unchanged, so later change tracking only sees
            // edits made in the form.
            _ds_heads_list.AcceptChanges();
            _bs_heads_list.DataSource = _ds_heads_list;
            _bs_heads_list.DataMember = _head_table_name;
            grid_mps_table_list.SetDataBinding(_bs_heads_list, "");

            //select first row in grid
            try
            {
                // Clears any earlier selection and active row so that only the row chosen below
                // ends up selected.
                grid_mps_table_list.Selected.Rows.Clear(); //clear selected rows=no rows are selected

                grid_mps_table_list.ActiveRow = null;

                if (grid_mps_table_list.Rows.Count > 0)
                {
                    // In each ToolbarManagerEnableDisable call the first pipe-separated list names
                    // the tools to enable and the second the tools to disable. Archive mode never
                    // enables add or delline.
                    if (!_is_archive)
                        MenuClass.ToolbarManagerEnableDisable("add|indlæs|refresh|search|exitform|delline|documents", "udlæs|book|print draft|ordreflow|showposter", ultraToolbarsManager1);
                    else if (_is_archive)
                        MenuClass.ToolbarManagerEnableDisable("indlæs|refresh|search|exitform|documents", "add|udlæs|book|delline|print draft|ordreflow|showposter", ultraToolbarsManager1);

                    if (_selectSpecifikRow >= 0 && grid_mps_table_list.Rows.Count > 0)
                    {
                        if (_selectSpecifikRow < grid_mps_table_list.Rows.Count - 1)
                        {
                            grid_mps_table_list.Rows[_selectSpecifikRow].Activate();
                            grid_mps_table_list.Rows[_selectSpecifikRow].Selected = true;
                        }
                        else
                            GridFunction.select_last_row(grid_mps_table_list, null);
                    }
                    else
                    {
                        if (grid_mps_table_list.Rows.Count > 0)
                        {
                            grid_mps_table_list.Rows[0].Activate();
                            grid_mps_table_list.Rows[0].Selected = true;
                        }
                    }
                }
                else
                {
                    // With no heads the tools that need a selected head, such as search, indlæs,
                    // delline and documents, are disabled, and only add (outside the archive),
                    // refresh and exit stay available.
                    if (!_is_archive)
                        MenuClass.ToolbarManagerEnableDisable("add|refresh|exitform", "udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search", ultraToolbarsManager1);
                    else if (_is_archive)
                        MenuClass.ToolbarManagerEnableDisable("refresh|exitform", "add|udlæs|book|print draft|ordreflow|showposter|indlæs|delline|documents|search", ultraToolbarsManager1);
                }
            }
            catch (Exception ex)
            {
                // Selection errors are logged, not shown. The timestamp text has slashes and
                // spaces replaced by underscores and colons removed before it is passed as the log
                // name.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "mps_table_form.cs get_data_list (#ActivateRow)", ex, "");
            }
        }

        /// <summary>
        /// Loads one head by id, sets the current status, rebinds the detail controls, computes the
        /// total cost, fills the serial-number grid and then loads the lines. An exception at any
        /// step is shown in a message box and the remaining steps are skipped. For example, if the
        /// query returns no head row, the [0] index throws and the lines grid is not reloaded.
        /// </summary>
        private void get_date_one(int _hvd_id, SqlDataAdapter da)
        {
            try
            {
                _bs_head = new BindingSource();
                _ds_head = new DataSet();

                if (_is_archive)
                    _dt_head = db_mps_func.get_mps_table(_hvd_id, da);
                else if (!_is_archive)
                    _dt_head = db_mps_func.get_mps_table_tmp(_hvd_id, da);
                _head_list = null;
                _head_list = list_converter.make_mps_table_list_from_table(_dt_head);
                _mps_status_enum_crrent = mps_status.edit;
                int i = 0;
                _mps_status_enum_crrent = mps_status.edit;
                // i stays 0 when the status is null or its text is not an integer, and 0 is then
                // cast to mps_status.
                if (_head_list[0].mps_status.HasValue)
                    int.TryParse(_head_list[0].mps_status.ToString(), out i);

                this._mps_status_enum_crrent = (mps_status)i;

                _ds_head.Tables.Add(_dt_head);
                _ds_head.AcceptChanges();

                _bs_head.DataSource = _ds_head;
                _bs_head.DataMember = _head_table_name;
                // Must come after _bs_head is pointed at the new DataSet, because
                // binding_head_table binds to _bs_head as it is at call time.
                binding_head_table();

                // The total is quantity times unit cost, for example 4 × 12.50 = 50.00. It is set
                // directly rather than bound, so it does not follow later edits to quantity or
                // cost_price.
                tb_cost_price_total.Value = _head_list[0].quantity * _head_list[0].cost_price;
                _serie_no_list = new List<string>();
                // serial_number holds all serial numbers in one pipe-separated string. For
                // example, "A1|A2|A3" becomes three entries; Split keeps empty pieces, so "A1||A2"
                // also yields an empty middle entry.
                if (_head_list[0].serial_number != null)
                    
                    if (_head_list[0].serial_number != "")
                    {
                    
                        string[] words = _head_list[0].serial_number.Split('|');

                        foreach (string word in words)
                        {
                            _serie_no_list.Add(word);
                        }
                    }
                    // This binding is not inside either if, so it always runs, and a head without
                    // serial numbers gets an empty list.
                    grid_serie_numbers.SetDataBinding(_serie_no_list, "");

                grid_serie_numbers.Selected.Rows.Clear(); //clear selected rows=no rows are selected
                grid_serie_numbers.ActiveRow = null;

                _bs_lines = new BindingSource();
                _ds_lines = new DataSet();

                // Detaches the old lines source before the new BindingSource is bound.
                gridLines.DataSource = null;         //reset datasource

                if (_is_archive)
                    _dt_lines = db_mps_func.get_mps_line(_hvd_id, da);
                else if (!_is_archive)
                    _dt_lines = db_mps_func.get_mps_line_tmp(_hvd_id, da);
                // For id 0 any rows the query returned are discarded, so a new head starts with an
                // empty lines grid.
                if (_hvd_id == 0)
                {
                    _dt_lines.Rows.Clear();
                }

                _ds_lines.Tables.Add(_dt_lines);
                // Accepting the changes here marks the loaded line rows as Unchanged, so only
                // edits made in the form count as changes later.
                _ds_lines.AcceptChanges();
                _bs_lines.DataSource = _ds_lines;
                _bs_lines.DataMember = _line_table_name;

                gridLines.SetDataBinding(_bs_lines, "");



                gridLines.Refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Removes the old bindings in the info, detail and totals group boxes before rebinding
        /// each control to the current row of _bs_head. Adding a second binding to a property that
        /// is already bound throws. ReadValue pushes the current value into each control at once.
        /// </summary>
        private void binding_head_table()
        {
            try
            {
                //bindings control to  tb_batch_number cb_mps_status
                DbFunctionsAll.ClearBindingInControl(this.gb_mps_info);
                DbFunctionsAll.ClearBindingInControl(this.gb_mps_detail);
                DbFunctionsAll.ClearBindingInControl(this.gbTotaler);

                this.tb_mps_item_name.DataBindings.Add("Text", _bs_head, "item_name").ReadValue();
                this.tb_mps_desc.DataBindings.Add("Text", _bs_head, "mps_desc").ReadValue();
                this.tb_mps_no.DataBindings.Add("Text", _bs_head, "annex_no").ReadValue();
                this.tb_item_no.DataBindings.Add("Text", _bs_head, "item_number").ReadValue();
                this.cb_mps_status.DataBindings.Add("Value", _bs_head, "mps_status").ReadValue();
                this.cb_mps_date.DataBindings.Add("Value", _bs_head, "mps_date").ReadValue();
                this.cb_mps_plan_start_data.DataBindings.Add("Value", _bs_head, "mps_plan_start_data").ReadValue();
                this.tb_batch_number.DataBindings.Add("Text", _bs_head, "batch_number").ReadValue();
                this.tb_ordre_nr.DataBindings.Add("Text", _bs_head, "ordre_nr").ReadValue();
                this.tb_quantity.DataBindings.Add("Value", _bs_head, "quantity").ReadValue();
                // quantity_finish and quantity_done are bound to Text, while the other numeric
                // fields are bound to Value.
                this.tb_quantity_finish.DataBindings.Add("Text", _bs_head, "quantity_finish").ReadValue();
                this.cb_location.DataBindings.Add("Value", _bs_head, "location_id").ReadValue();
                this.tb_cost_price.DataBindings.Add("Value", _bs_head, "cost_price").ReadValue();
                this.tb_quantity_done.DataBindings.Add("Text", _bs_head, "quantity_done").ReadValue();
                this.cb_created_by.DataBindings.Add("Value", _bs_head, "c_by").ReadValue();
                this.cb_created_date.DataBindings.Add("Value", _bs_head, "c_date").ReadValue();
                this.cb_changed_by.DataBindings.Add("Value", _bs_head, "m_by").ReadValue();
                this.cb_changed_date.DataBindings.Add("Value", _bs_head, "m_date").ReadValue();
                this.cb_created_from.DataBindings.Add("Value", _bs_head, "created_from").ReadValue();
                // Dim and department are bound only when their module is licensed, matching the
                // empty lookup tables get_data loads otherwise.
                if (LicenseUtils.ModDim)
                {
                    this.cb_dim.DataBindings.Add("Text", _bs_head, "Dim").ReadValue();
                }
                if (LicenseUtils.ModDepartments)
                {
                    this.cb_department.DataBindings.Add("Value", _bs_head, "department").ReadValue();
                }

                ////tabTotaler
                tb_quantity_finish_total.DataBindings.Add("Text", _bs_head, "quantity_finish").ReadValue();
                tools.format_bound_ultra_text_editor(tb_quantity_finish_total);
                tb_quantity_done_total.DataBindings.Add("Text", _bs_head, "quantity_done").ReadValue();
                tools.format_bound_ultra_text_editor(tb_quantity_done_total);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void binding_head_table_list()
        {
            try
            {

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #endregion get data

    }

}
