/*
 * A Windows Forms screen for entering journal lines, which keeps its working state in fields: nine
 * numbered account slots, each with a before, change and after amount, data tables for the journal
 * header, lines and lookup lists, two line-search helpers, and the designer-created controls. The
 * constructor builds the controls first and applies the shared layout to them. It then wires two
 * typing assistants to their idle handlers and writes the app path and the "GB" language prefix
 * into global singletons. It names the form and creates its toolbar tab from that name, then
 * stores the journal id and loads the header settings for it. Last, it sets the line context
 * menu's enabled state from the periodization license flag.
 */
using GlobalCacheAll;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using GlobalFormLib;
using Infragistics.Win.UltraWinSchedule;
using Landaro.Functions;
using Landaro.Functions.Search;

namespace NorraRix
{
    public partial class JournalEntry2023 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Nine account slots numbered 1 to 9. This matches the nine numbered label and text-box
        /// sets declared among the controls below (lKtoNr, l_Start, l_Bev, l_Efter, tbSaldoO).
        /// </summary>
        string konto1, konto2, konto3, konto4, konto5, konto6, konto7, konto8, konto9;
        /// <summary>
        /// Decimal fields start at 0, so every slot reads as zero until a value is written into it.
        /// </summary>
        decimal konto1_før, konto2_før, konto3_før, konto4_før, konto5_før, konto6_før, konto7_før, konto8_før, konto9_før;
        decimal konto1_bev, konto2_bev, konto3_bev, konto4_bev, konto5_bev, konto6_bev, konto7_bev, konto8_bev, konto9_bev;
        decimal konto1_efter, konto2_efter, konto3_efter, konto4_efter, konto5_efter, konto6_efter, konto7_efter, konto8_efter, konto9_efter;

        /// <summary>
        /// Both dates are taken from DateTime.Now when the form object is created, so they carry
        /// the time of day as well as the date.
        /// </summary>
        DateTime _onlyBilagsdato = DateTime.Now;
        DateTime _bilagsdato = DateTime.Now;
        bool RowMoved = false;

        // Datatables's
        DataTable _dtKladde_hvd = new DataTable();
        /// <summary>
        /// The data tables are created with no columns or rows, so they have no structure until
        /// they are filled.
        /// </summary>
        DataTable _dtKladde_lin = new DataTable();

        DataTable _dt_insert_new_row = new DataTable();
        DataTable _dt_insert_update_to_db = new DataTable();

        DataTable _dtBeholdningsKonti = new DataTable();
        DataTable _dtBeholdningsKontiFaste = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtDebitor = new DataTable();
        DataTable _dtKreditor = new DataTable();
        DataTable _dtMedlemer = new DataTable();
        DataTable _dtDimension = new DataTable();
        DataTable _dtValuta = new DataTable();
        DataTable _dtLineText = new DataTable();

        DataTable dt_proj = new DataTable();
        DataTable dt_art = new DataTable();
        DataTable dt_employee = new DataTable();

        DataTable _dtUdligningerThisLine = new DataTable();
        /// <summary>
        /// The DataSet is created empty, and none of the tables above are added to it here.
        /// </summary>
        DataSet _dsKasseKladde = new DataSet();
        /// <summary>
        /// The BindingSource is created with no DataSource, so it exposes no rows until a source is
        /// assigned.
        /// </summary>
        BindingSource _bsKladdeLinjer = new BindingSource();
        DataTable _dtFinansUltimoKonti = new DataTable();

        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        Image _image_documents_exits;
        Image _image_documents;

        List<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data> finance_primo_list_ultimo = new List<Landaro.Utilities.Enities.finance_primo_class.finance_primo_data>();

        BookingFuncs Func = new BookingFuncs();
        Landaro.DAL.DBFaste ObjFaste = new Landaro.DAL.DBFaste();
        DateTime last_row_date;
        /// <summary>
        /// Running debit and credit totals start at zero.
        /// </summary>
        decimal _thisKladdeDebitSaldo = 0;
        decimal _thisKladdeKreditSaldo = 0;
        bool _firstAndEmtyStart = false;


        /// <summary>
        /// Fixed-size array of 100 entries, all null at first; writing past index 99 throws
        /// IndexOutOfRangeException.
        /// </summary>
        string[] _errorLoad = new string[100];
        bool Validate_active = true;
        bool row_validate = true;
        bool row_update = true;
        /// <summary>
        /// Public so code outside the form can read the journal id. The constructor sets it to the
        /// same value as kassekladde_id.
        /// </summary>
        public int current_id;
        public int kassekladde_id = 0;
        bool _opening_finance_journal = false;
        bool Use_Documents = true;
        int Posteringslistenr = 0;

