/*
 * Shows CRM activities in a grid next to detail editors, for one contact or for every contact, and
 * fills the lookup lists those editors need. The constructor stores the contact id, the
 * responsible-person id and the show-ended flag. Load reads two icons and then calls GetData.
 * GetData loads all lookup tables and the activity rows over a single db_conn, wraps the rows in a
 * DataSet and BindingSource, and then calls BindingForm. BindingForm binds the editors and
 * gridSales to that one BindingSource, so the row active in the grid is the row the editors show
 * and edit. Shown starts timer1 only when a current employee id is set.
 */
#region Using
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Landaro.Functions;
using Landaro.DAL;
using Landaro.Utilities;
using System.ComponentModel;
using System.Resources;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGauge;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using SplashScreen;

#endregion

namespace Landaro.CRM {
    public partial class CRMActivitys : System.Windows.Forms.Form {
        #region Vars
        /// <summary>
        /// The activity table, its DataSet and its BindingSource are replaced on every GetData
        /// call; BindingForm binds to whatever _bsCRMActivitys holds at that moment.
        /// </summary>
        DataTable _dtCRMActivitys = new DataTable();
        DataSet _dsCRMActivitys = new DataSet();
        BindingSource _bsCRMActivitys = new BindingSource();
        Image _imageDebBlocked;
        DataTable _dtKlassefisering = new DataTable();
        /// <summary>
        /// Only its type is used, to build the table of classification choices for cbKlasse.
        /// </summary>
        CRMKlassefisering _EnumKlassefisering = new CRMKlassefisering();
        Image _imageLandaroLogoSmall;
        /// <summary>
        /// Stays null until GetData runs, which is why the catch in Load checks it before closing.
        /// </summary>
        private CWaitFormSmall _runWaitForm = null;
        /// <summary>
        /// The actions table is loaded in GetData with argument 0 and exposed through _bsActions
        /// under the member name "CRMActions".
        /// </summary>
        private DataTable _dtActions = new System.Data.DataTable();
        private DataSet _dsActions = new System.Data.DataSet();
        private BindingSource _bsActions = new System.Windows.Forms.BindingSource();

        DataTable _dt_currency = new DataTable();
        private AddresseTypes _AddresseTypes = new AddresseTypes();
        private DataTable _dtAdresseTypes = new DataTable();
        private DataTable _dt_job_title = new DataTable();

        DataTable _dtCRMActivityType = new DataTable();

        /// <summary>
        /// Set from the constructor arguments; a contact id above 0 makes GetData load that
        /// contact's activities instead of the activity list across contacts.
        /// </summary>
        int _ThisCRMContactId = -1;
        int _This_ansvarlig_id = -1;
        bool _show_ended = false;

        #endregion

        #region Datatables

        /// <summary>
        /// One employee table feeds three combos, so all three show the same list of people.
        /// </summary>
        DataTable _dtMedarbejder = new DataTable();
        DataTable _dtAppUsers = new DataTable();
    
        #endregion

        System.Data.DataTable _dtActionType = new System.Data.DataTable();

