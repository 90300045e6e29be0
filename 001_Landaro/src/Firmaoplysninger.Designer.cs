using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro
{
    public partial class Firmaoplysninger : System.Windows.Forms.Form
    {
        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        private Infragistics.Win.Misc.UltraGroupBox gbFirmaInfo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel Firmaoplysninger_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Varekartotek_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbValuta;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eIBAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBankkonto;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBankNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCvrNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMobil;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLand;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbStdMomsKode;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbFirmaLogo;
        private Infragistics.Win.Misc.UltraButton buClearPicLogo;
        private Infragistics.Win.Misc.UltraButton buLoadPicLogo;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbOCRCreditorNo;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinEditors.UltraColorPicker cp_companycolor;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbColorInt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSWITFT;
        private System.Windows.Forms.Label label19;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gb_lines;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_avance;
        private System.Windows.Forms.Label label38;
        private Infragistics.Win.Misc.UltraGroupBox gb_f5_search;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_single_search_field;
        private System.Windows.Forms.Label label20;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_list_price;
        private System.Windows.Forms.Label label22;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_cost_price;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_cal_avance_from;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_searchtext_method;
        private Infragistics.Win.Misc.UltraGroupBox gb_mobil_app;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_mobil_app_provider;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_mobil_app_auth_id;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl Tab_apacta;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_product_import;
        private Infragistics.Win.Misc.UltraButton btn_apacta_del_products;
        private Infragistics.Win.Misc.UltraButton btn_apacta_upd_products;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_list_price_tab;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_cost_price_tab;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_avance_tab;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_mobil_app_status;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_employee_import;
        private Infragistics.Win.Misc.UltraButton btn_apacta_del_employees;
        private Infragistics.Win.Misc.UltraButton btn_apacta_upd_employees;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_debitor_import;
        private Infragistics.Win.Misc.UltraButton btn_apacta_del_debitor;
        private Infragistics.Win.Misc.UltraButton btn_apacta_upd_debitor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_mobil_app_annex_to_title;
        private System.Windows.Forms.Label label31;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbHomepage;
        private System.Windows.Forms.Label label33;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEmail;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.Misc.UltraGroupBox gb_arbejdsordre;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_AO_assembly_lines;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_AO_files;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_AO_no_1_line;
        public Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_AO_description;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_line_column_note_tab;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_line_column_unit_tab;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_line_column_note;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbx_line_column_unit;
        private System.Windows.Forms.Label label39;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_apacta_status;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_status_after_get;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_auto_get;
        private System.Windows.Forms.Label label42;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_get_on_detail;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_get_on_start;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_period;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_get_days_back;
        private System.Windows.Forms.Label label46;
        private Infragistics.Win.Misc.UltraButton buClearPicWatermark;
        private Infragistics.Win.Misc.UltraButton buLoadPicWatermark;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox pbFirmaWatermark;
        private System.Windows.Forms.Label label44;
        private Infragistics.Win.Misc.UltraGroupBox gb_time_entries;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_time_entries_lines;
        private System.Windows.Forms.CheckedListBox lbc_apacta_status_get;
        private System.Windows.Forms.Label label48;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_status_on_add;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_landaro_status;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_landaro_status_done;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_landaro_status_in_progress;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_tekst_line;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rdo_apacta_text_line_position;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_apacta_info_text_line;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraGroupBox gb_scan_doc;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cb_doc_scan_status;
        private System.Windows.Forms.Label label55;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_auth_id;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_doc_scan_provider;
        private Infragistics.Win.Misc.UltraLabel lbl_default_product;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_default_product;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTips;
        private System.Windows.Forms.Label label54;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_doc_scan_organization;
        private System.Windows.Forms.Label label58;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_apacta_status_after_close;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_tax_code;
        private Infragistics.Win.Misc.UltraGroupBox gb_EdivaImport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_document_folder;
        private System.Windows.Forms.Button btn_doc_scan_document_folder;
        private Infragistics.Win.Misc.UltraLabel lbl_path;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_import_folder;
        private System.Windows.Forms.Button btn_doc_scan_import_folder;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_export_folder;
        private System.Windows.Forms.Button btn_doc_scan_export_folder;
        private System.Windows.Forms.FolderBrowserDialog folder_select;
        private Infragistics.Win.Misc.UltraGroupBox gb_EdivaExport;
        private Infragistics.Win.Misc.UltraButton Btn_EdivaExport;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cb_ExportCreditor;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cb_ExportAccounts;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cb_ExportCurrency;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor Cb_ExportVAT;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_after_loaded_folder;
        private System.Windows.Forms.Button btn_doc_scan_after_loaded_folder;
        private Infragistics.Win.Misc.UltraGroupBox gb_apacta_products;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private System.Windows.Forms.Label label67;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private System.Windows.Forms.Label label66;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagBeskrivelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagProduktSerieNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagProduktNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagProduktModel;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagPeriode;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagServiceNr;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        internal System.Windows.Forms.TextBox Tbx_apacta_productname;
        private Infragistics.Win.Misc.UltraButton BtnGetAuthId;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_password;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_doc_scan_email;
        private Infragistics.Win.Misc.UltraLabel lbl_password;
        private Infragistics.Win.Misc.UltraLabel lbl_email;
        private Infragistics.Win.Misc.UltraButton BtnNewpassword;
        private Infragistics.Win.Misc.UltraGroupBox gb_scan_doc_wo;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ordreref_start_char;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_ordreref_split_char;

        private DataTable _dtValuta = new DataTable();
        private DataTable _dtMomsKonti = new DataTable();
        private DataTable _dt_tax_code = new DataTable();
        private BindingSource Bs = new BindingSource();
        private Landaro.Utilities.EF.LandaroStdDirectoriesEntities DataContext = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));
        private Landaro.Utilities.EF.FIRMINFO CurrentItem = new Landaro.Utilities.EF.FIRMINFO();
        private DataTable _dtImportDefVare = new DataTable();

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Firmaoplysninger()
        {
            InitializeComponent();
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            Landaro.Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
        }

        private void Firmaoplysninger_Load(object sender, EventArgs e)
        {
            if (Landaro.Utilities.GlobalVar._CurrentUser.ToUpper() != "ADMIN")
            {
                btn_apacta_del_products.Visible = false;
                btn_apacta_del_employees.Visible = false;
                btn_apacta_del_debitor.Visible = false;
            }

            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Custom;

            load_firmainfo();
            activate_mobil_tab();
        }
    }
}
