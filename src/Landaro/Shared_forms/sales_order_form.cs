/*
 * Holds the state of a WinForms sales-order window built on Infragistics controls: three
 * constructors, a control-styling helper and the fields the rest of the partial class works on.
 * Every constructor runs the same setup in the same order: designer initialization, control
 * styling, a TypeAssistant wired to Product_assistant_Idled, writes into the shared
 * GlobalCacheMenu and GlobalCache instances, then the toolbar tab. The constructors differ only in
 * which of _debitor_no, _OrdreStatus_id and _BilagsNr they fill. Head and line data each have
 * their own DataTable, BindingSource and DataSet, with table names held in _head_table_name and
 * _line_table_name. C# runs field initializers before any constructor body, so every initial value
 * below is already in place when a constructor starts, and fields a constructor does not set keep
 * those values.
 */
using Landaro.EDI;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Reports;
using Landaro.ThirdParty.FastReport;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using GemBox.Spreadsheet;
using GlobalCacheAll;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using LicensLib;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms {
    public partial class sales_order_form : Form {
        private int formType;
        /// <summary>
        /// Every constructor path leaves this null, so any code that reads it has to handle null.
        /// </summary>
        private Landaro.Utilities.Enities.crm_class.crm_to_sales_order _crm_info;
        private Image _image_documents_exits;
        private Image _image_documents;
        private SalesLineTypes _FakturaLineTypes;
        private SalesLineTypes _FakturaLineTypes_before;
        private SalesLineTypes _FakturaLineTypes_now;
        /// <summary>
        /// Both flags start false; no constructor changes them.
        /// </summary>
        private bool _change_vare = false;
        private bool is_archive = false;
        private order_processing this_order_processing;
        /// <summary>
        /// Has no initializer, so it starts at 0 until assigned.
        /// </summary>
        private int _currentStatus;

        /// <summary>
        /// Opens the form for a debtor number. The status id is set to -1 here, and _BilagsNr keeps
        /// its initializer value of -1, so both stay at -1.
        /// </summary>
        public sales_order_form(string _form_type_parm, string _debitor_no_parm) {
            // InitializeComponent has to come first, because RunInitializeControlsLayout reads
            // this.Controls and LblStatus and needs those controls to exist; swapping the two
            // calls would style an empty control collection.
            InitializeComponent();
            RunInitializeControlsLayout();
            // Each form builds its own TypeAssistant, created with 600, and attaches
            // Product_assistant_Idled to its Idled event once per construction, so the handler
            // never runs twice for one event.
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

            // Both writes go to shared instances reached through Instance, not to this form, so
            // every other reader of GlobalCache sees LanguagePriFix set to "GB" again each time
            // one of these forms is built.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            // The fresh object is replaced by null on the next line, so the field ends null.
            _crm_info = new Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;
            _OrdreStatus_id = -1;

            // Only the exact empty string is turned into string.Empty; any other value is stored
            // as given. For example "" gives string.Empty, "1001" gives "1001", and a null
            // argument leaves _debitor_no null rather than empty.
            if (_debitor_no_parm == "") { _debitor_no = string.Empty; } else { _debitor_no = _debitor_no_parm; }
            _form_type = _form_type_parm;
            // Runs after the controls are created and styled, and passes the form's Name together
            // with ultraToolbarsManager1.
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
            // Copies MasterStatus directly, so true gives true and false gives false; the false
            // initializer on _help_grids_visible is always overwritten.
            if (GlobalVar.MasterInfo.MasterStatus) { _help_grids_visible = true; } else { _help_grids_visible = false; }
        }

        /// <summary>
        /// Same setup as the debtor constructor, but the caller chooses the status id; _BilagsNr
        /// keeps its initializer value of -1.
        /// </summary>
        public sales_order_form(string _form_type_parm, string _debitor_no_parm, int _OrdreStatus_id_parm) {
            InitializeComponent();
            RunInitializeControlsLayout();
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            _crm_info = new Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;

            if (_debitor_no_parm == "") { _debitor_no = string.Empty; } else { _debitor_no = _debitor_no_parm; }
            // Stored without a range check. The other two constructors use -1 for this field.
            _OrdreStatus_id = _OrdreStatus_id_parm;
            _form_type = _form_type_parm;
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
            if (GlobalVar.MasterInfo.MasterStatus) { _help_grids_visible = true; } else { _help_grids_visible = false; }
        }

        /// <summary>
        /// Opens the form by _BilagsNr. It takes no debtor argument, so _debitor_no is set straight
        /// to string.Empty and can never be null on this path, and the status id is -1.
        /// </summary>
        public sales_order_form(string _form_type_parm, int _BilagsNr_parm) {
            InitializeComponent();
            RunInitializeControlsLayout();
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            _crm_info = new Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;

            _debitor_no = string.Empty;
            _OrdreStatus_id = -1;
            // Stored without a check; a caller passing -1 gets the same value the other
            // constructors leave in this field.
            _BilagsNr = _BilagsNr_parm;
            _form_type = _form_type_parm;
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
            if (GlobalVar.MasterInfo.MasterStatus) { _help_grids_visible = true; } else { _help_grids_visible = false; }
        }

        /// <summary>
        /// Sends the form's top-level Controls to the shared StyleLayout routine with true and an
        /// exception list that holds only LblStatus. LblStatus then gets its own font afterwards:
        /// GlobalVar.FontName at 12 points, bold. Any control added to the exception list would
        /// need its own styling after the call in the same way.
        /// </summary>
        void RunInitializeControlsLayout() {
            var exceptions_list = new List<Control>();
            exceptions_list.Add(this.LblStatus);
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls, exceptions_list, true);
            LblStatus.Font = new Font(GlobalVar.FontName, 12, FontStyle.Bold);
        }

        /// <summary>
        /// Each constructor overwrites _form_type, and some overwrite the other three. The -1
        /// values are what this form keeps when the caller gives no status id or no _BilagsNr.
        /// </summary>
        private string _form_type = string.Empty;
        private string _debitor_no = string.Empty;
        private int _OrdreStatus_id = -1;
        private int _BilagsNr = -1;

        /// <summary>
        /// The head table name travels with its own DataTable, BindingSource and DataSet. All three
        /// are created empty at construction, so they are never null even before any data arrives.
        /// </summary>
        private string _head_table_name = "FAKHVD_TMP";
        private DataTable _dt_head = new DataTable();
        private BindingSource _bs_head = new BindingSource();
        private DataSet _ds_head = new DataSet();

        /// <summary>
        /// The line-side counterpart of the head fields above, also created empty. _error_accont
        /// starts as an empty string.
        /// </summary>
        private string _line_table_name = "FAKLIN_TMP";
        private string _error_accont = string.Empty;
        private DataTable _dt_lines = new DataTable();
        private BindingSource _bs_lines = new BindingSource();
        private DataSet _ds_lines = new DataSet();

        /// <summary>
        /// Created empty when the form object is created, so Rows can be read without a null check.
        /// </summary>
        private DataTable _dt_inven_transact = new DataTable();
        private DataTable _dt_inven_sum = new DataTable();

        private int _appendix_type = 4;

        /// <summary>
        /// Each lookup table is a separate empty DataTable at construction, so code that reads it
        /// before it is filled sees zero rows rather than null.
        /// </summary>
        private DataTable _dt_deb_group = new DataTable();
        private DataTable _dt_accounting = new DataTable();
        private DataTable _dt_inven_locations = new DataTable();
        private DataTable _dt_dimesions = new DataTable();
        private DataTable _dt_departments = new DataTable();
        private DataTable _dt_sales_price_code = new DataTable();
        private DataTable _dt_currency = new DataTable();
        private DataTable _dt_faktura_line_types = new DataTable();
        private DataTable _dt_countries = new DataTable();
        private DataTable _dt_SalesPersons = new DataTable();
        private DataTable dt_appusers = new DataTable();
        /// <summary>
        /// Both lists start empty, not null.
        /// </summary>
        private List<Landaro.Utilities.EF.ProjTaskTypes> _TaskTypes = new List<Landaro.Utilities.EF.ProjTaskTypes>();
        private List<Landaro.Utilities.EF.BETALBET> _TermsOfPayment = new List<Landaro.Utilities.EF.BETALBET>();

        /// <summary>
        /// Start at 100.00 and 1.00, so the first is a hundred times the second in their initial
        /// values; _valuta_label starts empty.
        /// </summary>
        private decimal _valuta_kurs = 100.00m;
        private decimal _valuta_kurs_decimal = 1.00m;
        private string _valuta_label = "";
        /// <summary>
        /// The display byte arrays start as zero-length arrays rather than null, so a Length of 0
        /// shows that nothing has been stored in them yet.
        /// </summary>
        private byte[] grid_display = {};
        private byte[] df_grid_display = {};

        private byte[] grid_display_lines = {};
        private byte[] df_grid_display_lines = {};

        /// <summary>
        /// Also starts as a zero-length array, not null.
        /// </summary>
        private byte[] combo_display_products = {};

        /// <summary>
        /// cal_line and upd_line start true, _change_vareNr starts empty, and last_line_col starts
        /// as "RabatPct".
        /// </summary>
        private bool cal_line = true;
        private string _change_vareNr = "";
        private bool upd_line = true;
        private string last_line_col = "RabatPct";

        /// <summary>
        /// The three current-cell strings start empty, not null.
        /// </summary>
        private string current_cell_value = "";
        private string current_cell_text = "";
        private string current_cell_key = "";

        /// <summary>
        /// Captured when the form object is created, not when a row is added; it holds that moment
        /// until something reassigns it.
        /// </summary>
        private DateTime Addrow_date = DateTime.Now;

        /// <summary>
        /// _row_index starts at 0, _current_cell is null until assigned, and _cell_is_ok starts
        /// true.
        /// </summary>
        private DataTable _product = new DataTable();
        private DataTable _dt_account = new DataTable();
        private int _row_index = 0;
        private UltraGridCell _current_cell;
        private bool _cell_is_ok = true;

        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        private List<Utilities.Enities.mps_class.mps_sales_pick_list_class> _mps_salesline_pick_list = new List<Landaro.Utilities.Enities.mps_class.mps_sales_pick_list_class>();
        /// <summary>
        /// Three separate empty instances; they are linked only if code binds them.
        /// CurrentHeaderListItem is a new object, so it is not null at construction.
        /// </summary>
        private List<SalesOrderEnities.SalesOrder_HeaderList> SalesOrderList = new List<Landaro.Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList>();
        private BindingList<SalesOrderEnities.SalesOrder_HeaderList> SalesOrderBindingList = new BindingList<Landaro.Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList>();
        private BindingSource SalesOrderBindingSource = new BindingSource();
        private SalesOrderEnities.SalesOrder_HeaderList CurrentHeaderListItem = new SalesOrderEnities.SalesOrder_HeaderList();
        /// <summary>
        /// These two lists have no initializer, unlike the lists above, so they are null until
        /// assigned and need a null check before use.
        /// </summary>
        private List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_list;
        private List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list;

        /// <summary>
        /// No initializer either: all four stay null until assigned.
        /// </summary>
        private List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc;
        private List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_samle_list;
        private List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _line_list_insert_in_list;
        private List<Landaro.Utilities.Enities.sales_head_class.sales_head_data> _head_grid_list;

        /// <summary>
        /// Assigned in every constructor before anything else can use it.
        /// </summary>
        private TypeAssistant Product_assistant;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool TabEnterReturn_pressed = false;

        /// <summary>
        /// No initializer, so it is null until assigned.
        /// </summary>
        private assemble_product_salesprice_method _assemble_product_salesprice_method;

        /// <summary>
        /// infoRow and currentCell are null until assigned.
        /// </summary>
        private UltraToolTipInfo infoRow;
        private CellUIElement currentCell;
        /// <summary>
        /// No initializer: _identification_id starts at 0 and _product_active_if_not_active starts
        /// false.
        /// </summary>
        private long _identification_id;
        private bool _product_active_if_not_active = false;
        /// <summary>
        /// Both counters start at 0.
        /// </summary>
        private int _counter = 0;
        private int _counter_this = 0;
        /// <summary>
        /// The false here never lasts, because each constructor sets this from
        /// GlobalVar.MasterInfo.MasterStatus.
        /// </summary>
        private bool _help_grids_visible = false;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool line_price_with_VAT = false;
        /// <summary>
        /// Both codes are null until assigned.
        /// </summary>
        private LagerBatch_SerieNrkoder _item_batch_no_code;
        private LagerBatch_SerieNrkoder _item_serie_no_code;
        /// <summary>
        /// LineCellClicked starts false explicitly; RowMoved has no initializer and, as a bool
        /// field, also starts false.
        /// </summary>
        private bool LineCellClicked = false;
        private bool RowMoved;
        /// <summary>
        /// Null until assigned, so it has to be checked before any call on it.
        /// </summary>
        private Utilities.Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        private List<Landaro.Functions.MsgList> ErrorMsgList = new List<Landaro.Functions.MsgList>();

        /// <summary>
        /// Built with four empty lists and a new UltraGrid and UltraCombo. These two are fresh
        /// objects, not GridLines or CbProductsOnLines, and they are not added to the form's
        /// Controls.
        /// </summary>
        private Landaro.Functions.Search.LineSearch Product_LineSearch = new Landaro.Functions.Search.LineSearch(new List<Landaro.Utilities.finance_account_F5_search>(), new List<Landaro.Utilities.ProductEnities.product_F5_search>(), new List<Landaro.Utilities.debitor_F5_search>(), new List<Landaro.Utilities.creditor_F5_search>(), new Infragistics.Win.UltraWinGrid.UltraGrid(), new Infragistics.Win.UltraWinGrid.UltraCombo());
        /// <summary>
        /// ShowTextPopup and below_lines_clicked start true; LastCheck holds the time the form
        /// object was created.
        /// </summary>
        bool ShowTextPopup = true;
        private bool below_lines_clicked = true;
        DateTime LastCheck = DateTime.Now;

        /// <summary>
        /// The control fields from here on have no initializers and stay null until something
        /// assigns them. This is why each constructor calls InitializeComponent before it touches
        /// LblStatus, this.Controls or ultraToolbarsManager1.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip context_menu_lines;
        private ToolStripMenuItem sort_lines_date;
        private ToolStripSeparator Separator2;
        private ToolStripMenuItem PartlisteDone;
        private UltraDesktopAlert DesktopAlert_header;
        /// <summary>
        /// Each constructor passes this manager to MenuClass.CreateTab.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private UltraPanel sales_order_form_Fill_Panel;
        private UltraGroupBox GbTotaler;
        private UltraTextEditor tbAfgiftPrFaktura;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private UltraTextEditor tbMoms;
        private UltraTextEditor tbMomsPct;
        private UltraTextEditor tbMomspligtigt;
        private UltraTextEditor tbFragt;
        private UltraTextEditor tbBundRabatPct;
        private UltraSplitter local_menu_splitter;
        private UltraPanel local_menu_pnl;
        private UltraExplorerBar local_menu;
        private UltraTabControl mcTabMain;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid GridOrders;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid GridLines;
        private UltraSplitter splitter_line;
        private UltraTextEditor tbLinjeSubtotal;
        private UltraTextEditor tbAfgiftPrLinje;
        private UltraTextEditor tbAfgiftPrEnhed;
        private UltraTextEditor tbLinjeRabatBelob;
        private UltraTextEditor tbLinjeTotalBelobInklMoms;
        private UltraTextEditor tbLinjeMomsBelob;
        private UltraTextEditor tbLinjeMomsProcent;
        private UltraTextEditor tbLinjeMomsPligtigBelob;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox GbDebinfoLev;
        private UltraCombo cb_vat_code;
        private UltraComboEditor cb_order_processing;
        /// <summary>
        /// The only control field declared public, so code outside the form can reach this editor
        /// directly; the others are private.
        /// </summary>
        public UltraTextEditor tbOpgInfoToThisInvoiceTxt;
        private UltraTextEditor tbLevBy;
        private UltraTextEditor tbLevPostNr;
        private UltraTextEditor tbLevAdr2;
        private UltraTextEditor tbLevAdr1;
        private UltraTextEditor tbLevAtt;
        private UltraTextEditor tbLevNavn;
        private UltraGrid Head;
        private UltraGrid Line;
        private UltraGrid samle_items;
        private ToolStripMenuItem insert_line_under;
        private ToolStripSeparator Separator1;
        private ToolStripSeparator Separator4;
        private ToolStripMenuItem change_location;
        private ToolStripMenuItem change_value_on_field;
        private ToolStripSeparator Separator5;
        private ToolStripMenuItem show_batch;
        private ToolStripMenuItem show_serie;
        private UltraTextEditor tbLinjeTotalFakAntal;
        private UltraTextEditor tbLinjeTotalLevAntal;
        private UltraTabPageControl ultraTabPageControl3;
        private ToolStripMenuItem create_mps;
        private ToolStripMenuItem insert_line_at_bottom;
        private ToolStripMenuItem delete_line;
        private ToolStripMenuItem sort_lines_type_01;
        private ToolStripMenuItem sort_lines_type_02;
        private ToolStripMenuItem collect_lines;
        private ToolStripSeparator Separator3;
        private UltraToolTipManager ToolTipManager;
        private UltraCombo cb_delivery;
        private UltraTextEditor Tbx_LevEmail;
        private UltraTextEditor Tbx_LevMobil;
        private UltraTextEditor Tbx_LevTlf;
        private UltraTextEditor Tbx_LevKundeNr;
        private ToolStripSeparator SeparatorMPS2;
        private ToolStripMenuItem show_mps_category;
        private ToolStripMenuItem show_mps_partlist;
        private UltraTextEditor tb_CVRNr;
        private UltraTextEditor tb_LevCVRNr;
        private UltraCombo cb_LevLand;
        private UltraPanel PnlDescriptionDetail;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraPanel PnlGenerelDetail;
        private UltraCombo CbProductsOnLines;
        private UltraGroupBox GbDetailInvoice;
        private UltraCalendarCombo tb_invoice_date;
        private UltraButton btn_name_popup;
        private UltraCheckEditor rb_no_excise_tax;
        private UltraLabel l_not_detail_invoice;
        private UltraButton buMakeOneLineInvoice;
        private UltraNumericEditor tb_invoice_amount;
        private UltraTextEditor tb_invoice_text;
        private UltraCheckEditor rbNotDetailInvoice;
        private UltraCombo cb_inven_locations;
        private UltraGroupBox GbDebinfo;
        private UltraTextEditor tbAlfa5;
        private UltraTextEditor tbAlfa4;
        private UltraCombo cb_SalesPerson;
        private UltraCombo cb_land;
        private UltraCombo cbDepartments;
        private UltraComboEditor cb_invoice_type;
        private UltraTextEditor tbAlfa3;
        private UltraCombo cbDimension;
        private UltraTextEditor tbAlfa2;
        private UltraComboEditor cbGruppe;
        private UltraTextEditor tbValutaInvoice;
        private UltraButton btn_change_debitor;
        private UltraCalendarCombo cbBilagsDato;
        private UltraCalendarCombo cbForfald;
        private UltraCalendarCombo cbLevDato;
        private UltraTextEditor tbAlfa1;
        private UltraComboEditor cbOrdreStatus;
        private UltraTextEditor tbEanFinKonto;
        private UltraTextEditor TbCustomerRef;
        private UltraCombo cbPrisKode;
        private UltraTextEditor tbEankontakt;
        private UltraTextEditor tbEAN;
        private UltraTextEditor tbOrdreReference;
        private UltraTextEditor tbBilagsNr;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private UltraCombo cbBetaling;
        private UltraCombo cbFakKundeNr;
        private UltraComboEditor cbBilagsType;
        private UltraTextEditor tbPDFMail_tmp;
        private UltraTextEditor tbRabatblb;
        private UltraCombo cbDim;
        private UltraButton ultraButton1;
        private UltraTextEditor tbLinjeFaktureret;
        private UltraTextEditor tbLinjeLeveret;
        private UltraLabel lErrorText;
        private UltraGroupBox GbDescriptions;
        private UltraGroupBox GbBin;
        private UltraGroupBox GbEmailadr;
        private UltraTextEditor tbx_email_s_book;
        private UltraTextEditor tbx_email_s_delivery_note;
        private UltraTextEditor tbx_email_s_order;
        private UltraTextEditor tbx_email_s_offer;
        private UltraTextEditor tbx_email_s_default;
        private UltraPanel ultraPanel1;
        private UltraCombo CbTaskType;
        private UltraTextEditor TbxProForma;
        private UltraTextEditor Tbx_BookBy;
        private UltraButton BtnCrmContacts;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch the
        /// grids without marshalling.
        /// </summary>
        private System.Windows.Forms.Timer TimerGridRefresh;
        private UltraLabel ultraLabel14;
        private UltraLabel ultraLabel13;
        private UltraLabel ultraLabel12;
        private UltraLabel ultraLabel9;
        private UltraLabel ultraLabel8;
        private UltraLabel ultraLabel7;
        private UltraLabel ultraLabel6;
        private UltraLabel ultraLabel4;
        private UltraLabel ultraLabel15;
        private UltraLabel ultraLabel5;
        private UltraLabel ultraLabel10;
        /// <summary>
        /// The one control on the layout exception list; RunInitializeControlsLayout gives it its
        /// 12-point bold font.
        /// </summary>
        private UltraLabel LblStatus;
        private UltraLabel ultraLabel17;
        private UltraLabel LblAlfa1;
        private UltraLabel LblAlfa2;
        private UltraLabel LblAlfa3;
        private UltraLabel ultraLabel16;
        private UltraLabel ultraLabel18;
        private UltraLabel ultraLabel11;
        private UltraLabel ultraLabel19;
        private UltraLabel LblAlfa4;
        private UltraLabel LblAlfa5;
        private UltraLabel ultraLabel31;
        private UltraLabel ultraLabel32;
        private UltraLabel ultraLabel63;
        private UltraLabel ultraLabel55;
        private UltraLabel ultraLabel54;
        private UltraLabel ultraLabel53;
        private UltraLabel ultraLabel52;
        private UltraLabel ultraLabel51;
        private UltraLabel ultraLabel50;
        private UltraLabel ultraLabel49;
        private UltraLabel ultraLabel48;
        private UltraLabel ultraLabel47;
        private UltraLabel ultraLabel46;
        private UltraLabel ultraLabel65;
        private UltraLabel ultraLabel61;
        private UltraLabel ultraLabel60;
        private UltraLabel ultraLabel62;
        private UltraLabel ultraLabel59;
        private UltraLabel ultraLabel66;
        private UltraLabel ultraLabel58;
        private UltraLabel ultraLabel67;
        private UltraLabel ultraLabel57;
        private UltraLabel ultraLabel56;
        private UltraLabel ultraLabel42;
        private UltraLabel ultraLabel64;
        private UltraPanel PnlTotals;
        private UltraLabel lTotalFakInklMomsFirst;
        private UltraLabel ultraLabel44;
        private UltraLabel ultraLabel43;
        private UltraLabel ultraLabel41;
        private UltraLabel ultraLabel39;
        private UltraLabel lTotalFakInklMoms;
        private UltraLabel ultraLabel37;
        private UltraLabel ultraLabel36;
        private UltraLabel ultraLabel40;
        private UltraLabel ultraLabel35;
        private UltraLabel ultraLabel34;
        private UltraLabel ultraLabel33;
        private UltraLabel Lbl_BookBy;
        private UltraLabel ultraLabel29;
        private UltraLabel ultraLabel30;
        private UltraLabel lblDepartments;
        private UltraLabel ultraLabel25;
        private UltraLabel ultraLabel26;
        private UltraLabel ultraLabel27;
        private UltraLabel ultraLabel21;
        private UltraLabel ultraLabel22;
        private UltraLabel ultraLabel23;
        private UltraLabel ultraLabel20;
        private UltraPanel PnlLines;
        private UltraLabel ultraLabel45;
        private UltraLabel l_LinjeTotalFakAntal;
        private UltraLabel lTotalFakInklMomsLine;
        private UltraLabel l_LinjeTotalLevAntal;
        private UltraLabel ultraLabel72;
        private UltraLabel ultraLabel38;
        private UltraLabel ultraLabel69;
        private UltraLabel ultraLabel28;
        private UltraLabel ultraLabel24;
        private UltraLabel lTotalFakInklMomsFirstLine;
        private UltraLabel ultraLabel68;
        private UltraCheckEditor CbPrintInvoice;
        private UltraCheckEditor CbOioInvoice;
        private UltraCheckEditor CbEmailInvoice;
        private ToolStripSeparator Separator7;
        private ToolStripMenuItem JumpToProduct;
        private ToolStripMenuItem JumpToAccount;
        private UltraFormattedTextEditor TbxWoDescription;
        private UltraFormattedTextEditor TbxWoInternalText;
        private UltraFormattedTextEditor TbxWoSolution;
        private UltraButton ultraButton2;
    }
}
