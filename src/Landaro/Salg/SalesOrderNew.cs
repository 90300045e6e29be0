/*
 * Declares the fields and constructor of a Windows Forms window for sales orders and invoices,
 * built from Infragistics toolbars, tabs, grids, a row edit template and many editors. The
 * constructor builds the designer controls first. It then writes two values into the shared
 * GlobalCache and GlobalCacheMenu instances, records the debtor number, document number and
 * handling type, and adds a toolbar tab through MenuClass.CreateTab. The private fields hold the
 * form's shared state for its other members: data tables, data sets and binding sources for heads,
 * lines, debtors, payment terms and lookups, plus flags, exchange-rate defaults and grid-layout
 * buffers.
 */
namespace Landaro.Salg
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Landaro.BusinessLogic;
    using Landaro.EDI;
    using Landaro.Functions;
    using Landaro.Functions.Common;
    using Landaro.Mailservice;
    using Landaro.MailService;
    using Landaro.Parameters;
    using Landaro.Produktion;
    using Landaro.Utilities;
    using GlobalCacheAll;
    using global::SplashScreen;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using MenuToolLib;

    /// <summary>
    /// Form for handling sales orders/invoices (new version).
    /// </summary>
    public partial class SalesOrderNew : Form
    {
        private Bitmap bmp;

        /// <summary>
        /// Constructor with debtor number and invoice number.
        /// </summary>
        /// <param name="type">Handle type.</param>
        /// <param name="_debitor_no_parm">Debtor number or empty string.</param>
        /// <param name="_bilag_nr">Invoice number.</param>
        public SalesOrderNew(string type, string _debitor_no_parm, int _bilag_nr)
        {
            // Runs first because the constructor ends by handing ultraToolbarsManager1 to
            // CreateTab, and that field has no initializer of its own.
            this.InitializeComponent();
            // Copies the application path from the GlobalCache instance into the GlobalCacheMenu
            // instance, so menu code reads the same path; both are shared through Instance, so the
            // write is visible beyond this form.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Each construction of this form sets the shared language prefix to "GB", replacing
            // whatever value any earlier code stored there.
            GlobalCache.Instance.LanguagePriFix = "GB";
            // Only an exact empty string counts as no debtor; then the invoice number argument is
            // ignored and _bilag_no keeps its initializer 0, so ("X", "", 42) gives an empty
            // debtor and document 0, while ("X", "1001", 42) gives "1001" and 42; a null argument
            // is not equal to "" and so takes the else branch and is stored as given.
            if (_debitor_no_parm == "")
                this._debitor_no = string.Empty;
            else
            {
                this._debitor_no = _debitor_no_parm;
                this._bilag_no = _bilag_nr;
            }

            // The handling type is stored whichever branch ran above.
            this.handletype = type;
            // Builds the toolbar tab under the key "SalgsOrderNew" in the toolbar manager created
            // by InitializeComponent.
            Functions.MenuClass.CreateTab("SalgsOrderNew", this.ultraToolbarsManager1);
        }

        #region Controls

        /// <summary>
        /// Toolbar manager passed to MenuClass.CreateTab in the constructor; the four dock areas
        /// below hold its toolbars on the left, right, bottom and top edges.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel SalesOrderNew_Fill_Panel;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
        private UltraDesktopAlert ultraDesktopAlert1;
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridBilag;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraSplitter ultraSplitter2;
        private System.Windows.Forms.Panel panel1;
        private UltraGroupBox gbTotaler;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label50;
        private UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label51;
        private UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label52;
        private UltraTextEditor tbMomspligtigt;
        private System.Windows.Forms.Label label53;
        private UltraTextEditor tbFragt;
        private System.Windows.Forms.Label lTotalFakInklMoms;
        private UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private UltraTabPageControl ultraTabPageControl3;
        /// <summary>
        /// Row edit template for the lines grid; the editors whose names end in _line are the
        /// controls it presents for one line.
        /// </summary>
        private UltraGridRowEditTemplate rowEditTemplateLine;
        private UltraDateTimeEditor tbLevDato_line;
        private UltraNumericEditor tblistprice_line;
        private UltraNumericEditor tbIalt_line;
        private UltraNumericEditor tbRabatPct_line;
        private UltraNumericEditor tbPris_line;
        private UltraTextEditor tbBetegnelse_line;
        private UltraNumericEditor tbAntal_line;
        private UltraCombo cbLinjeType;
        private UltraTextEditor tbVareNrEdit;
        private UltraLabel ultraLabel3;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private UltraButton buSave;
        private UltraButton buCancel;
        private UltraLabel ultraLabel5;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox gbDebinfo;
        private System.Windows.Forms.Label label49;
        private UltraTextEditor tbValutaInvoice;
        private UltraButton btn_change_debitor;
        private UltraTextEditor tbFakLand;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label42;
        private UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox cb_PrintFak;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.CheckBox cb_EFak;
        private System.Windows.Forms.Label label45;
        private UltraComboEditor cbOrdreStatus;
        private System.Windows.Forms.Label label43;
        private UltraTextEditor tbEanFinKonto;
        private UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label41;
        private UltraTextEditor tbPDFMail;
        private UltraComboEditor cbBilagsType;
        private UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private UltraTextEditor tbEankontakt;
        private UltraTextEditor tbEAN;
        private UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cb_PDFFak;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private UltraTextEditor tbBilagsnr;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private UltraCalendarCombo cbForfald;
        private UltraCalendarCombo cbBilagsDato;
        private UltraCombo cbBetaling;
        private UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UltraGroupBox gbDebinfoLev;
        private System.Windows.Forms.Label label78;
        private UltraTextEditor tbLevBy;
        private UltraTextEditor tbLevPostNr;
        private UltraTextEditor tbLevAdr2;
        private UltraTextEditor tbLevAdr1;
        private UltraTextEditor tbLevAtt;
        private UltraTextEditor tbLevNavn;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox eCompany;
        private UltraCombo cbLevNr;
        private System.Windows.Forms.ComboBox cbLevering;
        private System.Windows.Forms.Label label21;
        private UltraLabel lErrorText;
        private System.Windows.Forms.Panel pLinjer;
        private UltraTextEditor tbLinjeRabatBelob;
        private UltraTextEditor tbLinjeTotalBelobInklMoms;
        private System.Windows.Forms.Label label26;
        private UltraTextEditor tbLinjeMomsBelob;
        private System.Windows.Forms.Label label27;
        private UltraTextEditor tbLinjeMomsProcent;
        private System.Windows.Forms.Label label28;
        private UltraTextEditor tbLinjeMomsPligtigBelob;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label lTotalFakInklMomsLine;
        private UltraSplitter ultraSplitter3;
        private UltraNumericEditor tbCostprice_line;
        private UltraNumericEditor tbAvance_line;
        private UltraNumericEditor tbLeverNu_line;
        private System.Windows.Forms.Label lTotalFakInklMomsFirst;
        private System.Windows.Forms.Label lTotalFakInklMomsFirstLine;
        private UltraGrid gridLines;
        private UltraComboEditor cbGruppe;
        private System.Windows.Forms.Label label7;
        private UltraComboEditor cb_invoice_type;
        private System.Windows.Forms.Label label12;
        /// <summary>
        /// Public, unlike the other controls, so code outside this class can read or set this
        /// editor directly.
        /// </summary>
        public UltraTextEditor tbOpgInfoToThisInvoiceTxt;
        private System.Windows.Forms.Label label14;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem sort_lines_date;
        private System.Windows.Forms.Label label30;
        private UltraTextEditor tbAfgiftPrLinje;
        private UltraTextEditor tbAfgiftPrEnhed;
        private System.Windows.Forms.Label label15;
        private UltraTextEditor tbAfgiftPrFaktura;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label32;
        private UltraTextEditor tbLinjeSubtotal;
        /// <summary>
        /// In an Infragistics row edit template, each UltraGridCellProxy stands for one cell of the
        /// row being edited; this group, together with tbLokation, tbDim, tbIalt_VAT and
        /// tbPris_VAT, ties template controls to line cells.
        /// </summary>
        private UltraGridCellProxy tbcost_price;
        private UltraGridCellProxy tbAvance;
        private UltraGridCellProxy tbLeverNu;
        private UltraGridCellProxy tbLineType;
        private UltraGridCellProxy tbPris;
        private UltraGridCellProxy tblist_price;
        private UltraGridCellProxy tbVarreNr;
        private UltraGridCellProxy tbAntal;
        private UltraGridCellProxy tbRabatPct;
        private UltraGridCellProxy tbIalt;
        private UltraGridCellProxy tbLeveringsDato;
        private UltraGridCellProxy tbBetegnelse;
        private UltraCheckEditor rbNotDetailInvoice;
        private UltraTextEditor tb_invoice_text;
        private System.Windows.Forms.Label l_invoice_amount;
        private UltraNumericEditor tb_invoice_amount;
        private System.Windows.Forms.Label lKeyPressed;
        private UltraTextEditor tbLinjeLeveret;
        private UltraTextEditor tbLinjeFaktureret;
        private UltraButton ultraButton1;
        private UltraTextEditor tbRabatblb;
        private UltraButton buMakeOneLineInvoice;
        private UltraPanel ultraPanel1;
        private UltraGroupBox gb_detail_fak;
        private UltraLabel l_not_detail_invoice;
        private UltraTextEditor tbAlfa3;
        private System.Windows.Forms.Label label37;
        private UltraTextEditor tbAlfa2;
        private System.Windows.Forms.Label label36;
        private UltraGridCellProxy tbLokation;
        private UltraCombo cbLokation;
        private UltraSplitter local_menu_splitter;
        private UltraPanel local_menu_pnl;
        private UltraExplorerBar local_menu;
        private System.Windows.Forms.Label label58;
        private UltraComboEditor cb_order_processing;
        private UltraCombo cbDim;
        private UltraGridCellProxy tbDim;
        private UltraCombo cbDimension;
        private System.Windows.Forms.Label label39;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem PartlisteDone;
        private UltraNumericEditor tbIalt_line_VAT;
        private UltraNumericEditor tbPris_line_VAT;
        private UltraGridCellProxy tbIalt_VAT;
        private UltraGridCellProxy tbPris_VAT;
        private UltraCombo cbDepartments;
        private System.Windows.Forms.Label lblDepartments;
        private UltraGrid ultraGrid1;
        private UltraCombo cb_vat_code;
        private System.Windows.Forms.Label label63;

        #endregion

        #region Private fields

        private System.Drawing.Image _image_documents_exits;
        private System.Drawing.Image _image_documents;

        /// <summary>
        /// Public and left null here; nothing in this constructor creates the wait form, so callers
        /// must check it or assign it first.
        /// </summary>
        public CWaitFormSmall _runWaitForm;
        private bool variantHovedvare = false;
        private string _VareNrBefore = "";
        private string handletype = "";
        private string fejlkonto = "";
        private int bilagstype = 0;
        private int BilagsNr = 0;
        private int formType = 0;
        private int _currentrecord = 0;
        private bool OkToBook = false;
        /// <summary>
        /// A literal 0 converts to any enum type in C#, so this field and the batch, serial-number
        /// and invoice-method fields further down start at the zero value, whether or not their
        /// enums name a member for it.
        /// </summary>
        private FakturaLineTypes _FakturaLineTypes = 0;
        /// <summary>
        /// Exchange-rate defaults: 100.00 in one field and 1 in the other; neither is changed by
        /// the constructor.
        /// </summary>
        decimal _valuta_Kurs = 100.00M;
        decimal _valuta_KursDecimal = 1;
        /// <summary>
        /// Field initializers run before the constructor body, so the currency label is read from
        /// GlobalVar.ActiveStdValuta once, before InitializeComponent, and does not follow later
        /// changes to that value.
        /// </summary>
        string _valuta_label = GlobalVar.ActiveStdValuta;
        public string _thisFormText = string.Empty;
        decimal _priceThisLine = 0.00M;
        /// <summary>
        /// Status starts at -1 and the order-processing mode at none, so both hold values that no
        /// constructor argument sets.
        /// </summary>
        int _currentStatus = -1;
        order_processing this_order_processing = order_processing.none;

        /// <summary>
        /// Every DataTable, DataSet and BindingSource is created with the form object, so the
        /// form's members never find these fields null; they start empty, with no columns or data
        /// source until filled.
        /// </summary>
        DataTable _dt_heads = new DataTable();
        DataTable _dtLines = new DataTable();
        /// <summary>
        /// Heads and lines each have their own table, binding source and data set (_dt_heads,
        /// _bs_heads and _dsBilag for heads; _dtLines, _bsLines and _dsLines for lines), so the two
        /// are bound independently.
        /// </summary>
        BindingSource _bs_heads = new BindingSource();
        BindingSource _bsLines = new BindingSource();
        DataSet _dsBilag = new DataSet();
        DataSet _dsLines = new DataSet();
        BindingSource _bsDebitor = new BindingSource();
        DataTable _dtDebitor = new DataTable();
        BindingSource _bsBetaling = new BindingSource();
        DataTable _dtBetaling = new DataTable();
        DataTable _dtRessource = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtSalgPrisKode = new DataTable();
        DataTable _dtFakturaLineTypes = new DataTable();
        DataTable _dtValuta = new DataTable();
        DataTable _dtDebGruppe = new DataTable();
        DataTable _dtDepartments = new DataTable();
        DataTable _dt_inven_locations = new DataTable();
        DataTable _dt_dimesions = new DataTable();
        DataTable _dt_tax_code = new DataTable();
        DataTable _dt_inven_transact = new DataTable();
        DataTable _dt_inven_sum = new DataTable();
        // primitive types
        byte[] grid_display = new byte[0];
        /// <summary>
        /// Both grid display buffers start as zero-length arrays rather than null, so their Length
        /// can be read without a null check until they are replaced.
        /// </summary>
        byte[] df_grid_display = new byte[0];
        decimal _avanceBefore = 0;
        string _debitor_no = string.Empty;
        int _bilag_no = 0;

        /// <summary>
        /// Null until a grid row is assigned; code reading it must allow for that.
        /// </summary>
        private UltraGridRow addedRow = null;
        private bool line_price_with_VAT = false;
        /// <summary>
        /// Both points start at the origin (0, 0) until set.
        /// </summary>
        private Point Pris_location = new Point(0, 0);
        private Point Ialt_location = new Point(0, 0);
        /// <summary>
        /// DateTime.Now is evaluated once, when the form object is created, not when a row is
        /// added, so this date keeps the construction time until it is reassigned.
        /// </summary>
        private DateTime Addrow_date = DateTime.Now;
        private LagerBatch_SerieNrkoder _item_batch_no_code = 0;
        private LagerBatch_SerieNrkoder _item_serie_no_code = 0;
        private InvoiceMethod _InvoiceMethod = 0;
        private bool _product_active_if_not_active = false;
        /// <summary>
        /// The only bool field here that starts true; variantHovedvare, OkToBook,
        /// line_price_with_VAT and _product_active_if_not_active all start false.
        /// </summary>
        private bool upd_ActiveRow = true;
        private IContainer components = null;

        #endregion
    }
}
