using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.Produktion;
using Landaro.Reports;
using Landaro.Utilities;
using FastReport;
using GlobalCacheAll;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using SplashScreen;
using ToolLib;

namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {

            //Instantiate the components collection.
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance Appearance44 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance212 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance46 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance112 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance189 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance121 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance167 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance168 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance169 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance170 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance171 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridBilag = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sort_lines_date = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.PartlisteDone = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.gb_detail_fak = new Infragistics.Win.Misc.UltraGroupBox();
            this.l_not_detail_invoice = new Infragistics.Win.Misc.UltraLabel();
            this.buMakeOneLineInvoice = new Infragistics.Win.Misc.UltraButton();
            this.tb_invoice_amount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_invoice_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbNotDetailInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.l_invoice_amount = new System.Windows.Forms.Label();
            this.gbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbDepartments = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lblDepartments = new System.Windows.Forms.Label();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label39 = new System.Windows.Forms.Label();
            this.lKeyPressed = new System.Windows.Forms.Label();
            this.tbLinjeLeveret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeFaktureret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.tbRabatblb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_invoice_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label12 = new System.Windows.Forms.Label();
            this.cbGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label7 = new System.Windows.Forms.Label();
            this.lErrorText = new Infragistics.Win.Misc.UltraLabel();
            this.label49 = new System.Windows.Forms.Label();
            this.tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.btn_change_debitor = new Infragistics.Win.Misc.UltraButton();
            this.tbFakLand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label47 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label46 = new System.Windows.Forms.Label();
            this.cb_PrintFak = new System.Windows.Forms.CheckBox();
            this.label40 = new System.Windows.Forms.Label();
            this.cb_EFak = new System.Windows.Forms.CheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbOrdreStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label43 = new System.Windows.Forms.Label();
            this.tbEanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbKundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label41 = new System.Windows.Forms.Label();
            this.tbPDFMail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label25 = new System.Windows.Forms.Label();
            this.tbEankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label16 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_PDFFak = new System.Windows.Forms.CheckBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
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
            this.label1 = new System.Windows.Forms.Label();
            this.ultraSplitter3 = new Infragistics.Win.Misc.UltraSplitter();
            this.pLinjer = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.tbLinjeSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.tbAfgiftPrLinje = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAfgiftPrEnhed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new System.Windows.Forms.Label();
            this.lTotalFakInklMomsFirstLine = new System.Windows.Forms.Label();
            this.tbLinjeRabatBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeTotalBelobInklMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new System.Windows.Forms.Label();
            this.tbLinjeMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new System.Windows.Forms.Label();
            this.tbLinjeMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new System.Windows.Forms.Label();
            this.tbLinjeMomsPligtigBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label29 = new System.Windows.Forms.Label();
            this.lTotalFakInklMomsLine = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label63 = new System.Windows.Forms.Label();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.label58 = new System.Windows.Forms.Label();
            this.cb_order_processing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbAlfa3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label37 = new System.Windows.Forms.Label();
            this.tbAlfa2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label36 = new System.Windows.Forms.Label();
            this.tbOpgInfoToThisInvoiceTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label14 = new System.Windows.Forms.Label();
            this.label78 = new System.Windows.Forms.Label();
            this.tbLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.eCompany = new System.Windows.Forms.TextBox();
            this.cbLevNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbLevering = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.rowEditTemplateLine = new Infragistics.Win.UltraWinGrid.UltraGridRowEditTemplate();
            this.tbIalt_VAT = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbPris_VAT = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbIalt_line_VAT = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPris_line_VAT = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbDim = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.cbLokation = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbLokation = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbcost_price = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbCostprice_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbAvance = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbAvance_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbLeverNu = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbLeverNu_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbLevDato_line = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.tblistprice_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbIalt_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbRabatPct_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbPris_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbBetegnelse_line = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAntal_line = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tbLineType = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.cbLinjeType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbPris = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tblist_price = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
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
            this.tbLeveringsDato = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.tbBetegnelse = new Infragistics.Win.UltraWinGrid.UltraGridCellProxy();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this.SalesOrderNew_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.ultraSplitter2 = new Infragistics.Win.Misc.UltraSplitter();
            this.mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.tbAfgiftPrFaktura = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label17 = new System.Windows.Forms.Label();
            this.lTotalFakInklMomsFirst = new System.Windows.Forms.Label();
            this.tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label50 = new System.Windows.Forms.Label();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label51 = new System.Windows.Forms.Label();
            this.tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label52 = new System.Windows.Forms.Label();
            this.tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label53 = new System.Windows.Forms.Label();
            this.tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lTotalFakInklMoms = new System.Windows.Forms.Label();
            this.tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridBilag)).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_detail_fak)).BeginInit();
            this.gb_detail_fak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotDetailInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).BeginInit();
            this.gbDebinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).BeginInit();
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
            this.pLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).BeginInit();
            ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).BeginInit();
            this.gbDebinfoLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevNr)).BeginInit();
            ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rowEditTemplateLine)).BeginInit();
            this.rowEditTemplateLine.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt_line_VAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris_line_VAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLokation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCostprice_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAvance_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLeverNu_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevDato_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tblistprice_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbIalt_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatPct_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPris_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBetegnelse_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAntal_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLinjeType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbVareNrEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            this.SalesOrderNew_Fill_Panel.ClientArea.SuspendLayout();
            this.SalesOrderNew_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTab)).BeginInit();
            this.mcTab.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbTotaler)).BeginInit();
            this.gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).BeginInit();
            this.local_menu_pnl.ClientArea.SuspendLayout();
            this.local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            this.SuspendLayout();
            //
            //ultraTabPageControl1
            //
            this.ultraTabPageControl1.Controls.Add(this.gridBilag);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1433, 676);
            //
            //gridBilag
            //
            this.gridBilag.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridBilag.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBilag.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance44.TextHAlignAsString = "Center";
            this.gridBilag.DisplayLayout.GroupByBox.Appearance = Appearance44;
            Appearance58.BackColor = System.Drawing.Color.White;
            Appearance58.TextHAlignAsString = "Center";
            this.gridBilag.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance58;
            this.gridBilag.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridBilag.DisplayLayout.GroupByBox.Hidden = true;
            Appearance212.TextHAlignAsString = "Center";
            this.gridBilag.DisplayLayout.GroupByBox.PromptAppearance = Appearance212;
            this.gridBilag.DisplayLayout.MaxColScrollRegions = 1;
            this.gridBilag.DisplayLayout.MaxRowScrollRegions = 1;
            Appearance45.FontData.BoldAsString = "False";
            this.gridBilag.DisplayLayout.Override.ActiveCellAppearance = Appearance45;
            this.gridBilag.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.gridBilag.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBilag.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridBilag.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridBilag.DisplayLayout.Override.CellPadding = 0;
            this.gridBilag.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.gridBilag.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.gridBilag.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.gridBilag.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.FixOrder;
            this.gridBilag.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridBilag.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridBilag.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.gridBilag.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.gridBilag.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridBilag.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.gridBilag.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridBilag.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridBilag.DisplayLayout.UseFixedHeaders = true;
            this.gridBilag.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridBilag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridBilag.Location = new System.Drawing.Point(0, 0);
            this.gridBilag.Name = "gridBilag";
            this.gridBilag.Size = new System.Drawing.Size(1433, 676);
            this.gridBilag.TabIndex = 6;
            this.gridBilag.Text = "ultraGrid1";
            this.gridBilag.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.gridBilag_InitializeLayout);
            this.gridBilag.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.gridBilag_InitializeRow);
            this.gridBilag.AfterRowActivate += new System.EventHandler(this.gridBilag_AfterRowActivate);
            this.gridBilag.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.gridBilag_DoubleClickRow);
            this.gridBilag.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(BeforeColumnChooserDisplayed);
            //
            //ultraTabPageControl2
            //
            this.ultraTabPageControl2.Controls.Add(this.gridLines);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Controls.Add(this.ultraSplitter3);
            this.ultraTabPageControl2.Controls.Add(this.pLinjer);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1433, 676);
            //
            //gridLines
            //
            this.gridLines.AllowDrop = true;
            this.gridLines.ContextMenuStrip = this.contextMenuStrip1;
            this.gridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.gridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.gridLines.DisplayLayout.Override.CellPadding = 0;
            Appearance46.TextHAlignAsString = "Left";
            this.gridLines.DisplayLayout.Override.HeaderAppearance = Appearance46;
            this.gridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.gridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.gridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLines.Location = new System.Drawing.Point(0, 205);
            this.gridLines.Name = "gridLines";
            this.gridLines.Size = new System.Drawing.Size(1433, 433);
            this.gridLines.TabIndex = 574;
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
            this.gridLines.DoubleClick += new System.EventHandler(this.gridLines_DoubleClick);
            this.gridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridLines_KeyDown);
            this.gridLines.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridLines_KeyPress);
            this.gridLines.Leave += new System.EventHandler(this.gridLines_Leave);
            this.gridLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gridLines_MouseClick);
            //
            //contextMenuStrip1
            //
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.sort_lines_date,
                this.toolStripSeparator1,
                this.PartlisteDone
            });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(189, 54);
            //
            //sort_lines_date
            //
            this.sort_lines_date.Name = "sort_lines_date";
            this.sort_lines_date.Size = new System.Drawing.Size(188, 22);
            this.sort_lines_date.Text = "Sorter linjer efter dato";
            this.sort_lines_date.Click += new System.EventHandler(this.sort_lines_date_Click);
            //
            //toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(185, 6);
            //
            //PartlisteDone
            //
            this.PartlisteDone.Name = "PartlisteDone";
            this.PartlisteDone.Size = new System.Drawing.Size(188, 22);
            this.PartlisteDone.Text = "Færdigmeld stykliste";
            this.PartlisteDone.Click += new System.EventHandler(this.PartlisteDone_Click);
            //
            //ultraPanel1
            //
            //
            //ultraPanel1.ClientArea
            //
            this.ultraPanel1.ClientArea.Controls.Add(this.gb_detail_fak);
            this.ultraPanel1.ClientArea.Controls.Add(this.gbDebinfo);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1433, 205);
            this.ultraPanel1.TabIndex = 575;
            //
            //gb_detail_fak
            //
            this.gb_detail_fak.Controls.Add(this.l_not_detail_invoice);
            this.gb_detail_fak.Controls.Add(this.buMakeOneLineInvoice);
            this.gb_detail_fak.Controls.Add(this.tb_invoice_amount);
            this.gb_detail_fak.Controls.Add(this.tb_invoice_text);
            this.gb_detail_fak.Controls.Add(this.rbNotDetailInvoice);
            this.gb_detail_fak.Controls.Add(this.l_invoice_amount);
            this.gb_detail_fak.Dock = System.Windows.Forms.DockStyle.Fill;
            Appearance11.FontData.SizeInPoints = 10.0f;
            Appearance11.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            this.gb_detail_fak.HeaderAppearance = Appearance11;
            this.gb_detail_fak.Location = new System.Drawing.Point(997, 0);
            this.gb_detail_fak.Name = "gb_detail_fak";
            this.gb_detail_fak.Size = new System.Drawing.Size(436, 205);
            this.gb_detail_fak.TabIndex = 571;
            this.gb_detail_fak.Text = "Enkel linje faktura";
            //
            //l_not_detail_invoice
            //
            Appearance34.BackColor = System.Drawing.Color.Transparent;
            Appearance34.ForeColor = System.Drawing.Color.Green;
            Appearance34.TextHAlignAsString = "Left";
            this.l_not_detail_invoice.Appearance = Appearance34;
            this.l_not_detail_invoice.AutoSize = true;
            this.l_not_detail_invoice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_not_detail_invoice.Location = new System.Drawing.Point(16, 174);
            this.l_not_detail_invoice.Name = "l_not_detail_invoice";
            this.l_not_detail_invoice.Size = new System.Drawing.Size(73, 14);
            this.l_not_detail_invoice.TabIndex = 5010;
            this.l_not_detail_invoice.Tag = "F5";
            this.l_not_detail_invoice.Text = "<-[ AKTIV ] ->";
            this.l_not_detail_invoice.UseAppStyling = false;
            //
            //buMakeOneLineInvoice
            //
            Appearance33.Image = Landaro.Salg.Properties.Resources.change;
            this.buMakeOneLineInvoice.Appearance = Appearance33;
            this.buMakeOneLineInvoice.Enabled = false;
            this.buMakeOneLineInvoice.Location = new System.Drawing.Point(146, 169);
            this.buMakeOneLineInvoice.Name = "buMakeOneLineInvoice";
            this.buMakeOneLineInvoice.Size = new System.Drawing.Size(60, 20);
            this.buMakeOneLineInvoice.TabIndex = 3002;
            this.buMakeOneLineInvoice.Text = "Udfør";
            this.buMakeOneLineInvoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMakeOneLineInvoice.Click += new System.EventHandler(this.buMakeOneLineInvoice_Click);
            //
            //tb_invoice_amount
            //
            Appearance112.BackColor = System.Drawing.Color.White;
            this.tb_invoice_amount.Appearance = Appearance112;
            this.tb_invoice_amount.BackColor = System.Drawing.Color.White;
            this.tb_invoice_amount.Enabled = false;
            this.tb_invoice_amount.Location = new System.Drawing.Point(16, 62);
            this.tb_invoice_amount.MaskInput = "{double:-8.2}";
            this.tb_invoice_amount.Name = "tb_invoice_amount";
            this.tb_invoice_amount.Nullable = true;
            this.tb_invoice_amount.NullText = "0";
            this.tb_invoice_amount.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.tb_invoice_amount.PromptChar = ' ';
            this.tb_invoice_amount.Size = new System.Drawing.Size(190, 21);
            this.tb_invoice_amount.TabIndex = 3000;
            this.tb_invoice_amount.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.tb_invoice_amount.UseAppStyling = false;
            this.tb_invoice_amount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_invoice_amount_KeyDown);
            //
            //tb_invoice_text
            //
            this.tb_invoice_text.AcceptsReturn = true;
            this.tb_invoice_text.AccessibleDescription = "";
            this.tb_invoice_text.AccessibleName = "";
            Appearance189.BackColor = System.Drawing.Color.White;
            Appearance189.TextHAlignAsString = "Left";
            this.tb_invoice_text.Appearance = Appearance189;
            this.tb_invoice_text.BackColor = System.Drawing.Color.White;
            this.tb_invoice_text.Enabled = false;
            this.tb_invoice_text.Location = new System.Drawing.Point(16, 89);
            this.tb_invoice_text.Multiline = true;
            this.tb_invoice_text.Name = "tb_invoice_text";
            this.tb_invoice_text.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
            this.tb_invoice_text.ShowOverflowIndicator = true;
            this.tb_invoice_text.Size = new System.Drawing.Size(190, 74);
            this.tb_invoice_text.TabIndex = 3001;
            //
            //rbNotDetailInvoice
            //
            Appearance121.TextVAlignAsString = "Bottom";
            this.rbNotDetailInvoice.Appearance = Appearance121;
            this.rbNotDetailInvoice.AutoSize = true;
            this.rbNotDetailInvoice.Location = new System.Drawing.Point(16, 23);
            this.rbNotDetailInvoice.Name = "rbNotDetailInvoice";
            this.rbNotDetailInvoice.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbNotDetailInvoice.Size = new System.Drawing.Size(167, 17);
            this.rbNotDetailInvoice.TabIndex = 5007;
            this.rbNotDetailInvoice.Tag = "Faktura på kun en linje.";
            this.rbNotDetailInvoice.Text = "Faktura med kun denne linje.";
            this.rbNotDetailInvoice.CheckStateChanged += new System.EventHandler(this.rbNotDetailInvoice_CheckStateChanged);
            //
            //l_invoice_amount
            //
            this.l_invoice_amount.AutoSize = true;
            this.l_invoice_amount.Location = new System.Drawing.Point(13, 49);
            this.l_invoice_amount.Name = "l_invoice_amount";
            this.l_invoice_amount.Size = new System.Drawing.Size(113, 13);
            this.l_invoice_amount.TabIndex = 5009;
            this.l_invoice_amount.Text = "Faktura beløb og tekst";
            //
            //gbDebinfo
            //
            this.gbDebinfo.Controls.Add(this.cbDepartments);
            this.gbDebinfo.Controls.Add(this.lblDepartments);
            this.gbDebinfo.Controls.Add(this.cbDimension);
            this.gbDebinfo.Controls.Add(this.label39);
            this.gbDebinfo.Controls.Add(this.lKeyPressed);
            this.gbDebinfo.Controls.Add(this.tbLinjeLeveret);
            this.gbDebinfo.Controls.Add(this.tbLinjeFaktureret);
            this.gbDebinfo.Controls.Add(this.ultraButton1);
            this.gbDebinfo.Controls.Add(this.tbRabatblb);
            this.gbDebinfo.Controls.Add(this.cb_invoice_type);
            this.gbDebinfo.Controls.Add(this.cbBilagsType);
            this.gbDebinfo.Controls.Add(this.label12);
            this.gbDebinfo.Controls.Add(this.cbGruppe);
            this.gbDebinfo.Controls.Add(this.label7);
            this.gbDebinfo.Controls.Add(this.lErrorText);
            this.gbDebinfo.Controls.Add(this.label49);
            this.gbDebinfo.Controls.Add(this.tbValutaInvoice);
            this.gbDebinfo.Controls.Add(this.btn_change_debitor);
            this.gbDebinfo.Controls.Add(this.tbFakLand);
            this.gbDebinfo.Controls.Add(this.label47);
            this.gbDebinfo.Controls.Add(this.label42);
            this.gbDebinfo.Controls.Add(this.tbAlfa1);
            this.gbDebinfo.Controls.Add(this.label46);
            this.gbDebinfo.Controls.Add(this.cb_PrintFak);
            this.gbDebinfo.Controls.Add(this.label40);
            this.gbDebinfo.Controls.Add(this.cb_EFak);
            this.gbDebinfo.Controls.Add(this.label45);
            this.gbDebinfo.Controls.Add(this.cbOrdreStatus);
            this.gbDebinfo.Controls.Add(this.label43);
            this.gbDebinfo.Controls.Add(this.tbEanFinKonto);
            this.gbDebinfo.Controls.Add(this.tbKundeRef);
            this.gbDebinfo.Controls.Add(this.label41);
            this.gbDebinfo.Controls.Add(this.tbPDFMail);
            this.gbDebinfo.Controls.Add(this.cbPrisKode);
            this.gbDebinfo.Controls.Add(this.label25);
            this.gbDebinfo.Controls.Add(this.tbEankontakt);
            this.gbDebinfo.Controls.Add(this.tbEAN);
            this.gbDebinfo.Controls.Add(this.tbOrdreReference);
            this.gbDebinfo.Controls.Add(this.label16);
            this.gbDebinfo.Controls.Add(this.label38);
            this.gbDebinfo.Controls.Add(this.label9);
            this.gbDebinfo.Controls.Add(this.cb_PDFFak);
            this.gbDebinfo.Controls.Add(this.label34);
            this.gbDebinfo.Controls.Add(this.label33);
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
            this.gbDebinfo.Controls.Add(this.cbBilagsDato);
            this.gbDebinfo.Controls.Add(this.cbBetaling);
            this.gbDebinfo.Controls.Add(this.cbFakKundeNr);
            this.gbDebinfo.Controls.Add(this.label13);
            this.gbDebinfo.Controls.Add(this.label11);
            this.gbDebinfo.Controls.Add(this.label10);
            this.gbDebinfo.Controls.Add(this.label8);
            this.gbDebinfo.Controls.Add(this.label6);
            this.gbDebinfo.Controls.Add(this.label5);
            this.gbDebinfo.Controls.Add(this.label4);
            this.gbDebinfo.Controls.Add(this.label3);
            this.gbDebinfo.Controls.Add(this.label2);
            this.gbDebinfo.Controls.Add(this.label1);
            this.gbDebinfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbDebinfo.Location = new System.Drawing.Point(0, 0);
            this.gbDebinfo.Name = "gbDebinfo";
            this.gbDebinfo.Size = new System.Drawing.Size(997, 205);
            this.gbDebinfo.TabIndex = 570;
            this.gbDebinfo.Text = "Faktureringskunde indstillinger";
            //
            //cbDepartments
            //
            Appearance167.BackColor = System.Drawing.Color.White;
            Appearance167.BackColorDisabled = System.Drawing.Color.White;
            Appearance167.ForeColor = System.Drawing.Color.Black;
            Appearance167.ForeColorDisabled = System.Drawing.Color.Black;
            Appearance167.TextHAlignAsString = "Left";
            this.cbDepartments.Appearance = Appearance167;
            Appearance168.BackColor = System.Drawing.SystemColors.Window;
            Appearance168.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDepartments.DisplayLayout.Appearance = Appearance168;
            this.cbDepartments.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDepartments.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            Appearance169.BackColor = System.Drawing.SystemColors.ActiveBorder;
            Appearance169.BackColor2 = System.Drawing.SystemColors.ControlDark;
            Appearance169.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            Appearance169.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDepartments.DisplayLayout.GroupByBox.Appearance = Appearance169;
            Appearance170.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.BandLabelAppearance = Appearance170;
            this.cbDepartments.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            Appearance171.BackColor = System.Drawing.SystemColors.ControlLightLight;
            Appearance171.BackColor2 = System.Drawing.SystemColors.Control;
            Appearance171.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            Appearance171.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDepartments.DisplayLayout.GroupByBox.PromptAppearance = Appearance171;
            this.cbDepartments.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDepartments.DisplayLayout.MaxRowScrollRegions = 1;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
        }
    }
}
