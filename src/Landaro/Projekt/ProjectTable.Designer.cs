namespace Landaro.Projekt
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Landaro.Reports;
    using Landaro.DAL;

    using Landaro.Parameters;
    using LandaroUtilities;
    using Landaro.Utilities;
    using Infragistics.Win.UltraWinGrid;
    using GlobalFormLib;
    using System.Collections.Generic;
    using Landaro.Functions;

    public partial class ProjectTable : Form
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance82 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();

            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tb_task_description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tb_task_solution = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TabPage_proj_description = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tab_proj_description = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TabPage_proj_solution = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tab_proj_solution = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_task_Info = new Infragistics.Win.Misc.UltraGroupBox();
            this.lbl_OpgOgKunde = new System.Windows.Forms.Label();
            this.tb_task_Intern_txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label66 = new System.Windows.Forms.Label();
            this.tc_task_tekster = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage5 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.TabPage_projects = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridProject = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_proj_DebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            this.label78 = new System.Windows.Forms.Label();
            this.tb_proj_LevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_LevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_LevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_LevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_LevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_LevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.e_proj_Company = new System.Windows.Forms.TextBox();
            this.cb_proj_LevNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_Levering = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.gb_proj_invoice = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_proj_arter_invoice = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_arter = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_Linje_Meda = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_LinjeArter = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label62 = new System.Windows.Forms.Label();
            this.tbProjTotalAmount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.btn_change_debitor = new Infragistics.Win.Misc.UltraButton();
            this.cb_proj_BilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label85 = new System.Windows.Forms.Label();
            this.cb_proj_LevDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label86 = new System.Windows.Forms.Label();
            this.cb_proj_Forfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label87 = new System.Windows.Forms.Label();
            this.label83 = new System.Windows.Forms.Label();
            this.cb_proj_PrintFak = new System.Windows.Forms.CheckBox();
            this.label84 = new System.Windows.Forms.Label();
            this.cb_proj_EFak = new System.Windows.Forms.CheckBox();
            this.label81 = new System.Windows.Forms.Label();
            this.tb_proj_EanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label82 = new System.Windows.Forms.Label();
            this.tb_proj_KundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_OrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label80 = new System.Windows.Forms.Label();
            this.tb_proj_FakLand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label79 = new System.Windows.Forms.Label();
            this.cb_proj_BilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_proj_BilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.tb_proj_Alfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label39 = new System.Windows.Forms.Label();
            this.tb_proj_Rabatblb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_PDFMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_LockedBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_proj_PrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_proj_Eankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_EAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label38 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_proj_PDFFak = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.tb_proj_FakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_FakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_FakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_FakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_FakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_FakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_proj_Locked = new System.Windows.Forms.CheckBox();
            this.cb_proj_Betaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_FakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gb_proj_Info = new Infragistics.Win.Misc.UltraGroupBox();
            this.lProjektNo = new System.Windows.Forms.Label();
            this.cbProjekt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.Type = new System.Windows.Forms.Label();
            this.cb_proj_type = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.gb_proj_employees = new Infragistics.Win.Misc.UltraGroupBox();
            this.clb_proj_employees = new System.Windows.Forms.CheckedListBox();
            this.cb_proj_planlagt_slut = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.tab_proj_Intern_txt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_cb_proj_planlagt_slut = new System.Windows.Forms.Label();
            this.cb_proj_planlagt_start = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lbl_cb_proj_planlagt_start = new System.Windows.Forms.Label();
            this.lbl_cb_proj_responsible = new System.Windows.Forms.Label();
            this.cb_proj_responsible = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lbl_tab_proj_Intern_txt = new System.Windows.Forms.Label();
            this.tb_proj_oprettet_af = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_proj_oprettet_dato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.lbl_cb_proj_oprettet_dato = new System.Windows.Forms.Label();
            this.lbl_tb_proj_oprettet_af = new System.Windows.Forms.Label();
            this.cb_proj_status = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbl_cb_proj_status = new System.Windows.Forms.Label();
            this.tc_proj_tekster = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_Project_Status = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pBundStatusFaktura = new System.Windows.Forms.Panel();
            this.gbStatusFaktura = new Infragistics.Win.Misc.UltraGroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tbProjNowAmountTotalDG = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbProjNowAmountTotalStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label52 = new System.Windows.Forms.Label();
            this.tbProjForbrugTotalStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label51 = new System.Windows.Forms.Label();
            this.tbProjRestAmountTotalStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label35 = new System.Windows.Forms.Label();
            this.tbProjIsAmountTotalStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label23 = new System.Windows.Forms.Label();
            this.tbProjAmountTotalStatus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new System.Windows.Forms.Label();
            this.TabPage_proj_lines = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.Splitter_proj = new Infragistics.Win.Misc.UltraSplitter();
            this.grid_proj_lines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pLinjer = new System.Windows.Forms.Panel();
            this.tbKreditorNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label50 = new System.Windows.Forms.Label();
            this.tbBilagsNummer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label49 = new System.Windows.Forms.Label();
            this.tbLinjeKostPris = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.tbLinjeRabatBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeTotalBelobInklMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.tbLinjeMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.tbLinjeMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.tbLinjeMomsPligtigBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.pBund = new System.Windows.Forms.Panel();
            this.gb_proj_Totaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_proj_Subtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_proj_Total = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_proj_Moms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_proj_MomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_proj_Momspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_proj_Fragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_proj_BundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.TabPage_budget = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_proj_budget_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pBudgetInvoiceLinjer = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.tbTotalInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.grid_proj_budget = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.pBudgetMaterialeLinjer = new System.Windows.Forms.Panel();
            this.label24 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.tbTotalMateriale = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.TabPage_task = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_task_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage4 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_proj_invoice = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbFakturaAmountTotals = new Infragistics.Win.Misc.UltraGroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label54 = new System.Windows.Forms.Label();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label55 = new System.Windows.Forms.Label();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label77 = new System.Windows.Forms.Label();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label97 = new System.Windows.Forms.Label();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label98 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rowEditInvoiceTemLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.tbILQuantity = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.buInvoiceSave = new Infragistics.Win.Misc.UltraButton();
            this.buInvoiceCancel = new Infragistics.Win.Misc.UltraButton();
            this.tbILAmount = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbILArt = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbILtext = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.rowEditMateialeTemLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.tbMLQuantity = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.buSaveMateriale = new Infragistics.Win.Misc.UltraButton();
            this.buCancelMateriale = new Infragistics.Win.Misc.UltraButton();
            this.tbMLAmount = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbMLArt = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbMLtext = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridRowEditTemplate1 = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraGridCellProxy1 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy2 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy3 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy4 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy5 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.ultraGridCellProxy6 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy7 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy8 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy9 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraGridCellProxy10 = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.tbCostPrice = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbListPrice = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLinieMedarIni = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbVarreNr = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.lErrorText = new Infragistics.Win.Misc.UltraLabel();
            this.tbVareNrEdit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAntal = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbRabatPct = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbAvance = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbIalt = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.buSave = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.tbPris = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbart_id = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLeveringsDato = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLinieType = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbBetegnelse = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._OpgaveListe_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._OpgaveListe_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OpgaveListe_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OpgaveListe_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ProjectTable_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.tab_control_main = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_task_description)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_task_solution)).BeginInit();
            this.TabPage_proj_description.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_proj_description)).BeginInit();
            this.TabPage_proj_solution.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_proj_solution)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_task_Info)).BeginInit();
            this.gb_task_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_task_Intern_txt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tc_task_tekster)).BeginInit();
            this.tc_task_tekster.SuspendLayout();
            this.TabPage_projects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProject)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_proj_DebinfoLev)).BeginInit();
            this.gb_proj_DebinfoLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LevNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_LevNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_proj_invoice)).BeginInit();
            this.gb_proj_invoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_arter_invoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_arter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_Linje_Meda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_LinjeArter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjTotalAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_BilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_LevDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_Forfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_EanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_KundeRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_OrdreReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_BilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_BilagsNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Alfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Rabatblb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_PDFMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_LockedBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_PrisKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Eankontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_EAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_FakNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_Betaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_FakKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_proj_Info)).BeginInit();
            this.gb_proj_Info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbProjekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_proj_employees)).BeginInit();
            this.gb_proj_employees.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_planlagt_slut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab_proj_Intern_txt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_planlagt_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_responsible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_oprettet_af)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_oprettet_dato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tc_proj_tekster)).BeginInit();
            this.tc_proj_tekster.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_Project_Status)).BeginInit();
            this.pBundStatusFaktura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbStatusFaktura)).BeginInit();
            this.gbStatusFaktura.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjNowAmountTotalDG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjNowAmountTotalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjForbrugTotalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjRestAmountTotalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjIsAmountTotalStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbProjAmountTotalStatus)).BeginInit();
            this.TabPage_proj_lines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_proj_lines)).BeginInit();
            this.pLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbKreditorNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeKostPris)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_proj_Totaler)).BeginInit();
            this.gb_proj_Totaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Subtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Total)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Moms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_MomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Momspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_Fragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_proj_BundRabatPct)).BeginInit();
            this.TabPage_budget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_proj_budget_invoice)).BeginInit();
            this.pBudgetInvoiceLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_proj_budget)).BeginInit();
            this.pBudgetMaterialeLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotalMateriale)).BeginInit();
            this.TabPage_task.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_task_list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_proj_invoice)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbFakturaAmountTotals)).BeginInit();
            this.gbFakturaAmountTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditInvoiceTemLine)).BeginInit();
            this.rowEditInvoiceTemLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditMateialeTemLine)).BeginInit();
            this.rowEditMateialeTemLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridRowEditTemplate1)).BeginInit();
            this.ultraGridRowEditTemplate1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
            this.rowEditTemplateLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.ProjectTable_Fill_Panel.ClientArea.SuspendLayout();
            this.ProjectTable_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tab_control_main)).BeginInit();
            this.tab_control_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.tb_task_description);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(638, 148);
            // 
            // tb_task_description
            // 
            this.tb_task_description.AcceptsReturn = true;
            this.tb_task_description.AccessibleDescription = "";
            this.tb_task_description.AccessibleName = "";
            appearance44.BackColor = System.Drawing.Color.White;
            appearance44.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance44.TextHAlignAsString = "Left";
            this.tb_task_description.Appearance = appearance44;
            this.tb_task_description.BackColor = System.Drawing.Color.White;
            this.tb_task_description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_task_description.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_task_description.Location = new System.Drawing.Point(0, 0);
            this.tb_task_description.Multiline = true;
            this.tb_task_description.Name = "tb_task_description";
            this.tb_task_description.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_task_description.Size = new System.Drawing.Size(638, 148);
            this.tb_task_description.TabIndex = 70;
            this.tb_task_description.UseAppStyling = false;
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.tb_task_solution);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(638, 148);
            // 
            // tb_task_solution
            // 
            this.tb_task_solution.AcceptsReturn = true;
            this.tb_task_solution.AccessibleDescription = "";
            this.tb_task_solution.AccessibleName = "";
            appearance45.BackColor = System.Drawing.Color.White;
            appearance45.ForeColor = System.Drawing.Color.Green;
            appearance45.TextHAlignAsString = "Left";
            this.tb_task_solution.Appearance = appearance45;
            this.tb_task_solution.BackColor = System.Drawing.Color.White;
            this.tb_task_solution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_task_solution.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_task_solution.Location = new System.Drawing.Point(0, 0);
            this.tb_task_solution.Multiline = true;
            this.tb_task_solution.Name = "tb_task_solution";
            this.tb_task_solution.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_task_solution.Size = new System.Drawing.Size(638, 148);
            this.tb_task_solution.TabIndex = 10;
            this.tb_task_solution.UseAppStyling = false;
            // 
            // TabPage_proj_description
            // 
            this.TabPage_proj_description.Controls.Add(this.tab_proj_description);
            this.TabPage_proj_description.Location = new System.Drawing.Point(1, 23);
            this.TabPage_proj_description.Name = "TabPage_proj_description";
            this.TabPage_proj_description.Size = new System.Drawing.Size(268, 104);
            // 
            // tab_proj_description
            // 
            this.tab_proj_description.AcceptsReturn = true;
            this.tab_proj_description.AccessibleDescription = "";
            this.tab_proj_description.AccessibleName = "";
            appearance46.BackColor = System.Drawing.Color.White;
            appearance46.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance46.TextHAlignAsString = "Left";
            this.tab_proj_description.Appearance = appearance46;
            this.tab_proj_description.BackColor = System.Drawing.Color.White;
            this.tab_proj_description.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_proj_description.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_proj_description.Location = new System.Drawing.Point(0, 0);
            this.tab_proj_description.Multiline = true;
            this.tab_proj_description.Name = "tab_proj_description";
            this.tab_proj_description.ReadOnly = true;
            this.tab_proj_description.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tab_proj_description.Size = new System.Drawing.Size(268, 104);
            this.tab_proj_description.TabIndex = 70;
            this.tab_proj_description.UseAppStyling = false;
            // 
            // TabPage_proj_solution
            // 
            this.TabPage_proj_solution.Controls.Add(this.tab_proj_solution);
            this.TabPage_proj_solution.Location = new System.Drawing.Point(-10000, -10000);
            this.TabPage_proj_solution.Name = "TabPage_proj_solution";
            this.TabPage_proj_solution.Size = new System.Drawing.Size(268, 104);
            // 
            // tab_proj_solution
            // 
            this.tab_proj_solution.AcceptsReturn = true;
            this.tab_proj_solution.AccessibleDescription = "";
            this.tab_proj_solution.AccessibleName = "";
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.ForeColor = System.Drawing.Color.Green;
            appearance49.TextHAlignAsString = "Left";
            this.tab_proj_solution.Appearance = appearance49;
            this.tab_proj_solution.BackColor = System.Drawing.Color.White;
            this.tab_proj_solution.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_proj_solution.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_proj_solution.Location = new System.Drawing.Point(0, 0);
            this.tab_proj_solution.Multiline = true;
            this.tab_proj_solution.Name = "tab_proj_solution";
            this.tab_proj_solution.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tab_proj_solution.Size = new System.Drawing.Size(268, 104);
            this.tab_proj_solution.TabIndex = 10;
            this.tab_proj_solution.UseAppStyling = false;
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.gb_task_Info);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1306, 203);
            // 
            // gb_task_Info
            // 
            appearance50.BackColor = System.Drawing.Color.LightGray;
            appearance50.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_task_Info.Appearance = appearance50;
            this.gb_task_Info.Controls.Add(this.lbl_OpgOgKunde);
            this.gb_task_Info.Controls.Add(this.tb_task_Intern_txt);
            this.gb_task_Info.Controls.Add(this.label66);
            this.gb_task_Info.Controls.Add(this.tc_task_tekster);
            this.gb_task_Info.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance51.FontData.SizeInPoints = 10F;
            appearance51.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_task_Info.HeaderAppearance = appearance51;
            this.gb_task_Info.Location = new System.Drawing.Point(0, 0);
            this.gb_task_Info.Name = "gb_task_Info";
            this.gb_task_Info.Size = new System.Drawing.Size(1306, 203);
            this.gb_task_Info.TabIndex = 565;
            // 
            // lbl_OpgOgKunde
            // 
            this.lbl_OpgOgKunde.AutoSize = true;
            this.lbl_OpgOgKunde.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_OpgOgKunde.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lbl_OpgOgKunde.Location = new System.Drawing.Point(4, 183);
            this.lbl_OpgOgKunde.Name = "lbl_OpgOgKunde";
            this.lbl_OpgOgKunde.Size = new System.Drawing.Size(186, 17);
            this.lbl_OpgOgKunde.TabIndex = 616;
            this.lbl_OpgOgKunde.Text = "OPG NUMMER OG KUNDE ";
            this.lbl_OpgOgKunde.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_task_Intern_txt
            // 
            this.tb_task_Intern_txt.AcceptsReturn = true;
            this.tb_task_Intern_txt.AccessibleDescription = "";
            this.tb_task_Intern_txt.AccessibleName = "";
            appearance52.BackColor = System.Drawing.Color.White;
            appearance52.ForeColor = System.Drawing.Color.Red;
            appearance52.TextHAlignAsString = "Left";
            this.tb_task_Intern_txt.Appearance = appearance52;
            this.tb_task_Intern_txt.BackColor = System.Drawing.Color.White;
            this.tb_task_Intern_txt.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_task_Intern_txt.Location = new System.Drawing.Point(655, 25);
            this.tb_task_Intern_txt.Multiline = true;
            this.tb_task_Intern_txt.Name = "tb_task_Intern_txt";
            this.tb_task_Intern_txt.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_task_Intern_txt.Size = new System.Drawing.Size(540, 155);
            this.tb_task_Intern_txt.TabIndex = 80;
            this.tb_task_Intern_txt.UseAppStyling = false;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Location = new System.Drawing.Point(670, 10);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(60, 13);
            this.label66.TabIndex = 578;
            this.label66.Text = "Intern tekst";
            // 
            // tc_task_tekster
            // 
            this.tc_task_tekster.Controls.Add(this.ultraTabSharedControlsPage5);
            this.tc_task_tekster.Controls.Add(this.ultraTabPageControl4);
            this.tc_task_tekster.Controls.Add(this.ultraTabPageControl5);
            this.tc_task_tekster.Location = new System.Drawing.Point(7, 6);
            this.tc_task_tekster.Name = "tc_task_tekster";
            this.tc_task_tekster.SharedControlsPage = this.ultraTabSharedControlsPage5;
            this.tc_task_tekster.Size = new System.Drawing.Size(642, 174);
            this.tc_task_tekster.TabIndex = 10;
            ultraTab1.TabPage = this.ultraTabPageControl4;
            ultraTab1.Text = "Beskrivelse";
            ultraTab2.TabPage = this.ultraTabPageControl5;
            ultraTab2.Text = "Løsning";
            this.tc_task_tekster.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tc_task_tekster.TabStop = false;
            // 
            // ultraTabSharedControlsPage5
            // 
            this.ultraTabSharedControlsPage5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage5.Name = "ultraTabSharedControlsPage5";
            this.ultraTabSharedControlsPage5.Size = new System.Drawing.Size(638, 148);
            // 
            // TabPage_projects
            // 
            this.TabPage_projects.Controls.Add(this.gridProject);
            this.TabPage_projects.Location = new System.Drawing.Point(-10000, -10000);
            this.TabPage_projects.Name = "TabPage_projects";
            this.TabPage_projects.Size = new System.Drawing.Size(1310, 636);
            // 
            // gridProject
            // 
            this.gridProject.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridProject.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProject.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridProject.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridProject.DisplayLayout.GroupByBox.Hidden = true;
            this.gridProject.DisplayLayout.MaxColScrollRegions = 1;
            this.gridProject.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridProject.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridProject.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProject.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridProject.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridProject.DisplayLayout.Override.CellPadding = 0;
            this.gridProject.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.gridProject.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridProject.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            this.gridProject.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridProject.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridProject.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridProject.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridProject.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProject.Location = new System.Drawing.Point(0, 0);
            this.gridProject.Name = "gridProject";
            this.gridProject.Size = new System.Drawing.Size(1310, 636);
            this.gridProject.TabIndex = 0;
            this.gridProject.Text = "ultraGrid1";
            this.gridProject.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridProject_InitializeLayout);
            this.gridProject.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridProject_InitializeRow);
            this.gridProject.AfterRowActivate += new System.EventHandler(this.gridProject_AfterRowActivate);
            this.gridProject.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridProject_DoubleClickRow);
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.gb_proj_DebinfoLev);
            this.ultraTabPageControl9.Controls.Add(this.gb_proj_invoice);
            this.ultraTabPageControl9.Controls.Add(this.gb_proj_Info);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(1310, 636);
            // 
            // gb_proj_DebinfoLev
            // 
            appearance82.BackColor = System.Drawing.Color.LightGray;
            appearance82.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_proj_DebinfoLev.Appearance = appearance82;
            this.gb_proj_DebinfoLev.Controls.Add(this.label78);
            this.gb_proj_DebinfoLev.Controls.Add(this.tb_proj_LevBy);
            this.gb_proj_DebinfoLev.Controls.Add(this.tb_proj_LevPostNr);
            this.gb_proj_DebinfoLev.Controls.Add(this.tb_proj_LevAdr2);
            this.gb_proj_DebinfoLev.Controls.Add(this.tb_proj_LevAdr1);
            this.gb_proj_DebinfoLev.Controls.Add(this.tb_proj_LevAtt);
            this.gb_proj_DebinfoLev.Controls.Add(this.tb_proj_LevNavn);
            this.gb_proj_DebinfoLev.Controls.Add(this.label42);
            this.gb_proj_DebinfoLev.Controls.Add(this.label43);
            this.gb_proj_DebinfoLev.Controls.Add(this.label44);
            this.gb_proj_DebinfoLev.Controls.Add(this.label45);
            this.gb_proj_DebinfoLev.Controls.Add(this.label46);
            this.gb_proj_DebinfoLev.Controls.Add(this.label47);
            this.gb_proj_DebinfoLev.Controls.Add(this.e_proj_Company);
            this.gb_proj_DebinfoLev.Controls.Add(this.cb_proj_LevNr);
            this.gb_proj_DebinfoLev.Controls.Add(this.cb_proj_Levering);
            this.gb_proj_DebinfoLev.Controls.Add(this.label48);
            this.gb_proj_DebinfoLev.Dock = System.Windows.Forms.DockStyle.Top;
            appearance47.FontData.SizeInPoints = 10F;
            appearance47.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.gb_proj_DebinfoLev.HeaderAppearance = appearance47;
            this.gb_proj_DebinfoLev.Location = new System.Drawing.Point(0, 365);
            this.gb_proj_DebinfoLev.Name = "gb_proj_DebinfoLev";
            this.gb_proj_DebinfoLev.Size = new System.Drawing.Size(1310, 135);
            this.gb_proj_DebinfoLev.TabIndex = 567;
            this.gb_proj_DebinfoLev.Text = "Projekt leveringskunde";
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Location = new System.Drawing.Point(6, 28);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(233, 13);
            this.label78.TabIndex = 684;
            this.label78.Text = "Vælg- Adresse = Ctrl+A / Vælg- Debitor = Ctrl+D";
            // 
            // tb_proj_LevBy
            // 
            this.tb_proj_LevBy.AccessibleDescription = "";
            this.tb_proj_LevBy.AccessibleName = "";
            appearance48.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevBy.Appearance = appearance48;
            this.tb_proj_LevBy.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevBy.Location = new System.Drawing.Point(393, 105);
            this.tb_proj_LevBy.Name = "tb_proj_LevBy";
            this.tb_proj_LevBy.ReadOnly = true;
            this.tb_proj_LevBy.Size = new System.Drawing.Size(147, 21);
            this.tb_proj_LevBy.TabIndex = 98;
            // 
            // tb_proj_LevPostNr
            // 
            appearance53.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevPostNr.Appearance = appearance53;
            this.tb_proj_LevPostNr.BackColor = System.Drawing.Color.White;
            this.tb_proj_LevPostNr.Location = new System.Drawing.Point(320, 105);
            this.tb_proj_LevPostNr.Name = "tb_proj_LevPostNr";
            this.tb_proj_LevPostNr.ReadOnly = true;
            this.tb_proj_LevPostNr.Size = new System.Drawing.Size(67, 21);
            this.tb_proj_LevPostNr.TabIndex = 97;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
            InitializeComponentPart8();
        }
    }
}
