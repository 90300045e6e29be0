/*
 * Holds the field state of the partial Windows Forms class Work_order_2024: scalar flags and
 * counters, cached lookup lists, temporary header and line records, a tooltip object, line-profit
 * settings and the references to its Infragistics and WinForms controls. Every field initializer
 * runs each time an instance is constructed, before any constructor body, so a new form starts
 * with empty lists, false flags, the listed numeric starting values and the Normal status. Fields
 * with no initializer hold their type's default value until something assigns them. The only
 * compile-time value is MaxSubLevels, and the field pairs whose names match controls (line profit,
 * planned end date, responsible, employee hours, inventory locations) sit side by side with those
 * controls.
 */
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.ExplorerBar;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

#pragma warning disable MA0002 // IEqualityComparer<string> or IComparer<string> is missing
#pragma warning disable MA0017 // Abstract types should not have constructors
#pragma warning disable MA0026 // Fix TODO comment
#pragma warning disable MA0051 // Method is too long
#pragma warning disable MA0076 // Do not use implicit culture-sensitive ToString in interpolated strings
#pragma warning disable MA0091 // Sender parameter should be 'this' or 'object' for instance events
#pragma warning disable MA0101 // String contains an implicit end of line character
#pragma warning disable MA0160 // Use method overload that takes an IEqualityComparer or an IComparer
#pragma warning disable MA0161 // Prefer the new extension method [...] instead of the obsolete one
#pragma warning disable MA0162 // The new extension method [...] should be used instead of the obsolete one
#pragma warning disable MA0165 // Avoid using LastIndexOf(string) on lower cased string with culture-dependent casing
#pragma warning disable MA0171 // Prefer 'string.Equals(string, string, StringComparison)'
#pragma warning disable MA0172 // Prefer 'string.Equals(string, string, StringComparison)'
#pragma warning disable MA0182 // Use static string.Equals(string, string, StringComparison) instead
#pragma warning disable MA0211 // String comparison method should specify an explicit StringComparison
#pragma warning disable MA0243 // Incorrect hash value

using Loader = Landaro.Utilities.Loader;
namespace Landaro.Shared_forms
{
    /// <summary>
    /// Screen for Work orders / Customer orders
    /// </summary>
    public partial class Work_order_2024 : Form
    {
        #region Fields
        /// <summary>
        /// Has no initializer, so it holds the default value of the Infragistics ViewStyle enum
        /// until it is assigned.
        /// </summary>
        Infragistics.Win.UltraWinGrid.ViewStyle GridViewStyle;
        /// <summary>
        /// Starts false on every new instance; it is a per-form field, so two open forms never
        /// share this flag.
        /// </summary>
        bool _change_vare = false;
        /// <summary>
        /// No initializer, so it holds the default of order_processing until assigned.
        /// </summary>
        order_processing this_order_processing;
        /// <summary>
        /// A private compile-time constant with the value 2; the value is baked into each use when
        /// compiled, so it cannot differ between form instances or be changed while running.
        /// </summary>
        const int MaxSubLevels = 2;

        // find work order properties
        int find_WO_no;
        /// <summary>
        /// Starts false because bool fields default to false; it is private to this form instance.
        /// </summary>
        private bool auto_load_wo;

        /// <summary>
        /// Explicitly starts at 0, which is also the int default.
        /// </summary>
        int bilagstype = 0;
        /// <summary>
        /// Starts as OpgaveStatusTypes.Normal rather than the enum's default value, so a freshly
        /// built form is in the Normal status before anything else assigns it.
        /// </summary>
        private OpgaveStatusTypes _OpgaveStatusTypes = OpgaveStatusTypes.Normal;
        /// <summary>
        /// Globals.PriceNulvalue is converted to SalesLineTypes by an explicit cast; in C# such a
        /// cast does not check that the number matches a named member, and it is evaluated once per
        /// instance when the field initializer runs.
        /// </summary>
        private SalesLineTypes _fakturaLineTypes_orginal = (SalesLineTypes)Globals.PriceNulvalue;
        /// <summary>
        /// Starts false for each new form.
        /// </summary>
        private bool _is_add_row = false;

