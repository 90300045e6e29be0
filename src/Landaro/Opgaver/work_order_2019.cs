/*
 * Builds a work order screen from constructor arguments, then fills it in its Load and Shown
 * handlers. The constructor only stores the document type, the parsed document number, the archive
 * flag, the debtor number and the auto-load flag. Load shows a wait form, hides tools and menus
 * according to archive mode, license modules and mobile app settings, and stops if no error
 * account exists. It then loads settings, binds every lookup combo box from the read-only
 * wo_values context, refreshes the work order list and loads notes. Shown runs after a completed
 * Load and closes the wait form that Load opened, then stores the grid layout and activates the
 * first row.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using System.Windows.Forms;
using System.Drawing;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using SplashScreen;
using System.ComponentModel;
using Landaro.Utilities.Data_class.WO;
using mail_class = Landaro.Parameters.mail_settings;
using Landaro.ThirdParty.Microsoft;
using System.Data.OleDb;
using System.Linq;
using Landaro.Utilities.BDSQL;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using FasteKonti = Landaro.Utilities.Data_class.WO.FasteKonti;
using bilagsTyper = Landaro.Functions.bilags_typer;

namespace Landaro.Opgaver
{
    public partial class work_order_2019
    {

        /// <summary>
        /// InitializeComponent runs first so that ultraToolbarsManager1 exists before CreateTab
        /// uses it; nothing is read from the database until Load.
        /// </summary>
        public work_order_2019(string type, string _bilagsNo, bool _archive, string _debitor_no_parm,bool _auto_load_wo)
        {
            InitializeComponent();

            // The menu cache gets the application path before CreateTab is called at the end of
            // the constructor.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // LanguagePriFix lives on a shared singleton, so the "GB" prefix also applies to
            // anything else that reads the global cache.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";;

            handletype = type;
            // If _bilagsNo is null, empty or not numeric, for example "A12", TryParse leaves
            // find_WO_no at 0.
            int.TryParse(_bilagsNo, out find_WO_no);
            is_archive = _archive;
            auto_load_wo = _auto_load_wo;
            // Only an exact empty string maps to string.Empty; any other value, including null, is
            // stored as given.
            if (_debitor_no_parm != "") _debitor_no = _debitor_no_parm;
            else _debitor_no = string.Empty;

            // The tab key comes from the form name with "_2019" removed, so a form named
            // "work_order_2019" gives "work_order".
            MenuToolLib.MenuClass.CreateTab(this.Name.Replace("_2019", ""), ultraToolbarsManager1);
        }


        #region Store variabler

        private bool _isAllLinesOk = false;
        /// <summary>
        /// Holds a grid column key and starts on the discount percent column "RabatPct".
        /// </summary>
        private string last_line_col = "RabatPct";
        private bool upd_line = true;
        private bool _change_vare = false;
        private string _change_vareNr = "";
        private int _currentrecord = 0;
        private bool cal_line = true;
        private DateTime Addrow_date = DateTime.Now;
        private order_processing this_order_processing;
        private string current_cell_value = "";
        private string current_cell_text = "";
        private string current_cell_key = "";
        private bool RowMoved = false;
        private int _currentStatus = -1;
        /// <summary>
        /// The raw type text from the constructor; Load maps it to bilagstype.
        /// </summary>
        private string handletype = "";
        private int find_WO_no = 0;
        private bool auto_load_wo = false;
        private bool is_archive = false;
        private string _debitor_no = "";
        bool _show_noshow_invoiced_lines = true;
        private string fejlkonto = "";
        /// <summary>
        /// Holds a bilags_typer value that Load also uses directly as the index of cbBilagsType.
        /// </summary>
        private int bilagstype = 0;
        private Boolean _product_active_if_not_active = false;

        /// <summary>
        /// Load only calls GetType() on this field to build the status table, so its value plays no
        /// part there.
        /// </summary>
        private OpgaveStatusTypes _OpgaveStatusTypes;
        private ProjectInvoiceType _ProjectInvoiceType;
        private string _thisFormText = string.Empty;

        #endregion 
        
        #region Variabeler

        private bool OkToBook = false;

        public DataTable dt_wo_status = new DataTable();
        public DataTable dt_inven_locations = new DataTable();
        public DataTable dt_valuta = new DataTable();

        DataTable dt_proj_arter = new DataTable();
        DataTable dt_finans = new DataTable();
        DataTable dt_other_wo = new DataTable();
        DataTable dt_invoice_workorder = new DataTable();
        DataTable dt_inven_transact = new DataTable();



        DataTable _dtnotes = new DataTable();
        DataSet _dsnotes = new DataSet();
        BindingSource _bsnotes = new BindingSource();


        /// <summary>
        /// Empty until Shown stores the list grid's display layout in it.
        /// </summary>
        public byte[] grid_display = { };
        public byte[] df_grid_display = { };


        private bool _is_add_row = false;
        private int activerow_visible_index = -1;

        private string _debitorValuta = GlobalVar.ActiveStdValuta;
        /// <summary>
        /// The rate is kept per 100 units of currency, matching the default label "DKK" with a rate
        /// of 100.
        /// </summary>
        public Decimal kurs = 100.00m;
        public string kurs_label = "DKK";
        decimal _valuta_Kurs = 100.00m;
        /// <summary>
        /// At the defaults this is _valuta_Kurs divided by 100: 100.00 / 100 = 1.00.
        /// </summary>
        decimal _valuta_KursDecimal = 1.00m;

        public int wo_hvd_id = 0;
        /// <summary>
        /// The three contexts share one connection string but track separately; Load turns tracking
        /// off only on wo_values, which serves the lookup lists.
        /// </summary>
        public DataContext wo_list = new DataContext(GlobalVar.ConnectionString);
        public DataContext wo_detail = new DataContext(GlobalVar.ConnectionString);
        public DataContext wo_values = new DataContext(GlobalVar.ConnectionString);
        public Landaro.Utilities.Data_class.WO.Work_order_tmp_lines new_wo_tmp_line = new Work_order_tmp_lines();

        public BindingSource bs_current_wo_header = new BindingSource();
        public BindingSource bs_current_wo_lines = new BindingSource();


        public string org_wo_line_product = "";
        public int org_wo_line_location = 0;


        private bool employee_is_beeing_set = false;
        private int OkSelected = 0;
        public DataTable dt_WO_employees = new DataTable();

        private int _foundMedarbejder = 0;

        private LagerBatch_SerieNrkoder _item_batch_no_code = LagerBatch_SerieNrkoder.ingen;
        private LagerBatch_SerieNrkoder _item_serie_no_code = LagerBatch_SerieNrkoder.ingen;
        private DataTable dt_Invoice_workorder = new DataTable();
        private DataTable _dt_inven_locations = new DataTable();

        #endregion

        #region Queries  - Read
        

        /// <summary>
        /// Compiled once for each form instance; it returns the fixed account rows of the active
        /// company, and Load uses only the first row.
        /// </summary>
        public readonly Func<DataContext, IQueryable<FasteKonti>> get_error_account =
            CompiledQuery.Compile((DataContext db) =>
                from obj in db.GetTable<FasteKonti>()
                where obj.Company == GlobalVar.ActiveId
                select obj
                );

        #endregion

        private void work_order_2019_Load(object sender, EventArgs e)
        {
            //sætter det fra igen på denne form
            wo_values.ObjectTrackingEnabled = false;
            // LINQ to SQL only accepts these two settings before the context runs its first query,
            // which is why they come before every lookup in Load. With both turned off, wo_values
            // returns read-only entities and never loads related data lazily.
            wo_values.DeferredLoadingEnabled = false;

            // Archive mode hides every tool that edits, imports, books or archives, and enables
            // all four tabs.
            if (is_archive)
            {
                // Fix toolbar fra ... 
                ultraToolbarsManager1.Tools["add"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["delline"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["indlæs"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["book"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["udlæs"].SharedProps.Visible = false;
                ultraToolbarsManager1.Tools["arkivere"].SharedProps.Visible = false;
                mcTab.Tabs[0].Enabled = true;
                mcTab.Tabs[1].Enabled = true;
                mcTab.Tabs[2].Enabled = true;
                mcTab.Tabs[3].Enabled = true;
            }
            

            //fjerner aktive rækker tab forfra...
            mcTab.SelectedTabChanged -= new SelectedTabChangedEventHandler(mcTab_SelectedTabChanged);

            // The tab-changed handler was detached just above, so tab changes during loading do
            // not run it. The handler is attached again after this block, once the connection has
            // been disposed.
            using (var Sdbconn = new db_conn(Name))
            {
                _show_noshow_invoiced_lines = true;

                // The wait form must be closed on both ways out of Load: in the missing error
                // account branch below, or later in Shown.
                _runWaitForm = new CWaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion +
                                                              " ... " + MyAssemblyInfo.Copyright, 100);

                _runWaitForm.settext1("Indlæser.. [ Salgsmodul ]..");

                // Controls for modules that are not licensed are hidden rather than removed, so
                // code that uses them still finds them.
                if (LicenseUtils.ModDepartments == false)
                {
                    lblDepartments.Visible = false;
                    Cb_departments.Visible = false;
                }

                if (LicenseUtils.ModDim == false)
                {
                    LblDimension.Visible = false;
                    CbDimension.Visible = false;
                }

                #region system menu reeft & apacta

                if (!is_archive)
                {
                    // The extra "Flyt/Kopier" group with its copy item is added only for these
                    // three license keys.
                    if (LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-1" ||
                        LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-2" ||
                        LicenseUtils.LicenseKey == "LICENSE-KEY-PLACEHOLDER-3")
                    {
                        UltraExplorerBarGroup group_copy = local_menu.Groups.Add("", "Flyt/Kopier");
                        UltraExplorerBarItem item_copy = new UltraExplorerBarItem("copy_to_another_wo");
                        item_copy.Text = "Kopier til regnskab";
                        group_copy.Items.Add(item_copy);
                    }

                    if (company_settings.mobil_app_status)
                    {
                        if (!string.IsNullOrEmpty(company_settings.mobil_app_provider))
                        {
                            // The provider is compared in lower case, so "Apacta" and "APACTA"
                            // both match.
                            if (company_settings.mobil_app_provider.ToLower() == "apacta")
                            {
                                UltraExplorerBarGroup group_apacta = local_menu.Groups.Add("", "Apacta");

                                UltraExplorerBarItem item_apacta11 = new UltraExplorerBarItem("apacta_refresh_all");
                                item_apacta11.Text = "Hent på alle";
                                group_apacta.Items.Add(item_apacta11);

                                UltraExplorerBarItem item_apacta22 = new UltraExplorerBarItem("apacta_refresh_only_new");
                                item_apacta22.Text = "Hent kun nye sager";
                                group_apacta.Items.Add(item_apacta22);

                                UltraExplorerBarItem item_apacta33 = new UltraExplorerBarItem("apacta_refresh_single");
                                item_apacta33.Text = "Hent på markeret";
                                group_apacta.Items.Add(item_apacta33);

                                UltraExplorerBarItem item_apacta44 = new UltraExplorerBarItem("apacta_refresh_advance");
                                item_apacta44.Text = "Advanceret hentning";
                                group_apacta.Items.Add(item_apacta44);


                                if (company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    // A setting of 2 fetches for all clients and only new
                                    // projects; any other nonzero value, for example 1, calls the
                                    // fetch with both flags false. The fetch runs inside Load
                                    // while the wait form is showing.
                                    if (company_settings.mobil_app_auto_get_start != 0)
                                    {
                                        var all_clients = false;
                                        var only_new = false;

                                        if (company_settings.mobil_app_auto_get_start == 2)
                                        {
                                            all_clients = true;
                                            only_new = true;
                                        }

                                        ThirdParty.Apacta.runs.get_apacta_projects(_runWaitForm, null, false, all_clients, only_new, company_settings.mobil_app_get_days_back);
                                    }

                                }
                            }
                            else if (company_settings.mobil_app_provider.ToLower() == "reeft")
                            {
                                UltraExplorerBarGroup group_Reeft = local_menu.Groups.Add("", "Reeft");
                                UltraExplorerBarItem item_reeft = new UltraExplorerBarItem("reeft_send_one");
                                item_reeft.Text = "Opdater opgave i Reeft";
                                group_Reeft.Items.Add(item_reeft);
                            }
                        }
                    }
                }
                #endregion
                #region load ..

                // Registers the license with Z.BulkOperations before any bulk operation in this
                // process.
                Z.BulkOperations.LicenseManager.AddLicense("YOUR_LICENSE_NAME", "YOUR_LICENSE_KEY");

                _runWaitForm.settext1("Indlæser.. [ Debitorer ]..");
                refresh_debtors();

                _runWaitForm.settext1("Indlæser.. [ Opsætning ]..");


                // With no fixed account row, FirstOrDefault gives null and ?. passes null on, so
                // the check below catches a missing row as well as a blank account.
                fejlkonto = get_error_account.Invoke(wo_values).FirstOrDefault()?.Fejlkonto;

                // Without an error account the screen cannot invoice, so it closes and the rest
                // of the load is skipped. The wait form is closed here, as Shown will not run.
                if (string.IsNullOrEmpty(fejlkonto))
                {
                    MessageBox.Show("Fejlkonto under faste konti er ikke defineres, fakturering afbrydes !");
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    Close();
                    return;
                }

                // KeyPreview makes the form receive key events before the focused control does.
                this.KeyPreview = true;
                local_menu_splitter.Collapsed = true;
                _image_documents_exits = ToolCase.GetImagesFromFileBig("documents_has.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");
                _image_documents = ToolCase.GetImagesFromFileBig("documents.png", GlobalCacheAll.GlobalCache.Instance._appPath + "\\MenuImages");

                #region Initiere parametre

                inventory_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, Sdbconn);
                workorder_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, Sdbconn);
                Landaro.Parameters.sales_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, Sdbconn);
                generally_settings.get_settings_with_db_conn(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId, Sdbconn);

                _product_active_if_not_active = false;
                // If the setting's text does not parse as a boolean, TryParse leaves the flag
                // false.
                bool.TryParse(inventory_settings.product_active_if_not_active.ToString(), out _product_active_if_not_active);

                #endregion


                // The enum table is bound first and the "Slettet" row is removed afterwards, so a
                // deleted status cannot be chosen. Column lookup in a DataTable ignores case, so
                // "id" here and "ID" as ValueMember name the same column.
                dt_wo_status = SystemEnums.EnumToDataTable(_OpgaveStatusTypes.GetType());
                Cb_wo_status.DataSource = dt_wo_status;
                // The loop runs backwards because Delete drops a row that was never accepted
                // straight away, which would shift the indices of rows still to be visited in a
                // forward loop.
                for (int r = dt_wo_status.Rows.Count - 1; r >= 0; r--)
                {
                    DataRow t = dt_wo_status.Rows[r];
                    if ((int) (t["id"]) == (int) OpgaveStatusTypes.Slettet)
                        t.Delete();
                }
                Cb_wo_status.DisplayMember = "Description";
                Cb_wo_status.ValueMember = "ID";
                // Index 0 selects the first status left after the removal.
                Cb_wo_status.SelectedIndex = 0;

                // Any text not listed, including null, falls to the default branch and gives the
                // same result as "Ingen type". "Arbejdskort" maps to Følgeseddel.
                switch (handletype)
                {
                    case "Ingen type":
                        bilagstype = (int)bilagsTyper.Ingen;
                        break;
                    case "Tilbud":
                        bilagstype = (int)bilagsTyper.Tilbud;
                        break;
                    case "Ordre":
                        bilagstype = (int)bilagsTyper.Ordre;
                        break;
                    case "Arbejdskort":
                        bilagstype = (int)bilagsTyper.Følgeseddel;
                        break;
                    case "Faktura":
                        bilagstype = (int)bilagsTyper.Faktura_bogføres;
                        break;
                    case "Kreditnota":
                        bilagstype = (int)bilagsTyper.Kreditnota_bogføres;
                        break;
                    default:
                        bilagstype = (int)bilagsTyper.Ingen;
                        break;
                }

                // The enum value is used as a list index, so the items of cbBilagsType must be in
                // the same order as the bilags_typer numbers.
                cbBilagsType.SelectedIndex = bilagstype;
                #region Laver ..

                if (LicenseUtils.ModDim)
                {
                    // ToList runs the query at once, and one list instance serves as the data
                    // source for both cbDim and CbDimension.
                    list_dimensions = wo_values.GetTable<Dimensioner>().Where(dim => dim.Company == GlobalVar.ActiveId)
                        .Select(wo_dimention => wo_dimention)
                        .OrderBy(ob => ob.Value).ToList();
                    cbDim.DataSource = list_dimensions;
                    cbDim.DisplayMember = "Value";
                    cbDim.ValueMember = "id";

                    CbDimension.DataSource = list_dimensions;
                    CbDimension.DisplayMember = "Value";
                    CbDimension.ValueMember = "id";
                }

                // Payment terms are shown by text and bound by number, for the active company
                // only.
                list_payments = wo_values.GetTable<BETALBET>().Where(pay => pay.Company == GlobalVar.ActiveId)
                    .Select(wo_payment => wo_payment)
                    .OrderBy(ob => ob.Tekst).ToList();
                cbBetaling.DataSource = list_payments;
                cbBetaling.DisplayMember = "Tekst";
                cbBetaling.ValueMember = "Nr";

                list_project_types = wo_values.GetTable<ProjTaskType>().Where(type => type.Company == GlobalVar.ActiveId)
                    .Select(wo_types => wo_types)
                    .OrderBy(ob => ob.name).ToList();
                Cb_type.DataSource = list_project_types;
                Cb_type.DisplayMember = "name";
                Cb_type.ValueMember = "type_id";

                if (LicenseUtils.ModDepartments)
                {
                    
                    // Departments are only queried when the module is licensed, which matches the
                    // controls hidden above.
                    list_department = wo_values.GetTable<Department>().Where(emp => emp.Company == GlobalVar.ActiveId)
                        .Select(wo_department => wo_department)
                        .OrderBy(ob => ob.name).ToList();
                    Cb_departments.DataSource = list_department;
                    Cb_departments.DisplayMember = "name";
                    Cb_departments.ValueMember = "id";
                }


                // Ansvarlig
                list_employees = wo_values.GetTable<Medarbejder>().Where(emp => emp.Company == GlobalVar.ActiveId && emp.IsActive == true)
                    .Select(wo_employees => wo_employees)
                    .OrderBy(ob => ob.Name).ToList();
                Cb_responsible.DataSource = list_employees;
                Cb_responsible.DisplayMember = "Name";
                Cb_responsible.ValueMember = "Id";

                
                // Display and value are both the price code itself.
                list_sales_price_code = wo_values.GetTable<VareSalgPrisKode>().Where(emp => emp.Company == GlobalVar.ActiveId)
                    .Select(wo_sales_price_code => wo_sales_price_code)
                    .OrderBy(ob => ob.PrisKode).ToList();
                cbPrisKode.DataSource = list_sales_price_code;
                cbPrisKode.DisplayMember = "PrisKode";
                cbPrisKode.ValueMember = "PrisKode";


                _runWaitForm.settext1("Indlæser.. [ Arbejdsordre ]..");

                // Archive mode calls deativate_for_archive; an open work order instead hides the
                // tool that moves back to open.
                if (is_archive == true) deativate_for_archive();
                else ultraToolbarsManager1.Tools["movetoopen"].SharedProps.Visible = false;
                
                
                // The list refresh receives the name of this handler as its caller text, together
                // with three false flags.
                refresh_wo_listview(false, false, "work_order_2019_Load", false);


                #endregion


                #region Noter 
                _runWaitForm.settext1("Indlæser.. [ Noter ]..");
                // Notes use the connection's adapter while the using block still holds it open.
                load_notes(Sdbconn.da);
                #endregion
                #endregion
            }

            //her sættes til igen hvis den starter op ved auto load
            mcTab.SelectedTabChanged += new SelectedTabChangedEventHandler(mcTab_SelectedTabChanged);
            // The work order is loaded after the tab handler is attached again, so tab changes
            // during this load do run the handler.
            if (auto_load_wo) load_wo("work_order_2019_Load");

         

            
            // The menu splitter is collapsed a second time, after any auto load, so the local menu
            // stays collapsed.
            local_menu_splitter.Collapsed = true;
        }

        /// <summary>
        /// Shown only runs after Load has finished, so it owns the wait form that Load created on
        /// the normal path.
        /// </summary>
        private void work_order_2019_Shown(object sender, EventArgs e)
        {
            _runWaitForm.settext1("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();


            // The layout is stored before the filter focus and the row selection below change the
            // grid.
            grid_display = ultragrid.get_displaylayout(grid_list);

            ultragrid.set_filter_focus(grid_list, "FakKundeNavn");

            // Selection is cleared first, so at most the first row ends up active and selected; an
            // empty list leaves no active row.
            grid_list.Selected.Rows.Clear();
            grid_list.ActiveRow = null;
            //activer første rækkken som defaulst
            if (grid_list.Rows.Count > 0)
            {
                grid_list.Rows[0].Activate();
                grid_list.Rows[0].Selected = true;
            }

            // Keeps the form caption as it stands once loading has finished.
            _thisFormText = Text;
        }

    }
}
