/*
 * Reads finance data for the active company through a SqlDataAdapter supplied by the caller. It
 * covers account rows from Finanskonti, postings in a date range from Finansposter, the
 * fixed-account settings in FasteKonti and budget rows from finance_budget. Each method clears the
 * adapter's select parameters, binds @Company to GlobalVar.ActiveId plus its own inputs, sets a
 * text command and fills a new DataTable. Calls can therefore reuse one adapter in any order, but
 * each call rewrites that adapter's command text and parameters. The FasteKonti getters return one
 * column of the first row as a string, or "" when there is no row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Has no fields, so all per-call state lives in the caller's adapter. Every method overwrites
    /// that adapter's command and parameters, and the class never disposes the adapter or its
    /// connection.
    /// </summary>
    public class db_finance_accounts : IDisposable
    {
        public db_finance_accounts()
        {
            
        }

        //********************  ALL Public Functions Below  *************
        //****************************************************************
        public DataTable get_finance_account(int account_no, SqlDataAdapter da)
        {
            // Returns the Finanskonti rows whose account_no matches for the active company. An
            // unknown number gives an empty table, not null, so callers should test Rows.Count.
            DataTable dt1 = new DataTable("Finanskonti");
            
            // The adapter is reused from call to call, so parameters left by the previous query
            // are removed first; without this, adding @Company again would leave stale or
            // duplicate parameters on the command.
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            // Every query in this class is restricted to Company = GlobalVar.ActiveId, so results
            // follow whichever company is active at the moment of the call.
            prm1.Value = GlobalVar.ActiveId;

            SqlParameter prm2 = da.SelectCommand.Parameters.Add("@account_no", SqlDbType.Int);
            prm2.Direction = ParameterDirection.Input;
            prm2.Value = account_no;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Finanskonti WHERE Company=@Company AND account_no = @account_no ";
            // Fill runs the command on the adapter's connection and opens and closes that
            // connection itself when the caller left it closed.
            da.Fill(dt1);
            
            return dt1;
        }
        
        public DataTable get_all_finance_accounts(bool with_totaling, bool with_headline, bool with_page_break, SqlDataAdapter da)
        {
            string sql = "SELECT * FROM Finanskonti WHERE Company=@Company ";
            if (!with_totaling) sql += "AND KontoType <> 'Sammentælling' ";
            if (!with_headline) sql += "AND KontoType <> 'Overskrift' ";
            if (!with_page_break) sql += "AND KontoType <> 'Sideskift' ";
            // Ordering by account_no ascending is applied after whichever exclusions were added,
            // so the result is in account number order whatever the flags.
            sql += "ORDER BY (account_no) ASC";

            DataTable dt = new DataTable("Finanskonti");

            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);
            
            return dt;
        }

        /// <summary>
        /// Lists postings in the date range whose MomsbelobRV is not '0', ordered by KontoNr.
        /// Unlike the two account-filtered overloads below, it has no account filter and does not
        /// require BilagsNr &gt; 0.
        /// </summary>
        public DataTable get_vat_period_records(DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            // Rows with a NULL MomsbelobRV fail the <> test as well as rows equal to '0', so both
            // are left out. The +0 in ORDER BY makes the server sort KontoNr as a number, so 9
            // comes before 10 rather than after it as in a text sort.
            string sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, MomsbelobRV " +
                         "FROM Finansposter " +
                         "WHERE Company=@Company AND (Dato Between @FraDato AND @TilDato) AND MomsbelobRV<>'0'" +
                         "ORDER BY (KontoNr +0) ASC";

            DataTable dt = new DataTable("Finansposter");
            
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            SqlParameter prm2 = da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.Date);
            prm2.Direction = ParameterDirection.Input;
            // Only the date part is bound, and BETWEEN includes both ends, so postings dated on
            // TilDato itself are returned. A FraDato later than TilDato matches nothing and yields
            // an empty table.
            prm2.Value = Convert.ToDateTime(FraDato.Date);

            SqlParameter prm3 = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.Date);
            prm3.Direction = ParameterDirection.Input;
            prm3.Value = Convert.ToDateTime(TilDato.Date);

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Applies the same date filter to postings on either of two accounts and returns BelobRV
        /// instead of MomsbelobRV. Passing the same number for both accounts gives the same rows as
        /// the single-account overload below.
        /// </summary>
        public DataTable get_vat_period_records(string _kontoInd, string _kontoUd, DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            // BilagsNr > 0 leaves out rows whose BilagsNr is zero, negative or NULL.
            string sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, BelobRV " +
                         "FROM Finansposter " +
                         "WHERE Company=@Company AND (KontoNr=@KontoInd OR KontoNr=@KontoUd) " +
                         "AND (Dato Between @FraDato AND @TilDato) AND BilagsNr>0 " +
                         "ORDER BY (KontoNr +0) ASC";

            DataTable dt = new DataTable("Finansposter");
            
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            SqlParameter prm2 = da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.Date);
            prm2.Direction = ParameterDirection.Input;
            prm2.Value = Convert.ToDateTime(FraDato.Date);

            SqlParameter prm3 = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.Date);
            prm3.Direction = ParameterDirection.Input;
            prm3.Value = Convert.ToDateTime(TilDato.Date);

            // Account numbers are bound as VarChar and compared with KontoNr as the given strings.
            // A null string is not sent as DBNull.Value, and SqlClient then reports the parameter
            // as not supplied.
            SqlParameter prm4 = da.SelectCommand.Parameters.Add("@KontoInd", SqlDbType.VarChar);
            prm4.Direction = ParameterDirection.Input;
            prm4.Value = _kontoInd;

            SqlParameter prm5 = da.SelectCommand.Parameters.Add("@KontoUd", SqlDbType.VarChar);
            prm5.Direction = ParameterDirection.Input;
            prm5.Value = _kontoUd;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Single-account form of the previous overload: the same columns, date range and BilagsNr
        /// &gt; 0 rule, with KontoNr matched to _konto alone.
        /// </summary>
        public DataTable get_vat_period_records(string _konto, DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            string sql = "SELECT Dato, BilagsNr, KontoNr, Tekst, BelobRV " +
                         "FROM Finansposter " +
                         "WHERE Company=@Company AND KontoNr=@KontoNr " +
                         "AND (Dato Between @FraDato AND @TilDato) AND BilagsNr>0 " +
                         "ORDER BY (KontoNr +0) ASC";

            DataTable dt = new DataTable("Finansposter");
            
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            SqlParameter prm2 = da.SelectCommand.Parameters.Add("@FraDato", SqlDbType.Date);
            prm2.Direction = ParameterDirection.Input;
            prm2.Value = Convert.ToDateTime(FraDato.Date);

            SqlParameter prm3 = da.SelectCommand.Parameters.Add("@TilDato", SqlDbType.Date);
            prm3.Direction = ParameterDirection.Input;
            prm3.Value = Convert.ToDateTime(TilDato.Date);

            SqlParameter prm4 = da.SelectCommand.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            prm4.Direction = ParameterDirection.Input;
            prm4.Value = _konto;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns every FasteKonti column of the active company's rows. The single-column getters
        /// below read fields of this same table one at a time.
        /// </summary>
        public DataTable get_faste_konti(SqlDataAdapter da)
        {
            string sql = "SELECT * FROM FasteKonti WHERE Company=@Company";

            DataTable dt = new DataTable("FasteKonti");

            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Reads OvfRes from the company's FasteKonti row. Only the first row is used, and with no
        /// ORDER BY the row picked among several is whichever the server returns first. No row
        /// gives "", and a NULL column also gives "" because DBNull.ToString returns an empty
        /// string.
        /// </summary>
        public string get_year_result_account(SqlDataAdapter da)
        {
            string sql = "SELECT OvfRes from FasteKonti Where Company = @Company ";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string OvfRes = "";
            // The row-count check keeps Rows[0] from throwing on an empty result.
            if (dt.Rows.Count != 0)
                OvfRes = dt.Rows[0]["OvfRes"].ToString();

            return OvfRes;
        }

        /// <summary>
        /// Same shape as get_year_result_account, reading Fejlkonto instead of OvfRes.
        /// </summary>
        public string get_error_account(SqlDataAdapter da)
        {
            string sql = "SELECT Fejlkonto from FasteKonti Where Company = @Company ";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string Fejlkonto = "";
            if (dt.Rows.Count != 0)
                Fejlkonto = dt.Rows[0]["Fejlkonto"].ToString();

            return Fejlkonto;
        }
        
        /// <summary>
        /// This getter and the eight after it repeat get_year_result_account with a different
        /// column. To add another fixed account, copy one of them and change both the column in the
        /// SQL and the name inside Rows[0][...]; a mismatch between the two makes the indexer
        /// throw.
        /// </summary>
        public string get_line_discount_sale_account(SqlDataAdapter da)
        {
            string sql = "SELECT LinjeRabatSalg from FasteKonti Where Company=@Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;
            
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["LinjeRabatSalg"].ToString();

            return account;
        }
        
        public string get_bottom_discount_sale_account(SqlDataAdapter da)
        {
            string sql = "SELECT BundRabatSalg from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["BundRabatSalg"].ToString();

            return account;
        }
        
        public string get_line_discount_purchase_account(SqlDataAdapter da)
        {
            string sql = "SELECT LinjeRabatKob from FasteKonti Where Company=@Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;
            
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["LinjeRabatKob"].ToString();

            return account;
        }
        
        public string get_bottom_discount_purchase_account(SqlDataAdapter da)
        {
            string sql = "SELECT BundRabatKob from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["BundRabatKob"].ToString();

            return account;
        }
        
        /// <summary>
        /// Reads RoundingAccount. As with the other getters, callers cannot tell a missing row from
        /// an empty or NULL column, since both give "".
        /// </summary>
        public string get_rounding_account(SqlDataAdapter da)
        {
            string sql = "SELECT RoundingAccount from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);
            
            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["RoundingAccount"].ToString();

            return account;
        }

        /// <summary>
        /// This getter and the three below read the four inventory columns, Afgang and Tilgang
        /// variants, of LagRegFinansKonto and LagFinansKonto.
        /// </summary>
        public string get_inven_finance_operation_takeoff_account(SqlDataAdapter da)
        {
            string sql = "SELECT LagRegFinansKontoAfgang from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["LagRegFinansKontoAfgang"].ToString();

            return account;
        }
        
        public string get_inven_finance_operation_approach_account(SqlDataAdapter da)
        {
            string sql = "SELECT LagRegFinansKontoTilgang from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["LagRegFinansKontoTilgang"].ToString();

            return account;
        }
        
        public string get_inven_finance_status_takeoff_account(SqlDataAdapter da)
        {
            string sql = "SELECT LagFinansKontoAfgang from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["LagFinansKontoAfgang"].ToString();

            return account;
        }
        
        public string get_inven_finance_status_approach_account(SqlDataAdapter da)
        {
            string sql = "SELECT LagFinansKontoTilgang from FasteKonti Where Company = @Company";

            DataTable dt = new DataTable("FasteKonti");
            da.SelectCommand.Parameters.Clear();
            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;

            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            string account = "";
            if (dt.Rows.Count != 0)
                account = dt.Rows[0]["LagFinansKontoTilgang"].ToString();

            return account;
        }
        
        /// <summary>
        /// Returns budget rows for one account whose period_value lies in the range, comparing both
        /// bounds as yyyyMMdd strings and ordering by period_value.
        /// </summary>
        public DataTable get_budget_on_account(DateTime budget_period_from, DateTime budget_period_to, int account_no, SqlDataAdapter da)
        {
            string s_from = budget_period_from.ToString("yyyyMMdd");
            // The end is moved one day on and compared with a strict <, so the whole last day is
            // included. For example, a range ending on the 31st becomes "< the 1st of the next
            // month", which still admits a period_value for the 31st. The format also drops any
            // time of day.
            string s_to = budget_period_to.AddDays(1).ToString("yyyyMMdd");

            DataTable dt = new DataTable("finance_budget");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // String comparison matches date order here only because yyyyMMdd is fixed width with
            // the year first; values stored in another layout would be compared character by
            // character.
            string sql = ("SELECT * FROM finance_budget WHERE Company = @Company AND (period_value >= @from) AND (period_value < @to) AND account_no = @account_no ORDER BY period_value");
            da.SelectCommand.CommandText = sql;

            SqlParameter prm1 = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm1.Direction = ParameterDirection.Input;
            prm1.Value = GlobalVar.ActiveId;
            // Both bounds are bound as NVarChar strings rather than dates, to match the string
            // form built above.
            SqlParameter prm2 = da.SelectCommand.Parameters.Add("@from", SqlDbType.NVarChar);
            prm2.Direction = ParameterDirection.Input;
            prm2.Value = s_from;
            SqlParameter prm3 = da.SelectCommand.Parameters.Add("@to", SqlDbType.NVarChar);
            prm3.Direction = ParameterDirection.Input;
            prm3.Value = s_to;
            SqlParameter prm4 = da.SelectCommand.Parameters.Add("@account_no", SqlDbType.Int);
            prm4.Direction = ParameterDirection.Input;
            prm4.Value = account_no;

            da.Fill(dt);

            return dt;
        }
        
        //*********************************************************
        //***********  IDisposable Tilføjelse Nedenfor  ***********
        //*********************************************************

        protected void Dispose(bool disposing)
        {

        }

        /// <summary>
        /// Releases nothing, because the class owns no resources and the adapter stays the caller's
        /// to dispose. The using blocks in db_finance_accounts_func call this after each query.
        /// </summary>
        public void Dispose()
        {
            
        }

        ~db_finance_accounts()
        {
            Dispose(false);
        }
    }
}
