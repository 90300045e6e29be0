/*
 * Reads finance periods and their result rows from SQL Server, and checks whether a date may be
 * posted to. db_finance_period holds the queries. Each query fills a new DataTable through the
 * caller's SqlDataAdapter and replaces that adapter's select text and parameters, so the adapter
 * serves one query at a time. db_finance_period_func wraps each query, logs any exception and then
 * returns an empty table instead of throwing. The two check methods load
 * GlobalVar.finance_period_list on first use through get_finance_period. They then search that
 * shared list for the calendar month of the given date, using month 0 rows as primo and month 100
 * rows as ultimo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

namespace Landaro.DAL
{
    /// <summary>
    /// Query class that keeps no state between calls. Each method depends only on its arguments,
    /// and overloads without a company also depend on GlobalVar.ActiveId.
    /// </summary>
    public class db_finance_period : IDisposable
    {
        /// <summary>
        /// Reads every FinansPeriode row for the given company, sorted by StartDate and then by
        /// Month for rows that share a StartDate.
        /// </summary>
        public DataTable get_old_finance_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable("FinansPeriode");
            string query = "";

            query = "SELECT * FROM FinansPeriode WHERE Company=@Company ORDER BY StartDate ASC, Month ASC";

            // The adapter's select command is reused from call to call, so parameters left by an
            // earlier query are cleared before this one's are added.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            // The company filter goes in as a typed int parameter rather than being written into
            // the SQL text.
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = _company;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Same source table as get_old_finance_period, but only the rows whose Month is 0.
        /// </summary>
        public DataTable get_old_finance_primo_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable("FinansPeriode");
            string query = "";

            query = "SELECT * FROM FinansPeriode WHERE Company=@Company AND Month=0 ORDER BY StartDate ASC, Month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = _company;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Reads the finance_period table for the company in GlobalVar.ActiveId.
        /// check_finance_periode_primo_ultimo relies on this order by start_date and month when it
        /// takes LastOrDefault and FirstOrDefault from the cached list.
        /// </summary>
        public DataTable get_finance_period(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("finance_period");
            string query = "";

            query = "SELECT * FROM finance_period WHERE Company=@Company ORDER BY start_date, month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            // The company is read from GlobalVar.ActiveId when the method runs, so the result
            // follows whichever company is active at that moment.
            prm_Company.Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Same query as the overload without a company, but filtered on an explicit company
        /// instead of the active one.
        /// </summary>
        public DataTable get_finance_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable("finance_period");
            string query = "";

            query = "SELECT * FROM finance_period WHERE Company=@Company ORDER BY start_date, month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = _company;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Only the month 0 rows of the active company, sorted by start date; the check methods
        /// treat these as the primo entries.
        /// </summary>
        public DataTable get_finance_primo_period(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("finance_period");
            string query = "";

            query = "SELECT * FROM finance_period WHERE Company=@Company AND month=0 ORDER BY start_date ASC, month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Month 0 rows for an explicit company.
        /// </summary>
        public DataTable get_finance_primo_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable("finance_period");
            string query = "";

            query = "SELECT * FROM finance_period WHERE Company=@Company AND month=0 ORDER BY start_date ASC, month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = _company;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Month 100 rows of the active company; the check method looks among these for the ultimo
        /// boundary.
        /// </summary>
        public DataTable get_finance_ultimo_period(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("finance_period");
            string query = "";

            query = "SELECT * FROM finance_period WHERE Company=@Company AND month=100 ORDER BY start_date ASC, month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Month 100 rows for an explicit company.
        /// </summary>
        public DataTable get_finance_ultimo_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable("finance_period");
            string query = "";

            query = "SELECT * FROM finance_period WHERE Company=@Company AND month=100 ORDER BY start_date ASC, month ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = _company;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Reads the active company's finance_primo rows whose stored start_date and end_date
        /// exactly equal the given dates, sorted by account number.
        /// </summary>
        public DataTable get_finance_period_this_result(DateTime _startDate, DateTime _endDate, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("finance_primo");
            string query = "";

            query = "SELECT * FROM finance_primo WHERE Company=@Company AND start_date=@FraDato AND end_date=@TilDato ORDER BY account_no ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;
            SqlParameter prm_FromDate = da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.Date);
            prm_FromDate.Direction = ParameterDirection.Input;
            // Only the date part is sent, through a Date-typed parameter, so a time of day in
            // _startDate or _endDate cannot stop the equality match.
            prm_FromDate.Value = Convert.ToDateTime(_startDate.Date);
            SqlParameter prm_ToDate = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.Date);
            prm_ToDate.Direction = ParameterDirection.Input;
            prm_ToDate.Value = Convert.ToDateTime(_endDate.Date);

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Reads the active company's finance_primo rows by period id instead of by date range,
        /// sorted by type and then account number.
        /// </summary>
        public DataTable get_finance_period_this_result(int _finance_period_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("finance_primo");
            string query = "";

            query = "SELECT * FROM finance_primo WHERE Company=@Company AND finance_period_id=@finance_period_id ORDER BY type, account_no";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = query;
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;
            SqlParameter prm_Id = da.SelectCommand.Parameters.Add("@finance_period_id", SqlDbType.Int);
            prm_Id.Direction = ParameterDirection.Input;
            prm_Id.Value = _finance_period_id;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// The class holds no resources. Dispose exists so that every wrapper below can create the
        /// class in a using block.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }
    }
    /// <summary>
    /// Static wrappers. Each creates a db_finance_period, runs the matching query inside try/catch
    /// and returns its table. On an exception it logs the error and returns the empty, unnamed
    /// DataTable it started with, so to the caller a failed query looks like a query with no rows.
    /// </summary>
    public class db_finance_period_func
    {
        public static DataTable get_old_finance_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_old_finance_period(da, _company);
                }
                catch (Exception ex)
                {
                    // The second argument is a timestamp from DateTime.Now.ToString(), with
                    // slashes and spaces turned into underscores and colons removed. Its layout
                    // follows the current culture.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_old_finance_period(SqlDataAdapter da) (#get_old_finance_period)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_old_finance_primo_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_old_finance_primo_period(da, _company);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_old_finance_primo_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_period(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_period(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_period(da, _company);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_primo_period(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_primo_period(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_primo_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_primo_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_primo_period(da, _company);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_primo_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_ultimo_period(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_ultimo_period(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_ultimo_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_ultimo_period(SqlDataAdapter da, int _company)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_ultimo_period(da, _company);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_ultimo_period(SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_period_this_result(DateTime _startDate, DateTime _endDate, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_period_this_result(_startDate, _endDate, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_period_this_result(_startDate, _endDate, SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_finance_period_this_result(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_period db = new db_finance_period())
            {
                try
                {
                    dt = db.get_finance_period_this_result(_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_period_func.cs get_finance_period_this_result(_id, SqlDataAdapter da) (#db_finance_period_func)", ex, "");
                }
            }

            return dt;
        }

        //Finanskontroller
        public static bool check_finance_periode_primo_ultimo(DateTime Date, ref DateTime _year_primo, ref DateTime _year_ultimo, ref string errormessage)
        {
            // Returns true when three things hold: the month containing Date has its own finance
            // period, a primo row starts at or before that month, and an ultimo row starts at or
            // after it. On success _year_primo gets the primo row's start_date and _year_ultimo
            // gets the ultimo row's start_date. On failure it returns false with a Danish message
            // in errormessage, and any ref date not yet reached keeps the caller's value.
            bool retvalue = true;

            // The period list is cached in GlobalVar and shared with CheckFinancePeriode. It is
            // read from the database only while it is empty, so later calls reuse whatever was
            // loaded for the company that was active at that time.
            if (GlobalVar.finance_period_list.Count() == 0)
            {
                using (db_conn conn = new db_conn("db_finance_period_func CheckFinancePeriode"))
                {
                    // The list is reset before the read, so an empty result leaves an empty list.
                    // Because get_finance_period returns an empty table after a logged error, a
                    // failed read also ends here with no entries.
                    GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
                    DataTable _dt2 = db_finance_period_func.get_finance_period(conn.da);
                    if (_dt2.Rows.Count > 0)
                    {
                        GlobalVar.finance_period_list = Landaro.Utilities.list_converter.make_finance_period_list_from_table(_dt2);
                    }
                    // When nothing is loaded, retvalue becomes false but execution goes on. The
                    // month lookup below then finds nothing and replaces errormessage with the "no
                    // finance period for the date" text.
                    if (GlobalVar.finance_period_list.Count() == 0)
                    {
                        retvalue = false;
                        errormessage = "Der er ikke nogen Finansperioder";
                    }
                }
            }

            // The month's bounds come from Date. For example, any day in February of a non-leap
            // year gives the 1st; AddMonths(1) then yields the 1st of March, and AddDays(-1) the
            // 28th of February.
            DateTime firstDayOfMonth = new DateTime(Date.Year, Date.Month, 1);
            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1).AddDays(-1);

            // A period matches only if it spans exactly that whole calendar month; a period with
            // other start or end days is not found.
            finance_period_class.finance_period_data chk1 = GlobalVar.finance_period_list.Where(w => w.start_date == firstDayOfMonth && w.end_date == lastDayOfMonth).FirstOrDefault();

            if (chk1 != null)
            {
                // The cached list keeps the query's order by start_date and month. So
                // LastOrDefault among the month 0 rows starting on or before the month gives the
                // latest primo row that does not start after it.
                finance_period_class.finance_period_data chk2 = GlobalVar.finance_period_list.Where(w => w.start_date <= firstDayOfMonth && w.month == 0).LastOrDefault();
                if (chk2 == null)
                {
                    retvalue = false;
                    errormessage = "Der findes ikke nogen finans-primoperiode med den angivne dato";
                }
                else
                {
                    if (chk2.month != 0)
                    {
                        retvalue = false;
                        errormessage = "Der findes ikke nogen finans-primoperiode med den angivne dato";
                    }
                    else if (chk2.month == 0)
                    {
                        _year_primo = chk2.start_date;
                    }
                }

                // The ultimo search runs only when the primo lookup succeeded, so errormessage
                // names the first boundary that is missing.
                if (retvalue)
                {
                    // FirstOrDefault over the month 100 rows starting on or after the month's
                    // first day gives the earliest ultimo row from that month onward.
                    finance_period_class.finance_period_data chk3 = GlobalVar.finance_period_list.Where(w => w.start_date >= firstDayOfMonth && w.month == 100).FirstOrDefault();
                    if (chk3 == null)
                    {
                        retvalue = false;
                        errormessage = "Der findes ikke nogen finans-ultimoperiode med den angivne dato";
                    }
                    else
                    {
                        if (chk3.month != 100)
                        {
                            retvalue = false;
                            errormessage = "Der findes ikke nogen finans-ultimoperiode med den angivne dato";
                        }
                        else if (chk3.month == 100)
                        {
                            // The ultimo row's start_date is returned, not its end_date.
                            _year_ultimo = chk3.start_date;
                        }
                    }
                }
            }
            else if (chk1 == null)
            {
                retvalue = false;
                errormessage = "Der findes ikke nogen finansperiode med den angivne dato";
            }

            return retvalue;
        }
        //Retvalue true = OK | false = filen kan ikke bogfores, Se errormessage
        public static bool CheckFinancePeriode(DateTime Date, ref string errormessage)
        {
            // Returns true only when the month containing Date has a finance period spanning
            // exactly that month and that period's status_type is 0. It shares the cached list,
            // and the rule for loading it, with check_finance_periode_primo_ultimo.
            bool retvalue = true;

            if (GlobalVar.finance_period_list.Count() == 0)
            {
                using (db_conn conn = new db_conn("db_finance_period_func CheckFinancePeriode"))
                {
                    GlobalVar.finance_period_list = new List<finance_period_class.finance_period_data>();
                    DataTable _dt2 = db_finance_period_func.get_finance_period(conn.da);
                    if (_dt2.Rows.Count > 0)
                    {
                        GlobalVar.finance_period_list = Landaro.Utilities.list_converter.make_finance_period_list_from_table(_dt2);
                    }
                    if (GlobalVar.finance_period_list.Count() == 0)
                    {
                        retvalue = false;
                        errormessage = "Der er ikke nogen Finansperioder";
                    }
                }
            }

            // Same month bounds as the primo/ultimo check; for example, a date in April maps to
            // the 1st and the 30th.
            DateTime firstDayOfMonth = new DateTime(Date.Year, Date.Month, 1);
            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1).AddDays(-1);

            finance_period_class.finance_period_data chk = GlobalVar.finance_period_list.Where(w => w.start_date == firstDayOfMonth && w.end_date == lastDayOfMonth).FirstOrDefault();

            if (chk == null)
            {
                retvalue = false;
                errormessage = "Der findes ikke nogen finansperiode med den angivne dato";
            }
            else
            {
                // status_type 0 is the only value that lets posting go ahead; any other value sets
                // the "not allowed" message.
                if (chk.status_type != 0)
                {
                    retvalue = false;
                    errormessage = "Bogføring er ikke tilladt på den angivne dato";
                }
            }

            return retvalue;
        }
    }
}
