/*
 * Sets up a cash-count form for one register, identified by CashRegister, which must be set before
 * the form loads. Load reads the POS settings for a secondary currency, the active payment types,
 * and that register's own row: receipt printer, debtor, number series, finance flags, morning
 * balance and ledger accounts. It then zeroes every denomination count and amount editor and calls
 * GetData and CalculateAfterIndtastOptael for the chosen date. Shown shows the employee login
 * panel unless already logged in, and closes the form when no debtor number was found. KeyDown
 * maps F-keys to the buttons of whichever panel is visible, and the two InitializeLayout handlers
 * reduce the payment and withdrawal grids to a type column and an amount column.
 */
using GlobalCacheAll;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ToolLib;


using Landaro.DAL;
using Landaro.Utilities;


namespace Landaro.Dallelix
{
    public partial class LandaroDailyCashStatements_old : Form
    {
        public Utilities.Loader.WaitFormSmall _runWaitForm;
        private Infragistics.Win.Misc.UltraPanel LandaroDailyCashStatements_Fill_Panel;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcKasser;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraGroupBox gbBetalTyper;
        private Infragistics.Win.Misc.UltraGroupBox gbOptaelling;
        private Infragistics.Win.UltraWinGrid.UltraGrid gridBetalType;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael50OreBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael50Ore;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptaelOreAfrund;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label13;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbIndsaetBank;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbMorgenBeholdning;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptaelBelobDiff;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptaelDagSalg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbBelobOptael;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael1000krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael1000kr;
        private System.Windows.Forms.Label label15;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael500krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael500kr;
        private System.Windows.Forms.Label label16;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael200krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael200kr;
        private System.Windows.Forms.Label label17;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael100krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael100kr;
        private System.Windows.Forms.Label label18;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael50krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael50kr;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label5;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael20krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael20kr;
        private System.Windows.Forms.Label label4;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael10krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael10kr;
        private System.Windows.Forms.Label label3;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael5krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael5kr;
        private System.Windows.Forms.Label label2;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael2krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael2kr;
        private System.Windows.Forms.Label label1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael1krBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptael1kr;
        private System.Windows.Forms.Label label8;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private TouchKeyBoard.TouchKeyNumbersWhite touchKeyNumbersWhite;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptaelDagSalgAndre;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbDagsSalgVare;
        private System.Windows.Forms.Label label24;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAftenBeholdning;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderFindesIkke;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbMedarbejderNo;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderTop;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderLoggedIn;
        private Infragistics.Win.Misc.UltraGroupBox gbBelobOptaelling;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Left;
        private Infragistics.Win.UltraWinForm.UltraFormManager ultraFormManager1;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Right;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Top;
        private Infragistics.Win.UltraWinForm.UltraFormDockArea _LandaroDailyCashStatements_UltraFormManager_Dock_Area_Bottom;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTurnOverOut;
        private System.Windows.Forms.Label label31;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTurnOverIn;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbSalgKontDD;
        private Infragistics.Win.Misc.UltraGroupBox GbNumKeyboard;
        private Infragistics.Win.Misc.UltraPanel PnlCounting;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label25;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridPaymentDetail;
        private Infragistics.Win.Misc.UltraButton buGodkendKasseOptaelling;
        private Infragistics.Win.Misc.UltraButton buSkuffeOpKasseOptaelling;
        private Infragistics.Win.Misc.UltraButton buFortrydKasseOptaelling;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridWithdrawsDetail;
        private Infragistics.Win.Misc.UltraButton buPrintVareListe;
        private Infragistics.Win.Misc.UltraButton BtnCloseLogin;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptaelValutaBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbOptaelValuta;
        /// <summary>
        /// Public so the caller can preset the statement date. Load resets it to today only while
        /// the editor is enabled, so a disabled editor keeps whatever date was given before Load.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor cbDatoForStatement;
        private Infragistics.Win.Misc.UltraButton BtnOpenLogin;
        private Infragistics.Win.Misc.UltraGroupBox GbEmployeeLogin;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.Misc.UltraButton ultraButton1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Active payment types from the database, extended in Load with Dato, Amount,
        /// AmountRounded and Checked columns. The same table instance backs both gridBetalType and
        /// GridPaymentDetail, so an edit through either grid shows in both.
        /// </summary>
        DataTable _dtBetalType = new DataTable();
        DataTable _dtWithdraws = new DataTable();
        DataTable _dtPosKart = new DataTable();
        DataTable _dtPosKartAll = new DataTable();
        DataTable _dtPosKasseKart = new DataTable();
        /// <summary>
        /// The setup row for the register in CashRegister. Load uses it only when the lookup
        /// returns exactly one row.
        /// </summary>
        DataTable _dtPosKasseKartOne = new DataTable();
        DataTable _dtPosCounted = new DataTable();
        /// <summary>
        /// General POS settings. Only the first row is read, for the secondary currency name and
        /// rate.
        /// </summary>
        DataTable _dtPosSetting = new DataTable();

