/*
 * Runs a point-of-sale till window with two tabs: an employee login tab and a sale tab that stays
 * disabled while no one is logged in. On load it opens one database connection and reads
 * employees, till records, the last sale and the POS settings table. It copies those values into
 * private fields and into a few global variables that other code reads, such as the receipt
 * printer for each till and the customer list used for invoicing. The Shown handler picks the tab
 * from the login flag and closes the form when the till has no customer number or no matching
 * customer. Key presses reach LandaroPosSale_KeyDown first and are routed to buttons by the
 * selected tab, while ResetMedarbejderLogin shows the last sale and returns the form to the login
 * tab.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using System;
using System.Data;
using System.Windows.Forms;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
using Loader = Landaro.Utilities.Loader;
namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : Form
    {
        /// <summary>
        /// Filled from the till record's UseCustDisplay column. When true, Shown turns timerDisplay
        /// off and looks for the display window, and ResetMedarbejderLogin turns the timer back on.
        /// </summary>
        private bool _useDisplay;
        /// <summary>
        /// Decides which tab Shown opens. Load and ResetMedarbejderLogin both set it to false.
        /// </summary>
        private bool _loggedIn = false;
        private bool _giftCard = false;
        private bool _pay_in_or_out = false;
        private int _pay_in_or_out_id = 0;


        public DataRelation _dataPosLineRelation;
        public DataRelation _dataPosPayLineRelation;
        public Guid _guidId;
        /// <summary>
        /// Holds a number for the field that has focus. F5 opens item selection only when this is
        /// 1, and entering TbxEmployeeNo sets it to 500.
        /// </summary>
        public int _fieldFocus;
        public bool _discountAmountHasFocus = false;
        public int intCursorPos;
        private DataTable _dtVare = new DataTable();
        private DataTable _dtVareList = new DataTable();
        private DataTable _dtMedarbejder = new DataTable();
        private DataTable _dtMedarbejderOne = new DataTable();
        public DataTable _dtAllItems = new DataTable();
        /// <summary>
        /// ResetMedarbejderLogin shows this table's values only when it has exactly one row, copies
        /// it to _dtPosKartSidsteSalgPrint and then clears it.
        /// </summary>
        public DataTable _dtPosKart = new DataTable();
        public DataTable _dtPosKartSidsteSalg = new DataTable();
        /// <summary>
        /// Kept as a separate copy so the last sale's data is still there after
        /// _dtPosKartSidsteSalg is cleared.
        /// </summary>
        public DataTable _dtPosKartSidsteSalgPrint = new DataTable();
        private DataTable _dtPosSettings = new DataTable();
        public DataTable _dtPosLines = new DataTable();
        public DataTable _dtPosPayLines = new DataTable();
        public DataTable _dtPosKartPark = new DataTable();
        public DataTable _dtPosLinesPark = new DataTable();
        public DataTable _dtPosPayTypes = new DataTable();
        /// <summary>
        /// _dtPosKasseKart holds every till record, and _dtPosKasseKartOne holds the record for
        /// CashRegister. The first row of _dtPosKasseKartOne supplies the customer number, the
        /// receipt printer and the per-till flags.
        /// </summary>
        public DataTable _dtPosKasseKart = new DataTable();
        public DataTable _dtPosKasseKartOne = new DataTable();
        private BindingSource _bsPosKart = new BindingSource();
        private BindingSource _bsPosLines = new BindingSource();
        private BindingSource _bsPosPayLines = new BindingSource();
        private DataTable _dtDebitorToFak = new DataTable();

        public DataSet _dsPos = new DataSet();

        private decimal _beforeChangeTotalPrice = 0.00m;
        private int FakHvdTmp_id;

        private string _NewTempBilagFaktura = "";
        private int bilagstype = 4;
        private string _debitorToFak = "";
        private bool OkToBook = false;
        private int BogfBilagsNr = 0;
        /// <summary>
        /// The caller sets the till number after construction and before Load runs. Load uses it to
        /// pick the till record and the global printer slot, and only the values 1 to 5 have a
        /// slot.
        /// </summary>
        public int CashRegister;
        private string _defaultBonPrinter = "";
        /// <summary>
        /// -1 together with an empty EmployeeNamePOS means no employee is logged in. Shown and
        /// ResetMedarbejderLogin both restore this pair.
        /// </summary>
        private int EmployeeIdPOS = -1;
        private string EmployeeNamePOS = "";
        /// <summary>
        /// ResetMedarbejderLogin sets both receipt-level discount fields, _bundrabatBelob and
        /// _bundrabatProcent, back to zero so the next sale starts without them.
        /// </summary>
        private decimal _bundrabatBelob = 0.00m;
        private decimal _bundrabatProcent = 0.00m;
        /// <summary>
        /// Load rebuilds this from the settings table. When that table does not have exactly one
        /// row, the text values become empty and the quantity and price limits become false and
        /// zero.
        /// </summary>
        private Landaro.Utilities.EF.PosSettings _PosSettings = new Landaro.Utilities.EF.PosSettings();
        private PosKasseKart _PosKasseKart = new PosKasseKart();


        /// <summary>
        /// Load copies this from the ItemPriceInclVat setting.
        /// </summary>
        private bool _vareInklMoms = false;
        /// <summary>
        /// Load sets this to false every time it runs.
        /// </summary>
        private bool AllowZero = false;
        private bool _TestRun = false;

        /// <summary>
        /// Load fills these per-till flags from the columns of the same names in
        /// _dtPosKasseKartOne, and only when that table has a row. With no row they keep the
        /// initial values shown here.
        /// </summary>
        private bool _DirectSaleF3 = false;
        private bool _AfterCalcSameItem = false;
        private bool _UsePriceDiscount = false;
        private bool _UsePriceDiscountGroupOnly = false;
        private bool _calc_discount_to_procent = false;
        private bool _PrintBonDirect = true;
        public Loader.WaitFormSmall _runWaitForm;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel PnlCashRegister;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _LandaroPosSale_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraPanel pTop;
        private Infragistics.Win.Misc.UltraPanel pTopForm;
        private Infragistics.Win.Misc.UltraPanel pTastatur;
        private Infragistics.Win.Misc.UltraPanel pTastaturTop;
        private System.Windows.Forms.RichTextBox tbDisplay;
        private Infragistics.Win.Misc.UltraPanel pItem;
        private Infragistics.Win.Misc.UltraLabel lAntal;
        private Infragistics.Win.Misc.UltraLabel lBeskrivelse;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbBeskrivelse;
        private Infragistics.Win.Misc.UltraLabel lVareNo;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor tbVareNo;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbAntal;
        private Infragistics.Win.Misc.UltraLabel lRabatBelob;
        private Infragistics.Win.Misc.UltraLabel lRabatProcent;
        private Infragistics.Win.Misc.UltraLabel lPris;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbRabatProcent;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbPris;
        private Infragistics.Win.Misc.UltraLabel lTotalBelob;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalBelob;
        private Infragistics.Win.Misc.UltraPanel pBetaling;
        private Infragistics.Win.Misc.UltraLabel lVareTilSalg;
        private Infragistics.Win.Misc.UltraLabel lTotalBelobSalg;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor tbTotalBelobSalg;
        private Infragistics.Win.UltraWinEditors.UltraWinCalc.UltraCalculator ultraCalculator1;
        private Infragistics.Win.Touch.UltraTouchProvider ultraTouchProvider1;
        private TouchKeyBoard.TouchKeyCashRegisterWhite TouchKeyCashRegisterWhite1;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderTop;
        private Infragistics.Win.Misc.UltraGroupBox GbLastSale;
        private Infragistics.Win.Misc.UltraLabel lLastSaleDateTime;
        private Infragistics.Win.Misc.UltraGroupBox GbEmployeeLogin;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderLoggedIn;
        private Infragistics.Win.Misc.UltraLabel lMedarbejderFindesIkke;
        private Infragistics.Win.Misc.UltraLabel lLastSaleMedarbejderName;
        private Infragistics.Win.Misc.UltraLabel lLastSaleByttePenge;
        private Infragistics.Win.Misc.UltraLabel lLastSaleBelob;
        private Infragistics.Win.Misc.UltraLabel lLastSaleBonNo;
        private Infragistics.Win.Misc.UltraLabel lLastSalePengeModtaget;
        private Infragistics.Win.UltraMessageBox.UltraMessageBoxManager ultraMessageBoxManager1;
        private Infragistics.Win.Misc.UltraLabel lVersion;
        private System.Windows.Forms.Timer timerDisplay;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl TabControlMain;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private Infragistics.Win.Misc.UltraPanel PnlLoginForm;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private Infragistics.Win.Misc.UltraButton buLukKasse;
        private Infragistics.Win.Misc.UltraButton buDagenSalg;
        private TouchKeyBoard.TouchKeyNumbersWhite TouchKeyNumbersWhite;
        private System.Windows.Forms.RichTextBox TbxEmployeeNo;
        private Infragistics.Win.Misc.UltraButton BtnPrintLastBon;
        private Infragistics.Win.UltraWinGrid.UltraGrid GridItems;
        private Infragistics.Win.Misc.UltraButton buF3;
        private Infragistics.Win.Misc.UltraButton buCancelLine;
        private Infragistics.Win.Misc.UltraButton buBetaling;
        private Infragistics.Win.Misc.UltraButton buCancelSale;
        private Infragistics.Win.Misc.UltraDesktopAlert DesktopAlert;

        /// <summary>
        /// Builds the till form and its ribbon tab. CashRegister is still 0 here, since it can only
        /// be set after construction, so each caller sets the title once it has assigned the till
        /// number.
        /// </summary>
        public LandaroPosSale2()
        {
            InitializeComponent();
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            // The language prefix is set on a shared singleton instance, so every reader of
            // LanguagePriFix sees it, not only this form.
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuClass.CreateTab(Name, ultraToolbarsManager1);
            // The ribbon starts minimized, which leaves most of the window to the till panels.
            this.ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Minimized;
            Text = "Landaro POS [ Kasse" + CashRegister.ToString() + " ] -- ( POS Version " + GlobalVar._posVersionCertifikat + " Certifikat af " + GlobalVar._posDatoCertifikat + " )";
        }

        private void LandaroPosSale_Load(object sender, EventArgs e)
        {
            // The fixed colours are set before any data is loaded.
            OverrideLayout();

#pragma warning disable CS0618 // Type or member is obsolete
            // This one connection serves every query here that takes conn.da, and it is disposed
            // when the block ends. GetPosSettings and GetVareByVareNr are called without it.
            using (db_conn conn = new db_conn(Name))
#pragma warning restore CS0618 // Type or member is obsolete
            {
                // KeyPreview lets the form see function keys before the focused editor does.
                // LandaroPosSale_KeyDown depends on this for F2, F3, F5, F6 and F8.
                this.KeyPreview = true;
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.White;
                this.lVersion.Text = "Landaro ( POS Version " + GlobalVar._posVersionCertifikat + " Certifikat af " + GlobalVar._posDatoCertifikat + " )";
                _dtMedarbejder = db_employees_func.get_all_employees(conn.da);
                _dtMedarbejderOne = db_employees_func.get_employee_by_id(-1, conn.da);
                _dtPosKasseKart = DBPosFunc.GetPosKasseKartAll(conn.da);
                // This lookup relies on CashRegister already being set by the caller.
                _dtPosKasseKartOne = DBPosFunc.GetPosKasseKartOne(CashRegister, conn.da);
                _dtPosKartSidsteSalg = DBPosFunc.GetPosKartForId("", conn.da);
                // DataTable.Copy copies both columns and rows, so the print table has the same
                // structure before ResetMedarbejderLogin first refreshes it.
                _dtPosKartSidsteSalgPrint = _dtPosKartSidsteSalg.Copy();
                Landaro.Parameters.pos_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // This static property is read straight after get_settings has run for the active
                // id and the current user, so the two lines must stay in this order.
                _calc_discount_to_procent = Landaro.Parameters.pos_settings.calc_discount_to_procent;

                _dtPosSettings = DBPosFunc.GetPosSettings();
                _PosSettings = new Landaro.Utilities.EF.PosSettings();
                // Only exactly one row is used, and zero or several rows fall to the defaults.
                // ItemPriceInclVat, RunPosTestEnvironment, QuantityCheckOut and SalesPriceCheckOut
                // go through Convert.ToBoolean, so those columns must hold a boolean value.
                if (_dtPosSettings.Rows.Count == 1)
                {
                    _PosSettings.PayType1OnSaleTxt = _dtPosSettings.Rows[0]["PayType1OnSaleTxt"].ToString();
                    _PosSettings.PayType2OnSaleTxt = _dtPosSettings.Rows[0]["PayType2OnSaleTxt"].ToString();
                    _PosSettings.PayType1OnSale = _dtPosSettings.Rows[0]["PayType1OnSale"].ToString();
                    _PosSettings.PayType2OnSale = _dtPosSettings.Rows[0]["PayType2OnSale"].ToString();
                    _PosSettings.AllowSalesPriceZero = _dtPosSettings.Rows[0]["AllowSalesPriceZero"].ToString();
                    _PosSettings.ItemPriceInclVat = Convert.ToBoolean(_dtPosSettings.Rows[0]["ItemPriceInclVat"]);
                    _PosSettings.RunPosTestEnvironment = Convert.ToBoolean(_dtPosSettings.Rows[0]["RunPosTestEnvironment"]);
                    _PosSettings.PaymentInItemNo = _dtPosSettings.Rows[0]["PaymentInItemNo"].ToString();
                    _PosSettings.PaymentOutItemNo = _dtPosSettings.Rows[0]["PaymentOutItemNo"].ToString();
                    _PosSettings.GiftCardsItemNo = _dtPosSettings.Rows[0]["GiftCardsItemNo"].ToString();
                    _PosSettings.GiftCardsNoSeries = _dtPosSettings.Rows[0]["GiftCardsNoSeries"].ToString();
                    _PosSettings.QuantityCheckOut = Convert.ToBoolean(_dtPosSettings.Rows[0]["QuantityCheckOut"]);
                    decimal _posSettingsQuantityMax = 0.00m;
                    // TryParse uses the current culture and leaves 0 when it fails. For example,
                    // "100" gives a QuantityMax of 100, while an empty value or text gives 0, and
                    // MaxSalesPrice below works the same way.
                    decimal.TryParse(_dtPosSettings.Rows[0]["QuantityMax"].ToString(), out _posSettingsQuantityMax);
                    _PosSettings.QuantityMax = _posSettingsQuantityMax;
                    _PosSettings.SalesPriceCheckOut = Convert.ToBoolean(_dtPosSettings.Rows[0]["SalesPriceCheckOut"]);
                    decimal _posSettingsMaxSalesPrice = 0.00m;
                    decimal.TryParse(_dtPosSettings.Rows[0]["MaxSalesPrice"].ToString(), out _posSettingsMaxSalesPrice);
                    _PosSettings.MaxSalesPrice = _posSettingsMaxSalesPrice;
                }
                else
                {
                    _PosSettings.PayType1OnSaleTxt = "";
                    _PosSettings.PayType2OnSaleTxt = "";
                    _PosSettings.PayType1OnSale = "";
                    _PosSettings.PayType2OnSale = "";
                    _PosSettings.AllowSalesPriceZero = "";
                    _PosSettings.PaymentInItemNo = "";
                    _PosSettings.PaymentOutItemNo = "";
                    _PosSettings.QuantityCheckOut = false;
                    _PosSettings.QuantityMax = 0.00m;
                    _PosSettings.SalesPriceCheckOut = false;
                    _PosSettings.MaxSalesPrice = 0.00m;
                }

                // With no record for this till, _debitorToFak stays empty, which makes Shown close
                // the form. In that case the item list is not loaded either.
                if (_dtPosKasseKartOne.Rows.Count != 0)
                {
                    _debitorToFak = _dtPosKasseKartOne.Rows[0]["DebitorNo"].ToString();
                    _defaultBonPrinter = _dtPosKasseKartOne.Rows[0]["DefaultBonPrinter"].ToString();
                    _DirectSaleF3 = false;
                    // Each flag is reset before TryParse, but a failed TryParse writes false into
                    // its out argument anyway. So a null or non-boolean column reads as false,
                    // except PrintBonDirect, which then keeps its true default.
                    Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["DirectSaleF3"].ToString(), out _DirectSaleF3);
                    _AfterCalcSameItem = false;
                    Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["AfterCalcSameItem"].ToString(), out _AfterCalcSameItem);
                    _UsePriceDiscount = false;
                    Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["UsePriceDiscount"].ToString(), out _UsePriceDiscount);
                    _PrintBonDirect = true;
                    if (!Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["PrintBonDirect"].ToString(), out _PrintBonDirect)) { _PrintBonDirect = true; }
                    _UsePriceDiscountGroupOnly = false;
                    Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["UsePriceDiscountGroupOnly"].ToString(), out _UsePriceDiscountGroupOnly);
                    _useDisplay = false;
                    Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["UseCustDisplay"].ToString(), out _useDisplay);
                    // The till's customer number is looked up here. An empty result sets the
                    // global customer list to null, and Shown treats that as a reason to close the
                    // form.
                    _dtDebitorToFak = db_debitor_func.get_debitor_by_debitor_no(_debitorToFak, conn.da);
                    if (_dtDebitorToFak.Rows.Count > 0)
                    {
                        GlobalVar.pos_debitor_list = Landaro.Utilities.list_converter.make_debitor_list_from_table(_dtDebitorToFak);
                    }
                    else
                    { GlobalVar.pos_debitor_list = null; }
                    // Only the slot matching the till number is written. For example, CashRegister
                    // 3 sets _posKasse3DefaultBonPrinter, and a till number above 5 sets no slot
                    // at all.
                    if (CashRegister == 1)
                    {
                        GlobalVar._posKasse1DefaultBonPrinter = _defaultBonPrinter;
                    }
                    if (CashRegister == 2)
                    {
                        GlobalVar._posKasse2DefaultBonPrinter = _defaultBonPrinter;
                    }
                    if (CashRegister == 3)
                    {
                        GlobalVar._posKasse3DefaultBonPrinter = _defaultBonPrinter;
                    }
                    if (CashRegister == 4)
                    {
                        GlobalVar._posKasse4DefaultBonPrinter = _defaultBonPrinter;
                    }
                    if (CashRegister == 5)
                    {
                        GlobalVar._posKasse5DefaultBonPrinter = _defaultBonPrinter;
                    }
                    _dtVareList = DBVareFunc.GetVareByVareNr("");
                }
                _loggedIn = false;
                // The round trip through a string and TryParse is equivalent to copying the bool.
                // _TestRunPos below is not used afterwards in this method.
                Boolean.TryParse(Convert.ToString(_PosSettings.ItemPriceInclVat), out _vareInklMoms);
                AllowZero = false;
                Boolean _TestRunPos = false;
                Boolean.TryParse(Convert.ToString(_PosSettings.RunPosTestEnvironment), out _TestRunPos);
                // This puts placeholder texts in the last-sale labels before any sale has been
                // read.
                ResetLastSale();
                // A new Guid is made each time the form loads.
                _guidId = Guid.NewGuid();
                // GetData needs conn.da, so the call must stay inside the using block that still
                // holds the open connection.
                GetData(0, conn.da);
            }
        }

        private void LandaroPosSale_Shown(object sender, EventArgs e)
        {

            // The item summary always starts at zero lines and zero units when the form is shown.
            this.lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: 0,00 ) ( Enheder: 0,00 )";
            if (_loggedIn)
            {
                // With a login present, only the sale tab is enabled, and the item table is
                // reloaded for it.
                this.TabControlMain.SelectedTab = TabControlMain.Tabs[1];
                this.TabControlMain.ActiveTab = TabControlMain.Tabs[1];
                this.TabControlMain.Tabs[0].Enabled = false;
                this.TabControlMain.Tabs[1].Enabled = true;
                _dtVare = DBVareFunc.GetVareByVareNr("");
                this.tbVareNo.Focus();
                // The second Focus call comes last, so keyboard input ends up in tbDisplay rather
                // than in the field focused just before it.
                tbDisplay.Focus();
            }
            else if (!_loggedIn)
            {
                EmployeeNamePOS = "";
                EmployeeIdPOS = -1;
                this.TabControlMain.SelectedTab = TabControlMain.Tabs[0];
                this.TabControlMain.ActiveTab = TabControlMain.Tabs[0];
                this.TabControlMain.Tabs[0].Enabled = true;
                this.TabControlMain.Tabs[1].Enabled = false;
                this.TbxEmployeeNo.Focus();
                tbDisplay.Focus();
            }
            // Both checks show the same error and close the form: an empty customer number in the
            // till record, or a number with no matching customer.
            if (_debitorToFak == "")
            {
                LandaroMessageBox.Show("Debitornummer mangler i opsætning." + "\n\n" + "Butikskasse lukke ned igen.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            else if (GlobalVar.pos_debitor_list == null)
            {
                LandaroMessageBox.Show("Debitornummer mangler i opsætning." + "\n\n" + "Butikskasse lukke ned igen.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            // The display timer is switched off before the window lookup. ResetMedarbejderLogin
            // turns it on again.
            if (_useDisplay)
            {
                timerDisplay.Enabled = false;
                // The window is found only by its exact title, and SendArgs is called only when a
                // non-zero handle comes back.
                int Winhandle = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (Winhandle != 0)
                {
                    SendArgs(new IntPtr(Winhandle), "10;");
                }
            }

        }


        private void LandaroPosSale_KeyDown(object sender, KeyEventArgs e)
        {
            // On the login tab only F2 and F6 are handled, then the method returns, so the general
            // shortcuts never run there.
            if (TabControlMain.SelectedTab.Index == 0)
            {
                if (e.KeyCode == Keys.F2)
                {
                    buLukKasse.PerformClick();
                }
                if (e.KeyCode == Keys.F6)
                {
                    buDagenSalg.PerformClick();
                }
                return;
            }
            // On the sale tab the general shortcuts run first, then the form's own keys. F6 here
            // cancels a line, while on the login tab it clicks buDagenSalg.
            if (TabControlMain.SelectedTab.Index == 1)
            {
                shortcuts getShortCuts = new shortcuts()
                {
                    name = Name,
                    keys_pressed = e
                };
                Landaro.Utilities.shortcuts.run_general_shortcuts(getShortCuts);
                if (e.KeyCode == Keys.F3)
                {
                    buF3.PerformClick();
                }
                if (e.KeyCode == Keys.F8)
                {
                    buBetaling.PerformClick();
                }
                if (e.KeyCode == Keys.F5)
                {
                    // F5 opens item selection only when _fieldFocus is 1. SelectVare fills
                    // tmpVareNo by reference, and an empty result means nothing was chosen.
                    if (_fieldFocus == 1)
                    {
                        string tmpVareNo = "";
                        SelectVare(ref tmpVareNo);
                        if (tmpVareNo != "")
                        {
                            tbDisplay.Text = tmpVareNo;
                            // The chosen number is placed in tbDisplay, and SendKeys.Send queues
                            // an Enter keystroke. That Enter is processed after this handler
                            // returns, just as if the number had been typed.
                            SendKeys.Send("{ENTER}");
                        }
                    }
                }
                if (e.KeyCode == Keys.F6)
                {
                    this.buCancelLine.PerformClick();
                }
            }
        }


        /// <summary>
        /// Sets fixed background colours in code: white for the login and last-sale areas, and dark
        /// gray for the sale header labels.
        /// </summary>
        private void OverrideLayout()
        {
            // Employee login fields
            GbEmployeeLogin.ContentAreaAppearance.ResetStyleResourceName();
            GbEmployeeLogin.ContentAreaAppearance.BackColor = System.Drawing.Color.White;

            // Last sale
            GbLastSale.ContentAreaAppearance.BackColor = System.Drawing.Color.White;


            // Employee No:
            lMedarbejderTop.Appearance.BackColor = System.Drawing.Color.White;

            lMedarbejderFindesIkke.Appearance.BackColor = System.Drawing.Color.White;

            // last sale
            lLastSaleDateTime.Appearance.BackColor = System.Drawing.Color.White;
            lLastSaleMedarbejderName.Appearance.BackColor = System.Drawing.Color.White;
            lLastSaleBonNo.Appearance.BackColor = System.Drawing.Color.White;
            lLastSaleBelob.Appearance.BackColor = System.Drawing.Color.White;
            lLastSaleByttePenge.Appearance.BackColor = System.Drawing.Color.White;
            lLastSalePengeModtaget.Appearance.BackColor = System.Drawing.Color.White;


            // SalesLine header

            lVersion.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lVareTilSalg.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lVareNo.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lBeskrivelse.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lAntal.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lPris.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lRabatProcent.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lRabatBelob.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lTotalBelob.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lTotalBelobSalg.Appearance.BackColor = System.Drawing.Color.DarkGray;
            lMedarbejderLoggedIn.Appearance.BackColor = System.Drawing.Color.DarkGray;
            pTopForm.Appearance.BackColor = System.Drawing.Color.White;
            pTastaturTop.Appearance.BackColor = System.Drawing.Color.White;
        }


        /// <summary>
        /// Focus must move to TbxEmployeeNo and the caret to the end of its text before the key is
        /// sent, because SendKeys types into whichever control has focus. SendWait returns only
        /// after the keystroke has been processed.
        /// </summary>
        private void touchKeyNumbersWhite_UserKeyPressedNumbers(object sender, TouchKeyBoard.KeyboardEventArgsNumbers e)
        {
            this.TbxEmployeeNo.Focus();
            this.TbxEmployeeNo.SelectionStart = this.TbxEmployeeNo.Text.Length;
            this.TbxEmployeeNo.SelectionLength = 0;
            SendKeys.SendWait(e.KeyboardKeyPressed);
        }


        /// <summary>
        /// Shows the last sale, if there is exactly one row, then clears the sale state and returns
        /// the form to the login tab with no employee set.
        /// </summary>
        private void ResetMedarbejderLogin()
        {
            if (_dtPosKartSidsteSalg.Rows.Count == 1)
            {
                // If BonDate cannot be parsed, _bonDate is DateTime.MinValue, and that value is
                // what the label shows.
                DateTime.TryParse(Convert.ToString(_dtPosKartSidsteSalg.Rows[0]["BonDate"]), out DateTime _bonDate);
                lLastSaleDateTime.Text = "Dato: " + _bonDate.ToShortDateString() + " kl.: " + _bonDate.ToShortTimeString();
                lLastSaleMedarbejderName.Text = "Medarbejder: " + _dtPosKartSidsteSalg.Rows[0]["UserName"].ToString();
                lLastSaleBonNo.Text = "Bon nr.: " + _dtPosKartSidsteSalg.Rows[0]["BonNo"].ToString();
                // The label shows AmountTotal, then in brackets AmountTotal minus PengeAfrundet.
                // For example, 100,25 and 0,25 give "Beløb: 100,25 ( 100,00 )". Convert.ToDecimal
                // needs both columns to hold numbers in the current culture.
                lLastSaleBelob.Text = "Beløb: " + _dtPosKartSidsteSalg.Rows[0]["AmountTotal"].ToString() +
                                               " ( " + (Convert.ToDecimal(_dtPosKartSidsteSalg.Rows[0]["AmountTotal"].ToString()) -
                                               Convert.ToDecimal(_dtPosKartSidsteSalg.Rows[0]["PengeAfrundet"].ToString())).ToString() + " )";
                lLastSalePengeModtaget.Text = "Penge modtaget: " + _dtPosKartSidsteSalg.Rows[0]["PengeModtaget"].ToString();
                lLastSaleByttePenge.Text = "Byttepenge: " + _dtPosKartSidsteSalg.Rows[0]["ByttePenge"].ToString();
                // The copy is taken before the Clear further down, so the print table keeps this
                // sale.
                _dtPosKartSidsteSalgPrint = _dtPosKartSidsteSalg.Copy();
            }
            else
            {
                lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx ";
                lLastSaleMedarbejderName.Text = "Medarbejder: ";
                lLastSaleBonNo.Text = "Bon nr.: ";
                lLastSaleBelob.Text = "Beløb: ";
                lLastSalePengeModtaget.Text = "Penge modtaget: ";
                lLastSaleByttePenge.Text = "Byttepenge: ";
            }
            // The display timer is turned back on here, after Shown switched it off.
            if (_useDisplay)
            {
                timerDisplay.Enabled = true;
            }

            // The table is cleared whether or not it had one row, so an old sale is not shown
            // again at the next reset.
            _dtPosKartSidsteSalg.Clear();
            this.lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: 0,00 ) ( Enheder: 0,00 )";
            _bundrabatBelob = 0.00m;
            _bundrabatProcent = 0.00m;
            this.buF3.Enabled = true;
            // The return-sale picture on the touch keypad is hidden, so the next sale starts in
            // its normal state.
            this.TouchKeyCashRegisterWhite1.pbReturSale.Visible = false;
            // The tab is switched before the sale tab is disabled, so the disabled tab is never
            // the one selected.
            this.TabControlMain.SelectedTab = TabControlMain.Tabs[0];
            this.TabControlMain.ActiveTab = TabControlMain.Tabs[0];
            this.TabControlMain.Tabs[0].Enabled = true;
            this.TabControlMain.Tabs[1].Enabled = false;
            this.lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
            TbxEmployeeNo.Text = "";
            _loggedIn = false;
            EmployeeIdPOS = -1;
            EmployeeNamePOS = "";
            this.TbxEmployeeNo.Focus();
            // As in Shown, tbDisplay is focused last and ends up with the focus.
            tbDisplay.Focus();
        }


        /// <summary>
        /// Called from Load to put placeholder texts in the last-sale labels.
        /// </summary>
        private void ResetLastSale()
        {
            lLastSaleDateTime.Text = "Dato: xx/xx-xxxx kl.: xx:xx";
            lLastSaleMedarbejderName.Text = "Medarbejder: ";
            lLastSaleBonNo.Text = "Bon:";
            lLastSaleBelob.Text = "Beløb: 0,00";
            lLastSaleByttePenge.Text = "Byttepenge: 0,00";
        }


        private void TbxEmployeeNo_Enter(object sender, EventArgs e)
        {
            // 500 is not 1, so F5 item selection stays off while the employee number box has
            // focus.
            _fieldFocus = 500;
        }
    }
}
