/*
 * Defines a Windows Forms settings window for external integrations, built on Infragistics
 * controls. Its fields hold the tab controls, group boxes, editors and buttons it shows.
 * Construction builds and styles those controls, copies the application path and the "GB" language
 * prefix into shared caches, and registers a toolbar tab under the form's Name. On Load it selects
 * the active company, hides controls based on the master status and the current user, then hands
 * off to helper methods that fill in and activate the tabs. Key presses go to the general shortcut
 * handler, and one entity context is held for the form's lifetime.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Landaro.Functions;
using Landaro.Parameters;

using GlobalCacheAll;
using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms.all_modules
{
	public partial class Integration : System.Windows.Forms.Form
	{
		/// <summary>
		/// Order matters here. InitializeComponent has to run first, because StyleLayout walks
		/// this.Controls and CreateTab receives ultraToolbarsManager1, and both need the controls
		/// that call sets up.
		/// </summary>
		public Integration()
		{
			InitializeComponent();
			StyleLayout.InitializeControlsLayout(this.Controls);
			// The menu library keeps its own cache, so the application path is copied across from
			// GlobalCache before the toolbar tab is created on the last line.
			GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;

			// The prefix is written to the shared GlobalCache instance, so constructing this form
			// sets "GB" for every later reader of that cache, not just for this window.
			GlobalCache.Instance.LanguagePriFix = "GB";
			// Registers a toolbar tab keyed by this form's Name on ultraToolbarsManager1; the same
			// Name is what KeyDown passes to the shortcut handler.
			MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
		}
		public WaitFormSmall _runWaitForm;

		private IContainer components;
		private UltraToolbarsManager ultraToolbarsManager1;
		/// <summary>
		/// One dock area per edge of the form, giving the toolbars managed by ultraToolbarsManager1
		/// a place to dock.
		/// </summary>
		private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _SalgsBilagNew_Toolbars_Dock_Area_Right;
		private UltraPanel Integration_Fill_Panel;
		/// <summary>
		/// TcMain is the outer tab control; TcMobil and TcDocScan below are further tab controls,
		/// each with its own shared-controls page and page controls.
		/// </summary>
		private UltraTabControl TcMain;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private UltraTabPageControl ultraTabPageControl1;
		private UltraTabPageControl ultraTabPageControl2;
		private UltraTabControl TcMobil;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private UltraTabPageControl ultraTabPageControl3;
		private UltraTabPageControl ultraTabPageControl4;
		private UltraTabPageControl ultraTabPageControl5;
		private UltraGroupBox gb_mobil_app;
		private UltraCheckEditor cb_mobil_app_annex_to_title;
		private Label label31;
		private UltraCheckEditor cb_mobil_app_status;
		private Label label30;
		private UltraTextEditor tbx_mobil_app_auth_id;
		private Label label26;
		private Label label25;
		private UltraComboEditor cb_mobil_app_provider;
		private UltraGroupBox gb_apacta_products;
		private UltraTextEditor ultraTextEditor3;
		private Label label67;
		private UltraTextEditor ultraTextEditor2;
		private Label label66;
		private UltraTextEditor TbxTagBeskrivelse;
		private UltraTextEditor TbxTagProduktSerieNo;
		private UltraTextEditor TbxTagProduktNavn;
		private UltraTextEditor TbxTagProduktModel;
		private UltraTextEditor TbxTagPeriode;
		private UltraTextEditor TbxTagServiceNr;
		private Label label59;
		private Label label60;
		private Label label61;
		private Label label62;
		private Label label63;
		private Label label64;
		private Label label65;
		/// <summary>
		/// Declared internal, unlike its private neighbours, so other types in the same assembly
		/// can read or set it directly.
		/// </summary>
		internal TextBox Tbx_apacta_productname;
		private UltraGroupBox gb_apacta_tekst_line;
		private UltraCheckEditor cb_apacta_info_text_line;
		private UltraLabel ultraLabel1;
		private UltraLabel ultraLabel23;
		private UltraOptionSet rdo_apacta_text_line_position;
		private UltraGroupBox gb_apacta_landaro_status;
		private Label label53;
		private Label label52;
		private Label label51;
		private UltraComboEditor cb_apacta_landaro_status_in_progress;
		private Label label49;
		private Label label50;
		private UltraComboEditor cb_apacta_landaro_status_done;
		private UltraGroupBox gb_apacta_time_entries;
		private Label label47;
		private UltraComboEditor cb_apacta_time_entries_lines;
		private UltraGroupBox gb_apacta_period;
		private Label label45;
		private UltraComboEditor cb_apacta_get_days_back;
		private UltraGroupBox gb_apacta_auto_get;
		private Label label42;
		private UltraComboEditor cb_apacta_get_on_detail;
		private Label label43;
		private UltraComboEditor cb_apacta_get_on_start;
		private UltraGroupBox gb_apacta_apacta_status;
		private Label label58;
		private UltraComboEditor cb_apacta_status_after_close;
		private Label label48;
		private UltraComboEditor cb_apacta_status_on_add;
		/// <summary>
		/// A plain WinForms CheckedListBox rather than an Infragistics editor, so several entries
		/// can be ticked at the same time.
		/// </summary>
		private CheckedListBox lbc_apacta_status_get;
		private Label label41;
		private UltraComboEditor cb_apacta_status_after_get;
		private Label label40;
		private UltraGroupBox gb_apacta_debitor_import;
		private UltraButton btn_apacta_del_debitor;
		private UltraButton btn_apacta_upd_debitor;
		private UltraGroupBox gb_apacta_employee_import;
		private UltraButton btn_apacta_del_employees;
		private UltraButton btn_apacta_upd_employees;
		private UltraGroupBox gb_apacta_product_import;
		private UltraButton btn_apacta_del_products;
		private UltraButton btn_apacta_upd_products;
		private UltraGroupBox GbPaperflowWo;
		private UltraLabel ultraLabel7;
		private UltraLabel ultraLabel5;
		private UltraLabel ultraLabel8;
		private UltraTextEditor TbxPaperflowOrdrerefStartChar;
		private UltraLabel ultraLabel9;
		private UltraTextEditor TbxPaperflowOrdrerefSplitChar;
		private UltraGroupBox GbEdivaExport;
		private UltraCheckEditor CbEdivaExportCurrency;
		private UltraCheckEditor CbEdivaExportVAT;
		private UltraCheckEditor CbEdivaExportAccounts;
		private UltraButton BtnEdivaExport;
		private UltraCheckEditor CbEdivaExportCreditor;
		private Button BtnEdivaExportFolder;
		private UltraTextEditor TbxEdivaExportFolder;
		private UltraLabel ultraLabel2;
		private UltraGroupBox GbEdivaImport;
		private UltraLabel ultraLabel4;
		private UltraTextEditor TbxEdivaAfterLoadedFolder;
		private Button BtnEdivaAfterLoadedFolder;
		private UltraLabel ultraLabel3;
		private UltraTextEditor TbxEdivaDocumentFolder;
		private Button BtnEdivaDocumentFolder;
		private UltraLabel lbl_path;
		private UltraTextEditor TbxEdivaImportFolder;
		private Button BtnEdivaImportFolder;
		private UltraGroupBox GbDocScan;
		private UltraButton BtnPaperflowNewpassword;
		private UltraButton BtnPaperflowGetAuthId;
		private UltraTextEditor TbxPaperflowPassword;
		private Label label54;
		private UltraTextEditor TbxPaperflowEmail;
		private UltraLabel lbl_password;
		private UltraComboEditor CbPaperflowOrganization;
		private UltraLabel lbl_email;
		private UltraTextEditor TbxDocScanDefaultProduct;
		private UltraLabel lbl_default_product;
		private UltraCheckEditor CbDocScanStatus;
		private Label label55;
		private UltraTextEditor TbxPaperflowAuthId;
		private Label label56;
		private Label label57;
		private UltraTabControl TcDocScan;
		private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
		private UltraTabPageControl ultraTabPageControl6;
		private UltraTabPageControl ultraTabPageControl7;
		private UltraTabPageControl ultraTabPageControl8;
		private UltraGroupBox GbPaperflowLogin;
		private FolderBrowserDialog FolderSelect;
		private UltraToolTipManager ToolTips;
		private UltraGroupBox gb_reeft_export;
		private Label l_reeft_send_status;
		private UltraComboEditor cb_wo_reeft_send_status_less_than_or_equal_to;
		/// <summary>
		/// Declared public, so code outside this form can read or change these check editors
		/// directly; the same holds for the other public UltraCheckEditor fields further down.
		/// </summary>
		public UltraCheckEditor cb_wo_reeft_item_non_active;
		public UltraCheckEditor cb_wo_reeft_detail_logging_enable;
		public UltraCheckEditor cb_wo_reeft_logging_enable;
		public UltraCheckEditor cb_wo_reeft_send_edi_line;
		public UltraCheckEditor cb_wo_reeft_pulje_job_user;
		private Label label133;
		private UltraTextEditor tb_wo_reeft_pulje_job_user_text;
		private Label label132;
		public UltraCheckEditor cb_wo_reeft_edi_line_is_locked;
		private Label label112;
		private UltraPictureBox ultraPictureBox1;
		private UltraPictureBox logoLandaro2Reeft;
		public UltraCheckEditor cbLandaro2ReeftResponsibleWhenOnly;
		public UltraCheckEditor cbLandaro2ReeftAlwaysResponsible;
		public UltraCheckEditor cbLandaro2ReeftUpdateMessage;
		public UltraCheckEditor cbLandaro2ReeftUpdate;
		private TextBox tbLandaro2ReeftFolder;
		private Button buLandaro2ReeftFolder;
		private Label label97;
		private UltraGroupBox gb_reeft_import;
		public UltraCheckEditor cbReeft2LandaroProductDescription;
		private UltraTextEditor tb_wo_reeft_default_debitor;
		private Label label137;
		private Label label135;
		private Label label136;
		private Label label118;
		private Label label113;
		/// <summary>
		/// Unlike the UltraComboEditor fields, this is an UltraCombo, a grid-backed drop-down from
		/// the UltraWinGrid namespace imported above.
		/// </summary>
		private UltraCombo cb_reeft_to_landaro_create_user;
		private Label label109;
		private UltraPictureBox ultraPictureBox2;
		private UltraPictureBox ultraPictureBox3;
		public UltraCheckEditor cbReeft2LandaroComment;
		private TextBox tbReeft2LandaroFolder;
		private Button buReeft2LandaroFolder;
		private Label label111;
		private UltraGroupBox gb_apacta_auth;
		private UltraTabPageControl ultraTabPageControl9;
		private UltraGroupBox GbArkemobileAuth;
		private Label label1;
		private UltraTextEditor TbxLandaroMobileUsername;
		private Label label2;
		private UltraTextEditor TbxLandaroMobilePassword;
		private CheckBox Cb_ShowPassword;
		private Label label4;
		private UltraTextEditor TbxLandaroMobileProduct;
		private Label label3;
		private UltraTextEditor TbxLandaroMobileCustomer;
		private UltraTabPageControl ultraTabPageControl10;
		private UltraGroupBox GbIdSolutionImport;
		private UltraTextEditor TbxIdSolutionApiKey;
		private UltraLabel ultraLabel10;
		private UltraLabel ultraLabel6;
		private UltraTextEditor TbxDocScanDefaultSupplier;
		private UltraLabel ultraLabel12;
		private UltraLabel ultraLabel11;
		private UltraTextEditor TbxIdSolutionCvr;
		private UltraLabel LblIdSolutionCvr;
		private UltraTextEditor TbxIdSolutionGLN;
		private UltraLabel LblIdSolutionGLN;
		private UltraGroupBox GbArkeMobileCustomer;
		private UltraButton BtnArkeMobileDelCustomer;
		private UltraButton BtnArkeMobileUpdCustomer;
		private UltraListView LvDocScanProvider;
		private UltraCheckEditor CbxIdSolutionSendInvoice;
		private UltraCheckEditor CbxIdSolutionReceiveInvoice;
		private UltraGroupBox GbIdSolutionWoNo;
		private UltraLabel ultraLabel13;
		private UltraLabel ultraLabel14;
		private UltraLabel ultraLabel15;
		private UltraTextEditor TbxIDSolutionOrdrerefStartChar;
		private UltraLabel ultraLabel16;
		private UltraTextEditor TbxIDSolutionOrdrerefSplitChar;
		private UltraCheckEditor CbxIdSolutionSendPdf;
		private UltraTabPageControl ultraTabPageControl11;
		private UltraGroupBox GbClocking;
		private UltraTextEditor TbxLandaroClockingApiKey;
		private UltraLabel ultraLabel17;
		private UltraCheckEditor CbxClockingActive;
		private UltraGroupBox GbArkeMobileProduct;
		private UltraButton BtnArkeMobileDelProducts;
		private UltraButton BtnArkeMobileUpdProducts;
		private UltraCheckEditor CbxLandaroWorkhourRegistrations;
		private UltraCheckEditor CbxRaldaNiaRegistrations;
		private UltraGroupBox GbIDSolutionStatusCodes;
		private UltraLabel ultraLabel20;
		private UltraTextEditor TbxIDSolutionStatusGetPurchaseOrder;
		private UltraLabel ultraLabel21;
		private UltraTextEditor TbxIDSolutionStatusAfterGetPurchaseOrder;
		private UltraCheckEditor CbxIdSolutionLineDescription;
		private CheckBox CbxLandaroMobileBgLoop;
		private UltraGroupBox GbArkeMobileWo;
		private UltraButton BtnArkeMobileUpdWo;
		/// <summary>
		/// The context is created when the form object is constructed, before the constructor body
		/// runs. Its connection string comes from EF_Tools.ChangeConnStr for the
		/// "LandaroStdDirectoriesEntities" entry, and the context stays open for as long as this
		/// form instance exists.
		/// </summary>
		private LandaroStdDirectoriesEntities DataContext = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities"));

		/// <summary>
		/// Runs when the form first loads, after the constructor has finished. It sets the active
		/// company first, then adjusts visibility, and only after that calls the four helpers in a
		/// fixed order: SetGroupBoxControlsStatus, load_firmainfo, activate_mobil_tab and
		/// activate_DocScan_tab.
		/// </summary>
		private void Integration_Load(object sender, EventArgs e)
		{
			// Assigned before anything else, so the value is already in place when the helper
			// calls at the end of this method run.
			company_settings.settings = GlobalVar.ActiveId;

			// When MasterStatus is false, the GLN and Cvr editors with their labels and the
			// status-code group are all hidden. The else branch only shows
			// GbIDSolutionStatusCodes; the GLN and Cvr controls are not touched there and keep
			// whatever visibility they already had.
			if (false == GlobalVar.MasterInfo.MasterStatus)
			{
				TbxIdSolutionGLN.Visible = false;
				LblIdSolutionGLN.Visible = false;

				TbxIdSolutionCvr.Visible = false;
				LblIdSolutionCvr.Visible = false;

				GbIDSolutionStatusCodes.Visible = false;
			}
			else
				GbIDSolutionStatusCodes.Visible = true;

			// The comparison ignores case by way of ToUpper. A user named "admin" or "Admin" keeps
			// the three delete buttons, while any other name, for example "ADMIN2", hides them.
			// The matching update buttons stay visible for every user.
			if ("ADMIN" != GlobalVar._CurrentUser.ToUpper())
			{
				btn_apacta_del_products.Visible = false;
				btn_apacta_del_employees.Visible = false;
				btn_apacta_del_debitor.Visible = false;
			}

			// The helpers run only after every visibility change above has been applied.
			SetGroupBoxControlsStatus("");
			load_firmainfo();
			activate_mobil_tab();
			activate_DocScan_tab();
		}

		private void Integration_Shown(object sender, EventArgs e)
		{

		}

		private void Integration_KeyDown(object sender, KeyEventArgs e)
		{
			// Each key press is wrapped in a new shortcuts object carrying this form's Name and
			// the KeyEventArgs, then handed to the general shortcut runner, so what a key does is
			// decided there and not in this form.
			shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });
		}
	}
}
