/*
 * Computes interest over a date range, copies journal headers and lines into their booked tables,
 * checks whether a system journal is empty before booking, and builds empty in-memory tables for
 * collecting postings. The interest methods split the range into month segments, add up each
 * segment as a fraction of a month or as a whole month, and apply a monthly percentage rate. The
 * copy methods read source rows, build a matching row in the target table for each one, and insert
 * that row before moving on. The parameterless helpers share the static cn and da, so each read
 * must finish before the next starts. The overloads that take an adapter and connection do all
 * their reads and inserts through those objects instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SplashScreen;
using ToolLib;
using System.Windows.Forms;

using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Shared by the Get* helpers; it is closed after a read only when SetDataconnection opened
        /// da through it.
        /// </summary>
        static SqlConnection cn;
        /// <summary>
        /// Replaced on every SetDataconnection call and then reused by whichever Get* helper is
        /// running, which overwrites its SelectCommand text each time.
        /// </summary>
        static SqlDataAdapter da;
        /// <summary>
        /// Returns the part of one month covered by a segment, as a decimal; the divisor is always
        /// the number of days in the start date's month.
        /// </summary>
        static decimal get_days_in_month_ratio(DateTime _this_start_date, DateTime _this_end_date, bool is_first_month)
        {
            decimal rtn_val = 0;
            decimal bruttodage = 0;
            int _DaysInMonth = 0;
            decimal _days;
            // The month length comes from the start date, so a segment must not cross a month
            // boundary, which the Exact loop in CalculateInterestAmount ensures.
            _DaysInMonth = DateTime.DaysInMonth(_this_start_date.Year, _this_start_date.Month);
            // Both ends are cut to their Date part, so TotalDays is a whole number and the string
            // round trip gives that count; a failed parse would leave _days at 0.
            decimal.TryParse((_this_end_date.Date - _this_start_date.Date).TotalDays.ToString(), out _days);
            if (!is_first_month) _days = _days + 1; //(Mon 26-Jun-2017) - for the beginning of new month, counting must begin from 1, not 0
            decimal.TryParse(_DaysInMonth.ToString(), out bruttodage);
            // Example: 10-Mar to 31-Mar as the first month gives 21 / 31 ≈ 0.677; 1-Apr to 30-Apr
            // as a later month gives (29 + 1) / 30 = 1.
            rtn_val = (_days / bruttodage);
            return rtn_val;
        }
        /// <summary>
        /// Returns a fraction of the month of _thisDate: a whole month, the days left after the
        /// date, or the days up to and including the date, each divided by the month length.
        /// </summary>
        static double CountDaysFromToEndThisMonth(DateTime _thisDate, bool _lastMonth, bool is_full_month)
        {
            double CountDays = 0;
            double bruttodage = 0;
            int _DaysInMonth = 0;
            double _days = 0;

            int _day = 0;

            _DaysInMonth = DateTime.DaysInMonth(_thisDate.Year, _thisDate.Month);

            if (!_lastMonth)
            {
                // For a full month _day is the whole month length, so the result is 1.
                if (is_full_month)
                    _day = _DaysInMonth;
                else
                    _day = _thisDate.Day < _DaysInMonth ? _DaysInMonth - _thisDate.Day : 0;
            }
            else if (_lastMonth)
            {
                // In the last month the date itself is included, so 15-May gives 15 / 31.
                _day = _thisDate.Day;
            }

            double.TryParse(_DaysInMonth.ToString(), out bruttodage);
            double.TryParse(_day.ToString(), out _days);
            CountDays = (_days / bruttodage);
            return CountDays;
        }
        /// <summary>
        /// Adds up month units between _fromDate and _toDate using the chosen method, then returns
        /// rate × months × amount / 100; any exception, or a date range that ends before it starts,
        /// gives 0.
        /// </summary>
        public static decimal CalculateInterestAmount(decimal _fromAmount, decimal InterestAmount, decimal _interestRate, DateTime _fromDate, DateTime _toDate, InterestMethod _InterestMethod)
        {
            DateTime _startDate;
            DateTime _endeDate;
            decimal CountMonths = 0;
            decimal _renteberegn;
            decimal _rente = 0.00m; //(#329 - 06-Apr-2013)
            bool _LastMonthFlag = false;
            bool is_first = true;
            try
            {
                CountMonths = 0;
                // Exact adds one fraction per calendar month segment, taking GetEndDateOfMonth as
                // the month's last day; example 10-Mar to 15-May: 21/31 + 30/30 + 15/31 ≈ 2.161
                // months.
                if (_InterestMethod == InterestMethod.Exact)
                {
                    DateTime loop_time = _fromDate;  //(#329 - 06-Apr-2013)
                    DateTime end_time = DatesClass.GetEndDateOfMonth(loop_time.Month, loop_time.Year);
                    // When both dates fall in the same month the only segment ends at _toDate;
                    // 10-Mar to 20-Mar gives 10 / 31.
                    if ((loop_time.Month == _toDate.Month) && (loop_time.Year == _toDate.Year)) end_time = _toDate;
                    while (loop_time <= _toDate)
                    {
                        CountMonths = CountMonths + get_days_in_month_ratio(loop_time, end_time, is_first);
                        
                        // The next segment starts on the day after the current one ends, so after
                        // the segment that ends on _toDate the loop variable passes _toDate and
                        // the loop stops.
                        loop_time = end_time.AddDays(1);
                        end_time = DatesClass.GetEndDateOfMonth(loop_time.Month, loop_time.Year);

                        // This caps the segment in _toDate's month so the last fraction counts
                        // days only up to _toDate.
                        if ((loop_time.Month == _toDate.Month) && (loop_time.Year == _toDate.Year))
                        {
                            end_time = _toDate;
                        }
                        // Only the first segment excludes its start day; every later segment
                        // starts on the 1st and counts it.
                        is_first = false;
                    }
                }
                else if (_InterestMethod == InterestMethod.CommencedMonth)
                {
                    DateTime loop_time = _fromDate;  //(#329 - 06-Apr-2013)
                    while (loop_time <= _toDate)
                    {
                        DatesClass.GetStartAndEndOfMonth(loop_time.Year, loop_time, out _startDate, out _endeDate);

                        CountMonths = CountMonths + 1;

                        // Moves to the first day of the following month; if that is _toDate's
                        // month the loop jumps to _toDate, otherwise to that month's end date, and
                        // either stays inside the month that the next pass counts.
                        loop_time = _endeDate.AddDays(1);
                        if ((loop_time.Month == _toDate.Month) && (loop_time.Year == _toDate.Year))
                        {
                            _LastMonthFlag = true;
                            loop_time = _toDate;
                        }
                        else
                        {
                            _LastMonthFlag = false;
                            loop_time = DatesClass.GetEndDateOfMonth(loop_time.Month, loop_time.Year);
                        }
                    }
                }
                // The rate is applied per month unit as a percentage; example: amount 10000, rate
                // 1.5 and 2 months give 1.5 × 2 × 100 = 300.
                _renteberegn = _interestRate * CountMonths * (_fromAmount / 100);
                _rente = 0.00m;
                // The string round trip copies the decimal value; TryParse sets _rente to 0 if it
                // fails.
                decimal.TryParse(_renteberegn.ToString(), out _rente);
            }
            catch
            {
                _rente = 0.00m;
            }
            return _rente;
        }
        /// <summary>
        /// Computes the same kind of interest with double arithmetic; its Exact branch asks
        /// CountDaysFromToEndThisMonth for each month's fraction, and the result is converted to
        /// decimal through a string.
        /// </summary>
        public static decimal CalculateInterestAmount_old(double _fromAmount, double _interestRate, DateTime _fromDate, DateTime _toDate, InterestMethod _InterestMethod)
        {
            DateTime _startDate;
            DateTime _endeDate;
            double CountMonths;
            double _renteberegn;
            decimal _rente = 0.00m; //(#329 - 06-Apr-2013)
            bool _LastMonthFlag = false;
            bool is_full_month = false;
            try
            {
                DateTime loop_time = _fromDate;  //(#329 - 06-Apr-2013)
                CountMonths = 0;
                if (_InterestMethod == InterestMethod.Exact)
                {
                    while (loop_time <= _toDate)
                    {
                        // Only _endeDate from this call is used, to step to the next month.
                        DatesClass.GetStartAndEndOfMonth(loop_time.Year, loop_time, out _startDate, out _endeDate);
                        // The first pass counts the days after _fromDate; later passes count a
                        // full month or the days up to _toDate, depending on the flags set at the
                        // end of the previous pass.
                        CountMonths = CountMonths + CountDaysFromToEndThisMonth(loop_time, _LastMonthFlag, is_full_month);
                        // When _fromDate and _toDate share a month, the days after _toDate are
                        // taken back out; 10-Mar to 20-Mar gives 21/31 - 11/31 = 10/31.
                        if (!_LastMonthFlag && (loop_time.Month == _toDate.Month) && (loop_time.Year == _toDate.Year)) CountMonths = CountMonths - CountDaysFromToEndThisMonth(_toDate, false, false);
                        loop_time = _endeDate.AddDays(1);
                        if ((loop_time.Month == _toDate.Month) && (loop_time.Year == _toDate.Year))
                        {
                            _LastMonthFlag = true;
                            // The pass for _toDate's month must use the last-month count, which
                            // includes _toDate itself; example 15-May gives 15/31.
                            is_full_month = false; //(Sat 10-Oct-2015) factur #308
                            loop_time = _toDate;
                        }
                        else
                        {
                            _LastMonthFlag = false;
                            // Months between the first and the last month count as whole months;
                            // the loop variable is placed on that month's end date so the next
                            // pass handles it.
                            if (!(loop_time.Month == _toDate.Month && loop_time.Year == _toDate.Year)) is_full_month = true; else is_full_month = false;
                            loop_time = DatesClass.GetEndDateOfMonth(loop_time.Month, loop_time.Year);
                        }
                    }
                }
                else if (_InterestMethod == InterestMethod.CommencedMonth)
                {
                    // Counts each touched calendar month as one whole month, stepping from month
                    // to month in the same way as the CommencedMonth branch of
                    // CalculateInterestAmount.
                    while (loop_time <= _toDate)
                    {
                        DatesClass.GetStartAndEndOfMonth(loop_time.Year, loop_time, out _startDate, out _endeDate);
                        CountMonths = CountMonths + 1;
                        loop_time = _endeDate.AddDays(1);
                        if ((loop_time.Month == _toDate.Month) && (loop_time.Year == _toDate.Year))
                        {
                            _LastMonthFlag = true;
                            loop_time = _toDate;
                        }
                        else
                        {
                            _LastMonthFlag = false;
                            loop_time = DatesClass.GetEndDateOfMonth(loop_time.Month, loop_time.Year);
                        }
                    }
                }
                // Same formula as CalculateInterestAmount: rate × months × amount / 100, computed
                // in double before conversion.
                _renteberegn = _interestRate * CountMonths * (_fromAmount / 100);
                _rente = 0.00m;
                decimal.TryParse(_renteberegn.ToString(), out _rente);
            }
            catch
            {
                _rente = 0.00m;
            }
            return _rente;
        }
        /// <summary>
        /// Prepares da for the next read: if the shared transaction-tracking connection is open, da
        /// is rebuilt on it; otherwise DB_ToolBox opens cn and fills in cn and da.
        /// </summary>
        static void SetDataconnection()
        {
            try
            {
                // The state is compared as text, so only a state whose name is exactly "Open"
                // takes this branch.
                if (GlobalVar.sqlTransactiontrackingConnection.State.ToString() == "Open") //(#1904)
                {
                    da = new SqlDataAdapter(defaultSQL, GlobalVar.sqlTransactiontrackingConnection);
                    // The builder attaches itself to da and supplies its insert, update and delete
                    // commands; the local variable itself is not used again.
                    SqlCommandBuilder cb = new SqlCommandBuilder(da);
                }
                else  //(#1904)
                {
                    DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "BookingFuncs.cs SetDataconnection");
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, not thrown, so after a failure the callers go on with
                // whatever da held before; the timestamp has '/', spaces and ':' replaced or
                // removed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/","_").Replace(" ","_").Replace(":",""), "BookingFuncs.cs SetDataconnection (#DBConnection)", ex, "");
            }
        }

        /// <summary>
        /// Reads the KasseKladder header row or rows for one company and id through the shared
        /// adapter.
        /// </summary>
        static DataTable GetKasseKladderData(int company, int kladdeid)
        {
            SetDataconnection();
            DataTable dt = new DataTable("KasseKladder");
            // Parameters are cleared because da may still carry parameters from an earlier use,
            // and the query below uses none.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KasseKladder WHERE Company = " + company.ToString() + " AND id = " + kladdeid.ToString();
            da.Fill(dt);
            // This closes the static cn field only when da used it. If SetDataconnection took the
            // transaction-tracking branch, cn is not what da used.
            if (da.SelectCommand.Connection == cn) cn.Close();
            return dt;
        }

        /// <summary>
        /// Reads every row of the named table for one company and KladdeId; the table name is
        /// placed directly into the SQL text.
        /// </summary>
        static DataTable GetData(string tablename, int company, int kladdeid)
        {
            SetDataconnection();
            DataTable dt = new DataTable(tablename);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM " + tablename + " WHERE Company = " + company.ToString() + " AND KladdeId = " + kladdeid.ToString();
            try
            {
                da.Fill(dt);
            }
            finally
            {
                if (da.SelectCommand.Connection == cn) cn.Close();
            }
            return dt;
        }

        /// <summary>
        /// Reads every row of the named table for the active company; the copy methods use the
        /// result for its column layout and as the table into which new rows are added.
        /// </summary>
        static DataTable GetToData(string tablename)
        {
            SetDataconnection();
            DataTable dt = new DataTable(tablename);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Company is compared with a quoted value here, while GetKasseKladderData and GetData
            // compare it with an unquoted number.
            da.SelectCommand.CommandText = "SELECT * FROM " + tablename + " WHERE Company='" + GlobalVar.ActiveId + "'";
            da.Fill(dt);
            if (da.SelectCommand.Connection == cn) cn.Close();
            return dt;
        }

        /// <summary>
        /// Copies each KasseKladde line of the active company and given journal into
        /// KasseKladdeBogf under KladdeId postlistnr, inserting one row at a time.
        /// </summary>
        public static void CopyKassekladde(int postlistnr, int KasseKladdeId, long _transAktNo, Guid _unique_guid)
        {
            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            // The target table is read before the source, and the two reads must not overlap
            // because both use the shared da.
            dt1 = GetToData("KasseKladdeBogf");
            dt = GetData("KasseKladde", GlobalVar.ActiveId, KasseKladdeId);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr1 = dt.Rows[i];
                // NewRow gives a row with the target table's columns, so every column written
                // below must exist there or the assignment throws.
                DataRow dr2 = dt1.NewRow();
                dr2["Company"] = dr1["Company"];
                dr2["KladdeId"] = postlistnr;
                dr2["Dato"] = dr1["Dato"];
                dr2["BilagsNr"] = dr1["BilagsNr"];
                dr2["DType"] = dr1["DType"];
                dr2["DKontoNr"] = dr1["DKontoNr"];
                dr2["Tekst"] = dr1["Tekst"];
                dr2["MomsKode"] = dr1["MomsKode"];
                dr2["Belob"] = dr1["Belob"];
                dr2["MType"] = dr1["MType"];
                dr2["Mkonto"] = dr1["Mkonto"];
                dr2["Dim"] = dr1["Dim"];
                dr2["Valuta"] = dr1["Valuta"];
                dr2["Kurs"] = dr1["Kurs"];
                dr2["Moms"] = dr1["Moms"];
                dr2["Netto"] = dr1["Netto"];
                dr2["Eksternt_BilagsNr"] = dr1["Eksternt_BilagsNr"];
                dr2["TransAkt"] = _transAktNo; //OBS!!
                dr2["AppUsers_id"] = GlobalVar._CurrentUserId;
                // DateTime.Now is read once per row, so rows copied in one call can carry slightly
                // different cdate values.
                dr2["cdate"] = DateTime.Now;
                dr2["unique_guid"] = _unique_guid; 
                dt1.Rows.Add(dr2);
                // The index Rows.Count - 1 points at the row just added, so only the new row is
                // passed to DoInsert.
                DbFunctionsAll.DoInsert(dt1, dt1.Rows.Count - 1, 1, true);
            }
        }


        /// <summary>
        /// Copies the journal header into KasseKladderBogf first and then copies its lines into
        /// KasseKladdeBogf, linking each line to the header through the value DoInsert returns.
        /// </summary>
        public static void CopyKassekladde_3(int postlistnr, int KasseKladdeId, long _transAktNo, Guid _unique_guid)
        {
            // One timestamp is taken up front so the header and all lines get the same cdate.
            DateTime _systemDateTime = DateTime.Now;
            int KasseKladderBogf_id = 0;

            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            dt = GetKasseKladderData(GlobalVar.ActiveId, KasseKladdeId);
            dt1 = GetToData("KasseKladderBogf");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr1 = dt.Rows[i];
                DataRow dr2 = dt1.NewRow();
                dr2["Company"] = dr1["Company"];
                dr2["KladdeId"] = postlistnr;
                dr2["name"] = dr1["Kladdenavn"];
                dr2["cdate"] = _systemDateTime;
                dr2["unique_guid"] = _unique_guid;
                dr2["unique_guid_tmp"] = dr1["unique_guid_tmp"];
                dt1.Rows.Add(dr2);
                // If several header rows match, the id from the last insert is the one the lines
                // get; if none match, the lines get 0.
                KasseKladderBogf_id = DbFunctionsAll.DoInsert(dt1, dt1.Rows.Count - 1, 1, true);
            }

            DataTable dt_lines = new DataTable();
            DataTable dt1_lines = new DataTable();

            dt1_lines = GetToData("KasseKladdeBogf");
            dt_lines = GetData("KasseKladde", GlobalVar.ActiveId, KasseKladdeId);

            for (int i = 0; i < dt_lines.Rows.Count; i++)
            {
                DataRow dr1 = dt_lines.Rows[i];
                DataRow dr2 = dt1_lines.NewRow();
                dr2["Company"] = dr1["Company"];
                dr2["KladdeId"] = postlistnr;
                dr2["Dato"] = dr1["Dato"];
                dr2["BilagsNr"] = dr1["BilagsNr"];
                dr2["DType"] = dr1["DType"];
                dr2["DKontoNr"] = dr1["DKontoNr"];
                dr2["Tekst"] = dr1["Tekst"];
                dr2["MomsKode"] = dr1["MomsKode"];
                dr2["Belob"] = dr1["Belob"];
                dr2["MType"] = dr1["MType"];
                dr2["Mkonto"] = dr1["Mkonto"];
                dr2["Dim"] = dr1["Dim"];
                dr2["Valuta"] = dr1["Valuta"];
                dr2["Kurs"] = dr1["Kurs"];
                dr2["Moms"] = dr1["Moms"];
                dr2["Netto"] = dr1["Netto"];
                dr2["Eksternt_BilagsNr"] = dr1["Eksternt_BilagsNr"];
                dr2["TransAkt"] = _transAktNo; //OBS!!
                dr2["AppUsers_id"] = GlobalVar._CurrentUserId;
                dr2["cdate"] = _systemDateTime;
                dr2["unique_guid"] = _unique_guid;
                dr2["line_no"] = dr1["line_no"];
                dr2["post_type"] = dr1["post_type"];
                dr2["due_date"] = dr1["due_date"];
                // This links each copied line to the header inserted above; the header loop must
                // run first for the id to be set.
                dr2["KasseKladderBogf_id"] = KasseKladderBogf_id;
                dr2["proj_hvd_id"] = dr1["proj_hvd_id"];
                dr2["art_id"] = dr1["art_id"];
                dr2["employee_id"] = dr1["employee_id"];
                dr2["BelobRV"] = dr1["BelobRV"];
                dr2["NettoRV"] = dr1["NettoRV"];
                dr2["line_note"] = dr1["line_note"];
                dt1_lines.Rows.Add(dr2);

                DbFunctionsAll.DoInsert(dt1_lines, dt1_lines.Rows.Count - 1, 1, true);
            }
        }

        /// <summary>
        /// Does the same copy as the other CopyKassekladde_3, but reads through the caller's
        /// adapter and inserts through DoInsert_WOC with the caller's connection, so it does not
        /// touch the static cn and da.
        /// </summary>
        public static void CopyKassekladde_3(int postlistnr, int KasseKladdeId, long _transAktNo, Guid _unique_guid, SqlDataAdapter da, SqlConnection cn)
        {
            DateTime _systemDateTime = DateTime.Now;
            int KasseKladderBogf_id = 0;

            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();

            dt = Landaro.DAL.db_ledger_journal_func.get_ledger_journal(KasseKladdeId, da);
            // An empty table from get_empty_table gives the column layout for the new header rows.
            dt1 = Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "KasseKladderBogf");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr1 = dt.Rows[i];
                DataRow dr2 = dt1.NewRow();
                dr2["Company"] = dr1["Company"];
                dr2["KladdeId"] = postlistnr;
                dr2["name"] = dr1["Kladdenavn"];
                dr2["cdate"] = _systemDateTime;
                dr2["unique_guid"] = _unique_guid;
                dr2["unique_guid_tmp"] = dr1["unique_guid_tmp"];
                dt1.Rows.Add(dr2);
                // The returned id is kept as in the other overload, so with several header rows
                // the last one wins.
                KasseKladderBogf_id = DbFunctionsAll.DoInsert_WOC(dt1, dt1.Rows.Count - 1, 1, true, cn);
            }

            DataTable dt_lines = new DataTable();
            DataTable dt1_lines = new DataTable();

            dt1_lines = Landaro.DAL.db_get_empty_tables_func.get_empty_table(da, "KasseKladdeBogf");
            // The lines are read for KasseKladdeId alone, with "line_no" passed to
            // get_ledger_journal_lines.
            dt_lines = Landaro.DAL.db_ledger_journal_func.get_ledger_journal_lines(KasseKladdeId, "line_no", da);

            for (int i = 0; i < dt_lines.Rows.Count; i++)
            {
                DataRow dr1 = dt_lines.Rows[i];
                DataRow dr2 = dt1_lines.NewRow();
                dr2["Company"] = dr1["Company"];
                dr2["KladdeId"] = postlistnr;
                dr2["Dato"] = dr1["Dato"];
                dr2["BilagsNr"] = dr1["BilagsNr"];
                dr2["DType"] = dr1["DType"];
                dr2["DKontoNr"] = dr1["DKontoNr"];
                dr2["Tekst"] = dr1["Tekst"];
                dr2["MomsKode"] = dr1["MomsKode"];
                dr2["Belob"] = dr1["Belob"];
                dr2["MType"] = dr1["MType"];
                dr2["Mkonto"] = dr1["Mkonto"];
                dr2["Dim"] = dr1["Dim"];
                dr2["Valuta"] = dr1["Valuta"];
                dr2["Kurs"] = dr1["Kurs"];
                dr2["Moms"] = dr1["Moms"];
                dr2["Netto"] = dr1["Netto"];
                dr2["Eksternt_BilagsNr"] = dr1["Eksternt_BilagsNr"];
                dr2["TransAkt"] = _transAktNo; //OBS!!
                dr2["AppUsers_id"] = GlobalVar._CurrentUserId;
                dr2["cdate"] = _systemDateTime;
                dr2["unique_guid"] = _unique_guid;
                dr2["line_no"] = dr1["line_no"];
                dr2["post_type"] = dr1["post_type"];
                dr2["due_date"] = dr1["due_date"];
                dr2["KasseKladderBogf_id"] = KasseKladderBogf_id;
                dr2["proj_hvd_id"] = dr1["proj_hvd_id"];
                dr2["art_id"] = dr1["art_id"];
                dr2["employee_id"] = dr1["employee_id"];
                dr2["BelobRV"] = dr1["BelobRV"];
                dr2["NettoRV"] = dr1["NettoRV"];
                dr2["line_note"] = dr1["line_note"];
                dt1_lines.Rows.Add(dr2);

                // Each line is inserted as soon as it is added, through the caller's connection.
                DbFunctionsAll.DoInsert_WOC(dt1_lines, dt1_lines.Rows.Count - 1, 1, true, cn);
            }
        }

        /// <summary>
        /// Returns true only when the system journal is empty. When ResetSyskladden is set, this
        /// method deletes the system journal and checks again. While a delete removes rows, it
        /// retries recursively and returns the result of the retry.
        /// </summary>
        public static bool SysKladdeBookAllowed(bool ResetSyskladden)
        {
            // Example: 5 rows, a delete leaves 2, so the method calls itself; that call deletes
            // again and finds 0, giving true; a delete that leaves all 5 gives false.
            bool _retval = false;

            DataTable dt;
            dt = Landaro.DAL.DBSysKladdeFunc.GetSysKladde();

            if (dt.Rows.Count == 0)
            {
                _retval = true;
            }
            else if (ResetSyskladden)
            {
                DataTable loc_dt;
                loc_dt = Landaro.DAL.DBSysKladdeFunc.DeleteSysKladde();

                DataTable dt2 = Landaro.DAL.DBSysKladdeFunc.GetSysKladde();

                if (dt2.Rows.Count == 0)
                {
                    _retval = true;
                }
                else if (dt2.Rows.Count < dt.Rows.Count)
                {
                    _retval = SysKladdeBookAllowed(ResetSyskladden);
                }
            }

            return _retval;
        }

        /// <summary>
        /// Applies the same empty-or-delete-and-retry rule as SysKladdeBookAllowed to the sales
        /// system journal.
        /// </summary>
        public static bool SysKladdeBookAllowedSales(bool ResetSyskladden)
        {
            bool _retval = false;

            DataTable dt;
            dt = Landaro.DAL.DBSysKladdeFunc.GetSysKladdeSales();

            if (dt.Rows.Count == 0)
            {
                _retval = true;
            }
            else if (ResetSyskladden)
            {
                DataTable loc_dt;
                loc_dt = Landaro.DAL.DBSysKladdeFunc.DeleteSysKladdeSales();

                DataTable dt2 = Landaro.DAL.DBSysKladdeFunc.GetSysKladdeSales();

                if (dt2.Rows.Count == 0)
                {
                    _retval = true;
                }
                else if (dt2.Rows.Count < dt.Rows.Count)
                {
                    // Each retry needs strictly fewer rows than its caller saw, which bounds the
                    // depth by the starting row count.
                    _retval = SysKladdeBookAllowedSales(ResetSyskladden);
                }
            }

            return _retval;
        }

        /// <summary>
        /// Applies the same rule to the sales system journal, reading and deleting through the
        /// caller's adapter on every level of the recursion.
        /// </summary>
        public static bool SysKladdeBookAllowedSales(bool ResetSyskladden, SqlDataAdapter da)
        {
            bool _retval = false;

            DataTable dt;
            dt = Landaro.DAL.db_system_kladde_func.GetSysKladdeSales(da);

            if (dt.Rows.Count == 0)
            {
                _retval = true;
            }
            else if (ResetSyskladden)
            {
                DataTable loc_dt;
                loc_dt = Landaro.DAL.db_system_kladde_func.DeleteSysKladdeSales(da);

                DataTable dt2 = Landaro.DAL.db_system_kladde_func.GetSysKladdeSales(da);

                if (dt2.Rows.Count == 0)
                {
                    _retval = true;
                }
                else if (dt2.Rows.Count < dt.Rows.Count)
                {
                    _retval = SysKladdeBookAllowedSales(ResetSyskladden, da);
                }
            }

            return _retval;
        }


        /// <summary>
        /// Returns a new table with the rows in sorted order; the sort string is column and
        /// direction, such as "Dato DESC", and the input table's DefaultView keeps that sort.
        /// </summary>
        public static DataTable resort(DataTable dt, string colName, string direction)
        {
            dt.DefaultView.Sort = colName + " " + direction;
            dt = dt.DefaultView.ToTable();

            return dt;
        }

        /// <summary>
        /// Builds an empty table for summed postings per account: KontoNr up to 20 characters,
        /// Saldo and Moms required, and TextBogf and Dimension optional up to 100.
        /// </summary>
        internal static DataTable CreateTableToSamlingAfPoster()
        {
            DataTable samlingPostertable = new DataTable();
            samlingPostertable.Clear();

            DataColumn col0 = new DataColumn("KontoNr");
            col0.DataType = typeof(string);
            // With AllowDBNull false and no default value, adding a row that leaves this column
            // unset throws, so callers must fill it.
            col0.AllowDBNull = false;
            col0.MaxLength = 20;
            samlingPostertable.Columns.Add(col0);

            DataColumn col1 = new DataColumn("Saldo");
            col1.DataType = typeof(decimal);
            col1.AllowDBNull = false;
            samlingPostertable.Columns.Add(col1);

            DataColumn col2 = new DataColumn("Moms");
            col2.DataType = typeof(decimal);
            col2.AllowDBNull = false;
            samlingPostertable.Columns.Add(col2);

            DataColumn col3 = new DataColumn("TextBogf");
            col3.DataType = typeof(string);
            col3.AllowDBNull = true;
            col3.MaxLength = 100;
            samlingPostertable.Columns.Add(col3);

            DataColumn col4 = new DataColumn("Dimension");
            col4.DataType = typeof(string);
            col4.AllowDBNull = true;
            col4.MaxLength = 100;
            samlingPostertable.Columns.Add(col4);

            return samlingPostertable;
        }

        /// <summary>
        /// The stock events that the posting builds for Ressource lines, with untyped columns named
        /// after the fields that it sets.
        /// </summary>
        private static DataTable CreateTableToRessourcePoster()
        {
            DataTable ressourcePostertable = new DataTable();
            // Columns of type object accept any value, including DBNull, and keep the order of
            // this array.
            foreach (string _col in new string[] { "Company", "VareNr", "Lager", "Dato", "LinieType", "BilagsNr", "Tekst", "Antal", "Kostpris", "KundeNr", "KundeNavn", "SalgsPris", "SalgsPrisThis", "LinjeRabat", "BundRabat", "SerieNrKode", "BatchKode", "Dim", "Closed", "TransAkt" })
                ressourcePostertable.Columns.Add(_col, typeof(object));
            return ressourcePostertable;
        }

        /// <summary>
        /// Builds the same kind of per-account table with separate required BelobRV/MomsRV and
        /// BelobVAL/MomsVAL amounts instead of Saldo and Moms.
        /// </summary>
        private static DataTable CreateTableToSamlingAfPoster_1()
        {
            DataTable samlingPostertable = new DataTable();
            samlingPostertable.Clear();

            DataColumn col0 = new DataColumn("KontoNr");
            col0.DataType = typeof(string);
            col0.AllowDBNull = false;
            col0.MaxLength = 20;
            samlingPostertable.Columns.Add(col0);

            DataColumn col1 = new DataColumn("BelobRV");
            col1.DataType = typeof(decimal);
            col1.AllowDBNull = false;
            samlingPostertable.Columns.Add(col1);

            DataColumn col2 = new DataColumn("MomsRV");
            col2.DataType = typeof(decimal);
            col2.AllowDBNull = false;
            samlingPostertable.Columns.Add(col2);

            DataColumn col3 = new DataColumn("BelobVAL");
            col3.DataType = typeof(decimal);
            col3.AllowDBNull = false;
            samlingPostertable.Columns.Add(col3);

            DataColumn col4 = new DataColumn("MomsVAL");
            col4.DataType = typeof(decimal);
            col4.AllowDBNull = false;
            samlingPostertable.Columns.Add(col4);

            DataColumn col5 = new DataColumn("TextBogf");
            col5.DataType = typeof(string);
            col5.AllowDBNull = true;
            col5.MaxLength = 100;
            samlingPostertable.Columns.Add(col5);

            DataColumn col6 = new DataColumn("Dimension");
            col6.DataType = typeof(string);
            col6.AllowDBNull = true;
            col6.MaxLength = 100;
            samlingPostertable.Columns.Add(col6);

            return samlingPostertable;
        }

        /// <summary>
        /// Extends the BelobRV/BelobVAL layout with annex_no, dato, currency up to 5 characters, a
        /// required exchange_rate and vat_code up to 50; TextBogf has no length limit here.
        /// </summary>
        private static DataTable CreateTableToSamlingAfPoster_2()
        {
            DataTable samlingPostertable = new DataTable();
            samlingPostertable.Clear();

            DataColumn col0 = new DataColumn("KontoNr");
            col0.DataType = typeof(string);
            col0.AllowDBNull = false;
            col0.MaxLength = 20;
            samlingPostertable.Columns.Add(col0);

            DataColumn col1 = new DataColumn("BelobRV");
            col1.DataType = typeof(decimal);
            col1.AllowDBNull = false;
            samlingPostertable.Columns.Add(col1);

            DataColumn col2 = new DataColumn("MomsRV");
            col2.DataType = typeof(decimal);
            col2.AllowDBNull = false;
            samlingPostertable.Columns.Add(col2);

            DataColumn col3 = new DataColumn("BelobVAL");
            col3.DataType = typeof(decimal);
            col3.AllowDBNull = false;
            samlingPostertable.Columns.Add(col3);

            DataColumn col4 = new DataColumn("MomsVAL");
            col4.DataType = typeof(decimal);
            col4.AllowDBNull = false;
            samlingPostertable.Columns.Add(col4);

            DataColumn col5 = new DataColumn("TextBogf");
            col5.DataType = typeof(string);
            col5.AllowDBNull = true;
            samlingPostertable.Columns.Add(col5);

            DataColumn col7 = new DataColumn("annex_no");
            col7.DataType = typeof(int);
            col7.AllowDBNull = true;
            samlingPostertable.Columns.Add(col7);

            DataColumn col8 = new DataColumn("dato");
            col8.DataType = typeof(DateTime);
            col8.AllowDBNull = true;
            samlingPostertable.Columns.Add(col8);

            DataColumn col9 = new DataColumn("currency");
            col9.DataType = typeof(string);
            col9.AllowDBNull = true;
            col9.MaxLength = 5;
            samlingPostertable.Columns.Add(col9);

            // This is the only required column besides KontoNr and the amounts, so every row must
            // carry a rate.
            DataColumn col10 = new DataColumn("exchange_rate");
            col10.DataType = typeof(decimal);
            col10.AllowDBNull = false;
            samlingPostertable.Columns.Add(col10);

            DataColumn col11 = new DataColumn("vat_code");
            col11.DataType = typeof(string);
            col11.AllowDBNull = true;
            col11.MaxLength = 50;
            samlingPostertable.Columns.Add(col11);

            return samlingPostertable;
        }

        /// <summary>
        /// Builds an empty table for per-item stock totals keyed by VareNr up to 20 characters,
        /// with Beholdning and Disponibelbeholdning both required.
        /// </summary>
        public static DataTable CreateTableToSamlingAfVarePoster()
        {
            DataTable samlingPostertable = new DataTable();
            samlingPostertable.Clear();

            DataColumn col0 = new DataColumn("VareNr");
            col0.DataType = typeof(string);
            col0.AllowDBNull = false;
            col0.MaxLength = 20;
            samlingPostertable.Columns.Add(col0);

            DataColumn col1 = new DataColumn("Beholdning");
            col1.DataType = typeof(decimal);
            col1.AllowDBNull = false;
            samlingPostertable.Columns.Add(col1);

            DataColumn col2 = new DataColumn("Disponibelbeholdning");
            col2.DataType = typeof(decimal);
            col2.AllowDBNull = false;
            samlingPostertable.Columns.Add(col2);

            return samlingPostertable;
        }

        /// <summary>
        /// Builds an empty table for per-item cost prices, keeping KostPris next to KostPrisOld;
        /// all three columns are required.
        /// </summary>
        public static DataTable CreateTableToSamlingAfVareKostPriser()
        {
            DataTable samlingPostertable = new DataTable();
            samlingPostertable.Clear();

            DataColumn col0 = new DataColumn("VareNr");
            col0.DataType = typeof(string);
            col0.AllowDBNull = false;
            col0.MaxLength = 20;
            samlingPostertable.Columns.Add(col0);

            DataColumn col1 = new DataColumn("KostPris");
            col1.DataType = typeof(decimal);
            col1.AllowDBNull = false;
            samlingPostertable.Columns.Add(col1);

            DataColumn col2 = new DataColumn("KostPrisOld");
            col2.DataType = typeof(decimal);
            col2.AllowDBNull = false;
            samlingPostertable.Columns.Add(col2);

            return samlingPostertable;
        }

    }
}
