/*
 * Drives a touch-screen end-of-day cash count for one register: it loads that register's settings
 * and the day's receipts, works out the day's sale, change, rounding and card figures, and shows
 * them next to the counted coins and notes. The form's Load handler reads the register row, then
 * calls GetData for the chosen date. GetData walks every countable pay type, every receipt and
 * every pay line, filling the turnover fields and the pay-type grid through UpdatePayType. Shown
 * then picks between the employee login panel and the counting fields, and ends the form at once
 * when the register has no debtor number. Keys reach the form through KeyPreview: F3 and F9 press
 * the cancel and approve buttons, and the touch keypad types into tbDisplay.
 */
using System;
using System.Linq;
using SplashScreen;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win;
using Infragistics.Win.AppStyling;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;
using Infragistics.Win.UltraWinForm;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Touch;
using Infragistics.Shared;

using Landaro.BusinessLogic;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;

namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements : Form
    {
        public CWaitFormSmall _runWaitForm;

        private UltraPanel LandaroDailyCashStatements_Fill_Panel;
        private UltraTabControl tcKasser;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox gbBetalTyper;
        private UltraGroupBox gbOptaelling;
        private UltraGrid gridBetalType;
        private UltraNumericEditor tbOptael50OreBelob;
        private UltraNumericEditor tbOptael50Ore;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private UltraNumericEditor tbOptaelOreAfrund;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label13;
        private UltraNumericEditor tbIndsaetBank;
        private UltraNumericEditor tbMorgenBeholdning;
        private UltraNumericEditor tbOptaelBelobDiff;
        private UltraNumericEditor tbOptaelDagSalg;
        private UltraNumericEditor tbBelobOptael;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private UltraNumericEditor tbOptael1000krBelob;
        private UltraNumericEditor tbOptael1000kr;
        private System.Windows.Forms.Label label15;
        private UltraNumericEditor tbOptael500krBelob;
        private UltraNumericEditor tbOptael500kr;
        private System.Windows.Forms.Label label16;
        private UltraNumericEditor tbOptael200krBelob;
        private UltraNumericEditor tbOptael200kr;
        private System.Windows.Forms.Label label17;
        private UltraNumericEditor tbOptael100krBelob;
        private UltraNumericEditor tbOptael100kr;
        private System.Windows.Forms.Label label18;
        private UltraNumericEditor tbOptael50krBelob;
        private UltraNumericEditor tbOptael50kr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private UltraNumericEditor tbOptael20krBelob;
        private UltraNumericEditor tbOptael20kr;
        private System.Windows.Forms.Label label4;
        private UltraNumericEditor tbOptael10krBelob;
        private UltraNumericEditor tbOptael10kr;
        private System.Windows.Forms.Label label3;
        private UltraNumericEditor tbOptael5krBelob;
        private UltraNumericEditor tbOptael5kr;
        private System.Windows.Forms.Label label2;
        private UltraNumericEditor tbOptael2krBelob;
        private UltraNumericEditor tbOptael2kr;
        private System.Windows.Forms.Label label1;
        private UltraNumericEditor tbOptael1krBelob;
        private UltraNumericEditor tbOptael1kr;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Misc.UltraButton buGodkendKasseOptaelling;
        private UltraTouchProvider ultraTouchProvider1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private Infragistics.Win.Misc.UltraButton buFortrydKasseOptaelling;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private TouchKeyBoard.TouchKeyBoardNumTal touchKeyBoardNumTal1;
        private UltraCalculator ultraCalculator1;
        private System.Windows.Forms.Label label29;
        private UltraNumericEditor tbOptaelDagSalgAndre;
        private System.Windows.Forms.Label label28;
        private UltraNumericEditor tbOptaelDagSalgBank;
        private System.Windows.Forms.Label label27;
        private UltraNumericEditor tbDagsSalgVare;
        private System.Windows.Forms.Label label24;
        private UltraNumericEditor tbAftenBeholdning;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.Misc.UltraButton buSkuffeOpKasseOptaelling;
        private UltraPanel paMedArbejderLogin;
        private UltraGroupBox gbMedarbejderTop;
        private UltraPictureBox pbLandaroLogo;
        private UltraLabel lMedarbejderFindesIkke;
        private UltraTextEditor tbMedarbejderNo;
        private UltraLabel lMedarbejderTop;
        private UltraLabel lMedarbejderLoggedIn;
        private System.Windows.Forms.Button buLukKasse;
        private UltraGroupBox gbBelobOptaelling;
        private UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraButton buPrintVareListe;
        private UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left;
        private UltraFormManager ultraFormManager1;
        private UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right;
        private UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top;
        private UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Label label30;
        private UltraNumericEditor tbTurnOverOut;
        private System.Windows.Forms.Label label31;
        private UltraNumericEditor tbTurnOverIn;
        private System.Windows.Forms.Label label32;
        private UltraNumericEditor tbSalgKontDD;
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbDatoForStatement;

        /// <summary>
        /// Active pay types bound to gridBetalType; Load adds the Dato, Amount, AmountRounded and
        /// Checked columns, GetData resets them and UpdatePayType fills them.
        /// </summary>
        private DataTable _dtBetalType = new DataTable();
        /// <summary>
        /// Receipts of the chosen day for this register only; GetData's pay-line loops run over it.
        /// </summary>
        private DataTable _dtPosKart = new DataTable();
        /// <summary>
        /// Receipts of the chosen day for all registers; only used to sum _turnOverAll.
        /// </summary>
        private DataTable _dtPosKartAll = new DataTable();
        private DataTable _dtPosKasseKart = new DataTable();
        private DataTable _dtPosKasseKartOne = new DataTable();
        /// <summary>
        /// Loaded by GetData for the chosen day and this register.
        /// </summary>
        private DataTable _dtPosCounted = new DataTable();
        /// <summary>
        /// Countable pay types; they drive the outer loop in GetData, and their PayType values
        /// decide which pay lines count as counted types.
        /// </summary>
        private DataTable _dtBetalTypeOptal = new DataTable();
        private DataTable _dtMedarbejderOne = new DataTable();
        /// <summary>
        /// String and int forms of the register number; the constructor and CashRegister keep both
        /// set, and the int stays 0 when the string does not parse.
        /// </summary>
        private string _kasseNummerUsed = "";
        private int _kasseNummerUsedInt = 0;
        /// <summary>
        /// DebitorNo of the register row; when it is empty after Load, Shown shows an error and
        /// closes the form.
        /// </summary>
        private string _debitorToFak = "";
        private string _defaultBonPrinter = "";
        private int _medarbejderId = -1;
        private string _medarbejderName = "";
        /// <summary>
        /// Day accumulators filled by GetData; each call sets them back to zero first, so reloading
        /// a date does not add onto earlier figures.
        /// </summary>
        private decimal _turnOver = 0.00m;
        private decimal _turnOverRounded = 0.00m;
        private decimal _turnOverCardBank = 0.00m;
        private decimal _turnOverCardOther = 0.00m;
        private decimal _turnOverIn = 0.00m;
        private decimal _turnOverOut = 0.00m;
        private decimal _turnOverSaleCash = 0.00m;
        /// <summary>
        /// Static, so its value is shared by every instance of this form in the process; GetData
        /// still clears it before summing.
        /// </summary>
        private static decimal _turnOverAll = 0.00m;
        private decimal _turnOverRoundedAll = 0.00m;
        private decimal _turnOverCardBankAll = 0.00m;
        private decimal _turnOverCardOtherAll = 0.00m;
        /// <summary>
        /// Both start from DBFaste in Load; bankkonto is replaced by the register's FinansBankKonto
        /// when that is not empty, and GetData compares each pay type's finance account with it to
        /// tell bank cards from other cards.
        /// </summary>
        private string fejlkonto = "";
        private string bankkonto = "";

        /// <summary>
        /// Finance accounts copied from the register row in Load; they stay empty when no single
        /// register row is found.
        /// </summary>
        private string kasseKonto = "";
        private string KasseDiffPlusKonto = "";
        private string KasseDiffMinusKonto = "";
        private string KasseOreDiffPlusKonto = "";
        private string KasseOreDiffMinusKonto = "";

        /// <summary>
        /// _financeUsed comes from the register's UseFinance flag; _financeUsedBit mirrors it and
        /// is the flag GetData reads to choose the morning balance.
        /// </summary>
        private bool _financeUsed = true;
        private bool _financeUsedBit = true;

        /// <summary>
        /// From BookedForced; with finance in use, true means the morning balance is the booked
        /// account balance and false means the register's stored MorgenBeholdning.
        /// </summary>
        private bool _BookedForced = true;
        /// <summary>
        /// Raw morning balance from the register row; _beholdningMorgen below is the value GetData
        /// actually shows.
        /// </summary>
        private decimal _morgenBeholdning = 0.00m;
        /// <summary>
        /// These totals are static, so all open instances of the form share one set of values.
        /// </summary>
        private static decimal _StartCashBalance = 0.00m;
        private static decimal _CountOfDay = 0.00m;
        private static decimal _SaleOfDay = 0.00m;
        private static decimal _EndCashBalance = 0.00m;
        private static decimal _CardSale = 0.00m;
        private static decimal _CardSaleOther = 0.00m;
        private static decimal _CashSale = 0.00m;
        private static decimal _CashInBank = 0.00m;
        private static decimal _CashDiff = 0.00m;
        private static decimal _PennyDiff = 0.00m;
        private static decimal _CashPayOut = 0.00m;
        private static decimal _CashPayIn = 0.00m;
        private static string _CoinCountString = "";
        private string BilagsNummerSerie = "";

        /// <summary>
        /// Load sets it false before the form is shown; Shown reads it to choose between the login
        /// panel and the counting fields.
        /// </summary>
        private bool _loggedIn = false;

        private decimal _beholdningMorgen = 0.00m;

        /// <summary>
        /// Name of the counting field meant to receive input; Shown sets it to tbOptael50Ore while
        /// the real keyboard focus goes to tbDisplay.
        /// </summary>
        public string _fieldFocusName = "";

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The register counted; the main menu sets it after opening the form without a number.
        /// </summary>
        public int CashRegister
        {
            get { return _kasseNummerUsedInt; }
            // Load reads the int form to fetch the register row and the day's receipts, so the
            // value must be set before the form loads to take effect there.
            set { _kasseNummerUsedInt = value; _kasseNummerUsed = value.ToString(); }
        }

        /// <summary>
        /// Gives callers the statement date editor under a second name.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbDateForStatement { get { return cbDatoForStatement; } }

        /// <summary>
        /// Without a number the register is "0", which parses to 0.
        /// </summary>
        public LandaroDailyCashStatements() : this("0")
        {
        }

        /// <summary>
        /// int.TryParse leaves _kasseNummerUsedInt at 0 on failure, so "abc" gives register 0 while
        /// the string field keeps "abc". The constructor also writes the app path and the "GB"
        /// language prefix into global caches shared with other forms.
        /// </summary>
        public LandaroDailyCashStatements(string _kasseNummer)
        {
            InitializeComponent();
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            _kasseNummerUsed = _kasseNummer;
            _kasseNummerUsedInt = 0;
            int.TryParse(_kasseNummerUsed, out _kasseNummerUsedInt);
        }

        private void LandaroDailyCashStatements_Load(object sender, EventArgs e)
        {
            // Lets the form's KeyDown see F3 and F9 before the focused control handles them.
            KeyPreview = true;

            _financeUsed = true;
            _financeUsedBit = true;
            
            // A caller that disabled the date editor keeps the date it preset; otherwise the
            // statement starts at today.
            if (cbDatoForStatement.Enabled) cbDatoForStatement.Value = DateTime.Today;

            _CoinCountString = "";
            DBFaste _dbFaste = new DBFaste();
            bankkonto = _dbFaste.GetBankKontoKonto();
            fejlkonto = _dbFaste.GetfejlkontoKonto();
            using (db_conn _db = new db_conn())
            {
                // The added columns carry defaults, so a row added later starts with today, amount
                // 0 and unchecked.
                _dtBetalType = db_pos_func.GetPosPayTypesIsActive(_db.da);
                DataColumn _col = new DataColumn("Dato");
                _col.DataType = System.Type.GetType("System.DateTime");
                _col.AllowDBNull = true;
                _col.DefaultValue = DateTime.Today;
                _dtBetalType.Columns.Add(_col);
                _col = new DataColumn("Amount");
                _col.DataType = System.Type.GetType("System.Decimal");
                _col.AllowDBNull = true;
                _col.DefaultValue = 0.00m;
                _dtBetalType.Columns.Add(_col);

                _col = new DataColumn("AmountRounded");
                _col.DataType = System.Type.GetType("System.Decimal");
                _col.AllowDBNull = true;
                _col.DefaultValue = 0.00m;
                _dtBetalType.Columns.Add(_col);

                _col = new DataColumn("Checked");
                _col.DataType = System.Type.GetType("System.Boolean");
                _col.AllowDBNull = true;
                _col.DefaultValue = false;
                _dtBetalType.Columns.Add(_col);

                // Marks the table unchanged; the DataSource is cleared and set again so the grid
                // picks up the new columns.
                _dtBetalType.AcceptChanges();
                gridBetalType.DataSource = null;
                gridBetalType.DataSource = _dtBetalType;
                // Counts and amounts for every coin and note start at zero for a new count.
                tbOptael1000kr.Value = 0;
                tbOptael500kr.Value = 0;
                tbOptael200kr.Value = 0;
                tbOptael100kr.Value = 0;
                tbOptael50kr.Value = 0;
                tbOptael20kr.Value = 0;
                tbOptael10kr.Value = 0;
                tbOptael5kr.Value = 0;
                tbOptael2kr.Value = 0;
                tbOptael1kr.Value = 0;
                tbOptael50Ore.Value = 0;
                tbOptael1000krBelob.Value = 0.00m;
                tbOptael500krBelob.Value = 0.00m;
                tbOptael200krBelob.Value = 0.00m;
                tbOptael100krBelob.Value = 0.00m;
                tbOptael50krBelob.Value = 0.00m;
                tbOptael20krBelob.Value = 0.00m;
                tbOptael10krBelob.Value = 0.00m;
                tbOptael5krBelob.Value = 0.00m;
                tbOptael2krBelob.Value = 0.00m;
                tbOptael1krBelob.Value = 0.00m;
                tbOptael50OreBelob.Value = 0.00m;

                // Register settings apply only when exactly one row comes back; otherwise finance
                // and forced booking stay true, the morning balance stays 0 and the debtor number
                // stays empty.
                _dtPosKasseKartOne = db_pos_func.GetPosKasseKartOne(_kasseNummerUsedInt, _db.da);
                if (_dtPosKasseKartOne.Rows.Count == 1)
                {
                    _defaultBonPrinter = _dtPosKasseKartOne.Rows[0]["DefaultBonPrinter"].ToString();
                    _debitorToFak = _dtPosKasseKartOne.Rows[0]["DebitorNo"].ToString();
                    BilagsNummerSerie = _dtPosKasseKartOne.Rows[0]["NummerSerieName"].ToString();

                    _financeUsed = true;
                    // bool.TryParse sets the result to false on failure, so an empty or null
                    // UseFinance turns finance off even though the field was set true just before;
                    // BookedForced behaves the same way.
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["UseFinance"].ToString(), out _financeUsed);

                    _BookedForced = true;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["BookedForced"].ToString(), out _BookedForced);

                    // Morning balance by case: finance off takes MorgenBeholdning; finance on and
                    // forced leaves 0 here because GetData fetches the booked balance; finance on
                    // and not forced takes MorgenBeholdning. A value that does not parse gives 0.
                    _morgenBeholdning = 0.00m;

                    // no finance - always use this field
                    if (_financeUsed == false)
                    {
                        decimal.TryParse(_dtPosKasseKartOne.Rows[0]["MorgenBeholdning"].ToString(), out _morgenBeholdning);
                        _financeUsedBit = false;
                    }
                    // finance active
                    else
                    {
                        if (_financeUsed == true)
                        {
                            // use finance
                            _financeUsedBit = true;
                            if (_BookedForced == true)
                            {
                                _morgenBeholdning = 0.00m;
                            }
                            // not forced
                            else
                            {
                                if (_BookedForced == false)
                                {
                                    decimal.TryParse(_dtPosKasseKartOne.Rows[0]["MorgenBeholdning"].ToString(), out _morgenBeholdning);
                                }
                            }
                        }
                    }

                    kasseKonto = _dtPosKasseKartOne.Rows[0]["FinansKontoBehold"].ToString();
                    KasseDiffPlusKonto = _dtPosKasseKartOne.Rows[0]["FinansDiffKonto"].ToString();
                    KasseDiffMinusKonto = _dtPosKasseKartOne.Rows[0]["FinansDiffModKonto"].ToString();
                    KasseOreDiffPlusKonto = _dtPosKasseKartOne.Rows[0]["FinansAfrundKonto"].ToString();
                    KasseOreDiffMinusKonto = _dtPosKasseKartOne.Rows[0]["FinansAfrundModKonto"].ToString();
                    // An empty FinansBankKonto keeps the default bank account from DBFaste.
                    if (_dtPosKasseKartOne.Rows[0]["FinansBankKonto"].ToString() != "")
                    {
                        bankkonto = _dtPosKasseKartOne.Rows[0]["FinansBankKonto"].ToString();
                    }
                }
                else
                {
                }
            }

            _loggedIn = false;
            // The date goes through its string form and is parsed back with DateTime.Parse before
            // the day's figures are loaded.
            GetData(DateTime.Parse(cbDatoForStatement.Value.ToString()));

            CalculateAfterIndtastOptael();

            // The login panel is placed at a fixed point on the form.
            paMedArbejderLogin.Location = new Point(95, 100);

        }

        private void LandaroDailyCashStatements_Shown(object sender, EventArgs e)
        {
            if (_loggedIn == true)
            {
                paMedArbejderLogin.Visible = false;

                // The counting field is selected and recorded in _fieldFocusName, then focus moves
                // to tbDisplay, which is where the touch keypad sends its keys.
                tbOptael50Ore.Focus();
                tbOptael50Ore.SelectAll();
                _fieldFocusName = "tbOptael50Ore";

                tbDisplay.Focus();
            }
            else
            {
                if (_loggedIn == false)
                {
                    // Without a login the employee is cleared to no name and id -1 until someone
                    // logs in on the panel.
                    _medarbejderName = "";
                    _medarbejderId = -1;
                    paMedArbejderLogin.Visible = true;

                    tbMedarbejderNo.Focus();

                    tbDisplay.Focus();
                }
            }


            // Checked after the panel choice, so with no debtor number the form closes right after
            // being shown.
            if (_debitorToFak == "")
            {
                MessageBox.Show("Debitornummer mangler i opsætning!\n\nKasseoptælling lukke ned igen!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }




        }

        private void LandaroDailyCashStatements_KeyDown(object sender, KeyEventArgs e)
        {
            // The form's Name is handed to the shared shortcut handler before F3 and F9 are looked
            // at.
            shortcuts _s = new shortcuts();
            _s.name = this.Name;
            _s.keys_pressed = e;
            shortcuts.run_general_shortcuts(_s);

            // F3 presses the cancel-count button and F9 the approve-count button, so keys run the
            // same code as the buttons.
            if (e.KeyCode == Keys.F3)
            {
                buFortrydKasseOptaelling.PerformClick();
            }
            else
            {
                if (e.KeyCode == Keys.F9)
                {
                    buGodkendKasseOptaelling.PerformClick();
                }
            }
        }

        /// <summary>
        /// Overwrites Dato and Amount on every row whose PayType matches; it does not add. Called
        /// with 500 and then 800 for the same type, the row ends at 800. AcceptChanges keeps the
        /// grid rows unchanged after each call.
        /// </summary>
        private void UpdatePayType(string _payType, decimal _amount, DateTime _thisDate)
        {
            int indx = -1;
            foreach (DataRow _dr in _dtBetalType.Rows)
            {
                indx = indx + 1;
                if (_dr["PayType"].ToString() == _payType)
                {
                    _dr["Dato"] = _thisDate.ToShortDateString();
                    _dr["Amount"] = _amount;
                }
            }
            _dtBetalType.AcceptChanges();
        }

        /// <summary>
        /// Loads the register row, the morning balance and the day's receipts, then sums the
        /// turnover, change, rounding, cash-in, cash-out and card figures and writes them to the
        /// display fields.
        /// </summary>
        private void GetData(DateTime _forThisDate)
        {
            using (db_conn _db = new db_conn())
            {
                _CoinCountString = "";
                // The register row is read again here; the forced case below reads its Rows[0]
                // directly.
                _dtPosKasseKart = db_pos_func.GetPosKasseKartOne(_kasseNummerUsedInt, _db.da);
                if (_financeUsedBit == false)
                {
                    _beholdningMorgen = _morgenBeholdning;
                }
                else
                {
                    if (_financeUsedBit == true)
                    {
                        if (_BookedForced == true)
                        {
                            // Forced booking takes the balance of the register's holding account
                            // from GlobalVar.FromYear up to the statement date.
                            _beholdningMorgen = db_finance_poster_func.GetKontoSaldo(_dtPosKasseKart.Rows[0]["FinansKontoBehold"].ToString(), Convert.ToDateTime(GlobalVar.FromYear), _forThisDate, true, _db.da);

                        }
                        else
                        {
                            if (_BookedForced == false)
                            {
                                _beholdningMorgen = _morgenBeholdning;

                            }
                        }
                    }
                }

                _turnOver = 0.00m;
                _turnOverRounded = 0.00m;
                _turnOverCardBank = 0.00m;
                _turnOverCardOther = 0.00m;
                _turnOverAll = 0.00m;
                _turnOverIn = 0.00m;
                _turnOverOut = 0.00m;
                _turnOverSaleCash = 0.00m;

                DateTime _lastDate = _forThisDate;
                // Queries get the day and the day after, so a statement covers one calendar day.
                DateTime _nextDate = _forThisDate.AddDays(1);
                _dtPosCounted = db_pos_func.GetPosCounted(_lastDate, _nextDate, _kasseNummerUsedInt, _db.da);

                _dtBetalTypeOptal = db_pos_func.GetPosPayTypesOptal(_db.da);
                _dtPosKart = db_pos_func.GetPosKartForToday(_lastDate, _nextDate, _kasseNummerUsedInt, _db.da);
                _dtPosKartAll = db_pos_func.GetPosKartForToday(_lastDate, _nextDate, _db.da);

            }

             // Sums AmountTotal over all registers' receipts whose BonSalesType is 0; a type that
             // does not parse also counts as 0. Receipts of 100 (type 0), 50 (type 1) and 30 (type
             // 0) give 130.
             if (_dtPosKartAll.Rows.Count > 0)
             {
                 int _ok = 0;
                 foreach (DataRow _dR in _dtPosKartAll.Rows)
                 {
                     _ok = 0;
                     int.TryParse(_dR["BonSalesType"].ToString(), out _ok);
                     if (_ok == 0)
                     {
                         _turnOverAll = _turnOverAll + (decimal)_dR["AmountTotal"];
                     }
                 }
             }


            // Every pay type starts the day at 0 with the statement date, so a type with no pay
            // lines shows 0 rather than an older figure.
            foreach (DataRow _dr in _dtBetalType.Rows)
            {
                _dr["Dato"] = _forThisDate.ToShortDateString();
                _dr["Amount"] = 0.00m;
            }
            _dtBetalType.AcceptChanges();




            if (_dtPosKart.Rows.Count > 0)
            {
                // The loops run over each countable pay type, each receipt of the day and each pay
                // line of that receipt. A line of a counted type counts as that type only; the other
                // lines and the receipt's change are taken once, on the first counted type's pass.
                var _countedTypes = new System.Collections.Generic.HashSet<string>(_dtBetalTypeOptal.Rows.Cast<DataRow>().Select(t => t["PayType"].ToString()));
                foreach (DataRow _dr in _dtBetalTypeOptal.Rows)
                {
                    foreach (DataRow _dr1 in _dtPosKart.Rows)
                    {
                        // The pay lines of a receipt are fetched again on each counted type's
                        // pass.
                        DataTable _dt = DBPosFunc.GetPosPayLineForId(_dr1["Id"].ToString());
                        int _ok = 0;
                        // Receipt kind: 0, or a value that does not parse, counts toward cash
                        // sales; 1 sends the receipt total to cash in or cash out.
                        int.TryParse(_dr1["BonSalesType"].ToString(), out _ok);
                        // Compared by row reference, so only the first row of the counted-type
                        // table is the first pass.
                        bool _firstPass = _dr == _dtBetalTypeOptal.Rows[0];
                        foreach (DataRow _dr2 in _dt.Rows)
                        {
                            // The change given back is paid out of the drawer once for the receipt, with its
                            // first pay line, whatever it was paid with. Example: 200.00 cash with 12.50 change adds 187.50.
                            decimal byttePenge = _firstPass && _dr2 == _dt.Rows[0] ? (decimal)_dr1["ByttePenge"] : 0.00m;
                            _turnOver = _turnOver - byttePenge;
                            if (_ok == 0) _turnOverSaleCash = _turnOverSaleCash - byttePenge;
                            if (_dr["PayType"].ToString() == _dr2["PayType"].ToString())
                            {
                                _turnOver = _turnOver + ((decimal)_dr2["Amount"]);
                                // Rounding is stored with the opposite sign: an AmountRounded of
                                // 0.25 adds -0.25.
                                _turnOverRounded = _turnOverRounded + ((decimal)(_dr2["AmountRounded"]) * (-1));

                                // The row's Amount becomes _turnOver as it stands after this line,
                                // so the last matching line of the day sets the shown value.
                                UpdatePayType(_dr2["PayType"].ToString(), _turnOver, _forThisDate);

                                if (_ok == 0)
                                {
                                    _turnOverSaleCash = _turnOverSaleCash + ((decimal)_dr2["Amount"]);
                                }
                                else
                                {
                                    if (_ok == 1)
                                    {
                                        decimal _amountTotal = 0.00m;
                                        decimal.TryParse(_dr1["AmountTotal"].ToString(), out _amountTotal);
                                        // The receipt total goes by sign: -200 adds to cash out,
                                        // 150 adds to cash in, and 0 adds to neither.
                                        if (_amountTotal < 0.00m) _turnOverOut = _turnOverOut + _amountTotal;
                                        if (_amountTotal > 0.00m) _turnOverIn = _turnOverIn + _amountTotal;
                                    }
                                }
                            }
                            else if (_firstPass && !_countedTypes.Contains(_dr2["PayType"].ToString()))
                            {
                                _turnOverRounded = _turnOverRounded + ((decimal)(_dr2["AmountRounded"]) * (-1));

                                string _finansKonto = DBPosFunc.GetPayTypeFinansKonto(_dr2["PayType"].ToString());
                                // Example: a card type whose finance account equals bankkonto adds
                                // to the bank-card total; any other account adds to the
                                // other-cards total.
                                if (bankkonto == _finansKonto) //bank kort
                                {
                                    _turnOverCardBank = _turnOverCardBank + ((decimal)_dr2["Amount"]);
                                    // The row gets the running total of its whole group, not only
                                    // its own lines.
                                    UpdatePayType(_dr2["PayType"].ToString(), _turnOverCardBank, _forThisDate);
                                }
                                else
                                {
                                    _turnOverCardOther = _turnOverCardOther + ((decimal)_dr2["Amount"]);
                                    UpdatePayType(_dr2["PayType"].ToString(), _turnOverCardOther, _forThisDate);
                                }
                            }
                        }
                    }
                }
            }

            // Each figure is shown with group separators and two decimals in the current culture,
            // such as 1,234.50.
            tbMorgenBeholdning.Value = _beholdningMorgen.ToString("#,##0.00");
            tbOptaelDagSalg.Value = _turnOver.ToString("#,##0.00");
            tbSalgKontDD.Value = _turnOverSaleCash.ToString("#,##0.00");
            tbOptaelOreAfrund.Value = _turnOverRounded.ToString("#,##0.00");
            tbTurnOverIn.Value = _turnOverIn.ToString("#,##0.00");
            tbTurnOverOut.Value = _turnOverOut.ToString("#,##0.00");
            tbOptaelDagSalgBank.Value = _turnOverCardBank.ToString("#,##0.00");
            tbOptaelDagSalgAndre.Value = _turnOverCardOther.ToString("#,##0.00");
            tbDagsSalgVare.Value = _turnOverAll.ToString("#,##0.00");
        }

        /// <summary>
        /// Focus goes to tbDisplay first so SendKeys.SendWait types the pressed key there and waits
        /// for it to be handled.
        /// </summary>
        private void touchKeyBoardNumTal1_UserKeyPressedTal(object sender, TouchKeyBoard.KeyboardEventArgsTal e)
        {
            tbDisplay.Focus();
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }

    }
}
