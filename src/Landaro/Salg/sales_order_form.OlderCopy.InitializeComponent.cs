/*
 * Builds the sales order form: creates its controls, pauses layout and initialization on them,
 * configures the order list grid, the lines grid with its context menu and the one-line invoice
 * box, then runs InitializeComponentPart2 through Part6 in order.
 */
using System;
using System.ComponentModel ;
using System.Windows.Forms  ;
using System.Drawing        ;

using Infragistics.Win ;
using Infragistics.Win.Misc         ;
using Infragistics.Win.UltraWinTabControl  ;
using Infragistics.Win.UltraWinEditors    ;
using Infragistics.Win.UltraWinGrid      ;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar ;
using Infragistics.Shared;
using Infragistics.Win.UltraWinListView;

using Landaro.Utilities ;
using Landaro.DAL ;
using Landaro.Parameters ;
using Landaro.Reports ;
using Landaro.BusinessLogic ;
using Landaro.BusinessLogic.Data.Functions;
using Landaro.DataSetup.DataSetup_Functions ;
using Landaro.Generals ;
using Landaro.EDI ;
using Landaro.Functions ;
using Landaro.Dimension ;



namespace Landaro.Salg
{
	public partial class sales_order_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Every control exists before SuspendLayout and BeginInit run, so the settings below apply
        /// without a relayout after each property.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.grid_sales_order_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_lines = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insert_line_under = new System.Windows.Forms.ToolStripMenuItem();
            this.insert_line_at_bottom = new System.Windows.Forms.ToolStripMenuItem();
            this.delete_line = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.sort_lines_date = new System.Windows.Forms.ToolStripMenuItem();
            this.sort_lines_type_01 = new System.Windows.Forms.ToolStripMenuItem();
            this.sort_lines_type_02 = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.collect_lines = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator3 = new System.Windows.Forms.ToolStripSeparator();
            this.PartlisteDone = new System.Windows.Forms.ToolStripMenuItem();
            this.create_mps = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator4 = new System.Windows.Forms.ToolStripSeparator();
            this.change_location = new System.Windows.Forms.ToolStripMenuItem();
            this.change_value_on_field = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator5 = new System.Windows.Forms.ToolStripSeparator();
            this.show_batch = new System.Windows.Forms.ToolStripMenuItem();
            this.show_serie = new System.Windows.Forms.ToolStripMenuItem();
            this.Line = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.gb_detail_fak = new Infragistics.Win.Misc.UltraGroupBox();
            this.rb_no_excise_tax = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.l_not_detail_invoice = new Infragistics.Win.Misc.UltraLabel();
            this.buMakeOneLineInvoice = new Infragistics.Win.Misc.UltraButton();
            this.tb_invoice_amount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_invoice_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbNotDetailInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.l_invoice_amount = new System.Windows.Forms.Label();
            this.gbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_land = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lvaluta = new System.Windows.Forms.Label();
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
            this.tbPDFMail_tmp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.splitter_line = new Infragistics.Win.Misc.UltraSplitter();
            this.pLinjer = new System.Windows.Forms.Panel();
            this.l_LinjeTotalFakAntal = new System.Windows.Forms.Label();
            this.tbLinjeTotalFakAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.l_LinjeTotalLevAntal = new System.Windows.Forms.Label();
            this.tbLinjeTotalLevAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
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
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_emailadr = new Infragistics.Win.Misc.UltraGroupBox();
            this.label70 = new System.Windows.Forms.Label();
            this.tbx_email_s_book = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label69 = new System.Windows.Forms.Label();
            this.tbx_email_s_delivery_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label67 = new System.Windows.Forms.Label();
            this.tbx_email_s_order = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label68 = new System.Windows.Forms.Label();
            this.tbx_email_s_offer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label66 = new System.Windows.Forms.Label();
            this.tbx_email_s_default = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label65 = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            this.Tbx_LevEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label103 = new System.Windows.Forms.Label();
            this.Tbx_LevMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label102 = new System.Windows.Forms.Label();
            this.Tbx_LevTlf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label101 = new System.Windows.Forms.Label();
            this.Tbx_LevKundeNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label31 = new System.Windows.Forms.Label();
            this.cb_delivery = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.l_delivery = new System.Windows.Forms.Label();
            this.samle_items = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.Head = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label63 = new System.Windows.Forms.Label();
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
            this.eCompany = new System.Windows.Forms.TextBox();
            this.cbLevering = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.sales_order_form_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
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
            this.ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_sales_order_list)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridLines)).BeginInit();
            this.context_menu_lines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Line)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_detail_fak)).BeginInit();
            this.gb_detail_fak.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rb_no_excise_tax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotDetailInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfo)).BeginInit();
            this.gbDebinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_land)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbKundeRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail_tmp)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalFakAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalLevAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_emailadr)).BeginInit();
            this.gb_emailadr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_book)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_delivery_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_offer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_default)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDebinfoLev)).BeginInit();
            this.gbDebinfoLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevTlf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.samle_items)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).BeginInit();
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
            ((System.ComponentModel.ISupportInitialize)(this.ultraDesktopAlert1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.sales_order_form_Fill_Panel.ClientArea.SuspendLayout();
            this.sales_order_form_Fill_Panel.SuspendLayout();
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
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.grid_sales_order_list);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1430, 676);
            // 
            // grid_sales_order_list
            // 
            this.grid_sales_order_list.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.grid_sales_order_list.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_sales_order_list.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.TextHAlignAsString = "Center";
            this.grid_sales_order_list.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.TextHAlignAsString = "Center";
            this.grid_sales_order_list.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.grid_sales_order_list.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.grid_sales_order_list.DisplayLayout.GroupByBox.Hidden = true;
            appearance3.TextHAlignAsString = "Center";
            this.grid_sales_order_list.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.grid_sales_order_list.DisplayLayout.MaxColScrollRegions = 1;
            this.grid_sales_order_list.DisplayLayout.MaxRowScrollRegions = 1;
            this.grid_sales_order_list.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.grid_sales_order_list.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_sales_order_list.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.grid_sales_order_list.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.grid_sales_order_list.DisplayLayout.Override.CellPadding = 0;
            this.grid_sales_order_list.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.WithOperand;
            this.grid_sales_order_list.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.grid_sales_order_list.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.grid_sales_order_list.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Unsorted;
            this.grid_sales_order_list.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.grid_sales_order_list.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.grid_sales_order_list.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.grid_sales_order_list.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.grid_sales_order_list.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.grid_sales_order_list.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.grid_sales_order_list.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.grid_sales_order_list.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.grid_sales_order_list.DisplayLayout.UseFixedHeaders = true;
            this.grid_sales_order_list.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.grid_sales_order_list.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_sales_order_list.Location = new System.Drawing.Point(0, 0);
            this.grid_sales_order_list.Name = "grid_sales_order_list";
            this.grid_sales_order_list.Size = new System.Drawing.Size(1430, 676);
            this.grid_sales_order_list.TabIndex = 6;
            this.grid_sales_order_list.Text = "ultraGrid1";
            this.grid_sales_order_list.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_sales_order_list_InitializeLayout);
            this.grid_sales_order_list.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_sales_order_list_InitializeRow);
            this.grid_sales_order_list.AfterRowActivate += new System.EventHandler(this.grid_sales_order_list_AfterRowActivate);
            this.grid_sales_order_list.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_sales_order_list_DoubleClickRow);
            this.grid_sales_order_list.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.grid_sales_order_list_BeforeColumnChooserDisplayed);
            this.grid_sales_order_list.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_sales_order_list_KeyDown);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.gridLines);
            this.ultraTabPageControl2.Controls.Add(this.Line);
            this.ultraTabPageControl2.Controls.Add(this.ultraPanel1);
            this.ultraTabPageControl2.Controls.Add(this.splitter_line);
            this.ultraTabPageControl2.Controls.Add(this.pLinjer);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1430, 676);
            // 
            // gridLines
            // 
            this.gridLines.AllowDrop = true;
            this.gridLines.ContextMenuStrip = this.context_menu_lines;
            this.gridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.gridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.gridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.gridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.gridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.gridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.gridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.gridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.gridLines.DisplayLayout.Override.CellPadding = 0;
            this.gridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.gridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.gridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.RowIndex;
            this.gridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.gridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.gridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.gridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.gridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.gridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLines.Location = new System.Drawing.Point(0, 205);
            this.gridLines.Name = "gridLines";
            this.gridLines.Size = new System.Drawing.Size(1430, 289);
            this.gridLines.TabIndex = 574;
            this.gridLines.AfterCellActivate += new System.EventHandler(this.grid_sales_lines_AfterCellActivate);
            this.gridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_AfterCellUpdate);
            this.gridLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_sales_lines_InitializeLayout);
            this.gridLines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_sales_lines_InitializeRow);
            this.gridLines.AfterRowActivate += new System.EventHandler(this.grid_sales_lines_AfterRowActivate);
            this.gridLines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_sales_lines_AfterRowUpdate);
            this.gridLines.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grid_sales_lines_BeforeRowUpdate);
            this.gridLines.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_AfterCellCancelUpdate);
            this.gridLines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_ClickCellButton);
            this.gridLines.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grid_sales_lines_AfterSelectChange);
            this.gridLines.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridLines_BeforeRowDeactivate);
            this.gridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_sales_lines_SelectionDrag);
            this.gridLines.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.gridLines_BeforeCellUpdate);
            this.gridLines.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.gridLines_CellDataError);
            this.gridLines.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridLines_DoubleClickCell);
            this.gridLines.DoubleClickHeader += new Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventHandler(this.gridLines_DoubleClickHeader);
            this.gridLines.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_sales_lines_DoubleClickRow);
            this.gridLines.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.gridLines_MouseEnterElement);
            this.gridLines.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.gridLines_MouseLeaveElement);
            this.gridLines.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_sales_lines_DragDrop);
            this.gridLines.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_sales_lines_DragOver);
            this.gridLines.DoubleClick += new System.EventHandler(this.gridLines_DoubleClick);
            this.gridLines.Enter += new System.EventHandler(this.gridLines_Enter);
            this.gridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_sales_lines_KeyDown);
            this.gridLines.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridLines_KeyPress);
            this.gridLines.Leave += new System.EventHandler(this.grid_sales_lines_Leave);
            this.gridLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_sales_lines_MouseClick);
            this.gridLines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridLines_MouseDoubleClick);
            this.gridLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_sales_lines_MouseDown);
            // 
            // context_menu_lines
            // 
            this.context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insert_line_under,
            this.insert_line_at_bottom,
            this.delete_line,
            this.Separator1,
            this.sort_lines_date,
            this.sort_lines_type_01,
            this.sort_lines_type_02,
            this.Separator2,
            this.collect_lines,
            this.Separator3,
            this.PartlisteDone,
            this.create_mps,
            this.Separator4,
            this.change_location,
            this.change_value_on_field,
            this.Separator5,
            this.show_batch,
            this.show_serie});
            this.context_menu_lines.Name = "contextMenuStrip1";
            this.context_menu_lines.Size = new System.Drawing.Size(265, 320);
            this.context_menu_lines.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // insert_line_under
            // 
            this.insert_line_under.Name = "insert_line_under";
            this.insert_line_under.Size = new System.Drawing.Size(264, 22);
            this.insert_line_under.Text = "Indsæt en linje";
            this.insert_line_under.Click += new System.EventHandler(this.insert_line_under_Click);
            // 
            // insert_line_at_bottom
            // 
            this.insert_line_at_bottom.Name = "insert_line_at_bottom";
            this.insert_line_at_bottom.Size = new System.Drawing.Size(264, 22);
            this.insert_line_at_bottom.Text = "Indsæt linje i bunden (Ctrl + L)";
            this.insert_line_at_bottom.Click += new System.EventHandler(this.insert_line_at_bottom_Click);
            // 
            // delete_line
            // 
            this.delete_line.Name = "delete_line";
            this.delete_line.Size = new System.Drawing.Size(264, 22);
            this.delete_line.Text = "Slet linje (Ctrl + Del)";
            this.delete_line.Click += new System.EventHandler(this.delete_line_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(261, 6);
            // 
            // sort_lines_date
            // 
            this.sort_lines_date.Name = "sort_lines_date";
            this.sort_lines_date.Size = new System.Drawing.Size(264, 22);
            this.sort_lines_date.Text = "Sorter linjer efter dato";
            this.sort_lines_date.Click += new System.EventHandler(this.sort_lines_date_Click);
            // 
            // sort_lines_type_01
            // 
            this.sort_lines_type_01.Name = "sort_lines_type_01";
            this.sort_lines_type_01.Size = new System.Drawing.Size(264, 22);
            this.sort_lines_type_01.Text = "Sorter linjer efter tekst/vare/ydelse";
            this.sort_lines_type_01.Click += new System.EventHandler(this.sort_lines_type_01_Click);
            // 
            // sort_lines_type_02
            // 
            this.sort_lines_type_02.Name = "sort_lines_type_02";
            this.sort_lines_type_02.Size = new System.Drawing.Size(264, 22);
            this.sort_lines_type_02.Text = "Sorter linjer efter tekster/ydelse/vare";
            this.sort_lines_type_02.Click += new System.EventHandler(this.sort_lines_type_02_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(261, 6);
            this.Separator2.Visible = false;
            // 
            // collect_lines
            // 
            this.collect_lines.Name = "collect_lines";
            this.collect_lines.Size = new System.Drawing.Size(264, 22);
            this.collect_lines.Text = "Sammenlæg linjer";
            this.collect_lines.Visible = false;
            this.collect_lines.Click += new System.EventHandler(this.collect_lines_Click);
            // 
            // Separator3
            // 
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(261, 6);
            // 
            // PartlisteDone
            // 
            this.PartlisteDone.Name = "PartlisteDone";
            this.PartlisteDone.Size = new System.Drawing.Size(264, 22);
            this.PartlisteDone.Text = "Færdigmeld stykliste";
            this.PartlisteDone.Click += new System.EventHandler(this.PartlisteDone_Click);
            // 
            // create_mps
            // 
            this.create_mps.Name = "create_mps";
            this.create_mps.Size = new System.Drawing.Size(264, 22);
            this.create_mps.Text = "Opret Produktion";
            this.create_mps.Click += new System.EventHandler(this.create_mps_Click);
            // 
            // Separator4
            // 
            this.Separator4.Name = "Separator4";
            this.Separator4.Size = new System.Drawing.Size(261, 6);
            // 
            // change_location
            // 
            this.change_location.Name = "change_location";
            this.change_location.Size = new System.Drawing.Size(264, 22);
            this.change_location.Text = "Skift/Sæt Lagersted";
            this.change_location.ToolTipText = "Skifte eller sætte lagersted på linjer (flere af gangen)";
            this.change_location.Click += new System.EventHandler(this.change_location_Click);
            // 
            // change_value_on_field
            // 
            this.change_value_on_field.Name = "change_value_on_field";
            this.change_value_on_field.Size = new System.Drawing.Size(264, 22);
            this.change_value_on_field.Text = "Skift værdi på felt";
            this.change_value_on_field.Click += new System.EventHandler(this.change_value_on_field_Click);
            // 
            // Separator5
            // 
            this.Separator5.Name = "Separator5";
            this.Separator5.Size = new System.Drawing.Size(261, 6);
            // 
            // show_batch
            // 
            this.show_batch.Name = "show_batch";
            this.show_batch.Size = new System.Drawing.Size(264, 22);
            this.show_batch.Text = "Vis/angiv batch nr";
            this.show_batch.Click += new System.EventHandler(this.show_batch_Click);
            // 
            // show_serie
            // 
            this.show_serie.Enabled = false;
            this.show_serie.Name = "show_serie";
            this.show_serie.Size = new System.Drawing.Size(264, 22);
            this.show_serie.Text = "Vis/angiv serie nr";
            this.show_serie.Click += new System.EventHandler(this.show_serie_Click);
            // 
            // Line
            // 
            this.Line.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Line.Location = new System.Drawing.Point(0, 494);
            this.Line.Name = "Line";
            this.Line.Size = new System.Drawing.Size(1430, 119);
            this.Line.TabIndex = 698;
            this.Line.Text = "Line";
            this.Line.Visible = false;
            this.Line.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Line_InitializeLayout);
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.gb_detail_fak);
            this.ultraPanel1.ClientArea.Controls.Add(this.gbDebinfo);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(1430, 205);
            this.ultraPanel1.TabIndex = 575;
            // 
            // gb_detail_fak
            // 
            this.gb_detail_fak.Controls.Add(this.rb_no_excise_tax);
            this.gb_detail_fak.Controls.Add(this.cbDim);
            this.gb_detail_fak.Controls.Add(this.l_not_detail_invoice);
            this.gb_detail_fak.Controls.Add(this.buMakeOneLineInvoice);
            this.gb_detail_fak.Controls.Add(this.tb_invoice_amount);
            this.gb_detail_fak.Controls.Add(this.tb_invoice_text);
            this.gb_detail_fak.Controls.Add(this.rbNotDetailInvoice);
            this.gb_detail_fak.Controls.Add(this.l_invoice_amount);
            this.gb_detail_fak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_detail_fak.Location = new System.Drawing.Point(997, 0);
            this.gb_detail_fak.Name = "gb_detail_fak";
            this.gb_detail_fak.Size = new System.Drawing.Size(433, 205);
            this.gb_detail_fak.TabIndex = 571;
            this.gb_detail_fak.Text = "Enkel linje faktura og afgift håndtering";
            // 
            // rb_no_excise_tax
            // 
            appearance22.TextVAlignAsString = "Bottom";
            this.rb_no_excise_tax.Appearance = appearance22;
            this.rb_no_excise_tax.AutoSize = true;
            this.rb_no_excise_tax.Location = new System.Drawing.Point(15, 37);
            this.rb_no_excise_tax.Name = "rb_no_excise_tax";
            this.rb_no_excise_tax.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rb_no_excise_tax.Size = new System.Drawing.Size(119, 17);
            this.rb_no_excise_tax.TabIndex = 5012;
            this.rb_no_excise_tax.Tag = "Faktura uden afgift";
            this.rb_no_excise_tax.Text = "Faktura uden afgift.";
            this.rb_no_excise_tax.CheckStateChanged += new System.EventHandler(this.rb_no_excise_tax_CheckStateChanged);
            // 
            // cbDim
            // 
            appearance23.BackColor = System.Drawing.Color.White;
            appearance23.BackColorDisabled = System.Drawing.Color.White;
            appearance23.ForeColor = System.Drawing.Color.Black;
            appearance23.ForeColorDisabled = System.Drawing.Color.Black;
            appearance23.TextHAlignAsString = "Center";
            this.cbDim.Appearance = appearance23;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cbDim.DisplayLayout.Appearance = appearance24;
            this.cbDim.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cbDim.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance25.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.GroupByBox.Appearance = appearance25;
            appearance26.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.BandLabelAppearance = appearance26;
            this.cbDim.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cbDim.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cbDim.DisplayLayout.MaxColScrollRegions = 1;
            this.cbDim.DisplayLayout.MaxRowScrollRegions = 1;
            appearance28.BackColor = System.Drawing.SystemColors.Window;
            appearance28.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbDim.DisplayLayout.Override.ActiveCellAppearance = appearance28;
            appearance29.BackColor = System.Drawing.SystemColors.Highlight;
            appearance29.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cbDim.DisplayLayout.Override.ActiveRowAppearance = appearance29;
            this.cbDim.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.cbDim.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance30.BackColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.CardAreaAppearance = appearance30;
            appearance31.BorderColor = System.Drawing.Color.Silver;
            appearance31.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cbDim.DisplayLayout.Override.CellAppearance = appearance31;
            this.cbDim.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.cbDim.DisplayLayout.Override.CellPadding = 0;
            appearance32.BackColor = System.Drawing.SystemColors.Control;
            appearance32.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance32.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance32.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance32.BorderColor = System.Drawing.SystemColors.Window;
            this.cbDim.DisplayLayout.Override.GroupByRowAppearance = appearance32;
            appearance33.TextHAlignAsString = "Left";
            this.cbDim.DisplayLayout.Override.HeaderAppearance = appearance33;
            this.cbDim.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.Select;
            this.cbDim.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance34.BackColor = System.Drawing.SystemColors.Window;
            appearance34.BorderColor = System.Drawing.Color.Silver;
            this.cbDim.DisplayLayout.Override.RowAppearance = appearance34;
            this.cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance35.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cbDim.DisplayLayout.Override.TemplateAddRowAppearance = appearance35;
            this.cbDim.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cbDim.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cbDim.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cbDim.Location = new System.Drawing.Point(239, 24);
            this.cbDim.Name = "cbDim";
            this.cbDim.Size = new System.Drawing.Size(19, 22);
            this.cbDim.TabIndex = 5011;
            this.cbDim.Visible = false;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // 
            // l_not_detail_invoice
            // 
            appearance36.BackColor = System.Drawing.Color.Transparent;
            appearance36.ForeColor = System.Drawing.Color.Green;
            appearance36.TextHAlignAsString = "Left";
            this.l_not_detail_invoice.Appearance = appearance36;
            this.l_not_detail_invoice.AutoSize = true;
            this.l_not_detail_invoice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.l_not_detail_invoice.Location = new System.Drawing.Point(15, 182);
            this.l_not_detail_invoice.Name = "l_not_detail_invoice";
            this.l_not_detail_invoice.Size = new System.Drawing.Size(73, 14);
            this.l_not_detail_invoice.TabIndex = 5010;
            this.l_not_detail_invoice.Tag = "F5";
            this.l_not_detail_invoice.Text = "<-[ AKTIV ] ->";
            this.l_not_detail_invoice.UseAppStyling = false;
            // 
            // buMakeOneLineInvoice
            // 
            appearance37.Image = global::Landaro.Salg.Properties.Resources.change;
            this.buMakeOneLineInvoice.Appearance = appearance37;
            this.buMakeOneLineInvoice.Enabled = false;
            this.buMakeOneLineInvoice.Location = new System.Drawing.Point(145, 177);
            this.buMakeOneLineInvoice.Name = "buMakeOneLineInvoice";
            this.buMakeOneLineInvoice.Size = new System.Drawing.Size(60, 20);
            this.buMakeOneLineInvoice.TabIndex = 3002;
            this.buMakeOneLineInvoice.Text = "Udfør";
            this.buMakeOneLineInvoice.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.buMakeOneLineInvoice.Click += new System.EventHandler(this.buMakeOneLineInvoice_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
