using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrapper for the sales posting rules in KONTSALE, the sales side of
    /// DBKøbskonteringFunc. Errors turn into an empty DataTable.
    /// </summary>
    public class DBSalgskonteringFunc
    {
        /// <summary>
        /// The rules whose item group range and debtor group range both contain the groups.
        /// </summary>
        public static DataTable GetSalgskonteringskonti(int Varegruppe, int Debitorgruppe)
        {
            DataTable results = new DataTable();

            using (db_conn dbConn = new db_conn())
            {
                try
                {
                    results = db_accounting_func.get_sales_accounting(Varegruppe, Debitorgruppe, dbConn.da);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }

        /// <summary>
        /// The same rules for the given company.
        /// </summary>
        public static DataTable GetSalgskonteringskonti(int Company, int Varegruppe, int Debitorgruppe)
        {
            DataTable results = new DataTable("KONTSALE");

            using (db_conn dbConn = new db_conn())
            {
                try
                {
                    SqlDataAdapter da = dbConn.da;
                    da.SelectCommand.Parameters.Clear();
                    da.SelectCommand.CommandType = CommandType.Text;
                    da.SelectCommand.CommandText = "SELECT * FROM KONTSALE WHERE Company=@Company" +
                        " AND ((@Varegruppe >= FraVareGruppe) AND (@Varegruppe <= TilVareGruppe) AND " +
                        "(@Debgruppe >= FraDebitorGruppe) AND (@Debgruppe <= TilDebitorGruppe )) ";
                    da.SelectCommand.Parameters.AddWithValue("@Company", Company);
                    da.SelectCommand.Parameters.AddWithValue("@Varegruppe", Varegruppe);
                    da.SelectCommand.Parameters.AddWithValue("@Debgruppe", Debitorgruppe);
                    da.Fill(results);
                }
                catch (Exception ex)
                {
                    String ErrorMessage = ex.Message;
                }
            }

            return results;
        }
    }
}
