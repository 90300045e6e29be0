/*
 * Sets up a ledger journal form. It loads the journal's lines and lookup tables, binds them to a
 * grid and detail editors, checks the company's standard currency and VAT setup, and shows debit,
 * credit and balance totals. The constructor must run first: it builds the toolbar tab, aliases
 * the grid and reads the journal header settings that Load later consults. Load then opens one
 * database connection for the main reads and binds every line-level editor through the shared
 * BindingSource. It collects setup problems into _errorLoad through ErrorInsert and finally loads
 * holding accounts and validates the grid.
 */
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.finance_primo_class;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Parameters;
using Landaro.DAL.LedgerJournal_ClassLibrary;

using Utilities = Landaro.Utilities;
namespace NorraRix
{
    public partial class FinansKassekladde_3_2 : System.Windows.Forms.Form
    {
        #region globale variabler

       
        /// <summary>
        /// Nine parallel account slots. Each number n lines up with kontoN_før, kontoN_bev,
        /// kontoN_efter and with the lKtoNrN, l_StartN, l_BevN and l_EfterN labels declared further
        /// down.
        /// </summary>
        String konto1;
        String konto2;
        String konto3;
        String konto4;
        String konto5;
        String konto6;
        String konto7;
        String konto8;
        String konto9;

        /// <summary>
        /// Decimal values for the same nine slots, in three groups with the same numbering as the
        /// konto strings above.
        /// </summary>
        Decimal konto1_før;
        Decimal konto2_før;
        Decimal konto3_før;
        Decimal konto4_før;
        Decimal konto5_før;
        Decimal konto6_før;
        Decimal konto7_før;
        Decimal konto8_før;
        Decimal konto9_før;

        Decimal konto1_bev;
        Decimal konto2_bev;
        Decimal konto3_bev;
        Decimal konto4_bev;
        Decimal konto5_bev;
        Decimal konto6_bev;
        Decimal konto7_bev;
        Decimal konto8_bev;
        Decimal konto9_bev;

        Decimal konto1_efter;
        Decimal konto2_efter;
        Decimal konto3_efter;
        Decimal konto4_efter;
        Decimal konto5_efter;
        Decimal konto6_efter;
        Decimal konto7_efter;
        Decimal konto8_efter;
        Decimal konto9_efter;

        /// <summary>
        /// Starts at the current time. Load replaces it with the start_date of the first sorted
        /// period-0 row, but only in opening-journal mode and only when such rows exist.
        /// </summary>
        private DateTime _onlyBilagsdato = DateTime.Now;
        private DateTime _bilagsdato = DateTime.Now;        
        private BookingFuncs Func = new BookingFuncs();
        private Boolean RowMoved = false;

        /// <summary>
        /// Created and shown at the start of Load, then given a progress text at each loading
        /// stage.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm = null;
        private DateTime last_row_date;

        /// <summary>
        /// _dtKladde_hvd receives the journal header. _dtKladde_lin receives the lines and becomes
        /// the table the grid is bound to.
        /// </summary>
        DataTable _dtKladde_hvd = new DataTable();
        DataTable _dtKladde_lin = new DataTable();
        /// <summary>
        /// _dt_insert_new_row is read as the empty table "KasseKladde". _dt_insert_update_to_db
        /// becomes a structure-only copy of the lines table.
        /// </summary>
        DataTable _dt_insert_new_row = new DataTable();
        DataTable _dt_insert_update_to_db = new DataTable();
        /// <summary>
        /// Journal-specific holding accounts come first. The fixed set from DBFaste is also loaded
        /// and is the fallback when the journal has none.
        /// </summary>
        DataTable _dtBeholdningsKonti = new DataTable();
        DataTable _dtBeholdningsKontiFaste = new DataTable();
        
        /// <summary>
        /// _dtMomsAll holds every VAT account. _dtMoms holds the lookup for the standard VAT code,
        /// and Load expects exactly one row there.
        /// </summary>
        DataTable _dtMoms = new DataTable();
        DataTable _dtMomsAll = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtDebitor = new DataTable();
        DataTable _dtKreditor = new DataTable();
        DataTable _dtMedlemer = new DataTable();
        DataTable _dtDimension = new DataTable(); 
        DataTable _dtValuta = new DataTable();
        DataTable _dtLineText = new DataTable();

