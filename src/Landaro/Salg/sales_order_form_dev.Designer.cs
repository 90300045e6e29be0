namespace Landaro.Salg {
    public partial class sales_order_form_dev : System.Windows.Forms.Form {
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance183 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance184 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance185 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance92 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance93 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance94 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance95 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance96 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance97 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance98 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance99 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance100 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance101 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance102 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance103 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance104 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance105 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance106 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance107 = new Infragistics.Win.Appearance();
            ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            grid_sales_order_list = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gridLines = new Infragistics.Win.UltraWinGrid.UltraGrid();
            context_menu_lines = new System.Windows.Forms.ContextMenuStrip(components);
            insert_line_under = new System.Windows.Forms.ToolStripMenuItem();
            insert_line_at_bottom = new System.Windows.Forms.ToolStripMenuItem();
            delete_line = new System.Windows.Forms.ToolStripMenuItem();
            Separator1 = new System.Windows.Forms.ToolStripSeparator();
            sort_lines_date = new System.Windows.Forms.ToolStripMenuItem();
            sort_lines_type_01 = new System.Windows.Forms.ToolStripMenuItem();
            sort_lines_type_02 = new System.Windows.Forms.ToolStripMenuItem();
            Separator2 = new System.Windows.Forms.ToolStripSeparator();
            collect_lines = new System.Windows.Forms.ToolStripMenuItem();
            Separator3 = new System.Windows.Forms.ToolStripSeparator();
            PartlisteDone = new System.Windows.Forms.ToolStripMenuItem();
            create_mps = new System.Windows.Forms.ToolStripMenuItem();
            Separator4 = new System.Windows.Forms.ToolStripSeparator();
            change_location = new System.Windows.Forms.ToolStripMenuItem();
            change_value_on_field = new System.Windows.Forms.ToolStripMenuItem();
            Separator5 = new System.Windows.Forms.ToolStripSeparator();
            show_batch = new System.Windows.Forms.ToolStripMenuItem();
            show_serie = new System.Windows.Forms.ToolStripMenuItem();
            Line = new Infragistics.Win.UltraWinGrid.UltraGrid();
            ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            gb_detail_fak = new Infragistics.Win.Misc.UltraGroupBox();
            rb_no_excise_tax = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            cbDim = new Infragistics.Win.UltraWinGrid.UltraCombo();
            l_not_detail_invoice = new Infragistics.Win.Misc.UltraLabel();
            buMakeOneLineInvoice = new Infragistics.Win.Misc.UltraButton();
            tb_invoice_amount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            tb_invoice_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            rbNotDetailInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            l_invoice_amount = new System.Windows.Forms.Label();
            gbDebinfo = new Infragistics.Win.Misc.UltraGroupBox();
            cb_inven_locations = new Infragistics.Win.UltraWinGrid.UltraCombo();
            cb_land = new Infragistics.Win.UltraWinGrid.UltraCombo();
            lvaluta = new System.Windows.Forms.Label();
            cbDepartments = new Infragistics.Win.UltraWinGrid.UltraCombo();
            lblDepartments = new System.Windows.Forms.Label();
            cbDimension = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label39 = new System.Windows.Forms.Label();
            lKeyPressed = new System.Windows.Forms.Label();
            tbLinjeLeveret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLinjeFaktureret = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            tbRabatblb = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cb_invoice_type = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            cbBilagsType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            label12 = new System.Windows.Forms.Label();
            cbGruppe = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            label7 = new System.Windows.Forms.Label();
            lErrorText = new Infragistics.Win.Misc.UltraLabel();
            label49 = new System.Windows.Forms.Label();
            tbValutaInvoice = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            btn_change_debitor = new Infragistics.Win.Misc.UltraButton();
            label47 = new System.Windows.Forms.Label();
            label42 = new System.Windows.Forms.Label();
            tbAlfa1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label46 = new System.Windows.Forms.Label();
            cb_PrintFak = new System.Windows.Forms.CheckBox();
            label40 = new System.Windows.Forms.Label();
            cb_EFak = new System.Windows.Forms.CheckBox();
            label45 = new System.Windows.Forms.Label();
            cbOrdreStatus = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            label43 = new System.Windows.Forms.Label();
            tbEanFinKonto = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbKundeRef = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label41 = new System.Windows.Forms.Label();
            tbPDFMail_tmp = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbPrisKode = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label25 = new System.Windows.Forms.Label();
            tbEankontakt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbEAN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbOrdreReference = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label16 = new System.Windows.Forms.Label();
            label38 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            cb_PDFFak = new System.Windows.Forms.CheckBox();
            label34 = new System.Windows.Forms.Label();
            label33 = new System.Windows.Forms.Label();
            cbLevDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            label23 = new System.Windows.Forms.Label();
            tbBilagsnr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbFakNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            cbForfald = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            cbBilagsDato = new Infragistics.Win.UltraWinSchedule.UltraCalendarCombo();
            cbBetaling = new Infragistics.Win.UltraWinGrid.UltraCombo();
            cbFakKundeNr = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label13 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            splitter_line = new Infragistics.Win.Misc.UltraSplitter();
            pLinjer = new System.Windows.Forms.Panel();
            l_LinjeTotalFakAntal = new System.Windows.Forms.Label();
            tbLinjeTotalFakAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            l_LinjeTotalLevAntal = new System.Windows.Forms.Label();
            tbLinjeTotalLevAntal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label32 = new System.Windows.Forms.Label();
            tbLinjeSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label30 = new System.Windows.Forms.Label();
            tbAfgiftPrLinje = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbAfgiftPrEnhed = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label15 = new System.Windows.Forms.Label();
            lTotalFakInklMomsFirstLine = new System.Windows.Forms.Label();
            tbLinjeRabatBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLinjeTotalBelobInklMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label26 = new System.Windows.Forms.Label();
            tbLinjeMomsBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label27 = new System.Windows.Forms.Label();
            tbLinjeMomsProcent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label28 = new System.Windows.Forms.Label();
            tbLinjeMomsPligtigBelob = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label29 = new System.Windows.Forms.Label();
            lTotalFakInklMomsLine = new System.Windows.Forms.Label();
            ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gb_emailadr = new Infragistics.Win.Misc.UltraGroupBox();
            label70 = new System.Windows.Forms.Label();
            tbx_email_s_book = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label69 = new System.Windows.Forms.Label();
            tbx_email_s_delivery_note = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label67 = new System.Windows.Forms.Label();
            tbx_email_s_order = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label68 = new System.Windows.Forms.Label();
            tbx_email_s_offer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label66 = new System.Windows.Forms.Label();
            tbx_email_s_default = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label65 = new System.Windows.Forms.Label();
            ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            gbDebinfoLev = new Infragistics.Win.Misc.UltraGroupBox();
            Tbx_LevEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label103 = new System.Windows.Forms.Label();
            Tbx_LevMobil = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label102 = new System.Windows.Forms.Label();
            Tbx_LevTlf = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label101 = new System.Windows.Forms.Label();
            Tbx_LevKundeNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label31 = new System.Windows.Forms.Label();
            cb_delivery = new Infragistics.Win.UltraWinGrid.UltraCombo();
            l_delivery = new System.Windows.Forms.Label();
            samle_items = new Infragistics.Win.UltraWinGrid.UltraGrid();
            Head = new Infragistics.Win.UltraWinGrid.UltraGrid();
            cb_vat_code = new Infragistics.Win.UltraWinGrid.UltraCombo();
            label63 = new System.Windows.Forms.Label();
            label58 = new System.Windows.Forms.Label();
            cb_order_processing = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            tbAlfa3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label37 = new System.Windows.Forms.Label();
            tbAlfa2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label36 = new System.Windows.Forms.Label();
            tbOpgInfoToThisInvoiceTxt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label14 = new System.Windows.Forms.Label();
            label78 = new System.Windows.Forms.Label();
            tbLevBy = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevPostNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevAdr2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevAdr1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevAtt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbLevNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label18 = new System.Windows.Forms.Label();
            label19 = new System.Windows.Forms.Label();
            label20 = new System.Windows.Forms.Label();
            label22 = new System.Windows.Forms.Label();
            label24 = new System.Windows.Forms.Label();
            eCompany = new System.Windows.Forms.TextBox();
            cbLevering = new System.Windows.Forms.ComboBox();
            label21 = new System.Windows.Forms.Label();
            ultraDesktopAlert1 = new Infragistics.Win.Misc.UltraDesktopAlert(components);
            _SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            sales_order_form_dev_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            mcTab = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            panel1 = new System.Windows.Forms.Panel();
            gbTotaler = new Infragistics.Win.Misc.UltraGroupBox();
            tbAfgiftPrFaktura = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label17 = new System.Windows.Forms.Label();
            lTotalFakInklMomsFirst = new System.Windows.Forms.Label();
            tbSubtotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            tbTotal = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label50 = new System.Windows.Forms.Label();
            tbMoms = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label51 = new System.Windows.Forms.Label();
            tbMomsPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label52 = new System.Windows.Forms.Label();
            tbMomspligtigt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label53 = new System.Windows.Forms.Label();
            tbFragt = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            lTotalFakInklMoms = new System.Windows.Forms.Label();
            tbBundRabatPct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            label55 = new System.Windows.Forms.Label();
            label56 = new System.Windows.Forms.Label();
            local_menu_splitter = new Infragistics.Win.Misc.UltraSplitter();
            local_menu_pnl = new Infragistics.Win.Misc.UltraPanel();
            local_menu = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(components);
            ((System.Windows.Forms.Control)ultraTabPageControl1).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)grid_sales_order_list).BeginInit();
            ((System.Windows.Forms.Control)ultraTabPageControl2).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridLines).BeginInit();
            context_menu_lines.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Line).BeginInit();
            ((System.Windows.Forms.Control)ultraPanel1.ClientArea).SuspendLayout();
            ((System.Windows.Forms.Control)ultraPanel1).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gb_detail_fak).BeginInit();
            ((System.Windows.Forms.Control)gb_detail_fak).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)rb_no_excise_tax).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbDim).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_invoice_amount).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tb_invoice_text).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rbNotDetailInvoice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gbDebinfo).BeginInit();
            ((System.Windows.Forms.Control)gbDebinfo).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cb_inven_locations).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_land).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbDepartments).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbDimension).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeLeveret).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeFaktureret).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbRabatblb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_invoice_type).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbBilagsType).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbGruppe).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbValutaInvoice).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAlfa1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbOrdreStatus).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbEanFinKonto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbKundeRef).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbPDFMail_tmp).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbPrisKode).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbEankontakt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbEAN).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbOrdreReference).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbLevDato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbBilagsnr).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFakBy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFakPostNr).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFakAdr2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFakAdr1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFakAtt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFakNavn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbForfald).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbBilagsDato).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbBetaling).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbFakKundeNr).BeginInit();
            pLinjer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tbLinjeTotalFakAntal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeTotalLevAntal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeSubtotal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAfgiftPrLinje).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAfgiftPrEnhed).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeRabatBelob).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeTotalBelobInklMoms).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeMomsBelob).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeMomsProcent).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLinjeMomsPligtigBelob).BeginInit();
            ((System.Windows.Forms.Control)ultraTabPageControl3).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gb_emailadr).BeginInit();
            ((System.Windows.Forms.Control)gb_emailadr).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tbx_email_s_book).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbx_email_s_delivery_note).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbx_email_s_order).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbx_email_s_offer).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbx_email_s_default).BeginInit();
            ((System.Windows.Forms.Control)ultraTabPageControl4).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gbDebinfoLev).BeginInit();
            ((System.Windows.Forms.Control)gbDebinfoLev).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Tbx_LevEmail).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tbx_LevMobil).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tbx_LevTlf).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Tbx_LevKundeNr).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_delivery).BeginInit();
            ((System.ComponentModel.ISupportInitialize)samle_items).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Head).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_vat_code).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cb_order_processing).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAlfa3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbAlfa2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbOpgInfoToThisInvoiceTxt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLevBy).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLevPostNr).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLevAdr2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLevAdr1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLevAtt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbLevNavn).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraDesktopAlert1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ultraToolbarsManager1).BeginInit();
            ((System.Windows.Forms.Control)sales_order_form_dev_Fill_Panel.ClientArea).SuspendLayout();
            ((System.Windows.Forms.Control)sales_order_form_dev_Fill_Panel).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mcTab).BeginInit();
            ((System.Windows.Forms.Control)mcTab).SuspendLayout();
            panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gbTotaler).BeginInit();
            ((System.Windows.Forms.Control)gbTotaler).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)tbAfgiftPrFaktura).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbSubtotal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbTotal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbMoms).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbMomsPct).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbMomspligtigt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbFragt).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tbBundRabatPct).BeginInit();
            ((System.Windows.Forms.Control)local_menu_pnl.ClientArea).SuspendLayout();
            ((System.Windows.Forms.Control)local_menu_pnl).SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)local_menu).BeginInit();
            this.SuspendLayout();
            // ultraTabPageControl1
            ((System.Windows.Forms.Control)ultraTabPageControl1).Controls.Add((System.Windows.Forms.Control)grid_sales_order_list);
            ((System.Windows.Forms.Control)ultraTabPageControl1).Location = new System.Drawing.Point(-10000, -10000);
            ((System.Windows.Forms.Control)ultraTabPageControl1).Name = "ultraTabPageControl1";
            ((System.Windows.Forms.Control)ultraTabPageControl1).Size = new System.Drawing.Size(1430, 676);
            // grid_sales_order_list
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance183.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.GroupByBox.Appearance = appearance183;
            appearance184.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.GroupByBox.BandLabelAppearance = appearance184;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.GroupByBox.Hidden = true;
            appearance185.TextHAlignAsString = "Center";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.GroupByBox.PromptAppearance = appearance185;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.MaxRowScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.CellPadding = 0;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.FixedRowSortOrder = Infragistics.Win.UltraWinGrid.FixedRowSortOrder.Sorted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.UseFixedHeaders = true;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            ((System.Windows.Forms.Control)grid_sales_order_list).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)grid_sales_order_list).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)grid_sales_order_list).Name = "grid_sales_order_list";
            ((System.Windows.Forms.Control)grid_sales_order_list).Size = new System.Drawing.Size(1430, 676);
            ((System.Windows.Forms.Control)grid_sales_order_list).TabIndex = 6;
            ((System.Windows.Forms.Control)grid_sales_order_list).Text = "ultraGrid1";
            this.grid_sales_order_list.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(
                    this.grid_sales_order_list_InitializeLayout);
            this.grid_sales_order_list.InitializeRow +=
                new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(
                    this.grid_sales_order_list_InitializeRow);
            this.grid_sales_order_list.AfterRowActivate += new System.EventHandler(this.grid_sales_order_list_AfterRowActivate);
            this.grid_sales_order_list.DoubleClickRow +=
                new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_sales_order_list_DoubleClickRow);
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)grid_sales_order_list).BeforeColumnChooserDisplayed +=
                new Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventHandler(
                    this.grid_sales_order_list_BeforeColumnChooserDisplayed);
            ((System.Windows.Forms.Control)grid_sales_order_list).KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.grid_sales_order_list_KeyDown);
            // ultraTabPageControl2
            ((System.Windows.Forms.Control)ultraTabPageControl2).Controls.Add((System.Windows.Forms.Control)gridLines);
            ((System.Windows.Forms.Control)ultraTabPageControl2).Controls.Add((System.Windows.Forms.Control)Line);
            ((System.Windows.Forms.Control)ultraTabPageControl2).Controls.Add((System.Windows.Forms.Control)ultraPanel1);
            ((System.Windows.Forms.Control)ultraTabPageControl2).Controls.Add((System.Windows.Forms.Control)splitter_line);
            ((System.Windows.Forms.Control)ultraTabPageControl2).Controls.Add((System.Windows.Forms.Control)pLinjer);
            ((System.Windows.Forms.Control)ultraTabPageControl2).Enabled = false;
            ((System.Windows.Forms.Control)ultraTabPageControl2).Location = new System.Drawing.Point(1, 23);
            ((System.Windows.Forms.Control)ultraTabPageControl2).Name = "ultraTabPageControl2";
            ((System.Windows.Forms.Control)ultraTabPageControl2).Size = new System.Drawing.Size(1430, 676);
            // gridLines
            ((System.Windows.Forms.Control)gridLines).AllowDrop = true;
            ((System.Windows.Forms.Control)gridLines).ContextMenuStrip = context_menu_lines;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.GroupByBox.Hidden = true;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.MaxRowScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.CellPadding = 0;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.RowSelectorNumberStyle = Infragistics.Win.UltraWinGrid.RowSelectorNumberStyle.VisibleIndex;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.Override.RowSelectorWidth = 45;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)gridLines).DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            ((System.Windows.Forms.Control)gridLines).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)gridLines).Location = new System.Drawing.Point(0, 205);
            ((System.Windows.Forms.Control)gridLines).Name = "gridLines";
            ((System.Windows.Forms.Control)gridLines).Size = new System.Drawing.Size(1430, 289);
            ((System.Windows.Forms.Control)gridLines).TabIndex = 574;
            this.gridLines.AfterCellActivate += new System.EventHandler(this.grid_sales_lines_AfterCellActivate);
            this.gridLines.AfterCellUpdate +=
                new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_AfterCellUpdate);
            this.gridLines.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grid_sales_lines_InitializeLayout);
            this.gridLines.InitializeRow +=
                new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.grid_sales_lines_InitializeRow);
            this.gridLines.AfterRowActivate += new System.EventHandler(this.grid_sales_lines_AfterRowActivate);
            this.gridLines.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.grid_sales_lines_AfterRowUpdate);
            this.gridLines.BeforeRowUpdate +=
                new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler(this.grid_sales_lines_BeforeRowUpdate);
            this.gridLines.AfterCellCancelUpdate +=
                new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_AfterCellCancelUpdate);
            this.gridLines.ClickCellButton +=
                new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grid_sales_lines_ClickCellButton);
            this.gridLines.AfterSelectChange +=
                new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.grid_sales_lines_AfterSelectChange);
            this.gridLines.BeforeRowDeactivate += new System.ComponentModel.CancelEventHandler(this.gridLines_BeforeRowDeactivate);
            this.gridLines.SelectionDrag += new System.ComponentModel.CancelEventHandler(this.grid_sales_lines_SelectionDrag);
            this.gridLines.BeforeCellUpdate +=
                new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.gridLines_BeforeCellUpdate);
            this.gridLines.CellDataError +=
                new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.gridLines_CellDataError);
            this.gridLines.DoubleClickCell +=
                new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.gridLines_DoubleClickCell);
            this.gridLines.DoubleClickHeader +=
                new Infragistics.Win.UltraWinGrid.DoubleClickHeaderEventHandler(this.gridLines_DoubleClickHeader);
            this.gridLines.DoubleClickRow +=
                new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.grid_sales_lines_DoubleClickRow);
            ((Infragistics.Win.UltraControlBase)gridLines).MouseEnterElement +=
                new Infragistics.Win.UIElementEventHandler(this.gridLines_MouseEnterElement);
            ((Infragistics.Win.UltraControlBase)gridLines).MouseLeaveElement +=
                new Infragistics.Win.UIElementEventHandler(this.gridLines_MouseLeaveElement);
            ((System.Windows.Forms.Control)gridLines).DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_sales_lines_DragDrop);
            ((System.Windows.Forms.Control)gridLines).DragOver += new System.Windows.Forms.DragEventHandler(this.grid_sales_lines_DragOver);
            ((System.Windows.Forms.Control)gridLines).DoubleClick += new System.EventHandler(this.gridLines_DoubleClick);
            ((System.Windows.Forms.Control)gridLines).Enter += new System.EventHandler(this.gridLines_Enter);
            ((System.Windows.Forms.Control)gridLines).KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_sales_lines_KeyDown);
            ((System.Windows.Forms.Control)gridLines).KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridLines_KeyPress);
            ((System.Windows.Forms.Control)gridLines).Leave += new System.EventHandler(this.grid_sales_lines_Leave);
            ((System.Windows.Forms.Control)gridLines).MouseClick += new System.Windows.Forms.MouseEventHandler(this.grid_sales_lines_MouseClick);
            ((System.Windows.Forms.Control)gridLines).MouseDoubleClick +=
                new System.Windows.Forms.MouseEventHandler(this.gridLines_MouseDoubleClick);
            ((System.Windows.Forms.Control)gridLines).MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_sales_lines_MouseDown);
            // context_menu_lines
            context_menu_lines.ImageScalingSize = new System.Drawing.Size(24, 24);
            context_menu_lines.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.insert_line_under,
                                                                                         this.insert_line_at_bottom,
                                                                                         this.delete_line, this.Separator1,
                                                                                         this.sort_lines_date,
                                                                                         this.sort_lines_type_01,
                                                                                         this.sort_lines_type_02,
                                                                                         this.Separator2,
                                                                                         this.collect_lines, this.Separator3,
                                                                                         this.PartlisteDone,
                                                                                         this.create_mps, this.Separator4,
                                                                                         this.change_location,
                                                                                         this.change_value_on_field,
                                                                                         this.Separator5, this.show_batch,
                                                                                         this.show_serie});
            context_menu_lines.Name = "contextMenuStrip1";
            context_menu_lines.Size = new System.Drawing.Size(265, 320);
            context_menu_lines.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // insert_line_under
            insert_line_under.Name = "insert_line_under";
            insert_line_under.Size = new System.Drawing.Size(264, 22);
            insert_line_under.Text = "Indsæt en linje";
            insert_line_under.Click += new System.EventHandler(this.insert_line_under_Click);
            // insert_line_at_bottom
            insert_line_at_bottom.Name = "insert_line_at_bottom";
            insert_line_at_bottom.Size = new System.Drawing.Size(264, 22);
            insert_line_at_bottom.Text = "Indsæt linje i bunden (Ctrl + L)";
            insert_line_at_bottom.Click += new System.EventHandler(this.insert_line_at_bottom_Click);
            // delete_line
            delete_line.Name = "delete_line";
            delete_line.Size = new System.Drawing.Size(264, 22);
            delete_line.Text = "Slet linje (Ctrl + Del)";
            delete_line.Click += new System.EventHandler(this.delete_line_Click);
            // Separator1
            Separator1.Name = "Separator1";
            Separator1.Size = new System.Drawing.Size(261, 6);
            // sort_lines_date
            sort_lines_date.Name = "sort_lines_date";
            sort_lines_date.Size = new System.Drawing.Size(264, 22);
            sort_lines_date.Text = "Sorter linjer efter dato";
            sort_lines_date.Click += new System.EventHandler(this.sort_lines_date_Click);
            // sort_lines_type_01
            sort_lines_type_01.Name = "sort_lines_type_01";
            sort_lines_type_01.Size = new System.Drawing.Size(264, 22);
            sort_lines_type_01.Text = "Sorter linjer efter tekst/vare/ydelse";
            sort_lines_type_01.Click += new System.EventHandler(this.sort_lines_type_01_Click);
            // sort_lines_type_02
            sort_lines_type_02.Name = "sort_lines_type_02";
            sort_lines_type_02.Size = new System.Drawing.Size(264, 22);
            sort_lines_type_02.Text = "Sorter linjer efter tekster/ydelse/vare";
            sort_lines_type_02.Click += new System.EventHandler(this.sort_lines_type_02_Click);
            // Separator2
            Separator2.Name = "Separator2";
            Separator2.Size = new System.Drawing.Size(261, 6);
            Separator2.Visible = false;
            // collect_lines
            collect_lines.Name = "collect_lines";
            collect_lines.Size = new System.Drawing.Size(264, 22);
            collect_lines.Text = "Sammenlæg linjer";
            collect_lines.Visible = false;
            collect_lines.Click += new System.EventHandler(this.collect_lines_Click);
            // Separator3
            Separator3.Name = "Separator3";
            Separator3.Size = new System.Drawing.Size(261, 6);
            // PartlisteDone
            PartlisteDone.Name = "PartlisteDone";
            PartlisteDone.Size = new System.Drawing.Size(264, 22);
            PartlisteDone.Text = "Færdigmeld stykliste";
            PartlisteDone.Click += new System.EventHandler(this.PartlisteDone_Click);
            // create_mps
            create_mps.Name = "create_mps";
            create_mps.Size = new System.Drawing.Size(264, 22);
            create_mps.Text = "Opret Produktion";
            create_mps.Click += new System.EventHandler(this.create_mps_Click);
            // Separator4
            Separator4.Name = "Separator4";
            Separator4.Size = new System.Drawing.Size(261, 6);
            // change_location
            change_location.Name = "change_location";
            change_location.Size = new System.Drawing.Size(264, 22);
            change_location.Text = "Skift/Sæt Lagersted";
            change_location.ToolTipText = "Skifte eller sætte lagersted på linjer (flere af gangen)";
            change_location.Click += new System.EventHandler(this.change_location_Click);
            // change_value_on_field
            change_value_on_field.Name = "change_value_on_field";
            change_value_on_field.Size = new System.Drawing.Size(264, 22);
            change_value_on_field.Text = "Skift værdi på felt";
            change_value_on_field.Click += new System.EventHandler(this.change_value_on_field_Click);
            // Separator5
            Separator5.Name = "Separator5";
            Separator5.Size = new System.Drawing.Size(261, 6);
            // show_batch
            show_batch.Name = "show_batch";
            show_batch.Size = new System.Drawing.Size(264, 22);
            show_batch.Text = "Vis/angiv batch nr";
            show_batch.Click += new System.EventHandler(this.show_batch_Click);
            // show_serie
            show_serie.Enabled = false;
            show_serie.Name = "show_serie";
            show_serie.Size = new System.Drawing.Size(264, 22);
            show_serie.Text = "Vis/angiv serie nr";
            show_serie.Click += new System.EventHandler(this.show_serie_Click);
            // Line
            ((System.Windows.Forms.Control)Line).Dock = System.Windows.Forms.DockStyle.Bottom;
            ((System.Windows.Forms.Control)Line).Location = new System.Drawing.Point(0, 494);
            ((System.Windows.Forms.Control)Line).Name = "Line";
            ((System.Windows.Forms.Control)Line).Size = new System.Drawing.Size(1430, 119);
            ((System.Windows.Forms.Control)Line).TabIndex = 698;
            ((System.Windows.Forms.Control)Line).Text = "Line";
            ((System.Windows.Forms.Control)Line).Visible = false;
            this.Line.InitializeLayout +=
                new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.Line_InitializeLayout);
            // ultraPanel1
            // ultraPanel1.ClientArea
            ((System.Windows.Forms.Control)ultraPanel1.ClientArea).Controls.Add((System.Windows.Forms.Control)gb_detail_fak);
            ((System.Windows.Forms.Control)ultraPanel1.ClientArea).Controls.Add((System.Windows.Forms.Control)gbDebinfo);
            ((System.Windows.Forms.Control)ultraPanel1).Dock = System.Windows.Forms.DockStyle.Top;
            ((System.Windows.Forms.Control)ultraPanel1).Location = new System.Drawing.Point(0, 0);
            ((System.Windows.Forms.Control)ultraPanel1).Name = "ultraPanel1";
            ((System.Windows.Forms.Control)ultraPanel1).Size = new System.Drawing.Size(1430, 205);
            ((System.Windows.Forms.Control)ultraPanel1).TabIndex = 575;
            // gb_detail_fak
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)rb_no_excise_tax);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)cbDim);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)l_not_detail_invoice);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)buMakeOneLineInvoice);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)tb_invoice_amount);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)tb_invoice_text);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)rbNotDetailInvoice);
            ((System.Windows.Forms.Control)gb_detail_fak).Controls.Add((System.Windows.Forms.Control)l_invoice_amount);
            ((System.Windows.Forms.Control)gb_detail_fak).Dock = System.Windows.Forms.DockStyle.Fill;
            ((System.Windows.Forms.Control)gb_detail_fak).Location = new System.Drawing.Point(997, 0);
            ((System.Windows.Forms.Control)gb_detail_fak).Name = "gb_detail_fak";
            ((System.Windows.Forms.Control)gb_detail_fak).Size = new System.Drawing.Size(433, 205);
            ((System.Windows.Forms.Control)gb_detail_fak).TabIndex = 571;
            ((System.Windows.Forms.Control)gb_detail_fak).Text = "Enkel linje faktura og afgift håndtering";
            // rb_no_excise_tax
            appearance92.TextVAlignAsString = "Bottom";
            rb_no_excise_tax.Appearance = appearance92;
            ((System.Windows.Forms.Control)rb_no_excise_tax).AutoSize = true;
            ((System.Windows.Forms.Control)rb_no_excise_tax).Location = new System.Drawing.Point(15, 37);
            ((System.Windows.Forms.Control)rb_no_excise_tax).Name = "rb_no_excise_tax";
            ((System.Windows.Forms.Control)rb_no_excise_tax).RightToLeft = System.Windows.Forms.RightToLeft.No;
            ((System.Windows.Forms.Control)rb_no_excise_tax).Size = new System.Drawing.Size(119, 17);
            ((System.Windows.Forms.Control)rb_no_excise_tax).TabIndex = 5012;
            ((System.Windows.Forms.Control)rb_no_excise_tax).Tag = "Faktura uden afgift";
            ((System.Windows.Forms.Control)rb_no_excise_tax).Text = "Faktura uden afgift.";
            this.rb_no_excise_tax.CheckStateChanged +=
                new System.EventHandler(this.rb_no_excise_tax_CheckStateChanged);
            // cbDim
            appearance93.BackColor = System.Drawing.Color.White;
            appearance93.BackColorDisabled = System.Drawing.Color.White;
            appearance93.ForeColor = System.Drawing.Color.Black;
            appearance93.ForeColorDisabled = System.Drawing.Color.Black;
            appearance93.TextHAlignAsString = "Center";
            cbDim.Appearance = appearance93;
            appearance94.BackColor = System.Drawing.SystemColors.Window;
            appearance94.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Appearance = appearance94;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance95.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance95.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance95.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance95.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.GroupByBox.Appearance = appearance95;
            appearance96.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.GroupByBox.BandLabelAppearance = appearance96;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance97.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance97.BackColor2 = System.Drawing.SystemColors.Control;
            appearance97.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance97.ForeColor = System.Drawing.SystemColors.GrayText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.GroupByBox.PromptAppearance = appearance97;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.MaxColScrollRegions = 1;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.MaxRowScrollRegions = 1;
            appearance98.BackColor = System.Drawing.SystemColors.Window;
            appearance98.ForeColor = System.Drawing.SystemColors.ControlText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.ActiveCellAppearance = appearance98;
            appearance99.BackColor = System.Drawing.SystemColors.Highlight;
            appearance99.ForeColor = System.Drawing.SystemColors.HighlightText;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.ActiveRowAppearance = appearance99;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance100.BackColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.CardAreaAppearance = appearance100;
            appearance101.BorderColor = System.Drawing.Color.Silver;
            appearance101.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.CellAppearance = appearance101;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.CellPadding = 0;
            appearance102.BackColor = System.Drawing.SystemColors.Control;
            appearance102.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance102.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance102.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance102.BorderColor = System.Drawing.SystemColors.Window;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.GroupByRowAppearance = appearance102;
            appearance103.TextHAlignAsString = "Left";
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.HeaderAppearance = appearance103;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance104.BackColor = System.Drawing.SystemColors.Window;
            appearance104.BorderColor = System.Drawing.Color.Silver;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.RowAppearance = appearance104;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance105.BackColor = System.Drawing.SystemColors.ControlLight;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.Override.TemplateAddRowAppearance = appearance105;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            ((Infragistics.Win.UltraWinGrid.UltraGridBase)cbDim).DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            ((System.Windows.Forms.Control)cbDim).Location = new System.Drawing.Point(239, 24);
            ((System.Windows.Forms.Control)cbDim).Name = "cbDim";
            ((System.Windows.Forms.Control)cbDim).Size = new System.Drawing.Size(19, 22);
            ((System.Windows.Forms.Control)cbDim).TabIndex = 5011;
            ((System.Windows.Forms.Control)cbDim).Visible = false;
            this.cbDim.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cbDim_InitializeLayout);
            // l_not_detail_invoice
            appearance106.BackColor = System.Drawing.Color.Transparent;
            appearance106.ForeColor = System.Drawing.Color.Green;
            appearance106.TextHAlignAsString = "Left";
            ((Infragistics.Win.Misc.ControlBase)l_not_detail_invoice).Appearance = appearance106;
            ((System.Windows.Forms.Control)l_not_detail_invoice).AutoSize = true;
            l_not_detail_invoice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            ((System.Windows.Forms.Control)l_not_detail_invoice).Location = new System.Drawing.Point(15, 182);
            ((System.Windows.Forms.Control)l_not_detail_invoice).Name = "l_not_detail_invoice";
            ((System.Windows.Forms.Control)l_not_detail_invoice).Size = new System.Drawing.Size(73, 14);
            ((System.Windows.Forms.Control)l_not_detail_invoice).TabIndex = 5010;
            ((System.Windows.Forms.Control)l_not_detail_invoice).Tag = "F5";
            ((System.Windows.Forms.Control)l_not_detail_invoice).Text = "<-[ AKTIV ] ->";
            ((Infragistics.Win.UltraControlBase)l_not_detail_invoice).UseAppStyling = false;
            // buMakeOneLineInvoice
            appearance107.Image = global::Landaro.Salg.Properties.Resources.change;
            ((Infragistics.Win.Misc.ControlBase)buMakeOneLineInvoice).Appearance = appearance107;
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).Enabled = false;
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).Location = new System.Drawing.Point(145, 177);
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).Name = "buMakeOneLineInvoice";
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).Size = new System.Drawing.Size(60, 20);
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).TabIndex = 3002;
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).Text = "Udfør";
            ((Infragistics.Win.UltraControlBase)buMakeOneLineInvoice).UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            ((System.Windows.Forms.Control)buMakeOneLineInvoice).Click += new System.EventHandler(this.buMakeOneLineInvoice_Click);
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
        }
    }
}
