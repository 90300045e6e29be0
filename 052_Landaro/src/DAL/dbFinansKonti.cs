using System;
using System.Data;
using System.Data.SqlClient;



using Landaro.Utilities;

namespace Landaro.DAL
{

    public class DBFinansKonti : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;

        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        #region DLL fields

        /// <summary>
        /// Used only for the connection the constructor opens. The saldo queries run on sqlconnect
        /// instead.
        /// </summary>
        string defaultSQL = "SELECT * FROM Finanskonti";

        #endregion



        #region DLL constructor

        public DBFinansKonti()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da);
        }

        #endregion

        public DataTable GetFinansKontiWithSaldo(DateTime FraDato, DateTime TilDato)
        {
            string varFrom = FraDato.ToString("yyyyMMdd");
            // The end date is moved one day later because BETWEEN is inclusive and the column may
            // hold times. For example, TilDato 2024-03-31 becomes '20240401'. Entries stamped
            // exactly at midnight on that next day are still counted.
            string varTo = TilDato.AddDays(1).ToString("yyyyMMdd");


            SqlCommand command = new SqlCommand();

            // PERIODE counts only entries with BilagsNr > 0, while TOTAL counts every entry in the
            // range. Both use ISNULL, so an account with no entries shows 0, not NULL.
            string command_txt = "SELECT *, " +
                                               "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND [Finansposter].[BilagsNr]>0 AND ([Finansposter].[Dato] BETWEEN @FraDato AND @TilDato)) AS PERIODE, " +
                                               "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND ([Finansposter].[Dato] BETWEEN @FraDato AND @TilDato)) AS TOTAL " +
                                               "FROM [FinansKonti] WHERE [FinansKonti].[Company]=@Company " +
                                               "ORDER BY ([FinansKonti].[KontoNr]) ASC";

            // The command is tied to sqlconnect's connection, not to cn opened in the constructor.
            command =  new SqlCommand(command_txt, sqlconnect.sqlCon);

            SqlParameter param_Company = command.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            // The company is fixed at 2 whatever the caller passes, and the same value filters
            // both accounts and entries.
            param_Company.Value = 2;


            // The dates are sent as NVarChar 'yyyyMMdd' strings, so SQL Server converts them when
            // comparing with Dato. That format is read the same way under any language setting.
            SqlParameter param_TilDato = command.Parameters.Add("@TilDato", SqlDbType.NVarChar);
            param_TilDato.Direction = ParameterDirection.Input;
            param_TilDato.Value = varTo;

            SqlParameter param_FraDato = command.Parameters.Add("@FraDato", SqlDbType.NVarChar);
            param_FraDato.Direction = ParameterDirection.Input;
            param_FraDato.Value = varFrom;

            SqlDataReader reader;
            DataTable dt = new DataTable("FinansKonti");

            try
            {
                sqlconnect.connect();
                // The connection is assigned again after connect(), in case connect() replaced
                // sqlCon.
                command.Connection = sqlconnect.sqlCon;

                // The reader is never closed here. The DataTable.Load call consumes it, and
                // disConnect in finally closes the connection.
                reader = command.ExecuteReader();
                dt.Load(reader);

                return dt;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(command.CommandText);
                // On error the caller gets an empty table with no columns. The SQL text is logged,
                // but the parameter values are not.
                return dt;
            }
            finally
            {
                // This runs on both the success and the error path, so the connection is released
                // even when a DataTable is returned from inside try.
                sqlconnect.disConnect();
                command.Dispose();
            }
        }


        public DataTable GetFinansKontiWithSaldo_org(DateTime FraDato, DateTime TilDato)
        {
            string varFrom = FraDato.ToString("yyyyMMdd");
            string varTo = TilDato.AddDays(1).ToString("yyyyMMdd");


            SqlCommand command = new SqlCommand();

            string command_txt = "SELECT *, " +
                                               "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND [Finansposter].[BilagsNr]>0 AND ([Finansposter].[Dato] BETWEEN @FraDato AND @TilDato)) AS PERIODE, " +
                                               "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND ([Finansposter].[Dato] BETWEEN @FraDato AND @TilDato)) AS TOTAL " +
                                               "FROM [FinansKonti] WHERE [FinansKonti].[Company]=@Company " +
                                               "ORDER BY ([FinansKonti].[KontoNr] +0) ASC";

            command = new SqlCommand(command_txt, sqlconnect.sqlCon);

            SqlParameter param_Company = command.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            param_Company.Value = 2;


            SqlParameter param_TilDato = command.Parameters.Add("@TilDato", SqlDbType.NVarChar);
            param_TilDato.Direction = ParameterDirection.Input;
            param_TilDato.Value = varTo;

            SqlParameter param_FraDato = command.Parameters.Add("@FraDato", SqlDbType.NVarChar);
            param_FraDato.Direction = ParameterDirection.Input;
            param_FraDato.Value = varFrom;



            SqlDataReader reader;
            DataTable dt = new DataTable("FinansKonti");

            try
            {
                sqlconnect.connect();
                command.Connection = sqlconnect.sqlCon;

                reader = command.ExecuteReader();
                dt.Load(reader);

                return dt;

            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("GetFinansAccounts: " + ex.Message);
                objWLF.WriteToErrorFile(command.CommandText);
                return dt;
            }
            finally
            {
                sqlconnect.disConnect();
                command.Dispose();
            }
        }



        #region Dispose methods

        /// <summary>
        /// Dispose implementation
        /// </summary>
        /// <param name="disposing">Indicates whether if Dispose is called by the consumer</param>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();

                // cn has no null check, so Dispose throws if the constructor did not set it.
                cn.Close();
            }
        }

        /// <summary>
        /// Implementation of Dispose pattern
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DBFinansKonti()
        {
            Dispose(false);
        }

        #endregion


    }
}
