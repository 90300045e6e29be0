using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        #region Posteringer (finans, debitor, kreditor, medlem, moms)

        // Every posting below is written through the DAL inserts, which run on the shared tracking
        // connection inside GlobalVar.Transaction: the caller opens it (StartTracking) and commits
        // or rolls it back, so the postings of one voucher stand or fall together.

        /// <summary>
        /// Opretter finanspost.
        /// </summary>
        private void Nettopost(FinanceTransActions FinansPost)
        {
            new DBFinansposter().OpretFinansPost(FinansPost);
        }

        /// <summary>
        /// Opretter finanspost med momsprocent (MomsPct).
        /// </summary>
        private void create_finance_record(FinanceTransActions FinansPost)
        {
            new DBFinansposter().create_finance_record(FinansPost);
        }

        /// <summary>
        /// Opretter post i debitorreskontro.
        /// </summary>
        private void DebNettopost(DebitorPost DebPost)
        {
            db_debitorpost_func.add_debitor_posts_TA(DebPost);
        }

        /// <summary>
        /// Opretter post i kreditorreskontro.
        /// </summary>
        private void KreditorNettopost(KreditorPost KrePost)
        {
            using (DBKreditorpost _dbKreditorpost = new DBKreditorpost())
            {
                _dbKreditorpost.OpretKreditorPost(KrePost);
            }
        }

        /// <summary>
        /// Opretter post på medlemskonto.
        /// </summary>
        private void MedlemNettopost(Landaro.Utilities.Medpost _Medpost)
        {
            new DBMedpost().OpretMedlemsPost(_Medpost);
        }

        /// <summary>
        /// Opretter udgående moms: the posting as given, on the company's output VAT account
        /// (FasteKonti.UdgMoms).
        /// </summary>
        private void UdgMomsPost(FinanceTransActions FinansPost)
        {
            MomsPost(FinansPost, "UdgMoms");
        }

        /// <summary>
        /// Opretter indgående moms: the posting as given, on the company's input VAT account
        /// (FasteKonti.IndgMoms).
        /// </summary>
        private void IndgMomsPost(FinanceTransActions FinansPost)
        {
            MomsPost(FinansPost, "IndgMoms");
        }

        /// <summary>
        /// Udgående moms in the given currency (Valuta of the posting).
        /// </summary>
        private void UdgMomsPost(FinanceTransActions FinansPost, string _valuta)
        {
            FinansPost.Valuta = _valuta;
            UdgMomsPost(FinansPost);
        }

        /// <summary>
        /// Indgående moms in the given currency (Valuta of the posting).
        /// </summary>
        private void IndgMomsPost(FinanceTransActions FinansPost, string _valuta)
        {
            FinansPost.Valuta = _valuta;
            IndgMomsPost(FinansPost);
        }

        private void Sys_Nettopost(FinanceTransActions FinansPost)
        {
            Nettopost(FinansPost);
        }

        private void Sys_DebNettopost(DebitorPost DebPost)
        {
            DebNettopost(DebPost);
        }

        private void Sys_KreditorNettopost(KreditorPost KrePost)
        {
            KreditorNettopost(KrePost);
        }

        private void Sys_MedlemNettopost(Landaro.Utilities.Medpost _Medpost)
        {
            MedlemNettopost(_Medpost);
        }

        private void Sys_UdgMomsPost(FinanceTransActions FinansPost)
        {
            UdgMomsPost(FinansPost);
        }

        private void Sys_IndgMomsPost(FinanceTransActions FinansPost)
        {
            IndgMomsPost(FinansPost);
        }

        /// <summary>
        /// Posts FinansPost on the VAT account named by the FasteKonti column _kontoKolonne
        /// (UdgMoms or IndgMoms) of the active company. The caller's KontoNr is put back afterwards,
        /// since the callers reuse one record for the following postings. Without a VAT account the
        /// posting is not made and the error is logged.
        /// </summary>
        private void MomsPost(FinanceTransActions FinansPost, string _kontoKolonne)
        {
            string _momsKonto = GetFasteKonto(_kontoKolonne);

            if (_momsKonto == "")
            {
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("MomsPost: ingen " + _kontoKolonne + " konto i FasteKonti");
                return;
            }

            string _kontoNr = FinansPost.KontoNr;
            FinansPost.KontoNr = _momsKonto;
            try
            {
                Nettopost(FinansPost);
            }
            finally
            {
                FinansPost.KontoNr = _kontoNr;
            }
        }

        /// <summary>
        /// Reads one fixed account of the active company (column UdgMoms or IndgMoms of FasteKonti),
        /// on the tracking connection when a posting transaction is open. Returns "" when the
        /// company has none.
        /// </summary>
        public static string GetFasteKonto(string _kontoKolonne)
        {
            string sql = _kontoKolonne == "IndgMoms"
                ? "SELECT IndgMoms FROM FasteKonti WHERE Company = @Company"
                : "SELECT UdgMoms FROM FasteKonti WHERE Company = @Company";

            object _konto;
            if (GlobalVar.Transaction != null && GlobalVar.Transaction.Connection != null)
            {
                using (SqlCommand cmd = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction))
                {
                    cmd.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
                    _konto = cmd.ExecuteScalar();
                }
            }
            else
            {
                using (db_conn _db_conn = new db_conn())
                using (SqlCommand cmd = new SqlCommand(sql, _db_conn.cn))
                {
                    cmd.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
                    _konto = cmd.ExecuteScalar();
                }
            }

            return (_konto == null || _konto == DBNull.Value) ? "" : _konto.ToString().Trim();
        }

        #endregion
    }
}
