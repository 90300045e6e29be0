/*
 * Declares the fields of a Windows Forms window, a partial class deriving from Form and built
 * mostly from Infragistics controls. The fields fall into groups: working flags and counters,
 * cached images and lookup lists, a temporary header object with its list of line objects, tooltip
 * and grid-cell tracking, gross-profit calculation settings, and the control fields in the
 * Controls region. Only infoRow creates an object when the form is constructed. Every other
 * reference field starts null, and every numeric or bool field starts at zero or false until
 * something assigns it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.FormattedLinkLabel;


namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Holds a value of the grid's ViewStyle enum. As a value type it is never null, and with
        /// no initializer it starts at the enum's zero value.
        /// </summary>
        Infragistics.Win.UltraWinGrid.ViewStyle GridViewStyle;
        /// <summary>
        /// Both fields come from one bool declaration. The explicit false on the first matches the
        /// default, and _change_vare has no initializer, so it also starts false.
        /// </summary>
        bool _isAllLinesOk = false,
            _change_vare;
        /// <summary>
        /// Starts at 0 as an int field default, so a reader cannot tell 0 apart from "not yet set"
        /// unless that is tracked separately.
        /// </summary>
        int _currentrecord;

        /// <summary>
        /// Null until assigned, so any member access made before assignment throws a
        /// NullReferenceException.
        /// </summary>
        order_processing this_order_processing;
        /// <summary>
        /// Because this is a const, the value 2 is fixed at compile time and substituted wherever
        /// it is used. It cannot be changed at run time; changing it needs a rebuild.
        /// </summary>
        const int MaxSubLevels = 2;

        /// <summary>
        /// The explicit 0 here and the false on auto_load_wo below both match the defaults, so both
        /// fields start unset.
        /// </summary>
        int find_WO_no = 0;
        bool auto_load_wo = false;
        int bilagstype;

        private OpgaveStatusTypes _OpgaveStatusTypes;
        private SalesLineTypes _fakturaLineTypes_orginal;

        bool _is_add_row = false;
        /// <summary>
        /// BilagsNr and bilagstype above are both ints that start at 0. The initializer here adds
        /// nothing beyond the default.
        /// </summary>
        private int BilagsNr = 0;

        #region Images
        /// <summary>
        /// All four image fields are explicitly null and stay null until assigned. Using one before
        /// then passes a null Image to whatever draws it.
        /// </summary>
        System.Drawing.Image _image_documents_exits = null;
        System.Drawing.Image _image_documents = null;
        System.Drawing.Image _image_ListView = null;
        System.Drawing.Image _image_TreeView = null;
        #endregion

        int wo_hvd_id;

        /// <summary>
        /// The only public field declared here, so code outside the class can read or replace the
        /// wait form. It starts null.
        /// </summary>
        public WaitFormSmall _runWaitForm;

        /// <summary>
        /// The header, the line list and the single line all start null. The list is null rather
        /// than empty, so calling Count on it or iterating it before assignment throws.
        /// </summary>
        OPGHVD_TMP CurrentWo_TmpHeader;
        List<OPGLIN_TMP> CurrentWo_TmpLines;
        /// <summary>
        /// A single line reference held apart from CurrentWo_TmpLines. Assigning it does not add it
        /// to that list, and removing an item from the list does not clear this field.
        /// </summary>
        OPGLIN_TMP CurrentWo_TmpLine;

        int org_wo_line_location;

        /// <summary>
        /// Eight lookup lists of different element types, none created here. Each must be assigned
        /// before code adds to it or reads from it.
        /// </summary>
        List<Debitor> list_debtors;
        List<Dimensioner> list_dimensions;
        List<BETALBET> list_payments;
        List<Medarbejder> list_employees;
        List<ProjTaskTypes> list_project_types;
        List<Departments> list_department;
        List<VareSalgPrisKode> list_sales_price_code;
        List<TimeEntryTypes> list_time_entry;

        private bool employee_is_beeing_set;

        private int _foundMedarbejder;
        /// <summary>
        /// Both fields share one type, and each stays null until assigned.
        /// </summary>
        private LagerBatch_SerieNrkoder _item_batch_no_code, _item_serie_no_code;

        /// <summary>
        /// Holds an UltraGridCell, a grid data cell. The similarly named currentCell further down
        /// holds a CellUIElement, the on-screen element drawn for a cell, so the two carry
        /// different kinds of object.
        /// </summary>
        UltraGridCell _current_cell = null;

        /// <summary>
        /// The full namespace pins the type to Landaro.Functions.TypeAssistant, even if another
        /// imported namespace also declares a TypeAssistant.
        /// </summary>
        Landaro.Functions.TypeAssistant Product_assistant;

        /// <summary>
        /// This flag, RunStatusChanged and LineCellClicked below are each explicitly false, which
        /// matches the bool default.
        /// </summary>
        private bool TabEnterReturn_pressed = false;


        bool RunStatusChanged = false;

        private bool LineCellClicked = false;

        /// <summary>
        /// One UltraToolTipInfo is created per form instance, with the Office12 style, the info
        /// image and an Interval of 5000. Because only this single instance is kept, a property
        /// changed on it later carries over to every later use of infoRow.
        /// </summary>
        private UltraToolTipInfo infoRow = new UltraToolTipInfo
        {
            Style = UltraToolTipStyle.Office12,
            ToolTipImage = ToolTipImage.Info,
            Interval = 5000
        };

        /// <summary>
        /// Explicitly null; see _current_cell for how its type differs.
        /// </summary>
        private CellUIElement currentCell = null;


        //GrossProfit

        //Check button
        bool UseCalcLineProfitCheck;
        /// <summary>
        /// These four decimals start at 0m and, with UseCalcLineProfitCheck above, form one group.
        /// A 0 here looks the same as a value that was never set.
        /// </summary>
        decimal CalcLineProfitProductCheck;
        decimal CalcLineProfitServicesCheck;
        decimal CalcLineProfitCollectionCheck;
        decimal CalcLineProfitBOMCheck;

        //Direct values
        bool UseCalcLineProfitProductCheck;
        /// <summary>
        /// Four bool flags whose suffixes (Product, Services, Collection and BOM) match the four
        /// decimals above. All start false, so each reads as off until assigned.
        /// </summary>
        bool UseCalcLineProfitServicesCheck;
        bool UseCalcLineProfitCollectionCheck;
        bool UseCalcLineProfitBOMCheck;

        #region Controls
        /// <summary>
        /// The form's IContainer. It is declared but not created here, so it is null until
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraPanel Work_order_2021_Fill_Panel;
        /// <summary>
        /// Each UltraTabControl, such as mcTab and tcThisBilag, is paired with an
        /// UltraTabSharedControlsPage and several UltraTabPageControl fields. Controls on the
        /// shared page are shown on every tab of that control, while each page control holds one
        /// tab's own controls.
        /// </summary>
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Grid_list and GridLines below are separate UltraGrid instances, so layout or settings
        /// applied to one do not carry over to the other.
        /// </summary>
        private UltraGrid Grid_list;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGrid GridLines;
        private UltraSplitter ultraSplitter1;
        private System.Windows.Forms.Panel pBund;
        private UltraGroupBox gbTotaler;
        private UltraTabControl tcThisBilag;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraGroupBox gbDebinfo;
        private UltraTextEditor tbAlfa1;
        private System.Windows.Forms.Label LblAlfa1;
        private UltraButton ultraButton1;
        private UltraTextEditor tbRabatblb;
        private UltraTextEditor tbPDFMail;
        private UltraTextEditor tbLockedBy;
        private UltraComboEditor cbBilagsType;
        private UltraCombo cbPrisKode;
        private System.Windows.Forms.Label label25;
        private UltraTextEditor tbEankontakt;
        private UltraTextEditor tbEAN;
        private UltraTextEditor tbOrdreReference;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// checkbox_PDFFak and the other checkbox_ fields are standard WinForms CheckBox controls,
        /// not Infragistics UltraCheckEditor controls like the CbxCalcLineProfit fields further
        /// down.
        /// </summary>
        private System.Windows.Forms.CheckBox checkbox_PDFFak;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        /// <summary>
        /// Dates such as the delivery and due dates use UltraCalendarCombo, a drop-down calendar,
        /// rather than a text editor.
        /// </summary>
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
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox GbWoHeader;
        private UltraTabPageControl ultraTabPageControl9;
        private UltraGroupBox ultraGroupBox2;
        private System.Windows.Forms.Label label19;
        private UltraComboEditor Cb_wo_status;
        private System.Windows.Forms.Label label18;
        private UltraTextEditor Tbx_BookBy;
        private UltraCalendarCombo cbOprettetDato;
        private System.Windows.Forms.Label label20;
        private UltraCalendarCombo cbBilagsDato;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private UltraCombo Cb_responsible;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label24;
        private UltraGrid gridAndreOpgaver;
        private System.Windows.Forms.Label label41;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGroupBox gbDebinfoLev;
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
        /// eCompany and cbLevering are standard WinForms TextBox and ComboBox controls rather than
        /// Infragistics editors, so they expose the standard Text and SelectedItem members.
        /// </summary>
        private System.Windows.Forms.TextBox eCompany;
        private System.Windows.Forms.ComboBox cbLevering;
        private System.Windows.Forms.Label label48;
        private UltraButton ultraButton2;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private UltraCombo Cb_type;
        private UltraDesktopAlert DesktopAlert_header;
        private UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.CheckBox checkbox_PrintFak;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.CheckBox checkbox_EFak;
        private System.Windows.Forms.Label label55;
        private UltraTextEditor tbEanFinKonto;
        private UltraButton btn_change_debitor;
        private UltraCalendarCombo cbBilagsDato_info;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private UltraTextEditor tbProjektNummer;
        private System.Windows.Forms.CheckBox checkbox_sync_to_mobil;
        private UltraTextEditor tbAlfa5;
        private System.Windows.Forms.Label LblAlfa5;
        private UltraTextEditor tbAlfa4;
        private System.Windows.Forms.Label LblAlfa4;
        private UltraTextEditor tbAlfa3;
        private System.Windows.Forms.Label LblAlfa3;
        private UltraTextEditor tbAlfa2;
        private System.Windows.Forms.Label LblAlfa2;
        private UltraTabPageControl ultraTabPageControl10;
        private UltraGrid grid_notes;
        private UltraTextEditor tbx_full_text;
        private UltraTextEditor tbx_opg_title;
        private System.Windows.Forms.Label label65;
        private UltraPanel ultraPanel1;
        private UltraSplitter local_menu_splitter;
        private UltraExplorerBar local_menu;
        /// <summary>
        /// One of four ContextMenuStrip fields, with context_menu_employees, context_realiseret_fak
        /// and context_menu_list. The ToolStripMenuItem and ToolStripSeparator fields scattered
        /// below are the item and separator types such menus hold.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip context_menu_lines;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_date;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ToolStripMenuItem collect_lines;
        private UltraTabPageControl ultraTabPageControl11;
        private UltraGroupBox ultraGroupBox3;
        private UltraGrid gridInvoices;
        private System.Windows.Forms.ToolStripSeparator Separator3;
        /// <summary>
        /// Works with the four UltraToolbarsDockArea fields declared next, one for each edge of the
        /// form: left, right, bottom and top.
        /// </summary>
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _Work_order_2021_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Work_order_2021_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Work_order_2021_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Work_order_2021_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.ToolStripMenuItem show_or_noshow_invoiced_lines;
        private System.Windows.Forms.Label label76;
        /// <summary>
        /// Prices and budget figures use UltraNumericEditor, whose value is numeric. Totals such as
        /// tbTotal and tbSubtotal further down are UltraTextEditor fields, whose value is text.
        /// </summary>
        private UltraNumericEditor tb_ydelser_price;
        private System.Windows.Forms.Label label75;
        private UltraNumericEditor tb_material_price;
        private System.Windows.Forms.Label label74;
        private UltraNumericEditor tb_fixed_price;
        private System.Windows.Forms.CheckBox checkbox_is_fixed_price;
        private UltraTabPageControl ultraTabPageControl12;
        private UltraGroupBox ultraGroupBox4;
        /// <summary>
        /// The budget and realised group mixes named UltraNumericEditor fields with seven
        /// generically named ones: ultraNumericEditor1, 3, 6, 8, 10, 11 and 18.
        /// </summary>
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
        private System.Windows.Forms.ToolStripSeparator Separator4;
        private System.Windows.Forms.ToolStripMenuItem move_line_to_another_wo;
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
        /// Planned start and end times are UltraDateTimeEditor fields, while Cb_planned_start_date
        /// and Cb_planned_end_date are UltraCalendarCombo fields. Each planned moment is therefore
        /// split across a date control and a time control.
        /// </summary>
        private UltraDateTimeEditor Cb_planned_end_time;
        private UltraDateTimeEditor Cb_planned_start_time;
        private UltraCalendarInfo cal_info_end;
        private System.Windows.Forms.ContextMenuStrip context_menu_employees;
        private System.Windows.Forms.ToolStripMenuItem btn_employee_work_time;
        /// <summary>
        /// UltraCombo fields such as this one show a multi-column drop-down grid. UltraComboEditor
        /// fields such as Cb_wo_status show a plain value list.
        /// </summary>
        private UltraCombo cb_inven_locations;
        private UltraCombo cbDim;
        private UltraCombo Cb_departments;
        private System.Windows.Forms.Label lblDepartments;
        private System.Windows.Forms.Label label100;
        private UltraTextEditor tbKundeRef_fp;
        private System.Windows.Forms.ToolStripSeparator Separator5;
        private System.Windows.Forms.ToolStripMenuItem change_location;
        private System.Windows.Forms.ContextMenuStrip context_realiseret_fak;
        private System.Windows.Forms.ToolStripMenuItem Goto_invoice;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_type_01;
        private UltraLabel ultraLabel2;
        private UltraLabel ultraLabel1;
        private System.Windows.Forms.ToolStripMenuItem sort_lines_type_02;
        private UltraListView Lv_employees;
        /// <summary>
        /// The form's UltraToolTipManager. UltraToolTipInfo objects such as infoRow are the kind of
        /// settings this manager attaches to individual controls.
        /// </summary>
        private UltraToolTipManager ToolTipManager;
        private System.Windows.Forms.ToolStripSeparator Separator1;
        private System.Windows.Forms.ToolStripMenuItem insert_line_under;
        private System.Windows.Forms.ToolStripSeparator Separator1_1;
        private System.Windows.Forms.ToolStripMenuItem change_value_on_field;
        private System.Windows.Forms.ToolStripMenuItem delete_line;
        private System.Windows.Forms.ToolStripMenuItem insert_line_at_bottom;
        private UltraCombo CbDimension;
        private System.Windows.Forms.Label LblDimension;
        private UltraTextEditor Tbx_LevEmail;
        private System.Windows.Forms.Label label103;
        private UltraTextEditor Tbx_LevMobil;
        private System.Windows.Forms.Label label102;
        private UltraTextEditor Tbx_LevTlf;
        private System.Windows.Forms.Label label101;
        private UltraTextEditor Tbx_LevKundeNr;
        private System.Windows.Forms.Label label104;
        private UltraLabel ultraLabel3;
        private System.Windows.Forms.Label label72;
        private UltraPanel PnlInfo;
        private System.Windows.Forms.ToolStripSeparator Separator6;
        private System.Windows.Forms.ToolStripMenuItem create_mps;
        private System.Windows.Forms.ToolStripMenuItem show_batch_serie;
        private UltraCombo cb_SalesPerson;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label61;
        private UltraTextEditor tbLevVAT;
        private System.Windows.Forms.Label label62;
        /// <summary>
        /// tbFakLand and tbLevLand carry a tb prefix but are declared as UltraComboEditor, so they
        /// are combo editors, not text editors.
        /// </summary>
        private UltraComboEditor tbFakLand;
        private UltraComboEditor tbLevLand;
        private UltraCombo cb_delivery;
        private System.Windows.Forms.Label l_delivery;
        private UltraCombo CbProductsOnLines;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox GbProfit;
        /// <summary>
        /// The profit controls use the same Product, Services, Collection and BOM suffixes as the
        /// calculation fields near the top of the class. UltraNumericEditor holds the values and
        /// UltraCheckEditor the on/off choices.
        /// </summary>
        private UltraCheckEditor CbxUseCalcLineProfit;
        private UltraNumericEditor TbxCalcLineProfitProduct;
        /// <summary>
        /// An UltraOptionSet selects at most one of its items at a time, so the price type here is
        /// a single choice.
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
        private System.Windows.Forms.Label label63;
        private UltraTextEditor TbxProForma;
        /// <summary>
        /// The service and product surcharge groups mirror each other. Each has a percentage
        /// UltraNumericEditor, a text editor paired with a button, and a product text editor.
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
        private System.Windows.Forms.CheckBox CbxIsCritical;
        private System.Windows.Forms.ContextMenuStrip context_menu_list;
        private System.Windows.Forms.ToolStripMenuItem SelectParentWorkOrder;
        private System.Windows.Forms.ToolStripMenuItem ChangeToParentWorkOrder;
        private UltraTextEditor TbxCaseNo;
        private System.Windows.Forms.Label label59;
        private UltraCalendarCombo Cb_planned_start_date;
        private UltraCalendarCombo Cb_planned_end_date;
        private UltraButton BtnCrmContacts;
        private UltraTextEditor tbFakMobil;
        private UltraTextEditor tbFakPhone;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.ToolStripSeparator Separator7;
        private System.Windows.Forms.ToolStripMenuItem open_purchase_order;
        private System.Windows.Forms.ToolStripMenuItem AddSubWorkorder;
        private UltraPanel pLinjer02;
        private System.Windows.Forms.ToolStripSeparator Separator8;
        private System.Windows.Forms.ToolStripMenuItem JumpToProduct;
        /// <summary>
        /// A WinForms Timer raises Tick on the UI thread, so its handler can touch the grids
        /// directly. It raises nothing while it is not enabled.
        /// </summary>
        private System.Windows.Forms.Timer TimerGridRefresh;
        private UltraButton BtnAppointment;
        private UltraPanel PnlScrollWoHeader;
        /// <summary>
        /// These three fields are UltraFormattedTextEditor controls, so their value can carry
        /// formatting markup rather than only plain text.
        /// </summary>
        private UltraFormattedTextEditor tbOpgLoesning;
        private UltraFormattedTextEditor tbOpgBeskrivelse;
        private UltraFormattedTextEditor tbOpgInternTxt;
        private UltraCombo CbTimeEntry;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.CheckBox checkbox_sync_to_clocking_system;
        private System.Windows.Forms.Label LblDocFolderPath;
        private UltraTextEditor TbxDocFolderPath;
        private UltraButton BtnOpenDocFolder;
        #endregion
    }
}