        /// <summary>
        /// Explicitly starts at 0.
        /// </summary>
        int BilagsNr = 0;

        /// <summary>
        /// This and the next three Image fields have no initializer, so each is null until an image
        /// is assigned; any code that draws one of them sees null on a fresh form.
        /// </summary>
        Image _image_documents_exits;
        Image _image_documents;
        Image _image_ListView;
        Image _image_TreeView;

        /// <summary>
        /// Explicitly starts at 0.
        /// </summary>
        int wo_hvd_id = 0;

        /// <summary>
        /// Public, so code outside the form can read or replace it; through the Loader alias
        /// declared above the namespace, its type resolves to
        /// Landaro.Utilities.Loader.WaitFormSmall.
        /// </summary>
        public Loader.WaitFormSmall _runWaitForm;

        /// <summary>
        /// Explicitly null, so a fresh form has no current header until one is assigned.
        /// </summary>
        OPGHVD_TMP CurrentWo_TmpHeader = null;

        /// <summary>
        /// Created as an empty list for every instance, so counting or enumerating it on a fresh
        /// form gives zero items instead of a null reference.
        /// </summary>
        List<OPGLIN_TMP> CurrentWo_TmpLines = new List<OPGLIN_TMP>();

        /// <summary>
        /// No initializer, so it holds the default of OPGLIN_TMP until assigned; it is separate
        /// from the list above it and is not an element of it unless code puts it there.
        /// </summary>
        OPGLIN_TMP CurrentWo_TmpLine;

        /// <summary>
        /// Explicitly starts at 0.
        /// </summary>
        int org_wo_line_location = 0;

        /// <summary>
        /// This list and the eight below are each created empty per instance; none is readonly, so
        /// the field can be pointed at a different list as well as filled.
        /// </summary>
        private List<Debitor> list_debtors = new List<Debitor>();
        private List<Dimensioner> list_dimensions = new List<Dimensioner>();
        private List<BETALBET> list_payments = new List<BETALBET>();
        private List<Medarbejder> list_employees = new List<Medarbejder>();
        private List<ProjTaskTypes> list_project_types = new List<ProjTaskTypes>();
        private List<Departments> list_department = new List<Departments>();
        private List<VareSalgPrisKode> list_sales_price_code = new List<VareSalgPrisKode>();
        private List<TimeEntryTypes> list_time_entry = new List<TimeEntryTypes>();
        /// <summary>
        /// Its name matches the GridEmployeeHours grid declared among the controls; it starts
        /// empty.
        /// </summary>
        private List<Work_task_lines_Temp> list_employee_hours = new List<Work_task_lines_Temp>();

        /// <summary>
        /// Starts false for each new form.
        /// </summary>
        private bool employee_is_beeing_set = false;

        /// <summary>
        /// Explicitly starts at 0.
        /// </summary>
        int _foundMedarbejder = 0;

        /// <summary>
        /// This field and the next share the type LagerBatch_SerieNrkoder; both have no initializer
        /// and hold that type's default until assigned.
        /// </summary>
        private LagerBatch_SerieNrkoder _item_batch_no_code;
        private LagerBatch_SerieNrkoder _item_serie_no_code;
        /// <summary>
        /// An UltraGridCell is the Infragistics object for a grid cell's value and state, a
        /// different type from the CellUIElement held in currentCell below, which is the on-screen
        /// element drawing a cell.
        /// </summary>
        private UltraGridCell _current_cell;
        /// <summary>
        /// No initializer, so it holds the default of TypeAssistant until assigned.
        /// </summary>
        TypeAssistant Product_assistant;

