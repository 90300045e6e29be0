using System;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class DBFinansKontiFunc
    {


        /// <summary>
        /// Callers never see an exception: on failure they get an empty DataTable with no columns,
        /// so check Columns before reading PERIODE or TOTAL.
        /// </summary>
        public static DataTable GetFinansKontiWithSaldo(DateTime FraDato, DateTime TilDato)
        {
            DataTable dt = new DataTable();

            using (DBFinansKonti objFinansKonti = new DBFinansKonti())
            {
                try
                {
                    dt = objFinansKonti.GetFinansKontiWithSaldo(FraDato, TilDato);
                }
                catch (Exception ex)
                {
                    // The message is stored in a local and dropped, so nothing about the failure
                    // leaves this method.
                    string fejl_tekst = ex.Message;
                }
            }
            return dt;

        }

        /// <summary>
        /// Same contract as GetFinansKontiWithSaldo, but it calls the _org query, which sorts by
        /// KontoNr + 0.
        /// </summary>
        public static DataTable GetFinansKontiWithSaldo_org(DateTime FraDato, DateTime TilDato)
        {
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
