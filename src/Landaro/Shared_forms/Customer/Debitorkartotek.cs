/*
 * Customer card form. The constructor builds the designer controls, applies the shared style
 * layout, sets global menu and language values, adds this form's toolbar tab and gets the form's
 * user info keyed on "DebitorNr". On load, the form marks five editors as required, loads general
 * settings for the active id and works out a StartDate/EndDate window from the global FromYear. It
 * then shows a small wait form and calls LoadFormData with the adapter of a connection opened
 * under the form's Name; any failure is logged, reported and sets _closeForm. KeyDown maps
 * keyboard shortcuts to the address dialog, tab selection and search, and then passes every key to
 * the shared shortcut handler.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Landaro.Shared_forms.Customer
{
    public partial class Debitorkartotek : Form
    {
        /// <summary>
        /// Starts as an empty instance, but the constructor replaces it with the result of
        /// init_form_user_info, so this initial object is never the one the form keeps.
        /// </summary>
        Utilities.EF.user_info _user_Info_this_form = new Utilities.EF.user_info();

        private Image _image_documents_exits;
        private Image _image_documents;
        /// <summary>
        /// Each DataTable, DataSet and BindingSource below is a separate empty instance created per
        /// form object, so two open customer forms do not share these containers.
        /// </summary>
        private DataTable _dtdebitor = new DataTable();
        private DataTable _dtDebitorPoster = new DataTable();
        private DataTable dt_search = new DataTable();
        private DataTable _dtNummerSerie = new DataTable();
        private DataSet _dsdebitor = new DataSet();
        private DataSet _dsDebitorPoster = new DataSet();
        private DataTable _dt_debitor_list = new DataTable();
        private DataSet _ds_debitor_list = new DataSet();
        private BindingSource _bs_debitor_list = new BindingSource();
        private BindingSource _bsdebitor = new BindingSource();
        private BindingSource _bsDebitorPoster = new BindingSource();
        private DataTable _dtnotes = new DataTable();
        private DataSet _dsnotes = new DataSet();
        private BindingSource _bsnotes = new BindingSource();
        private DataTable _dt_valuta = new DataTable();
        private DataTable _dt_vat_code = new DataTable();
        private DataTable _dt_deb_gruppe = new DataTable();
        private DataTable _dt_tax_code = new DataTable();
        private DataTable _dt_SalesPersons = new DataTable();

        /// <summary>
        /// Both lists start empty rather than null, so code can enumerate or count them before
        /// anything is loaded.
        /// </summary>
        private List<Utilities.Enities.debitor_class.debitor_with_balance> _debitor_with_balance = new List<Utilities.Enities.debitor_class.debitor_with_balance>();
        private List<Utilities.Enities.debitor_class.debitor> _debitor_list = new List<Utilities.Enities.debitor_class.debitor>();

        /// <summary>
        /// Starts false; no code shown here sets it.
        /// </summary>
        private bool form_refresh = false;
        /// <summary>
        /// Not initialised, so it holds the default value of the active_status type until something
        /// assigns it.
        /// </summary>
        private Utilities.active_status show_on_list;
        /// <summary>
        /// Public, so code outside the form can reach the wait form. DebitorKartotek_Load assigns
        /// it a new instance on each load.
        /// </summary>
        public Utilities.Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Set to true only in the load error path below; this file does not read it.
        /// </summary>
        private bool _closeForm = false;
        /// <summary>
        /// The byte arrays come in pairs per grid: grid_display_x and df_grid_display_x for deb,
        /// poster, subscription, service, invoice and workorder. Each starts as a zero-length
        /// array, not null, so a Length check is enough to see that nothing has been stored yet.
        /// </summary>
        private byte[] grid_display_deb = { };
        private byte[] df_grid_display_deb = { };
        private byte[] grid_display_poster = { };
        private byte[] df_grid_display_poster = { };
        private byte[] grid_display_subscription = { };
        private byte[] df_grid_display_subscription = { };
        private byte[] grid_display_service = { };
        private byte[] df_grid_display_service = { };
        private byte[] grid_display_invoice = { };
        private byte[] df_grid_display_invoice = { };
        private byte[] grid_display_workorder = { };
        private byte[] df_grid_display_workorder = { };

        /// <summary>
        /// StartDate and EndDate are only assigned in DebitorKartotek_Load. Until then they hold
        /// DateTime.MinValue.
        /// </summary>
        private DateTime StartDate;
        private DateTime EndDate;
        /// <summary>
        /// Defaults to false; nothing in this file sets it.
        /// </summary>
        private bool ThisCustomerRecordExits;

        /// <summary>
        /// Designer-managed container for components that need disposing along with the form.
        /// </summary>
        private IContainer components;
        private UltraLabel label40;
        private UltraLabel label39;
        private UltraLabel label38;
        private UltraLabel label37;
        private UltraLabel label36;
        private UltraLabel label35;
        private UltraLabel label34;
        private UltraLabel label33;
        private UltraLabel label32;
        private UltraLabel label29;
        private UltraLabel label30;
        private UltraLabel label28;
        private UltraLabel label27;
        private UltraLabel label26;
        private UltraLabel label24;
        private UltraLabel label23;
        private UltraLabel label22;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _Debitorkartotek_Toolbars_Dock_Area_Top;
        private UltraPanel MedlemsKartotek_Fill_Panel;
        private UltraTabControl mcTab;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridDebitor;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox Gb_DebitorSettings;
        private UltraLabel label18;
        private UltraLabel label8;
        private UltraLabel label6;
        private UltraLabel label5;
        private UltraLabel label3;
        private UltraLabel label2;
        private UltraLabel label21;
        private UltraLabel label1;
        private UltraLabel label31;
        private UltraLabel label25;
        private UltraLabel label43;
        private UltraGroupBox Gb_DebitorStamdata;
        private UltraLabel label4;
        private UltraLabel label41;
        private TextBox eId;
        private UltraLabel label7;
        private UltraLabel label19;
        private UltraLabel label20;
        private UltraLabel label10;
        private UltraLabel label9;
        private UltraLabel label11;
        private UltraLabel label12;
        private UltraLabel label13;
        private UltraLabel label14;
        private UltraLabel label15;
        private UltraLabel label16;
        private UltraLabel label17;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGrid gridPoster;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraLabel label42;
        private UltraTextEditor eDebitorNr;
        private UltraTextEditor eCVRNr;
        private UltraTextEditor eNavn;
        private UltraTextEditor eAdresse1;
        private UltraTextEditor eAdresse2;
        private UltraTextEditor ePostNr;
        private UltraTextEditor eBynavn;
        private UltraTextEditor eTelefon;
        private UltraTextEditor eEmail;
        private UltraTextEditor eSidstebevægelse;
        private UltraComboEditor eFakturereTil;
        private UltraTextEditor eKreditMax;
        private UltraTextEditor eRentesats;
        private UltraComboEditor eRykkerkode;
        private UltraComboEditor eValuta;
        private UltraComboEditor eMomskode;
        private UltraComboEditor eGruppe;
        private UltraCheckEditor ePDFFak;
        private UltraCheckEditor eUdskrivKontoUdtog;
        private UltraCheckEditor eInclMoms;
        private UltraCheckEditor eSpærret;
        private UltraTextEditor eBSNr;
        private UltraTextEditor eEANKontakt;
        private UltraTextEditor eEANNr;
        private UltraTextEditor eKontakt;
        private UltraTextEditor eHjemmeside;
        private UltraComboEditor tbSalgPrisKode;
        private UltraComboEditor cbIndbetaling;
        private UltraLabel label45;
        private UltraTextEditor tbCiffercheck;
        private UltraSplitter Local_menu_splitter;
        private UltraPanel panelRight;
        private UltraExplorerBar ultraExplorerBarLeft;
        private UltraValidator val_debitor;
        private UltraLabel label46;
        private UltraTextEditor ePopupNotat;
        private UltraLabel label47;
        private UltraComboEditor eLand;
        private UltraLabel label48;
        private UltraButton bu_internal_account_statement;
        private UltraTextEditor eLineText;
        private UltraLabel label49;
        private UltraNumericEditor tbFastRabatProcent;
        private UltraComboEditor cbRabatGruppe;
        private UltraLabel label55;
        private UltraLabel label56;
        private UltraCheckEditor ePrintFak;
        private UltraCheckEditor eEFak;
        private UltraTextEditor tbEanFinKonto;
        private UltraLabel label50;
        private UltraTextEditor tbKundeRef;
        private UltraLabel label51;
        private UltraButton buUdlign;
        private UltraTabPageControl ultraTabPageControl4;
        private UltraGroupBox gb_invoice_settings;
        private UltraLabel label53;
        /// <summary>
        /// These two combo editors are public, unlike the other controls, so code outside the form
        /// can read or set the invoice report and invoice number series.
        /// </summary>
        public UltraComboEditor cb_invoice_report;
        public UltraComboEditor cb_invoice_serie_no;
        private UltraLabel label52;
        private UltraButton buPrintRykker;
        private UltraComboEditor cbAvanceGruppe;
        private UltraLabel label54;
        private UltraTabPageControl ultraTabPageControl5;
        private UltraGroupBox ultraGroupBox1;
        private UltraGrid grid_notes;
        private UltraTextEditor tbx_full_text;
        private UltraButton buShowHistory;
        private UltraButton btn_get_company_data;
        private UltraLabel label58;
        private UltraComboEditor cb_order_processing;
        private UltraButton btn_change_debitor_no;
        private UltraTextEditor eMobil;
        private UltraLabel label59;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem change_pay_date;
        private UltraGroupBox gb_workorder;
        private UltraGroupBox gb_invoice;
        private UltraGroupBox gb_service;
        private UltraGroupBox gb_subscriptions;
        private UltraGrid grid_workorders;
        private UltraGrid grid_invoice;
        private UltraGrid grid_service;
        private UltraGrid grid_abb;
        private UltraGroupBox gb_line_typing;
        private UltraLabel label61;
        private UltraLabel label60;
        private UltraGroupBox gbMoreSettings;
        private UltraOptionSet rbIs_active;
        private UltraLabel label62;
        private UltraCombo cb_vat_code;
        private UltraLabel label63;
        private UltraLabel label64;
        private UltraOptionSet rbIs_use_for_template;
        private UltraCombo eDim;
        private UltraToolTipManager ToolTip_short_cut;
        private UltraTabPageControl ultraTabPageControl6;
        private UltraButton bu_external_account_statement;
        private UltraButton bu_sales_specifics;
        private UltraButton btn_adr_lbl;
        private UltraGroupBox gb_deleviry;
        private UltraCombo cb_delivery;
        private UltraLabel label71;
        private UltraTextEditor eDebitorNr02;
        private UltraLabel label91;
        private UltraGroupBox gbEksterneSys;
        private UltraOptionSet rbShow_in_webshop;
        private UltraLabel label73;
        private UltraGroupBox GbEInvoice;
        private UltraGroupBox GbBin;
        private UltraGroupBox GbTexts;
        private UltraGroupBox gb_emailadr;
        private UltraLabel label70;
        private UltraTextEditor tbx_email_s_book;
        private UltraLabel label69;
        private UltraTextEditor tbx_email_s_delivery_note;
        private UltraLabel label67;
        private UltraTextEditor tbx_email_s_order;
        private UltraLabel label68;
        private UltraTextEditor tbx_email_s_offer;
        private UltraLabel label66;
        private UltraTextEditor tbx_email_s_default;
        private UltraLabel label65;
        private UltraLabel label44;
        private UltraNumericEditor TbxBudget;
        private UltraCombo cb_SalesPerson;
        private UltraLabel label57;
        private UltraDesktopAlert ultraDesktopAlert1;
        private UltraNumericEditor eSaldo;
        private UltraNumericEditor tbForfaldenSaldo;
        private UltraGroupBox GbButtons;
        private UltraButton button1;
        private UltraButton BtnAddresses;
        private UltraButton BtnContacts;
        private UltraPanel PnlGenerel;
        private UltraCombo eBetalingskode;
        private ToolStripMenuItem open_annex;
        private UltraCombo CbTimeEntry;
        private Label label111;
        private ToolStripMenuItem note;
        private UltraGroupBox GbPayment;
        private UltraCheckEditor CbxSupplierPaymentService;
        private UltraTabPageControl ultraTabPageControl7;
        private TableLayoutPanel TblTexts;
        private UltraPanel PnlTexts;
        private UltraPanel PnlText09;
        private UltraPanel PnlText08;
        private UltraPanel PnlText07;
        private UltraPanel PnlText06;
        private UltraPanel PnlText05;
        private UltraPanel PnlText04;
        private UltraPanel PnlText03;
        private UltraPanel PnlText02;
        private UltraPanel PnlText00;
        private UltraPanel PnlText01;
        private UltraLabel LblText09;
        private UltraTextEditor TbxText09;
        private UltraLabel LblText08;
        private UltraTextEditor TbxText08;
        private UltraLabel LblText07;
        private UltraTextEditor TbxText07;
        private UltraLabel LblText06;
        private UltraTextEditor TbxText06;
        private UltraLabel LblText05;
        private UltraTextEditor TbxText05;
        private UltraLabel LblText04;
        private UltraTextEditor TbxText04;
        private UltraLabel LblText03;
        private UltraTextEditor TbxText03;
        private UltraLabel LblText02;
        private UltraTextEditor TbxText02;
        private UltraLabel LblText00;
        private UltraTextEditor TbxText00;
        private UltraLabel LblText01;
        private UltraTextEditor TbxText01;
        private UltraGroupBox Gb10Texts;
        private UltraGroupBox Gb_Documents;
        private UltraTextEditor Tbx_DocFolderName;
        private UltraLabel ultraLabel2;
        private UltraGroupBox GbTags;
        private UltraTextEditor TbxTags;

        /// <summary>
        /// Order matters here. InitializeComponent must run first so that Controls is filled before
        /// StyleLayout walks it, and the global cache values are set before CreateTab runs.
        /// </summary>
        public Debitorkartotek()
        {
            InitializeComponent();

            //Styleguide
            Functions.StyleLayout.InitializeControlsLayout(Controls);

            // Copies the application path from the general cache into the menu cache singleton, so
            // the menu code works from the same path as the rest of the app.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Sets the language prefix on a process-wide singleton, so every consumer of
            // GlobalCache sees "GB" from this point on, not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            // Builds the toolbar tab for this form. The form's Name is the key, so renaming the
            // form changes which menu tab is created.
            Functions.MenuClass.CreateTab(Name, ultraToolbarsManager1);
            //userInfo set on form
            this._user_Info_this_form = Functions.user_info_func.init_form_user_info(Utilities.UserInfoForm.debitorkartotek, "DebitorNr");
        }

        /// <summary>
        /// Load handler. It sets up validation and the date window before any data is read. Data
        /// loading runs inside a try block, so an exception sets the close flag instead of reaching
        /// the caller.
        /// </summary>
        private void DebitorKartotek_Load(object sender, EventArgs e)
        {
            // Starts with the side panel splitter collapsed.
            Local_menu_splitter.Collapsed = true;
            // Each call attaches a required-value condition from condition_required to one editor.
            // The editors are eDebitorNr, eNavn, eGruppe, eBetalingskode and cb_vat_code, each
            // with its own caption and message. Adding another required field means adding another
            // call of the same shape.
            val_debitor.SetValidationSettings(eDebitorNr, Functions.Val_settings.condition_required(val_debitor, eDebitorNr,
                "Debitor Nr.", "Debitornummer skal udfyldes", false));
            val_debitor.SetValidationSettings(eNavn, Functions.Val_settings.condition_required(val_debitor, eNavn,
                "Navn", "Debitornavn skal udfyldes", false));
            val_debitor.SetValidationSettings(eGruppe, Functions.Val_settings.condition_required(val_debitor, eGruppe,
                "Gruppe", "Debitorgruppe skal udfyldes", false));
            val_debitor.SetValidationSettings(eBetalingskode, Functions.Val_settings.condition_required(val_debitor, eBetalingskode,
                "Betalingsbetingelser", "Betalingsbetingelser skal udfyldes", false));
            val_debitor.SetValidationSettings(cb_vat_code, Functions.Val_settings.condition_required(val_debitor, cb_vat_code,
                "Momskode", "Momskode skal udfyldes", false));

            // Must run before the next lines, because StartDate reads show_in_accounting_periods
            // from these settings.
            Parameters.generally_settings.set_settings(Utilities.GlobalVar.ActiveId);
            // If FromYear does not parse, TryParse leaves result as DateTime.MinValue and parsed
            // is false.
            bool parsed = DateTime.TryParse(Utilities.GlobalVar.FromYear, out var result);
            // On a successful parse, StartDate goes back (show_in_accounting_periods − 1) years
            // from the parsed date. With 3 periods it is result.AddYears(-2), with 1 period it is
            // the parsed date itself, and with 0 it is one year after it. On a failed parse,
            // StartDate is DateTime.MinValue.
            StartDate = parsed ? result.AddYears(-Parameters.generally_settings.show_in_accounting_periods + 1) : result;
            // EndDate is one year after the parsed date, or MinValue plus one year when parsing
            // failed.
            EndDate = result.AddYears(1);
            // Adds at most one extra year. If EndDate is still before now after that, it stays in
            // the past; for example, a failed parse still gives a year near MinValue.
            if (EndDate < DateTime.Now) EndDate = EndDate.AddYears(1);


            // A new wait form is created and shown before any data access, so it is visible while
            // LoadFormData runs.
            _runWaitForm = new Utilities.Loader.WaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.SetLoaderText("Indlæser.. [ Debitor ]..");
            {
                try
                {
                    // The connection is opened under the form's Name and disposed when the using
                    // block ends, so conn.da is only valid inside LoadFormData's call.
                    using (DAL.db_conn conn = new DAL.db_conn(Name))
                    {
                        LoadFormData(conn.da);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during loading is caught here. The wait form shows an error
                    // text, closes after the 1000 delay passed to CloseWaitForm, and is then
                    // disposed. The error is logged and shown, and the form closes once it is shown.
                    _runWaitForm.SetLoaderText("Indlæser.. [ 'Fejl' ]");
                    _runWaitForm.CloseWaitForm(1000);
                    _runWaitForm.Dispose();
                    // The current time text has slashes and spaces turned into underscores and
                    // colons removed. Its exact shape still depends on the current culture's date
                    // format.
                    Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Debitorkartotek.cs DebitorKartotek_Load (#FULL)", ex, "");
                    // Shown with this form as owner, so the message box stays in front of the
                    // customer form.
                    MessageBox.Show(this, "Fejl ved indlæsning af debitor: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    _closeForm = true;
                }
            }
        }

        /// <summary>
        /// Handles the form's KeyDown event. A form receives keys typed in child controls only when
        /// KeyPreview is enabled. The checks are independent ifs, so one key event can match more
        /// than one branch.
        /// </summary>
        private void DebitorKartotek_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Control is true whenever Ctrl is held, even together with Shift or Alt, unlike the
            // tab shortcuts below. It also needs an active row in gridDebitor, whose DebitorNr
            // cell value is passed with "debitor" to the address dialog.
            if (e.Control && e.KeyCode == Keys.A && gridDebitor.ActiveRow != null)
            {
                Functions.AddressesForm F_address = new Functions.AddressesForm(gridDebitor.ActiveRow.Cells["DebitorNr"].Value.ToString(), "debitor");
                // Modal, so the rest of this handler, including the shared shortcuts, runs only
                // after the dialog closes.
                F_address.ShowDialog();
            }

            // The tab shortcuts need Ctrl alone (e.Modifiers must equal Keys.Control exactly) and
            // an enabled target tab. Ctrl+1 selects Tabs[0], and so on up to Ctrl+6 for Tabs[5]. A
            // disabled tab makes its shortcut do nothing.
            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.D1) && mcTab.Tabs[0].Enabled)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
            }

            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.D2) && mcTab.Tabs[1].Enabled)
            {
                mcTab.SelectedTab = mcTab.Tabs[1];
            }

            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.D3) && mcTab.Tabs[2].Enabled)
            {
                mcTab.SelectedTab = mcTab.Tabs[2];
            }

            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.D4) && mcTab.Tabs[3].Enabled)
            {
                mcTab.SelectedTab = mcTab.Tabs[3];
            }

            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.D5) && mcTab.Tabs[4].Enabled)
            {
                mcTab.SelectedTab = mcTab.Tabs[4];
            }
            if ((e.Modifiers == Keys.Control && e.KeyCode == Keys.D6) && mcTab.Tabs[5].Enabled)
            {
                mcTab.SelectedTab = mcTab.Tabs[5];
            }

            // F5 starts a search whatever modifiers are held, so Ctrl+F5 or Shift+F5 also trigger
            // it.
            if (e.KeyCode == Keys.F5)
            {
                SearchItem();
            }
            // Called for every key event, after the form's own handling, with the form Name and
            // the key arguments. Keys already acted on above are still passed on.
            Landaro.Utilities.shortcuts.run_general_shortcuts (new Landaro.Utilities.shortcuts(){name = Name,keys_pressed = e });
        }
    }
}
