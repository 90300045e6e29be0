/*
 * A Windows Forms form whose constructor builds the designer controls, copies the application path
 * from the general cache into the menu library's cache, forces the cache's language prefix to
 * "GB", remembers the form's caption and the form type passed in, and then registers a toolbar tab
 * under the form's name. The class body is mostly private state: flags, decimal amounts, empty
 * DataTables and BindingSources, two DataSets and references to the Infragistics and WinForms
 * controls on the form. Each field that is not a designer control gets its starting value from its
 * initializer, or from its type's default, before the constructor body runs.
 */
namespace Landaro.Kob
{
    #region

    using Infragistics.Win.UltraWinTabControl;

    #endregion

    #region

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;

    using Landaro.Utilities;
    using Landaro.BusinessLogic;
    using Infragistics.Win.UltraWinGrid;
    using GlobalCacheAll;
    using System.Collections.Generic;
    using System.Drawing.Drawing2D;
	using MenuToolLib;
	using Landaro.Functions;
	using ToolLib;

    #endregion

    public partial class buy_order : Form
    {
        /// <summary>
        /// Starts true, unlike the other bool flags here apart from upd_line.
        /// </summary>
        private bool _loadFormOk = true;

        /// <summary>
        /// Empty string rather than null, so string operations on it work right after construction.
        /// </summary>
        private string fejlkonto = "";

        private bool OkToBook = false;
        private bool Rettelinje = false;
        private int _currentrecord = 0;
        private bool upd_line = true;

        /// <summary>
        /// The four amounts start at 0.00m; the m suffix makes them decimal rather than double, so
        /// arithmetic among them has no binary floating-point rounding.
        /// </summary>
        private decimal pris = 0.00m;
        private decimal antal = 0.00m;
        private decimal rabat = 0.00m;
        private decimal ialt = 0.00m;

        /// <summary>
        /// No initializer, so it holds the int default 0 until assigned.
        /// </summary>
        private int BilagsNr;
        
        /// <summary>
        /// Starts as null; no relation object exists until one is assigned.
        /// </summary>
        private DataRelation _LineRelation;

        /// <summary>
        /// kurs starts at 100.00m and kurs_label at "DKK", both fixed literals, whereas
        /// _kreditorValuta and _valuta_label below take GlobalVar.ActiveStdValuta instead.
        /// </summary>
        private decimal kurs = 100.00m;        
        private string kurs_label = "DKK";

        /// <summary>
        /// Read from GlobalVar.ActiveStdValuta once, when the instance is created, so a later
        /// change to that value does not reach this field.
        /// </summary>
        private string _kreditorValuta = Landaro.Utilities.GlobalVar.ActiveStdValuta;
        private int bilagstype = 0;
        /// <summary>
        /// Public, so code outside the class can read or replace it; the constructor fills it from
        /// this.Text after InitializeComponent.
        /// </summary>
        public string _thisFormText = string.Empty;

        /// <summary>
        /// Public and without an initializer, so it is null until a wait form is assigned.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Each DataTable is created empty at construction, so these fields are not null at start
        /// and can be filled without a null check.
        /// </summary>
        private DataTable _dtKreditor = new DataTable();
        private DataTable _dtBetaling = new DataTable();
        private DataTable _dtRessource = new DataTable();
        private DataTable _dtFinans = new DataTable();
        private DataTable _dtKøbsPrisKode = new DataTable();
        private DataTable _dtProjects = new DataTable();
        private DataTable _dtOpgaver = new DataTable();
        private DataTable _dt_inven_locations = new DataTable();
        private DataTable _dt_inven_transact = new DataTable();
        private DataTable _dt_inven_sum = new DataTable();
        private DataTable _dt_dimesions = new DataTable();

        /// <summary>
        /// _dtHoved and _dtLines start empty and are not yet tables of either DataSet declared
        /// below.
        /// </summary>
        private DataTable _dtHoved = new DataTable();
        private DataTable _dtLines = new DataTable();

        private DataTable _dtFakturaLineTypes = new DataTable();

        /// <summary>
        /// The four BindingSources are likewise created empty, with no DataSource set yet.
        /// </summary>
        private BindingSource _bsKreditor = new BindingSource();
        private BindingSource _bsBetaling = new BindingSource();
        private BindingSource _bsHoved = new BindingSource();
        private BindingSource _bsLines = new BindingSource();

        /// <summary>
        /// _dsBilag and _dsLines are two separate empty DataSets; a DataRelation such as
        /// _LineRelation can only join tables that belong to one and the same DataSet.
        /// </summary>
        private DataSet _dsBilag = new DataSet();

        private DataSet _dsLines = new DataSet();

        /// <summary>
        /// Zero-length arrays rather than null, so Length can be read at once and yields 0.
        /// </summary>
        private byte[] grid_display = new Byte[0];
        private byte[] df_grid_display = new Byte[0];
        /// <summary>
        /// Null until a grid row is stored here.
        /// </summary>
        private UltraGridRow addedRow = null;

        /// <summary>
        /// Both images start null.
        /// </summary>
        private Image _image_documents_exits;
        private Image _image_documents;

        /// <summary>
        /// Empty string at construction, not null.
        /// </summary>
        private string _beforeBilag = "";

        /// <summary>
        /// Two separate message lists, each empty after construction, so Count is 0 for both.
        /// </summary>
        private List<string> error_msg_sb = new List<string>();
        private List<string> error_msg_pl = new List<string>();

