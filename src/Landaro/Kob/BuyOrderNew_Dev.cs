/*
 * Holds the state of a Windows Forms order window built on Infragistics controls: its control
 * fields, working values, lookup tables with binding sources, and two constructors. Both
 * constructors call InitializeComponent first. They then point the menu cache at the global
 * application path, set the shared language prefix to "GB", keep the caption, store the order form
 * type and the _kreditor_no_parm and _bilag_nr values passed in, build a toolbar tab and collapse
 * the local menu splitter. The second constructor also sets is_archive; the first leaves it false.
 * Field initializers run before either constructor body, so the tables, binding sources, message
 * lists and wait form exist before any control does, and values copied from GlobalVar are read at
 * that moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Landaro.Utilities;
using Landaro.Reports;
using SplashScreen;
using FastReport;
using GlobalCacheAll;
using MenuToolLib;
using System.Data.OleDb;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// Starts at 0, and neither constructor changes it; the number passed to a constructor goes
        /// into _this_bilag_no instead.
        /// </summary>
        private int BilagsNr = 0;
        /// <summary>
        /// Starts null and neither constructor assigns it, so any code that reads it must allow for
        /// null until a relation has been set.
        /// </summary>
        private DataRelation _LineRelation = null;
        /// <summary>
        /// Made by a field initializer, so this wait form exists before InitializeComponent runs.
        /// Being public, it can be reached from outside the form.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm = new SplashScreen.CWaitFormSmall();
        /// <summary>
        /// Both images start null and are not loaded by the constructors, so code that shows them
        /// must allow for null.
        /// </summary>
        private Image _image_documents_exits = null;
        private Image _image_documents = null;

        /// <summary>
        /// Has no initializer, so it is null until InitializeComponent assigns it; for that reason
        /// the constructors pass it to MenuClass.CreateTab only after that call.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel BuyOrderNew_Dev_Fill_Panel;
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
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMail_tmp;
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
        /// <summary>
        /// In Infragistics a row edit template is a container for editing one grid row. Each
        /// UltraGridCellProxy placed on it binds to one cell of the row being edited, so the
        /// proxies declared below work only while the template is shown for a row.
        /// </summary>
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
        /// The only public control field, so code outside the form can read or set this combo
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
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_use_total_check;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_total_check_value;
        private Infragistics.Win.Misc.UltraLabel tbx_total_check_error;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ship_to_id;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem chance_location;
        private Infragistics.Win.UltraWinGrid.UltraGridCellProxy tbEnhed;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEnhed_line;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_code;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem show_batch_no;
        private System.Windows.Forms.Label label59;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_scan_id;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox gb_emailadr;
        private System.Windows.Forms.Label label70;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_delivery_note;
        private System.Windows.Forms.Label label67;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_requisition;
        private System.Windows.Forms.Label label68;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_request;
        private System.Windows.Forms.Label label66;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_default;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem Print_item_label;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_BookBy;
        private System.Windows.Forms.Label Lbl_BookBy;

        /// <summary>
        /// Starts true; neither constructor changes it.
        /// </summary>
        private bool _loadFormOk = true;
        private string fejlkonto = string.Empty;
        /// <summary>
        /// Both flags start false; neither constructor changes them.
        /// </summary>
        private bool OkToBook = false;
        private bool Rettelinje = false;
        /// <summary>
        /// Starts at 0 and upd_line starts true; neither constructor sets them.
        /// </summary>
        private int _currentrecord = 0;
        private bool upd_line = true;
        /// <summary>
        /// The decimal(lo, mid, hi, isNegative, scale) constructor with lo 0 and scale 2 gives
        /// 0.00. The scale keeps two decimal places, so ToString returns "0.00" rather than "0".
        /// antal, rabat and ialt below start the same way.
        /// </summary>
        private decimal pris = new decimal(0, 0, 0, false, (byte)2);
        private decimal antal = new decimal(0, 0, 0, false, (byte)2);
        private decimal rabat = new decimal(0, 0, 0, false, (byte)2);
        private decimal ialt = new decimal(0, 0, 0, false, (byte)2);
        /// <summary>
        /// With lo 10000 and scale 2 the value is 10000 / 10^2 = 100.00.
        /// </summary>
        private decimal kurs = new decimal(10000, 0, 0, false, (byte)2);
        /// <summary>
        /// A fixed literal, whereas _kreditorValuta and _valuta_label take their start value from
        /// GlobalVar.ActiveStdValuta.
        /// </summary>
        private string kurs_label = "DKK";
        /// <summary>
        /// Read once, when the instance is created; if GlobalVar.ActiveStdValuta changes later,
        /// this field keeps the earlier value.
        /// </summary>
        private string _kreditorValuta = GlobalVar.ActiveStdValuta;
        /// <summary>
        /// Starts at 0; neither constructor sets it.
        /// </summary>
        private int bilagstype = 0;

        /// <summary>
        /// The constructors set this to Text just after InitializeComponent, so it holds the
        /// caption as InitializeComponent left it.
        /// </summary>
        public string _thisFormText = string.Empty;
        
        #region get bindingsource God , datasource
        /// <summary>
        /// All the tables and binding sources in this region are created empty. The constructors
        /// neither fill them nor connect any BindingSource to a table.
        /// </summary>
        DataTable _dtKreditor = new DataTable();
        BindingSource _bsKreditor = new BindingSource();
        DataTable _dtBetaling = new DataTable();
        BindingSource _bsBetaling = new BindingSource();
        DataTable _dtRessource = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtKøbsPrisKode = new DataTable();
        DataTable _dtProjects = new DataTable();
        DataTable _dtOpgaver = new DataTable();
        // opslag lokationer 
        DataTable _dt_inven_locations = new DataTable();
        DataTable _dt_inven_transact = new DataTable();
        DataTable _dt_inven_sum = new DataTable();
        DataTable _dt_dimesions = new DataTable();
        DataTable _dt_tax_code = new DataTable();

        /// <summary>
        /// _appusers, _dtHoved and _dtLines also start empty, as do _bsHoved and _bsLines below,
        /// which have no data source yet.
        /// </summary>
        DataTable _appusers = new DataTable();
        DataTable _dtHoved = new DataTable();
        DataTable _dtLines = new DataTable();

        BindingSource _bsHoved = new BindingSource();
        BindingSource _bsLines = new BindingSource();
        #endregion get bindingsource
        /// <summary>
        /// Both data sets start empty, with no tables or relations; _LineRelation is still null at
        /// this point.
        /// </summary>
        DataSet _dsBilag = new DataSet();
        DataSet _dsLines = new DataSet();

        /// <summary>
        /// Set to zero-length arrays rather than null, so a Length check works without a null test.
        /// </summary>
        private byte[] grid_display = new byte[0];
        private byte[] df_grid_display = new byte[0];

        /// <summary>
        /// Null until a row is assigned; code that reads it must check for null first.
        /// </summary>
        private UltraGridRow addedRow = null;
        private string _beforeBilag = "";
        /// <summary>
        /// Created empty, so messages can be added at once without a null check. error_msg_sb,
        /// error_msg_pl and warning_msg are separate lists, so each kind of message can be counted
        /// or shown on its own.
        /// </summary>
        private List<string> error_msg_sb = new List<string>();
        private List<string> error_msg_pl = new List<string>();
        private List<string> warning_msg = new List<string>();

        /// <summary>
        /// decimal(10000, 0, 0, false, 2) is 100.00, and decimal(100, 0, 0, false, 2) on the next
        /// line is 1.00.
        /// </summary>
        private decimal _valuta_Kurs = new decimal(10000, 0, 0, false, (byte)2);
        private decimal _valuta_KursDecimal = new decimal(100, 0, 0, false, (byte)2);
        /// <summary>
        /// Like _kreditorValuta, read from GlobalVar.ActiveStdValuta once, when the instance is
        /// created.
        /// </summary>
        private string _valuta_label = GlobalVar.ActiveStdValuta;

        /// <summary>
        /// Created empty; neither constructor fills it.
        /// </summary>
        private DataTable _dtValuta = new DataTable();
        private string _VareNrBefore = "";
        DataTable _dtFakturaLineTypes = new DataTable();
        /// <summary>
        /// Start values only. Of these fields, the constructors change only _OrderFormType, which
        /// they set from _OrderFormTypeParm.
        /// </summary>
        FakturaLineTypes _FakturaLineTypes = FakturaLineTypes.ArtNo;
        OrderFormType _OrderFormType = OrderFormType.Order;
        /// <summary>
        /// Starts at -1, and neither constructor changes it.
        /// </summary>
        int _currentStatus = -1;
        /// <summary>
        /// this_order_processing starts as Batch_processing, and both codes below start as
        /// not_in_use.
        /// </summary>
        order_processing this_order_processing = order_processing.Batch_processing;
        LagerBatch_SerieNrkoder _item_batch_no_code = LagerBatch_SerieNrkoder.not_in_use;
        LagerBatch_SerieNrkoder _item_serie_no_code = LagerBatch_SerieNrkoder.not_in_use;
        bool _product_active_if_not_active = false;
        /// <summary>
        /// Both fields are filled from the constructor arguments _kreditor_no_parm and _bilag_nr,
        /// with the values passed in.
        /// </summary>
        string _this_kreditor_no = "";
        int _this_bilag_no = 0;

        /// <summary>
        /// Stays false with the three-argument constructor; only the four-argument constructor sets
        /// it, from _is_archive.
        /// </summary>
        bool is_archive = false;
      
        string Tbl_header = "";
        string Tbl_lines = "";
        string ThisName = "";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form for the given order form type, _kreditor_no_parm and _bilag_nr, with
        /// is_archive left false. It only stores these values and sets up controls and menus; it
        /// loads no data.
        /// </summary>
        public BuyOrderNew_Dev(OrderFormType _OrderFormTypeParm, string _kreditor_no_parm, int _bilag_nr)
        {
            // Must run first: ultraToolbarsManager1 and local_menu_splitter have no initializers
            // and are null until it assigns them, and Name and Text are read just after.
            InitializeComponent();

            // Copies the path from GlobalCache to GlobalCacheMenu. It comes before
            // MenuClass.CreateTab, so the menu cache holds the path when the tab is built.
            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Sets the prefix on the shared GlobalCache instance, so the value also applies to any
            // other code that reads it after this form is built.
            GlobalCache.Instance.LanguagePriFix = "GB";
            _thisFormText = this.Text;
            // The value set here is replaced at once by _OrderFormTypeParm on the next line.
            _OrderFormType = OrderFormType.Order;
            _OrderFormType = _OrderFormTypeParm;
            // Passes the form's Name with "_Dev" removed; a Name of "BuyOrderNew_Dev" would give
            // "BuyOrderNew". It needs InitializeComponent to have run, because Name and
            // ultraToolbarsManager1 are set there.
            MenuClass.CreateTab(this.Name.Replace("_Dev", ""), this.ultraToolbarsManager1);
            _this_kreditor_no = _kreditor_no_parm;
            _this_bilag_no = _bilag_nr;
            // Collapses the splitter, so the local menu panel starts hidden.
            local_menu_splitter.Collapsed = true;

        }

        /// <summary>
        /// Does the same as the three-argument constructor, in the same order, but also copies
        /// _is_archive into is_archive before the form type is stored.
        /// </summary>
        public BuyOrderNew_Dev(OrderFormType _OrderFormTypeParm, string _kreditor_no_parm, int _bilag_nr, bool _is_archive)
        {
            // Must run first, as in the other constructor, because the lines that follow read Name
            // and Text and use controls assigned here.
            InitializeComponent();

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            // Also sets the language prefix on the shared GlobalCache instance, so other code that
            // reads it later sees "GB".
            GlobalCache.Instance.LanguagePriFix = "GB";
            _thisFormText = this.Text;
            // The only place where is_archive can become true.
            is_archive = _is_archive;
            _OrderFormType = OrderFormType.Order;
            _OrderFormType = _OrderFormTypeParm;
            // Uses the same tab name as the other constructor, the form's Name with "_Dev"
            // removed, and runs after InitializeComponent for the same reason.
            MenuClass.CreateTab(this.Name.Replace("_Dev", ""), this.ultraToolbarsManager1);
            _this_kreditor_no = _kreditor_no_parm;
            _this_bilag_no = _bilag_nr;
            // As in the other constructor, the local menu panel starts collapsed.
            local_menu_splitter.Collapsed = true;

        }
    }




}