        /// <summary>
        /// The constructor assigns gridFinansLinje here, so this field is null only until
        /// construction finishes.
        /// </summary>
        UltraGrid grid = null;

        int last_row_annex_no = 0;
        string last_row_account_type = "";
        string last_row_text = "";

        Landaro.Functions.TypeAssistant Account_assistant;
        Landaro.Functions.TypeAssistant OffsetAccount_assistant;

        bool in_balance = true;
        bool popup_udligning = false;

        Landaro.DAL.LedgerJournal_ClassLibrary.LedgerJournal_Header kk_settings;
        List<string> FunctionEntered = new List<string>();

        /// <summary>
        /// Starts as an empty byte array rather than null, so length checks work before anything is
        /// stored.
        /// </summary>
        byte[] grid_display = new byte[] { };

        /// <summary>
        /// Each search helper gets empty account, product, debtor and creditor lists, plus its own
        /// new UltraGrid and UltraCombo. These are separate objects from the form's gridFinansLinje
        /// and its combos.
        /// </summary>
        LineSearch Account_LineSearch = new Landaro.Functions.Search.LineSearch(new List<Landaro.Utilities.finance_account_F5_search>(), new List<Landaro.Utilities.ProductEnities.product_F5_search>(), 
            new List<Landaro.Utilities.debitor_F5_search>(), new List<Landaro.Utilities.creditor_F5_search>(), new Infragistics.Win.UltraWinGrid.UltraGrid(), new Infragistics.Win.UltraWinGrid.UltraCombo());
        LineSearch OffsetAccount_LineSearch = new Landaro.Functions.Search.LineSearch(new List<Landaro.Utilities.finance_account_F5_search>(), new List<Landaro.Utilities.ProductEnities.product_F5_search>(), 
            new List<Landaro.Utilities.debitor_F5_search>(), new List<Landaro.Utilities.creditor_F5_search>(), new Infragistics.Win.UltraWinGrid.UltraGrid(), new Infragistics.Win.UltraWinGrid.UltraCombo());

        bool ShiftCellKey_pressed = false;
        /// <summary>
        /// Grid column keys used as the first and last column names, written exactly as they
        /// appear.
        /// </summary>
        string first_column_name = "Dato";
        string last_column_name = "Mkonto";
        /// <summary>
        /// Like grid_display, both start as empty arrays, not null.
        /// </summary>
        byte[] grid_display_lines = new byte[] { };
        byte[] df_grid_display_lines = new byte[] { };
        bool mk_manuel_changed = false;
        /// <summary>
        /// Starts true, unlike the other flags near it, which start false.
        /// </summary>
        bool below_lines_clicked = true;

        private System.ComponentModel.IContainer components = null;

