/*
 * Loads every FinansKonti row for company 2, plus two sums of BelobRV from Finansposter over a
 * date range. PERIODE counts only entries whose BilagsNr is above 0, while TOTAL counts every
 * entry. The method opens the shared sqlconnect connection and reads the result into a DataTable
 * named FinansKonti. The finally block disconnects and disposes the command whether or not the
 * query succeeds. On an error it writes the message and the SQL to the error file and returns the
 * table as it stands, so callers get no exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;



using Landaro.Utilities;

namespace Landaro.DAL
{

    public partial class DBFinansKonti : IDisposable
    {


        public DataTable GetFinansKontiWithSaldo_org(DateTime FraDato, DateTime TilDato)
        {
            string varFrom = FraDato.ToString("yyyyMMdd");
            // One day is added because BETWEEN is inclusive of its end value, so entries stamped
            // later in the day on TilDato still fall inside the range. For example, a TilDato on
            // the 31st is sent as the 1st of the next month.
            string varTo = TilDato.AddDays(1).ToString("yyyyMMdd");


            SqlCommand command = new SqlCommand();

            // Ordering by KontoNr + 0 makes SQL Server compare the account numbers as numbers, so
            // account 9 sorts before account 10.
            string command_txt = "SELECT *, " +
                                               "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND [Finansposter].[BilagsNr]>0 AND ([Finansposter].[Dato] BETWEEN @FraDato AND @TilDato)) AS PERIODE, " +
                                               "(SELECT ISNULL(SUM(BelobRV), 0) FROM [Finansposter] WHERE [Finansposter].[Company]=@Company AND [Finansposter].[KontoNr]=[FinansKonti].[KontoNr] AND ([Finansposter].[Dato] BETWEEN @FraDato AND @TilDato)) AS TOTAL " +
                                               "FROM [FinansKonti] WHERE [FinansKonti].[Company]=@Company " +
                                               "ORDER BY ([FinansKonti].[KontoNr] +0) ASC";

            command = new SqlCommand(command_txt, sqlconnect.sqlCon);

            SqlParameter param_Company = command.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            // The company is fixed at 2, and the method has no parameter for choosing another one.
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





    }
}
