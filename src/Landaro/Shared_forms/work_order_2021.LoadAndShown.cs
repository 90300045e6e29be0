/*
 * Opens the work-order window: the constructor reads the caller's arguments and developer
 * switches, Load fills lookup lists and combos and builds the side menu, and Shown closes the wait
 * dialog and records baseline grid layouts. Load opens one database connection and a directory
 * context, and every loader shares them until the block ends. The tab-change handler is detached
 * for the whole load and reattached only at the end. A missing error account in the fixed accounts
 * makes Load close the form before any lookups are bound. An order is loaded by load_wo when a
 * number was passed in, when auto-load was requested, or both.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Functions.Search;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.ThirdParty.Apacta;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Enities.WarehouseEnities;
using Landaro.Utilities.Interfaces;
using Landaro.Utilities.Products;
using FastReport;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinImageList;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using ToolLib;
using Z.BulkOperations;
using Landaro.Utilities.EF.Models;
using static Landaro.Utilities.Enities.WorkOrderEnities;
using Landaro.Utilities.Inventory;
using Infragistics.Documents.Excel;
using Landaro.Functions.Classes_Functions;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
	public partial class work_order_2021 : Form
	{
        #region Props

        /// <summary>
        /// Set in the constructor from developer setting 05: multi-band when it is on, single band
        /// otherwise.
        /// </summary>
        ViewStyle GridViewStyle = ViewStyle.SingleBand;
        private bool _isAllLinesOk = false;
        private string last_line_col = "RabatPct";
        private bool upd_line = true;
        private bool _change_vare = false;
        private string _change_vareNr = "";
        int _currentrecord = 0;
        private bool cal_line = true;
        private DateTime Addrow_date = DateTime.Now;
        /// <summary>
        /// Starts in the create state, so the form treats a fresh window as creating an order until
        /// something else changes this.
        /// </summary>
        private order_processing this_order_processing = order_processing.create_order;
        string current_cell_value = "";
        string current_cell_text = "";
        private string current_cell_key = "";
        private bool RowMoved = false;

        int _currentStatus = -1;
        string handletype = "";
        /// <summary>
        /// Filled by int.TryParse in the constructor, so a missing or non-numeric document number
        /// leaves 0, and Load then skips the direct load_wo call.
        /// </summary>
        int find_WO_no = 0;
        /// <summary>
        /// Read only after the loading block: when true and the list grid has rows, the active or
        /// first row is loaded.
        /// </summary>
        bool auto_load_wo = false;
        string _debitor_no = "";
        bool _show_noshow_invoiced_lines = true;
        string fejlkonto = "";
        int bilagstype = 0;
        OpgaveStatusTypes _OpgaveStatusTypes = OpgaveStatusTypes.Oprettet;
        WorkOrderInvoiceType _ProjectInvoiceType = WorkOrderInvoiceType.Normal;

        FakturaLineTypes _fakturaLineTypes_current = FakturaLineTypes.Normal;
        FakturaLineTypes _fakturaLineTypes_orginal = FakturaLineTypes.Tilbud;

        public string _thisFormText = string.Empty;

        private bool OkToBook = false;

        private DataTable dt_wo_status = new DataTable();
        DataTable dt_inven_locations = new DataTable();
        DataTable dt_valuta = new DataTable();
        DataTable dt_proj_arter = new DataTable();
        DataTable dt_finans = new DataTable();
        DataTable dt_other_wo = new DataTable();
        DataTable dt_invoice_workorder = new DataTable();
        DataTable dt_inven_transact = new DataTable();
        DataTable dt_SalesPersons = new DataTable();
        DataTable dt_appusers = new DataTable();
        private DataTable _dtnotes = new DataTable();
        private DataSet _dsnotes = new DataSet();
        private BindingSource _bsnotes = new BindingSource();
        /// <summary>
        /// These four byte arrays hold serialized grid layouts; Shown fills grid_display and
        /// grid_display_lines so that later layout comparisons start from what the user first saw.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];
        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];
        private bool _is_add_row = false;
        private int activerow_visible_index = -1;

        private string CustomerCurrency = GlobalVar.ActiveStdValuta;
        private decimal CustomerCurrencyRate = 100;
        private string DisplayCurrency = GlobalVar.ActiveStdValuta;
        private decimal DisplayCurrencyRate = 100;
        int wo_hvd_id = 0;

        /// <summary>
        /// One entity context for the life of the form, built from the connection string that
        /// EF_Tools.ChangeConnStr returns for the named entry.
        /// </summary>
        Utilities.EF.RaldaNiasEntities WorkOrdersContext = new Utilities.EF.RaldaNiasEntities(EF_Tools.ChangeConnStr("RaldaNiasEntities"));
        BindingSource bs_wo_HeaderList = new BindingSource();
        List<WorkOrder_HeaderList> wo_HeaderList = new List<WorkOrder_HeaderList>();
        BindingSource bs_CurrentWo_Header = new BindingSource();
        BindingSource bs_CurrentWo_Lines = new BindingSource();

        OPGLIN_TMP new_wo_tmp_line = new OPGLIN_TMP();
        string org_wo_line_product = "";
        int org_wo_line_location = 0;

        private bool employee_is_beeing_set = false;
        int OkSelected = 0;
        private DataTable dt_WO_employees = new DataTable();
        private int _foundMedarbejder = 0;
        LagerBatch_SerieNrkoder _item_batch_no_code = LagerBatch_SerieNrkoder.non;
        LagerBatch_SerieNrkoder _item_serie_no_code = LagerBatch_SerieNrkoder.non;

        DataTable dt_Invoice_workorder = new DataTable();
        DataTable _dt_inven_locations = new DataTable();
        private UltraGridCell _current_cell = null;
        /// <summary>
        /// Built with empty lists and a throwaway grid and combo; Load replaces the product list,
        /// grid and combo only when work-order line autocomplete is on, so otherwise this instance
        /// keeps the empty placeholders.
        /// </summary>
        private LineSearch Product_LineSearch = new LineSearch(new List<finance_account_F5_search>(), new List<ProductEnities.product_F5_search>(), new List<debitor_F5_search>(), new List<creditor_F5_search>(), new UltraGrid(), new UltraCombo());
        bool TabEnterReturn_pressed = false;
        bool RunStatusChanged = false;
        bool LineCellClicked = false;
        bool below_lines_clicked = true;

        /// <summary>
        /// linje profitberegning persistede værdier
        /// </summary>
        bool UseCalcLineProfitCheck = false;
        string CalcLineProfitPriceTypeCheck = "";
        decimal CalcLineProfitProductCheck = 0;
        decimal CalcLineProfitServicesCheck = 0;
        decimal CalcLineProfitCollectionCheck = 0;
        decimal CalcLineProfitBOMCheck = 0;
        bool UseCalcLineProfitProductCheck = false;
        bool UseCalcLineProfitServicesCheck = false;
        bool UseCalcLineProfitCollectionCheck = false;
        bool UseCalcLineProfitBOMCheck = false;

        private IContainer components = null;

        #endregion
        
		/// <summary>
		/// Stores the document type, the parsed document number, the customer number and the
		/// auto-load flag for Load, sets global cache paths and language, creates the ribbon tab
		/// and shows or hides the view switch. It also starts the typing-idle assistant when
		/// sales-line autocomplete is on. That setting is read here, before Load reloads
		/// sales_settings from the database, so it reflects whatever value was already cached.
		/// </summary>
		public work_order_2021(string type, string _bilagsNo, string _debitor_no_parm, bool _auto_load_wo)
		{
			InitializeComponent();

            if (sales_settings.sales_product_lines_auto_complete)
            {
                // The assistant raises Idled after a 600 ms pause in typing, so product lookups
                // run only once input stops instead of on every keystroke.
                Product_assistant = new TypeAssistant(600);
                Product_assistant.Idled += Product_assistant_Idled;
            }

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";

            handletype = type;
            int.TryParse(_bilagsNo, out find_WO_no);
            auto_load_wo = _auto_load_wo;
            // Only the exact empty string is normalized to string.Empty; a null argument does not
            // equal "" and is stored as null.
            if (_debitor_no_parm != "") _debitor_no = _debitor_no_parm;
            else _debitor_no = string.Empty;


            //create the tabgroup/tab that is wanted
            MenuClass.CreateTab(Name.Replace("_2021", ""), ultraToolbarsManager1);

            //switch view possibility if it is needed
            if (developer_settings.Setting05)
            {
                // Developer setting 05 switches the list to a multi-band view and exposes the
                // parent work-order context actions; without it the whole list context menu is
                // hidden, along with those items.
                GridViewStyle = ViewStyle.MultiBand;
                //only show the switch view if developer mode setting05  is on
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = true;
                context_menu_list.Items["SelectParentWorkOrder"].Visible = true;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = true;
            }
            else
            {
                GridViewStyle = ViewStyle.SingleBand;
                ultraToolbarsManager1.Tools["listview"].SharedProps.Visible = false;
                context_menu_list.Visible = false;
                context_menu_list.Items["SelectParentWorkOrder"].Visible = false;
                context_menu_list.Items["ChangeToParentWorkOrder"].Visible = false;
            }
        }

        #region Load & SHOWN
        /// <summary>
        /// Checks licenses and user rights to decide which tools and panels are visible, then loads
        /// settings and lookup data into the header combos over one connection and directory
        /// context. It adds provider-specific menu groups, fills the order list and the notes, and
        /// loads an order when a number or auto-load was given. It returns early and closes the
        /// form when no error account is configured. In that case the tab handler is not
        /// reattached.
        /// </summary>
        private void work_order_2021_Load(object sender, EventArgs e)
        {
            if (LicenseUtils.ModCrm) BtnCrmContacts.Enabled = true;
            else BtnCrmContacts.Enabled = false;

            // Tab 4 and the surcharge and profit panels appear only with developer setting 02 or
            // 04; setting 02 shows the profit panel and setting 04 shows both surcharge panels.
            if (!developer_settings.Setting02 && !developer_settings.Setting04)
            {
                mcTab.Tabs[4].Visible = false;
                GbProductSurcharge.Visible = false;
                GbServiceSurcharge.Visible = false;
                GbProfit.Visible = false;
            }
            else
            {
                mcTab.Tabs[4].Visible = true;
                if (developer_settings.Setting02) GbProfit.Visible = true;
                if (developer_settings.Setting04)
                {
                    GbProductSurcharge.Visible = true;
                    GbServiceSurcharge.Visible = true;
                }
            }

            current_user.settings = GlobalVar._CurrentUserId;

            //show|hides delete only if alowed or not
            if (current_user.AllowDeleteWO)
                ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = true;
            else ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
            // Booking and archiving tools follow the current user's rights in the same way that
            // deletion does.
            if (current_user.AllowBookWO)
                ultraToolbarsManager1.Tools["book"].SharedProps.Visible = true;
            else ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
            if (current_user.AllowArchiveWO)
                ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = true;
            else ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = false;

            if (GlobalVar.BatchSerie_new_way)
                context_menu_lines.Items["show_batch_serie"].Visible = true;
            else context_menu_lines.Items["show_batch_serie"].Visible = false;

            // Detached so that binding combos and loading an order during startup cannot trigger
            // tab-change logic; it is reattached after the using block.
            mcTab.SelectedTabChanged -= new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(mcTab_SelectedTabChanged);
            using (DAL.db_conn sql = new DAL.db_conn(this.Name))
            {
                _show_noshow_invoiced_lines = true;
                
                // The wait dialog stays open through Load; on success Shown updates and closes it,
                // and on the early error path Load disposes it itself.
                _runWaitForm = new SplashScreen.CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");

                if (!LicenseUtils.ModDepartments)
                {
                    lblDepartments.Visible = false;
                    Cb_departments.Visible = false;
                }

                if (!LicenseUtils.ModDim)
                {
                    LblDimension.Visible = false;
                    CbDimension.Visible = false;
                }

                // The copy-to-accounts menu group is added only when the license key equals one of
                // three fixed keys.
                if (LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-1" || LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-2" || LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-3")
                {
                    UltraExplorerBarGroup group1 = local_menu.Groups.Add("", "Flyt/Kopier");
                    UltraExplorerBarItem item1 = new UltraExplorerBarItem("copy_to_another_wo");
                    item1.Text = "Kopier til regnskab";
                    group1.Items.Add(item1);
                }

                //check mobil app settings
                if (company_settings.mobil_app_status && !string.IsNullOrEmpty(company_settings.mobil_app_provider))
                {
                    // Each provider gets its own menu group whose item keys name the action to
                    // run; a provider string that matches neither branch adds no group.
                    if (company_settings.mobil_app_provider.ToLower() == "apacta")
                    {
                        var group1 = local_menu.Groups.Add("", "Apacta");
                        var item1 = new UltraExplorerBarItem("apacta_refresh_all");
                        item1.Text = "Hent på alle";
                        group1.Items.Add(item1);

                        var item2 = new UltraExplorerBarItem("apacta_refresh_only_new");
                        item2.Text = "Hent kun nye sager";
                        group1.Items.Add(item2);

                        var item3 = new UltraExplorerBarItem("apacta_refresh_single");
                        item3.Text = "Hent på markeret";
                        group1.Items.Add(item3);

                        var item4 = new UltraExplorerBarItem("apacta_refresh_advance");
                        item4.Text = "Advanceret hentning";
                        group1.Items.Add(item4);

                        // Auto-fetch runs only when the start setting is nonzero. A value of 2
                        // passes only_new and all as true; any other nonzero value, such as 1,
                        // passes both as false. The days-back setting bounds the fetch.
                        if (company_settings.mobil_app_provider.ToLower() == "apacta" && company_settings.mobil_app_auto_get_start != 0)
                        {
                            bool only_new = false;
                            bool all = false;

                            if (company_settings.mobil_app_auto_get_start == 2)
                            {
                                only_new = true;
                                all = true;
                            }

                            runs.get_apacta_projects(_runWaitForm, null, false, only_new, all, company_settings.mobil_app_get_days_back);
                        }
                    }
                    else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                    {
                        var group1 = local_menu.Groups.Add("", "Reeft");
                        var item1 = new UltraExplorerBarItem("reeft_send_one");
                        item1.Text = "Opdater opgave i Reeft";
                        group1.Items.Add(item1);
                    }
                }



                Z.BulkOperations.LicenseManager.AddLicense("LICENSE-NAME-PLACEHOLDER", "LICENSE-KEY-PLACEHOLDER");

                _runWaitForm.settext1("Indlæser.. [ Debitorer ]..");
                // Customers load before the fixed accounts and settings, so the customer data is
                // ready even if the form then aborts for a missing error account.
                refresh_debtors();


                _runWaitForm.settext1("Indlæser.. [ Opsætning ]..");

                DataTable dt;

                // The error account is taken from the fixed-accounts entry for the active company.
                // An empty table, a null list, no matching company or a null or empty account each
                // leave fejlkonto empty.
                dt = DAL.db_finance_accounts_func.get_faste_konti(sql.da);
                if (dt.Rows.Count > 0)
                {
                    GlobalVar.fastekonti_list_to_book = list_converter.create_faste_konti_list_from_table(dt);

                    if (GlobalVar.fastekonti_list_to_book != null)
                    {
                        FasteKonti_class K = GlobalVar.fastekonti_list_to_book.FirstOrDefault(x => x.Company == GlobalVar.ActiveId);
                        if (K == null) fejlkonto = "";
                        else
                        {
                            if (K.Fejlkonto != null)
                                fejlkonto = K.Fejlkonto != "" ? K.Fejlkonto : "";
                            else fejlkonto = "";
                        }
                    }
                }

                // Without an error account the form cannot be worked in, so the wait dialog is
                // disposed, the user is told, and Close plus return stop Load before anything else
                // is bound.
                if (string.IsNullOrEmpty(fejlkonto))
                {
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    MessageBox.Show("Fejlkonto under faste konti er ikke sat og skal først sættes for at kunne arbejde i Arbejdosdre!");
                    Close();
                    return;
                }

                KeyPreview = true;

                local_menu_splitter.Collapsed = true;

                // Images for the documents button with and without attachments, and for the list
                // and tree view toggle, read from the MenuImages folder under the application
                // path.
                _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_ListView = ToolCase.GetImagesFromFileBig("ListView.png", GlobalCache.Instance._appPath + "\\MenuImages");
                _image_TreeView = ToolCase.GetImagesFromFileBig("ListViewTree.png", GlobalCache.Instance._appPath + "\\MenuImages");

                // These settings are reloaded for the active company and current user on the
                // shared connection; later checks in Load, such as line autocomplete, read the
                // values loaded here.
                inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);
                workorder_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);
                sales_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);
                generally_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, sql);

                // The status combo is bound to a table built from the status enum, and the row
                // with id 6 is removed after binding so it cannot be chosen.
                dt_wo_status = SystemEnums.EnumToDataTable(_OpgaveStatusTypes.GetType());
                Cb_wo_status.DataSource = dt_wo_status;

                // Walks from the last row down, so removing a row never shifts a row that has not
                // been visited yet.
                for (int i = dt_wo_status.Rows.Count - 1; i >= 0; i--)
                {
                    DataRow row = dt_wo_status.Rows[i];
                    if ((int)row["id"] == 6)
                        row.Delete();
                }

                Cb_wo_status.DisplayMember = "Description";
                Cb_wo_status.ValueMember = "ID";
                RunStatusChanged = false;
                // RunStatusChanged is false only while index 0 is set and true again right after,
                // so anything that checks the flag sees this first selection with the flag off.
                Cb_wo_status.SelectedIndex = 0;
                RunStatusChanged = true;

                //debitor_del_no
                DataTable _dt = new DataTable();
                // All customer delivery addresses are loaded, not only those of one customer; the
                // combo shows the delivery name and keeps the id as its value.
                _dt = DAL.db_debitor_func.get_debitor_delivery_all(sql.da);
                cb_delivery.DataSource = _dt;
                cb_delivery.DisplayMember = "delevery_name";
                cb_delivery.ValueMember = "id";

                #region BilagsTyper
                //(Tilbud/Ordre/Arbejdskort/Faktura/Kreditnota)
                switch (handletype)
                {
                    case "Ingen type":
                        bilagstype = 0;
                        break;
                    case "Tilbud":
                        bilagstype = 1;
                        break;
                    case "Ordre":
                        bilagstype = 2;
                        break;
                    case "Arbejdskort":
                        bilagstype = 3;
                        break;
                    case "Faktura":
                        bilagstype = 4;
                        break;
                    case "Kreditnota":
                        bilagstype = 5;
                        break;
                    default:
                        bilagstype = 0;
                        break;
                }

                // The document type text from the constructor picks the index, for example
                // "Faktura" gives 4 and selects the fifth entry; any text not listed, including
                // "Ingen type", gives 0.
                cbBilagsType.SelectedIndex = bilagstype;
                #endregion

                //dimensioner
                using (var s = new Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {

                    // Both dimension combos are bound to the same list, and they are filled only
                    // with the dimension module; otherwise their labels were hidden earlier.
                    if (LicenseUtils.ModDim)
                    {
                        list_dimensions = s.Dimensioner.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Value).ToList();
                        cbDim.DataSource = list_dimensions;
                        cbDim.DisplayMember = "Value";
                        cbDim.ValueMember = "id";

                        CbDimension.DataSource = list_dimensions;
                        CbDimension.DisplayMember = "Value";
                        CbDimension.ValueMember = "id";
                    }

                    //betaling
                    list_payments = s.BETALBET.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.Tekst).ToList();
                    cbBetaling.DataSource = list_payments;
                    cbBetaling.DisplayMember = "Tekst";
                    cbBetaling.ValueMember = "Nr";

                    //opgavetype
                    list_project_types = s.ProjTaskTypes.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
                    Cb_type.DataSource = list_project_types;
                    Cb_type.DisplayMember = "name";
                    Cb_type.ValueMember = "type_id";

                    //departments
                    if (LicenseUtils.ModDepartments)
                    {
                        list_department = s.Departments.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.name).ToList();
                        Cb_departments.DataSource = list_department;
                        Cb_departments.DisplayMember = "name";
                        Cb_departments.ValueMember = "id";
                    }

                    //employees - medarbejder
                    list_employees = s.Medarbejder.Where(w => w.Company == GlobalVar.ActiveId && w.IsActive == true).OrderBy(ob => ob.Name).ToList();
                    Cb_responsible.DataSource = list_employees;
                    Cb_responsible.DisplayMember = "Name";
                    Cb_responsible.ValueMember = "Id";

                    //Salgs priskoder - Prisregulering 
                    list_sales_price_code = s.VareSalgPrisKode.Where(w => w.Company == GlobalVar.ActiveId).OrderBy(ob => ob.PrisKode).ToList();
                    cbPrisKode.DataSource = list_sales_price_code;
                    cbPrisKode.DisplayMember = "PrisKode";
                    cbPrisKode.ValueMember = "PrisKode"; //Value skal være PrisKode af hensyn til ""

                }

                //table local
                dt_appusers = DAL.db_app_users_func.get_all_active_users(sql.da);

                //sales persons
                dt_SalesPersons = DAL.db_employees_func.get_sales_persons("Name", sql.da);
                cb_SalesPerson.DataSource = dt_SalesPersons;
                cb_SalesPerson.DisplayMember = "Name";
                cb_SalesPerson.ValueMember = "Id";

                DataTable dt_countries = new DataTable();
                dt_countries = DAL.db_addresses_func.get_active_countries(sql.da);
                // Invoice and delivery country combos share one table of active countries and
                // store the short country code as their value.
                tbFakLand.DataSource = dt_countries;
                tbFakLand.DisplayMember = "Name";
                tbFakLand.ValueMember = "Country_ShortName";
                tbLevLand.DataSource = dt_countries;
                tbLevLand.DisplayMember = "Name";
                tbLevLand.ValueMember = "Country_ShortName";

                #region Sales product autocomplete

                if (workorder_settings.wo_product_lines_auto_complete)
                {
                    // With work-order line autocomplete on, the placeholder search gets the
                    // product list and the real lines grid and product combo, so suggestions
                    // target grid_lines.
                    Product_LineSearch.ProductSearchList = LineSearch.ProductLineSearch();
                    Product_LineSearch.Grid = grid_lines;
                    Product_LineSearch.Combo = CbProductsOnLines;
                }

                #endregion

                #region Create tools for tools button and account_list and so
                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");

                ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = false;

                // The movetoopen tool is hidden first, then the order list is filled before notes
                // and before any order is loaded, because auto-load later picks its row from
                // grid_list.
                refresh_wo_listview(false, false, "work_order_2021_Load", false);
                #endregion

                #region NOTE
                _runWaitForm.settext1("Indlæser.. [ Noter ]..");
               
                    // Notes load on the same data adapter as the other lookups.
                    load_notes(sql.da);
                
                #endregion


                // A document number passed to the constructor loads that order while the
                // connection is still open.
                if (find_WO_no > 0)
                    load_wo("work_order_2021_Load", true);
            }

            // Reattached only on the success path, so tab changes from here on run their handler.
            mcTab.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(mcTab_SelectedTabChanged);


            // Auto-load needs at least one listed order; if none is active, the first row is
            // selected before load_wo. When a document number was also given, load_wo runs a
            // second time here.
            if (auto_load_wo && grid_list.Rows.Count > 0)
            {
                if (grid_list.ActiveRow == null) GridFunction.select_first_row(grid_list, null);
                load_wo("work_order_2021_Load", true);
            }

            // Collapsed again after loading, since loading may have expanded the side menu.
            local_menu_splitter.Collapsed = true;
        }

        /// <summary>
        /// Closes the wait dialog opened in Load and stores the grids' display layouts as a
        /// baseline. It then clears the list selection, selects the first row and remembers the
        /// window title.
        /// </summary>
        private void work_order_2021_Shown(object sender, EventArgs e)
        {
            // The success text is shown for 200 ms before the dialog closes and is disposed.
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
            //always do this to keep the changes correct so save_user_display dont keep saving
            grid_display = ultragrid.get_displaylayout(grid_list);
            grid_display_lines = ultragrid.get_displaylayout(grid_lines);

            // Selection and active row are cleared first, so select_first_row starts from an empty
            // state and not from a row chosen during Load.
            grid_list.Selected.Rows.Clear();
            grid_list.ActiveRow = null;
            GridFunction.select_first_row(grid_list, null);
            // The title is captured after Load and the first-row selection, so _thisFormText keeps
            // the title as it stands once the window is on screen.
            _thisFormText = Text;
        }
        #endregion
    }
}
