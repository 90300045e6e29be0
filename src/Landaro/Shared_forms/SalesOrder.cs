/*
 * Holds the state of a Windows Forms sales order screen and builds it. The constructors wire up
 * its layout, an idle-typing helper, shared caches and a toolbar tab. The parameterless
 * constructor chains to the two-argument one with "Faktura" and an empty debitor number. The
 * two-argument constructor must call InitializeComponent before RunInitializeControlsLayout,
 * because the layout step walks this.Controls and sets a font on LblStatus. Other members of the
 * partial class share the order list, binding sources, DataTables, line lists and grid layout
 * buffers declared here, and all of them start empty rather than null.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.Enities.crm_class;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using tax_code = Landaro.Utilities.EF.tax_code;
namespace Landaro.Shared_forms
{
    public partial class SalesOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public archive flag that other code can set. It is separate from the private is_archive
        /// field further down, and both start false.
        /// </summary>
        public bool IsArchive = false;
        int formType = 0;

        private crm_to_sales_order _crm_info;

        System.Drawing.Image _image_documents_exits;
        System.Drawing.Image _image_documents;

        /// <summary>
        /// Three line-type values kept side by side, a current one plus a before and a now copy.
        /// None of them has an initializer.
        /// </summary>
        SalesLineTypes _FakturaLineTypes;
        SalesLineTypes _FakturaLineTypes_before;
        SalesLineTypes _FakturaLineTypes_now;
        bool _change_vare = false;

        bool is_archive = false;
        private order_processing this_order_processing;

        int _currentStatus;

        /// <summary>
        /// Unlike the lists further down, these six lists have no initializer, so each one is null
        /// until some member assigns it.
        /// </summary>
        List<Utilities.Enities.sales_head_class.sales_head_data> _head_list;
        List<Utilities.Enities.sales_line_class.sales_line_data> _line_list;
        List<Utilities.Enities.sales_line_class.sales_line_data> _line_list_calc;
        List<Utilities.Enities.sales_line_class.sales_line_data> _line_list_samle_list;
        List<Utilities.Enities.sales_line_class.sales_line_data> _line_list_insert_in_list;
        List<Utilities.Enities.sales_head_class.sales_head_data> _head_grid_list;

        int _row_index;
        UltraGridCell _current_cell;
        assemble_product_salesprice_method _assemble_product_salesprice_method;
        long _identification_id;
        bool _product_active_if_not_active = false;
        /// <summary>
        /// Both counters start at zero. Nothing in the constructor resets them.
        /// </summary>
        int _counter = 0;
        int _counter_this = 0;

        bool _help_grids_visible = false;

        bool line_price_with_VAT = false;
        LagerBatch_SerieNrkoder _item_batch_no_code;
        LagerBatch_SerieNrkoder _item_serie_no_code;

        /// <summary>
        /// Starts explicitly null, so any code that uses the wait form has to create it first.
        /// </summary>
        Utilities.Loader.WaitFormSmall _runWaitForm = null;

        /// <summary>
        /// Created in the constructor with its Idled handler attached. Until then it is null.
        /// </summary>
        TypeAssistant Product_assistant;
        bool TabEnterReturn_pressed;
        UltraGridRow LastSelectedRow;
        UltraToolTipInfo infoRow;
        CellUIElement currentCell;
        RowUIElement currentRow;
        bool LineCellClicked;
        Infragistics.Win.UltraWinGrid.ViewStyle GridViewStyle;

        /// <summary>
        /// These control fields have no initializers and are null until assigned. The constructor
        /// touches LblStatus and ultraToolbarsManager1 only after InitializeComponent has run.
        /// </summary>
        private IContainer components;
        private ContextMenuStrip context_menu_lines;
        private ToolStripMenuItem sort_lines_date;
        private ToolStripSeparator Separator2;
        private ToolStripMenuItem PartlisteDone;
        private UltraDesktopAlert DesktopAlert_header;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private UltraPanel SalesOrder_Fill_Panel;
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
        /// Declared public, unlike the other controls, so code outside this class can read or write
        /// this text editor directly.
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
        private ToolStripSeparator Separator6;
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
        private UltraCheckEditor rbStandingInvoice;
        private UltraCheckEditor radioTransaction;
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
        private UltraGroupBox GbDocFolder;
        private UltraButton BtnOpenDocFolder;
        private System.Windows.Forms.Label label112;
        private UltraTextEditor TbxDocFolderPath;
        private ToolStripSeparator Separator8;
        private ToolStripMenuItem BillOfMaterials;
        private ContextMenuStrip context_menu_list;
        private ToolStripMenuItem archive_sales_order;
        private ToolStripMenuItem reopen_sales_order;
        private UltraButton BtnChangeDocPath;
        private UltraButton ultraButton2;
        private UltraTextEditor TbxSecondWoNo;
        private UltraLabel ultraLabel70;

        /// <summary>
        /// Runs the shared control styling over every control on the form, passing LblStatus in the
        /// special-controls list so the styling routine can treat it apart from the rest.
        /// </summary>
        private void RunInitializeControlsLayout()
        {
            List<Control> specialControls = new List<Control>();
            specialControls.Add(LblStatus);
            StyleLayout.InitializeControlsLayout(this.Controls, specialControls, true);
            // The font is assigned after the styling call. Whatever InitializeControlsLayout did
            // to LblStatus, the 12-point bold font in GlobalVar.FontName is the one in effect when
            // this method returns.
            LblStatus.Font = new Font(GlobalVar.FontName, 12f, FontStyle.Bold);
        }

        /// <summary>
        /// Form type passed to the constructor, "Faktura" when the form is opened through the
        /// parameterless constructor.
        /// </summary>
        string _form_type = string.Empty;
        string _debitor_no = string.Empty;
        /// <summary>
        /// Both start at -1. The constructor sets _OrdreStatus_id to -1 again, and _BilagsNr keeps
        /// -1 unless FormSalesOrderNo is set.
        /// </summary>
        int _OrdreStatus_id = -1;
        int _BilagsNr = -1;
        // The opening form sets the one voucher number to show; the list reads it as _BilagsNr.
        public int FormSalesOrderNo { get { return _BilagsNr; } set { _BilagsNr = value; } }
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string OrgDocFolderPath = "";
        /// <summary>
        /// Head and line table names, held in fields that start with these values.
        /// </summary>
        string _head_table_name = "FAKHVD_TMP";
        string _line_table_name = "FAKLIN_TMP";
        string _error_accont = string.Empty;
        /// <summary>
        /// Starts at 4. Nothing in the constructor changes it.
        /// </summary>
        int _appendix_type = 4;

        /// <summary>
        /// Each lookup table starts as an empty DataTable, and each list as an empty list, so code
        /// that reads their rows or items before loading sees zero entries, not a null reference.
        /// </summary>
        DataTable _dt_deb_group = new DataTable();
        DataTable _dt_accounting = new DataTable();
        DataTable _dt_inven_locations = new DataTable();
        DataTable _dt_dimesions = new DataTable();
        DataTable _dt_departments = new DataTable();
        DataTable _dt_sales_price_code = new DataTable();
        DataTable _dt_currency = new DataTable();
        DataTable _dt_faktura_line_types = new DataTable();
        List<tax_code> VatCodeList = new List<tax_code>();
        DataTable _dt_countries = new DataTable();
        DataTable _dt_SalesPersons = new DataTable();
        DataTable dt_appusers = new DataTable();
        List<ProjTaskTypes> _TaskTypes = new List<ProjTaskTypes>();
        List<BETALBET> _TermsOfPayment = new List<BETALBET>();

        /// <summary>
        /// Sales order header data flows through a plain list, a BindingList and a BindingSource,
        /// all created empty here.
        /// </summary>
        List<Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList> SalesOrderList = new List<Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList>();
        BindingList<Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList> SalesOrderBindingList = new BindingList<Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList>();
        BindingSource SalesOrderBindingSource = new BindingSource();
        /// <summary>
        /// Starts as a new, empty header item rather than null, so reading its members before any
        /// row is chosen does not throw.
        /// </summary>
        Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList CurrentHeaderListItem = new Utilities.Enities.SalesOrderEnities.SalesOrder_HeaderList();
        List<Guid> WorkOrderLinkIDList = new List<Guid>();

        /// <summary>
        /// Head data is held as a DataTable, BindingSource and DataSet trio, and line data as a
        /// second trio. All six, plus the two inventory tables, start empty.
        /// </summary>
        DataTable _dt_head = new DataTable();
        BindingSource _bs_head = new BindingSource();
        DataSet _ds_head = new DataSet();
        DataTable _dt_lines = new DataTable();
        BindingSource _bs_lines = new BindingSource();
        DataSet _ds_lines = new DataSet();
        DataTable _dt_inven_transact = new DataTable();
        DataTable _dt_inven_sum = new DataTable();

        /// <summary>
        /// The rate starts at 100.00 and its decimal form at 1.00, so the two initial values agree
        /// when the rate is read per hundred: 100.00 / 100 = 1.00.
        /// </summary>
        decimal _valuta_kurs = 100.00m;
        decimal _valuta_kurs_decimal = 1.00m;
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        string _valuta_label = "";

        /// <summary>
        /// Each layout buffer is a zero-length array, not null, so code that checks Length sees 0
        /// before any layout has been stored.
        /// </summary>
        byte[] grid_display = new byte[0];
        byte[] df_grid_display = new byte[0];
        byte[] grid_display_lines = new byte[0];
        byte[] df_grid_display_lines = new byte[0];
        byte[] combo_display_products = new byte[0];

        /// <summary>
        /// Both flags start true.
        /// </summary>
        bool cal_line = true;
        bool upd_line = true;
        /// <summary>
        /// Starts holding the column key "RabatPct".
        /// </summary>
        string last_line_col = "RabatPct";
        /// <summary>
        /// Current-cell value, text and key all start as empty strings, not null.
        /// </summary>
        string current_cell_value = "";
        string current_cell_text = "";
        string current_cell_key = "";
        /// <summary>
        /// Evaluated by the field initializer when the form object is created, before the
        /// constructor body runs, so it holds the creation time until it is reassigned.
        /// </summary>
        DateTime Addrow_date = DateTime.Now;
        DataTable _product = new DataTable();
        DataTable _dt_account = new DataTable();
        /// <summary>
        /// Starts true.
        /// </summary>
        bool _cell_is_ok = true;

        /// <summary>
        /// Pick list starts empty, not null.
        /// </summary>
        List<Utilities.Enities.mps_class.mps_sales_pick_list_class> _mps_salesline_pick_list = new List<Utilities.Enities.mps_class.mps_sales_pick_list_class>();

        /// <summary>
        /// Built with four empty search lists and a new grid and combo. Those two controls are
        /// created here and are not added to any container by this initializer.
        /// </summary>
        Functions.Search.LineSearch Product_LineSearch = new Functions.Search.LineSearch(
            new List<finance_account_F5_search>(),
            new List<Utilities.ProductEnities.product_F5_search>(),
            new List<debitor_F5_search>(),
            new List<creditor_F5_search>(),
            new UltraGrid(),
            new UltraCombo());

        /// <summary>
        /// Starts true.
        /// </summary>
        bool ShowTextPopup = true;
        /// <summary>
        /// Message list starts empty, not null.
        /// </summary>
        List<MsgList> ErrorMsgList = new List<MsgList>();
        /// <summary>
        /// Starts true.
        /// </summary>
        bool below_lines_clicked = true;

        /// <summary>
        /// Like Addrow_date, set at object creation time, before the constructor body runs.
        /// </summary>
        DateTime LastCheck = DateTime.Now;

        /// <summary>
        /// Opens the sales order form from the menu: an invoice form with no debitor preset.
        /// </summary>
        public SalesOrder() : this("Faktura", "")
        {
        }

        /// <summary>
        /// Builds the form for a given form type and optional debitor number. The other constructor
        /// reaches it with "Faktura" and "".
        /// </summary>
        public SalesOrder(string _form_type_parm, string _debitor_no_parm)
        {
            // Must come first. RunInitializeControlsLayout reads this.Controls and sets
            // LblStatus.Font, and ultraToolbarsManager1 is used at the end of this constructor.
            // Both have to be set before that code runs, or the calls fail with a
            // NullReferenceException.
            InitializeComponent();
            RunInitializeControlsLayout();

            // The Idled handler is attached as soon as the assistant exists, so it is in place
            // before the form is shown and can take input.
            Product_assistant = new TypeAssistant(600);
            Product_assistant.Idled += Product_assistant_Idled;

            // Copies the application path from the global cache into the menu cache's singleton.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets the language prefix on the shared GlobalCache singleton, not on this form, so
            // the "GB" value is seen by every other reader of that instance from now on.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            _crm_info = new Utilities.Enities.crm_class.crm_to_sales_order();
            _crm_info = null;

            // Resets the status id to -1, the same value as its field initializer.
            _OrdreStatus_id = -1;

            // The test compares against "" only. An empty string leaves _debitor_no empty, any
            // other string is kept as given, and a null argument fails the test and is stored as
            // null.
            if (_debitor_no_parm == "")
            {
                _debitor_no = string.Empty;
            }
            else
            {
                _debitor_no = _debitor_no_parm;
            }
            // The form type is stored as passed. The parameterless path supplies "Faktura".
            _form_type = _form_type_parm;
            // The name is assigned before CreateTab is called, so the tab is created under
            // "sales_order_form". If the two lines were swapped, CreateTab would get whatever name
            // the form had before this point.
            this.Name = "sales_order_form";
            Landaro.Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            // The flag copies GlobalVar.MasterInfo.MasterStatus: true sets it to true, and false
            // sets it to false, which is also its field default.
            if (GlobalVar.MasterInfo.MasterStatus)
            {
                _help_grids_visible = true;
            }
            else
            {
                _help_grids_visible = false;
            }
        }
    }
}