        /// <summary>
        /// This flag and the next both start false.
        /// </summary>
        bool TabEnterReturn_pressed = false;
        bool LineCellClicked = false;
        #endregion
        #region Products Are Calculated
        /// <summary>
        /// Built once per form instance with fixed Danish text and the ToolTipImage values Error
        /// and Default combined with a bitwise OR; it is a tooltip data object of the kind an
        /// UltraToolTipManager, such as ToolTipManager below, displays.
        /// </summary>
        UltraToolTipInfo infoRow = new UltraToolTipInfo("Produkt afregnes", ToolTipImage.Error | ToolTipImage.Default);
        #endregion

        #region Line profit and planning
        /// <summary>
        /// Holds a CellUIElement, the drawn element of a grid cell, and is null until assigned.
        /// </summary>
        private CellUIElement currentCell;
        /// <summary>
        /// The master switch for the line-profit settings; its name matches the
        /// CbxUseCalcLineProfit check editor among the controls, and it starts false.
        /// </summary>
        private bool UseCalcLineProfitCheck;
        /// <summary>
        /// This decimal and the next three start at zero; by suffix (Product, Services, Collection,
        /// BOM) they line up with the TbxCalcLineProfit numeric editors of the same suffix.
        /// </summary>
        private decimal CalcLineProfitProductCheck;
        private decimal CalcLineProfitServicesCheck;
        private decimal CalcLineProfitCollectionCheck;
        private decimal CalcLineProfitBOMCheck;
        /// <summary>
        /// This bool and the next three start false and line up by suffix with the
        /// CbxCalcLineProfit check editors, one per decimal value above.
        /// </summary>
        private bool UseCalcLineProfitProductCheck;
        private bool UseCalcLineProfitServicesCheck;
        private bool UseCalcLineProfitCollectionCheck;
        private bool UseCalcLineProfitBOMCheck;
        /// <summary>
        /// Typed as object, so it can hold a value of any type, including null, which is also its
        /// starting value; its name pairs it with the Cb_responsible combo.
        /// </summary>
        private object Cb_responsible_previousValue;
        /// <summary>
        /// This DateTime and the next have no initializer, so both start as DateTime.MinValue;
        /// their names pair them with the Cb_planned_end_date editor.
        /// </summary>
        private DateTime PlannedEndDate_OrgValue;
        private DateTime PlannedEndDate_NewValue;
        #endregion

