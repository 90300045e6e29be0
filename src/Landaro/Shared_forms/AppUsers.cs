/*
 * Manages application users: a grid lists every row of the users table, and a panel of editors
 * shows the current row, both bound to one shared BindingSource. The constructor builds the
 * toolbar tab and decides whether the show-password box appears. Load calls GetData(0), which
 * opens a database connection, fills the lookup combos, loads the users table, binds the controls
 * through BindingForm and activates the requested row. Load then reads the active row's id to
 * build that user's settings object, and Shown applies role settings last. A wait form is opened
 * at the start of GetData and is closed either at its end or by Load's error handler.
 */
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.ThirdParty;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Landaro.Functions;
using ToolLib;
using static Landaro.ThirdParty.StartAndClose;
using static Landaro.Utilities.SystemVariables;
using SplashScreen;
using Infragistics.Win;
using LicensLib;
using Landaro.Reports;

using static GlobalCacheAll.GlobalCache;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class AppUsers : Form
    {
        #region Deklarer
        /// <summary>
        /// Wait form owned by GetData; it is set back to null only after a successful load, so a
        /// non-null value in Load's catch means GetData failed midway.
        /// </summary>
        CWaitFormSmall _runWaitForm;
        /// <summary>
        /// Settings of the user whose row was active when Load finished; GetData reads it to pick
        /// the report output type.
        /// </summary>
        Landaro.Parameters.user_settings change_settings;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel AppUsers_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcAppUsers;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gbAppUsers;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUsersId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUserLoginName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUserPassword;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUserOnline;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbMedarbejderId;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dtmLastChangeDate;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbActiveCompany;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbUserRole;
        private System.Windows.Forms.Label LblUserRole;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbUseDebitKredit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAppUserName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridAppUsers;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _AppUsers_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraValidator ValidatorAppUsers;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.Misc.UltraGroupBox gb_accounts;
        private Infragistics.Win.UltraWinListView.UltraListView lv_accounts;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_accounts_all;
        private Infragistics.Win.Misc.UltraGroupBox gb_explorer_menu;
        private Infragistics.Win.UltraWinListView.UltraListView lv_explorer_menu;
        private Infragistics.Win.Misc.UltraPanel ultraPanel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_explorer_all;
        private Infragistics.Win.Misc.UltraButton bu_landaro_parametre_user;
        private System.Windows.Forms.CheckBox Cb_ShowPassword;
        private Infragistics.Win.Misc.UltraButton Btn_UserTemplates;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor Cb_UserTemplates;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraGroupBox GbFunctions;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxArchiveWO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBookWO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDeleteWO;
        private System.Windows.Forms.Label LblWO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBookPO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDeletePO;
        private System.Windows.Forms.Label LblPO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxBookSO;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbxDeleteSO;
        private System.Windows.Forms.Label LblSO;
        private Infragistics.Win.Misc.UltraGroupBox GbStartup;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupProductList;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupInventoryJournal;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCreditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupPurchaseOrder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupPurchaseInvoice;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupSalesOrder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupSalesInvoice;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupAccountChart;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupFinanceJournal;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupEmployeeJournal;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupWorkOrder;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbStartupCustomer;
        private Infragistics.Win.Misc.UltraGroupBox GbSearch;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchDocRecord;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchWorkOrder;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchPurchase;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchSale;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor CbSearchFinance;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cbPrintTypeOutput;
        private Infragistics.Win.Misc.UltraGroupBox GbLayout;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbColorTheme;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor CbMainMenuStyle;
        private System.Windows.Forms.Label label15;

        /// <summary>
        /// Table, DataSet and BindingSource are replaced with new instances on every GetData call,
        /// so nothing here keeps references across reloads.
        /// </summary>
        DataTable _dtAppUsers = new DataTable();
        DataSet _dsAppUsers = new DataSet();
        BindingSource _bsAppUsers = new BindingSource();

        /// <summary>
        /// Id/Name pairs of the user templates, rebuilt by GetData; a template row whose Id parses
        /// to 0 is not added.
        /// </summary>
        List<Tuple<int, string>> ListUserTemplates = new List<Tuple<int, string>>();

        bool _validateStatus = true;


        LicenseUtil_WS Licens = new LicenseUtil_WS();
        LicenseAbo_WS LicenseAbo = new LicenseAbo_WS();


        bool loading_checkboxex = false;

        private System.ComponentModel.IContainer components = null;

        #endregion Deklarer

        #region Start

        public AppUsers()
        {
            InitializeComponent();
            // Copies the application path from the general cache into the menu cache before the
            // toolbar tab is built from it.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";



            // Builds the ribbon tab for this form, keyed by the form's Name.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            // Knapper vises kun for meget ansvarlige brugere :)
            if (GlobalVar._CurrentUserRole == (int)Roles.Administrator) Cb_ShowPassword.Visible = true; else Cb_ShowPassword.Visible = false;

        }
        #endregion Start

        #region Form
        /// <summary>
        /// Loads data, attaches validation to the login name and creates the settings object for
        /// the first user; any failure closes the wait form, shows and logs the error, and closes
        /// this form.
        /// </summary>
        private void AppUsers_Load(object sender, EventArgs e)
        {
            // Lets the form receive key presses before the focused control, so AppUsers_KeyDown
            // sees them for the shortcut handling.
            KeyPreview = true;
            // lav farver OFFICE 2007 
            Infragistics.Win.Office2007ColorTable.ColorScheme = (Infragistics.Win.Office2007ColorScheme)3;
            // ColorScheme is a static Infragistics setting, so the cast value applies beyond this
            // single form.
            try
            {
                // Start at row 0; GetData only positions a row when the grid has rows.
                GetData(0);
                // Reached only when GetData did not throw, so the login name editor is already
                // bound when its validation is set.
                ValidatorAppUsers.SetValidationSettings(tbAppUserLoginName, CreateOperatorCondition(tbAppUserLoginName));
                if (gridAppUsers.Rows.Count > 0)
                {
                    GridFunction.select_first_row(gridAppUsers, null);
                    // Henter id fra stamkartoteket -> AppUsers_id
                    var aktiverigsrække = gridAppUsers.ActiveRow;
                    // Stays 0 when the id cell is null or does not parse, so user_settings is then
                    // built for id 0.
                    int user_id = 0;
                    if (aktiverigsrække.Cells["id"].Value != null) Int32.TryParse(aktiverigsrække.Cells["id"].Value.ToString(), out user_id);
                    change_settings = new Landaro.Parameters.user_settings(user_id);
                }

            }
            catch (Exception ex)
            {
                // GetData leaves _runWaitForm non-null when it throws before its last lines, so
                // the wait form is shut down here instead.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }
                MessageBox.Show("Fejl i load: " + ex.Message);
                // The timestamp is turned into a log key by replacing slashes and spaces with
                // underscores and removing colons.
                Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs (#AppUsers_Load)", ex, "");
                this.Close();
            }
        }

        /// <summary>
        /// Hands every key press, together with the form name, to the shared shortcut handler; no
        /// key is handled locally.
        /// </summary>
        private void AppUsers_KeyDown(object sender, KeyEventArgs e)
        {
            shortcuts x = new shortcuts();
            x.name = this.Name;
            x.keys_pressed = e;
            shortcuts.run_general_shortcuts(x);
        }

        /// <summary>
        /// Applied on Shown rather than Load, so it runs after Load has bound the data and selected
        /// the first row.
        /// </summary>
        private void AppUsers_Shown(object sender, EventArgs e)
        {
            RoleSettings(true, true);
        }


        #endregion Form

        #region Funktioner

        /// <summary>
        /// Reloads all lookup lists and the users table and rebinds them; _rowPos must index an
        /// existing grid row whenever the grid is not empty, because it is used directly as the
        /// index of the row to activate.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // The connection's data adapter is passed to every lookup query, and the connection is
            // disposed when the block ends, whether it completes or throws.
            using (Landaro.DAL.db_conn db_Entities = new Landaro.DAL.db_conn())
            {
                // Shown before any query runs and closed at the end of the using block; see the
                // note on the field for the failure path.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ Landaro Brugere ]..", 500);
                DataTable _templates = db_app_users_func.get_user_templates(db_Entities.da);
                // The template combo shows Name and stores Id, which is the value bound to the
                // UserTemplate column in BindingForm.
                Cb_UserTemplates.DataSource = _templates;
                Cb_UserTemplates.DisplayMember = "Name";
                Cb_UserTemplates.ValueMember = "Id";

                ListUserTemplates = new List<Tuple<int, string>>();

                foreach (DataRow row in _templates.Rows)
                {
                    // TryParse leaves _Id at 0 for an empty or non-numeric Id, and such rows are
                    // skipped below, e.g. an Id of "abc" gives 0 and is not listed.
                    Int32.TryParse(Convert.ToString(row["Id"]), out int _Id);
                    string _Name = (Convert.ToString(row["Name"]));
                    if (_Id != 0) ListUserTemplates.Add(new Tuple<int, string>(_Id, _Name));
                }

                #region Tabel brugerroller
                // **** Medarb1jderRolle ComboBox ********
                Roles _medarbejderRolle = new Roles();
                DataTable _dtRole = new DataTable();
                // The Roles enum is turned into a table with ID and Description columns, so the
                // combo's value is the enum's number and it lines up with the UserRole column.
                _dtRole = SystemEnums.EnumToDataTable(_medarbejderRolle.GetType());
                cbUserRole.DataSource = _dtRole;
                cbUserRole.DisplayMember = "Description";
                cbUserRole.ValueMember = "ID";
                #endregion Tabel brugerroller
                #region Tabel Firma 
                // The company combo stores Id, matching the ActiveCompany column bound later.
                DataTable _firm = db_firminfo_func.get_all_companies(db_Entities.da);
                cbActiveCompany.DataSource = _firm;
                cbActiveCompany.DisplayMember = "Name";
                cbActiveCompany.ValueMember = "Id";

                #endregion Tabel Firma
                #region Tabel Medarbejdere 
                // Medarbejdere 
                DataTable _dtEmp = db_employees_func.get_all_employees(db_Entities.da);
                // The employee combo stores Id, matching the MedarbejderId column bound later.
                cbMedarbejderId.DataSource = _dtEmp;
                cbMedarbejderId.DisplayMember = "Name";
                cbMedarbejderId.ValueMember = "Id";

                #endregion Tabel Medarbejdere

                // Vi henter dataoversigten for at kunne vise den i griden..
                gridAppUsers.DataSource = null;
                // A fresh DataSet and BindingSource are created, so bindings left from an earlier
                // call point at objects that are no longer used; BindingForm rebinds to the new
                // ones.
                _dsAppUsers = new DataSet();
                _bsAppUsers = new BindingSource();
                _dtAppUsers = db_app_users_func.get_all_users(db_Entities.da);
                _dsAppUsers.Tables.Add(_dtAppUsers);
                // Marks the loaded rows as unchanged, so only edits made after loading show up as
                // row changes.
                _dsAppUsers.AcceptChanges();

                _bsAppUsers.DataSource = _dsAppUsers;
                // The DataMember must equal the name of the table returned by get_all_users; with
                // any other table name the binding cannot find its list.
                _bsAppUsers.DataMember = "AppUsers";

                // Must run after _bsAppUsers is replaced, so the grid and editors point at the
                // newly loaded data.
                BindingForm();

                // Hvis der er data vises stamkort + data i grid..
                gridAppUsers.AfterRowActivate -= new System.EventHandler(this.gridAppUsers_AfterRowActivate);

                // Søgning 
                gridAppUsers.Selected.Rows.Clear();   // Fjerner valgt række i følge filterfunktion 
                // The activation handler is detached at this point, so clearing the selection and
                // active row here does not trigger it.
                gridAppUsers.ActiveRow = null;    // Fjerner Aktiv række 

                // Normal rutine til rækkepositionen
                if (gridAppUsers.Rows.Count > 0)
                {
                    // Activating this row moves the shared BindingSource to the same record, so
                    // the editors show it.
                    gridAppUsers.Rows[_rowPos].Activate();
                    gridAppUsers.Rows[_rowPos].Selected = true;
                    // The edit tool is looked up by key; if it cannot be found, the error is
                    // logged and loading continues.
                    try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true; } catch (Exception ex) { Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#EnabledTrue)", ex, ""); }
                }
                else
                {
                    try { ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false; } catch (Exception ex) { Log_files.Error_log_email("TryCatch", (DateTime.Now).ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "AppUsers.cs GetData (#EnabledFalse)", ex, ""); }
                }

                // The row activation handler is attached again only after the row is positioned,
                // so it reacts to the user's later clicks and not to the reload.
                gridAppUsers.Focus();
                gridAppUsers.AfterRowActivate += new System.EventHandler(this.gridAppUsers_AfterRowActivate);
                #region Beregning Papiropsætning 
                List<RepOutputType> all_units = new List<RepOutputType>();
                all_units.Add(RepOutputType.Paper);
                all_units.Add(RepOutputType.PDF);
                all_units.Add(RepOutputType.Printer);
                // Offers three output types (paper, PDF and printer), converted to a table with ID
                // and Description columns.
                cbPrintTypeOutput.DataSource = ReportTools.SetRepOutputType(all_units);
                cbPrintTypeOutput.DisplayMember = "Description";
                cbPrintTypeOutput.ValueMember = "ID";
                #endregion Beregning Papiropsætning 

                // When Load calls this method, change_settings has not yet been assigned by Load,
                // so the first load uses index 1; later calls use the stored user's ReportOutPut
                // as the list index.
                if (change_settings != null)
                    cbPrintTypeOutput.SelectedIndex = change_settings.ReportOutPut;
                else
                    cbPrintTypeOutput.SelectedIndex = 1;

                // **** MainMenuStyle ComboBox ********
                Landaro.Utilities.MainMenuStyle _mainMenuStyle = new Landaro.Utilities.MainMenuStyle();
                DataTable _dtMainMenuStyle = new DataTable();
                // Like the role combo, the enum is turned into an ID/Description table, so the
                // combo's value is the enum's number.
                _dtMainMenuStyle = SystemEnums.EnumToDataTable(_mainMenuStyle.GetType());
                CbMainMenuStyle.DataSource = _dtMainMenuStyle;
                CbMainMenuStyle.DisplayMember = "Description";
                CbMainMenuStyle.ValueMember = "ID";

                // **** ColorTheme ComboBox ********
                Landaro.Utilities.ColorTheme _colorTheme = new Landaro.Utilities.ColorTheme();
                DataTable _dtColorTheme = new DataTable();
                _dtColorTheme = SystemEnums.EnumToDataTable(_colorTheme.GetType());
                CbColorTheme.DataSource = _dtColorTheme;
                CbColorTheme.DisplayMember = "Description";
                CbColorTheme.ValueMember = "ID";

                // Reached only when every step above succeeded; the wait form is closed and set to
                // null, which tells Load's catch that nothing remains to close.
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                _runWaitForm = null;
            }
        }

        /// <summary>
        /// Rebinds the grid and every editor to the current _bsAppUsers; bindings are cleared first
        /// because WinForms throws when the same control property is bound a second time on a later
        /// GetData call.
        /// </summary>
        private void BindingForm()
        {
            // Rydder alle bindings
            DbFunctionsAll.ClearBindingInControl(this.gbAppUsers);
            DbFunctionsAll.ClearBindingInControl(this.gb_explorer_menu);
            DbFunctionsAll.ClearBindingInControl(this.GbFunctions);
            DbFunctionsAll.ClearBindingInControl(this.GbSearch);
            DbFunctionsAll.ClearBindingInControl(this.GbStartup);

            // Gridden
            gridAppUsers.DataBindings.Clear();
            // The grid uses the same BindingSource as the editors, which keeps the grid and the
            // detail panel on the same current record.
            gridAppUsers.SetDataBinding(_bsAppUsers, "");

            // Formen
            tbAppUsersId.DataBindings.Add("Text", _bsAppUsers, "Id").ReadValue();
            tbAppUserLoginName.DataBindings.Add("Text", _bsAppUsers, "Loginname").ReadValue();
            tbAppUserPassword.DataBindings.Add("Text", _bsAppUsers, "Password").ReadValue();
            tbAppUserName.DataBindings.Add("Text", _bsAppUsers, "Name").ReadValue();
            cbUserRole.DataBindings.Add("Value", _bsAppUsers, "UserRole").ReadValue();
            cbMedarbejderId.DataBindings.Add("Value", _bsAppUsers, "MedarbejderId").ReadValue();
            cbActiveCompany.DataBindings.Add("Value", _bsAppUsers, "ActiveCompany").ReadValue();
            // The check boxes use formatting and write back only when the control validates, and
            // they are not given ReadValue like the editors above.
            cbUseDebitKredit.DataBindings.Add("Checked", _bsAppUsers, "UseDebitCredit", true, DataSourceUpdateMode.OnValidation);
            cbUserOnline.DataBindings.Add("Checked", _bsAppUsers, "InUse", true, DataSourceUpdateMode.OnValidation);
            dtmLastChangeDate.DataBindings.Add("Value", _bsAppUsers, "LastAccess").ReadValue();
                    
            // Binds the selected template Id to the user's UserTemplate column, using the template
            // list loaded in GetData.
            Cb_UserTemplates.DataBindings.Add("Value", _bsAppUsers, "UserTemplate").ReadValue();
        }

        #endregion Funktioner
    }
}
