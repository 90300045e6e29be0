/*
 * Runs parameterised SQL against the Finansposter table and returns either raw posting rows as
 * DataTables or summed balances as decimals, always limited to one company. Every method works on
 * the SqlDataAdapter the caller passes in: it clears the adapter's SelectCommand parameters,
 * replaces the command text, adds its own parameters and calls Fill. The adapter is the only
 * shared state, so the caller owns its connection and any transaction, and calls on the same
 * adapter must not overlap. Most methods take the company from GlobalVar.ActiveId when they run;
 * two take it as an argument. The balance methods differ only in which amount column they sum and
 * whether rows with BilagsNr of zero or below count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields of its own, so each call reads GlobalVar.ActiveId afresh; changing the active
    /// company between two calls changes which rows the second call sees.
    /// </summary>
    public class db_finance_poster : IDisposable
    {
        public db_finance_poster()
        {
        }

        /// <summary>
        /// Returns every posting of the active company that matches the voucher number, post type
        /// and doc_type together, newest Dato first; an unknown combination gives an empty table
        /// with the query's columns.
        /// </summary>
        public DataTable GetPosterByBilagsNr(int _BilagsNr, int _doc_type,String _PostType, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");
            string sql = "";

            sql = "SELECT * FROM Finansposter WHERE Company=@Company AND BilagsNr=@BilagsNo AND PostType=@PType AND doc_type=@doc_type ORDER BY Dato DESC";

            // The adapter is reused across calls, so without this clear the parameters of the
            // previous query would still be attached and sent with the new ones.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            // The company id is read here, at call time, not when the object is created.
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_bilagsno = da.SelectCommand.Parameters.Add("@BilagsNo", System.Data.SqlDbType.Int);
            para_bilagsno.Direction = ParameterDirection.Input;
            para_bilagsno.Value = _BilagsNr;

            SqlParameter para_ptype = da.SelectCommand.Parameters.Add("@PType", System.Data.SqlDbType.VarChar);
            para_ptype.Direction = ParameterDirection.Input;
            para_ptype.Value = _PostType;

            SqlParameter para_doc_type = da.SelectCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            para_doc_type.Direction = ParameterDirection.Input;
            para_doc_type.Value = _doc_type;


            // Fill opens and closes the adapter's connection itself when it is closed, and leaves
            // it open when the caller already opened it.
            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Returns all postings of the active company on one account, over all dates and voucher
        /// numbers, newest first.
        /// </summary>
        public DataTable GetPoster(string KontoNummer, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");
            string sql = "";

            // Dato DESC puts the latest posting first; rows sharing a date come back in whatever
            // order the server picks.
            sql = "SELECT * FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr ORDER BY Dato DESC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_kontonr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            para_kontonr.Direction = ParameterDirection.Input;
            para_kontonr.Value = KontoNummer;

            da.Fill(dt);
            return dt;
        }


        /// <summary>
        /// Balance of one account over all dates, counting only postings whose BilagsNr is above
        /// zero, summed in the BelobRV column.
        /// </summary>
        public decimal GetKontoSaldo(string KontoNummer,SqlDataAdapter da)
        {
            decimal d = 0;

            DataTable dt_saldo = new DataTable("Finansposter");
            string sql = "";

            // An aggregate without GROUP BY always yields exactly one row, and ISNULL turns the
            // NULL sum of zero matching rows into 0, so Rows[0] below always exists.
            sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_kontonr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            para_kontonr.Direction = ParameterDirection.Input;
            para_kontonr.Value = KontoNummer;

            da.Fill(dt_saldo);
            // The decimal comes back as text and is parsed again under the same culture; if
            // parsing fails, d is left at 0.
            decimal.TryParse(dt_saldo.Rows[0]["SALDO"].ToString(), out d);

            return d;
        }



        /// <summary>
        /// Balance of one account between two dates, both ends included. with_primo true counts
        /// every voucher number; false drops rows with BilagsNr zero or below.
        /// </summary>
        public decimal GetKontoSaldo(string KontoNummer, DateTime FraDato, DateTime TilDato,Boolean with_primo, SqlDataAdapter da)
        {
            decimal d = 0;

            DataTable dt_saldo = new DataTable("Finansposter");
            string sql = "";

            // The two branches differ only by the BilagsNr>0 filter. Because the conditions are
            // exact opposites, sql is always set before it is used.
            if (with_primo)
            {
                sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato)";
            }
            else if (!with_primo)
            {
                sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0 AND (Dato Between @FraDato AND @TilDato)";
            }

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_kontonr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            para_kontonr.Direction = ParameterDirection.Input;
            para_kontonr.Value = KontoNummer;

            // SqlClient binds parameters by name, so adding @TilDato before @FraDato makes no
            // difference to the query.
            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            // Only the date part is sent. With FraDato 1 March 14:30 and TilDato 31 March 09:00,
            // BETWEEN covers 1 March through 31 March inclusive.
            para_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = Convert.ToDateTime(FraDato.Date);


            da.Fill(dt_saldo);

            decimal.TryParse(dt_saldo.Rows[0]["SALDO"].ToString(), out d);

            return d;
        }



        /// <summary>
        /// Currency-aware balance of one account between two dates. An empty valuta, or the
        /// company's standard currency, sums BelobRV over every posting. Any other currency sums
        /// BelobVAL over postings in that currency only.
        /// </summary>
        public decimal GetKontoSaldo(string KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo,String valuta, SqlDataAdapter da)
        {
            String FraDatoString = FraDato.ToString("yyyyMMdd");
            String TilDatoString = TilDato.AddDays(1).ToString("yyyyMMdd");


            decimal d = 0;

            // Only the empty string is mapped to the standard currency. Any other value, including
            // one that differs only in case or padding, goes through the string comparison below
            // unchanged.
            if (valuta == "") valuta = GlobalVar.ActiveStdValuta;

            DataTable dt_saldo = new DataTable("Finansposter");
            string sql = "";

            // For the standard currency no Valuta filter is applied, so postings in every currency
            // are summed at their BelobRV amount. For a foreign currency only rows with Valuta
            // equal to the argument count.
            if (valuta == GlobalVar.ActiveStdValuta)
            {
                if (with_primo)
                {
                    sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato)";
                }
                else if (!with_primo)
                {
                    sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0 AND (Dato Between @FraDato AND @TilDato)";
                }
            }
            else if (valuta != GlobalVar.ActiveStdValuta)
            {
                if (with_primo)
                {
                    // Example: valuta "EUR" with with_primo true sums BelobVAL of all EUR postings
                    // on the account in the range, including those with BilagsNr 0.
                    sql = "SELECT ISNull(SUM(BelobVAL),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato) AND Valuta=@Valuta";
                }
                else if (!with_primo)
                {
                    sql = "SELECT ISNull(SUM(BelobVAL),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0 AND (Dato Between @FraDato AND @TilDato) AND Valuta=@Valuta";
                }
            }




            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_kontonr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            para_kontonr.Direction = ParameterDirection.Input;
            para_kontonr.Value = KontoNummer;

            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            para_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = Convert.ToDateTime(FraDato.Date);

            // @Valuta is attached in every branch, and the standard-currency statements simply do
            // not reference it.
            SqlParameter para_valuta = da.SelectCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.NChar);
            para_valuta.Direction = ParameterDirection.Input;
            para_valuta.Value = valuta;


            SqlParameter para_from_date = da.SelectCommand.Parameters.Add("@saldo_from_date", SqlDbType.NVarChar);
            para_from_date.Direction = ParameterDirection.Input;
            para_from_date.Value = FraDatoString;

            SqlParameter para_to_date = da.SelectCommand.Parameters.Add("@saldo_to_date", SqlDbType.NVarChar);
            para_to_date.Direction = ParameterDirection.Input;
            para_to_date.Value = TilDatoString;

        
            da.Fill(dt_saldo);

            // As in the other overloads, the single aggregate row always exists, and a failed
            // parse leaves 0.
            decimal.TryParse(dt_saldo.Rows[0]["SALDO"].ToString(), out d);

            return d;
        }





        /// <summary>
        /// Sums BelobRV for postings on the account in the date range whose Valuta differs from the
        /// given one, where empty means the standard currency. Called with the standard currency,
        /// it gives the standard-currency amount of all foreign-currency postings.
        /// </summary>
        public decimal GetKontoSaldo_not_valuta(string KontoNummer, DateTime FraDato, DateTime TilDato, Boolean with_primo, String valuta, SqlDataAdapter da)
        {
            decimal d = 0;

            if (valuta == "") valuta = GlobalVar.ActiveStdValuta;

            DataTable dt_saldo = new DataTable("Finansposter");
            string sql = "";

            if (with_primo)
            {
                // In SQL, Valuta<>@Valuta is unknown when Valuta is NULL, so postings with no
                // currency are left out of both variants.
                sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND (Dato Between @FraDato AND @TilDato) AND Valuta<>@Valuta";
            }
            else if (!with_primo)
            {
                sql = "SELECT ISNull(SUM(BelobRV),0) AS SALDO FROM Finansposter WHERE Company=@Company AND KontoNr=@KontoNr AND BilagsNr>0 AND (Dato Between @FraDato AND @TilDato) AND Valuta<>@Valuta";
            }

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_kontonr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            para_kontonr.Direction = ParameterDirection.Input;
            para_kontonr.Value = KontoNummer;

            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            para_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = Convert.ToDateTime(FraDato.Date);

            SqlParameter para_valuta = da.SelectCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.NChar);
            para_valuta.Direction = ParameterDirection.Input;
            para_valuta.Value = valuta;

            da.Fill(dt_saldo);
            decimal.TryParse(dt_saldo.Rows[0]["SALDO"].ToString(), out d);

            return d;
        }





        /// <summary>
        /// Entries of one transaction for the active company, with a fixed column list. A constant
        /// TmpPostType column set to 'Finans' is added to every row.
        /// </summary>
        /// <summary>
        /// Postings of the period with their account's tax code beside the posting's own, and the
        /// VAT code the posting carries; for the VAT settlement per account.
        /// </summary>
        public DataTable Get_VatDetailAccountList(DateTime FromDate, DateTime ToDate, SqlDataAdapter da)
        {
            // Filled through the adapter in the usual way; the result has one row per matching
            // posting, sorted by account number as text.
            DataTable dt = new DataTable("VatDetailAccount");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The INNER JOIN drops postings whose account is missing from FinansKonti for the same
            // company. The LEFT JOIN keeps postings without a matching tax code, whose VatType,
            // VatGeographic, VatPct, VatCode and VatInReport come back NULL. The raw tax_code
            // column stays NULL where the ISNULL copies show 0.
            da.SelectCommand.CommandText = "SELECT Finansposter.tax_code, ISNULL(FinansKonti.tax_code, 0) AS tax_code_account, ISNULL(Finansposter.tax_code, 0) AS tax_code_post, " +
                "tax_code.vat_type AS VatType, tax_code.vat_geographic AS VatGeographic, Finansposter.KontoNr AS AccountNo, FinansKonti.Beskrivelse AS AccountName, " +
                "ISNULL(Finansposter.BelobRV, 0) AS Amount, tax_code.vat_rate AS VatPct, tax_code.vat_short_code AS VatCode, ISNULL(Finansposter.MomsbelobRV, 0) AS VatAmount, " +
                "tax_code.vat_in_report AS VatInReport " +
                "FROM Finansposter INNER JOIN FinansKonti ON Finansposter.Company = FinansKonti.Company AND Finansposter.KontoNr = FinansKonti.KontoNr " +
                "LEFT JOIN tax_code ON Finansposter.Company = tax_code.Company AND Finansposter.tax_code = tax_code.id " +
                "WHERE Finansposter.Company=@Company AND (Finansposter.Dato Between @FraDato AND @TilDato) ORDER BY Finansposter.KontoNr";
            // The dates are passed as given, without the .Date step used in the balance methods.
            // The SqlDbType.Date parameter type carries only the date to the server.
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = Landaro.Utilities.GlobalVar.ActiveId;
            da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.Date).Value = FromDate;
            da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.Date).Value = ToDate;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns the postings of one transaction (TransAkt) for the active company, limited to a
        /// fixed column list.
        /// </summary>
        public DataTable GetAllFinansPosterByTransAktId(long _transAktId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // KontoNr +0 makes SQL Server convert the account text to a number before sorting, so
            // "9" comes before "10". This needs every account number in the result to be numeric
            // text.
            da.SelectCommand.CommandText = "SELECT [Company], 'Finans' AS TmpPostType, [Dato] ,[BilagsNr] ,[Tekst] ,[KontoNr] ,[BelobRV] ,[MomsbelobRV] ,[Valuta] ,[BelobVAL] ,[MomsbelobVAL] ,[Kurs] ,[Dim] ,[PostType] ,[Closed] ,[Eksternt_BilagsNr] ,[TransAkt] FROM Finansposter WHERE Company=@Company AND TransAkt=@TransAkt ORDER BY (KontoNr +0) ASC";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_transakt = da.SelectCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            para_transakt.Direction = ParameterDirection.Input;
            para_transakt.Value = _transAktId;

            da.Fill(dt);

            return dt;
        }


        /// <summary>
        /// Same filter and order as GetAllFinansPosterByTransAktId(long), but returns every column
        /// of Finansposter and no TmpPostType column.
        /// </summary>
        public DataTable get_all_finans_poster_by_transaktid(long _transAktId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Numeric ordering by account; see the note on the fixed-column variant above.
            da.SelectCommand.CommandText = "SELECT * FROM Finansposter WHERE Company=@Company AND TransAkt=@TransAkt ORDER BY (KontoNr +0) ASC";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_transakt = da.SelectCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            para_transakt.Direction = ParameterDirection.Input;
            para_transakt.Value = _transAktId;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns postings with voucher number 0 whose Tekst equals the given text exactly, for
        /// the company passed in rather than the active one.
        /// </summary>
        public DataTable get_all_finans_poster_by_bilag_0_and_primo_text(String _periode_text,int _company,SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            String sql = "";

            // Tekst is compared with =, so the text must match in full; the column's collation
            // decides case sensitivity.
            sql = "SELECT * FROM Finansposter WHERE Company=@Company AND BilagsNr=0 AND Tekst=@Tekst ORDER BY (KontoNr +0) ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            // Uses the _company argument, so this query works for a company other than
            // GlobalVar.ActiveId.
            para_company.Value = _company;

            SqlParameter para_tekst = da.SelectCommand.Parameters.Add("@Tekst", System.Data.SqlDbType.VarChar);
            para_tekst.Direction = ParameterDirection.Input;
            para_tekst.Value = _periode_text;

            da.Fill(dt);

            return dt;
        }


        /// <summary>
        /// Returns the voucher-number-0 postings of one company that fall on exactly one date,
        /// sorted numerically by account.
        /// </summary>
        public DataTable get_all_finans_poster_by_bilag_0_and_made_for_debitor_kreditor(DateTime _this_date, int _company, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            String sql = "";

            sql = "SELECT * FROM Finansposter WHERE Company=@Company AND BilagsNr=0 AND Dato=@Dato ORDER BY (KontoNr +0) ASC";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = _company;

            SqlParameter para_dato = da.SelectCommand.Parameters.Add("@Dato", System.Data.SqlDbType.Date);
            para_dato.Direction = ParameterDirection.Input;
            // The time part is dropped, so any time on the given day selects that day.
            para_dato.Value = _this_date.Date;

            da.Fill(dt);

            return dt;
        }



        /// <summary>
        /// Deletes every posting of the active company that belongs to the given TransAkt.
        /// </summary>
        public DataTable delete_all_finans_poster_by_transaktid(long _transAktId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // The DELETE runs through the adapter's SelectCommand, so it takes part in whatever
            // connection and transaction the caller set on that command.
            da.SelectCommand.CommandText = "DELETE FROM Finansposter WHERE Company=@Company AND TransAkt=@TransAkt ";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_transakt = da.SelectCommand.Parameters.Add("@TransAkt", System.Data.SqlDbType.BigInt);
            para_transakt.Direction = ParameterDirection.Input;
            para_transakt.Value = _transAktId;

            // A DELETE returns no result set, so the table handed back holds no rows; the number
            // of deleted rows is not reported.
            da.Fill(dt);

            return dt;
        }

















        /// <summary>
        /// Returns the posting with the given Id for the active company, in the same fixed column
        /// layout with TmpPostType as the TransAkt variant. No row comes back if that Id belongs to
        /// another company.
        /// </summary>
        public DataTable GetAllFinansPosterById(int _Id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT [Company], 'Finans' AS TmpPostType, [Dato] ,[BilagsNr] ,[Tekst] ,[KontoNr] ,[BelobRV] ,[MomsbelobRV] ,[Valuta] ,[BelobVAL] ,[MomsbelobVAL] ,[Kurs] ,[Dim] ,[PostType] ,[Closed] ,[Eksternt_BilagsNr] ,[TransAkt] FROM Finansposter WHERE Company=@Company AND Id=@Id ORDER BY (KontoNr +0) ASC";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_id = da.SelectCommand.Parameters.Add("@Id", System.Data.SqlDbType.Int);
            para_id.Direction = ParameterDirection.Input;
            para_id.Value = _Id;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Overload keyed by voucher number, doc_type and post type rather than TransAkt. It runs
        /// the same filter and order as GetPosterByBilagsNr.
        /// </summary>
        public DataTable GetAllFinansPosterByTransAktId(int annex_no,int doc_type,string post_type, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");

            string sql = "";

            // All three keys must match together; rows are returned newest Dato first.
            sql = "SELECT * FROM Finansposter Where Company=@Company AND BilagsNr=@BilagsNo AND PostType=@PType AND doc_type = @doc_type ORDER BY Dato DESC ";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_bilagsno = da.SelectCommand.Parameters.Add("@BilagsNo", System.Data.SqlDbType.Int);
            para_bilagsno.Direction = ParameterDirection.Input;
            para_bilagsno.Value = annex_no;

            SqlParameter para_doc_type = da.SelectCommand.Parameters.Add("@doc_type", System.Data.SqlDbType.Int);
            para_doc_type.Direction = ParameterDirection.Input;
            para_doc_type.Value = doc_type;

            SqlParameter para_ptype = da.SelectCommand.Parameters.Add("@PType", System.Data.SqlDbType.VarChar);
            para_ptype.Direction = ParameterDirection.Input;
            para_ptype.Value = post_type;

            da.Fill(dt);

            return dt;
        }



        /// <summary>
        /// All postings of the active company between the two dates, both ends included, in no set
        /// order.
        /// </summary>
        public DataTable GetAllFinansPoster(DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");


            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // There is no ORDER BY, so callers that need a stable order must sort the table
            // themselves.
            da.SelectCommand.CommandText = "SELECT * FROM Finansposter WHERE Company=@Company AND (Dato Between @FraDato AND @TilDato)";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            para_tildato.Value = TilDato;

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = FraDato;

            da.Fill(dt);

            return dt;
        }


        /// <summary>
        /// Returns the active company's postings with voucher number 0 dated within the range, both
        /// ends included.
        /// </summary>
        public DataTable get_all_primo_finans_poster_by_date(DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");


            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Finansposter WHERE Company=@Company AND BilagsNr=@BilagsNr AND (Dato Between @FraDato AND @TilDato)";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_bilagsnr = da.SelectCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            para_bilagsnr.Direction = ParameterDirection.Input;
            // The voucher number is fixed at 0 and passed as a parameter instead of being written
            // into the SQL text.
            para_bilagsnr.Value = 0;

            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            para_tildato.Value = TilDato;

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = FraDato;

            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Same as the two-date overload, narrowed to one account number.
        /// </summary>
        public DataTable get_all_primo_finans_poster_by_date(DateTime FraDato, DateTime TilDato, string KontoNr, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Finansposter");


            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Finansposter WHERE Company=@Company AND BilagsNr=@BilagsNr AND (Dato Between @FraDato AND @TilDato) AND KontoNr=@KontoNr";

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_bilagsnr = da.SelectCommand.Parameters.Add("@BilagsNr", System.Data.SqlDbType.Int);
            para_bilagsnr.Direction = ParameterDirection.Input;
            para_bilagsnr.Value = 0;

            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            para_tildato.Value = TilDato;

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = FraDato;

            SqlParameter para_kontonr = da.SelectCommand.Parameters.Add("@KontoNr", System.Data.SqlDbType.VarChar);
            para_kontonr.Direction = ParameterDirection.Input;
            para_kontonr.Value = KontoNr;

            da.Fill(dt);

            return dt;
        }




        /// <summary>
        /// Sums the amounts on accounts whose Type is 'Resultatopgørelse' and whose KontoType is
        /// 'Konto' between two dates for the active company. The currency and with_primo switches
        /// follow the same rules as the currency-aware GetKontoSaldo.
        /// </summary>
        public decimal get_year_result_operations(DateTime FraDato, DateTime TilDato,Boolean with_primo,String valuta ,SqlDataAdapter da)
        {
            decimal d = 0;

            if (valuta == "") valuta = GlobalVar.ActiveStdValuta;

            DataTable dt_resultat = new DataTable("Finansposter");
            string sql = "";

            if (valuta == GlobalVar.ActiveStdValuta)
            {
                if (with_primo)
                {
                    // The INNER JOIN matches each posting to its account by company and account
                    // number. Postings on accounts outside that Type and KontoType, or missing
                    // from FinansKonti, add nothing. Example: postings of -500 and 200 on two such
                    // accounts give -300.
                    sql = "SELECT ISNull(SUM(P.BelobRV),0) AS Resultat FROM Finansposter P INNER JOIN [FinansKonti] K ON K.Company=P.Company AND K.KontoNr=P.KontoNr WHERE (P.Company=@Company) AND (K.Type='Resultatopgørelse') AND (K.KontoType='Konto') AND (P.Dato Between @FraDato AND @TilDato)";
                }
                else if (!with_primo)
                {
                    sql = "SELECT ISNull(SUM(P.BelobRV),0) AS Resultat FROM Finansposter P INNER JOIN [FinansKonti] K ON K.Company=P.Company AND K.KontoNr=P.KontoNr WHERE (P.Company=@Company) AND (K.Type='Resultatopgørelse') AND (K.KontoType='Konto') AND (P.Dato Between @FraDato AND @TilDato) AND (P.BilagsNr>0) ";
                }
            }
            else if (valuta != GlobalVar.ActiveStdValuta)
            {
                if (with_primo)
                {
                    sql = "SELECT ISNull(SUM(P.BelobVAL),0) AS Resultat FROM Finansposter P INNER JOIN [FinansKonti] K ON K.Company=P.Company AND K.KontoNr=P.KontoNr WHERE (P.Company=@Company) AND (K.Type='Resultatopgørelse') AND (K.KontoType='Konto') AND (P.Dato Between @FraDato AND @TilDato) AND (P.Valuta=@Valuta) ";
                }
                else if (!with_primo)
                {
                    sql = "SELECT ISNull(SUM(P.BelobVAL),0) AS Resultat FROM Finansposter P INNER JOIN [FinansKonti] K ON K.Company=P.Company AND K.KontoNr=P.KontoNr WHERE (P.Company=@Company) AND (K.Type='Resultatopgørelse') AND (K.KontoType='Konto') AND (P.Dato Between @FraDato AND @TilDato) AND (P.Valuta=@Valuta) AND (P.BilagsNr>0) ";
                }
            }

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = sql;

            SqlParameter para_company = da.SelectCommand.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            para_company.Direction = ParameterDirection.Input;
            para_company.Value = GlobalVar.ActiveId;

            SqlParameter para_tildato = da.SelectCommand.Parameters.Add("@TilDato", System.Data.SqlDbType.Date);
            para_tildato.Direction = ParameterDirection.Input;
            para_tildato.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter para_fradato = da.SelectCommand.Parameters.Add("@FraDato", System.Data.SqlDbType.Date);
            para_fradato.Direction = ParameterDirection.Input;
            para_fradato.Value = Convert.ToDateTime(FraDato.Date);

            SqlParameter para_valuta = da.SelectCommand.Parameters.Add("@Valuta", System.Data.SqlDbType.NChar);
            para_valuta.Direction = ParameterDirection.Input;
            para_valuta.Value = valuta;

            da.Fill(dt_resultat);
            // The aggregate always returns one row named Resultat; when no rows match, ISNULL
            // makes it 0, and a failed parse also leaves 0.
            decimal.TryParse(dt_resultat.Rows[0]["Resultat"].ToString(), out d);

            return d;
        }





        /// <summary>
        /// Lets callers wrap the object in a using block; the class has no fields, so nothing is
        /// released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Neither branch acts on any resource, and the assignment changes only the local copy of
        /// the argument.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }

                disposing = true;
            }
        }



    }
}
