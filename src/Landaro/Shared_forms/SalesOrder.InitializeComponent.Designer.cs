using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Functions;
using Landaro.Functions.Globals;
using Infragistics.Win;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Reports;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using EdiEngine.Functions;
using Landaro.Shared_functions;

namespace Landaro.Shared_forms {
    public partial class SalesOrder : System.Windows.Forms.Form {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance473 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance474 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance475 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance476 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.context_menu_list = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.archive_sales_order = new System.Windows.Forms.ToolStripMenuItem();
            this.reopen_sales_order = new System.Windows.Forms.ToolStripMenuItem();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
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
            this.Separator6 = new System.Windows.Forms.ToolStripSeparator();
            this.show_mps_category = new System.Windows.Forms.ToolStripMenuItem();
            this.show_mps_partlist = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator7 = new System.Windows.Forms.ToolStripSeparator();
            this.JumpToProduct = new System.Windows.Forms.ToolStripMenuItem();
            this.JumpToAccount = new System.Windows.Forms.ToolStripMenuItem();
            this.Separator8 = new System.Windows.Forms.ToolStripSeparator();
            this.BillOfMaterials = new System.Windows.Forms.ToolStripMenuItem();
            this.PnlGenerelDetail = new Infragistics.Win.Misc.UltraPanel();
            this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
            this.GbBin = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.CbProductsOnLines = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.lErrorText = new Infragistics.Win.Misc.UltraLabel();
            this.cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbLinjeLeveret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeFaktureret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbPDFMail_tmp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbRabatblb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbOrdreStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.GbDetailInvoice = new Infragistics.Win.Misc.UltraGroupBox();
            this.tb_invoice_date = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.btn_name_popup = new Infragistics.Win.Misc.UltraButton();
            this.rb_no_excise_tax = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.l_not_detail_invoice = new Infragistics.Win.Misc.UltraLabel();
            this.buMakeOneLineInvoice = new Infragistics.Win.Misc.UltraButton();
            this.tb_invoice_amount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.tb_invoice_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.rbNotDetailInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.rbStandingInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.radioTransaction = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
            this.GbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            this.TbxSecondWoNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel70 = new Infragistics.Win.Misc.UltraLabel();
            this.BtnCrmContacts = new Infragistics.Win.Misc.UltraButton();
            this.Tbx_BookBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxProForma = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbTaskType = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbAlfa5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAlfa4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_SalesPerson = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_land = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbDepartments = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_invoice_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbAlfa3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbAlfa2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.btn_change_debitor = new Infragistics.Win.Misc.UltraButton();
            this.cbBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.cbLevDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            this.tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbCustomerRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbPrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.tbEankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbOrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cbFakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.Lbl_BookBy = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
            this.lblDepartments = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.LblStatus = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.LblAlfa1 = new Infragistics.Win.Misc.UltraLabel();
            this.LblAlfa2 = new Infragistics.Win.Misc.UltraLabel();
            this.LblAlfa3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.LblAlfa4 = new Infragistics.Win.Misc.UltraLabel();
            this.LblAlfa5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.CbPrintInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbOioInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEmailInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.Line = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter_line = new Infragistics.Win.Misc.UltraSplitter();
            this.PnlLines = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel45 = new Infragistics.Win.Misc.UltraLabel();
            this.l_LinjeTotalFakAntal = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalFakInklMomsLine = new Infragistics.Win.Misc.UltraLabel();
            this.l_LinjeTotalLevAntal = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel72 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel69 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLinjeTotalFakAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeTotalLevAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeMomsPligtigBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAfgiftPrLinje = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbAfgiftPrEnhed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeTotalBelobInklMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLinjeRabatBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lTotalFakInklMomsFirstLine = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel68 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.PnlDescriptionDetail = new Infragistics.Win.Misc.UltraPanel();
            this.GbDescriptions = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxWoDescription = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.TbxWoInternalText = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.TbxWoSolution = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.GbDocFolder = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnChangeDocPath = new Infragistics.Win.Misc.UltraButton();
            this.BtnOpenDocFolder = new Infragistics.Win.Misc.UltraButton();
            this.label112 = new System.Windows.Forms.Label();
            this.TbxDocFolderPath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbEmailadr = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel51 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel50 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel49 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_email_s_book = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel48 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel47 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_email_s_delivery_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel46 = new Infragistics.Win.Misc.UltraLabel();
            this.tbx_email_s_order = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_email_s_offer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbx_email_s_default = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel55 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel54 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel63 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel53 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel65 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel52 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel61 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel60 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel62 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel59 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel66 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel58 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel67 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel57 = new Infragistics.Win.Misc.UltraLabel();
            this.cb_LevLand = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.ultraLabel56 = new Infragistics.Win.Misc.UltraLabel();
            this.tb_LevCVRNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tb_CVRNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Tbx_LevEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Tbx_LevMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Tbx_LevTlf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Tbx_LevKundeNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.cb_delivery = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.cb_order_processing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.tbOpgInfoToThisInvoiceTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel42 = new Infragistics.Win.Misc.UltraLabel();
            this.tbLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel64 = new Infragistics.Win.Misc.UltraLabel();
            this.Head = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.samle_items = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.PnlTotals = new Infragistics.Win.Misc.UltraPanel();
            this.GbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            this.lTotalFakInklMomsFirst = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel44 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel43 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel41 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
            this.lTotalFakInklMoms = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
            this.tbAfgiftPrFaktura = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.SalesOrder_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.mcTabMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            this.local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            this.local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.TimerGridRefresh = new System.Windows.Forms.Timer(this.components);
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridOrders)).BeginInit();
            this.context_menu_list.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GridLines)).BeginInit();
            this.context_menu_lines.SuspendLayout();
            this.PnlGenerelDetail.ClientArea.SuspendLayout();
            this.PnlGenerelDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbBin)).BeginInit();
            this.GbBin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbProductsOnLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_inven_locations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeLeveret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeFaktureret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbPDFMail_tmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbRabatblb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbOrdreStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDetailInvoice)).BeginInit();
            this.GbDetailInvoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_date)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rb_no_excise_tax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_amount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_invoice_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbNotDetailInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDebinfo)).BeginInit();
            this.GbDebinfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxSecondWoNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_BookBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxProForma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbTaskType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbValutaInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_SalesPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_land)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDepartments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_invoice_type)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGruppe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLevDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAlfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbCustomerRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPrisKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEankontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbEAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOrdreReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBilagsNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFakNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFakKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPrintInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbOioInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEmailInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Line)).BeginInit();
            this.PnlLines.ClientArea.SuspendLayout();
            this.PnlLines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalFakAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalLevAntal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsPligtigBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrEnhed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeTotalBelobInklMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLinjeRabatBelob)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.PnlDescriptionDetail.ClientArea.SuspendLayout();
            this.PnlDescriptionDetail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbDescriptions)).BeginInit();
            this.GbDescriptions.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbDocFolder)).BeginInit();
            this.GbDocFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocFolderPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbEmailadr)).BeginInit();
            this.GbEmailadr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_book)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_delivery_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_order)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_offer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_email_s_default)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbDebinfoLev)).BeginInit();
            this.GbDebinfoLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_LevLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_LevCVRNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_CVRNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevMobil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevTlf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Tbx_LevKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_delivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_vat_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_order_processing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbOpgInfoToThisInvoiceTxt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbLevNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Head)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.samle_items)).BeginInit();
            this.PnlTotals.ClientArea.SuspendLayout();
            this.PnlTotals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbTotaler)).BeginInit();
            this.GbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAfgiftPrFaktura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbBundRabatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DesktopAlert_header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SalesOrder_Fill_Panel.ClientArea.SuspendLayout();
            this.SalesOrder_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mcTabMain)).BeginInit();
            this.mcTabMain.SuspendLayout();
            this.local_menu_pnl.ClientArea.SuspendLayout();
            this.local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.local_menu)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.GridOrders);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(1476, 676);
            // 
            // GridOrders
            // 
            this.GridOrders.ContextMenuStrip = this.context_menu_list;
            this.GridOrders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridOrders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridOrders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance473.TextHAlignAsString = "Center";
            this.GridOrders.DisplayLayout.GroupByBox.Appearance = appearance473;
            appearance474.TextHAlignAsString = "Center";
            this.GridOrders.DisplayLayout.GroupByBox.BandLabelAppearance = appearance474;
            this.GridOrders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridOrders.DisplayLayout.GroupByBox.Hidden = true;
            appearance475.TextHAlignAsString = "Center";
            this.GridOrders.DisplayLayout.GroupByBox.PromptAppearance = appearance475;
            this.GridOrders.DisplayLayout.MaxColScrollRegions = 1;
            this.GridOrders.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridOrders.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridOrders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridOrders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridOrders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridOrders.DisplayLayout.Override.CellPadding = 0;
            this.GridOrders.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Hidden;
            this.GridOrders.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.GridOrders.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridOrders.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            this.GridOrders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridOrders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.GridOrders.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.GridOrders.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.GridOrders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridOrders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.GridOrders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridOrders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridOrders.DisplayLayout.UseFixedHeaders = true;
            this.GridOrders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridOrders.Location = new System.Drawing.Point(0, 0);
            this.GridOrders.Name = "GridOrders";
            this.GridOrders.Size = new System.Drawing.Size(1476, 676);
            this.GridOrders.TabIndex = 6;
            this.GridOrders.Text = "ultraGrid1";
            this.GridOrders.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridOrders_InitializeLayout);
            this.GridOrders.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridOrders_InitializeRow);
            this.GridOrders.AfterRowActivate += new System.EventHandler(this.GridOrders_AfterRowActivate);
            this.GridOrders.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridOrders_DoubleClickCell);
            this.GridOrders.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridOrders_DoubleClickRow);
            this.GridOrders.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridOrders_BeforeColumnChooserDisplayed);
            this.GridOrders.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridOrders_KeyDown);
            this.GridOrders.Leave += new System.EventHandler(this.GridOrders_Leave);
            this.GridOrders.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridOrders_MouseDown);
            // 
            // context_menu_list
            // 
            this.context_menu_list.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.context_menu_list.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.archive_sales_order,
            this.reopen_sales_order});
            this.context_menu_list.Name = "contextMenuStrip1";
            this.context_menu_list.Size = new System.Drawing.Size(179, 48);
            // 
            // archive_sales_order
            // 
            this.archive_sales_order.Name = "archive_sales_order";
            this.archive_sales_order.Size = new System.Drawing.Size(178, 22);
            this.archive_sales_order.Text = "Arkivere salgsordre";
            this.archive_sales_order.Click += new System.EventHandler(this.archive_sales_order_Click);
            // 
            // reopen_sales_order
            // 
            this.reopen_sales_order.Name = "reopen_sales_order";
            this.reopen_sales_order.Size = new System.Drawing.Size(178, 22);
            this.reopen_sales_order.Text = "Genåbne salgsordre";
            this.reopen_sales_order.Click += new System.EventHandler(this.reopen_sales_order_Click);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.GridLines);
            this.ultraTabPageControl2.Controls.Add(this.PnlGenerelDetail);
            this.ultraTabPageControl2.Controls.Add(this.Line);
            this.ultraTabPageControl2.Controls.Add(this.splitter_line);
            this.ultraTabPageControl2.Controls.Add(this.PnlLines);
            this.ultraTabPageControl2.Enabled = false;
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(1476, 676);
            // 
            // GridLines
            // 
            this.GridLines.AllowDrop = true;
            this.GridLines.ContextMenuStrip = this.context_menu_lines;
            this.GridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridLines.DisplayLayout.GroupByBox.Hidden = true;
            this.GridLines.DisplayLayout.MaxColScrollRegions = 1;
            this.GridLines.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridLines.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.GridLines.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.GridLines.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.GridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.GridLines.DisplayLayout.Override.CellPadding = 0;
            this.GridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.GridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            this.GridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.GridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            this.GridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.GridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridLines.Location = new System.Drawing.Point(0, 244);
            this.GridLines.Name = "GridLines";
            this.GridLines.Size = new System.Drawing.Size(1476, 250);
            this.GridLines.TabIndex = 574;
            this.GridLines.AfterCellActivate += new System.EventHandler(this.GridLines_AfterCellActivate);
            this.GridLines.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellUpdate);
            this.GridLines.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridLines_InitializeLayout);
            this.GridLines.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridLines_InitializeRow);
            this.GridLines.AfterRowActivate += new System.EventHandler(this.GridLines_AfterRowActivate);
            this.GridLines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.GridLines_AfterRowUpdate);
            this.GridLines.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.GridLines_BeforeRowUpdate);
            this.GridLines.AfterCellCancelUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_AfterCellCancelUpdate);
            this.GridLines.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.GridLines_ClickCellButton);
            this.GridLines.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.GridLines_AfterSelectChange);
            this.GridLines.BeforeCellDeactivate += new System.ComponentModel.CancelEventHandler(this.GridLines_BeforeCellDeactivate);
            this.GridLines.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.GridLines_BeforeRowDeactivate);
            this.GridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.GridLines_SelectionDrag);
            this.GridLines.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.GridLines_BeforeCellUpdate);
            this.GridLines.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.GridLines_CellDataError);
            this.GridLines.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.GridLines_ClickCell);
            this.GridLines.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.GridLines_DoubleClickCell);
            this.GridLines.DoubleClickHeader += new Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventHandler(this.GridLines_DoubleClickHeader);
            this.GridLines.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.GridLines_DoubleClickRow);
            this.GridLines.BeforeColumnChooserDisplayed += new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(this.GridLines_BeforeColumnChooserDisplayed);
            this.GridLines.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.GridLines_MouseEnterElement);
            this.GridLines.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.GridLines_MouseLeaveElement);
            this.GridLines.DragDrop += new System.Windows.Forms.DragEventHandler(this.GridLines_DragDrop);
            this.GridLines.DragOver += new System.Windows.Forms.DragEventHandler(this.GridLines_DragOver);
            this.GridLines.DoubleClick += new System.EventHandler(this.GridLines_DoubleClick);
            this.GridLines.Enter += new System.EventHandler(this.GridLines_Enter);
            this.GridLines.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GridLines_KeyDown);
            this.GridLines.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GridLines_KeyPress);
            this.GridLines.Leave += new System.EventHandler(this.GridLines_Leave);
            this.GridLines.MouseClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseClick);
            this.GridLines.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDoubleClick);
            this.GridLines.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridLines_MouseDown);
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
            this.show_serie,
            this.Separator6,
            this.show_mps_category,
            this.show_mps_partlist,
            this.Separator7,
            this.JumpToProduct,
            this.JumpToAccount,
            this.Separator8,
            this.BillOfMaterials});
            this.context_menu_lines.Name = "contextMenuStrip1";
            this.context_menu_lines.Size = new System.Drawing.Size(255, 448);
            this.context_menu_lines.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // insert_line_under
            // 
            this.insert_line_under.Name = "insert_line_under";
            this.insert_line_under.Size = new System.Drawing.Size(254, 22);
            this.insert_line_under.Text = "Indsæt en linje";
            this.insert_line_under.Click += new System.EventHandler(this.insert_line_under_Click);
            // 
            // insert_line_at_bottom
            // 
            this.insert_line_at_bottom.Name = "insert_line_at_bottom";
            this.insert_line_at_bottom.Size = new System.Drawing.Size(254, 22);
            this.insert_line_at_bottom.Text = "Indsæt linje i bunden (Ctrl + L)";
            this.insert_line_at_bottom.Click += new System.EventHandler(this.insert_line_at_bottom_Click);
            // 
            // delete_line
            // 
            this.delete_line.Name = "delete_line";
            this.delete_line.Size = new System.Drawing.Size(254, 22);
            this.delete_line.Text = "Slet linje (Ctrl + Del)";
            this.delete_line.Click += new System.EventHandler(this.delete_line_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(251, 6);
            // 
            // sort_lines_date
            // 
            this.sort_lines_date.Name = "sort_lines_date";
            this.sort_lines_date.Size = new System.Drawing.Size(254, 22);
            this.sort_lines_date.Text = "Sorter linjer efter dato";
            this.sort_lines_date.Click += new System.EventHandler(this.sort_lines_date_Click);
            // 
            // sort_lines_type_01
            // 
            this.sort_lines_type_01.Name = "sort_lines_type_01";
            this.sort_lines_type_01.Size = new System.Drawing.Size(254, 22);
            this.sort_lines_type_01.Text = "Sorter linjer efter tekst/vare/ydelse";
            this.sort_lines_type_01.Click += new System.EventHandler(this.sort_lines_type_01_Click);
            // 
            // sort_lines_type_02
            // 
            this.sort_lines_type_02.Name = "sort_lines_type_02";
            this.sort_lines_type_02.Size = new System.Drawing.Size(254, 22);
            this.sort_lines_type_02.Text = "Sorter linjer efter tekst/ydelse/vare";
            this.sort_lines_type_02.Click += new System.EventHandler(this.sort_lines_type_02_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(251, 6);
            this.Separator2.Visible = false;
            // 
            // collect_lines
            // 
            this.collect_lines.Name = "collect_lines";
            this.collect_lines.Size = new System.Drawing.Size(254, 22);
            this.collect_lines.Text = "Sammenlæg linjer";
            this.collect_lines.Visible = false;
            this.collect_lines.Click += new System.EventHandler(this.collect_lines_Click);
            // 
            // Separator3
            // 
            this.Separator3.Name = "Separator3";
            this.Separator3.Size = new System.Drawing.Size(251, 6);
            // 
            // PartlisteDone
            // 
            this.PartlisteDone.Name = "PartlisteDone";
            this.PartlisteDone.Size = new System.Drawing.Size(254, 22);
            this.PartlisteDone.Text = "Færdigmeld stykliste";
            this.PartlisteDone.Click += new System.EventHandler(this.PartlisteDone_Click);
            // 
            // create_mps
            // 
            this.create_mps.Name = "create_mps";
            this.create_mps.Size = new System.Drawing.Size(254, 22);
            this.create_mps.Text = "Opret Produktion";
            this.create_mps.Click += new System.EventHandler(this.create_mps_Click);
            // 
            // Separator4
            // 
            this.Separator4.Name = "Separator4";
            this.Separator4.Size = new System.Drawing.Size(251, 6);
            // 
            // change_location
            // 
            this.change_location.Name = "change_location";
            this.change_location.Size = new System.Drawing.Size(254, 22);
            this.change_location.Text = "Skift/Sæt Lagersted";
            this.change_location.ToolTipText = "Skifte eller sætte lagersted på linjer (flere af gangen)";
            this.change_location.Click += new System.EventHandler(this.change_location_Click);
            // 
            // change_value_on_field
            // 
            this.change_value_on_field.Name = "change_value_on_field";
            this.change_value_on_field.Size = new System.Drawing.Size(254, 22);
            this.change_value_on_field.Text = "Skift værdi på felt";
            this.change_value_on_field.Click += new System.EventHandler(this.change_value_on_field_Click);
            // 
            // Separator5
            // 
            this.Separator5.Name = "Separator5";
            this.Separator5.Size = new System.Drawing.Size(251, 6);
            // 
            // show_batch
            // 
            this.show_batch.Name = "show_batch";
            this.show_batch.Size = new System.Drawing.Size(254, 22);
            this.show_batch.Text = "Vis/angiv batch/serie -nr.";
            this.show_batch.Click += new System.EventHandler(this.show_batch_Click);
            // 
            // show_serie
            // 
            this.show_serie.Enabled = false;
            this.show_serie.Name = "show_serie";
            this.show_serie.Size = new System.Drawing.Size(254, 22);
            this.show_serie.Text = "Vis/angiv serie nr";
            this.show_serie.Visible = false;
            this.show_serie.Click += new System.EventHandler(this.show_serie_Click);
            // 
            // Separator6
            // 
            this.Separator6.Name = "Separator6";
            this.Separator6.Size = new System.Drawing.Size(251, 6);
            // 
            // show_mps_category
            // 
            this.show_mps_category.Name = "show_mps_category";
            this.show_mps_category.Size = new System.Drawing.Size(254, 22);
            this.show_mps_category.Text = "Vis MPS kategori valg";
            this.show_mps_category.Click += new System.EventHandler(this.show_mps_category_Click);
            // 
            // show_mps_partlist
            // 
            this.show_mps_partlist.Name = "show_mps_partlist";
            this.show_mps_partlist.Size = new System.Drawing.Size(254, 22);
            this.show_mps_partlist.Text = "Vis MPS stykliste";
            this.show_mps_partlist.Click += new System.EventHandler(this.show_mps_partlist_Click);
            // 
            // Separator7
            // 
            this.Separator7.Name = "Separator7";
            this.Separator7.Size = new System.Drawing.Size(251, 6);
            // 
            // JumpToProduct
            // 
            this.JumpToProduct.Name = "JumpToProduct";
            this.JumpToProduct.Size = new System.Drawing.Size(254, 22);
            this.JumpToProduct.Text = "Åben produktkartotek";
            this.JumpToProduct.Click += new System.EventHandler(this.JumpToProduct_Click);
            // 
            // JumpToAccount
            // 
            this.JumpToAccount.Name = "JumpToAccount";
            this.JumpToAccount.Size = new System.Drawing.Size(254, 22);
            this.JumpToAccount.Text = "Åben kontoplan";
            this.JumpToAccount.Click += new System.EventHandler(this.JumpToAccount_Click);
            // 
            // Separator8
            // 
            this.Separator8.Name = "Separator8";
            this.Separator8.Size = new System.Drawing.Size(251, 6);
            // 
            // BillOfMaterials
            // 
            this.BillOfMaterials.Name = "BillOfMaterials";
            this.BillOfMaterials.Size = new System.Drawing.Size(254, 22);
            this.BillOfMaterials.Text = "Rediger stykliste";
            this.BillOfMaterials.Click += new System.EventHandler(this.BillOfMaterials_Click);
            // 
            // PnlGenerelDetail
            // 
            this.PnlGenerelDetail.AutoScroll = true;
            // 
            // PnlGenerelDetail.ClientArea
            // 
            this.PnlGenerelDetail.ClientArea.Controls.Add(this.ultraButton2);
            this.PnlGenerelDetail.ClientArea.Controls.Add(this.GbBin);
            this.PnlGenerelDetail.ClientArea.Controls.Add(this.GbDetailInvoice);
            this.PnlGenerelDetail.ClientArea.Controls.Add(this.GbDebinfo);
            this.PnlGenerelDetail.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlGenerelDetail.Location = new System.Drawing.Point(0, 0);
            this.PnlGenerelDetail.Name = "PnlGenerelDetail";
            this.PnlGenerelDetail.Size = new System.Drawing.Size(1476, 244);
            this.PnlGenerelDetail.TabIndex = 576;
            // 
            // ultraButton2
            // 
            this.ultraButton2.Location = new System.Drawing.Point(1451, 5);
            this.ultraButton2.Name = "ultraButton2";
            this.ultraButton2.Size = new System.Drawing.Size(134, 37);
            this.ultraButton2.TabIndex = 5031;
            this.ultraButton2.Text = "ultraButton2";
            this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
            // 
            // GbBin
            // 
            this.GbBin.Controls.Add(this.cbBilagsType);
            this.GbBin.Controls.Add(this.CbProductsOnLines);
            this.GbBin.Controls.Add(this.lErrorText);
            this.GbBin.Controls.Add(this.cb_inven_locations);
            this.GbBin.Controls.Add(this.tbLinjeLeveret);
            this.GbBin.Controls.Add(this.tbLinjeFaktureret);
            this.GbBin.Controls.Add(this.ultraButton1);
            this.GbBin.Controls.Add(this.cbDim);
            this.GbBin.Controls.Add(this.tbPDFMail_tmp);
            this.GbBin.Controls.Add(this.tbRabatblb);
            this.GbBin.Controls.Add(this.cbOrdreStatus);
            this.GbBin.Location = new System.Drawing.Point(1475, 60);
            this.GbBin.Name = "GbBin";
            this.GbBin.Size = new System.Drawing.Size(174, 133);
            this.GbBin.TabIndex = 5029;
            this.GbBin.Visible = false;
            // 
            // cbBilagsType
            // 
            appearance476.BackColor = System.Drawing.Color.White;
            appearance476.BackColorDisabled = System.Drawing.Color.White;
            appearance476.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance476.ForeColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            appearance476.TextHAlignAsString = "Center";
            this.cbBilagsType.Appearance = appearance476;
            this.cbBilagsType.BackColor = System.Drawing.Color.White;
            this.cbBilagsType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            InitializeComponentPart7();
        }
    }
}
