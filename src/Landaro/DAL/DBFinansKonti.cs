/*
 * Reads and changes finance accounts (FinansKonti) and their postings (Finansposter) in SQL
 * Server, and every query the methods build is filtered by the company in GlobalVar.ActiveId. Most
 * methods build a parameterized SqlCommand on the shared sqlconnect, call connect(), load the rows
 * into a DataTable and call disConnect() in finally. On error they log to objWLF and return an
 * empty or partial result, and a few rethrow. GetBalance loads the accounts and postings once,
 * computes plain accounts in memory through CalcAccount, then fills summary accounts from those
 * rows. The adapter-based readers reuse da, which the constructor prepares and Dispose releases.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public partial class DBFinansKonti : IDisposable
    {
        /// <summary>
        /// Error log shared by every method of the instance. Each catch block writes the exception
        /// message first and then the command text, so an entry pair shows both what failed and
        /// which SQL was sent. GetBalance and GetResultAccount are exceptions in part: GetBalance
        /// logs only the message, and GetResultAccount writes to a local logger of its own.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        /// <summary>
        /// Connection helper used by every command-based method. The pattern is fixed: bind the
        /// command to sqlCon, call connect(), bind again, execute, and call disConnect() in
        /// finally. A new method that reads through this object should keep that order, so the
        /// connection is released on every path, including early returns from inside the try.
        /// </summary>
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();
        /// <summary>
        /// Query text handed to Open_DBConnection in the constructor. The adapter-based methods
        /// below clear the parameters and set their own CommandText before each Fill, so their
        /// results do not depend on this text.
        /// </summary>
        String defaultSQL = "SELECT * FROM Finanskonti";
        // Navnet på tabellen som finanskonto-opslagene returnerer (DataMember for bindinger)
        public const string tableName = "FinansKonti";
        /// <summary>
        /// cn and da are passed by ref to DB_ToolBox.Open_DBConnection in the constructor. Only the
        /// adapter-based readers and Dispose touch them; the SqlCommand methods work through
        /// sqlconnect instead, so the two sets of methods do not share a connection object.
        /// </summary>
        SqlConnection cn;
        /// <summary>
        /// Shared between calls. Each adapter reader clears the parameters, sets new text and fills
        /// a fresh DataTable, so nothing from an earlier query is carried into the next result,
        /// provided that sequence is kept.
        /// </summary>
        SqlDataAdapter da;

        /// <summary>
        /// cn and da are prepared here once for the lifetime of the instance. The label in the last
        /// argument only travels to DB_ToolBox with the call; no method in this class reads it
        /// back.
        /// </summary>
        public DBFinansKonti()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBFinansKonti.cs DBFinansKonti");
        }

        // Get saldo fra finansposter
	    public DataTable GetFinansKontiWithSaldo(DateTime FraDato, DateTime TilDato)
	    {
		    // Returns every account of the active company with two extra decimal columns, PERIODE
		    // and TOTAL, each summed from BelobRV in Finansposter for the account's KontoNr.
		    // ISNULL turns an account without postings into 0 rather than NULL, so callers can
		    // read both columns without DBNull checks.
		    string _fra_dato;
		    string _til_dato;
		
		    // FraDato is sent as its day only, in yyyyMMdd text, so any time of day on the
		    // argument is dropped and the lower bound starts at midnight of that day.
		    _fra_dato = FraDato.ToString("yyyyMMdd");
		    // The upper bound is moved one day forward, so a TilDato of 31 March is sent as the
		    // string for 1 April. The dates are passed as yyyyMMdd text, which SQL Server reads
		    // the same way under any language setting.
		    _til_dato = TilDato.AddDays(1).ToString("yyyyMMdd");

		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
		    // The PERIODE column counts only rows with BilagsNr above 0, while TOTAL counts every
		    // row in the same range. The range is half-open (>= from, < to), and @TilDato is the day
		    // after TilDato, so the whole of TilDato is included and the next day is not.
		    String sqlcmd = "SELECT *, "+
							    "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND [Finansposter].[BilagsNr]>0 AND ([Finansposter].[Dato] >= @FraDato AND [Finansposter].[Dato] < @TilDato)) AS PERIODE, "+
							    "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND ([Finansposter].[Dato] >= @FraDato AND [Finansposter].[Dato] < @TilDato)) AS TOTAL "+
							 "FROM "+
								    "[FinansKonti] "+
							 "WHERE "+
								    "[FinansKonti].[Company]=@Company "+
							 "ORDER BY "+
								    "([FinansKonti].[account_no]) ASC";
		
		    // The command is bound to sqlCon when built and bound again after connect() below, so
		    // execution uses the object the field holds once connected.
		    cmdSQL = new System.Data.SqlClient.SqlCommand(sqlcmd, sqlconnect.sqlCon);
		    // The same @Company value filters the outer FinansKonti rows and both correlated
		    // subqueries, so postings of another company never enter the sums even when they share
		    // a KontoNr.
		    SqlParameter sqlParam_Company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_Company.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_Company.Value = GlobalVar.ActiveId;
		
		    // Both date parameters are NVarChar text. The comparison with Dato makes SQL Server
		    // convert that text to Dato's date type, which is why the text must keep the yyyyMMdd
		    // shape built above.
		    SqlParameter sqlParam_tidato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.NVarChar);
		    sqlParam_tidato.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tidato.Value = _til_dato;
		
		    SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.NVarChar);
		    sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_fradato.Value = _fra_dato;
		
		    // The table is created before the try so that the catch can return it. It has no rows
		    // when the command fails before Load, and it holds whatever Load reached when the
		    // failure happens during reading.
		    var table = new DataTable("FinansKonti");
		
		    try
		    {
			    sqlconnect.connect();
			
                cmdSQL.Connection = sqlconnect.sqlCon;
                // Load takes its schema from the reader, so the columns are all FinansKonti
                // columns followed by PERIODE and TOTAL, in the order the SELECT lists them,
                // sorted by account_no.
                var reader = cmdSQL.ExecuteReader();
                table.Load(reader);
    			
			    return table;
		    }
		    catch (Exception ex)
		    {
			    // The GetFinansAccounts prefix is shared by many methods in this class, so the
			    // command text logged on the next line is what identifies which query failed.
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return table;
		    }
		    finally
		    {
			    // disConnect runs on success as well, after the return value has been produced in
			    // the try, and the command is disposed after it.
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }

	    }

        /// <summary>
        /// Returns every account of the company with four summed columns: PERIODE and
        /// BUDGET_PERIODE over the period dates, TOTAL and BUDGET_TOTAL over the saldo dates.
        /// Postings are matched on KontoNr and budget rows on account_no, so for an account's
        /// actual and budget figures to line up, both keys must hold the same number, which
        /// RetKontoNr keeps by setting both together.
        /// </summary>
        public DataTable get_finansKonti_with_saldo_period(DateTime saldo_from_date, DateTime saldo_to_date, DateTime period_from_date, DateTime period_to_date)
        {
            string _fra_saldo_dato;
            string _til_saldo_dato;
            string _fra_dato;
            string _til_dato;

            _fra_saldo_dato = saldo_from_date.ToString("yyyyMMdd");
            // Saldo bounds and period bounds are built separately, so a report can show
            // year-to-date next to a shorter period. Both "to" values are moved one day forward to
            // suit the < comparison in the query.
            _til_saldo_dato = saldo_to_date.AddDays(1).ToString("yyyyMMdd");

            // The period bounds use the same conversion as the saldo bounds: the from-date as-is
            // and the to-date one day later. A one-day period whose from-date and to-date fall on
            // the same day therefore sends that day and the next, and covers exactly that one day.
            _fra_dato = period_from_date.ToString("yyyyMMdd");
            _til_dato = period_to_date.AddDays(1).ToString("yyyyMMdd");

            //#PeriodeSaldo
            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            // Every range in this query is half-open (>= from, < to). Because the "to" strings
            // already point to the day after the last day, the whole last day is included and the
            // following day is not. Budget rows are matched on period_value with the same bounds.
            String sqlcmd = "SELECT *, " +
                            "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND [Finansposter].[BilagsNr]>0 AND ([Finansposter].[Dato] >= @period_from_date AND [Finansposter].[Dato] < @period_to_date) ) AS PERIODE, " +
                            "(SELECT ISNULL(SUM(budget_amount), 0) FROM [finance_budget] WHERE [finance_budget].[Company]=@Company AND [finance_budget].[account_no]=[FinansKonti].[account_no] AND ([finance_budget].[period_value] >= @period_from_date AND [finance_budget].[period_value] < @period_to_date) ) AS BUDGET_PERIODE, " +
                            "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND ([Finansposter].[Dato] >= @saldo_from_date AND [Finansposter].[Dato] < @saldo_to_date) ) AS TOTAL, " +
                            "(SELECT ISNULL(SUM(budget_amount), 0) FROM [finance_budget] WHERE [finance_budget].[Company]=@Company AND [finance_budget].[account_no]=[FinansKonti].[account_no] AND ([finance_budget].[period_value] >= @saldo_from_date AND [finance_budget].[period_value] < @saldo_to_date) ) AS BUDGET_TOTAL " +
                         "FROM " +
                            "[FinansKonti] " +
                         "WHERE " +
                            "[FinansKonti].[Company]=@Company " +
                         "ORDER BY " +
                            "([FinansKonti].[account_no]) ASC";

            // Only PERIODE adds the BilagsNr above 0 condition. TOTAL, BUDGET_PERIODE and
            // BUDGET_TOTAL count every row in their ranges, so a row with BilagsNr 0 shows in the
            // year figure but not in the period figure.
            cmdSQL = new System.Data.SqlClient.SqlCommand(sqlcmd, sqlconnect.sqlCon);
            SqlParameter sqlParam_Company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_Company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_Company.Value = GlobalVar.ActiveId;

            // The SQL text names @Company five times and each date placeholder twice, yet each
            // needs only one parameter, because SqlClient binds every occurrence of a name to the
            // same value.
            SqlParameter sqlParam_tidato = cmdSQL.Parameters.Add("@saldo_to_date", System.Data.SqlDbType.NVarChar);
            sqlParam_tidato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tidato.Value = _til_saldo_dato;

            SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@saldo_from_date", System.Data.SqlDbType.NVarChar);
            sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato.Value = _fra_saldo_dato;

            SqlParameter sqlParam_tidato1 = cmdSQL.Parameters.Add("@period_to_date", System.Data.SqlDbType.NVarChar);
            sqlParam_tidato1.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tidato1.Value = _til_dato;

            SqlParameter sqlParam_fradato1 = cmdSQL.Parameters.Add("@period_from_date", System.Data.SqlDbType.NVarChar);
            sqlParam_fradato1.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato1.Value = _fra_dato;

            // On failure the caller receives a table with no rows, which looks the same as a
            // company with no accounts; the error log entry is the only sign that the query
            // failed.
            var table = new DataTable("FinansKonti");

            try
            {
                sqlconnect.connect();

                cmdSQL.Connection = sqlconnect.sqlCon;
                var reader = cmdSQL.ExecuteReader();
                table.Load(reader);

                return table;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                return table;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }

        }

        /// <summary>
        /// Same four columns as the overload above, limited by KontoNr to the one account given in
        /// _kontonummer. An unknown number gives an empty table with no log entry, since the query
        /// itself succeeds.
        /// </summary>
        public DataTable get_finansKonti_with_saldo_period(string _kontonummer, DateTime saldo_from_date, DateTime saldo_to_date, DateTime period_from_date, DateTime period_to_date)
        {
            string _fra_saldo_dato;
            string _til_saldo_dato;
            string _fra_dato;
            string _til_dato;

            _fra_saldo_dato = saldo_from_date.ToString("yyyyMMdd");
            _til_saldo_dato = saldo_to_date.AddDays(1).ToString("yyyyMMdd");

            _fra_dato = period_from_date.ToString("yyyyMMdd");
            _til_dato = period_to_date.AddDays(1).ToString("yyyyMMdd");

            //#PeriodeSaldo
            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            // This single-account overload uses half-open ranges (>= from, < to) for both the
            // posting and the budget columns, so for the same dates they cover the same days.
            String sqlcmd = "SELECT *, " +
                            "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND [Finansposter].[BilagsNr]>0 AND ([Finansposter].[Dato] >= @period_from_date AND [Finansposter].[Dato] < @period_to_date)) AS PERIODE, " +
                            "(SELECT ISNULL(SUM(budget_amount), 0) FROM [finance_budget] WHERE [finance_budget].[Company]=@Company AND [finance_budget].[account_no]=[FinansKonti].[account_no] AND ([finance_budget].[period_value] >= @period_from_date AND [finance_budget].[period_value] < @period_to_date) ) AS BUDGET_PERIODE, " +
                            "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND ([Finansposter].[Dato] >= @saldo_from_date AND [Finansposter].[Dato] < @saldo_to_date)) AS TOTAL, " +
                            "(SELECT ISNULL(SUM(budget_amount), 0) FROM [finance_budget] WHERE [finance_budget].[Company]=@Company AND [finance_budget].[account_no]=[FinansKonti].[account_no] AND ([finance_budget].[period_value] >= @saldo_from_date AND [finance_budget].[period_value] < @saldo_to_date) ) AS BUDGET_TOTAL " +
                         "FROM " +
                            "[FinansKonti] " +
                         "WHERE " +
                            "[FinansKonti].[Company]=@Company AND KontoNr=@KontoNr " +
                         "ORDER BY " +
                            "([FinansKonti].[account_no]) ASC";

            cmdSQL = new System.Data.SqlClient.SqlCommand(sqlcmd, sqlconnect.sqlCon);
            SqlParameter sqlParam_Company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_Company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_Company.Value = GlobalVar.ActiveId;

            // The variable names are swapped relative to the parameters they hold. Only the
            // parameter name matters for binding, so each value still reaches its own placeholder.
            SqlParameter sqlParam_tidato = cmdSQL.Parameters.Add("@saldo_from_date", System.Data.SqlDbType.NVarChar);
            sqlParam_tidato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tidato.Value = _fra_saldo_dato;

            SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@saldo_to_date", System.Data.SqlDbType.NVarChar);
            sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato.Value = _til_saldo_dato;

            SqlParameter sqlParam_tidato1 = cmdSQL.Parameters.Add("@period_from_date", System.Data.SqlDbType.NVarChar);
            sqlParam_tidato1.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tidato1.Value = _fra_dato;

            SqlParameter sqlParam_fradato1 = cmdSQL.Parameters.Add("@period_to_date", System.Data.SqlDbType.NVarChar);
            sqlParam_fradato1.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato1.Value = _til_dato;

            // The account filter in the WHERE clause is on KontoNr, so the result holds at most
            // the rows for that one account number in the active company.
            SqlParameter sqlParam_kontonr = cmdSQL.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            sqlParam_kontonr.Direction = System.Data.ParameterDirection.Input;
            sqlParam_kontonr.Value = _kontonummer;

            var table = new DataTable("FinansKonti");

            try
            {
                sqlconnect.connect();

                cmdSQL.Connection = sqlconnect.sqlCon;
                var reader = cmdSQL.ExecuteReader();
                table.Load(reader);

                return table;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                return table;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }

        }

    /// <summary>
    /// Returns 0 when no row comes back or the value is not a decimal. The query returns SALDO, and
    /// the "Saldo" lookup is case-insensitive in DataTable.
    /// </summary>
    public decimal GetPeriodeDrift(DateTime FraDato, DateTime TilDato, String Thiskonto) {

        decimal tmpPeriodDrift = 0.00M;
        DataTable table = new DataTable();

        // GetResultatPeriodeDrift rethrows after logging and is called before the try, so a failed
        // query reaches the caller of this method. Only reading the first row of the result is
        // guarded.
        table = GetResultatPeriodeDrift(FraDato, TilDato, Thiskonto);

        try
        {
            // The cast unboxes, so it succeeds only when the cell holds a boxed decimal; any other
            // type, or a missing row, lands in the catch and 0 is returned. SUM without GROUP BY
            // gives exactly one row, so the row is missing only when the result table is empty.
            tmpPeriodDrift = (decimal)table.Rows[0]["Saldo"];

            return tmpPeriodDrift;
        }
        catch (Exception)
        {
            return tmpPeriodDrift;
        }

    }

    /// <summary>
    /// Sums BelobRV of one account over an inclusive date range and returns a one-row table whose
    /// single column is SALDO. BETWEEN on Date values includes both FraDato and TilDato, unlike the
    /// half-open ranges of the saldo queries at the top of the class.
    /// </summary>
    public DataTable GetResultatPeriodeDrift(DateTime FraDato, DateTime TilDato, String thiskonto)
    {
        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
        // Only rows with BilagsNr above 0 are counted. @Konto is typed Int, so thiskonto must be
        // numeric text.
        cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND BilagsNr>0 "
            + "AND (Dato Between @FraDato AND @TilDato) AND KontoNr=@Konto", sqlconnect.sqlCon);
        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
        sqlParam_company.Value = GlobalVar.ActiveId;

        SqlParameter sqlParam_konto = cmdSQL.Parameters.Add("@Konto", System.Data.SqlDbType.Int);
        sqlParam_konto.Direction = System.Data.ParameterDirection.Input;
        sqlParam_konto.Value = thiskonto;

        // .Date drops the time part, and the Date parameter type carries only the day.
        // Convert.ToDateTime on a DateTime returns the same value, so both ends are plain calendar
        // days.
        SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
        sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

        SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
        sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);

        SqlDataReader sqlReader;
        DataTable table = new DataTable("FinansKonti");
        
        try
        {
            sqlconnect.connect();
            cmdSQL.Connection = sqlconnect.sqlCon;
            sqlReader = cmdSQL.ExecuteReader();
            table.Load(sqlReader);
            return table;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
            objWLF.WriteToErrorFile(cmdSQL.CommandText);
            // Unlike most readers in this class, this one rethrows after logging, so callers such
            // as GetPeriodeDrift see the failure.
            throw;
        }
        finally
        {
            sqlconnect.disConnect();
            cmdSQL.Dispose();
        }

    }


    /// <summary>
    /// Same as GetPeriodeDrift, except that every row counts, with no BilagsNr filter. TryParse
    /// leaves 0 when the value cannot be parsed.
    /// </summary>
    public decimal GetPeriodeDriftWith0(DateTime FraDato, DateTime TilDato, String Thiskonto)
    {

        decimal tmpPeriodDrift = 0.00M;
        DataTable table = new DataTable();

        // GetResultatPeriodeDriftWith0 catches its own errors and returns an empty table, so a
        // failed query gives 0 here through the Rows.Count check rather than through this method's
        // catch.
        table = GetResultatPeriodeDriftWith0(FraDato, TilDato, Thiskonto);

        try
        {
            if (table.Rows.Count > 0)
                decimal.TryParse(table.Rows[0]["Saldo"].ToString(), out tmpPeriodDrift);

            return tmpPeriodDrift;
        }
        catch (Exception ex) {
            // The current time text has its slashes, spaces and colons replaced before it is
            // passed on, and the third argument names this method and its query tag.
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBFinansKonti.cs GetPeriodeDriftWith0 (#PeriodeSaldoDrift)", ex, "");
            return tmpPeriodDrift;
        }

    }

    public DataTable GetResultatPeriodeDriftWith0(DateTime FraDato, DateTime TilDato, String thiskonto)
    {

        //#PeriodeSaldoDrift
        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
        cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company "
            + "AND (Dato Between @FraDato AND @TilDato) AND KontoNr=@Konto", sqlconnect.sqlCon);
        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
        sqlParam_company.Value = GlobalVar.ActiveId;

        SqlParameter sqlParam_konto = cmdSQL.Parameters.Add("@Konto", System.Data.SqlDbType.VarChar);
        sqlParam_konto.Direction = System.Data.ParameterDirection.Input;
        sqlParam_konto.Value = thiskonto;

        SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
        sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

        SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
        sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);

        SqlDataReader sqlReader;
        DataTable table = new DataTable("FinansKonti");

        try
        {
            sqlconnect.connect();
            cmdSQL.Connection = sqlconnect.sqlCon;
            sqlReader = cmdSQL.ExecuteReader();
            table.Load(sqlReader);
            return table;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
            objWLF.WriteToErrorFile(cmdSQL.CommandText);
            // Returns the empty table instead of rethrowing, which is what lets
            // GetPeriodeDriftWith0 treat a failure as a zero result through its Rows.Count check.
            return table;
        }
        finally
        {
            sqlconnect.disConnect();
            cmdSQL.Dispose();
        }

    }

    /// <summary>
    /// Returns one row per posting in the date range, with MomsbelobRV as the amount column, while
    /// the two overloads below return BelobRV. Dato, BilagsNr, KontoNr and Tekst let a VAT list
    /// show where each amount came from.
    /// </summary>
    public DataTable GetPeriodeMomsPoster(DateTime FraDato, DateTime TilDato)
    {
        // Lists only rows with a nonzero VAT amount. Both date ends are included because the
        // parameters are typed Date.
        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT Dato, BilagsNr, KontoNr, Tekst, MomsbelobRV FROM Finansposter "
                                                                + "WHERE Company = @Company AND (Dato Between @FraDato AND @TilDato) AND MomsbelobRV <> 0 "
                                                                + "ORDER BY (KontoNr +0) ASC", sqlconnect.sqlCon);
        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
        sqlParam_company.Value = GlobalVar.ActiveId;

        SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
        sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);

        SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
        sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

        SqlDataReader sqlReader;
        DataTable table = new DataTable("Finansposter");

        try
        {
            sqlconnect.connect();
            cmdSQL.Connection = sqlconnect.sqlCon;
            sqlReader = cmdSQL.ExecuteReader();
            table.Load(sqlReader);
            return table;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetMomsposter: " + ex.Message);
            objWLF.WriteToErrorFile(cmdSQL.CommandText);
            return table;
        }
        finally
        {
            sqlconnect.disConnect();
            cmdSQL.Dispose();
        }

    }

    public DataTable GetPeriodeMomsPoster(string _kontoInd, string _kontoUd, DateTime FraDato, DateTime TilDato, bool _with_primo_record)
    {
        string _sql = "";
        // With _with_primo_record set, rows with BilagsNr 0 or below are included. Otherwise only
        // rows with BilagsNr above 0 are returned.
        if (_with_primo_record) {
            // ORDER BY (KontoNr +0) makes SQL Server add a number to KontoNr, so the sort is
            // numeric even when KontoNr holds text, and 200 sorts before 1000. In that case text
            // that is not numeric fails the query, and the catch returns an empty table. Rows of
            // the same account come in no set order, since only KontoNr is sorted.
            _sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, BelobRV FROM Finansposter "
                    + "WHERE Company=@Company AND (KontoNr=@KontoInd OR KontoNr=@KontoUd) AND (Dato Between @FraDato AND @TilDato) "
                    + "ORDER BY (KontoNr +0) ASC";
        }
        else if (!_with_primo_record)
        {
            _sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, BelobRV FROM Finansposter "
                    + "WHERE Company=@Company AND (KontoNr=@KontoInd OR KontoNr=@KontoUd) AND (Dato Between @FraDato AND @TilDato) AND BilagsNr>0 "
                    + "ORDER BY (KontoNr +0) ASC";
        }

        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand(_sql, sqlconnect.sqlCon);
        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
        sqlParam_company.Value = GlobalVar.ActiveId;

        SqlParameter sqlParam_konto_ind = cmdSQL.Parameters.Add("@KontoInd", System.Data.SqlDbType.VarChar);
        sqlParam_konto_ind.Direction = System.Data.ParameterDirection.Input;
        sqlParam_konto_ind.Value = _kontoInd;
        
        SqlParameter sqlParam_konto_ud = cmdSQL.Parameters.Add("@KontoUd", System.Data.SqlDbType.VarChar);
        sqlParam_konto_ud.Direction = System.Data.ParameterDirection.Input;
        sqlParam_konto_ud.Value = _kontoUd;

        SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
        sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);

        SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
        sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

        SqlDataReader sqlReader;
        DataTable table = new DataTable("Finansposter");

        try
        {
            sqlconnect.connect();
            cmdSQL.Connection = sqlconnect.sqlCon;
            sqlReader = cmdSQL.ExecuteReader();
            table.Load(sqlReader);
            return table;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetMomsposter: " + ex.Message);
            objWLF.WriteToErrorFile(cmdSQL.CommandText);
            return table;
        }
        finally
        {
            sqlconnect.disConnect();
            cmdSQL.Dispose();
        }

    }

    /// <summary>
    /// Single-account form of the overload above, with the same columns, ordering and primo switch,
    /// filtered on one KontoNr.
    /// </summary>
    public DataTable GetPeriodeMomsPoster(string _konto, DateTime FraDato, DateTime TilDato, bool _with_primo_record)
    {
        string _sql = "";
        if (_with_primo_record)
        {
            _sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, BelobRV FROM Finansposter "
                    + "WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato) "
                    + "ORDER BY (KontoNr +0) ASC";
        }
        else if (!_with_primo_record)
        {
            _sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, BelobRV FROM Finansposter "
                    + "WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato) AND BilagsNr>0 "
                    + "ORDER BY (KontoNr +0) ASC";
        }

        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand(_sql, sqlconnect.sqlCon);
        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
        sqlParam_company.Value = GlobalVar.ActiveId;

        SqlParameter sqlParam_konto = cmdSQL.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
        sqlParam_konto.Direction = System.Data.ParameterDirection.Input;
        sqlParam_konto.Value = _konto;

        SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
        sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);

        SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
        sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
        sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

        SqlDataReader sqlReader;
        DataTable table = new DataTable("Finansposter");

        try
        {
            sqlconnect.connect();
            cmdSQL.Connection = sqlconnect.sqlCon;
            sqlReader = cmdSQL.ExecuteReader();
            table.Load(sqlReader);
            return table;
        }
        catch (Exception ex)
        {
            objWLF.WriteToErrorFile("GetMomsposter: " + ex.Message);
            objWLF.WriteToErrorFile(cmdSQL.CommandText);
            return table;
        }
        finally
        {
            sqlconnect.disConnect();
            cmdSQL.Dispose();
        }
    }

    /// <summary>
    /// Adds the Perioden column over all result accounts, which gives the period result. A cast
    /// failure stops the loop and returns the partial sum.
    /// </summary>
    public decimal GetPeriodeDriftResult(DateTime fradato, DateTime tildato)
    {
        decimal tmpPeriodDrift = 0.00M;
        DataTable table = new DataTable();

        // With resultonly true, GetFinansKontiResultat returns only 'Konto' rows of the result
        // statement, so summary rows are not added on top of their members. It catches its own
        // errors, so a failed query gives an empty table, and the method returns 0.
        table = GetFinansKontiResultat(fradato.Date, tildato.Date, true);

        try
        {
            if (table.Rows.Count > 0) {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    tmpPeriodDrift += (decimal)table.Rows[i]["Perioden"];

                }
            }
            return tmpPeriodDrift;
        }
        catch (Exception ex)
        {
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBFinansKonti.cs GetPeriodeDriftResult (#PeriodeSaldo)", ex, "");
            return tmpPeriodDrift;
        }

    }

    /// <summary>
    /// Adds the Saldo column between the global year bounds. If FromYear or ToYear cannot be
    /// parsed, Convert.ToDateTime throws before the try block is reached.
    /// </summary>
    public decimal GetPeriodeDriftÅrTilDato()
    {

        DateTime FraDato = Convert.ToDateTime(GlobalVar.FromYear);
        DateTime TilDato = Convert.ToDateTime(GlobalVar.ToYear);

        decimal tmpPeriodDrift = 0.00M;
        DataTable table = new DataTable();

        //#PeriodeResultat
        table = GetFinansKontiResultat(FraDato.Date, TilDato.Date, true);

        try
        {
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    tmpPeriodDrift += (decimal)table.Rows[i]["Saldo"];

                }
            }
            return tmpPeriodDrift;
        }
        catch (Exception ex)
        {
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBFinansKonti.cs GetPeriodeDriftÅrTilDato (#PeriodeSaldo)", ex, "");
            return tmpPeriodDrift;
        }

    }

    /// <summary>
    /// Returns an empty string when the company has no Fastekonti row or the read fails. If there
    /// are several rows, only the first one read is used.
    /// </summary>
    public String GetResultAccount()
	    {
        // These locals hide the fields of the same names for the rest of this method.
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        // Reads the OvfRes column of the company's Fastekonti row, which GetBalance and
        // GetBalanceDashBoard fetch before building their reports.
        String ResultAccount = "";
        String sqlcmd = "SELECT OvfRes FROM Fastekonti WHERE Company = @Company ";
        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand(sqlcmd, sqlconnect.sqlCon);

		    //Parametre
        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
        sqlParam_company.Value = GlobalVar.ActiveId;

		    try 
		    {
                // The command is bound to sqlCon again after connect(), following the same pattern
                // as the other methods, but here on the local helper declared above.
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                
                var reader = cmdSQL.ExecuteReader();
                if (reader.HasRows)
                {
                    reader.Read();
                    // GetString throws when OvfRes is DBNull or not text; the catch then returns
                    // the empty string set above, so a missing value and a failed query look the
                    // same to the caller.
                    ResultAccount = reader.GetString(reader.GetOrdinal("OvfRes"));
                }
			
			    return ResultAccount;
		    }
		    catch ( Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetSalesstat: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return ResultAccount;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }

	    }

    /// <summary>
    /// This overload sums postings that are already held in memory for one account, so it makes no
    /// database call per account. GetBalance fills finansposter with that account's rows only. All
    /// date windows are half-open: on or after the from-date, and before the day after the to-date.
    /// </summary>
    private void CalcAccount(String kontonr, String type, String ktype, String CountSetup, DateTime PeriodeFraDato, DateTime PeriodeTilDato,
                                DateTime ÅretFraDato, DateTime ÅretTilDato, String Dim, ref decimal Periode, ref decimal PeriodeLY, ref decimal Saldo, ref decimal SaldoLY, DataTable finansposter )
    {

        decimal tmpPeriode = 0.00M;
        decimal tmpPeriodeLY = 0.00M;
        decimal tmpSaldo = 0.00M;
        decimal tmpSaldoLY = 0.00M;
        decimal tmpOpening = 0.00M;

        // Only "Konto" rows are calculated here. For "Sammentælling" and any other type, all four
        // outputs are set to 0, and GetBalance fills summary rows later from their member
        // accounts.
        switch (ktype)
        {
            // The case labels use ordinal, case-sensitive string matching, so a KontoType written
            // in other letter case falls to default and the account gets zeros.
            case "Konto":

                Periode = 0.00M;
                PeriodeLY = 0.00M;
                Saldo = 0.00M;
                SaldoLY = 0.00M;
                // Each window moves its to-date one day forward and compares with <, so with
                // PeriodeTilDato on the last day of a month every posting of that day counts and
                // none from the next day. A posting with DBNull in Dim reads as null and never
                // matches a non-empty Dim.
                tmpOpening = 0.00M;

                // Period figures count only rows with BilagsNr above 0. When Dim is non-empty,
                // only rows whose Dim matches exactly are counted. Field<int> and Field<DateTime>
                // throw on a DBNull cell, so every row must have BilagsNr and Dato set.
                if (Dim == "")
                    tmpPeriode = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= PeriodeFraDato.Date && w.Field<DateTime>("Dato") < PeriodeTilDato.AddDays(1).Date).Sum(x => x.Field<decimal>("BelobRV"));
                else
                    tmpPeriode = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= PeriodeFraDato.Date && w.Field<DateTime>("Dato") < PeriodeTilDato.AddDays(1).Date && w.Field<string>("Dim") == Dim).Sum(x => x.Field<decimal>("BelobRV"));


                //Periode - Last Year
                if (Dim == "")
                    tmpPeriodeLY = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= PeriodeFraDato.AddYears(-1).Date && w.Field<DateTime>("Dato") < PeriodeTilDato.AddDays(1).AddYears(-1).Date).Sum(x => x.Field<decimal>("BelobRV"));
                else
                    tmpPeriodeLY = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= PeriodeFraDato.AddYears(-1).Date && w.Field<DateTime>("Dato") < PeriodeTilDato.AddDays(1).AddYears(-1).Date && w.Field<string>("Dim") == Dim).Sum(x => x.Field<decimal>("BelobRV"));


                // For "Resultatopgørelse" accounts, the year balance counts only postings with
                // BilagsNr above 0. For other types, every posting in the year window counts,
                // including those with BilagsNr 0 or below.
                if (type == "Resultatopgørelse")
                {
                    // Field<decimal>("BelobRV"), Field<int>("BilagsNr") and
                    // Field<DateTime>("Dato") throw on DBNull, and this method has no try, so such
                    // a row ends GetBalance through its catch with a partial report.
                    if (Dim == "")
                        tmpSaldo = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= ÅretFraDato.Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).Date).Sum(x => x.Field<decimal>("BelobRV"));
                    else
                        tmpSaldo = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= ÅretFraDato.Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).Date && w.Field<string>("Dim") == Dim).Sum(x => x.Field<decimal>("BelobRV"));

                    
                }
                else
                {
                    // For non-"Resultatopgørelse" accounts, the balance is taken over the year
                    // window from ÅretFraDato, not from the start of all postings. The result
                    // therefore depends on which rows the caller loaded into finansposter.
                    if (Dim == "")
                        tmpSaldo = finansposter.AsEnumerable().Where(w => w.Field<DateTime>("Dato") >= ÅretFraDato.Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).Date).Select(b => b.Field<decimal>("BelobRV")).DefaultIfEmpty(0).Sum();
                    else
                        tmpSaldo = finansposter.AsEnumerable().Where(w => w.Field<DateTime>("Dato") >= ÅretFraDato.Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).Date && w.Field<string>("Dim") == Dim).Sum(x => x.Field<decimal>("BelobRV"));

                    tmpOpening = 0.00M;

                }

                // tmpOpening is always 0 on every path shown, so this addition leaves tmpSaldo
                // unchanged.
                tmpSaldo += tmpOpening;

                // The prior-year balance uses the same split as the year balance: for
                // 'Resultatopgørelse' only BilagsNr above 0, for every other type all postings in
                // the shifted window.
                if (type == "Resultatopgørelse")
                {
                    // AddDays(1) runs before AddYears(-1). With ÅretTilDato on the 28th of
                    // February and a leap prior year, the bound becomes the 1st of March a year
                    // back, so the leap day falls inside the prior-year window; applying the two
                    // steps the other way round would end the window before it.
                    if (Dim == "")
                        tmpSaldoLY = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= ÅretFraDato.AddYears(-1).Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).AddYears(-1).Date).Sum(x => x.Field<decimal>("BelobRV"));
                    else
                        tmpSaldoLY = finansposter.AsEnumerable().Where(w => w.Field<int>("BilagsNr") > 0 && w.Field<DateTime>("Dato") >= ÅretFraDato.AddYears(-1).Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).AddYears(-1).Date && w.Field<string>("Dim") == Dim).Sum(x => x.Field<decimal>("BelobRV"));

                    
                }
                else
                {
                    // The branches without Dim call DefaultIfEmpty(0) before Sum and the Dim
                    // branches do not, but both give 0 when no row matches, because Sum over an
                    // empty decimal sequence is 0.
                    if (Dim == "")
                        tmpSaldoLY = finansposter.AsEnumerable().Where(w => w.Field<DateTime>("Dato") >= ÅretFraDato.AddYears(-1).Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).AddYears(-1).Date).Select(b => b.Field<decimal>("BelobRV")).DefaultIfEmpty(0).Sum();
                    else
                        tmpSaldoLY = finansposter.AsEnumerable().Where(w => w.Field<DateTime>("Dato") >= ÅretFraDato.AddYears(-1).Date && w.Field<DateTime>("Dato") < ÅretTilDato.AddDays(1).AddYears(-1).Date && w.Field<string>("Dim") == Dim).Sum(x => x.Field<decimal>("BelobRV"));

                    tmpOpening = 0.00M;
                    
                }

                break;

            case "Sammentælling":
                break;

            default:
                break;
        }


        // The ref outputs are set from the temporaries at the end, so a type other than "Konto"
        // returns zeros and not the caller's earlier values.
        Periode = tmpPeriode;
        PeriodeLY = tmpPeriodeLY;
        Saldo = tmpSaldo;
        SaldoLY = tmpSaldoLY;

    }

    /// <summary>
    /// This overload runs four SQL queries per account: period, prior-year period, year and
    /// prior-year year. It is used where no rows have been loaded beforehand, such as the
    /// dashboard. Each query passes the account as both the range start and the range end, so it
    /// matches only that account.
    /// </summary>
    private void CalcAccount(String kontonr, String type, String ktype, String CountSetup, DateTime PeriodeFraDato, DateTime PeriodeTilDato,
								DateTime ÅretFraDato, DateTime ÅretTilDato, String Dim, ref decimal Periode, ref decimal PeriodeLY, ref decimal Saldo, ref decimal SaldoLY)
	    {
            decimal tmpPeriode = 0.00M;
            decimal tmpPeriodeLY = 0.00M;
            decimal tmpSaldo = 0.00M;
            decimal tmpSaldoLY = 0.00M;
            decimal tmpOpening = 0.00M;

            switch (ktype)
		    {
			    case "Konto":
				
				    Periode = 0.00M;
                    PeriodeLY = 0.00M;
                    Saldo = 0.00M;
                    SaldoLY = 0.00M;
                    tmpOpening = 0.00M;
                   

                    // Each helper returns a one-row SALDO table. kontonr is bound to Int
                    // parameters inside the helper, so an account number that is not numeric fails
                    // there, is logged, and comes back as an empty table, and the try blocks below
                    // then set that figure to 0.
                    DataTable dt = new DataTable();



                    // An empty Dim means no dimension filter. Any other value restricts the sums
                    // to postings whose Dim equals it.
                    if (Dim == "")
                    {
                        // The dates go to the helper unchanged, and it uses BETWEEN on Date
                        // values, so both PeriodeFraDato and PeriodeTilDato count; the in-memory
                        // overload gets the same days through its half-open windows.
                        dt = GetFinansKontiSammentælling(PeriodeFraDato, PeriodeTilDato, kontonr, kontonr, true);
                    }
                    else
                    {
                        dt = GetFinansKontiSammentællingDim(PeriodeFraDato, PeriodeTilDato, kontonr, kontonr, Dim, true);
                    }

                    DataTable dt1 = new DataTable();
                    if (Dim == "")
                    {
                        // The prior-year period shifts each end with AddYears(-1); a to-date on
                        // the 29th of February becomes the 28th, the last day of that month a year
                        // earlier.
                        dt1 = GetFinansKontiSammentælling(PeriodeFraDato.AddYears(-1), PeriodeTilDato.AddYears(-1), kontonr, kontonr, true);
                    }
                    else
                    {
                        dt1 = GetFinansKontiSammentællingDim(PeriodeFraDato.AddYears(-1), PeriodeTilDato.AddYears(-1), kontonr, kontonr, Dim, true);
                    }

                    DataTable dt2 = new DataTable();

                    // For 'Resultatopgørelse' accounts resultonly is true. In the query without
                    // Dim that adds BilagsNr above 0; in the Dim query it only keeps the lower
                    // date bound, without a BilagsNr condition.
                    if (type == "Resultatopgørelse")
                    {
                        if (Dim == "")
                        {
                            dt2 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, kontonr, kontonr, true);
                        }
                        else
                        {
                            dt2 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, kontonr, kontonr, Dim, true);
                        }
                    }
                    else
                    {
                        // With resultonly set to false, the Dim query has no lower date bound, so
                        // it sums everything up to ÅretTilDato. The query without Dim still uses
                        // ÅretFraDato as its lower bound.
                        if (Dim == "")
                        {
                            dt2 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, kontonr, kontonr, false);
                            tmpOpening = 0.00M;
                        }
                        else
                        {
                            dt2 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, kontonr, kontonr, Dim, false);
                        }
                    }

                    DataTable dt3 = new DataTable();
                    if (type == "Resultatopgørelse")
                    {
                        if (Dim == "")
                        {
                            dt3 = GetFinansKontiSammentælling(ÅretFraDato.AddYears(-1), ÅretTilDato.AddYears(-1), kontonr, kontonr, true);
                        }
                        else
                        {
                            dt3 = GetFinansKontiSammentællingDim(ÅretFraDato.AddYears(-1), ÅretTilDato.AddYears(-1), kontonr, kontonr, Dim, true);
                        }
                    }
                    else
                    {
                        // Prior-year balance for other types: without Dim it sums every posting
                        // from ÅretFraDato a year back to ÅretTilDato a year back; with Dim it
                        // sums everything up to ÅretTilDato a year back, with no lower bound.
                        if (Dim == "")
                        {
                            dt3 = GetFinansKontiSammentælling(ÅretFraDato.AddYears(-1), ÅretTilDato.AddYears(-1), kontonr, kontonr, false);
                        }
                        else
                        {
                            dt3 = GetFinansKontiSammentællingDim(ÅretFraDato.AddYears(-1), ÅretTilDato.AddYears(-1), kontonr, kontonr, Dim, false);
                        }
                    }

                    // Each figure falls back to 0 if its query returned no row or failed. The
                    // query methods return an empty table on error, so indexing Rows[0] throws
                    // here and is caught.
                    try
                    {
                        // SUM without GROUP BY yields one row even when nothing matches, so
                        // Rows[0] fails here only when the helper returned its empty error table,
                        // or when SALDO does not unbox as a decimal.
                        tmpPeriode = (decimal)dt.Rows[0]["SALDO"];
                    }
                    catch
                    {
                        tmpPeriode = 0.00M;
                    }
                    try
                    {
                        tmpPeriodeLY = (decimal)dt1.Rows[0]["SALDO"];
                    }
                    catch
                    {
                        tmpPeriodeLY = 0.00M;
                    }
                    try
                    {
                        // tmpOpening is 0 on every path of this overload, so the year figures
                        // equal the SALDO values the queries return.
                        tmpSaldo = (decimal)dt2.Rows[0]["SALDO"] + tmpOpening;
                    }
                    catch
                    {
                        tmpSaldo = 0.00M;
                    }
                    try
                    {
                        tmpSaldoLY = (decimal)dt3.Rows[0]["SALDO"] + tmpOpening;
                    }
                    catch
                    {
                        tmpSaldoLY = 0.00M;
                    }
				
				    break;
				
			    case "Sammentælling":
				    break;
				
			    default:
				    break;	
		    }

            Periode = tmpPeriode;
            PeriodeLY = tmpPeriodeLY;
            Saldo = tmpSaldo;
            SaldoLY = tmpSaldoLY;

	    }
		

        /// <summary>
        /// Older variant without prior-year outputs. Year balances for non-result accounts start
        /// from 1 January 1900, which in practice covers all postings.
        /// </summary>
        private void CalcAccount_OLD(String kontonr, String type, String ktype, String CountSetup, DateTime PeriodeFraDato, DateTime  PeriodeTilDato, 
	    						DateTime ÅretFraDato, DateTime  ÅretTilDato, String Dim, ref decimal Periode, ref decimal Saldo)
	    {
		    // Returns only the period and the balance, and computes summary accounts itself from
		    // their setup strings rather than leaving them to a second pass over computed rows.
		    decimal tmpPeriode = 0.00M;
		    decimal tmpSaldo = 0.00M;
			
		    switch(ktype){
			    case "Konto":
				
				    Periode = 0.00M;
				    Saldo = 0.00M;

				    DataTable dt = new DataTable();
				
				    if(Dim == "")
				        dt = GetFinansKontiSammentælling(PeriodeFraDato, PeriodeTilDato, kontonr, kontonr, true);
				    else
					    dt = GetFinansKontiSammentællingDim(PeriodeFraDato, PeriodeTilDato, kontonr, kontonr, Dim, true);

				    DataTable dt2 = new DataTable();
				    // The braceless if/else nests by position: the first else belongs to the inner
				    // Dim test, and the second else belongs to the outer type test, so
				    // balance-type accounts take the 1900 branch.
				    if(type == "Resultatopgørelse")
					    if(Dim == "")
						    dt2 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, kontonr, kontonr, true);
					    else
						    dt2 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, kontonr, kontonr, Dim, true);
				    else
					    if(Dim == "")
						    dt2 = GetFinansKontiSammentælling(Convert.ToDateTime("01-01-1900"), ÅretTilDato, kontonr, kontonr, false);
					    else
						    dt2 = GetFinansKontiSammentællingDim(Convert.ToDateTime("01-01-1900"), ÅretTilDato, kontonr, kontonr, Dim, false);

				    // Each figure has its own try, so a failed period lookup still leaves the
				    // balance lookup to succeed, and the reverse.
				    try
				    {
				        tmpPeriode = (decimal) dt.Rows[0]["SALDO"];
				    }
				    catch
				    {
				        tmpPeriode = 0.00M;
				    }
				    try
				    {
				        tmpSaldo = (decimal) dt2.Rows[0]["SALDO"];
				    }
				    catch
				    {
				        tmpSaldo = 0.00M;
				    }
				
				    break;
				
			    case "Sammentælling":
				
				    // InclTalDef is set again for each range, true or false, so a '#' on one range
				    // does not carry over to the next one.
				    bool InclTalDef = false;
				    Periode = 0.00M;
				    Saldo = 0.00M;

				    // The summary setup is a '|'-separated list of "from-to" ranges. A '#' before
				    // the from-account makes that range use the year start instead of 1900. For
				    // example, "#1000-1999|3000-3999" gives the year-to-date sum of 1000–1999 plus
				    // the all-time sum of 3000–3999.
				    if(CountSetup.Contains("|")){
					    // Split keeps empty parts, so a trailing '|' gives an empty part. It has
					    // no '-' and goes to the else branch below, which adds nothing.
					    String[] accarraStr = CountSetup.Split('|');
					    foreach(String accStr in accarraStr){

						    if(accStr.Contains("-")){

							    // Only the first two pieces of Split('-') are read, so
							    // '1000-1999-2999' is taken as 1000 to 1999. A part like '1000-'
							    // gives an empty to-account, which the Int parameter cannot take,
							    // so that lookup fails and the catch below runs.
							    string[] stringArr = accStr.Split('-');
							    string accfrastr = stringArr[0];
							    string acctilstr = stringArr[1];

							    if(accfrastr.Contains("#")){
								    // Remove(0, 1) takes off the first character, which is the '#'
								    // when it leads the from-account, as in '#1000' becoming
								    // '1000'.
								    accfrastr = accfrastr.Remove(0, 1);
								    InclTalDef = true;
							    }else{
								    InclTalDef = false;
							    }
								
							    // Each range costs two queries, one for the period figure and one
							    // for the year figure, so a setup of three ranges makes six round
							    // trips for one summary account.
							    DataTable acctable = new DataTable();
							    if(Dim == "")
								    acctable = GetFinansKontiSammentælling(PeriodeFraDato, PeriodeTilDato, accfrastr, acctilstr, true);
							    else
								    acctable = GetFinansKontiSammentællingDim(PeriodeFraDato, PeriodeTilDato, accfrastr, acctilstr, Dim, true);
								
							    DataTable acctable1 = new DataTable();
							    // For 'Resultatopgørelse' summaries the year figure always uses
							    // the year window with resultonly set, so the '#' marker changes
							    // only balance-type summaries.
							    if(type == "Resultatopgørelse"){
								    if(Dim == "")
									    acctable1 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, true);
								    else
									    acctable1 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, Dim, true);
							    }else{
								    if(Dim == ""){
									    if(InclTalDef)
										    acctable1 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, false);
									    else
										    acctable1 = GetFinansKontiSammentælling(Convert.ToDateTime("01-01-1900"), ÅretTilDato, accfrastr, acctilstr, false);
								    }else{
									    if(InclTalDef)
										    acctable1 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, Dim, false);
									    else
										    acctable1 = GetFinansKontiSammentællingDim(Convert.ToDateTime("01-01-1900"), ÅretTilDato, accfrastr, acctilstr, Dim, false);
								    }
							    }
							    
							    try
							    {
							        tmpPeriode += (decimal) acctable.Rows[0]["SALDO"];
							    }
							    catch
							    {
							        // A failed lookup resets the running total to 0 here, which
							        // throws away the ranges already added, not only the one that
							        // failed.
							        tmpPeriode = 0.00M;
							    }
							    try
							    {
							        tmpSaldo += (decimal) acctable1.Rows[0]["SALDO"];
							    }
							    catch
							    {
							        tmpSaldo = 0.00M;
							    }
							
						    }else{
							    // These assignments go to the ref outputs, and the final copy from
							    // tmpPeriode and tmpSaldo overwrites them, so a part without '-'
							    // leaves the running totals as they were.
							    Periode = 0.00M;
							    Saldo = 0.00M;
						    }
					    }					
				
				    }else if(!CountSetup.Contains("|")){
					    // A setup with neither '|' nor '-' reaches the else branch below and gives
					    // zeros.
					    if(CountSetup.Contains("-")){
						    // In this single-range branch the '#' test looks anywhere in the
						    // string, but Remove(0, 1) always drops the first character.
						    if(CountSetup.Contains("#")){
							    CountSetup = CountSetup.Remove(0, 1);
							    InclTalDef = true;
						    }else{
							    InclTalDef = false;
						    }
						    Periode = 0.00M;
						    Saldo = 0.00M;

						    String[] stringArr = CountSetup.Split('-');
						    string accfrastr = stringArr[0];
						    string acctilstr = stringArr[1];
						
						    DataTable acctable = new DataTable();
						    if(Dim == "")
							    acctable = GetFinansKontiSammentælling(PeriodeFraDato, PeriodeTilDato, accfrastr, acctilstr, true);
						    else
							    acctable = GetFinansKontiSammentællingDim(PeriodeFraDato, PeriodeTilDato, accfrastr, acctilstr, Dim, true);

						    DataTable acctable1 = new DataTable();
						    if(type == "Resultatopgørelse"){
							    if(Dim == "")
								    acctable1 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, true);
							    else
								    acctable1 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, Dim, true);
						    }else{
							    if(Dim == ""){
								    if(InclTalDef)
									    acctable1 = GetFinansKontiSammentælling(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, false);
								    else
									    acctable1 = GetFinansKontiSammentælling(Convert.ToDateTime("01-01-1900"), ÅretTilDato, accfrastr, acctilstr, false);
							    }else{
								    if(InclTalDef)
									    acctable1 = GetFinansKontiSammentællingDim(ÅretFraDato, ÅretTilDato, accfrastr, acctilstr, Dim, false);
								    else
									    acctable1 = GetFinansKontiSammentællingDim(Convert.ToDateTime("01-01-1900"), ÅretTilDato, accfrastr, acctilstr, Dim, false);
							    }
						    }
						    
						    // Both additions share one try, so when the period lookup fails the
						    // balance figure is not added either, and both totals become 0.
						    try
						    {
						        tmpPeriode += (decimal) acctable.Rows[0]["SALDO"];
						        tmpSaldo += (decimal) acctable1.Rows[0]["SALDO"];
						    }
						    catch
						    {
						        tmpPeriode = 0.00M;
						        tmpSaldo = 0.00M;
						    }
						
					    }else{
						    Periode = 0.00M;
						    Saldo = 0.00M;
						
					    }
				    }				
				
				    break;
				
			    default:
				    break;	
		    }

		    Periode = tmpPeriode;
		    Saldo = tmpSaldo;

	    }

        /// <summary>
        /// This builds the balance report: one row per account, with period, prior-year period,
        /// balance and prior-year balance. Plain accounts are computed first. Summary accounts are
        /// filled in by a second pass that needs the first pass to be complete.
        /// </summary>
        public DataTable GetBalance(DateTime FraDato, DateTime TilDato, string Dim)
        {
            DateTime tmpfromdt;
            DateTime tmptodt;
            ToolLib.DatesClass.GetStartAndEndOfYear(FraDato.Year, out tmpfromdt, out tmptodt);
            // The year window runs from the global year start to TilDato. FraDato and TilDato only
            // set the period columns. tmpfromdt and tmptodt are computed here but not read
            // afterwards.
            DateTime _yearStartDate = Landaro.Utilities.GlobalVar._YearStartDate;
            DateTime _yearEndDate = TilDato;

            // Fifteen typed columns. GetBalanceDashBoard defines the same list, so a column change
            // must be made in both places for the two reports to keep the same shape.
            DataTable table = new DataTable("Finanskonti");
            table.Columns.Add("Company", typeof(int));
            table.Columns.Add("KontoNr", typeof(string));
            table.Columns.Add("Beskrivelse", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("KontoType", typeof(string));
            table.Columns.Add("Momskode", typeof(string));
            table.Columns.Add("Sammentaelling", typeof(string));
            table.Columns.Add("Perioden", typeof(decimal));
            table.Columns.Add("PeriodenLY", typeof(decimal));
            table.Columns.Add("Saldo", typeof(decimal));
            table.Columns.Add("SaldoLY", typeof(Decimal)); 
            // TvungenDim, Blocked, CFrom and CTo are copied from the account row as they are. A
            // value that cannot convert to the column type makes Rows.Add throw, which ends the
            // report in the catch with the rows added so far.
            table.Columns.Add("TvungenDim", typeof(bool));
            table.Columns.Add("Blocked", typeof(bool));
            table.Columns.Add("CFrom", typeof(int));
            table.Columns.Add("CTo", typeof(int));

            DataTable tmpTable = new DataTable();
            // The account list comes through a separate db_conn, whose adapter is handed to
            // get_all_finance_accounts and released by the using block. tmpTable must hold
            // KontoNr, Type, KontoType, Sammentaelling and account_no, since the two passes below
            // read them.
            using (var db_fin_acc = new db_conn())
            {
                tmpTable = db_finance_accounts_func.get_all_finance_accounts(true, true, true, db_fin_acc.da);
            }
            String Resultatkonto = GetResultAccount();
            


            // The wait form is shown before the loop and closed on both paths. Any exception is
            // logged, and the table returns with whatever rows were filled up to that point.
            SplashScreen.CWaitFormSmall WaitForm = new SplashScreen.CWaitFormSmall();
            WaitForm.Show();
            WaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 100);
            WaitForm.settext1("Indlæser.. [ Klargører udskrift ].." ,500);

            try {
            bool debugmode = false;
            Stopwatch sw = new Stopwatch();
            if (debugmode) { sw.Stop(); TimeSpan ts = sw.Elapsed;  string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10); MessageBox.Show("START " + elapsedTime); sw.Start(); }
            // An empty account list skips both passes, and the table returns with its columns and
            // no rows, after the wait form is closed below.
            if (tmpTable.Rows.Count > 0)
            {
                // For example, a FraDato two months into the year is not before _yearStartDate, so
                // _fra_dato becomes the year start one year back. That also covers the prior-year
                // period, which begins two months after it.
                DateTime _fra_dato = new DateTime();
                DateTime _til_dato = new DateTime();

                // The load window starts one year before the earlier of FraDato and the year
                // start, so the prior-year figures are covered. It ends at the later of TilDato
                // and the year end.
                if (FraDato < _yearStartDate)
                    _fra_dato = FraDato.AddYears(-1);
                else
                    _fra_dato = _yearStartDate.AddYears(-1);

                if (TilDato > _yearEndDate)
                    _til_dato = TilDato;
                else
                    _til_dato = _yearEndDate;

                if (debugmode) { sw.Stop(); TimeSpan ts = sw.Elapsed; string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10); MessageBox.Show("LOOP 1 " + elapsedTime); sw.Start(); }
                // All postings are loaded in a single query, with 10 days of margin on each side.
                // The per-account sums are then done in memory from these rows.
                DataTable finansposter = DBFinansposterFunc.GetFinansPosterPeriode(_fra_dato.AddDays(-10), _til_dato.AddDays(10), false);

                // The posting table is loaded once before the account loop and only read
                // afterwards. Every account filters it on KontoNr, and CalcAccount reads BilagsNr,
                // Dato, BelobRV and Dim, so those columns must be present.
                string progress = "";
                int accountIndex = 0;
                foreach (DataRow drin in tmpTable.Rows)
                {
                    // The progress text gains a star every 50 accounts, so the form does not
                    // repaint on every row.
                    if (accountIndex % 50 == 0)
                    {
                        progress += "* ";
                        WaitForm.settext1("Finanskonti " + progress);
                    }
                    accountIndex++;

                    // These four are filled through CalcAccount's ref outputs by position: the
                    // first receives Periode, the second PeriodeLY, the third Saldo and the fourth
                    // SaldoLY, matching the column order used in Rows.Add below.
                    decimal _a_balance = 0.0M;
                    decimal _ly_balance = 0.0M;
                    decimal _a_result = 0.0M;
                    decimal _ly_result = 0.0M;

                    // Only "Konto" and "Sammentælling" rows reach CalcAccount. Every other
                    // KontoType is still added to the report with all four figures at 0.
                    if ((string)drin["KontoType"] == "Konto" || (string)drin["KontoType"] == "Sammentælling")
                    {
                        //Only walk these paths for accounts "Konto" and "Sammentælling"
                        string account_no = Convert.ToString(drin["KontoNr"]);
                        // Field<string>("KontoNr") compares the text exactly, so a posting's
                        // KontoNr must be written the same way as the account's, with the same
                        // leading zeros and no extra spaces, to be counted.
                        var lstRows = finansposter.AsEnumerable().Where(r => r.Field<string>("KontoNr") == account_no);

                        // CopyToDataTable throws on an empty sequence. An empty clone is used
                        // instead, so an account without postings gets zeros.
                        DataTable tbl1 = lstRows.Any() ? lstRows.CopyToDataTable() : finansposter.Clone();
                        var count1 = tbl1.Rows.Count;

                        // The year dates given here are _yearStartDate and _yearEndDate (equal to
                        // TilDato), not the widened load window.
                        CalcAccount(drin["KontoNr"].ToString(), drin["Type"].ToString(), drin["KontoType"].ToString(), drin["Sammentaelling"].ToString(), FraDato, TilDato, _yearStartDate, _yearEndDate, Dim, ref _a_balance, ref _ly_balance,ref _a_result, ref _ly_result, tbl1);
                    }

                    // The order of values must match the order of columns defined above. Perioden,
                    // PeriodenLY, Saldo and SaldoLY take the four computed figures in that order.
                    table.Rows.Add(drin["Company"], drin["KontoNr"], drin["Beskrivelse"], drin["Type"], drin["KontoType"], drin["Momskode"], drin["Sammentaelling"], _a_balance, _ly_balance, _a_result, _ly_result, drin["TvungenDim"], drin["Blocked"], drin["CFrom"], drin["CTo"]);
                }

                DataTable tmpsamtable = new DataTable();
                String debugSammentaelling = "";
                String debugFromAcc = "";
                String debugToAcc = "";

                if (debugmode) { sw.Stop(); TimeSpan ts = sw.Elapsed; string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10); MessageBox.Show("LOOP 2 " + elapsedTime); sw.Start(); }
                
                //Last run to update accounts where Sammentaelling is used.
                int int1 = -1;
                // progress is cleared so the second pass shows its own row of stars after the
                // Balance label.
                progress = "";
                // Second pass. int1 moves in step with the foreach, so table.Rows[int1] is the
                // same row as balanceDRi. Members are read from the rows filled in the first pass.
                foreach (DataRow balanceDRi in table.Rows)
                {
                    int1++;
                    if (int1 % 50 == 0)
                    {
                        progress += "* ";
                        WaitForm.settext1("Balance " + progress);
                    }
                    // Only summary rows change in this pass. The plain accounts keep their
                    // first-pass values, and those are the only values read, so the order of
                    // summary rows in the table does not change any result.
                    if (balanceDRi["KontoType"].ToString() == "Sammentælling")
                    {
                        // A summary row with an empty setup keeps the zeros from the first pass.
                        if (balanceDRi["Sammentaelling"].ToString() != "")
                        {
                            debugSammentaelling = balanceDRi["Sammentaelling"].ToString();

                            debugFromAcc = "";
                            debugToAcc = "";

                            decimal _PeriodeSum = 0.00M;
                            decimal _PeriodeLYSum = 0.00M;
                            decimal _SaldoSum = 0.00M;
                            decimal _SaldoLYSum = 0.00M;
                            // The setup syntax is '|'-separated parts. Each part is either
                            // "from-to" or a single account number, and a single number is treated
                            // as a range with the same start and end. For example,
                            // "1000-1999|3000" sums every non-summary account from 1000 to 1999
                            // plus account 3000.
                            if (debugSammentaelling.Contains("|"))
                            {
                                // For '1000-1999|3000', with plain accounts 1010 at Perioden 50,
                                // 1020 at 30 and 3000 at 20, the first part writes 80 to the
                                // summary row and the second part raises it to 100.
                                String[] accountarrayStr = debugSammentaelling.Split('|');

                                foreach (String accStr in accountarrayStr)
                                {
                                    if (accStr.Contains("-"))
                                    {
                                        int int_fkonto;
                                        int int_tkonto;
                                        // Only the first two pieces of Split('-') are read. A part
                                        // with nothing after '-' gives an empty to-account that
                                        // TryParse turns into 0, so '1000-' gives the range 1000
                                        // to 0, which no account_no satisfies.
                                        string[] stringArr = accStr.Split('-');
                                        debugFromAcc = stringArr[0];
                                        debugToAcc = stringArr[1];

                                        // A part that does not parse gives 0 through TryParse. A
                                        // range from 0 to 0 normally matches no account, so that
                                        // part adds nothing.
                                        int.TryParse(debugFromAcc, out int_fkonto);
                                        int.TryParse(debugToAcc, out int_tkonto);

                                        // Membership is decided on the integer account_no column,
                                        // not on the KontoNr text. Field<int> throws if account_no
                                        // is DBNull.
                                        var foundRows = tmpTable.AsEnumerable().Where(r => r.Field<int>("account_no") >= int_fkonto && r.Field<int>("account_no") <= int_tkonto);
                                        tmpsamtable = foundRows.Any() ? foundRows.CopyToDataTable() : tmpTable.Clone();

                                        // Member figures are taken from the report table, not from
                                        // tmpTable, because only the report rows hold the values
                                        // computed in the first pass; tmpsamtable decides only
                                        // which KontoNr values belong to the range.
                                        for (int outerloopi = 0; outerloopi < tmpsamtable.Rows.Count; outerloopi++)
                                        {
                                            // Summary accounts inside a range are skipped, so
                                            // nested summaries are never added twice. A summary
                                            // built only from other summaries stays at 0.
                                            if (tmpsamtable.Rows[outerloopi]["KontoType"].ToString() != "Sammentælling")
                                            {
                                                foreach (DataRow tmpbalancedr in table.Rows)
                                                {
                                                    // The row being computed is excluded, so a summary
                                                    // never adds itself. The break stops after the first
                                                    // matching row, so duplicate KontoNr rows are
                                                    // counted once.
                                                    if (tmpbalancedr["KontoNr"].ToString() == tmpsamtable.Rows[outerloopi]["KontoNr"].ToString() && tmpbalancedr["KontoNr"].ToString() != balanceDRi["KontoNr"].ToString())
                                                    {
                                                        // The values go through ToString and
                                                        // Convert.ToDecimal, both in the current culture, so
                                                        // each decimal keeps its value on the way.
                                                        _PeriodeSum += Convert.ToDecimal(tmpbalancedr["Perioden"].ToString());
                                                        _PeriodeLYSum += Convert.ToDecimal(tmpbalancedr["PeriodenLY"].ToString());
                                                        _SaldoSum += Convert.ToDecimal(tmpbalancedr["Saldo"].ToString());
                                                        _SaldoLYSum += Convert.ToDecimal(tmpbalancedr["SaldoLY"].ToString());
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        // The sums carry across parts, so after the last part the
                                        // row holds the total of every part. Writing the row after
                                        // each part only overwrites it with a larger running
                                        // total.
                                        table.Rows[int1]["Perioden"] = _PeriodeSum;
                                        table.Rows[int1]["PeriodenLY"] = _PeriodeLYSum;
                                        table.Rows[int1]["Saldo"] = _SaldoSum;
                                        table.Rows[int1]["SaldoLY"] = _SaldoLYSum;
                                    }
                                    else
                                    {
                                        int int_fkonto;
                                        int int_tkonto;
                                        debugFromAcc = accStr;
                                        debugToAcc = accStr;

                                        int.TryParse(debugFromAcc, out int_fkonto);
                                        int.TryParse(debugToAcc, out int_tkonto);

                                        var tmpRows = tmpTable.AsEnumerable().Where(r => r.Field<int>("account_no") >= int_fkonto && r.Field<int>("account_no") <= int_tkonto);
                                        tmpsamtable = tmpRows.Any() ? tmpRows.CopyToDataTable() : tmpTable.Clone();

                                        for (int outerloopi = 0; outerloopi < tmpsamtable.Rows.Count; outerloopi++)
                                        {
                                            if (tmpsamtable.Rows[outerloopi]["KontoType"].ToString() != "Sammentælling")
                                            {
                                                foreach (DataRow tmpbalancedr in table.Rows)
                                                {
                                                    if (tmpbalancedr["KontoNr"].ToString() == tmpsamtable.Rows[outerloopi]["KontoNr"].ToString() && tmpbalancedr["KontoNr"].ToString() != balanceDRi["KontoNr"].ToString())
                                                    {
                                                        _PeriodeSum += Convert.ToDecimal(tmpbalancedr["Perioden"].ToString());
                                                        _PeriodeLYSum += Convert.ToDecimal(tmpbalancedr["PeriodenLY"].ToString());
                                                        _SaldoSum += Convert.ToDecimal(tmpbalancedr["Saldo"].ToString());
                                                        _SaldoLYSum += Convert.ToDecimal(tmpbalancedr["SaldoLY"].ToString());
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        table.Rows[int1]["Perioden"] = _PeriodeSum;
                                        table.Rows[int1]["PeriodenLY"] = _PeriodeLYSum;
                                        table.Rows[int1]["Saldo"] = _SaldoSum;
                                        table.Rows[int1]["SaldoLY"] = _SaldoLYSum;
                                    }
                                }
                            }
                            else if (!debugSammentaelling.Contains("|"))
                            {
                                // Without '|' the setup is a single part, handled by the same
                                // range or single-number logic as each part inside the loop above.
                                if (debugSammentaelling.Contains("-"))
                                {
                                    int int_fkonto;
                                    int int_tkonto;
                                    string[] stringArr = debugSammentaelling.Split('-');
                                    debugFromAcc = stringArr[0];
                                    debugToAcc = stringArr[1];
                                    
                                    int.TryParse(debugFromAcc, out int_fkonto);
                                    int.TryParse(debugToAcc, out int_tkonto);

                                    var tmpRows = tmpTable.AsEnumerable().Where(r => r.Field<int>("account_no") >= int_fkonto && r.Field<int>("account_no") <= int_tkonto);
                                    tmpsamtable = tmpRows.Any() ? tmpRows.CopyToDataTable() : tmpTable.Clone();

                                    for (int outerloopi = 0; outerloopi < tmpsamtable.Rows.Count; outerloopi++)
                                    {
                                        if (tmpsamtable.Rows[outerloopi]["KontoType"].ToString() != "Sammentælling")
                                        {
                                            foreach (DataRow tmpbalancedr in table.Rows)
                                            {
                                                if (tmpbalancedr["KontoNr"].ToString() == tmpsamtable.Rows[outerloopi]["KontoNr"].ToString() && tmpbalancedr["KontoNr"].ToString() != balanceDRi["KontoNr"].ToString())
                                                {
                                                    _PeriodeSum += Convert.ToDecimal(tmpbalancedr["Perioden"].ToString());
                                                    _PeriodeLYSum += Convert.ToDecimal(tmpbalancedr["PeriodenLY"].ToString());
                                                    _SaldoSum += Convert.ToDecimal(tmpbalancedr["Saldo"].ToString());
                                                    _SaldoLYSum += Convert.ToDecimal(tmpbalancedr["SaldoLY"].ToString());
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    table.Rows[int1]["Perioden"] = _PeriodeSum;
                                    table.Rows[int1]["PeriodenLY"] = _PeriodeLYSum;
                                    table.Rows[int1]["Saldo"] = _SaldoSum;
                                    table.Rows[int1]["SaldoLY"] = _SaldoLYSum;
                                }
                                else
                                {
                                    int int_fkonto;
                                    int int_tkonto;
                                    debugFromAcc = debugSammentaelling;
                                    debugToAcc = debugSammentaelling;

                                    int.TryParse(debugFromAcc, out int_fkonto);
                                    int.TryParse(debugToAcc, out int_tkonto);

                                    var tmpRows = tmpTable.AsEnumerable().Where(r => r.Field<int>("account_no") >= int_fkonto && r.Field<int>("account_no") <= int_tkonto);
                                    tmpsamtable = tmpRows.Any() ? tmpRows.CopyToDataTable() : tmpTable.Clone();

                                    for (int outerloopi = 0; outerloopi < tmpsamtable.Rows.Count; outerloopi++)
                                    {
                                        if (tmpsamtable.Rows[outerloopi]["KontoType"].ToString() != "Sammentælling")
                                        {
                                            foreach (DataRow tmpbalancedr in table.Rows)
                                            {
                                                if (tmpbalancedr["KontoNr"].ToString() == tmpsamtable.Rows[outerloopi]["KontoNr"].ToString() && tmpbalancedr["KontoNr"].ToString() != balanceDRi["KontoNr"].ToString())
                                                {
                                                    _PeriodeSum += Convert.ToDecimal(tmpbalancedr["Perioden"].ToString());
                                                    _PeriodeLYSum += Convert.ToDecimal(tmpbalancedr["PeriodenLY"].ToString());
                                                    _SaldoSum += Convert.ToDecimal(tmpbalancedr["Saldo"].ToString());
                                                    _SaldoLYSum += Convert.ToDecimal(tmpbalancedr["SaldoLY"].ToString());
                                                    break;
                                                }
                                            }
                                        }
                                    }

                                    table.Rows[int1]["Perioden"] = _PeriodeSum;
                                    table.Rows[int1]["PeriodenLY"] = _PeriodeLYSum;
                                    table.Rows[int1]["Saldo"] = _SaldoSum;
                                    table.Rows[int1]["SaldoLY"] = _SaldoLYSum;
                                }
                            }
                        }
                    }
                }

                //Accept changes for balancedr table rows
                table.AcceptChanges();
            }

            if (debugmode) { sw.Stop(); TimeSpan ts = sw.Elapsed; string elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10); MessageBox.Show("END " + elapsedTime); }

            WaitForm.CloseWaitForm(200);
            WaitForm.Dispose();

            }
            catch (Exception excep)
            {
                // The status line shows an error text before the form closes. The log gets only
                // the exception message here, without any command text.
                WaitForm.settext1("Indlæsning.. Fejl..  [ 'Fejl' ]", 200);
                WaitForm.CloseWaitForm(200);
                WaitForm.Dispose();
                objWLF.WriteToErrorFile("GetBalance: " + excep.Message);
            }

            // After a failure the table holds the rows added before the exception. If it came
            // during the second pass, some summary rows may already hold their sums while later
            // ones still show zeros.
            return table;

        }

        /// <summary>
        /// Returns the FinansKonti rows whose KontoNr lies in the given range, both ends included.
        /// GetBalanceDashBoard uses it to find the members of each summary part.
        /// </summary>
        public DataTable GetFinansKontiSammentællingListe(string frakonto, string tilkonto)
	    {
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
		    cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT * FROM FinansKonti WHERE Company=@Company AND (KontoNr Between @FraKonto AND @TilKonto) ", sqlconnect.sqlCon);
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_company.Value = GlobalVar.ActiveId;

		    // @FraKonto and @TilKonto are typed Int, so the strings must be numeric text and the
		    // range is compared as numbers. Other text fails on execution, and the catch returns
		    // an empty table, which gives that summary part no members.
		    SqlParameter sqlParam_frakonto = cmdSQL.Parameters.Add("@FraKonto", System.Data.SqlDbType.Int);
		    sqlParam_frakonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_frakonto.Value = frakonto;

		    SqlParameter sqlParam_tilkonto = cmdSQL.Parameters.Add("@TilKonto", System.Data.SqlDbType.Int);
		    sqlParam_tilkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tilkonto.Value = tilkonto;

		    SqlDataReader sqlReader;

		    DataTable table = new DataTable("FinansKontiSammental");
		    try 
		    {
		        sqlconnect.connect();
		        cmdSQL.Connection = sqlconnect.sqlCon;
		        sqlReader = cmdSQL.ExecuteReader();
		
		        table.Load(sqlReader);
		
		        return table;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return table;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }

        /// <summary>
        /// With resultonly set, rows with BilagsNr 0 or below are left out. Otherwise every row in
        /// the date range counts. The account range is numeric and includes both ends.
        /// </summary>
        public DataTable GetFinansKontiSammentælling(DateTime FraDato, DateTime TilDato, string frakonto, string tilkonto, bool resultonly)
        {
	        SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            if (resultonly) {
                cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND BilagsNr>0 AND (KontoNr Between @FraKonto AND @TilKonto) " +
                                                              "AND (Dato Between @FraDato AND @TilDato)", sqlconnect.sqlCon);
            }
            else
            {
                cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND (KontoNr Between @FraKonto AND @TilKonto) " +
                                                              "AND (Dato Between @FraDato AND @TilDato)", sqlconnect.sqlCon);
            }
            
                                                            
	        //Parametre
	        SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
	        sqlParam_company.Direction = System.Data.ParameterDirection.Input;
	        sqlParam_company.Value = GlobalVar.ActiveId;
	
	        // The account range is bound as Int. Passing the same number twice, as both
	        // CalcAccount overloads do, picks just that account, while a string that is not
	        // numeric fails on execution and yields an empty table.
	        SqlParameter sqlParam_frakonto = cmdSQL.Parameters.Add("@FraKonto", System.Data.SqlDbType.Int);
	        sqlParam_frakonto.Direction = System.Data.ParameterDirection.Input;
	        sqlParam_frakonto.Value = frakonto;
	
	        SqlParameter sqlParam_tilkonto = cmdSQL.Parameters.Add("@TilKonto", System.Data.SqlDbType.Int);
	        sqlParam_tilkonto.Direction = System.Data.ParameterDirection.Input;
	        sqlParam_tilkonto.Value = tilkonto;
	
	        // Both dates are Date parameters without time, and BETWEEN includes both ends, so a
	        // FraDato equal to TilDato covers exactly that one day.
	        SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
	        sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
	        sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);
	
	        SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
	        sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
	        sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);
	
	
	        SqlDataReader sqlReader;
	        DataTable table = new DataTable("FinansKonti");
	
	        try
	        {
		        sqlconnect.connect();
		        cmdSQL.Connection = sqlconnect.sqlCon;
		        sqlReader = cmdSQL.ExecuteReader();
		        table.Load(sqlReader);
		
		        return table;
	        }
	        catch (Exception ex)
	        {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
		        return table;
	        }
	        finally
	        {
		        sqlconnect.disConnect();
		        cmdSQL.Dispose();
	        }

        }

        public DataTable GetFinansKontiSammentællingDim(DateTime FraDato, DateTime TilDato, String frakonto, String tilkonto, String dim, bool resultonly)
	    {
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            if (resultonly)
            {
                cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company = @Company AND (KontoNr Between @FraKonto AND @TilKonto) AND (Dato Between @FraDato AND @TilDato) AND Dim = @Dim ", sqlconnect.sqlCon);
            }
            else
            {
                cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company = @Company AND (KontoNr Between @FraKonto AND @TilKonto) AND (Dato <= @TilDato) AND Dim = @Dim ", sqlconnect.sqlCon);
            }
			
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_company.Value = GlobalVar.ActiveId;
		
		    SqlParameter sqlParam_frakonto = cmdSQL.Parameters.Add("@FraKonto", System.Data.SqlDbType.Int);
		    sqlParam_frakonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_frakonto.Value = frakonto;
		
		    SqlParameter sqlParam_tilkonto = cmdSQL.Parameters.Add("@TilKonto", System.Data.SqlDbType.Int);
		    sqlParam_tilkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tilkonto.Value = tilkonto;
		
		    SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
		    sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);
		
            // @FraDato is added only when the chosen query text contains it; the text without a
            // lower bound uses only @TilDato.
            if (resultonly)
            {
                SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
                sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
                sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);
            }
		
		    SqlParameter sqlParam_dim = cmdSQL.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
		    sqlParam_dim.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_dim.Value = dim;
		
		
		    SqlDataReader sqlReader;
		    DataTable table = new DataTable("FinansKonti");
		
	        try
	        {
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                sqlReader = cmdSQL.ExecuteReader();
                table.Load(sqlReader);

                return table;
	        }
	        catch (Exception ex)
	        {
		        objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
		        return table;
	        }
	        finally
	        {
		        sqlconnect.disConnect();
		        cmdSQL.Dispose();
	        }
	    }

        /// <summary>
        /// The per-account figures come from the database functions GetPeriodeSaldoDKK and
        /// GetSaldoDKK, with an empty dimension argument. With resultonly set, the result is
        /// limited to "Konto" rows of the result statement.
        /// </summary>
        public DataTable GetFinansKontiResultat(DateTime FraDato, DateTime TilDato, bool resultonly)
        {

            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            if (resultonly)
            {
                cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT fk.Company, fk.KontoNr, fk.Beskrivelse, fk.Type, fk.KontoType, fk.Momskode, fk.Sammentaelling, fk.Cfrom, fk.CTo, fk.TvungenDim, "
                                   + "dbo.GetPeriodeSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type, @FraDato,@TilDato,'') as Perioden, "
                                      + "dbo.GetSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type,'') As Saldo "
                                   + "FROM FinansKonti fk WHERE Company = @Company AND fk.Type = 'Resultatopgørelse' AND fk.KontoType = 'Konto' ORDER BY (fk.account_no) ASC", sqlconnect.sqlCon);

            }
            else {
                // Without resultonly, summary and heading rows of the result statement are
                // returned too, each with whatever the two database functions return for its
                // KontoType, CFrom and CTo.
                cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT fk.Company, fk.KontoNr, fk.Beskrivelse, fk.Type, fk.KontoType, fk.Momskode, fk.Sammentaelling, fk.Cfrom, fk.CTo, fk.TvungenDim, "
                                    + "dbo.GetPeriodeSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type, @FraDato,@TilDato,'') as Perioden, "
                                       + "dbo.GetSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type,'') As Saldo "
                                    + "FROM FinansKonti fk WHERE Company = @Company AND fk.Type = 'Resultatopgørelse' ORDER BY (fk.account_no) ASC", sqlconnect.sqlCon);
            
            }

            //Parametre
            SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = GlobalVar.ActiveId;

            // The dates reach only dbo.GetPeriodeSaldoDKK; dbo.GetSaldoDKK gets no date arguments
            // in this query, so FraDato and TilDato change Perioden but not Saldo.
            SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);
 
	
            SqlDataReader sqlReader;
            DataTable table = new DataTable("FinansKonti");
	
            try
            {
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                sqlReader = cmdSQL.ExecuteReader();
                table.Load(sqlReader);

                return table;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                return table;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }
        }

	    /// <summary>
	    /// Fills a fresh table through the shared adapter with every column of the company's
	    /// accounts, all account types, sorted by account_no.
	    /// </summary>
	    public DataTable GetAllFinansKonti()
	    {
            DataTable table = new DataTable("Finanskonti");
		    // The adapter is shared across calls, so parameters from an earlier call must be
		    // cleared before new ones are added.
		    da.SelectCommand.Parameters.Clear();
		    da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Finanskonti WHERE Company=@Company ORDER BY (account_no) ASC";
            // AddWithValue sends the company as a string, and the server converts it to match the
            // Company column.
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
		    // Fill opens and closes the adapter's connection itself when it is closed. There is no
		    // try here, so an error reaches the caller.
		    da.Fill(table);
		    return table;
	    }

        /// <summary>
        /// Same as GetAllFinansKonti but limited to KontoType 'Konto', so summary and heading rows
        /// are left out.
        /// </summary>
        public DataTable GetAllFinansKontiPrimo()
	    {
            DataTable table = new DataTable("Finanskonti");
		    da.SelectCommand.Parameters.Clear();
		    da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Finanskonti WHERE Company=@Company AND KontoType='Konto' ORDER BY (account_no) ASC";
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
		    da.Fill(table);
		    return table;
	    }
	
	    /// <summary>
	    /// Returns KontoNr, Beskrivelse and KontoType of 'Konto' rows only, the same columns and
	    /// rows that GetFinansKontoList reads through sqlconnect.
	    /// </summary>
	    public DataTable GetAllFinansKontiList()
	    {
            DataTable table = new DataTable("Finanskonti");
		    da.SelectCommand.Parameters.Clear();
		    da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT KontoNr, Beskrivelse, KontoType FROM Finanskonti WHERE Company=@Company AND KontoType='Konto' ORDER BY (account_no) ASC";
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
		    da.Fill(table);
		    return table;
	    }
	
	    /// <summary>
	    /// Returns the description of a 'Konto' account, or an empty string when none matches, when
	    /// Beskrivelse is DBNull and the cast fails, or when the query fails. With several matches,
	    /// the first loaded row is used.
	    /// </summary>
	    public string GetFinansKontoNavn(string KontoNummer)
	    {
		
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
		    cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT Beskrivelse FROM FinansKonti WHERE Company=@Company AND KontoNr=@KontoNr AND KontoType='Konto'", sqlconnect.sqlCon);
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;
		
		    SqlParameter sqlParam_tkonto = cmdSQL.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
		    sqlParam_tkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tkonto.Value = KontoNummer;

		    SqlDataReader sqlReader;
            DataTable table = new DataTable();

		    try
		    {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    sqlReader = cmdSQL.ExecuteReader();
			    table.Load(sqlReader);

                if (table.Rows.Count > 0)
                {
                    return ((string)table.Rows[0]["Beskrivelse"]);
                }
                else
                return "";
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile ("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return "";
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }
			
	    /// <summary>
	    /// Returns true only for rows of type "Konto". Summary and heading rows with the same
	    /// number give false. A failed query throws.
	    /// </summary>
	    public bool FinansKontoFindes(string KontoNummer)
	    {
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT * FROM FinansKonti Where Company = @Company and KontoNr = @KontoNr and KontoType = 'Konto' ", sqlconnect.sqlCon);

		
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;
		
		    SqlParameter sqlParam_tkonto = cmdSQL.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
		    sqlParam_tkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tkonto.Value = KontoNummer;
		
		    try
		    {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    // HasRows tells whether the result has any row, so no row needs to be read to
			    // answer.
			    var table = cmdSQL.ExecuteReader();
                if (table.HasRows)
                    return true;
                else
                return false;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile ("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    throw;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }

        /// <summary>
        /// Returns true if any posting exists for the account. A failed query throws.
        /// </summary>
        public bool HarFinansKontoPoster(string KontoNummer)
        {
            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT * FROM Finansposter Where Company = @Company and KontoNr = @KontoNr ", sqlconnect.sqlCon);
            //Parametre
            SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter sqlParam_tkonto = cmdSQL.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            sqlParam_tkonto.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tkonto.Value = KontoNummer;

            try
            {
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                var table = cmdSQL.ExecuteReader();
                if (table.HasRows)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                throw;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }
        }

        /// <summary>
        /// Moves every posting of the company from the old account number to the new one. This runs
        /// separately from RetKontoNr, with no shared transaction.
        /// </summary>
        public bool RetKontoNrPoster(string GammeltKontoNummer, string NytKontoNr)
        {
            // ExecuteScalar runs the UPDATE and its result is ignored. true means the statement
            // ran, so an old number with no postings still returns true.
            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            cmdSQL = new System.Data.SqlClient.SqlCommand("UPDATE Finansposter SET KontoNr = @NewKontoNr Where Company = @Company and KontoNr = @GlKontoNr ", sqlconnect.sqlCon);
        
            //Parametre
            SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter sqlParam_tkonto = cmdSQL.Parameters.Add("@GlKontoNr", System.Data.SqlDbType.VarChar);
            sqlParam_tkonto.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tkonto.Value = GammeltKontoNummer;

            SqlParameter sqlParam_newtkonto = cmdSQL.Parameters.Add("@NewKontoNr", System.Data.SqlDbType.VarChar);
            sqlParam_newtkonto.Direction = System.Data.ParameterDirection.Input;
            sqlParam_newtkonto.Value = NytKontoNr;

            try
            {
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                cmdSQL.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }
        }  

        /// <summary>
        /// As with RetKontoNrPoster, true means the UPDATE ran without error, whether or not an
        /// account row matched, and the catch returns false.
        /// </summary>
        public bool RetKontoNr(string GammeltKontoNummer, string NytKontoNr)
	    {
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

            // KontoNr and account_no are kept equal, because balance membership and sorting use
            // account_no.
            cmdSQL = new System.Data.SqlClient.SqlCommand("UPDATE FinansKonti SET KontoNr = @NewKontoNr, account_no = @NewKontoNr Where Company = @Company and KontoNr = @GlKontoNr ", sqlconnect.sqlCon);
		
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;
		
		    SqlParameter sqlParam_tkonto = cmdSQL.Parameters.Add("@GlKontoNr", System.Data.SqlDbType.VarChar);
		    sqlParam_tkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tkonto.Value = GammeltKontoNummer;
		
		    SqlParameter sqlParam_newtkonto = cmdSQL.Parameters.Add("@NewKontoNr", System.Data.SqlDbType.VarChar);
		    sqlParam_newtkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_newtkonto.Value = NytKontoNr;
		
		    try
		    {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    cmdSQL.ExecuteScalar();
                return true;
            }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return false;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }

	    /// <summary>
	    /// Returns every column of the matching rows, of any KontoType, and rethrows on error. An
	    /// unknown account gives an empty table.
	    /// </summary>
	    public DataTable GetFinansKonto(string KontoNummer)
	    {

            DataTable table = new DataTable();
		
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT * FROM FinansKonti Where Company=@Company and KontoNr=@KontoNr ", sqlconnect.sqlCon);
		
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;
		
		    SqlParameter sqlParam_tkonto = cmdSQL.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
		    sqlParam_tkonto.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tkonto.Value = KontoNummer; 

		    SqlDataReader sqlReader;
		
		    try
            {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    sqlReader = cmdSQL.ExecuteReader();
			    table.Load(sqlReader);

			    return table;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    throw;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }

	    }

	    /// <summary>
	    /// Returns 'Konto' rows only, sorted by account_no, and an empty table on error.
	    /// </summary>
	    public DataTable GetFinansKontoList()
	    {

            DataTable table = new DataTable();
		
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT KontoNr, Beskrivelse, KontoType FROM FinansKonti Where Company=@Company AND KontoType='Konto' ORDER BY (account_no) ASC", sqlconnect.sqlCon);
		
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;

		    SqlDataReader sqlReader;
		
		    try
            {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    sqlReader = cmdSQL.ExecuteReader();
			    table.Load(sqlReader);

			    return table;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return table;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }

	    }
		
		/// <summary>
		/// Returns accounts and heading rows ('Overskrift') but no summaries, in account_no order,
		/// so headings appear between the accounts they precede.
		/// </summary>
		public DataTable GetFinansKontoSelectList()
		{
			DataTable table = new DataTable();
			
			SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

			cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT KontoNr, Beskrivelse, KontoType FROM FinansKonti WHERE Company = @Company AND ((KontoType ='Konto') OR (KontoType ='Overskrift')) ORDER BY (account_no) ASC ", sqlconnect.sqlCon);
			
			//Parametre
			SqlParameter  sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
			sqlParam_company.Direction = System.Data.ParameterDirection.Input;
			sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;
			
			SqlDataReader sqlReader;
			
			try
            {
				sqlconnect.connect();
				cmdSQL.Connection = sqlconnect.sqlCon;
				sqlReader = cmdSQL.ExecuteReader();
				table.Load(sqlReader);

				return table;
			}
			catch (Exception ex)
            {
				objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
				return table;
			}
			finally
            {
				sqlconnect.disConnect();
				cmdSQL.Dispose();
			}
		}

	    /// <summary>
	    /// Uses the global fiscal year bounds for the period column, not dates given by the caller.
	    /// </summary>
	    public DataTable GetFinansKonti()
	    {
            // FromYear and ToYear are parsed by Convert.ToDateTime in the parameter setup outside
            // the try, so text that does not parse in the current culture throws to the caller
            // before any query runs.
            DataTable table = new DataTable("FinansKonti");
		
		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

            // Every account type is returned, each with Perioden from dbo.GetPeriodeSaldoDKK and
            // Saldo from dbo.GetSaldoDKK, both called with '' as the dimension argument.
            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT fk.Company, fk.KontoNr, fk.Beskrivelse, fk.Type, fk.KontoType, fk.Momskode, fk.Sammentaelling, fk.Cfrom, fk.CTo, fk.TvungenDim, "
													+ " dbo.GetPeriodeSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type, @FraDato,@TilDato,'') as Perioden, "
													+ " dbo.GetSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type,'') As Saldo "
													+ "FROM FinansKonti fk WHERE Company = @Company ORDER BY (fk.account_no) ASC ", sqlconnect.sqlCon);
		
		    //Parametre
		    SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
		    sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;
		
		    SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
		    sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_tildato.Value = Convert.ToDateTime(Landaro.Utilities.GlobalVar.ToYear);
		
		    SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
		    sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_fradato.Value = Convert.ToDateTime(Landaro.Utilities.GlobalVar.FromYear);
		
		
		    SqlDataReader sqlReader;
		
		
		    try
		    {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    sqlReader = cmdSQL.ExecuteReader();
			    table.Load(sqlReader);

			    return table;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return table;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }
	    
	    /// <summary>
	    /// Same columns and rows as GetFinansKonti() without arguments, but with the caller's dates
	    /// in place of the global year bounds.
	    /// </summary>
	    public DataTable GetFinansKonti(DateTime FraDato, DateTime TilDato)
        {
            DataTable table = new DataTable("FinansKonti");

            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
            
            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT fk.Company, fk.KontoNr, fk.Beskrivelse, fk.Type, fk.KontoType, fk.Momskode, fk.Sammentaelling, fk.Cfrom, fk.CTo, fk.TvungenDim, "
                                                    + " dbo.GetPeriodeSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type, @FraDato,@TilDato,'') as Perioden, "
                                                    + " dbo.GetSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type,'') As Saldo "
                                                    + "FROM FinansKonti fk WHERE Company = @Company ORDER BY (fk.account_no) ASC ", sqlconnect.sqlCon);

            //Parametre
            SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);


            SqlDataReader sqlReader;


            try
            {
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                sqlReader = cmdSQL.ExecuteReader();
                table.Load(sqlReader);

                return table;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                return table;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }
        }

	    public DataTable GetFinansKontiPrDim(String Dim, DateTime FraDato, DateTime TilDato)
	    {
		    DataTable table = new DataTable();

		    SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();
		
		    cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT fk.Company, fk.KontoNr, fk.Beskrivelse, fk.Type, fk.KontoType, fk.Momskode, fk.Sammentaelling, "
                                                        + "dbo.GetPeriodeSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type, @FraDato,@TilDato,@Dim) as Perioden, "
                                                        + "dbo.GetSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type,@Dim) As Saldo "
                                                        + "FROM FinansKonti fk WHERE Company = @Company ORDER BY (fk.account_no) ASC ", sqlconnect.sqlCon);

            //Parametre
            SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);
		
		    SqlParameter sqlParam_dim = cmdSQL.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
		    sqlParam_dim.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_dim.Value = Dim;
		
		    SqlDataReader sqlReader;

		    try
		    {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    sqlReader = cmdSQL.ExecuteReader();
			    table.Load(sqlReader);

			    return table;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return table;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }

        /// <summary>
        /// Dimension form limited to Type 'Resultatopgørelse', including that type's summary and
        /// heading rows.
        /// </summary>
        public DataTable GetFinansKontiResultatPrDim(String Dim, DateTime FraDato, DateTime TilDato)
        {
            DataTable table = new DataTable();

            SqlCommand cmdSQL = new System.Data.SqlClient.SqlCommand();

            cmdSQL = new System.Data.SqlClient.SqlCommand("SELECT fk.Company, fk.KontoNr, fk.Beskrivelse, fk.Type, fk.KontoType, fk.Momskode, fk.Sammentaelling, "
                                                            + "dbo.GetPeriodeSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type, @FraDato,@TilDato,@Dim) as Perioden, "
                                                            + "dbo.GetSaldoDKK(fk.KontoNr,fk.Company,fk.CFrom,fk.CTo,fk.KontoType, fk.type,@Dim) As Saldo "
                                                            + "FROM FinansKonti fk WHERE Company = @Company AND Type = 'Resultatopgørelse' ORDER BY (fk.account_no) ASC ", sqlconnect.sqlCon);

            //Parametre
            SqlParameter sqlParam_company = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_company.Direction = System.Data.ParameterDirection.Input;
            sqlParam_company.Value = Landaro.Utilities.GlobalVar.ActiveId;

            SqlParameter sqlParam_tildato = cmdSQL.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            sqlParam_tildato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter sqlParam_fradato = cmdSQL.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            sqlParam_fradato.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fradato.Value = Convert.ToDateTime(FraDato.Date);

            SqlParameter sqlParam_dim = cmdSQL.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            sqlParam_dim.Direction = System.Data.ParameterDirection.Input;
            sqlParam_dim.Value = Dim;

            SqlDataReader sqlReader;

            try
            {
                sqlconnect.connect();
                cmdSQL.Connection = sqlconnect.sqlCon;
                sqlReader = cmdSQL.ExecuteReader();
                table.Load(sqlReader);

                return table;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
                return table;
            }
            finally
            {
                sqlconnect.disConnect();
                cmdSQL.Dispose();
            }
        }

	    /// <summary>
	    /// Deletes the account row only. Postings with this KontoNr are not touched here.
	    /// </summary>
	    public bool DeleteFinansKonto(string KontoNr)
	    {
		    // The row count from ExecuteNonQuery is not checked, so deleting a number that does
		    // not exist still returns true.
		    SqlCommand cmdSQL = new SqlCommand();
		
		    cmdSQL = new System.Data.SqlClient.SqlCommand("Delete From FinansKonti Where Company = @Company And KontoNr = @KontoNr ", sqlconnect.sqlCon);
		
		    //Parameter
		    SqlParameter sqlParam_4 = cmdSQL.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
		    sqlParam_4.Direction = System.Data.ParameterDirection.Input;
		    sqlParam_4.Value = KontoNr;
		
            SqlParameter sqlParam_fiksalias = cmdSQL.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlParam_fiksalias.Direction = System.Data.ParameterDirection.Input;
            sqlParam_fiksalias.Value = Landaro.Utilities.GlobalVar.ActiveId;


		    try
		    {
			    sqlconnect.connect();
			    cmdSQL.Connection = sqlconnect.sqlCon;
			    cmdSQL.ExecuteNonQuery();
			
			    return true;
		    }
		    catch (Exception ex)
		    {
			    objWLF.WriteToErrorFile ("Delete FinansAccount: " + ex.Message);
                objWLF.WriteToErrorFile(cmdSQL.CommandText);
			    return false;
		    }
		    finally
		    {
			    sqlconnect.disConnect();
			    cmdSQL.Dispose();
		    }
	    }

        /// <summary>
        /// The constant TmpPostType column marks the source table, so finance, debtor and creditor
        /// rows can be merged and still be told apart.
        /// </summary>
        public DataTable GetAllFinansPosterByTransAktId(Int64 _transAktId)
        {
            DataTable table = new DataTable("Finansposter");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The column list and aliases are the same in all three TransAkt readers, so the
            // tables share one schema. The Int64 id is sent as text, and the server converts it
            // when comparing with TransAkt.
            da.SelectCommand.CommandText = "SELECT [Company], 'Finans' AS TmpPostType, [Dato] ,[BilagsNr] ,[Tekst] ,[KontoNr] ,[BelobRV] ,[MomsbelobRV] ,[Valuta] ,[BelobVAL] ,[MomsbelobVAL] ,[Kurs] ,[Dim] ,[PostType] ,[Closed] ,[Eksternt_BilagsNr] ,[TransAkt] " +
                                                            "FROM Finansposter WHERE Company=@Company AND TransAkt=@TransAkt ORDER BY (KontoNr +0) ASC";
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
            da.SelectCommand.Parameters.AddWithValue("@TransAkt", _transAktId.ToString());
            da.Fill(table);
            return table;
        }

        public DataTable GetAllDebitorPosterByTransAktId(Int64 _transAktId)
        {
            // Debtor rows return an empty string for Eksternt_BilagsNr and rename BilagsType to
            // PostType. The sort is on KontoNr as stored, without the +0.
            DataTable table = new DataTable("Debpost");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT [Company], 'Debitor' AS TmpPostType, [Dato] ,[BilagsNr] ,[Tekst] ,[KontoNr] ,[BelobRV] ,[MomsbelobRV] ,[Valuta] ,[BelobVAL] ,[MomsbelobVAL] ,[Kurs] ,[Dim] ,[BilagsType] AS PostType ,[Closed], '' AS Eksternt_BilagsNr ,[TransAkt] " +
                                                           "FROM Debpost WHERE Company=@Company AND TransAkt=@TransAkt ORDER BY (KontoNr) ASC";
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
            da.SelectCommand.Parameters.AddWithValue("@TransAkt", _transAktId.ToString());
            da.Fill(table);
            return table;
        }

        public DataTable GetAllKreditorPosterByTransAktId(Int64 _transAktId)
        {
            // Creditor rows return KreBilagsNr under the name Eksternt_BilagsNr and sort KontoNr
            // numerically through +0.
            DataTable table = new DataTable("Krepost");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT [Company], 'Kreditor' AS TmpPostType, [Dato] ,[BilagsNr] ,[Tekst] ,[KontoNr] ,[BelobRV] ,[MomsbelobRV] ,[Valuta] ,[BelobVAL] ,[MomsbelobVAL] ,[Kurs] ,[Dim] ,[BilagsType] AS PostType ,[Closed], [KreBilagsNr] AS Eksternt_BilagsNr ,[TransAkt] " +
                                                           "FROM Krepost WHERE Company=@Company AND TransAkt=@TransAkt ORDER BY (KontoNr +0) ASC";
            da.SelectCommand.Parameters.AddWithValue("@Company", Landaro.Utilities.GlobalVar.ActiveId.ToString());
            da.SelectCommand.Parameters.AddWithValue("@TransAkt", _transAktId.ToString());
            da.Fill(table);
            return table;
        }

        //For DashBoard
        public DataTable GetBalanceDashBoard(DateTime FraDato, DateTime TilDato, string Dim, string kontoNummer)
        {
            // Because _fra_dato and _til_dato equal FraDato and TilDato, CalcAccount gets the same
            // dates for the period window and the year window. Perioden and Saldo of
            // 'Resultatopgørelse' accounts therefore come out equal; for other types without Dim,
            // Saldo counts every posting in the range, whatever its BilagsNr.
            DateTime _fra_dato = FraDato;
            DateTime _til_dato = TilDato;
            DataTable table = new DataTable("Finanskonti");
            table.Columns.Add("Company", typeof(int));
            table.Columns.Add("KontoNr", typeof(string));
            table.Columns.Add("Beskrivelse", typeof(string));
            table.Columns.Add("Type", typeof(string));
            table.Columns.Add("KontoType", typeof(string));
            table.Columns.Add("Momskode", typeof(string));
            table.Columns.Add("Sammentaelling", typeof(string));
            table.Columns.Add("Perioden", typeof(decimal));
            table.Columns.Add("PeriodenLY", typeof(decimal));
            table.Columns.Add("Saldo", typeof(decimal));
            table.Columns.Add("SaldoLY", typeof(Decimal));
            table.Columns.Add("TvungenDim", typeof(bool));
            table.Columns.Add("Blocked", typeof(bool));
            table.Columns.Add("CFrom", typeof(int));
            table.Columns.Add("CTo", typeof(int));

            DataTable tmpTable = new DataTable();
            // The account rows come through the shared adapter, so this call needs the da prepared
            // by the constructor. It runs before the try, so its errors are not caught here.
            tmpTable = GetAllFinansKonti();
            String Resultatkonto = GetResultAccount();

            try
            {
                if (tmpTable.Rows.Count > 0)
                {
                    foreach (DataRow drin in tmpTable.Rows)
                    {
                        decimal _a_balance = 0.0M;
                        decimal _ly_balance = 0.0M;
                        decimal _a_result = 0.0M;
                        decimal _ly_result = 0.0M;

                        // The casts to string throw on a DBNull cell. The exception is swallowed
                        // below and the rows added so far are returned.
                        if ((string)drin["KontoType"] == "Konto" || (string)drin["KontoType"] == "Sammentælling")
                        {
                            CalcAccount((string)drin["KontoNr"], (string)drin["Type"], (string)drin["KontoType"], (string)drin["Sammentaelling"], FraDato, TilDato, _fra_dato, _til_dato, Dim, ref _a_balance, ref _ly_balance, ref _a_result, ref _ly_result);
                        }

                        table.Rows.Add(drin["Company"], drin["KontoNr"], drin["Beskrivelse"], drin["Type"], drin["KontoType"], drin["Momskode"], drin["Sammentaelling"], _a_balance, _ly_balance, _a_result, _ly_result, drin["TvungenDim"], drin["Blocked"], drin["CFrom"], drin["CTo"]);
                    }

                    DataTable tmpsamtable = new DataTable();
                    String debugSammentaelling = "";
                    String debugFromAcc = "";
                    String debugToAcc = "";

                    //Last run to update accounts where Sammentaelling is used.
                    int int1 = -1;
                    // Second pass as in GetBalance, except that members come from
                    // GetFinansKontiSammentællingListe, one query per range, and are matched on
                    // KontoNr instead of account_no.
                    foreach (DataRow balanceDRi in table.Rows)
                    {
                        int1++;
                        if (balanceDRi["KontoType"].ToString() == "Sammentælling")
                        {
                            // An empty setup skips the row, which keeps the zeros CalcAccount gave
                            // it.
                            if (balanceDRi["Sammentaelling"].ToString() != "")
                            {
                                debugSammentaelling = balanceDRi["Sammentaelling"].ToString();
                                debugFromAcc = "";
                                debugToAcc = "";

                                //Define local variables
                                decimal _PeriodeSum = 0.00M;
                                // Only Perioden and Saldo are aggregated for summaries here, so
                                // PeriodenLY and SaldoLY on summary rows stay 0.
                                decimal _SaldoSum = 0.00M;
                                if (debugSammentaelling.Contains("|"))
                                {
                                    String[] accountarrayStr = debugSammentaelling.Split('|');

                                    foreach (String accStr in accountarrayStr)
                                    {
                                        // Only "from-to" parts are handled in this pass. A part
                                        // given as a single account number is ignored, unlike in
                                        // GetBalance.
                                        if (accStr.Contains("-"))
                                        {
                                            string[] stringArr = accStr.Split('-');
                                            debugFromAcc = stringArr[0];
                                            debugToAcc = stringArr[1];

                                            // The range strings go straight to Int parameters. A
                                            // from-part or to-part that is not numeric makes the
                                            // lookup return no rows, so that part adds nothing.
                                            tmpsamtable = GetFinansKontiSammentællingListe(debugFromAcc, debugToAcc);

                                            for (int outerloopi = 0; outerloopi < tmpsamtable.Rows.Count; outerloopi++)
                                            {
                                                // Summary members are skipped, as in GetBalance, so
                                                // a nested summary does not add its own total into
                                                // this one.
                                                if (tmpsamtable.Rows[outerloopi]["KontoType"].ToString() != "Sammentælling")
                                                {
                                                    foreach (DataRow tmpbalancedr in table.Rows)
                                                    {
                                                        if (tmpbalancedr["KontoNr"].ToString() == tmpsamtable.Rows[outerloopi]["KontoNr"].ToString() && tmpbalancedr["KontoNr"].ToString() != balanceDRi["KontoNr"].ToString())
                                                        {
                                                            _PeriodeSum += Convert.ToDecimal(tmpbalancedr["Perioden"].ToString());
                                                            _SaldoSum += Convert.ToDecimal(tmpbalancedr["Saldo"].ToString());
                                                            break;
                                                        }
                                                    }
                                                }
                                            }

                                            table.Rows[int1]["Perioden"] = _PeriodeSum;
                                            table.Rows[int1]["Saldo"] = _SaldoSum;
                                        }
                                    }
                                }
                                else if (!debugSammentaelling.Contains("|"))
                                {
                                    // A setup with neither '|' nor '-', that is a single account
                                    // number, is not handled in this branch, and the summary keeps
                                    // 0.
                                    if (debugSammentaelling.Contains("-"))
                                    {
                                        string[] stringArr = debugSammentaelling.Split('-');
                                        debugFromAcc = stringArr[0];
                                        debugToAcc = stringArr[1];

                                        tmpsamtable = GetFinansKontiSammentællingListe(debugFromAcc, debugToAcc);

                                        for (int outerloopi = 0; outerloopi < tmpsamtable.Rows.Count; outerloopi++)
                                        {
                                            if (tmpsamtable.Rows[outerloopi]["KontoType"].ToString() != "Sammentælling")
                                            {
                                                foreach (DataRow tmpbalancedr in table.Rows)
                                                {
                                                    if (tmpbalancedr["KontoNr"].ToString() == tmpsamtable.Rows[outerloopi]["KontoNr"].ToString() && tmpbalancedr["KontoNr"].ToString() != balanceDRi["KontoNr"].ToString())
                                                    {
                                                        _PeriodeSum += Convert.ToDecimal(tmpbalancedr["Perioden"].ToString());
                                                        _SaldoSum += Convert.ToDecimal(tmpbalancedr["Saldo"].ToString());
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        table.Rows[int1]["Perioden"] = _PeriodeSum;
                                        table.Rows[int1]["Saldo"] = _SaldoSum;
                                    }
                                }
                            }
                        }
                    }
                    //Accept changes for balancedr table rows
                    table.AcceptChanges();
                }
            }
            catch (Exception ex)
            {
                String _error = ex.Message;
            }

            return table;

        }

        #region IDisposable Members

        /// <summary>
        /// Closes the connection opened in the constructor. Calling Dispose(false) from the
        /// finalizer does nothing, because it runs only when disposing is true.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // SuppressFinalize stops the finalizer from running later for an object that has
            // already been disposed.
            GC.SuppressFinalize(this);
        }

        #endregion

        ~DBFinansKonti()
        {
            Dispose(false);
        }
	}
}
