/*
 * Holds the instance state of a Windows Forms work-order screen built on Infragistics controls.
 * This state includes scalar flags and counters, empty DataTables, binding sources, an Entity
 * Framework context reference, a LINQ to SQL context, lookup lists and the control fields. Every
 * field is per instance, so two open forms never share status, tables or selections. Field
 * initializers run before any constructor body. That means the tables, binding sources, Utilities
 * helpers and wait form already exist when construction code starts, while fields without
 * initializers, including every control, are still null. The using aliases let the class name
 * helpers such as SqlHelper and DatabaseNavn without their full namespaces.
 */
using DAL = Landaro.DAL;
using PublicClasses = Landaro.Utilities.PublicClasses;
using SqlHelper = Landaro.DAL.SqlHelper;
using DatabaseNavn = Landaro.Utilities.DatabaseNavn;
using GlobalEvents = Landaro.Utilities.GlobalEvents;
using Functions = Landaro.Functions;
using SplashScreen;
using System.Data.Entity;
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using LinqToSql = Landaro.Utilities.DataClasses_Landaro_WorkOrders;
using ToolLib;
using Landaro.Utilities.EF;
using System.Data.Entity.Core.Objects;

namespace Landaro.Opgaver
{
    public partial class work_order_2021 : System.Windows.Forms.Form
    {

        #region Formvariabler

        /// <summary>
        /// Plain int starting at 0, kept apart from the _OpgaveStatusTypes helper, the dt_wo_status
        /// table and the Cb_wo_status editor; nothing in these declarations keeps them in step.
        /// </summary>
        private int _currentStatus = 0;

        /// <summary>
        /// Starts as an empty string rather than null, so string methods and equality checks on it
        /// need no null guard until something assigns null.
        /// </summary>
        private string handletype = "";

        /// <summary>
        /// Starts at 0 while auto_load_wo starts false, so a freshly created form carries no
        /// work-order number here and the flag is off.
        /// </summary>
        private int find_WO_no = 0;
        private bool auto_load_wo = false;
        /// <summary>
        /// Empty string, not null, like the other string fields in this region.
        /// </summary>
        private string _debitor_no = "";

        /// <summary>
        /// Defaults to true; the menu item show_or_noshow_invoiced_lines further down shares its
        /// name.
        /// </summary>
        private bool _show_noshow_invoiced_lines = true;

        private string fejlkonto = "";

        /// <summary>
        /// bilagstype and BilagsNr both start at 0 as plain ints, separate from the cbBilagsType
        /// and tbBilagsNr controls whose names carry the same words.
        /// </summary>
        private int bilagstype = 0;

        /// <summary>
        /// Each Utilities helper here is created with the form, so none is null at startup and each
        /// form instance has its own objects.
        /// </summary>
        Utilities.OpgaveStatusTypes _OpgaveStatusTypes = new Utilities.OpgaveStatusTypes();

        Utilities.ProjectInvoiceType _ProjectInvoiceType = new Utilities.ProjectInvoiceType();

        /// <summary>
        /// _current and _orginal are two separate new FakturaLineTypes instances, so changing one
        /// object leaves the other untouched.
        /// </summary>
        Utilities.FakturaLineTypes _fakturaLineTypes_current = new Utilities.FakturaLineTypes();

        Utilities.FakturaLineTypes _fakturaLineTypes_orginal = new Utilities.FakturaLineTypes();

        /// <summary>
        /// Public and writable, so code outside the class can read or replace it; the declaration
        /// does not tie it to the Form.Text property.
        /// </summary>
        public string _thisFormText = "FORM_TITLE__NEW_WORK";

        /// <summary>
        /// Starts true, unlike the other bool flags in these regions, which start false.
        /// </summary>
        bool OkToBook = true;

        /// <summary>
        /// A new DataTable() has no columns and no rows; columns must be defined or the table
        /// filled before rows can be read or added by column name. The same holds for every table
        /// created below.
        /// </summary>
        DataTable dt_wo_status = new DataTable();

        DataTable dt_inven_locations = new DataTable();

        DataTable dt_valuta = new DataTable();
        DataTable dt_proj_arter = new DataTable();
        DataTable dt_finans = new DataTable();
        DataTable dt_other_wo = new DataTable();

