/*
 * Reads ledger postings and account balances through db_finance_poster, and writes single postings
 * straight to the Finansposter table. Each read wrapper creates a fresh db_finance_poster and
 * passes the caller's SqlDataAdapter through unchanged. On failure it calls
 * Log_files.Error_log_email with the caught exception and a context string naming the method. The
 * two create_finance_transaction overloads bypass db_finance_poster and run a parameterised INSERT
 * on GlobalVar.sqlTransactiontrackingConnection inside GlobalVar.Transaction. That connection and
 * transaction must therefore be set up before either insert runs, and neither insert commits.
 * Company on every inserted row comes from GlobalVar.ActiveId, not from the posting object.
 */
using System;
using System.Data.SqlClient;
using System.Data;

using Landaro.Utilities;
using static Landaro.Utilities.Enities.finance_transactions;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers over db_finance_poster. Each read opens its own db_finance_poster in a using
    /// block, so it is disposed even when the call throws. Every read except
    /// GetKontoSaldo(String, SqlDataAdapter) catches all exceptions, logs and e-mails them, and then
    /// returns the preset default instead of rethrowing. Callers therefore never see an exception
    /// from those reads.
    /// </summary>
    public class db_finance_poster_func
    {
        /// <summary>
        /// Returner saldo for kontoen
        /// </summary>
        /// <param name="KontoNummer">Kontonr.</param>
        /// <param name="da">Tilsluttet database</param>
        /// <returns></returns>
        public static Decimal GetKontoSaldo(String KontoNummer, SqlDataAdapter da)
        {
            // Preset to zero. A failed lookup is logged and then rethrown to the caller.
            Decimal Belob = 0.00m;
            // The using block still disposes the accessor while the rethrown exception leaves the
            // method, so cleanup happens on both the normal and the failing path.
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    Belob = db_finance_poster1.GetKontoSaldo(KontoNummer, da);
                }
                catch (Exception caught)
                {
                    // The second argument is DateTime.Now.ToString() in the current culture with
                    // every slash and space turned into an underscore and every colon dropped, so
                    // the stamp contains none of those characters. The third argument names this
                    // overload so the log entry can be traced back to it.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetKontoSaldo(String KontoNummer, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                    // A bare throw keeps the original stack trace. Belob is never returned on this
                    // path, so callers of this overload must handle the exception themselves.
                    throw;
                }
            }
            // Reached only when the accessor returned normally, so the value is always the
            // accessor's own result, never the untouched preset.
            return Belob;
        }

        /// <summary>
        /// Returner saldo for kontoen i en periode
        /// </summary>
        /// <param name="KontoNummer"></param>
        /// <param name="FraDato"></param>
        /// <param name="TilDato"></param>
        /// <param name="with_primo"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static Decimal GetKontoSaldo(String KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, SqlDataAdapter da)
        {
            // Stays at zero if the accessor throws, so a failed lookup and a genuine zero balance
            // look the same to the caller.
            Decimal Belob = 0.00m;
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // The date range and with_primo are passed through untouched. How the period
                    // bounds and the opening entries are applied is decided inside
                    // db_finance_poster, not here.
                    Belob = db_finance_poster1.GetKontoSaldo(KontoNummer, FraDato, TilDato, with_primo, da);
                }
                catch (Exception caught)
                {
                    // The exception is swallowed here, and execution falls through to return the
                    // zero preset.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetKontoSaldo(String KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                }                 
            }
            return Belob;
        }

        /// <summary>
        /// Currency-aware variant of the period balance. Like the overload above, it returns zero
        /// after a logged failure, but it also appends the account number to the log context.
        /// </summary>
        public static Decimal GetKontoSaldo(String KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, string valuta, SqlDataAdapter da)
        {
            Decimal Belob = 0.00m;
            // A null or empty currency code is replaced by GlobalVar.ActiveStdValuta before the
            // call. For example, valuta "" becomes whatever ActiveStdValuta holds at that moment,
            // so the result depends on that global state when the call is made.
            if(valuta == "" || valuta == null)
                valuta = GlobalVar.ActiveStdValuta;
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    Belob = db_finance_poster1.GetKontoSaldo(KontoNummer, FraDato, TilDato, with_primo, valuta, da);
                }
                catch (Exception caught)
                {
                    // KontoNummer is concatenated onto the context text so a failing account can
                    // be found in the log. A null account number concatenates as nothing, leaving
                    // the text ending in the equals sign.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetKontoSaldo(String KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, string valuta, SqlDataAdapter da) (#db_finance_poster_func) Kontonummer=" + KontoNummer, caught, "");
                }
            }
            return Belob;
        }

        /// <summary>
        /// Same shape as the currency-aware GetKontoSaldo, including the default-currency
        /// substitution and the zero-on-failure result. It forwards to the accessor's
        /// GetKontoSaldo_not_valuta instead, and the difference between the two queries lives in
        /// db_finance_poster.
        /// </summary>
        public static Decimal GetKontoSaldo_not_valuta(String KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, string valuta, SqlDataAdapter da)
        {
            Decimal Belob = 0.00m;
            if (valuta == "" || valuta == null)
                valuta = GlobalVar.ActiveStdValuta;
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    Belob = db_finance_poster1.GetKontoSaldo_not_valuta(KontoNummer, FraDato, TilDato, with_primo, valuta, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetKontoSaldo_not_valuta(String KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, string valuta, SqlDataAdapter da) (#db_finance_poster_func) Kontonummer=" + KontoNummer, caught, "");
                }
                // Returning inside the using block still disposes the accessor before control
                // leaves the method. The value is either the accessor's result or the zero preset
                // after a logged failure.
                return Belob;
            }
        }

        /// <summary>
        /// Henter finansposter for en transaktion
        /// </summary>
        /// <param name="_transAktId"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable GetAllFinansPosterByTransAktId(Int64 _transAktId, SqlDataAdapter da)
        {
            // Preset to a new table with no columns and no rows. After a failure the caller gets
            // this non-null empty table instead of the accessor's result.
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // When this assignment succeeds, the preset table is discarded and the caller
                    // receives the accessor's own table.
                    dt = db_finance_poster1.GetAllFinansPosterByTransAktId(_transAktId, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetAllFinansPosterByTransAktId(Int64 _transAktId, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// The period's postings per account with the account's and the posting's tax codes. An empty
        /// table on failure, with the error logged.
        /// </summary>
        public static DataTable Get_VatDetailAccountList(DateTime FromDate, DateTime ToDate, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // FromDate and ToDate go to the accessor unchanged, and whether the bounds are
                    // inclusive is settled by its query.
                    dt = db_finance_poster1.Get_VatDetailAccountList(FromDate, ToDate, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs Get_VatDetailAccountList (#db_finance_poster_func)", caught, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Lower-case twin of GetAllFinansPosterByTransAktId that forwards to a separate accessor
        /// method of the same name. Both take an Int64 transaction id and both return an empty
        /// table after a logged failure, but the rows and columns each yields come from its own
        /// query.
        /// </summary>
        public static DataTable get_all_finans_poster_by_transaktid(Int64 _transAktId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // The id is forwarded as given, so zero or a negative id reaches the accessor
                    // without any check here.
                    dt = db_finance_poster1.get_all_finans_poster_by_transaktid(_transAktId, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs get_all_finans_poster_by_transaktid(Int64 _transAktId, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// finansposter for annnex
        /// </summary>
        /// <param name="_periode_text"></param>
        /// <param name="_company"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_all_finans_poster_by_bilag_0_and_primo_text(String _periode_text, int _company, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // The period text and the company number are passed straight through. No
                    // validation happens here, so a null or empty period text reaches the accessor
                    // as given.
                    dt = db_finance_poster1.get_all_finans_poster_by_bilag_0_and_primo_text(_periode_text, _company, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs get_all_finans_poster_by_bilag_0_and_primo_text() (#db_finance_poster_func)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// finansposter for annnex der er lavet for debitor og kreditorer
        /// </summary>
        /// <param name="_this_date"></param>
        /// <param name="_company"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_all_finans_poster_by_bilag_0_and_made_for_debitor_kreditor(DateTime _this_date, int _company, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // The company is the caller's argument here, not GlobalVar.ActiveId, which the
                    // inserts below use.
                    dt = db_finance_poster1.get_all_finans_poster_by_bilag_0_and_made_for_debitor_kreditor(_this_date, _company, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs get_all_finans_poster_by_bilag_0_and_made_for_debitor_kreditor() (#db_finance_poster_func)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// slettet finans poster
        /// </summary>
        /// <param name="_transAktId"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable delete_all_finans_poster_by_transaktid(Int64 _transAktId, SqlDataAdapter da)
        {
            // Delete of every posting for a transaction. If it throws, the error is logged and
            // then rethrown to the caller.
            DataTable dt = new DataTable();
            // Because the exception propagates, the table assigned below is never returned after a
            // failure. A caller therefore cannot mistake a failed delete for one that simply
            // returned an empty table.
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // The accessor's return value is handed back as is, and what that table holds
                    // after a delete is defined by db_finance_poster.
                    dt = db_finance_poster1.delete_all_finans_poster_by_transaktid(_transAktId, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs delete_all_finans_poster_by_transaktid(Int64 _transAktId, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                    throw;
                }
            }

            return dt;
        }

        /// <summary>
        /// Returner poster for id
        /// </summary>
        /// <param name="_Id"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable GetAllFinansPosterById(Int32 _Id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // The posting id here is an Int32, whereas the transaction-id lookups take an
                    // Int64.
                    dt = db_finance_poster1.GetAllFinansPosterById(_Id, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetAllFinansPosterById(int _Id, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Henter finansposter for et bilag
        /// </summary>
        /// <param name="annex_no"></param>
        /// <param name="doc_type"></param>
        /// <param name="post_type"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable GetAllFinansPosterByAnnex(Int32 annex_no, Int32 doc_type, String post_type, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // Forwards to the accessor's four-argument GetAllFinansPosterByTransAktId
                    // overload. annex_no, doc_type and post_type are passed in that order,
                    // together with the adapter, and they jointly select the rows.
                    dt = db_finance_poster1.GetAllFinansPosterByTransAktId(annex_no, doc_type, post_type, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetAllFinansPosterById(int _Id, SqlDataAdapter da) (#db_finance_poster_func)", caught, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Henter finansposter der er mellem 2 datoer
        /// </summary>
        /// <param name="FraDato"></param>
        /// <param name="TilDato"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        /// <summary>
        /// As below; without WithPrimoRecords the opening entries (BilagsNr 0) are left out.
        /// </summary>
        public static DataTable GetAllFinansPoster(DateTime FraDato, DateTime TilDato, bool WithPrimoRecords, SqlDataAdapter da)
        {
            // Fetches the whole range through the overload below first, so any failure there is
            // already logged and arrives here as the empty, column-less table.
            DataTable dt = GetAllFinansPoster(FraDato, TilDato, da);
            // Filtering is skipped when opening entries are wanted or when the table has no
            // BilagsNr column, which is the case for the empty table returned after a failure. In
            // both cases the table comes back untouched.
            if (!WithPrimoRecords && dt.Columns.Contains("BilagsNr"))
            {
                // Select returns an array snapshot of the matching rows, so removing rows inside
                // the loop does not disturb the enumeration. The filter drops rows whose BilagsNr
                // is null or negative as well as zero. For example, rows with BilagsNr 0, null, -1
                // and 7 leave only the row with 7.
                foreach (DataRow row in dt.Select("BilagsNr IS NULL OR BilagsNr <= 0"))
                    dt.Rows.Remove(row);
                // Commits the table's pending changes, so every remaining row reports
                // DataRowState.Unchanged afterwards and no removal is left pending.
                dt.AcceptChanges();
            }
            return dt;
        }

        /// <summary>
        /// Base range query used by the filtering overload above. It returns the accessor's table,
        /// or the empty preset after a logged failure.
        /// </summary>
        public static DataTable GetAllFinansPoster(DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    dt = db_finance_poster1.GetAllFinansPoster(FraDato, TilDato, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs GetAllFinansPoster() (#GetAllFinansPoster)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Henter primo finansposter der er mellem 2 datoer
        /// </summary>
        /// <param name="FraDato"></param>
        /// <param name="TilDato"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_all_primo_finans_poster_by_date(DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // Variant without an account filter. The overload below is identical except
                    // for the extra KontoNr argument.
                    dt = db_finance_poster1.get_all_primo_finans_poster_by_date(FraDato, TilDato, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs get_all_primo_finans_poster_by_date() (#get_all_primo_finans_poster_by_date)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Henter primo finansposter for en konto der er mellem 2 datoer
        /// </summary>
        /// <param name="FraDato"></param>
        /// <param name="TilDato"></param>
        /// <param name="KontoNr"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static DataTable get_all_primo_finans_poster_by_date(DateTime FraDato, DateTime TilDato, String KontoNr, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // KontoNr is forwarded as given, so a null or empty account number reaches the
                    // accessor without a check.
                    dt = db_finance_poster1.get_all_primo_finans_poster_by_date(FraDato, TilDato, KontoNr, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs get_all_primo_finans_poster_by_date() (#get_all_primo_finans_poster_by_date)", caught, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Henter result af poster
        /// </summary>
        /// <param name="FraDato"></param>
        /// <param name="TilDato"></param>
        /// <param name="with_primo"></param>
        /// <param name="valuta"></param>
        /// <param name="da"></param>
        /// <returns></returns>
        public static Decimal get_year_result_operations(DateTime FraDato, DateTime TilDato, Boolean with_primo, string valuta, SqlDataAdapter da)
        {
            // Zero after a failure, as with the balances, so a logged error and a result that is
            // really zero both come back as 0.00.
            Decimal resultat = 0.00m;
            using (db_finance_poster db_finance_poster1 = new db_finance_poster())
            {
                try
                {
                    // Unlike the currency-aware GetKontoSaldo, a null or empty valuta is not
                    // replaced by GlobalVar.ActiveStdValuta here; it is forwarded exactly as
                    // given.
                    resultat = db_finance_poster1.get_year_result_operations(FraDato, TilDato, with_primo, valuta, da);
                }
                catch (Exception caught)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs get_year_result_operations() (#get_year_result_operations)", caught, "");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Opret finance transaction
        /// </summary>
        /// <param name="Finpost"></param>
        /// <returns></returns>
        public static bool create_finance_transaction(Landaro.Utilities.Enities.finance_transactions.finance_transaction Finpost)
        {
            // DBNull.Value is held as object so that each conditional below yields object and can
            // mix a boxed value with a database null. Null ids and numbers mapped to missing
            // become SQL NULL, while amounts, Kurs and MomsPct fall back to 0.00, Closed to false
            // and art_id to 0.
            object missing = DBNull.Value;
            
            // The column list and the VALUES list must stay in the same order and count. Closed is
            // fed from the parameter @lukket, and cdate appears here but not in the other
            // overload.
            var sql = "INSERT INTO Finansposter ([Company], [Dato], [BilagsNr], [Tekst], [KontoNr], [BelobRV], [MomsbelobRV], [Valuta], [BelobVAL], [MomsbelobVAL], [Kurs], [Dim], [PostType], [PosteringsListeNr], [Closed], [Eksternt_BilagsNr], [TransAkt], [doc_type], [cdate], [MomsKode], [MomsPct], [AppUsers_id], [unique_guid], [line_post_type], [proj_hvd_id], [art_id], [employee_id], [tax_code]) " +
                "VALUES (@Company, @Dato, @BilagsNr, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @PostType, @PosteringsListeNr, @lukket, @Eksternt_BilagsNr, @TransAkt, @doc_type, @cdate, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @line_post_type, @proj_hvd_id, @art_id, @employee_id, @tax_code)";
            // The command is enlisted in GlobalVar.Transaction on the shared connection, tying
            // this insert to whatever unit of work the caller opened. SqlClient rejects executing
            // on a connection with a pending local transaction unless the command carries that
            // same transaction.
            SqlCommand cmd = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter _company = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            // Company always comes from GlobalVar.ActiveId, never from Finpost, so the active
            // company must be set before posting.
            _company.Value = GlobalVar.ActiveId;

            SqlParameter _dato = cmd.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            _dato.Direction = ParameterDirection.Input;
            // SqlDbType.Date stores only the date part of Finpost.Dato, and any time of day is
            // dropped.
            _dato.Value = Finpost.Dato;

            SqlParameter _bilagsnr = cmd.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            _bilagsnr.Direction = ParameterDirection.Input;
            // A null BilagsNr is stored as SQL NULL rather than zero. The filtering
            // GetAllFinansPoster overload treats NULL and zero alike when it drops opening
            // entries.
            _bilagsnr.Value = Finpost.BilagsNr != null ? Finpost.BilagsNr : missing;

            SqlParameter _tekst = cmd.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            _tekst.Direction = ParameterDirection.Input;
            // String values such as Tekst, KontoNr, Valuta, Dim, PostType and PosteringsListeNr
            // are assigned with no null mapping and no Size set, so SqlClient infers each length
            // from the value.
            _tekst.Value = Finpost.Tekst;

            SqlParameter _kontonr = cmd.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            _kontonr.Direction = ParameterDirection.Input;
            _kontonr.Value = Finpost.KontoNr;

            SqlParameter _belobrv = cmd.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            _belobrv.Direction = ParameterDirection.Input;
            // A missing amount is stored as 0.00 instead of NULL, so rows written by this overload
            // never contribute a NULL to sums over these amount columns.
            _belobrv.Value = Finpost.BelobRV != null ? Finpost.BelobRV : 0.00m;

            SqlParameter _momsbelobrv = cmd.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            _momsbelobrv.Direction = ParameterDirection.Input;
            _momsbelobrv.Value = Finpost.MomsbelobRV != null ? Finpost.MomsbelobRV : 0.00m;

            SqlParameter _valuta = cmd.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            _valuta.Direction = ParameterDirection.Input;
            _valuta.Value = Finpost.Valuta;

            SqlParameter _belobval = cmd.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            _belobval.Direction = ParameterDirection.Input;
            _belobval.Value = Finpost.BelobVAL != null ? Finpost.BelobVAL : 0.00m;

            SqlParameter _momsbelobval = cmd.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            _momsbelobval.Direction = ParameterDirection.Input;
            _momsbelobval.Value = Finpost.MomsbelobVAL != null ? Finpost.MomsbelobVAL : 0.00m;

            SqlParameter _kurs = cmd.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            _kurs.Direction = ParameterDirection.Input;
            // A missing exchange rate is stored as 0.00, the same fallback the amounts get.
            _kurs.Value = Finpost.Kurs != null ? Finpost.Kurs : 0.00m;

            SqlParameter _dim = cmd.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            _dim.Direction = ParameterDirection.Input;
            _dim.Value = Finpost.Dim;

            SqlParameter _posttype = cmd.Parameters.Add("@PostType", System.Data.SqlDbType.VarChar);
            _posttype.Direction = ParameterDirection.Input;
            _posttype.Value = Finpost.PostType;

            SqlParameter _posteringslistenr = cmd.Parameters.Add("@PosteringsListeNr", System.Data.SqlDbType.VarChar);
            _posteringslistenr.Direction = ParameterDirection.Input;
            _posteringslistenr.Value = Finpost.PosteringsListeNr;

            SqlParameter _lukket = cmd.Parameters.Add("@lukket", System.Data.SqlDbType.Bit);
            _lukket.Direction = ParameterDirection.Input;
            // Closed falls back to false when unset, so a new posting is written open unless the
            // caller marks it otherwise.
            _lukket.Value = Finpost.Closed != null ? Finpost.Closed : false;

            SqlParameter _eksterntbilagsnr = cmd.Parameters.Add("@Eksternt_BilagsNr", System.Data.SqlDbType.VarChar);
            _eksterntbilagsnr.Direction = ParameterDirection.Input;
            _eksterntbilagsnr.Value = Finpost.Eksternt_BilagsNr;

            SqlParameter _transakt = cmd.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            _transakt.Direction = ParameterDirection.Input;
            // TransAkt is the Int64 id that delete_all_finans_poster_by_transaktid and the
            // transaction-id reads select on. A null TransAkt becomes SQL NULL, so such a row is
            // not tied to any transaction id.
            _transakt.Value = Finpost.TransAkt != null ? Finpost.TransAkt : missing;

            SqlParameter _doctype = cmd.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            _doctype.Direction = ParameterDirection.Input;
            _doctype.Value = Finpost.doc_type != null ? Finpost.doc_type : missing;

            SqlParameter _cdate = cmd.Parameters.Add("@cdate", System.Data.SqlDbType.DateTime);
            _cdate.Direction = ParameterDirection.Input;
            // cdate is the local clock time of the machine running this code when the command is
            // built, not the database server's time.
            _cdate.Value = DateTime.Now;

            SqlParameter _momskode = cmd.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            _momskode.Direction = ParameterDirection.Input;
            _momskode.Value = Finpost.MomsKode != null ? Finpost.MomsKode : missing;

            SqlParameter _momspct = cmd.Parameters.Add("@MomsPct", System.Data.SqlDbType.Decimal);
            _momspct.Direction = ParameterDirection.Input;
            _momspct.Value = Finpost.MomsPct != null ? Finpost.MomsPct : 0.00m;

            SqlParameter _appusers_id = cmd.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            _appusers_id.Direction = ParameterDirection.Input;
            _appusers_id.Value = Finpost.AppUsers_id != null ? Finpost.AppUsers_id : missing;

            SqlParameter _unique_guid = cmd.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            _unique_guid.Direction = ParameterDirection.Input;
            // The value is converted with ToString() and sent as NVarChar text rather than as a
            // uniqueidentifier parameter.
            _unique_guid.Value = Finpost.unique_guid.ToString();

            SqlParameter _line_post_type = cmd.Parameters.Add("@line_post_type", System.Data.SqlDbType.VarChar);
            _line_post_type.Direction = ParameterDirection.Input;
            _line_post_type.Value = Finpost.line_post_type;

            SqlParameter _proj_hvd_id = cmd.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            _proj_hvd_id.Direction = ParameterDirection.Input;
            _proj_hvd_id.Value = Finpost.proj_hvd_id != null ? Finpost.proj_hvd_id : missing;

            SqlParameter _art_id = cmd.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            _art_id.Direction = ParameterDirection.Input;
            // art_id falls back to 0, unlike the other id columns in this overload, which become
            // NULL.
            _art_id.Value = Finpost.art_id != null ? Finpost.art_id : 0;

            SqlParameter _employee_id = cmd.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            _employee_id.Direction = ParameterDirection.Input;
            _employee_id.Value = Finpost.employee_id != null ? Finpost.employee_id : missing;

            SqlParameter _taxcode = cmd.Parameters.Add("@tax_code", System.Data.SqlDbType.Int);
            _taxcode.Direction = ParameterDirection.Input;
            // tax_code gets no null mapping, so whatever Finpost holds is sent as is.
            _taxcode.Value = Finpost.tax_code;

            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // The affected-row count is ignored. A true result means only that the execute
                // raised no SqlException.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException caught)
            {
                // The account, both amounts and the posting text are attached to the log so the
                // rejected row can be identified. Null values in these fields concatenate as empty
                // text.
                string post_text = "KontoNr: " + Finpost.KontoNr + Environment.NewLine
                    + "BelobRV: " + Finpost.BelobRV + Environment.NewLine
                    + "BelobVAL: " + Finpost.BelobVAL + Environment.NewLine
                    + "Tekst: " + Finpost.Tekst + Environment.NewLine;

                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs create_finance_transaction() (#create_finance_transaction)", caught, post_text);
                // false tells the caller the row was not written. GlobalVar.Transaction is left as
                // it is, so the caller must decide whether to roll back.
                return false;
            }
        }

        /// <summary>
        /// Insert for the FinanceTransActions shape. Unlike the overload above, it writes Closed as
        /// the literal 0, leaves cdate out of the column list, maps no defaults except MomsKode,
        /// and logs no posting details on failure.
        /// </summary>
        public static bool create_finance_transaction(FinanceTransActions Finpost)
        {
            // The external document number is bound as @EksterntBilagsNr, without the underscore,
            // and feeds the Eksternt_BilagsNr column. doc_type comes third here, matching this
            // statement's own column order, which differs from the first overload.
            string sql = "Insert Into Finansposter (Company, Dato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, PostType, PosteringsListeNr, Closed, Eksternt_BilagsNr, TransAkt, MomsKode, MomsPct, AppUsers_id, unique_guid, line_post_type, proj_hvd_id, art_id, employee_id, tax_code) VALUES" +
                "(@Company, @Dato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @PostType, @PosteringsListeNr, 0, @EksterntBilagsNr, @TransAkt, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @line_post_type, @proj_hvd_id, @art_id, @employee_id, @tax_code) ";
            // Runs under the same shared connection and transaction as the first overload, with
            // the same requirement that the caller has opened them.
            SqlCommand cmd = new SqlCommand(sql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            
            SqlParameter _company = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            _company.Direction = ParameterDirection.Input;
            _company.Value = GlobalVar.ActiveId;

            SqlParameter _dato = cmd.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            _dato.Direction = ParameterDirection.Input;
            _dato.Value = Finpost.Dato;

            SqlParameter _bilagsnr = cmd.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            _bilagsnr.Direction = ParameterDirection.Input;
            // Values from here on are assigned straight from Finpost without any null-to-default
            // mapping, so what the properties hold is what the database receives.
            _bilagsnr.Value = Finpost.BilagsNr;

            SqlParameter _doc_type = cmd.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            _doc_type.Direction = ParameterDirection.Input;
            _doc_type.Value = Finpost.doc_type;

            SqlParameter _tekst = cmd.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            _tekst.Direction = ParameterDirection.Input;
            _tekst.Value = Finpost.Tekst;

            SqlParameter _kontonr = cmd.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            _kontonr.Direction = ParameterDirection.Input;
            _kontonr.Value = Finpost.KontoNr;

            SqlParameter _belobrv = cmd.Parameters.Add("@BelobRV", System.Data.SqlDbType.Decimal);
            _belobrv.Direction = ParameterDirection.Input;
            _belobrv.Value = Finpost.BelobRV;

            SqlParameter _momsbelobrv = cmd.Parameters.Add("@MomsbelobRV", System.Data.SqlDbType.Decimal);
            _momsbelobrv.Direction = ParameterDirection.Input;
            _momsbelobrv.Value = Finpost.MomsbelobRV;

            SqlParameter _valuta = cmd.Parameters.Add("@Valuta", System.Data.SqlDbType.VarChar);
            _valuta.Direction = ParameterDirection.Input;
            _valuta.Value = Finpost.Valuta;

            SqlParameter _belobval = cmd.Parameters.Add("@BelobVAL", System.Data.SqlDbType.Decimal);
            _belobval.Direction = ParameterDirection.Input;
            _belobval.Value = Finpost.BelobVAL;

            SqlParameter _momsbelobval = cmd.Parameters.Add("@MomsbelobVAL", System.Data.SqlDbType.Decimal);
            _momsbelobval.Direction = ParameterDirection.Input;
            _momsbelobval.Value = Finpost.MomsbelobVAL;

            SqlParameter _kurs = cmd.Parameters.Add("@Kurs", System.Data.SqlDbType.Decimal);
            _kurs.Direction = ParameterDirection.Input;
            _kurs.Value = Finpost.Kurs;

            SqlParameter _posttype = cmd.Parameters.Add("@PostType", System.Data.SqlDbType.VarChar);
            _posttype.Direction = ParameterDirection.Input;
            _posttype.Value = Finpost.PostType;

            SqlParameter _posteringslistenr = cmd.Parameters.Add("@PosteringsListeNr", System.Data.SqlDbType.VarChar);
            _posteringslistenr.Direction = ParameterDirection.Input;
            _posteringslistenr.Value = Finpost.PosteringsListeNr;

            SqlParameter _dim = cmd.Parameters.Add("@Dim", System.Data.SqlDbType.VarChar);
            _dim.Direction = ParameterDirection.Input;
            _dim.Value = Finpost.Dim;

            SqlParameter _akt_id_nr = cmd.Parameters.Add("@EksterntBilagsNr", System.Data.SqlDbType.VarChar);
            _akt_id_nr.Direction = ParameterDirection.Input;
            _akt_id_nr.Value = Finpost.EksterntBilagsNr;

            SqlParameter _transakt = cmd.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            _transakt.Direction = ParameterDirection.Input;
            _transakt.Value = Finpost.TransAkt;

            SqlParameter _momskode = cmd.Parameters.Add("@MomsKode", System.Data.SqlDbType.Int);
            _momskode.Direction = ParameterDirection.Input;
            // MomsKode is the one value mapped to DBNull.Value when null. The cast to object lets
            // the ?? operator combine the value with DBNull.Value.
            _momskode.Value = (object)Finpost.MomsKode ?? DBNull.Value;

            SqlParameter _momspct = cmd.Parameters.Add("@MomsPct", System.Data.SqlDbType.Decimal);
            _momspct.Direction = ParameterDirection.Input;
            _momspct.Value = Finpost.MomsPct;

            SqlParameter _appusers_id = cmd.Parameters.Add("@AppUsers_id", System.Data.SqlDbType.Int);
            _appusers_id.Direction = ParameterDirection.Input;
            _appusers_id.Value = Finpost.AppUsers_id;

            SqlParameter _unique_guid = cmd.Parameters.Add("@unique_guid", System.Data.SqlDbType.NVarChar);
            _unique_guid.Direction = ParameterDirection.Input;
            // The value is converted with ToString() and sent as NVarChar text, exactly as in the
            // first overload.
            _unique_guid.Value = Finpost.unique_guid.ToString();

            SqlParameter _line_post_type = cmd.Parameters.Add("@line_post_type", System.Data.SqlDbType.VarChar);
            _line_post_type.Direction = ParameterDirection.Input;
            _line_post_type.Value = Finpost.line_post_type;

            SqlParameter _proj_hvd_id = cmd.Parameters.Add("@proj_hvd_id", System.Data.SqlDbType.Int);
            _proj_hvd_id.Direction = ParameterDirection.Input;
            _proj_hvd_id.Value = Finpost.proj_hvd_id;

            SqlParameter _art_id = cmd.Parameters.Add("@art_id", System.Data.SqlDbType.Int);
            _art_id.Direction = ParameterDirection.Input;
            _art_id.Value = Finpost.art_id;

            SqlParameter _employee_id = cmd.Parameters.Add("@employee_id", System.Data.SqlDbType.Int);
            _employee_id.Direction = ParameterDirection.Input;
            _employee_id.Value = Finpost.employee_id;

            SqlParameter _taxcode = cmd.Parameters.Add("@tax_code", System.Data.SqlDbType.Int);
            _taxcode.Direction = ParameterDirection.Input;
            _taxcode.Value = Finpost.tax_code;

            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // As in the first overload, the affected-row count is ignored and only the absence
                // of a SqlException counts as success.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException caught)
            {
                // No posting details are attached here, so this log entry carries only the
                // exception and the method name.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs create_finance_transaction() (#create_finance_transaction)", caught, "");
                // The shared transaction is not touched on failure, so rolling back is again left
                // to the caller.
                return false;
            }
        }
    }
}
