/*
 * Windows Forms screen for service records tied to a customer, built on Infragistics grids, combos
 * and toolbars. The constructor builds the controls, applies shared styling, registers the form's
 * toolbar tab and stores the customer number passed in. Load then sets up the local menu and a few
 * settings-dependent controls and calls GetData(0); if that throws, the form reports the error and
 * closes. KeyDown handles Ctrl+A and Ctrl+D, which fill the delivery address fields from a picked
 * address or customer, and Ctrl+F1, which opens the local menu, and passes every key on to the
 * shared shortcut handler. ToolClick routes toolbar keys to the ToolClick_* handlers and opens one
 * db_conn per click, which only add and save receive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.Linq;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;


using GlobalCacheAll;
using LicensLib;
using Landaro;
using Landaro.DAL;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.ThirdParty;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;

using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.SalesOrderEnities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;

using Newtonsoft.Json;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class LandaroServiceKartotek : Form
    {
        #region [-- ClS/Global --]
        /// <summary>
        /// The load error path calls SetLoaderText, CloseWaitForm and Dispose on this wait form, so
        /// it is expected to be assigned before GetData can throw.
        /// </summary>
        public WaitFormSmall _runWaitForm;
        Infragistics.Win.UltraWinGrid.UltraDropDown ultraVare = new Infragistics.Win.UltraWinGrid.UltraDropDown();
        private active_status show_on_list = active_status.aktive;
        /// <summary>
        /// The tables, sets and binding sources come in pairs, one for service records and one for
        /// their product lines. Each starts empty so none is null before GetData fills it.
        /// </summary>
        private DataTable _dtService = new DataTable();
        private DataTable _dtServiceTypes = new DataTable();
        private DataTable _dtServiceProduktLines = new DataTable();
        private DataSet _dsService = new DataSet();
        private DataSet _dsServiceProduktLines = new DataSet();
        private BindingSource _bsService = new BindingSource();
        private BindingSource _bsServiceProduktLines = new BindingSource();
        private int counter = 0;
        /// <summary>
        /// Holds the grid layout captured in Shown by get_displaylayout. It starts as an empty
        /// array, so it is never null before the form is shown.
        /// </summary>
        private byte[] grid_display = new byte[] { };
        /// <summary>
        /// Starts as an empty array, like grid_display.
        /// </summary>
        private byte[] df_grid_display = new byte[] { };
        private DataTable _dtDebitor = new DataTable();
        private DataTable _dtMedarbejder = new DataTable();
        private List<Medarbejder> list_employees = new List<Medarbejder>();
        /// <summary>
        /// Customer number given to the constructor, empty until then.
        /// </summary>
        private string _debitor_no = "";

        /// <summary>
        /// LINQ to SQL context opened on GlobalVar.ConnectionString when the form is constructed.
        /// It is kept for the life of the form.
        /// </summary>
        private DataContext wo_values = new DataContext(GlobalVar.ConnectionString);
        /// <summary>
        /// The lookup lists start empty rather than null.
        /// </summary>
        private List<CustomerSimple> CustomerSimpleList = new List<CustomerSimple>();

        private List<ProjTaskTypes> list_project_types = new List<ProjTaskTypes>();
        private List<Departments> list_department = new List<Departments>();
        private List<Dimensioner> list_dimensions = new List<Dimensioner>();
        private List<EnumValueClass> IntervalList = new List<EnumValueClass>();
        #endregion

        #region [-- Controls --]
        private System.ComponentModel.IContainer components;
        private UltraPanel LandaroServiceKartotek_Fill_Panel;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _CRMKartotek_Toolbars_Dock_Area_Top;
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridService;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox GbMasterData;
        internal System.Windows.Forms.TextBox tbCrmNotat;
        private UltraCheckEditor cbSpærret;
        private System.Windows.Forms.Label label2;
        private UltraCombo CbCustomerNo;
        private System.Windows.Forms.Label label1;
        private UltraCombo CbWoResponsible;
        private UltraTextEditor TbxCustomerAtt;
        private UltraTextEditor TbxCustomerEmail;
        private UltraTextEditor TbxCustomerPhone;
        private UltraTextEditor TbxCustomerTown;
        private UltraTextEditor TbxCustomerZipcode;
        private UltraTextEditor TbxCustomerAdr2;
        private UltraTextEditor TbxCustomerAdr1;
        private UltraTextEditor TbxCustomerName;
        private UltraTextEditor tbServiceNr;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraSplitter local_menu_splitter;
        private UltraPanel panelRight;
        private UltraExplorerBar local_menu;
        private System.Windows.Forms.Label label3;
        private UltraTextEditor tbServiceText;
        private System.Windows.Forms.Label label4;
        private UltraComboEditor cbInterval;
        private UltraDateTimeEditor tbNextDate;
        private System.Windows.Forms.Label label23;
        private UltraDateTimeEditor tbLastDate;
        private System.Windows.Forms.Label label22;
        private UltraDateTimeEditor tbSlutDate;
        private System.Windows.Forms.Label label5;
        private UltraDateTimeEditor tbStartDate;
        private System.Windows.Forms.Label label6;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbProdukt;
        private UltraGridRowEditTemplate rowEditProduktLinjer;
        private UltraLabel ultraLabel2;
        private UltraGridCellProxy tbPriceGroupAntal;
        private UltraButton buPrisDelete;
        private UltraLabel lblTitleOfCourtesy1;
        private UltraButton buPrisCancel;
        private UltraButton buPrisSave;
        private UltraGridCellProxy tbPriceGroup;
        private UltraGroupBox gbProduktLinjer;
        private UltraGrid gridProduktLinjer;
        private UltraDateTimeEditor tbGarantiSlutDate;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private UltraLabel ultraLabel12;
        private UltraGridCellProxy tbFakColumn;
        private System.Windows.Forms.Label label18;
        private UltraTextEditor tbProduktModel;
        private UltraDateTimeEditor tbGarantiStartDate;
        private UltraTextEditor tbFastPris;
        private System.Windows.Forms.Label label19;
        private UltraCheckEditor cbFastPris;
        private System.Windows.Forms.Label label25;
        private UltraTextEditor tbProduktSerieNummer;
        private System.Windows.Forms.Label label24;
        private UltraTextEditor tbProduktNavn;
        private UltraGridCellProxy ultraGridCellProxy1;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.Label label26;
        private UltraTextEditor TbxDeleveryAtt;
        private UltraTextEditor TbxDeleveryEmail;
        private UltraTextEditor TbxDeleveryPhone;
        private UltraTextEditor TbxDeleveryTown;
        private UltraTextEditor TbxDeleveryZipCode;
        private UltraTextEditor TbxDeleveryAdr2;
        private UltraTextEditor TbxDeleveryAdr1;
        private UltraTextEditor TbxDeleveryName;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        internal System.Windows.Forms.TextBox TbxWoDescription;
        private System.Windows.Forms.Label label28;
        private UltraTextEditor tbVareNummer;
        private UltraGroupBox GbSettings;
        private System.Windows.Forms.Label label64;
        private UltraOptionSet RdoUseForTemplate;
        private UltraOptionSet RdoIsActive;
        private System.Windows.Forms.Label label62;
        private UltraGroupBox GbDescription;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private UltraGroupBox GbDeleveryAdr;
        private UltraGroupBox GbInvoiceAdr;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        internal System.Windows.Forms.TextBox TbxWoDescriptionTags;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private UltraTextEditor TbxTagBeskrivelse;
        private UltraTextEditor TbxTagProduktSerieNo;
        private UltraTextEditor TbxTagProduktNavn;
        private UltraTextEditor TbxTagProduktModel;
        private UltraTextEditor TbxTagPeriode;
        private UltraTextEditor TbxTagServiceNr;
        private System.Windows.Forms.Label label9;
        private UltraComboEditor CbCustomerCountry;
        private UltraCombo CbDeleveryMethod;
        private System.Windows.Forms.Label l_delivery;
        private UltraComboEditor CbDeleveryCountry;
        private UltraTextEditor TbxDeleveryVatNo;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label61;
        private UltraTextEditor TbxDeleveryDebitorNr;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label54;
        private UltraTextEditor TbxDeleveryMobile;
        private System.Windows.Forms.Label label102;
        private UltraTextEditor TbxCustomerMobile;
        private System.Windows.Forms.Label label27;
        private UltraGroupBox GbWorkOrder;
        private System.Windows.Forms.Label label100;
        private UltraTextEditor TbxWoCustomerRef;
        private UltraCombo CbWoSalesPerson;
        private System.Windows.Forms.Label label48;
        private UltraCombo CbWoDimension;
        private System.Windows.Forms.Label LblDimension;
        private UltraCombo CbWoDepartment;
        private System.Windows.Forms.Label lblDepartments;
        private System.Windows.Forms.Label label50;
        private UltraCombo CbWoType;
        private UltraCheckEditor CbWoSyncToMobile;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel3;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label8;
        private UltraOptionSet RdoZeroServiceLinesToSO;
        #endregion
     

        #region -- after upd is aktive --

        /// <summary>
        /// Only sets up controls, toolbar and the customer number. No data is read here; Load does
        /// that through GetData.
        /// </summary>
        public LandaroServiceKartotek(string _debitor_no_parm)
        {
            // Must run first, because the lines below use Controls and ultraToolbarsManager1,
            // which the designer code creates.
            InitializeComponent();

            // Applies the shared layout styling to the form's top-level control collection once
            // the designer has filled it.
            StyleLayout.InitializeControlsLayout(Controls);

            // Copies the application path into the menu library's cache before CreateTab is
            // called.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared GlobalCache singleton, so the change reaches
            // every user of that cache, not just this form.
            GlobalCache.Instance.LanguagePriFix = "GB";
            Text = "Service kartotek";
            // Builds the toolbar tab keyed by the form's Name.
            MenuClass.CreateTab(Name, ultraToolbarsManager1);

            _debitor_no = _debitor_no_parm;
            
        }

        /// <summary>
        /// Runs after the constructor and before Shown. A failure in GetData ends with the form
        /// closing.
        /// </summary>
        private void LandaroServiceKartotek_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown see key presses before the focused child control does.
            // Without it, Ctrl+A, Ctrl+D and Ctrl+F1 would not reach the form handler while an
            // editor has focus.
            KeyPreview = true;

            // Sets a static Infragistics color scheme, which affects every Office 2007 styled
            // control in the process.
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Managed;

            // The local menu starts hidden. Ctrl+F1 in KeyDown expands it again.
            local_menu_splitter.Collapsed = true;
            
            local_menu.Dock = DockStyle.Fill;

            // All three controls tied to the zero-service-lines option are shown or hidden
            // together. They are visible only when CustomerSetting01 is true.
            if (developer_settings.CustomerSetting01 == true)
            {
                label64.Visible = true;
                label49.Visible = true;
                RdoZeroServiceLinesToSO.Visible = true;
            }
            else
            {
                label64.Visible = false;
                label49.Visible = false;
                RdoZeroServiceLinesToSO.Visible = false;
            }

            try
            {
                // Loads the form's data. Any exception goes to the catch below, which shuts the
                // form down.
                GetData(0);
            }
            catch (Exception er)
            {
                // The wait form is updated, closed and disposed before the message box appears, so
                // it is not left open behind the error dialog.
                _runWaitForm.SetLoaderText("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                _runWaitForm.CloseWaitForm(1000);
                _runWaitForm.Dispose();

                LandaroMessageBox.Show("Fejl i load: " + er.Message.ToString());
                // Closing from inside Load ends the form before it is shown.
                Close();
            }
        }

        /// <summary>
        /// Form-specific shortcuts are checked first. After that, every key is passed to the shared
        /// shortcut handler, including keys already handled here.
        /// </summary>
        private void LandaroServiceKartotek_KeyDown(object sender, KeyEventArgs e)
        {
            // Opens one connection for every key press, disposed at the end of the handler. Only
            // the Ctrl+A branch uses its data adapter.
            using (db_conn dbconn = new db_conn())  
            { 
                // Ctrl+A: choose the delivery address from the invoice customer's saved addresses.
                if (((e.Control) && (e.KeyCode == Keys.A)))
                {
                    // An invoice customer must be chosen and the combo must be editable. Otherwise
                    // the user gets a message and nothing changes.
                    if (CbCustomerNo.Text != "" && CbCustomerNo.ReadOnly == false)
                    {
                        // Lists the addresses stored under the current customer number with the
                        // "debitor" type.
                        AddressesForm md = new AddressesForm(CbCustomerNo.Text, "debitor");
                        if (md.ShowDialog() == DialogResult.OK)
                        {
                            // Confirming the dialog without an active row shows an error and
                            // leaves the fields as they were.
                            if (md.GridAddresses.ActiveRow != null)
                            {
                                // Looks up the picked address by the addresse_id cell of the
                                // active row.
                                DataTable dt_addr = db_addresses_func.get_addresse_by_id(md.GridAddresses.ActiveRow.Cells["addresse_id"].Value.ToString(), "debitor", dbconn.da);
                                try
                                {
                                    // The fields are filled only when exactly one row comes back.
                                    // Zero or several rows leave them unchanged.
                                    if (dt_addr.Rows.Count == 1)
                                    {
                                        TbxDeleveryName.Text = dt_addr.Rows[0]["name"].ToString();
                                        TbxDeleveryAtt.Text = dt_addr.Rows[0]["att"].ToString();
                                        TbxDeleveryAdr1.Text = dt_addr.Rows[0]["addr_1"].ToString();
                                        TbxDeleveryAdr2.Text = dt_addr.Rows[0]["addr_2"].ToString();
                                        TbxDeleveryZipCode.Text = dt_addr.Rows[0]["zipcode"].ToString();
                                        TbxDeleveryTown.Text = dt_addr.Rows[0]["city"].ToString();
                                        CbDeleveryCountry.Text = dt_addr.Rows[0]["country"].ToString();
                                        TbxDeleveryPhone.Text = dt_addr.Rows[0]["phone"].ToString();
                                        TbxDeleveryMobile.Text = dt_addr.Rows[0]["mobil"].ToString();
                                        TbxDeleveryEmail.Text = dt_addr.Rows[0]["email"].ToString();
                                        // The delivery customer number comes from the invoice
                                        // customer combo, not from the address row.
                                        TbxDeleveryDebitorNr.Text = CbCustomerNo.Text;
                                        TbxDeleveryVatNo.Text = dt_addr.Rows[0]["SECVR"].ToString();
                                    }
                                }
                                catch { }
                            }
                            else
                            {
                                LandaroMessageBox.Show("Leveringsadresse fejl. Prøv igen!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                        // The dialog is disposed whether or not the user confirmed it.
                        md.Dispose();
                    }
                    else
                    {
                        LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Ctrl+D: use another customer's master data as the delivery address, with the
                // same precondition as Ctrl+A.
                if (((e.Control) && (e.KeyCode == Keys.D)))  // Vis debitor kartotek 
                {
                    if (CbCustomerNo.Text != "" && CbCustomerNo.ReadOnly == false)
                    {
                        // Builds a table of active customers only (is_active == 1). A customer
                        // picked in the search who is inactive will not be found in it.
                        DataTable dt_debitor = ListConverter.ListConverter_ToDataTable<Debitor>(InMemoryLists.Customers(false).Where(w => w.is_active == 1).ToList(), "Debitor");
                        DialogResult dr_result = DialogResult.None;
                        // The chosen number is returned, and dr_result comes back by ref to show
                        // whether the user confirmed the search.
                        string mf_DebitorNr = F5_search.search_of_debitor("", ref dr_result, "work_order_cs KeyDown", false);

                        if (dr_result == DialogResult.OK)
                        {
                            DataView dataView = dt_debitor.DefaultView;
                            // Single quotes are doubled so the number stays one filter literal.
                            // For example, O'Neil becomes DebitorNr = 'O''Neil', and a null result
                            // becomes DebitorNr = ''.
                            dataView.RowFilter = "DebitorNr = '" + (mf_DebitorNr ?? "").Replace("'", "''") + "'";
                            DataTable dt_debitor_filter = dataView.ToTable();
                            // If the filtered table is empty, Rows[0] throws and the empty catch
                            // leaves the fields unchanged. A failure partway through keeps the
                            // fields already set.
                            try
                            {
                                TbxDeleveryName.Text = dt_debitor_filter.Rows[0]["Navn"].ToString();
                                TbxDeleveryAtt.Text = dt_debitor_filter.Rows[0]["Kontakt"].ToString();
                                TbxDeleveryAdr1.Text = dt_debitor_filter.Rows[0]["Adresse1"].ToString();
                                TbxDeleveryAdr2.Text = dt_debitor_filter.Rows[0]["Adresse2"].ToString();
                                TbxDeleveryZipCode.Text = dt_debitor_filter.Rows[0]["PostNr"].ToString();
                                TbxDeleveryTown.Text = dt_debitor_filter.Rows[0]["Bynavn"].ToString();
                                CbDeleveryCountry.Text = dt_debitor_filter.Rows[0]["Land"].ToString();
                                TbxDeleveryPhone.Text = dt_debitor_filter.Rows[0]["Telefon"].ToString();
                                TbxDeleveryMobile.Text = dt_debitor_filter.Rows[0]["Mobil"].ToString();
                                TbxDeleveryEmail.Text = dt_debitor_filter.Rows[0]["Email"].ToString();
                                // Unlike Ctrl+A, the delivery customer number is taken from the
                                // chosen customer.
                                TbxDeleveryDebitorNr.Text = dt_debitor_filter.Rows[0]["DebitorNr"].ToString();
                                TbxDeleveryVatNo.Text = dt_debitor_filter.Rows[0]["SECVR"].ToString();
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        LandaroMessageBox.Show("Debitor fakturaadresse, skal vælges før leveringsadresse kan vælges!", "www.landaro.example", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
               

                // Runs for every key, after the form's own shortcuts have been checked.
                shortcuts.run_general_shortcuts(new shortcuts()
                {
                    name = this.Name,
                    keys_pressed = e,
                });
                // Ctrl+F1 expands the collapsed local menu and moves focus into it.
                if (((e.Control) && (e.KeyCode == Keys.F1)))
                {
                    local_menu_splitter.Collapsed = false;
                    local_menu.Focus();
                }
            }
        }

        /// <summary>
        /// Runs after Load, so the layout is captured after GetData has filled the grid.
        /// </summary>
        private void LandaroServiceKartotek_Shown(object sender, EventArgs e)
        {
            // Keeps the grid layout in grid_display once the form is on screen.
            grid_display = gridService.get_displaylayout();
            // Passes the ServiceNo column key to the grid's filter-focus helper.
            gridService.set_filter_focus("ServiceNo");
        }
        #endregion


        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {

            // Moving focus to the tab control first makes the focused editor lose focus before any
            // handler runs. Its leave and validation handling therefore runs before, for example,
            // a save.
            mcTab.Focus();
            // One connection is opened per toolbar click and disposed after the handler returns.
            // Only add and save receive it.
            using (db_conn dbconn = new db_conn())
            {  
                // Keys are compared in lower case, so the case of a tool key does not matter.
                // Unknown keys fall through to the default branch and do nothing.
                switch (e.Tool.Key.ToLower())
                {
                    case "add":
                        ToolClick_add(dbconn);
                        break;

                    case "edit":
                        ToolClick_edit();
                        break;

                    case "save":
                        ToolClick_save(dbconn);
                        break;

                    case "cancel":
                        ToolClick_cancel();
                        break;

                    case "delete":
                        ToolClick_delete();
                        break;

                    case "refresh":
                        ToolClick_Refresh();

                        break;

                    // Close is called inside the using block, so the connection is disposed after
                    // Close returns.
                    case "exitform":
                        Close();
                        break;

                    case "localmenu":
                        ToolClick_localmenu();
                        break;
                    case "search":
                        ToolClick_search();
                        break;

                    default:
                        break;
                }


            }
            
        }
    }
}
