/*
 * A point-of-sale sale window for one register number. The constructor parses the register number
 * and sets up the ribbon and title. Load then reads employees, the register card, the POS settings
 * and per-register flags into fields through one database connection, and ends with GetData.
 * GetData loads the active pay types and calls MakeNewBon, which builds a DataSet of header, line
 * and pay-line tables linked by relations, chains three BindingSources over it and binds the grid
 * to the lines. Shown then picks between the login panel and item entry, and KeyDown sends
 * function keys to buttons according to whether that panel is visible.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using Landaro.Reports;
using Landaro.DAL;
using Landaro.BusinessLogic;
using System.Data.SqlClient;

namespace Landaro.Dallelix
{
    public partial class LandaroPosSale2 : Form
    {
        /// <summary>
        /// Filled from the register's UseCustDisplay column; when true, Shown looks for the display
        /// window and sends it a fixed argument string.
        /// </summary>
        bool _useDisplay = false;
        bool _loggedIn = false;
        /// <summary>
        /// Both relations are replaced each time a MakeNewBon overload rebuilds _dsPos, so outside
        /// references to an older relation no longer match the bound DataSet.
        /// </summary>
        public DataRelation _dataPosLineRelation;
        public DataRelation _dataPosPayLineRelation;

        bool _giftCard = false;
        bool _pay_in_or_out = false;
        int _pay_in_or_out_id = 0;

        DataTable _dtVare = new DataTable();
        DataTable _dtVareList = new DataTable();
        DataTable _dtMedarbejder = new DataTable();
        DataTable _dtMedarbejderOne = new DataTable();
        public DataTable _dtAllItems = new DataTable();
        public DataTable _dtPosKart = new DataTable();
        public DataTable _dtPosKartSidsteSalg = new DataTable();
        public DataTable _dtPosKartSidsteSalgPrint = new DataTable();
        DataTable _dtPosSettings = new DataTable();
        public DataTable _dtPosLines = new DataTable();
        public DataTable _dtPosPayLines = new DataTable();

        public DataTable _dtPosKartPark = new DataTable();
        public DataTable _dtPosLinesPark = new DataTable();
        
        public DataTable _dtPosPayTypes = new DataTable();

        public DataTable _dtPosKasseKart = new DataTable();
        public DataTable _dtPosKasseKartOne = new DataTable();

        /// <summary>
        /// These three sources are chained by the MakeNewBon overloads: lines follow the current
        /// header row, and pay lines follow the current line row.
        /// </summary>
        BindingSource _bsPosKart = new BindingSource();
        BindingSource _bsPosLines = new BindingSource();
        BindingSource _bsPosPayLines = new BindingSource();

        DataTable _dtDebitorToFak = new DataTable();

        public DataSet _dsPos = new DataSet();

        /// <summary>
        /// KeyDown only opens item selection on F5 when this equals 1.
        /// </summary>
        public int _fieldFocus = 0;
        public bool _discountAmountHasFocus = false;
        public int intCursorPos = 0;

        /// <summary>
        /// Stays empty when the register card has no row; Shown then reports the missing debitor
        /// and closes the form.
        /// </summary>
        string _debitorToFak = "";
        string _defaultBonPrinter = "";

        int _medarbejderId = -1;
        string _medarbejderName = "";

        bool _vareInklMoms = false;

        decimal _bundrabatBelob = 0;
        decimal _bundrabatProcent = 0;

        Landaro.Utilities.PosSettings _PosSettings = new Utilities.PosSettings();

        bool AllowZero = false;
        bool _TestRun = false;

        bool _DirectSaleF3 = false;
        bool _AfterCalcSameItem = false;
        bool _UsePriceDiscount = false;
        bool _PrintBonDirect = true;
        bool _UsePriceDiscountGroupOnly = false;
        bool _calc_discount_to_procent = false;

        decimal _beforeChangeTotalPrice = 0;

        string _NewTempBilagFaktura = "";
        int FakHvd_id = 0;

        private bool OkToBook = false;
        int bilagstype = 4;
        int BogfBilagsNr = 0;

        /// <summary>
        /// The text form names the register in the title; the parsed int selects the register card
        /// and which global printer slot receives the default printer.
        /// </summary>
        string _kasseNummerUsed = "";
        int _kasseNummerUsedInt = 0;

        /// <summary>
        /// Load replaces this with a fresh Guid before GetData runs, and MakeNewBon uses it as the
        /// key for its header, line and pay-line queries.
        /// </summary>
        public Guid _guidId = new Guid();
        public SplashScreen.CWaitFormSmall _runWaitForm;

        /// <summary>
        /// Writes the shared menu cache path and the global language prefix, so these settings
        /// apply beyond this form.
        /// </summary>
        public LandaroPosSale2(string _kasseNummer)
        {
            InitializeComponent();
            
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            MenuToolLib.MenuClass.CreateTab(this.Name, ultraToolbarsManager1);

            ultraToolbarsManager1.Ribbon.DisplayMode = Infragistics.Win.UltraWinToolbars.RibbonDisplayMode.Full;

            _kasseNummerUsed = _kasseNummer;
            _kasseNummerUsedInt = 0;

            // TryParse leaves 0 when the text is not a whole number: "3" gives 3, while "A" gives
            // 0, and a 0 matches none of the printer assignments in Load.
            int.TryParse(_kasseNummerUsed, out _kasseNummerUsedInt);

            this.Text = "Landaro POS [ Kasse" + _kasseNummer.ToString() + " ] -- ( POS Version " + GlobalVar._posVersionCertifikat + " Certifikat af "  + GlobalVar._posDatoCertifikat + " )";
        }
        private void LandaroPosSale_Load(object sender, EventArgs e)
        {
            // The connection is disposed when Load ends, and its adapter is passed to each DAL
            // call and to GetData, so all loading in Load must finish inside this block.
            using (db_conn _db_conn = new db_conn(this.Name))
            {

            // KeyPreview lets the form's KeyDown handler see keys before the focused control does.
            KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.DarkGray;
            lVersion.Text = "Landaro ( POS Version " + GlobalVar._posVersionCertifikat + " Certifikat af " + GlobalVar._posDatoCertifikat + " )";

            Point _pCenter = new Point(40, 50);
            paMedArbejderLogin.Location = _pCenter;

            _dtMedarbejder = db_employees_func.get_all_employees(_db_conn.da);
            _dtMedarbejderOne = Landaro.DAL.db_employees_func.get_employee_by_id(-1, _db_conn.da);

            _dtPosKasseKart = Landaro.DAL.db_pos_func.GetPosKasseKartAll(_db_conn.da);
            _dtPosKasseKartOne = Landaro.DAL.db_pos_func.GetPosKasseKartOne(_kasseNummerUsedInt, _db_conn.da);

            _dtPosKartSidsteSalg = Landaro.DAL.db_pos_func.GetPosKartForId("", _db_conn.da);
            // Copy duplicates both schema and rows, so the print table is a separate snapshot of
            // the last-sale data.
            _dtPosKartSidsteSalgPrint = _dtPosKartSidsteSalg.Copy();

            // get_settings fills the static pos_settings values, so it must run before
            // calc_discount_to_procent is read on the next line.
            Landaro.Parameters.pos_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
            _calc_discount_to_procent = Landaro.Parameters.pos_settings.calc_discount_to_procent;

            _dtPosSettings = Landaro.DAL.DBPosFunc.GetPosSettings();
            _PosSettings = new Landaro.Utilities.PosSettings();

            // Settings are used only when exactly one row exists. Zero or several rows fall to the
            // else branch, which blanks the text and limit fields. ItemPriceInclVat,
            // RunPosTestEnvironment and the gift card fields are not set there and keep the
            // defaults of the PosSettings created just above.
            if (_dtPosSettings.Rows.Count == 1)
            {
                _PosSettings.PayType1OnSaleTxt = _dtPosSettings.Rows[0]["PayType1OnSaleTxt"].ToString();
                _PosSettings.PayType2OnSaleTxt = _dtPosSettings.Rows[0]["PayType2OnSaleTxt"].ToString();

                _PosSettings.PayType1OnSale = _dtPosSettings.Rows[0]["PayType1OnSale"].ToString();
                _PosSettings.PayType2OnSale = _dtPosSettings.Rows[0]["PayType2OnSale"].ToString();
                _PosSettings.AllowSalesPriceZero = _dtPosSettings.Rows[0]["AllowSalesPriceZero"].ToString();
                // The direct bool casts require non-null bit values in these columns, while the
                // numeric limits below go through TryParse instead.
                _PosSettings.ItemPriceInclVat = (bool)_dtPosSettings.Rows[0]["ItemPriceInclVat"];

                _PosSettings.RunPosTestEnvironment = (bool)_dtPosSettings.Rows[0]["RunPosTestEnvironment"];
                _PosSettings.PaymentInItemNo = _dtPosSettings.Rows[0]["PaymentInItemNo"].ToString();
                _PosSettings.PaymentOutItemNo = _dtPosSettings.Rows[0]["PaymentOutItemNo"].ToString();

                _PosSettings.GiftCardsItemNo = _dtPosSettings.Rows[0]["GiftCardsItemNo"].ToString();
                _PosSettings.GiftCardsNoSeries = _dtPosSettings.Rows[0]["GiftCardsNoSeries"].ToString();

                _PosSettings.QuantityCheckOut = (bool)_dtPosSettings.Rows[0]["QuantityCheckOut"];
                decimal _tempQuantityMax = 0;
                // A null or non-numeric QuantityMax converts to text that fails to parse, so the
                // limit becomes 0; a value of 25 gives 25.
                decimal.TryParse(_dtPosSettings.Rows[0]["QuantityMax"].ToString(), out _tempQuantityMax);
                _PosSettings.QuantityMax = _tempQuantityMax;

                _PosSettings.SalesPriceCheckOut = (bool)_dtPosSettings.Rows[0]["SalesPriceCheckOut"];
                decimal _tempMaxSalesPrice = 0;
                decimal.TryParse(_dtPosSettings.Rows[0]["MaxSalesPrice"].ToString(), out _tempMaxSalesPrice);
                _PosSettings.MaxSalesPrice = _tempMaxSalesPrice;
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
                _PosSettings.QuantityMax = 0;
                _PosSettings.SalesPriceCheckOut = false;
                _PosSettings.MaxSalesPrice = 0;
            }

            // Without a card for this register, Load stops here, skipping the flags, the debitor
            // lookup and GetData. _debitorToFak stays empty, so Shown closes the form.
            if (_dtPosKasseKartOne.Rows.Count == 0) { return; }

            _debitorToFak = _dtPosKasseKartOne.Rows[0]["DebitorNo"].ToString();
            _defaultBonPrinter = _dtPosKasseKartOne.Rows[0]["DefaultBonPrinter"].ToString();

            // Each flag is preset before its TryParse, but Boolean.TryParse writes false to its
            // output whenever the text does not parse. An empty or null column therefore yields
            // false, even for _PrintBonDirect with its preset true.
            _DirectSaleF3 = false;
            Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["DirectSaleF3"].ToString(), out _DirectSaleF3);

            _AfterCalcSameItem = false;
            Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["AfterCalcSameItem"].ToString(), out _AfterCalcSameItem);

            _UsePriceDiscount = false;
            Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["UsePriceDiscount"].ToString(), out _UsePriceDiscount);

            _PrintBonDirect = true;
            Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["PrintBonDirect"].ToString(), out _PrintBonDirect);

            _UsePriceDiscountGroupOnly = false;
            Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["UsePriceDiscountGroupOnly"].ToString(), out _UsePriceDiscountGroupOnly);

            _useDisplay = false;
            Boolean.TryParse(_dtPosKasseKartOne.Rows[0]["UseCustDisplay"].ToString(), out _useDisplay);

            _dtDebitorToFak = Landaro.DAL.db_debitor_func.get_debitor_by_debitor_no(_debitorToFak, _db_conn.da);

            // A null list is the signal Shown checks to close the register when the configured
            // debitor number finds no debitor.
            if (_dtDebitorToFak.Rows.Count > 0) GlobalVar.pos_debitor_list = list_converter.make_debitor_list_from_table(_dtDebitorToFak);
            else GlobalVar.pos_debitor_list = null;

            // Only registers 1 to 5 publish their default printer to a global slot; other numbers
            // leave all five slots untouched.
            if (_kasseNummerUsedInt == 1) GlobalVar._posKasse1DefaultBonPrinter = _defaultBonPrinter;
            if (_kasseNummerUsedInt == 2) GlobalVar._posKasse2DefaultBonPrinter = _defaultBonPrinter;
            if (_kasseNummerUsedInt == 3) GlobalVar._posKasse3DefaultBonPrinter = _defaultBonPrinter;
            if (_kasseNummerUsedInt == 4) GlobalVar._posKasse4DefaultBonPrinter = _defaultBonPrinter;
            if (_kasseNummerUsedInt == 5) GlobalVar._posKasse5DefaultBonPrinter = _defaultBonPrinter;

            _dtVareList = Landaro.DAL.DBVareFunc.GetVareByVareNr("");

            _loggedIn = false;
            _vareInklMoms = _PosSettings.ItemPriceInclVat;
            AllowZero = false;

            _TestRun = _PosSettings.RunPosTestEnvironment;
            
            ResetLastSale();
            // Each load gets a new identifier, so the receipt tables loaded next start from this
            // key.
            _guidId = Guid.NewGuid();
            GetData(0, _db_conn.da);
            }
        }
        /// <summary>
        /// Load always leaves _loggedIn false, so on first display the login panel branch runs.
        /// </summary>
        private void LandaroPosSale_Shown(object sender, EventArgs e)
        {
            lVareTilSalg.Text = "Vareinfo: Antal ( Linjer: 0,00 ) ( Enheder: 0,00 )";
            if (_loggedIn)
            {
                paMedArbejderLogin.Visible = false;
                _dtVare = Landaro.DAL.DBVareFunc.GetVareByVareNr("");
                tbVareNo.Focus();
                // Focus is set twice in a row and the last call wins, so tbDisplay ends up with
                // input focus.
                tbDisplay.Focus();
            }
            else if (!_loggedIn)
            {
                _medarbejderName = "";
                _medarbejderId = -1;
                paMedArbejderLogin.Visible = true;
                tbMedarbejderNo.Focus();
                tbDisplay.Focus();
            }

            if (_debitorToFak == "")
            {
                // Closing here does not stop the method, so the second check and the display code
                // below still run after this message.
                MessageBox.Show("Debitornummer mangler i opsætning!\n\nButikskasse lukke ned igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            if (GlobalVar.pos_debitor_list == null)
            {
                MessageBox.Show("Debitornummer mangler i opsætning!\n\nButikskasse lukke ned igen!", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }

            if (_useDisplay)
            {
                timerDisplay.Enabled = false;
                // FindWindow returns 0 when no window has this exact title, and the argument is
                // sent only when one is found.
                int hWnd = Win32.FindWindow(null, "Landaro BIXOLON display");
                if (hWnd != 0)
                {
                    SendArgs(new IntPtr(hWnd), "10;");
                }
            }
        }
        /// <summary>
        /// With the login panel hidden, F3, F8, F5 and F6 drive the sale. While the panel is
        /// visible, only F2 and F6 act, and they map to other buttons.
        /// </summary>
        private void LandaroPosSale_KeyDown(object sender, KeyEventArgs e)
        {
            if (!paMedArbejderLogin.Visible)
            {
                Landaro.Utilities.shortcuts sc = new shortcuts();
                sc.name = this.Name;
                sc.keys_pressed = e;
                // The general shortcuts run for every key press before the sale-specific keys are
                // checked.
                Landaro.Utilities.shortcuts.run_general_shortcuts(sc);
                
                if (e.KeyCode == Keys.F3)
                {
                    buF3.PerformClick();
                }
                else if (e.KeyCode == Keys.F8)
                {
                    buBetaling.PerformClick();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    if (_fieldFocus == 1)
                    {
                        string _newItem = "";
                        // SelectVare returns the chosen item through the ref argument, and an
                        // empty string means nothing was chosen.
                        SelectVare(ref _newItem);
                        if (_newItem != "")
                        {
                            tbDisplay.Text = _newItem;
                            // Sending Enter after filling tbDisplay lets the normal entry handling
                            // process the chosen item as if it had been typed.
                            SendKeys.Send("{ENTER}");
                        }
                    }
                }

                else if (e.KeyCode == Keys.F6)
                {
                    buCancelLine.PerformClick();
                }
            }
            else if (paMedArbejderLogin.Visible)
            {
                if (e.KeyCode == Keys.F2)
                {
                    buLukKasse.PerformClick();
                }
                else if (e.KeyCode == Keys.F6)
                {
                    buDagenSalg.PerformClick();
                }
            }
        }
        private void GetData(int _rowNo, SqlDataAdapter da)
        {
            // The wait form stays open while the pay types and receipt tables load, and it is
            // closed and disposed once MakeNewBon returns.
            _runWaitForm = new SplashScreen.CWaitFormSmall();
            _runWaitForm.Show();

            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            _runWaitForm.settext1("Loading.. [ Varekartotek ]..", 500);
            _dtPosPayTypes = Landaro.DAL.db_pos_func.GetPosPayTypesIsActive(da);
            MakeNewBon(da);

            _runWaitForm.settext1("Loading.. Succesfuldt..  [ 'ok' ]", 200);
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
        /// <summary>
        /// Builds an empty or existing receipt for the current _guidId. The relation lookups by
        /// name require the DAL to return tables named PosKart, PosLine and PosPayLine, because
        /// this overload sets no table names itself.
        /// </summary>
        void MakeNewBon(SqlDataAdapter da)
        {
            _dsPos = new DataSet();
            

            _dtPosKart = Landaro.DAL.db_pos_func.GetPosKartForId(_guidId.ToString(), da);
            _dtPosLines = Landaro.DAL.db_pos_func.GetPosLineForId(_guidId.ToString(), da);
            _dtPosPayLines = Landaro.DAL.db_pos_func.get_pos_pay_line_for_id(_guidId.ToString(), da);
            // Copy followed by Clear gives park tables with the same columns as the live ones but
            // no rows.
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();

            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();

            // A DataTable can belong to only one DataSet, which works here because each DAL call
            // returns a new table.
            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);

            // Header and lines are related through their Id columns. Passing false creates no
            // unique or foreign key constraints, so lines whose Id has no header row can still be
            // added. Nested marks the lines as children of the header.
            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine", _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);
            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);

            // Pay lines hang off PosLine through the same Id column, so a pay line appears under
            // every line row that shares its Id.
            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine", _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);
            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);

            // Lines bind through the header source by relation name and pay lines bind through the
            // lines source, so each level shows only the children of the current parent row.
            _bsPosKart.DataSource = _dsPos;
            _bsPosKart.DataMember = "PosKart";
            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";
            _bsPosPayLines.DataSource = _bsPosLines;
            _bsPosPayLines.DataMember = "Rel_PosLine_PosPayLine";

            // The grid shows only lines belonging to the current header row in _bsPosKart.
            uGridItems.SetDataBinding(_bsPosLines, "");
        }
        /// <summary>
        /// Loads an existing receipt by the given id. The header and line tables are renamed to
        /// match the relation lookups, and AcceptChanges marks the loaded rows as unchanged, so
        /// only later edits count as changes. The pay-line table is not renamed and must already be
        /// called PosPayLine.
        /// </summary>
        void MakeNewBon(string _guidId_parm, SqlDataAdapter da)
        {
            _dsPos = new DataSet();

            _dtPosKart = Landaro.DAL.db_pos_func.GetPosKartForId(_guidId_parm.ToString(), da);
            _dtPosKart.TableName = "PosKart";
            _dtPosKart.AcceptChanges();
            _dtPosLines = Landaro.DAL.db_pos_func.GetPosLineForId(_guidId_parm.ToString(), da);
            _dtPosLines.TableName = "PosLine";
            _dtPosLines.AcceptChanges();
            _dtPosPayLines = Landaro.DAL.db_pos_func.get_pos_pay_line_for_id(_guidId_parm.ToString(), da);
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();

            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();

            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);

            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine", _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);
            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);

            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine", _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);
            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);

            _bsPosKart.DataSource = _dsPos;
            _bsPosKart.DataMember = "PosKart";
            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";
            _bsPosPayLines.DataSource = _bsPosLines;
            _bsPosPayLines.DataMember = "Rel_PosLine_PosPayLine";

            uGridItems.SetDataBinding(_bsPosLines, "");
        }

        /// <summary>
        /// Same DataSet, relation and binding setup as the other overloads, but the header and
        /// lines come from the committee queries. DBPosFunc is called without an adapter, so this
        /// path does not use the caller's connection. The parameter shadows the _guidId field.
        /// </summary>
        void MakeNewBonCommittee(string _guidId)
        {
            _dsPos = new DataSet();

            _dtPosKart = Landaro.DAL.DBPosFunc.GetPosKartCommitteeForId(_guidId);
            _dtPosKart.TableName = "PosKart";
            _dtPosKart.AcceptChanges();
            _dtPosLines = Landaro.DAL.DBPosFunc.GetPosLineCommitteeForId(_guidId);
            _dtPosLines.TableName = "PosLine";
            _dtPosLines.AcceptChanges();
            _dtPosPayLines = Landaro.DAL.DBPosFunc.GetPosPayLineForId(_guidId);
            _dtPosKartPark = _dtPosKart.Copy();
            _dtPosKartPark.Clear();

            _dtPosLinesPark = _dtPosLines.Copy();
            _dtPosLinesPark.Clear();

            _dsPos.Tables.Add(_dtPosKart);
            _dsPos.Tables.Add(_dtPosLines);
            _dsPos.Tables.Add(_dtPosPayLines);

            _dataPosLineRelation = new DataRelation("Rel_PosKart_PosLine", _dsPos.Tables["PosKart"].Columns["Id"], _dsPos.Tables["PosLine"].Columns["Id"], false);
            _dataPosLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosLineRelation);

            _dataPosPayLineRelation = new DataRelation("Rel_PosLine_PosPayLine", _dsPos.Tables["PosLine"].Columns["Id"], _dsPos.Tables["PosPayLine"].Columns["Id"], false);
            _dataPosPayLineRelation.Nested = true;
            _dsPos.Relations.Add(_dataPosPayLineRelation);

            _bsPosKart.DataSource = _dsPos;
            _bsPosKart.DataMember = "PosKart";
            _bsPosLines.DataSource = _bsPosKart;
            _bsPosLines.DataMember = "Rel_PosKart_PosLine";
            _bsPosPayLines.DataSource = _bsPosLines;
            _bsPosPayLines.DataMember = "Rel_PosLine_PosPayLine";

            uGridItems.SetDataBinding(_bsPosLines, "");
        }

    }
    
}
