/*
 * A Windows Forms point-of-sale register window. Load pulls settings and lookup tables through one
 * database connection and sets per-register flags, shared globals and a fresh session Guid. Shown
 * then picks the tab from _loggedIn, closes the form if no debitor is configured, and talks to an
 * external display window. KeyDown maps function keys to button clicks based on the active tab.
 * FormClosing notifies the display and releases the register lock for CashRegister, so each open
 * is paired with an unlock on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.DAL.DBPosFunc;

using GlobalCacheMenu = MenuToolLib.GlobalCacheMenu;
namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister : Form
    {
        /// <summary>
        /// Form-wide tables loaded in Load and Shown and read by the form's other handlers;
        /// _dtPosKartSidsteSalg and _dtPosKartSidsteSalgPrint start from the same query result.
        /// </summary>
        System.Data.DataTable _dtVare = new System.Data.DataTable();
        System.Data.DataTable _dtVareList = new System.Data.DataTable();

        System.Data.DataTable _dtMedarbejder = new System.Data.DataTable();
        System.Data.DataTable _dtMedarbejderOne = new System.Data.DataTable();
        public System.Data.DataTable _dtAllItems = new System.Data.DataTable();
        public System.Data.DataTable _dtPosKart = new System.Data.DataTable();
        public System.Data.DataTable _dtPosKartSidsteSalg = new System.Data.DataTable();
        public System.Data.DataTable _dtPosKartSidsteSalgPrint = new System.Data.DataTable();
        System.Data.DataTable _dtPosSettings = new System.Data.DataTable();
        public System.Data.DataTable _dtPosLines = new System.Data.DataTable();
        public System.Data.DataTable _dtPosPayLines = new System.Data.DataTable();
        public System.Data.DataTable _dtPosKartPark = new System.Data.DataTable();
        public System.Data.DataTable _dtPosLinesPark = new System.Data.DataTable();
        public System.Data.DataTable _dtPosPayTypes = new System.Data.DataTable();
        public System.Data.DataTable _dtPosKasseKart = new System.Data.DataTable();
        public System.Data.DataTable _dtPosKasseKartOne = new System.Data.DataTable();

        /// <summary>
        /// Binding sources for the grids; they stay empty until the form's other code assigns their
        /// data.
        /// </summary>
        System.Windows.Forms.BindingSource _bsPosKart = new System.Windows.Forms.BindingSource();
        System.Windows.Forms.BindingSource _bsPosLines = new System.Windows.Forms.BindingSource();
        System.Windows.Forms.BindingSource _bsPosPayLines = new System.Windows.Forms.BindingSource();

        System.Data.DataTable _dtDebitorToFak = new System.Data.DataTable();
        /// <summary>
        /// Relations and dataset for the POS header, line and payment tables; none are built in
        /// this code.
        /// </summary>
        public System.Data.DataRelation _dataPosLineRelation;
        public System.Data.DataRelation _dataPosPayLineRelation;
        public System.Data.DataSet _dsPos = new System.Data.DataSet();
        /// <summary>
        /// Starts at 0 and is not changed by the code shown here.
        /// </summary>
        decimal _beforeChangeTotalPrice = 0;

        /// <summary>
        /// Replaced by a new Guid on every Load, so each opening of the form has its own
        /// identifier.
        /// </summary>
        public Guid _guidId;
        string _NewTempBilagFaktura = "";
        int bilagstype = 4;

        string _debitorToFak = "";
        string _defaultBonPrinter = "";
        int EmployeeIdPOS = -1;
        string EmployeeNamePOS = "";

        bool _useDisplay = false;
        decimal _bundrabatBelob = 0;
        decimal _bundrabatProcent = 0;

        Landaro.Utilities.EF.PosSettings _PosSettings = new Landaro.Utilities.EF.PosSettings();
        Landaro.Utilities.EF.PosKasseKart _PosKasseKart = new PosKasseKart();
        /// <summary>
        /// KeyDown opens the item picker on F5 only while this equals 1; other code on the form
        /// must set it as focus moves.
        /// </summary>
        public int _fieldFocus = 0;
        public bool _discountAmountHasFocus = false;
        bool _loggedIn = false;
        bool _giftCard = false;
        bool _pay_in_or_out = false;
        int _pay_in_or_out_id = 0;
        public int intCursorPos = 0;
        int FakHvdTmp_id = -1;
        bool OkToBook = true;
        int BogfBilagsNr = 0;

        /// <summary>
        /// Must be set by the caller before the form loads. Load uses it to choose the register's
        /// settings row and its global printer slot. The constructor's title uses whatever value it
        /// holds at that point, which is 0 by default.
        /// </summary>
        public int CashRegister = 0;
        bool _vareInklMoms = false;
        /// <summary>
        /// Load resets this to false every time, whatever the settings contain.
        /// </summary>
        bool AllowZero = false;
        bool _TestRun = false;
        bool _DirectSaleF3 = false;
        bool _PrintBonDirect = true;
        bool _AfterCalcSameItem = false;
        bool _UsePriceDiscount = false;
        bool _UsePriceDiscountGroupOnly = false;
        bool _calc_discount_to_procent;
        /// <summary>
        /// Custom button groups and buttons; filling them is left to the form's other methods.
        /// </summary>
        List<Landaro.Utilities.EF.PosCustomBtnGpr> PosCustomBtnGprList = new List<PosCustomBtnGpr>();
        List<Landaro.Utilities.EF.PosCustomBtn> PosCustomBtnList = new List<PosCustomBtn>();

        public Landaro.Utilities.Loader.WaitFormSmall _runWaitForm;

        public LandaroPosCashRegister()
        {
            InitializeComponent();
            // Copies the application path into the menu library's cache and sets the language
            // prefix before the ribbon tab is created from the form's name.
            GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            Landaro.Functions.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            this.ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Inapplicable;
            //version
            this.Text = "Landaro POS [ Kasse" + this.CashRegister.ToString() + " ] -- ( POS Version " + GlobalVar._posVersionCertifikat + " Certifikat af " + GlobalVar._posDatoCertifikat + " )";
        }

        private void LandaroPosCashRegister_Load(object sender, EventArgs e)
        {
            // These three calls run before the connection below is opened, so they do not share
            // it.
            GetDbData();

            SetGroups();
            SetButtons(1);

            // The connection is disposed when Load ends, so every loader that needs it gets con.da
            // inside this block.
            using (db_conn con = new db_conn(this.Name))
            {
                // KeyPreview lets the form's KeyDown handler see keys before the focused control
                // does, which the function-key mapping relies on.
                this.KeyPreview = true;
                // ColorScheme is a static Infragistics setting, so the black scheme also applies
                // to other forms that use it.
                Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
                lVersion.Text = "Landaro ( POS Version " + GlobalVar._posVersionCertifikat + " Certifikat af " + GlobalVar._posDatoCertifikat + " )";

                //Vis medarbejdere til indtastning af medarbejdernr
                _dtMedarbejder = Landaro.DAL.db_employees_func.get_all_employees(con.da);
                _dtMedarbejderOne = Landaro.DAL.db_employees_func.get_employee_by_id(-1, con.da);

                //Kassens indstillinger
                _dtPosKasseKart = DBPosFunc.GetPosKasseKartAll(con.da);
                _dtPosKasseKartOne = DBPosFunc.GetPosKasseKartOne(CashRegister, con.da);

                _dtPosKartSidsteSalg = DBPosFunc.GetPosKartForId("", con.da);
                // Copy duplicates both schema and rows, so later changes to the print table leave
                // _dtPosKartSidsteSalg untouched.
                _dtPosKartSidsteSalgPrint = _dtPosKartSidsteSalg.Copy();

                Landaro.Parameters.pos_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // Read after get_settings runs, so it reflects the settings for the active id and
                // current user.
                _calc_discount_to_procent = pos_settings.calc_discount_to_procent;

                _dtPosSettings = DBPosFunc.GetPosSettings();
                _PosSettings = new Landaro.Utilities.EF.PosSettings();
                // The values are used only when exactly one settings row exists; zero rows or
                // several rows both fall to the defaults below.
                if (_dtPosSettings.Rows.Count == 1)
                {
                    _PosSettings.PayType1OnSaleTxt = _dtPosSettings.Rows[0]["PayType1OnSaleTxt"].ToString();
                    _PosSettings.PayType2OnSaleTxt = _dtPosSettings.Rows[0]["PayType2OnSaleTxt"].ToString();
                    _PosSettings.PayType1OnSale = _dtPosSettings.Rows[0]["PayType1OnSale"].ToString();
                    _PosSettings.PayType2OnSale = _dtPosSettings.Rows[0]["PayType2OnSale"].ToString();
                    _PosSettings.AllowSalesPriceZero = _dtPosSettings.Rows[0]["AllowSalesPriceZero"].ToString();
                    // These direct casts need non-null boolean columns; a DBNull value throws
                    // InvalidCastException and aborts Load.
                    _PosSettings.ItemPriceInclVat = (bool)_dtPosSettings.Rows[0]["ItemPriceInclVat"];
                    _PosSettings.RunPosTestEnvironment = (bool)_dtPosSettings.Rows[0]["RunPosTestEnvironment"];
                    _PosSettings.PaymentInItemNo = _dtPosSettings.Rows[0]["PaymentInItemNo"].ToString();
                    _PosSettings.PaymentOutItemNo = _dtPosSettings.Rows[0]["PaymentOutItemNo"].ToString();
                    _PosSettings.GiftCardsItemNo = _dtPosSettings.Rows[0]["GiftCardsItemNo"].ToString();
                    _PosSettings.GiftCardsNoSeries = _dtPosSettings.Rows[0]["GiftCardsNoSeries"].ToString();
                    _PosSettings.QuantityCheckOut = (bool)_dtPosSettings.Rows[0]["QuantityCheckOut"];
                    decimal dQQuantityMax = 0;
                    // A value that does not parse, for example an empty string, leaves the maximum
                    // at 0.
                    decimal.TryParse(_dtPosSettings.Rows[0]["QuantityMax"].ToString(), out dQQuantityMax);
                    _PosSettings.QuantityMax = dQQuantityMax;
                    _PosSettings.SalesPriceCheckOut = (bool)_dtPosSettings.Rows[0]["SalesPriceCheckOut"];
                    decimal dQMaxSalesPrice = 0;
                    decimal.TryParse(_dtPosSettings.Rows[0]["MaxSalesPrice"].ToString(), out dQMaxSalesPrice);
                    _PosSettings.MaxSalesPrice = dQMaxSalesPrice;
                }
                else
                {
                    // This branch does not assign ItemPriceInclVat, RunPosTestEnvironment or the
                    // gift-card fields, so they keep whatever the new PosSettings instance starts
                    // with.
                    _PosSettings.PayType1OnSaleTxt = "";
                    _PosSettings.PayType2OnSaleTxt = "";
                    _PosSettings.PayType1OnSale = "";
                    _PosSettings.PayType2OnSale = "";
                    _PosSettings.AllowSalesPriceZero = "";
                    _PosSettings.PaymentInItemNo = "";
                    _PosSettings.PaymentOutItemNo = "";
                    _PosSettings.QuantityCheckOut = false;
                    _PosSettings.QuantityMax = 0;
                    _PosSettings.SalesPriceCheckOut = false;
                    _PosSettings.MaxSalesPrice = 0;
                }

                //vis oplysninger ud fra kasseskriveren
                if (_dtPosKasseKartOne.Rows.Count != 0)
                {
                    _debitorToFak = _dtPosKasseKartOne.Rows[0]["DebitorNo"].ToString();
                    _defaultBonPrinter = _dtPosKasseKartOne.Rows[0]["DefaultBonPrinter"].ToString();
                    // bool.TryParse writes false whenever parsing fails, including for an empty or
                    // DBNull column, except for PrintBonDirect, which then keeps its true default.
                    _DirectSaleF3 = false;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["DirectSaleF3"].ToString(), out _DirectSaleF3);
                    _AfterCalcSameItem = false;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["AfterCalcSameItem"].ToString(), out _AfterCalcSameItem);
                    _UsePriceDiscount = false;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["UsePriceDiscount"].ToString(), out _UsePriceDiscount);
                    _PrintBonDirect = true;
                    if (!bool.TryParse(_dtPosKasseKartOne.Rows[0]["PrintBonDirect"].ToString(), out _PrintBonDirect)) { _PrintBonDirect = true; }

                    _UsePriceDiscountGroupOnly = false;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["UsePriceDiscountGroupOnly"].ToString(), out _UsePriceDiscountGroupOnly);

                    _useDisplay = false;
                    bool.TryParse(_dtPosKasseKartOne.Rows[0]["UseCustDisplay"].ToString(), out _useDisplay);

                    // The register's debitor number is looked up; if no debitor matches, the
                    // global list is set to null, which Shown treats as missing setup.
                    _dtDebitorToFak = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_debitorToFak, con.da);
                    if (_dtDebitorToFak.Rows.Count > 0)
                    {
                        GlobalVar.pos_debitor_list = Landaro.Utilities.list_converter.make_debitor_list_from_table(_dtDebitorToFak);
                    }
                    else
                    {
                        GlobalVar.pos_debitor_list = null;
                    }

                    // Only registers 1 to 5 have a global default-printer slot; any other number
                    // keeps the printer only in _defaultBonPrinter.
                    if (this.CashRegister == 1)
                        GlobalVar._posKasse1DefaultBonPrinter = _defaultBonPrinter;
                    if (this.CashRegister == 2)
                        GlobalVar._posKasse2DefaultBonPrinter = _defaultBonPrinter;
                    if (this.CashRegister == 3)
                        GlobalVar._posKasse3DefaultBonPrinter = _defaultBonPrinter;
                    if (this.CashRegister == 4)
                        GlobalVar._posKasse4DefaultBonPrinter = _defaultBonPrinter;
                    if (this.CashRegister == 5)
                        GlobalVar._posKasse5DefaultBonPrinter = _defaultBonPrinter;
                    _dtVareList = Landaro.DAL.DBVareFunc.GetVareByVareNr("");
                }


                // Set to false just before GetData, so unless GetData changes it, the first Shown
                // takes the login branch.
                _loggedIn = false;

                bool _isTest = false;
                // The bool is turned into a string and parsed back, so _vareInklMoms becomes true
                // only when ItemPriceInclVat reads as true.
                bool.TryParse(System.Convert.ToString(_PosSettings.ItemPriceInclVat), out _vareInklMoms);
                AllowZero = false;
                bool.TryParse(System.Convert.ToString(_PosSettings.RunPosTestEnvironment), out _isTest);

                ResetLastSale();

                _guidId = System.Guid.NewGuid();
                // Loaded last, after the Guid and the last-sale reset, using the same connection.
                GetData(0, con.da);
            }
        }

        private void LandaroPosCashRegister_Shown(object sender, EventArgs e)
        {
            // Logged in: only the sales tab is enabled and the item table is reloaded. Otherwise
            // the employee fields are cleared and only the login tab is usable.
            if (_loggedIn)
            {
                TabControlMain.SelectedTab = TabControlMain.Tabs[1];
                TabControlMain.ActiveTab = TabControlMain.Tabs[1];
                TabControlMain.Tabs[0].Enabled = false;
                TabControlMain.Tabs[1].Enabled = true;
                _dtVare = Landaro.DAL.DBVareFunc.GetVareByVareNr("");
                this.tbVareNo.Focus();
                // The second Focus call takes focus from the first, so tbDisplay ends up focused
                // in both branches.
                tbDisplay.Focus();
            }
            else if (!_loggedIn)
            {
                EmployeeNamePOS = "";
                EmployeeIdPOS = -1;
                TabControlMain.SelectedTab = TabControlMain.Tabs[0];
                TabControlMain.ActiveTab = TabControlMain.Tabs[0];
                TabControlMain.Tabs[0].Enabled = true;
                TabControlMain.Tabs[1].Enabled = false;
                this.TbxEmployeeNo.Focus();
                tbDisplay.Focus();
            }
            // Both checks end in Close, so a register without a configured debitor never stays
            // open. FormClosing still runs, which releases the register lock.
            if (_debitorToFak == "")
            {
                Landaro.Utilities.LandaroMessageBox.Show("Debitornummer mangler i opsætning.\n\nButikskasse lukke ned igen."
                        , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            if (GlobalVar.pos_debitor_list == null)
            {
                Landaro.Utilities.LandaroMessageBox.Show("Debitornummer mangler i opsætning.\n\nButikskasse lukke ned igen."
                       , "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            // The display is found by its exact window title; FindWindow returns 0 when no such
            // window exists, and then nothing is sent.
            if (_useDisplay)
            {
                timerDisplay.Enabled = false;
                int _hWnd = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (_hWnd != 0)
                {
                    SendArgs((IntPtr)_hWnd, "10;");
                }
            }
        }

        private void LandaroPosCashRegister_KeyDown(object sender, KeyEventArgs e)
        {
            // F6 means different things by tab: on the login tab it clicks buDagenSalg, on the
            // sales tab buCancelLine.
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
            }
            else if (TabControlMain.SelectedTab.Index == 1)
            {
                // The shared shortcuts run first on the sales tab, then this form's own keys are
                // checked.
                Landaro.Utilities.shortcuts.run_general_shortcuts(new shortcuts { name = this.Name, keys_pressed = e });

                // This is a separate if, so F3 is checked on its own, outside the F8/F5/F6 chain.
                if (e.KeyCode == Keys.F3)
                {
                    buF3.PerformClick();
                }
                if (e.KeyCode == Keys.F8)
                {
                    buBetaling.PerformClick();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    if (_fieldFocus == 1)
                    {
                        string _result = "";
                        // SelectVare fills _result by reference; an empty result means nothing was
                        // picked and nothing is entered.
                        SelectVare(ref _result);

                        if (_result != "")
                        {
                            tbDisplay.Text = _result;
                            // The chosen item number is put in tbDisplay, and a queued Enter is
                            // sent to the active window so entry goes on as if the number had been
                            // typed.
                            SendKeys.Send("{ENTER}");
                        }
                    }
                }
                else if (e.KeyCode == Keys.F6)
                {
                    buCancelLine.PerformClick();
                }
            }
        }

        private void LandaroPosCashRegister_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including the closes called from Shown, so the display gets
            // "0;" whenever its window is found.
            if (_useDisplay)
            {
                int _hWnd = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (_hWnd != 0)
                {
                    SendArgs((IntPtr)_hWnd, "0;");
                }
            }
            DBPosFunc dBPosFunc = new DBPosFunc();
            // The register lock for this CashRegister is released with false. The form is then
            // marked as cancelled for whoever showed it.
            dBPosFunc.LockOnLockKasse(false, CashRegister);
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
