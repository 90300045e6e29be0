/*
 * Reads opening and closing rows from finance_period for the active company, which
 * GetPrimoUltimoFromDate uses to find a financial year. Both queries connect through the shared
 * clsConnectSqlServer and disconnect in finally. Unlike most readers here, they log an error and
 * then rethrow it. The constructor also opens an adapter connection with defaultSQL; these methods
 * don't use it, but Dispose closes it.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBFinansPerioder : IDisposable
    {
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();  // konverter apostroph, inden vi laver INSERT

        SqlConnection cn;
        SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM Finanskonti";

        public DBFinansPerioder()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBFinansPerioder.cs DBFinansPerioder");
        }

        /// <summary>
        /// Finds opening rows (month = 0) that start on or before _startDato in the given start
        /// year or the year before. The year before covers financial years that began in the
        /// previous calendar year: for _yearStart 2024 and a date in March 2024, a year starting in
        /// July 2023 also matches.
        /// </summary>
        public DataTable GetOnePrimoPerioder(int _yearStart, DateTime _startDato)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM finance_period WHERE Company = @Company AND month = 0 AND (year_start = @YearStart OR year_start = @YearStartBefore) AND start_date <= @StartDate", sqlconnect.sqlCon);
            SqlParameter spCompany = cmd.Parameters.Add("@Company", SqlDbType.Int);
            spCompany.Direction = ParameterDirection.Input;
            spCompany.Value = GlobalVar.ActiveId;

            SqlParameter spYearStart = cmd.Parameters.Add("@YearStart", SqlDbType.Int);
            spYearStart.Direction = ParameterDirection.Input;
            spYearStart.Value = _yearStart;

            SqlParameter spYearStartBefore = cmd.Parameters.Add("@YearStartBefore", SqlDbType.Int);
            spYearStartBefore.Direction = ParameterDirection.Input;
            spYearStartBefore.Value = (_yearStart - 1);

            SqlParameter spStartDate = cmd.Parameters.Add("@StartDate", SqlDbType.DateTime);
            spStartDate.Direction = ParameterDirection.Input;
            spStartDate.Value = _startDato;

            SqlDataReader sqlRead;
            DataTable dt = new DataTable("FinansPeriode");
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                sqlRead = cmd.ExecuteReader();

                dt.Load(sqlRead);

                return dt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansPrimoPeriode: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                // The error is rethrown after logging, so the caller decides the outcome; finally
                // still disconnects and disposes the command before the exception leaves this
                // method.
                throw;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        /// <summary>
        /// Finds closing rows (month = 100) of exactly the financial year given by its start and
        /// end years, keeping only those with start_date on or after _startDato, which the caller
        /// passes as the opening date it found.
        /// </summary>
        public DataTable GetOneUltimoPerioder(int _yearStart, int __yearEnd, DateTime _startDato)
        {
            SqlCommand cmd = new SqlCommand("SELECT * FROM finance_period WHERE Company = @Company AND month = 100 AND year_start = @YearStart AND year_end = @YearEnd AND start_date >= @StartDate", sqlconnect.sqlCon);
            SqlParameter spCompany = cmd.Parameters.Add("@Company", SqlDbType.Int);
            spCompany.Direction = ParameterDirection.Input;
            spCompany.Value = GlobalVar.ActiveId;

            SqlParameter spYearStart = cmd.Parameters.Add("@YearStart", SqlDbType.Int);
            spYearStart.Direction = ParameterDirection.Input;
            spYearStart.Value = _yearStart;

            SqlParameter spYearEnd = cmd.Parameters.Add("@YearEnd", SqlDbType.Int);
            spYearEnd.Direction = ParameterDirection.Input;
            spYearEnd.Value = __yearEnd;

            SqlParameter spStartDate = cmd.Parameters.Add("@StartDate", SqlDbType.DateTime);
            spStartDate.Direction = ParameterDirection.Input;
            spStartDate.Value = _startDato;

            SqlDataReader sqlRead;
            DataTable dt = new DataTable("FinansPeriode");
            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                sqlRead = cmd.ExecuteReader();

                dt.Load(sqlRead);

                return dt;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansPrimoPeriode: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                throw;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }
        }

        // IDisposable
        protected void Dispose(bool disposing)
        {
            // As in the other disposable readers, da and cn are released only from the explicit
            // Dispose path.
            if (disposing)
            {
                // get rid of managed resources
                if (da != null) da.Dispose();
                cn.Close();
            }
            // get rid of unmanaged resources
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DBFinansPerioder()
        {
            Dispose(false);
        }


    }
}