        DataTable _dtBetalTypeOptal = new DataTable();
        DataTable _dtMedarbejderOne = new DataTable();

        //Hvilken kasse der skal optælles og afsluttes dags opgørelse
        public int CashRegister = 0;
        /// <summary>
        /// Debtor number from the register row. It stays empty when the register row is missing or
        /// blank, and Shown then closes the form.
        /// </summary>
        private string _debitorToFak = "";
        /// <summary>
        /// Receipt printer name copied from the register row in Load.
        /// </summary>
        private string _defaultBonPrinter = "";
        /// <summary>
        /// -1 means no employee is logged in. Shown resets it to -1, together with the name,
        /// whenever the login panel is shown.
        /// </summary>
        private int _medarbejderId = -1;
        private string _medarbejderName = "";

        private decimal _turnOver = 0.00M;
        private decimal _turnOverRounded = 0.00M;
        private decimal _turnOverCardBank = 0.00M;
        private decimal _turnOverCardOther = 0.00M;
        private decimal _turnOverCardOther_Total = 0.00M;

        private decimal _turnOverIn = 0.00M;
        private decimal _turnOverOut = 0.00M;
        private decimal _turnOverSaleCash = 0.00M;

        private decimal _turnOverAll = 0.00M;
        private decimal _turnOverRoundedAll = 0.00M;
        private decimal _turnOverCardBankAll = 0.00M;
        private decimal _turnOverCardOtherAll = 0.00M;

        string fejlkonto = "";
        /// <summary>
        /// Starts as the global bank account from DBFaste. Load replaces it with the register's own
        /// FinansBankKonto only when that value is non-empty.
        /// </summary>
        string bankkonto = "";
        /// <summary>
        /// Ledger accounts for cash holdings, cash differences and rounding differences. Each is
        /// copied as text from the register row, so a DBNull column gives an empty string.
        /// </summary>
        string kasseKonto = "";
        string KasseDiffPlusKonto = "";
        string KasseDiffMinusKonto = "";
        string KasseOreDiffPlusKonto = "";
        string KasseOreDiffMinusKonto = "";

        /// <summary>
        /// Whether the register posts to finance, read from the register row's UseFinance. It
        /// defaults to true but becomes false when the column can't be parsed, because
        /// bool.TryParse writes false on failure.
        /// </summary>
        bool _financeUsed = true;

        /// <summary>
        /// Mirrors _financeUsed. Load sets it in the same branch that decides where the morning
        /// balance comes from.
        /// </summary>
        bool _financeUsedBit = true;

        /// <summary>
        /// Read from BookedForced. When finance is used and this is true, the morning balance is
        /// forced to zero instead of taken from the register row.
        /// </summary>
        bool _BookedForced = true;

