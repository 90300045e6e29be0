/*
 * Runs the payment step of a sale as a modal form. The caller fills the public tables with sale
 * lines, payment lines and the sale header, then shows the form. UpdateFormTotal works out the
 * total, the amount still missing and the change, and decides which buttons can be used.
 * MakePayMent adds a payment line or merges it into an existing one, and writes it to the database
 * at once. Every user action ends by calling UpdateFormTotal again, whether it is a pay type
 * choice, a shortcut, a currency switch, a discount or a delete. Approval sends any automatic card
 * lines to the terminal helpers before the form closes with OK, and the two cancel buttons close
 * it with Cancel or No.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Reports;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class NorroNixShow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set by the constructor. When it is true, an overpaid sale can be approved at once, and a
        /// sale with exactly nothing missing can be approved only when payment lines exist. When it
        /// is false, UpdateFormTotal first checks the negative and zero cases against the return
        /// and exchange patterns.
        /// </summary>
        private bool AllowZero;
        /// <summary>
        /// Header of the sale. MakePayMent reads Rows[0]["Id"] for every new payment line, so the
        /// caller must fill this table with at least one row before any payment is made.
        /// </summary>
        public DataTable _dtPayKart = new DataTable();
        /// <summary>
        /// Sale lines. Only their ItemAmount column is used, and its sum is the total before the
        /// end discount.
        /// </summary>
        public DataTable _dtPosLines = new DataTable();
        /// <summary>
        /// Payment lines, bound to uGridPayment in Load. The grid layout needs the LineNumber,
        /// PayType, Amount, AmountRounded and Valuta columns, and inserts also fill Company and Id.
        /// </summary>
        public DataTable _dtPosPayLines = new DataTable();
        /// <summary>
        /// Pay types listed in ucbPayType; Load replaces this table. The handlers read the PayType,
        /// IsRoundingType, MergeType, IsBetalingsKort and IsAutomaticCard columns from its rows.
        /// </summary>
        public DataTable _dtPosPayTypes = new DataTable();
        /// <summary>
        /// Raw settings table from the database. Load copies its row into _PosSettings only when
        /// there is exactly one row.
        /// </summary>
        public DataTable _dtPosSettings = new DataTable();
        /// <summary>
        /// Typed settings used by the shortcut buttons, the secondary currency and the test-run
        /// flag. Load replaces this instance with a fresh one.
        /// </summary>
        Landaro.Utilities.EF.PosSettings _PosSettings = new Landaro.Utilities.EF.PosSettings();
        /// <summary>
        /// Step passed to the rounding helper for every rounded figure on the form. The caller can
        /// change it before the form loads.
        /// </summary>
        public decimal _roundTo = 0.5M;
        /// <summary>
        /// Total after the end discount. UpdateFormTotal leaves it converted into the selected
        /// currency, while MakePayMent recomputes it in the primary currency.
        /// </summary>
        private decimal _sumLines = 0.00M;
        /// <summary>
        /// Rounded form of _sumLines. Because it is computed before the currency conversion, it
        /// stays in the primary currency.
        /// </summary>
        private decimal _sumLinesRounded = 0.00M;
        /// <summary>
        /// _sumLinesUR holds the ItemAmount sum before the end discount is taken off. It is handed
        /// to the discount dialog together with _sumLinesRoundedUR.
        /// </summary>
        private decimal _sumLinesUR = 0.00M;
        private decimal _sumLinesRoundedUR = 0.00M;
        /// <summary>
        /// Sum of Amount over all payment lines, converted into the selected currency by
        /// UpdateFormTotal.
        /// </summary>
        private decimal _sumPayLinesModtaget = 0.00M;
        
        /// <summary>
        /// Converted total minus what has been received. A positive value means money is still
        /// owed, and a negative value means too much was paid.
        /// </summary>
        private decimal _mangler = 0.00M;
        /// <summary>
        /// _mangler rounded with _roundTo. The sign is kept by rounding the absolute value and
        /// negating the result again.
        /// </summary>
        private decimal _manglerRounded = 0.00M;

        /// <summary>
        /// End discount as an amount. Load resets it to zero, buSlutRabat_Click sets it from the
        /// discount dialog, and every UpdateFormTotal call passes it in.
        /// </summary>
        public decimal _bundrabatBelob = 0.00M;
        /// <summary>
        /// End discount as a percent. It is only displayed and handed back to the discount dialog,
        /// and it is not used in any sum here.
        /// </summary>
        public decimal _bundrabatProcent = 0.00M;
        /// <summary>
        /// Total line discount, set by the caller and only displayed in its label.
        /// </summary>
        public decimal _linjeRabatBelob = 0.00M;

        /// <summary>
        /// Copied from the RunPosTestEnvironment setting. When it is true, many steps show message
        /// boxes with intermediate values.
        /// </summary>
        private bool _TestRun;

        /// <summary>
        /// Set by the constructor. It chooses which pay type list Load reads, and it makes
        /// BtnShortcutStatus also require each shortcut text to be a listed pay type.
        /// </summary>
        private bool CountTypeOnly;
        /// <summary>
        /// Set by the caller. When it is true, Load sends the amount to a separate display window
        /// if such a window is found.
        /// </summary>
        public bool _useDisplay;

        /// <summary>
        /// Primary units per 100 units of the selected currency. With 100 the primary currency is
        /// selected and every conversion factor is 1. With 745, an amount of 10.00 entered is
        /// booked as 74.50.
        /// </summary>
        decimal Currency = 100.00M;
        /// <summary>
        /// Currency name shown in the "Modtag nu" label. It is always switched together with
        /// Currency.
        /// </summary>
        string CurrencyName = GlobalVar.ActiveStdValuta;
        /// <summary>
        /// The payment screen of a sale (not only the counting of payment types).
        /// </summary>
        public NorroNixShow(bool _AllowZero) : this(_AllowZero, false)
        {
        }

        /// <summary>
        /// InitializeComponent runs first so that the controls exist. The flags are only stored
        /// here, and all data loading happens in Load.
        /// </summary>
        public NorroNixShow(bool _AllowZero, bool _CountTypeOnly)
        {
            InitializeComponent();
            AllowZero = _AllowZero;
            CountTypeOnly = _CountTypeOnly;
        }

        /// <summary>
        /// Adds the 0x200 bit to the window class style on top of whatever the base form sets. This
        /// applies each time the window handle is created.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams myCp = base.CreateParams;
                myCp.ClassStyle = myCp.ClassStyle | 0x200;
                return myCp;
            }
        }

        #region __methods...
        /// <summary>
        /// Shows or hides the four shortcut buttons. A button with empty text is always hidden, and
        /// any other button takes the value of status. In count mode a button is also hidden unless
        /// some pay type row's PayType equals the button's text.
        /// </summary>
        private void BtnShortcutStatus(Boolean status)
        {
            if (CountTypeOnly)
            {
                // The column array is only iterated by Any, and the predicate ignores the column.
                // Each test is therefore true when the table has at least one column and some
                // row's PayType matches the configured text.
                var listWithColumns = _dtPosPayTypes.Columns.Cast<DataColumn>().ToArray();
                var payType1 = (from DataRow row in _dtPosPayTypes.AsEnumerable()
                                  where listWithColumns.Any(col => row["PayType"].ToString() == _PosSettings.PayType1OnSaleTxt)
                                  select row).Any();

                var payType2 = (from DataRow row in _dtPosPayTypes.AsEnumerable()
                                  where listWithColumns.Any(col => row["PayType"].ToString() == _PosSettings.PayType2OnSaleTxt)
                                  select row).Any();
                var payType3 = (from DataRow row in _dtPosPayTypes.AsEnumerable()
                                  where listWithColumns.Any(col => row["PayType"].ToString() == _PosSettings.PayType3OnSaleTxt)
                                  select row).Any();
                var payType4 = (from DataRow row in _dtPosPayTypes.AsEnumerable()
                                  where listWithColumns.Any(col => row["PayType"].ToString() == _PosSettings.PayType4OnSaleTxt)
                                  select row).Any();

                // The text checked here is what Load copied from the settings, so a shortcut
                // without configured text stays hidden whatever status is.
                if (!payType1 || string.IsNullOrEmpty(BtnShortcut01.Text))
                {
                    BtnShortcut01.Visible = false;
                }
                else { BtnShortcut01.Visible = status; }

                if (!payType2 || string.IsNullOrEmpty(BtnShortcut02.Text))
                {
                    BtnShortcut02.Visible = false;
                }
                else { BtnShortcut02.Visible = status; }

                if (!payType3 || string.IsNullOrEmpty(BtnShortcut03.Text))
                {
                    BtnShortcut03.Visible = false;
                }
                else { BtnShortcut03.Visible = status; }

                if (!payType4 || string.IsNullOrEmpty(BtnShortcut04.Text))
                {
                    BtnShortcut04.Visible = false;
                }
                else { BtnShortcut04.Visible = status; }
            }
            else
            {
                // Outside count mode only the button text decides, and the pay type list is not
                // consulted.
                if (string.IsNullOrEmpty(BtnShortcut01.Text))
                {
                    BtnShortcut01.Visible = false;
                }
                else { BtnShortcut01.Visible = status; }

                if (string.IsNullOrEmpty(BtnShortcut02.Text))
                {
                    BtnShortcut02.Visible = false;
                }
                else { BtnShortcut02.Visible = status; }

                if (string.IsNullOrEmpty(BtnShortcut03.Text))
                {
                    BtnShortcut03.Visible = false;
                }
                else { BtnShortcut03.Visible = status; }

                if (string.IsNullOrEmpty(BtnShortcut04.Text))
                {
                    BtnShortcut04.Visible = false;
                }
                else { BtnShortcut04.Visible = status; }
            }
        }
        #endregion

        #region __event...
        /// <summary>
        /// Sets up the form in a fixed order: bind the grid, read the settings and pay types, build
        /// the shortcut buttons, read the test flag, then click shortcut 1. That click is the only
        /// step of Load that computes the totals; without it, the fields keep their designer values
        /// until the first user action.
        /// </summary>
        private void NorroNixShow_Load(object sender, EventArgs e)
        {
            // Lets NorroNixShow_KeyDown see function keys even while a child control has focus.
            this.KeyPreview = true;
            // The grid shows the caller's payment lines directly. Rows added to _dtPosPayLines
            // therefore appear in the grid, and rows deleted through the grid leave the same
            // table.
            uGridPayment.Dock = DockStyle.Fill;
            uGridPayment.DataSource = _dtPosPayLines;

            // Settings are read from the database on every load. The new _PosSettings starts empty
            // and is filled below only when exactly one settings row exists.
            _dtPosSettings = Landaro.DAL.DBPosFunc.GetPosSettings();
            _PosSettings = new Landaro.Utilities.EF.PosSettings();

            LblReceivedNow.Text = "Modtag nu (" + CurrencyName + ")";

            
            // Count mode reads its pay type list through a connection that is opened here and
            // disposed by the using block. The normal mode reads the active pay types instead.
            if (CountTypeOnly)
            {
                using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
                {
                    _dtPosPayTypes = Landaro.DAL.db_pos_func.GetPosPayTypesOptal(conn.da);
                }
            }
            else
            {
                _dtPosPayTypes = Landaro.DAL.DBPosFunc.GetPosPayTypesIsActive();
            }

            // DisplayMember and ValueMember are both PayType. The combo's Text is therefore the
            // pay type name that MakePayMent stores on each line and compares with existing lines.
            ucbPayType.DataSource = _dtPosPayTypes;
            ucbPayType.DisplayMember = "PayType";
            ucbPayType.ValueMember = "PayType";

            // All shortcuts start hidden. Each one is shown below only when both its pay type and
            // its text are configured.
            BtnShortcut01.Visible = false;
            BtnShortcut02.Visible = false;
            BtnShortcut03.Visible = false;
            BtnShortcut04.Visible = false;

            // With zero or several settings rows, the else branch blanks every shortcut setting,
            // and the secondary currency name and rate keep their defaults.
            if (_dtPosSettings.Rows.Count == 1)
            {
                _PosSettings.PayType1OnSaleTxt = _dtPosSettings.Rows[0]["PayType1OnSaleTxt"].ToString();
                _PosSettings.PayType2OnSaleTxt = _dtPosSettings.Rows[0]["PayType2OnSaleTxt"].ToString();
                _PosSettings.PayType3OnSaleTxt = _dtPosSettings.Rows[0]["PayType3OnSaleTxt"].ToString();
                _PosSettings.PayType4OnSaleTxt = _dtPosSettings.Rows[0]["PayType4OnSaleTxt"].ToString();
                _PosSettings.PayType1OnSale = _dtPosSettings.Rows[0]["PayType1OnSale"].ToString();
                _PosSettings.PayType2OnSale = _dtPosSettings.Rows[0]["PayType2OnSale"].ToString();
                _PosSettings.PayType3OnSale = _dtPosSettings.Rows[0]["PayType3OnSale"].ToString();
                _PosSettings.PayType4OnSale = _dtPosSettings.Rows[0]["PayType4OnSale"].ToString();
                _PosSettings.SecondaryCurrencyName = _dtPosSettings.Rows[0]["SecondaryCurrencyName"].ToString();
                decimal decSecondaryCurrencyRate = 0.0M;
                // A missing or unparsable rate leaves 0 here; the secondary amounts are then not
                // computed.
                decimal.TryParse(System.Convert.ToString(_dtPosSettings.Rows[0]["SecondaryCurrencyRate"]), out decSecondaryCurrencyRate);
                _PosSettings.SecondaryCurrencyRate = decSecondaryCurrencyRate;
                // These direct casts need non-null boolean values in the three columns.
                _PosSettings.ItemPriceInclVat = (Boolean)_dtPosSettings.Rows[0]["ItemPriceInclVat"];
                _PosSettings.RunPosTestEnvironment = (Boolean)_dtPosSettings.Rows[0]["RunPosTestEnvironment"];
                _PosSettings.PosCardIntegration = (Boolean)_dtPosSettings.Rows[0]["PosCardIntegration"];

                // & evaluates both sides. Both strings are non-null here because they come from
                // ToString.
                if (_PosSettings.PayType1OnSale != "" & _PosSettings.PayType1OnSaleTxt != "")
                {
                    BtnShortcut01.Visible = true;
                }
                if (_PosSettings.PayType2OnSale != "" & _PosSettings.PayType2OnSaleTxt != "")
                {
                    BtnShortcut02.Visible = true;
                }
                if (_PosSettings.PayType3OnSale != "" & _PosSettings.PayType3OnSaleTxt != "")
                {
                    BtnShortcut03.Visible = true;
                }
                if (_PosSettings.PayType4OnSale != "" & _PosSettings.PayType4OnSaleTxt != "")
                {
                    BtnShortcut04.Visible = true;
                }
            }
            else
            {
                _PosSettings.PayType1OnSaleTxt = "";
                _PosSettings.PayType2OnSaleTxt = "";
                _PosSettings.PayType3OnSaleTxt = "";
                _PosSettings.PayType4OnSaleTxt = "";
                _PosSettings.PayType1OnSale = "";
                _PosSettings.PayType2OnSale = "";
                _PosSettings.PayType3OnSale = "";
                _PosSettings.PayType4OnSale = "";
            }
            // The button texts are set after the visibility checks, so that BtnShortcutStatus can
            // then hide any button whose text is empty.
            BtnShortcut01.Text = _PosSettings.PayType1OnSaleTxt;
            BtnShortcut02.Text = _PosSettings.PayType2OnSaleTxt;
            BtnShortcut03.Text = _PosSettings.PayType3OnSaleTxt;
            BtnShortcut04.Text = _PosSettings.PayType4OnSaleTxt;

            // This call decides visibility again from the texts alone. A button whose text is set
            // but whose pay type is empty becomes visible here, and its click then only recomputes
            // the totals.
            BtnShortcutStatus(true);

            // The currency buttons show the primary currency name and the configured secondary
            // currency name.
            BtnPrimaryCurrency.Text = GlobalVar.ActiveStdValuta;
            BtnSecondaryCurrency.Text = _PosSettings.SecondaryCurrencyName;

            // The end discount is reset on each load, so any values the caller put in these fields
            // before showing the form are replaced by zero.
            _bundrabatProcent = 0.00M;
            _bundrabatBelob = 0.00M;

            Boolean decTestRun;
            // The boolean is converted to text and parsed back, which gives the same value.
            Boolean.TryParse(System.Convert.ToString(_PosSettings.RunPosTestEnvironment), out decTestRun);
            _TestRun = decTestRun;

            // PerformClick runs the shortcut 1 handler, which selects its pay type and calls
            // UpdateFormTotal. This gives the first suggested amount.
            if (_PosSettings.PayType1OnSale != "" & _PosSettings.PayType1OnSaleTxt != "")
            {
                BtnShortcut01.PerformClick();
            }

            if (_useDisplay)
            {
                // The display is found by its exact window title. A zero handle means that no such
                // window exists, and then nothing is sent.
                int posDisplay = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (posDisplay != 0)
                {
                    decimal _betalingi_alt = 0.00M;
                    // TbxPayNow holds whatever UpdateFormTotal put there. A value that does not
                    // parse is sent as 0.
                    decimal.TryParse((TbxPayNow.Value).ToString(), out _betalingi_alt);

                    // Two messages are sent. Each is a line number and a text separated by a
                    // semicolon: first the caption, then the amount.
                    SendArgs((IntPtr)posDisplay, "1;Til betaling i alt");
                    string _ialtnow = "2;Kr. " + _betalingi_alt.ToString();
                    SendArgs((IntPtr)posDisplay, _ialtnow);
                }
            }
        }
        /// <summary>
        /// Sends a string to another window with WM_COPYDATA, and SendMessage returns only after
        /// the target has handled it. cbData allows two bytes per char plus one char more, so
        /// "1;Til betaling i alt" (20 chars) gives 42. Only Length chars are copied into the
        /// allocated block. The struct is disposed in finally even if SendMessage throws, and the
        /// method returns true whenever it returns.
        /// </summary>
        public static bool SendArgs(IntPtr targetHWnd, string args)
        {
            Win32.CopyDataStruct cds = new Win32.CopyDataStruct();
            try
            {
                cds.cbData = (args.Length + 1) * 2;
                cds.lpData = Win32.LocalAlloc(0x0040, cds.cbData);
                System.Runtime.InteropServices.Marshal.Copy(args.ToCharArray(), 0, cds.lpData, args.Length);
                cds.dwData = (IntPtr)1;
                Win32.SendMessage(targetHWnd, Win32.WM_COPYDATA, IntPtr.Zero, ref cds);
            }
            finally
            {
                cds.Dispose();
            }

            return true;
        }
        
        /// <summary>
        /// Approves the sale. Payment lines whose pay type is marked both as a payment card and as
        /// automatic are charged one after another through the terminal helpers. The form closes
        /// with OK only when every such line has been handled, or at once when there are no such
        /// lines. On a failure the button is enabled again, the form stays open and the later card
        /// lines are not tried.
        /// </summary>
        private void buOk_Click(object sender, EventArgs e)
        {
            if (_TestRun)
            {
                LandaroMessageBox.Show("_bundrabatBelob:" + _bundrabatBelob.ToString() + " _bundrabatProcent:" + _bundrabatProcent.ToString());
            }
            // The button stays disabled while processing runs. Each failure path and the success
            // path enable it again.
            buOk.Enabled = false;

            Boolean carOrder = false;
            Boolean doContinue = false;
            int cardCount = 0;
            Boolean cardFailed = false;


            // First pass: counts the card lines. A payment line is counted once for each matching
            // row in _dtPosPayTypes.
            foreach (DataRow _rowPosLines in _dtPosPayLines.Rows)
            {
                foreach (DataRow _rowPosPayTypes in _dtPosPayTypes.Rows)
                {
                    if (_rowPosPayTypes["PayType"].ToString() == _rowPosLines["PayType"].ToString() && (Boolean)_rowPosPayTypes["IsBetalingsKort"] && (Boolean)_rowPosPayTypes["IsAutomaticCard"])
                    {
                        carOrder = true;
                        cardCount = cardCount + 1;
                    }
                }
            }

            if (carOrder)
            {
                // Second pass: lines are handled in table order. The guard skips all later lines
                // once the count has reached zero or a card has failed.
                foreach (DataRow _rowPosLines in _dtPosPayLines.Rows)
                {
                    if (!doContinue && !cardFailed)
                    {
                        foreach (DataRow _rowPosPayTypes in _dtPosPayTypes.Rows)
                        {
                            if (_rowPosPayTypes["PayType"].ToString() == _rowPosLines["PayType"].ToString() && (Boolean)_rowPosPayTypes["IsBetalingsKort"] && (Boolean)_rowPosPayTypes["IsAutomaticCard"])
                            {

                                decimal _AmountToPay = 0.00M;
                                // An Amount that does not parse is treated as 0, so the line
                                // counts as having nothing to charge.
                                decimal.TryParse(_rowPosLines["Amount"].ToString(), out _AmountToPay);

                                // A line with a zero amount is not sent to the terminal, and counts as done.
                                if (_AmountToPay == 0.00M)
                                {
                                    cardCount = cardCount - 1;
                                    if (cardCount == 0) { doContinue = true; }
                                }
                                else
                                {
                                    // RunDKEXE starts the terminal step for this amount, and false
                                    // counts as a failure. The result is then read back as a table
                                    // that must have exactly one row.
                                    if (Landaro.Functions.DkExeFunc.RunDKEXE(_AmountToPay))
                                    {
                                        System.Data.DataTable _dtDkExeResult = Landaro.Functions.DkExeFunc.ReadDkExeXml();
                                        if (_dtDkExeResult.Rows.Count == 1)
                                        {
                                            // HandleReturnCode gets the result and the sale Id and
                                            // decides whether the line succeeded. False counts as
                                            // a failure.
                                            if (DKEXEHandle.HandleReturnCode(_dtDkExeResult, _rowPosLines["Id"].ToString()))
                                            {
                                                int intReturnCode = 0;
                                                int.TryParse(_dtDkExeResult.Rows[0]["ReturnCode"].ToString(), out intReturnCode);
                                                // Return code 8 starts a follow-up loop. The helper
                                                // is run again with the extra arguments and the new
                                                // result is read, until the code read is no longer
                                                // 8.
                                                if (intReturnCode == 8)
                                                {
                                                    while (intReturnCode == 8)
                                                    {
                                                        doContinue = false;
                                                        doContinue = Landaro.Functions.DkExeFunc.RunDKEXE(_AmountToPay, 1, "ReceiptPrinted");
                                                        DataTable _dtDkExeResult2 = Landaro.Functions.DkExeFunc.ReadDkExeXml();
                                                        // The code is reset before each read, so a result
                                                        // without exactly one row ends the loop with code 0.
                                                        intReturnCode = 0;
                                                        // Row 0 is read only after the row count is checked.
                                                        if (_dtDkExeResult2.Rows.Count == 1)
                                                        {
                                                            int.TryParse(_dtDkExeResult2.Rows[0]["ReturnCode"].ToString(), out intReturnCode);
                                                            if (DKEXEHandle.HandleReturnCode(_dtDkExeResult2, _rowPosLines["Id"].ToString()))
                                                            {
                                                                cardCount = cardCount - 1;
                                                                if (cardCount == 0) { doContinue = true; }
                                                            }
                                                            else
                                                            {
                                                                buOk.Enabled = true;
                                                                doContinue = false;
                                                                cardFailed = true;
                                                            }

                                                        }
                                                        else
                                                        {
                                                            buOk.Enabled = true;
                                                            doContinue = false;
                                                            cardFailed = true;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Any other accepted code finishes the line. The
                                                    // count drops by one, and reaching zero lets the
                                                    // form close.
                                                    cardCount = cardCount - 1;
                                                    if (cardCount == 0) { doContinue = true; }
                                                }
                                            }
                                            else
                                            {
                                                buOk.Enabled = true;
                                                doContinue = false;
                                                cardFailed = true;
                                            }
                                        }
                                        else
                                        {
                                            buOk.Enabled = true;
                                            doContinue = false;
                                            cardFailed = true;
                                            // This break leaves only the pay type loop. cardFailed
                                            // keeps the outer loop from handling any further
                                            // lines.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        buOk.Enabled = true;
                                        doContinue = false;
                                        cardFailed = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Without card lines no terminal step runs, and the form closes at once.
                doContinue = true;
                buOk.Enabled = true;
            }

            // doContinue is true only when every card line has finished. After a failure it is
            // false, and the form stays open.
            if (doContinue)
            {
                buOk.Enabled = true;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Sets up the payment grid. Every column is first hidden, then five columns are shown in a
        /// fixed order with captions and widths, and an unbound delete-button column is added last.
        /// The column indexers require the five named columns to exist in _dtPosPayLines.
        /// </summary>
        private void uGridPayment_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {

            int int_icount = 0;

            UltraGridBand band = e.Layout.Bands[0];

            // Because everything is hidden first, any extra column in the table stays invisible
            // unless it is named below.
            for (int a = 0; a <= band.Columns.Count - 1; a++)
            {
                band.Columns[a].Hidden = true;
                GridFilter.@default = band.Columns[a];
            }

            // int_icount counts up from 1, so each Header.VisiblePosition follows the order in
            // which the columns are set up here.
            int_icount = int_icount + 1;
            band.Columns["LineNumber"].Header.Caption = "#";
            band.Columns["LineNumber"].Width = 50;
            band.Columns["LineNumber"].Hidden = false;
            band.Columns["LineNumber"].Header.VisiblePosition = int_icount;
            band.Columns["LineNumber"].SortIndicator = SortIndicator.Ascending;
            band.Columns["LineNumber"].CellAppearance.TextHAlign = HAlign.Right;


            int_icount = int_icount + 1;
            band.Columns["PayType"].Header.Caption = "Type";
            band.Columns["PayType"].Width = 150;
            band.Columns["PayType"].Header.VisiblePosition = int_icount;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].CellAppearance.TextHAlign = HAlign.Left;



            int_icount = int_icount + 1;
            band.Columns["Amount"].Header.Caption = "Beløb";
            band.Columns["Amount"].Width = 100;
            band.Columns["Amount"].Header.VisiblePosition = int_icount;
            band.Columns["Amount"].Hidden = false;
            band.Columns["Amount"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["Amount"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CurrencyPositiveWithoutTrailingZeros;

            int_icount = int_icount + 1;
            band.Columns["AmountRounded"].Header.Caption = "A.Beløb";
            band.Columns["AmountRounded"].Width = 100;
            band.Columns["AmountRounded"].Header.VisiblePosition = int_icount;
            band.Columns["AmountRounded"].Hidden = false;
            band.Columns["AmountRounded"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["AmountRounded"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CurrencyPositiveWithoutTrailingZeros;

            int_icount = int_icount + 1;
            band.Columns["Valuta"].Header.Caption = "Val";
            band.Columns["Valuta"].Width = 50;
            band.Columns["Valuta"].Header.VisiblePosition = int_icount;
            band.Columns["Valuta"].Hidden = false;
            band.Columns["Valuta"].CellAppearance.TextHAlign = HAlign.Left;

            int_icount = int_icount + 1;

            // The Exists check keeps a single DeleteButton column when this event runs again for
            // the same band.
            if (!band.Columns.Exists("DeleteButton")) band.Columns.Add("DeleteButton");
            band.Columns["DeleteButton"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Button;
            band.Columns["DeleteButton"].Hidden = false;
            band.Columns["DeleteButton"].Header.VisiblePosition = int_icount;
            band.Columns["DeleteButton"].Header.Caption = "";
            band.Columns["DeleteButton"].Width = 60;
            // ActivateOnly lets the cell be clicked as a button without entering edit mode. The
            // click itself is handled in uGridPayment_ClickCellButton.
            band.Columns["DeleteButton"].CellActivation = Activation.ActivateOnly;
            band.Columns["DeleteButton"].TabStop = false;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].MinWidth = 60;
            band.Columns["DeleteButton"].ExcludeFromColumnChooser = Infragistics.Win.UltraWinGrid.ExcludeFromColumnChooser.True;
            band.Columns["DeleteButton"].SortIndicator = SortIndicator.Disabled;
            band.Columns["DeleteButton"].CellAppearance.ImageHAlign = HAlign.Center;
            band.Columns["DeleteButton"].CellAppearance.ImageVAlign = VAlign.Middle;
            band.Columns["DeleteButton"].CellAppearance.Image = Shared_forms.Properties.Resources.Delete_16bit;
            band.Columns["DeleteButton"].CellButtonAppearance.ImageBackground = Shared_forms.Properties.Resources.Delete_16bit;

            // These lines set single-row selection on click before the shared grid settings helper
            // runs.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            Functions.ultragrid.set_grid_override_settings(uGridPayment,true,true,true,false);
        }

        /// <summary>
        /// Shows only the PayType column in the dropdown, sorted ascending. IsRoundingType and
        /// MergeType stay hidden but can still be read from the active row's cells.
        /// </summary>
        private void ucbPayType_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int int_icount = 0;

            ucbPayType.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            ucbPayType.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            ucbPayType.DisplayLayout.Override.RowSelectorHeaderAppearance.BackColor = System.Drawing.Color.Green;
            ucbPayType.DisplayLayout.Override.CellDisplayStyle = CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];

            for (int a = 0; a <= band.Columns.Count - 1; a++)
            {
                band.Columns[a].Hidden = true;
                GridFilter.@default = band.Columns[a];
            }

            int_icount = int_icount + 1;
            band.Columns["PayType"].Header.Caption = "Betalingstype";
            band.Columns["PayType"].Width = 275;
            band.Columns["PayType"].Hidden = false;
            band.Columns["PayType"].Header.VisiblePosition = int_icount;
            band.Columns["PayType"].SortIndicator = SortIndicator.Ascending;
            band.Columns["PayType"].CellAppearance.TextHAlign = HAlign.Left;
        }
        /// <summary>
        /// After a pay type is picked the totals are computed again, because the chosen type's
        /// rounding flag decides whether the suggested amount is rounded.
        /// </summary>
        private void ucbPayType_AfterCloseUp(object sender, EventArgs e)
        {
            UpdateFormTotal(_bundrabatBelob, true);
        }
        private void touchKeyBoardNumTal1_UserKeyPressedTal(object sender, TouchKeyBoard.KeyboardEventArgsTal e)
        {
        }

        /// <summary>
        /// Records the amount in TbxPayNow as a payment line of the selected pay type. Depending on
        /// MergeType, it either adds to an existing line of the same type or inserts a new line.
        /// The line is written to the database immediately. Exceptions are logged and reported to
        /// the user with a message.
        /// </summary>
        private void MakePayMent()
        {
            try
            {
                
                int int_lineNumber = 0;

                Boolean _updateline = false;

                // The total is recomputed here from the sale lines, in the primary currency,
                // instead of using the converted value that UpdateFormTotal left behind.
                _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", _dtPosLines);
                _sumLines = _sumLines - _bundrabatBelob;
                // Rounding works on the absolute value and then restores the sign, so the helper
                // only ever receives a non-negative amount.
                if (_sumLines < 0)
                {
                    decimal _tempSumLines = 0.00M;
                    decimal.TryParse(_sumLines.ToString(), out _tempSumLines);
                    _tempSumLines = _tempSumLines * -1; //Gør positiv

                    _sumLinesRounded = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_tempSumLines, _roundTo);

                    _sumLinesRounded = _sumLinesRounded * -1; // Gør negativ igen
                }
                else
                {
                    _sumLinesRounded = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_sumLines, _roundTo);
                }



                decimal _dif_d = 0.00M;
                // _dif_d is the rounding difference for the whole sale. If the helper turned 99.80
                // into 100.00, it would be 0.20, and a negative total gives the mirrored sign.
                _dif_d = _sumLinesRounded - _sumLines;

                decimal _afrundetModtaget = 0.00M;
                decimal _modtaget = 0.00M;

                
                // _afrundetModtaget sums the rounding already booked on payment lines, and
                // _modtaget sums their amounts. Both stay 0 when there are no lines.
                if (_dtPosPayLines.Rows.Count > 0)
                {
                    _afrundetModtaget = datatable_tools.SumCollunmInDataTable("AmountRounded", _dtPosPayLines);
                    _modtaget = datatable_tools.SumCollunmInDataTable("Amount", _dtPosPayLines);
                }

                decimal _payNow = 0.00M;
                // A value that does not parse, which includes an empty editor, counts as 0.
                decimal.TryParse(Convert.ToString(TbxPayNow.Value), out _payNow);

                // Converts the entered amount into the primary currency. With Currency 745, 10.00
                // entered becomes 74.50, and with 100 it is unchanged. Stored Amount values are
                // therefore always in the primary currency.
                _payNow = Math.Round((_payNow * (Currency / 100)), 2, MidpointRounding.AwayFromZero);

                if (_TestRun) 
                {
                    LandaroMessageBox.Show("IsRounded:" + _afrundetModtaget.ToString() + " With:" + _dif_d.ToString());
                }

                // The rounding flag comes from the active combo row. With no active row this line
                // throws, and the catch below reports the failure.
                if ((Boolean) ucbPayType.ActiveRow.Cells["IsRoundingType"].Value)
                {
                    decimal _rounden = 0.00M;
                    // If the rounding already booked on the lines equals _dif_d, this line adds
                    // none. Otherwise the full _dif_d is booked here, for example 0.20 when
                    // nothing has been booked yet.
                    if (_afrundetModtaget == _dif_d)
                    {
                        _rounden = 0.00M;
                    }
                    else
                    {
                        _rounden = _dif_d;
                    }

                    _updateline = false;
                    int _lineNoToUpdate = -1;
                    int _lineNoToUpdate2 = -1;
                    PosPayMergeType _mergeType = 0;
                    int tempMergeType = 0;
                    if (ucbPayType.ActiveRow != null)
                    {
                        // MergeType from the active row is cast to PosPayMergeType. A value that
                        // does not parse stays 0.
                        int.TryParse(ucbPayType.ActiveRow.Cells["MergeType"].Value.ToString(), out tempMergeType);
                        _mergeType = (PosPayMergeType)tempMergeType;
                    }
                    // Only MergeType values below 2 look for an existing line. Lines with the same
                    // PayType are offered in table order: AUTOMATIC merges into the first one,
                    // while ASK asks for each one and a No moves on to the next match.
                    if (_dtPosPayLines.Rows.Count > 0 && tempMergeType < 2)
                    {
                        
                        foreach (DataRow dr in _dtPosPayLines.Rows)
                        {
                            // _lineNoToUpdate is the row index in _dtPosPayLines, and it is also
                            // used for uGridPayment.Rows. This relies on the grid showing the rows
                            // in table order.
                            _lineNoToUpdate++;
                            if (dr["PayType"].ToString() == ucbPayType.Text)
                            {
                                if (_mergeType == PosPayMergeType.ASK)
                                {
                                    if (LandaroMessageBox.Show("Betalignstype findes på salget!" + "\n" + "\n" + "Skal den sammenlægges?", "www.possupport.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        _lineNoToUpdate2 = _lineNoToUpdate;
                                        _updateline = true;
                                        break;
                                    }
                                }
                                else if (_mergeType == PosPayMergeType.AUTOMATIC)
                                {
                                    _lineNoToUpdate2 = _lineNoToUpdate;
                                    _updateline = true;
                                    break;
                                }
                            }
                        }
                    }
                    
                    int_lineNumber = 0;
                    // A new line takes the LineNumber of the grid's last row plus one, and it gets
                    // 0 when the grid is empty. With last line number 3, the new line gets 4.
                    if (uGridPayment.Rows.Count > 0 && !_updateline)
                    {
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("Sidst brugte linjenummer: " + uGridPayment.Rows[uGridPayment.Rows.Count - 1].Cells["LineNumber"].Value.ToString());
                        }
                        string temp_linNum = uGridPayment.Rows[uGridPayment.Rows.Count - 1].Cells["LineNumber"].Value.ToString();
                        int.TryParse(temp_linNum, out int_lineNumber);
                        int_lineNumber = int_lineNumber + 1;

                        if (_TestRun)
                        {
                            
                            LandaroMessageBox.Show("Linenummer: " + temp_linNum + " næstenummer: " + int_lineNumber.ToString());
                        }
                    }

                    // On a merge, the converted amount and this payment's rounding are added to
                    // the chosen row. The table marks the row unchanged before DoUpdate writes it,
                    // given the row index and the key column list.
                    if (_updateline)
                    {
                        decimal _dbmodtaget = 0.00M;
                        decimal.TryParse(_dtPosPayLines.Rows[_lineNoToUpdate2]["Amount"].ToString(), out _dbmodtaget);

                        decimal _dbafrundetModtaget = 0.00M;
                        decimal.TryParse(_dtPosPayLines.Rows[_lineNoToUpdate2]["AmountRounded"].ToString(), out _dbafrundetModtaget);
                        _dtPosPayLines.Rows[_lineNoToUpdate2]["Amount"] = _dbmodtaget + _payNow;
                        _dtPosPayLines.Rows[_lineNoToUpdate2]["AmountRounded"] = _dbafrundetModtaget + _rounden;
                        _dtPosPayLines.AcceptChanges();
                        uGridPayment.Rows[_lineNoToUpdate2].Activate();
                        uGridPayment.Rows[_lineNoToUpdate2].Selected = true;
                        DbFunctionsAll.DoUpdate(_dtPosPayLines, _lineNoToUpdate2, 0, false, "Id|LineNumber|Company");
                    }
                    else if (!_updateline)
                    {
                        // A new line gets the company, the sale Id from the first row of
                        // _dtPayKart, the next line number, the pay type name and the amount
                        // already converted to the primary currency.
                        DataRow newRow = _dtPosPayLines.NewRow();
                        newRow["Company"] = GlobalVar.ActiveId;
                        newRow["Id"] = _dtPayKart.Rows[0]["Id"].ToString();
                        newRow["LineNumber"] = int_lineNumber;
                        newRow["PayType"] = ucbPayType.Text;
                        newRow["Amount"] = _payNow;
                        newRow["AmountRounded"] = _rounden;
                        newRow["Valuta"] = "DKK";
                        _dtPosPayLines.Rows.Add(newRow);
                        _dtPosPayLines.AcceptChanges();
                        // LineNumber is sorted ascending and the new number is the highest, so the
                        // new row is the grid's last row.
                        uGridPayment.Rows[uGridPayment.Rows.Count - 1].Activate();
                        uGridPayment.Rows[uGridPayment.Rows.Count - 1].Selected = true;
                        DbFunctionsAll.DoInsert(_dtPosPayLines, _dtPosPayLines.Rows.Count - 1, 0, false);
                        
                    }
                }
                else if (!(Boolean)ucbPayType.ActiveRow.Cells["IsRoundingType"].Value)
                {
                    // A non-rounding payment settles the rounding booked so far. When this payment
                    // makes the received amount equal the unrounded total, the line cancels it
                    // (0.20 booked gives -0.20). When it overpays and nothing is booked, it books
                    // _dif_d, and in all other cases 0.
                    decimal _rounden = 0.00M;

                    if (_payNow + _modtaget == _sumLines) //Der modtages i alt
                    {
                        _rounden = _afrundetModtaget * -1;
                    }
                    else if (_payNow + _modtaget > _sumLines & _afrundetModtaget == 0.00M & _dif_d != 0.00M)
                    {
                        _rounden = _dif_d;
                    }
                    else
                    {
                        _rounden = 0.00M;
                    }

                    _updateline = false;
                    int _lineNoToUpdate = -1;
                    int _lineNoToUpdate2 = -1;
                    PosPayMergeType _mergeType = 0;
                    int tempMergeType = 0;

                    if (ucbPayType.ActiveRow != null)
                    {
                        int.TryParse(ucbPayType.ActiveRow.Cells["MergeType"].Value.ToString(), out tempMergeType);
                        _mergeType = (PosPayMergeType)tempMergeType;
                    }

                    if (_dtPosPayLines.Rows.Count > 0 && tempMergeType < 2)
                    {
                        foreach (DataRow dr in _dtPosPayLines.Rows)
                        {
                            _lineNoToUpdate++;
                            if (dr["PayType"].ToString() == ucbPayType.Text)
                            {
                                if (_mergeType == PosPayMergeType.ASK)
                                {
                                    if (LandaroMessageBox.Show("Betalignstype findes på salget!" + "\n" + "\n" + "Skal den sammenlægges?", "www.possupport.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        _lineNoToUpdate2 = _lineNoToUpdate;
                                        _updateline = true;
                                        break;
                                    }
                                }
                                else if (_mergeType == PosPayMergeType.AUTOMATIC)
                                {
                                    _lineNoToUpdate2 = _lineNoToUpdate;
                                    _updateline = true;
                                    break;
                                }
                            }
                        }
                    }



                    int_lineNumber = 0;
                    // The next line number is computed here whether or not a merge was chosen, but
                    // only the insert uses it.
                    if (uGridPayment.Rows.Count > 0)
                    {
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("Sidst brugte linjenummer: " + uGridPayment.Rows[uGridPayment.Rows.Count - 1].Cells["LineNumber"].Value.ToString());
                        }
                        string temp_linNum = uGridPayment.Rows[uGridPayment.Rows.Count - 1].Cells["LineNumber"].Value.ToString();
                        int.TryParse(temp_linNum, out int_lineNumber);
                        int_lineNumber = int_lineNumber + 1;
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("Linenummer: " + temp_linNum + " næstenummer: " + int_lineNumber.ToString());
                        }
                    }
                    DataRow newRow;
                    if (_TestRun)
                    {
                        LandaroMessageBox.Show("Update: " + _updateline.ToString() + " _lineNoToUpdate: " + _lineNoToUpdate2.ToString());
                    }
                    // The index check guards the merge, and the else-if inserts a row only when no
                    // merge was chosen.
                    if (_updateline & _lineNoToUpdate2 >= 0)
                    {
                        decimal _dbmodtaget = 0.00M;
                        decimal.TryParse(_dtPosPayLines.Rows[_lineNoToUpdate2]["Amount"].ToString(), out _dbmodtaget);
                        decimal _dbafrundetModtaget = 0.00M;
                        decimal.TryParse(_dtPosPayLines.Rows[_lineNoToUpdate2]["AmountRounded"].ToString(), out _dbafrundetModtaget);
                        _dtPosPayLines.Rows[_lineNoToUpdate2]["Amount"] = (_dbmodtaget + _payNow);
                        _dtPosPayLines.Rows[_lineNoToUpdate2]["AmountRounded"] = (_dbafrundetModtaget + _rounden);
                        _dtPosPayLines.AcceptChanges();
                        uGridPayment.Rows[_lineNoToUpdate2].Activate();
                        uGridPayment.Rows[_lineNoToUpdate2].Selected = true;
                        DbFunctionsAll.DoUpdate(_dtPosPayLines, _lineNoToUpdate2, 0, false, "Id|LineNumber|Company");
                        _dtPosPayLines.AcceptChanges();
                        
                    }
                    else if (!_updateline)
                    {
                        newRow = _dtPosPayLines.NewRow();
                        newRow["Company"] = GlobalVar.ActiveId;
                        newRow["Id"] = _dtPayKart.Rows[0]["Id"].ToString();
                        newRow["LineNumber"] = int_lineNumber;
                        newRow["PayType"] = ucbPayType.Text;
                        newRow["Amount"] = _payNow;
                        newRow["AmountRounded"] = _rounden;
                        newRow["Valuta"] = "DKK";
                        _dtPosPayLines.Rows.Add(newRow);
                        _dtPosPayLines.AcceptChanges();
                        uGridPayment.Rows[uGridPayment.Rows.Count - 1].Activate();
                        uGridPayment.Rows[uGridPayment.Rows.Count - 1].Selected = true;
                        DbFunctionsAll.DoInsert(_dtPosPayLines, _dtPosPayLines.Rows.Count - 1, 0, false);
                        
                    }
                }
            }
            catch (Exception err)
            {
                // The log entry carries the current time with slashes, spaces and colons replaced
                // or removed. The user is then told to try again, and this handler does not undo
                // any change already made to the tables.
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "NorroNixShow.cs" +
                    " MakePayMent (#MakePayMent)", err, "");
                LandaroMessageBox.Show("Betalingen kunne ikke registreres!" + "\n" + "Prøv igen!", "www.possupport.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        /// <summary>
        /// Recomputes every figure on the form from the tables and the discount, and sets which
        /// controls can be used. The steps run in this order: the total before and after the end
        /// discount, the rounded totals, the conversion into the selected currency and the missing
        /// amount. Then it branches on the pay type's rounding flag and the sign of what is
        /// missing, and last it computes the secondary currency figures. Most branches either leave
        /// TbxPayNow editable with payment enabled, or make it read-only with approval enabled.
        /// </summary>
        private void UpdateFormTotal(decimal _slutRabatBelob, bool _showRoundUp)
        {
            //Sum amount
            _sumLines = datatable_tools.SumCollunmInDataTable("ItemAmount", _dtPosLines);
            _sumLinesUR = _sumLines;

            // These labels show primary currency values, taken before any conversion.
            lTotalUdenRabat.Text = _sumLines.ToString("#,##0.00");


            _sumLines = _sumLines - _slutRabatBelob;

            lTotalMedRabat.Text = _sumLines.ToString("#,##0.00");

            lTotalSlutRabatProcent.Text = _bundrabatProcent.ToString("#,##0.00");
            lTotalSlutRabatBelob.Text = _bundrabatBelob.ToString("#,##0.00");
            lTotalLinjeRabatBelob.Text = _linjeRabatBelob.ToString("#,##0.00");

            // A negative total, as for a return, is rounded by its absolute value with the sign
            // restored, and the end discount button is disabled. A zero or positive total enables
            // that button.
            if (_sumLines < 0)
            {
                decimal _tempSumLines = 0.00M;
                decimal.TryParse(_sumLines.ToString(), out _tempSumLines);
                _tempSumLines = _tempSumLines * -1; //Gør positiv

                _sumLinesRounded = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_tempSumLines, _roundTo);

                _sumLinesRounded = _sumLinesRounded * -1; // Gør negativ igen

                _tempSumLines = 0.00M;
                decimal.TryParse(_sumLinesUR.ToString(), out _tempSumLines);
                _tempSumLines = _tempSumLines * -1; //Gør positiv

                _sumLinesRoundedUR = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_tempSumLines, _roundTo);

                _sumLinesRoundedUR = _sumLinesRoundedUR * -1; // Gør negativ igen


                buSlutRabat.Enabled = false;
            }
            else
            {
                _sumLinesRounded = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_sumLines, _roundTo);
                _sumLinesRoundedUR = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_sumLinesUR, _roundTo);
                buSlutRabat.Enabled = true;
            };
            
            

            // Converts the total into the selected currency, so 149.00 with Currency 745 becomes
            // 20.00. _sumLinesRounded is not converted, so tbAfrundet shows the primary currency.
            _sumLines = Math.Round((_sumLines / (Currency / 100)), 2, MidpointRounding.AwayFromZero);

            tbTotalSalg.Value = _sumLines.ToString("#,##0.00");
            
            tbAfrundet.Value = _sumLinesRounded.ToString("#,##0.00");

            _sumPayLinesModtaget = datatable_tools.SumCollunmInDataTable("Amount", _dtPosPayLines);

            
            // Received amounts are stored in the primary currency and converted the same way, so
            // both sides of _mangler use the same currency. A total of 20.00 with 10.00 received
            // gives 10.00 missing.
            _sumPayLinesModtaget = Math.Round((_sumPayLinesModtaget / (Currency / 100)), 2, MidpointRounding.AwayFromZero);

            // _manglerRounded is then made by rounding the absolute value and restoring the sign,
            // as for the totals.
            _mangler = _sumLines - _sumPayLinesModtaget;
            if (_mangler < 0)
            {
                _manglerRounded = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_mangler * -1, _roundTo);
                _manglerRounded = _manglerRounded * -1;
            }
            else
            {
                _manglerRounded = GlobalFunctionsFunc.RoundUpOrDownToNearestPOS(_mangler, _roundTo);
            }

            // _forTbAmount, _forTbAmountRounded and _forTbAmountback end up as received, missing
            // and change. The Sec variants hold the same figures in the other currency.
            decimal _forTbAmount = 0.00M;
            decimal _forTbAmountSec = 0.00M;
            decimal _forTbAmountRounded = 0.00M;
            decimal _forTbAmountRoundedSec = 0.00M;
            decimal _forTbAmountback = 0.00M;
            decimal _forTbAmountbackSec = 0.00M;

            // With no active pay type row none of these branches run, the figures below start from
            // the zero defaults and the buttons keep their previous state.
            if (ucbPayType.ActiveRow != null)
            {
                if ((Boolean) ucbPayType.ActiveRow.Cells["IsRoundingType"].Value)
                {
                    // Rounding type with money still owed. The rounded missing amount is offered
                    // in TbxPayNow for editing, approval stays disabled and the change is zero in
                    // this branch.
                    if (_manglerRounded > 0)
                    {
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("_manglerRounded > 0");
                        }
                        TbxPayNow.Value = _manglerRounded.ToString("#,##0.00");


                        _forTbAmountRounded = _manglerRounded;

                        if (_manglerRounded < 0.00M)
                        {
                            _forTbAmountback = _manglerRounded * -1;
                        }
                        else
                        {
                            _forTbAmountback = 0.00M;
                        }

                        _forTbAmount = _sumPayLinesModtaget;
                        TbxPayNow.ReadOnly = false;
                        buMakeBetaling.Enabled = true;
                        BtnShortcutStatus(true);
                        buOk.Enabled = false;
                        TbxPayNow.Focus();
                        TbxPayNow.SelectAll();
                    }
                    else if (_manglerRounded < 0)
                    {
                        // Rounding type, overpaid. Nothing more is taken, and the change shown is
                        // the absolute overpayment, so -5.00 missing shows 5.00 change.
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("_manglerRounded < 0");
                        }
                        TbxPayNow.Value = 0.00M;

                        _forTbAmountRounded = 0.00M;

                        if (_manglerRounded < 0.00M)
                        {
                            _forTbAmountback = _manglerRounded * -1;
                        }
                        else
                        {
                            _forTbAmountback = 0.00M;
                        }
                        _forTbAmount = _sumPayLinesModtaget;

                        // With AllowZero the sale can be approved at once.
                        if (AllowZero)
                        {
                            if (_TestRun)
                            {
                                LandaroMessageBox.Show("Godkendes < 0 #_manglerRounded");
                            }
                            TbxPayNow.ReadOnly = true;
                            buMakeBetaling.Enabled = false;
                            BtnShortcutStatus(true);
                            buOk.Enabled = true;
                            buOk.Focus();
                        }
                        else if (_sumLines < 0 & _dtPosLines.Rows.Count > 0 & _dtPosPayLines.Rows.Count == 0)
                        {
                            // This case is a return with a negative total and no payment lines
                            // yet. The negative amount is offered read-only, and payment stays
                            // enabled so that the refund is booked as a line before approval.
                            if (_TestRun)
                            {
                                LandaroMessageBox.Show("Returnvare, hvor total beløb går < 0 #_manglerRounded");
                            }
                            TbxPayNow.Value = _manglerRounded.ToString("#,##0.00");
                            _forTbAmountRounded = _manglerRounded * -1;
                            _forTbAmountback = _manglerRounded * -1;

                            TbxPayNow.ReadOnly = true;
                            buMakeBetaling.Enabled = true;
                            BtnShortcutStatus(true);
                            buOk.Enabled = false;
                        }
                        else
                        {
                            // Any other overpayment goes straight to approval.
                            TbxPayNow.ReadOnly = true;
                            buMakeBetaling.Enabled = false;
                            BtnShortcutStatus(true);
                            buOk.Enabled = true;
                            buOk.Focus();
                        }
                        


                    }
                    else
                    {
                        // Rounding type with exactly nothing missing after rounding.
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("_manglerRounded ELSE");
                        }

                        TbxPayNow.Value = _manglerRounded.ToString("#,##0.00");

                        _forTbAmountRounded = _manglerRounded;

                        if (_manglerRounded < 0.00M)
                        {
                            _forTbAmountback = _manglerRounded * -1;
                        }
                        else
                        {
                            _forTbAmountback = 0.00M;
                        }
                        _forTbAmount = _sumPayLinesModtaget;

                        if (AllowZero)
                        {
                            // With AllowZero, approval needs at least one payment line and no
                            // change. When the positive and negative lines cancel out, for example
                            // +100 and -100, their size is shown as change (100). Otherwise a
                            // payment is asked for.
                            if (_forTbAmountback == 0.00M & _dtPosPayLines.Rows.Count > 0)
                            {
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Godkendes ELSE #_manglerRounded");
                                }
                                decimal _tempMinus = datatable_tools.SumCollunmInDataTableWhere("Amount", _dtPosPayLines, "Amount < 0");
                                decimal _tempPlus = datatable_tools.SumCollunmInDataTableWhere("Amount", _dtPosPayLines, "Amount > 0");
                                
                                if (_tempPlus == _tempMinus * -1) { _forTbAmountback = (_tempMinus * -1); };
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Godkendes ELSE #_manglerRounded FORTSAT: Plus:" + _tempPlus.ToString() + " Minus:" + _tempMinus.ToString());
                                }

                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                            else
                            {

                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("IKKE godkendes #_manglerRounded ELSE");
                                }
                                TbxPayNow.ReadOnly = false;
                                buMakeBetaling.Enabled = true;
                                BtnShortcutStatus(true);
                                buOk.Enabled = false;
                                TbxPayNow.Focus();
                                TbxPayNow.SelectAll();
                            }
                        }
                        else if (!AllowZero)
                        {
                            //Byttevare, hvis der kun er en vare, der er beløb i plus og beløbet går 0 sammen med rabatten.
                            if (_sumLines == 0.00M && _sumLinesRounded == 0.00M && _dtPosLines.Rows.Count > 1 && _dtPosPayLines.Rows.Count == 0)
                            {
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Byttevare, hvor total beløb går i 0 #Afrunding");
                                }
                                // The form books the zero payment itself. MakePayMent records the
                                // amount in TbxPayNow, which is 0 here, on the selected type, and
                                // then approval is enabled.
                                MakePayMent();
                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                            else if (_sumLines < 0 & _dtPosLines.Rows.Count > 0 & _dtPosPayLines.Rows.Count == 1)
                            {
                                // A negative total with exactly one payment line. The change is
                                // taken from the rounded total shown in tbAfrundet, with its sign
                                // flipped.
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Byttevare, hvor total beløb ikke går i 0 #Afrunding");
                                }

                                decimal _tbvalue = 0.00M;
                                decimal.TryParse(tbAfrundet.Value.ToString(), out _tbvalue);
                                _forTbAmountback =  _tbvalue* -1;
                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                            else
                            {
                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                        }
                    }
                }
                else if (!(Boolean)ucbPayType.ActiveRow.Cells["IsRoundingType"].Value)
                {
                    // Non-rounding types use the exact _mangler. The change is zero while money is
                    // owed, and for an overpayment it is taken from the rounded value.
                    if (_mangler > 0)
                    {
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("_mangler > 0");
                        }
                        TbxPayNow.Value = _mangler.ToString("#,##0.00");


                        _forTbAmountRounded = _mangler;

                        if (_mangler < 0.00M)
                        {
                            _forTbAmountback= _manglerRounded * -1;
                        }
                        else
                        {
                            _forTbAmountback = 0.00M;
                        }

                        _forTbAmount = _sumPayLinesModtaget;
                        TbxPayNow.ReadOnly = false;
                        buMakeBetaling.Enabled = true;
                        BtnShortcutStatus(true);
                        buOk.Enabled = false;
                        TbxPayNow.Focus();
                        TbxPayNow.SelectAll();
                    }
                    else if (_mangler < 0)
                    {
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("_mangler < 0");
                        }
                        TbxPayNow.Value = 0.00M;

                        _forTbAmountRounded = 0.00M;

                        if (_mangler < 0.00M)
                        {
                            _forTbAmountback = _manglerRounded * -1;
                        }
                        else
                        {
                            _forTbAmountback = 0.00M;
                        }
                        _forTbAmount = _sumPayLinesModtaget;

                        if (AllowZero)
                        {
                            if (_TestRun)
                            {
                                LandaroMessageBox.Show("Godkendes < 0 #_mangler");
                            }
                            TbxPayNow.ReadOnly = true;
                            buMakeBetaling.Enabled = false;
                            BtnShortcutStatus(true);
                            buOk.Enabled = true;
                            buOk.Focus();
                        }
                        else if (_sumLines < 0 & _dtPosLines.Rows.Count > 0 & _dtPosPayLines.Rows.Count == 0)
                        {
                            if (_TestRun)
                            {
                                LandaroMessageBox.Show("Returnvare, hvor total beløb går < 0 #_mangler");
                            }
                            TbxPayNow.Value = _mangler.ToString("#,##0.00");
                            _forTbAmountRounded = _mangler * -1;
                            _forTbAmountback = _mangler * -1;

                            TbxPayNow.ReadOnly = true;
                            buMakeBetaling.Enabled = true;
                            BtnShortcutStatus(true);
                            buOk.Enabled = false;
                        }
                        else
                        {
                            TbxPayNow.ReadOnly = true;
                            buMakeBetaling.Enabled = false;
                            BtnShortcutStatus(true);
                            buOk.Enabled = true;
                            buOk.Focus();
                        }



                    }
                    else
                    {
                        if (_TestRun)
                        {
                            LandaroMessageBox.Show("_mangler ELSE");
                        }

                        TbxPayNow.Value = 0.00M;

                        _forTbAmountRounded = _mangler;

                        if (_mangler < 0.00M)
                        {
                            _forTbAmountback = _manglerRounded * -1;
                        }
                        else
                        {
                            _forTbAmountback = 0.00M;
                        }
                        _forTbAmount = _sumPayLinesModtaget;

                        if (AllowZero)
                        {
                            if (_forTbAmountback == 0.00M & _dtPosPayLines.Rows.Count > 0)
                            {
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Godkendes ELSE #_mangler");
                                }
                                decimal _tempMinus = datatable_tools.SumCollunmInDataTableWhere("Amount", _dtPosPayLines, "Amount < 0");
                                decimal _tempPlus = datatable_tools.SumCollunmInDataTableWhere("Amount", _dtPosPayLines, "Amount > 0");

                                if (_tempPlus == _tempMinus * -1) { _forTbAmountback = (_tempMinus * -1); };
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Godkendes ELSE #_mangler FORTSAT: Plus:" + _tempPlus.ToString() + " Minus:" + _tempMinus.ToString());
                                }

                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                            else
                            {
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("IKKE godkendes ELSE #_mangler");
                                }
                                TbxPayNow.ReadOnly = false;
                                buMakeBetaling.Enabled = true;
                                BtnShortcutStatus(true);
                                buOk.Enabled = false;
                                TbxPayNow.Focus();
                                TbxPayNow.SelectAll();
                            }
                        }
                        else if (!AllowZero)
                        {
                            //Byttevare, hvis der kun er en vare, der er beløb i plus og beløbet går 0 sammen med rabatten.
                            if (_sumLines == 0.00M && _sumLinesRounded == 0.00M && _dtPosLines.Rows.Count > 1 && _dtPosPayLines.Rows.Count == 0)
                            {
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Byttevare, hvor total beløb går i 0 #ikkeAfrunding");
                                }
                                MakePayMent();
                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                            else if (_sumLines < 0 & _dtPosLines.Rows.Count > 0 & _dtPosPayLines.Rows.Count == 1)
                            {
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Byttevare, hvor total beløb ikke går i 0 #ikkeAfrunding");
                                }

                                decimal _tbvalue = 0.00M;
                                // This branch reads tbTotalSalg, the converted unrounded total,
                                // where the rounding branch reads tbAfrundet.
                                decimal.TryParse(tbTotalSalg.Value.ToString(), out _tbvalue);
                                _forTbAmountback = _tbvalue * -1;
                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                            else
                            {
                                TbxPayNow.ReadOnly = true;
                                buMakeBetaling.Enabled = false;
                                BtnShortcutStatus(true);
                                buOk.Enabled = true;
                                buOk.Focus();
                            }
                        }
                    }
                }
            }

            decimal decSecondaryCurrencyRate = 0.0M;
            decimal.TryParse(Convert.ToString(_PosSettings.SecondaryCurrencyRate), out decSecondaryCurrencyRate);

            // Primary currency selected: each secondary figure is the primary amount divided by
            // rate/100, so 149.00 at rate 745 gives 20.00. The rate is read again from the
            // settings on every call.
            if (Currency == 100)
            {
                // Without a secondary rate the secondary figures stay zero.
                if (decSecondaryCurrencyRate != 0.0M)
                {
                    _forTbAmountSec = Math.Round((_forTbAmount / (decSecondaryCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                    _forTbAmountRoundedSec = Math.Round((_forTbAmountRounded / (decSecondaryCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                    _forTbAmountbackSec = Math.Round((_forTbAmountback / (decSecondaryCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                // Secondary currency selected: the figures computed above are in that currency, so
                // they become the Sec values. Received is converted back to the primary currency,
                // and missing and change are recomputed against the discounted primary total in
                // lTotalMedRabat, each floored at zero, then converted again. For a total of
                // 149.00 with 10.00 received at rate 745, that gives 74.50 received, 74.50 missing
                // (10.00) and no change.
                _forTbAmountSec = _forTbAmount;
                _forTbAmountRoundedSec = _forTbAmountRounded;
                _forTbAmountbackSec = _forTbAmountback;

                _forTbAmount = Math.Round((_forTbAmountSec * (decSecondaryCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);

                decimal _lTotalMedRabat = 0.00M;
                // The label text was written with "#,##0.00" and is parsed back with the current
                // culture. A failed parse gives 0.
                decimal.TryParse(lTotalMedRabat.Text, out _lTotalMedRabat);
                _forTbAmountRounded = _lTotalMedRabat - _forTbAmount;
                if (_forTbAmountRounded < 0) {_forTbAmountRounded = 0.00M;}

                _forTbAmountback = _forTbAmount - _lTotalMedRabat;
                if (_forTbAmountback < 0) {_forTbAmountback = 0.00M;}

                _forTbAmountRoundedSec = Math.Round((_forTbAmountRounded / (decSecondaryCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                _forTbAmountbackSec = Math.Round((_forTbAmountback / (decSecondaryCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);

                // Change that rounds to zero in the secondary currency is also shown as zero in
                // the primary currency.
                if (_forTbAmountbackSec == 0.00M)
                {
                    _forTbAmountback = 0.00M;
                }

            }

            // Each secondary label shows the secondary currency name, a space and the amount.
            TbxPayReceived.Value = _forTbAmount.ToString("#,##0.00");
            LblPayReceivedCurrency.Text = _PosSettings.SecondaryCurrencyName + " " + _forTbAmountSec.ToString("#,##0.00");

            TbxPayMissing.Value = _forTbAmountRounded.ToString("#,##0.00");
            LblPayMissingCurrency.Text = _PosSettings.SecondaryCurrencyName + " " + _forTbAmountRoundedSec.ToString("#,##0.00");
            

            LblReturnChange.Text = _forTbAmountback.ToString("#,##0.00");
            LblReturnChangeCurrency.Text = _PosSettings.SecondaryCurrencyName + " " + _forTbAmountbackSec.ToString("#,##0.00");

            TbxPayChange.Value = _forTbAmountback.ToString("#,##0.00");
            LblPayChangeCurrency.Text = _PosSettings.SecondaryCurrencyName + " " + _forTbAmountbackSec.ToString("#,##0.00");
        }
        /// <summary>
        /// Posting a payment always recomputes the totals, and that decides whether more payment or
        /// approval comes next.
        /// </summary>
        private void buMakeBetaling_Click(object sender, EventArgs e)
        {
            MakePayMent();
            UpdateFormTotal(_bundrabatBelob, true);
        }
        /// <summary>
        /// Runs for keys pressed anywhere on the form because Load sets KeyPreview. The general
        /// shortcuts run first, for every key. The F4/F6 chain and the Alt+F6/F8/F9 chain are
        /// tested separately, so Alt+F6 reaches buFortryd's click and then buFortrydAlt's.
        /// </summary>
        private void NorroNixShow_KeyDown(object sender, KeyEventArgs e)
        {
            Utilities.shortcuts _gscut = new Utilities.shortcuts
            {
                name = this.Name,
                keys_pressed = e,
            };
            shortcuts.run_general_shortcuts(_gscut);

            if (e.KeyCode == Keys.F4)
            {
                buSlutRabat.PerformClick();
            }
            else if (e.KeyCode == Keys.F6)
            {
                buFortryd.PerformClick();
            }
            if (e.Alt && e.KeyCode == Keys.F6)
            {
                buFortrydAlt.PerformClick();
            }

            else if (e.KeyCode == Keys.F8)
            {
                buMakeBetaling.PerformClick();
            }
            else if (e.KeyCode == Keys.F9)
            {
                buOk.PerformClick();
            }
        }
        /// <summary>
        /// Enter with a non-zero amount moves focus to the payment button and marks the key as
        /// handled. A second Enter there posts the payment through buMakeBetaling_KeyDown. A null
        /// value converts to 0, and then Enter does nothing here.
        /// </summary>
        private void tbPayNow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                if (Convert.ToDecimal(TbxPayNow.Value) != 0.00M)
                {
                    buMakeBetaling.Focus();
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Closes with Cancel, and asks first when payment lines exist. A No keeps the form open,
        /// and this handler itself deletes no lines.
        /// </summary>
        private void buFortryd_Click(object sender, EventArgs e)
        {
            if (uGridPayment.Rows.Count > 0)
            {
                if (LandaroMessageBox.Show("Oprettede betalinglinjer slettes!" + "\n" + "\n" + "Vil du fortsætte?", "www.possupport.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Asks whether to delete the active payment line, and only Yes acts. The table row behind
        /// the grid row is found through ListObject, so the grid's sorting does not matter here.
        /// The grid row and the totals change only when the database delete reports exactly one
        /// row.
        /// </summary>
        private void DeleteKey_Pressed()
        {
            var result1 = LandaroMessageBox.Show("Er du sikker?" + "\n" + "Slet linje : [ " + uGridPayment.ActiveRow.Cells["PayType"].Value.ToString() + " ]", "www.possupport.example", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {
                Boolean deleted = true;
                DataRow rowView = ((DataRowView)uGridPayment.Rows[uGridPayment.ActiveRow.Index].ListObject).Row;
                int rowtodelete = _dtPosPayLines.Rows.IndexOf(rowView);
                if (deleted == true)
                {
                    int rowsAffected = DbFunctionsAll.DoDelete(_dtPosPayLines, rowtodelete, "Id|Company|LineNumber");
                    if (rowsAffected == 1)
                    {
                        // Delete(false) removes the row without the grid's own confirmation,
                        // because the user has already been asked.
                        uGridPayment.ActiveRow.Delete(false);
                        _dtPosPayLines.AcceptChanges();
                        UpdateFormTotal(_bundrabatBelob, true);
                    }
                    else
                    {
                        LandaroMessageBox.Show("Linje: [ " + uGridPayment.ActiveRow.Cells["PayType"].Value.ToString() + " ] kunne ikke slettes!" + "\n" + "Prøv igen!", "www.possupport.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    LandaroMessageBox.Show("Linje: [ " + uGridPayment.ActiveRow.Cells["PayType"].Value.ToString() + " ] kunne ikke slettes!" + "\n" + "Prøv igen!", "www.possupport.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }
        /// <summary>
        /// The clicked row is activated first because DeleteKey_Pressed works on the grid's active
        /// row.
        /// </summary>
        private void uGridPayment_ClickCellButton(object sender, CellEventArgs e)
        {
            uGridPayment.Rows[e.Cell.Row.Index].Activate();
            uGridPayment.ActiveRow.Selected = true;
            if (e.Cell.Column.Key == "DeleteButton")
            {
                DeleteKey_Pressed();
            }
        }

        /// <summary>
        /// Closes with No and asks nothing, so the caller can tell this apart from the Cancel of
        /// buFortryd.
        /// </summary>
        private void buFortrydAlt_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// The end discount dialog opens only before any payment line exists and while the last
        /// computed total is positive.
        /// </summary>
        private void buSlutRabat_Click(object sender, EventArgs e)
        {
            //Rabat % skal beregnes
            if (_dtPosPayLines.Rows.Count == 0 && _sumLines > 0.00M)
            {

                decimal dec_to_pay = 0.00M;
                // Both totals are read back from the editors. If either is zero or does not parse,
                // an error message is shown instead of the dialog.
                decimal.TryParse(tbTotalSalg.Value.ToString(), out dec_to_pay);

                decimal dec_to_pay_rounded = 0.00M;
                decimal.TryParse(tbAfrundet.Value.ToString(), out dec_to_pay_rounded);

                if (dec_to_pay > 0.00M & dec_to_pay_rounded > 0.00M)
                {
                    var _posDiscount = new LandaroPosDiscount();
                    // The dialog gets the totals before the end discount, so a new discount
                    // replaces the old one instead of being added to it.
                    _posDiscount._price = _sumLinesUR;
                    _posDiscount._priceRounded = _sumLinesRoundedUR;
                    _posDiscount.tbRabatBelob.Value = _bundrabatBelob.ToString("#,##0.00");
                    _posDiscount.tbRabatProcent.Value = _bundrabatProcent.ToString("#,##0.00");
                    _posDiscount.ShowDialog();
                    // Only OK takes over the amount and the percent, and the dialog is disposed in
                    // either case.
                    if (_posDiscount.DialogResult == DialogResult.OK)
                    {
                        _bundrabatBelob = 0.00M;
                        decimal.TryParse(_posDiscount.tbRabatBelob.Value.ToString(), out _bundrabatBelob);
                        _bundrabatProcent = 0.00M;
                        decimal.TryParse(_posDiscount.tbRabatProcent.Value.ToString(), out _bundrabatProcent);

                        UpdateFormTotal(_bundrabatBelob, true);
                    }
                    _posDiscount.Dispose();
                    return;
                }
                else
                {
                    LandaroMessageBox.Show("Fejl i åbning af rabat skærmbillede!", "www.possupport.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            else
            {
                LandaroMessageBox.Show("Slutrabat kan kun gives, på faktura (slut beløb i plus) eller" + "\n" + "Der må ikke være dannet betalingslinjer!", "www.possupport.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }



        }

        /// <summary>
        /// Enter on the focused payment button posts the payment and recomputes the totals, the
        /// same as a click.
        /// </summary>
        private void buMakeBetaling_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                MakePayMent();
                UpdateFormTotal(_bundrabatBelob, true);
            }
        }

        private void uGridPayment_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {

        }

        /// <summary>
        /// Selects the configured pay type by setting the combo's text, but only when both settings
        /// are non-empty. The totals are recomputed in every case, using whatever row is then
        /// active.
        /// </summary>
        private void BtnShortcut01_Click(object sender, EventArgs e)
        {
            if (_PosSettings.PayType1OnSale != "" && _PosSettings.PayType1OnSaleTxt != "")
            {
                ucbPayType.Text = _PosSettings.PayType1OnSale;
            }
            UpdateFormTotal(_bundrabatBelob, true);
        }

        /// <summary>
        /// Same as BtnShortcut01_Click, but with the second pair of shortcut settings.
        /// </summary>
        private void BtnShortcut02_Click(object sender, EventArgs e)
        {
            if (_PosSettings.PayType2OnSale != "" && _PosSettings.PayType2OnSaleTxt != "")
            {
                ucbPayType.Text = _PosSettings.PayType2OnSale;
            }
            UpdateFormTotal(_bundrabatBelob, true);
        }

        /// <summary>
        /// Same as BtnShortcut01_Click, but with the third pair of shortcut settings.
        /// </summary>
        private void BtnShortcut03_Click(object sender, EventArgs e)
        {
            if (_PosSettings.PayType3OnSale != "" && _PosSettings.PayType3OnSaleTxt != "")
            {
                ucbPayType.Text = _PosSettings.PayType3OnSale;
            }
            UpdateFormTotal(_bundrabatBelob, true);
        }
        /// <summary>
        /// Same as BtnShortcut01_Click, but with the fourth pair of shortcut settings.
        /// </summary>
        private void BtnShortcut04_Click(object sender, EventArgs e)
        {
            if (_PosSettings.PayType4OnSale != "" && _PosSettings.PayType4OnSaleTxt != "")
            {
                ucbPayType.Text = _PosSettings.PayType4OnSale;
            }
            UpdateFormTotal(_bundrabatBelob, true);
        }
        /// <summary>
        /// Replays the on-screen key as a keystroke into TbxPayNow. SendWait waits until the key
        /// has been processed, and the key text follows SendKeys syntax.
        /// </summary>
        private void touchKeyNumbersWhite_UserKeyPressedNumbersAdv(object sender, TouchKeyBoard.KeyboardEventArgsNumbersAdv e)
        {
            TbxPayNow.Focus();
            System.Windows.Forms.SendKeys.SendWait(e.KeyboardKeyPressed);
        }


        /// <summary>
        /// 100 makes every conversion factor 1, so amounts are entered and shown in the primary
        /// currency.
        /// </summary>
        private void BtnPrimaryCurrency_Click(object sender, EventArgs e)
        {
            Currency = 100.00M;
            CurrencyName = GlobalVar.ActiveStdValuta;
            LblReceivedNow.Text = "Modtag nu (" + CurrencyName + ")";
            UpdateFormTotal(_bundrabatBelob, true);
        }

        /// <summary>
        /// Uses the configured secondary rate per 100. Without a rate the form stays in the
        /// primary currency.
        /// </summary>
        private void BtnSecondaryCurrency_Click(object sender, EventArgs e)
        {
            decimal decSecondaryCurrencyRate = 0.0M;
            decimal.TryParse(Convert.ToString(_PosSettings.SecondaryCurrencyRate), out decSecondaryCurrencyRate);
            if (decSecondaryCurrencyRate == 0.0M) { return; }
            // Currency now holds the rate. Entered amounts are multiplied by rate/100 when posted,
            // and totals are divided by it for display.
            Currency = decSecondaryCurrencyRate;

            CurrencyName = _PosSettings.SecondaryCurrencyName;
            LblReceivedNow.Text = "Modtag nu (" + CurrencyName + ")";
            UpdateFormTotal(_bundrabatBelob, true);
        }

        #endregion
    }

}
