/*
 * Sets up the work order form: the constructors store the requested work order number, debtor and
 * load flags and open a small wait form, and the Load handler fills settings, lookup combos, menu
 * groups and the work order list from the database. During Load the tab-change handler is detached
 * and only re-attached once setup is done, so tab events do not fire while controls are still
 * being filled. Load then opens a work order directly when a number was passed, or the first grid
 * row when auto-load is on. Shown closes the wait form opened in the constructor, captures both
 * grid layouts and selects a starting row in the list.
 */
using static Landaro.Utilities.Enities.WorkOrderEnities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using String = System.String;
using Infragistics.Win;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using ToolLib;
using System.Diagnostics.CodeAnalysis;
using Landaro.Functions;
using Infragistics.Documents.Excel;
using GemBox.Spreadsheet;
using Landaro.ImportDef;
using Landaro.EDI;
using GlobalCacheAll;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.Functions.Search;
using Newtonsoft.Json.Linq;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {

        #region Decalerations

        //Semi global variabler
        string last_line_col = "RabatPct";
        string _change_vareNr = "";
        bool cal_line = true;
        DateTime Addrow_date = DateTime.Now;
        string current_cell_value = "";
        string current_cell_text = "";
        string current_cell_key = "";
        /// <summary>
        /// Used in Load as the list grid's maximum band depth, so at most three nested levels of
        /// work orders are shown.
        /// </summary>
        int MaxSubLevel = 3;
        int WoStatusSelectedIndex = -1;
        string _debitor_no = "";
        bool LoadDataOnLoad = true;
        bool _show_noshow_invoiced_lines = true;
        string fejlkonto = "";

        //Faktura kode har brug for
        private SalesLineTypes _fakturaLineTypes_current = SalesLineTypes.Vare;
        public string _thisFormText = string.Empty;

        //dtatables
        DataTable dt_wo_status = new DataTable();
        DataTable dt_inven_locations = new DataTable();
        DataTable dt_valuta = new DataTable();
        DataTable dt_proj_arter = new DataTable();
        DataTable dt_finans = new DataTable();
        DataTable dt_other_wo = new DataTable();
        DataTable dt_invoice_workorder = new DataTable();
        DataTable dt_inven_transact = new DataTable();
        DataTable dt_SalesPersons = new DataTable();
        DataTable dt_appusers = new DataTable();
        DataTable _dtnotes = new DataTable();
        DataSet _dsnotes = new DataSet();
        BindingSource _bsnotes = new BindingSource();

        //file export
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];

        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];

        int activerow_visible_index = -1;

        //Valuta
        string CustomerCurrency = GlobalVar.ActiveStdValuta; // might be different from question
        decimal CustomerCurrencyRate = 100.00M; // might be different from question
        string DisplayCurrency = GlobalVar.ActiveStdValuta;

        /// <summary>
        /// Entity context held for the form's lifetime, not in a using block; its connection string
        /// comes from ChangeConnStr applied to the given entity name.
        /// </summary>
        private Utilities.EF.LandaroStdDirectoriesEntities WorkOrdersContext = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("RaldaNiasEntities"));
        private readonly BindingSource bs_wo_HeaderList = new BindingSource();
        public List<WorkOrder_HeaderList> wo_HeaderList = new List<WorkOrder_HeaderList>();
        private BindingList<WorkOrder_HeaderList> wo_HeaderBindingList = new BindingList<WorkOrder_HeaderList>();
        private System.Windows.Forms.BindingSource wo_HeaderBindingSource = new BindingSource();

        BindingSource bs_CurrentWo_Header = new BindingSource();
        BindingSource bs_CurrentWo_Lines = new BindingSource();

        Utilities.EF.OPGLIN_TMP new_wo_tmp_line = new Utilities.EF.OPGLIN_TMP();
        string org_wo_line_product = "";

        DataTable dt_WO_employees = new DataTable();

        /// <summary>
        /// Starts with empty search lists and throwaway grid and combo instances; Load swaps in the
        /// real product list, GridLines and CbProductsOnLines only when work order auto-complete is
        /// enabled, otherwise these placeholders remain.
        /// </summary>
        LineSearch Product_LineSearch = new LineSearch(new List<finance_account_F5_search>(), new List<Landaro.Utilities.ProductEnities.product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());

        List<Functions.MsgList> ErrorMsgList = new List<Functions.MsgList>();

        bool below_lines_clicked = true;
        string CalcLineProfitPriceTypeCheck = ""; //bruges når der reng ennes i salgspris

        DataSet dataSet = new DataSet("Work orders");
        
        DateTime LastCheck = DateTime.Now;


        #endregion

        #region Constructor

        // Fra menuen: ingen arbejdsordre eller debitor valgt, listen indlæses
        public Work_order_2024() : this("", "", false, true)
        {
        }

        /// <summary>
        /// Convenience overload that chains to the main constructor with LoadDataOnLoad set to
        /// true.
        /// </summary>
        public Work_order_2024(string _bilagsNo, string _debitor_no_parm, bool _auto_load_wo) : this(_bilagsNo, _debitor_no_parm, _auto_load_wo, true)
        {
        }

        public Work_order_2024(string _bilagsNo, string _debitor_no_parm, bool _auto_load_wo, bool _LoadDataOnLoad)
        {
            this.InitializeComponent();
            // The wait form opened here stays up through Load and is closed and disposed in Shown
            // (or earlier in Load if setup is aborted).
            _runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Starter.. [ Arbejdsordre ]..");

            //så alle kontroller skal have normal FontStyle

            Functions.StyleLayout.InitializeControlsLayout(this.Controls);

            //Create forms for Infragistics product line autofill
            if (Landaro.Parameters.sales_settings.sales_product_lines_auto_complete)
            {
                // Created only when sales line auto-complete is on, so Product_assistant stays
                // unassigned otherwise; its Idled event is routed to Product_assistant_Idled.
                Product_assistant = new TypeAssistant(600);
                Product_assistant.Idled += Product_assistant_Idled;
            }

            //Initialize application path on Function
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

            // Set language til at være english
            GlobalCache.Instance.LanguagePriFix = "GB";

            // TryParse leaves find_WO_no at 0 when the text is not a whole number, e.g. "1234"
            // gives 1234 while "" or "A12" gives 0; Load only opens a work order directly when the
            // value is above 0.
            int.TryParse(_bilagsNo, out find_WO_no);
            auto_load_wo = _auto_load_wo;

            // Only an empty string is mapped to string.Empty; a null argument is not equal to ""
            // and is therefore stored as null.
            if (_debitor_no_parm != "")
            {
                _debitor_no = _debitor_no_parm;
            }
            else
            {
                _debitor_no = string.Empty;
            }

            // Stored here but overwritten with true at the end of Load, so the passed value only
            // holds while the form is loading.
            LoadDataOnLoad = _LoadDataOnLoad;

            //initalize tab
            MenuClass.CreateTab(Name.Replace("_2024", ""), ultraToolbarsManager1);
            // The archive's period key, built from the same work_order rows, is not acted on here.
            ultraToolbarsManager1.Tools["period"].SharedProps.Visible = false;

            
            // This developer flag switches the list between the multi-band (parent/child) view
            // with its list-view tool and parent menu items, and the single-band view with the
            // whole list context menu hidden.
            if (Landaro.Parameters.developer_settings.Setting05)
            {
                GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.MultiBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = true;
                context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
            }
            else
            {
                GridViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = false;
                context_menu_list.Visible = false;
                context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
            }
        }

        #endregion

        #region Local control Events

        //loadform
        private void Work_order_2024_Load(object sender, EventArgs e)
        {


            //Klar work order listen
            _runWaitForm.SetLoaderText("Indlæser.. [ Indstillinger ]..");
           
            // Runs before the grid is bound to wo_HeaderBindingSource below, so the binding source
            // is set up when the grid first reads it.
            InitializeListOfWo();


            Grid_list.DisplayLayout.MaxBandDepth = MaxSubLevel;


            Grid_list.DataSource = wo_HeaderBindingSource;

            //Load Language Pack
            Parameters.workorder_translate.get_translation(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

            // The CRM contacts button is enabled only when the CRM license flag is set.
            if (Landaro.Utilities.LicenseUtils.Crm)
            {
                BtnCrmContacts.Enabled = true;
            }
            else
            {
                BtnCrmContacts.Enabled = false;
            }

            // The fifth tab (index 4) and the profit and surcharge group boxes are forced visible
            // on every load.
            mcTab.Tabs[4].Visible = true;
            GbProfit.Visible = true;
            GbProductSurcharge.Visible = true;
            GbServiceSurcharge.Visible = true;

            //load user wo settings
            Parameters.current_user.settings = GlobalVar._CurrentUserId;

            ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = Parameters.current_user.AllowDeleteWO;
            ultraToolbarsManager1.Tools["book"].SharedProps.Visible = Parameters.current_user.AllowBookWO;
            ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = Parameters.current_user.AllowArchiveWO;

            context_menu_lines.Items["show_batch_serie"].Visible = true;

            // Detached for the duration of setup so filling combos and the list does not trigger
            // tab-change handling; it is re-attached after the connection block.
            mcTab.SelectedTabChanged -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.McTab_SelectedTabChanged);
            // One connection serves every db_*_func call and settings load below through sql.da,
            // and is disposed when the block ends.
            using (db_conn sql = new db_conn(Name))
            {
                _show_noshow_invoiced_lines = true;

                if (!LicenseUtils.Departments)
                {
                    lblDepartments.Visible = false;
                    Cb_departments.Visible = false;
                }

                if (!LicenseUtils.Dimensions)
                {
                    LblDimension.Visible = false;
                    CbDimension.Visible = false;
                }


                // Only installations whose license key matches one of these values get an extra
                // move/copy group with the copy-to-another-accounts item.
                if (LicenseUtils.LicenseKey == "LICENSE-KEY-1" || LicenseUtils.LicenseKey == "LICENSE-KEY-2" || LicenseUtils.LicenseKey == "LICENSE-KEY-3")
                {

                    var group_1 = local_menu.Groups.Add("", "Flyt/Kopier");
                    var item_2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("copy_to_another_wo")
                    {
                        Text = "Kopier til regnskab"
                    };
                    group_1.Items.Add(item_2);

                }

                _runWaitForm.SetLoaderText("Indlæser.. [ Mobil opsætning ]..");

                //Mobil
                if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
                {
                    //Hent opgaver
                    if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                    {

                        var group_1 = local_menu.Groups.Add("", "Apacta");
                        var item_2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("apacta_refresh_all")
                        {
                            Text = "Hent på alle"
                        };
                        group_1.Items.Add(item_2);

                        var item_3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("apacta_refresh_only_new")
                        {
                            Text = "Hent kun nye sager"
                        };
                        group_1.Items.Add(item_3);

                        var item_4 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("apacta_refresh_single")
                        {
                            Text = "Hent på markeret"
                        };
                        group_1.Items.Add(item_4);

                        var item_5 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("apacta_refresh_advance")
                        {
                            Text = "Advanceret hentning"
                        };
                        group_1.Items.Add(item_5);

                        // mobil_app_auto_get_start selects the fetch on start: 0 skips it, 2 runs
                        // it with validate-only and update-exited both true, and any other value
                        // (e.g. 1) runs it with both false, going back the configured number of
                        // days.
                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta" && Parameters.company_settings.mobil_app_auto_get_start != 0)
                        {
                            bool _validate_only = false;
                            bool _update_exited = false;

                            if (Parameters.company_settings.mobil_app_auto_get_start == 2)
                            {
                                _validate_only = true;
                                _update_exited = true;
                            }

                            ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, false, null, false, _validate_only, _update_exited, Parameters.company_settings.mobil_app_get_days_back);
                        }
                    }
                    else if (Parameters.company_settings.mobil_app_provider.ToLower() == "reeft")
                    {
                        var group_1 = local_menu.Groups.Add("", "Reeft");
                        var item_2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("reeft_send_one")
                        {
                            Text = "Opdater opgave i Reeft"
                        };
                        group_1.Items.Add(item_2);

                    }
                    else if (Parameters.company_settings.mobil_app_provider.ToLower() == "arkamobile")
                    {
                        var group_1 = local_menu.Groups.Add("", "Mobil registreringer");
                        var item_2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("mobil_app_to_landaro_all")
                        {
                            Text = "Hent på alle"
                        };
                        group_1.Items.Add(item_2);

                        var item_3 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("mobil_app_to_landaro_single")
                        {
                            Text = "Hent på markeret"
                        };
                        group_1.Items.Add(item_3);
                    }
                }



                // The line import group is added only when work order line import is enabled in
                // the settings.
                if (Parameters.workorder_settings.wo_LineImport)
                {
                    var group_1 = local_menu.Groups.Add("", "Import");
                    var item_2 = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem("import_lines")
                    {
                        Text = "Linjer"
                    };
                    group_1.Items.Add(item_2);
                }

                Z.BulkOperations.LicenseManager.AddLicense("LICENSE_NAME", "LICENSE_KEY");

                //Debitor
                _runWaitForm.SetLoaderText("Indlæser.. [ Debitorer ]..");
                Refresh_debtors();

                _runWaitForm.SetLoaderText("Indlæser.. [ Finans opsætning]..");




                // FixedAccounts() is called twice, once for the null check and once to read
                // Fejlkonto; a null result gives an empty error account.
                if (InMemoryLists.FixedAccounts() != null)
                    fejlkonto = InMemoryLists.FixedAccounts().Fejlkonto;
                else
                    fejlkonto = "";

                // Without an error account the form cannot be used: the wait form is closed, the
                // user is told to set it, the form closes and Load returns. Everything below is
                // skipped, including settings, combos, the list, notes, the refresh timer and
                // re-attaching the tab handler.
                if (string.IsNullOrEmpty(fejlkonto))
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    LandaroMessageBox.Show("Fejlkonto under faste konti er ikke sat og skal først sættes for at kunne arbejde i Arbejdosdre!");
                    Close();
                    return;
                }

                KeyPreview = true;
                local_menu_splitter.Collapsed = true;

                //Billeder til opretholdelse af "listariks"
                _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");

                _image_ListView = ToolCase.GetImagesFromFileBig("ListView.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_TreeView = ToolCase.GetImagesFromFileBig("ListViewTree.png", GlobalCache.Instance._appPath + "\\MenuImages");


                _runWaitForm.SetLoaderText("Indlæser.. [ Landaro opsætning]..");


                //set parameter settings
                Parameters.inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);
                Parameters.workorder_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);
                Parameters.sales_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);
                Parameters.generally_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);

                // Indlæs ET tabel til debitorer til brug når person klikker under fliken "Fakturering"
                _runWaitForm.SetLoaderText("Indlæser.. [ Data til kontroller]..");

                FillComboBoxWoStatus(false);

                // An extra row with id 0 and an empty name is appended, so the delivery combo
                // offers a blank choice after all stored delivery addresses.
                DataTable dt_local = new DataTable();
                dt_local = db_debitor_func.get_debitor_delivery_all(sql.da);
                var r_local = dt_local.NewRow();
                r_local["id"] = 0;
                r_local["delevery_name"] = "";
                dt_local.Rows.Add(r_local);

                cb_delivery.DataSource = dt_local;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";

                // Resets the document type to 0 and selects the matching first entry in the
                // document type combo.
                bilagstype = 0;
                cbBilagsType.SelectedIndex = bilagstype;

                // Each query ends in ToList, so the bound lists stay usable after this context is
                // disposed at the end of the block.
                using (Utilities.EF.LandaroStdDirectoriesEntities db = new Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {

                    if (LicenseUtils.Dimensions)
                    {
                        // The same list object backs both dimension combos, so they always offer
                        // identical entries.
                        list_dimensions = db.Dimensioner.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Value).ToList();
                        cbDim.DataSource = list_dimensions;
                        cbDim.DisplayMember = "Value";
                        cbDim.ValueMember = "id";

                        CbDimension.DataSource = list_dimensions;
                        CbDimension.DisplayMember = "Value";
                        CbDimension.ValueMember = "id";
                    }


                    list_payments = db.BETALBET.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Tekst).ToList();
                    cbBetaling.DataSource = list_payments;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";

                    list_project_types = db.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
                    Cb_type.DataSource = list_project_types;
                    Cb_type.DisplayMember = "name";
                    Cb_type.ValueMember = "type_id";

                    if (LicenseUtils.Departments)
                    {
                        list_department = db.Departments.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
                        Cb_departments.DataSource = list_department;
                        Cb_departments.DisplayMember = "name";
                        Cb_departments.ValueMember = "id";
                    }

                    // Only employees that are active and flagged to show on work orders can be
                    // chosen as responsible, sorted by name but displayed by initials.
                    list_employees = db.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true && w.ShowOnWorkorder == true)
                        .OrderBy(ob => ob.Name)
                        .ToList();
                    Cb_responsible.DataSource = list_employees;
                    Cb_responsible.DisplayMember = "Initials";
                    Cb_responsible.ValueMember = "Id";

                    // Display and value member are both PrisKode, so the selected value is the
                    // price code text itself.
                    list_sales_price_code = db.VareSalgPrisKode.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.PrisKode).ToList();
                    cbPrisKode.DataSource = list_sales_price_code;
                    cbPrisKode.DisplayMember = "PrisKode";
                    cbPrisKode.ValueMember = "PrisKode";



                    list_time_entry = db.TimeEntryTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
                    CbTimeEntry.DataSource = list_time_entry;
                    CbTimeEntry.DisplayMember = "name";
                    CbTimeEntry.ValueMember = "id";


                }

                // Active application users and sales persons are loaded through the shared
                // connection; only the sales persons are bound to a combo here.
                dt_appusers = db_app_users_func.get_all_active_users(sql.da);

                dt_SalesPersons = db_employees_func.get_sales_persons("Name", sql.da);

                cb_SalesPerson.DataSource = dt_SalesPersons;
                cb_SalesPerson.DisplayMember = "Initials";
                cb_SalesPerson.ValueMember = "Id";


                DataTable dt_lands = new DataTable();
                // One country table feeds both the invoice and delivery country combos, each
                // displaying the name and storing the short country code.
                dt_lands = db_addresses_func.get_active_countries(sql.da);

                tbFakLand.DataSource = dt_lands;
                tbFakLand.DisplayMember = "Name";
                tbFakLand.ValueMember = "Country_ShortName";

                tbLevLand.DataSource = dt_lands;
                tbLevLand.DisplayMember = "Name";
                tbLevLand.ValueMember = "Country_ShortName";


                // Load product autocomplete if setting are enabled
                if (Parameters.workorder_settings.wo_product_lines_auto_complete)
                {
                    // Prepare the suggestions list
                    Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();  // List<Landaro.Utilities.ProductEnities.product_F5_search>
                    // Replaces the placeholder grid and combo given to LineSearch when the field
                    // was created, so suggestions are attached to the real lines grid and product
                    // combo.
                    Product_LineSearch.Grid = GridLines;
                    Product_LineSearch.Combo = CbProductsOnLines;
                }

                // initializa visability on movetoopen button
                ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = false;

                // The list is loaded only when wo_HeaderList is still empty; if it already has
                // entries, the existing entries are kept.
                if (!wo_HeaderList.Any())
                {
                    // load work orders in grid
                    _runWaitForm.SetLoaderText("Indlæser.. [ Arbejdsordre liste ]..");
                    Refresh_wo_listview(false, false, "Work_order_2024_Load", false, true, true, false);
                }


                _runWaitForm.SetLoaderText("Indlæser.. [ Noter ]..");
                // Notes are loaded last, using the shared connection's data adapter before the
                // connection is disposed.
                Load_notes(sql.da);

            }

            // Removing before adding keeps the handler attached exactly once, even if it was
            // already subscribed.
            mcTab.SelectedTabChanged -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.McTab_SelectedTabChanged);
            this.mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.McTab_SelectedTabChanged);

            // A passed work order number takes priority and is opened whether or not auto-load was
            // requested; otherwise auto-load only happens when the list has at least one row.
            if (find_WO_no > 0)  // load from outlook
            {
                Load_wo("Work_order_2024_Load", true, false);
            }
            else if (auto_load_wo && Grid_list.Rows.Count > 0)
            {
                // Ensures a row is active before Load_wo runs, by selecting the first row when
                // none is.
                if (Grid_list.ActiveRow == null)
                {
                    Utilities.GridFunction.select_first_row(Grid_list, null);
                }

                Load_wo("Work_order_2024_Load", true, false);
            }

            local_menu_splitter.Collapsed = true;

            // When list updating is enabled the refresh timer ticks every 10,000 ms, i.e. every 10
            // seconds.
            if (Landaro.Parameters.workorder_settings.wo_upd_list)
            {
                TimerGridRefresh.Interval = 10000;

                TimerGridRefresh.Start();
            }

            LoadDataOnLoad = true;

        }
                

        //Form Laver form load liste
        private void Work_order_2024_Shown(object sender, EventArgs e)
        {
            // Closes and disposes the wait form created in the constructor once the form is on
            // screen.
            _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();

            //Få alle layout/displaylayout til grids
            grid_display = Landaro.Functions.ultragrid.get_displaylayout(Grid_list);
            grid_display_lines = Landaro.Functions.ultragrid.get_displaylayout(GridLines);

            //Clear Selected rows
            Grid_list.Selected.Rows.Clear();

            //Clear Activerow
            Grid_list.ActiveRow = null;

            // Some setup scripts need the arow to the updated, therefore change selection and set activerow
            if (Grid_list.ActiveRow == null && CurrentWo_TmpHeader == null)
            {
                Landaro.Utilities.GridFunction.select_first_row(Grid_list, null);
            }
            else
            {
                Landaro.Utilities.GridFunction.select_row_from_id_MultiBands(Grid_list, CurrentWo_TmpHeader.Id);
            }

            // Keeps the form's caption text as it stands once the form is shown.
            _thisFormText = Text;

        }
   
        #endregion

        #region Class Subs and Functions  

        #endregion

    }

}