        /// <summary>
        /// This field and dt_Invoice_workorder further down differ only by letter case; C# treats
        /// them as two separate fields, and the other one starts null.
        /// </summary>
        DataTable dt_invoice_workorder = new DataTable();
        DataTable dt_inven_transact = new DataTable();

        DataTable dt_SalesPersons = new DataTable();
        DataTable dt_appusers = new DataTable();

        /// <summary>
        /// The table, data set and binding source are created independently. No initializer adds
        /// _dtnotes to _dsnotes or sets _bsnotes.DataSource, so _bsnotes has no data source until
        /// code links them.
        /// </summary>
        DataTable _dtnotes = new DataTable();
        DataSet _dsnotes = new DataSet();
        BindingSource _bsnotes = new BindingSource();

        /// <summary>
        /// Set to empty arrays rather than null, so Length reads 0 and the arrays can be passed or
        /// measured without a null check.
        /// </summary>
        byte[] grid_display = { };
        byte[] df_grid_display = { };

        /// <summary>
        /// The lines pair and its df_ counterpart are two more separate arrays with the same empty
        /// starting state.
        /// </summary>
        byte[] grid_display_lines = { };
        byte[] df_grid_display_lines = { };

        bool _is_add_row = false;

        /// <summary>
        /// Both start at 0; in an Infragistics grid 0 is also the first row's visible index, so the
        /// initial value alone cannot tell the first row from an index never set.
        /// </summary>
        int BilagsNr = 0;
        int activerow_visible_index = 0;

        /// <summary>
        /// Empty currency code and a rate of 1m. With a factor of 1, multiplying or dividing leaves
        /// an amount unchanged, for example 250.00 * 1m = 250.00, until a real rate is stored.
        /// Using decimal keeps the rate free of binary rounding.
        /// </summary>
        string CustomerCurrency = "";
        decimal CustomerCurrencyRate = 1m;

        /// <summary>
        /// Same neutral start as the customer pair. The fields are separate, so the display
        /// currency can differ from the customer currency.
        /// </summary>
        string DisplayCurrency = "";
        decimal DisplayCurrencyRate = 1m;

        /// <summary>
        /// All four images are null until assigned; drawing one before that throws.
        /// </summary>
        System.Drawing.Image _image_documents_exits;
        System.Drawing.Image _image_documents;
        System.Drawing.Image _image_ListView;
        System.Drawing.Image _image_TreeView;
        int wo_hvd_id = 0;
        #endregion

        #region Globale



        /// <summary>
        /// Public and created with the form, so exactly one CWaitFormSmall exists per form instance
        /// and outside code can reach it.
        /// </summary>
        public CWaitFormSmall _runWaitForm = new CWaitFormSmall();

        /// <summary>
        /// Entity Framework context field that starts null; no query can run through it until a
        /// RaldaNiasEntities instance is assigned.
        /// </summary>
        RaldaNiasEntities WorkOrdersContext = null;

        /// <summary>
        /// The binding source and the list are separate objects. The list is not the binding
        /// source's data source until code assigns it, and replacing the list later does not update
        /// bs_wo_HeaderList by itself.
        /// </summary>
        BindingSource bs_wo_HeaderList = new BindingSource();
        List<Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList> wo_HeaderList = new List<Utilities.Enities.WorkOrderEnities.WorkOrder_HeaderList>();
        /// <summary>
        /// Two more binding sources with no data source set here, one named for the current header
        /// and one for its lines.
        /// </summary>
        BindingSource bs_CurrentWo_Header = new BindingSource();
        BindingSource bs_CurrentWo_Lines = new BindingSource();
        /// <summary>
        /// Header and line objects are created up front, so they are not null at startup, whereas
        /// new_wo_tmp_line starts null.
        /// </summary>
        OPGHVD_TMP CurrentWo_TmpHeader = new OPGHVD_TMP();
        OPGLIN_TMP CurrentWo_TmpLine = new OPGLIN_TMP();
        OPGLIN_TMP new_wo_tmp_line;
        /// <summary>
        /// The org_ pair starts as an empty string and 0.
        /// </summary>
        string org_wo_line_product = "";
        int org_wo_line_location = 0;
        /// <summary>
        /// LINQ to SQL DataContext field that starts null; get_error_account below takes a
        /// DataContext of this type as its argument.
        /// </summary>
        System.Data.Linq.DataContext wo_values = null;


