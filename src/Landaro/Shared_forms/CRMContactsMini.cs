/*
 * Lists CRM contacts in a grid on the first tab and edits the selected contact in bound fields on
 * the second tab, driven by ribbon tools for add, edit, save, cancel, refresh, exit and choose. On
 * Load, GetData builds a fresh DataSet and BindingSource, and BindingForm ties both the grid and
 * the detail fields to that one BindingSource, so moving in the grid moves the fields too. Add and
 * edit lock the grid and list tab and unlock the field groups, while save and cancel hand the
 * CRMContacts table to DbFunctionsAll.DoInsertUpdateCancel and reverse that locking. AccountNo and
 * the activity flag must be set before the form loads, because they decide what GetData reads and
 * how an add chooses its account.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using ToolLib;
using Landaro.Functions;
using GlobalCacheAll;
using System.Data;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.Collections.Generic;
using Landaro.Utilities.EF;
using System.Linq;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using SelectSearchFromGridForm_3 = GlobalFormLib.SelectSearchFromGridForm_3;
namespace Landaro.Shared_forms
{
    /// <summary>
    /// Callers set AccountNo and CrmContactTypes between construction and showing, because Load and
    /// add read them. gridCrm is public so that a caller receiving DialogResult.OK from the choose
    /// tool can read the active row.
    /// </summary>
    public class CRMContactsMini : Form
    {
        /// <summary>
        /// Replaced by each GetData call and disposed at the end of a successful load. The Load and
        /// refresh error handlers also use it to close the wait form when a load fails.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        /// <summary>
        /// Replaced on every GetData call and then added to the fresh data set. Add, save and
        /// cancel look it up by the name CRMContacts, so each loader must return a table with that
        /// name.
        /// </summary>
        DataTable _dtCRMContacts = new DataTable();
        DataSet _dsCRMContacts = new DataSet();
        /// <summary>
        /// The single binding source shared by the grid and every detail field. Its Current row is
        /// the one that save works on.
        /// </summary>
        BindingSource _bsCRMContacts = new BindingSource();
        DataTable _dtDebitor = new DataTable();
        DataTable _dtKreditor = new DataTable();
        DataTable _dtMedlem = new DataTable();
        DataTable _dtMedarbejder = new DataTable();
        DataTable _dtSalesPersons = new DataTable();
        /// <summary>
        /// Filled in GetData with the active countries and used as the list behind CbCountry.
        /// </summary>
        DataTable _dtCountries = new DataTable();
        DataTable _dt_currency = new DataTable();
        DataTable _dt_job_title = new DataTable();
        DataTable _dtCRMKeywords = new DataTable();
        int _foundKeyWord = 0;
        int OkSelected = 0;
        /// <summary>
        /// Starts as grid in Load and is then overwritten by the number stored in the user's mail
        /// settings.
        /// </summary>
        user_mail_type _user_mail_type = 0;
        /// <summary>
        /// Reset to false before the settings call, which can change it through ref.
        /// </summary>
        bool _load_default = false;
        /// <summary>
        /// Layout bytes taken in Shown, after the grid has been bound and laid out. They are passed
        /// to the column chooser as the current layout.
        /// </summary>
        byte[] grid_display = { };
        /// <summary>
        /// Layout bytes taken at the end of gridCrm_InitializeLayout, before any saved layout is
        /// applied, so they hold the form's built-in column setup.
        /// </summary>
        byte[] df_grid_display = { };
        /// <summary>
        /// Set only by the constructors. When true, GetData loads an empty table and Shown starts
        /// an add. Save, cancel and a cancelled add dialog then close the form.
        /// </summary>
        bool _from_activity = false;

        /// <summary>
        /// When empty, GetData loads every CRM contact and add asks for the contact type. When set,
        /// the list is limited to this account, the title shows it, and add uses it as the customer
        /// or supplier number without a picker.
        /// </summary>
        public string AccountNo = "";
        /// <summary>
        /// Read only when AccountNo is set. Its int value is matched against the same indexes the
        /// type dialog would give.
        /// </summary>
        public Landaro.Utilities.CrmTypes CrmContactTypes = 0;

        /// <summary>
        /// Constructor for the normal case, not opened from an activity. InitializeComponent has to
        /// run first, because the styling and the ribbon tab both work on the controls and toolbar
        /// manager it creates.
        /// </summary>
        public CRMContactsMini()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            // Sæt global path og værdier
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // This writes to the shared GlobalCache instance, so the value stays set for other
            // forms after this one closes.
            GlobalCache.Instance.LanguagePriFix = "GB";
            // Builds the ribbon tab for this form from its Name, which InitializeComponent has set
            // to CRMContactsMini.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            _from_activity = false; // her kan nemt skiftes i programmet
        }
        /// <summary>
        /// Same setup as the default constructor, except that the activity flag comes from the
        /// caller.
        /// </summary>
        public CRMContactsMini(bool _from_activity_parm)
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(Controls);
            // Sæt global path og værdier
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            _from_activity = _from_activity_parm; // her kan nemt skiftes i programmet
        }

        /// <summary>
        /// Sets the title, loads the user's mail-type setting and fills the screen. If loading
        /// throws, the wait form is closed and disposed, an error is shown and the form closes
        /// without being shown.
        /// </summary>
        private void CRMKartotek_Load(object sender, EventArgs e)
        {
            // With an AccountNo the title names that account. Otherwise it shows the general CRM
            // list title.
            if (string.IsNullOrEmpty(AccountNo))
                this.Text = "CRM kartotek [Kontakter]";
            else
                this.Text = AccountNo + " [Kontakter]";
            // KeyPreview lets the form receive key presses before the focused control, so
            // CRMKartotek_KeyDown can run the general shortcuts from any field.
            this.KeyPreview = true;
            // Office2007ColorTable.ColorScheme is static, so this sets the Infragistics colour
            // scheme for the whole application, not only for this form.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;
            this._user_mail_type = user_mail_type.grid;
            this._load_default = false;
            // Fills Parameters.user_mail_settings for GlobalVar.ActiveId and the current user,
            // which is passed in both user positions. The next lines read the mail type from it.
            Parameters.user_mail_settings.get_settings(GlobalVar.ActiveId, GlobalVar._CurrentUserId, GlobalVar._CurrentUserId, ref this._load_default);
            // Find den valgte type:
            int _selected = 0;
            // Goes through the string form so that a value that does not parse leaves _selected at
            // 0, which becomes the enum value 0.
            int.TryParse(Parameters.user_mail_settings.mail_type.ToString(), out _selected);
            // There is no range check, so any stored number, even one outside the enum, is cast to
            // user_mail_type.
            _user_mail_type = (user_mail_type)_selected;
            // Only the data load is inside the try. The title, settings and colour scheme above
            // run before any failure can be caught.
            try
            {
                // Both branches load with the first row as the active position. The _from_activity
                // flag changes what GetData reads, not which row is picked here.
                if (_from_activity)
                    GetData(0);
                else
                    GetData(0);
            }
            catch (Exception exc)
            {
                // _runWaitForm was created inside GetData, so this only reaches a live wait form
                // when the failure happened after GetData had started.
                _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();
                LandaroMessageBox.Show("Fejl i load: " + exc.Message);
                this.Close();
            }
        }

        // Key_Down events
        private void CRMKartotek_KeyDown(object sender, KeyEventArgs e)
        {
            // A new shortcuts object is built for each key press and carries the form's Name and
            // the key arguments to the shared handler.
            shortcuts _shortcuts = new shortcuts();
            _shortcuts.name = this.Name;
            _shortcuts.keys_pressed = e;

            shortcuts.run_general_shortcuts(_shortcuts);
        }

        /// <summary>
        /// Runs after Load, so the grid has been bound and laid out by now. The layout captured
        /// here is the one the column chooser works from.
        /// </summary>
        private void CRMKartotek_Shown(object sender, EventArgs e)
        {
            // METODE: Gør som det sidste !!
            grid_display = ultragrid.get_displaylayout(this.gridCrm);

            // When opened from an activity the form starts straight in add mode. In that mode
            // save, cancel and a cancelled add dialog all close the form again.
            if (_from_activity)
                ToolClick_add();
        }

        #region ToolbarManager
        // Toolbar Click
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Tool keys are lowercased first, so the match does not depend on how the keys are
            // cased in the toolbar setup.
            switch (((Infragistics.Win.UltraWinToolbars.ToolEventArgs)(e)).Tool.Key.ToLower())
            {
                // The add, edit, save and cancel cases must keep the toolbar pairing consistent.
                // Add and edit switch to save and cancel only, and save and cancel switch back.
                case "add":
                    ToolClick_add();
                    break;
                case "edit":
                    ToolClick_edit();
                    break;

                case "save":
                    ToolClick_save();
                    break;

                case "cancel":
                    ToolClick_cancel();
                    break;

                case "delete":
                    ToolClick_delete();
                    break;

                case "refresh":
                    ToolClick_refresh();
                    break;

                // Close without a DialogResult means a caller waiting on ShowDialog receives
                // Cancel rather than OK.
                case "exitform":
                    this.Close();
                    break;

                // Returns OK to the calling form only when a grid row is active. The caller reads
                // the chosen contact from gridCrm, which is public for that purpose.
                case "valg":
                    // ActiveRow is null when no row is active, for example when the list is empty.
                    // In that case the form stays open and shows a message.
                    if (this.gridCrm.ActiveRow != null)
                    {
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Kontakt skal markeres, før den kan vælges", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    break;
            } // switch
        }
        /// <summary>
        /// Adds a contact row and puts the form in edit mode. The type index means 0 for a lead, 1
        /// for a customer (Debitor), 2 for a supplier (Kreditor) and 3 for a member. Index 3 is
        /// refused with a message.
        /// </summary>
        private void ToolClick_add()
        {
            // In these toolbar calls the first list is enabled and the second disabled. While
            // editing, only save and cancel are available. Every path that does not end in edit
            // mode has to call the reverse pairing.
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform|localmenu", ultraToolbarsManager1);
            int _selected = -1;
            DialogResult retur = DialogResult.None;

            // Without AccountNo the user picks the contact type in a dialog. With AccountNo, the
            // type comes from CrmContactTypes and the add counts as accepted without asking.
            if (string.IsNullOrEmpty(AccountNo))
            {
                CreateCrmContact createCrmContact = new CreateCrmContact();
                retur = createCrmContact.ShowDialog();
                // Read before Dispose, while the dialog's controls still exist. A value of -1
                // (nothing chosen) skips every branch below.
                _selected = createCrmContact.cbContactType.SelectedIndex;
                createCrmContact.Dispose();
            }
            else
            {
                retur = DialogResult.OK;
                // The numeric value of CrmContactTypes decides the branch below, exactly as the
                // combo index would when no AccountNo is set.
                _selected = (int)CrmContactTypes;
            }

            // A dialog result other than OK skips every row-building branch and goes to the reset
            // at the end.
            if (retur == DialogResult.OK)
            {
                if (_selected >= 0)
                {
                    if (_selected == 0)
                    {
                        // A lead gets a placeholder name and empty account numbers, because it is
                        // not tied to a customer or supplier. Currency defaults to the company's
                        // standard currency.
                        DataRow dr0 = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                        // Every new row is stamped with GlobalVar.ActiveId in Company, the same
                        // value used to load the user's settings.
                        dr0["Company"] = GlobalVar.ActiveId;
                        dr0["Name"] = "NYT CRM EMNE";
                        dr0["Address1"] = "";
                        dr0["Address2"] = "";
                        dr0["ZipCode"] = "";
                        dr0["City"] = "";
                        dr0["Phone"] = "";
                        dr0["Email"] = "";
                        dr0["Homepage"] = "";
                        dr0["Contact"] = "";
                        dr0["Comments"] = "";
                        dr0["Blocked"] = false;
                        dr0["DebtorNo"] = "";
                        dr0["CreditorNo"] = "";
                        dr0["MemberNo"] = "";
                        // No seller is chosen at creation, so the seller column is stored as a
                        // database null rather than 0 or an empty string.
                        dr0["OurSellerID"] = DBNull.Value;
                        // A lead has no customer or supplier to take a currency from, so it always
                        // gets the company's standard currency.
                        dr0["Valuta"] = GlobalVar.ActiveStdValuta;
                        _dsCRMContacts.Tables["CRMContacts"].Rows.Add(dr0);

                        // Anvend nyt felt og Scroll til seneste postion (ny record):
                        this.gridCrm.Rows[this.gridCrm.Rows.Count - 1].Activate();
                        this.gridCrm.Rows[this.gridCrm.Rows.Count - 1].Selected = true;
                        this.gridCrm.Refresh();

                        // 2.2.3 - Sæt Tab fokus til kontaktoplysninger - 12-01-2018
                        if (this.tcCrmContacts.SelectedTab.Index != 1)
                        {
                            // Tab index 1 is the Kontakt tab with the field groups, and index 0 is
                            // the Liste tab with the grid. SelectedTab and ActiveTab are both set
                            // to the contact tab.
                            this.tcCrmContacts.SelectedTab = this.tcCrmContacts.Tabs[1];
                            this.tcCrmContacts.ActiveTab = this.tcCrmContacts.Tabs[1];
                        } // if

                        // Disabling the grid and the list tab keeps the binding position on the
                        // row being edited until save or cancel enables them again.
                        this.gridCrm.Enabled = false;
                        this.tcCrmContacts.Tabs[0].Enabled = false;
                        // Passing "enable" unlocks the fields in each group. Save and cancel pass
                        // an empty string to lock them again.
                        DbFunctionsAll.SetMemGroupEnable(this.GbContacts, "enable");
                        DbFunctionsAll.SetMemGroupEnable(this.GbNotes, "enable");
                        // Id stays read-only even in edit mode. It is the key column named in the
                        // save and cancel calls.
                        this.TbxId.ReadOnly = true;
                        this.TbxName.Focus();
                        // Puts the caret at the start without selecting the placeholder text.
                        this.TbxName.Select(0, 0);
                    }
                    else if (_selected == 1) // Debitor
                    {
                        DialogResult _ok = DialogResult.None;
                        // This placeholder is replaced only when a customer is picked in the
                        // dialog or looked up by AccountNo.
                        Debitor dim_debitor = new Debitor();

                        if (string.IsNullOrEmpty(AccountNo))
                        {
                            // Only active customers (is_active == 1) can be picked.
                            DataTable dt_customer = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");

                            // The picker is set up through public fields with five columns, each
                            // given a source name, a title, a search flag and a width. Only the
                            // town column is shown without being searchable.
                            SelectSearchFromGridForm_3 valg = new SelectSearchFromGridForm_3();
                            valg._dtValgFra = dt_customer;
                            valg._field1_name = "DebitorNr";
                            valg._field1_title = "Debitor Nr";
                            valg._field1_search = true;
                            valg._field1_width = 100;
                            valg._field2_name = "Navn";
                            valg._field2_title = "Navn";
                            valg._field2_search = true;
                            valg._field2_width = 195;
                            valg._field3_name = "Telefon";
                            valg._field3_title = "Telefon";
                            valg._field3_search = true;
                            valg._field3_width = 100;
                            valg._field4_name = "Adresse1";
                            valg._field4_title = "Adresse";
                            valg._field4_search = true;
                            valg._field4_width = 195;
                            valg._field5_name = "Bynavn";
                            valg._field5_title = "By";
                            valg._field5_search = false;
                            valg._field5_width = 94;
                            valg.tbx_search_col1.Text = "";
                            // The search method and single-field mode follow the user's general F5
                            // settings, the same way as in the supplier picker.
                            valg.searchtext_method.Value = Parameters.generally_settings.F5_searchtext_method;
                            valg.empty_grid = false;
                            // The form width is set only for the customer picker. The supplier
                            // picker keeps the width the picker form starts with.
                            valg.form_width = 768;
                            valg.use_single_search_field = Parameters.generally_settings.F5_single_search_field;
                            _ok = valg.ShowDialog();

                            // Reads the active row of the picker after it has closed. That row is
                            // only read when the dialog returned OK with an active row, and only _ok
                            // decides below whether it is used.
                            if (valg.gridValgFrom.ActiveRow == null)
                                _ok = DialogResult.Cancel;
                            if (_ok == DialogResult.OK)
                            {
                                // The picked number comes from the DebitorNr column and is matched
                                // in the in-memory customer list. That list entry also supplies
                                // the currency used for the new row.
                                string CustomerNo = Convert.ToString(valg.gridValgFrom.ActiveRow.Cells["DebitorNr"].Value);
                                dim_debitor = InMemoryLists.Customers(false).Where(w => w.DebitorNr == CustomerNo).FirstOrDefault();
                            }
                            valg.Dispose();
                        }
                        else
                        {
                            _ok = DialogResult.OK;
                            // With a given AccountNo the customer is looked up directly by number,
                            // with no picker shown.
                            dim_debitor = InMemoryLists.Customers(false).Where(w => w.DebitorNr == AccountNo).FirstOrDefault();
                        }

                        if (_ok == DialogResult.OK)
                        {
                            DataRow dr0 = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                            dr0["Company"] = GlobalVar.ActiveId;
                            dr0["Name"] = "";
                            dr0["Address1"] = "";
                            dr0["Address2"] = "";
                            dr0["ZipCode"] = "";
                            dr0["City"] = "";
                            dr0["Phone"] = "";
                            dr0["Email"] = "";
                            dr0["Homepage"] = "";
                            dr0["Contact"] = "";
                            dr0["Comments"] = "";
                            dr0["Blocked"] = false;
                            // The row carries only the customer number. Name and address start
                            // empty, unlike a lead, which gets a placeholder name.
                            dr0["DebtorNo"] = dim_debitor.DebitorNr;
                            dr0["CreditorNo"] = "";
                            dr0["MemberNo"] = "";
                            dr0["OurSellerID"] = DBNull.Value;
                            // Uses the customer's own currency when it has one, otherwise the
                            // company's standard currency.
                            dr0["Valuta"] = dim_debitor.Valuta != null ? dim_debitor.Valuta : GlobalVar.ActiveStdValuta;
                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(dr0);

                            // Anvend nyt felt og Scroll til seneste postion (ny record):
                            this.gridCrm.Rows[this.gridCrm.Rows.Count - 1].Activate();
                            this.gridCrm.Rows[this.gridCrm.Rows.Count - 1].Selected = true;
                            this.gridCrm.Refresh();

                            // 2.2.3 - Sæt Tab fokus til kontaktoplysninger - 12-01-2018
                            if (this.tcCrmContacts.SelectedTab.Index != 1)
                            {
                                this.tcCrmContacts.SelectedTab = this.tcCrmContacts.Tabs[1];
                                this.tcCrmContacts.ActiveTab = this.tcCrmContacts.Tabs[1];
                            } // if

                            this.gridCrm.Enabled = false;
                            this.tcCrmContacts.Tabs[0].Enabled = false;
                            DbFunctionsAll.SetMemGroupEnable(this.GbContacts, "enable");
                            DbFunctionsAll.SetMemGroupEnable(this.GbNotes, "enable");
                            this.TbxId.ReadOnly = true;
                            this.TbxName.Focus();
                            this.TbxName.Select(0, 0);
                        }
                        else // reset
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);

                    }
                    else if (_selected == 2) // Kreditor
                    {
                        DialogResult _ok = DialogResult.None;
                        Landaro.Utilities.EF.Kreditor dim_kreditor = new Landaro.Utilities.EF.Kreditor();

                        if (string.IsNullOrEmpty(AccountNo))
                        {
                            DBKreditor dbk = new DBKreditor();
                            DataTable dt_supplier = new DataTable();
                            // Suppliers for the picker come from the database, while the chosen
                            // supplier is resolved from the in-memory list by KreditorNr.
                            dt_supplier = dbk.GetKreditor();

                            // The picker uses the same five-column setup as the customer picker,
                            // with KreditorNr as the first column in place of DebitorNr.
                            SelectSearchFromGridForm_3 valg = new SelectSearchFromGridForm_3();
                            valg._dtValgFra = dt_supplier;
                            valg._field1_name = "KreditorNr";
                            valg._field1_title = "Kreditor Nr";
                            valg._field1_search = true;
                            valg._field1_width = 100;
                            valg._field2_name = "Navn";
                            valg._field2_title = "Navn";
                            valg._field2_search = true;
                            valg._field2_width = 195;
                            valg._field3_name = "Telefon";
                            valg._field3_title = "Telefon";
                            valg._field3_search = true;
                            valg._field3_width = 100;
                            valg._field4_name = "Adresse1";
                            valg._field4_title = "Adresse";
                            valg._field4_search = true;
                            valg._field4_width = 195;
                            valg._field5_name = "Bynavn";
                            valg._field5_title = "By";
                            valg._field5_search = false;
                            valg._field5_width = 94;
                            valg.tbx_search_col1.Text = "";
                            valg.searchtext_method.Value = Parameters.generally_settings.F5_searchtext_method;
                            valg.empty_grid = false;
                            valg.use_single_search_field = Parameters.generally_settings.F5_single_search_field;

                            // Vis valgform.
                            _ok = valg.ShowDialog();

                            if (valg.gridValgFrom.ActiveRow == null)
                                _ok = DialogResult.Cancel;
                            if (_ok == DialogResult.OK)
                            {
                                // The number is read from the KreditorNr column, the first column
                                // configured for this picker, and matched against the in-memory
                                // supplier list.
                                string CustomerNo = Convert.ToString(valg.gridValgFrom.ActiveRow.Cells["KreditorNr"].Value);
                                dim_kreditor = InMemoryLists.Suppliers(false).Where(w => w.KreditorNr == CustomerNo).FirstOrDefault();
                            }
                            valg.Dispose();
                        }
                        else
                        {
                            _ok = DialogResult.OK;
                            // With an AccountNo, the account is looked up as a supplier number in
                            // the in-memory supplier list.
                            dim_kreditor = InMemoryLists.Suppliers(false).Where(w => w.KreditorNr == AccountNo).FirstOrDefault();
                        }

                        if (_ok == DialogResult.OK)
                        {
                            DataRow dr0 = _dsCRMContacts.Tables["CRMContacts"].NewRow();
                            dr0["Company"] = GlobalVar.ActiveId;
                            dr0["Name"] = "";
                            dr0["Address1"] = "";
                            dr0["Address2"] = "";
                            dr0["ZipCode"] = "";
                            dr0["City"] = "";
                            dr0["Phone"] = "";
                            dr0["Email"] = "";
                            dr0["Homepage"] = "";
                            dr0["Contact"] = "";
                            dr0["Comments"] = "";
                            dr0["Blocked"] = false;
                            dr0["DebtorNo"] = "";
                            // Only CreditorNo is filled, and DebtorNo and MemberNo stay empty, so
                            // the new contact points at a single supplier.
                            dr0["CreditorNo"] = dim_kreditor.KreditorNr;
                            dr0["MemberNo"] = "";
                            dr0["OurSellerID"] = DBNull.Value;
                            // Same currency fallback as for customers, using the supplier's
                            // currency.
                            dr0["Valuta"] = dim_kreditor.Valuta != null ? dim_kreditor.Valuta : GlobalVar.ActiveStdValuta;
                            _dsCRMContacts.Tables["CRMContacts"].Rows.Add(dr0);

                            // Anvend nyt felt og Scroll til seneste postion (ny record):
                            this.gridCrm.Rows[this.gridCrm.Rows.Count - 1].Activate();
                            this.gridCrm.Rows[this.gridCrm.Rows.Count - 1].Selected = true;
                            this.gridCrm.Refresh();

                            // 2.2.3 - Sæt Tab fokus til kontaktoplysninger - 12-01-2018
                            if (this.tcCrmContacts.SelectedTab.Index != 1)
                            {
                                this.tcCrmContacts.SelectedTab = this.tcCrmContacts.Tabs[1];
                                this.tcCrmContacts.ActiveTab = this.tcCrmContacts.Tabs[1];
                            } // if
                            this.gridCrm.Enabled = false;
                            this.tcCrmContacts.Tabs[0].Enabled = false;
                            DbFunctionsAll.SetMemGroupEnable(this.GbContacts, "enable");
                            DbFunctionsAll.SetMemGroupEnable(this.GbNotes, "enable");
                            this.TbxId.ReadOnly = true;
                            this.TbxName.Focus();
                            this.TbxName.Select(0, 0);
                        }
                        else // reset
                            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);

                    }
                    else if (_selected == 3) // Medarbejder eller Medlem
                    {
                        // Members cannot be added here. The toolbar is restored from save/cancel.
                        LandaroMessageBox.Show("Medlemmer kan ikke oprettes som CRM kontakter!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                    }
                } // if -1
                else
                    MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            } // if ok
            else
            {
                // A dialog that was not OK leaves the table untouched. The toolbar is reset, and
                // when opened from an activity the form closes.
                MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
                if (_from_activity)
                    this.Close();
            } // not ok
        }
        /// <summary>
        /// Puts the current row into edit mode with the same locking as an add, but without
        /// creating a row.
        /// </summary>
        private void ToolClick_edit()
        {
            // Sæt Tab fokus til kontaktoplysninger
            if (this.tcCrmContacts.SelectedTab.Index != 1)
            {
                this.tcCrmContacts.SelectedTab = this.tcCrmContacts.Tabs[1];
                this.tcCrmContacts.ActiveTab = this.tcCrmContacts.Tabs[1];
            } // if

            // Uses the same toolbar pairing as add, so only save and cancel can end this edit.
            MenuClass.ToolbarManagerEnableDisable("save|cancel", "add|edit|refresh|exitform|localmenu", ultraToolbarsManager1);
            this.gridCrm.Enabled = false;
            this.tcCrmContacts.Tabs[0].Enabled = false;
            DbFunctionsAll.SetMemGroupEnable(this.GbContacts, "enable");
            DbFunctionsAll.SetMemGroupEnable(this.GbNotes, "enable");
            // Focus goes to the first-name field with the caret at the start, as it does after an
            // add.
            this.TbxId.ReadOnly = true;
            this.TbxName.Focus();
            this.TbxName.Select(0, 0);
        }
        /// <summary>
        /// Writes pending changes in the CRMContacts table through the binding source, with Id as
        /// the key column, and then leaves edit mode.
        /// </summary>
        private void ToolClick_save()
        {
            // The wait cursor covers the save call and the grid refresh, and is reset just before
            // activity mode closes the form.
            Cursor.Current = Cursors.WaitCursor;

            // Captures the current row, its table index and its binding position before the save
            // call changes them.
            DataRow _currentRow = ((DataRowView)_bsCRMContacts.Current).Row;
            int _dsRowIndex = _dsCRMContacts.Tables["CRMContacts"].Rows.IndexOf(_currentRow);
            int _bsRowPostion = _bsCRMContacts.Position;

            // The save helper works on the CRMContacts table in _dsCRMContacts through
            // _bsCRMContacts. Because GetData calls AcceptChanges, only rows added or changed
            // since the last load count as pending.
            int _save_ok = DbFunctionsAll.DoInsertUpdateCancel("Save", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");

            // Restores the browse tools, the reverse of the pairing that add and edit set.
            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            // Edit mode is ended whatever _save_ok returns.
            this.gridCrm.Enabled = true;
            this.tcCrmContacts.Tabs[0].Enabled = true;
            // The empty string locks both field groups again, so the fields are read-only until
            // the next add or edit.
            DbFunctionsAll.SetMemGroupEnable(this.GbContacts, "");
            DbFunctionsAll.SetMemGroupEnable(this.GbNotes, "");

            this.gridCrm.Refresh();
            Cursor.Current = Cursors.Default;

            // In activity mode, one save finishes the form's job.
            if (_from_activity)
                this.Close();
        }
        /// <summary>
        /// Cancel discards the pending edit or the new row through the same helper, using the
        /// "Cancel" action.
        /// </summary>
        private void ToolClick_cancel()
        {
            // Uses the same helper and arguments as save, with only the action changed to
            // "Cancel".
            int _save_ok = DbFunctionsAll.DoInsertUpdateCancel("Cancel", _bsCRMContacts, _dsCRMContacts, "CRMContacts", 1, true, "Id");
            MenuClass.ToolbarManagerEnableDisable("add|edit|refresh|exitform|localmenu", "save|cancel", ultraToolbarsManager1);
            this.gridCrm.Enabled = true;
            this.tcCrmContacts.Tabs[0].Enabled = true;
            DbFunctionsAll.SetMemGroupEnable(this.GbContacts, "");
            DbFunctionsAll.SetMemGroupEnable(this.GbNotes, "");
            this.gridCrm.Refresh();

            // In activity mode cancel also closes the form. A caller using ShowDialog then
            // receives Cancel.
            if (_from_activity)
                this.Close();
        }
        private void ToolClick_delete()
        {

        } // function
        /// <summary>
        /// Reloads the data and tries to keep the user's sort and active row. GetData rebinds the
        /// grid, which drops the existing sort, so the sort has to be saved first.
        /// </summary>
        private void ToolClick_refresh()
        {
            try
            {
                // -1 means no row was active. GetData then gets row 0 instead.
                int _currentRowIndex = -1;
                bool _isSorted = false;
                // A separate layout object, so the copied sort survives GetData rebinding the
                // grid.
                UltraGridLayout _SortByLayout = new UltraGridLayout();

                if (this.gridCrm.DisplayLayout.Bands[0].SortedColumns.Count > 0)
                {
                    _isSorted = true;
                    // Copies the layout before the reload, because the reload replaces what the
                    // current layout sorts on.
                    _SortByLayout.CopyFrom(this.gridCrm.DisplayLayout);
                }

                // ActiveRow is null when no row is active. That case is logged here, and
                // _currentRowIndex stays -1.
                try { _currentRowIndex = this.gridCrm.ActiveRow.Index; }
                catch (Exception err)
                {
                    // The second argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed. For example, a time part of
                    // 10:05:07 becomes 100507.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#refresh)", err, "");
                }

                // An active row's index is passed to GetData, so the same position is activated in
                // the reloaded grid before the sort is restored.
                GetData(_currentRowIndex > -1 ? _currentRowIndex : 0);

                if (_isSorted)
                {
                    // Re-adds each saved sort column with its direction and its group-by state.
                    foreach (UltraGridColumn column in _SortByLayout.Bands[0].SortedColumns)
                        this.gridCrm.DisplayLayout.Bands[0].SortedColumns.Add(column.Key, column.SortIndicator == SortIndicator.Descending, column.IsGroupByColumn);

                    // The row is reselected by its index after re-sorting, so it points at
                    // whatever row now sits at that position.
                    if (_currentRowIndex > -1)
                    {
                        this.gridCrm.Rows[_currentRowIndex].Activate();
                        this.gridCrm.Rows[_currentRowIndex].Selected = true;
                    }
                }

                // RefreshSort(false) applies the sort to the rows again. It runs whether or not a
                // sort was restored.
                this.gridCrm.DisplayLayout.Bands[0].SortedColumns.RefreshSort(false);

            }
            catch (Exception exc)
            {
                // Checked for null and for being disposed, because a failure while restoring the
                // sort happens after GetData has already disposed the wait form.
                if (_runWaitForm != null && !_runWaitForm.IsDisposed)
                {
                    _runWaitForm.CloseWaitForm(0);
                    _runWaitForm.Dispose();
                }
                LandaroMessageBox.Show("Fejl i load: " + exc.Message);
            }

        }
        #endregion

        #region Gridcolor and layout
        /// <summary>
        /// Hides every column and then shows a fixed set in a fixed order, starting from visible
        /// position 1. Columns that are not named here stay hidden.
        /// </summary>
        private void gridCrm_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Set Override properties          
            this.gridCrm.DisplayLayout.Override.RowSelectorHeaderStyle = RowSelectorHeaderStyle.ColumnChooserButton;
            // Turns row selectors off, overriding the True set in the designer.
            this.gridCrm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.gridCrm.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.gridCrm.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            #region Kolonne X
            int _synligposition = 0;

            UltraGridBand band = e.Layout.Bands[0];

            // Skjul alle kolonner
            for (int colInx = 0; colInx <= band.Columns.Count - 1; colInx++)
            {
                band.Columns[colInx].Hidden = true;
                // Sort settings are applied to every column, hidden ones included, so that columns
                // shown later through the chooser behave the same.
                Landaro.Utilities.GridFilter.sort(band.Columns[colInx]);
            }
            // Positions start at 1 after the hide loop, so Id gets 1, Title 2, Name 3 and so on,
            // up to Email at 12.
            _synligposition++;

            // Første kolonne !!!!
            band.Columns["Id"].Header.Caption = "Nummer.";
            band.Columns["Id"].Width = 80;
            band.Columns["Id"].Header.VisiblePosition = _synligposition;
            band.Columns["Id"].Hidden = false;
            // Id is right-aligned like a number, while all the text columns below are
            // left-aligned.
            band.Columns["Id"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _synligposition++;

            band.Columns["Title"].Header.Caption = "Titel";
            band.Columns["Title"].Width = 270;
            band.Columns["Title"].Header.VisiblePosition = _synligposition;
            band.Columns["Title"].Hidden = false;
            band.Columns["Title"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["Name"].Header.Caption = "Navn";
            band.Columns["Name"].Width = 270;
            band.Columns["Name"].Header.VisiblePosition = _synligposition;
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["MiddleName"].Header.Caption = "Mellemnavn";
            band.Columns["MiddleName"].Width = 270;
            band.Columns["MiddleName"].Header.VisiblePosition = _synligposition;
            band.Columns["MiddleName"].Hidden = false;
            band.Columns["MiddleName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["LastName"].Header.Caption = "Efternavn";
            band.Columns["LastName"].Width = 270;
            band.Columns["LastName"].Header.VisiblePosition = _synligposition;
            band.Columns["LastName"].Hidden = false;
            band.Columns["LastName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["Address1"].Header.Caption = "Adresse1";
            band.Columns["Address1"].Width = 150;
            band.Columns["Address1"].Header.VisiblePosition = _synligposition;
            band.Columns["Address1"].Hidden = false;
            band.Columns["Address1"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["Address2"].Header.Caption = "Adresse2";
            band.Columns["Address2"].Width = 150;
            band.Columns["Address2"].Header.VisiblePosition = _synligposition;
            band.Columns["Address2"].Hidden = false;
            band.Columns["Address2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["ZipCode"].Header.Caption = "PostNr";
            band.Columns["ZipCode"].Width = 80;
            band.Columns["ZipCode"].Header.VisiblePosition = _synligposition;
            band.Columns["ZipCode"].Hidden = false;
            band.Columns["ZipCode"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["City"].Header.Caption = "Bynavn";
            band.Columns["City"].Width = 120;
            band.Columns["City"].Header.VisiblePosition = _synligposition;
            band.Columns["City"].Hidden = false;
            band.Columns["City"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["Phone"].Header.Caption = "Telefon1";
            band.Columns["Phone"].Width = 120;
            band.Columns["Phone"].Header.VisiblePosition = _synligposition;
            band.Columns["Phone"].Hidden = false;
            band.Columns["Phone"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["Phone2"].Header.Caption = "Telefon2";
            band.Columns["Phone2"].Width = 120;
            band.Columns["Phone2"].Header.VisiblePosition = _synligposition;
            band.Columns["Phone2"].Hidden = false;
            band.Columns["Phone2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            band.Columns["Email"].Header.Caption = "Email";
            band.Columns["Email"].Width = 120;
            band.Columns["Email"].Header.VisiblePosition = _synligposition;
            band.Columns["Email"].Hidden = false;
            band.Columns["Email"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _synligposition++;

            // The title list leaves out Id, so it has one entry fewer than the name list.
            string[] site2_kolonne_name = { "Id", "Title", "Name", "MiddleName", "LastName", "Address1", "Address2", "ZipCode", "City", "Phone", "Phone2", "Email"};
            string[] site2_kolonne_title = { "Title", "Name", "MiddleName", "LastName", "Address1", "Address2", "ZipCode", "City", "Phone", "Phone2", "Email"};
            ultragrid.set_grid_column_default_settings(band, site2_kolonne_name, site2_kolonne_title);
            ultragrid.set_grid_override_settings(gridCrm, true, true, true, true, 0,
                                        Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns,
                                        Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect,
                                        null,
                                        Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex,
                                        0, true, GridNumberColorStyle.OnlyColorOnPositiveAndNegativeNumbers, null
                                        );
            // Standard visning og valgt eller gemt visning - 07-09-2017 - Bemærk grid_display skal have dannet sin DisplayLayout
            df_grid_display = ultragrid.get_displaylayout(gridCrm);
            // Applies the layout chosen or saved under this form's Name. This has to come after
            // df_grid_display is taken, so the default stays unaffected.
            ultragrid.sel_displaylayout(gridCrm, this.Name);

            #endregion
        } // function

        private void gridCrm_InitializeRow(object sender, InitializeRowEventArgs e)
        {
        } // function

        /// <summary>
        /// A double-click only switches to the contact tab. It does not start edit mode.
        /// </summary>
        private void gridCrm_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {

            // Index -1 guards against a row that has no position in the grid, such as a special or
            // template row.
            if ((this.gridCrm.ActiveRow != null) && (this.gridCrm.ActiveRow.Index != -1))
            {
                // Sæt Tab fokus til kontaktoplysninger
                if (this.tcCrmContacts.SelectedTab.Index == 0)
                {
                    this.tcCrmContacts.SelectedTab = this.tcCrmContacts.Tabs[1];
                    this.tcCrmContacts.ActiveTab = this.tcCrmContacts.Tabs[1];
                } // if
            } // if
        } // function

        /// <summary>
        /// Passes both the layout taken at Shown and the default layout, so the chooser can save a
        /// layout or restore the default.
        /// </summary>
        private void gridCrm_BeforeColumnChooserDisplayed(object sender, BeforeColumnChooserDisplayedEventArgs e)
        {
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(grid_display, gridCrm, this.Name, e, df_grid_display);
        } // function

        private void gridCrm_AfterRowActivate(object sender, EventArgs e)
        {

        }
        #endregion

        #region Address/City/Country stuff
        // Tjek postnr igennem postnummer register, og hent by

        private void tbPostNr_Leave(object sender, EventArgs e)
        {
            // An empty postcode leaves the city as it is, rather than clearing it.
            if (this.tbPostNr.Text != string.Empty)
            {
                // The looked-up city replaces whatever text was already in the city field.
                this.TbxCity.Text = GlobalFunctionsFunc.GetCityByZipCode(this.tbPostNr.Text);
            }
        }

        /// <summary>
        /// Shows only the country name in the drop-down and allows single-row selection.
        /// </summary>
        private void CbCountry_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Set Override properties
            this.CbCountry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.CbCountry.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.CbCountry.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;
            // Synlig position af kolonner
            int _synligposition = 0;

            UltraGridBand band = e.Layout.Bands[0];

            // Skjul alle kolonner
            for (int colInx = 0; colInx <= band.Columns.Count - 1; colInx++)
            {
                band.Columns[colInx].Hidden = true;
            }
            _synligposition++;
            // Name is the only column left visible, at position 1. The Country_ShortName value
            // column stays hidden.
            band.Columns["Name"].Hidden = false;
            band.Columns["Name"].Header.Caption = "Land";
            band.Columns["Name"].Width = 180;
            band.Columns["Name"].Header.VisiblePosition = _synligposition;
            band.Columns["Name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;

            // Single-row selection with a row-select click, so picking a country chooses the whole
            // row.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
        } // function
        #endregion

        #region Data

        /// <summary>
        /// Rebuilds the data set and binding source from scratch on every call. _rowPos must be a
        /// valid row index whenever the grid has rows.
        /// </summary>
        private void GetData(int _rowPos)
        {
            // The connection stays open for the whole load, and every db_* call below reads
            // through its da member.
            using (db_conn Conn = new db_conn())
            {
                // Vis status form
                _runWaitForm = new WaitFormSmall();
                // The wait form is shown before any database call. Both error handlers rely on it
                // having been created here.
                _runWaitForm.Show();

                if (string.IsNullOrEmpty(AccountNo))
                    _runWaitForm.SetLoaderText("Indlæsning.. [ CRM Kontakter ]..", 500);
                else
                    _runWaitForm.SetLoaderText("Indlæsning.. [ Kontakter ]..", 500);

                // Keywords, countries and currencies are reloaded on each call along with the
                // contacts.
                _dtCRMKeywords = db_CRM_func.get_CRM_keywords(Conn.da);
                _dtCountries = db_addresses_func.get_active_countries(Conn.da);
                // The country list is rebound on every load, so it is fresh before BindingForm
                // binds the combo's Text to the contact's Country.
                CbCountry.DataSource = _dtCountries;
                CbCountry.DisplayMember = "Name";
                CbCountry.ValueMember = "Country_ShortName";

                // The grid is unbound before the data set is replaced, so it does not keep a
                // reference to the old source.
                gridCrm.DataSource = null;
                _dsCRMContacts = new DataSet();
                _bsCRMContacts = new BindingSource();

                // Activity mode starts from an empty CRMContacts table, so only the new contact is
                // shown. AccountNo limits the list to that account, and without either flag all
                // CRM contacts are loaded.
                if (_from_activity)
                    _dtCRMContacts = db_get_empty_tables_func.get_empty_table(Conn.da, "CRMContacts");
                else if (!string.IsNullOrEmpty(AccountNo))
                    _dtCRMContacts = db_CRM_func.get_CRM_kartotek(AccountNo, Conn.da);
                else
                    _dtCRMContacts = db_CRM_func.get_CRM_kartotek(Conn.da);

                // A DataTable can belong to only one DataSet, so each call adds the newly loaded
                // table to a fresh data set.
                _dsCRMContacts.Tables.Add(_dtCRMContacts);
                // Marks the loaded rows as unchanged, so that a save only picks up what the user
                // changes afterwards.
                _dsCRMContacts.AcceptChanges();
                // Setting DataMember to the table makes Current a DataRowView of a CRMContacts
                // row, which is what save casts it to.
                _bsCRMContacts.DataSource = _dsCRMContacts;
                _bsCRMContacts.DataMember = "CRMContacts";

                // Cache all valuta i dt
                _dt_currency = Landaro.Utilities.ListConverter.ListConverter_ToDataTable(Landaro.Functions.InMemoryLists.Currencies(), "VALUTA");

                _dt_job_title = new DataTable();
                _dt_job_title = db_addresses_func.get_all_job_title(Conn.da);

                // Bind form
                BindingForm();

                // Clears any selection left from before the rebind before the requested row is
                // activated.
                this.gridCrm.Selected.Rows.Clear();
                this.gridCrm.ActiveRow = null;

                if (this.gridCrm.Rows.Count > 0)
                {
                    // Activating a row also moves the shared binding source, so the detail fields
                    // show the same contact as the grid.
                    this.gridCrm.Rows[_rowPos].Activate();
                    this.gridCrm.Rows[_rowPos].Selected = true;

                    try
                    {
                        // Edit is only available when there is a row to edit. Failures are logged
                        // but do not stop the load.
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = true;
                    }
                    catch (Exception err)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#EnabledTrue)", err, "");
                    }
                }
                else
                {
                    try
                    {
                        // With no rows, edit is turned off, so it cannot start on an empty binding
                        // source.
                        this.ultraToolbarsManager1.Tools["edit"].SharedProps.Enabled = false;
                    }
                    catch (Exception err)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "CRMContact.cs GetData (#EnabledFalse)", err, "");
                    }
                }

                gridCrm.Focus();

                // Luk status form
                _runWaitForm.SetLoaderText("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

            } // using
        }
        #endregion

        #region Binding
        /// <summary>
        /// Existing bindings must be removed before new ones are added, because each call binds to
        /// a new binding source and a second binding on the same property would throw.
        /// </summary>
        private void BindingForm()
        {
            // SLET LIGE HVER BINDING INDEN nye binding !!!!!!!! -15-08-2017
            DbFunctionsAll.ClearBindingInControl(GbContacts);
            DbFunctionsAll.ClearBindingInControl(GbNotes);

            // Rediger/Information
            this.gridCrm.DataBindings.Clear();
            // Each field binds its Text to one CRMContacts column. Phone feeds TbxPhone1 and Email
            // feeds TbxEmail1.
            this.TbxId.DataBindings.Add("Text", _bsCRMContacts, "Id");
            this.TbxTitle.DataBindings.Add("Text", _bsCRMContacts, "Title");
            this.TbxName.DataBindings.Add("Text", _bsCRMContacts, "Name");
            this.TbxMiddleName.DataBindings.Add("Text", _bsCRMContacts, "MiddleName");
            this.TbxLastName.DataBindings.Add("Text", _bsCRMContacts, "LastName");
            this.TbxPhone1.DataBindings.Add("Text", _bsCRMContacts, "Phone");
            this.TbxPhone2.DataBindings.Add("Text", _bsCRMContacts, "Phone2");
            this.TbxEmail1.DataBindings.Add("Text", _bsCRMContacts, "Email");
            this.TbxAddress1.DataBindings.Add("Text", _bsCRMContacts, "Address1");
            this.TbxAddress2.DataBindings.Add("Text", _bsCRMContacts, "Address2");
            this.tbPostNr.DataBindings.Add("Text", _bsCRMContacts, "ZipCode");
            this.TbxCity.DataBindings.Add("Text", _bsCRMContacts, "City");
            // The country is bound through the combo's Text, that is the displayed name, not
            // through its ValueMember.
            this.CbCountry.DataBindings.Add("Text", _bsCRMContacts, "Country");
            this.TbxComments.DataBindings.Add("Text", _bsCRMContacts, "Comments");
            // The grid is bound to the same binding source as the fields, so moving the grid row
            // changes the record shown in them.
            this.gridCrm.SetDataBinding(_bsCRMContacts, "");

        } //function
        #endregion

        #region Designer
        /// <summary>
        /// Designer container holding the components created with it, such as the toolbar manager.
        /// Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel CRMKartotek_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcCrmContacts;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox GbContacts;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxEmail1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxPhone1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxCity;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxAddress2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxAddress1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.Misc.UltraGroupBox GbNotes;
        /// <summary>
        /// Declared internal rather than private, so code elsewhere in the same assembly can reach
        /// the notes box.
        /// </summary>
        internal System.Windows.Forms.TextBox TbxComments;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxLastName;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxMiddleName;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTitle;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxPhone2;
        private System.Windows.Forms.Label label29;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbCountry;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        public Infragistics.Win.UltraWinGrid.UltraGrid gridCrm;

        /// <summary>
        /// Disposes the designer container only when disposing is true, then lets the base Form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two tabs: Liste holds gridCrm, and Kontakt holds the contact and notes
        /// groups. Every detail field starts read-only until SetMemGroupEnable unlocks it. This
        /// method also wires the Load, Shown and KeyDown handlers, the grid events, the postcode
        /// Leave handler and the toolbar ToolClick handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CRMContactsMini));
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridCrm = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.GbContacts = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxPhone2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.CbCountry = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label47 = new System.Windows.Forms.Label();
            this.TbxTitle = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.TbxLastName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label4 = new System.Windows.Forms.Label();
            this.TbxMiddleName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.TbxEmail1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxPhone1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxCity = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxAddress2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxAddress1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.GbNotes = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxComments = new System.Windows.Forms.TextBox();
            this.CRMKartotek_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tcCrmContacts = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this._CRMKartotek_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._CRMKartotek_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKartotek_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._CRMKartotek_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridCrm)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbContacts)).BeginInit();
            this.GbContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCountry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLastName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxMiddleName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbNotes)).BeginInit();
            this.GbNotes.SuspendLayout();
            this.CRMKartotek_Fill_Panel.ClientArea.SuspendLayout();
            this.CRMKartotek_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcCrmContacts)).BeginInit();
            this.tcCrmContacts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridCrm);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(880, 611);
            // 
            // gridCrm
            // 
            this.gridCrm.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridCrm.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCrm.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridCrm.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridCrm.DisplayLayout.GroupByBox.Hidden = true;
            this.gridCrm.DisplayLayout.MaxColScrollRegions = 1;
            this.gridCrm.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridCrm.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridCrm.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.gridCrm.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.gridCrm.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.gridCrm.DisplayLayout.Override.CellPadding = 0;
            this.gridCrm.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
            this.gridCrm.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridCrm.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridCrm.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.gridCrm.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridCrm.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridCrm.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridCrm.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridCrm.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridCrm.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridCrm.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridCrm.DisplayLayout.UseFixedHeaders = true;
            this.gridCrm.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridCrm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridCrm.Location = new System.Drawing.Point(0, 0);
            this.gridCrm.Name = "gridCrm";
            this.gridCrm.Size = new System.Drawing.Size(880, 611);
            this.gridCrm.TabIndex = 7;
            this.gridCrm.Text = "ultraGrid1";
            this.gridCrm.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridCrm_InitializeLayout);
            this.gridCrm.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridCrm_InitializeRow);
            this.gridCrm.AfterRowActivate += new System.EventHandler(this.gridCrm_AfterRowActivate);
            this.gridCrm.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridCrm_DoubleClickRow);
            this.gridCrm.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridCrm_BeforeColumnChooserDisplayed);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(880, 611);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.GbContacts);
            this.ultraPanel1.ClientArea.Controls.Add(this.GbNotes);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(880, 611);
            this.ultraPanel1.TabIndex = 191;
            // 
            // GbContacts
            // 
            this.GbContacts.Controls.Add(this.TbxPhone2);
            this.GbContacts.Controls.Add(this.label29);
            this.GbContacts.Controls.Add(this.CbCountry);
            this.GbContacts.Controls.Add(this.label47);
            this.GbContacts.Controls.Add(this.TbxTitle);
            this.GbContacts.Controls.Add(this.label18);
            this.GbContacts.Controls.Add(this.TbxLastName);
            this.GbContacts.Controls.Add(this.label4);
            this.GbContacts.Controls.Add(this.TbxMiddleName);
            this.GbContacts.Controls.Add(this.label3);
            this.GbContacts.Controls.Add(this.TbxEmail1);
            this.GbContacts.Controls.Add(this.TbxPhone1);
            this.GbContacts.Controls.Add(this.TbxCity);
            this.GbContacts.Controls.Add(this.tbPostNr);
            this.GbContacts.Controls.Add(this.TbxAddress2);
            this.GbContacts.Controls.Add(this.TbxAddress1);
            this.GbContacts.Controls.Add(this.TbxName);
            this.GbContacts.Controls.Add(this.TbxId);
            this.GbContacts.Controls.Add(this.label7);
            this.GbContacts.Controls.Add(this.label11);
            this.GbContacts.Controls.Add(this.label12);
            this.GbContacts.Controls.Add(this.label13);
            this.GbContacts.Controls.Add(this.label14);
            this.GbContacts.Controls.Add(this.label15);
            this.GbContacts.Controls.Add(this.label16);
            this.GbContacts.Controls.Add(this.label17);
            this.GbContacts.Location = new System.Drawing.Point(0, 0);
            this.GbContacts.Name = "GbContacts";
            this.GbContacts.Size = new System.Drawing.Size(376, 352);
            this.GbContacts.TabIndex = 0;
            this.GbContacts.Text = "Kontakt";
            // 
            // TbxPhone2
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.TbxPhone2.Appearance = appearance1;
            this.TbxPhone2.BackColor = System.Drawing.Color.White;
            this.TbxPhone2.Location = new System.Drawing.Point(93, 175);
            this.TbxPhone2.Margin = new System.Windows.Forms.Padding(2);
            this.TbxPhone2.Name = "TbxPhone2";
            this.TbxPhone2.ReadOnly = true;
            this.TbxPhone2.Size = new System.Drawing.Size(92, 21);
            this.TbxPhone2.TabIndex = 10;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(9, 179);
            this.label29.Margin = new System.Windows.Forms.Padding(2);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(49, 13);
            this.label29.TabIndex = 5029;
            this.label29.Text = "Telefon2";
            // 
            // CbCountry
            // 
            this.CbCountry.AllowNull = Infragistics.Win.DefaultableBoolean.True;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.Black;
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            this.CbCountry.Appearance = appearance2;
            this.CbCountry.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.CbCountry.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance3.BackColor = System.Drawing.SystemColors.Window;
            appearance3.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.CbCountry.DisplayLayout.Appearance = appearance3;
            this.CbCountry.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.CbCountry.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCountry.DisplayLayout.GroupByBox.Appearance = appearance4;
            appearance5.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCountry.DisplayLayout.GroupByBox.BandLabelAppearance = appearance5;
            this.CbCountry.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance6.BackColor2 = System.Drawing.SystemColors.Control;
            appearance6.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
            this.CbCountry.DisplayLayout.GroupByBox.PromptAppearance = appearance6;
            this.CbCountry.DisplayLayout.MaxColScrollRegions = 1;
            this.CbCountry.DisplayLayout.MaxRowScrollRegions = 1;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            appearance7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CbCountry.DisplayLayout.Override.ActiveCellAppearance = appearance7;
            appearance8.BackColor = System.Drawing.SystemColors.Highlight;
            appearance8.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.CbCountry.DisplayLayout.Override.ActiveRowAppearance = appearance8;
            this.CbCountry.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.CbCountry.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            this.CbCountry.DisplayLayout.Override.CardAreaAppearance = appearance9;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.CbCountry.DisplayLayout.Override.CellAppearance = appearance10;
            this.CbCountry.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.CbCountry.DisplayLayout.Override.CellPadding = 0;
            appearance11.BackColor = System.Drawing.SystemColors.Control;
            appearance11.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance11.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance11.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance11.BorderColor = System.Drawing.SystemColors.Window;
            this.CbCountry.DisplayLayout.Override.GroupByRowAppearance = appearance11;
            appearance12.TextHAlignAsString = "Left";
            this.CbCountry.DisplayLayout.Override.HeaderAppearance = appearance12;
            this.CbCountry.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.CbCountry.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            this.CbCountry.DisplayLayout.Override.RowAppearance = appearance13;
            this.CbCountry.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CbCountry.DisplayLayout.Override.TemplateAddRowAppearance = appearance14;
            this.CbCountry.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.CbCountry.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.CbCountry.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.CbCountry.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.CbCountry.LimitToList = true;
            this.CbCountry.Location = new System.Drawing.Point(93, 299);
            this.CbCountry.Margin = new System.Windows.Forms.Padding(2);
            this.CbCountry.Name = "CbCountry";
            this.CbCountry.ReadOnly = true;
            this.CbCountry.Size = new System.Drawing.Size(267, 22);
            this.CbCountry.TabIndex = 23;
            this.CbCountry.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.CbCountry_InitializeLayout);
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(9, 304);
            this.label47.Margin = new System.Windows.Forms.Padding(2);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(31, 13);
            this.label47.TabIndex = 5028;
            this.label47.Text = "Land";
            // 
            // TbxTitle
            // 
            appearance15.BackColor = System.Drawing.Color.White;
            this.TbxTitle.Appearance = appearance15;
            this.TbxTitle.BackColor = System.Drawing.Color.White;
            this.TbxTitle.Location = new System.Drawing.Point(93, 50);
            this.TbxTitle.Margin = new System.Windows.Forms.Padding(2);
            this.TbxTitle.Name = "TbxTitle";
            this.TbxTitle.ReadOnly = true;
            this.TbxTitle.Size = new System.Drawing.Size(267, 21);
            this.TbxTitle.TabIndex = 2;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(9, 54);
            this.label18.Margin = new System.Windows.Forms.Padding(2);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(27, 13);
            this.label18.TabIndex = 1032;
            this.label18.Text = "Titel";
            // 
            // TbxLastName
            // 
            appearance16.BackColor = System.Drawing.Color.White;
            this.TbxLastName.Appearance = appearance16;
            this.TbxLastName.BackColor = System.Drawing.Color.White;
            this.TbxLastName.Location = new System.Drawing.Point(93, 125);
            this.TbxLastName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxLastName.Name = "TbxLastName";
            this.TbxLastName.ReadOnly = true;
            this.TbxLastName.Size = new System.Drawing.Size(267, 21);
            this.TbxLastName.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 129);
            this.label4.Margin = new System.Windows.Forms.Padding(2);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 1028;
            this.label4.Text = "Efternavn";
            // 
            // TbxMiddleName
            // 
            appearance17.BackColor = System.Drawing.Color.White;
            this.TbxMiddleName.Appearance = appearance17;
            this.TbxMiddleName.BackColor = System.Drawing.Color.White;
            this.TbxMiddleName.Location = new System.Drawing.Point(93, 100);
            this.TbxMiddleName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxMiddleName.Name = "TbxMiddleName";
            this.TbxMiddleName.ReadOnly = true;
            this.TbxMiddleName.Size = new System.Drawing.Size(267, 21);
            this.TbxMiddleName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 104);
            this.label3.Margin = new System.Windows.Forms.Padding(2);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 1026;
            this.label3.Text = "Mellemnavn";
            // 
            // TbxEmail1
            // 
            appearance18.BackColor = System.Drawing.Color.White;
            this.TbxEmail1.Appearance = appearance18;
            this.TbxEmail1.BackColor = System.Drawing.Color.White;
            this.TbxEmail1.Location = new System.Drawing.Point(93, 200);
            this.TbxEmail1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxEmail1.Name = "TbxEmail1";
            this.TbxEmail1.ReadOnly = true;
            this.TbxEmail1.Size = new System.Drawing.Size(267, 21);
            this.TbxEmail1.TabIndex = 12;
            // 
            // TbxPhone1
            // 
            appearance19.BackColor = System.Drawing.Color.White;
            this.TbxPhone1.Appearance = appearance19;
            this.TbxPhone1.BackColor = System.Drawing.Color.White;
            this.TbxPhone1.Location = new System.Drawing.Point(93, 150);
            this.TbxPhone1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxPhone1.Name = "TbxPhone1";
            this.TbxPhone1.ReadOnly = true;
            this.TbxPhone1.Size = new System.Drawing.Size(92, 21);
            this.TbxPhone1.TabIndex = 9;
            // 
            // TbxCity
            // 
            appearance20.BackColor = System.Drawing.Color.White;
            this.TbxCity.Appearance = appearance20;
            this.TbxCity.BackColor = System.Drawing.Color.White;
            this.TbxCity.Location = new System.Drawing.Point(219, 275);
            this.TbxCity.Margin = new System.Windows.Forms.Padding(2);
            this.TbxCity.Name = "TbxCity";
            this.TbxCity.ReadOnly = true;
            this.TbxCity.Size = new System.Drawing.Size(141, 21);
            this.TbxCity.TabIndex = 22;
            // 
            // tbPostNr
            // 
            appearance21.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Appearance = appearance21;
            this.tbPostNr.BackColor = System.Drawing.Color.White;
            this.tbPostNr.Location = new System.Drawing.Point(93, 275);
            this.tbPostNr.Margin = new System.Windows.Forms.Padding(2);
            this.tbPostNr.Name = "tbPostNr";
            this.tbPostNr.ReadOnly = true;
            this.tbPostNr.Size = new System.Drawing.Size(92, 21);
            this.tbPostNr.TabIndex = 21;
            this.tbPostNr.Leave += new System.EventHandler(this.tbPostNr_Leave);
            // 
            // TbxAddress2
            // 
            appearance22.BackColor = System.Drawing.Color.White;
            this.TbxAddress2.Appearance = appearance22;
            this.TbxAddress2.BackColor = System.Drawing.Color.White;
            this.TbxAddress2.Location = new System.Drawing.Point(93, 250);
            this.TbxAddress2.Margin = new System.Windows.Forms.Padding(2);
            this.TbxAddress2.Name = "TbxAddress2";
            this.TbxAddress2.ReadOnly = true;
            this.TbxAddress2.Size = new System.Drawing.Size(267, 21);
            this.TbxAddress2.TabIndex = 20;
            // 
            // TbxAddress1
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            this.TbxAddress1.Appearance = appearance23;
            this.TbxAddress1.BackColor = System.Drawing.Color.White;
            this.TbxAddress1.Location = new System.Drawing.Point(93, 225);
            this.TbxAddress1.Margin = new System.Windows.Forms.Padding(2);
            this.TbxAddress1.Name = "TbxAddress1";
            this.TbxAddress1.ReadOnly = true;
            this.TbxAddress1.Size = new System.Drawing.Size(267, 21);
            this.TbxAddress1.TabIndex = 19;
            // 
            // TbxName
            // 
            appearance24.BackColor = System.Drawing.Color.White;
            this.TbxName.Appearance = appearance24;
            this.TbxName.BackColor = System.Drawing.Color.White;
            this.TbxName.Location = new System.Drawing.Point(93, 75);
            this.TbxName.Margin = new System.Windows.Forms.Padding(2);
            this.TbxName.Name = "TbxName";
            this.TbxName.ReadOnly = true;
            this.TbxName.Size = new System.Drawing.Size(267, 21);
            this.TbxName.TabIndex = 3;
            // 
            // TbxId
            // 
            appearance25.BackColor = System.Drawing.Color.White;
            this.TbxId.Appearance = appearance25;
            this.TbxId.BackColor = System.Drawing.Color.White;
            this.TbxId.Location = new System.Drawing.Point(93, 23);
            this.TbxId.Margin = new System.Windows.Forms.Padding(2);
            this.TbxId.Name = "TbxId";
            this.TbxId.ReadOnly = true;
            this.TbxId.Size = new System.Drawing.Size(92, 21);
            this.TbxId.TabIndex = 0;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 27);
            this.label7.Margin = new System.Windows.Forms.Padding(2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 43;
            this.label7.Text = "CRM Nr:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(9, 204);
            this.label11.Margin = new System.Windows.Forms.Padding(2);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 13);
            this.label11.TabIndex = 30;
            this.label11.Text = "Email";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 154);
            this.label12.Margin = new System.Windows.Forms.Padding(2);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(49, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "Telefon1";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(191, 279);
            this.label13.Margin = new System.Windows.Forms.Padding(2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(22, 13);
            this.label13.TabIndex = 28;
            this.label13.Text = "By:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(9, 279);
            this.label14.Margin = new System.Windows.Forms.Padding(2);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 13);
            this.label14.TabIndex = 27;
            this.label14.Text = "Post nr.:";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(9, 254);
            this.label15.Margin = new System.Windows.Forms.Padding(2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(57, 13);
            this.label15.TabIndex = 26;
            this.label15.Text = "Adresse 2:";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(9, 229);
            this.label16.Margin = new System.Windows.Forms.Padding(2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 25;
            this.label16.Text = "Adresse 1:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(9, 79);
            this.label17.Margin = new System.Windows.Forms.Padding(2);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 13);
            this.label17.TabIndex = 24;
            this.label17.Text = "Fornavn";
            // 
            // GbNotes
            // 
            this.GbNotes.ContentPadding.Bottom = 3;
            this.GbNotes.ContentPadding.Left = 3;
            this.GbNotes.ContentPadding.Right = 3;
            this.GbNotes.ContentPadding.Top = 3;
            this.GbNotes.Controls.Add(this.TbxComments);
            this.GbNotes.Location = new System.Drawing.Point(381, 0);
            this.GbNotes.Margin = new System.Windows.Forms.Padding(2);
            this.GbNotes.Name = "GbNotes";
            this.GbNotes.Size = new System.Drawing.Size(350, 352);
            this.GbNotes.TabIndex = 190;
            this.GbNotes.Text = "Notat";
            // 
            // TbxComments
            // 
            this.TbxComments.AcceptsReturn = true;
            this.TbxComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TbxComments.Location = new System.Drawing.Point(6, 19);
            this.TbxComments.Multiline = true;
            this.TbxComments.Name = "TbxComments";
            this.TbxComments.ReadOnly = true;
            this.TbxComments.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TbxComments.Size = new System.Drawing.Size(338, 327);
            this.TbxComments.TabIndex = 40;
            // 
            // CRMKartotek_Fill_Panel
            // 
            this.CRMKartotek_Fill_Panel.ClientArea.Controls.Add(this.tcCrmContacts);
            this.CRMKartotek_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.CRMKartotek_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CRMKartotek_Fill_Panel.Location = new System.Drawing.Point(8, 55);
            this.CRMKartotek_Fill_Panel.Name = "CRMKartotek_Fill_Panel";
            this.CRMKartotek_Fill_Panel.Size = new System.Drawing.Size(884, 637);
            this.CRMKartotek_Fill_Panel.TabIndex = 0;
            // 
            // tcCrmContacts
            // 
            this.tcCrmContacts.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcCrmContacts.Controls.Add(this.ultraTabPageControl1);
            this.tcCrmContacts.Controls.Add(this.ultraTabPageControl2);
            this.tcCrmContacts.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tcCrmContacts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcCrmContacts.Location = new System.Drawing.Point(0, 0);
            this.tcCrmContacts.Name = "tcCrmContacts";
            this.tcCrmContacts.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tcCrmContacts.Size = new System.Drawing.Size(884, 637);
            this.tcCrmContacts.TabIndex = 0;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Liste";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Kontakt";
            this.tcCrmContacts.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(871, 491);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(880, 611);
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Left
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMKartotek_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._CRMKartotek_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Left.Name = "_CRMKartotek_Toolbars_Dock_Area_Left";
            this._CRMKartotek_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 637);
            this._CRMKartotek_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.MdiMergeable = false;
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Right
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMKartotek_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._CRMKartotek_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(892, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Right.Name = "_CRMKartotek_Toolbars_Dock_Area_Right";
            this._CRMKartotek_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 637);
            this._CRMKartotek_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Top
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMKartotek_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._CRMKartotek_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._CRMKartotek_Toolbars_Dock_Area_Top.Name = "_CRMKartotek_Toolbars_Dock_Area_Top";
            this._CRMKartotek_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(900, 55);
            this._CRMKartotek_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _CRMKartotek_Toolbars_Dock_Area_Bottom
            // 
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 692);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Name = "_CRMKartotek_Toolbars_Dock_Area_Bottom";
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(900, 8);
            this._CRMKartotek_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // CRMContactsMini
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.CRMKartotek_Fill_Panel);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._CRMKartotek_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CRMContactsMini";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CRM Kontakter";
            this.Load += new System.EventHandler(this.CRMKartotek_Load);
            this.Shown += new System.EventHandler(this.CRMKartotek_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CRMKartotek_KeyDown);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridCrm)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GbContacts)).EndInit();
            this.GbContacts.ResumeLayout(false);
            this.GbContacts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbCountry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLastName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxMiddleName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEmail1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPhone1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxCity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPostNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxAddress1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxId)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbNotes)).EndInit();
            this.GbNotes.ResumeLayout(false);
            this.GbNotes.PerformLayout();
            this.CRMKartotek_Fill_Panel.ClientArea.ResumeLayout(false);
            this.CRMKartotek_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcCrmContacts)).EndInit();
            this.tcCrmContacts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    } //class
} //ns