        #region Controls
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel CRMActivitys_Fill_Panel;
        private UltraToolbarsDockArea _CRMActivitys_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _CRMActivitys_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _CRMActivitys_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _CRMActivitys_Toolbars_Dock_Area_Top;
        private UltraTabControl tcSales;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox gbSales3;
        private UltraTextEditor tbGuageValue;
        private UltraComboEditor cbKlasse;
        private UltraDateTimeEditor tbForventetlukket;
        private System.Windows.Forms.Label label6;
        private UltraGauge tgSansynlighed;
        private UltraDateTimeEditor tbNextkontakt;
        private System.Windows.Forms.Label label3;
        private UltraComboEditor cbLukket;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label17;
        private UltraTextEditor tbLukketsalg;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private UltraTextEditor tbAnslaaetindaegt;
        private UltraGroupBox gbSales2;
        private System.Windows.Forms.Label label2;
        private UltraTextEditor tbTekst;
        private System.Windows.Forms.Label label21;
        private UltraTextEditor tbBeskrivelse;
        private UltraGroupBox gbSales1;
        private UltraTextEditor tbAttention;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lMemberCustomer_1;
        private UltraTextEditor tbEmail;
        private UltraTextEditor tbNavn;
        private UltraTextEditor tbTelefon;
        private UltraTextEditor tbSID;
        private UltraTextEditor tbMobil;
        private UltraTextEditor tbAdr2;
        private System.Windows.Forms.Label label142;
        private UltraTextEditor tbBy;
        private UltraTextEditor tbPostNr;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Label lMemberContact_4;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Label label150;
        private UltraTextEditor tbAdr1;
        private GridNavigator gridNavigator1;
        private UltraGrid gridSales;
        private UltraComboEditor cbActivityType;
        private System.Windows.Forms.Label label7;
        private UltraDesktopAlert ultraDesktopAlert1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label8;
        private UltraCombo cbCreatedBy;
        private UltraDateTimeEditor tbCreatedDate;
        private UltraComboEditor cbMedarbejderToDo;
        private System.Windows.Forms.Label label9;
        private UltraSplitter ultraSplitter1;
        private UltraPanel panelRight;
        private UltraExplorerBar ultraExplorerBarLeft;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbHandlinger;
        private UltraPanel ultraPanel1;
        private UltraExplorerBar ExplorerBarLeftActions;
        private UltraSplitter ultraSplitter2;
        private UltraButton buDown;
        private UltraButton buUp;
        private UltraCombo cbMedarbejderToDoList;
        private UltraCombo cbActivityTypeList;
        private UltraDateTimeEditor tbTimeStart;
        private UltraGroupBox ultraGroupBox1;
        private UltraGrid gridHandlinger;
        private UltraCombo cbActionTypeList;
        private UltraButton buActionDelete;
        private UltraButton buActionEdit;
        private System.Windows.Forms.Label label10;
        private UltraButton buActionAdd;
        private UltraButton bu_create_invoice;
        private UltraTextEditor tb_debitor;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label25;
        private UltraComboEditor cb_valuta;
        private UltraGroupBox gb_invoice;
        private UltraGrid grid_invoice;
        private UltraGroupBox gb_adresse;
        private UltraTextEditor tbTitle;
        private UltraLabel ultraLabel1;
        public UltraTextEditor tb_adress_name;
        public UltraComboEditor cb_job_title_id;
        public UltraTextEditor tb_adress_att;
        private UltraTextEditor eMobil;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private UltraLabel ultraLabel3;
        private System.Windows.Forms.Label label15;
        public UltraComboEditor cbAddresseTypes;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private UltraComboEditor eLand;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label26;
        private UltraTextEditor eHjemmeside;
        private System.Windows.Forms.Label label28;
        private UltraTextEditor eEmail;
        private UltraTextEditor eAdresse1;
        private UltraTextEditor eTelefon;
        private UltraTextEditor eAdresse2;
        private UltraTextEditor eBynavn;
        private UltraTextEditor ePostNr;
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// InitializeComponent runs first so ultraToolbarsManager1 exists before CreateTab adds
        /// this form's tab to it; the language prefix set here is global and affects every reader
        /// of GlobalCache.
        /// </summary>
        public CRMActivitys(int _CRMContactId, int _ansvarlig_id, bool _show_ended_parm) {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            
            _ThisCRMContactId = _CRMContactId; 
            _This_ansvarlig_id = _ansvarlig_id;
            _show_ended = _show_ended_parm;
        }

        #region Base
        /// <summary>
        /// Loading errors are caught here, shown to the user, and the form is closed instead of
        /// staying open half-filled.
        /// </summary>
        private void CRMActivitys_Load(object sender, System.EventArgs e) {
            KeyPreview = true; // Important otherwise no events fired * * * * *

            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
            // Both splitters start collapsed, so the side panels are hidden until the user opens
            // them.
            ultraSplitter1.Collapsed = true;
            ultraSplitter2.Collapsed = true;
            try {
                string _appPath = AppDomain.CurrentDomain.BaseDirectory;
                // Both icons come from subfolders of the application base directory; a missing
                // file raises an exception that lands in the catch below.
                _imageDebBlocked = ToolLib.ToolCase.GetImagesFromFileSmall("Secure.png", _appPath + @"\Images");
                _imageLandaroLogoSmall = ToolLib.ToolCase.GetImagesFromFileSmall("LandaroLogo.png", _appPath + @"\ModuleIcons");

                // Row position 0 makes the first activity active after loading.
                GetData(0, _This_ansvarlig_id, _show_ended);
            }
            catch (System.Exception ex) {
                // The wait form is only closed if GetData got far enough to create it.
                if (_runWaitForm != null) {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }
                MessageBox.Show("Fejl i load: " + ex.Message);
                this.Close();
            }
        }
        
