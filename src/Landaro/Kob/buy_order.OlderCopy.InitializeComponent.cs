/*
 * Builds the buy_order form's controls: it creates the editors, grids, tab pages and toolbar
 * areas, suspends their layout, configures the two grids and the disabled line-total fields, then
 * hands off to InitializeComponentPart2 through InitializeComponentPart7.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinExplorerBar;

using struct_Debtor;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using FastReport;

using ReportFunction;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Kob.Objects;
using Landaro.DAL;
using Landaro.Common;
using Infragistics.Win;
using Landaro.BL.Inventory;
using System.Drawing.Printing;
using LandaroThirdParty;

namespace Landaro.Kob
{
    public partial class buy_order : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout is suspended and BeginInit is called on the controls before any property is set,
        /// so the grids and editors take their settings as one batch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridBilag = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pLinjerAll = new Infragistics.Win.Misc.UltraPanel();
            this.gridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraSplitter2 = new Infragistics.Win.Misc.UltraSplitter();
            this.pLinjer = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.tbLinjeLeveret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeFaktureret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label48 = new System.Windows.Forms.Label();
            this.tbLinjeRabatBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeTotalBelobInklMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.tbLinjeMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.tbLinjeMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.tbLinjeMomsPligtigBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.gbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lDim = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_added_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label40 = new System.Windows.Forms.Label();
            this.lErrorText = new Infragistics.Win.Misc.UltraLabel();
            this.lKeyPressed = new System.Windows.Forms.Label();
            this.cbDanOCRLinje = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label53 = new System.Windows.Forms.Label();
            this.tbFIK_ID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbCreditorNoOCR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbIndbetalArt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbBankRegNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankSWITFT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankIBAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBankkonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.tbBankNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label56 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.tbEksterntBilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label50 = new System.Windows.Forms.Label();
            this.btn_change_kreditor = new Infragistics.Win.Misc.UltraButton();
            this.tbFakLand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label47 = new System.Windows.Forms.Label();
            this.tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label45 = new System.Windows.Forms.Label();
            this.cbOrdreStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label43 = new System.Windows.Forms.Label();
            this.tbKundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.tbPDFMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbPrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label25 = new System.Windows.Forms.Label();
            this.tbOrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.cbLevDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.label23 = new System.Windows.Forms.Label();
            this.tbBilagsnr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.tbRound = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbPage2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label63 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.cb_order_processing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label32 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.tbLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_proj_table = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_LinjeArter = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_proj_Linje_Meda = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label42 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.cb_PrintFak = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_EFak = new System.Windows.Forms.CheckBox();
            this.tbEanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.tbRabatblb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_PDFFak = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.eCompany = new System.Windows.Forms.TextBox();
            this.cbLevNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbLevering = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbDimension = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.cbLokation = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbLokation = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tb_sales_price = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLevDato_line = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tb_arbj_proj_type = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tblistprice_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbMedarIni_line = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbIalt_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbRabatPct_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPris_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbBetegnelse_line = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_sales_price_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cb_arbj_proj_type_line = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbAntal_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbLineType = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.cbLinjeType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbart_id = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbProjectId = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.cbProj_hvd_id = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbPris = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tblist_price = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLinieMedarIni = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbVarreNr = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbVareNrEdit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAntal = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbRabatPct = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbIalt = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.buSave = new Infragistics.Win.Misc.UltraButton();
            this.buCancel = new Infragistics.Win.Misc.UltraButton();
            this.tbart_id = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLeveringsDato = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbBetegnelse = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCalculator1 = new Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator();
            this._OpgaveListe_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._OpgaveListe_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OpgaveListe_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._OpgaveListe_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.BuyOrderNew_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            this.pBund = new System.Windows.Forms.Panel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBilag)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.pLinjerAll.ClientArea.SuspendLayout();
            this.pLinjerAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            this.pLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).BeginInit();
            this.gbDebinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_added_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDanOCRLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFIK_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCreditorNoOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbIndbetalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankRegNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankSWITFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankIBAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankkonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBankNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEksterntBilagsNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsnr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRound)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbPage2)).BeginInit();
            this.gbPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).BeginInit();
            this.gbDebinfoLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_table)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_LinjeArter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_proj_Linje_Meda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
            this.rowEditTemplateLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLokation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevDato_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblistprice_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbMedarIni_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatPct_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetegnelse_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_sales_price_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_arbj_proj_type_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbart_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbProj_hvd_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCalculator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.BuyOrderNew_Fill_Panel.ClientArea.SuspendLayout();
            this.BuyOrderNew_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.local_menu_pnl.ClientArea.SuspendLayout();
            this.local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.gridBilag);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1460, 568);
            // 
            // gridBilag
            // 
            this.gridBilag.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridBilag.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBilag.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridBilag.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBilag.DisplayLayout.GroupByBox.Hidden = true;
            this.gridBilag.DisplayLayout.MaxColScrollRegions = 1;
            this.gridBilag.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridBilag.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridBilag.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBilag.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBilag.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridBilag.DisplayLayout.Override.CellPadding = 0;
            this.gridBilag.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridBilag.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridBilag.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridBilag.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridBilag.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridBilag.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFixed;
            this.gridBilag.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridBilag.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridBilag.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridBilag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBilag.Location = new System.Drawing.Point(0, 0);
            this.gridBilag.Name = "gridBilag";
            this.gridBilag.Size = new System.Drawing.Size(1460, 568);
            this.gridBilag.TabIndex = 0;
            this.gridBilag.Text = "ultraGrid1";
            this.gridBilag.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBilag_InitializeLayout);
            this.gridBilag.AfterRowActivate += new System.EventHandler(this.gridBilag_AfterRowActivate);
            this.gridBilag.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridBilag_DoubleClickRow);
            this.gridBilag.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.gridBilag_BeforeColumnChooserDisplayed);
            this.gridBilag.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridBilag_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.pLinjerAll);
            this.ultraTabPageControl2.Controls.Add(this.gbDebinfo);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1460, 568);
            // 
            // pLinjerAll.ClientArea
            // 
            this.pLinjerAll.ClientArea.Controls.Add(this.gridLines);
            this.pLinjerAll.ClientArea.Controls.Add(this.ultraSplitter2);
            this.pLinjerAll.ClientArea.Controls.Add(this.pLinjer);
            this.pLinjerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pLinjerAll.Location = new System.Drawing.Point(0, 190);
            this.pLinjerAll.Name = "pLinjerAll";
            this.pLinjerAll.Size = new System.Drawing.Size(1460, 378);
            this.pLinjerAll.TabIndex = 569;
            // 
            // gridLines
            // 
            this.gridLines.AllowDrop = true;
            this.gridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridLines.DisplayLayout.Override.CellPadding = 0;
            this.gridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLines.Location = new System.Drawing.Point(0, 0);
            this.gridLines.Name = "gridLines";
            this.gridLines.Size = new System.Drawing.Size(1460, 335);
            this.gridLines.TabIndex = 40;
            this.gridLines.AfterCellActivate += new System.EventHandler(this.gridLines_AfterCellActivate);
            this.gridLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridLines_InitializeLayout);
            this.gridLines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridLines_InitializeRow);
            this.gridLines.AfterRowActivate += new System.EventHandler(this.gridLines_AfterRowActivate);
            this.gridLines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.gridLines_ClickCellButton);
            this.gridLines.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridLines_BeforeRowDeactivate);
            this.gridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.gridLines_SelectionDrag);
            this.gridLines.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.gridLines_CellDataError);
            this.gridLines.AfterRowEditTemplateClosed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateClosedEventHandler(this.gridLines_AfterRowEditTemplateClosed);
            this.gridLines.AfterRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.AfterRowEditTemplateDisplayedEventHandler(this.gridLines_AfterRowEditTemplateDisplayed);
            this.gridLines.BeforeRowEditTemplateDisplayed += new Infragistics.Win.UltraWinGrid.BeforeRowEditTemplateDisplayedEventHandler(this.gridLines_BeforeRowEditTemplateDisplayed);
            this.gridLines.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridLines_DragDrop);
            this.gridLines.DragOver += new System.Windows.Forms.DragEventHandler(this.gridLines_DragOver);
            this.gridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLines_KeyDown);
            this.gridLines.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridLines_KeyPress);
            this.gridLines.Leave += new System.EventHandler(this.gridLines_Leave);
            this.gridLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridLines_MouseClick);
            // 
            // ultraSplitter2
            // 
            this.ultraSplitter2.BackColor = System.Drawing.Color.White;
            this.ultraSplitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraSplitter2.Location = new System.Drawing.Point(0, 335);
            this.ultraSplitter2.Name = "ultraSplitter2";
            this.ultraSplitter2.RestoreExtent = 60;
            this.ultraSplitter2.Size = new System.Drawing.Size(1460, 8);
            this.ultraSplitter2.TabIndex = 572;
            // 
            // pLinjer
            // 
            this.pLinjer.BackColor = System.Drawing.Color.White;
            this.pLinjer.Controls.Add(this.label44);
            this.pLinjer.Controls.Add(this.tbLinjeLeveret);
            this.pLinjer.Controls.Add(this.tbLinjeFaktureret);
            this.pLinjer.Controls.Add(this.label48);
            this.pLinjer.Controls.Add(this.tbLinjeRabatBelob);
            this.pLinjer.Controls.Add(this.tbLinjeTotalBelobInklMoms);
            this.pLinjer.Controls.Add(this.label26);
            this.pLinjer.Controls.Add(this.tbLinjeMomsBelob);
            this.pLinjer.Controls.Add(this.label27);
            this.pLinjer.Controls.Add(this.tbLinjeMomsProcent);
            this.pLinjer.Controls.Add(this.label28);
            this.pLinjer.Controls.Add(this.tbLinjeMomsPligtigBelob);
            this.pLinjer.Controls.Add(this.label29);
            this.pLinjer.Controls.Add(this.label30);
            this.pLinjer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pLinjer.Location = new System.Drawing.Point(0, 343);
            this.pLinjer.Name = "pLinjer";
            this.pLinjer.Size = new System.Drawing.Size(1460, 35);
            this.pLinjer.TabIndex = 570;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label44.Location = new System.Drawing.Point(351, 9);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(43, 13);
            this.label44.TabIndex = 43;
            this.label44.Text = "Leveret";
            // 
            // tbLinjeLeveret
            // 
            appearance1.BackColorDisabled = System.Drawing.Color.White;
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "True";
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Right";
            appearance1.TextVAlignAsString = "Middle";
            appearance1.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeLeveret.Appearance = appearance1;
            this.tbLinjeLeveret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeLeveret.Enabled = false;
            this.tbLinjeLeveret.Location = new System.Drawing.Point(400, 9);
            this.tbLinjeLeveret.Name = "tbLinjeLeveret";
            this.tbLinjeLeveret.Size = new System.Drawing.Size(65, 17);
            this.tbLinjeLeveret.TabIndex = 42;
            this.tbLinjeLeveret.TabStop = false;
            this.tbLinjeLeveret.Text = "0.00";
            // 
            // tbLinjeFaktureret
            // 
            appearance2.BackColorDisabled = System.Drawing.Color.White;
            appearance2.FontData.BoldAsString = "False";
            appearance2.FontData.ItalicAsString = "True";
            appearance2.ForeColorDisabled = System.Drawing.Color.Black;
            appearance2.TextHAlignAsString = "Right";
            appearance2.TextVAlignAsString = "Middle";
            appearance2.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeFaktureret.Appearance = appearance2;
            this.tbLinjeFaktureret.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeFaktureret.Enabled = false;
            this.tbLinjeFaktureret.Location = new System.Drawing.Point(280, 9);
            this.tbLinjeFaktureret.Name = "tbLinjeFaktureret";
            this.tbLinjeFaktureret.Size = new System.Drawing.Size(65, 17);
            this.tbLinjeFaktureret.TabIndex = 41;
            this.tbLinjeFaktureret.TabStop = false;
            this.tbLinjeFaktureret.Text = "0.00";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label48.Location = new System.Drawing.Point(219, 9);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(55, 13);
            this.label48.TabIndex = 40;
            this.label48.Text = "Faktureret";
            // 
            // tbLinjeRabatBelob
            // 
            appearance3.BackColorDisabled = System.Drawing.Color.White;
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.ItalicAsString = "True";
            appearance3.ForeColorDisabled = System.Drawing.Color.Black;
            appearance3.TextHAlignAsString = "Right";
            appearance3.TextVAlignAsString = "Middle";
            appearance3.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeRabatBelob.Appearance = appearance3;
            this.tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeRabatBelob.Enabled = false;
            this.tbLinjeRabatBelob.Location = new System.Drawing.Point(539, 9);
            this.tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            this.tbLinjeRabatBelob.Size = new System.Drawing.Size(85, 17);
            this.tbLinjeRabatBelob.TabIndex = 29;
            this.tbLinjeRabatBelob.TabStop = false;
            this.tbLinjeRabatBelob.Text = "0.00";
            // 
            // tbLinjeTotalBelobInklMoms
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColorDisabled = System.Drawing.Color.White;
            appearance4.FontData.BoldAsString = "False";
            appearance4.FontData.ItalicAsString = "True";
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance4.TextHAlignAsString = "Right";
            appearance4.TextVAlignAsString = "Middle";
            appearance4.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeTotalBelobInklMoms.Appearance = appearance4;
            this.tbLinjeTotalBelobInklMoms.BackColor = System.Drawing.Color.White;
            this.tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeTotalBelobInklMoms.Enabled = false;
            this.tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1053, 9);
            this.tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            this.tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(121, 17);
            this.tbLinjeTotalBelobInklMoms.TabIndex = 35;
            this.tbLinjeTotalBelobInklMoms.TabStop = false;
            this.tbLinjeTotalBelobInklMoms.Text = "0.00";
            this.tbLinjeTotalBelobInklMoms.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeTotalBelobInklMoms.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new System.Drawing.Point(471, 9);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(62, 13);
            this.label26.TabIndex = 22;
            this.label26.Text = "Rabatbeløb";
            // 
            // tbLinjeMomsBelob
            // 
            appearance5.BackColor = System.Drawing.Color.White;
            appearance5.BackColorDisabled = System.Drawing.Color.White;
            appearance5.FontData.BoldAsString = "False";
            appearance5.FontData.ItalicAsString = "True";
            appearance5.ForeColorDisabled = System.Drawing.Color.Black;
            appearance5.TextHAlignAsString = "Right";
            appearance5.TextVAlignAsString = "Middle";
            appearance5.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsBelob.Appearance = appearance5;
            this.tbLinjeMomsBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsBelob.Enabled = false;
            this.tbLinjeMomsBelob.Location = new System.Drawing.Point(925, 9);
            this.tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            this.tbLinjeMomsBelob.Size = new System.Drawing.Size(85, 17);
            this.tbLinjeMomsBelob.TabIndex = 34;
            this.tbLinjeMomsBelob.TabStop = false;
            this.tbLinjeMomsBelob.Text = "0.00";
            this.tbLinjeMomsBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new System.Drawing.Point(630, 9);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(62, 13);
            this.label27.TabIndex = 23;
            this.label27.Text = "Momspligtig";
            // 
            // tbLinjeMomsProcent
            // 
            appearance6.BackColor = System.Drawing.Color.White;
            appearance6.BackColorDisabled = System.Drawing.Color.White;
            appearance6.FontData.BoldAsString = "False";
            appearance6.FontData.ItalicAsString = "True";
            appearance6.ForeColorDisabled = System.Drawing.Color.Black;
            appearance6.TextHAlignAsString = "Right";
            appearance6.TextVAlignAsString = "Middle";
            appearance6.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsProcent.Appearance = appearance6;
            this.tbLinjeMomsProcent.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsProcent.Enabled = false;
            this.tbLinjeMomsProcent.Location = new System.Drawing.Point(839, 9);
            this.tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            this.tbLinjeMomsProcent.Size = new System.Drawing.Size(39, 17);
            this.tbLinjeMomsProcent.TabIndex = 33;
            this.tbLinjeMomsProcent.TabStop = false;
            this.tbLinjeMomsProcent.Text = "0.00";
            this.tbLinjeMomsProcent.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsProcent.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new System.Drawing.Point(787, 9);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(46, 13);
            this.label28.TabIndex = 24;
            this.label28.Text = "Moms %";
            // 
            // tbLinjeMomsPligtigBelob
            // 
            appearance7.BackColor = System.Drawing.Color.White;
            appearance7.BackColorDisabled = System.Drawing.Color.White;
            appearance7.FontData.BoldAsString = "False";
            appearance7.FontData.ItalicAsString = "True";
            appearance7.ForeColorDisabled = System.Drawing.Color.Black;
            appearance7.TextHAlignAsString = "Right";
            appearance7.TextVAlignAsString = "Middle";
            appearance7.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            this.tbLinjeMomsPligtigBelob.Appearance = appearance7;
            this.tbLinjeMomsPligtigBelob.BackColor = System.Drawing.Color.White;
            this.tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.tbLinjeMomsPligtigBelob.Enabled = false;
            this.tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(698, 9);
            this.tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            this.tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(85, 17);
            this.tbLinjeMomsPligtigBelob.TabIndex = 32;
            this.tbLinjeMomsPligtigBelob.TabStop = false;
            this.tbLinjeMomsPligtigBelob.Text = "0.00";
            this.tbLinjeMomsPligtigBelob.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.tbLinjeMomsPligtigBelob.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(884, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(35, 13);
            this.label29.TabIndex = 25;
            this.label29.Text = "Moms";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new System.Drawing.Point(1016, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(31, 13);
            this.label30.TabIndex = 26;
            this.label30.Text = "Total";
            // 
            // gbDebinfo
            // 
            this.gbDebinfo.Controls.Add(this.cbDim);
            this.gbDebinfo.Controls.Add(this.lDim);
            this.gbDebinfo.Controls.Add(this.label57);
            this.gbDebinfo.Controls.Add(this.label52);
            this.gbDebinfo.Controls.Add(this.label51);
            this.gbDebinfo.Controls.Add(this.tbValutaInvoice);
            this.gbDebinfo.Controls.Add(this.tb_added_from);
            this.gbDebinfo.Controls.Add(this.label40);
            this.gbDebinfo.Controls.Add(this.lErrorText);
            this.gbDebinfo.Controls.Add(this.lKeyPressed);
            this.gbDebinfo.Controls.Add(this.cbDanOCRLinje);
            this.gbDebinfo.Controls.Add(this.label53);
            this.gbDebinfo.Controls.Add(this.tbFIK_ID);
            this.gbDebinfo.Controls.Add(this.tbCreditorNoOCR);
            this.gbDebinfo.Controls.Add(this.cbIndbetalArt);
            this.gbDebinfo.Controls.Add(this.tbBankRegNr);
            this.gbDebinfo.Controls.Add(this.tbBankSWITFT);
            this.gbDebinfo.Controls.Add(this.tbBankIBAN);
            this.gbDebinfo.Controls.Add(this.tbBankkonto);
            this.gbDebinfo.Controls.Add(this.label54);
            this.gbDebinfo.Controls.Add(this.label55);
            this.gbDebinfo.Controls.Add(this.tbBankNavn);
            this.gbDebinfo.Controls.Add(this.label56);
            this.gbDebinfo.Controls.Add(this.label49);
            this.gbDebinfo.Controls.Add(this.tbEksterntBilagsNr);
            this.gbDebinfo.Controls.Add(this.label50);
            this.gbDebinfo.Controls.Add(this.btn_change_kreditor);
            this.gbDebinfo.Controls.Add(this.tbFakLand);
            this.gbDebinfo.Controls.Add(this.label47);
            this.gbDebinfo.Controls.Add(this.tbAlfa1);
            this.gbDebinfo.Controls.Add(this.label45);
            this.gbDebinfo.Controls.Add(this.cbOrdreStatus);
            this.gbDebinfo.Controls.Add(this.label43);
            this.gbDebinfo.Controls.Add(this.tbKundeRef);
            this.gbDebinfo.Controls.Add(this.label41);
            this.gbDebinfo.Controls.Add(this.tbPDFMail);
            this.gbDebinfo.Controls.Add(this.cbBilagsType);
            this.gbDebinfo.Controls.Add(this.cbPrisKode);
            this.gbDebinfo.Controls.Add(this.label25);
            this.gbDebinfo.Controls.Add(this.tbOrdreReference);
            this.gbDebinfo.Controls.Add(this.label16);
            this.gbDebinfo.Controls.Add(this.label38);
            this.gbDebinfo.Controls.Add(this.cbLevDato);
            this.gbDebinfo.Controls.Add(this.label23);
            this.gbDebinfo.Controls.Add(this.tbBilagsnr);
            this.gbDebinfo.Controls.Add(this.tbFakBy);
            this.gbDebinfo.Controls.Add(this.tbFakPostNr);
            this.gbDebinfo.Controls.Add(this.tbFakAdr2);
            this.gbDebinfo.Controls.Add(this.tbFakAdr1);
            this.gbDebinfo.Controls.Add(this.tbFakAtt);
            this.gbDebinfo.Controls.Add(this.tbFakNavn);
            this.gbDebinfo.Controls.Add(this.cbForfald);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
    }
}