        #region Controls
        /// <summary>
        /// The standard WinForms designer container field, declared without an initializer.
        /// </summary>
        private IContainer components;
        private UltraPanel Work_order_2024_Fill_Panel;
        /// <summary>
        /// One of two UltraTabControl fields on the form; tcThisBilag is the other, each with its
        /// own UltraTabSharedControlsPage.
        /// </summary>
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid Grid_list;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid GridLines;
        private UltraSplitter ultraSplitter1;
        /// <summary>
        /// Written fully qualified, so this field is the WinForms Panel regardless of the
        /// Infragistics namespaces imported above; the same holds for every
        /// System.Windows.Forms.Label, CheckBox and Panel field below.
        /// </summary>
        private System.Windows.Forms.Panel pBund;
        private UltraGroupBox gbTotaler;
        private UltraDesktopAlert DesktopAlert_header;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraGrid grid_notes;
        private UltraTextEditor tbx_full_text;
        private UltraPanel ultraPanel1;
        private UltraSplitter local_menu_splitter;
        private UltraExplorerBar local_menu;
        /// <summary>
        /// The items that follow up to show_batch_serie, separators included, are ToolStrip items
        /// whose names suggest this menu, but the declarations alone do not attach any item to a
        /// menu.
        /// </summary>
        private ContextMenuStrip context_menu_lines;
        private ToolStripMenuItem sort_lines_date;
        private ToolStripSeparator Separator2;
        private ToolStripMenuItem collect_lines;
        private ToolStripSeparator Separator3;
        /// <summary>
        /// The toolbars manager works with the four dock areas declared next, one for each edge of
        /// the form: left, right, bottom and top.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Work_order_2024_Toolbars_Dock_Area_Top;
        /// <summary>
        /// A ToolStripMenuItem like the other entries declared around it.
        /// </summary>
        private ToolStripMenuItem show_or_noshow_invoiced_lines;
        private System.Windows.Forms.Label label76;
        private UltraNumericEditor tb_ydelser_price;
        private System.Windows.Forms.Label label75;
        private UltraNumericEditor tb_material_price;
        private System.Windows.Forms.Label label74;
        private UltraNumericEditor tb_fixed_price;
        private UltraTabPageControl ultraTabPageControl12;
        /// <summary>
        /// This group box and the numeric editors after it up to tbNettoCost are all
        /// UltraNumericEditor or label fields with no initializer.
        /// </summary>
        private UltraGroupBox GbOverviewWorkOrder;
        private UltraNumericEditor tbNettoBudget;
        private System.Windows.Forms.Label label79;
        private UltraNumericEditor tb_invVareBudget;
        private UltraNumericEditor tbNettoRealiseret;
        private UltraNumericEditor tb_invYdelseBudget;
        private UltraNumericEditor tb_invVareAfvProcent;
        private UltraNumericEditor tb_invYdelseAfvProcent;
        private UltraNumericEditor ultraNumericEditor6;
        private UltraNumericEditor ultraNumericEditor3;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label85;
        private UltraNumericEditor tbNettoAfvProcent;
        private System.Windows.Forms.Label label84;
        private UltraNumericEditor tbNettoAfvigelse;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label82;
        private UltraNumericEditor ultraNumericEditor11;
        private UltraNumericEditor tb_invFinansAfvigelse;
        private UltraNumericEditor tb_invYdelseAfvigelse;
        private UltraNumericEditor tb_invVareAfvigelse;
        private UltraNumericEditor ultraNumericEditor10;
        private UltraNumericEditor tb_invFinansSales;
        private UltraNumericEditor tb_invYdelseSales;
        private UltraNumericEditor tb_invVareSales;
        private UltraNumericEditor tb_invFinansAfvProcent;
        private System.Windows.Forms.Label label80;
        private UltraNumericEditor tb_invFinansBudget;
        private UltraNumericEditor tb_invFinansDG;
        private UltraNumericEditor tb_invVareDG;
        private UltraNumericEditor tb_invYdelseDG;
        private UltraNumericEditor ultraNumericEditor18;
        private System.Windows.Forms.Label label89;
        private UltraNumericEditor tbNettoDG;
        private UltraNumericEditor ultraNumericEditor8;
        private UltraNumericEditor tb_invFinansDB;
        private UltraNumericEditor tb_invYdelseDB;
        private UltraNumericEditor tb_invVareDB;
        private System.Windows.Forms.Label label88;
        private UltraNumericEditor tbNettoDB;
        private UltraNumericEditor ultraNumericEditor1;
        private UltraNumericEditor tb_invFinansCost;
        private UltraNumericEditor tb_invYdelseCost;
        private UltraNumericEditor tb_invVareCost;
        private System.Windows.Forms.Label label81;
        private UltraNumericEditor tbNettoCost;
        private System.Windows.Forms.Label label90;
        /// <summary>
        /// An UltraButton declared among the overview editors, with no initializer.
        /// </summary>
        private UltraButton buGenberegn;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private UltraPanel ultraPanel7;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel6;
        private UltraPanel ultraPanel5;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel4;
        private ToolStripSeparator Separator4;
        /// <summary>
        /// A ToolStripMenuItem preceded by its own separator field, Separator4.
        /// </summary>
        private ToolStripMenuItem move_line_to_another_wo;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label96;
        private UltraTextEditor tbLinjeSubtotal;
        private System.Windows.Forms.Label label97;
        private UltraTextEditor tbAfgiftPrLinje;
        private UltraTextEditor tbAfgiftPrEnhed;
        private System.Windows.Forms.Label label98;
        private UltraTextEditor tbLinjeVareType;
        private System.Windows.Forms.Label label60;
        private UltraTextEditor tbLinjeKostPris;
        private System.Windows.Forms.Label label32;
        private UltraTextEditor tbLinjeRabatBelob;
        private UltraTextEditor tbLinjeTotalBelobInklMoms;
        private System.Windows.Forms.Label label26;
        private UltraTextEditor tbLinjeMomsBelob;
        private System.Windows.Forms.Label label27;
        private UltraTextEditor tbLinjeMomsProcent;
        private System.Windows.Forms.Label label28;
        private UltraTextEditor tbLinjeMomsPligtigBelob;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private UltraTextEditor tbAfgiftPrFaktura;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Label label40;
        private UltraTextEditor tbAmountIsInvoiced;
        private System.Windows.Forms.Label label71;
        private UltraTextEditor tbSubtotalRest;
        private System.Windows.Forms.Label label69;
        private UltraTextEditor tbTotalRest;
        private UltraTextEditor tbMomsRest;
        private System.Windows.Forms.Label label66;
        private UltraTextEditor tbMomspligtigtRest;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label7;
        private UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label12;
        private UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label14;
        private UltraTextEditor tbMomspligtigt;
        private System.Windows.Forms.Label label15;
        private UltraTextEditor tbFragt;
        private System.Windows.Forms.Label label17;
        private UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// UltraCalendarInfo is a non-visual Infragistics component that holds calendar data for
        /// calendar editors, not a visible control.
        /// </summary>
        private UltraCalendarInfo cal_info_end;
        /// <summary>
        /// The second context menu field; its menu item and separator fields are declared right
        /// after it.
        /// </summary>
        private ContextMenuStrip context_menu_employees;
        private ToolStripMenuItem btn_employee_work_time;
        private ToolStripSeparator Separator5;
        private ToolStripMenuItem change_location;
        /// <summary>
        /// A third context menu field, followed by the Goto_invoice item field.
        /// </summary>
        private ContextMenuStrip context_realiseret_fak;
        private ToolStripMenuItem Goto_invoice;
        private ToolStripMenuItem sort_lines_type_01;
        private ToolStripMenuItem sort_lines_type_02;
        /// <summary>
        /// The Infragistics tooltip manager for the form, the component that displays
        /// UltraToolTipInfo objects such as infoRow.
        /// </summary>
        private UltraToolTipManager ToolTipManager;
        private ToolStripSeparator Separator1;
        private ToolStripMenuItem insert_line_under;
        private ToolStripSeparator Separator1_1;
        private ToolStripMenuItem change_value_on_field;
        private ToolStripMenuItem delete_line;
        private ToolStripMenuItem insert_line_at_bottom;
        private ToolStripSeparator Separator6;
        private ToolStripMenuItem create_mps;
        private ToolStripMenuItem show_batch_serie;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox GbProfit;
        /// <summary>
        /// This check editor and the Tbx/Cbx line-profit editors below match the line-profit fields
        /// declared in the region above by name.
        /// </summary>
        private UltraCheckEditor CbxUseCalcLineProfit;
        private UltraNumericEditor TbxCalcLineProfitProduct;
        /// <summary>
        /// An UltraOptionSet shows a set of mutually exclusive choices, so only one price type can
        /// be selected in it at a time.
        /// </summary>
        private UltraOptionSet RdoCalcLineProfitPriceType;
        private UltraNumericEditor TbxCalcLineProfitBOM;
        private UltraNumericEditor TbxCalcLineProfitCollection;
        private UltraNumericEditor TbxCalcLineProfitServices;
        private System.Windows.Forms.Label label64;
        private UltraButton BrnReCalcLineProfit;
        private UltraCheckEditor CbxCalcLineProfitProduct;
        private UltraCheckEditor CbxCalcLineProfitServices;
        private UltraCheckEditor CbxCalcLineProfitCollection;
        private UltraCheckEditor CbxCalcLineProfitBOM;
        /// <summary>
        /// This group box and the next each have a percentage editor, a text editor, a text button
        /// and a product editor of matching names, one set for services and one for products.
        /// </summary>
        private UltraGroupBox GbServiceSurcharge;
        private UltraGroupBox GbProductSurcharge;
        private System.Windows.Forms.Label label105;
        private UltraTextEditor TbxProductSurchargeProduct;
        private System.Windows.Forms.Label label106;
        private UltraNumericEditor TbxProductSurchargePct;
        private UltraButton BtnProductSurchargeText;
        private UltraTextEditor TbxProductSurchargeText;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label label108;
        private UltraNumericEditor TbxServiceSurchargePct;
        private UltraButton BtnServiceSurchargeText;
        private UltraTextEditor TbxServiceSurchargeText;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private UltraTextEditor TbxServiceSurchargeProduct;
        /// <summary>
        /// A fourth context menu field; the menu item fields that follow it carry parent and sub
        /// work order names.
        /// </summary>
        private ContextMenuStrip context_menu_list;
        private ToolStripMenuItem SelectParentWorkOrder;
        private ToolStripMenuItem ChangeToParentWorkOrder;
        private ToolStripSeparator Separator7;
        private ToolStripMenuItem open_purchase_order;
        private ToolStripMenuItem AddSubWorkorder;
        private UltraPanel pLinjer02;
        private ToolStripSeparator Separator8;
        private ToolStripMenuItem JumpToProduct;
        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so a Tick handler can update controls
        /// directly without marshalling calls.
        /// </summary>
        private System.Windows.Forms.Timer TimerGridRefresh;
        private ToolStripMenuItem JumpToWorkOrder;
        /// <summary>
        /// This group box and GbOverviewOffer are followed by the hour editors and labels that
        /// their names group them with.
        /// </summary>
        private UltraGroupBox GbOverviewWorkHours;
        private UltraGroupBox GbOverviewOffer;
        private System.Windows.Forms.Label label117;
        private UltraNumericEditor TbxRemainingHours02;
        private System.Windows.Forms.Label label116;
        private UltraNumericEditor TbxHoursExtraAdded;
        private System.Windows.Forms.Label label115;
        private UltraNumericEditor TbxRemainingHours01;
        private System.Windows.Forms.Label label114;
        private UltraNumericEditor TbxHoursEmployee;
        private System.Windows.Forms.Label label113;
        private UltraNumericEditor TbxHoursCalculated;
        private System.Windows.Forms.Label label112;
        private UltraNumericEditor TbxHoursEstimated;
        private System.Windows.Forms.Label label120;
        private UltraNumericEditor TbxTotalCompletedHoursPct;
        private System.Windows.Forms.Label label119;
        private UltraNumericEditor TbxCompletedHoursPct;
        private UltraNumericEditor TbxHoursSum;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Label label125;
        private UltraNumericEditor TbxHoursTotalSum;
        private ToolStripMenuItem create_wo_with_lines;
        /// <summary>
        /// A plain WinForms Panel declared with no initializer.
        /// </summary>
        private System.Windows.Forms.Panel Pline_mini_project_browser;
        /// <summary>
        /// Unlike the fields around it, this is data rather than a control: a DataTable created
        /// empty, with no rows or columns, for every instance; its name matches the
        /// cb_inven_locations combo.
        /// </summary>
        private System.Data.DataTable _dt_inven_locations = new System.Data.DataTable();
        /// <summary>
        /// The second tab control, with its own shared controls page declared next.
        /// </summary>
        private UltraTabControl tcThisBilag;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraGroupBox gbDebinfo;
        private UltraTextEditor tbFakMobil;
        private UltraTextEditor tbFakPhone;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label63;
        private UltraTextEditor Tbx_BookBy;
        private UltraTextEditor TbxProForma;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private UltraComboEditor tbFakLand;
        /// <summary>
        /// UltraCalendarCombo is a drop-down date editor; cbBilagsDato, cbLevDato, cbForfald and
        /// the planned date combos below are of the same type.
        /// </summary>
        private UltraCalendarCombo cbOprettetDato;
        private UltraButton btn_change_debitor;
        private System.Windows.Forms.Label label55;
        private UltraTextEditor tbEanFinKonto;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox checkbox_PrintFak;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox checkbox_EFak;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label51;
        private UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label41;
        private UltraCalendarCombo cbBilagsDato;
        private System.Windows.Forms.Label label10;
        private UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label LblAlfa1;
        private UltraButton ultraButton1;
        private UltraTextEditor tbRabatblb;
        private UltraTextEditor tbPDFMail;
        private UltraTextEditor tbLockedBy;
        private UltraComboEditor cbBilagsType;
        private UltraTextEditor tbEankontakt;
        private UltraTextEditor tbEAN;
        private UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkbox_PDFFak;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private UltraCalendarCombo cbLevDato;
        private System.Windows.Forms.Label label23;
        private UltraTextEditor tbBilagsNr;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private System.Windows.Forms.CheckBox checkbox_Locked;
        private UltraCalendarCombo cbForfald;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// UltraCombo is a drop-down with a grid-style list, unlike UltraComboEditor used for
        /// fields such as tbFakLand and cbBilagsType.
        /// </summary>
        private UltraCombo cbBetaling;
        private UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraGroupBox gbAndreOpgaver;
        private UltraGrid gridAndreOpgaver;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraPanel PnlInfo;
        private UltraGroupBox GbWoHeader;
        private UltraPanel PnlScrollWoHeader;
        private UltraButton btn_name_popup;
        /// <summary>
        /// Its name matches TbxDocFolderPath and LblDocFolderPath declared right after it.
        /// </summary>
        private UltraButton BtnOpenDocFolder;
        private System.Windows.Forms.Label LblDocFolderPath;
        private UltraTextEditor TbxDocFolderPath;
        private System.Windows.Forms.CheckBox checkbox_sync_to_clocking_system;
        private UltraCombo CbTimeEntry;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label label65;
        private UltraButton BtnAppointment;
        /// <summary>
        /// The planned end is split across two editors: this calendar combo for the date and
        /// Cb_planned_end_time, an UltraDateTimeEditor, for the time; the planned start is split
        /// the same way.
        /// </summary>
        private UltraCalendarCombo Cb_planned_end_date;
        private UltraButton BtnCrmContacts;
        private UltraCalendarCombo Cb_planned_start_date;
        private UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label18;
        private UltraTextEditor TbxCaseNo;
        private UltraComboEditor Cb_wo_status;
        private System.Windows.Forms.Label label59;
        private UltraCombo CbProductsOnLines;
        private UltraCombo cb_SalesPerson;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label21;
        /// <summary>
        /// An UltraListView, the only list view field on the form.
        /// </summary>
        private UltraListView Lv_employees;
        /// <summary>
        /// Its name matches Cb_responsible_previousValue in the line-profit region.
        /// </summary>
        private UltraCombo Cb_responsible;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private UltraLabel ultraLabel3;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label72;
        private UltraButton ultraButton2;
        private UltraCombo CbDimension;
        private UltraCombo Cb_type;
        private System.Windows.Forms.Label LblDimension;
        private System.Windows.Forms.Label label50;
        private UltraLabel ultraLabel2;
        private System.Windows.Forms.Label label56;
        private UltraCalendarCombo cbBilagsDato_info;
        private System.Windows.Forms.Label label100;
        private UltraTextEditor tbProjektNummer;
        private UltraTextEditor tbKundeRef_fp;
        private System.Windows.Forms.Label label57;
        private UltraCombo Cb_departments;
        private System.Windows.Forms.Label lblDepartments;
        private System.Windows.Forms.Label LblAlfa2;
        private UltraCombo cbDim;
        private UltraTextEditor tbAlfa2;
        private UltraCombo cb_inven_locations;
        private System.Windows.Forms.Label LblAlfa3;
        private UltraDateTimeEditor Cb_planned_end_time;
        private UltraTextEditor tbAlfa3;
        private UltraDateTimeEditor Cb_planned_start_time;
        private System.Windows.Forms.Label LblAlfa4;
        private System.Windows.Forms.CheckBox checkbox_is_fixed_price;
        private UltraTextEditor tbAlfa4;
        private UltraTextEditor tbx_opg_title;
        private System.Windows.Forms.Label LblAlfa5;
        private UltraTextEditor tbAlfa5;
        /// <summary>
        /// UltraFormattedTextEditor holds formatted text, unlike the plain UltraTextEditor fields;
        /// tbOpgInternTxt and tbOpgLoesning below are of the same type.
        /// </summary>
        private UltraFormattedTextEditor tbOpgBeskrivelse;
        private UltraFormattedTextEditor tbOpgInternTxt;
        private UltraFormattedTextEditor tbOpgLoesning;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.CheckBox checkbox_sync_to_mobil;
        private System.Windows.Forms.CheckBox CbxIsCritical;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraGroupBox ultraGroupBox2;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGroupBox gbDebinfoLev;
        /// <summary>
        /// An UltraCombo declared together with its label l_delivery.
        /// </summary>
        private UltraCombo cb_delivery;
        private System.Windows.Forms.Label l_delivery;
        private UltraComboEditor tbLevLand;
        private UltraTextEditor tbLevVAT;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label61;
        private UltraTextEditor Tbx_LevEmail;
        private System.Windows.Forms.Label label103;
        private UltraTextEditor Tbx_LevMobil;
        private System.Windows.Forms.Label label102;
        private UltraTextEditor Tbx_LevTlf;
        private System.Windows.Forms.Label label101;
        private UltraTextEditor Tbx_LevKundeNr;
        private System.Windows.Forms.Label label49;
        private UltraTextEditor tbLevBy;
        private UltraTextEditor tbLevPostNr;
        private UltraTextEditor tbLevAdr2;
        private UltraTextEditor tbLevAdr1;
        private UltraTextEditor tbLevAtt;
        private UltraTextEditor tbLevNavn;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        /// <summary>
        /// A plain WinForms TextBox, and cbLevering next to it a plain WinForms ComboBox, declared
        /// among the Infragistics editors.
        /// </summary>
        private System.Windows.Forms.TextBox eCompany;
        private System.Windows.Forms.ComboBox cbLevering;
        private System.Windows.Forms.Label label48;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraGroupBox ultraGroupBox3;
        private UltraGrid gridInvoices;
        private UltraTabPageControl ultraTabPageControl8;
        /// <summary>
        /// Its name matches list_employee_hours, the list of Work_task_lines_Temp created empty in
        /// the fields region.
        /// </summary>
        private UltraGrid GridEmployeeHours;
        private ToolStripSeparator ListSeparator1;
        /// <summary>
        /// Preceded by ListSeparator1; it and ChangeWorkOrderStatus are ToolStripMenuItem fields
        /// like the other work order menu entries.
        /// </summary>
        private ToolStripMenuItem ChangeAllSubToDone;
        private UltraButton BtnChangeDocPath;
        private ToolStripMenuItem ChangeWorkOrderStatus;
        /// <summary>
        /// This group box is followed by the BtnContact button and the contact text editors and
        /// labels declared after it.
        /// </summary>
        private UltraGroupBox GbContact;
        private UltraButton BtnContact;
        private UltraTextEditor TbxContactEmail;
        private System.Windows.Forms.Label label128;
        private UltraTextEditor TbxContactMobile;
        private System.Windows.Forms.Label label129;
        private UltraTextEditor TbxContactPhone;
        private System.Windows.Forms.Label label130;
        private UltraTextEditor TbxContactAtt;
        private UltraTextEditor TbxContactName;
        private System.Windows.Forms.Label label126;
        /// <summary>
        /// The last control field of the form, a WinForms Label with no initializer.
        /// </summary>
        private System.Windows.Forms.Label label127;
        #endregion

    }
}
