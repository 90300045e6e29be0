/*
 * Holds the fields, constructor and Load handler of a Windows Forms window for debitor records,
 * with grids, tab pages, editors and toolbars declared as fields. The constructor builds the
 * controls and then, after InitializeComponent, sets shared global cache values, builds the
 * toolbar tab and loads this form's user settings. When the form loads, the Load handler marks
 * four editors as required, shows a small wait screen, opens a database connection named after the
 * form and hands its `da` member to `load_form`. If anything inside that load throws, the wait
 * screen is torn down, the error is shown and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Functions;
using SplashScreen;
using System.Data.SqlClient;
using Landaro.BusinessLogic;
using Landaro.Utilities.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;



namespace Landaro.Debitor
{
    public partial class Debitorkartotek : Form
    {
        private Image _image_documents_exits;
        private Image _image_documents;
        /// <summary>
        /// Holds an `active_status` value for this form instance; as a struct or enum it starts at
        /// its default, otherwise null, until something assigns it.
        /// </summary>
        private active_status show_on_list;
        /// <summary>
        /// Public rather than private, so code outside this class can reach the wait screen. Load
        /// assigns it before the database work starts.
        /// </summary>
        public CWaitFormSmall _runWaitForm;

        /// <summary>
        /// None of these control fields has an initializer, so each stays null until
        /// InitializeComponent creates it. Any code that touches a control, such as the toolbar
        /// setup in the constructor, must run after InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// This manager is passed to `MenuToolLib.MenuClass.CreateTab` in the constructor, so it
        /// must already exist when that call runs.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel MedlemsKartotek_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridDebitor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox Gb_DebitorSettings;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.Misc.UltraGroupBox Gb_DebitorStamdata;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox eId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridPoster;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private System.Windows.Forms.Label label42;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eDebitorNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCVRNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eSidstebevægelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eSaldo;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eFakturereTil;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eKreditMax;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eRentesats;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eRykkerkode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eValuta;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eMomskode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eBetalingskode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eGruppe;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ePDFFak;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eUdskrivKontoUdtog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eInclMoms;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eSpærret;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBSNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEANKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEANNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eHjemmeside;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor tbSalgPrisKode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbIndbetaling;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCiffercheck;
        private Infragistics.Win.Misc.UltraSplitter ultraSplitter1;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        /// <summary>
        /// Load registers four required-field conditions on this validator: debitor number, name,
        /// group and payment terms.
        /// </summary>
        private Infragistics.Win.Misc.UltraValidator val_debitor;
        private System.Windows.Forms.Label label46;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePopupNotat;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eLand;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePDFMail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbForfaldenSaldo;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button bu_internal_account_statement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLineText;
        private System.Windows.Forms.Label label49;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbFastRabatProcent;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbRabatGruppe;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ePrintFak;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eEFak;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbEanFinKonto;
        private System.Windows.Forms.Label label50;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKundeRef;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Button buUdlign;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraGroupBox gb_invoice_settings;
        private System.Windows.Forms.Label label53;
        /// <summary>
        /// Unlike the other controls, this combo and the one after it are public, so code outside
        /// the form can read or change them directly.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_invoice_report;
        public Infragistics.Win.UltraWinEditors.UltraComboEditor cb_invoice_serie_no;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Button buPrintRykker;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cbAvanceGruppe;
        private System.Windows.Forms.Label label54;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_notes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_full_text;
        private System.Windows.Forms.Button buShowHistory;
        private System.Windows.Forms.Label label57;
        private Infragistics.Win.Misc.UltraButton btn_get_company_data;
        private System.Windows.Forms.Label label58;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_order_processing;
        private GridNavigator gridNavigator1;
        private Infragistics.Win.Misc.UltraButton btn_change_debitor_no;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eMobil;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem change_pay_date;
        private Infragistics.Win.Misc.UltraGroupBox gbWorking;
        private Infragistics.Win.Misc.UltraGroupBox gb_workorder;
        private Infragistics.Win.Misc.UltraGroupBox gb_invoice;
        private Infragistics.Win.Misc.UltraGroupBox gb_service;
        private Infragistics.Win.Misc.UltraGroupBox gb_subscriptions;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_workorders;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_invoice;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_service;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_abb;
        private Infragistics.Win.Misc.UltraGroupBox gb_line_typing;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label60;
        private Infragistics.Win.Misc.UltraGroupBox gbMoreSettings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbIs_active;
        private System.Windows.Forms.Label label62;
        private Infragistics.Win.Misc.UltraGroupBox gb_vat_code;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_code;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbIs_use_for_template;
        private Infragistics.Win.UltraWinGrid.UltraCombo eDim;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ToolTip_short_cut;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraGroupBox gb_emailadr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_book;
        private System.Windows.Forms.Label label69;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_delivery_note;
        private System.Windows.Forms.Label label67;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_order;
        private System.Windows.Forms.Label label68;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_offer;
        private System.Windows.Forms.Label label66;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_s_default;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Button bu_external_account_statement;
        private System.Windows.Forms.Button bu_sales_specifics;
        private System.Windows.Forms.Button btn_adr_lbl;
        private Infragistics.Win.Misc.UltraGroupBox gb_deleviry;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_delivery;
        private System.Windows.Forms.Label label71;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eDebitorNr02;
        private System.Windows.Forms.Label label91;

        /// <summary>
        /// The initializer gives the field a non-null value before the constructor body runs. The
        /// constructor then replaces it with the object returned by `init_form_user_info`.
        /// </summary>
        private user_info_class.user_info _user_Info_this_form = new user_info_class.user_info();

        /// <summary>
        /// Each DataTable and DataSet below is created when the form object is constructed, so they
        /// are empty but never null when the constructor and Load run. Code that fills them can
        /// clear and refill them rather than test for null.
        /// </summary>
        System.Data.DataTable _dtdebitor = new System.Data.DataTable();
        System.Data.DataTable _dtDebitorPoster = new System.Data.DataTable();
        System.Data.DataTable dt_search = new System.Data.DataTable();
        System.Data.DataTable _dtNummerSerie = new System.Data.DataTable();

        System.Data.DataSet _dsdebitor = new System.Data.DataSet();
        System.Data.DataSet _dsDebitorPoster = new System.Data.DataSet();

        System.Data.DataTable _dt_debitor_list = new System.Data.DataTable();
        System.Data.DataSet _ds_debitor_list = new System.Data.DataSet();

        /// <summary>
        /// The binding sources are created here without a data source. The `_bs*`, `_dt*` and
        /// `_ds*` names come in groups such as debitor list, debitor, posts and notes, but only the
        /// code that assigns `DataSource` decides which table each one shows.
        /// </summary>
        System.Windows.Forms.BindingSource _bs_debitor_list = new BindingSource();

        System.Windows.Forms.BindingSource _bsdebitor = new System.Windows.Forms.BindingSource();
        System.Windows.Forms.BindingSource _bsDebitorPoster = new System.Windows.Forms.BindingSource();

        System.Data.DataTable _dtnotes = new System.Data.DataTable();
        System.Data.DataSet _dsnotes = new System.Data.DataSet();
        System.Windows.Forms.BindingSource _bsnotes = new BindingSource();

        System.Data.DataTable _dt_valuta = new System.Data.DataTable();
        System.Data.DataTable _dt_vat_code = new System.Data.DataTable();
        System.Data.DataTable _dt_deb_gruppe = new System.Data.DataTable();
        System.Data.DataTable _dt_tax_code = new System.Data.DataTable();

        /// <summary>
        /// Both lists start empty, so code that walks them before they are filled simply does
        /// nothing.
        /// </summary>
        List<debitor_class.debitor_with_balance> _debitor_with_balance = new List<debitor_class.debitor_with_balance>();
        List<debitor_class.debitor> _debitor_list = new List<debitor_class.debitor>();

        /// <summary>
        /// Starts as false for every new form instance.
        /// </summary>
        bool form_refresh = false;

        /// <summary>
        /// These four buffers start as zero-length arrays rather than null, so reading `Length` or
        /// passing them on before they are filled does not throw.
        /// </summary>
        byte[] grid_display_deb = new byte[0];
        byte[] df_grid_display_deb = new byte[0];
        byte[] grid_display_poster = new byte[0];
        byte[] df_grid_display_poster = new byte[0];

        /// <summary>
        /// Starts as null, the usual Windows Forms pattern where designer code may create a
        /// container for components that need disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The order matters here. InitializeComponent must come first because `CreateTab` reads
        /// `this.Name` and `ultraToolbarsManager1`, and both are set up there.
        /// </summary>
        public Debitorkartotek()
        {
            InitializeComponent();

            // The application path is copied from the main global cache into the menu library's
            // cache before `CreateTab` is called. Anything the menu code reads from its own cache
            // at that point then matches the main cache.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // The language prefix is written to a shared singleton. It therefore changes the value
            // for every later reader in the process, not only for this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);

            // User info is looked up under a fixed name from `GlobalVar`, so every instance of
            // this form gets its settings through the same key.
            _user_Info_this_form = Landaro.Utilities.user_info_func.init_form_user_info(Landaro.Utilities.GlobalVar.debitor_kartotek_user_info_name);
            
        }

        /// <summary>
        /// Runs when the form first loads, before it is shown. The required-field rules and the
        /// wait screen are set up before the try block, so an exception from those steps escapes
        /// this handler without the cleanup in the catch.
        /// </summary>
        private  void DebitorKartotek_Load(object sender, EventArgs e)
        {
            // Each call pairs an editor with a caption and a Danish message that the validator can
            // show when the field is left empty. The debitor number, name, group and payment terms
            // are the only fields marked required here.
            val_debitor.SetValidationSettings(eDebitorNr, Val_settings.condition_required(val_debitor, eDebitorNr, "Debitor Nr.", "Debitornummer skal udfyldes", false));
            val_debitor.SetValidationSettings(eNavn, Val_settings.condition_required(val_debitor, eNavn, "Navn", "Debitornavn skal udfyldes", false));
            val_debitor.SetValidationSettings(eGruppe, Val_settings.condition_required(val_debitor, eGruppe, "Gruppe", "Debitorgruppe skal udfyldes", false));
            val_debitor.SetValidationSettings(eBetalingskode, Val_settings.condition_required(val_debitor, eBetalingskode, "Betalingsbetingelser", "Betalingsbetingelser skal udfyldes", false));
            

            // The wait screen is created and shown before any database work, so the user sees
            // progress while `load_form` runs.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.Apptext(System.Windows.Forms.Application.ProductName, "Version: " + System.Windows.Forms.Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
            // The status line names the part now loading, and the catch block later overwrites it
            // with an error text.
            _runWaitForm.settext1("Indlæser.. [ Debitor ]..", 50);

            // Only the connection and the call to `load_form` are guarded. Any exception they
            // raise, whether from opening the connection or from loading, ends in the same catch
            // path that closes the form.
            try
            {
                // The `using` block disposes the connection when it exits, on success or on an
                // exception. The connection is therefore already disposed by the time the catch
                // block runs.
                using(db_conn conn = new db_conn(this.Name))
                {
                    // The `da` member of the open connection and the value true are passed on. The
                    // connection is disposed as soon as `load_form` returns, so nothing should
                    // keep `conn.da` for use after this call.
                    load_form(conn.da, true);
                }
            }
            catch (Exception ex)
            {
                // On failure the status text changes to an error message, then the wait screen is
                // closed and disposed; the user is shown the error and the form is closed.
                _runWaitForm.settext1("Indlæser.. [ 'Fejl' ]", 500); _runWaitForm.CloseWaitForm(1000); _runWaitForm.Dispose();
                // The message box is modal and titled with the form's caption, so the user must
                // confirm the error before the form closes.
                MessageBox.Show(ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Closing from inside Load ends this form after a failed load, and only this catch
                // path closes it here.
                this.Close();
            }
        }
}
}