        /// <summary>
        /// All seven lookup lists start null, not empty, so enumerating one or reading Count before
        /// assignment throws NullReferenceException.
        /// </summary>
        List<Utilities.Data_class.WO.Debitor> list_debtors = null;
        List<Utilities.Data_class.WO.Dimensioner> list_dimensions = null;
        List<Utilities.Data_class.WO.BETALBET> list_payments = null;
        List<Utilities.Data_class.WO.Medarbejder> list_employees = null;
        List<Utilities.Data_class.WO.ProjTaskType> list_project_types = null;
        List<Utilities.Data_class.WO.VareSalgPrisKode> list_sales_price_code = null;

        List<Utilities.Data_class.WO.Department> list_department = null;

        bool employee_is_beeing_set = false;

        #endregion


        #region private

        /// <summary>
        /// Compile-time constant: it is inlined wherever used and cannot change at run time.
        /// </summary>
        private const int MaxSubLevels = 2;

        /// <summary>
        /// An int, not a bool, starting at 0.
        /// </summary>
        int OkSelected = 0;

        /// <summary>
        /// Created empty with no columns, like the tables above.
        /// </summary>
        private DataTable dt_WO_employees = new DataTable();

        /// <summary>
        /// Styrer visning af grids
        /// </summary>
        Infragistics.Win.UltraWinGrid.ViewStyle GridViewStyle;

        /// <summary>
        /// Viser om alle linjer er gjemnbehandlt og OK til bogføring
        /// </summary>
        bool _isAllLinesOk = false;

        int _foundMedarbejder = 0;

        /// <summary>
        /// Holder styr på hvad kolonnen inholder, skal ikke ændres
        /// </summary>
        string last_line_col = "";

        /// <summary>
        /// Starts null, unlike dt_invoice_workorder, whose name differs only by case.
        /// </summary>
        DataTable dt_Invoice_workorder;

        /// <summary>
        /// Two fields of the same LagerBatch_SerieNrkoder type, both null until assigned.
        /// </summary>
        Utilities.LagerBatch_SerieNrkoder _item_batch_no_code;
        Utilities.LagerBatch_SerieNrkoder _item_serie_no_code;

        /// <summary>
        /// Sætter upd_line til true hvis miste linje-ID ændrer sig
        /// </summary>
        private bool upd_line;

        /// <summary>
        /// Starts null, while dt_inven_locations, which lacks only the leading underscore, is
        /// created empty.
        /// </summary>
        private DataTable _dt_inven_locations;
        #endregion




        /// <summary>
        /// Null until a cell is stored. _change_vare starts false and _change_vareNr starts empty.
        /// </summary>
        private UltraGridCell _current_cell;
        private bool _change_vare = false;
        private string _change_vareNr = "";


        /// <summary>
        /// Public delegate field that is null until assigned; calling it while null throws
        /// NullReferenceException. It returns an IQueryable, so the query it builds runs only when
        /// its result is enumerated.
        /// </summary>
        public Func<System.Data.Linq.DataContext, IQueryable<Landaro.Utilities.Data_class.WO.FasteKonti>> get_error_account;

        /// <summary>
        /// Both helpers start null.
        /// </summary>
        private Functions.Search.LineSearch Product_LineSearch;
        private Functions.TypeAssistant Product_assistant;

        private int _currentrecord = 0;
        private bool enter_pressed;


        /// <summary>
        /// Addrow_date has no initializer, so it holds default(DateTime), which equals
        /// DateTime.MinValue, until assigned.
        /// </summary>
        private bool cal_line;
        private DateTime Addrow_date;

        /// <summary>
        /// Three flags, all starting false.
        /// </summary>
        private bool LineCellClicked = false;
        private bool RowMoved = false;
        private bool below_lines_clicked = false;
        /// <summary>
        /// Created with the form, so it is not null at startup.
        /// </summary>
        private Utilities.order_processing this_order_processing = new Landaro.Utilities.order_processing();

        // Displays a tooltip while hovering the selected row
        Infragistics.Win.UltraWinToolTip.UltraToolTipInfo infoRow;
        /// <summary>
        /// Starts null, like infoRow above; neither has an initializer.
        /// </summary>
        Infragistics.Win.UltraWinGrid.CellUIElement currentCell;

