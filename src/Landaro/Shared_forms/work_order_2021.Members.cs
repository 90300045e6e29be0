// The members of Shared_forms.work_order_2021 that its pieces call and no piece held: the Designer's
// InitializeComponent (the controls its pieces declare and use, their tabs, menu items and handlers),
// tp_lines, get_formName and the two-total CalcSurchageSalesPrice.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using Landaro.Parameters;
using Landaro.Utilities;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// The lines tab page; it holds the dimension combo.
        /// </summary>
        private UltraTabPageControl tp_lines;

        /// <summary>
        /// The form's name, as the error log names it.
        /// </summary>
        private string get_formName
        {
            // Returns the form's Name, which InitializeComponent sets to "work_order_2021" as its
            // last step; before that call it holds whatever Name the form had.
            get { return this.Name; }
        }

        /// <summary>
        /// Builds the form in a fixed order: create every control, name it, fill the tab strips and
        /// context menus, add the controls to the form, then subscribe the handlers. The calendar
        /// info, tooltip manager, desktop alert and toolbars manager are created with
        /// this.components. CbDimension goes into tp_lines, not into the form's own Controls. Load
        /// and Shown are subscribed here too, so this must run before the form is shown or those
        /// handlers never fire.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._work_order_2021_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._work_order_2021_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._work_order_2021_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            this._work_order_2021_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this.BrnReCalcLineProfit = new UltraButton();
            this.btn_change_debitor = new UltraButton();
            this.btn_employee_work_time = new ToolStripMenuItem();
            this.BtnCrmContacts = new UltraButton();
            this.BtnProductSurchargeText = new UltraButton();
            this.BtnServiceSurchargeText = new UltraButton();
            this.buGenberegn = new UltraButton();
            this.cal_info_end = new UltraCalendarInfo(this.components);
            this.cb_delivery = new UltraCombo();
            this.Cb_departments = new UltraCombo();
            this.cb_inven_locations = new UltraCombo();
            this.Cb_planned_end_date = new UltraCalendarCombo();
            this.Cb_planned_end_time = new UltraDateTimeEditor();
            this.Cb_planned_start_date = new UltraCalendarCombo();
            this.Cb_planned_start_time = new UltraDateTimeEditor();
            this.Cb_responsible = new UltraCombo();
            this.cb_SalesPerson = new UltraCombo();
            this.Cb_type = new UltraCombo();
            this.Cb_wo_status = new UltraComboEditor();
            this.cbBetaling = new UltraCombo();
            this.cbBilagsDato = new UltraCalendarCombo();
            this.cbBilagsDato_info = new UltraCalendarCombo();
            this.cbBilagsType = new UltraComboEditor();
            this.cbDim = new UltraCombo();
            this.CbDimension = new UltraCombo();
            this.cbFakKundeNr = new UltraCombo();
            this.cbForfald = new UltraCalendarCombo();
            this.cbLevDato = new UltraCalendarCombo();
            this.cbLevering = new ComboBox();
            this.cbOprettetDato = new UltraCalendarCombo();
            this.cbPrisKode = new UltraCombo();
            this.CbProductsOnLines = new UltraCombo();
            this.CbxCalcLineProfitBOM = new UltraCheckEditor();
            this.CbxCalcLineProfitCollection = new UltraCheckEditor();
            this.CbxCalcLineProfitProduct = new UltraCheckEditor();
            this.CbxCalcLineProfitServices = new UltraCheckEditor();
            this.CbxIsCritical = new CheckBox();
            this.CbxUseCalcLineProfit = new UltraCheckEditor();
            this.change_location = new ToolStripMenuItem();
            this.change_value_on_field = new ToolStripMenuItem();
            this.ChangeToParentWorkOrder = new ToolStripMenuItem();
            this.checkbox_EFak = new CheckBox();
            this.checkbox_is_fixed_price = new CheckBox();
            this.checkbox_Locked = new CheckBox();
            this.checkbox_PDFFak = new CheckBox();
            this.checkbox_PrintFak = new CheckBox();
            this.checkbox_sync_to_mobil = new CheckBox();
            this.collect_lines = new ToolStripMenuItem();
            this.context_menu_employees = new ContextMenuStrip();
            this.context_menu_lines = new ContextMenuStrip();
            this.context_menu_list = new ContextMenuStrip();
            this.context_realiseret_fak = new ContextMenuStrip();
            this.create_mps = new ToolStripMenuItem();
            this.delete_line = new ToolStripMenuItem();
            this.eCompany = new TextBox();
            this.gbAndreOpgaver = new UltraGroupBox();
            this.gbDebinfo = new UltraGroupBox();
            this.gbDebinfoLev = new UltraGroupBox();
            this.gbOpgaveInfo = new UltraGroupBox();
            this.GbProductSurcharge = new UltraGroupBox();
            this.GbProfit = new UltraGroupBox();
            this.GbServiceSurcharge = new UltraGroupBox();
            this.gbTotaler = new UltraGroupBox();
            this.Goto_invoice = new ToolStripMenuItem();
            this.grid_lines = new UltraGrid();
            this.grid_list = new UltraGrid();
            this.grid_notes = new UltraGrid();
            this.gridAndreOpgaver = new UltraGrid();
            this.gridInvoices = new UltraGrid();
            this.infoRow = new UltraToolTipInfo();
            this.insert_line_at_bottom = new ToolStripMenuItem();
            this.insert_line_under = new ToolStripMenuItem();
            this.l_delivery = new Label();
            this.label1 = new Label();
            this.label10 = new Label();
            this.label100 = new Label();
            this.label101 = new Label();
            this.label102 = new Label();
            this.label103 = new Label();
            this.label104 = new Label();
            this.label105 = new Label();
            this.label106 = new Label();
            this.label107 = new Label();
            this.label108 = new Label();
            this.label109 = new Label();
            this.label11 = new Label();
            this.label110 = new Label();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.label17 = new Label();
            this.label18 = new Label();
            this.label19 = new Label();
            this.label2 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.label24 = new Label();
            this.label25 = new Label();
            this.label26 = new Label();
            this.label27 = new Label();
            this.label28 = new Label();
            this.label29 = new Label();
            this.label3 = new Label();
            this.label30 = new Label();
            this.label31 = new Label();
            this.label32 = new Label();
            this.label33 = new Label();
            this.label34 = new Label();
            this.label35 = new Label();
            this.label36 = new Label();
            this.label37 = new Label();
            this.label38 = new Label();
            this.label39 = new Label();
            this.label4 = new Label();
            this.label40 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label43 = new Label();
            this.label44 = new Label();
            this.label45 = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.label48 = new Label();
            this.label49 = new Label();
            this.label5 = new Label();
            this.label50 = new Label();
            this.label51 = new Label();
            this.label52 = new Label();
            this.label53 = new Label();
            this.label54 = new Label();
            this.label55 = new Label();
            this.label56 = new Label();
            this.label57 = new Label();
            this.label58 = new Label();
            this.label59 = new Label();
            this.label6 = new Label();
            this.label60 = new Label();
            this.label61 = new Label();
            this.label62 = new Label();
            this.label63 = new Label();
            this.label64 = new Label();
            this.label65 = new Label();
            this.label66 = new Label();
            this.label67 = new Label();
            this.label68 = new Label();
            this.label69 = new Label();
            this.label7 = new Label();
            this.label70 = new Label();
            this.label71 = new Label();
            this.label72 = new Label();
            this.label73 = new Label();
            this.label74 = new Label();
            this.label75 = new Label();
            this.label76 = new Label();
            this.label77 = new Label();
            this.label78 = new Label();
            this.label79 = new Label();
            this.label8 = new Label();
            this.label80 = new Label();
            this.label81 = new Label();
            this.label82 = new Label();
            this.label83 = new Label();
            this.label84 = new Label();
            this.label85 = new Label();
            this.label86 = new Label();
            this.label87 = new Label();
            this.label88 = new Label();
            this.label89 = new Label();
            this.label9 = new Label();
            this.label90 = new Label();
            this.label91 = new Label();
            this.label92 = new Label();
            this.label93 = new Label();
            this.label94 = new Label();
            this.label95 = new Label();
            this.label96 = new Label();
            this.label97 = new Label();
            this.label98 = new Label();
            this.label99 = new Label();
            this.LblAlfa1 = new Label();
            this.LblAlfa2 = new Label();
            this.LblAlfa3 = new Label();
            this.LblAlfa4 = new Label();
            this.LblAlfa5 = new Label();
            this.LblChildDisplayNo = new Label();
            this.lblDepartments = new Label();
            this.LblDimension = new Label();
            this.local_menu = new UltraExplorerBar();
            this.local_menu_splitter = new UltraSplitter();
            this.lOpgaveOgKunde = new Label();
            this.Lv_employees = new UltraListView();
            this.mcTab = new UltraTabControl();
            this.move_line_to_another_wo = new ToolStripMenuItem();
            this.open_purchase_order = new ToolStripMenuItem();
            this.pBund = new Panel();
            this.pLinjer = new Panel();
            this.PnlInfo = new UltraPanel();
            this.RdoCalcLineProfitPriceType = new UltraOptionSet();
            this.SelectParentWorkOrder = new ToolStripMenuItem();
            this.Separator1 = new ToolStripSeparator();
            this.Separator1_1 = new ToolStripSeparator();
            this.Separator2 = new ToolStripSeparator();
            this.Separator3 = new ToolStripSeparator();
            this.Separator4 = new ToolStripSeparator();
            this.Separator5 = new ToolStripSeparator();
            this.Separator6 = new ToolStripSeparator();
            this.Separator7 = new ToolStripSeparator();
            this.show_batch_serie = new ToolStripMenuItem();
            this.show_or_noshow_invoiced_lines = new ToolStripMenuItem();
            this.sort_lines_date = new ToolStripMenuItem();
            this.sort_lines_type_01 = new ToolStripMenuItem();
            this.sort_lines_type_02 = new ToolStripMenuItem();
            this.tb_fixed_price = new UltraNumericEditor();
            this.tb_invFinansAfvigelse = new UltraNumericEditor();
            this.tb_invFinansAfvProcent = new UltraNumericEditor();
            this.tb_invFinansBudget = new UltraNumericEditor();
            this.tb_invFinansCost = new UltraNumericEditor();
            this.tb_invFinansDB = new UltraNumericEditor();
            this.tb_invFinansDG = new UltraNumericEditor();
            this.tb_invFinansSales = new UltraNumericEditor();
            this.tb_invVareAfvigelse = new UltraNumericEditor();
            this.tb_invVareAfvProcent = new UltraNumericEditor();
            this.tb_invVareBudget = new UltraNumericEditor();
            this.tb_invVareCost = new UltraNumericEditor();
            this.tb_invVareDB = new UltraNumericEditor();
            this.tb_invVareDG = new UltraNumericEditor();
            this.tb_invVareSales = new UltraNumericEditor();
            this.tb_invYdelseAfvigelse = new UltraNumericEditor();
            this.tb_invYdelseAfvProcent = new UltraNumericEditor();
            this.tb_invYdelseBudget = new UltraNumericEditor();
            this.tb_invYdelseCost = new UltraNumericEditor();
            this.tb_invYdelseDB = new UltraNumericEditor();
            this.tb_invYdelseDG = new UltraNumericEditor();
            this.tb_invYdelseSales = new UltraNumericEditor();
            this.tb_material_price = new UltraNumericEditor();
            this.tb_ydelser_price = new UltraNumericEditor();
            this.tbAfgiftPrEnhed = new UltraTextEditor();
            this.tbAfgiftPrFaktura = new UltraTextEditor();
            this.tbAfgiftPrLinje = new UltraTextEditor();
            this.tbAlfa1 = new UltraTextEditor();
            this.tbAlfa2 = new UltraTextEditor();
            this.tbAlfa3 = new UltraTextEditor();
            this.tbAlfa4 = new UltraTextEditor();
            this.tbAlfa5 = new UltraTextEditor();
            this.tbAmountIsInvoiced = new UltraTextEditor();
            this.tbBilagsNr = new UltraTextEditor();
            this.tbBundRabatPct = new UltraTextEditor();
            this.tbEAN = new UltraTextEditor();
            this.tbEanFinKonto = new UltraTextEditor();
            this.tbEankontakt = new UltraTextEditor();
            this.tbFakAdr1 = new UltraTextEditor();
            this.tbFakAdr2 = new UltraTextEditor();
            this.tbFakAtt = new UltraTextEditor();
            this.tbFakBy = new UltraTextEditor();
            this.tbFakLand = new UltraComboEditor();
            this.tbFakMobil = new UltraTextEditor();
            this.tbFakNavn = new UltraTextEditor();
            this.tbFakPhone = new UltraTextEditor();
            this.tbFakPostNr = new UltraTextEditor();
            this.tbFragt = new UltraTextEditor();
            this.tbKundeRef = new UltraTextEditor();
            this.tbKundeRef_fp = new UltraTextEditor();
            this.tbLevAdr1 = new UltraTextEditor();
            this.tbLevAdr2 = new UltraTextEditor();
            this.tbLevAtt = new UltraTextEditor();
            this.tbLevBy = new UltraTextEditor();
            this.tbLevLand = new UltraComboEditor();
            this.tbLevNavn = new UltraTextEditor();
            this.tbLevPostNr = new UltraTextEditor();
            this.tbLevVAT = new UltraTextEditor();
            this.tbLinjeKostPris = new UltraTextEditor();
            this.tbLinjeMomsBelob = new UltraTextEditor();
            this.tbLinjeMomsPligtigBelob = new UltraTextEditor();
            this.tbLinjeMomsProcent = new UltraTextEditor();
            this.tbLinjeRabatBelob = new UltraTextEditor();
            this.tbLinjeSubtotal = new UltraTextEditor();
            this.tbLinjeTotalBelobInklMoms = new UltraTextEditor();
            this.tbLinjeVareType = new UltraTextEditor();
            this.tbLockedBy = new UltraTextEditor();
            this.tbMoms = new UltraTextEditor();
            this.tbMomsPct = new UltraTextEditor();
            this.tbMomspligtigt = new UltraTextEditor();
            this.tbMomspligtigtRest = new UltraTextEditor();
            this.tbMomsRest = new UltraTextEditor();
            this.tbNettoAfvigelse = new UltraNumericEditor();
            this.tbNettoAfvProcent = new UltraNumericEditor();
            this.tbNettoBudget = new UltraNumericEditor();
            this.tbNettoCost = new UltraNumericEditor();
            this.tbNettoDB = new UltraNumericEditor();
            this.tbNettoDG = new UltraNumericEditor();
            this.tbNettoRealiseret = new UltraNumericEditor();
            this.tbOpgBeskrivelse = new UltraTextEditor();
            this.tbOpgInternTxt = new UltraTextEditor();
            this.tbOpgLoesning = new UltraTextEditor();
            this.tbOrdreReference = new UltraTextEditor();
            this.tbPDFMail = new UltraTextEditor();
            this.tbProjektNummer = new UltraTextEditor();
            this.tbRabatblb = new UltraTextEditor();
            this.tbSubtotal = new UltraTextEditor();
            this.tbSubtotalRest = new UltraTextEditor();
            this.tbTotal = new UltraTextEditor();
            this.tbTotalRest = new UltraTextEditor();
            this.Tbx_BookBy = new UltraTextEditor();
            this.tbx_full_text = new UltraTextEditor();
            this.Tbx_LevEmail = new UltraTextEditor();
            this.Tbx_LevKundeNr = new UltraTextEditor();
            this.Tbx_LevMobil = new UltraTextEditor();
            this.Tbx_LevTlf = new UltraTextEditor();
            this.tbx_opg_title = new UltraTextEditor();
            this.TbxCalcLineProfitBOM = new UltraNumericEditor();
            this.TbxCalcLineProfitCollection = new UltraNumericEditor();
            this.TbxCalcLineProfitProduct = new UltraNumericEditor();
            this.TbxCalcLineProfitServices = new UltraNumericEditor();
            this.TbxChildDisplayNo = new UltraTextEditor();
            this.TbxProductSurchargePct = new UltraNumericEditor();
            this.TbxProductSurchargeProduct = new UltraTextEditor();
            this.TbxProductSurchargeText = new UltraTextEditor();
            this.TbxProForma = new UltraTextEditor();
            this.TbxServiceSurchargePct = new UltraNumericEditor();
            this.TbxServiceSurchargeProduct = new UltraTextEditor();
            this.TbxServiceSurchargeText = new UltraTextEditor();
            this.tcThisBilag = new UltraTabControl();
            this.ToolTipManager = new UltraToolTipManager(this.components);
            this.ultraButton1 = new UltraButton();
            this.ultraButton2 = new UltraButton();
            this.ultraDesktopAlert1 = new UltraDesktopAlert(this.components);
            this.ultraGroupBox2 = new UltraGroupBox();
            this.ultraGroupBox3 = new UltraGroupBox();
            this.ultraGroupBox4 = new UltraGroupBox();
            this.ultraLabel1 = new UltraLabel();
            this.ultraLabel2 = new UltraLabel();
            this.ultraLabel3 = new UltraLabel();
            this.ultraNumericEditor1 = new UltraNumericEditor();
            this.ultraNumericEditor10 = new UltraNumericEditor();
            this.ultraNumericEditor11 = new UltraNumericEditor();
            this.ultraNumericEditor18 = new UltraNumericEditor();
            this.ultraNumericEditor3 = new UltraNumericEditor();
            this.ultraNumericEditor6 = new UltraNumericEditor();
            this.ultraNumericEditor8 = new UltraNumericEditor();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanel2 = new UltraPanel();
            this.ultraPanel3 = new UltraPanel();
            this.ultraPanel4 = new UltraPanel();
            this.ultraPanel5 = new UltraPanel();
            this.ultraPanel6 = new UltraPanel();
            this.ultraPanel7 = new UltraPanel();
            this.ultraSplitter1 = new UltraSplitter();
            this.ultraTabPageControl1 = new UltraTabPageControl();
            this.ultraTabPageControl10 = new UltraTabPageControl();
            this.ultraTabPageControl11 = new UltraTabPageControl();
            this.ultraTabPageControl12 = new UltraTabPageControl();
            this.ultraTabPageControl2 = new UltraTabPageControl();
            this.ultraTabPageControl3 = new UltraTabPageControl();
            this.ultraTabPageControl4 = new UltraTabPageControl();
            this.ultraTabPageControl5 = new UltraTabPageControl();
            this.ultraTabPageControl6 = new UltraTabPageControl();
            this.ultraTabPageControl7 = new UltraTabPageControl();
            this.ultraTabPageControl9 = new UltraTabPageControl();
            this.ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            this.ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
            this.ultraToolbarsManager1 = new UltraToolbarsManager(this.components);
            this.work_order_2021_Fill_Panel = new UltraPanel();
            this.tp_lines = new UltraTabPageControl();
            this._work_order_2021_Toolbars_Dock_Area_Bottom.Name = "_work_order_2021_Toolbars_Dock_Area_Bottom";
            this._work_order_2021_Toolbars_Dock_Area_Left.Name = "_work_order_2021_Toolbars_Dock_Area_Left";
            this._work_order_2021_Toolbars_Dock_Area_Right.Name = "_work_order_2021_Toolbars_Dock_Area_Right";
            this._work_order_2021_Toolbars_Dock_Area_Top.Name = "_work_order_2021_Toolbars_Dock_Area_Top";
            this.BrnReCalcLineProfit.Name = "BrnReCalcLineProfit";
            this.btn_change_debitor.Name = "btn_change_debitor";
            this.btn_employee_work_time.Name = "btn_employee_work_time";
            this.BtnCrmContacts.Name = "BtnCrmContacts";
            this.BtnProductSurchargeText.Name = "BtnProductSurchargeText";
            this.BtnServiceSurchargeText.Name = "BtnServiceSurchargeText";
            this.buGenberegn.Name = "buGenberegn";
            this.cb_delivery.Name = "cb_delivery";
            this.Cb_departments.Name = "Cb_departments";
            this.cb_inven_locations.Name = "cb_inven_locations";
            this.Cb_planned_end_date.Name = "Cb_planned_end_date";
            this.Cb_planned_end_time.Name = "Cb_planned_end_time";
            this.Cb_planned_start_date.Name = "Cb_planned_start_date";
            this.Cb_planned_start_time.Name = "Cb_planned_start_time";
            this.Cb_responsible.Name = "Cb_responsible";
            this.cb_SalesPerson.Name = "cb_SalesPerson";
            this.Cb_type.Name = "Cb_type";
            this.Cb_wo_status.Name = "Cb_wo_status";
            this.cbBetaling.Name = "cbBetaling";
            this.cbBilagsDato.Name = "cbBilagsDato";
            this.cbBilagsDato_info.Name = "cbBilagsDato_info";
            this.cbBilagsType.Name = "cbBilagsType";
            this.cbDim.Name = "cbDim";
            this.CbDimension.Name = "CbDimension";
            this.cbFakKundeNr.Name = "cbFakKundeNr";
            this.cbForfald.Name = "cbForfald";
            this.cbLevDato.Name = "cbLevDato";
            this.cbLevering.Name = "cbLevering";
            this.cbOprettetDato.Name = "cbOprettetDato";
            this.cbPrisKode.Name = "cbPrisKode";
            this.CbProductsOnLines.Name = "CbProductsOnLines";
            this.CbxCalcLineProfitBOM.Name = "CbxCalcLineProfitBOM";
            this.CbxCalcLineProfitCollection.Name = "CbxCalcLineProfitCollection";
            this.CbxCalcLineProfitProduct.Name = "CbxCalcLineProfitProduct";
            this.CbxCalcLineProfitServices.Name = "CbxCalcLineProfitServices";
            this.CbxIsCritical.Name = "CbxIsCritical";
            this.CbxUseCalcLineProfit.Name = "CbxUseCalcLineProfit";
            this.change_location.Name = "change_location";
            this.change_value_on_field.Name = "change_value_on_field";
            this.ChangeToParentWorkOrder.Name = "ChangeToParentWorkOrder";
            this.checkbox_EFak.Name = "checkbox_EFak";
            this.checkbox_is_fixed_price.Name = "checkbox_is_fixed_price";
            this.checkbox_Locked.Name = "checkbox_Locked";
            this.checkbox_PDFFak.Name = "checkbox_PDFFak";
            this.checkbox_PrintFak.Name = "checkbox_PrintFak";
            this.checkbox_sync_to_mobil.Name = "checkbox_sync_to_mobil";
            this.collect_lines.Name = "collect_lines";
            this.context_menu_employees.Name = "context_menu_employees";
            this.context_menu_lines.Name = "context_menu_lines";
            this.context_menu_list.Name = "context_menu_list";
            this.context_realiseret_fak.Name = "context_realiseret_fak";
            this.create_mps.Name = "create_mps";
            this.delete_line.Name = "delete_line";
            this.eCompany.Name = "eCompany";
            this.gbAndreOpgaver.Name = "gbAndreOpgaver";
            this.gbDebinfo.Name = "gbDebinfo";
            this.gbDebinfoLev.Name = "gbDebinfoLev";
            this.gbOpgaveInfo.Name = "gbOpgaveInfo";
            this.GbProductSurcharge.Name = "GbProductSurcharge";
            this.GbProfit.Name = "GbProfit";
            this.GbServiceSurcharge.Name = "GbServiceSurcharge";
            this.gbTotaler.Name = "gbTotaler";
            this.Goto_invoice.Name = "Goto_invoice";
            this.grid_lines.Name = "grid_lines";
            this.grid_list.Name = "grid_list";
            this.grid_notes.Name = "grid_notes";
            this.gridAndreOpgaver.Name = "gridAndreOpgaver";
            this.gridInvoices.Name = "gridInvoices";
            this.insert_line_at_bottom.Name = "insert_line_at_bottom";
            this.insert_line_under.Name = "insert_line_under";
            this.l_delivery.Name = "l_delivery";
            this.label1.Name = "label1";
            this.label10.Name = "label10";
            this.label100.Name = "label100";
            this.label101.Name = "label101";
            this.label102.Name = "label102";
            this.label103.Name = "label103";
            this.label104.Name = "label104";
            this.label105.Name = "label105";
            this.label106.Name = "label106";
            this.label107.Name = "label107";
            this.label108.Name = "label108";
            this.label109.Name = "label109";
            this.label11.Name = "label11";
            this.label110.Name = "label110";
            this.label12.Name = "label12";
            this.label13.Name = "label13";
            this.label14.Name = "label14";
            this.label15.Name = "label15";
            this.label16.Name = "label16";
            this.label17.Name = "label17";
            this.label18.Name = "label18";
            this.label19.Name = "label19";
            this.label2.Name = "label2";
            this.label20.Name = "label20";
            this.label21.Name = "label21";
            this.label22.Name = "label22";
            this.label23.Name = "label23";
            this.label24.Name = "label24";
            this.label25.Name = "label25";
            this.label26.Name = "label26";
            this.label27.Name = "label27";
            this.label28.Name = "label28";
            this.label29.Name = "label29";
            this.label3.Name = "label3";
            this.label30.Name = "label30";
            this.label31.Name = "label31";
            this.label32.Name = "label32";
            this.label33.Name = "label33";
            this.label34.Name = "label34";
            this.label35.Name = "label35";
            this.label36.Name = "label36";
            this.label37.Name = "label37";
            this.label38.Name = "label38";
            this.label39.Name = "label39";
            this.label4.Name = "label4";
            this.label40.Name = "label40";
            this.label41.Name = "label41";
            this.label42.Name = "label42";
            this.label43.Name = "label43";
            this.label44.Name = "label44";
            this.label45.Name = "label45";
            this.label46.Name = "label46";
            this.label47.Name = "label47";
            this.label48.Name = "label48";
            this.label49.Name = "label49";
            this.label5.Name = "label5";
            this.label50.Name = "label50";
            this.label51.Name = "label51";
            this.label52.Name = "label52";
            this.label53.Name = "label53";
            this.label54.Name = "label54";
            this.label55.Name = "label55";
            this.label56.Name = "label56";
            this.label57.Name = "label57";
            this.label58.Name = "label58";
            this.label59.Name = "label59";
            this.label6.Name = "label6";
            this.label60.Name = "label60";
            this.label61.Name = "label61";
            this.label62.Name = "label62";
            this.label63.Name = "label63";
            this.label64.Name = "label64";
            this.label65.Name = "label65";
            this.label66.Name = "label66";
            this.label67.Name = "label67";
            this.label68.Name = "label68";
            this.label69.Name = "label69";
            this.label7.Name = "label7";
            this.label70.Name = "label70";
            this.label71.Name = "label71";
            this.label72.Name = "label72";
            this.label73.Name = "label73";
            this.label74.Name = "label74";
            this.label75.Name = "label75";
            this.label76.Name = "label76";
            this.label77.Name = "label77";
            this.label78.Name = "label78";
            this.label79.Name = "label79";
            this.label8.Name = "label8";
            this.label80.Name = "label80";
            this.label81.Name = "label81";
            this.label82.Name = "label82";
            this.label83.Name = "label83";
            this.label84.Name = "label84";
            this.label85.Name = "label85";
            this.label86.Name = "label86";
            this.label87.Name = "label87";
            this.label88.Name = "label88";
            this.label89.Name = "label89";
            this.label9.Name = "label9";
            this.label90.Name = "label90";
            this.label91.Name = "label91";
            this.label92.Name = "label92";
            this.label93.Name = "label93";
            this.label94.Name = "label94";
            this.label95.Name = "label95";
            this.label96.Name = "label96";
            this.label97.Name = "label97";
            this.label98.Name = "label98";
            this.label99.Name = "label99";
            this.LblAlfa1.Name = "LblAlfa1";
            this.LblAlfa2.Name = "LblAlfa2";
            this.LblAlfa3.Name = "LblAlfa3";
            this.LblAlfa4.Name = "LblAlfa4";
            this.LblAlfa5.Name = "LblAlfa5";
            this.LblChildDisplayNo.Name = "LblChildDisplayNo";
            this.lblDepartments.Name = "lblDepartments";
            this.LblDimension.Name = "LblDimension";
            this.local_menu.Name = "local_menu";
            this.local_menu_splitter.Name = "local_menu_splitter";
            this.lOpgaveOgKunde.Name = "lOpgaveOgKunde";
            this.Lv_employees.Name = "Lv_employees";
            this.mcTab.Name = "mcTab";
            this.move_line_to_another_wo.Name = "move_line_to_another_wo";
            this.open_purchase_order.Name = "open_purchase_order";
            this.pBund.Name = "pBund";
            this.pLinjer.Name = "pLinjer";
            this.PnlInfo.Name = "PnlInfo";
            this.RdoCalcLineProfitPriceType.Name = "RdoCalcLineProfitPriceType";
            this.SelectParentWorkOrder.Name = "SelectParentWorkOrder";
            this.Separator1.Name = "Separator1";
            this.Separator1_1.Name = "Separator1_1";
            this.Separator2.Name = "Separator2";
            this.Separator3.Name = "Separator3";
            this.Separator4.Name = "Separator4";
            this.Separator5.Name = "Separator5";
            this.Separator6.Name = "Separator6";
            this.Separator7.Name = "Separator7";
            this.show_batch_serie.Name = "show_batch_serie";
            this.show_or_noshow_invoiced_lines.Name = "show_or_noshow_invoiced_lines";
            this.sort_lines_date.Name = "sort_lines_date";
            this.sort_lines_type_01.Name = "sort_lines_type_01";
            this.sort_lines_type_02.Name = "sort_lines_type_02";
            this.tb_fixed_price.Name = "tb_fixed_price";
            this.tb_invFinansAfvigelse.Name = "tb_invFinansAfvigelse";
            this.tb_invFinansAfvProcent.Name = "tb_invFinansAfvProcent";
            this.tb_invFinansBudget.Name = "tb_invFinansBudget";
            this.tb_invFinansCost.Name = "tb_invFinansCost";
            this.tb_invFinansDB.Name = "tb_invFinansDB";
            this.tb_invFinansDG.Name = "tb_invFinansDG";
            this.tb_invFinansSales.Name = "tb_invFinansSales";
            this.tb_invVareAfvigelse.Name = "tb_invVareAfvigelse";
            this.tb_invVareAfvProcent.Name = "tb_invVareAfvProcent";
            this.tb_invVareBudget.Name = "tb_invVareBudget";
            this.tb_invVareCost.Name = "tb_invVareCost";
            this.tb_invVareDB.Name = "tb_invVareDB";
            this.tb_invVareDG.Name = "tb_invVareDG";
            this.tb_invVareSales.Name = "tb_invVareSales";
            this.tb_invYdelseAfvigelse.Name = "tb_invYdelseAfvigelse";
            this.tb_invYdelseAfvProcent.Name = "tb_invYdelseAfvProcent";
            this.tb_invYdelseBudget.Name = "tb_invYdelseBudget";
            this.tb_invYdelseCost.Name = "tb_invYdelseCost";
            this.tb_invYdelseDB.Name = "tb_invYdelseDB";
            this.tb_invYdelseDG.Name = "tb_invYdelseDG";
            this.tb_invYdelseSales.Name = "tb_invYdelseSales";
            this.tb_material_price.Name = "tb_material_price";
            this.tb_ydelser_price.Name = "tb_ydelser_price";
            this.tbAfgiftPrEnhed.Name = "tbAfgiftPrEnhed";
            this.tbAfgiftPrFaktura.Name = "tbAfgiftPrFaktura";
            this.tbAfgiftPrLinje.Name = "tbAfgiftPrLinje";
            this.tbAlfa1.Name = "tbAlfa1";
            this.tbAlfa2.Name = "tbAlfa2";
            this.tbAlfa3.Name = "tbAlfa3";
            this.tbAlfa4.Name = "tbAlfa4";
            this.tbAlfa5.Name = "tbAlfa5";
            this.tbAmountIsInvoiced.Name = "tbAmountIsInvoiced";
            this.tbBilagsNr.Name = "tbBilagsNr";
            this.tbBundRabatPct.Name = "tbBundRabatPct";
            this.tbEAN.Name = "tbEAN";
            this.tbEanFinKonto.Name = "tbEanFinKonto";
            this.tbEankontakt.Name = "tbEankontakt";
            this.tbFakAdr1.Name = "tbFakAdr1";
            this.tbFakAdr2.Name = "tbFakAdr2";
            this.tbFakAtt.Name = "tbFakAtt";
            this.tbFakBy.Name = "tbFakBy";
            this.tbFakLand.Name = "tbFakLand";
            this.tbFakMobil.Name = "tbFakMobil";
            this.tbFakNavn.Name = "tbFakNavn";
            this.tbFakPhone.Name = "tbFakPhone";
            this.tbFakPostNr.Name = "tbFakPostNr";
            this.tbFragt.Name = "tbFragt";
            this.tbKundeRef.Name = "tbKundeRef";
            this.tbKundeRef_fp.Name = "tbKundeRef_fp";
            this.tbLevAdr1.Name = "tbLevAdr1";
            this.tbLevAdr2.Name = "tbLevAdr2";
            this.tbLevAtt.Name = "tbLevAtt";
            this.tbLevBy.Name = "tbLevBy";
            this.tbLevLand.Name = "tbLevLand";
            this.tbLevNavn.Name = "tbLevNavn";
            this.tbLevPostNr.Name = "tbLevPostNr";
            this.tbLevVAT.Name = "tbLevVAT";
            this.tbLinjeKostPris.Name = "tbLinjeKostPris";
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeSubtotal.Name = "tbLinjeSubtotal";
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeVareType.Name = "tbLinjeVareType";
            this.tbLockedBy.Name = "tbLockedBy";
            this.tbMoms.Name = "tbMoms";
            this.tbMomsPct.Name = "tbMomsPct";
            this.tbMomspligtigt.Name = "tbMomspligtigt";
            this.tbMomspligtigtRest.Name = "tbMomspligtigtRest";
            this.tbMomsRest.Name = "tbMomsRest";
            this.tbNettoAfvigelse.Name = "tbNettoAfvigelse";
            this.tbNettoAfvProcent.Name = "tbNettoAfvProcent";
            this.tbNettoBudget.Name = "tbNettoBudget";
            this.tbNettoCost.Name = "tbNettoCost";
            this.tbNettoDB.Name = "tbNettoDB";
            this.tbNettoDG.Name = "tbNettoDG";
            this.tbNettoRealiseret.Name = "tbNettoRealiseret";
            this.tbOpgBeskrivelse.Name = "tbOpgBeskrivelse";
            this.tbOpgInternTxt.Name = "tbOpgInternTxt";
            this.tbOpgLoesning.Name = "tbOpgLoesning";
            this.tbOrdreReference.Name = "tbOrdreReference";
            this.tbPDFMail.Name = "tbPDFMail";
            this.tbProjektNummer.Name = "tbProjektNummer";
            this.tbRabatblb.Name = "tbRabatblb";
            this.tbSubtotal.Name = "tbSubtotal";
            this.tbSubtotalRest.Name = "tbSubtotalRest";
            this.tbTotal.Name = "tbTotal";
            this.tbTotalRest.Name = "tbTotalRest";
            this.Tbx_BookBy.Name = "Tbx_BookBy";
            this.tbx_full_text.Name = "tbx_full_text";
            this.Tbx_LevEmail.Name = "Tbx_LevEmail";
            this.Tbx_LevKundeNr.Name = "Tbx_LevKundeNr";
            this.Tbx_LevMobil.Name = "Tbx_LevMobil";
            this.Tbx_LevTlf.Name = "Tbx_LevTlf";
            this.tbx_opg_title.Name = "tbx_opg_title";
            this.TbxCalcLineProfitBOM.Name = "TbxCalcLineProfitBOM";
            this.TbxCalcLineProfitCollection.Name = "TbxCalcLineProfitCollection";
            this.TbxCalcLineProfitProduct.Name = "TbxCalcLineProfitProduct";
            this.TbxCalcLineProfitServices.Name = "TbxCalcLineProfitServices";
            this.TbxChildDisplayNo.Name = "TbxChildDisplayNo";
            this.TbxProductSurchargePct.Name = "TbxProductSurchargePct";
            this.TbxProductSurchargeProduct.Name = "TbxProductSurchargeProduct";
            this.TbxProductSurchargeText.Name = "TbxProductSurchargeText";
            this.TbxProForma.Name = "TbxProForma";
            this.TbxServiceSurchargePct.Name = "TbxServiceSurchargePct";
            this.TbxServiceSurchargeProduct.Name = "TbxServiceSurchargeProduct";
            this.TbxServiceSurchargeText.Name = "TbxServiceSurchargeText";
            this.tcThisBilag.Name = "tcThisBilag";
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton2.Name = "ultraButton2";
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraNumericEditor1.Name = "ultraNumericEditor1";
            this.ultraNumericEditor10.Name = "ultraNumericEditor10";
            this.ultraNumericEditor11.Name = "ultraNumericEditor11";
            this.ultraNumericEditor18.Name = "ultraNumericEditor18";
            this.ultraNumericEditor3.Name = "ultraNumericEditor3";
            this.ultraNumericEditor6.Name = "ultraNumericEditor6";
            this.ultraNumericEditor8.Name = "ultraNumericEditor8";
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel4.Name = "ultraPanel4";
            this.ultraPanel5.Name = "ultraPanel5";
            this.ultraPanel6.Name = "ultraPanel6";
            this.ultraPanel7.Name = "ultraPanel7";
            this.ultraSplitter1.Name = "ultraSplitter1";
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl10.Name = "ultraTabPageControl10";
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.work_order_2021_Fill_Panel.Name = "work_order_2021_Fill_Panel";
            this.tp_lines.Name = "tp_lines";
            this.mcTab.Tabs.AddRange(new UltraTab[] { new UltraTab("Liste", "Liste"), new UltraTab("Bilag", "Bilag ( Opgave )"), new UltraTab("Noter", "Noter ( Opgave )"), new UltraTab("Oversigt", "Oversigt ( Opgave )"), new UltraTab("WoSettings", "Opsætning ( Opgave )") });
            this.tcThisBilag.Tabs.AddRange(new UltraTab[] { new UltraTab("Linjer", "Linjer"), new UltraTab("Info", "Info"), new UltraTab("Faktura", "Faktura") });
            this.context_menu_list.Items.AddRange(new ToolStripItem[] { this.SelectParentWorkOrder, this.ChangeToParentWorkOrder, new ToolStripMenuItem { Name = "AddSubWorkorder", Text = "Opret underarbejdsordre" } });
            this.context_menu_lines.Items.AddRange(new ToolStripItem[] { this.change_value_on_field, this.Separator2, this.show_batch_serie });
            this.tp_lines.Controls.Add(this.CbDimension);
            this.Controls.AddRange(new Control[] {
                this._work_order_2021_Toolbars_Dock_Area_Bottom,
                this._work_order_2021_Toolbars_Dock_Area_Left,
                this._work_order_2021_Toolbars_Dock_Area_Right,
                this._work_order_2021_Toolbars_Dock_Area_Top,
                this.BrnReCalcLineProfit,
                this.btn_change_debitor,
                this.BtnCrmContacts,
                this.BtnProductSurchargeText,
                this.BtnServiceSurchargeText,
                this.buGenberegn,
                this.cb_delivery,
                this.Cb_departments,
                this.cb_inven_locations,
                this.Cb_planned_end_date,
                this.Cb_planned_end_time,
                this.Cb_planned_start_date,
                this.Cb_planned_start_time,
                this.Cb_responsible,
                this.cb_SalesPerson,
                this.Cb_type,
                this.Cb_wo_status,
                this.cbBetaling,
                this.cbBilagsDato,
                this.cbBilagsDato_info,
                this.cbBilagsType,
                this.cbDim,
                this.cbFakKundeNr,
                this.cbForfald,
                this.cbLevDato,
                this.cbLevering,
                this.cbOprettetDato,
                this.cbPrisKode,
                this.CbProductsOnLines,
                this.CbxCalcLineProfitBOM,
                this.CbxCalcLineProfitCollection,
                this.CbxCalcLineProfitProduct,
                this.CbxCalcLineProfitServices,
                this.CbxIsCritical,
                this.CbxUseCalcLineProfit,
                this.checkbox_EFak,
                this.checkbox_is_fixed_price,
                this.checkbox_Locked,
                this.checkbox_PDFFak,
                this.checkbox_PrintFak,
                this.checkbox_sync_to_mobil,
                this.eCompany,
                this.gbAndreOpgaver,
                this.gbDebinfo,
                this.gbDebinfoLev,
                this.gbOpgaveInfo,
                this.GbProductSurcharge,
                this.GbProfit,
                this.GbServiceSurcharge,
                this.gbTotaler,
                this.grid_lines,
                this.grid_list,
                this.grid_notes,
                this.gridAndreOpgaver,
                this.gridInvoices,
                this.l_delivery,
                this.label1,
                this.label10,
                this.label100,
                this.label101,
                this.label102,
                this.label103,
                this.label104,
                this.label105,
                this.label106,
                this.label107,
                this.label108,
                this.label109,
                this.label11,
                this.label110,
                this.label12,
                this.label13,
                this.label14,
                this.label15,
                this.label16,
                this.label17,
                this.label18,
                this.label19,
                this.label2,
                this.label20,
                this.label21,
                this.label22,
                this.label23,
                this.label24,
                this.label25,
                this.label26,
                this.label27,
                this.label28,
                this.label29,
                this.label3,
                this.label30,
                this.label31,
                this.label32,
                this.label33,
                this.label34,
                this.label35,
                this.label36,
                this.label37,
                this.label38,
                this.label39,
                this.label4,
                this.label40,
                this.label41,
                this.label42,
                this.label43,
                this.label44,
                this.label45,
                this.label46,
                this.label47,
                this.label48,
                this.label49,
                this.label5,
                this.label50,
                this.label51,
                this.label52,
                this.label53,
                this.label54,
                this.label55,
                this.label56,
                this.label57,
                this.label58,
                this.label59,
                this.label6,
                this.label60,
                this.label61,
                this.label62,
                this.label63,
                this.label64,
                this.label65,
                this.label66,
                this.label67,
                this.label68,
                this.label69,
                this.label7,
                this.label70,
                this.label71,
                this.label72,
                this.label73,
                this.label74,
                this.label75,
                this.label76,
                this.label77,
                this.label78,
                this.label79,
                this.label8,
                this.label80,
                this.label81,
                this.label82,
                this.label83,
                this.label84,
                this.label85,
                this.label86,
                this.label87,
                this.label88,
                this.label89,
                this.label9,
                this.label90,
                this.label91,
                this.label92,
                this.label93,
                this.label94,
                this.label95,
                this.label96,
                this.label97,
                this.label98,
                this.label99,
                this.LblAlfa1,
                this.LblAlfa2,
                this.LblAlfa3,
                this.LblAlfa4,
                this.LblAlfa5,
                this.LblChildDisplayNo,
                this.lblDepartments,
                this.LblDimension,
                this.local_menu,
                this.local_menu_splitter,
                this.lOpgaveOgKunde,
                this.Lv_employees,
                this.mcTab,
                this.pBund,
                this.pLinjer,
                this.PnlInfo,
                this.RdoCalcLineProfitPriceType,
                this.tb_fixed_price,
                this.tb_invFinansAfvigelse,
                this.tb_invFinansAfvProcent,
                this.tb_invFinansBudget,
                this.tb_invFinansCost,
                this.tb_invFinansDB,
                this.tb_invFinansDG,
                this.tb_invFinansSales,
                this.tb_invVareAfvigelse,
                this.tb_invVareAfvProcent,
                this.tb_invVareBudget,
                this.tb_invVareCost,
                this.tb_invVareDB,
                this.tb_invVareDG,
                this.tb_invVareSales,
                this.tb_invYdelseAfvigelse,
                this.tb_invYdelseAfvProcent,
                this.tb_invYdelseBudget,
                this.tb_invYdelseCost,
                this.tb_invYdelseDB,
                this.tb_invYdelseDG,
                this.tb_invYdelseSales,
                this.tb_material_price,
                this.tb_ydelser_price,
                this.tbAfgiftPrEnhed,
                this.tbAfgiftPrFaktura,
                this.tbAfgiftPrLinje,
                this.tbAlfa1,
                this.tbAlfa2,
                this.tbAlfa3,
                this.tbAlfa4,
                this.tbAlfa5,
                this.tbAmountIsInvoiced,
                this.tbBilagsNr,
                this.tbBundRabatPct,
                this.tbEAN,
                this.tbEanFinKonto,
                this.tbEankontakt,
                this.tbFakAdr1,
                this.tbFakAdr2,
                this.tbFakAtt,
                this.tbFakBy,
                this.tbFakLand,
                this.tbFakMobil,
                this.tbFakNavn,
                this.tbFakPhone,
                this.tbFakPostNr,
                this.tbFragt,
                this.tbKundeRef,
                this.tbKundeRef_fp,
                this.tbLevAdr1,
                this.tbLevAdr2,
                this.tbLevAtt,
                this.tbLevBy,
                this.tbLevLand,
                this.tbLevNavn,
                this.tbLevPostNr,
                this.tbLevVAT,
                this.tbLinjeKostPris,
                this.tbLinjeMomsBelob,
                this.tbLinjeMomsPligtigBelob,
                this.tbLinjeMomsProcent,
                this.tbLinjeRabatBelob,
                this.tbLinjeSubtotal,
                this.tbLinjeTotalBelobInklMoms,
                this.tbLinjeVareType,
                this.tbLockedBy,
                this.tbMoms,
                this.tbMomsPct,
                this.tbMomspligtigt,
                this.tbMomspligtigtRest,
                this.tbMomsRest,
                this.tbNettoAfvigelse,
                this.tbNettoAfvProcent,
                this.tbNettoBudget,
                this.tbNettoCost,
                this.tbNettoDB,
                this.tbNettoDG,
                this.tbNettoRealiseret,
                this.tbOpgBeskrivelse,
                this.tbOpgInternTxt,
                this.tbOpgLoesning,
                this.tbOrdreReference,
                this.tbPDFMail,
                this.tbProjektNummer,
                this.tbRabatblb,
                this.tbSubtotal,
                this.tbSubtotalRest,
                this.tbTotal,
                this.tbTotalRest,
                this.Tbx_BookBy,
                this.tbx_full_text,
                this.Tbx_LevEmail,
                this.Tbx_LevKundeNr,
                this.Tbx_LevMobil,
                this.Tbx_LevTlf,
                this.tbx_opg_title,
                this.TbxCalcLineProfitBOM,
                this.TbxCalcLineProfitCollection,
                this.TbxCalcLineProfitProduct,
                this.TbxCalcLineProfitServices,
                this.TbxChildDisplayNo,
                this.TbxProductSurchargePct,
                this.TbxProductSurchargeProduct,
                this.TbxProductSurchargeText,
                this.TbxProForma,
                this.TbxServiceSurchargePct,
                this.TbxServiceSurchargeProduct,
                this.TbxServiceSurchargeText,
                this.tcThisBilag,
                this.ultraButton1,
                this.ultraButton2,
                this.ultraGroupBox2,
                this.ultraGroupBox3,
                this.ultraGroupBox4,
                this.ultraLabel1,
                this.ultraLabel2,
                this.ultraLabel3,
                this.ultraNumericEditor1,
                this.ultraNumericEditor10,
                this.ultraNumericEditor11,
                this.ultraNumericEditor18,
                this.ultraNumericEditor3,
                this.ultraNumericEditor6,
                this.ultraNumericEditor8,
                this.ultraPanel1,
                this.ultraPanel2,
                this.ultraPanel3,
                this.ultraPanel4,
                this.ultraPanel5,
                this.ultraPanel6,
                this.ultraPanel7,
                this.ultraSplitter1,
                this.work_order_2021_Fill_Panel,
                this.tp_lines});
            this.change_value_on_field.Click += this.change_value_on_field_Click;
            this.Cb_planned_start_date.ValueChanged += this.Cb_planned_start_date_ValueChanged;
            this.Cb_planned_end_date.ValueChanged += this.Cb_planned_end_date_ValueChanged;
            this.Cb_planned_start_time.ValueChanged += this.Cb_planned_start_time_ValueChanged;
            this.Cb_planned_end_time.ValueChanged += this.Cb_planned_end_time_ValueChanged;
            this.tb_material_price.ValueChanged += this.tb_material_price_ValueChanged;
            this.tb_material_price.Leave += this.tb_material_price_Leave;
            this.tb_ydelser_price.ValueChanged += this.tb_ydelser_price_ValueChanged;
            this.tb_ydelser_price.Leave += this.tb_ydelser_price_Leave;
            this.buGenberegn.Click += this.buGenberegn_Click;
            this.change_location.Click += this.change_location_Click;
            this.gridInvoices.InitializeLayout += this.gridInvoices_InitializeLayout;
            this.gridInvoices.InitializeRow += this.gridInvoices_InitializeRow;
            this.gridInvoices.MouseClick += this.gridInvoices_MouseClick;
            this.grid_list.InitializeRow += this.grid_list_InitializeRow;
            this.grid_list.DoubleClickRow += this.grid_list_DoubleClickRow;
            this.grid_list.DoubleClickCell += this.grid_list_DoubleClickCell;
            this.grid_list.AfterRowActivate += this.grid_list_AfterRowActivate;
            this.grid_list.BeforeColumnChooserDisplayed += this.grid_list_BeforeColumnChooserDisplayed;
            this.grid_list.KeyDown += this.grid_list_KeyDown;
            this.grid_list.MouseDown += this.grid_list_MouseDown;
            this.grid_list.MouseDoubleClick += this.grid_list_MouseDoubleClick;
            this.grid_list.Leave += this.grid_list_Leave;
            this.grid_lines.AfterRowUpdate += this.grid_lines_AfterRowUpdate;
            this.Load += this.work_order_2021_Load;
            this.Shown += this.work_order_2021_Shown;
            this.grid_list.InitializeLayout += this.grid_list_InitializeLayout;
            this.grid_lines.InitializeLayout += this.grid_lines_InitializeLayout;
            this.grid_lines.InitializeRow += this.grid_lines_InitializeRow;
            this.grid_lines.BeforeCellUpdate += this.grid_lines_BeforeCellUpdate;
            this.Lv_employees.ItemCheckStateChanged += this.Lv_employees_ItemCheckStateChanged;
            this.Cb_wo_status.Enter += this.Cb_wo_status_Enter;
            this.Cb_wo_status.AfterCloseUp += this.Cb_wo_status_AfterCloseUp;
            this.Cb_wo_status.ValueChanged += this.Cb_wo_status_ValueChanged;
            this.Cb_responsible.InitializeLayout += this.Cb_responsible_InitializeLayout;
            this.Cb_responsible.ValueChanged += this.Cb_responsible_ValueChanged;
            this.Cb_type.AfterCloseUp += this.Cb_type_AfterCloseUp;
            this.mcTab.SelectedTabChanged += this.mcTab_SelectedTabChanged;
            this.mcTab.SelectedTabChanging += this.mcTab_SelectedTabChanging;
            this.BrnReCalcLineProfit.Click += this.BrnReCalcLineProfit_Click;
            this.local_menu.ItemClick += this.local_menu_ItemClick;
            this.local_menu.Leave += this.local_menu_Leave;
            this.ultraToolbarsManager1.ToolClick += this.ultraToolbarsManager1_ToolClick;
            this.KeyDown += this.work_order_2021_KeyDown;
            this.FormClosing += this.work_order_2021_FormClosing;
            this.Lv_employees.MouseEnterElement += this.Lv_employees_MouseEnterElement;
            this.create_mps.Click += this.create_mps_Click;
            this.show_batch_serie.Click += this.show_batch_serie_Click;
            this.cb_delivery.InitializeLayout += this.cb_delivery_InitializeLayout;
            this.gbDebinfoLev.Click += this.gbDebinfoLev_Click;
            this.CbProductsOnLines.InitializeLayout += this.CbProductsOnLines_InitializeLayout;
            this.grid_lines.BeforeRowUpdate += this.grid_lines_BeforeRowUpdate;
            this.grid_lines.BeforeCellDeactivate += this.grid_lines_BeforeCellDeactivate;
            this.grid_lines.BeforeRowDeactivate += this.grid_lines_BeforeRowDeactivate;
            this.grid_lines.AfterCellUpdate += this.grid_lines_AfterCellUpdate;
            this.Cb_type.InitializeLayout += this.Cb_type_InitializeLayout;
            this.Cb_departments.InitializeLayout += this.Cb_departments_InitializeLayout;
            this.cbDim.InitializeLayout += this.cbDim_InitializeLayout;
            this.checkbox_sync_to_mobil.CheckedChanged += this.checkbox_sync_to_mobil_CheckedChanged;
            this.insert_line_under.Click += this.insert_line_under_Click;
            this.delete_line.Click += this.delete_line_Click;
            this.insert_line_at_bottom.Click += this.insert_line_at_bottom_Click;
            this.sort_lines_date.Click += this.sort_lines_date_Click;
            this.sort_lines_type_01.Click += this.sort_lines_type_01_Click;
            this.sort_lines_type_02.Click += this.sort_lines_type_02_Click;
            this.collect_lines.Click += this.collect_lines_Click;
            this.show_or_noshow_invoiced_lines.Click += this.show_or_noshow_invoiced_lines_Click;
            this.move_line_to_another_wo.Click += this.move_line_to_another_wo_Click;
            this.CbxUseCalcLineProfit.CheckedChanged += this.CbxUseCalcLineProfit_CheckedChanged;
            this.TbxProductSurchargeProduct.KeyDown += this.TbxProductSurchargeProduct_KeyDown;
            this.TbxServiceSurchargeProduct.KeyDown += this.TbxServiceSurchargeProduct_KeyDown;
            this.BtnProductSurchargeText.Click += this.BtnProductSurchargeText_Click;
            this.BtnServiceSurchargeText.Click += this.BtnServiceSurchargeText_Click;
            this.SelectParentWorkOrder.Click += this.SelectParentWorkOrder_Click;
            this.ChangeToParentWorkOrder.Click += this.ChangeToParentWorkOrder_Click;
            this.cbPrisKode.InitializeLayout += this.cbPrisKode_InitializeLayout;
            this.cbBetaling.InitializeLayout += this.cbBetaling_InitializeLayout;
            this.grid_notes.InitializeLayout += this.grid_notes_InitializeLayout;
            this.grid_notes.AfterRowUpdate += this.grid_notes_AfterRowUpdate;
            this.grid_notes.BeforeRowActivate += this.grid_notes_BeforeRowActivate;
            this.grid_notes.KeyDown += this.grid_notes_KeyDown;
            this.grid_notes.AfterRowActivate += this.grid_notes_AfterRowActivate;
            this.gridAndreOpgaver.InitializeLayout += this.gridAndreOpgaver_InitializeLayout;
            this.gridAndreOpgaver.InitializeRow += this.gridAndreOpgaver_InitializeRow;
            this.tbFakPostNr.Leave += this.tbFakPostNr_Leave;
            this.btn_change_debitor.Click += this.btn_change_debitor_Click;
            this.cbBilagsDato.ValueChanged += this.cbBilagsDato_ValueChanged;
            this.tbx_opg_title.ValueChanged += this.tbx_opg_title_ValueChanged;
            this.tbx_opg_title.Leave += this.tbx_opg_title_Leave;
            this.cb_inven_locations.InitializeLayout += this.cb_inven_locations_InitializeLayout;
            this.tbKundeRef_fp.ValueChanged += this.tbKundeRef_fp_ValueChanged;
            this.tbKundeRef.ValueChanged += this.tbKundeRef_ValueChanged;
            this.tbLevPostNr.Leave += this.tbLevPostNr_Leave;
            this.Goto_invoice.Click += this.Goto_invoice_Click;
            this.tbOpgBeskrivelse.KeyDown += this.tbOpgBeskrivelse_KeyDown;
            this.tbOpgLoesning.KeyDown += this.tbOpgLoesning_KeyDown;
            this.tbOpgInternTxt.KeyDown += this.tbOpgInternTxt_KeyDown;
            this.grid_lines.KeyDown += this.grid_lines_KeyDown;
            this.grid_lines.MouseEnterElement += this.grid_lines_MouseEnterElement;
            this.grid_lines.MouseLeaveElement += this.grid_lines_MouseLeaveElement;
            this.grid_lines.BeforeColumnChooserDisplayed += this.grid_lines_BeforeColumnChooserDisplayed;
            this.Name = "work_order_2021";
            this.Text = "Arbejdsordre";
        }

        /// <summary>
        /// As the single-total overload, with the line totals in the customer's currency (Ialt) and in the
        /// base currency (IaltRV) apart: first every line of LinieType 1 whose item is not excluded from
        /// the surcharge, then on top the lines whose item type is in the product type's set.
        /// </summary>
        private void CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer, out decimal sales_priceVAL, out decimal sales_priceRV)
        {
            sales_priceVAL = 0;
            sales_priceRV = 0;

            decimal _sales_priceVAL = 0;
            decimal _sales_priceRV = 0;
            // Holds the item types that count toward the second sum. ProductType 0 gives {0, 3,
            // 5}, 1 gives {1}, and any other value leaves it empty, so both outputs stay 0.
            List<int> ServiceArray = new List<int>();
            try
            {
                if (ProductType == 0)
                {
                    ServiceArray.Add(0);
                    ServiceArray.Add(3);
                    ServiceArray.Add(5);
                }
                else if (ProductType == 1)
                {
                    ServiceArray.Add(1);
                }
                if (ServiceArray.Count > 0)
                {
                    // Type 4 joins the set only when the inventory setting equals the requested
                    // ProductType.
                    if (inventory_settings.assemble_product_type_on_lines == ProductType)
                    {
                        ServiceArray.Add(4);
                    }
                    short LinieType = 1;
                    // A null ialt or ialtRV makes Field<decimal> throw. The catch below then logs
                    // it and keeps the partial sums.
                    foreach (var item in _dtOpgLinjer.AsEnumerable().Where(o => o.Field<short>("LinieType") == LinieType).Select(o => new { ProductNo = o.Field<string>("VareNr"), TotalVAL = o.Field<decimal>("ialt"), TotalRV = o.Field<decimal>("ialtRV") }).ToList())
                    {
                        // A product number with no static product counts as not excluded, so its
                        // line is still summed here.
                        if (!(ProductTools.GetStaticProductToList(item.ProductNo).Select(o => new { o.ExcludeSurchargeWO }).FirstOrDefault()?.ExcludeSurchargeWO ?? false))
                        {
                            sales_priceVAL += item.TotalVAL;
                            sales_priceRV += item.TotalRV;
                        }
                    }
                    foreach (var item in _dtOpgLinjer.AsEnumerable().Where(o => o.Field<short>("LinieType") == LinieType).Select(o => new { ProductNo = o.Field<string>("VareNr"), TotalVAL = o.Field<decimal>("ialt"), TotalRV = o.Field<decimal>("ialtRV") }).ToList())
                    {
                        // Unlike the first pass, a line needs a known static product to be counted
                        // here.
                        var staticProduct = ProductTools.GetStaticProductToList(item.ProductNo).Select(o => new { o.VareType, o.ExcludeSurchargeWO }).FirstOrDefault();
                        if (staticProduct != null && !staticProduct.ExcludeSurchargeWO.GetValueOrDefault())
                        {
                            int vareType = 0;
                            // A VareType that will not parse becomes 0, which falls in the set for
                            // ProductType 0.
                            int.TryParse(Convert.ToString(staticProduct.VareType), out vareType);
                            if (ServiceArray.Contains(vareType))
                            {
                                _sales_priceVAL += item.TotalVAL;
                                _sales_priceRV += item.TotalRV;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs CalcSurchageSalesPrice", ex, Environment.NewLine + "ProductType: " + ProductType);
            }

            // Worked example for ProductType 0: line A of type 0 with ialt 100 and line B of type
            // 1 with ialt 50. The first pass gives 150 and the second gives 100, so sales_priceVAL
            // ends at 250.
            sales_priceVAL += _sales_priceVAL;
            sales_priceRV += _sales_priceRV;
        }
    }
}