        /// <summary>
        /// dt_proj and dt_employee are filled in Load only when the journal header has project set.
        /// dt_art is not filled in Load.
        /// </summary>
        DataTable dt_proj = new DataTable();
        DataTable dt_art = new DataTable();
        DataTable dt_employee = new DataTable();

        DataTable _dtUdligningerThisLine = new DataTable();

        /// <summary>
        /// The grid and the detail editors all bind to _bsKladdeLinjer, so they share one current
        /// row. Selecting a grid row changes what tbKurs, cbValuta and the other bound editors
        /// show. The DataMember "KasseKladde" only resolves if the added lines table carries that
        /// name.
        /// </summary>
        private DataSet _dsKasseKladde = new DataSet();
        private BindingSource _bsKladdeLinjer = new BindingSource();
        
        DBFaste ObjFaste = new DBFaste();
        DataTable _dtFinansUltimoKonti = new DataTable();
        /// <summary>
        /// Sorted list built from the period-0 result when the form opens in opening-journal mode.
        /// </summary>
        private List<finance_primo_data> finance_primo_list_ultimo = new List<finance_primo_data>();
        private Decimal _thisKladdeDebitSaldo = 0;
        private Decimal _thisKladdeKreditSaldo = 0;

        Boolean _firstAndEmtyStart = false;
        Boolean Validate_active = true;
        Boolean row_validate = true;
        Boolean row_update = true;

        /// <summary>
        /// Both ids receive the constructor argument. Load queries with current_id.
        /// </summary>
        public int kassekladde_id = 0;
        public int current_id;

        /// <summary>
        /// Fixed at 100 slots. Load blanks every slot to "" before any ErrorInsert call and passes
        /// the array by ref.
        /// </summary>
        private String[] _errorLoad = new String[100];
        /// <summary>
        /// Local copy of the global one-shot flag. Load clears the global flag when it copies it,
        /// so only this opening of the form consumes it.
        /// </summary>
        private Boolean _opening_finance_journal = false;
        private int Posteringslistenr = 0;
        /// <summary>
        /// Alias for gridFinansLinje, assigned in the constructor. Load uses both names for the
        /// same control.
        /// </summary>
        Infragistics.Win.UltraWinGrid.UltraGrid grid = null;