        /// <summary>
        /// Read from PrintOpenCashRegister. Like the other flags, an unparsable value ends up
        /// false, not the true it was preset to.
        /// </summary>
        bool _PrintOpenCashRegister = true;

        /// <summary>
        /// Opening cash for the day. It comes from the register row's MorgenBeholdning unless
        /// finance is used with BookedForced, in which case it is 0.
        /// </summary>
        decimal _morgenBeholdning = 0.00M;
        decimal _StartCashBalance = 0.00M;
        decimal _CountOfDay = 0.00M;
        decimal _SaleOfDay = 0.00M;
        decimal _EndCashBalance = 0.00M;
        decimal _CardSaleOther = 0.00M;
        decimal _CashSale = 0.00M;
        decimal _CashInBank = 0.00M;
        decimal _CashDiff = 0.00M;
        decimal _PennyDiff = 0.00M;
        decimal _CashPayOut = 0.00M;
        decimal _CashPayIn = 0.00M;

        /// <summary>
        /// Cleared at the start of Load, so each load starts without a previous coin-count text.
        /// </summary>
        string _CoinCountString = "";
        string BilagsNummerSerie = "";

        /// <summary>
        /// Set false in Load. Shown branches on it to decide whether to show the login panel.
        /// </summary>
        bool _loggedIn = false;

        decimal _beholdningMorgen = 0.00M;

        /// <summary>
        /// Public name of the count field treated as current. Shown sets it to tbOptael50Ore when
        /// the form opens already logged in.
        /// </summary>
        public string _fieldFocusName = "";

        /// <summary>
        /// Defaults to today at field initialisation. Load overwrites it from cbDatoForStatement
        /// before calling GetData.
        /// </summary>
        DateTime _forThisDate = DateTime.Now.Date;


        // Paymentdetail
        List<Tuple<DateTime, string, decimal, bool>> PaymentDetailList = new List<Tuple<DateTime, string, decimal, bool>>();

        // Withdrawsdetail
        List<Tuple<DateTime, string, decimal, int>> WithDrawDetailList = new List<Tuple<DateTime, string, decimal, int>>();

        /// <summary>
        /// Name shown in label34 next to the secondary currency count. It stays empty when there is
        /// no POS settings row.
        /// </summary>
        string SecondaryCurrencyName = "";
        /// <summary>
        /// Exchange rate after Load divides the stored value by 100. For example, a stored 745
        /// gives 7.45, and a missing or unparsable value gives 0.
        /// </summary>
        decimal SecondaryCurrencyRate = 0.00M;

        public LandaroDailyCashStatements_old()
        {
            this.InitializeComponent();
            // Copies the application path from the global cache into the menu library's cache, so
            // both caches point at the same folder before the form is used.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // Forces the global language prefix to GB for the whole program, not just this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
        }

