namespace Landaro.Shared_forms.all_modules
{
    public partial class Integration : System.Windows.Forms.Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem8 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem9 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem10 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem11 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Integration));
            Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem1 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Paperflow", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem2 = new Infragistics.Win.UltraWinListView.UltraListViewItem("Ediva", null, null);
            Infragistics.Win.UltraWinListView.UltraListViewItem ultraListViewItem3 = new Infragistics.Win.UltraWinListView.UltraListViewItem("IDSolution", null, null);
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_mobil_app = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_mobil_app_annex_to_title = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label31 = new System.Windows.Forms.Label();
            this.cb_mobil_app_status = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label30 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.cb_mobil_app_provider = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbArkeMobileProduct = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnArkeMobileDelProducts = new Infragistics.Win.Misc.UltraButton();
            this.BtnArkeMobileUpdProducts = new Infragistics.Win.Misc.UltraButton();
            this.GbArkeMobileCustomer = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnArkeMobileDelCustomer = new Infragistics.Win.Misc.UltraButton();
            this.BtnArkeMobileUpdCustomer = new Infragistics.Win.Misc.UltraButton();
            this.GbArkemobileAuth = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxLandaroMobileBgLoop = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TbxLandaroMobileProduct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new System.Windows.Forms.Label();
            this.TbxLandaroMobileCustomer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.Cb_ShowPassword = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.TbxLandaroMobilePassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new System.Windows.Forms.Label();
            this.TbxLandaroMobileUsername = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_apacta_auth = new Infragistics.Win.Misc.UltraGroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.tbx_mobil_app_auth_id = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.gb_apacta_products = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label67 = new System.Windows.Forms.Label();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label66 = new System.Windows.Forms.Label();
            this.TbxTagBeskrivelse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagProduktSerieNo = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagProduktNavn = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagProduktModel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagPeriode = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.TbxTagServiceNr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.Tbx_apacta_productname = new System.Windows.Forms.TextBox();
            this.gb_apacta_tekst_line = new Infragistics.Win.Misc.UltraGroupBox();
            this.cb_apacta_info_text_line = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.rdo_apacta_text_line_position = new Infragistics.Win.UltraWinEditors.UltraOptionSet();
            this.gb_apacta_landaro_status = new Infragistics.Win.Misc.UltraGroupBox();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.cb_apacta_landaro_status_in_progress = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.cb_apacta_landaro_status_done = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gb_apacta_time_entries = new Infragistics.Win.Misc.UltraGroupBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cb_apacta_time_entries_lines = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gb_apacta_period = new Infragistics.Win.Misc.UltraGroupBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cb_apacta_get_days_back = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gb_apacta_auto_get = new Infragistics.Win.Misc.UltraGroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.cb_apacta_get_on_detail = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label43 = new System.Windows.Forms.Label();
            this.cb_apacta_get_on_start = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.gb_apacta_apacta_status = new Infragistics.Win.Misc.UltraGroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cb_apacta_status_after_close = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label48 = new System.Windows.Forms.Label();
            this.cb_apacta_status_on_add = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.lbc_apacta_status_get = new System.Windows.Forms.CheckedListBox();
            this.label41 = new System.Windows.Forms.Label();
            this.cb_apacta_status_after_get = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.label40 = new System.Windows.Forms.Label();
            this.gb_apacta_debitor_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_apacta_del_debitor = new Infragistics.Win.Misc.UltraButton();
            this.btn_apacta_upd_debitor = new Infragistics.Win.Misc.UltraButton();
            this.gb_apacta_employee_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_apacta_del_employees = new Infragistics.Win.Misc.UltraButton();
            this.btn_apacta_upd_employees = new Infragistics.Win.Misc.UltraButton();
            this.gb_apacta_product_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.btn_apacta_del_products = new Infragistics.Win.Misc.UltraButton();
            this.btn_apacta_upd_products = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gb_reeft_import = new Infragistics.Win.Misc.UltraGroupBox();
            this.cbReeft2LandaroProductDescription = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tb_wo_reeft_default_debitor = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label137 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.cb_reeft_to_landaro_create_user = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.label109 = new System.Windows.Forms.Label();
            this.ultraPictureBox2 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraPictureBox3 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cbReeft2LandaroComment = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbReeft2LandaroFolder = new System.Windows.Forms.TextBox();
            this.buReeft2LandaroFolder = new System.Windows.Forms.Button();
            this.label111 = new System.Windows.Forms.Label();
            this.gb_reeft_export = new Infragistics.Win.Misc.UltraGroupBox();
            this.l_reeft_send_status = new System.Windows.Forms.Label();
            this.cb_wo_reeft_send_status_less_than_or_equal_to = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.cb_wo_reeft_item_non_active = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_wo_reeft_detail_logging_enable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_wo_reeft_logging_enable = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_wo_reeft_send_edi_line = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cb_wo_reeft_pulje_job_user = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label133 = new System.Windows.Forms.Label();
            this.tb_wo_reeft_pulje_job_user_text = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label132 = new System.Windows.Forms.Label();
            this.cb_wo_reeft_edi_line_is_locked = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label112 = new System.Windows.Forms.Label();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.logoLandaro2Reeft = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.cbLandaro2ReeftResponsibleWhenOnly = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLandaro2ReeftAlwaysResponsible = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLandaro2ReeftUpdateMessage = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.cbLandaro2ReeftUpdate = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.tbLandaro2ReeftFolder = new System.Windows.Forms.TextBox();
            this.buLandaro2ReeftFolder = new System.Windows.Forms.Button();
            this.label97 = new System.Windows.Forms.Label();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbDocScan = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxDocScanDefaultSupplier = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_default_product = new Infragistics.Win.Misc.UltraLabel();
            this.TbxDocScanDefaultProduct = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.CbDocScanStatus = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.label55 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.LvDocScanProvider = new Infragistics.Win.UltraWinListView.UltraListView();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbPaperflowLogin = new Infragistics.Win.Misc.UltraGroupBox();
            this.label54 = new System.Windows.Forms.Label();
            this.TbxPaperflowAuthId = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label56 = new System.Windows.Forms.Label();
            this.BtnPaperflowNewpassword = new Infragistics.Win.Misc.UltraButton();
            this.lbl_password = new Infragistics.Win.Misc.UltraLabel();
            this.CbPaperflowOrganization = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.BtnPaperflowGetAuthId = new Infragistics.Win.Misc.UltraButton();
            this.TbxPaperflowEmail = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.lbl_email = new Infragistics.Win.Misc.UltraLabel();
            this.TbxPaperflowPassword = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbPaperflowWo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxPaperflowOrdrerefStartChar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxPaperflowOrdrerefSplitChar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbEdivaImport = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxEdivaAfterLoadedFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnEdivaAfterLoadedFolder = new System.Windows.Forms.Button();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxEdivaDocumentFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnEdivaDocumentFolder = new System.Windows.Forms.Button();
            this.lbl_path = new Infragistics.Win.Misc.UltraLabel();
            this.TbxEdivaImportFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.BtnEdivaImportFolder = new System.Windows.Forms.Button();
            this.GbEdivaExport = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbEdivaExportCurrency = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEdivaExportVAT = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbEdivaExportAccounts = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnEdivaExport = new Infragistics.Win.Misc.UltraButton();
            this.CbEdivaExportCreditor = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.BtnEdivaExportFolder = new System.Windows.Forms.Button();
            this.TbxEdivaExportFolder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbIDSolutionStatusCodes = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxIDSolutionStatusGetPurchaseOrder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxIDSolutionStatusAfterGetPurchaseOrder = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbIdSolutionWoNo = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxIDSolutionOrdrerefStartChar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxIDSolutionOrdrerefSplitChar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.GbIdSolutionImport = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxIdSolutionLineDescription = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxIdSolutionSendPdf = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxIdSolutionReceiveInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxIdSolutionSendInvoice = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.TbxIdSolutionApiKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.TbxIdSolutionCvr = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblIdSolutionCvr = new Infragistics.Win.Misc.UltraLabel();
            this.TbxIdSolutionGLN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.LblIdSolutionGLN = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TcMobil = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.TcDocScan = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage3 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.GbClocking = new Infragistics.Win.Misc.UltraGroupBox();
            this.CbxLandaroWorkhourRegistrations = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxRaldaNiaRegistrations = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.CbxClockingActive = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.TbxLandaroClockingApiKey = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this._SalgsBilagNew_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._SalgsBilagNew_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._SalgsBilagNew_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.Integration_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.TcMain = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.FolderSelect = new System.Windows.Forms.FolderBrowserDialog();
            this.ToolTips = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.GbArkeMobileWo = new Infragistics.Win.Misc.UltraGroupBox();
            this.BtnArkeMobileUpdWo = new Infragistics.Win.Misc.UltraButton();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_mobil_app)).BeginInit();
            this.gb_mobil_app.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mobil_app_annex_to_title)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mobil_app_status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_mobil_app_provider)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbArkeMobileProduct)).BeginInit();
            this.GbArkeMobileProduct.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbArkeMobileCustomer)).BeginInit();
            this.GbArkeMobileCustomer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbArkemobileAuth)).BeginInit();
            this.GbArkemobileAuth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobileProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobileCustomer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobilePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroMobileUsername)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_auth)).BeginInit();
            this.gb_apacta_auth.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbx_mobil_app_auth_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_products)).BeginInit();
            this.gb_apacta_products.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagBeskrivelse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktSerieNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktNavn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagProduktModel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagPeriode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxTagServiceNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_tekst_line)).BeginInit();
            this.gb_apacta_tekst_line.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_info_text_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rdo_apacta_text_line_position)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_landaro_status)).BeginInit();
            this.gb_apacta_landaro_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_landaro_status_in_progress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_landaro_status_done)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_time_entries)).BeginInit();
            this.gb_apacta_time_entries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_time_entries_lines)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_period)).BeginInit();
            this.gb_apacta_period.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_days_back)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_auto_get)).BeginInit();
            this.gb_apacta_auto_get.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_on_detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_get_on_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_apacta_status)).BeginInit();
            this.gb_apacta_apacta_status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_after_close)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_on_add)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_apacta_status_after_get)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_debitor_import)).BeginInit();
            this.gb_apacta_debitor_import.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_employee_import)).BeginInit();
            this.gb_apacta_employee_import.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_apacta_product_import)).BeginInit();
            this.gb_apacta_product_import.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gb_reeft_import)).BeginInit();
            this.gb_reeft_import.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbReeft2LandaroProductDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_wo_reeft_default_debitor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_reeft_to_landaro_create_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbReeft2LandaroComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gb_reeft_export)).BeginInit();
            this.gb_reeft_export.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_send_status_less_than_or_equal_to)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_item_non_active)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_detail_logging_enable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_logging_enable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_send_edi_line)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_pulje_job_user)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_wo_reeft_pulje_job_user_text)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cb_wo_reeft_edi_line_is_locked)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftResponsibleWhenOnly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftAlwaysResponsible)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftUpdateMessage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbLandaro2ReeftUpdate)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbDocScan)).BeginInit();
            this.GbDocScan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocScanDefaultSupplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxDocScanDefaultProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbDocScanStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LvDocScanProvider)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbPaperflowLogin)).BeginInit();
            this.GbPaperflowLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowAuthId)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbPaperflowOrganization)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowEmail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbPaperflowWo)).BeginInit();
            this.GbPaperflowWo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowOrdrerefStartChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxPaperflowOrdrerefSplitChar)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbEdivaImport)).BeginInit();
            this.GbEdivaImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaAfterLoadedFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaDocumentFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaImportFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbEdivaExport)).BeginInit();
            this.GbEdivaExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportCurrency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportAccounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbEdivaExportCreditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxEdivaExportFolder)).BeginInit();
            this.ultraTabPageControl10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbIDSolutionStatusCodes)).BeginInit();
            this.GbIDSolutionStatusCodes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionStatusGetPurchaseOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionStatusAfterGetPurchaseOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbIdSolutionWoNo)).BeginInit();
            this.GbIdSolutionWoNo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionOrdrerefStartChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIDSolutionOrdrerefSplitChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GbIdSolutionImport)).BeginInit();
            this.GbIdSolutionImport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionLineDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionSendPdf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionReceiveInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxIdSolutionSendInvoice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIdSolutionApiKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIdSolutionCvr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxIdSolutionGLN)).BeginInit();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcMobil)).BeginInit();
            this.TcMobil.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcDocScan)).BeginInit();
            this.TcDocScan.SuspendLayout();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbClocking)).BeginInit();
            this.GbClocking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CbxLandaroWorkhourRegistrations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxRaldaNiaRegistrations)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CbxClockingActive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TbxLandaroClockingApiKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.Integration_Fill_Panel.ClientArea.SuspendLayout();
            this.Integration_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TcMain)).BeginInit();
            this.TcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GbArkeMobileWo)).BeginInit();
            this.GbArkeMobileWo.SuspendLayout();
            this.SuspendLayout();
            //
            // ultraTabPageControl5
            //
            this.ultraTabPageControl5.Controls.Add(this.gb_mobil_app);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(1157, 775);
            //
            // gb_mobil_app
            //
            this.gb_mobil_app.Controls.Add(this.cb_mobil_app_annex_to_title);
            this.gb_mobil_app.Controls.Add(this.label31);
            this.gb_mobil_app.Controls.Add(this.cb_mobil_app_status);
            this.gb_mobil_app.Controls.Add(this.label30);
            this.gb_mobil_app.Controls.Add(this.label25);
            this.gb_mobil_app.Controls.Add(this.cb_mobil_app_provider);
            this.gb_mobil_app.Location = new System.Drawing.Point(2, 3);
            this.gb_mobil_app.Name = "gb_mobil_app";
            this.gb_mobil_app.Size = new System.Drawing.Size(420, 91);
            this.gb_mobil_app.TabIndex = 567;
            this.gb_mobil_app.Text = "Mobil App.";
            //
            // cb_mobil_app_annex_to_title
            //
            this.cb_mobil_app_annex_to_title.Enabled = false;
            this.cb_mobil_app_annex_to_title.Location = new System.Drawing.Point(366, 21);
            this.cb_mobil_app_annex_to_title.Name = "cb_mobil_app_annex_to_title";
            this.cb_mobil_app_annex_to_title.Size = new System.Drawing.Size(17, 20);
            this.cb_mobil_app_annex_to_title.TabIndex = 571;
            this.cb_mobil_app_annex_to_title.Visible = false;
            //
            // label31
            //
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(263, 24);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(98, 13);
            this.label31.TabIndex = 570;
            this.label31.Text = "TIlføj bilagsnr til title";
            this.label31.Visible = false;
            //
            // cb_mobil_app_status
            //
            this.cb_mobil_app_status.Enabled = false;
            this.cb_mobil_app_status.Location = new System.Drawing.Point(109, 24);
            this.cb_mobil_app_status.Name = "cb_mobil_app_status";
            this.cb_mobil_app_status.Size = new System.Drawing.Size(17, 20);
            this.cb_mobil_app_status.TabIndex = 569;
            //
            // label30
            //
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(6, 28);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(52, 13);
            this.label30.TabIndex = 568;
            this.label30.Text = "Aktiveret:";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(6, 51);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(50, 13);
            this.label25.TabIndex = 116;
            this.label25.Text = "Udbyder:";
            //
            // cb_mobil_app_provider
            //
            this.cb_mobil_app_provider.Enabled = false;
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem1.DataValue = "";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem1.DisplayText = "Ingen";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem2.DataValue = "LandaroMobile";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem2.DisplayText = "LandaroMobile";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem3.DataValue = "Apacta";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem3.DisplayText = "Apacta";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem4.DataValue = "Reeft";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem4.DisplayText = "Reeft";
            this.cb_mobil_app_provider.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem1,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem2,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem3,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor5_ValueListItem4});
            this.cb_mobil_app_provider.Location = new System.Drawing.Point(109, 47);
            this.cb_mobil_app_provider.Name = "cb_mobil_app_provider";
            this.cb_mobil_app_provider.ReadOnly = true;
            this.cb_mobil_app_provider.Size = new System.Drawing.Size(113, 21);
            this.cb_mobil_app_provider.TabIndex = 115;
            this.cb_mobil_app_provider.ValueChanged += new System.EventHandler(this.cb_mobil_app_provider_ValueChanged);
            //
            // ultraTabPageControl9
            //
            this.ultraTabPageControl9.Controls.Add(this.GbArkeMobileWo);
            this.ultraTabPageControl9.Controls.Add(this.GbArkeMobileProduct);
            this.ultraTabPageControl9.Controls.Add(this.GbArkeMobileCustomer);
            this.ultraTabPageControl9.Controls.Add(this.GbArkemobileAuth);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(1157, 775);
            //
            // GbArkeMobileProduct
            //
            this.GbArkeMobileProduct.Controls.Add(this.BtnArkeMobileDelProducts);
            this.GbArkeMobileProduct.Controls.Add(this.BtnArkeMobileUpdProducts);
            this.GbArkeMobileProduct.Location = new System.Drawing.Point(284, 75);
            this.GbArkeMobileProduct.Name = "GbArkeMobileProduct";
            this.GbArkeMobileProduct.Size = new System.Drawing.Size(274, 66);
            this.GbArkeMobileProduct.TabIndex = 590;
            this.GbArkeMobileProduct.Text = "Produkt";
            //
            // BtnArkeMobileDelProducts
            //
            this.BtnArkeMobileDelProducts.Enabled = false;
            this.BtnArkeMobileDelProducts.Location = new System.Drawing.Point(138, 25);
            this.BtnArkeMobileDelProducts.Name = "BtnArkeMobileDelProducts";
            this.BtnArkeMobileDelProducts.Size = new System.Drawing.Size(100, 23);
            this.BtnArkeMobileDelProducts.TabIndex = 17;
            this.BtnArkeMobileDelProducts.Text = "Slet alle";
            this.BtnArkeMobileDelProducts.Visible = false;
            this.BtnArkeMobileDelProducts.Click += new System.EventHandler(this.BtnArkeMobileDelProducts_Click);
            //
            // BtnArkeMobileUpdProducts
            //
            this.BtnArkeMobileUpdProducts.Enabled = false;
            this.BtnArkeMobileUpdProducts.Location = new System.Drawing.Point(19, 25);
            this.BtnArkeMobileUpdProducts.Name = "BtnArkeMobileUpdProducts";
            this.BtnArkeMobileUpdProducts.Size = new System.Drawing.Size(100, 23);
            this.BtnArkeMobileUpdProducts.TabIndex = 16;
            this.BtnArkeMobileUpdProducts.Text = "Opdater/opret alle";
            this.BtnArkeMobileUpdProducts.Click += new System.EventHandler(this.BtnArkeMobileUpdProducts_Click);
            //
            // GbArkeMobileCustomer
            //
            this.GbArkeMobileCustomer.Controls.Add(this.BtnArkeMobileDelCustomer);
            this.GbArkeMobileCustomer.Controls.Add(this.BtnArkeMobileUpdCustomer);
            this.GbArkeMobileCustomer.Location = new System.Drawing.Point(284, 3);
            this.GbArkeMobileCustomer.Name = "GbArkeMobileCustomer";
            this.GbArkeMobileCustomer.Size = new System.Drawing.Size(274, 66);
            this.GbArkeMobileCustomer.TabIndex = 589;
            this.GbArkeMobileCustomer.Text = "Debitor";
            //
            // BtnArkeMobileDelCustomer
            //
            this.BtnArkeMobileDelCustomer.Enabled = false;
            this.BtnArkeMobileDelCustomer.Location = new System.Drawing.Point(138, 25);
            this.BtnArkeMobileDelCustomer.Name = "BtnArkeMobileDelCustomer";
            this.BtnArkeMobileDelCustomer.Size = new System.Drawing.Size(100, 23);
            this.BtnArkeMobileDelCustomer.TabIndex = 17;
            this.BtnArkeMobileDelCustomer.Text = "Slet alle";
            this.BtnArkeMobileDelCustomer.Visible = false;
            this.BtnArkeMobileDelCustomer.Click += new System.EventHandler(this.BtnArkeMobileDelCustomer_Click);
            //
            // BtnArkeMobileUpdCustomer
            //
            this.BtnArkeMobileUpdCustomer.Enabled = false;
            this.BtnArkeMobileUpdCustomer.Location = new System.Drawing.Point(19, 25);
            this.BtnArkeMobileUpdCustomer.Name = "BtnArkeMobileUpdCustomer";
            this.BtnArkeMobileUpdCustomer.Size = new System.Drawing.Size(100, 23);
            this.BtnArkeMobileUpdCustomer.TabIndex = 16;
            this.BtnArkeMobileUpdCustomer.Text = "Opdater/opret alle";
            this.BtnArkeMobileUpdCustomer.Click += new System.EventHandler(this.BtnArkeMobileUpdCustomer_Click);
            //
            // GbArkemobileAuth
            //
            this.GbArkemobileAuth.Controls.Add(this.CbxLandaroMobileBgLoop);
            this.GbArkemobileAuth.Controls.Add(this.label4);
            this.GbArkemobileAuth.Controls.Add(this.TbxLandaroMobileProduct);
            this.GbArkemobileAuth.Controls.Add(this.label3);
            this.GbArkemobileAuth.Controls.Add(this.TbxLandaroMobileCustomer);
            this.GbArkemobileAuth.Controls.Add(this.Cb_ShowPassword);
            this.GbArkemobileAuth.Controls.Add(this.label2);
            this.GbArkemobileAuth.Controls.Add(this.TbxLandaroMobilePassword);
            this.GbArkemobileAuth.Controls.Add(this.label1);
            this.GbArkemobileAuth.Controls.Add(this.TbxLandaroMobileUsername);
            this.GbArkemobileAuth.Location = new System.Drawing.Point(4, 3);
            this.GbArkemobileAuth.Name = "GbArkemobileAuth";
            this.GbArkemobileAuth.Size = new System.Drawing.Size(274, 210);
            this.GbArkemobileAuth.TabIndex = 588;
            //
            // CbxLandaroMobileBgLoop
            //
            this.CbxLandaroMobileBgLoop.AutoSize = true;
            this.CbxLandaroMobileBgLoop.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CbxLandaroMobileBgLoop.Location = new System.Drawing.Point(9, 163);
            this.CbxLandaroMobileBgLoop.Name = "CbxLandaroMobileBgLoop";
            this.CbxLandaroMobileBgLoop.Size = new System.Drawing.Size(184, 17);
            this.CbxLandaroMobileBgLoop.TabIndex = 127;
            this.CbxLandaroMobileBgLoop.Text = "Hente data fra App i baggrunden.";
            this.CbxLandaroMobileBgLoop.UseVisualStyleBackColor = true;
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 123);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(44, 13);
            this.label4.TabIndex = 124;
            this.label4.Text = "Produkt";
            //
            // TbxLandaroMobileProduct
            //
            this.TbxLandaroMobileProduct.Location = new System.Drawing.Point(82, 119);
            this.TbxLandaroMobileProduct.Name = "TbxLandaroMobileProduct";
            this.TbxLandaroMobileProduct.ReadOnly = true;
            this.TbxLandaroMobileProduct.Size = new System.Drawing.Size(121, 21);
            this.TbxLandaroMobileProduct.TabIndex = 125;
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 13);
            this.label3.TabIndex = 122;
            this.label3.Text = "Debitor";
            //
            // TbxLandaroMobileCustomer
            //
            this.TbxLandaroMobileCustomer.Location = new System.Drawing.Point(82, 92);
            this.TbxLandaroMobileCustomer.Name = "TbxLandaroMobileCustomer";
            this.TbxLandaroMobileCustomer.ReadOnly = true;
            this.TbxLandaroMobileCustomer.Size = new System.Drawing.Size(121, 21);
            this.TbxLandaroMobileCustomer.TabIndex = 123;
            //
            // Cb_ShowPassword
            //
            this.Cb_ShowPassword.AutoSize = true;
            this.Cb_ShowPassword.Location = new System.Drawing.Point(209, 43);
            this.Cb_ShowPassword.Name = "Cb_ShowPassword";
            this.Cb_ShowPassword.Size = new System.Drawing.Size(15, 14);
            this.Cb_ShowPassword.TabIndex = 121;
            this.Cb_ShowPassword.UseVisualStyleBackColor = true;
            this.Cb_ShowPassword.CheckedChanged += new System.EventHandler(this.Cb_ShowPassword_CheckedChanged);
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 119;
            this.label2.Text = "Password";
            //
            // TbxLandaroMobilePassword
            //
            this.TbxLandaroMobilePassword.Location = new System.Drawing.Point(82, 40);
            this.TbxLandaroMobilePassword.Name = "TbxLandaroMobilePassword";
            this.TbxLandaroMobilePassword.PasswordChar = '*';
            this.TbxLandaroMobilePassword.ReadOnly = true;
            this.TbxLandaroMobilePassword.Size = new System.Drawing.Size(121, 21);
            this.TbxLandaroMobilePassword.TabIndex = 120;
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 117;
            this.label1.Text = "Brugernavn";
            //
            // TbxLandaroMobileUsername
            //
            this.TbxLandaroMobileUsername.Location = new System.Drawing.Point(82, 13);
            this.TbxLandaroMobileUsername.Name = "TbxLandaroMobileUsername";
            this.TbxLandaroMobileUsername.ReadOnly = true;
            this.TbxLandaroMobileUsername.Size = new System.Drawing.Size(121, 21);
            this.TbxLandaroMobileUsername.TabIndex = 118;
            //
            // ultraTabPageControl3
            //
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_auth);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_products);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_tekst_line);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_landaro_status);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_time_entries);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_period);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_auto_get);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_apacta_status);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_debitor_import);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_employee_import);
            this.ultraTabPageControl3.Controls.Add(this.gb_apacta_product_import);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(1157, 775);
            //
            // gb_apacta_auth
            //
            this.gb_apacta_auth.Controls.Add(this.label26);
            this.gb_apacta_auth.Controls.Add(this.tbx_mobil_app_auth_id);
            this.gb_apacta_auth.Location = new System.Drawing.Point(4, 3);
            this.gb_apacta_auth.Name = "gb_apacta_auth";
            this.gb_apacta_auth.Size = new System.Drawing.Size(801, 41);
            this.gb_apacta_auth.TabIndex = 587;
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(6, 17);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(40, 13);
            this.label26.TabIndex = 117;
            this.label26.Text = "Auth-id";
            //
            // tbx_mobil_app_auth_id
            //
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.BackColor2 = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.Black;
            appearance1.ForeColorDisabled = System.Drawing.Color.Black;
            appearance1.TextHAlignAsString = "Left";
            this.tbx_mobil_app_auth_id.Appearance = appearance1;
            this.tbx_mobil_app_auth_id.BackColor = System.Drawing.Color.White;
            this.tbx_mobil_app_auth_id.Location = new System.Drawing.Point(59, 13);
            this.tbx_mobil_app_auth_id.Name = "tbx_mobil_app_auth_id";
            this.tbx_mobil_app_auth_id.ReadOnly = true;
            this.tbx_mobil_app_auth_id.Size = new System.Drawing.Size(437, 21);
            this.tbx_mobil_app_auth_id.TabIndex = 118;
            //
            // gb_apacta_products
            //
            this.gb_apacta_products.Controls.Add(this.ultraTextEditor3);
            this.gb_apacta_products.Controls.Add(this.label67);
            this.gb_apacta_products.Controls.Add(this.ultraTextEditor2);
            this.gb_apacta_products.Controls.Add(this.label66);
            this.gb_apacta_products.Controls.Add(this.TbxTagBeskrivelse);
            this.gb_apacta_products.Controls.Add(this.TbxTagProduktSerieNo);
            this.gb_apacta_products.Controls.Add(this.TbxTagProduktNavn);
            this.gb_apacta_products.Controls.Add(this.TbxTagProduktModel);
            this.gb_apacta_products.Controls.Add(this.TbxTagPeriode);
            this.gb_apacta_products.Controls.Add(this.TbxTagServiceNr);
            this.gb_apacta_products.Controls.Add(this.label59);
            this.gb_apacta_products.Controls.Add(this.label60);
            this.gb_apacta_products.Controls.Add(this.label61);
            this.gb_apacta_products.Controls.Add(this.label62);
            this.gb_apacta_products.Controls.Add(this.label63);
            this.gb_apacta_products.Controls.Add(this.label64);
            this.gb_apacta_products.Controls.Add(this.label65);
            this.gb_apacta_products.Controls.Add(this.Tbx_apacta_productname);
            this.gb_apacta_products.Location = new System.Drawing.Point(506, 51);
            this.gb_apacta_products.Name = "gb_apacta_products";
            this.gb_apacta_products.Size = new System.Drawing.Size(299, 470);
            this.gb_apacta_products.TabIndex = 586;
            this.gb_apacta_products.Text = "Vare";
            //
            // ultraTextEditor3
            //
            appearance2.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor3.Appearance = appearance2;
            this.ultraTextEditor3.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor3.Location = new System.Drawing.Point(9, 300);
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            this.ultraTextEditor3.Size = new System.Drawing.Size(99, 21);
            this.ultraTextEditor3.TabIndex = 696;
            this.ultraTextEditor3.TabStop = false;
            this.ultraTextEditor3.Text = "[EnhedSalg]";
            //
            // label67
            //
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Location = new System.Drawing.Point(114, 304);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(77, 13);
            this.label67.TabIndex = 697;
            this.label67.Text = "= Enhed (Salg)";
            //
            // ultraTextEditor2
            //
            appearance3.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor2.Appearance = appearance3;
            this.ultraTextEditor2.BackColor = System.Drawing.Color.White;
            this.ultraTextEditor2.Location = new System.Drawing.Point(9, 279);
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            this.ultraTextEditor2.ReadOnly = true;
            this.ultraTextEditor2.Size = new System.Drawing.Size(99, 21);
            this.ultraTextEditor2.TabIndex = 694;
            this.ultraTextEditor2.TabStop = false;
            this.ultraTextEditor2.Text = "[Listepris]";
            //
            // label66
            //
            this.label66.AutoSize = true;
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Location = new System.Drawing.Point(114, 283);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(54, 13);
            this.label66.TabIndex = 695;
            this.label66.Text = "= Listepris";
            //
            // TbxTagBeskrivelse
            //
            appearance5.BackColor = System.Drawing.Color.White;
            this.TbxTagBeskrivelse.Appearance = appearance5;
            this.TbxTagBeskrivelse.BackColor = System.Drawing.Color.White;
            this.TbxTagBeskrivelse.Location = new System.Drawing.Point(9, 258);
            this.TbxTagBeskrivelse.Name = "TbxTagBeskrivelse";
            this.TbxTagBeskrivelse.ReadOnly = true;
            this.TbxTagBeskrivelse.Size = new System.Drawing.Size(99, 21);
            this.TbxTagBeskrivelse.TabIndex = 70;
            this.TbxTagBeskrivelse.TabStop = false;
            this.TbxTagBeskrivelse.Text = "[Salgspris]";
            //
            // TbxTagProduktSerieNo
            //
            appearance7.BackColor = System.Drawing.Color.White;
            this.TbxTagProduktSerieNo.Appearance = appearance7;
            this.TbxTagProduktSerieNo.BackColor = System.Drawing.Color.White;
            this.TbxTagProduktSerieNo.Location = new System.Drawing.Point(9, 237);
            this.TbxTagProduktSerieNo.Name = "TbxTagProduktSerieNo";
            this.TbxTagProduktSerieNo.ReadOnly = true;
            this.TbxTagProduktSerieNo.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProduktSerieNo.TabIndex = 60;
            this.TbxTagProduktSerieNo.TabStop = false;
            this.TbxTagProduktSerieNo.Text = "[Producent]";
            //
            // TbxTagProduktNavn
            //
            appearance9.BackColor = System.Drawing.Color.White;
            this.TbxTagProduktNavn.Appearance = appearance9;
            this.TbxTagProduktNavn.BackColor = System.Drawing.Color.White;
            this.TbxTagProduktNavn.Location = new System.Drawing.Point(9, 216);
            this.TbxTagProduktNavn.Name = "TbxTagProduktNavn";
            this.TbxTagProduktNavn.ReadOnly = true;
            this.TbxTagProduktNavn.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProduktNavn.TabIndex = 50;
            this.TbxTagProduktNavn.TabStop = false;
            this.TbxTagProduktNavn.Text = "[ProduktNavn2]";
            //
            // TbxTagProduktModel
            //
            appearance11.BackColor = System.Drawing.Color.White;
            this.TbxTagProduktModel.Appearance = appearance11;
            this.TbxTagProduktModel.BackColor = System.Drawing.Color.White;
            this.TbxTagProduktModel.Location = new System.Drawing.Point(9, 195);
            this.TbxTagProduktModel.Name = "TbxTagProduktModel";
            this.TbxTagProduktModel.ReadOnly = true;
            this.TbxTagProduktModel.Size = new System.Drawing.Size(99, 21);
            this.TbxTagProduktModel.TabIndex = 40;
            this.TbxTagProduktModel.TabStop = false;
            this.TbxTagProduktModel.Text = "[ProduktNavn]";
            //
            // TbxTagPeriode
            //
            appearance13.BackColor = System.Drawing.Color.White;
            this.TbxTagPeriode.Appearance = appearance13;
            this.TbxTagPeriode.BackColor = System.Drawing.Color.White;
            this.TbxTagPeriode.Location = new System.Drawing.Point(9, 174);
            this.TbxTagPeriode.Name = "TbxTagPeriode";
            this.TbxTagPeriode.ReadOnly = true;
            this.TbxTagPeriode.Size = new System.Drawing.Size(99, 21);
            this.TbxTagPeriode.TabIndex = 30;
            this.TbxTagPeriode.TabStop = false;
            this.TbxTagPeriode.Text = "[Quick]";
            //
            // TbxTagServiceNr
            //
            appearance15.BackColor = System.Drawing.Color.White;
            this.TbxTagServiceNr.Appearance = appearance15;
            this.TbxTagServiceNr.BackColor = System.Drawing.Color.White;
            this.TbxTagServiceNr.Location = new System.Drawing.Point(9, 153);
            this.TbxTagServiceNr.Name = "TbxTagServiceNr";
            this.TbxTagServiceNr.ReadOnly = true;
            this.TbxTagServiceNr.Size = new System.Drawing.Size(99, 21);
            this.TbxTagServiceNr.TabIndex = 20;
            this.TbxTagServiceNr.TabStop = false;
            this.TbxTagServiceNr.Text = "[VareNr]";
            //
            // label59
            //
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(114, 241);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(65, 13);
            this.label59.TabIndex = 693;
            this.label59.Text = "= Producent";
            //
            // label60
            //
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Location = new System.Drawing.Point(114, 262);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(80, 13);
            this.label60.TabIndex = 692;
            this.label60.Text = "= Std. Salgspris";
            //
            // label61
            //
            this.label61.AutoSize = true;
            this.label61.BackColor = System.Drawing.Color.Transparent;
            this.label61.Location = new System.Drawing.Point(114, 199);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(42, 13);
            this.label61.TabIndex = 691;
            this.label61.Text = "= Navn";
            //
            // label62
            //
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Location = new System.Drawing.Point(114, 220);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(99, 13);
            this.label62.TabIndex = 690;
            this.label62.Text = "= Navn (sekundær)";
            //
            // label63
            //
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Location = new System.Drawing.Point(114, 178);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(81, 13);
            this.label63.TabIndex = 651;
            this.label63.Text = "= Quicknummer";
            //
            // label64
            //
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(4, 25);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(118, 13);
            this.label64.TabIndex = 689;
            this.label64.Text = "Opbygning af varenavn";
            //
            // label65
            //
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(114, 157);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(75, 13);
            this.label65.TabIndex = 677;
            this.label65.Text = "= Varenummer";
            //
            // Tbx_apacta_productname
            //
            this.Tbx_apacta_productname.AcceptsReturn = true;
            this.Tbx_apacta_productname.BackColor = System.Drawing.Color.White;
            this.Tbx_apacta_productname.Location = new System.Drawing.Point(7, 41);
            this.Tbx_apacta_productname.Multiline = true;
            this.Tbx_apacta_productname.Name = "Tbx_apacta_productname";
            this.Tbx_apacta_productname.ReadOnly = true;
            this.Tbx_apacta_productname.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.Tbx_apacta_productname.Size = new System.Drawing.Size(277, 109);
            this.Tbx_apacta_productname.TabIndex = 10;
            //
            // gb_apacta_tekst_line
            //
            this.gb_apacta_tekst_line.Controls.Add(this.cb_apacta_info_text_line);
            this.gb_apacta_tekst_line.Controls.Add(this.ultraLabel1);
            this.gb_apacta_tekst_line.Controls.Add(this.ultraLabel23);
            this.gb_apacta_tekst_line.Controls.Add(this.rdo_apacta_text_line_position);
            this.gb_apacta_tekst_line.Location = new System.Drawing.Point(3, 279);
            this.gb_apacta_tekst_line.Name = "gb_apacta_tekst_line";
            this.gb_apacta_tekst_line.Size = new System.Drawing.Size(245, 98);
            this.gb_apacta_tekst_line.TabIndex = 579;
            this.gb_apacta_tekst_line.Text = "Tekstlinje";
            //
            // cb_apacta_info_text_line
            //
            this.cb_apacta_info_text_line.Enabled = false;
            this.cb_apacta_info_text_line.Location = new System.Drawing.Point(222, 67);
            this.cb_apacta_info_text_line.Name = "cb_apacta_info_text_line";
            this.cb_apacta_info_text_line.Size = new System.Drawing.Size(17, 20);
            this.cb_apacta_info_text_line.TabIndex = 649;
            //
            // ultraLabel1
            //
            this.ultraLabel1.AutoSize = true;
            this.ultraLabel1.Location = new System.Drawing.Point(9, 70);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(211, 14);
            this.ultraLabel1.TabIndex = 648;
            this.ultraLabel1.Text = "Lave en linje med indtastet informationer:";
            //
            // ultraLabel23
            //
            this.ultraLabel23.AutoSize = true;
            this.ultraLabel23.Location = new System.Drawing.Point(6, 25);
            this.ultraLabel23.Name = "ultraLabel23";
            this.ultraLabel23.Size = new System.Drawing.Size(185, 14);
            this.ultraLabel23.TabIndex = 647;
            this.ultraLabel23.Text = "Tekstlinjen til linjerne skal den ligge:";
            //
            // rdo_apacta_text_line_position
            //
            this.rdo_apacta_text_line_position.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem3.CheckState = System.Windows.Forms.CheckState.Checked;
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem3.DataValue = "before";
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem3.DisplayText = "Først";
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem4.DataValue = "after";
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem4.DisplayText = "Tilsidst";
            this.rdo_apacta_text_line_position.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem3,
            _SalgsBilagNew_Fill_Panel_UltraOptionSet9_ValueListItem4});
            this.rdo_apacta_text_line_position.Location = new System.Drawing.Point(16, 46);
            this.rdo_apacta_text_line_position.Name = "rdo_apacta_text_line_position";
            this.rdo_apacta_text_line_position.Size = new System.Drawing.Size(225, 22);
            this.rdo_apacta_text_line_position.TabIndex = 646;
            //
            // gb_apacta_landaro_status
            //
            this.gb_apacta_landaro_status.Controls.Add(this.label53);
            this.gb_apacta_landaro_status.Controls.Add(this.label52);
            this.gb_apacta_landaro_status.Controls.Add(this.label51);
            this.gb_apacta_landaro_status.Controls.Add(this.cb_apacta_landaro_status_in_progress);
            this.gb_apacta_landaro_status.Controls.Add(this.label49);
            this.gb_apacta_landaro_status.Controls.Add(this.label50);
            this.gb_apacta_landaro_status.Controls.Add(this.cb_apacta_landaro_status_done);
            this.gb_apacta_landaro_status.Location = new System.Drawing.Point(4, 383);
            this.gb_apacta_landaro_status.Name = "gb_apacta_landaro_status";
            this.gb_apacta_landaro_status.Size = new System.Drawing.Size(245, 138);
            this.gb_apacta_landaro_status.TabIndex = 585;
            this.gb_apacta_landaro_status.Text = "Landaro status";
            //
            // label53
            //
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label53.Location = new System.Drawing.Point(11, 65);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(228, 27);
            this.label53.TabIndex = 578;
            this.label53.Text = "( Bliver kun ændret til Igang hvis nuværende status er Oprettet )";
            //
            // label52
            //
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label52.Location = new System.Drawing.Point(146, 25);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(71, 13);
            this.label52.TabIndex = 577;
            this.label52.Text = "Landaro status";
            //
            // label51
            //
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label51.Location = new System.Drawing.Point(17, 25);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(85, 13);
            this.label51.TabIndex = 576;
            this.label51.Text = "Apacta status";
            //
            // cb_apacta_landaro_status_in_progress
            //
            this.cb_apacta_landaro_status_in_progress.Enabled = false;
            this.cb_apacta_landaro_status_in_progress.Location = new System.Drawing.Point(10, 43);
            this.cb_apacta_landaro_status_in_progress.Name = "cb_apacta_landaro_status_in_progress";
            this.cb_apacta_landaro_status_in_progress.Size = new System.Drawing.Size(130, 21);
            this.cb_apacta_landaro_status_in_progress.TabIndex = 575;
            //
            // label49
            //
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(146, 47);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(52, 13);
            this.label49.TabIndex = 574;
            this.label49.Text = "=> Igang ";
            //
            // label50
            //
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(146, 107);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(58, 13);
            this.label50.TabIndex = 571;
            this.label50.Text = "=>  Færdig";
            //
            // cb_apacta_landaro_status_done
            //
            this.cb_apacta_landaro_status_done.Enabled = false;
            this.cb_apacta_landaro_status_done.Location = new System.Drawing.Point(10, 103);
            this.cb_apacta_landaro_status_done.Name = "cb_apacta_landaro_status_done";
            this.cb_apacta_landaro_status_done.Size = new System.Drawing.Size(130, 21);
            this.cb_apacta_landaro_status_done.TabIndex = 570;
            //
            // gb_apacta_time_entries
            //
            this.gb_apacta_time_entries.Controls.Add(this.label47);
            this.gb_apacta_time_entries.Controls.Add(this.cb_apacta_time_entries_lines);
            this.gb_apacta_time_entries.Location = new System.Drawing.Point(4, 147);
            this.gb_apacta_time_entries.Name = "gb_apacta_time_entries";
            this.gb_apacta_time_entries.Size = new System.Drawing.Size(245, 60);
            this.gb_apacta_time_entries.TabIndex = 584;
            this.gb_apacta_time_entries.Text = "Timetyper";
            //
            // label47
            //
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(6, 29);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(85, 13);
            this.label47.TabIndex = 569;
            this.label47.Text = "Beløb på linjerne";
            //
            // cb_apacta_time_entries_lines
            //
            this.cb_apacta_time_entries_lines.Enabled = false;
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem6.DataValue = "appendix_only";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem6.DisplayText = "Heraf (kun tillægsbeløbet)";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem7.DataValue = "price_with_appendix";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem7.DisplayText = "Normal + tillæg";
            this.cb_apacta_time_entries_lines.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem6,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem7});
            this.cb_apacta_time_entries_lines.Location = new System.Drawing.Point(97, 25);
            this.cb_apacta_time_entries_lines.Name = "cb_apacta_time_entries_lines";
            this.cb_apacta_time_entries_lines.Size = new System.Drawing.Size(142, 21);
            this.cb_apacta_time_entries_lines.TabIndex = 28;
            //
            // gb_apacta_period
            //
            this.gb_apacta_period.Controls.Add(this.label45);
            this.gb_apacta_period.Controls.Add(this.cb_apacta_get_days_back);
            this.gb_apacta_period.Location = new System.Drawing.Point(4, 213);
            this.gb_apacta_period.Name = "gb_apacta_period";
            this.gb_apacta_period.Size = new System.Drawing.Size(245, 60);
            this.gb_apacta_period.TabIndex = 583;
            this.gb_apacta_period.Text = "Periode";
            //
            // label45
            //
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 29);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(106, 13);
            this.label45.TabIndex = 569;
            this.label45.Text = "Ved hentning af linjer";
            //
            // cb_apacta_get_days_back
            //
            this.cb_apacta_get_days_back.Enabled = false;
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem8.DataValue = ((short)(0));
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem8.DisplayText = "Hele perioden";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem9.DataValue = ((short)(7));
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem9.DisplayText = "Seneste 7 dage";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem10.DataValue = ((short)(14));
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem10.DisplayText = "Seneste 14 dage";
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem11.DataValue = ((short)(30));
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem11.DisplayText = "Seneste 30 dage";
            this.cb_apacta_get_days_back.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem8,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem9,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem10,
            _SalgsBilagNew_Fill_Panel_UltraComboEditor6_ValueListItem11});
            this.cb_apacta_get_days_back.Location = new System.Drawing.Point(119, 25);
            this.cb_apacta_get_days_back.Name = "cb_apacta_get_days_back";
            this.cb_apacta_get_days_back.Size = new System.Drawing.Size(120, 21);
            this.cb_apacta_get_days_back.TabIndex = 28;
            //
            // gb_apacta_auto_get
            //
            this.gb_apacta_auto_get.Controls.Add(this.label42);
            this.gb_apacta_auto_get.Controls.Add(this.cb_apacta_get_on_detail);
            this.gb_apacta_auto_get.Controls.Add(this.label43);
            this.gb_apacta_auto_get.Controls.Add(this.cb_apacta_get_on_start);
            this.gb_apacta_auto_get.Location = new System.Drawing.Point(4, 50);
            this.gb_apacta_auto_get.Name = "gb_apacta_auto_get";
            this.gb_apacta_auto_get.Size = new System.Drawing.Size(245, 91);
            this.gb_apacta_auto_get.TabIndex = 582;
            this.gb_apacta_auto_get.Text = "Hent data automatisk";
            //
            // label42
            //
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(6, 61);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(103, 13);
            this.label42.TabIndex = 571;
            this.label42.Text = "Arbejdsordre detaljer";
            //
            // cb_apacta_get_on_detail
            //
            this.cb_apacta_get_on_detail.Enabled = false;
            this.cb_apacta_get_on_detail.Location = new System.Drawing.Point(119, 57);
            this.cb_apacta_get_on_detail.Name = "cb_apacta_get_on_detail";
            this.cb_apacta_get_on_detail.Size = new System.Drawing.Size(120, 21);
            this.cb_apacta_get_on_detail.TabIndex = 570;
            //
            // label43
            //
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(6, 32);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(101, 13);
            this.label43.TabIndex = 569;
            this.label43.Text = "Arbejdsordre opstart";
            //
            // cb_apacta_get_on_start
            //
            this.cb_apacta_get_on_start.Enabled = false;
            this.cb_apacta_get_on_start.Location = new System.Drawing.Point(119, 28);
            this.cb_apacta_get_on_start.Name = "cb_apacta_get_on_start";
            this.cb_apacta_get_on_start.Size = new System.Drawing.Size(120, 21);
            this.cb_apacta_get_on_start.TabIndex = 28;
            //
            // gb_apacta_apacta_status
            //
            this.gb_apacta_apacta_status.Controls.Add(this.label58);
            this.gb_apacta_apacta_status.Controls.Add(this.cb_apacta_status_after_close);
            this.gb_apacta_apacta_status.Controls.Add(this.label48);
            this.gb_apacta_apacta_status.Controls.Add(this.cb_apacta_status_on_add);
            this.gb_apacta_apacta_status.Controls.Add(this.lbc_apacta_status_get);
            this.gb_apacta_apacta_status.Controls.Add(this.label41);
            this.gb_apacta_apacta_status.Controls.Add(this.cb_apacta_status_after_get);
            this.gb_apacta_apacta_status.Controls.Add(this.label40);
            this.gb_apacta_apacta_status.Location = new System.Drawing.Point(255, 50);
            this.gb_apacta_apacta_status.Name = "gb_apacta_apacta_status";
            this.gb_apacta_apacta_status.Size = new System.Drawing.Size(245, 327);
            this.gb_apacta_apacta_status.TabIndex = 581;
            this.gb_apacta_apacta_status.Text = "Apacta status";
            //
            // label58
            //
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(6, 279);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(165, 13);
            this.label58.TabIndex = 576;
            this.label58.Text = "Status efter afslut en arbejdsordre";
            //
            // cb_apacta_status_after_close
            //
            this.cb_apacta_status_after_close.Enabled = false;
            this.cb_apacta_status_after_close.Location = new System.Drawing.Point(6, 293);
            this.cb_apacta_status_after_close.Name = "cb_apacta_status_after_close";
            this.cb_apacta_status_after_close.Size = new System.Drawing.Size(228, 21);
            this.cb_apacta_status_after_close.TabIndex = 575;
            //
            // label48
            //
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(6, 25);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(146, 13);
            this.label48.TabIndex = 574;
            this.label48.Text = "Status ved opret arbejdsordre";
            //
            // cb_apacta_status_on_add
            //
            this.cb_apacta_status_on_add.Enabled = false;
            this.cb_apacta_status_on_add.Location = new System.Drawing.Point(6, 40);
            this.cb_apacta_status_on_add.Name = "cb_apacta_status_on_add";
            this.cb_apacta_status_on_add.Size = new System.Drawing.Size(228, 21);
            this.cb_apacta_status_on_add.TabIndex = 573;
            //
            // lbc_apacta_status_get
            //
            this.lbc_apacta_status_get.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbc_apacta_status_get.CheckOnClick = true;
            this.lbc_apacta_status_get.ColumnWidth = 145;
            this.lbc_apacta_status_get.Enabled = false;
            this.lbc_apacta_status_get.Location = new System.Drawing.Point(6, 81);
            this.lbc_apacta_status_get.Margin = new System.Windows.Forms.Padding(5);
            this.lbc_apacta_status_get.Name = "lbc_apacta_status_get";
            this.lbc_apacta_status_get.Size = new System.Drawing.Size(228, 137);
            this.lbc_apacta_status_get.TabIndex = 572;
            this.lbc_apacta_status_get.TabStop = false;
            this.lbc_apacta_status_get.ThreeDCheckBoxes = true;
            //
            // label41
            //
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(6, 227);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(185, 13);
            this.label41.TabIndex = 571;
            this.label41.Text = "Status efter \"Hent\" ind til arbejdsordre";
            //
            // cb_apacta_status_after_get
            //
            this.cb_apacta_status_after_get.Enabled = false;
            this.cb_apacta_status_after_get.Location = new System.Drawing.Point(6, 242);
            this.cb_apacta_status_after_get.Name = "cb_apacta_status_after_get";
            this.cb_apacta_status_after_get.Size = new System.Drawing.Size(228, 21);
            this.cb_apacta_status_after_get.TabIndex = 570;
            //
            // label40
            //
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(6, 68);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(76, 13);
            this.label40.TabIndex = 569;
            this.label40.Text = "Hent på status";
            //
            // gb_apacta_debitor_import
            //
            this.gb_apacta_debitor_import.Controls.Add(this.btn_apacta_del_debitor);
            this.gb_apacta_debitor_import.Controls.Add(this.btn_apacta_upd_debitor);
            this.gb_apacta_debitor_import.Location = new System.Drawing.Point(255, 455);
            this.gb_apacta_debitor_import.Name = "gb_apacta_debitor_import";
            this.gb_apacta_debitor_import.Size = new System.Drawing.Size(245, 66);
            this.gb_apacta_debitor_import.TabIndex = 580;
            this.gb_apacta_debitor_import.Text = "Debitor import";
            //
            // btn_apacta_del_debitor
            //
            this.btn_apacta_del_debitor.Enabled = false;
            this.btn_apacta_del_debitor.Location = new System.Drawing.Point(138, 25);
            this.btn_apacta_del_debitor.Name = "btn_apacta_del_debitor";
            this.btn_apacta_del_debitor.Size = new System.Drawing.Size(100, 23);
            this.btn_apacta_del_debitor.TabIndex = 17;
            this.btn_apacta_del_debitor.Text = "Slet alle";
            this.btn_apacta_del_debitor.Click += new System.EventHandler(this.btn_apacta_del_debitor_Click);
            //
            // btn_apacta_upd_debitor
            //
            this.btn_apacta_upd_debitor.Enabled = false;
            this.btn_apacta_upd_debitor.Location = new System.Drawing.Point(7, 25);
            this.btn_apacta_upd_debitor.Name = "btn_apacta_upd_debitor";
            this.btn_apacta_upd_debitor.Size = new System.Drawing.Size(100, 23);
            this.btn_apacta_upd_debitor.TabIndex = 16;
            this.btn_apacta_upd_debitor.Text = "Opdater alle";
            this.btn_apacta_upd_debitor.Click += new System.EventHandler(this.btn_apacta_upd_debitor_Click);
            //
            // gb_apacta_employee_import
            //
            this.gb_apacta_employee_import.Controls.Add(this.btn_apacta_del_employees);
            this.gb_apacta_employee_import.Controls.Add(this.btn_apacta_upd_employees);
            this.gb_apacta_employee_import.Location = new System.Drawing.Point(255, 527);
            this.gb_apacta_employee_import.Name = "gb_apacta_employee_import";
            this.gb_apacta_employee_import.Size = new System.Drawing.Size(245, 66);
            this.gb_apacta_employee_import.TabIndex = 578;
            this.gb_apacta_employee_import.Text = "Medarbejder import";
            this.gb_apacta_employee_import.Visible = false;
            //
            // btn_apacta_del_employees
            //
            this.btn_apacta_del_employees.Enabled = false;
            this.btn_apacta_del_employees.Location = new System.Drawing.Point(138, 22);
            this.btn_apacta_del_employees.Name = "btn_apacta_del_employees";
            this.btn_apacta_del_employees.Size = new System.Drawing.Size(100, 23);
            this.btn_apacta_del_employees.TabIndex = 17;
            this.btn_apacta_del_employees.Text = "Slet alle";
            this.btn_apacta_del_employees.Click += new System.EventHandler(this.btn_apacta_del_employees_Click);
            //
            // btn_apacta_upd_employees
            //
            this.btn_apacta_upd_employees.Enabled = false;
            this.btn_apacta_upd_employees.Location = new System.Drawing.Point(7, 22);
            this.btn_apacta_upd_employees.Name = "btn_apacta_upd_employees";
            this.btn_apacta_upd_employees.Size = new System.Drawing.Size(100, 23);
            this.btn_apacta_upd_employees.TabIndex = 16;
            this.btn_apacta_upd_employees.Text = "Opdater alle";
            this.btn_apacta_upd_employees.Click += new System.EventHandler(this.btn_apacta_upd_employees_Click);
            //
            // gb_apacta_product_import
            //
            this.gb_apacta_product_import.Controls.Add(this.btn_apacta_del_products);
            this.gb_apacta_product_import.Controls.Add(this.btn_apacta_upd_products);
            this.gb_apacta_product_import.Location = new System.Drawing.Point(255, 383);
            this.gb_apacta_product_import.Name = "gb_apacta_product_import";
            this.gb_apacta_product_import.Size = new System.Drawing.Size(245, 66);
            this.gb_apacta_product_import.TabIndex = 577;
            this.gb_apacta_product_import.Text = "Vare import";
            //
            // btn_apacta_del_products
            //
            this.btn_apacta_del_products.Enabled = false;
            this.btn_apacta_del_products.Location = new System.Drawing.Point(138, 25);
            this.btn_apacta_del_products.Name = "btn_apacta_del_products";
            this.btn_apacta_del_products.Size = new System.Drawing.Size(100, 23);
            this.btn_apacta_del_products.TabIndex = 17;
            this.btn_apacta_del_products.Text = "Slet alle";
            this.btn_apacta_del_products.Click += new System.EventHandler(this.btn_apacta_del_products_Click);
            //
            // btn_apacta_upd_products
            //
            this.btn_apacta_upd_products.Enabled = false;
            this.btn_apacta_upd_products.Location = new System.Drawing.Point(7, 25);
            this.btn_apacta_upd_products.Name = "btn_apacta_upd_products";
            this.btn_apacta_upd_products.Size = new System.Drawing.Size(100, 23);
            this.btn_apacta_upd_products.TabIndex = 16;
            this.btn_apacta_upd_products.Text = "Opdater alle";
            this.btn_apacta_upd_products.Click += new System.EventHandler(this.btn_apacta_upd_products_Click);
            //
            // ultraTabPageControl4
            //
            this.ultraTabPageControl4.Controls.Add(this.gb_reeft_import);
            this.ultraTabPageControl4.Controls.Add(this.gb_reeft_export);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(1157, 775);
            //
            // gb_reeft_import
            //
            this.gb_reeft_import.Controls.Add(this.cbReeft2LandaroProductDescription);
            this.gb_reeft_import.Controls.Add(this.tb_wo_reeft_default_debitor);
            this.gb_reeft_import.Controls.Add(this.label137);
            this.gb_reeft_import.Controls.Add(this.label135);
            this.gb_reeft_import.Controls.Add(this.label136);
            this.gb_reeft_import.Controls.Add(this.label118);
            this.gb_reeft_import.Controls.Add(this.label113);
            this.gb_reeft_import.Controls.Add(this.cb_reeft_to_landaro_create_user);
            this.gb_reeft_import.Controls.Add(this.label109);
            this.gb_reeft_import.Controls.Add(this.ultraPictureBox2);
            this.gb_reeft_import.Controls.Add(this.ultraPictureBox3);
            this.gb_reeft_import.Controls.Add(this.cbReeft2LandaroComment);
            this.gb_reeft_import.Controls.Add(this.tbReeft2LandaroFolder);
            this.gb_reeft_import.Controls.Add(this.buReeft2LandaroFolder);
            this.gb_reeft_import.Controls.Add(this.label111);
            this.gb_reeft_import.Location = new System.Drawing.Point(553, 3);
            this.gb_reeft_import.Name = "gb_reeft_import";
            this.gb_reeft_import.Size = new System.Drawing.Size(543, 360);
            this.gb_reeft_import.TabIndex = 702;
            this.gb_reeft_import.Text = "Reeft integration ( Reeft => Landaro ) opsætning";
            //
            // cbReeft2LandaroProductDescription
            //
            this.cbReeft2LandaroProductDescription.AutoSize = true;
            this.cbReeft2LandaroProductDescription.Location = new System.Drawing.Point(18, 235);
            this.cbReeft2LandaroProductDescription.Name = "cbReeft2LandaroProductDescription";
            this.cbReeft2LandaroProductDescription.Size = new System.Drawing.Size(367, 17);
            this.cbReeft2LandaroProductDescription.TabIndex = 1061;
            this.cbReeft2LandaroProductDescription.Text = "Indsæt varenanvet fra Landaro produktkartotek på linjerne i Arbejdsordre";
            //
            // tb_wo_reeft_default_debitor
            //
            this.tb_wo_reeft_default_debitor.AccessibleDescription = "";
            this.tb_wo_reeft_default_debitor.AccessibleName = "";
            appearance17.BackColor = System.Drawing.Color.White;
            appearance17.BackColor2 = System.Drawing.Color.White;
            appearance17.TextHAlignAsString = "Center";
            this.tb_wo_reeft_default_debitor.Appearance = appearance17;
            this.tb_wo_reeft_default_debitor.BackColor = System.Drawing.Color.White;
            this.tb_wo_reeft_default_debitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_wo_reeft_default_debitor.Location = new System.Drawing.Point(265, 180);
            this.tb_wo_reeft_default_debitor.MaxLength = 2;
            this.tb_wo_reeft_default_debitor.Name = "tb_wo_reeft_default_debitor";
            this.tb_wo_reeft_default_debitor.ReadOnly = true;
            this.tb_wo_reeft_default_debitor.Size = new System.Drawing.Size(115, 24);
            this.tb_wo_reeft_default_debitor.TabIndex = 1060;

            this.tb_wo_reeft_default_debitor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_wo_reeft_default_debitor_KeyDown);
            //
            // label137
            //
            this.label137.AutoSize = true;
            this.label137.Location = new System.Drawing.Point(15, 199);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(165, 13);
            this.label137.TabIndex = 1059;
            this.label137.Text = "( Findes ikke, eller ingen angivet )";
            //
            // label135
            //
            this.label135.AutoSize = true;
            this.label135.Location = new System.Drawing.Point(303, 164);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(82, 13);
            this.label135.TabIndex = 1057;
            this.label135.Text = "(F5-Søg debitor)";
            //
            // label136
            //
            this.label136.AutoSize = true;
            this.label136.Location = new System.Drawing.Point(15, 186);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(190, 13);
            this.label136.TabIndex = 1056;
            this.label136.Text = "Default debitor ved oprettelse fra Reeft";
            //
            // label118
            //
            this.label118.AutoSize = true;
            this.label118.Location = new System.Drawing.Point(15, 139);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(168, 13);
            this.label118.TabIndex = 1055;
            this.label118.Text = "( Ingen angivet, så bruges Admin )";
            //
            // label113
            //
            this.label113.AutoSize = true;
            this.label113.Location = new System.Drawing.Point(15, 126);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(225, 13);
            this.label113.TabIndex = 1054;
            this.label113.Text = "Reeft til Landaro bruger ( arbejdsordre oprettet af )";
            //
            // cb_reeft_to_landaro_create_user
            //
            appearance19.BackColor = System.Drawing.Color.White;
            this.cb_reeft_to_landaro_create_user.Appearance = appearance19;
            this.cb_reeft_to_landaro_create_user.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.cb_reeft_to_landaro_create_user.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.StartsWith;
            appearance21.BackColor = System.Drawing.SystemColors.Window;
            appearance21.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Appearance = appearance21;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance23.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.Appearance = appearance23;
            appearance25.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.BandLabelAppearance = appearance25;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance27.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance27.BackColor2 = System.Drawing.SystemColors.Control;
            appearance27.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance27.ForeColor = System.Drawing.SystemColors.GrayText;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.GroupByBox.PromptAppearance = appearance27;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.MaxColScrollRegions = 1;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.MaxRowScrollRegions = 1;
            appearance29.BackColor = System.Drawing.SystemColors.Window;
            appearance29.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.ActiveCellAppearance = appearance29;
            appearance31.BackColor = System.Drawing.SystemColors.Highlight;
            appearance31.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.ActiveRowAppearance = appearance31;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            appearance33.BackColor = System.Drawing.SystemColors.Window;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.CardAreaAppearance = appearance33;
            appearance35.BorderColor = System.Drawing.Color.Silver;
            appearance35.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.CellAppearance = appearance35;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.CellPadding = 0;
            appearance37.BackColor = System.Drawing.SystemColors.Control;
            appearance37.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance37.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance37.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance37.BorderColor = System.Drawing.SystemColors.Window;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.GroupByRowAppearance = appearance37;
            appearance39.TextHAlignAsString = "Left";
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.HeaderAppearance = appearance39;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance41.BackColor = System.Drawing.SystemColors.Window;
            appearance41.BorderColor = System.Drawing.Color.Silver;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.RowAppearance = appearance41;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance43.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.Override.TemplateAddRowAppearance = appearance43;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.cb_reeft_to_landaro_create_user.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.cb_reeft_to_landaro_create_user.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.cb_reeft_to_landaro_create_user.Location = new System.Drawing.Point(265, 122);
            this.cb_reeft_to_landaro_create_user.Name = "cb_reeft_to_landaro_create_user";
            this.cb_reeft_to_landaro_create_user.Size = new System.Drawing.Size(115, 22);
            this.cb_reeft_to_landaro_create_user.TabIndex = 1053;
            this.cb_reeft_to_landaro_create_user.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.cb_reeft_to_landaro_create_user_InitializeLayout);
            //
            // label109
            //
            this.label109.AutoSize = true;
            this.label109.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label109.Location = new System.Drawing.Point(121, 57);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(165, 13);
            this.label109.TabIndex = 668;
            this.label109.Text = " -? Reeft datamappe ......\\Export\\";
            //
            // ultraPictureBox2
            //
            this.ultraPictureBox2.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox2.Image = ((object)(resources.GetObject("ultraPictureBox2.Image")));
            this.ultraPictureBox2.Location = new System.Drawing.Point(460, 22);
            this.ultraPictureBox2.Name = "ultraPictureBox2";
            this.ultraPictureBox2.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox2.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox2.TabIndex = 667;
            //
            // ultraPictureBox3
            //
            this.ultraPictureBox3.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox3.Image = ((object)(resources.GetObject("ultraPictureBox3.Image")));
            this.ultraPictureBox3.Location = new System.Drawing.Point(498, 22);
            this.ultraPictureBox3.Name = "ultraPictureBox3";
            this.ultraPictureBox3.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox3.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox3.TabIndex = 666;
            //
            // cbReeft2LandaroComment
            //
            this.cbReeft2LandaroComment.AutoSize = true;
            this.cbReeft2LandaroComment.Location = new System.Drawing.Point(18, 99);
            this.cbReeft2LandaroComment.Name = "cbReeft2LandaroComment";
            this.cbReeft2LandaroComment.Size = new System.Drawing.Size(362, 17);
            this.cbReeft2LandaroComment.TabIndex = 665;
            this.cbReeft2LandaroComment.Text = "Skal Reeft kommetar indsættes i Arbejdsordre opgave beskrivelse ?";
            //
            // tbReeft2LandaroFolder
            //
            this.tbReeft2LandaroFolder.Location = new System.Drawing.Point(124, 34);
            this.tbReeft2LandaroFolder.Name = "tbReeft2LandaroFolder";
            this.tbReeft2LandaroFolder.ReadOnly = true;
            this.tbReeft2LandaroFolder.Size = new System.Drawing.Size(230, 20);
            this.tbReeft2LandaroFolder.TabIndex = 663;
            //
            // buReeft2LandaroFolder
            //
            this.buReeft2LandaroFolder.Image = ((System.Drawing.Image)(resources.GetObject("buReeft2LandaroFolder.Image")));
            this.buReeft2LandaroFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buReeft2LandaroFolder.Location = new System.Drawing.Point(360, 31);
            this.buReeft2LandaroFolder.Name = "buReeft2LandaroFolder";
            this.buReeft2LandaroFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.buReeft2LandaroFolder.Size = new System.Drawing.Size(75, 25);
            this.buReeft2LandaroFolder.TabIndex = 662;
            this.buReeft2LandaroFolder.Text = "Browse";
            this.buReeft2LandaroFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buReeft2LandaroFolder.UseVisualStyleBackColor = true;
            this.buReeft2LandaroFolder.Click += new System.EventHandler(this.buReeft2LandaroFolder_Click);
            //
            // label111
            //
            this.label111.AutoSize = true;
            this.label111.Location = new System.Drawing.Point(15, 37);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(103, 13);
            this.label111.TabIndex = 664;
            this.label111.Text = "Reeft til Landaro mappe";
            //
            // gb_reeft_export
            //
            this.gb_reeft_export.Controls.Add(this.l_reeft_send_status);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_send_status_less_than_or_equal_to);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_item_non_active);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_detail_logging_enable);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_logging_enable);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_send_edi_line);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_pulje_job_user);
            this.gb_reeft_export.Controls.Add(this.label133);
            this.gb_reeft_export.Controls.Add(this.tb_wo_reeft_pulje_job_user_text);
            this.gb_reeft_export.Controls.Add(this.label132);
            this.gb_reeft_export.Controls.Add(this.cb_wo_reeft_edi_line_is_locked);
            this.gb_reeft_export.Controls.Add(this.label112);
            this.gb_reeft_export.Controls.Add(this.ultraPictureBox1);
            this.gb_reeft_export.Controls.Add(this.logoLandaro2Reeft);
            this.gb_reeft_export.Controls.Add(this.cbLandaro2ReeftResponsibleWhenOnly);
            this.gb_reeft_export.Controls.Add(this.cbLandaro2ReeftAlwaysResponsible);
            this.gb_reeft_export.Controls.Add(this.cbLandaro2ReeftUpdateMessage);
            this.gb_reeft_export.Controls.Add(this.cbLandaro2ReeftUpdate);
            this.gb_reeft_export.Controls.Add(this.tbLandaro2ReeftFolder);
            this.gb_reeft_export.Controls.Add(this.buLandaro2ReeftFolder);
            this.gb_reeft_export.Controls.Add(this.label97);
            this.gb_reeft_export.Location = new System.Drawing.Point(4, 3);
            this.gb_reeft_export.Name = "gb_reeft_export";
            this.gb_reeft_export.Size = new System.Drawing.Size(543, 360);
            this.gb_reeft_export.TabIndex = 701;
            this.gb_reeft_export.Text = "Reeft integration ( Landaro => Reeft ) opsætning";
            //
            // l_reeft_send_status
            //
            this.l_reeft_send_status.AutoSize = true;
            this.l_reeft_send_status.Location = new System.Drawing.Point(14, 89);
            this.l_reeft_send_status.Name = "l_reeft_send_status";
            this.l_reeft_send_status.Size = new System.Drawing.Size(179, 13);
            this.l_reeft_send_status.TabIndex = 1065;
            this.l_reeft_send_status.Text = "Arbejdsordre status <= Send til Reeft";
            //
            // cb_wo_reeft_send_status_less_than_or_equal_to
            //
            this.cb_wo_reeft_send_status_less_than_or_equal_to.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_wo_reeft_send_status_less_than_or_equal_to.LimitToList = true;
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Location = new System.Drawing.Point(199, 85);
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Name = "cb_wo_reeft_send_status_less_than_or_equal_to";
            this.cb_wo_reeft_send_status_less_than_or_equal_to.Size = new System.Drawing.Size(113, 21);
            this.cb_wo_reeft_send_status_less_than_or_equal_to.SyncWithCurrencyManager = true;
            this.cb_wo_reeft_send_status_less_than_or_equal_to.TabIndex = 1064;
            //
            // cb_wo_reeft_item_non_active
            //
            this.cb_wo_reeft_item_non_active.AutoSize = true;
            this.cb_wo_reeft_item_non_active.Location = new System.Drawing.Point(20, 305);
            this.cb_wo_reeft_item_non_active.Name = "cb_wo_reeft_item_non_active";
            this.cb_wo_reeft_item_non_active.Size = new System.Drawing.Size(461, 17);
            this.cb_wo_reeft_item_non_active.TabIndex = 1063;
            this.cb_wo_reeft_item_non_active.Text = "Opret både aktive/inaktive vare i Reeft? (Alle vare markeret: [Aktiv til Mobileapp" +
    "likation])";
            //
            // cb_wo_reeft_detail_logging_enable
            //
            this.cb_wo_reeft_detail_logging_enable.AutoSize = true;
            this.cb_wo_reeft_detail_logging_enable.Location = new System.Drawing.Point(102, 337);
            this.cb_wo_reeft_detail_logging_enable.Name = "cb_wo_reeft_detail_logging_enable";
            this.cb_wo_reeft_detail_logging_enable.Size = new System.Drawing.Size(129, 17);
            this.cb_wo_reeft_detail_logging_enable.TabIndex = 1062;
            this.cb_wo_reeft_detail_logging_enable.Text = "Lav detaljeret log filer";
            //
            // cb_wo_reeft_logging_enable
            //
            this.cb_wo_reeft_logging_enable.AutoSize = true;
            this.cb_wo_reeft_logging_enable.Location = new System.Drawing.Point(17, 337);
            this.cb_wo_reeft_logging_enable.Name = "cb_wo_reeft_logging_enable";
            this.cb_wo_reeft_logging_enable.Size = new System.Drawing.Size(79, 17);
            this.cb_wo_reeft_logging_enable.TabIndex = 1061;
            this.cb_wo_reeft_logging_enable.Text = "Lav log filer";
            //
            // cb_wo_reeft_send_edi_line
            //
            this.cb_wo_reeft_send_edi_line.AutoSize = true;
            this.cb_wo_reeft_send_edi_line.Location = new System.Drawing.Point(20, 259);
            this.cb_wo_reeft_send_edi_line.Name = "cb_wo_reeft_send_edi_line";
            this.cb_wo_reeft_send_edi_line.Size = new System.Drawing.Size(246, 17);
            this.cb_wo_reeft_send_edi_line.TabIndex = 1060;
            this.cb_wo_reeft_send_edi_line.Text = "Send EDI (arbejdsordre linjer) linjer til Reeft?";
            //
            // cb_wo_reeft_pulje_job_user
            //
            this.cb_wo_reeft_pulje_job_user.AutoSize = true;
            this.cb_wo_reeft_pulje_job_user.Location = new System.Drawing.Point(20, 203);
            this.cb_wo_reeft_pulje_job_user.Name = "cb_wo_reeft_pulje_job_user";
            this.cb_wo_reeft_pulje_job_user.Size = new System.Drawing.Size(281, 17);
            this.cb_wo_reeft_pulje_job_user.TabIndex = 1059;
            this.cb_wo_reeft_pulje_job_user.Text = "Puljejob, hvis ikke angivet udførende medarbejder ?";
            //
            // label133
            //
            this.label133.AutoSize = true;
            this.label133.Location = new System.Drawing.Point(232, 234);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(98, 13);
            this.label133.TabIndex = 1058;
            this.label133.Text = "( Max 2 bogstaver )";
            //
            // tb_wo_reeft_pulje_job_user_text
            //
            this.tb_wo_reeft_pulje_job_user_text.AccessibleDescription = "";
            this.tb_wo_reeft_pulje_job_user_text.AccessibleName = "";
            appearance45.TextHAlignAsString = "Center";
            this.tb_wo_reeft_pulje_job_user_text.Appearance = appearance45;
            this.tb_wo_reeft_pulje_job_user_text.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_wo_reeft_pulje_job_user_text.Location = new System.Drawing.Point(162, 228);
            this.tb_wo_reeft_pulje_job_user_text.MaxLength = 2;
            this.tb_wo_reeft_pulje_job_user_text.Name = "tb_wo_reeft_pulje_job_user_text";
            this.tb_wo_reeft_pulje_job_user_text.Size = new System.Drawing.Size(64, 24);
            this.tb_wo_reeft_pulje_job_user_text.TabIndex = 1057;
            //
            // label132
            //
            this.label132.AutoSize = true;
            this.label132.Location = new System.Drawing.Point(17, 234);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(139, 13);
            this.label132.TabIndex = 697;
            this.label132.Text = "Medarbejderkode til puljejob";
            //
            // cb_wo_reeft_edi_line_is_locked
            //
            this.cb_wo_reeft_edi_line_is_locked.AutoSize = true;
            this.cb_wo_reeft_edi_line_is_locked.Location = new System.Drawing.Point(20, 282);
            this.cb_wo_reeft_edi_line_is_locked.Name = "cb_wo_reeft_edi_line_is_locked";
            this.cb_wo_reeft_edi_line_is_locked.Size = new System.Drawing.Size(367, 17);
            this.cb_wo_reeft_edi_line_is_locked.TabIndex = 670;
            this.cb_wo_reeft_edi_line_is_locked.Text = "Montør skal tage stilling ( tilbagemelde forbrug på antal ) på EDI linjer";
            //
            // label112
            //
            this.label112.AutoSize = true;
            this.label112.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(132)))), ((int)(((byte)(200)))));
            this.label112.Location = new System.Drawing.Point(120, 57);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(212, 13);
            this.label112.TabIndex = 669;
            this.label112.Text = " -? Reeft datamappe ......\\Import\\Incoming\\";
            //
            // ultraPictureBox1
            //
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = ((object)(resources.GetObject("ultraPictureBox1.Image")));
            this.ultraPictureBox1.Location = new System.Drawing.Point(496, 22);
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.ultraPictureBox1.Size = new System.Drawing.Size(32, 32);
            this.ultraPictureBox1.TabIndex = 663;
            //
            // logoLandaro2Reeft
            //
            this.logoLandaro2Reeft.BorderShadowColor = System.Drawing.Color.Empty;
            this.logoLandaro2Reeft.Image = ((object)(resources.GetObject("logoLandaro2Reeft.Image")));
            this.logoLandaro2Reeft.Location = new System.Drawing.Point(458, 22);
            this.logoLandaro2Reeft.Name = "logoLandaro2Reeft";
            this.logoLandaro2Reeft.ScaleImage = Infragistics.Win.ScaleImage.Always;
            this.logoLandaro2Reeft.Size = new System.Drawing.Size(32, 32);
            this.logoLandaro2Reeft.TabIndex = 662;
            //
            // cbLandaro2ReeftResponsibleWhenOnly
            //
            this.cbLandaro2ReeftResponsibleWhenOnly.AutoSize = true;
            this.cbLandaro2ReeftResponsibleWhenOnly.Location = new System.Drawing.Point(20, 180);
            this.cbLandaro2ReeftResponsibleWhenOnly.Name = "cbLandaro2ReeftResponsibleWhenOnly";
            this.cbLandaro2ReeftResponsibleWhenOnly.Size = new System.Drawing.Size(398, 17);
            this.cbLandaro2ReeftResponsibleWhenOnly.TabIndex = 661;
            this.cbLandaro2ReeftResponsibleWhenOnly.Text = "Sæt ansvarlig medarbejder som udførende medarbejder hvis ingen andre ?";
            //
            // cbLandaro2ReeftAlwaysResponsible
            //
            this.cbLandaro2ReeftAlwaysResponsible.AutoSize = true;
            this.cbLandaro2ReeftAlwaysResponsible.Location = new System.Drawing.Point(20, 158);
            this.cbLandaro2ReeftAlwaysResponsible.Name = "cbLandaro2ReeftAlwaysResponsible";
            this.cbLandaro2ReeftAlwaysResponsible.Size = new System.Drawing.Size(335, 17);
            this.cbLandaro2ReeftAlwaysResponsible.TabIndex = 660;
            this.cbLandaro2ReeftAlwaysResponsible.Text = "Sæt altid ansvarlig medarbejder som udførende medarbejder ?";
            //
            // cbLandaro2ReeftUpdateMessage
            //
            this.cbLandaro2ReeftUpdateMessage.AutoSize = true;
            this.cbLandaro2ReeftUpdateMessage.Location = new System.Drawing.Point(20, 135);
            this.cbLandaro2ReeftUpdateMessage.Name = "cbLandaro2ReeftUpdateMessage";
            this.cbLandaro2ReeftUpdateMessage.Size = new System.Drawing.Size(292, 17);
            this.cbLandaro2ReeftUpdateMessage.TabIndex = 659;
            this.cbLandaro2ReeftUpdateMessage.Text = "Vis besked ved opdatering af Reeft [Gem og Udlæs] ?";
            //
            // cbLandaro2ReeftUpdate
            //
            this.cbLandaro2ReeftUpdate.AutoSize = true;
            this.cbLandaro2ReeftUpdate.Location = new System.Drawing.Point(20, 112);
            this.cbLandaro2ReeftUpdate.Name = "cbLandaro2ReeftUpdate";
            this.cbLandaro2ReeftUpdate.Size = new System.Drawing.Size(232, 17);
            this.cbLandaro2ReeftUpdate.TabIndex = 658;
            this.cbLandaro2ReeftUpdate.Text = "Opdater altid Reeft ved [Gem og Udlæs] ?";
            //
            // tbLandaro2ReeftFolder
            //
            this.tbLandaro2ReeftFolder.Location = new System.Drawing.Point(123, 34);
            this.tbLandaro2ReeftFolder.Name = "tbLandaro2ReeftFolder";
            this.tbLandaro2ReeftFolder.ReadOnly = true;
            this.tbLandaro2ReeftFolder.Size = new System.Drawing.Size(230, 20);
            this.tbLandaro2ReeftFolder.TabIndex = 12;
            //
            // buLandaro2ReeftFolder
            //
            this.buLandaro2ReeftFolder.Image = ((System.Drawing.Image)(resources.GetObject("buLandaro2ReeftFolder.Image")));
            this.buLandaro2ReeftFolder.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buLandaro2ReeftFolder.Location = new System.Drawing.Point(358, 31);
            this.buLandaro2ReeftFolder.Name = "buLandaro2ReeftFolder";
            this.buLandaro2ReeftFolder.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.buLandaro2ReeftFolder.Size = new System.Drawing.Size(75, 25);
            this.buLandaro2ReeftFolder.TabIndex = 11;
            this.buLandaro2ReeftFolder.Text = "Browse";
            this.buLandaro2ReeftFolder.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buLandaro2ReeftFolder.UseVisualStyleBackColor = true;
            this.buLandaro2ReeftFolder.Click += new System.EventHandler(this.buLandaro2ReeftFolder_Click);
            //
            // label97
            //
            this.label97.AutoSize = true;
            this.label97.Location = new System.Drawing.Point(14, 37);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(103, 13);
            this.label97.TabIndex = 13;
            this.label97.Text = "Landaro til Reeft mappe";
            //
            // ultraTabPageControl8
            //
            this.ultraTabPageControl8.Controls.Add(this.GbDocScan);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(1157, 775);
            //
            // GbDocScan
            //
            this.GbDocScan.Controls.Add(this.ultraLabel12);
            this.GbDocScan.Controls.Add(this.ultraLabel11);
            this.GbDocScan.Controls.Add(this.ultraLabel6);
            this.GbDocScan.Controls.Add(this.TbxDocScanDefaultSupplier);
            this.GbDocScan.Controls.Add(this.lbl_default_product);
            this.GbDocScan.Controls.Add(this.TbxDocScanDefaultProduct);
            this.GbDocScan.Controls.Add(this.CbDocScanStatus);
            this.GbDocScan.Controls.Add(this.label55);
            this.GbDocScan.Controls.Add(this.label57);
            this.GbDocScan.Controls.Add(this.LvDocScanProvider);
            this.GbDocScan.Location = new System.Drawing.Point(3, 3);
            this.GbDocScan.Name = "GbDocScan";
            this.GbDocScan.Size = new System.Drawing.Size(324, 223);
            this.GbDocScan.TabIndex = 571;
            this.GbDocScan.Text = "Dokument scanning";
            //
            // ultraLabel12
            //
            this.ultraLabel12.AutoSize = true;
            this.ultraLabel12.Location = new System.Drawing.Point(246, 191);
            this.ultraLabel12.Name = "ultraLabel12";
            this.ultraLabel12.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel12.TabIndex = 667;
            this.ultraLabel12.Text = "(F5=Søg)";
            //
            // ultraLabel11
            //
            this.ultraLabel11.AutoSize = true;
            this.ultraLabel11.Location = new System.Drawing.Point(246, 164);
            this.ultraLabel11.Name = "ultraLabel11";
            this.ultraLabel11.Size = new System.Drawing.Size(52, 14);
            this.ultraLabel11.TabIndex = 666;
            this.ultraLabel11.Text = "(F5=Søg)";
            //
            // ultraLabel6
            //
            appearance47.TextVAlignAsString = "Middle";
            this.ultraLabel6.Appearance = appearance47;
            this.ultraLabel6.AutoSize = true;
            this.ultraLabel6.Location = new System.Drawing.Point(6, 191);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(91, 14);
            this.ultraLabel6.TabIndex = 665;
            this.ultraLabel6.Text = "Standard kreditor";
            //
            // TbxDocScanDefaultSupplier
            //
            appearance49.BackColor = System.Drawing.Color.White;
            appearance49.BackColor2 = System.Drawing.Color.White;
            appearance49.ForeColor = System.Drawing.Color.Black;
            appearance49.ForeColorDisabled = System.Drawing.Color.Black;
            appearance49.TextHAlignAsString = "Left";
            this.TbxDocScanDefaultSupplier.Appearance = appearance49;
            this.TbxDocScanDefaultSupplier.BackColor = System.Drawing.Color.White;
            this.TbxDocScanDefaultSupplier.Location = new System.Drawing.Point(106, 187);
            this.TbxDocScanDefaultSupplier.Name = "TbxDocScanDefaultSupplier";
            this.TbxDocScanDefaultSupplier.ReadOnly = true;
            this.TbxDocScanDefaultSupplier.Size = new System.Drawing.Size(134, 21);
            this.TbxDocScanDefaultSupplier.TabIndex = 664;

            this.TbxDocScanDefaultSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbxDocScanDefaultSupplier_KeyDown);
            //
            // lbl_default_product
            //
            appearance51.TextVAlignAsString = "Middle";
            this.lbl_default_product.Appearance = appearance51;
            this.lbl_default_product.AutoSize = true;
            this.lbl_default_product.Location = new System.Drawing.Point(6, 164);
            this.lbl_default_product.Name = "lbl_default_product";
            this.lbl_default_product.Size = new System.Drawing.Size(75, 14);
            this.lbl_default_product.TabIndex = 663;
            this.lbl_default_product.Text = "Standard vare";
            //
            // TbxDocScanDefaultProduct
            //
            appearance53.BackColor = System.Drawing.Color.White;
            appearance53.BackColor2 = System.Drawing.Color.White;
            appearance53.ForeColor = System.Drawing.Color.Black;
            appearance53.ForeColorDisabled = System.Drawing.Color.Black;
            appearance53.TextHAlignAsString = "Left";
            this.TbxDocScanDefaultProduct.Appearance = appearance53;
            this.TbxDocScanDefaultProduct.BackColor = System.Drawing.Color.White;
            this.TbxDocScanDefaultProduct.Location = new System.Drawing.Point(106, 160);
            this.TbxDocScanDefaultProduct.Name = "TbxDocScanDefaultProduct";
            this.TbxDocScanDefaultProduct.ReadOnly = true;
            this.TbxDocScanDefaultProduct.Size = new System.Drawing.Size(134, 21);
            this.TbxDocScanDefaultProduct.TabIndex = 50;

            this.TbxDocScanDefaultProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbx_doc_scan_default_product_KeyDown);
            //
            // CbDocScanStatus
            //
            this.CbDocScanStatus.Enabled = false;
            this.CbDocScanStatus.Location = new System.Drawing.Point(106, 29);
            this.CbDocScanStatus.Name = "CbDocScanStatus";
            this.CbDocScanStatus.Size = new System.Drawing.Size(17, 20);
            this.CbDocScanStatus.TabIndex = 10;
            //
            // label55
            //
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(6, 33);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(49, 13);
            this.label55.TabIndex = 568;
            this.label55.Text = "Aktiveret";
            //
            // label57
            //
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(6, 56);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(47, 13);
            this.label57.TabIndex = 116;
            this.label57.Text = "Udbyder";
            //
            // LvDocScanProvider
            //
            ultraListViewItem1.Key = "Bilagscan";
            ultraListViewItem2.Key = "Ediva";
            ultraListViewItem3.Key = "IDSolution";
            this.LvDocScanProvider.Items.AddRange(new Infragistics.Win.UltraWinListView.UltraListViewItem[] {
            ultraListViewItem1,
            ultraListViewItem2,
            ultraListViewItem3});
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
        }
    }
}
