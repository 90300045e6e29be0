/*
 * Sets up the work-order form in two stages. The constructor shows a small wait form, builds the
 * controls, records which voucher number to open and whether to auto-load, and picks the list grid
 * view style from a developer setting. The Load handler then updates the wait-form text at each
 * stage while it applies license and user-permission visibility, adds optional menu groups, and
 * reloads settings. It also fills the combo boxes from one db_conn and a short-lived Entity
 * Framework context, fills the work-order list and notes, and opens a work order when asked. If
 * the active company has no error account among the fixed accounts, the form closes before any
 * list is loaded.
 */
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using static Landaro.TranslationManager;
using ToolLib;
using Landaro.Parameters;
using Landaro;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : System.Windows.Forms.Form
    {
        string last_line_col = "RabatPct";
        private string _change_vareNr = "";
        private bool cal_line = true;
        private DateTime Addrow_date = DateTime.Now;
        public string _thisFormText = string.Empty;



        string current_cell_value = "";
        string current_cell_text = "";
        string current_cell_key = "";

        /// <summary>
        /// Filled in Load from the status enum, minus the row whose id is 6, and used as the data
        /// source of Cb_wo_status.
        /// </summary>
        System.Data.DataTable dt_wo_status = new System.Data.DataTable();
        private int _currentStatus = -1;
        /// <summary>
        /// Set by the constructor from its debitor argument.
        /// </summary>
        private string _debitor_no = "";

        /// <summary>
        /// Set to true again inside Load, so the value seen after loading is always true whatever
        /// it held before.
        /// </summary>
        private bool _show_noshow_invoiced_lines = true;
        #region "Filter - start"
        Landaro.Utilities.SalesLineTypes _fakturaLineTypes_current = SalesLineTypes.Produkt;
        System.Data.DataTable dt_inven_locations = new System.Data.DataTable();
        System.Data.DataTable dt_valuta = new System.Data.DataTable();
        System.Data.DataTable dt_proj_arter = new System.Data.DataTable();
        System.Data.DataTable dt_finans = new System.Data.DataTable();
        System.Data.DataTable dt_other_wo = new System.Data.DataTable();
        System.Data.DataTable dt_invoice_workorder = new System.Data.DataTable();
        System.Data.DataTable dt_inven_transact = new System.Data.DataTable();
        System.Data.DataTable dt_SalesPersons = new System.Data.DataTable();
        #endregion
        System.Data.DataTable dt_appusers = new System.Data.DataTable();

        System.Data.DataTable _dtnotes = new System.Data.DataTable();


        System.Data.DataSet _dsnotes = new System.Data.DataSet();
        BindingSource _bsnotes = new BindingSource();


        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];
        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];
        int activerow_visible_index = -1;

        string fejlkonto = "";

        /// <summary>
        /// CustomerCurrency and DisplayCurrency both start as the active standard currency, with
        /// CustomerCurrencyRate at 100.00.
        /// </summary>
        string CustomerCurrency = Landaro.Utilities.GlobalVar.ActiveStdValuta;
        decimal CustomerCurrencyRate = 100.00M;
        string DisplayCurrency = Landaro.Utilities.GlobalVar.ActiveStdValuta;

        /// <summary>
        /// Created together with the form and kept for its lifetime. It uses the
        /// "RaldaNiasEntities" connection name, while Load opens a separate context on
        /// "LandaroStdDirectoriesEntities" for the lookup lists.
        /// </summary>
        Landaro.Utilities.EF.LandaroStdDirectoriesEntities WorkOrdersContext = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("RaldaNiasEntities"));

        BindingSource bs_wo_HeaderList = new BindingSource();
        List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderList = new List<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderBindingList = new BindingList<Landaro.Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        /// <summary>
        /// Load binds Grid_list to this binding source once InitializeListOfWo has run.
        /// </summary>
        BindingSource wo_HeaderBindingSource = new BindingSource();

        BindingSource bs_CurrentWo_Header = new BindingSource();
        BindingSource bs_CurrentWo_Lines = new BindingSource();
        Landaro.Utilities.EF.OPGLIN_TMP new_wo_tmp_line = new Landaro.Utilities.EF.OPGLIN_TMP();
        string org_wo_line_product = "";




        System.Data.DataTable dt_WO_employees = new System.Data.DataTable();
        System.Data.DataTable dt_Invoice_workorder = new System.Data.DataTable();
        System.Data.DataTable _dt_inven_locations = new System.Data.DataTable();



        /// <summary>
        /// Starts with empty lists and a throwaway UltraGrid and UltraCombo. Load replaces
        /// ProductSearchList, Grid and Combo with real ones only when
        /// wo_product_lines_auto_complete is set; otherwise these placeholders stay in place.
        /// </summary>
        Landaro.Functions.Search.LineSearch Product_LineSearch = new Landaro.Functions.Search.LineSearch(new List<Utilities.finance_account_F5_search>(), new List<Utilities.ProductEnities.product_F5_search>(), new List<Utilities.debitor_F5_search>(), new List<Utilities.creditor_F5_search>(), new UltraGrid(), new UltraCombo());

        List<Landaro.Functions.MsgList> ErrorMsgList = new List<Landaro.Functions.MsgList>();

        bool below_lines_clicked = true;
        string CalcLineProfitPriceTypeCheck = "";
        /// <summary>
        /// A DataSet named "Work orders"; its tables are not added in this code.
        /// </summary>
        System.Data.DataSet dataSet = new DataSet("Work orders");
        private DateTime LastCheck = DateTime.Now;

        /// <summary>
        /// _bilagsNo is parsed with Int32.TryParse into find_WO_no. For example, "1042" gives 1042,
        /// while an empty or non-numeric string gives 0, and 0 stops Load from opening a work order
        /// by number.
        /// </summary>
        public Work_order_2021(string _bilagsNo, string _debitor_no_parm, bool _auto_load_wo)
        {
            // The wait form is shown before InitializeComponent, so it stays visible while the
            // controls are built. Load keeps changing its text at each loading stage.
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Starter.. [ Arbejdsordre ]..");
            InitializeComponent();

            // Must run after InitializeComponent, because it walks this.Controls and needs the
            // controls to exist.
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);
            //Indlæs produkt AutoComplete
            if (Landaro.Parameters.sales_settings.sales_product_lines_auto_complete)
            {
                // Creates the typing assistant with 600 and subscribes to Idled only when the
                // sales setting is on. That setting is read here, before Load reloads the sales
                // settings from the database.
                Product_assistant = new Landaro.Functions.TypeAssistant(600);
                Product_assistant.Idled += Product_assistant_Idled;
            }
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // Writes to the shared GlobalCache instance, so every reader of LanguagePriFix sees
            // "GB" from now on, not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";


            Int32.TryParse(_bilagsNo, out find_WO_no);
            auto_load_wo = _auto_load_wo;
            // Only the empty string is mapped explicitly; a null argument passes the first test
            // and is stored as null.
            if (_debitor_no_parm != "") { _debitor_no = _debitor_no_parm; } else { _debitor_no = string.Empty; }

            // The tab name is the form name without "_2021". For example, a Name of
            // "Work_order_2021" gives "Work_order".
            Landaro.Functions.MenuClass.CreateTab(this.Name.Replace("_2021", ""), ultraToolbarsManager1);

            // Setting05 chooses between a multi-band list view, with the listview tool and
            // parent-work-order context items shown, and a single-band view with all three hidden.
            if (Parameters.developer_settings.Setting05)
            {
                GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.List;
                this.ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = true;
                context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
            }
            else
            {
                GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
                this.ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = false;
                // In single-band mode the whole list context menu is hidden, not only its two
                // parent-work-order items.
                context_menu_list.Visible = false;
                context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
            }
        }

        private void Work_order_2021_Load(object sender, EventArgs e)
        {
            _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("GLOBALTAB_TAB_SETTINGS") + "]..");

            // Runs before the grid is bound, so the binding source is prepared when Grid_list
            // receives it.
            InitializeListOfWo();

            //Grundet at vi har 3 params i layouted skal maxbanddepth sættes.
            Grid_list.DisplayLayout.MaxBandDepth = 3;

            Grid_list.DataSource = wo_HeaderBindingSource;

            Parameters.workorder_translate.get_translation(Utilities.GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            if (LicenseUtils.Crm)
            {
                BtnCrmContacts.Enabled = true;
            }
            else
            {
                BtnCrmContacts.Enabled = false;
            }

            // Tab 4 and the profit and surcharge groups are made visible unconditionally.
            mcTab.Tabs[4].Visible = true;
            GbProfit.Visible = true;
            GbProductSurcharge.Visible = true;
            GbServiceSurcharge.Visible = true;

            // Assigned before the three Allow* flags are read, because those flags come from
            // current_user and drive the delete, book and archive tool visibility.
            Parameters.current_user.settings = Landaro.Utilities.GlobalVar._CurrentUserId;
            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = Parameters.current_user.AllowDeleteWO;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = Parameters.current_user.AllowBookWO;
            ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = Parameters.current_user.AllowArchiveWO;

            context_menu_lines.Items["show_batch_serie"].Visible = true;

            // Unhooked for the whole load and hooked again at the end, so tab changes made while
            // loading do not run McTab_SelectedTabChanged.
            mcTab.SelectedTabChanged -= McTab_SelectedTabChanged;
            
            // A single db_conn is shared by every DAL call and settings load below, through
            // DataAccess.da or DataAccess itself. It is disposed when the block ends, including on
            // the early return.
            using (DAL.db_conn DataAccess = new DAL.db_conn(Name))
            {
                _show_noshow_invoiced_lines = true;
                // Hides the department and dimension controls when the license lacks those
                // modules. The matching lists further down are loaded only under the same license
                // checks.
                if (LicenseUtils.Departments == false) { lblDepartments.Visible = false; Cb_departments.Visible = false; }
                if (LicenseUtils.Dimensions == false) { LblDimension.Visible = false; CbDimension.Visible = false; }

                if (LicenseUtils.LicenseKey == "<CUSTOMER_LICENSE_KEY_1>" || LicenseUtils.LicenseKey == "<CUSTOMER_LICENSE_KEY_2>" || LicenseUtils.LicenseKey == "<CUSTOMER_LICENSE_KEY_3>")
                {
                    UltraExplorerBarGroup group_copy = local_menu.Groups.Add("", "Flyt/Kopier");
                    UltraExplorerBarItem itemCopyToAnotherWo = new UltraExplorerBarItem("copy_to_another_wo");
                    itemCopyToAnotherWo.Text = "Kopier til regnskab";
                    group_copy.Items.Add(itemCopyToAnotherWo);
                }

                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [" + TranslationManager.Translate("GLOBALTAB_TAB_SETTINGSMOBILE") + " ]..");
                // The provider name is compared in lower case, so the match ignores case. A null
                // or empty name skips the block, and a name other than the three handled ones adds
                // no menu group.
                if (Parameters.company_settings.mobil_app_status && string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider) == false)
                {
                    if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        UltraExplorerBarGroup maintenance = local_menu.Groups.Add("", "Apacta");

                        UltraExplorerBarItem itemRefreshAll = new UltraExplorerBarItem("apacta_refresh_all");
                        itemRefreshAll.Text = TranslationManager.Translate("APACTA_RELOAD_ALL");
                        maintenance.Items.Add(itemRefreshAll);
                        UltraExplorerBarItem itemRefreshNew = new UltraExplorerBarItem("apacta_refresh_only_new");
                        itemRefreshNew.Text = TranslationManager.Translate("APACTA_RELOAD_NEW");
                        maintenance.Items.Add(itemRefreshNew);
                        UltraExplorerBarItem itemRefreshOne = new UltraExplorerBarItem("apacta_refresh_single");
                        itemRefreshOne.Text = TranslationManager.Translate("APACTA_RELOAD_SELECTED");
                        maintenance.Items.Add(itemRefreshOne);
                        UltraExplorerBarItem itemRefreshAdvance = new UltraExplorerBarItem("apacta_refresh_advance");
                        itemRefreshAdvance.Text = TranslationManager.Translate("LBL_ADVANCED_SEARCH");
                        maintenance.Items.Add(itemRefreshAdvance);

                        // mobil_app_auto_get_start decides the fetch at startup. With 0 nothing is
                        // fetched, with 2 the fetch runs with complete and hide_activities both
                        // true, and any other value runs it with both false. The fetch runs inside
                        // Load with the wait form passed in, so the form waits for it to finish.
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta" && Parameters.company_settings.mobil_app_auto_get_start != 0)
                        {
                            bool complete = false;
                            bool hide_activities = false;
                            if (Parameters.company_settings.mobil_app_auto_get_start == 2)
                            {
                                complete = true;
                                hide_activities = true;
                            }
                            Landaro.ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, false, null, false, complete, hide_activities, Parameters.company_settings.mobil_app_get_days_back);
                        }
                    }
                    else if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                    {
                        UltraExplorerBarGroup maintenance = local_menu.Groups.Add("", "Reeft");

                        UltraExplorerBarItem itemRefreshOne = new UltraExplorerBarItem("reeft_send_one");
                        itemRefreshOne.Text = TranslationManager.Translate("APACTA_RELOAD_SELECTED");
                        maintenance.Items.Add(itemRefreshOne);
                    }
                    else if (Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    {
                        UltraExplorerBarGroup maintenance = local_menu.Groups.Add("", "Mobil registreringer");

                        UltraExplorerBarItem itemRefreshAll = new UltraExplorerBarItem("mobil_app_to_landaro_all");
                        itemRefreshAll.Text = TranslationManager.Translate("APACTA_RELOAD_ALL");
                        maintenance.Items.Add(itemRefreshAll);
                        UltraExplorerBarItem itemRefreshOne = new UltraExplorerBarItem("mobil_app_to_landaro_single");
                        itemRefreshOne.Text = TranslationManager.Translate("APACTA_RELOAD_SELECTED");
                        maintenance.Items.Add(itemRefreshOne);
                    }
                }

                // Adds the line-import group. wo_LineImport is read here, before
                // workorder_settings is reloaded further down, so it reflects the values held when
                // Load starts.
                if (Parameters.workorder_settings.wo_LineImport)
                {
                    UltraExplorerBarGroup maintenance = local_menu.Groups.Add("", "Import");

                    UltraExplorerBarItem itemImportLines = new UltraExplorerBarItem("import_lines");
                    itemImportLines.Text = "Linjer";
                    maintenance.Items.Add(itemImportLines);
                }


                Z.BulkOperations.LicenseManager.AddLicense("<BULK_OPERATIONS_LICENSE_NAME>", "<BULK_OPERATIONS_LICENSE_KEY>");

                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("GLOBALTAB_REGISTERSDEBTORS") + "]..");
                Refresh_debtors(); //Get debitors incl. invoice only debitors as consequence

                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("GLOBALTAB_TAB_FIXEDACCOUNTSSETUP") + "]..");
                // The fixed-account list is stored globally, then searched for the active company
                // to get its error account. If the table has no rows, the list is not rebuilt and
                // fejlkonto keeps its initial empty value.
                DataTable bs = Landaro.DAL.db_finance_accounts_func.get_faste_konti(DataAccess.da);

                if (bs.Rows.Count > 0)
                {
                    GlobalVar.fastekonti_list_to_book = list_converter.create_faste_konti_list_from_table(bs);
                    if (GlobalVar.fastekonti_list_to_book != null)
                    {
                        var findfastekonti = GlobalVar.fastekonti_list_to_book.FirstOrDefault(x => x.Company == GlobalVar.ActiveId);
                        // No matching company, a null Fejlkonto and an empty Fejlkonto all leave
                        // fejlkonto as "", which leads to the close below.
                        if (findfastekonti == null) { fejlkonto = ""; }
                        else if (findfastekonti.Fejlkonto != null) { fejlkonto = findfastekonti.Fejlkonto != "" ? findfastekonti.Fejlkonto : ""; }
                        else { fejlkonto = ""; }
                    }
                }
                // Without an error account the form shows a message and closes at once. The return
                // skips all further loading and the re-hooking of the tab event.
                if (string.IsNullOrEmpty(fejlkonto))
                {
                    LandaroMessageBox.Show(TranslationManager.Translate("WAR_ERROR_NO_ERRORACCT_BOOKING_FIXEDACCTS"));
                    this.Close();
                    return;
                }


                // KeyPreview lets the form see key presses before the focused control does.
                this.KeyPreview = true;
                local_menu_splitter.Collapsed = true;

                // The four images come from the MenuImages folder under the application path held
                // in the shared cache.
                _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
                _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
                _image_ListView = ToolCase.GetImagesFromFileBig("ListView.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");
                _image_TreeView = ToolCase.GetImagesFromFileBig("ListViewTree.png", GlobalCacheAll.GlobalCache.Instance._appPath + @"\MenuImages");

                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("WAITFORM_TITLE_SETTINGS_STYLE") + "]..");
                // All four settings groups are reloaded over the open connection. Later checks in
                // this method, such as wo_product_lines_auto_complete and wo_upd_list, read the
                // reloaded values.
                Parameters.inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, DataAccess);
                Parameters.workorder_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, DataAccess);

                Parameters.sales_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, DataAccess);
                Parameters.generally_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, DataAccess);


                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("WAITFORM_TITLE_CONTROLSDATA") + "]..");

                //Opgaver statuser
                dt_wo_status = Landaro.Utilities.SystemEnums.EnumToDataTable(_OpgaveStatusTypes.GetType());
                Cb_wo_status.DataSource = dt_wo_status;
                // Walks the rows from the end, so removing a row does not shift the rows still to
                // be checked. The cast assumes the "id" column holds int values.
                for (int index = dt_wo_status.Rows.Count - 1; index >= 0; index--)
                {
                    DataRow row = dt_wo_status.Rows[index];

                    if ((int)row["id"] == 6)
                    {
                        row.Delete();
                    }
                }
                Cb_wo_status.DisplayMember = "Description";
                Cb_wo_status.ValueMember = "ID";
                // RunStatusChanged is cleared while the first status is selected and set again
                // right after, so code that checks this flag can ignore this setup change. The
                // selected index is the enum value used as a row position.
                RunStatusChanged = false;
                Cb_wo_status.SelectedIndex = (int)OpgaveStatusTypes.IKKE_OPRETTEDE_OPGAVER;
                RunStatusChanged = true;

                System.Data.DataTable ia = new System.Data.DataTable();
                ia = Landaro.DAL.db_debitor_func.get_debitor_delivery_all(DataAccess.da);
                // A blank delivery row with id 0 is appended to the end of the table, so the combo
                // also offers an empty choice.
                DataRow row_delivery = ia.NewRow();
                row_delivery["id"] = 0;
                row_delivery["delevery_name"] = "";
                ia.Rows.Add(row_delivery);
                cb_delivery.DataSource = ia;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";

                //Stadard Bilagstype
                bilagstype = 0;
                cbBilagsType.SelectedIndex = bilagstype;



                // This context is separate from WorkOrdersContext and is disposed after the lists
                // are read. Every list is filtered to the active company and sorted for display.
                using (var aADEntities = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    if (LicenseUtils.Dimensions)
                    {
                        list_dimensions = aADEntities.Dimensioner.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Value).ToList();

                        cbDim.DataSource = list_dimensions;
                        cbDim.DisplayMember = "Value";
                        cbDim.ValueMember = "id";

                        CbDimension.DataSource = list_dimensions;
                        CbDimension.DisplayMember = "Value";
                        CbDimension.ValueMember = "id";
                    }


                    list_payments = aADEntities.BETALBET.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Tekst).ToList();

                    cbBetaling.DataSource = list_payments;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";

                    list_project_types = aADEntities.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();

                    Cb_type.DataSource = list_project_types;
                    Cb_type.DisplayMember = "name";
                    Cb_type.ValueMember = "type_id";

                    if (Landaro.Utilities.LicenseUtils.Departments)
                    {
                        list_department = aADEntities.Departments.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();

                        Cb_departments.DataSource = list_department;
                        Cb_departments.DisplayMember = "name";
                        Cb_departments.ValueMember = "id";
                    }

                    // Only employees who are both active and marked ShowOnWorkorder can be chosen
                    // as responsible, and the combo shows their initials.
                    list_employees = aADEntities.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId).Where(w => w.IsActive == true).Where(w => w.ShowOnWorkorder == true).OrderBy(ob=>ob.Name).ToList();

                    Cb_responsible.DataSource = list_employees;
                    Cb_responsible.DisplayMember = "Initials";
                    Cb_responsible.ValueMember = "Id";


                    // PrisKode serves as both the display and the value, so the selected value is
                    // the price code text itself.
                    list_sales_price_code = aADEntities.VareSalgPrisKode.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob=>ob.PrisKode).ToList();
                    cbPrisKode.DataSource = list_sales_price_code;
                    cbPrisKode.DisplayMember = "PrisKode";
                    cbPrisKode.ValueMember = "PrisKode";

                    list_time_entry = aADEntities.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob=>ob.name).ToList();

                    CbTimeEntry.DataSource = list_time_entry;
                    CbTimeEntry.DisplayMember = "name";
                    CbTimeEntry.ValueMember = "id";
                }


                dt_appusers = Landaro.DAL.db_app_users_func.get_all_active_users(DataAccess.da);
                dt_SalesPersons = Landaro.DAL.db_employees_func.get_sales_persons("Name", DataAccess.da);
                cb_SalesPerson.DataSource = dt_SalesPersons;
                cb_SalesPerson.DisplayMember = "Initials";
                cb_SalesPerson.ValueMember = "Id";


                //Countries
                System.Data.DataTable db_countries = new System.Data.DataTable();
                // One countries table backs both the invoice and the delivery country combos, each
                // showing Name and storing Country_ShortName.
                db_countries = DAL.db_addresses_func.get_active_countries(DataAccess.da);
                tbFakLand.DataSource = db_countries;
                tbFakLand.DisplayMember = "Name";
                tbFakLand.ValueMember = "Country_ShortName";
                tbLevLand.DataSource = db_countries;
                tbLevLand.DisplayMember = "Name";
                tbLevLand.ValueMember = "Country_ShortName";

                //Indlæs produkt AutoComplete
                if (Parameters.workorder_settings.wo_product_lines_auto_complete)
                {
                    // Replaces the placeholder search list, grid and combo given to
                    // Product_LineSearch at construction. It is gated on the work-order setting,
                    // not the sales setting the constructor checks.
                    Product_LineSearch.ProductSearchList = Functions.Search.LineSearch.ProductLineSearch();
                    Product_LineSearch.Grid = GridLines;
                    Product_LineSearch.Combo = this.CbProductsOnLines;
                }
                //End AutoComplete


                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("WAITFORM_TITLE_WORKORDERLIST") + "]..");
                this.ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = false;

                // Fills the work-order list over the binding source set up earlier. The caller
                // name is passed as a string, as with Load_wo below.
                Refresh_wo_listview(false, false, "Work_order_2021_Load", false, true, true, false);
                _runWaitForm.SetLoaderText(TranslationManager.Translate("WAITFORM_TITLE_LOAD") + ".. [ " + TranslationManager.Translate("WAITFORM_TITLE_NOTES") + "]..");
                // Reuses the same data adapter as the other lookups before the connection block
                // closes.
                Load_notes(DataAccess.da);

                //Check if we need to autoload a work order
                if (find_WO_no > 0)
                {
                    // Opens the work order whose number came from the constructor argument while
                    // the connection block is still open.
                    Load_wo("Work_order_2021_Load", true, false);
                }

            }



            // Tab changes from here on run McTab_SelectedTabChanged again.
            mcTab.SelectedTabChanged += McTab_SelectedTabChanged;
                
  
            // When no row is active, the first row is selected so Load_wo has a target. If
            // find_WO_no is above 0 and auto_load_wo is also true, Load_wo runs twice: once inside
            // the connection block and once here.
            if (auto_load_wo == true && Grid_list.Rows.Count > 0)
            {
                if (Grid_list.ActiveRow == null) { Utilities.GridFunction.select_first_row(Grid_list); }
                Load_wo("Work_order_2021_Load", true, false);
            }

            // The splitter is collapsed again after the list and any work order have been loaded.
            local_menu_splitter.Collapsed = true;

            // The periodic list refresh starts only when wo_upd_list is set; otherwise
            // TimerGridRefresh is never started in this method.
            if (Parameters.workorder_settings.wo_upd_list)
            {
                TimerGridRefresh.Interval = 10000;
                TimerGridRefresh.Start();
            }
        }

        

    }
}