        /// <summary>
        /// Three strings start empty. Value, text and key are kept apart because a grid cell's
        /// Value and its displayed Text can differ.
        /// </summary>
        private string current_cell_value = "";
        private string current_cell_text = "";
        private string current_cell_key = "";

        //Calc profit from line
        private bool UseCalcLineProfitCheck = false;
        /// <summary>
        /// The price-type string starts empty and the four decimals start at 0m.
        /// </summary>
        private string CalcLineProfitPriceTypeCheck = "";
        private decimal CalcLineProfitProductCheck = 0m;
        private decimal CalcLineProfitServicesCheck = 0m;
        private decimal CalcLineProfitCollectionCheck = 0m;
        private decimal CalcLineProfitBOMCheck = 0m;

        /// <summary>
        /// No initializer, so all four default to false. Each pairs by name with a decimal above
        /// and with a CbxCalcLineProfit check editor and TbxCalcLineProfit numeric editor among the
        /// controls.
        /// </summary>
        private bool UseCalcLineProfitProductCheck;
        private bool UseCalcLineProfitServicesCheck;
        private bool UseCalcLineProfitCollectionCheck;
        private bool UseCalcLineProfitBOMCheck;

        #region Controls

        /// <summary>
        /// Starts null; nothing in these declarations creates it.
        /// </summary>
        private IContainer components;
        private UltraPanel work_order_2021_Fill_Panel;
        /// <summary>
        /// Top-level tab control, separate from tcThisBilag further down.
        /// </summary>
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// grid_list and grid_lines are distinct UltraGrid fields; the byte arrays grid_display and
        /// grid_display_lines carry matching names.
        /// </summary>
        private UltraGrid grid_list;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid grid_lines;
        private UltraSplitter ultraSplitter1;
        private Panel pLinjer;
        private Panel pBund;
        private UltraGroupBox gbTotaler;
        private UltraTabControl tcThisBilag;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraGroupBox gbDebinfo;
        private UltraTextEditor tbAlfa1;
        private Label LblAlfa1;
        private UltraButton ultraButton1;
        private UltraTextEditor tbRabatblb;
        private UltraTextEditor tbPDFMail;
        private UltraTextEditor tbLockedBy;
        /// <summary>
        /// cbBilagsType is an UltraComboEditor, a value-list editor, while cbPrisKode and
        /// cbBetaling are UltraCombo, a grid-based multi-column dropdown; the two types expose
        /// different APIs.
        /// </summary>
        private UltraComboEditor cbBilagsType;
        private UltraCombo cbPrisKode;
        private Label label25;
        private UltraTextEditor tbEankontakt;
        private UltraTextEditor tbEAN;
        private UltraTextEditor tbOrdreReference;
        private Label label16;
        private Label label38;
        private Label label9;
        private CheckBox checkbox_PDFFak;
        private Label label34;
        private Label label33;
        /// <summary>
        /// Calendar combos from UltraWinSchedule, a different control family from the
        /// UltraDateTimeEditor fields used for planned start and end.
        /// </summary>
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbLevDato;
        private Label label23;
        private UltraTextEditor tbBilagsNr;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private CheckBox checkbox_Locked;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbForfald;
        private Label label35;
        private UltraCombo cbBetaling;
        private UltraCombo cbFakKundeNr;
        private Label label13;
        private Label label11;
        private Label label8;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGroupBox gbAndreOpgaver;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbOpgaveInfo;
        private UltraTextEditor tbOpgBeskrivelse;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraGroupBox ultraGroupBox2;
        private UltraTextEditor tbOpgLoesning;
        private Label label19;
        private UltraComboEditor Cb_wo_status;
        private Label label18;
        private UltraTextEditor Tbx_BookBy;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbOprettetDato;
        private Label label20;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato;
        private Label label10;
        private Label label21;
        private UltraTextEditor tbOpgInternTxt;
        private Label label22;
        private UltraCombo Cb_responsible;
        private Label label31;
        private Label label24;
        private UltraGrid gridAndreOpgaver;
        private Label lOpgaveOgKunde;
        private Label label41;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGroupBox gbDebinfoLev;
        private UltraTextEditor tbLevBy;
        private UltraTextEditor tbLevPostNr;
        private UltraTextEditor tbLevAdr2;
        private UltraTextEditor tbLevAdr1;
        private UltraTextEditor tbLevAtt;
        private UltraTextEditor tbLevNavn;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private TextBox eCompany;
        private ComboBox cbLevering;
        private Label label48;
        private UltraButton ultraButton2;
        private Label label49;
        private Label label50;
        private UltraCombo Cb_type;
        /// <summary>
        /// Desktop alert component held as a form field.
        /// </summary>
        private UltraDesktopAlert ultraDesktopAlert1;
        private UltraTextEditor tbKundeRef;
        private Label label51;
        private Label label52;
        private Label label53;
        private CheckBox checkbox_PrintFak;
        private Label label54;
        private CheckBox checkbox_EFak;
        private Label label55;
        private UltraTextEditor tbEanFinKonto;
        private UltraButton btn_change_debitor;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cbBilagsDato_info;
        private Label label56;
        private Label label57;
        private UltraTextEditor tbProjektNummer;
        private UltraCombo cbProjArter;
        private Label label58;
        private UltraCombo cbProjArterLinjer;
        private CheckBox checkbox_sync_to_mobil;
        private UltraTextEditor tbAlfa5;
        private Label LblAlfa5;
        private UltraTextEditor tbAlfa4;
        private Label LblAlfa4;
        private UltraTextEditor tbAlfa3;
        private Label LblAlfa3;
        private UltraTextEditor tbAlfa2;
        private Label LblAlfa2;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraGrid grid_notes;
        private UltraTextEditor tbx_full_text;
        private UltraTextEditor tbx_opg_title;
        private Label label65;
        private UltraPanel ultraPanel1;
        private UltraSplitter local_menu_splitter;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        /// <summary>
        /// One of four ContextMenuStrip fields, along with context_menu_employees,
        /// context_realiseret_fak and context_menu_list. Declaring a ToolStripMenuItem field does
        /// not place it in any strip.
        /// </summary>
        private ContextMenuStrip context_menu_lines;
        private ToolStripMenuItem sort_lines_date;
        private ToolStripSeparator Separator2;
        private ToolStripMenuItem collect_lines;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraGroupBox ultraGroupBox3;
        private UltraGrid gridInvoices;
        private ToolStripSeparator Separator3;
        /// <summary>
        /// Toolbars manager with four dock-area fields, one per form edge: left, right, bottom and
        /// top.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Top;
        private ToolStripMenuItem show_or_noshow_invoiced_lines;
        private Label label76;
        /// <summary>
        /// Numeric editors for three prices, declared beside checkbox_is_fixed_price.
        /// </summary>
        private UltraNumericEditor tb_ydelser_price;
        private Label label75;
        private UltraNumericEditor tb_material_price;
        private Label label74;
        private UltraNumericEditor tb_fixed_price;
        private CheckBox checkbox_is_fixed_price;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraGroupBox ultraGroupBox4;
        /// <summary>
        /// The numeric editors below form a grid named by Vare, Ydelse, Finans and Netto rows with
        /// Budget, Sales, Cost, DB, DG, Afvigelse and AfvProcent parts. Several keep generated
        /// names such as ultraNumericEditor1, 3, 6, 8, 10, 11 and 18.
        /// </summary>
        private UltraNumericEditor tbNettoBudget;
        private Label label79;
        private UltraNumericEditor tb_invVareBudget;
        private UltraNumericEditor tbNettoRealiseret;
        private UltraNumericEditor tb_invYdelseBudget;
        private UltraNumericEditor tb_invVareAfvProcent;
        private UltraNumericEditor tb_invYdelseAfvProcent;
        private UltraNumericEditor ultraNumericEditor6;
        private UltraNumericEditor ultraNumericEditor3;
        private Label label77;
        private Label label87;
        private Label label86;
        private Label label85;
        private UltraNumericEditor tbNettoAfvProcent;
        private Label label84;
        private UltraNumericEditor tbNettoAfvigelse;
        private Label label83;
        private Label label82;
        private UltraNumericEditor ultraNumericEditor11;
        private UltraNumericEditor tb_invFinansAfvigelse;
        private UltraNumericEditor tb_invYdelseAfvigelse;
        private UltraNumericEditor tb_invVareAfvigelse;
        private UltraNumericEditor ultraNumericEditor10;
        private UltraNumericEditor tb_invFinansSales;
        private UltraNumericEditor tb_invYdelseSales;
        private UltraNumericEditor tb_invVareSales;
        private UltraNumericEditor tb_invFinansAfvProcent;
        private Label label80;
        private UltraNumericEditor tb_invFinansBudget;
        private UltraNumericEditor tb_invFinansDG;
        private UltraNumericEditor tb_invVareDG;
        private UltraNumericEditor tb_invYdelseDG;
        private UltraNumericEditor ultraNumericEditor18;
        private Label label89;
        private UltraNumericEditor tbNettoDG;
        private UltraNumericEditor ultraNumericEditor8;
        private UltraNumericEditor tb_invFinansDB;
        private UltraNumericEditor tb_invYdelseDB;
        private UltraNumericEditor tb_invVareDB;
        private Label label88;
        private UltraNumericEditor tbNettoDB;
        private UltraNumericEditor ultraNumericEditor1;
        private UltraNumericEditor tb_invFinansCost;
        private UltraNumericEditor tb_invYdelseCost;
        private UltraNumericEditor tb_invVareCost;
        private Label label81;
        private UltraNumericEditor tbNettoCost;
        private Label label90;
        private UltraButton buGenberegn;
        private Label label91;
        private Label label95;
        private Label label94;
        private Label label93;
        private Label label92;
        private UltraPanel ultraPanel7;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel6;
        private UltraPanel ultraPanel5;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel4;
        private ToolStripSeparator Separator4;
        private ToolStripMenuItem move_line_to_another_wo;
        private Label label99;
        private Label label96;
        private UltraTextEditor tbLinjeSubtotal;
        private Label label97;
        private UltraTextEditor tbAfgiftPrLinje;
        private UltraTextEditor tbAfgiftPrEnhed;
        private Label label98;
        private UltraTextEditor tbLinjeVareType;
        private Label label60;
        private UltraTextEditor tbLinjeKostPris;
        private Label label32;
        private UltraTextEditor tbLinjeRabatBelob;
        private UltraTextEditor tbLinjeTotalBelobInklMoms;
        private Label label26;
        private UltraTextEditor tbLinjeMomsBelob;
        private Label label27;
        private UltraTextEditor tbLinjeMomsProcent;
        private Label label28;
        private UltraTextEditor tbLinjeMomsPligtigBelob;
        private Label label29;
        private Label label30;
        private UltraTextEditor tbAfgiftPrFaktura;
        private Label label70;
        private Label label73;
        private Label label40;
        private UltraTextEditor tbAmountIsInvoiced;
        private Label label71;
        private UltraTextEditor tbSubtotalRest;
        private Label label69;
        private UltraTextEditor tbTotalRest;
        private UltraTextEditor tbMomsRest;
        private Label label66;
        private UltraTextEditor tbMomspligtigtRest;
        private Label label67;
        private Label label68;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private Label label7;
        private UltraTextEditor tbMoms;
        private Label label12;
        private UltraTextEditor tbMomsPct;
        private Label label14;
        private UltraTextEditor tbMomspligtigt;
        private Label label15;
        private UltraTextEditor tbFragt;
        private Label label17;
        private UltraTextEditor tbBundRabatPct;
        private Label label36;
        private Label label37;
        /// <summary>
        /// Planned start and end each use two UltraDateTimeEditor fields, one with time and one
        /// with date in its name, making four editors in total.
        /// </summary>
        private UltraDateTimeEditor Cb_planned_end_time;
        private UltraDateTimeEditor Cb_planned_start_time;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarInfo cal_info_end;
        private ContextMenuStrip context_menu_employees;
        private ToolStripMenuItem btn_employee_work_time;
        private UltraCombo cb_inven_locations;
        private UltraCombo cbDim;
        private UltraCombo Cb_departments;
        private Label lblDepartments;
        private Label label100;
        private UltraTextEditor tbKundeRef_fp;
        private ToolStripSeparator Separator5;
        private ToolStripMenuItem change_location;
        private ContextMenuStrip context_realiseret_fak;
        private ToolStripMenuItem Goto_invoice;
        private ToolStripMenuItem sort_lines_type_01;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private ToolStripMenuItem sort_lines_type_02;
        /// <summary>
        /// UltraListView field; the ToolTipManager beside it is the manager type whose
        /// UltraToolTipInfo is held in infoRow.
        /// </summary>
        private UltraListView Lv_employees;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private ToolStripSeparator Separator1;
        private ToolStripMenuItem insert_line_under;
        private ToolStripSeparator Separator1_1;
        private ToolStripMenuItem change_value_on_field;
        private ToolStripMenuItem delete_line;
        private ToolStripMenuItem insert_line_at_bottom;
        private UltraCombo CbDimension;
        private Label LblDimension;
        private UltraTextEditor Tbx_LevEmail;
        private Label label103;
        private UltraTextEditor Tbx_LevMobil;
        private Label label102;
        private UltraTextEditor Tbx_LevTlf;
        private Label label101;
        private UltraTextEditor Tbx_LevKundeNr;
        private UltraDateTimeEditor Cb_planned_start_date;
        private UltraDateTimeEditor Cb_planned_end_date;
        private Label label104;
        private UltraLabel ultraLabel3;
        private Label label72;
        private UltraPanel PnlInfo;
        private ToolStripSeparator Separator6;
        private ToolStripMenuItem create_mps;
        private ToolStripMenuItem show_batch_serie;
        private UltraCombo cb_SalesPerson;
        private Label label39;
        private Label label61;
        private UltraTextEditor tbLevVAT;
        private Label label62;
        /// <summary>
        /// Despite the tb prefix, both tbFakLand and tbLevLand are UltraComboEditor controls, not
        /// text editors.
        /// </summary>
        private UltraComboEditor tbFakLand;
        private UltraComboEditor tbLevLand;
        /// <summary>
        /// cb_delivery is an Infragistics UltraCombo, while cbLevering above is a standard
        /// ComboBox.
        /// </summary>
        private UltraCombo cb_delivery;
        private Label l_delivery;
        private UltraCombo CbProductsOnLines;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox GbProfit;
        /// <summary>
        /// Controls for the line-profit settings: a master check editor, an option set for the
        /// price type, and four check and numeric editor pairs.
        /// </summary>
        private UltraCheckEditor CbxUseCalcLineProfit;
        private UltraNumericEditor TbxCalcLineProfitProduct;
        private UltraOptionSet RdoCalcLineProfitPriceType;
        private UltraNumericEditor TbxCalcLineProfitBOM;
        private UltraNumericEditor TbxCalcLineProfitCollection;
        private UltraNumericEditor TbxCalcLineProfitServices;
        private Label label64;
        private UltraButton BrnReCalcLineProfit;
        private UltraCheckEditor CbxCalcLineProfitProduct;
        private UltraCheckEditor CbxCalcLineProfitServices;
        private UltraCheckEditor CbxCalcLineProfitCollection;
        private UltraCheckEditor CbxCalcLineProfitBOM;
        private Label label63;
        private UltraTextEditor TbxProForma;
        /// <summary>
        /// Two surcharge group boxes, each with a product text editor, a percentage numeric editor,
        /// a button and a text editor.
        /// </summary>
        private UltraGroupBox GbServiceSurcharge;
        private UltraGroupBox GbProductSurcharge;
        private Label label105;
        private UltraTextEditor TbxProductSurchargeProduct;
        private Label label106;
        private UltraNumericEditor TbxProductSurchargePct;
        private UltraButton BtnProductSurchargeText;
        private UltraTextEditor TbxProductSurchargeText;
        private Label label107;
        private Label label108;
        private UltraNumericEditor TbxServiceSurchargePct;
        private UltraButton BtnServiceSurchargeText;
        private UltraTextEditor TbxServiceSurchargeText;
        private Label label109;
        private Label label110;
        private UltraTextEditor TbxServiceSurchargeProduct;
        private CheckBox CbxIsCritical;
        /// <summary>
        /// Context menu field declared with SelectParentWorkOrder and ChangeToParentWorkOrder next
        /// to it.
        /// </summary>
        private ContextMenuStrip context_menu_list;
        private ToolStripMenuItem SelectParentWorkOrder;
        private ToolStripMenuItem ChangeToParentWorkOrder;
        /// <summary>
        /// Text editor and labels for the child display number.
        /// </summary>
        private UltraTextEditor TbxChildDisplayNo;
        private Label label59;
        private Label LblChildDisplayNo;

        #endregion

    }
}
