using System.Drawing;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            GridOrders = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            pLinjerAll = new Infragistics.Win.Misc.UltraPanel();
            GridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            context_menu_lines = new System.Windows.Forms.ContextMenuStrip(components);
            change_location = new System.Windows.Forms.ToolStripMenuItem();
            Separator1 = new System.Windows.Forms.ToolStripSeparator();
            show_batch_serie = new System.Windows.Forms.ToolStripMenuItem();
            Separator2 = new System.Windows.Forms.ToolStripSeparator();
            Print_item_label = new System.Windows.Forms.ToolStripMenuItem();
            Separator3 = new System.Windows.Forms.ToolStripSeparator();
            JumpToProduct = new System.Windows.Forms.ToolStripMenuItem();
            JumpToAccount = new System.Windows.Forms.ToolStripMenuItem();
            ultraSplitter2 = new Infragistics.Win.Misc.UltraSplitter();
            pLinjer = new System.Windows.Forms.Panel();
            tbLinjeTotalBelobInklMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label29 = new System.Windows.Forms.Label();
            tbLinjeMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label28 = new System.Windows.Forms.Label();
            tbLinjeMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label27 = new System.Windows.Forms.Label();
            tbLinjeMomsPligtigBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label26 = new System.Windows.Forms.Label();
            tbLinjeRabatBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label44 = new System.Windows.Forms.Label();
            tbLinjeFaktureret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label64 = new System.Windows.Forms.Label();
            label63 = new System.Windows.Forms.Label();
            tbLinjeLeveret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label48 = new System.Windows.Forms.Label();
            PnlTopbar = new Infragistics.Win.Misc.UltraPanel();
            gbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            PnlTopBarScroll = new Infragistics.Win.Misc.UltraPanel();
            cbLevDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            cbForfald = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            cbBilagsDato = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            cbFakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            CbProductsOnLines = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label18 = new System.Windows.Forms.Label();
            tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            CbWorkOrderId = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label51 = new System.Windows.Forms.Label();
            tbFakLand = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lDim = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            LblNote = new System.Windows.Forms.Label();
            tbFakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            tb_added_from = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbPDFMail_tmp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            CbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            btn_change_kreditor = new Infragistics.Win.Misc.UltraButton();
            tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbOrdreStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            tbFakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label40 = new System.Windows.Forms.Label();
            label47 = new System.Windows.Forms.Label();
            cb_use_total_check = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tbAlfa5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label50 = new System.Windows.Forms.Label();
            tbx_total_check_value = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            cbDanOCRLinje = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lErrorText = new Infragistics.Win.Misc.UltraLabel();
            LblStatus = new System.Windows.Forms.Label();
            tbBilagsnr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbEksterntBilagsNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label2 = new System.Windows.Forms.Label();
            label53 = new System.Windows.Forms.Label();
            label45 = new System.Windows.Forms.Label();
            tbx_total_check_error = new Infragistics.Win.Misc.UltraLabel();
            label30 = new System.Windows.Forms.Label();
            label23 = new System.Windows.Forms.Label();
            label49 = new System.Windows.Forms.Label();
            cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label3 = new System.Windows.Forms.Label();
            tbFIK_ID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label56 = new System.Windows.Forms.Label();
            tbx_scan_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            TbxRequisitionNumber = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbKundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbCreditorNoOCR = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label4 = new System.Windows.Forms.Label();
            label59 = new System.Windows.Forms.Label();
            tbBankNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbIndbetalArt = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label41 = new System.Windows.Forms.Label();
            label13 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label16 = new System.Windows.Forms.Label();
            label55 = new System.Windows.Forms.Label();
            Lbl_BookBy = new System.Windows.Forms.Label();
            label54 = new System.Windows.Forms.Label();
            tbBankRegNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label6 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            tbBankkonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbOrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            Tbx_BookBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbPrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            tbBankSWITFT = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label8 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            tbBankIBAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label25 = new System.Windows.Forms.Label();
            label60 = new System.Windows.Forms.Label();
            ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gb_emailadr = new Infragistics.Win.Misc.UltraGroupBox();
            label70 = new System.Windows.Forms.Label();
            tbx_email_p_delivery_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label67 = new System.Windows.Forms.Label();
            tbx_email_p_requisition = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label68 = new System.Windows.Forms.Label();
            tbx_email_p_request = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label66 = new System.Windows.Forms.Label();
            tbx_email_p_default = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label65 = new System.Windows.Forms.Label();
            ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gbPage2 = new Infragistics.Win.Misc.UltraGroupBox();
            label36 = new System.Windows.Forms.Label();
            label32 = new System.Windows.Forms.Label();
            tbx_ship_to_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label78 = new System.Windows.Forms.Label();
            label35 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            cb_order_processing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            cbLevNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            tbLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label21 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            ultraCombo1 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraCombo2 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            ultraCombo3 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label42 = new System.Windows.Forms.Label();
            label46 = new System.Windows.Forms.Label();
            cb_PrintFak = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            cb_EFak = new System.Windows.Forms.CheckBox();
            tbEanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            tbRabatblb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbEankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label9 = new System.Windows.Forms.Label();
            cb_PDFFak = new System.Windows.Forms.CheckBox();
            label34 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            label31 = new System.Windows.Forms.Label();
            eCompany = new System.Windows.Forms.TextBox();
            ultraCombo4 = new Infragistics.Win.UltraWinGrid.UltraCombo();
            cbLevering = new System.Windows.Forms.ComboBox();
            label39 = new System.Windows.Forms.Label();
            local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            _OpgaveListe_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _OpgaveListe_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _OpgaveListe_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _OpgaveListe_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            DesktopAlert_header = new Infragistics.Win.Misc.UltraDesktopAlert(components);
            pBund = new System.Windows.Forms.Panel();
            gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            label62 = new System.Windows.Forms.Label();
            tbRound = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            LblRound = new System.Windows.Forms.Label();
            tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label17 = new System.Windows.Forms.Label();
            TbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label7 = new System.Windows.Forms.Label();
            tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label14 = new System.Windows.Forms.Label();
            tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            LblBundRabatPct = new System.Windows.Forms.Label();
            label37 = new System.Windows.Forms.Label();
            label12 = new System.Windows.Forms.Label();
            label15 = new System.Windows.Forms.Label();
            tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraSplitter1 = new Infragistics.Win.Misc.UltraSplitter();
            PurchaseOrder_Dev_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            TimerGridRefresh = new System.Windows.Forms.Timer(components);
            DragNDropField = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridOrders)).BeginInit();
            ultraTabPageControl2.SuspendLayout();
            pLinjerAll.ClientArea.SuspendLayout();
            pLinjerAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(GridLines)).BeginInit();
            context_menu_lines.SuspendLayout();
            pLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeTotalBelobInklMoms)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeMomsBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeMomsProcent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeMomsPligtigBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeRabatBelob)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeFaktureret)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLinjeLeveret)).BeginInit();
            PnlTopbar.ClientArea.SuspendLayout();
            PnlTopbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbDebinfo)).BeginInit();
            gbDebinfo.SuspendLayout();
            PnlTopBarScroll.ClientArea.SuspendLayout();
            PnlTopBarScroll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cbLevDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbForfald)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbBilagsDato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbFakKundeNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbProductsOnLines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbWorkOrderId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakLand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbBilagsType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tb_added_from)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbPDFMail_tmp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(CbDimension)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbOrdreStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbValutaInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_use_total_check)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbAlfa5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFakBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbx_total_check_value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbDanOCRLinje)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbAlfa1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBilagsnr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbEksterntBilagsNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbBetaling)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFIK_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbx_scan_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbxRequisitionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbKundeRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbCreditorNoOCR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBankNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbIndbetalArt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBankRegNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBankkonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbOrdreReference)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_vat_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Tbx_BookBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbPrisKode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBankSWITFT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBankIBAN)).BeginInit();
            ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gb_emailadr)).BeginInit();
            gb_emailadr.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbx_email_p_delivery_note)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbx_email_p_requisition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbx_email_p_request)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbx_email_p_default)).BeginInit();
            ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbPage2)).BeginInit();
            gbPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbx_ship_to_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cb_order_processing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbLevNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLevBy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLevPostNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLevAdr2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLevAdr1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLevAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbLevNavn)).BeginInit();
            ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbDebinfoLev)).BeginInit();
            gbDebinfoLev.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(ultraCombo1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraCombo2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraCombo3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbEanFinKonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbRabatblb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbEankontakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbEAN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraCombo4)).BeginInit();
            local_menu_pnl.ClientArea.SuspendLayout();
            local_menu_pnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(local_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraToolbarsManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(DesktopAlert_header)).BeginInit();
            pBund.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gbTotaler)).BeginInit();
            gbTotaler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tbRound)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TbSubtotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbMomsPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbMomspligtigt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbFragt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbBundRabatPct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(tbMoms)).BeginInit();
            PurchaseOrder_Dev_Fill_Panel.ClientArea.SuspendLayout();
            PurchaseOrder_Dev_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(mcTab)).BeginInit();
            mcTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            ultraTabPageControl1.Controls.Add(GridOrders);
            ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            ultraTabPageControl1.Name = "ultraTabPageControl1";
            ultraTabPageControl1.Size = new System.Drawing.Size(1460, 685);
            // 
            // GridOrders
            // 
            GridOrders.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            GridOrders.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridOrders.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridOrders.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridOrders.DisplayLayout.GroupByBox.Hidden = true;
            GridOrders.DisplayLayout.MaxColScrollRegions = 1;
            GridOrders.DisplayLayout.MaxRowScrollRegions = 1;
            GridOrders.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            GridOrders.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridOrders.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridOrders.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            GridOrders.DisplayLayout.Override.CellPadding = 0;
            GridOrders.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            GridOrders.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            GridOrders.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            GridOrders.DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            GridOrders.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridOrders.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            appearance2.StyleLibraryName = "ABCDEFG";
            GridOrders.DisplayLayout.Override.HotTrackRowAppearance = appearance2;
            GridOrders.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            GridOrders.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            GridOrders.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridOrders.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            GridOrders.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridOrders.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridOrders.DisplayLayout.UseFixedHeaders = true;
            GridOrders.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridOrders.Dock = System.Windows.Forms.DockStyle.Fill;
            GridOrders.Location = new System.Drawing.Point(0, 0);
            GridOrders.Name = "GridOrders";
            GridOrders.Size = new System.Drawing.Size(1460, 685);
            GridOrders.TabIndex = 6;
            GridOrders.Text = "ultraGrid1";
            GridOrders.InitializeLayout += GridOrders_InitializeLayout;
            GridOrders.InitializeRow += GridOrders_InitializeRow;
            GridOrders.AfterRowActivate += GridOrders_AfterRowActivate;
            GridOrders.DoubleClickCell += GridOrders_DoubleClickCell;
            GridOrders.DoubleClickRow += GridOrders_DoubleClickRow;
            GridOrders.BeforeColumnChooserDisplayed += GridOrders_BeforeColumnChooserDisplayed;
            GridOrders.KeyDown += GridOrders_KeyDown;
            GridOrders.Leave += GridOrders_Leave;
            // 
            // ultraTabPageControl2
            // 
            ultraTabPageControl2.Controls.Add(pLinjerAll);
            ultraTabPageControl2.Location = new System.Drawing.Point(1, 23);
            ultraTabPageControl2.Name = "ultraTabPageControl2";
            ultraTabPageControl2.Size = new System.Drawing.Size(1460, 685);
            // 
            // pLinjerAll
            // 
            // 
            // pLinjerAll.ClientArea
            // 
            pLinjerAll.ClientArea.Controls.Add(GridLines);
            pLinjerAll.ClientArea.Controls.Add(ultraSplitter2);
            pLinjerAll.ClientArea.Controls.Add(pLinjer);
            pLinjerAll.ClientArea.Controls.Add(PnlTopbar);
            pLinjerAll.Dock = System.Windows.Forms.DockStyle.Fill;
            pLinjerAll.Location = new System.Drawing.Point(0, 0);
            pLinjerAll.Name = "pLinjerAll";
            pLinjerAll.Size = new System.Drawing.Size(1460, 685);
            pLinjerAll.TabIndex = 569;
            // 
            // GridLines
            // 
            GridLines.AllowDrop = true;
            GridLines.ContextMenuStrip = context_menu_lines;
            GridLines.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            GridLines.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridLines.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            GridLines.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            GridLines.DisplayLayout.GroupByBox.Hidden = true;
            GridLines.DisplayLayout.MaxColScrollRegions = 1;
            GridLines.DisplayLayout.MaxRowScrollRegions = 1;
            GridLines.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            GridLines.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            GridLines.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            GridLines.DisplayLayout.Override.CellPadding = 0;
            GridLines.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            GridLines.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
            GridLines.DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            GridLines.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            GridLines.DisplayLayout.Override.RowSelectorWidth = 45;
            GridLines.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            GridLines.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            GridLines.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            GridLines.Dock = System.Windows.Forms.DockStyle.Fill;
            GridLines.Location = new System.Drawing.Point(0, 201);
            GridLines.Name = "GridLines";
            GridLines.Size = new System.Drawing.Size(1460, 432);
            GridLines.TabIndex = 40;
            GridLines.AfterCellActivate += GridLines_AfterCellActivate;
            GridLines.AfterCellUpdate += GridLines_AfterCellUpdate;
            GridLines.InitializeLayout += GridLines_InitializeLayout;
            GridLines.InitializeRow += GridLines_InitializeRow;
            GridLines.AfterRowActivate += GridLines_AfterRowActivate;
            GridLines.AfterRowUpdate += GridLines_AfterRowUpdate;
            GridLines.BeforeRowActivate += GridLines_BeforeRowActivate;
            GridLines.BeforeRowUpdate += GridLines_BeforeRowUpdate;
            GridLines.ClickCellButton += GridLines_ClickCellButton;
            GridLines.AfterSelectChange += GridLines_AfterSelectChange;
            GridLines.BeforeCellDeactivate += GridLines_BeforeCellDeactivate;
            GridLines.SelectionDrag += GridLines_SelectionDrag;
            GridLines.Error += GridLines_Error;
            GridLines.CellDataError += GridLines_CellDataError;
            GridLines.ClickCell += GridLines_ClickCell;
            GridLines.DoubleClickCell += GridLines_DoubleClickCell;
            GridLines.DoubleClickHeader += GridLines_DoubleClickHeader;
            GridLines.DoubleClickRow += GridLines_DoubleClickRow;
            GridLines.BeforeColumnChooserDisplayed += GridLines_BeforeColumnChooserDisplayed;
            GridLines.MouseEnterElement += GridLines_MouseEnterElement;
            GridLines.DragDrop += GridLines_DragDrop;
            GridLines.DragOver += GridLines_DragOver;
            GridLines.DoubleClick += GridLines_DoubleClick;
            GridLines.Enter += GridLines_Enter;
            GridLines.KeyDown += GridLines_KeyDown;
            GridLines.Leave += GridLines_Leave;
            GridLines.MouseClick += GridLines_MouseClick;
            GridLines.MouseDoubleClick += GridLines_MouseDoubleClick;
            GridLines.MouseDown += GridLines_MouseDown;
            // 
            // context_menu_lines
            // 
            context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { change_location, Separator1, show_batch_serie, Separator2, Print_item_label, Separator3, JumpToProduct, JumpToAccount });
            context_menu_lines.Name = "contextMenuStrip1";
            context_menu_lines.Size = new System.Drawing.Size(208, 132);
            // 
            // change_location
            // 
            change_location.Name = "change_location";
            change_location.Size = new System.Drawing.Size(207, 22);
            change_location.Text = "Skift/Sæt lagersted";
            change_location.Click += change_location_Click;
            // 
            // Separator1
            // 
            Separator1.Name = "Separator1";
            Separator1.Size = new System.Drawing.Size(204, 6);
            // 
            // show_batch_serie
            // 
            show_batch_serie.Name = "show_batch_serie";
            show_batch_serie.Size = new System.Drawing.Size(207, 22);
            show_batch_serie.Text = "Vis/angiv batch/serie -nr.";
            show_batch_serie.Click += show_batch_serie_Click;
            // 
            // Separator2
            // 
            Separator2.Name = "Separator2";
            Separator2.Size = new System.Drawing.Size(204, 6);
            // 
            // Print_item_label
            // 
            Print_item_label.Name = "Print_item_label";
            Print_item_label.Size = new System.Drawing.Size(207, 22);
            Print_item_label.Text = "Udskriv varelabel";
            Print_item_label.Click += Print_item_label_Click;
            // 
            // Separator3
            // 
            Separator3.Name = "Separator3";
            Separator3.Size = new System.Drawing.Size(204, 6);
            // 
            // JumpToProduct
            // 
            JumpToProduct.Name = "JumpToProduct";
            JumpToProduct.Size = new System.Drawing.Size(207, 22);
            JumpToProduct.Text = "Åben produktkartotek";
            JumpToProduct.Click += JumpToProduct_Click;
            // 
            // JumpToAccount
            // 
            JumpToAccount.Name = "JumpToAccount";
            JumpToAccount.Size = new System.Drawing.Size(207, 22);
            JumpToAccount.Text = "Åben kontoplan";
            JumpToAccount.Click += JumpToAccount_Click;
            // 
            // ultraSplitter2
            // 
            ultraSplitter2.BackColor = System.Drawing.Color.White;
            ultraSplitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            ultraSplitter2.Location = new System.Drawing.Point(0, 633);
            ultraSplitter2.Name = "ultraSplitter2";
            ultraSplitter2.RestoreExtent = 60;
            ultraSplitter2.Size = new System.Drawing.Size(1460, 8);
            ultraSplitter2.TabIndex = 572;
            // 
            // pLinjer
            // 
            pLinjer.BackColor = System.Drawing.Color.White;
            pLinjer.Controls.Add(tbLinjeTotalBelobInklMoms);
            pLinjer.Controls.Add(label29);
            pLinjer.Controls.Add(tbLinjeMomsBelob);
            pLinjer.Controls.Add(label28);
            pLinjer.Controls.Add(tbLinjeMomsProcent);
            pLinjer.Controls.Add(label27);
            pLinjer.Controls.Add(tbLinjeMomsPligtigBelob);
            pLinjer.Controls.Add(label26);
            pLinjer.Controls.Add(tbLinjeRabatBelob);
            pLinjer.Controls.Add(label44);
            pLinjer.Controls.Add(tbLinjeFaktureret);
            pLinjer.Controls.Add(label64);
            pLinjer.Controls.Add(label63);
            pLinjer.Controls.Add(tbLinjeLeveret);
            pLinjer.Controls.Add(label48);
            pLinjer.Dock = System.Windows.Forms.DockStyle.Bottom;
            pLinjer.Location = new System.Drawing.Point(0, 641);
            pLinjer.Name = "pLinjer";
            pLinjer.Size = new System.Drawing.Size(1460, 44);
            pLinjer.TabIndex = 570;
            // 
            // tbLinjeTotalBelobInklMoms
            // 
            appearance61.BackColor = System.Drawing.Color.White;
            appearance61.BackColorDisabled = System.Drawing.Color.White;
            appearance61.FontData.BoldAsString = "True";
            appearance61.ForeColorDisabled = System.Drawing.Color.Black;
            appearance61.TextHAlignAsString = "Right";
            tbLinjeTotalBelobInklMoms.Appearance = appearance61;
            tbLinjeTotalBelobInklMoms.BackColor = System.Drawing.Color.White;
            tbLinjeTotalBelobInklMoms.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeTotalBelobInklMoms.Enabled = false;
            tbLinjeTotalBelobInklMoms.Location = new System.Drawing.Point(1114, 9);
            tbLinjeTotalBelobInklMoms.Name = "tbLinjeTotalBelobInklMoms";
            tbLinjeTotalBelobInklMoms.Size = new System.Drawing.Size(112, 19);
            tbLinjeTotalBelobInklMoms.TabIndex = 5028;
            tbLinjeTotalBelobInklMoms.TabStop = false;
            tbLinjeTotalBelobInklMoms.Text = "0.00";
            // 
            // label29
            // 
            label29.AutoSize = true;
            label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label29.Location = new System.Drawing.Point(1080, 12);
            label29.Name = "label29";
            label29.Size = new System.Drawing.Size(31, 13);
            label29.TabIndex = 5027;
            label29.Text = "Total";
            // 
            // tbLinjeMomsBelob
            // 
            appearance62.BackColor = System.Drawing.Color.White;
            appearance62.BackColorDisabled = System.Drawing.Color.White;
            appearance62.FontData.BoldAsString = "False";
            appearance62.ForeColorDisabled = System.Drawing.Color.Black;
            appearance62.TextHAlignAsString = "Right";
            tbLinjeMomsBelob.Appearance = appearance62;
            tbLinjeMomsBelob.BackColor = System.Drawing.Color.White;
            tbLinjeMomsBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeMomsBelob.Enabled = false;
            tbLinjeMomsBelob.Location = new System.Drawing.Point(967, 9);
            tbLinjeMomsBelob.Name = "tbLinjeMomsBelob";
            tbLinjeMomsBelob.Size = new System.Drawing.Size(85, 19);
            tbLinjeMomsBelob.TabIndex = 5026;
            tbLinjeMomsBelob.TabStop = false;
            tbLinjeMomsBelob.Text = "0.00";
            // 
            // label28
            // 
            label28.AutoSize = true;
            label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label28.Location = new System.Drawing.Point(910, 12);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(35, 13);
            label28.TabIndex = 5025;
            label28.Text = "Moms";
            // 
            // tbLinjeMomsProcent
            // 
            appearance63.BackColor = System.Drawing.Color.White;
            appearance63.BackColorDisabled = System.Drawing.Color.White;
            appearance63.FontData.BoldAsString = "False";
            appearance63.ForeColorDisabled = System.Drawing.Color.Black;
            appearance63.TextHAlignAsString = "Right";
            tbLinjeMomsProcent.Appearance = appearance63;
            tbLinjeMomsProcent.BackColor = System.Drawing.Color.White;
            tbLinjeMomsProcent.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeMomsProcent.Enabled = false;
            tbLinjeMomsProcent.Location = new System.Drawing.Point(798, 9);
            tbLinjeMomsProcent.Name = "tbLinjeMomsProcent";
            tbLinjeMomsProcent.Size = new System.Drawing.Size(85, 19);
            tbLinjeMomsProcent.TabIndex = 5024;
            tbLinjeMomsProcent.TabStop = false;
            tbLinjeMomsProcent.Text = "0.00";
            // 
            // label27
            // 
            label27.AutoSize = true;
            label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label27.Location = new System.Drawing.Point(750, 12);
            label27.Name = "label27";
            label27.Size = new System.Drawing.Size(46, 13);
            label27.TabIndex = 5023;
            label27.Text = "Moms %";
            // 
            // tbLinjeMomsPligtigBelob
            // 
            appearance64.BackColor = System.Drawing.Color.White;
            appearance64.BackColorDisabled = System.Drawing.Color.White;
            appearance64.FontData.BoldAsString = "False";
            appearance64.ForeColorDisabled = System.Drawing.Color.Black;
            appearance64.TextHAlignAsString = "Right";
            tbLinjeMomsPligtigBelob.Appearance = appearance64;
            tbLinjeMomsPligtigBelob.BackColor = System.Drawing.Color.White;
            tbLinjeMomsPligtigBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeMomsPligtigBelob.Enabled = false;
            tbLinjeMomsPligtigBelob.Location = new System.Drawing.Point(653, 9);
            tbLinjeMomsPligtigBelob.Name = "tbLinjeMomsPligtigBelob";
            tbLinjeMomsPligtigBelob.Size = new System.Drawing.Size(85, 19);
            tbLinjeMomsPligtigBelob.TabIndex = 5022;
            tbLinjeMomsPligtigBelob.TabStop = false;
            tbLinjeMomsPligtigBelob.Text = "0.00";
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label26.Location = new System.Drawing.Point(590, 12);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(62, 13);
            label26.TabIndex = 5021;
            label26.Text = "Momspligtig";
            // 
            // tbLinjeRabatBelob
            // 
            appearance65.BackColor = System.Drawing.Color.White;
            appearance65.BackColorDisabled = System.Drawing.Color.White;
            appearance65.FontData.BoldAsString = "False";
            appearance65.ForeColorDisabled = System.Drawing.Color.Black;
            appearance65.TextHAlignAsString = "Right";
            tbLinjeRabatBelob.Appearance = appearance65;
            tbLinjeRabatBelob.BackColor = System.Drawing.Color.White;
            tbLinjeRabatBelob.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeRabatBelob.Enabled = false;
            tbLinjeRabatBelob.Location = new System.Drawing.Point(480, 9);
            tbLinjeRabatBelob.Name = "tbLinjeRabatBelob";
            tbLinjeRabatBelob.Size = new System.Drawing.Size(85, 19);
            tbLinjeRabatBelob.TabIndex = 5020;
            tbLinjeRabatBelob.TabStop = false;
            tbLinjeRabatBelob.Text = "0.00";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label44.Location = new System.Drawing.Point(417, 12);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(62, 13);
            label44.TabIndex = 5019;
            label44.Text = "Rabatbeløb";
            // 
            // tbLinjeFaktureret
            // 
            appearance66.BackColor = System.Drawing.Color.White;
            appearance66.BackColorDisabled = System.Drawing.Color.White;
            appearance66.FontData.BoldAsString = "False";
            appearance66.ForeColorDisabled = System.Drawing.Color.Black;
            appearance66.TextHAlignAsString = "Right";
            tbLinjeFaktureret.Appearance = appearance66;
            tbLinjeFaktureret.BackColor = System.Drawing.Color.White;
            tbLinjeFaktureret.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeFaktureret.Enabled = false;
            tbLinjeFaktureret.Location = new System.Drawing.Point(130, 9);
            tbLinjeFaktureret.Name = "tbLinjeFaktureret";
            tbLinjeFaktureret.Size = new System.Drawing.Size(85, 19);
            tbLinjeFaktureret.TabIndex = 5016;
            tbLinjeFaktureret.TabStop = false;
            tbLinjeFaktureret.Text = "0.00";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label64.Location = new System.Drawing.Point(75, 12);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(55, 13);
            label64.TabIndex = 5015;
            label64.Text = "Faktureret";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            label63.Location = new System.Drawing.Point(8, 10);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(48, 17);
            label63.TabIndex = 5014;
            label63.Text = "Linje:";
            // 
            // tbLinjeLeveret
            // 
            appearance67.BackColor = System.Drawing.Color.White;
            appearance67.BackColorDisabled = System.Drawing.Color.White;
            appearance67.FontData.BoldAsString = "False";
            appearance67.ForeColorDisabled = System.Drawing.Color.Black;
            appearance67.TextHAlignAsString = "Right";
            tbLinjeLeveret.Appearance = appearance67;
            tbLinjeLeveret.BackColor = System.Drawing.Color.White;
            tbLinjeLeveret.BorderStyle = Infragistics.Win.UIElementBorderStyle.InsetSoft;
            tbLinjeLeveret.Enabled = false;
            tbLinjeLeveret.Location = new System.Drawing.Point(310, 9);
            tbLinjeLeveret.Name = "tbLinjeLeveret";
            tbLinjeLeveret.Size = new System.Drawing.Size(86, 19);
            tbLinjeLeveret.TabIndex = 5018;
            tbLinjeLeveret.TabStop = false;
            tbLinjeLeveret.Text = "0.00";
            // 
            // label48
            // 
            label48.AutoSize = true;
            label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label48.Location = new System.Drawing.Point(250, 12);
            label48.Name = "label48";
            label48.Size = new System.Drawing.Size(43, 13);
            label48.TabIndex = 5017;
            label48.Text = "Leveret";
            // 
            // PnlTopbar
            // 
            // 
            // PnlTopbar.ClientArea
            // 
            PnlTopbar.ClientArea.Controls.Add(gbDebinfo);
            PnlTopbar.ClientArea.Controls.Add(DragNDropField);
            PnlTopbar.Dock = System.Windows.Forms.DockStyle.Top;
            PnlTopbar.Location = new System.Drawing.Point(0, 0);
            PnlTopbar.Name = "PnlTopbar";
            PnlTopbar.Size = new System.Drawing.Size(1460, 201);
            PnlTopbar.TabIndex = 573;
            // 
            // gbDebinfo
            // 
            gbDebinfo.Controls.Add(PnlTopBarScroll);
            gbDebinfo.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance68.FontData.SizeInPoints = 10F;
            appearance68.ForeColor = System.Drawing.Color.FromArgb(0, 132, 200);
            gbDebinfo.HeaderAppearance = appearance68;
            gbDebinfo.Location = new System.Drawing.Point(0, 0);
            gbDebinfo.Name = "gbDebinfo";
            gbDebinfo.Size = new System.Drawing.Size(1342, 201);
            gbDebinfo.TabIndex = 290;
            // 
            // PnlTopBarScroll
            // 
            PnlTopBarScroll.AutoScroll = true;
            PnlTopBarScroll.AutoSize = true;
            // 
            // PnlTopBarScroll.ClientArea
            // 
            PnlTopBarScroll.ClientArea.Controls.Add(cbLevDato);
            PnlTopBarScroll.ClientArea.Controls.Add(cbForfald);
            PnlTopBarScroll.ClientArea.Controls.Add(cbBilagsDato);
            PnlTopBarScroll.ClientArea.Controls.Add(cbFakKundeNr);
            PnlTopBarScroll.ClientArea.Controls.Add(CbProductsOnLines);
            PnlTopBarScroll.ClientArea.Controls.Add(label18);
            PnlTopBarScroll.ClientArea.Controls.Add(tbFakAdr1);
            PnlTopBarScroll.ClientArea.Controls.Add(CbWorkOrderId);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
            InitializeComponentPart6();
            lKeyPressed = new System.Windows.Forms.Label();
            lKeyPressed.AutoSize = true;
            lKeyPressed.ForeColor = System.Drawing.SystemColors.Control;
            lKeyPressed.Name = "lKeyPressed";
            Controls.Add(lKeyPressed);
        }
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lKeyPressed;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbDimension;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbProductsOnLines;
        private Infragistics.Win.UltraWinGrid.UltraCombo CbWorkOrderId;
        private Infragistics.Win.Misc.UltraDesktopAlert DesktopAlert_header;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox DragNDropField;
        private System.Windows.Forms.ToolStripMenuItem JumpToAccount;
        private System.Windows.Forms.ToolStripMenuItem JumpToProduct;
        private System.Windows.Forms.Label LblBundRabatPct;
        private System.Windows.Forms.Label LblNote;
        private System.Windows.Forms.Label LblRound;
        private System.Windows.Forms.Label LblStatus;
        private System.Windows.Forms.Label Lbl_BookBy;
        private Infragistics.Win.Misc.UltraPanel PnlTopBarScroll;
        private Infragistics.Win.Misc.UltraPanel PnlTopbar;
        private System.Windows.Forms.ToolStripMenuItem Print_item_label;
        private Infragistics.Win.Misc.UltraPanel PurchaseOrder_Dev_Fill_Panel;
        private System.Windows.Forms.ToolStripSeparator Separator1;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private System.Windows.Forms.ToolStripSeparator Separator3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbSubtotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor Tbx_BookBy;
        private System.Windows.Forms.Timer TimerGridRefresh;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTipManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _OpgaveListe_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraButton btn_change_kreditor;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBetaling;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbBilagsDato;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbBilagsType;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDanOCRLinje;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbForfald;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbIndbetalArt;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbLevDato;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbLevNr;
        private System.Windows.Forms.ComboBox cbLevering;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbOrdreStatus;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbPrisKode;
        private System.Windows.Forms.CheckBox cb_EFak;
        private System.Windows.Forms.CheckBox cb_PDFFak;
        private System.Windows.Forms.CheckBox cb_PrintFak;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_order_processing;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_use_total_check;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_code;
        private System.Windows.Forms.ToolStripMenuItem change_location;
        private System.Windows.Forms.ContextMenuStrip context_menu_lines;
        private System.Windows.Forms.TextBox eCompany;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfo;
        private Infragistics.Win.Misc.UltraGroupBox gbDebinfoLev;
        private Infragistics.Win.Misc.UltraGroupBox gbPage2;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.Misc.UltraGroupBox gb_emailadr;
        private System.Windows.Forms.Label lDim;
        private Infragistics.Win.Misc.UltraLabel lErrorText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar local_menu;
        private Infragistics.Win.Misc.UltraPanel local_menu_pnl;
        private Infragistics.Win.Misc.UltraSplitter local_menu_splitter;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private System.Windows.Forms.Panel pBund;
        private System.Windows.Forms.Panel pLinjer;
        private Infragistics.Win.Misc.UltraPanel pLinjerAll;
        private System.Windows.Forms.ToolStripMenuItem show_batch_serie;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbAlfa5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankIBAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankRegNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankSWITFT;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankkonto;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBilagsnr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBundRabatPct;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCreditorNoOCR;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEanFinKonto;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEankontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFIK_ID;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakLand;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFakPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFragt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAdr2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevAtt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevBy;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLevPostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeFaktureret;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeLeveret;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsPligtigBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeMomsProcent;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbLinjeTotalBelobInklMoms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMoms;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomspligtigt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOrdreReference;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbPDFMail_tmp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRabatblb;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbRound;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbTotal;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbValutaInvoice;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_added_from;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_default;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_delivery_note;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_request;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_requisition;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_scan_id;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_ship_to_id;
        private Infragistics.Win.Misc.UltraLabel tbx_total_check_error;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbx_total_check_value;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo1;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo2;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo3;
        private Infragistics.Win.UltraWinGrid.UltraCombo ultraCombo4;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
    }
}