        // Controls
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel FinansKassekladde_Fill_Panel;
        private UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Top;
        private UltraPanel PanelBund;
        private UltraPanel PanelTop;
        private UltraGrid gridFinansLinje;
        private UltraTextEditor tbBalanceSaldo;
        private UltraTextEditor tbKreditSaldo;
        private UltraTextEditor tbDebitSaldo;
        private Label lbl_balance;
        private Label lbl_credited;
        private Label lbl_charged;
        private Label label7;
        private UltraTextEditor tbKurs;
        private Label label6;
        private Label label3;
        private UltraTextEditor tbMkontoNavn;
        private Label label2;
        private UltraTextEditor tbDkontoNavn;
        private UltraCombo cbValuta;
        private UltraGroupBox ultraGroupBox1;
        private Label l_Saldo;
        private Label l_Konti;
        private UltraTextEditor tbSaldoO4;
        private UltraTextEditor tbSaldoO3;
        private UltraTextEditor tbSaldoO2;
        private UltraTextEditor tbSaldoO9;
        private UltraTextEditor tbSaldoO8;
        private UltraTextEditor tbSaldoO7;
        private UltraTextEditor tbSaldoO6;
        private UltraTextEditor tbSaldoO5;
        private UltraLabel l_Start1;
        private Label l_StartSaldi;
        private UltraLabel l_Start2;
        private UltraLabel l_Start9;
        private UltraLabel l_Start8;
        private UltraLabel l_Start7;
        private UltraLabel l_Start6;
        private UltraLabel l_Start5;
        private UltraLabel l_Start4;
        private UltraLabel l_Start3;
        private UltraCombo cbDimension;
        private UltraLabel l_Efter9;
        private UltraLabel l_Efter8;
        private UltraLabel l_Efter7;
        private UltraLabel l_Efter6;
        private UltraLabel l_Efter5;
        private UltraLabel l_Efter4;
        private UltraLabel l_Efter3;
        private UltraLabel l_Efter2;
        private Label label1;
        private UltraLabel l_Efter1;
        private UltraLabel lKtoNr9;
        private UltraLabel lKtoNr8;
        private UltraLabel lKtoNr7;
        private UltraLabel lKtoNr6;
        private UltraLabel lKtoNr5;
        private UltraLabel lKtoNr4;
        private UltraLabel lKtoNr3;
        private UltraLabel lKtoNr2;
        private Label label4;
        private UltraLabel lKtoNr1;
        private UltraLabel l_Bev9;
        private UltraLabel l_Bev8;
        private UltraLabel l_Bev7;
        private UltraLabel l_Bev6;
        private UltraLabel l_Bev5;
        private UltraLabel l_Bev4;
        private UltraLabel l_Bev3;
        private UltraLabel l_Bev2;
        private UltraLabel l_Bev1;
        private Label label5;
        private UltraTextEditor tbNettoBelob;
        private Label label14;
        private UltraTextEditor tbMomsBelob;
        private Label label8;
        private UltraTextEditor tbMomsProcent;
        private UltraGroupBox gbTotaler;
        private UltraCombo cbTextArchiv;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private Label lbl_posttype_old;
        private Label label15;
        private UltraComboEditor cb_post_type;
        private UltraCalendarCombo cal_due_date;
        private Label label16;
        private UltraTextEditor tbNettoBelob_modkonto;
        private Label label17;
        private UltraTextEditor tb_identifikation;
        private Label label18;
        private UltraTextEditor tb_eksternt_bilagsnr;
        private UltraTextEditor lbl_line_note;
        private UltraTextEditor lbl_error;
        private UltraCombo cb_employee;
        private UltraCombo cb_art;
        private UltraCombo cb_proj;
        private Label lbl_belobRV;
        private UltraTextEditor tbNettoBelobRV;
        private Label label13;
        private UltraButton ultraButton1;
        private UltraButton ultraButton2;
        private UltraTextEditor tbSaldoO1;
        private UltraButton ultraButton3;
        private UltraCombo cbValutaGrid;
        private UltraDesktopAlert ultraDesktopAlert1;
        private UltraCombo cb_tax_code;
        private ContextMenuStrip context_menu_lines;
        private ToolStripMenuItem Accrual;
        private UltraCombo CbAccountOnLines;
        private UltraCombo CbOffsetAccountOnLines;

        /// <summary>
        /// The journal id passed in is stored twice and also used to load the header settings.
        /// </summary>
        public JournalEntry2023(int _kassekladde_id)
        {
            // Must run before anything else here, because the later lines use designer controls
            // (ultraToolbarsManager1, gridFinansLinje, context_menu_lines) that stay null until it
            // runs.
            InitializeComponent();
            // Applies the shared layout to the form's top-level Controls collection after the
            // controls exist.
            Landaro.Functions.StyleLayout.InitializeControlsLayout(this.Controls);
            // The account and offset-account fields each get their own assistant, so idle events
            // from one do not fire the other's handler.
            Account_assistant = new TypeAssistant(600);
            Account_assistant.Idled += new EventHandler(Account_assistant_Idled);

            OffsetAccount_assistant = new TypeAssistant(600);
            OffsetAccount_assistant.Idled += new EventHandler(OffsetAccount_assistant_Idled);

            // Copies the app path from one global singleton into another, so the menu cache reads
            // the same path as the global cache.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;

            // The language prefix lives on a shared singleton, so constructing this form sets it
            // to "GB" for all code that reads it afterwards.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";

            // Sets the form's Name before CreateTab, because CreateTab receives this.Name;
            // changing the order would create the tab under the designer's name instead.
            this.Name = "FinansKassekladde";


            Landaro.Functions.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            // Alias so the rest of the form can reach the line grid through the shorter field
            // name.
            grid = gridFinansLinje;

            current_id = _kassekladde_id;

            // The header object is built from the constructor parameter directly, so it does not
            // depend on kassekladde_id being assigned first.
            kk_settings = new Landaro.DAL.LedgerJournal_ClassLibrary.LedgerJournal_Header(_kassekladde_id);
            kassekladde_id = _kassekladde_id;

            #region periodization
            // The menu is made invisible in both branches; only Enabled depends on the license
            // flag, true when periodization is licensed and false otherwise.
            if (Landaro.Utilities.LicenseUtils.Periodization)
            {
                context_menu_lines.Visible = false;
                context_menu_lines.Enabled = true;

            }
            else
            {
                context_menu_lines.Visible = false;
                context_menu_lines.Enabled = false;
            }
            #endregion
        }
    }
}