        private void LandaroDailyCashStatements_Load(object sender, EventArgs e)
        {
            // Both the normal and disabled background are set to white, so the keyboard, count and
            // login groups look the same when they are disabled.
            this.GbNumKeyboard.ContentAreaAppearance.BackColor = System.Drawing.Color.White;
            this.GbNumKeyboard.ContentAreaAppearance.BackColorDisabled = System.Drawing.Color.White;

            this.gbBelobOptaelling.ContentAreaAppearance.BackColor = System.Drawing.Color.White;
            this.gbBelobOptaelling.ContentAreaAppearance.BackColorDisabled = System.Drawing.Color.White;

            this.lMedarbejderLoggedIn.Appearance.BackColor = System.Drawing.Color.White;
            this.lMedarbejderLoggedIn.Appearance.BackColorDisabled = System.Drawing.Color.White;
            // With KeyPreview on, the form's KeyDown sees the F-keys before the focused editor
            // does. The F-key shortcuts in LandaroDailyCashStatements_KeyDown depend on this.
            this.KeyPreview = true;

            // Both finance flags are reset to true on every load. They keep that value only if the
            // register row is missing.
            _financeUsed = true;
            _financeUsedBit = true;
            // The date is reset only when the editor is enabled, which keeps a date preset by the
            // caller on a disabled editor.
            if (cbDatoForStatement.Enabled)
                cbDatoForStatement.Value = System.DateTime.Today;

            _CoinCountString = "";
            // Global defaults for the bank and error accounts, read before the register row so the
            // register can override the bank account.
            Landaro.DAL.DBFaste _dbf = new Landaro.DAL.DBFaste();
            bankkonto = _dbf.GetBankKontoKonto();
            fejlkonto = _dbf.GetfejlkontoKonto();
            // When the settings table is empty, the currency name stays empty and the rate stays
            // 0.
            _dtPosSetting = DBPosFunc.GetPosSettings();
            if (_dtPosSetting.Rows.Count > 0)
            {
                SecondaryCurrencyName = Convert.ToString(_dtPosSetting.Rows[0]["SecondaryCurrencyName"]);
                // Convert.ToString turns DBNull into an empty string, so a missing rate fails
                // TryParse and leaves 0 rather than throwing. Parsing follows the current culture.
                Decimal.TryParse(Convert.ToString(_dtPosSetting.Rows[0]["SecondaryCurrencyRate"]), out SecondaryCurrencyRate);
                // Scales the stored rate down by 100. For example, 745 becomes 7.45.
                SecondaryCurrencyRate /= 100;

                label34.Text = SecondaryCurrencyName;
            }
            using (Landaro.DAL.db_conn _m_dbc = new Landaro.DAL.db_conn())
            {

                // The db_conn is disposed at the end of the using block. Every database call that
                // needs _m_dbc.da has to stay inside it.
                _dtBetalType = Landaro.DAL.db_pos_func.GetPosPayTypesIsActive(_m_dbc.da);

                // Four columns are appended to the pay-type table: Dato defaulting to today,
                // Amount and AmountRounded defaulting to 0, and Checked defaulting to false. All
                // of them allow DBNull.
                DataColumn _column = new DataColumn("Dato");
                _column.DataType = typeof(System.DateTime);
                _column.AllowDBNull = true;
                _column.DefaultValue = DateTime.Today;
                _dtBetalType.Columns.Add(_column);

                _column = new DataColumn("Amount");
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _column.DefaultValue = 0.00M;
                _dtBetalType.Columns.Add(_column);

                _column = new DataColumn("AmountRounded");
                // Amount is also the key that GridPaymentDetail_InitializeLayout shows as the
                // Beløb column, so renaming it breaks that layout.
                _column.DataType = typeof(decimal);
                _column.AllowDBNull = true;
                _column.DefaultValue = 0.00M;
                _dtBetalType.Columns.Add(_column);

                _column = new DataColumn("Checked");
                _column.DataType = typeof(bool);
                _column.AllowDBNull = true;
                _column.DefaultValue = false;
                _dtBetalType.Columns.Add(_column);


                // Marks the loaded rows as unchanged, so later edits can be told apart from the
                // initial load through the row states.
                _dtBetalType.AcceptChanges();
                // Setting DataSource to null first forces each grid to rebind and run its
                // InitializeLayout handler again, even though the same table instance is assigned.
                gridBetalType.DataSource = null;
                gridBetalType.DataSource = _dtBetalType;

                // GridPaymentDetail gets the same pay-type table. Its layout keeps only PayType
                // and Amount visible.
                GridPaymentDetail.DataSource = null;
                GridPaymentDetail.DataSource = _dtBetalType;

                // Every denomination count, including the secondary currency count, starts at 0.
                tbOptaelValuta.Value = 0;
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

                // The matching amount editors start at 0.00M, so the totals computed later begin
                // from an empty count.
                tbOptaelValutaBelob.Value = 0.00M;
                tbOptael1000krBelob.Value = 0.00M;
                tbOptael500krBelob.Value = 0.00M;
                tbOptael200krBelob.Value = 0.00M;
                tbOptael100krBelob.Value = 0.00M;
                tbOptael50krBelob.Value = 0.00M;
                tbOptael20krBelob.Value = 0.00M;
                tbOptael10krBelob.Value = 0.00M;
                tbOptael5krBelob.Value = 0.00M;
                tbOptael2krBelob.Value = 0.00M;
                tbOptael1krBelob.Value = 0.00M;
                tbOptael50OreBelob.Value = 0.00M;


                // Register setup is looked up by CashRegister. If it returns zero or several rows,
                // nothing in this block runs and the fields keep their defaults.
                _dtPosKasseKartOne = db_pos_func.GetPosKasseKartOne(CashRegister, _m_dbc.da);
                if (_dtPosKasseKartOne.Rows.Count == 1)
                {
                    // DBNull columns become empty strings through ToString. An empty DebitorNo is
                    // what makes Shown close the form.
                    _defaultBonPrinter = _dtPosKasseKartOne.Rows[0]["DefaultBonPrinter"].ToString();
                    _debitorToFak = _dtPosKasseKartOne.Rows[0]["DebitorNo"].ToString();
                    BilagsNummerSerie = _dtPosKasseKartOne.Rows[0]["NummerSerieName"].ToString();

                    _financeUsed = true;
                    // When bool.TryParse fails it sets the out value to false, so the true on the
                    // line above holds only for a text that parses as true.
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["UseFinance"].ToString(), out _financeUsed);

                    _BookedForced = true;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["BookedForced"].ToString(), out _BookedForced);

                    _PrintOpenCashRegister = true;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["PrintOpenCashRegister"].ToString(), out _PrintOpenCashRegister);

