/*
 * Loads one ledger journal by id into an editable grid, with its lookup data, totals and account
 * balances. The constructor stores the id and builds the header settings object, and the Load
 * handler does the rest while a wait form shows progress. Load problems are collected into a
 * string array through ErrorInsert and do not stop loading. The lines table is added to a DataSet,
 * wrapped in a BindingSource, and that source feeds both the grid and the detail editors, so they
 * all follow one current row. Totals and balance colouring are computed from the bound table after
 * binding, and row validation runs last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using Infragistics.Win;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.DAL.Db_licens_func;
using LandaroFunctions;
using Landaro.Functions;
using LandaroFunctions.classes;
using GlobalCacheAll;
using GlobalFormLib;
using SplashScreen;
using ToolLib;
using System.Data.OleDb;
using System.Data.SqlClient;
using Landaro.Parameters;
using Landaro.DAL.Dimension;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.finance_period_class;
using Landaro.DAL.LedgerJournal_ClassLibrary;
using Landaro.DAL.RV_events_ClassLibrary;
using Landaro.DAL.Article;
using Landaro.DAL.Employee;
using Landaro.Utilities.Enities.text_archiv_class;
using static Landaro.Utilities.Enities.currency_class;
using Landaro.Utilities.Enities.CashJournal_class;
using Landaro.Utilities.Enities.CashJournalLines_class;
using Landaro.Utilities.Enities.ledger_journal_class;
using Landaro.Utilities.Enities.ledger_journal_line_class;
using Landaro.DAL.Tax_codes;
using static Landaro.Utilities.Enities.tax_code_class;
using System.Linq;
using Landaro.Utilities.Enities.post_type_class;
using static Landaro.Utilities.Enities.finance_primo_class;
namespace NorraRix
{
    public partial class JournalEntry : Form
    {
        #region Global Variables
        /// <summary>
        /// Nine account strings, each paired by its digit with three decimal amounts declared below
        /// (før, bev, efter), all starting at zero.
        /// </summary>
        private string konto1;
        private string konto2;
        private string konto3;
        private string konto4;
        private string konto5;
        private string konto6;
        private string konto7;
        private string konto8;
        private string konto9;
        private decimal konto1_før = 0;
        private decimal konto2_før = 0;
        private decimal konto3_før = 0;
        private decimal konto4_før = 0;
        private decimal konto5_før = 0;
        private decimal konto6_før = 0;
        private decimal konto7_før = 0;
        private decimal konto8_før = 0;
        private decimal konto9_før = 0;
        private decimal konto1_bev = 0;
        private decimal konto2_bev = 0;
        private decimal konto3_bev = 0;
        private decimal konto4_bev = 0;
        private decimal konto5_bev = 0;
        private decimal konto6_bev = 0;
        private decimal konto7_bev = 0;
        private decimal konto8_bev = 0;
        private decimal konto9_bev = 0;
        private decimal konto1_efter = 0;
        private decimal konto2_efter = 0;
        private decimal konto3_efter = 0;
        private decimal konto4_efter = 0;
        private decimal konto5_efter = 0;
        private decimal konto6_efter = 0;
        private decimal konto7_efter = 0;
        private decimal konto8_efter = 0;
        private decimal konto9_efter = 0;
        public CWaitFormSmall _runWaitForm;
        private DateTime last_row_date;
        public int current_id;
        /// <summary>
        /// Both dates default to the moment the form is constructed. _onlyBilagsdato is replaced at
        /// load by the first sorted period-0 start date when the form is opened as a finance
        /// opening journal.
        /// </summary>
        private DateTime _onlyBilagsdato = DateTime.Now;
        private DateTime _bilagsdato = DateTime.Now;

        LedgerJournal_Header kk_settings;
        bool RowMoved = false;

        /// <summary>
        /// These initial instances are placeholders: Load replaces the header and lines tables with
        /// query results.
        /// </summary>
        DataTable _dtKladde_hvd = new DataTable();
        DataTable _dtKladde_lin = new DataTable();
        DataTable _dt_insert_new_row = new DataTable();
        /// <summary>
        /// Cloned from the lines table at load, so it has the same columns and starts with no rows.
        /// </summary>
        DataTable _dt_insert_update_to_db = new DataTable();

        DataTable _dtBeholdningsKonti = new DataTable();
        DataTable _dtBeholdningsKontiFaste = new DataTable();
        DataTable _dtMoms = new DataTable();
        DataTable _dtMomsAll = new DataTable();
        DataTable _dtFinans = new DataTable();
        DataTable _dtDebitor = new DataTable();
        DataTable _dtKreditor = new DataTable();
        DataTable _dtMedlemer = new DataTable();
        DataTable _dtDimension = new DataTable();
        DataTable _dtValuta = new DataTable();
        DataTable _dtLineText = new DataTable();
        DataTable _dt_tax_code = new DataTable();

        DataTable dt_proj = new DataTable();
        DataTable dt_art = new DataTable();
        DataTable dt_employee = new DataTable();

        /// <summary>
        /// _dsKasseKladde holds only the lines table, and _bsKladdeLinjer points at it by table
        /// name, so grid and editors share one position.
        /// </summary>
        DataTable _dtUdligningerThisLine = new DataTable();

        DataSet _dsKasseKladde = new DataSet();
        BindingSource _bsKladdeLinjer = new BindingSource();

        BookingFuncs Func = new BookingFuncs();
        DBFaste ObjFaste = new DBFaste();

        /// <summary>
        /// Running debit and credit totals for this journal, starting at zero.
        /// </summary>
        decimal _thisKladdeDebitSaldo = 0;
        decimal _thisKladdeKreditSaldo = 0;

        bool _firstAndEmtyStart = false;
        /// <summary>
        /// One hundred error slots, reset to empty strings at the start of Load before ErrorInsert
        /// fills any of them.
        /// </summary>
        private string[] _errorLoad = new string[100];
        bool Validate_active = true;

        bool row_validate = true;
        bool row_update = true;

        List<finance_primo_data> finance_primo_list_ultimo = new List<finance_primo_data>();
        DataTable _dtFinansUltimoKonti = new DataTable();

        private int Posteringslistenr = 0;
        private UltraGrid grid = null;
        private int last_row_annex_no = 0;
        private string last_row_account_type = "";
        private string last_row_text = "";
        private bool in_balance = true;
        private bool popup_udligning = false;
        /// <summary>
        /// Starts as an empty byte array, not null.
        /// </summary>
        private byte[] grid_display = new byte[0];
        private bool mk_manuel_changed = false;
        #endregion

        #region Controls
        private IContainer components = null;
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
        private AppStylistRuntime appStylistRuntime1;
        private Label label9;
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
        #endregion

        #region Public
        /// <summary>
        /// Holds the same id as current_id; both are set from the constructor argument.
        /// </summary>
        public int kassekladde_id = 0;
        /// <summary>
        /// Per-form copy of the global opening-journal flag. Load clears the global flag when it
        /// copies it, so only the next form opened sees it as set.
        /// </summary>
        bool _opening_finance_journal = false;

        /// <summary>
        /// InitializeComponent must run first because the grid field and the toolbar tab both refer
        /// to designer-created controls. The global language prefix is set to "GB" here, and the
        /// header settings are read for the given id. The project flag from those settings is used
        /// later by Load.
        /// </summary>
        public JournalEntry(int _kassekladde_id)
        {
            InitializeComponent();

            GlobalCacheMenu.Instance._appPath = GlobalCache.Instance._appPath;
            GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab("FinansKassekladde", ultraToolbarsManager1);
            grid = gridFinansLinje;
            current_id = _kassekladde_id;
            kk_settings = new LedgerJournal_Header(_kassekladde_id);
            kassekladde_id = _kassekladde_id;
        }
        #endregion

        #region Form load
        private void FinansKassekladde_Load(object sender, EventArgs e)
        {
            // Lets the form see key events before the focused control does.
            KeyPreview = true;
      
            // The wait form is shown before any database work, and its text is updated at each
            // loading stage below.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Indlæser.. [ Kassekladde ]..", 500);
     
            // While a cell is in edit mode, Tab moves to the next cell.
            grid.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Tab, UltraGridAction.NextCellByTab, 0, UltraGridState.InEdit, 0, 0));
            // Existing Return mappings are disposed here, and Return is then mapped to NextCell
            // for an active cell with any modifier keys.
            foreach (Infragistics.Win.UltraWinGrid.GridKeyActionMapping gm in grid.KeyActionMappings)
            {
                if (gm.KeyCode == Keys.Return || gm.KeyCode == Keys.Return) gm.Dispose();
            }
            grid.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, UltraGridAction.NextCell, 0, UltraGridState.ActiveCell, SpecialKeys.All, 0));
            grid.KeyActionMappings.Add(new Infragistics.Win.UltraWinGrid.GridKeyActionMapping(Keys.Return, UltraGridAction.NextCell, 0, UltraGridState.ActiveCell, SpecialKeys.All, 0));
            using (db_conn dc = new db_conn(this.Name + " FinansKassekladde_Load"))
            {
                // The global period list is reset to an empty list first and replaced only when
                // rows exist, so it is not left null.
                GlobalVar.finance_period_list = new List<finance_period_data>();
                DataTable dt = db_finance_period_func.get_finance_period(dc.da);
                if (dt.Rows.Count > 0)
                    GlobalVar.finance_period_list = list_converter.make_finance_period_list_from_table(dt);
            }

            for (int i = 0; i <= _errorLoad.Length - 1; i++)
            {
                _errorLoad[i] = "";
            }
            _runWaitForm.settext1("Indlæser.. [ Linjer ]..", 200);
            using (db_conn dc = new db_conn(this.Name))
            {
                _opening_finance_journal = false;
                // Only in opening-journal mode: the global flag is consumed, and the period-0
                // result is loaded as the ultimo list.
                if (GlobalVar._opening_finance_journal)
                {
                    GlobalVar._opening_finance_journal = false;
                    _opening_finance_journal = true;
                    int _show_period_id = 0;
                    _dtFinansUltimoKonti = db_finance_period_func.get_finance_period_this_result(_show_period_id, dc.da);
                    finance_primo_list_ultimo = new List<finance_primo_data>();
                    finance_primo_list_ultimo = null;
                    finance_primo_list_ultimo = list_converter.make_finance_primo_list_from_table(_dtFinansUltimoKonti);
                    if (finance_primo_list_ultimo.Count() > 0)
                    {
                        // Sorting by type, then account number length, then text, puts shorter
                        // numbers first within a type. For example "9" comes before "10" because
                        // length 1 sorts before 2, although "10" < "9" as plain text.
                        finance_primo_list_ultimo = finance_primo_list_ultimo.OrderBy(x => x.type).ThenBy(x => x.account_no.Length).ThenBy(x => x.account_no)
                            .ToList();
                        // The first entry after sorting supplies the start date that becomes
                        // _onlyBilagsdato.
                        _onlyBilagsdato = finance_primo_list_ultimo[0].start_date;
                    }
                    else
                    {
                        // No period-0 rows leaves _onlyBilagsdato at its default, and the message
                        // is queued for later display instead of aborting the load.
                        ErrorInsert("Mangler periode 0! Gå til [Finans][Tilpasning][Regnskab Perioder] for at få oprettet periode 0!", ref _errorLoad);
                    }
                }
                
                // The header and lines are read for current_id, with lines ordered by line_no.
                _dtKladde_hvd = db_ledger_journal_func.get_ledger_journal(current_id, dc.da);
                _dtKladde_lin = db_ledger_journal_func.get_ledger_journal_lines_w_debit_kredit(current_id, "line_no", dc.da);
                // Taking the schema right after loading keeps the insert/update buffer
                // column-compatible with the bound lines.
                _dt_insert_update_to_db = _dtKladde_lin.Clone();
     
                
                // Empty table fetched for its schema, used when new rows are created.
                _dt_insert_new_row = db_get_empty_tables_func.get_empty_table(dc.da, "KasseKladde");
                _dtLineText = db_text_archiv_func.Get_form_fixed_texts(1, dc.da);
                _dtValuta = db_currency_func.get_all_currency(dc.da);
                _dtDebitor = db_debitor_func.get_all_debitor(0, null, dc.da);
                _dtFinans = db_finance_accounts_func.get_all_finance_accounts(false, false, false, dc.da);
                _dtKreditor = db_creditor_func.get_all_creditor(0, null, dc.da);
                _dtMomsAll = db_VAT_accounts_func.get_all_VAT_accounts(dc.da);

                _dt_tax_code = new DataTable();
                // The tax-code list is rebuilt from the table and bound to the tax-code combo,
                // showing vat_short_code with id as the value.
                _dt_tax_code = db_tax_code_func.get_all_tax_code(dc.da);
                GlobalVar.tax_code_list = new List<tax_code_data>();
                if (_dt_tax_code.Rows.Count > 0)
                    GlobalVar.tax_code_list = list_converter.create_tax_code_list_from_table(_dt_tax_code);
                    cb_tax_code.DataSource = GlobalVar.tax_code_list;
                    cb_tax_code.DisplayMember = "vat_short_code";
                    cb_tax_code.ValueMember = "id";

            }
            // The BindingSource below selects "KasseKladde" by name, so the lines table must carry
            // that name. AcceptChanges marks the loaded rows Unchanged, so later edits show up as
            // Added or Modified.
            _dsKasseKladde.Tables.Add(_dtKladde_lin);
            _dsKasseKladde.AcceptChanges();
            _bsKladdeLinjer.DataSource = _dsKasseKladde;
            _bsKladdeLinjer.DataMember = "KasseKladde";
            grid.SetDataBinding(_bsKladdeLinjer, "");

            _runWaitForm.settext1("Indlæser.. [ Hjælpe data ]..", 200);
            // Text archive entries use shortcut as both the stored value and the shown text.
            cbTextArchiv.SetDataBinding(_dtLineText, "");
            cbTextArchiv.ValueMember = "shortcut";
            cbTextArchiv.DisplayMember = "shortcut";

            cbValuta.SetDataBinding(_dtValuta, "");
            cbValuta.ValueMember = "Valuta";
            cbValuta.DisplayMember = "Valuta";
            // Both currency combos bind to the same currency table.
            cbValutaGrid.SetDataBinding(_dtValuta, "");
            cbValutaGrid.ValueMember = "Valuta";
            cbValutaGrid.DisplayMember = "Valuta";
            // Project and employee lookups are loaded only when this journal's header has its
            // project flag set; otherwise those combos keep empty tables.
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
            // Checks that the standard currency is present in the currency table by exact string
            // match. An empty setting or a missing currency each queues a different error, and
            // loading continues either way.
            if (GlobalVar.ActiveStdValuta != "")
            {
                bool val_found = false;
                foreach (DataRow dr in _dtValuta.Rows)
                {
                    if (dr["Valuta"].ToString() == GlobalVar.ActiveStdValuta)
                    {
                        val_found = true;
                        break;
                    }
                }
                if (val_found == false)
                {
                    ErrorInsert("Stardard valuta for dette regnskab findes ikke i valutakartotek! ", ref _errorLoad);
                }
            }
            else
            {
                ErrorInsert("Stardard valuta for dette regnskab skal opsættes i firmaopsætning! ", ref _errorLoad);
            }
            _runWaitForm.settext1("Indlæser.. [ Udligninger ]..", 200);
            UpdateUdlineigner(); //üdligningskolonnen sættes med økonomi bilag buffer

            // These editors bind to the same BindingSource as the grid, so they show the grid's
            // current row. Bindings with formatting enabled write back on validation. ReadValue
            // shows the current value at once, and a null value displays as the given default:
            // empty text, or today's date for due_date.
            tbKurs.DataBindings.Add("Text", this._bsKladdeLinjer, "Kurs");
            cbValuta.DataBindings.Add("Text", this._bsKladdeLinjer, "Valuta");
            cb_post_type.DataBindings.Add("Value", _bsKladdeLinjer, "post_type", true, DataSourceUpdateMode.OnValidation, "").ReadValue();
            cal_due_date.DataBindings.Add("Text", _bsKladdeLinjer, "due_date", true, DataSourceUpdateMode.OnValidation, DateTime.Now.Date).ReadValue();
            lbl_line_note.DataBindings.Add("Text", _bsKladdeLinjer, "line_note", true, DataSourceUpdateMode.OnValidation, "").ReadValue();
            tbNettoBelobRV.DataBindings.Add("Text", this._bsKladdeLinjer, "NettoRV", true, DataSourceUpdateMode.OnValidation, "").ReadValue();
            tb_eksternt_bilagsnr.DataBindings.Add("Text", _bsKladdeLinjer, "Eksternt_BilagsNr");
            // The captions carry the standard currency code, which may be empty if it was not set
            // up.
            lbl_belobRV.Text = "Beløb (" + GlobalVar.ActiveStdValuta + ")";
            lbl_charged.Text = "Debiteret: (" + GlobalVar.ActiveStdValuta + ")";
            lbl_credited.Text = "Krediteret: (" + GlobalVar.ActiveStdValuta + ")";
            lbl_balance.Text = "Balance: (" + GlobalVar.ActiveStdValuta + ")";
            // Member data is loaded only when the project module is licensed, and dimensions only
            // when the dimension module is.
            if (LicenseUtils.ModProjekt)
            {
                _dtMedlemer = DBMedlemFunc.GetAllMedlemmer();
            }

            if (LicenseUtils.ModDim)
            {
                _dtDimension = DBDimensionerFunc.GetDimensioner();
                cbDimension.SetDataBinding(_dtDimension, "");
                cbDimension.ValueMember = "id";
                cbDimension.DisplayMember = "Value";
            }

            // Debit total is |debit| + |kreditdebit| and credit total is |kredit| + |debitkredit|.
            // For example, debit 100 and kreditdebit 20 give a debit total of 120. Balance uses
            // the signed debitkreditall sum.
            decimal _debit = 0, _kredit = 0, _d = 0, _k = 0;
            _kredit = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kredit", ""));
            _debit = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debit", ""));

            _d = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkredit", ""));
            _k = Math.Abs(GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "kreditdebit", ""));

            tbDebitSaldo.Text = string.Format("{0:F2}", (_debit + _k).ToString("#,##0.00"));
            tbKreditSaldo.Text = string.Format("{0:F2}", (_kredit + _d).ToString("#,##0.00"));
            tbBalanceSaldo.Text = string.Format("{0:F2}", GetSaldiFromTable(_dsKasseKladde.Tables[0], "", "debitkreditall", "").ToString("#,##0.00"));
            decimal _balance = 0;
            // The balance is read back from the formatted text. Any nonzero value turns the box
            // red in both enabled and disabled states, and zero sets it to black.
            if (ToolCase.IsNumeric(tbBalanceSaldo.Text)) _balance = Convert.ToDecimal(tbBalanceSaldo.Text);
            if (_balance != 0.00m)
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
            // The journal's own holding accounts are loaded. UpdateBeholdningsKontiFaste is called
            // only when there are none, and the load update then runs on _dtBeholdningsKonti
            // either way.
            _dtBeholdningsKonti = DBKasseKladdeFunc.GetKladdeBeholdningsKonti(current_id);
            _dtBeholdningsKontiFaste = ObjFaste.GetFasteKonti();

            if (_dtBeholdningsKonti.Rows.Count == 0)
            {
                UpdateBeholdningsKontiFaste();
            }
            _runWaitForm.settext1("Indlæser.. [ Opdatere beholdninger og Linjer ]..", 200);
            UpdateBeholdningsKontiLoad(_dtBeholdningsKonti);

            grid.Refresh();
            // Delete and drag button columns are made visible only if the grid layout contains
            // them.
            if (grid.DisplayLayout.Bands[0].Columns.Exists("DeleteButton")) grid.DisplayLayout.Bands[0].Columns["DeleteButton"].Hidden = false;
            if (grid.DisplayLayout.Bands[0].Columns.Exists("DragButton")) grid.DisplayLayout.Bands[0].Columns["DragButton"].Hidden = false;

            // These calls run last, after all lookups, bindings and totals are in place.
            set_last_row_values(true, true, false);
            validate_grid_data(grid, false);
        }
        #endregion
    }
}
