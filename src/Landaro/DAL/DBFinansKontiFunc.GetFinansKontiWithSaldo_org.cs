/*
 * Fetches the table from DBFinansKonti.GetFinansKontiWithSaldo_org for the two given dates, inside
 * a using block so the DBFinansKonti is disposed afterwards, and returns it to the caller.
 */
using System;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public partial class DBFinansKontiFunc
    {


        public static DataTable GetFinansKontiWithSaldo_org(DateTime FraDato, DateTime TilDato)
        {
            // This empty table, with no columns or rows, is what comes back if the query throws.
            DataTable dt = new DataTable();

            using (DBFinansKonti objFinansKonti = new DBFinansKonti())
            {
                try
                {
                    dt = objFinansKonti.GetFinansKontiWithSaldo_org(FraDato, TilDato);
                }
                catch (Exception ex)
                {
                    string fejl_tekst = ex.Message;
                }
            }
            return dt;


        }

    }
}
