/*
 * Runs the employee maintenance form: the constructor builds the ribbon tab and a typing
 * assistant, and the Load handler then loads general settings, sets up e-mail validation and
 * toolbar state, fills the optional app-user and hour-template combos, and finally calls
 * refreshdata to bind the employee grid and editors. The fields below hold the tables, binding
 * sources and flags that refreshdata, the department list handlers and the template handler share,
 * so each of those methods reads state that another one set. Key presses reach
 * Medarbejdere_KeyDown first, through KeyPreview, and are passed on to the shared shortcut
 * handler.
 */
#region Namespaces

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using SplashScreen;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;

using Landaro.DAL;
using Globalmethods;
using GlobalCacheAll;
using MenuToolLib;
using Landaro.BusinessLogic;
using Landaro.Functions;
using MenuClass = Landaro.Functions.MenuClass;
using AppMenu;
using Landaro.Functions.Brugere.Medarbejdere;
using Landaro.Functions.Brugere.Medarbejdere.Operations;

using leaderFunks = Landaro.Functions.Medarbejdere.leader_functions;

using Reports_medarbejder = Landaro.Reports.Reports.Medarbejde;
#endregion




namespace Landaro.Shared_forms.all_modules
{
    public partial class Medarbejdere : Form
    {
        #region Internal Data

        /// <summary>
        /// refreshdata replaces this table, _dsMedarbejder and _bsMedarbejder with new instances on
        /// every run, so any reference taken before a refresh points at the old objects, not at
        /// what the grid shows.
        /// </summary>
        System.Data.DataTable _dtMedarbejder = new System.Data.DataTable();
        System.Data.DataTable _dtMedarbejderpris = new System.Data.DataTable();
        /// <summary>
        /// Filled once in Load and read again by cb_work_hours_tmp_ValueChanged, which filters it
        /// by the chosen template id to copy that template's start and end times.
        /// </summary>
        private DataTable dt_work_hours_tmp = new DataTable();
        DataSet _dsMedarbejder = new DataSet();
        /// <summary>
        /// The grid and every bound editor share this one binding source, so moving the active grid
        /// row moves all editors to the same employee.
        /// </summary>
        BindingSource _bsMedarbejder = new BindingSource();
        BindingSource _bsMedPris = new BindingSource();
        System.Data.DataTable _dtImportDefVare = new System.Data.DataTable();
        System.Data.DataRelation _LineRelation;
        /// <summary>
        /// departmens_content reads the employee's department ids and the all_departments flag from
        /// here, and cbDepartments_ValueChanged swaps in a fresh instance for the same employee id.
        /// </summary>
        Landaro.Parameters.employee_settings change_settings;
        DataTable dt_AppUsers = new DataTable();
        /// <summary>
        /// Filled only when the department licence is on; otherwise the department combo and menu
        /// stay hidden and this table keeps its empty initial value.
        /// </summary>
        DataTable _dtDepartments = new DataTable();
        /// <summary>
        /// Re-entrancy guard shared by set_cb_departments_all and
        /// cb_departments_all_CheckedChanged: while one of them is changing check states, the other
        /// returns at once, so the two event chains cannot trigger each other in a loop.
        /// </summary>
        bool loading_checkboxs = false;
        private string old_value = "";
        private SplashScreen.CWaitFormSmall _runWaitForm;
        #endregion
        #region Controls
        /// <summary>
        /// Designer-owned container for components that need disposing together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor eLastLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraGroupBox Gb_BasicData;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridMedarbejder;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Brugere_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Brugere_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Brugere_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Brugere_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.Label label4;
        private GridNavigator gridNavigator1;
        private Infragistics.Win.Misc.UltraGroupBox Gb_Workhours;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Each weekday has an f-prefixed start editor and a t-prefixed end editor, bound by
        /// refreshdata to the matching Day_Start and Day_End columns and overwritten by
        /// cb_work_hours_tmp_ValueChanged when a template is chosen.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tSun;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fSun;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tSat;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fSat;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tFri;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fFri;
        private System.Windows.Forms.Label label10;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tThu;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fThu;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tWed;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fWed;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tTue;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fTue;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tMon;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor fMon;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.Misc.UltraGroupBox Gb_Rates;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox3;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridmedpris;
        private Infragistics.Win.Misc.UltraPanel Pnl_Generelt_Priser;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TabControl;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraPanel Pnl_Top;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eUsername;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePassword;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gbPosMedarbejder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPosUserName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPosUserId;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// Bound with DataSourceUpdateMode.OnValidation, so toggling it changes the row only when
        /// the control is validated, not at the moment of the click.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIsPosUser;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDefaultVareNr;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbIsActive;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_Initials;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMobil;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEmail;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_show_on_mobilapp;
        /// <summary>
        /// Its Validating handler is val_employee_Validating, which rejects an e-mail address
        /// already used by another employee.
        /// </summary>
        private Infragistics.Win.Misc.UltraValidator val_employee;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLast_name;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lbl_app_user;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_app_user;
        /// <summary>
        /// Not data bound; refreshdata sets its colour by hand from the first row, while tbColorInt
        /// below carries the bound color column as an ARGB integer.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cp_employee_color;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbColorInt;
        private System.Windows.Forms.Label label29;
        /// <summary>
        /// Acts as a one-shot picker: after a template is applied its selection returns to -1, so
        /// it never keeps a value of its own.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_work_hours_tmp;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private System.Windows.Forms.Label label31;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDefaultVareNr_appendix;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit ultraMaskedEdit2;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_landaro_user;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbDepartments;
        private System.Windows.Forms.Label lblDepartments;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraGroupBox gb_departments_menu;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        /// <summary>
        /// Select-all box for the department list, kept in step with the items by
        /// set_cb_departments_all.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_departments_all;
        private Infragistics.Win.UltraWinListView.UltraListView lv_departments;
        /// <summary>
        /// Mirrors the employee's all_departments setting; while it is checked the department list
        /// is disabled and cannot be edited.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_all_departments;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_lokation;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_dimension;
        private System.Windows.Forms.Label lbl_dimension;
        #endregion
        #region Construction & Destruction
        public Medarbejdere()
        {
            // Must run before anything below, because the ribbon, toolbar manager and editors used
            // afterwards are created here.
            InitializeComponent();
            // The menu cache needs the application path before MenuClass builds this form's ribbon
            // tab below.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            // The prefix is set on the shared cache instance, so it applies to every later reader
            // of GlobalCache in the application, not only to this form.
            GlobalCache.Instance.LanguagePriFix = "GB";

            // The tab is looked up by this.Name, so renaming the form changes which menu
            // definition is loaded.
            MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            // Set after CreateTab, so it applies to the ribbon that call has just built.
            this.ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.ComboAndOrbAllOtherTabs;

            // The Idled handler is attached once per form instance here, so it is never subscribed
            // twice for the same assistant.
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

        }
        #endregion