                    _morgenBeholdning = 0.00M;
                    // Three cases decide the morning balance. Without finance it comes from the
                    // row. With finance and BookedForced it is 0. With finance and no forcing it
                    // comes from the row. A failed decimal parse gives 0 in every case.
                    if (!_financeUsed)
                    {
                        Decimal.TryParse(_dtPosKasseKartOne.Rows[0]["MorgenBeholdning"].ToString(), out _morgenBeholdning);
                        // The bit flag follows the same decision as _financeUsed in each branch.
                        _financeUsedBit = false;
                    }
                    else if (_financeUsed)
                    {
                        _financeUsedBit = true;
                        // Booked-forced registers start the day at zero, whatever MorgenBeholdning
                        // holds in the row.
                        if (_BookedForced)
                        {
                            _morgenBeholdning = 0.00M;
                        }
                        else if (!_BookedForced)
                        {
                            Decimal.TryParse(_dtPosKasseKartOne.Rows[0]["MorgenBeholdning"].ToString(), out _morgenBeholdning);
                        }

                    }

                    // All five finance accounts are copied as text from the register row, and any
                    // of them may be empty.
                    kasseKonto = _dtPosKasseKartOne.Rows[0]["FinansKontoBehold"].ToString();
                    KasseDiffPlusKonto = _dtPosKasseKartOne.Rows[0]["FinansDiffKonto"].ToString();
                    KasseDiffMinusKonto = _dtPosKasseKartOne.Rows[0]["FinansDiffModKonto"].ToString();
                    KasseOreDiffPlusKonto = _dtPosKasseKartOne.Rows[0]["FinansAfrundKonto"].ToString();
                    KasseOreDiffMinusKonto = _dtPosKasseKartOne.Rows[0]["FinansAfrundModKonto"].ToString();

