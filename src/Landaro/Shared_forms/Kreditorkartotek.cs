/*
 * A Windows Forms screen for creditor records: a grid of creditors, a detail grid of postings,
 * tabbed group boxes of creditor fields, bank details and settings, and a notes grid. The
 * constructor builds the controls, sets shared cache values and a menu tab, and reads the saved
 * grid preferences. Load then sets required-field rules, computes the accounting date window and
 * loads the data over a connection that is disposed right after. Shown captures the grid layouts
 * once data is bound and reapplies the saved preferences, which FormClosing writes back. Keyboard
 * shortcuts switch tabs, open an address dialog and start a search.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Collections.Generic;

using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Functions;
using Landaro.Parameters;

using SQLsEDI = Landaro.EDI.SQLs;
using FXs = Landaro.Functions.Fixtures;
using Fsi = Landaro.Functions.stock_item_functions;
using Fabc = Landaro.Functions.ultragrid;
using Fabk = Landaro.Functions.bankgiro;
using db_fun = Landaro.Functions.db_funtions;
using Fvalid = Landaro.Functions.Input_Validation;
using Val_settings = Landaro.Functions.Val_settings;
using ValEvent = Landaro.Functions.Val_settings.FormOnChangeValidationEventArgs;

using VSettings = Landaro.Parameters.generally_settings;
using V2Settings = Landaro.Parameters.generally_settings_more;

using SQL = Landaro.Parameters.SQLs;
using Fo = Landaro.Parameters.forms;
using Fi = Landaro.Parameters.finance;
using CM = Landaro.Parameters.creditor;
using PurMod = Landaro.Utilities.Enum.Purchase_Modul;

//using PurMod = Landaro.Utilities.Enum.Purchase_Modul;
using Con = Landaro.Parameters.constants;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using _folder = Landaro.Parameters.folder;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using user_info_func = Landaro.Utilities.user_info_func;
using user_info = Landaro.Utilities.Enities.user_info_class.user_info;
namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {
        //pointer til kreditorBetalingsForslag
        private BetalingsForslagKreditor _BetalingsForslagKreditor;

        //pointer til kreditorBetalingsForm;
        private BetalingsForm _BetalingsForm;

        //Billeder til:
        private System.Drawing.Image _image_documents_exits;
        private System.Drawing.Image _image_documents;

        //User info to these forms
        private user_info _user_Info_this_form = new user_info();

        //datatable med information om kreditor
        private DataTable dt_kreditor = new DataTable();
        private DataTable dt_search = new DataTable();
        private DataTable _dtCreditorBetalingsForslag = new DataTable();
        private DataTable _dtCreditorBetalingsForm = new DataTable();
        private DataTable _dtnotes = new DataTable();
        private DataTable _dt_vat_code = new DataTable();
        private DataTable _dt_tax_code = new DataTable();

        //datatable med data - Poster 
        private DataSet ds_kreditor = new DataSet();
        private DataSet _dsnotes = new DataSet();
        /// <summary>
        /// The creditor binding source is passed by ref to the user-info restore in Shown, so that
        /// call may replace this instance; code that keeps a reference to it from before Shown may
        /// end up holding a different object.
        /// </summary>
        private BindingSource bs_kreditor = new BindingSource();
        private BindingSource bs_Poster = new BindingSource();
        private DataTable dt_Poster = new DataTable();

        //BindingSource til dataset
        private BindingSource _bsnotes = new BindingSource();

        // Sikre at man ved første klik ikke gør java koden klar til modtagelse af værdier
        private Boolean form_refresh = false;

        /// <summary>
        /// Filled in Shown with the creditor grid's display layout as bytes. It starts as an empty
        /// array rather than null, so code running before Shown sees a zero-length layout instead
        /// of a null reference.
        /// </summary>
        private byte[] grid_display_kre = new byte[] { };
        private byte[] df_grid_display_kre = new byte[] { };
        /// <summary>
        /// Same as the creditor layout above, but holds the postings grid layout captured in Shown.
        /// </summary>
        private byte[] grid_display_poster = new byte[] { };
        private byte[] df_grid_display_poster = new byte[] { };

        active_status show_on_list = new active_status();
        private DataTable dt_finance_number = new DataTable();
        private PurchaseLineTypes enum_invoice_line_types = new PurchaseLineTypes();
        private DataTable dt_invoice_line_types = new DataTable();
        bool line_types_changed = false;

        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;
        /// <summary>
        /// Unlike the tables and binding sources above, these three lists have no initializer, so
        /// they hold null until something assigns them.
        /// </summary>
        private List<NumberAndCount> CreditorHasDocumentList;
        private List<string> CreditorHasPurchaseList;
        private List<string> CreditorHasPostList;
        /// <summary>
        /// Set in Load from GlobalVar.FromYear and the settings for accounting periods to show. The
        /// two values bound the date window used when the form loads its data.
        /// </summary>
        private DateTime StartDate;
        private DateTime EndDate;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel Kreditorkartotek_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Marked_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Marked_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Marked_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Marked_Toolbars_Dock_Area_Top;
        /// <summary>
        /// KeyDown reaches the first six tabs by index (Ctrl+1 to Ctrl+6), so reordering or
        /// removing tabs changes which page each shortcut selects. Whether tab 0 is enabled also
        /// decides whether F5 runs a search.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mcTab;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        /// <summary>
        /// Its layout is captured in Shown, and its saved user preferences are restored in Shown
        /// and written back in FormClosing under the form's user-info name.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid gridKreditor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox GbSuppliereInfo;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label43;
        private Infragistics.Win.Misc.UltraGroupBox GbSupplliere;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox eId;
        private System.Windows.Forms.Label label7;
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
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eBetalingskode;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eDim;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eValuta;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eGruppe;
        private Infragistics.Win.Misc.UltraSplitter Local_menu_splitter;
        private Infragistics.Win.Misc.UltraPanel panelRight;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ultraExplorerBarLeft;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ePDFFak;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eUdskrivKontoUdtog;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eInclMoms;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor eSpærret;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eKreditorNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eCVRNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eKontakt;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eHjemmeside;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEmail;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eTelefon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eBynavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePostNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eAdresse1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eNavn;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eRentesats;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eSidstebevægelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eSaldo;
        private System.Windows.Forms.Label label46;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePopupNotat;
        private System.Windows.Forms.Label label47;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor eLand;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbCreditorNoOCR;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbDanOCRLinje;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbIndbetalArt;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor cbPopupOCRKassekladde;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankAdr2;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankAdr1;
        private System.Windows.Forms.Label label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankSWITFT;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankIBAN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankkonto;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankNavn;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBankRegNr;
        /// <summary>
        /// Gets its required-field rules in Load for creditor number, name, group, payment terms
        /// and VAT code. Each rule pairs the control with a display name and the message shown when
        /// the field is empty.
        /// </summary>
        private Infragistics.Win.Misc.UltraValidator val_kreditor;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eLineText;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVortNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbForfaldenSaldo;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBankThisCreditor;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.UltraWinGrid.UltraGrid grid_notes;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_full_text;
        private Infragistics.Win.Misc.UltraButton btn_get_company_data;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbBankPaymentProposals;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem change_pay_date;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.Misc.UltraGroupBox GbMoreSettings;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbIs_active;
        private System.Windows.Forms.Label label62;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private Infragistics.Win.Misc.UltraGroupBox GbEmailAdr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_delivery_note;
        private System.Windows.Forms.Label label67;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_requisition;
        private System.Windows.Forms.Label label68;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_request;
        private System.Windows.Forms.Label label66;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_email_p_default;
        private System.Windows.Forms.Label label65;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ePDFMail;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label70;
        private Infragistics.Win.Misc.UltraGroupBox GbDocImport;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_invoice_line_types;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbx_invoice_line_number;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbIs_invoice_line_action;
        private System.Windows.Forms.Label label64;
        private Infragistics.Win.UltraWinEditors.UltraOptionSet rbIs_use_for_template;
        private Infragistics.Win.Misc.UltraButton btn_change_debitor_no;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_vat_code;
        private System.Windows.Forms.Label label63;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;
        private Infragistics.Win.Misc.UltraGroupBox GbPoDescription;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagRequisitionNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagSupplierRef;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagInvoiceNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagSupplierNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagProductNo;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagProductName2;
        private System.Windows.Forms.Label label37;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagProductName;
        private System.Windows.Forms.Label label36;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagQuickNo;
        private System.Windows.Forms.Label label34;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTagSupplierName;
        private System.Windows.Forms.Label label45;
        private Infragistics.Win.Misc.UltraButton btn_adr_lbl;
        private Infragistics.Win.Misc.UltraButton bu_external_account_statement;
        private Infragistics.Win.Misc.UltraButton bu_internal_account_statement;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxPoDescriptionTags;
        private Infragistics.Win.Misc.UltraGroupBox GbFinance;
        private Infragistics.Win.Misc.UltraGroupBox GbBankInfo;
        private Infragistics.Win.Misc.UltraGroupBox GbReports;
        private Infragistics.Win.Misc.UltraGroupBox GbBin;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEANNr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eEANKontakt;
        private System.Windows.Forms.Label label41;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor eVortNr;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripMenuItem open_annex;
        private System.Windows.Forms.ToolStripMenuItem note;
        private Infragistics.Win.Misc.UltraButton BtnContacts;
        private Infragistics.Win.Misc.UltraGroupBox GbTags;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor TbxTags;

        /// <summary>
        /// InitializeComponent has to run first, because the layout styling, the menu tab and the
        /// user-info setup all work on controls it creates. The user-info object built here is read
        /// back in Shown and saved in FormClosing.
        /// </summary>
        public Kreditorkartotek()
        {
            InitializeComponent();
            StyleLayout.InitializeControlsLayout(this.Controls);

            //Assign path to application to use by calling
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // This writes to the process-wide cache singleton, so every other consumer of
            // LanguagePriFix sees "GB" once this form has been constructed, not only this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // Uses the form's Name as the tab key, so the name must stay stable for the menu tab
            // to match.
            MenuClass.CreateTab(this.Name, ultraToolbarsManager1);
            //init user info
            _user_Info_this_form = user_info_func.init_form_user_info(GlobalVar.kreditor_kartotek_user_info_name);
        } // 

        /// <summary>
        /// Runs the setup in a fixed order: validation rules first, then the active settings, then
        /// the date window, then the data load. The date window has to come after the settings
        /// because it reads the number of accounting periods from them.
        /// </summary>
        private void Kreditorkartotek_Load(object sender, EventArgs e)
        {
            // The five required fields are set up one by one through the same helper. Adding a
            // required field means one more line of this shape with the control, its caption and
            // its message.
            val_kreditor.SetValidationSettings(eKreditorNr, Val_settings.condition_required(val_kreditor, eKreditorNr, "Kreditor Nr.", "Kreditornummer skal udfyldes"));
            val_kreditor.SetValidationSettings(eNavn, Val_settings.condition_required(val_kreditor, eNavn, "Navn", "Kreditornavn skal udfyldes"));
            val_kreditor.SetValidationSettings(eGruppe, Val_settings.condition_required(val_kreditor, eGruppe, "Gruppe", "Kreditorgruppe skal udfyldes"));
            val_kreditor.SetValidationSettings(eBetalingskode, Val_settings.condition_required(val_kreditor, eBetalingskode, "Betalingsbetingelser", "Betalingsbetingelser skal udfyldes"));
            val_kreditor.SetValidationSettings(cb_vat_code, Val_settings.condition_required(val_kreditor, cb_vat_code, "Momskode", "*Momskode skal udfyldes"));

            // This must come before the StartDate calculation below, which reads
            // show_in_accounting_periods from the settings loaded here for the active id.
            generally_settings.set_settings(GlobalVar.ActiveId, 0);

            // If GlobalVar.FromYear does not parse, date_start_date is DateTime.MinValue and the
            // window below is built from year 1.
            bool parse_start_date = DateTime.TryParse(GlobalVar.FromYear, out DateTime date_start_date);
            // The ternary skips the subtraction when parsing failed, because AddYears with a
            // negative number on DateTime.MinValue would throw ArgumentOutOfRangeException.
            // Example: a period starting in year Y with show_in_accounting_periods = 3 gives
            // AddYears(-2), so StartDate is the same day in year Y-2, covering three periods
            // including the current one.
            StartDate = parse_start_date ? date_start_date.AddYears(-generally_settings.show_in_accounting_periods + 1) : date_start_date;
            // EndDate is the last day of the period that starts on date_start_date. Example: a
            // start on the first day of year Y gives the last day of year Y.
            EndDate = date_start_date.AddYears(1).AddDays(-1);
            // If the period has already ended, the window is pushed forward by exactly one year so
            // it reaches into the next period. This check runs once, so an end date more than a
            // year in the past stays in the past.
            if (EndDate < DateTime.Now)
            {
                EndDate = EndDate.AddYears(1);
            }

            // The connection lives only for the initial load and is disposed when LoadFormData
            // returns, so anything that needs the database later must open its own connection.
            using (
            db_conn conn = new db_conn(this.Name))
            {
                LoadFormData(conn.da, true);
            }
        } //Load

        /// <summary>
        /// The layouts are captured here rather than in Load because by now the grids have been
        /// bound to the data loaded in Load. The stored bytes therefore reflect the grids as first
        /// shown, before the saved user preferences are applied just below.
        /// </summary>
        private void Kreditorkartotek_Shown(object sender, EventArgs e)
        {
            //Opsætning af layoutet i griddet.
            grid_display_kre = ultragrid.get_displaylayout(gridKreditor);
            // Puts the filter focus on the Navn column of the creditor grid, so typing filters by
            // name.
            ultragrid.set_filter_focus(gridKreditor, "Navn");
            //Opsætning af layoutet i griddet.

            grid_display_poster = ultragrid.get_displaylayout(gridPoster);
            // The postings grid also gets its filter focus on a column named Navn.
            ultragrid.set_filter_focus(gridPoster, "Navn");

            //Henter User info til griddet.
            if (_user_Info_this_form != null)
            {
                // Restores the saved grid preferences against the Kreditor table of the dataset.
                // The binding source is passed by ref, so after this call bs_kreditor may refer to
                // a new instance.
                user_info_func.show_form_user_info(GlobalVar.kreditor_kartotek_user_info_name, _user_Info_this_form, gridKreditor, ds_kreditor.Tables["Kreditor"], ref bs_kreditor);
            }//
        } //function

        /// <summary>
        /// Ctrl+A and the tab shortcuts form one if/else chain, so only one of them acts per key
        /// press. F5 and the general shortcuts are checked separately and run for any key.
        /// </summary>
        private void Kreditorkartotek_KeyDown(object sender, KeyEventArgs e)
        {
            // e.Control is true whenever Ctrl is held, so Ctrl+Shift+A also opens the dialog. The
            // tab shortcuts below instead require Modifiers to be exactly Control, so Ctrl+Shift+1
            // does not switch tabs.
            if (e.Control && e.KeyCode == Keys.A)
            {
                //form til at definere/skrive kreditorens adresse
                if (gridKreditor.ActiveRow != null)
                {
                    // Opens the address dialog for the creditor number in the active row's
                    // KreditorNr cell, passing "kreditor" and -1. The null check on ActiveRow just
                    // above keeps this line from running when no row is selected.
                    AddressesForm kreditorAddress = new AddressesForm(gridKreditor.ActiveRow.Cells["KreditorNr"].Value.ToString(), "kreditor", -1);
                    // ShowDialog is modal, so the key handler does not continue until the address
                    // dialog is closed.
                    kreditorAddress.ShowDialog();
                }
            } //

            //Opsætning af formens genvejstaster med ctrl + taster
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D1 && mcTab.Tabs[0].Enabled == true) { mcTab.SelectedTab = mcTab.Tabs[0]; }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D2 && mcTab.Tabs[1].Enabled == true) { mcTab.SelectedTab = mcTab.Tabs[1]; }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D3 && mcTab.Tabs[2].Enabled == true) { mcTab.SelectedTab = mcTab.Tabs[2]; }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D4 && mcTab.Tabs[3].Enabled == true) { mcTab.SelectedTab = mcTab.Tabs[3]; }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D5 && mcTab.Tabs[4].Enabled == true) { mcTab.SelectedTab = mcTab.Tabs[4]; }
            else if (e.Modifiers == Keys.Control && e.KeyCode == Keys.D6 && mcTab.Tabs[5].Enabled == true) { mcTab.SelectedTab = mcTab.Tabs[5]; }

            //initiere Søg
            if (e.KeyCode == Keys.F5)
            {
                // The search runs only while the first tab is enabled. Because this check sits
                // outside the if/else chain above, Ctrl+F5 also triggers it.
                if (mcTab.Tabs[0].Enabled == true)
                {
                    SearchItem();
                }
            }

            // The shared shortcut handler gets the form name and the raw key event after the
            // form's own handling, so a key used above can also trigger a general shortcut.
            shortcuts sc = new shortcuts { name = this.Name, keys_pressed = e };
            shortcuts.run_general_shortcuts(sc);


        }//

        /// <summary>
        /// Saves the creditor grid's current settings under the same user-info name used in the
        /// constructor and in Shown. Unlike Shown, this path does not check whether the user-info
        /// object is null.
        /// </summary>
        private void Kreditorkartotek_FormClosing(Object sender, FormClosingEventArgs e)
        {
            //Save User info to the grid
            user_info_func.closing_form_user_info(GlobalVar.kreditor_kartotek_user_info_name, _user_Info_this_form, gridKreditor);
        }//

        /// <summary>
        /// Passes the same Status string unchanged to each of the eleven group boxes listed, so the
        /// whole detail area is switched together. A new group box needs its own line here to
        /// follow the status.
        /// </summary>
        private void SetGroupBosControlsStatus(String Status)
        {

            // Disable Enable controls in group box

            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSupplliere, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbReports, Status);

            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbSuppliereInfo, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBankInfo, Status);

            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbFinance, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbMoreSettings, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbDocImport, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbPoDescription, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbEmailAdr, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbBin, Status);
            ToolLib.DbFunctionsAll.SetMemGroupEnable(GbTags, Status);

        } //

    } // the form
} //namespace