        /// <summary>
        /// Runs once when the form is first shown, after the constructor has built the ribbon, so
        /// the toolbar tools looked up by key below already exist.
        /// </summary>
        private void Medarbejdere_Load(object sender, EventArgs e)
        {
            // Settings are loaded first, because the checks and controls set up below may read
            // them.
            Landaro.Parameters.generally_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // Only the e-mail editor gets validation settings; val_employee_Validating checks for
            // duplicate addresses only when the control is eEmail and the field is editable.
            val_employee.SetValidationSettings(this.eEmail, Val_settings.none_condition_required(val_employee, this.eEmail));
            // KeyPreview lets the form see keys before the focused control does, so
            // Medarbejdere_KeyDown can run the shared shortcuts from any field.
            this.KeyPreview = true;
            // ColorScheme is a static property, so this choice applies to every control in the
            // process that uses the Office 2007 colour table, including forms opened earlier.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Silver;

            // Starting state: add and edit are available, while save and cancel stay disabled
            // until an edit begins.
            this.ultraToolbarsManager1.Tools["add"].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
            this.ultraToolbarsManager1.Tools["save"].SharedProps.Enabled = false;
            this.ultraToolbarsManager1.Tools["cancel"].SharedProps.Enabled = false;

            // The app-user combo is only shown when the mobile app is switched on and a provider
            // is named. The provider name is compared in lower case, so "Apacta" and "apacta" both
            // match.
            if (Landaro.Parameters.company_settings.mobil_app_status && !String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider)) {

                if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") {
                    // Without an auth id, the label and combo stay hidden and no users are listed.
                    if (!String.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_auth_id)) {
                        this.lbl_app_user.Visible = true;
                        this.lbl_app_user.Text = "Apacta bruger";
                        this.cb_app_user.Visible = true;

                        // Entries with no full name are skipped, so the combo only offers users it
                        // can show by name. Each item stores the external id as its value.
                        foreach (Landaro.ThirdParty.Apacta.get_user structure in Landaro.ThirdParty.Apacta.runs.all_employee) {
                            if (structure.full_name != null)
                                this.cb_app_user.Items.Add(structure.id, structure.full_name);
                        }
                    }
                } else if(Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft") {
                }
            }
            // The connection is only needed while the template table is read. The table is kept in
            // a field, so the combo stays bound after the connection is disposed.
            using (db_conn conn = new db_conn())
            {
                // The query runs through the connection's data adapter, so it must finish inside
                // this using block, before the connection is disposed.
                this.dt_work_hours_tmp = Landaro.DAL.db_employees_func.select_all_work_hours_tmp(conn.da);
                this.cb_work_hours_tmp.DataSource = this.dt_work_hours_tmp;
                // "Name" and "id" must match the template table's columns;
                // cb_work_hours_tmp_ValueChanged parses the "id" value and filters
                // dt_work_hours_tmp on it.
                this.cb_work_hours_tmp.DisplayMember = "Name";
                this.cb_work_hours_tmp.ValueMember = "id";
                // Clears the selection after binding, so no template looks chosen until a row
                // supplies one.
                this.cb_work_hours_tmp.SelectedIndex = -1;
            }
            // The employee data is loaded last, once the combo and app-user lists exist and can
            // take the values of the first row.
            this.refreshdata();
        }

        #region Close Ground Control

        /// <summary>
        /// Shortcut handling is shared between forms. The form's Name is passed along so the shared
        /// code can tell which form the keys came from.
        /// </summary>
        private void Medarbejdere_KeyDown(object sender, KeyEventArgs e)
        {
            // A new shortcut object is built for each key press and carries the form name and the
            // raw key event to the shared handler.
            Landaro.Utilities.shortcuts shortcut = new Landaro.Utilities.shortcuts();
            shortcut.name = this.Name;
            shortcut.keys_pressed = e;

            Landaro.Utilities.shortcuts.run_general_shortcuts(shortcut);
        }

        #endregion


    }
}