                    // The register's own bank account replaces the global one from DBFaste only
                    // when it is non-empty.
                    if (_dtPosKasseKartOne.Rows[0]["FinansBankKonto"].ToString() != "")
                    {
                        bankkonto = _dtPosKasseKartOne.Rows[0]["FinansBankKonto"].ToString();
                    }
                }
                else
                {
                }
            }


            // Every load starts logged out, so Shown takes the login branch unless GetData sets
            // _loggedIn again.
            _loggedIn = false;

            // The editor's value is converted to text and parsed back with the current culture.
            // This happens before GetData, so GetData and CalculateAfterIndtastOptael run with the
            // selected date.
            _forThisDate = DateTime.Parse(cbDatoForStatement.Value.ToString());
            GetData();

            // Runs after GetData, once the count editors have been zeroed.
            this.CalculateAfterIndtastOptael();

            // Places the login group at a fixed spot and brings it in front of the other controls,
            // so it covers them when shown.
            this.GbEmployeeLogin.Location = new System.Drawing.Point(95, 100);
            this.GbEmployeeLogin.BringToFront();
        }

        /// <summary>
        /// Shown runs after Load, so it sees the _loggedIn and _debitorToFak values that Load and
        /// GetData left behind.
        /// </summary>
        private void LandaroDailyCashStatements_Shown(object sender, EventArgs e)
        {
            //Hvis logget ind
            if (_loggedIn)
            {
                //Skjul panel hvor login er placeret
                this.GbEmployeeLogin.Visible = false;

                // Selects the 50-øre count field and records its name in _fieldFocusName. Keyboard
                // focus then moves on to tbDisplay, while _fieldFocusName still names
                // tbOptael50Ore.
                this.tbOptael50Ore.Focus();
                this.tbOptael50Ore.SelectAll();
                _fieldFocusName = "tbOptael50Ore";

                this.tbDisplay.Focus();
            }
            //Hvis ikke logget ind
            else if (!_loggedIn)
            {
                // The employee identity is cleared, so no previous name or id survives into a new
                // login.
                _medarbejderName = "";
                _medarbejderId = -1;
                //Vis panel hvor login er placeret
                this.GbEmployeeLogin.Visible = true;

                //Giv focus til medarbejder nr
                this.tbMedarbejderNo.Focus();

                // As in the logged-in branch, focus ends on tbDisplay right after the employee
                // number field got it. _fieldFocusName is not changed here.
                this.tbDisplay.Focus();
            }

            // Checked after either branch, so even a logged-in session is closed when the register
            // has no debtor number. The message is shown first, then Close ends the form from
            // inside Shown.
            if (_debitorToFak == "")
            {
                LandaroMessageBox.Show("Debitornummer mangler i opsætning!\n\nKasseoptælling lukke ned igen!", "www.shopvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

        }

        /// <summary>
        /// Relies on KeyPreview, which Load turns on, so these shortcuts fire even while an editor
        /// has focus.
        /// </summary>
        private void LandaroDailyCashStatements_KeyDown(object sender, KeyEventArgs e)
        {
            // Kald programmets generelle nøglehåndterering, som finder ud af om brugeren
            // har trykket F1-F12
            shortcuts _sCut = new shortcuts();
            // Every key goes to the program-wide shortcut handler first, with this form's Name,
            // before the form's own F-key checks run.
            _sCut.name = this.Name;
            _sCut.keys_pressed = e;
            shortcuts.run_general_shortcuts(_sCut);

            //Optælling inkl. pantebrug
            if (!GbEmployeeLogin.Visible && e.KeyCode == Keys.F3)
                buGodkendKasseOptaelling.PerformClick();

            //Optælling uden pantebrug
            if (!GbEmployeeLogin.Visible && e.KeyCode == Keys.F5)
                buSkuffeOpKasseOptaelling.PerformClick();

            // F3, F5 and F7 work only while the login panel is hidden. F2 and F6 work only while
            // it is visible, so a key never clicks a button on a hidden panel.
            if (!GbEmployeeLogin.Visible && e.KeyCode == Keys.F7)
                buFortrydKasseOptaelling.PerformClick();

            // F2 clicks BtnCloseLogin and F6 clicks BtnOpenLogin, using PerformClick so their
            // Click handlers run as if the button was pressed.
            if (GbEmployeeLogin.Visible && e.KeyCode == Keys.F2)
                BtnCloseLogin.PerformClick();

            if (GbEmployeeLogin.Visible && e.KeyCode == Keys.F6)
                BtnOpenLogin.PerformClick();

        }

        // InitializeLayout opstsilning til UltraGrid (GridPaymentDetail)
        private void GridPaymentDetail_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Running column order. Each visible column takes the next value as its header
            // position, so PayType gets 1 and Amount gets 2.
            int _SortNum = 0;


            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand _GridBand = e.Layout.Bands[0];
            // Hides every column of the first band first. Only the columns switched back on below
            // stay visible, so new columns in the table stay hidden.
            for (int i = 0; i <= _GridBand.Columns.Count - 1; i++)
            {
                _GridBand.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = _GridBand.Columns[i];
            }

            // PayType comes from the pay-type query and Amount is the column Load adds. Both keys
            // must exist in the bound table for these lookups to work.
            _SortNum = _SortNum + 1;
            _GridBand.Columns["PayType"].Header.Caption = "Type";
            _GridBand.Columns["PayType"].Width = 150;
            _GridBand.Columns["PayType"].Header.VisiblePosition = _SortNum;
            _GridBand.Columns["PayType"].Hidden = false;
            _GridBand.Columns["PayType"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            _GridBand.Columns["PayType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _GridBand.Columns["PayType"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            _SortNum = _SortNum + 1;
            _GridBand.Columns["Amount"].Header.Caption = "Beløb";
            _GridBand.Columns["Amount"].Width = 150;
            _GridBand.Columns["Amount"].Header.VisiblePosition = _SortNum;
            _GridBand.Columns["Amount"].Hidden = false;
            _GridBand.Columns["Amount"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            _GridBand.Columns["Amount"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _GridBand.Columns["Amount"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Clicking a cell selects the whole row, with extended, drag-based multi-row
            // selection, and the shared override helper is applied last on top of these settings.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings(GridPaymentDetail, true, true, true);
        }

        private void GridPaymentDetail_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
        }


        // InitializeLayout opstsilning til UltraGrid (GridWithdrawsDetail)
        private void GridWithdrawsDetail_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Same layout pattern as GridPaymentDetail, but keyed on Item2 and Item3. These are
            // the property names of the Tuple entries the withdrawal list holds.
            int _SortNum = 0;

            e.Layout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            e.Layout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;

            Infragistics.Win.UltraWinGrid.UltraGridBand _GridBand = e.Layout.Bands[0];
            for (int i = 0; i <= _GridBand.Columns.Count - 1; i++)
            {
                _GridBand.Columns[i].Hidden = true;
                Utilities.GridFilter.@default = _GridBand.Columns[i];
            }

            // Item2 is the tuple's string part, shown as Type. Item1, the date, and Item4, the
            // int, stay hidden.
            _SortNum = _SortNum + 1;
            _GridBand.Columns["Item2"].Header.Caption = "Type";
            _GridBand.Columns["Item2"].Width = 150;
            _GridBand.Columns["Item2"].Header.VisiblePosition = _SortNum;
            _GridBand.Columns["Item2"].Hidden = false;
            _GridBand.Columns["Item2"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            _GridBand.Columns["Item2"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            _GridBand.Columns["Item2"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            // Item3 is the tuple's decimal part, shown right-aligned as Beløb at position 2.
            _SortNum = _SortNum + 1;
            _GridBand.Columns["Item3"].Header.Caption = "Beløb";
            _GridBand.Columns["Item3"].Width = 150;
            _GridBand.Columns["Item3"].Header.VisiblePosition = _SortNum;
            _GridBand.Columns["Item3"].Hidden = false;
            _GridBand.Columns["Item3"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
            _GridBand.Columns["Item3"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            _GridBand.Columns["Item3"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.ExtendedAutoDrag;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            // Applied after the column setup, as in the payment grid, so both detail grids share
            // the same override settings.
            Functions.ultragrid.set_grid_override_settings(GridWithdrawsDetail, true, true, true);
        }

        private void GridWithdrawsDetail_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
        }

    }
}