        /// <summary>
        /// Hands the form name and the pressed keys to the shared shortcut handler; it only sees
        /// form-level keys because Load sets KeyPreview.
        /// </summary>
        private void CRMActivitys_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
                shortcuts _run_shortcuts = new shortcuts();
                _run_shortcuts.name = this.Name;
                _run_shortcuts.keys_pressed = e;
                Landaro.Utilities.shortcuts.run_general_shortcuts(_run_shortcuts);
        }
        #endregion

        /// <summary>
        /// Without an employee tied to the logged-in user, the timer is left off and a warning is
        /// shown instead.
        /// </summary>
        private void CRMActivitys_Shown(object sender, EventArgs e) {
            if (GlobalVar._CurrentMedarbejderId > 0) {
                timer1.Enabled = true;
            }
            else {
                MessageBox.Show("Bruger du er lukket ind med (" + GlobalVar._CurrentUser + ") , har ikke medarbejder tilknyttet." +
                             "\n\n-- Ingen funktioner kan udføres!" +
                             "\n-- Ingen påmindelser vil blive vist!" +
                             "\n\nBenyt (Generelt/Kartotek/Brugere) og tilknyt medarbejder!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                
            }
        }

        #region GetData
        /// <summary>
        /// The row at _rowPos in the grid becomes active after reload; if _rowPos is past the end,
        /// row 0 is used, e.g. with 5 rows and _rowPos 7 the first row is selected. _get_ended is
        /// passed through to the activity query.
        /// </summary>
        private void GetData(int _rowPos, int _ansvarlig_id, bool _get_ended) {
            // Every query below shares conn.da, and the connection is disposed when the block
            // ends, including on an exception.
            using (db_conn conn = new db_conn(this.Name)) {
                // A small wait form stays visible while the tables load and is closed and disposed
                // at the end; if an exception escapes first, Load's catch closes it.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ CRM Aktiviteter ]..", 500);

                // Klassefisering
                _dtKlassefisering = SystemEnums.EnumToDataTable(_EnumKlassefisering.GetType());
                // The enum table has ID and Description columns, which the combo uses as value and
                // display.
                cbKlasse.DataSource = _dtKlassefisering;
                cbKlasse.DisplayMember = "Description";
                cbKlasse.ValueMember = "ID";

                _dtCRMActivityType = db_CRM_func.get_CRM_activity_type(conn.da);
                cbActivityType.DataSource = _dtCRMActivityType;
                cbActivityType.DisplayMember = "TypeText";
                cbActivityType.ValueMember = "Id";

                // Both activity-type combos share the same DataTable instance.
                cbActivityTypeList.DataSource = _dtCRMActivityType;
                cbActivityTypeList.DisplayMember = "TypeText";
                cbActivityTypeList.ValueMember = "Id";

                _dtMedarbejder = db_employees_func.get_all_employees_by_active_status(active_status.kun_oplyste, conn.da);

                cbMedarbejderToDo.DataSource = _dtMedarbejder;
                cbMedarbejderToDo.DisplayMember = "Name";
                cbMedarbejderToDo.ValueMember = "Id";

                cbMedarbejderToDoList.DataSource = _dtMedarbejder;
                cbMedarbejderToDoList.DisplayMember = "Name";
                cbMedarbejderToDoList.ValueMember = "Id";


                cbCreatedBy.DataSource = _dtMedarbejder;
                cbCreatedBy.DisplayMember = "Name";
                cbCreatedBy.ValueMember = "Id";

                _dtActionType = db_CRM_func.get_CRM_action_types(conn.da);

                cbActionTypeList.DataSource = _dtActionType;
                cbActionTypeList.DisplayMember = "Text";
                cbActionTypeList.ValueMember = "Id";

                _dtAppUsers = db_app_users_func.get_all_users(conn.da);

                _dtActions = db_CRM_func.get_CRM_actions(0, conn.da);


                // A freshly created enum holds its default value 0, so the cast selects index 0 in
                // the address-type combo.
                _AddresseTypes = new AddresseTypes();
                _dtAdresseTypes = SystemEnums.EnumToDataTable(_AddresseTypes.GetType());
                cbAddresseTypes.DataSource = _dtAdresseTypes;
                cbAddresseTypes.DisplayMember = "Description";
                cbAddresseTypes.ValueMember = "ID";
                cbAddresseTypes.SelectedIndex = (int)_AddresseTypes;
                _dt_job_title = new DataTable();
                _dt_job_title = db_addresses_func.get_all_job_title(conn.da);
                cb_job_title_id.DataSource = _dt_job_title;
                cb_job_title_id.DisplayMember = "job_title";
                cb_job_title_id.ValueMember = "id";
                // Index -1 leaves the job title combo with no selection.
                cb_job_title_id.SelectedIndex = -1;
                DataTable _dt_Mailcountry = new DataTable();
                _dt_Mailcountry = db_addresses_func.get_all_countries(conn.da);
                eLand.DataSource = _dt_Mailcountry;
                eLand.DisplayMember = "Name";
                // Countries are chosen by name but stored as Country_ShortName.
                eLand.ValueMember = "Country_ShortName";

                // A new DataSet and BindingSource are built so the actions table is not attached
                // to an older set from a previous load.
                _dsActions = new DataSet();
                _bsActions = new BindingSource();
                _dsActions.Tables.Add(_dtActions);
                // AcceptChanges marks the loaded rows as unchanged, so any later row states
                // reflect only edits made in the form.
                _dtActions.AcceptChanges();
                _bsActions.DataSource = _dsActions;
                // The member name must equal the TableName of the table returned by
                // get_CRM_actions, or the binding source cannot find it.
                _bsActions.DataMember = "CRMActions";

                // The grid is detached from the old binding source before a new one replaces it.
                gridSales.DataSource = null;

                _dsCRMActivitys = new DataSet();
                _bsCRMActivitys = new BindingSource();

                // A positive contact id selects the contact-specific query; otherwise only the
                // responsible id and the ended flag filter the rows.
                if (_ThisCRMContactId > 0) {
                    _dtCRMActivitys = db_CRM_func.get_CRM_activitys(_ThisCRMContactId, _This_ansvarlig_id, _get_ended, conn.da);
                }
                else {
                    _dtCRMActivitys = db_CRM_func.get_CRM_activitys(_This_ansvarlig_id, _get_ended, conn.da);
                }
                

                // The table is added to a fresh DataSet and then resolved by its name
                // "CRMActivitys", so the query must return a table with exactly that name.
                _dsCRMActivitys.Tables.Add(_dtCRMActivitys);
                // After AcceptChanges the loaded rows count as unchanged, so only edits made later
                // show up as modified.
                _dsCRMActivitys.AcceptChanges();
                _bsCRMActivitys.DataSource = _dsCRMActivitys;
                _bsCRMActivitys.DataMember = "CRMActivitys";


                // Currency values are displayed and stored as the same Valuta text.
                _dt_currency = db_currency_func.get_all_currency(conn.da);
                cb_valuta.DataSource = _dt_currency;
                cb_valuta.DisplayMember = "Valuta";
                cb_valuta.ValueMember = "Valuta";

                // Binding has to happen after _bsCRMActivitys is set up, because every editor and
                // the grid attach to that instance.
                BindingForm();

                // The selection is cleared first so only the row chosen below ends up selected and
                // active.
                gridSales.Selected.Rows.Clear();
                gridSales.ActiveRow = null;
                if (gridSales.Rows.Count > 0) {
                    if (_rowPos < gridSales.Rows.Count) {
                        gridSales.Rows[_rowPos].Activate();
                        gridSales.Rows[_rowPos].Selected = true;

                        // Tools["edit"] throws if the toolbar has no tool with that key; the error
                        // is logged and loading continues.
                        try {
                            ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                        }
                        catch (System.Exception _x) {
                            // The log name is the current time in the current culture's format
                            // with slashes and spaces turned into underscores and colons removed,
                            // e.g. "d/m/y h:m:s" becomes "d_m_y_hms".
                            Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs GetData (#EnabledTrue)", _x, "");
                        }
                    }
                    else {
                        // When _rowPos is out of range, the first row is activated and the edit
                        // tool's enabled state is left as it was.
                        gridSales.Rows[0].Activate();
                        gridSales.Rows[0].Selected = true;
                    }
                }
                else {
                    // With no rows there is nothing to edit, so the edit tool is disabled.
                    try {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (System.Exception _x) {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMActivitys.cs GetData (#EnabledFalse)", _x, "");
                    }
                }
                // The grid gets focus and the wait form closes only after all data is bound.
                gridSales.Focus();
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }
        #endregion
        #region BindingForm
        /// <summary>
        /// Existing bindings in the three group boxes and on the grid are removed first, because
        /// adding a second binding to the same property of a control throws; this lets GetData call
        /// BindingForm again on reload. Each ReadValue pushes the current row's value into the
        /// control right away. All bindings use _bsCRMActivitys, so moving the grid's current row
        /// updates every editor.
        /// </summary>
        void BindingForm() {

            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSales1);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSales2);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbSales3);
            gridSales.DataBindings.Clear();

            tbSID.DataBindings.Add("Text", _bsCRMActivitys, "Id").ReadValue();
            tbNavn.DataBindings.Add("Text", _bsCRMActivitys, "Firma").ReadValue();
            tbAdr1.DataBindings.Add("Text", _bsCRMActivitys, "Adresse1").ReadValue();
            tbAdr2.DataBindings.Add("Text", _bsCRMActivitys, "Adresse2").ReadValue();
            tbPostNr.DataBindings.Add("Text", _bsCRMActivitys, "PostNr").ReadValue();
            tbBy.DataBindings.Add("Text", _bsCRMActivitys, "Bynavn").ReadValue();
            tbAttention.DataBindings.Add("Text", _bsCRMActivitys, "Att").ReadValue();
            tbTelefon.DataBindings.Add("Text", _bsCRMActivitys, "Telefon").ReadValue();
            tbMobil.DataBindings.Add("Text", _bsCRMActivitys, "Mobil").ReadValue();
            tbEmail.DataBindings.Add("Text", _bsCRMActivitys, "Email").ReadValue();
            tbAnslaaetindaegt.DataBindings.Add("Text", _bsCRMActivitys, "AnsIndtaegt").ReadValue();
            // Sansynlighed feeds both the text editor's Value and the gauge's Text, so the two
            // always show the same row value.
            tbGuageValue.DataBindings.Add("Value", _bsCRMActivitys, "Sansynlighed").ReadValue();
            tgSansynlighed.DataBindings.Add("Text", _bsCRMActivitys, "Sansynlighed").ReadValue();
            tbForventetlukket.DataBindings.Add("Value", _bsCRMActivitys, "AnsSlut").ReadValue();
            // Followup is bound twice, to the next-contact date and to the start-time editor, so
            // an edit in either one writes to the same column.
            tbNextkontakt.DataBindings.Add("Value", _bsCRMActivitys, "Followup").ReadValue();
            tbTimeStart.DataBindings.Add("Value", _bsCRMActivitys, "Followup").ReadValue();
            cbLukket.DataBindings.Add("Value", _bsCRMActivitys, "Afsluttet").ReadValue();
            // Klasse is bound to SelectedIndex, not to the combo value, so the stored number is
            // used as a list position: Klasse 2 selects the third enum entry whatever its ID.
            cbKlasse.DataBindings.Add("SelectedIndex", _bsCRMActivitys, "Klasse").ReadValue();
            tbTekst.DataBindings.Add("Text", _bsCRMActivitys, "Tekst").ReadValue();
            tbBeskrivelse.DataBindings.Add("Text", _bsCRMActivitys, "Beskrivelse").ReadValue();
            tbLukketsalg.DataBindings.Add("Text", _bsCRMActivitys, "Faktisksalg").ReadValue();
            // These combos match the row value against their ValueMember Id, so an id missing from
            // the lookup table shows no item.
            cbActivityType.DataBindings.Add("Value", _bsCRMActivitys, "ActivityTypeID").ReadValue();
            cbCreatedBy.DataBindings.Add("Value", _bsCRMActivitys, "CreatedBy").ReadValue();
            tbCreatedDate.DataBindings.Add("Value", _bsCRMActivitys, "Created").ReadValue();
            cbMedarbejderToDo.DataBindings.Add("Value", _bsCRMActivitys, "MedarbejderId").ReadValue();

            tb_debitor.DataBindings.Add("Text", _bsCRMActivitys, "DebitorNr").ReadValue();
            // The currency is bound through Text, so the row's Valuta must equal one of the
            // combo's Valuta strings to be matched.
            cb_valuta.DataBindings.Add("Text", _bsCRMActivitys, "Valuta").ReadValue();
            

            ((UltraGridBase)gridSales).SetDataBinding(_bsCRMActivitys, "");
        }
        #endregion
    }
}
