/*
 * Summarises the rows of a caller-supplied stock transaction table for the date range held in two
 * pickers: each non-empty bucket of line action, line status and quantity sign becomes one grid
 * row, and the grid can be exported to Excel. Toolbar presets write both pickers, and the pickers'
 * ValueChanged handlers call BuildGridData. That method reads the pickers back into StartDate and
 * EndDate, then builds, sorts and binds the item list, after which InitializeLayout shows only
 * three columns. dt_FinancialItems must be assigned before any picker changes, and the preset
 * handler must reattach the start-date handler it detaches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using System.Diagnostics;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using Newtonsoft.Json;
using Infragistics.Win.UltraWinEditors;
using Landaro.ThirdParty;
using Landaro.Utilities.Loader;
using Landaro.Vare.Forms;

namespace Landaro.Shared_forms
{
    /// <summary>
    /// Sums stock transactions from dt_FinancialItems for the date range in the two pickers. Each
    /// action, status and quantity sign gets its own grid row.
    /// </summary>
    public class ProductStatistics : Form
    {
        /// <summary>
        /// Builds the designer controls and then applies shared styling. No data is read here, so
        /// the grid stays empty until a picker value changes after dt_FinancialItems has been set.
        /// </summary>
        public ProductStatistics()
        {
            // Must run first, since it creates every control the next line styles. Inside it each
            // picker gets its starting Value before its ValueChanged handler is attached, so
            // building the form raises no rebuild while dt_FinancialItems is still null.
            InitializeComponent();
            // Runs after InitializeComponent, so the grid, the date panel and the toolbar dock
            // areas are already in this.Controls when the collection is passed to the shared
            // layout routine.
            StyleLayout.InitializeControlsLayout(this.Controls);
        }

        /// <summary>
        /// Written by the presets through ref and out, and overwritten from the start picker at the
        /// start of every rebuild. After a rebuild it matches that picker. Only its Date part is
        /// used in the filter.
        /// </summary>
        public DateTime StartDate;
        /// <summary>
        /// End of the range, kept in step with the end picker in the same way. The filter adds one
        /// day to its Date part, so the whole end day is included.
        /// </summary>
        public DateTime EndDate;
        /// <summary>
        /// Must be filled by the caller before the form is shown, with trans_date, line_action,
        /// line_status, quantity and amount_total_rv columns.
        /// </summary>
        public DataTable dt_FinancialItems;

        /// <summary>
        /// Holds the progress window of the current Excel export. A new one is created and shown at
        /// the start of each export and disposed at its end.
        /// </summary>
        public WaitFormSmall _runWaitForm = null;
        /// <summary>
        /// Set by most date presets to a key naming the preset last chosen. The spellings are
        /// mixed, such as ThisFiscalYear and thisyear, so any comparison must use the exact text
        /// each branch writes. The two quarter presets, Close and the export leave it unchanged. It
        /// starts empty, so it holds no key before any preset runs.
        /// </summary>
        private string _thisMode = string.Empty;

        /// <summary>
        /// KeyPreview lets the form see key presses before the focused control does.
        /// </summary>
        private void DocPrompt_Load(object sender, EventArgs e)
        {
            this.KeyPreview = true;
        }

        /// <summary>
        /// Wired to the toolbar manager's ToolClick in InitializeComponent, so every ribbon button
        /// arrives here with its key. The boxed picker values are captured before anything is
        /// written, so the final check can tell which pickers the chosen branch actually changed. A
        /// key with no case leaves both pickers alone, and the grid is not touched.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The start-date handler is detached while a preset writes both pickers. Otherwise
            // writing the start date would rebuild the grid with the old end date. Writing the end
            // date still raises DtCalcToPeriod_ValueChanged, so each preset ends in one rebuild
            // over the new range; a preset that keeps the end date is rebuilt after the switch.
            object startBefore = this.DtpListStartDate.Value, endBefore = this.DtpListSlutDate.Value;
            // Removing with a new delegate instance works because delegates compare equal when
            // they wrap the same method on the same object. From here until the matching += at the
            // end, writing DtpListStartDate raises no rebuild.
            this.DtpListStartDate.ValueChanged -= new System.EventHandler(this.DtCalcFromPeriod_ValueChanged);

            // Keys are compared case-sensitively against the tool keys registered in
            // InitializeComponent. A renamed tool must be renamed here too, or its click falls
            // through every case.
            switch (e.Tool.Key)
            {
                case "ThisFiscalYear":

                    string error_txt1 = "";
                    // On success, StartDate and EndDate come back through ref. On failure the
                    // pickers keep their current values, but the mode below is still recorded.
                    if (!FinanceFunctions.check_finance_periode_primo_ultimo(DateTime.Today, ref StartDate, ref EndDate, ref error_txt1))
                    {
                        // An empty error text means there is no fiscal period for the date. A
                        // fixed message is shown in that case.
                        if (error_txt1 != "")
                        {
                            // Shows the lookup's own message. Whatever the failed call left in
                            // StartDate and EndDate through ref, the pickers keep their values,
                            // and the next rebuild overwrites both fields from them.
                            LandaroMessageBox.Show(error_txt1, "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // Fixed text for the empty-message case. The same text and caption
                            // appear in the other fiscal branch and twice in the second tool
                            // handler, so a wording change must be made in all four places.
                            LandaroMessageBox.Show("Mangler finans primo- ultimo- periode", "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        // Start is written before end on purpose. Only the end write raises a
                        // rebuild, and BuildGridData reads both pickers, so that one rebuild sees
                        // the new start and the new end. Writing end first would rebuild over the
                        // old start, and the check after the switch would not repair it, because
                        // the end picker had changed.
                        this.DtpListStartDate.Value = StartDate;
                        this.DtpListSlutDate.Value = EndDate;
                    }

                    _thisMode = "ThisFiscalYear";

                    break;

                case "LastFiscalYear":

                    string error_txt2 = "";
                    // Same lookup as above, but the reference date is one year back, so the fiscal
                    // period found is the one containing that date. On 29 Feb, AddYears(-1) gives
                    // 28 Feb of the year before.
                    if (!FinanceFunctions.check_finance_periode_primo_ultimo(DateTime.Today.AddYears(-1), ref StartDate, ref EndDate, ref error_txt2))
                    {
                        if (error_txt2 != "")
                        {
                            LandaroMessageBox.Show(error_txt2, "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            LandaroMessageBox.Show("Mangler finans primo- ultimo- periode", "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        this.DtpListStartDate.Value = StartDate;
                        this.DtpListSlutDate.Value = EndDate;
                    }

                    _thisMode = "LastFiscalYear";

                    break;

                case "ThisYear":
                    // The year number is the only input. The helper returns the range through out
                    // parameters straight into the shared fields, which are then copied to the
                    // pickers.
                    ToolLib.DatesClass.GetStartAndEndOfYear(DateTime.Today.Year, out StartDate, out EndDate);
                    this.DtpListStartDate.Value = StartDate;
                    this.DtpListSlutDate.Value = EndDate;
                    _thisMode = "thisyear";
                    break;

                case "LastYear":
                    // Today.Year - 1 picks the previous calendar year, separately from the fiscal
                    // year presets above.
                    ToolLib.DatesClass.GetStartAndEndOfYear(DateTime.Today.Year - 1, out StartDate, out EndDate);
                    this.DtpListStartDate.Value = StartDate;
                    this.DtpListSlutDate.Value = EndDate;
                    _thisMode = "lastyear";
                    break;

                case "ThisMonth":
                    // Receives both the year and today's date. The start and end of the current
                    // month come back through out parameters.
                    ToolLib.DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out StartDate, out EndDate);
                    this.DtpListStartDate.Value = StartDate;
                    this.DtpListSlutDate.Value = EndDate;
                    _thisMode = "thismonth";
                    break;

                case "LastMonth":
                    // The start and end of the previous month come from two separate helper calls
                    // rather than from one call with out parameters.
                    StartDate = ToolLib.DatesClass.GetStartOfLastMonth();
                    EndDate = ToolLib.DatesClass.GetEndOfLastMonth();
                    this.DtpListStartDate.Value = StartDate;
                    this.DtpListSlutDate.Value = EndDate;
                    _thisMode = "thismonth";
                    break;

                case "ThisWeek":
                    // DateTime.Today is already at midnight, so removing hours and minutes leaves
                    // it unchanged.
                    DateTime date = DateTime.Today;
                    date = date.AddHours(-date.Hour);
                    date = date.AddMinutes(-date.Minute);

                    int weekNum = ToolLib.DatesClass.WeekNum(date);

                    // The week number is taken from the date itself, and so is the year passed in.
                    ToolLib.DatesClass.GetStartAndEndOfWeek(date, date.Year, weekNum, out StartDate, out EndDate);
                    this.DtpListStartDate.Value = StartDate;
                    this.DtpListSlutDate.Value = EndDate;
                    _thisMode = "thisweek";
                    break;

                case "LastWeek":
                    DateTime date2 = DateTime.Today;
                    // Going back 7 days from today lands inside the previous week. The week number
                    // and year are then taken from that date.
                    date2 = date2.AddDays(-7);
                    date2 = date2.AddHours(-date2.Hour);
                    date2 = date2.AddMinutes(-date2.Minute);

                    int weekNum2 = ToolLib.DatesClass.WeekNum(date2);

                    ToolLib.DatesClass.GetStartAndEndOfWeek(date2, date2.Year, weekNum2, out StartDate, out EndDate);
                    this.DtpListStartDate.Value = StartDate;
                    this.DtpListSlutDate.Value = EndDate;
                    _thisMode = "lastweek";
                    break;

                case "Today":
                    // Both pickers get the same day. BuildGridData keeps rows from that day's
                    // midnight up to, but not including, the next midnight, so a one-day range
                    // covers the full day. StartDate and EndDate are not written here; the rebuild
                    // fills them from the pickers.
                    this.DtpListStartDate.Value = DateTime.Today;
                    this.DtpListSlutDate.Value = DateTime.Today;
                    _thisMode = "today";
                    break;

                case "Yesterday":
                    // Same one-day range, moved back a day. As with Today, the shared fields are
                    // left for the rebuild to set.
                    this.DtpListStartDate.Value = DateTime.Today.AddDays(-1);
                    this.DtpListSlutDate.Value = DateTime.Today.AddDays(-1);
                    _thisMode = "yesterday";

                    break;

                case "ThisQuarter":
                    // The time of day is dropped twice over: Date is passed in, and
                    // GetQuarterStartDate builds its result from the year alone.
                    DateTime d1 = DateTime.Now;
                    DateTime dx = GetQuarterStartDate(d1.Date);
                    // Written directly from local values. StartDate and EndDate get their values
                    // from the rebuild that the end-picker write raises.
                    this.DtpListStartDate.Value = dx;
                    // The quarter end is the day before the next quarter starts: 1 Jul plus 3
                    // months, minus 1 day, gives 30 Sep.
                    this.DtpListSlutDate.Value = dx.AddMonths(3).AddDays(-1);
                    // No mode key is recorded for this preset or for LastQuarter, so _thisMode
                    // keeps whatever the previous preset wrote.
                    break;

                case "LastQuarter":

                    DateTime d2 = DateTime.Now;
                    d2 = GetQuarterStartDate(d2.Date);
                    // Stepping back 3 months from the current quarter start handles the year
                    // change. 1 Jan 2024 gives 1 Oct 2023.
                    DateTime dt = d2.AddMonths(-3);
                    this.DtpListStartDate.Value = dt;
                    // The end is the day before the following quarter starts: 1 Oct plus 3 months,
                    // minus 1 day, gives 31 Dec.
                    this.DtpListSlutDate.Value = dt.AddMonths(3).AddDays(-1);
                    break;

                case "ExitForm":
                    // Closing does not skip the rest of the handler. The break still leads to the
                    // reattach and to the rebuild check, which finds both pickers unchanged and
                    // does nothing.
                    this.Close();
                    break;

                case "GridToExcel":
                    // The wait form is shown first, and this form is sent back. This form is
                    // TopMost, so otherwise it would cover the progress display.
                    _runWaitForm = new WaitFormSmall();
                    _runWaitForm.Show();
                    _runWaitForm.SetLoaderText("Eksporter til Excel", 5);

                    this.SendToBack();

                    string message = "";
                    // On success, message holds the path of the written file. That path is handed
                    // to the shell to open in Excel.
                    if (Grid_export.excel(this.GridToExcel, ref message))
                    {
                        // Success text. The user is then asked whether to open the file, and only
                        // a Yes answer starts it.
                        _runWaitForm.SetLoaderText("Eksporter til Excel.. Udført");

                        if (LandaroMessageBox.Show("Ønsker du at åbne filen i Excel?", "Åbne fil i Excel",
                            MessageBoxButtons.YesNo, MessageBoxIcon.None) == DialogResult.Yes)
                        {
                            Process.Start(message);
                        }
                    }
                    else
                    {
                        // On failure no file is opened. The error text is shown in the wait form,
                        // which is still closed and disposed below.
                        _runWaitForm.SetLoaderText("Eksport [ 'Fejl' ]", 500);
                    }

                    // Brought back to the front whatever the outcome of the export, before the
                    // wait form closes.
                    this.BringToFront();

                    _runWaitForm.CloseWaitForm(100);
                    // Disposed right after closing. The field keeps the reference until the next
                    // export assigns a new wait form.
                    _runWaitForm.Dispose();
                    break;
            }

            // Reattached after every branch, including Close and the Excel export. Every path
            // through the switch must reach this line, or later start-date edits stop rebuilding
            // the grid.
            this.DtpListStartDate.ValueChanged += new System.EventHandler(this.DtCalcFromPeriod_ValueChanged);
            // Rebuilds only when the start picker changed and the end picker did not. When the end
            // changed, its own handler already rebuilt with both new values. When neither changed
            // (Close, export, a failed fiscal lookup, an unknown key), nothing is redone. Example:
            // Today clicked while the end picker already shows today but the start shows an
            // earlier day changes only the start, so this line makes the one rebuild. The static
            // Equals compares the boxed values, so two equal DateTime values count as unchanged.
            if (!Equals(startBefore, this.DtpListStartDate.Value) && Equals(endBefore, this.DtpListSlutDate.Value))
                BuildGridData();
        }

        /// <summary>
        /// Returns the first day of the quarter holding the date. For example, 15 Aug gives 1 Jul
        /// and 3 Nov gives 1 Oct. Month is always 1 to 12, so one of the four branches always
        /// returns before the final line.
        /// </summary>
        public static DateTime GetQuarterStartDate(DateTime date)
        {
            // Starts at 1 Jan of the date's year at midnight, so the time of the input never
            // reaches the result.
            DateTime result = new DateTime(date.Year, 1, 1);

            if (date.Month >= 1 && date.Month <= 3)
            {
                return result;
            }
            else if (date.Month >= 4 && date.Month <= 6)
            {
                // 1 Jan plus 3 months is 1 Apr, the start of the second quarter. The next two
                // branches add 6 and 9 months, for 1 Jul and 1 Oct.
                return result.AddMonths(3);
            }
            else if (date.Month >= 7 && date.Month <= 9)
            {
                return result.AddMonths(6);
            }
            else if (date.Month >= 10 && date.Month <= 12)
            {
                return result.AddMonths(9);
            }
            return result;
        }

        /// <summary>
        /// Handles tool keys as separate if-blocks. When the fiscal period lookup fails, it returns
        /// before touching the pickers.
        /// </summary>
        private void uasdltraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Its keys are YearToDate, LastYear, ThisMonth, LastMonth, ThisQuater, LastQuater,
            // today and exitform, matched exactly. Every if is tested, but at most one can match a
            // key. Unlike the switch handler, it does not detach the start-date handler. A preset
            // here therefore writes the start picker, which rebuilds over the old end date, and
            // then the end picker, which rebuilds again over the new range.
            if (e.Tool.Key == "YearToDate")
            {
                string error_txt = "";
                if (!FinanceFunctions.check_finance_periode_primo_ultimo(DateTime.Today, ref StartDate, ref EndDate, ref error_txt))
                {
                    if (error_txt != "")
                        LandaroMessageBox.Show(error_txt, "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        LandaroMessageBox.Show("Mangler finans primo- ultimo- periode", "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.DtpListStartDate.Value = StartDate;
                this.DtpListSlutDate.Value = EndDate;
            }

            // Here LastYear is the fiscal period holding the date one year back, not the previous
            // calendar year that the switch handler's LastYear case uses.
            if (e.Tool.Key == "LastYear")
            {
                string error_txt = "";
                if (!FinanceFunctions.check_finance_periode_primo_ultimo(DateTime.Today.AddYears(-1), ref StartDate, ref EndDate, ref error_txt))
                {
                    if (error_txt != "")
                        LandaroMessageBox.Show(error_txt, "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        LandaroMessageBox.Show("Mangler finans primo- ultimo- periode", "Primo/ultimo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                this.DtpListStartDate.Value = StartDate;
                this.DtpListSlutDate.Value = EndDate;
            }

            if (e.Tool.Key == "ThisMonth")
            {
                ToolLib.DatesClass.GetStartAndEndOfMonth(DateTime.Today.Year, DateTime.Today, out StartDate, out EndDate);
                this.DtpListStartDate.Value = StartDate;
                this.DtpListSlutDate.Value = EndDate;
            }

            if (e.Tool.Key == "LastMonth")
            {
                StartDate = ToolLib.DatesClass.GetStartOfLastMonth();
                EndDate = ToolLib.DatesClass.GetEndOfLastMonth();
                this.DtpListStartDate.Value = StartDate;
                this.DtpListSlutDate.Value = EndDate;
            }

            if (e.Tool.Key == "ThisQuater")
            {
                DateTime start_date, end_date;

                // The quarter holding the current moment comes back through local out variables,
                // then is copied to the shared fields and the pickers.
                ToolLib.DatesClass.GetStartAndEndOfQuarter(DateTime.Now, out start_date, out end_date);

                StartDate = start_date;
                EndDate = end_date;
                this.DtpListStartDate.Value = StartDate;
                this.DtpListSlutDate.Value = EndDate;
            }

            if (e.Tool.Key == "LastQuater")
            {
                DateTime start_date, end_date;

                ToolLib.DatesClass.GetStartAndEndOfQuarter(DateTime.Now, out start_date, out end_date);

                // When the current quarter has not ended yet, the range is moved to the quarter
                // before. Quarter 1 wraps to quarter 4 of the previous year.
                if (end_date.Date > DateTime.Now.Date)
                {
                    int CurQuar = ToolLib.DatesClass.GetCurrentQuarter(DateTime.Now);

                    // In February the current quarter is 1, so the range becomes quarter 4 of the
                    // previous year. In May it is 2, and the range becomes quarter 1 of this year.
                    if (CurQuar == 1)
                    {
                        CurQuar = 4;
                        ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(CurQuar, DateTime.Now.Year - 1, out start_date, out end_date);
                    }
                    else
                        ToolLib.DatesClass.GetStartAndEndOfThisQuarterYear(CurQuar - 1, DateTime.Now.Year, out start_date, out end_date);
                }

                // If the helper's quarter end is today itself, the test above is false and the
                // current quarter is kept. On the last day of a quarter, this preset therefore
                // shows that quarter.
                StartDate = start_date;
                EndDate = end_date;
                this.DtpListStartDate.Value = StartDate;
                this.DtpListSlutDate.Value = EndDate;
            }

            if (e.Tool.Key == "today")
            {
                // Both shared fields are set to today before the pickers. The rebuilds raised by
                // the picker writes then overwrite them from the picker values anyway.
                StartDate = DateTime.Today;
                EndDate = DateTime.Today;
                this.DtpListStartDate.Value = StartDate; ;
                this.DtpListSlutDate.Value = EndDate;
            }

            if (e.Tool.Key == "exitform")
            {
                // Close runs, and the method then continues; no later if-block matches this key,
                // so nothing else happens.
                this.Close();
            }
        }

        /// <summary>
        /// Both pickers rebuild the whole grid from dt_FinancialItems on every change. No data is
        /// loaded again.
        /// </summary>
        private void DtCalcFromPeriod_ValueChanged(object sender, EventArgs e)
        {
            BuildGridData();
        }

        private void DtCalcToPeriod_ValueChanged(object sender, EventArgs e)
        {
            // This handler stays attached while presets run in the switch handler, which is what
            // gives each of those presets its rebuild.
            BuildGridData();
        }

        /// <summary>
        /// Reads the range from the pickers and keeps the rows of dt_FinancialItems inside it. It
        /// sums quantity and amount into up to 65 buckets, each a distinct combination of line
        /// action, line status and quantity sign. No two buckets share a combination, so a row
        /// counts in at most one of them. Rows with any other action or status, or with zero
        /// quantity outside the stock adjustment bucket, are counted nowhere. The non-empty buckets
        /// become ProductStatistics_Item rows, which are sorted by Position and bound to the grid.
        /// </summary>
        private void BuildGridData()
        {
            // dt_FinancialItems must be assigned before any picker value changes. Any exception in
            // the build leaves the grid bound to its previous list.
            try
            {
                // If a picker value does not parse, TryParse sets the field to DateTime.MinValue.
                // For the start date this means no lower bound.
                DateTime.TryParse(Convert.ToString(this.DtpListStartDate.Value), out StartDate);
                // For the end date, an unparsed value gives DateTime.MinValue, so the upper bound
                // is one day after it and the grid comes out empty. Convert.ToString of a null
                // picker value gives an empty string, which also fails to parse.
                DateTime.TryParse(Convert.ToString(this.DtpListSlutDate.Value), out EndDate);

                // The range is inclusive of the whole end day. With an end date of 31 Jan, the
                // bound is < 1 Feb 00:00, so a row stamped 31 Jan 23:59 is counted. Field<T> on a
                // non-nullable type throws on DBNull, so every row needs all five columns filled.
                var propertyValues = from rows in dt_FinancialItems.AsEnumerable()
                                     where rows.Field<DateTime>("trans_date") >= StartDate.Date && rows.Field<DateTime>("trans_date") < EndDate.Date.AddDays(1)
                                     select new
                                     {
                                         // Field<T> unboxes the stored value. line_action and
                                         // line_status must therefore be stored as Int32, quantity
                                         // and amount_total_rv as decimal, and trans_date as
                                         // DateTime. A column of another type throws
                                         // InvalidCastException, which the empty catch swallows,
                                         // leaving the grid as it was.
                                         Action = rows.Field<int>("line_action"),
                                         Status = rows.Field<int>("line_status"),
                                         Quantity = rows.Field<decimal>("quantity"),
                                         CostValue = rows.Field<decimal>("amount_total_rv")
                                     };

                // The query above is lazy. Every Count() and Sum() below walks dt_FinancialItems
                // again with the current StartDate and EndDate.
                List<ProductStatistics_Item> li = new List<ProductStatistics_Item>();

                // Status and action texts come from the enum descriptions. They are read once per
                // rebuild and shown in the Status column.
                string str_SalesOrderStatus_Invoiced = SystemEnums.GetDescription(Inven_trans_line_status.SalesOrderStatus_Invoiced);
                string str_SalesOrderStatus_Delivered = SystemEnums.GetDescription(Inven_trans_line_status.SalesOrderStatus_Delivered);
                string str_SalesOrderStatus_InvoiceDelivered = SystemEnums.GetDescription(Inven_trans_line_status.SalesOrderStatus_InvoiceDelivered);
                string str_SalesOrderStatus_Canceled = SystemEnums.GetDescription(Inven_trans_line_status.SalesOrderStatus_Canceled);
                string str_SalesOrderStatus_Empty = SystemEnums.GetDescription(Inven_trans_line_status.SalesOrderStatus_Empty);
                string str_SalesOrderStatus_Packed = SystemEnums.GetDescription(Inven_trans_line_status.SalesOrderStatus_Packed);
                string str_None_Created = SystemEnums.GetDescription(Inven_trans_line_status.None_Created);
                string str_None_PartInvoiced = SystemEnums.GetDescription(Inven_trans_line_status.None_PartInvoiced);
                string str_None_Delivered = SystemEnums.GetDescription(Inven_trans_line_status.None_Delivered);
                string str_None_InvoiceDelivered = SystemEnums.GetDescription(Inven_trans_line_status.None_InvoiceDelivered);
                string str_None_Canceled = SystemEnums.GetDescription(Inven_trans_line_status.None_Canceled);
                string str_None_JobInvoiced = SystemEnums.GetDescription(Inven_trans_line_status.None_JobInvoiced);

                string str_TransProd_New = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_New);
                string str_TransProd_InProgress = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_InProgress);
                string str_TransProd_Cancelled = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_Cancelled);
                string str_TransProd_Delivered = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_Delivered);
                string str_TransProd_Certified = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_Certified);
                string str_TransProd_RigtingInProgress = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_RigtingInProgress);
                string str_TransProd_RigtingDelivered = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_RigtingDelivered);
                string str_TransProd_LinesCreated = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_LinesCreated);
                string str_TransProd_LinesJobCreated = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_LinesJobCreated);
                string str_TransProd_LinesDelivered = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_LinesDelivered);
                string str_TransProd_LinesJobDelivered = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_LinesJobDelivered);
                string str_TransProd_LinesRigtingCreated = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_LinesRigtingCreated);
                string str_TransProd_LinesRigtingDelivered = SystemEnums.GetDescription(Inven_trans_line_status.TransProd_LinesRigtingDelivered);
                string str_PurchOrderStatus_New = SystemEnums.GetDescription(Inven_trans_line_status.PurchOrderStatus_New);
                string str_PurchOrderStatus_PartDelivered = SystemEnums.GetDescription(Inven_trans_line_status.PurchOrderStatus_PartDelivered);
                string str_PurchOrderStatus_Delivered = SystemEnums.GetDescription(Inven_trans_line_status.PurchOrderStatus_Delivered);
                string str_PurchOrderStatus_Canceled = SystemEnums.GetDescription(Inven_trans_line_status.PurchOrderStatus_Canceled);
                string str_PurchOrderStatus_ReceiveReady = SystemEnums.GetDescription(Inven_trans_line_status.PurchOrderStatus_ReceiveReady);

                // Only four action texts are read. Bill-of-materials rows and all work order rows
                // are shown with the sales action text.
                string action_Sales = SystemEnums.GetDescription(Inven_trans_line_action.Sales);
                string Action_Purchase = SystemEnums.GetDescription(Inven_trans_line_action.Purchase);
                string action_TransIn = SystemEnums.GetDescription(Inven_trans_line_action.TransIn);
                string action_Production = SystemEnums.GetDescription(Inven_trans_line_action.Production);

                // Each bucket is a pair split on the sign of quantity. Rows with quantity exactly
                // 0 fall into neither half, so they never appear in those buckets. A bucket adds a
                // grid row only when it matched at least one row, so empty periods give an empty
                // grid.
                var SalesNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced && w.Quantity < 0);

                // For sales, a negative quantity is the outgoing movement and is shown as "Salg".
                // The positive half below is the return. Sums keep their sign: two sales of 3 and
                // 2 units show as -5.
                if (SalesNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    // Position only drives the final sort. 0 to 8 are the summary rows, 101 and up
                    // are sales and work order lines, 201 and up are purchase order lines, and 301
                    // and up are production lines. OrderBy is stable, so rows with the same
                    // Position stay in the order they were added.
                    ItemLine.Position = 0;
                    ItemLine.Description = "Salg";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = SalesNegative.Sum(s => s.Quantity);
                    // Amount is summed over the same rows as the quantity. Position, Action and
                    // CostAmount stay in the bound list but are hidden by the grid layout.
                    ItemLine.CostAmount = SalesNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Count() and each Sum() run the filter again over the whole table. A bucket
                // therefore costs three passes, so 65 buckets make 195 passes per rebuild.
                var SalesPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced && w.Quantity > 0);

                // Count() > 0 keeps empty buckets out, so a return row appears only when at least
                // one positive invoiced sales row falls in the range. Example: returns of +1 and
                // +2 give a Retur salg row of 3.
                if (SalesPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 1;
                    ItemLine.Description = "Retur salg";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = SalesPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Bill-of-materials rows are counted only under the invoiced sales status. They
                // are shown with the sales action text.
                var ProdFinNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.BillOfMaterials && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced && w.Quantity < 0);

                if (ProdFinNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 2;
                    ItemLine.Description = "Færdigmeld-stykliste";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = ProdFinNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = ProdFinNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Prodpositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.BillOfMaterials && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced && w.Quantity > 0);

                if (Prodpositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 3;
                    ItemLine.Description = "Retur Færdigmeld-stykliste";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = Prodpositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Prodpositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // For purchases the sign meaning is reversed from sales. A positive quantity is
                // shown as "Køb" and a negative one as the return.
                var PurchaseNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced && w.Quantity > 0);

                // The variable names do not set the sign. This bucket keeps Quantity > 0 and is
                // shown as Køb at position 4; the next one keeps Quantity < 0 as the return at
                // position 5. Example: +10, +5 and -2 give Køb 15 and Retur køb -2.
                if (PurchaseNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 4;
                    ItemLine.Description = "Køb";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = PurchaseNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = PurchaseNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var PurchasePositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced && w.Quantity < 0);

                if (PurchasePositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 5;
                    ItemLine.Description = "Retur køb";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = PurchasePositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = PurchasePositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Sales rows with the None_Created status are listed as work order lines, not as
                // sales.
                var PurchaseNeg = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_Created && w.Quantity < 0);

                // This bucket holds sales-action rows with the None_Created status and a negative
                // quantity. It is the outgoing work order row at position 6, and its positive pair
                // follows at 7.
                if (PurchaseNeg.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 6;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_Created;
                    ItemLine.Quantity = PurchaseNeg.Sum(s => s.Quantity);
                    ItemLine.CostAmount = PurchaseNeg.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var PurchasesPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_Created && w.Quantity > 0);

                if (PurchasesPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 7;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_Created;
                    ItemLine.Quantity = PurchasesPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = PurchasesPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Stock adjustments have no sign filter. Incoming and outgoing adjustments, and
                // zero quantities, are summed into one row at position 8.
                var Inven_Negative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.TransIn && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Invoiced);

                // Because there is no sign test, Count() also counts zero-quantity rows. A range
                // holding only such adjustments still adds a Lagerregulering row with Quantity 0.
                // Mixed signs net out: +4 and -6 give -2.
                if (Inven_Negative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 8;
                    ItemLine.Description = "Lagerregulering";
                    ItemLine.Action = action_TransIn;
                    ItemLine.Status = str_SalesOrderStatus_Invoiced;
                    ItemLine.Quantity = Inven_Negative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Inven_Negative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // These positions, 101 to 110, split open sales order lines by status. Each status
                // gets a pair: outgoing (negative quantity), then return (positive).
                var SalesOrderPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Delivered && w.Quantity < 0);

                // Outgoing delivered sales order lines sit at 101. With -4 and +1 in range, this
                // gives Salgsordrelinjer -4 here and Retur salgsordrelinjer 1 at 102.
                if (SalesOrderPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 101;
                    ItemLine.Description = "Salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Delivered;
                    ItemLine.Quantity = SalesOrderPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Delivered && w.Quantity > 0);

                if (SalesOrderNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 102;
                    ItemLine.Description = "Retur salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Delivered;
                    ItemLine.Quantity = SalesOrderNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderInvoiced_Negative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_InvoiceDelivered && w.Quantity < 0);

                // From here to 110, each status reuses the same two descriptions. In the grid,
                // only the Status column tells row 103 apart from row 105, for instance.
                if (SalesOrderInvoiced_Negative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 103;
                    ItemLine.Description = "Salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_InvoiceDelivered;
                    ItemLine.Quantity = SalesOrderInvoiced_Negative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderInvoiced_Negative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderInvoiced_Positive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_InvoiceDelivered && w.Quantity > 0);

                if (SalesOrderInvoiced_Positive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 104;
                    ItemLine.Description = "Retur salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_InvoiceDelivered;
                    ItemLine.Quantity = SalesOrderInvoiced_Positive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderInvoiced_Positive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderCancelled = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Canceled && w.Quantity < 0);

                if (SalesOrderCancelled.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 105;
                    ItemLine.Description = "Salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Canceled;
                    ItemLine.Quantity = SalesOrderCancelled.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderCancelled.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderCancelled_Positive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Canceled && w.Quantity > 0);

                if (SalesOrderCancelled_Positive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 106;
                    ItemLine.Description = "Retur salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Canceled;
                    ItemLine.Quantity = SalesOrderCancelled_Positive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderCancelled_Positive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Lines with the Empty status are split and listed like the other sales order
                // statuses, at 107 and 108.
                var SalesOrderEmpty = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Empty && w.Quantity < 0);

                if (SalesOrderEmpty.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 107;
                    ItemLine.Description = "Salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Empty;
                    ItemLine.Quantity = SalesOrderEmpty.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderEmpty.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderEmpty_Positive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Empty && w.Quantity > 0);

                if (SalesOrderEmpty_Positive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 108;
                    ItemLine.Description = "Retur salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Empty;
                    ItemLine.Quantity = SalesOrderEmpty_Positive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderEmpty_Positive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderPacked = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Packed && w.Quantity < 0);

                if (SalesOrderPacked.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 109;
                    ItemLine.Description = "Salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Packed;
                    ItemLine.Quantity = SalesOrderPacked.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderPacked.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var SalesOrderPacked_Positive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.SalesOrderStatus_Packed && w.Quantity > 0);

                if (SalesOrderPacked_Positive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 110;
                    ItemLine.Description = "Retur salgsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_SalesOrderStatus_Packed;
                    ItemLine.Quantity = SalesOrderPacked_Positive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = SalesOrderPacked_Positive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Work order lines, from position 111 on, are sales-action rows told apart only by
                // their None_ or TransProd_ status.
                var PartInvoiced = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_PartInvoiced && w.Quantity < 0);

                // Positions 111 to 121 hold the work order statuses. For each status pair, the
                // outgoing bucket sorts before its return.
                if (PartInvoiced.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 111;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_PartInvoiced;
                    ItemLine.Quantity = PartInvoiced.Sum(s => s.Quantity);
                    ItemLine.CostAmount = PartInvoiced.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var PartInvoiced_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_PartInvoiced && w.Quantity > 0);

                if (PartInvoiced_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 112;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_PartInvoiced;
                    ItemLine.Quantity = PartInvoiced_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = PartInvoiced_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_DeliveredNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_Delivered && w.Quantity < 0);

                if (None_DeliveredNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 113;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_Delivered;
                    ItemLine.Quantity = None_DeliveredNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_DeliveredNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_DeliveredNegative_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_Delivered && w.Quantity > 0);

                if (None_DeliveredNegative_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 114;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_Delivered;
                    ItemLine.Quantity = None_DeliveredNegative_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_DeliveredNegative_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_InvoiceDelivered = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_InvoiceDelivered && w.Quantity < 0);

                if (None_InvoiceDelivered.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 115;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_InvoiceDelivered;
                    ItemLine.Quantity = None_InvoiceDelivered.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_InvoiceDelivered.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_InvoiceDelivered_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_InvoiceDelivered && w.Quantity > 0);

                if (None_InvoiceDelivered_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 116;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_InvoiceDelivered;
                    ItemLine.Quantity = None_InvoiceDelivered_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_InvoiceDelivered_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_Canceled = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_Canceled && w.Quantity < 0);

                if (None_Canceled.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 117;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_Canceled;
                    ItemLine.Quantity = None_Canceled.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_Canceled.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_Canceled_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_Canceled && w.Quantity > 0);

                if (None_Canceled_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 118;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_Canceled;
                    ItemLine.Quantity = None_Canceled_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_Canceled_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_JobInvoiced = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_JobInvoiced && w.Quantity < 0);

                if (None_JobInvoiced.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    // This bucket takes position 111, the same as the part-invoiced outgoing
                    // bucket, and its return sits at 119. The sort is stable and the part-invoiced
                    // row is added first, so the grid order is: part-invoiced outgoing,
                    // job-invoiced outgoing, then part-invoiced return at 112.
                    ItemLine.Position = 111;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_JobInvoiced;
                    ItemLine.Quantity = None_JobInvoiced.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_JobInvoiced.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var None_JobInvoiced_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.None_JobInvoiced && w.Quantity > 0);

                if (None_JobInvoiced_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 119;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_None_JobInvoiced;
                    ItemLine.Quantity = None_JobInvoiced_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = None_JobInvoiced_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Sales-action rows with the TransProd_Certified status land at 120 and 121 as
                // work order lines. Production-action rows with that status match no bucket.
                var Production_Delivered = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.TransProd_Certified && w.Quantity < 0);

                if (Production_Delivered.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 120;
                    ItemLine.Description = "Arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_TransProd_Certified;
                    ItemLine.Quantity = Production_Delivered.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_Delivered.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_Delivered_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Sales && w.Status == (int)Inven_trans_line_status.TransProd_Certified && w.Quantity > 0);

                if (Production_Delivered_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 121;
                    ItemLine.Description = "Retur arbejdsordrelinjer";
                    ItemLine.Action = action_Sales;
                    ItemLine.Status = str_TransProd_Certified;
                    ItemLine.Quantity = Production_Delivered_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_Delivered_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Purchase order lines, 201 to 210, put positive quantities first and their
                // negative returns second for each status.
                var Purchase_Purchased = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_New && w.Quantity > 0);

                // Purchase order buckets test the Purchase action with the purchase order
                // statuses. Positive quantities are shown as Købsordrelinjer and negatives as
                // returns. Example: New status with +8 and -3 gives 8 at 201 and -3 at 202.
                if (Purchase_Purchased.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 201;
                    ItemLine.Description = "Købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_New;
                    ItemLine.Quantity = Purchase_Purchased.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_Purchased.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_Purchased_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_New && w.Quantity < 0);

                if (Purchase_Purchased_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 202;
                    ItemLine.Description = "Retur købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_New;
                    ItemLine.Quantity = Purchase_Purchased_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_Purchased_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Part-delivered lines follow the same pattern at 203 and 204, one summed row per
                // sign.
                var Purchase_PartDeliveredPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_PartDelivered && w.Quantity > 0);

                if (Purchase_PartDeliveredPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 203;
                    ItemLine.Description = "Købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_PartDelivered;
                    ItemLine.Quantity = Purchase_PartDeliveredPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_PartDeliveredPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_PartDeliveredNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_PartDelivered && w.Quantity < 0);

                if (Purchase_PartDeliveredNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 204;
                    ItemLine.Description = "Retur købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_PartDelivered;
                    ItemLine.Quantity = Purchase_PartDeliveredNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_PartDeliveredNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_DeliveredPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_Delivered && w.Quantity > 0);

                if (Purchase_DeliveredPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 205;
                    ItemLine.Description = "Købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_Delivered;
                    ItemLine.Quantity = Purchase_DeliveredPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_DeliveredPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_DeliveredNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_Delivered && w.Quantity < 0);

                if (Purchase_DeliveredNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 206;
                    ItemLine.Description = "Retur købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_Delivered;
                    ItemLine.Quantity = Purchase_DeliveredNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_DeliveredNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Cancelled purchase lines are still summed and shown, as a pair like any other
                // status, at 207 and 208.
                var Purchase_CancelledPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_Canceled && w.Quantity > 0);

                if (Purchase_CancelledPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 207;
                    ItemLine.Description = "Købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_Canceled;
                    ItemLine.Quantity = Purchase_CancelledPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_CancelledPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_CancelledNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_Canceled && w.Quantity < 0);

                if (Purchase_CancelledNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 208;
                    ItemLine.Description = "Retur købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_Canceled;
                    ItemLine.Quantity = Purchase_CancelledNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_CancelledNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_ReceivePositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_ReceiveReady && w.Quantity > 0);

                if (Purchase_ReceivePositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 209;
                    ItemLine.Description = "Købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_ReceiveReady;
                    ItemLine.Quantity = Purchase_ReceivePositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_ReceivePositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Purchase_ReceiveNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Purchase && w.Status == (int)Inven_trans_line_status.PurchOrderStatus_ReceiveReady && w.Quantity < 0);

                if (Purchase_ReceiveNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 210;
                    ItemLine.Description = "Retur købsordrelinjer";
                    ItemLine.Action = Action_Purchase;
                    ItemLine.Status = str_PurchOrderStatus_ReceiveReady;
                    ItemLine.Quantity = Purchase_ReceiveNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Purchase_ReceiveNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Production follows the sales sign rule. A negative quantity is "Produktion" and
                // a positive one is "Retur produktion".
                var Production_NewPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_New && w.Quantity < 0);

                // As with the purchase buckets, the Positive and Negative names do not follow the
                // sign. This one keeps Quantity < 0, shown as Produktion at 301; the next keeps
                // Quantity > 0, shown as Retur produktion at 302.
                if (Production_NewPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 301;
                    ItemLine.Description = "Produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_New;
                    ItemLine.Quantity = Production_NewPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_NewPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_NewNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_New && w.Quantity > 0);

                if (Production_NewNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 302;
                    ItemLine.Description = "Retur produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_New;
                    ItemLine.Quantity = Production_NewNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_NewNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_InProgressPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_InProgress && w.Quantity < 0);

                if (Production_InProgressPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 303;
                    ItemLine.Description = "Produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_InProgress;
                    ItemLine.Quantity = Production_InProgressPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_InProgressPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_InProgressNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_InProgress && w.Quantity > 0);

                if (Production_InProgressNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 304;
                    ItemLine.Description = "Retur produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_InProgress;
                    ItemLine.Quantity = Production_InProgressNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_InProgressNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_CancelledPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_Cancelled && w.Quantity < 0);

                if (Production_CancelledPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 305;
                    ItemLine.Description = "Produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_Cancelled;
                    ItemLine.Quantity = Production_CancelledPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_CancelledPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_CancelledNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_Cancelled && w.Quantity > 0);

                if (Production_CancelledNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 306;
                    ItemLine.Description = "Retur produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_Cancelled;
                    ItemLine.Quantity = Production_CancelledNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_CancelledNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_DeliveredPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_Delivered && w.Quantity < 0);

                if (Production_DeliveredPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 307;
                    ItemLine.Description = "Produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_Delivered;
                    ItemLine.Quantity = Production_DeliveredPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_DeliveredPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_DeliveredNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_Delivered && w.Quantity > 0);

                if (Production_DeliveredNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 308;
                    ItemLine.Description = "Retur produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_Delivered;
                    ItemLine.Quantity = Production_DeliveredNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_DeliveredNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Rigting statuses get their own pairs at 309 to 312, kept apart from the plain
                // in-progress and delivered pairs.
                var Production_RigtingInProgressPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_RigtingInProgress && w.Quantity < 0);

                if (Production_RigtingInProgressPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 309;
                    ItemLine.Description = "Produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_RigtingInProgress;
                    ItemLine.Quantity = Production_RigtingInProgressPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_RigtingInProgressPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_RigtingInProgressNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_RigtingInProgress && w.Quantity > 0);

                if (Production_RigtingInProgressNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 310;
                    ItemLine.Description = "Retur produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_RigtingInProgress;
                    ItemLine.Quantity = Production_RigtingInProgressNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_RigtingInProgressNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_RigtingDeliveredPositive = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_RigtingDelivered && w.Quantity < 0);

                if (Production_RigtingDeliveredPositive.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 311;
                    ItemLine.Description = "Produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_RigtingDelivered;
                    ItemLine.Quantity = Production_RigtingDeliveredPositive.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_RigtingDeliveredPositive.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_RigtingDeliveredNegative = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_RigtingDelivered && w.Quantity > 0);

                if (Production_RigtingDeliveredNegative.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 312;
                    ItemLine.Description = "Retur produktion";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_RigtingDelivered;
                    ItemLine.Quantity = Production_RigtingDeliveredNegative.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_RigtingDeliveredNegative.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // From 313 on, the line-level production statuses use the Produktionlinjer
                // descriptions instead of Produktion, in six pairs up to 324.
                var Production_LinesCreated = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesCreated && w.Quantity < 0);

                if (Production_LinesCreated.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 313;
                    ItemLine.Description = "Produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesCreated;
                    ItemLine.Quantity = Production_LinesCreated.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesCreated.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesCreated_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesCreated && w.Quantity > 0);

                if (Production_LinesCreated_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 314;
                    ItemLine.Description = "Retur produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesCreated;
                    ItemLine.Quantity = Production_LinesCreated_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesCreated_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesJobCreated = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesJobCreated && w.Quantity < 0);

                if (Production_LinesJobCreated.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 315;
                    ItemLine.Description = "Produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesJobCreated;
                    ItemLine.Quantity = Production_LinesJobCreated.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesJobCreated.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesJobCreated_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesJobCreated && w.Quantity > 0);

                if (Production_LinesJobCreated_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 316;
                    ItemLine.Description = "Retur produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesJobCreated;
                    ItemLine.Quantity = Production_LinesJobCreated_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesJobCreated_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesDelivered = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesDelivered && w.Quantity < 0);

                if (Production_LinesDelivered.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 317;
                    ItemLine.Description = "Produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesDelivered;
                    ItemLine.Quantity = Production_LinesDelivered.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesDelivered.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesDelivered_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesDelivered && w.Quantity > 0);

                if (Production_LinesDelivered_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 318;
                    ItemLine.Description = "Retur produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesDelivered;
                    ItemLine.Quantity = Production_LinesDelivered_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesDelivered_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesJobDelivered = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesJobDelivered && w.Quantity < 0);

                if (Production_LinesJobDelivered.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 319;
                    ItemLine.Description = "Produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesJobDelivered;
                    ItemLine.Quantity = Production_LinesJobDelivered.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesJobDelivered.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesJobDelivered_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesJobDelivered && w.Quantity > 0);

                if (Production_LinesJobDelivered_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 320;
                    ItemLine.Description = "Retur produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesJobDelivered;
                    ItemLine.Quantity = Production_LinesJobDelivered_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesJobDelivered_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesRigtingCreated = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesRigtingCreated && w.Quantity < 0);

                if (Production_LinesRigtingCreated.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 321;
                    ItemLine.Description = "Produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesRigtingCreated;
                    ItemLine.Quantity = Production_LinesRigtingCreated.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesRigtingCreated.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesRigtingCreated_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesRigtingCreated && w.Quantity > 0);

                if (Production_LinesRigtingCreated_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 322;
                    ItemLine.Description = "Retur produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesRigtingCreated;
                    ItemLine.Quantity = Production_LinesRigtingCreated_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesRigtingCreated_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                var Production_LinesRigtingDelivered = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesRigtingDelivered && w.Quantity < 0);

                if (Production_LinesRigtingDelivered.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 323;
                    ItemLine.Description = "Produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesRigtingDelivered;
                    ItemLine.Quantity = Production_LinesRigtingDelivered.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesRigtingDelivered.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }

                // Last bucket. Every bucket above appends in code order, and that order matters
                // only between rows that share a Position.
                var Production_LinesRigtingDelivered_1 = propertyValues.Where(w => w.Action == (int)Inven_trans_line_action.Production && w.Status == (int)Inven_trans_line_status.TransProd_LinesRigtingDelivered && w.Quantity > 0);

                if (Production_LinesRigtingDelivered_1.Count() > 0)
                {
                    ProductStatistics_Item ItemLine = new ProductStatistics_Item();
                    ItemLine.Position = 324;
                    ItemLine.Description = "Retur produktionlinjer";
                    ItemLine.Action = action_Production;
                    ItemLine.Status = str_TransProd_LinesRigtingDelivered;
                    ItemLine.Quantity = Production_LinesRigtingDelivered_1.Sum(s => s.Quantity);
                    ItemLine.CostAmount = Production_LinesRigtingDelivered_1.Sum(s => s.CostValue);

                    li.Add(ItemLine);
                }


                // Existing bindings are cleared before rebinding so the grid takes the freshly
                // sorted list. Rebinding raises InitializeLayout again.
                this.GridToExcel.DataBindings.Clear();
                // OrderBy is stable, so items with equal Position keep the order they were added
                // in. ToList materialises the result, so the grid binds to a fixed list rather
                // than to a query.
                List<ProductStatistics_Item> OrderLi = li.OrderBy(ob => ob.Position).ToList();
                this.GridToExcel.SetDataBinding(OrderLi, "");
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Every column is hidden and kept out of the column chooser first. Then only Description,
        /// Status and Quantity are shown, in that order. The names must match the property names of
        /// ProductStatistics_Item. The other properties, such as Position, Action and CostAmount,
        /// stay hidden.
        /// </summary>
        private void GridToExcel_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblePosition = 0;
            // All item columns sit in Bands[0], the root band of the bound list.
            UltraGridBand band = this.GridToExcel.DisplayLayout.Bands[0];

            // Runs over every column the grid created, including any property not named below. New
            // properties of ProductStatistics_Item therefore stay hidden unless they are shown
            // explicitly here.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].Hidden = true;
                band.Columns[i].ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                GridFilter.filter(band.Columns[i]);
            }

            // visiblePosition counts up from 1, one step for each shown column, to fix their
            // left-to-right order.
            visiblePosition += 1;
            // An empty caption leaves the Description header blank; the cell text itself names the
            // row.
            band.Columns["Description"].Header.Caption = "";
            band.Columns["Description"].Width = 150;
            band.Columns["Description"].Header.VisiblePosition = visiblePosition;
            band.Columns["Description"].Hidden = false;
            band.Columns["Description"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            // NoEdit on each shown column keeps the computed sums read-only in the grid.
            band.Columns["Description"].CellActivation = Activation.NoEdit;


            visiblePosition += 1;
            band.Columns["Status"].Header.Caption = "Status";
            band.Columns["Status"].Width = 100;
            band.Columns["Status"].Header.VisiblePosition = visiblePosition;
            band.Columns["Status"].Hidden = false;
            band.Columns["Status"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Status"].CellActivation = Activation.NoEdit;

            visiblePosition += 1;
            band.Columns["Quantity"].Header.Caption = "Antal";
            // Minimum, width and maximum are all 80, so Quantity keeps a fixed width while
            // AutoFitStyle resizes the columns to fill the grid.
            band.Columns["Quantity"].MinWidth = 80;
            band.Columns["Quantity"].Width = 80;
            band.Columns["Quantity"].MaxWidth = 80;
            band.Columns["Quantity"].Header.VisiblePosition = visiblePosition;
            band.Columns["Quantity"].Hidden = false;
            band.Columns["Quantity"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right;
            band.Columns["Quantity"].CellActivation = Activation.NoEdit;
            band.Columns["Quantity"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DoubleNonNegative;
            // Quantities use the global decimal format, so the grid and the Excel export show the
            // same precision.
            band.Columns["Quantity"].Format = GlobalVar.use_decimals_format;
            // PlainText draws the formatted value as text rather than as an editor, which matches
            // the NoEdit setting.
            band.Columns["Quantity"].CellDisplayStyle = CellDisplayStyle.PlainText;

            // Called last, so its filtering and row-select settings override the designer defaults
            // set in InitializeComponent.
            ultragrid.set_grid_override_settings(this.GridToExcel,
                allow_row_filtering: true, row_select: true,
                cell_click_action: CellClickAction.RowSelect);
        }

        /// <summary>
        /// Disposes the designer container, which owns the toolbars manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs after the container, whether or not disposing is true, so the
            // form's own controls are released by the base class.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code that builds the controls and wires ToolClick, both ValueChanged handlers,
        /// InitializeLayout and Load. Each tool key appears twice: once as a ribbon group instance,
        /// and once in the manager's Tools list with its caption and image. These keys must match
        /// the switch cases in the ToolClick handler. The form is TopMost and centred on its
        /// parent, and the grid's designer CellClickAction is replaced in InitializeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement1 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
            Infragistics.Win.UltraWinToolbars.RibbonTab ribbonTab1 = new Infragistics.Win.UltraWinToolbars.RibbonTab("ribbon1");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup1 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Funktioner");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisFiscalYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastFiscalYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuarter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yesterday");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridToExcel");
            Infragistics.Win.UltraWinToolbars.RibbonGroup ribbonGroup2 = new Infragistics.Win.UltraWinToolbars.RibbonGroup("Vindue");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitForm");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarTop");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisFiscalYear");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastFiscalYear");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisYear");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastYear");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisMonth");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastMonth");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisWeek");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastWeek");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Today");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Yesterday");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExitForm");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ThisQuarter");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LastQuarter");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("GridToExcel");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductStatistics));
            this.PnlDates = new Infragistics.Win.Misc.UltraPanel();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.DtpListSlutDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.DtpListStartDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.GridToExcel = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ProductStatistics_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProductStatistics_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProductStatistics_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ProductStatistics_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.PnlDates.ClientArea.SuspendLayout();
            this.PnlDates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DtpListSlutDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpListStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridToExcel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlDates
            // 
            this.PnlDates.ClientArea.Controls.Add(this.ultraLabel1);
            this.PnlDates.ClientArea.Controls.Add(this.DtpListSlutDate);
            this.PnlDates.ClientArea.Controls.Add(this.ultraLabel2);
            this.PnlDates.ClientArea.Controls.Add(this.DtpListStartDate);
            this.PnlDates.Cursor = System.Windows.Forms.Cursors.Default;
            this.PnlDates.Dock = System.Windows.Forms.DockStyle.Top;
            this.PnlDates.Location = new System.Drawing.Point(8, 178);
            this.PnlDates.Name = "PnlDates";
            this.PnlDates.Size = new System.Drawing.Size(800, 107);
            this.PnlDates.TabIndex = 0;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel1.Location = new System.Drawing.Point(210, 20);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel1.TabIndex = 615;
            this.ultraLabel1.Text = "Til Dato";
            // 
            // DtpListSlutDate
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            this.DtpListSlutDate.Appearance = appearance1;
            this.DtpListSlutDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.DtpListSlutDate.BackColor = System.Drawing.Color.White;
            this.DtpListSlutDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.DtpListSlutDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpListSlutDate.Location = new System.Drawing.Point(210, 46);
            this.DtpListSlutDate.Name = "DtpListSlutDate";
            this.DtpListSlutDate.NullText = "00-00-0000";
            this.DtpListSlutDate.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement1.Days = 1;
            this.DtpListSlutDate.SpinIncrement = dateTimeIncrement1;
            this.DtpListSlutDate.TabIndex = 613;
            this.DtpListSlutDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.DtpListSlutDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.DtpListSlutDate.ValueChanged += new System.EventHandler(this.DtCalcToPeriod_ValueChanged);
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraLabel2.Location = new System.Drawing.Point(40, 20);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(146, 20);
            this.ultraLabel2.TabIndex = 614;
            this.ultraLabel2.Text = "Fra Dato";
            // 
            // DtpListStartDate
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            this.DtpListStartDate.Appearance = appearance2;
            this.DtpListStartDate.AutoFillDate = Infragistics.Win.UltraWinMaskedEdit.AutoFillDate.Year;
            this.DtpListStartDate.BackColor = System.Drawing.Color.White;
            this.DtpListStartDate.DateTime = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.DtpListStartDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DtpListStartDate.Location = new System.Drawing.Point(40, 46);
            this.DtpListStartDate.Name = "DtpListStartDate";
            this.DtpListStartDate.NullText = "00-00-0000";
            this.DtpListStartDate.Size = new System.Drawing.Size(146, 33);
            dateTimeIncrement2.Days = 1;
            this.DtpListStartDate.SpinIncrement = dateTimeIncrement2;
            this.DtpListStartDate.TabIndex = 612;
            this.DtpListStartDate.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this.DtpListStartDate.Value = new System.DateTime(2009, 2, 8, 0, 0, 0, 0);
            this.DtpListStartDate.ValueChanged += new System.EventHandler(this.DtCalcFromPeriod_ValueChanged);
            // 
            // GridToExcel
            // 
            this.GridToExcel.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.GridToExcel.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridToExcel.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.GridToExcel.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.GridToExcel.DisplayLayout.GroupByBox.Hidden = true;
            this.GridToExcel.DisplayLayout.MaxColScrollRegions = 1;
            this.GridToExcel.DisplayLayout.MaxRowScrollRegions = 1;
            this.GridToExcel.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.GridToExcel.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            this.GridToExcel.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.None;
            this.GridToExcel.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.GridToExcel.DisplayLayout.Override.CellPadding = 0;
            this.GridToExcel.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.GridToExcel.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.GridToExcel.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.GridToExcel.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.GridToExcel.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.GridToExcel.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.GridToExcel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridToExcel.Location = new System.Drawing.Point(8, 285);
            this.GridToExcel.Name = "GridToExcel";
            this.GridToExcel.Size = new System.Drawing.Size(800, 422);
            this.GridToExcel.TabIndex = 5;
            this.GridToExcel.Text = "ultraGrid1";
            this.GridToExcel.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.GridToExcel_InitializeLayout);
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.Office2007UICompatibility = false;
            ribbonTab1.Caption = "ribbon1";
            ribbonGroup1.Caption = "Funktioner";
            buttonTool1.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool2.InstanceProps.PreferredSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool4.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool5.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool6.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            buttonTool7.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool8.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool9.InstanceProps.IsFirstInGroup = true;
            buttonTool9.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool10.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool11.InstanceProps.IsFirstInGroup = true;
            buttonTool11.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool12.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            buttonTool13.InstanceProps.IsFirstInGroup = true;
            buttonTool13.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13});
            ribbonGroup2.Caption = "Vindue";
            buttonTool14.InstanceProps.MinimumSizeOnRibbon = Infragistics.Win.UltraWinToolbars.RibbonToolSize.Large;
            ribbonGroup2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool14});
            ribbonTab1.Groups.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonGroup[] {
            ribbonGroup1,
            ribbonGroup2});
            this.ultraToolbarsManager1.Ribbon.NonInheritedRibbonTabs.AddRange(new Infragistics.Win.UltraWinToolbars.RibbonTab[] {
            ribbonTab1});
            this.ultraToolbarsManager1.Ribbon.Visible = true;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.Text = "UltraToolbarTop";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance3.Image = resources.GetObject("appearance3.Image");
            buttonTool15.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            buttonTool15.SharedPropsInternal.Caption = "Dette regnskabsår";
            appearance4.Image = resources.GetObject("appearance4.Image");
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            buttonTool16.SharedPropsInternal.Caption = "Sidste regnskabsår";
            appearance5.Image = resources.GetObject("appearance5.Image");
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            buttonTool17.SharedPropsInternal.Caption = "Dette år";
            appearance6.Image = resources.GetObject("appearance6.Image");
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            buttonTool18.SharedPropsInternal.Caption = "Sidste år";
            appearance7.Image = resources.GetObject("appearance7.Image");
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            buttonTool19.SharedPropsInternal.Caption = "Denne måned";
            appearance8.Image = resources.GetObject("appearance8.Image");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            buttonTool20.SharedPropsInternal.Caption = "Sidste måned";
            appearance9.Image = resources.GetObject("appearance9.Image");
            buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            buttonTool21.SharedPropsInternal.Caption = "Denne uge";
            appearance10.Image = resources.GetObject("appearance10.Image");
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            buttonTool22.SharedPropsInternal.Caption = "Sidste uge";
            appearance11.Image = resources.GetObject("appearance11.Image");
            buttonTool23.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            buttonTool23.SharedPropsInternal.Caption = "I dag";
            appearance12.Image = resources.GetObject("appearance12.Image");
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            buttonTool24.SharedPropsInternal.Caption = "I går";
            appearance13.Image = resources.GetObject("appearance13.Image");
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            buttonTool25.SharedPropsInternal.Caption = "Luk";
            appearance14.Image = resources.GetObject("appearance14.Image");
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            buttonTool26.SharedPropsInternal.Caption = "Dette kvartal";
            appearance15.Image = resources.GetObject("appearance15.Image");
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            buttonTool27.SharedPropsInternal.Caption = "Sidste kvartal";
            appearance16.Image = resources.GetObject("appearance16.Image");
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
            buttonTool28.SharedPropsInternal.Caption = "Liste til Excel";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _ProductStatistics_Toolbars_Dock_Area_Left
            // 
            this._ProductStatistics_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProductStatistics_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProductStatistics_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ProductStatistics_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProductStatistics_Toolbars_Dock_Area_Left.InitialResizeAreaExtent = 8;
            this._ProductStatistics_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 178);
            this._ProductStatistics_Toolbars_Dock_Area_Left.Name = "_ProductStatistics_Toolbars_Dock_Area_Left";
            this._ProductStatistics_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(8, 529);
            this._ProductStatistics_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProductStatistics_Toolbars_Dock_Area_Right
            // 
            this._ProductStatistics_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProductStatistics_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProductStatistics_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ProductStatistics_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProductStatistics_Toolbars_Dock_Area_Right.InitialResizeAreaExtent = 8;
            this._ProductStatistics_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(808, 178);
            this._ProductStatistics_Toolbars_Dock_Area_Right.Name = "_ProductStatistics_Toolbars_Dock_Area_Right";
            this._ProductStatistics_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(8, 529);
            this._ProductStatistics_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProductStatistics_Toolbars_Dock_Area_Top
            // 
            this._ProductStatistics_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProductStatistics_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProductStatistics_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ProductStatistics_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProductStatistics_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._ProductStatistics_Toolbars_Dock_Area_Top.Name = "_ProductStatistics_Toolbars_Dock_Area_Top";
            this._ProductStatistics_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(816, 178);
            this._ProductStatistics_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _ProductStatistics_Toolbars_Dock_Area_Bottom
            // 
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.InitialResizeAreaExtent = 8;
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 707);
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.Name = "_ProductStatistics_Toolbars_Dock_Area_Bottom";
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(816, 8);
            this._ProductStatistics_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ProductStatistics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(816, 715);
            this.Controls.Add(this.GridToExcel);
            this.Controls.Add(this.PnlDates);
            this.Controls.Add(this._ProductStatistics_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._ProductStatistics_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._ProductStatistics_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._ProductStatistics_Toolbars_Dock_Area_Top);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ProductStatistics";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Varestatistik";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DocPrompt_Load);
            this.PnlDates.ClientArea.ResumeLayout(false);
            this.PnlDates.ClientArea.PerformLayout();
            this.PnlDates.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DtpListSlutDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DtpListStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridToExcel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns the components created with it, here the toolbars manager, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.Misc.UltraPanel PnlDates;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        /// <summary>
        /// Public, so a caller may set the end date before or after showing the form. Any change
        /// raises DtCalcToPeriod_ValueChanged and a full rebuild, which throws and is swallowed if
        /// dt_FinancialItems has not been assigned yet.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor DtpListSlutDate;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        /// <summary>
        /// Public for the same reason. Its handler is detached only inside the switch ToolClick
        /// handler, so a caller writing it directly always triggers a rebuild.
        /// </summary>
        public Infragistics.Win.UltraWinEditors.UltraDateTimeEditor DtpListStartDate;
        /// <summary>
        /// Both the on-screen summary and the grid that the Excel export reads.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid GridToExcel;
        /// <summary>
        /// Raises ToolClick for every ribbon button. It is created with the components container,
        /// which disposes it.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProductStatistics_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProductStatistics_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProductStatistics_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ProductStatistics_Toolbars_Dock_Area_Top;
    }
}
