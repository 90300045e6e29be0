/*
 * Shows CRM contacts in a grid whose current row also drives a detail tab of bound editors, lookup
 * combos, a notes box and a checked list of keywords. The constructors set shared global caches
 * and build the form's toolbar tab. Load reads the user's mail settings and calls GetData, which
 * opens a database connection and shows a wait form. GetData then fills the lookup tables and
 * builds a DataSet of contacts and contact–keyword links joined by a relation, and BindingForm
 * binds every editor and the grid to one BindingSource. When opened from an activity, the contacts
 * table starts empty and Shown starts adding a new contact at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using SplashScreen;
using MenuToolLib;
using Landaro.Parameters;

namespace Landaro.CRM
{
    public partial class CRMContacts : System.Windows.Forms.Form
    {
        /// <summary>
        /// Links CRMContacts.id to CRMContactsKeywords.CRMContactsID; it is created again on every
        /// GetData call together with a new DataSet.
        /// </summary>
        DataRelation _relContactsKeywords;

        /// <summary>
        /// Created and disposed inside GetData; Load's error handler closes it only if it is
        /// non-null.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel CRMKartotek_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Top;
        private GridNavigator gridNavigator1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCrmContacts;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridCrm;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbCrmStamdata;
        private Label label1;
        private UltraCombo cbResponsible;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbHjemmeside;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCrmNr;
        private Label label7;
        private Label label10;
        private Label label9;
        private Label label11;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private Label label17;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Label label8;
        private UltraCombo cbMedlem;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Label label5;
        private UltraCombo cbKreditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Label label2;
        private UltraCombo cbDebitor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbSpærret;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private CheckedListBox lbcMemberGroups;
        private Infragistics.Win.Misc.UltraGroupBox gbNotat;
        internal TextBox tbCrmNotat;
        /// <summary>
        /// These tables and binding sources are replaced in GetData, so the objects set here serve
        /// only until the first load.
        /// </summary>
        private DataTable _dtCRMContacts = new DataTable();
        private DataTable _dtCRMContactsKeywords = new DataTable();
        private DataSet _dsCRMContacts = new DataSet();
        private BindingSource _bsCRMContacts = new BindingSource();
        private BindingSource _bsCRMContactsKeywords = new BindingSource();
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtKreditor = new DataTable();
        private DataTable _dtMedlem = new DataTable();
        private DataTable _dtMedarbejder = new DataTable();
        private DataTable _dtCRMKeywords = new DataTable();
        /// <summary>
        /// Per-keyword flag in SetKeyWords: 1 when the current contact is linked to the keyword,
        /// otherwise 0.
        /// </summary>
        private int _foundKeyWord = 0;
        /// <summary>
        /// Set to 1 only while SetKeyWords refills the keyword list, and reset to 0 afterwards.
        /// </summary>
        private int OkSelected = 0;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gbWorking;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraGroupBox gb_workorder;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_workorders;
        private Infragistics.Win.Misc.UltraGroupBox gb_invoice;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_invoice;
        private Infragistics.Win.Misc.UltraGroupBox gb_service;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_service;
        private Infragistics.Win.Misc.UltraGroupBox gb_subscriptions;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_abb;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraButton bu_create_invoice;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Label label25;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_valuta;
        private DataTable _dt_currency = new DataTable();
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_job_title_id;
        private DataTable _dt_job_title = new DataTable();
        /// <summary>
        /// Overwritten in Load with the value read from the user's mail settings.
        /// </summary>
        private user_mail_type _user_mail_type = user_mail_type.default_;
        /// <summary>
        /// Passed by ref to user_mail_settings.get_settings, which may change it.
        /// </summary>
        private bool _load_default = false;
        /// <summary>
        /// Filled in Shown with the grid's display layout as it stands after loading.
        /// </summary>
        private byte[] grid_display = new byte[0];
        private byte[] df_grid_display = new byte[0];
        /// <summary>
        /// True when the form is opened from an activity; GetData then loads an empty contacts
        /// table, and Shown calls click_add.
        /// </summary>
        private bool _from_activity = false;

        private System.ComponentModel.IContainer components = null;

        #region"Init..."
        /// <summary>
        /// Opens the normal contact list (not from an activity).
        /// </summary>
        public CRMContacts()
        {
            InitializeComponent();

            // Both assignments change shared singletons, so anything else that reads the app path
            // or language prefix sees these values.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            
            this.Text = "CRM kartotek [Kontakter]";

            // GetData later looks up the "edit" tool on this toolbar manager and logs an error
            // instead of failing if that tool is not there.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            _from_activity = false;
        }

        /// <summary>
        /// Same setup as the default constructor, but it records whether the form was opened from
        /// an activity.
        /// </summary>
        public CRMContacts(bool _from_activity_parm)
        {
            InitializeComponent();

            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            this.Text = "CRM kartotek [Kontakter]";

            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            _from_activity = _from_activity_parm;
        }
        #endregion

        #region"Load..."
        private void CRMKartotek_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown handler see keys before the focused control does, which the
            // Ctrl+F1 shortcut depends on.
            this.KeyPreview = true;

            // The colour scheme is a static setting of the Infragistics library, so it applies to
            // every Infragistics control, not just this form's.
            Infragistics.Win.Office2007ColorTable.ColorScheme = (Infragistics.Win.Office2007ColorScheme)3;

            // Collapsing the splitter hides the left explorer bar until Ctrl+F1 opens it.
            ultraSplitter1.Collapsed = true;

            ultraExplorerBarLeft.Dock = System.Windows.Forms.DockStyle.Fill;

            _user_mail_type = user_mail_type.activity_closed_internal;
            _load_default = false;
            Landaro.Parameters.user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref _load_default);
            int _tryParse = 0;
            // mail_type goes through its string form; if that string is not an integer, TryParse
            // leaves 0 and the cast gives the enum's zero value.
            int.TryParse(Landaro.Parameters.user_mail_settings.mail_type.ToString(), out _tryParse);
            _user_mail_type = (user_mail_type)_tryParse;

            try
            {
                // Both branches make the same call; the flag's effect on loading is handled inside
                // GetData.
                if (_from_activity) { GetData(0); } else { GetData(0); }
            }
            catch (Exception ex)
            {
                // The wait form is only closed if GetData got far enough to create it.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                }

                // Any load error is shown to the user and the form closes instead of staying open
                // half-filled.
                MessageBox.Show("Fejl i load: " + ex.Message);
                this.Close();
            }
        }
        #endregion

        #region"KeyDown"
        /// <summary>
        /// Every key press first goes to the general shortcut handler; Ctrl+F1 then also expands
        /// the splitter and moves focus to the explorer bar.
        /// </summary>
        private void CRMKartotek_KeyDown(object sender, KeyEventArgs e)
        {
            Landaro.Utilities.shortcuts _shortcut = new Landaro.Utilities.shortcuts();
            _shortcut.name = this.Name;
            _shortcut.keys_pressed = e;

            Landaro.Utilities.shortcuts.run_general_shortcuts(_shortcut);

            if (e.Control && e.KeyCode == Keys.F1)
            {
                ultraSplitter1.Collapsed = false;

                ultraExplorerBarLeft.Focus();
            }
        }
        #endregion

        private void CRMKartotek_Shown(object sender, EventArgs e)
        {
            // Runs after the form is visible, so the layout captured here includes everything set
            // up during Load.
            grid_display = ultragrid.get_displaylayout(gridCrm);

            if (_from_activity)
            {
                // The connection is opened only for the click_add call and is disposed when that
                // call returns.
                using (db_conn sql = new db_conn())
                {
                    this.click_add(sql.da);
                }
            }
        }

        #region"GetData..."
        /// <summary>
        /// _rowPos is the grid row index to activate after loading; it must be below the row count,
        /// and the only value passed here is 0.
        /// </summary>
        private void GetData(int _rowPos)
        {
            using (db_conn sql = new db_conn())
            {
                // The wait form is shown inside the connection's using block; if a later step
                // throws, Load's catch closes it.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæsning.. [ CRM Kontakter ]..", 500);
                // The full keyword list, which SetKeyWords shows as checkbox items.
                _dtCRMKeywords = db_CRM_func.get_CRM_keywords(sql.da);

                //Øvrige debitorer (medlemmer kommer under CRM)
                _dtDebitor = db_debitor_func.get_all_debitor(active_status.all, null, sql.da);
                // Display and value columns are both DebitorNr, so the contact's DebtorNo field
                // stores the number itself.
                cbDebitor.DataSource = _dtDebitor;
                cbDebitor.DisplayMember = "DebitorNr";
                cbDebitor.ValueMember = "DebitorNr";

                //Get creditors
                _dtKreditor = Landaro.DAL.DBKreditorFunc.GetKreditor();
                cbKreditor.DataSource = _dtKreditor;
                cbKreditor.DisplayMember = "KreditorNr";
                cbKreditor.ValueMember = "KreditorNr";

                //Get members 
                _dtMedlem = db_debitor_func.get_all_debitor(active_status.all, null, sql.da);
                cbMedlem.DataSource = _dtMedlem;
                cbMedlem.DisplayMember = "DebitorNr";
                cbMedlem.ValueMember = "DebitorNr";

                //Get responsible employees
                _dtMedarbejder = Landaro.DAL.DBMedarbejderFunc.GetMedarbejdere();
                cbResponsible.DataSource = _dtMedarbejder;
                cbResponsible.DisplayMember = "Name";
                cbResponsible.ValueMember = "Id";

                // Unbinds the grid before its dataset and binding source are replaced.
                gridCrm.DataSource = null;

                // New objects on each call: a DataTable can belong to only one DataSet, and adding
                // the relation name "Rel_Contacts_Keywords" twice to the same DataSet would throw.
                _dsCRMContacts = new DataSet();
                _bsCRMContacts = new BindingSource();
                _bsCRMContactsKeywords = new BindingSource();

                // From an activity only the schema is loaded, so the grid has no rows and only the
                // contact being added is shown.
                if (_from_activity) { _dtCRMContacts = db_get_empty_tables_func.get_empty_table(sql.da, "CRMContacts"); } else { _dtCRMContacts = db_CRM_func.get_CRM_kartotek(sql.da); }
                _dtCRMContactsKeywords = db_CRM_func.get_CRM_contacts_keywords(sql.da);

                // The lookups by "CRMContacts" and "CRMContactsKeywords" below depend on the data
                // layer giving the tables exactly these names.
                _dsCRMContacts.Tables.Add(_dtCRMContacts);
                _dsCRMContacts.Tables.Add(_dtCRMContactsKeywords);
                // Marks the loaded rows as unchanged, so only later edits count as changes.
                _dsCRMContacts.AcceptChanges();
                
                _bsCRMContacts.DataSource = _dsCRMContacts;
                _bsCRMContacts.DataMember = "CRMContacts";

                // With createConstraints false no unique or foreign-key constraint is added, so
                // link rows whose contact is not loaded (for example, all of them when the contact
                // table is empty) are still allowed; Nested only affects XML output.
                _relContactsKeywords = new DataRelation("Rel_Contacts_Keywords", _dsCRMContacts.Tables["CRMContacts"].Columns["id"], _dsCRMContacts.Tables["CRMContactsKeywords"].Columns["CRMContactsID"], false);
                _relContactsKeywords.Nested = true;
                _dsCRMContacts.Relations.Add(_relContactsKeywords);

                // Chaining to _bsCRMContacts with the relation name as DataMember makes this
                // source list just the current contact's keyword rows and follow its position.
                _bsCRMContactsKeywords.DataSource = _bsCRMContacts;
                _bsCRMContactsKeywords.DataMember = "Rel_Contacts_Keywords";

                _dt_currency = db_currency_func.get_all_currency(sql.da);
                cb_valuta.DataSource = _dt_currency;
                cb_valuta.DisplayMember = "Valuta";
                cb_valuta.ValueMember = "Valuta";

                // The empty table is replaced at once by the query result.
                _dt_job_title = new DataTable();
                _dt_job_title = db_addresses_func.get_all_job_title(sql.da);
                cb_job_title_id.DataSource = _dt_job_title;
                cb_job_title_id.DisplayMember = "job_title";
                cb_job_title_id.ValueMember = "id";
                // Starts with no job title selected; the ReadValue in BindingForm then shows the
                // current row's value.
                cb_job_title_id.SelectedIndex = -1;

                // Runs after all combo data sources are set, so bound values can be matched to
                // their lookup rows.
                BindingForm();

                gridCrm.Selected.Rows.Clear();
                gridCrm.ActiveRow = null;

                // Example: with 5 loaded contacts and _rowPos 0 the first row is activated and
                // Edit is enabled; with an empty table (from an activity) Edit is disabled.
                if (gridCrm.Rows.Count > 0)
                {
                    gridCrm.Rows[_rowPos].Activate();
                    gridCrm.Rows[_rowPos].Selected = true;

                    try
                    {
                        // A missing "edit" tool throws here; it is logged and the load goes on.
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    }
                    catch (Exception _ex)
                    {
                        // The timestamp has slashes and spaces replaced and colons removed, so it
                        // can be used as part of a file name.
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#EnabledTrue)", _ex, "");
                    }
                }
                else
                {
                    try
                    {
                        ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception _ex)
                    {
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#EnabledFalse)", _ex, "");
                    }
                }

                gridCrm.Focus();

                // Reached only on success; on an error the wait form is closed in Load's catch
                // block.
                _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
            }
        }

        /// <summary>
        /// Runs on every GetData call, so old bindings are cleared first; in WinForms, adding a
        /// second binding for the same property of a control throws ArgumentException.
        /// </summary>
        private void BindingForm()
        {
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbCrmStamdata);
            ToolLib.DbFunctionsAll.ClearBindingInControl(gbNotat);

            // The grid's own control bindings are cleared separately before it is bound again
            // through SetDataBinding at the end.
            gridCrm.DataBindings.Clear();

            tbCrmNr.DataBindings.Add("Text", _bsCRMContacts, "Id");
            // The checkbox writes to the Blocked column when the control is validated, for example
            // when it loses focus, not at each click.
            cbSpærret.DataBindings.Add("Checked", _bsCRMContacts, "Blocked", true, DataSourceUpdateMode.OnValidation);

            tbNavn.DataBindings.Add("Text", _bsCRMContacts, "Name");
            tbAdresse1.DataBindings.Add("Text", _bsCRMContacts, "Address1");
            tbAdresse2.DataBindings.Add("Text", _bsCRMContacts, "Address2");
            tbPostNr.DataBindings.Add("Text", _bsCRMContacts, "ZipCode");
            tbBynavn.DataBindings.Add("Text", _bsCRMContacts, "City");
            
            tbTelefon.DataBindings.Add("Text", _bsCRMContacts, "Phone");
            tbEmail.DataBindings.Add("Text", _bsCRMContacts, "Email");
            tbHjemmeside.DataBindings.Add("Text", _bsCRMContacts, "Homepage");
            tbKontakt.DataBindings.Add("Text", _bsCRMContacts, "Contact");
            // Value bindings store the combo's ValueMember, so OurSellerID holds the employee Id
            // while the Name is shown.
            cbResponsible.DataBindings.Add("Value", _bsCRMContacts, "OurSellerID");
            cbDebitor.DataBindings.Add("Value", _bsCRMContacts, "DebtorNo");
            cbKreditor.DataBindings.Add("Value", _bsCRMContacts, "CreditorNo");
            cbMedlem.DataBindings.Add("Value", _bsCRMContacts, "MemberNo");

            tbCrmNotat.DataBindings.Add("Text", _bsCRMContacts, "Comments");

            // Binding Text works for currency because the combo's display and value columns are
            // both Valuta.
            cb_valuta.DataBindings.Add("Text", _bsCRMContacts, "Valuta");
            // ReadValue pushes the current row's job_title_id into the combo right away, replacing
            // the empty selection set in GetData.
            cb_job_title_id.DataBindings.Add("Value", _bsCRMContacts, "job_title_id").ReadValue();

            // The grid shares the editors' binding source, so choosing a grid row changes Current
            // and with it every detail field.
            gridCrm.SetDataBinding(_bsCRMContacts, "");
        }

        /// <summary>
        /// Rebuilds the keyword list for the current contact; it expects _bsCRMContacts.Current to
        /// be a row, since the DataRowView cast is made on it directly.
        /// </summary>
        private void SetKeyWords()
        {
            lbcMemberGroups.Items.Clear();

            OkSelected = 1; // Preventing slection change
            foreach (DataRow row in _dtCRMKeywords.Rows)
            {
                _foundKeyWord = 0;

                DataRow currentRow = ((DataRowView)_bsCRMContacts.Current).Row;
                foreach (DataRow Keyrow in currentRow.GetChildRows("Rel_Contacts_Keywords"))
                {
                    // Comparing as strings lets the IDs match even if the two columns have
                    // different numeric types.
                    if (Keyrow["KeywordID"].ToString() == row["Id"].ToString())
                    {
                        _foundKeyWord = 1;
                    }
                }
                // Example: keywords with Id 1, 2, 3 and a contact linked only to 2 give the items
                // unchecked, checked, unchecked, so item positions follow the row order of
                // _dtCRMKeywords.
                if (_foundKeyWord == 0)
                {
                    lbcMemberGroups.Items.Add(row["CrmKeyWord"].ToString(), CheckState.Unchecked);
                }
                else if (_foundKeyWord == 1)
                {
                    lbcMemberGroups.Items.Add(row["CrmKeyWord"].ToString(), CheckState.Checked);
                }
            }
            // Selection changes count as user edits again.
            OkSelected = 0;
        }
        #endregion
    }
}
