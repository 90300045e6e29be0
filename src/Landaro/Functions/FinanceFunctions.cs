using System;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class FinanceFunctions
    {
        /// <summary>
        /// Whether the date lies in an open finance period; otherwise the reason is in errormessage.
        /// </summary>
        public static bool CheckFinancePeriode(DateTime Date, ref string errormessage)
        {
            return db_finance_period_func.CheckFinancePeriode(Date, ref errormessage);
        }

        /// <summary>
        /// The first and last day of the finance year that holds the date; otherwise the reason is
        /// in errormessage.
        /// </summary>
        public static bool check_finance_periode_primo_ultimo(DateTime Date, ref DateTime _year_primo, ref DateTime _year_ultimo, ref string errormessage)
        {
            return db_finance_period_func.check_finance_periode_primo_ultimo(Date, ref _year_primo, ref _year_ultimo, ref errormessage);
        }

        /// <summary>
        /// Opretter udgående moms: the posting as given, on the company's output VAT account
        /// (FasteKonti.UdgMoms).
        /// </summary>
        public static void Sys_OutgoingVATPost(FinanceTransActions FinansPost)
        {
            VATPost(FinansPost, "UdgMoms");
        }

        /// <summary>
        /// Opretter indgående moms on the company's input VAT account (FasteKonti.IndgMoms).
        /// </summary>
        public static void Sys_IngoingVATPost(FinanceTransActions FinansPost)
        {
            VATPost(FinansPost, "IndgMoms");
        }

        /// <summary>
        /// The caller's KontoNr is put back afterwards, since the callers reuse one record for the
        /// following postings. Without a VAT account no posting is made and the error is logged.
        /// </summary>
        private static void VATPost(FinanceTransActions FinansPost, string _kontoKolonne)
        {
            string _momsKonto = Landaro.BusinessLogic.BookingFuncs.GetFasteKonto(_kontoKolonne);
            if (_momsKonto == "")
            {
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("VATPost: ingen " + _kontoKolonne + " konto i FasteKonti");
                return;
            }

            string _kontoNr = FinansPost.KontoNr;
            FinansPost.KontoNr = _momsKonto;
            try
            {
                new DBFinansposter().OpretFinansPost(FinansPost);
            }
            finally
            {
                FinansPost.KontoNr = _kontoNr;
            }
        }
    }
}
