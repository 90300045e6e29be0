/*
 * Holds the instance fields of the work_order_2021 form: a small block of working state, then the
 * controls the form shows. The state keeps a current header and line pair of OPGHVD_TMP and
 * OPGLIN_TMP, a set of typed lists, four images, tooltip info and the grid cell element last
 * stored. Six of the lists start as empty instances and one starts as null, so list_department
 * needs different handling. None of the controls is created here, so each control field is null
 * until something assigns it. Because the class is partial and derives from Form, all these fields
 * belong to the one form instance.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Data.Linq;
using System.Data.SqlClient;
using Landaro.Utilities;

using SplashScreen;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;

namespace Landaro.Shared_forms
{
	public partial class work_order_2021 : Form
	{
		/// <summary>
		/// There is no initializer, so this holds 0 from construction until assigned, and a stored
		/// 0 cannot be told apart from the default by reading the field alone.
		/// </summary>
		Int32 BilagsNr;
		/// <summary>
		/// This is the only public field in the declarations, so code outside the form can read or
		/// replace the wait form reference. It is null until set.
		/// </summary>
		public SplashScreen.CWaitFormSmall _runWaitForm;


		#region Declarations

		/// <summary>
		/// A const member is private by default and is compiled in as the literal 2 wherever it is
		/// read, so it cannot change at run time and every use picks up a new value only after a
		/// rebuild.
		/// </summary>
		const int MaxSubLevels = 2;

		/// <summary>
		/// The four Image fields start as null. System.Drawing.Image implements IDisposable, so
		/// whatever loads an image into one of them also owns its release.
		/// </summary>
		private System.Drawing.Image _image_documents_exits;

		private System.Drawing.Image _image_documents;

		private System.Drawing.Image _image_ListView;

		private System.Drawing.Image _image_TreeView;

		/// <summary>
		/// The header and line records are held in separate fields, and both start as null. Any
		/// step that reads CurrentWo_TmpHeader or CurrentWo_TmpLine must handle the case where
		/// nothing has been loaded yet.
		/// </summary>
		private OPGHVD_TMP CurrentWo_TmpHeader;
		private OPGLIN_TMP CurrentWo_TmpLine;

		/// <summary>
		/// The six lists from here to list_sales_price_code are created at construction, so they
		/// are non-null unless reassigned. Iterating one before it is filled just sees zero items;
		/// for example, list_debtors.Count is 0 on a new form.
		/// </summary>
		private List<Debitor> list_debtors = new List<Debitor>();
		private List<Dimensioner> list_dimensions = new List<Dimensioner>();
		private List<BETALBET> list_payments = new List<BETALBET>();
		private List<Medarbejder> list_employees = new List<Medarbejder>();
		private List<ProjTaskTypes> list_project_types = new List<ProjTaskTypes>();
		private List<VareSalgPrisKode> list_sales_price_code = new List<VareSalgPrisKode>();
		/// <summary>
		/// This list starts as null, unlike the six above. A Count or foreach on it before
		/// assignment throws NullReferenceException, so it must be checked or assigned first.
		/// </summary>
		private List<Departments> list_department = null;

		/// <summary>
		/// Null until assigned, like every field below that has no initializer.
		/// </summary>
		private TypeAssistant Product_assistant;

		/// <summary>
		/// UltraToolTipInfo is the Infragistics object describing one tooltip's content. It takes
		/// effect only when registered with an UltraToolTipManager such as ToolTipManager. This
		/// field starts as null.
		/// </summary>
		private UltraToolTipInfo infoRow;

		/// <summary>
		/// CellUIElement is the UltraGrid UI element for one drawn cell. The explicit null equals
		/// the default a reference field gets anyway, so it only documents the starting state.
		/// </summary>
		private CellUIElement currentCell = null;

		#endregion

		#region Controls
		/// <summary>
		/// Every control field in this region lacks an initializer, so each is null until the form
		/// creates it. Touching any of them earlier throws NullReferenceException.
		/// </summary>
		private UltraPanel work_order_2021_Fill_Panel;
		/// <summary>
		/// mcTab and tcThisBilag are the two UltraTabControl fields. Each UltraTabPageControl field
		/// holds the content area of one tab page. Each UltraTabSharedControlsPage holds controls
		/// that stay visible across all pages of its tab control.
		/// </summary>
		private UltraTabControl mcTab;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		/// <summary>
		/// grid_list is one of five UltraGrid fields, alongside grid_lines, gridAndreOpgaver,
		/// grid_notes and gridInvoices. A handler shared between them must check its sender to know
		/// which grid fired.
		/// </summary>
		private UltraGrid grid_list;
		private UltraTabPageControl ultraTabPageControl2;
		private UltraGrid grid_lines;
		/// <summary>
		/// ultraSplitter1 and local_menu_splitter are the two UltraSplitter fields. Dragging a
		/// splitter resizes the docked control beside it, such as the UltraExplorerBar in
		/// local_menu.
		/// </summary>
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
		/// UltraComboEditor fields such as this one use a value-list drop-down. UltraCombo fields
		/// such as cbPrisKode and cbBetaling drop down a multi-column grid. Their selection APIs
		/// therefore differ: SelectedItem for the editor and SelectedRow for the combo.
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
		/// <summary>
		/// checkbox_PDFFak and the other checkbox_ fields are standard Windows Forms CheckBox
		/// controls, not Infragistics editors. They follow the plain Checked and CheckedChanged
		/// model.
		/// </summary>
		private CheckBox checkbox_PDFFak;
		private Label label34;
		private Label label33;
		/// <summary>
		/// cbLevDato is one of several UltraCalendarCombo date pickers. The others are cbForfald,
		/// cbOprettetDato, cbBilagsDato, cbBilagsDato_info and the two planned date combos declared
		/// near the end.
		/// </summary>
		private UltraCalendarCombo cbLevDato;
		private Label label23;
		private UltraTextEditor tbBilagsNr;
		private UltraTextEditor tbFakBy;
		private UltraTextEditor tbFakPostNr;
		private UltraTextEditor tbFakAdr2;
		private UltraTextEditor tbFakAdr1;
		private UltraTextEditor tbFakAtt;
		private UltraTextEditor tbFakNavn;
		private CheckBox checkbox_Locked;
		private UltraCalendarCombo cbForfald;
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
		private UltraCalendarCombo cbOprettetDato;
		private Label label20;
		private UltraCalendarCombo cbBilagsDato;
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
		/// <summary>
		/// eCompany is the only plain TextBox field and cbLevering the only plain ComboBox field.
		/// Code touching them uses the standard Windows Forms members rather than the Ultra editor
		/// API around them.
		/// </summary>
		private TextBox eCompany;
		private ComboBox cbLevering;
		private Label label48;
		private UltraButton ultraButton2;
		private Label label49;
		private Label label50;
		private UltraCombo Cb_type;
		/// <summary>
		/// UltraDesktopAlert shows its alert windows on the desktop, outside the form's own client
		/// area.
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
		private UltraCalendarCombo cbBilagsDato_info;
		private Label label56;
		private Label label57;
		private UltraTextEditor tbProjektNummer;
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
		private UltraExplorerBar local_menu;
		/// <summary>
		/// context_menu_lines is one of four ContextMenuStrip fields, alongside
		/// context_menu_employees, context_realiseret_fak and context_menu_list. The strip that
		/// each later ToolStripMenuItem or ToolStripSeparator belongs to is set when items are
		/// added, not by field order.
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
		/// The four dock areas named Left, Right, Bottom and Top give the toolbars one docking
		/// region per form edge.
		/// </summary>
		private UltraToolbarsManager ultraToolbarsManager1;
		private UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _work_order_2021_Toolbars_Dock_Area_Top;
		private ToolStripMenuItem show_or_noshow_invoiced_lines;
		private Label label76;
		private UltraNumericEditor tb_ydelser_price;
		private Label label75;
		private UltraNumericEditor tb_material_price;
		private Label label74;
		private UltraNumericEditor tb_fixed_price;
		private CheckBox checkbox_is_fixed_price;
		private UltraTabPageControl ultraTabPageControl12;
		private UltraGroupBox ultraGroupBox4;
		private UltraNumericEditor tbNettoBudget;
		private Label label79;
		private UltraNumericEditor tb_invVareBudget;
		private UltraNumericEditor tbNettoRealiseret;
		private UltraNumericEditor tb_invYdelseBudget;
		private UltraNumericEditor tb_invVareAfvProcent;
		private UltraNumericEditor tb_invYdelseAfvProcent;
		/// <summary>
		/// Several numeric editors keep generic names such as ultraNumericEditor6 and
		/// ultraNumericEditor3. Match them by exact field name, since the name says nothing of the
		/// figure they show.
		/// </summary>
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
		/// Planned start and end each have two fields: these UltraDateTimeEditor controls and the
		/// UltraCalendarCombo fields Cb_planned_start_date and Cb_planned_end_date declared further
		/// down.
		/// </summary>
		private UltraDateTimeEditor Cb_planned_end_time;
		private UltraDateTimeEditor Cb_planned_start_time;
		/// <summary>
		/// UltraCalendarInfo holds calendar data and settings for the Infragistics schedule
		/// controls linked to it. It is not itself a visible control.
		/// </summary>
		private UltraCalendarInfo cal_info_end;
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
		/// Lv_employees is the only UltraListView field, and context_menu_employees is the strip
		/// whose name matches it.
		/// </summary>
		private UltraListView Lv_employees;
		/// <summary>
		/// This is the only UltraToolTipManager field, so every UltraToolTipInfo, including
		/// infoRow, would be registered with this one manager.
		/// </summary>
		private UltraToolTipManager ToolTipManager;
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
		private UltraComboEditor tbFakLand;
		private UltraComboEditor tbLevLand;
		private UltraCombo cb_delivery;
		private Label l_delivery;
		private UltraCombo CbProductsOnLines;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraGroupBox GbProfit;
		/// <summary>
		/// CbxUseCalcLineProfit and the four CbxCalcLineProfit fields are UltraCheckEditor
		/// controls, not standard CheckBox. Product, BOM, Collection and Services each pair a check
		/// editor with a TbxCalcLineProfit numeric editor of the same suffix.
		/// </summary>
		private UltraCheckEditor CbxUseCalcLineProfit;
		private UltraNumericEditor TbxCalcLineProfitProduct;
		/// <summary>
		/// UltraOptionSet presents mutually exclusive choices, so at most one price type item is
		/// checked at a time.
		/// </summary>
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
		/// The service and product surcharge settings sit in separate group boxes, each holding its
		/// own percent editor, text editor, text button and product field.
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
		/// <summary>
		/// CbxIsCritical is a standard CheckBox despite sharing the Cbx prefix that the
		/// UltraCheckEditor fields use, so its API is the plain Windows Forms one.
		/// </summary>
		private CheckBox CbxIsCritical;
		private ContextMenuStrip context_menu_list;
		private ToolStripMenuItem SelectParentWorkOrder;
		private ToolStripMenuItem ChangeToParentWorkOrder;
		private UltraTextEditor TbxChildDisplayNo;
		private Label label59;
		private Label LblChildDisplayNo;
		private UltraCalendarCombo Cb_planned_start_date;
		private UltraCalendarCombo Cb_planned_end_date;
		private UltraButton BtnCrmContacts;
		private UltraTextEditor tbFakMobil;
		private UltraTextEditor tbFakPhone;
		private Label label58;
		private Label label78;
		/// <summary>
		/// The ToolStripSeparator fields run Separator1 to Separator7 plus Separator1_1, and this
		/// is the last of them declared.
		/// </summary>
		private ToolStripSeparator Separator7;
		private ToolStripMenuItem open_purchase_order;
		#endregion
	}
}
