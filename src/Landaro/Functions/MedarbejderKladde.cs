/*
 * Shows one employee draft's lines (the id is given as a string to the constructor) in a grid for
 * a date period, together with hour and item totals. On load it reads general and work-order
 * settings, fills the line-type, invoice-type and employee combos, works out the current week, and
 * calls GetData for that week. GetData builds a new DataSet around the "Work_task_lines_Temp"
 * table, loads the lookup tables, then calls UpdateTotalerForm and BindingData, resets both tab
 * controls to their first tab and activates a grid row. UpdateTotalerForm reads the named table
 * through the DataTable.Compute helpers, so it only gives real sums after GetData has filled that
 * DataSet. The wait form in _runWaitForm is shared state: GetData creates it, and both GetData's
 * catch and Load's catch dispose it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace Landaro.Functions
{
    public partial class MedarbejderKladde : System.Windows.Forms.Form
    {
        #region Controls

        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraPanel MedarbejderKladde_Fill_Panel;
        private UltraToolbarsDockArea _MedarbejderKladde_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _MedarbejderKladde_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _MedarbejderKladde_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _MedarbejderKladde_Toolbars_Dock_Area_Top;
        private UltraTabControl tcLinjeInfo;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraGrid gridKladde;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraGroupBox gbLineResInfo;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraSplitter ultraSplitter1;
        private UltraPanel panelRight;
        private UltraExplorerBar ultraExplorerBarLeft;
        private GridNavigator gridNavigator1;
        private UltraPanel pTop;
        private UltraCombo cbValgAfProjekt;
        private System.Windows.Forms.Label lValgAfProjekt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private UltraTextEditor tbCountTime;
        private UltraTextEditor tbTextMore;
        private UltraDateTimeEditor tbTimeStart;
        private UltraTextEditor tbText;
        private UltraDateTimeEditor tbDateStart;
        private System.Windows.Forms.Timer timer1;
        private UltraLabel lMedgaetTid;
        private System.Windows.Forms.Label label11;
        private UltraTextEditor tbCountTimeReal;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private UltraCombo cbMedarbejder;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private UltraDateTimeEditor tbDateEnd;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private UltraDateTimeEditor ultraDateTimeEditor1;
        private UltraDateTimeEditor ultraDateTimeEditor2;
        private System.Windows.Forms.Label label12;
        private UltraTextEditor tbQuantityTimespan;
        /// <summary>
        /// GetData returns this tab control to its first tab after each load.
        /// </summary>
        private UltraTabControl tcLinjeInfoType;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage3;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage4;
        private UltraTabPageControl ultraTabPageControl7;
        private UltraGroupBox gbLineRes;
        private UltraTabPageControl ultraTabPageControl8;
        private UltraGroupBox gbLineVareInfo;
        private UltraCombo cbLineTypes;
        private UltraCombo cbLineInvoiceTypes;
        private System.Windows.Forms.Label label30;
        private UltraDateTimeEditor tbTimeEnd;
        private UltraGroupBox gbLineTop;
        private UltraGroupBox gbLineVare;
        private UltraTextEditor tbVareBeløb;
        private System.Windows.Forms.Label label22;
        private UltraTextEditor tbVarePris;
        private System.Windows.Forms.Label label19;
        private UltraCombo cbVareNr;
        private System.Windows.Forms.Label label20;
        private UltraDateTimeEditor tbVareDato;
        private UltraTextEditor tbVareBeskrivelse;
        private UltraTextEditor tbAntal;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label29;
        private UltraButton ultraButton1;
        private UltraGroupBox gbPeriodeTotaler;
        private UltraNumericEditor tbPeriodeTotal;
        private UltraNumericEditor tbPeriodeTotalDag;
        private System.Windows.Forms.Label lTimerSelectedDay;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lToday;
        private UltraNumericEditor tbPeriodeTotalDD;
        private System.Windows.Forms.Label label23;
        private UltraNumericEditor tbPeriodeVareBelob;
        private System.Windows.Forms.Label label21;
        private UltraNumericEditor tbPeriodeIntern;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private UltraNumericEditor tbPeriodeProjekt;
        private UltraNumericEditor tbPeriodeArbejdsOrdre;
        private UltraNumericEditor tbPeriodeFaktura;
        private System.Windows.Forms.Label label24;
        private UltraNumericEditor tbPeriodeVareAntal;
        private UltraNumericEditor tbPeriodeTotalUge;
        private System.Windows.Forms.Label lTimerSelectedWeek;
        private UltraNumericEditor tbPeriodeTotalUgeThis;
        private System.Windows.Forms.Label lTimerSelectedWeekThis;
        private System.Windows.Forms.Label lThisWeek;
        private System.Windows.Forms.Label lThisDate;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        private UltraPanel ultraPanel4;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel2;
        private UltraPanel ultraPanel1;
        private UltraPanel pStreg1;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private UltraCheckEditor cbShowBookedLines;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraGroupBox gbDebinfo;
        private UltraTextEditor tbFakBy;
        private UltraTextEditor tbFakPostNr;
        private UltraTextEditor tbFakAdr2;
        private UltraTextEditor tbFakAdr1;
        private UltraTextEditor tbFakAtt;
        private UltraTextEditor tbFakNavn;
        private UltraCombo cbLinjeFinans;
        private UltraCombo cbFakKundeNr;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private UltraGroupBox gbTotaler;
        private UltraTextEditor tbSubtotal;
        private UltraTextEditor tbTotal;
        private System.Windows.Forms.Label label1;
        private UltraTextEditor tbMoms;
        private System.Windows.Forms.Label label33;
        private UltraTextEditor tbMomsPct;
        private System.Windows.Forms.Label label34;
        private UltraTextEditor tbMomspligtigt;
        private System.Windows.Forms.Label label35;
        private UltraTextEditor tbFragt;
        private System.Windows.Forms.Label label36;
        private UltraTextEditor tbBundRabatPct;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private UltraTextEditor Tb_hvd_id;
        private System.Windows.Forms.Label label39;
        private UltraLabel lHandling;
        private UltraLabel lUnderMin;
        private UltraTextEditor tbInternaNote;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ContextMenuStrip Context_menu_lines;
        private System.Windows.Forms.ToolStripMenuItem item_book_line;
        private UltraTextEditor Tb_hvd_company;

        #endregion

        #region Local Fields

        private DateTime _startTime = new DateTime();
        private DateTime _slutTime = new DateTime();
        private DateTime _startDate = new DateTime();
        private DateTime _endDate = new DateTime();

        /// <summary>
        /// Created at the start of GetData and disposed and set to null at its end, on both success
        /// and failure, so a non-null value means a load is still running or failed before cleanup.
        /// Load's catch checks it for that reason.
        /// </summary>
        public SplashScreen.CWaitFormSmall _runWaitForm;

        DataTable _dtMedarbejderKladde = new DataTable();
        /// <summary>
        /// Replaced with a new DataSet on every GetData call. The totals and the BindingSource find
        /// the lines table only by the name "Work_task_lines_Temp". If that table is missing,
        /// Tables returns null, Compute throws, and each sum falls back to 0.
        /// </summary>
        DataSet _dsMedarbejderKladde = new DataSet();
        /// <summary>
        /// Also replaced on each GetData call, so controls bound to the previous instance stop
        /// following the data until they are bound again.
        /// </summary>
        BindingSource _bsMedarbejderKladde = new BindingSource();
        /// <summary>
        /// Header row or rows of the draft. The employee id is read only when exactly one row comes
        /// back.
        /// </summary>
        DataTable _dtCurrentKladde = new DataTable();
        DataTable _dtArbejdsOrdre = new DataTable();
        DataTable _dtFakturaOrdre = new DataTable();
        DataTable _dtInternTyper = new DataTable();
        DataTable _dtWorkOrdersOne = new DataTable();
        DataTable _dtVare = new DataTable();
        DataTable _dtLineTypes = new DataTable();
        DataTable _dtLineInvoiceTypes = new DataTable();
        DataTable _dtMedarbejdere = new DataTable();


        TimeSpan _startSpan = new TimeSpan(0, 0, 0);
        TimeSpan _addSpan = new TimeSpan(0, 0, 1);
        TimeSpan _endSpan = new TimeSpan(0, 0, 0);

        /// <summary>
        /// Used only for GetType, so that Load can turn the enum into a lookup table for
        /// cbLineTypes.
        /// </summary>
        Landaro.Utilities.MedarbejderLineTypes _medarbejderLineTypes = new Landaro.Utilities.MedarbejderLineTypes();
        /// <summary>
        /// Used only for GetType, to build the lookup table for cbLineInvoiceTypes.
        /// </summary>
        Landaro.Utilities.MedarbejderInvoceLineTypes _medarbejderLineInvoiceTypes = new Landaro.Utilities.MedarbejderInvoceLineTypes();


        /// <summary>
        /// Draft id exactly as passed to the constructor.
        /// </summary>
        private string _kladdeNummerUsed = "";
        /// <summary>
        /// Numeric form of the draft id, used for every database query. It stays 0 when the string
        /// is not a whole number.
        /// </summary>
        private int _kladdeNummerUsedInt = 0;
        /// <summary>
        /// Starting state of the "show booked lines" check box, and the _showAll argument of the
        /// first GetData call.
        /// </summary>
        Boolean _showBookedThis = false;
        /// <summary>
        /// Stays 0 unless the draft query returns exactly one row.
        /// </summary>
        private int _currentMedarbId = 0;


        private System.ComponentModel.IContainer components = null;
        #endregion

        #region constructor

        public MedarbejderKladde(string _kladdeId, Boolean _showBooked)
        {
            // Must run first, because every later line uses controls it creates,
            // ultraToolbarsManager1 among them.
            InitializeComponent();
            // The global menu path and the language prefix are set before CreateTab, which builds
            // this form's ribbon tab using the form's Name.
            MenuToolLib.GlobalCacheMenu.Instance._appPath = GlobalCacheAll.GlobalCache.Instance._appPath;
            GlobalCacheAll.GlobalCache.Instance.LanguagePriFix = "GB";
            this.Text = "Medarbejder kladde";
            MenuToolLib.MenuClass.CreateTab(this.Name, this.ultraToolbarsManager1);
            ultraToolbarsManager1.Ribbon.DisplayMode = RibbonDisplayMode.AlwaysShowFullCaption;

            _kladdeNummerUsed = _kladdeId;
            _kladdeNummerUsedInt = 0;
            // TryParse sets the out value to 0 when it fails. For example, "42" gives 42, while
            // "abc" or an empty string gives 0.
            int.TryParse(_kladdeNummerUsed, out _kladdeNummerUsedInt);
            _showBookedThis = _showBooked;
        }

        #endregion

        #region form

        private void MedarbejderKladde_Load(object sender, EventArgs e)
        {
            Tb_hvd_id.SendToBack();
            this.KeyPreview = true;
            Infragistics.Win.Office2007ColorTable.ColorScheme = Infragistics.Win.Office2007ColorScheme.Black;
            // The side panel starts collapsed. Ctrl+F1 in KeyDown opens it again.
            ultraSplitter1.Collapsed = true;
            this.ultraExplorerBarLeft.Dock = DockStyle.Fill;

            try
            {
                // Both settings must be loaded before the combos are filled, because the
                // invoice-type combo below takes its default from workorder_settings.
                generally_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);
                workorder_settings.get_settings(Landaro.Utilities.GlobalVar.ActiveId, 0, Landaro.Utilities.GlobalVar._CurrentUserId);

                // The enum table exposes the "ID" and "Description" columns that the combo binds
                // to as its value and display members.
                _dtLineTypes = SystemEnums.EnumToDataTable(_medarbejderLineTypes.GetType());
                this.cbLineTypes.DataSource = _dtLineTypes;
                this.cbLineTypes.DisplayMember = "Description";
                this.cbLineTypes.ValueMember = "ID";
                this.cbLineTypes.Value = 0;

                _dtLineInvoiceTypes = SystemEnums.EnumToDataTable(_medarbejderLineInvoiceTypes.GetType());
                this.cbLineInvoiceTypes.DataSource = _dtLineInvoiceTypes;
                this.cbLineInvoiceTypes.DisplayMember = "Description";
                this.cbLineInvoiceTypes.ValueMember = "ID";
                this.cbLineInvoiceTypes.Value = workorder_settings.wo_emp_draft_refrence_type;

                _dtMedarbejdere = DBMedarbejderFunc.GetMedarbejdere();
                this.cbMedarbejder.DataSource = _dtMedarbejdere;
                this.cbMedarbejder.DisplayMember = "Name";
                this.cbMedarbejder.ValueMember = "Id";
                // No employee is preselected; the combo starts empty.
                this.cbMedarbejder.Value = null;

                this.cbValgAfProjekt.Value = null;

                _dtVare = DBVareFunc.GetVareByVareNr("");
                // The current week number and its first and last day go into _startDate and
                // _endDate, which become the first period GetData loads.
                int _weekThis = ToolLib.DatesClass.WeekNum(DateTime.Today);
                ToolLib.DatesClass.GetStartAndEndOfWeek(DateTime.Today, DateTime.Today.Year, _weekThis, out _startDate, out _endDate);
                lToday.Text = DateTime.Today.ToShortDateString();
                lThisDate.Text = DateTime.Today.ToShortDateString();
                lThisWeek.Text = _weekThis.ToString();
                cbShowBookedLines.CheckState = _showBookedThis ? System.Windows.Forms.CheckState.Checked : System.Windows.Forms.CheckState.Unchecked;
                // Row number 0 makes GetData activate the last row, because its row rule only
                // accepts values above 0.
                GetData(0, _startDate, _endDate, _showBookedThis);
            }
            catch (Exception ex)
            {
                // GetData catches its own errors, so an exception here comes from settings or
                // lookup loading. The wait form is closed only if it is still open. The form then
                // shows the message and closes itself.
                if (this._runWaitForm != null)
                {
                    this._runWaitForm.settext1("Indlæsning.. Lukker ned..  [ 'Fejl' ]", 500);
                    this._runWaitForm.CloseWaitForm(1000);
                    this._runWaitForm.Dispose();
                    this._runWaitForm = null;
                }

                MessageBox.Show("Fejl i load: " + ex.Message);
                this.Close();
            }
        }
        private void MedarbejderKladde_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Every key press first goes to the shared shortcut handler, tagged with this form's
            // Name, before the form's own keys are checked.
            Landaro.Utilities.shortcuts _shortcut = new Landaro.Utilities.shortcuts();
            _shortcut.name = this.Name;
            _shortcut.keys_pressed = e;
            Landaro.Utilities.shortcuts.run_general_shortcuts(_shortcut);

            // Ctrl+F1 opens the collapsed side panel and puts focus on the explorer bar.
            if (e.Control && e.KeyCode == Keys.F1)
            {
                ultraSplitter1.Collapsed = false;
                ultraExplorerBarLeft.Focus();
            }
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // Enter moves focus to the next control by sending Tab, except while tbTextMore
                // has focus, where the key is left alone.
                if (!tbTextMore.Focused)
                {
                    SendKeys.Send("{TAB}");
                }
            }
            if (e.Control && e.KeyCode == Keys.I)
            {
                if (gridKladde.ActiveRow != null)
                {
                    // Invoice type 0 is the one UpdateTotalerForm counts as internal hours. Any
                    // other type opens the third tab.
                    if ((int)gridKladde.ActiveRow.Cells["line_invoiceType"].Value != 0)
                    {
                        tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[2];
                        tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[2];
                    }
                }
            }
        }
        /// <summary>
        /// Sums one column over all rows with DataTable.Compute. With no rows the result is DBNull,
        /// whose ToString is empty, so TryParse fails and 0 is returned. Any exception, such as a
        /// null table or an unknown column, also gives 0. The column name is inserted into the
        /// expression as written. Example: quantities 1.5 and 2.25 give 3.75.
        /// </summary>
        public decimal SumCollunmInDataTable(string _collunmName,DataTable _dtSum)
        {
            decimal _decSum = 0.00m;
            try
            {
                object _amount = _dtSum.Compute("Sum(" + _collunmName + ")", "");
                _decSum = 0.00m;
                decimal.TryParse(_amount.ToString(), out _decSum);
            }
            catch
            {
                _decSum = 0.00m;
            }
            return _decSum;
        }
        /// <summary>
        /// Same as SumCollunmInDataTable, but only rows matching the DataTable filter expression
        /// _where are summed. A filter that does not parse throws inside Compute, and the method
        /// returns 0. Example: "line_type=1" over rows of types 1, 3 and 1 with quantities 2, 5 and
        /// 4 gives 6.
        /// </summary>
        public decimal SumCollunmInDataTableWhere(string _collunmName, DataTable _dtSum,string _where)
        {
            decimal _decSum = 0.00m;
            try
            {
                object _amount = _dtSum.Compute("Sum(" + _collunmName + ")", _where);
                _decSum = 0.00m;
                decimal.TryParse(_amount.ToString(), out _decSum);
            }
            catch
            {
                _decSum = 0.00m;
            }
            return _decSum;
        }
        /// <summary>
        /// Fills the period, day and week total boxes from the loaded lines table. Each box gets
        /// its own Compute call, and any exception leaves the boxes already set and skips the rest.
        /// </summary>
        private void UpdateTotalerForm()
        {
            try
            {
                // The day and week boxes are reset first, so they show 0 rather than old figures
                // when no row is active.
                tbPeriodeTotalDag.Value = 0.00m;
                tbPeriodeTotalUge.Value = 0.00m;

                if (gridKladde.ActiveRow!=null)
                {
                    if (gridKladde.ActiveRow.Index >= 0)
                    {
                        DateTime _date = (DateTime)gridKladde.ActiveRow.Cells["start_datetime"].Value;
                        lTimerSelectedDay.Text = _date.ToShortDateString();
                        // Half-open range from midnight to the next midnight. A line at 14:30 on
                        // that day is counted, but one at 00:00 the next day is not.
                        DateTime _date1 = _date.Date;
                        DateTime _date2 = _date.Date.AddDays(1);

                        // Date literals in a DataTable expression go between # marks and are
                        // parsed with invariant culture. They are formatted that way so the filter
                        // works whatever the user's locale is.
                        tbPeriodeTotalDag.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"],
                            "line_type=3 AND start_datetime>=#" + _date1.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "# AND start_datetime<#" + _date2.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#");

                        int _week = ToolLib.DatesClass.WeekNum(_date);
                        DateTime _weekStart = new DateTime();
                        DateTime _weekEnd = new DateTime();
                        ToolLib.DatesClass.GetStartAndEndOfWeek(_date, _date.Year, _week, out _weekStart, out _weekEnd);
                        // Together with the strict "<" in the filter, moving the end one day later
                        // takes in the whole of the week's last day when that end is a midnight
                        // date.
                        _weekEnd = _weekEnd.AddDays(1);
                        tbPeriodeTotalUge.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"],
                            "line_type=3 AND start_datetime>=#" 
                            + _weekStart.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat)
                            + "# AND start_datetime<#" 
                            + _weekEnd.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#");
                        lTimerSelectedWeek.Text = "Uge " + _week.ToString();
                    }
                }


                // Period totals cover every line loaded for the period. Type 3 lines add up
                // quantity as hours, split by invoice types 0 to 3. Hours of any other invoice
                // type count only in the overall total.
                tbPeriodeTotal.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3");
                tbPeriodeIntern.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND line_invoiceType=0");
                tbPeriodeFaktura.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND line_invoiceType=1");
                tbPeriodeArbejdsOrdre.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND line_invoiceType=2");
                tbPeriodeProjekt.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=3 AND line_invoiceType=3");
                // Type 1 lines are totalled separately, by quantity and by sales_price.
                tbPeriodeVareAntal.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=1");
                tbPeriodeVareBelob.Value = SumCollunmInDataTableWhere("sales_price", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"], "line_type=1");


                //Total for today
                DateTime _dateDD1 = DateTime.Today.Date;
                DateTime _dateDD2 = _dateDD1.Date.AddDays(1);

                // Today's total uses the same half-open day range, but only over the loaded
                // period's lines. When today falls outside the loaded period, it is 0.
                tbPeriodeTotalDD.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"],
                            "line_type=3 AND start_datetime>=#" + _dateDD1.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) 
                            + "# AND start_datetime<#" + _dateDD2.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#");
                int _week1 = ToolLib.DatesClass.WeekNum(DateTime.Today);
                DateTime _weekStart1 = new DateTime();
                DateTime _weekEnd1 = new DateTime();
                ToolLib.DatesClass.GetStartAndEndOfWeek(DateTime.Today, DateTime.Today.Year, _week1, out _weekStart1, out _weekEnd1);
                // Same one-day extension as for the selected week. This week's figure is also
                // limited to lines inside the loaded period.
                _weekEnd1 = _weekEnd1.AddDays(1);
                tbPeriodeTotalUgeThis.Value = SumCollunmInDataTableWhere("quantity", _dsMedarbejderKladde.Tables["Work_task_lines_Temp"],
                    "line_type=3 AND start_datetime>=#"
                    + _weekStart1.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat)
                    + "# AND start_datetime<#"
                    + _weekEnd1.ToString(System.Globalization.CultureInfo.InvariantCulture.DateTimeFormat) + "#");
                lTimerSelectedWeekThis.Text = "Uge " + _week1.ToString();              
            }
            catch
            {

            }
        }


        /// <summary>
        /// Reloads the draft's lines for the given period, the lookup tables and the totals, then
        /// resets the tabs and activates a grid row. _rowNo picks the row to activate, and _showAll
        /// is passed on to the line query. Errors are shown in a message box and are not rethrown.
        /// </summary>
        private void GetData(int _rowNo, DateTime _dateStart, DateTime _dateEnd, Boolean _showAll)
        {
            try
            {
                // The connection's adapter is shared by the line query and the cross-company
                // work-order query. It is disposed when the block ends.
                using (db_conn _da = new db_conn(this.Name))
                {
                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
                    _runWaitForm.settext1("Indlæsning..[ Medarbejderkladdelinjer ]..", 500);

                    // Moves the end date to 23:59:59 of the same day, so lines on the last day are
                    // included. For example, an end at 00:00 becomes 23:59:59 that day.
                    _dateEnd = _dateEnd.AddHours(23);
                    _dateEnd = _dateEnd.AddMinutes(59);
                    _dateEnd = _dateEnd.AddSeconds(59);

                    // The heading shows the extended end, whose date part is unchanged.
                    gbPeriodeTotaler.Text = "Periode Totaler (Periode: " + _dateStart.ToShortDateString() + " til " + _dateEnd.ToShortDateString() + ")";

                    _dtCurrentKladde = DBMedarbejderFunc.GetMedarbKladder(_kladdeNummerUsedInt);
                    if (_dtCurrentKladde.Rows.Count==1)
                    {
                        // The id is converted through its string form, so a non-numeric value
                        // throws here and is reported by the catch below.
                        _currentMedarbId = Convert.ToInt32(_dtCurrentKladde.Rows[0]["MedarbejderId"].ToString());
                    }

                    _dsMedarbejderKladde = new DataSet();
                    _bsMedarbejderKladde = new BindingSource();
                    _dtMedarbejderKladde = db_work_order_func.Get_Work_task_lines_Temp(_kladdeNummerUsedInt, _dateStart, _dateEnd, _showAll, _da.da);
                    // The grid is detached before the new table is added to the new DataSet.
                    gridKladde.DataSource = null;
                    _dsMedarbejderKladde.Tables.Add(_dtMedarbejderKladde);
                    // Marks the loaded rows as unchanged, so later change tracking sees only edits
                    // made in the form.
                    _dsMedarbejderKladde.AcceptChanges();

                    _bsMedarbejderKladde.DataSource = _dsMedarbejderKladde;
                    _bsMedarbejderKladde.DataMember = "Work_task_lines_Temp";

                    // When the licence allows data across companies, work orders come from the
                    // companies set in workorder_settings. Otherwise only task headers of type 0
                    // are loaded.
                    if(LicenseUtils.ModDataBetweenCompanies) _dtArbejdsOrdre = db_work_order_func.get_all_opghvd_tmp_by_companies(Landaro.Parameters.workorder_settings.wo_emp_book_to_companies, _da.da);
                    else _dtArbejdsOrdre = DBOpgavebilagFunc.GetAllOpgavebilagHovederByType(0);
                    _dtFakturaOrdre = DBSalgsbilagFunc.all_fakhvd_tmp;
                    _dtInternTyper = DBMedarbejderFunc.GetMedarbInternTypeActive();

                    // Totals are computed from the new DataSet before BindingData runs.
                    UpdateTotalerForm();
                    BindingData();

                    if (tcLinjeInfoType.SelectedTab.Index != 0)
                    {
                        tcLinjeInfoType.SelectedTab = tcLinjeInfoType.Tabs[0];
                        tcLinjeInfoType.ActiveTab = tcLinjeInfoType.Tabs[0];
                    }
                    if (tcLinjeInfo.SelectedTab.Index != 0)
                    {
                        tcLinjeInfo.SelectedTab = tcLinjeInfo.Tabs[0];
                        tcLinjeInfo.ActiveTab = tcLinjeInfo.Tabs[0];
                    }

                    //activate grid
                    if (_rowNo > 0  && _rowNo < gridKladde.Rows.Count - 1)
                    {
                        gridKladde.Rows[_rowNo].Activate();
                        gridKladde.Rows[_rowNo].Selected = true;
                    }
                    else if (gridKladde.Rows.Count > 0)
                    {
                        gridKladde.Rows[gridKladde.Rows.Count - 1].Activate();
                        gridKladde.Rows[gridKladde.Rows.Count - 1].Selected = true;
                    }

                    // On success the wait form is closed and the field is set to null, so Load's
                    // catch will not touch it again.
                    _runWaitForm.settext1("Indlæsning.. Succesfuldt..  [ 'ok' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }
            }
            catch (Exception ex)
            {
                // The wait form is closed here too, so a failed load does not leave it open. The
                // user is asked to try again.
                if (_runWaitForm != null)
                {
                    _runWaitForm.settext1("Indlæsning.. Prøv igen.. [ 'fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();
                    _runWaitForm = null;
                }
                MessageBox.Show("Fejl i indlæsning: " + ex.Message);
            }
        }
        #endregion
    }
}