        /// <summary>
        /// Starts at 100.00m while _valuta_KursDecimal starts at 1.00m, so at construction the
        /// first equals the second times 100.
        /// </summary>
        private decimal _valuta_Kurs = 100.00m;
        private decimal _valuta_KursDecimal = 1.00m;
        /// <summary>
        /// Taken from GlobalVar.ActiveStdValuta at construction, like _kreditorValuta, so the two
        /// fields start with the same value.
        /// </summary>
        private string _valuta_label = Landaro.Utilities.GlobalVar.ActiveStdValuta;
        private DataTable _dtValuta = new DataTable();

        /// <summary>
        /// Empty string at construction, not null.
        /// </summary>
        private string _VareNrBefore = "";

        /// <summary>
        /// Starts at OldErpSystem; the order processing field below starts at differed.
        /// </summary>
        private FakturaLineTypes _FakturaLineTypes = FakturaLineTypes.OldErpSystem;

        /// <summary>
        /// This starting value never survives construction, because the constructor assigns the
        /// argument it receives.
        /// </summary>
        private OrderFormType _OrderFormType = OrderFormType.KurserOrdreIndtastning;

        /// <summary>
        /// Starts at -1 rather than the int default 0 the other counters here use.
        /// </summary>
        private int _currentStatus = -1;

        private order_processing this_order_processing = order_processing.differed;

        /// <summary>
        /// Both the batch and the serial code fields start at Nej.
        /// </summary>
        private LagerBatch_SerieNrkoder _item_batch_no_code = LagerBatch_SerieNrkoder.Nej;
        private LagerBatch_SerieNrkoder _item_serie_no_code = LagerBatch_SerieNrkoder.Nej;

        /// <summary>
        /// Container for designer components, null at field initialization.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel BuyOrderNew_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBilag;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfo;
        private Infragistics.Win.Misc.UltraButton btn_change_kreditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakLand;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbOrdreStatus;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMail;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBilagsnr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakNavn;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private System.Windows.Forms.Panel pBund;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigt;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFragt;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate rowEditTemplateLine;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tblist_price;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbLinieMedarIni;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbVarreNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNrEdit;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbAntal;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbRabatPct;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbIalt;
        private Infragistics.Win.Misc.UltraButton buSave;
        private Infragistics.Win.Misc.UltraButton buCancel;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbPris;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbart_id;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbLeveringsDato;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbBetegnelse;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbProjectId;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbart_id;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEksterntBilagsNr;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.Misc.UltraPanel pLinjerAll;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridLines;
        private System.Windows.Forms.Panel pLinjer;
        private System.Windows.Forms.Label label44;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeLeveret;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeFaktureret;
        private System.Windows.Forms.Label label48;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalBelobInklMoms;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsBelob;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsProcent;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsPligtigBelob;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfoLev;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_proj_table;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_proj_LinjeArter;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_proj_Linje_Meda;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.CheckBox cb_PrintFak;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox cb_EFak;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEanFinKonto;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRabatblb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEankontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEAN;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox cb_PDFFak;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TextBox eCompany;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLevNr;
        private System.Windows.Forms.ComboBox cbLevering;
        private System.Windows.Forms.Label label39;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter2;
        private System.Windows.Forms.Label label53;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFIK_ID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCreditorNoOCR;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbIndbetalArt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankRegNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankSWITFT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankIBAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankkonto;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankNavn;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label49;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gbPage2;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label78;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevNavn;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDanOCRLinje;
        private System.Windows.Forms.Label lKeyPressed;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLinjeType;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbLineType;
        private Infragistics.Win.Misc.UltraLabel lErrorText;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBetegnelse_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbIalt_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatPct_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris_line;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tblistprice_line;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbMedarIni_line;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor tbLevDato_line;
        private System.Windows.Forms.Label label40;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_added_from;
        private System.Windows.Forms.Label label51;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbValutaInvoice;
        /// <summary>
        /// The only control field declared public, so code outside the form can reach this combo
        /// directly.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraCombo cbProj_hvd_id;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tb_sales_price;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tb_arbj_proj_type;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tb_sales_price_line;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_arbj_proj_type_line;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRound;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label52;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLokation;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbLokation;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private System.Windows.Forms.Label label58;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_order_processing;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbDimension;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDim;
        private System.Windows.Forms.Label lDim;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_code;
        private System.Windows.Forms.Label label63;
        
        /// <summary>
        /// Takes the form type to use; the steps below depend on order, since the controls and the
        /// caption exist only after InitializeComponent has run.
        /// </summary>
        public buy_order(OrderFormType _OrderFormTypeParm)
        {
            // Must run first: it creates the designer controls and sets the form's Text and Name,
            // and this.Text, this.Name and ultraToolbarsManager1 are all read below.
            InitializeComponent();
            // Copies the application path from the general cache into the menu library's cache,
            // and this happens before CreateTab is called at the end.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Written on the shared cache instance each time one of these forms is constructed,
            // replacing any prefix set earlier.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Captures the caption set by the designer, so it is kept even if Text is changed
            // later.
            _thisFormText = this.Text;
            _OrderFormType = OrderFormType.KurserOrdreIndtastning;
            // The parameter's value is what the field holds once the constructor finishes.
            _OrderFormType = _OrderFormTypeParm;
            // Passes the form's Name, set by InitializeComponent, together with the toolbar
            // manager the designer created, so neither can be null or empty here unless the
            // designer leaves them so.
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }
    }
}