        /// <summary>
        /// Header settings for this journal, constructed from the journal id. Load reads its
        /// project flag.
        /// </summary>
        private LedgerJournal_Header kk_settings;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel FinansKassekladde_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FinansKassekladde_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel PanelBund;
        private Infragistics.Win.Misc.UltraPanel PanelTop;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridFinansLinje;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBalanceSaldo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKreditSaldo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDebitSaldo;
        private System.Windows.Forms.Label lbl_balance;
        private System.Windows.Forms.Label lbl_credited;
        private System.Windows.Forms.Label lbl_charged;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbKurs;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMkontoNavn;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbDkontoNavn;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbValuta;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private System.Windows.Forms.Label l_Saldo;
        private System.Windows.Forms.Label l_Konti;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO5;
        private Infragistics.Win.Misc.UltraLabel l_Start1;
        private System.Windows.Forms.Label l_StartSaldi;
        private Infragistics.Win.Misc.UltraLabel l_Start2;
        private Infragistics.Win.Misc.UltraLabel l_Start9;
        private Infragistics.Win.Misc.UltraLabel l_Start8;
        private Infragistics.Win.Misc.UltraLabel l_Start7;
        private Infragistics.Win.Misc.UltraLabel l_Start6;
        private Infragistics.Win.Misc.UltraLabel l_Start5;
        private Infragistics.Win.Misc.UltraLabel l_Start4;
        private Infragistics.Win.Misc.UltraLabel l_Start3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbDimension;
        private Infragistics.Win.Misc.UltraLabel l_Efter9;
        private Infragistics.Win.Misc.UltraLabel l_Efter8;
        private Infragistics.Win.Misc.UltraLabel l_Efter7;
        private Infragistics.Win.Misc.UltraLabel l_Efter6;
        private Infragistics.Win.Misc.UltraLabel l_Efter5;
        private Infragistics.Win.Misc.UltraLabel l_Efter4;
        private Infragistics.Win.Misc.UltraLabel l_Efter3;
        private Infragistics.Win.Misc.UltraLabel l_Efter2;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.Misc.UltraLabel l_Efter1;
        private Infragistics.Win.Misc.UltraLabel lKtoNr9;
        private Infragistics.Win.Misc.UltraLabel lKtoNr8;
        private Infragistics.Win.Misc.UltraLabel lKtoNr7;
        private Infragistics.Win.Misc.UltraLabel lKtoNr6;
        private Infragistics.Win.Misc.UltraLabel lKtoNr5;
        private Infragistics.Win.Misc.UltraLabel lKtoNr4;
        private Infragistics.Win.Misc.UltraLabel lKtoNr3;
        private Infragistics.Win.Misc.UltraLabel lKtoNr2;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.Misc.UltraLabel lKtoNr1;
        private Infragistics.Win.Misc.UltraLabel l_Bev9;
        private Infragistics.Win.Misc.UltraLabel l_Bev8;
        private Infragistics.Win.Misc.UltraLabel l_Bev7;
        private Infragistics.Win.Misc.UltraLabel l_Bev6;
        private Infragistics.Win.Misc.UltraLabel l_Bev5;
        private Infragistics.Win.Misc.UltraLabel l_Bev4;
        private Infragistics.Win.Misc.UltraLabel l_Bev3;
        private Infragistics.Win.Misc.UltraLabel l_Bev2;
        private Infragistics.Win.Misc.UltraLabel l_Bev1;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNettoBelob;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsBelob;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMomsProcent;
        private Infragistics.Win.Misc.UltraGroupBox gbTotaler;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbTextArchiv;
        private Infragistics.Win.AppStyling.Runtime.AppStylistRuntime appStylistRuntime1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbl_posttype_old;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraComboEditor cb_post_type;
        private Infragistics.Win.UltraWinSchedule.UltraCalendarCombo cal_due_date;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNettoBelob_modkonto;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_identifikation;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tb_eksternt_bilagsnr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lbl_line_note;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor lbl_error;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_employee;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_art;
        private Infragistics.Win.UltraWinGrid.UltraCombo cb_proj;
        private System.Windows.Forms.Label lbl_belobRV;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbNettoBelobRV;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private Infragistics.Win.Misc.UltraButton ultraButton2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbSaldoO1;
        private Infragistics.Win.Misc.UltraButton ultraButton3;
        private Infragistics.Win.UltraWinGrid.UltraCombo cbValutaGrid;
        private Infragistics.Win.Misc.UltraDesktopAlert ultraDesktopAlert1;

        private int last_row_annex_no = 0;
        private string last_row_account_type = "";
        private string last_row_text = "";
        private bool in_balance = true;
        private bool popup_udligning = false;
        private byte[] grid_display = new byte[0];
        private bool mk_manuel_changed = false;
        private System.ComponentModel.IContainer components = null;

        #endregion globale variabler

        #region initialize +++

        
        /// <summary>
        /// The journal id passed here drives every query in Load.
        /// </summary>
        public FinansKassekladde_3_2(int _kassekladde_id)
        {
            // Must run first, because the toolbar manager and grid referenced below are created
            // here.
            InitializeComponent();

            // The global app path and the "GB" language prefix are set before CreateTab is called
            // with the toolbar manager.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab("FinansKassekladde", ultraToolbarsManager1);

            // The alias has to be set before Load runs, since Load works through it.
            grid = this.gridFinansLinje;

            this.current_id = _kassekladde_id;
            // Header settings are read once here, ahead of Load's check on the project flag.
            kk_settings = new LedgerJournal_Header(_kassekladde_id);
            kassekladde_id = _kassekladde_id;
        }

        /// <summary>
        /// Loading runs in a fixed order. Keys are remapped first. Then the error slots are cleared
        /// and the journal and lookup tables are read. Bindings come next, followed by the currency
        /// and VAT checks, the totals, the holding accounts and finally row-state setup and grid
        /// validation.
        /// </summary>
        private void FinansKassekladde_Load(System.Object sender, System.EventArgs e)
        {
            // Lets the form receive key events before the focused control does.
            this.KeyPreview = true;

            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Kassekladde ]..", 500);

