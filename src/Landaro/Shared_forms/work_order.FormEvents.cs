/*
 * Handles the startup, keyboard and closing events of the work order form. Load opens one database
 * connection and shows a small wait form. It then adds menu groups that depend on the licence and
 * company settings, maps the handle type to a voucher type index, loads settings, binds each
 * picker to its lookup table and finally fills the grid. Shown closes that same wait form and
 * selects the first grid row, so Load must leave _runWaitForm open for it. KeyDown fills the
 * delivery address fields on tab index 4 and saves the header, then passes every key to the shared
 * shortcut handler; FormClosing offers to unlock a voucher the current user holds locked.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.DAL;
using Landaro.Functions;
using SplashScreen;
using ToolLib;
using GlobalCacheAll;
using Landaro.Mailservice;
using Landaro.MailService;

using Landaro.Utilities;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;



namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {

        #region Form_start
        // Form start------------------------------------------------------------------------ Form_start
        private void work_order_Load(object sender, EventArgs e)
        {
            // One connection wraps the whole load, and its adapter conn.da is passed to each
            // lookup that takes one. The dimension, price code and fixed account lookups are
            // called without it.
            using (db_conn conn = new db_conn(Name))
            {             
                // This flag is set to true on every load, before any grid data is read.
                _show_noshow_invoiced_lines = true;

                // The wait form is created here and stays open through all of Load. It is closed
                // and disposed in work_order_Shown, or further down if the error account is
                // missing.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Salgsmodul ]..", 500);

                // Without the departments module the label and picker are hidden, and the later
                // departments block leaves their data source unbound.
                if (LicenseUtils.ModDepartments == false)
                {
                    lblDepartments.Visible = false;
                    cbDepartments.Visible = false;

                }

                // Archive forms get none of the extra menu groups; they are handled by
                // deativate_for_archive further down.
                if (!is_archive)
                {
                    #region Copy to another wo
                    // Only the three listed licence keys get the copy group. The group is added
                    // with an empty key, so only its single item carries a key,
                    // copy_to_another_wo.
                    if ((LicenseUtils.LicenseKey == "LICENSE-KEY-A" || LicenseUtils.LicenseKey == "LICENSE-KEY-B") || LicenseUtils.LicenseKey == "LICENSE-KEY-C")
                    {
                        // Add group
                        UltraExplorerBarGroup group = local_menu.Groups.Add("", "Flyt/Kopier");
                        // __________________________________________________
                        UltraExplorerBarItem item = new UltraExplorerBarItem("copy_to_another_wo");
                        item.Text = "Kopier til regnskab";
                        group.Items.Add(item);
                    }
                    #endregion

                    #region xtra apacta
                    // Provider items are only added when the mobile app is enabled and a provider
                    // name is set. The name is compared in lower case, so its stored casing does
                    // not matter.
                    if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
                    {

                        #region Apacta
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                        {

                            // Add group
                            UltraExplorerBarGroup group1 = local_menu.Groups.Add("", "Apacta");

                            // Four items are added, each identified by its key rather than by its
                            // display text.
                            UltraExplorerBarItem item = new UltraExplorerBarItem("apacta_refresh_all");

                            item.Text = "Hent på alle";
                            group1.Items.Add(item);

                            UltraExplorerBarItem item_only_new = new UltraExplorerBarItem("apacta_refresh_only_new");
                            item_only_new.Text = "Hent kun nye sager";
                            group1.Items.Add(item_only_new);

                            UltraExplorerBarItem item_single = new UltraExplorerBarItem("apacta_refresh_single");
                            item_single.Text = "Hent på markeret";
                            group1.Items.Add(item_single);

                            UltraExplorerBarItem item_advance = new UltraExplorerBarItem("apacta_refresh_advance");
                            item_advance.Text = "Advanceret hentning";
                            group1.Items.Add(item_advance);

                            // A non-zero auto-get setting fetches projects during Load, passing in
                            // the open wait form and the number of days back from the company
                            // settings. For example, a setting of 2 gives all_projects = true and
                            // only_new = true, while 1 or any other non-zero value passes false
                            // for both.
                            if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta" && Parameters.company_settings.mobil_app_auto_get_start != 0)
                            {
                              
                                bool all_projects = false;
                                bool only_new = false;
                                if (Parameters.company_settings.mobil_app_auto_get_start == 2) {
                                    all_projects = true;
                                    only_new = true;
                                }
                                Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, null, false, all_projects, only_new, Parameters.company_settings.mobil_app_get_days_back);
                            }

                        }// end if apacta

                        #endregion

                        #region Reeft
                        // This check is a separate if from the one above, but one lower-cased name
                        // can only match one of the two providers. Either way, only one group is
                        // added.
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                        {
                            UltraExplorerBarGroup group1 = local_menu.Groups.Add("", "Reeft");

                            UltraExplorerBarItem item = new UltraExplorerBarItem("reeft_send_one");

                            item.Text = "Opdater opgave i Reeft";
                            group1.Items.Add(item);

                        }// end if reeft


                        #endregion

                    }
                    #endregion
                }


                _runWaitForm.settext1("Indlæser.. [ Fastekonti ]..", 100);
                Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");
                DBFaste DbFaste = new DBFaste();
                // The returned account is kept in fejlkonto for use elsewhere in the form.
                fejlkonto = DbFaste.GetfejlkontoKonto();
                // An empty error account stops the form. The wait form is closed here and the rest
                // of Load is skipped, since Shown will not run.
                if (fejlkonto == string.Empty)
                {
                    MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                    Close();
                    _runWaitForm.CloseWaitForm(0);
                    _runWaitForm.Dispose();
                    return;
                }

                // KeyPreview lets work_order_KeyDown see keys before the focused control does. The
                // Ctrl+A and Ctrl+D address shortcuts depend on this.
                KeyPreview = true;
                local_menu_splitter.Collapsed = true;
                // Two icons are loaded from the MenuImages folder under the application path and
                // kept in fields on the form.
                this._image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + @"\MenuImages");
                this._image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + @"\MenuImages");


                // Maps the handle type name to a voucher type index, which later becomes the
                // selected index of cbBilagsType, so the combo items must follow this same order.
                // For example, "Ordre" gives 2. A name not listed here leaves bilagstype at the
                // value it already had.
                switch (this.handletype)
                {
                    case "Ingen type":
                        this.bilagstype = 0;
                        break;
                    case "Tilbud":
                        this.bilagstype = 1;
                        break;
                    case "Ordre":
                        this.bilagstype = 2;
                        break;
                    case "Arbejdskort":
                        this.bilagstype = 3;
                        break;
                    case "Faktura":
                        this.bilagstype = 4;
                        break;
                    case "Kreditnota":
                        this.bilagstype = 5;
                        break;
                }

                // Four settings groups are loaded for the active company and current user. This
                // happens before any value from them is read below.
                Parameters.inventory_settings.get_settings(Utilities.GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                Parameters.workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                Parameters.sales_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                Parameters.generally_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
               

                

                _product_active_if_not_active = false;
                // The setting is turned into text and parsed back. If the text does not read as
                // true or false, TryParse leaves _product_active_if_not_active false.
                bool.TryParse(Parameters.inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);

                // The status list is built from the enum type of _OpgaveStatusTypes and then bound
                // to the status combo.
                this._dtOpgaveStatus = SystemEnums.EnumToDataTable(_OpgaveStatusTypes.GetType());

                this.cbOpgaveStatus.DataSource = _dtOpgaveStatus;
                // Rows are walked from the end so the loop stays valid if a delete removes a row
                // from the table. The row with id 6 is dropped from the list.
                for (int i = _dtOpgaveStatus.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow r = _dtOpgaveStatus.Rows[i];
                    // The cast to int requires the id column to hold boxed int values.
                    if ((int)r["id"] == 6) r.Delete();
                }

                this.cbOpgaveStatus.DisplayMember = "Description";
                this.cbOpgaveStatus.ValueMember = "ID";
                // Index 0 selects the first status left after the delete.
                this.cbOpgaveStatus.SelectedIndex = 0;

                

                // This relies on bilagstype matching the item order of cbBilagsType, as set by the
                // switch above.
                this.cbBilagsType.SelectedIndex = this.bilagstype;

                _runWaitForm.settext1("Indlæser.. [ Debitorer ]..");


                // With no preset debtor, both customer pickers share the full debtor table. With
                // one, the invoice customer picker lists only that debtor, while the delivery
                // picker still lists all debtors from a separate copy.
                if (_debitor_no == "")
                {
                    // Get Debitor
                    this._dtDebitor = db_debitor_func.get_all_debitor(active_status.Both, null, conn.da);
                    // _bsDebitor only gets its member name here; its DataSource is not set in this
                    // method.
                    this._bsDebitor.DataMember = "Debitor";
                    this.cbFakKundeNr.DataSource = this._dtDebitor;
                    this.cbFakKundeNr.DisplayMember = "DebitorNr";
                    this.cbFakKundeNr.ValueMember = "DebitorNr";
                    // Both pickers have the same DataTable as their source within the form's
                    // binding context, so WinForms links their current position.
                    this.cbLevNr.DataSource = this._dtDebitor;
                    this.cbLevNr.DisplayMember = "DebitorNr";
                    this.cbLevNr.ValueMember = "DebitorNr";
                }
                else if (_debitor_no != "")
                {
                    this._dtDebitor = db_debitor_func.get_debitor_by_debitor_no(_debitor_no, conn.da);
                    this._bsDebitor.DataMember = "Debitor";

                    var dtAll = db_debitor_func.get_all_debitor(active_status.Both, null, conn.da);

                    this.cbFakKundeNr.DataSource = this._dtDebitor;
                    this.cbFakKundeNr.DisplayMember = "DebitorNr";
                    this.cbFakKundeNr.ValueMember = "DebitorNr";
                    this.cbLevNr.DataSource = dtAll;
                    this.cbLevNr.DisplayMember = "DebitorNr";
                    this.cbLevNr.ValueMember = "DebitorNr";
                }


                // Dimensions are always fetched but only bound when the dimension module is
                // licensed. cbDim and cbDimension share the same table.
                var dtDim = DBDimensionerFunc.GetDimensioner();
                if (LicenseUtils.ModDim == true)
                {
                    this.cbDim.DataSource = dtDim;
                    this.cbDim.DisplayMember = "Value";
                    this.cbDim.ValueMember = "id";

                    this.cbDimension.DataSource = dtDim;
                    this.cbDimension.DisplayMember = "Value";
                    this.cbDimension.ValueMember = "id";
                }

                _runWaitForm.settext1("Indlæser.. [ Betalingsbetingelser ]..");

                // Get PaymentTerms
                this._dtBetaling = db_payment_func.get_all_payment_terms(conn.da);
                this._bsBetaling.DataMember = "BETALBET";
                this.cbBetaling.DataSource = this._dtBetaling;
                this.cbBetaling.DisplayMember = "Tekst";
                this.cbBetaling.ValueMember = "Nr";

  
                _runWaitForm.settext1("Indlæser.. [ Ressource, Finans ]..");

                //Get Ressource
                this._dtRessource = db_employees_func.get_all_employees_by_active_status(active_status.Both, conn.da);

                //Get arbejdskort WO_Arbejdskort
                this._dtType = db_work_order_func.get_all_taskTypes(conn.da);
                this.cbType.DataSource = this._dtType;
                this.cbType.DisplayMember = "name";
                this.cbType.ValueMember = "type_id";


                // This matches the check at the start of Load: without the module the pickers stay
                // hidden and unbound.
                if (LicenseUtils.ModDepartments == true)
                {
                    this._dtDepartments = db_departments_func.get_all_departments(conn.da);
                    this.cbDepartments.DataSource = this._dtDepartments;
                    this.cbDepartments.DisplayMember = "name";
                    this.cbDepartments.ValueMember = "id";
                }

                this.cbResponsible.DataSource = this._dtRessource;
                this.cbResponsible.DisplayMember = "Name";
                this.cbResponsible.ValueMember = "Id";

                // dt_appusers is loaded here but not bound to any control in this method. Sales
                // persons are read sorted by Name.
                dt_appusers = db_app_users_func.get_all_active_users(conn.da);
                _dt_SalesPersons = db_employees_func.get_sales_persons("Name", conn.da);
                this.cb_SalesPerson.DataSource = _dt_SalesPersons;
                this.cb_SalesPerson.DisplayMember = "Name";
                this.cb_SalesPerson.ValueMember = "Id";


                // Get VareSalgPris
                this._dtSalgPrisKode = Landaro.DAL.DBPrisKodeFunc.GetAllVareSalgPrisKode();
                this.cbPrisKode.DataSource = this._dtSalgPrisKode;
                this.cbPrisKode.DisplayMember = "PrisKode";
                this.cbPrisKode.ValueMember = "PrisKode";


                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");

                // Archive forms run deativate_for_archive. Otherwise the movetoopen tool is
                // hidden, so this method shows it only on archive forms.
                if (is_archive)
                    deativate_for_archive();
                else
                    ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = false;


                // This comes after all the pickers are bound, so the grid rows can resolve their
                // customer, payment, type and price code values.
                // The list period reaches back show_in_accounting_periods years from the fiscal year.
                Parameters.generally_settings.set_settings(GlobalVar.ActiveId);
                // If GlobalVar.FromYear does not parse, fromYear is DateTime.MinValue and
                // StartDate takes that value directly. With a parsed fiscal start in year Y and 3
                // periods, StartDate falls in Y-2 and EndDate in Y+1.
                bool parsed = DateTime.TryParse(GlobalVar.FromYear, out DateTime fromYear);
                StartDate = parsed ? fromYear.AddYears(-Parameters.generally_settings.show_in_accounting_periods + 1) : fromYear;
                EndDate = fromYear.AddYears(1);
                // Only one extra year is added, so an end date more than a year in the past still
                // lies before today.
                if (EndDate < DateTime.Now) EndDate = EndDate.AddYears(1);
                // The last argument names this handler as the caller. The grid is filled using the
                // StartDate and EndDate just set.
                refresh_grid(false, false, "work_order_Load");
                // Notes are read with the same adapter before the using block disposes the
                // connection.
                load_notes(conn.da);

            }
        }

        /// <summary>
        /// Shown runs after Load has finished and the form is first displayed. It depends on
        /// _runWaitForm still being open from Load.
        /// </summary>
        private void work_order_Shown(object sender, EventArgs e)
        {
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            // wait form start process------------------------------------------------ 
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            // wait form stop process------------------------------------------------

            // regain focus to the right grid ----------------------------------------------------------- v

            this.grid_display = ultragrid.get_displaylayout(this.grid_list);

            // Focus goes to the FakKundeNavn filter of the list grid.
            ultragrid.set_filter_focus(grid_list, "FakKundeNavn");

            // Any selection left by the load is cleared, and then only the first row, if there is
            // one, is made active and selected. An empty grid keeps no active row.
            grid_list.Selected.Rows.Clear();
            grid_list.ActiveRow = null;
            if (grid_list.Rows.Count > 0)
            {
                grid_list.Rows[0].Activate();
                grid_list.Rows[0].Selected = true;
            }


            // The caption as first shown is stored in _thisFormText.
            this._thisFormText = this.Text;
        }



        // Form handling--------------------------------------------------------------- Form_handling

        private void work_order_KeyDown(object sender, KeyEventArgs e)
        {
            // -------------------------------------------------
            // Handle tab pageind 4 (Adresses for leveringsaddress)
            // works like F5 search in 2_finance and 3_Statistics etc.
            if (tcThisBilag.SelectedTab.Index == 4)
            {
                // Ctrl+A -> Fakturaadresse
                if (e.Control && e.KeyCode == Keys.A)
                {
                    // Each shortcut opens its own connection for its lookups and the save. Ctrl+A
                    // needs an editable name field and an active grid row; otherwise a message
                    // asks for the invoice debtor first.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Search For Address
                        if (tbLevNavn.ReadOnly == false && grid_list.ActiveRow != null)
                        {

                            // The address dialog is opened for the invoice customer number of the
                            // active row, with address type debitor and -1 as the third argument.
                            AddressesForm adr = new AddressesForm(grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), "debitor", -1);



                            DialogResult dr = adr.ShowDialog();
                            if (dr == DialogResult.OK)
                            {
                                // An OK result with no active address row is reported to the user
                                // instead of being ignored.
                                if (adr.gridDebitor.ActiveRow != null)
                                {
                                    // The address is read again by its id. The fields are only
                                    // filled when exactly one row comes back; zero or several rows
                                    // leave them unchanged without a message.
                                    DataTable dt = db_addresses_func.get_addresse_by_id(adr.gridDebitor.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", conn.da);
                                    try
                                    {
                                        if (dt.Rows.Count == 1)
                                        {
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                            tbLevNavn.Text = dt.Rows[0]["name"].ToString();
                                            tbLevAdr1.Text = dt.Rows[0]["addr_1"].ToString();
                                            tbLevAdr2.Text = dt.Rows[0]["addr_2"].ToString();
                                            tbLevPostNr.Text = dt.Rows[0]["zipcode"].ToString();
                                            tbLevBy.Text = dt.Rows[0]["city"].ToString();
                                            tbLevAtt.Text = dt.Rows[0]["att"].ToString();
                                            // The header is saved straight away, so the copied
                                            // address is stored without a separate save by the
                                            // user. Errors while filling the fields or saving are
                                            // shown to the user.
                                            var save = DbFunctionsAll.DoInsertUpdateCancel("save", bs_headers, ds_headers, header_tbl_name);
                                            tbLevNavn.Focus();
                                            tbLevNavn.SelectAll();
                                        }
                                        else { }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                            }
                            // The dialog is disposed after it closes, whether the result was OK or
                            // not.
                            adr.Dispose();
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                // Ctrl+d -> Debitor
                if (e.Control && e.KeyCode == Keys.D)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        // Ctrl+D only needs an editable name field; unlike Ctrl+A, it does not
                        // need an active grid row.
                        if (tbLevNavn.ReadOnly == false)
                        {
                            DataTable dt = new DataTable();
                            dt = db_debitor_func.get_all_debitor(active_status.Both, null, conn.da);
                            DialogResult dr = DialogResult.None;
                            // The debtor search returns the chosen DebitorNr and sets dr through
                            // ref. Only an OK result with a non-empty number goes on to fill the
                            // fields.
                            String debitor = F5_search.search_of_debitors(dt, "", ref dr, "DebitorNr");
                            if (dr == DialogResult.OK)
                            {
                                if (string.IsNullOrEmpty(debitor) == false)
                                {
                                    DataView view = dt.DefaultView;
                                    // Single quotes are doubled so that a number containing one
                                    // still forms a valid RowFilter literal. For example, A'1
                                    // becomes 'A''1'.
                                    view.RowFilter = "DebitorNr = '" + debitor.Replace("'", "''") + "'";
                                    // ToTable copies only the filtered rows, so t holds the
                                    // matching debtor, if there is one.
                                    DataTable t = view.ToTable();

                                    try
                                    {
                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();
                                        // If the filter found no row, Rows[0] throws and the
                                        // catch skips the update and shows the error.
                                        tbLevNavn.Text = t.Rows[0]["Navn"].ToString();
                                        tbLevAdr1.Text = t.Rows[0]["Adresse1"].ToString();
                                        tbLevAdr2.Text = t.Rows[0]["Adresse2"].ToString();
                                        tbLevPostNr.Text = t.Rows[0]["PostNr"].ToString();
                                        tbLevBy.Text = t.Rows[0]["Bynavn"].ToString();
                                        tbLevAtt.Text = t.Rows[0]["Kontakt"].ToString();

                                        // As with Ctrl+A, the header is saved straight after the
                                        // delivery fields are filled.
                                        var save = DbFunctionsAll.DoInsertUpdateCancel("save", bs_headers, ds_headers, header_tbl_name);

                                        tbLevNavn.Focus();
                                        tbLevNavn.SelectAll();

                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show("Leveringsadresse kunne ikke gemmes: " + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }

            // -------------------------------------------------
            // handle other keyboard shortcuts
            //  (except nummeric keys and adding chars and numbrs)
            shortcuts short_cuts = new shortcuts();
            // Every key, on any tab, reaches the shared shortcut handler together with the form
            // name, after the address handling above has run.
            short_cuts.name = this.Name;
            short_cuts.keys_pressed = e;
            shortcuts.run_general_shortcuts(short_cuts);

        }

        private void work_order_FormClosing(object sender, FormClosingEventArgs e)
        {

            // erro_msg collects numbered step markers as the method runs, so the error log shows
            // how far it got before an exception.
            string erro_msg = "";
            erro_msg += "1,";

            Form FormToClose = (Form)sender;

            erro_msg += "2,";
            // A full garbage collection and a wait for pending finalizers run on every close,
            // before any unlock question is asked.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            erro_msg += "3,";

            // Since sender is this form, a null Tag becomes CloseFormNow. The next check then
            // passes, but that value skips the unlock question, so the user is only asked when the
            // Tag already held some other value.
            if (FormToClose.Tag == null)
            {
                this.Tag = "CloseFormNow";
            }
            erro_msg += "4,";
            try
            {
                if (FormToClose.Tag != null)
                {

                    erro_msg += "5,";
                    // On tab 0 of mcTab, FindCloseLockedAnnex runs whatever the Tag holds. On any
                    // other tab, the question is only asked when the Tag is not CloseFormNow.
                    if (mcTab.SelectedTab.Index == 0)
                        FindCloseLockedAnnex();
                    else if (mcTab.SelectedTab.Index != 0 && FormToClose.Tag.ToString() != "CloseFormNow")
                    {

                        erro_msg += "6,";
                        if (grid_list.ActiveRow != null)
                        {
                            erro_msg += "7,";
                            bool Locked = false;
                            // A Locked value that does not parse as a boolean counts as unlocked.
                            bool.TryParse(grid_list.ActiveRow.Cells["Locked"].Value.ToString(), out Locked);
                            erro_msg += "8,";
                            if (Locked)
                            {
                                erro_msg += "9,";
                                // Only locks held by the current user are offered for unlocking; a
                                // voucher locked by another user is left as it is.
                                if (grid_list.ActiveRow.Cells["LockedBy"].Value.ToString() == GlobalVar._CurrentUser)
                                {
                                    erro_msg += "10,";
                                    DialogResult dr = System.Windows.Forms.DialogResult.No;
                                    dr = MessageBox.Show("Bilaget " + grid_list.ActiveRow.Cells["BilagsNr"].Value + " - " + grid_list.ActiveRow.Cells["FakKundeNavn"].Value + " er låst til dig som bruger!" + "\n" + "andre brugere vil ikke kunne tilgå bilaget, hvis du efterlader det låst" + "\n\n" + "Skal det låses op?", "www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                    if (dr == System.Windows.Forms.DialogResult.Yes)
                                    {
                                        erro_msg += "11,";
                                        // On Yes, remove_tmp_row runs before UdLaesBilag(false).
                                        // On No, closing is not cancelled, so the form closes with
                                        // the lock kept.
                                        remove_tmp_row();
                                        UdLaesBilag(false);
                                        erro_msg += "12,";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception er)
            {
                // Any exception is passed to Log_files.Error_log_email with the step markers,
                // is_archive and the Tag, and it is not rethrown. The timestamp text has slashes
                // and spaces turned into underscores and colons removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order.cs work_order_FormClosing (#UdLaesBilag)", er, "is_archive: " + is_archive.ToString() + Environment.NewLine + "FormToClose.Tag: " + FormToClose.Tag + Environment.NewLine + "erro_msg: " + erro_msg + Environment.NewLine);
            }
        }
        #endregion


    }


}