            //Overskriver keyaction til tab
            this.gridFinansLinje.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Tab, 0, Infragistics.Win.UltraWinGrid.UltraGridState.InEdit, 0, 0, 0));
            // Walks the grid's key mappings and disposes every one bound to Enter, so only the
            // Return mappings added next act on that key. Keys.Enter and Keys.Return share the
            // same value.
            Infragistics.Win.UltraWinGrid.GridKeyActionMappings.GridKeyActionMappingEnumerator en = grid.KeyActionMappings.GetEnumerator();
            while (en.MoveNext())
            {
                Infragistics.Win.UltraWinGrid.GridKeyActionMapping map = en.Current;
                if (map.KeyCode == System.Windows.Forms.Keys.Enter || map.KeyCode == System.Windows.Forms.Keys.Enter)
                    map.Dispose();
            }
            en.Dispose();
            // Return moves to the next cell as Tab does. This applies only while a cell is active
            // and with no Shift, Ctrl or Alt held, since all special keys are disallowed.
            grid.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab, 0, Infragistics.Win.UltraWinGrid.UltraGridState.Cell, Infragistics.Win.SpecialKeys.All, 0));
            grid.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, Infragistics.Win.UltraWinGrid.UltraGridAction.NextCellByTab, 0, Infragistics.Win.UltraWinGrid.UltraGridState.Cell, Infragistics.Win.SpecialKeys.All, 0));

            // Every slot must hold "" before the first ErrorInsert call further down.
            for (int i = 0; i <= _errorLoad.Length - 1; i++)
            {
                _errorLoad[i] = "";
            }

            _runWaitForm.settext1("Indlæser.. [ Linjer ]..", 200);


            // All reads inside this block share the connection's data adapter, conn.da, and the
            // connection is disposed when the block ends. The later loads in this method do not
            // use it.
            using (db_conn conn = new db_conn(this.Name)) 
            {
                _opening_finance_journal = false;
                // Opening-journal mode is decided by a global flag that another screen sets. It is
                // reset here at once, so reopening the form later starts in normal mode.
                if (GlobalVar._opening_finance_journal == true)
                {
                    GlobalVar._opening_finance_journal = false;
                    _opening_finance_journal = true;
                
                    // Period 0 supplies the ultimo balances used for an opening journal.
                    int period_no = 0;
                    _dtFinansUltimoKonti = db_finance_period_func.get_finance_period_this_result(period_no, conn.da);
                    finance_primo_list_ultimo = new List<finance_primo_data>(); 
                    finance_primo_list_ultimo = null;
                    finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);

                    // The list is sorted by type, then by account number length, then by account
                    // number. That gives numeric order for plain digit strings: "100", "9", "10"
                    // becomes "9", "10", "100". The first entry's start_date becomes the fixed
                    // voucher date.
                    if (finance_primo_list_ultimo.Count() > 0)
                    {
                        finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no).ToList();
                        _onlyBilagsdato = finance_primo_list_ultimo[0].start_date;
                    }
                    else
                    {
                        // With no period-0 rows the problem is only recorded, and _onlyBilagsdato
                        // keeps its DateTime.Now default.
                        ErrorInsert("Mangler periode 0! Gå til [Finans][Tilpasning][Regnskab Perioder] for at få oprettet periode 0!", ref _errorLoad);
                    }
                }

                _dtKladde_hvd = db_ledger_journal_func.get_ledger_journal(current_id, conn.da);
                // Lines are returned ordered by line_no, and the grid shows them in that order.
                _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", conn.da);
                
                // Clone copies the columns of the lines table but none of its rows.
                _dt_insert_update_to_db = _dtKladde_lin.Clone();
                
                _dt_insert_new_row = db_get_empty_tables_func.get_empty_table(conn.da, "KasseKladde");
                _dtLineText = db_text_archiv_func.Get_form_fixed_texts(1, conn.da);
                _dtValuta = db_currency_func.get_all_currency(conn.da);
                _dtDebitor = db_debitor_func.get_all_debitor(active_status.all, null, conn.da);
                _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, conn.da);
                _dtKreditor = db_creditor_func.get_all_creditor(active_status.all, null, conn.da);
                _dtMomsAll = db_VAT_accounts_func.get_all_VAT_accounts(conn.da);
            }
      
            // AcceptChanges marks every loaded row Unchanged. Edits made in the grid can then be
            // told apart from rows read from the database by their RowState.
            _dsKasseKladde.Tables.Add(_dtKladde_lin);
           
            _dsKasseKladde.AcceptChanges();            
            _bsKladdeLinjer.DataSource = _dsKasseKladde;
            _bsKladdeLinjer.DataMember = "KasseKladde";

            // The grid binds through the BindingSource rather than the table, so it shares the
            // current row with the detail editors bound further down.
            grid.SetDataBinding(_bsKladdeLinjer, "");

            _runWaitForm.settext1("Indlæser.. [ Hjælpe data ]..", 200);

            // Text archive entries are both chosen and shown by their shortcut.
            this.cbTextArchiv.SetDataBinding(_dtLineText, "");
            this.cbTextArchiv.ValueMember = "shortcut";
            this.cbTextArchiv.DisplayMember = "shortcut";
            
            this.cbValuta.SetDataBinding(_dtValuta, "");
            this.cbValuta.ValueMember = "Valuta";
            this.cbValuta.DisplayMember = "Valuta";

            // The grid's currency combo uses the same currency table as cbValuta.
            this.cbValutaGrid.SetDataBinding(_dtValuta, "");
            this.cbValutaGrid.ValueMember = "Valuta";
            this.cbValutaGrid.DisplayMember = "Valuta";

            // Project and employee pickers are filled only for journals flagged as project
            // journals. Otherwise their tables stay empty.
            if (kk_settings.project == true)
            {
                dt_proj = DBProjbilagFunc.GetAll_ProjHVD_TMP();
                cb_proj.SetDataBinding(dt_proj, "");
                cb_proj.ValueMember = "id";
                cb_proj.DisplayMember = "BilagsNr";
                dt_employee = DBMedarbejderFunc.GetActiveMedarbejdere();
                cb_employee.SetDataBinding(dt_employee, "");
                cb_employee.ValueMember = "id";
                cb_employee.DisplayMember = "Initials";
            }
            // An empty standard currency is reported as not set up. Otherwise the Valuta column is
            // scanned for an exact, case-sensitive match, and a miss is reported as an unknown
            // currency.
            if (GlobalVar.ActiveStdValuta != "")
            {
                Boolean Exist = false;
                foreach (DataRow Row in _dtValuta.Rows)
                {                  
                    if (Row["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                    {
                        Exist = true;
                        break;
                    }                   
                }
                if (Exist == false)
                {
                    ErrorInsert("Stardard valuta for dette regnskab findes ikke i valutakartotek! ", ref _errorLoad);
                }
            }
            else
            {
                ErrorInsert("Stardard valuta for dette regnskab skal opsættes i firmaopsætning! ", ref _errorLoad);
            }

            // A code below 0 counts as not configured. The lookup result is then judged by row
            // count: 0 means missing, 1 is accepted, more than 1 means a setup error. An exception
            // from the lookup is reported as missing.
            if (GlobalVar.ActiveStdMomsKode > -1)
            {
                try
                {
                    _dtMoms = GetMomsFromTable(GlobalVar.ActiveStdMomsKode, GlobalVar.ActiveStdValuta);
                    
                    if (_dtMoms.Rows.Count == 0)
	                {
		                ErrorInsert("Stardard momskode for dette regnskab findes ikke i momskartotek! ", ref _errorLoad);
	                }
                    else if (_dtMoms.Rows.Count == 1)
                    {
                        
                    }
                    else
	                {
		                ErrorInsert("Stardard momskode for dette regnskab findes, men der er fejl i opsætning! ", ref _errorLoad);
	                }
                }
                catch 
                {                    
                    ErrorInsert("Stardard momskode for dette regnskab findes ikke i momskartotek! ", ref _errorLoad);
                }
            }
            else
            {
                ErrorInsert("Stardard momskode for dette regnskab skal opsættes i firmaopsætning!", ref _errorLoad);
            }

            // Detail editors follow the BindingSource's current row. Bindings with OnValidation
            // write back to the row when the control validates, and ReadValue pulls the current
            // value in at once.
            this.tbKurs.DataBindings.Add("Text", _bsKladdeLinjer, "Kurs");
            this.cbValuta.DataBindings.Add("Text", _bsKladdeLinjer, "Valuta");
            this.cb_post_type.DataBindings.Add("Value", _bsKladdeLinjer, "post_type", true, DataSourceUpdateMode.OnValidation, "").ReadValue();

            // A DBNull due date displays as today's date, because that is the binding's null
            // value.
            this.cal_due_date.DataBindings.Add("Text", _bsKladdeLinjer, "due_date", true, DataSourceUpdateMode.OnValidation, DateTime.Now.Date).ReadValue();

            // Empty line notes and empty converted amounts display as "".
            this.lbl_line_note.DataBindings.Add("Text", _bsKladdeLinjer, "line_note", true, DataSourceUpdateMode.OnValidation, "").ReadValue();
            this.tbNettoBelobRV.DataBindings.Add("Text", _bsKladdeLinjer, "NettoRV", true, DataSourceUpdateMode.OnValidation, "").ReadValue();
            this.tb_eksternt_bilagsnr.DataBindings.Add("Text", _bsKladdeLinjer, "Eksternt_BilagsNr");

            // The standard currency code is appended to each amount caption.
            lbl_belobRV.Text = "Beløb (" + GlobalVar.ActiveStdValuta + ")";
            lbl_charged.Text = "Debiteret: (" + GlobalVar.ActiveStdValuta + ")";
            lbl_credited.Text = "Krediteret: (" + GlobalVar.ActiveStdValuta + ")";
            lbl_balance.Text = "Balance: (" + GlobalVar.ActiveStdValuta + ")";

            // Member and dimension data are loaded only when the matching licence module is
            // enabled.
            if (Landaro.Utilities.LicenseUtils.ModProjekt == true)
            {
                _dtMedlemer = DBMedlemFunc.GetAllMedlemmer();               
            }
            if (Landaro.Utilities.LicenseUtils.ModDim == true)
            {
                _dtDimension = DBDimensionerFunc.GetDimensioner();
                cbDimension.SetDataBinding(_dtDimension, "");               
                cbDimension.ValueMember = "id";
                cbDimension.DisplayMember = "Value";
            }

            // Each per-type sum is made absolute before it is combined. Debit shown = debit +
            // kreditdebit, and credit shown = kredit + debitkredit. With debit 100 and kreditdebit
            // 20 the debit box shows 120.00. Only the balance, from "debitkreditall", keeps its
            // sign.
            Decimal credit_value = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kredit", ""));
            Decimal debit_value = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debit", ""));
            Decimal debit_credit = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkredit", ""));
            Decimal kredit_debit = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kreditdebit", ""));

            tbDebitSaldo.Text = string.Format("{0:F2}", (debit_value + kredit_debit).ToString("#,##0.00"));
            tbKreditSaldo.Text = string.Format("{0:F2}", (credit_value + debit_credit).ToString("#,##0.00"));
            tbBalanceSaldo.Text = string.Format("{0:F2}", GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkreditall", "").ToString("#,##0.00"));

            //fejl hvis ikke i balance
            Decimal thisSaldo = 0;
            // The balance text is parsed back to a number. If it is not numeric, thisSaldo stays 0
            // and the field is coloured black.
            if (ToolLib.ToolCase.IsNumeric(tbBalanceSaldo.Text) == true)
                thisSaldo = Convert.ToDecimal(tbBalanceSaldo.Text);

            // Any non-zero balance turns the field red in both its normal and disabled colours, so
            // the warning also shows when the field is read-only.
            if (thisSaldo != 0.00M)
            {
                tbBalanceSaldo.Appearance.ForeColor = Color.Red;
                tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Red;
            }
            else
            {
                tbBalanceSaldo.Appearance.ForeColor = Color.Black;
                tbBalanceSaldo.Appearance.ForeColorDisabled = Color.Black;
            }

            _runWaitForm.settext1("Indlæser.. [ Beholdninger ]..", 200);

            // Holding accounts are loaded for this journal. When none exist,
            // UpdateBeholdningsKontiFaste runs before UpdateBeholdningsKontiLoad receives the
            // table.
            _dtBeholdningsKonti = DBKasseKladdeFunc.GetKladdeBeholdningsKonti(current_id);
                      
            _dtBeholdningsKontiFaste = ObjFaste.GetFasteKonti();

            if (_dtBeholdningsKonti.Rows.Count == 0)
            {
                UpdateBeholdningsKontiFaste();
            }

            _runWaitForm.settext1("Indlæser.. [ Opdatere beholdninger og Linjer ]..", 200);

            UpdateBeholdningsKontiLoad(_dtBeholdningsKonti);

            grid.Refresh();

            // Each layout column is checked with Exists before it is used, so a layout without the
            // column does not fail here.
            if (grid.DisplayLayout.Bands[0].Columns.Exists("DeleteButton")) 
                grid.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;

            if (grid.DisplayLayout.Bands[0].Columns.Exists("DragButton")) 
                grid.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;

            // Runs last, after all data and bindings are in place, so it sees the fully loaded
            // grid.
            set_last_row_values(true, true, false);
            validate_grid_data(grid, false);
        }
        #endregion initialize ---

    }
}
