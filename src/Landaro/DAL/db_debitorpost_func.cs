/*
 * Gives the rest of the program static access to the customer-entry table Debpost. Most methods
 * create a db_debitorpost in a using block and pass their arguments unchanged to its method of the
 * same name. Any exception is turned into a logged error mail and a neutral result: false, 0,
 * null, or a new DataTable with no columns. A few methods run their own SQL through the caller's
 * SqlDataAdapter, overwrite its SelectCommand and limit the query to the company in
 * GlobalVar.ActiveId. create_debitor_transaction instead builds an INSERT on the shared GlobalVar
 * connection and transaction, and others filter, sort or add names to a fetched table in memory.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;
using System.Windows.Forms;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds only static methods, so no state is kept between calls; each method works on the
    /// adapter, connection or GlobalVar values it receives or reads at call time.
    /// </summary>
    public class db_debitorpost_func
    {
        public db_debitorpost_func() {
        }

        /// <summary>
        /// Returns false both when db_debitorpost reports no entries for the customer and when the
        /// lookup throws, because the exception is only logged and never rethrown.
        /// </summary>
        public static Boolean debitor_has_poster(string _debitor_no, SqlDataAdapter da)
        {
            Boolean got_result = false;
            using (db_debitorpost postHandler = new db_debitorpost())
            {
                try
                {
                    got_result = postHandler.debitor_has_poster(_debitor_no, da);
                }
                catch (Exception error)
                {
                    // The second argument is a timestamp from DateTime.Now in the current culture,
                    // with slashes and spaces turned into underscores and colons removed; other
                    // separators, such as dots, are left as they are. Every catch block below
                    // builds it the same way.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs debitor_has_poster (#debitor_has_poster)", error, "");
                }
                finally
                {
                }
            }
            return got_result;
        }

        /// <summary>
        /// The account numbers (KontoNr) of the active company that have open (not closed) customer entries.
        /// </summary>
        public static DataTable GetAllDebitorWithOpenPosts(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Debpost");
            // Unlike the wrappers, this method runs its own query with no try/catch, so a failing
            // Fill throws to the caller. da must already have a SelectCommand, and its text, type
            // and parameters stay overwritten after the call. Clearing first means only @Company
            // is sent.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Closed = 0 and Closed IS NULL both count as open. GROUP BY gives each account one
            // row however many open entries it has; for example, an account with three open
            // entries and one closed entry yields one row.
            da.SelectCommand.CommandText = "SELECT KontoNr FROM Debpost WHERE Company = @Company AND (Closed = 0 OR Closed IS NULL) GROUP BY KontoNr ORDER BY KontoNr";
            // GlobalVar.ActiveId is read at call time, so the result follows whichever company is
            // active at that moment.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            return dt;
        }

        public static DataTable get_all_debitor_posts(SqlDataAdapter da)
        {
            // Starts as an empty table with no columns; if db_debitorpost throws, this is what the
            // caller gets back, with the error only in the log.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_all_debitor_posts(da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_all_debitor_posts (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        /// <summary>
        /// As get_all_debitor_posts; with only_open the settled entries (Closed) are left out.
        /// </summary>
        public static DataTable get_all_debitor_posts(SqlDataAdapter da, bool only_open)
        {
            // Fetches the full set through the wrapper above, then filters in memory rather than
            // in SQL, so every entry is still read from the database.
            DataTable debpostTable = get_all_debitor_posts(da);
            if (only_open)
            {
                // Clone copies only the schema, so the filtered table starts empty with the same
                // columns, and ImportRow copies each matching row's values into it.
                DataTable openTable = debpostTable.Clone();
                // The filter uses DataColumn expression syntax, not SQL, and compares Closed with
                // the boolean literal false; only rows for which that comparison holds are copied.
                foreach (DataRow row in debpostTable.Select("Closed = false")) openTable.ImportRow(row);
                return openTable;
            }
            // With only_open false, the wrapper's table is returned as it came, including the
            // column-less empty table after a logged error.
            return debpostTable;
        }

        public static DataTable get_all_debitor_posts_in_period(DateTime from_date, DateTime to_date, SqlDataAdapter da)
        {
            // Both dates are passed on unchanged; any handling of their time part is left to
            // db_debitorpost.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_all_debitor_posts_in_period(from_date, to_date, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_all_debitor_posts_in_period (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        /// <summary>
        /// The entries of the period (get_all_debitor_posts_in_period) with the customer's name in CustomerName.
        /// </summary>
        public static DataTable get_all_debitor_posts_in_period_with_name(DateTime from_date, DateTime to_date, SqlDataAdapter da)
        {
            // The period rows are fetched first. The name query then reuses the same adapter, so
            // when this method returns, da's SelectCommand holds the Debitor name query and its
            // @Company parameter.
            DataTable dt = get_all_debitor_posts_in_period(from_date, to_date, da);
            DataTable names = new DataTable();
            // Clearing removes whatever parameters the period lookup left on the shared command
            // before @Company is added. Unlike the wrappers, this query is not guarded by
            // try/catch, so a failing Fill throws to the caller.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandText = "SELECT DebitorNr, Navn FROM Debitor WHERE Company = @Company";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(names);
            // Keys are customer numbers as strings. If a DebitorNr appears twice, the last Navn
            // read wins, and a DBNull number becomes the empty-string key, because
            // Convert.ToString returns an empty string for DBNull.
            var byNo = new System.Collections.Generic.Dictionary<string, object>();
            foreach (DataRow name in names.Rows) byNo[Convert.ToString(name["DebitorNr"])] = name["Navn"];
            // The new column starts as DBNull in every row, so an entry whose KontoNr has no
            // matching Debitor keeps a null CustomerName.
            dt.Columns.Add("CustomerName", typeof(string));
            // Matching is exact string equality after Convert.ToString. For example, KontoNr 1001
            // finds DebitorNr "1001" whether either column holds numbers or text, but "01001"
            // would not match "1001".
            foreach (DataRow row in dt.Rows)
                if (byNo.TryGetValue(Convert.ToString(row["KontoNr"]), out object navn)) row["CustomerName"] = navn;
            return dt;
        }

        public static DataTable get_debitor_posts(String KontoNummer, SqlDataAdapter da)
        {
            // All entries of one account. After a logged exception the caller gets a table with no
            // columns and no rows, so an empty result does not by itself tell an account with no
            // entries from a failed lookup.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts(KontoNummer, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts(String KontoNummer, DateTime _toDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            // Passes the cutoff date and both open/closed switches on unchanged; how show_open and
            // show_closed combine is decided in db_debitorpost.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts(KontoNummer, _toDate, show_open, show_closed, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts (#db_call02)", error, "");
                }
                finally
                {
                }
            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts(String KontoNummer, DateTime _fromDate, DateTime _toDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            // Same as the overload above with a lower date bound added; a failure is logged under
            // the same label as that overload.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts(KontoNummer, _fromDate, _toDate, show_open, show_closed, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts (#db_call02)", error, "");
                }
                finally
                {
                }
            }
            return debpostTable;
        }
        
        //Normal
        public static Boolean add_debitor_posts(DebitorPost Debpost, SqlDataAdapter da, SqlConnection cn)
        {
            // False covers both a reported failure from db_debitorpost and an exception, which is
            // only logged; the caller's adapter and connection are passed straight through.
            bool is_added = false;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    is_added = DBDebpost.add_debitor_posts(Debpost, da, cn);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs add_debitor_posts (#db_call)", error, "");
                }
                finally
                {
                }
            }
            return is_added;
        }

        //Normal
        public static Boolean create_debitor_record(DebitorPost Debpost, SqlDataAdapter da, SqlConnection cn)
        {
            // Same pattern as add_debitor_posts, going to create_debitor_record: false means
            // either that db_debitorpost returned false or that it threw and the error was logged.
            bool is_added = false;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    is_added = DBDebpost.create_debitor_record(Debpost, da, cn);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs create_debitor_record (#create_debitor_record)", error, "");
                }
                finally
                {
                }
            }
            return is_added;
        }

        public static Boolean create_debitor_transaction(Utilities.Enities.debtor_transactions.debtor_transaction Debpost)
        {
            // Boxed DBNull used as the fallback for optional columns. The conditionals below have
            // type object, so either the entity's value or this can be assigned.
            object nullVal = DBNull.Value;
            bool is_added = false;
            string sqlinsert = "";

            // Twenty-seven columns and twenty-seven parameters, bound by name rather than by
            // position. Company always comes from GlobalVar.ActiveId, never from the entity.
            sqlinsert = "INSERT INTO Debpost (Company, Dato, Forfaldsdato, BilagsNr, doc_type, Tekst, KontoNr, BelobRV, MomsbelobRV, Valuta, BelobVAL, MomsbelobVAL, Kurs, Dim, BilagsType, UdligningsID, Closed, TransAkt, MomsKode, MomsPct, AppUsers_id, unique_guid, proj_hvd_id, art_id, employee_id, UdlignetBelobRV, tax_code) VALUES(@Company, @Dato, @Forfaldsdato, @BilagsNr, @doc_type, @Tekst, @KontoNr, @BelobRV, @MomsbelobRV, @Valuta, @BelobVAL, @MomsbelobVAL, @Kurs, @Dim, @BilagsType, @UdligningsID, @Closed, @TransAkt, @MomsKode, @MomsPct, @AppUsers_id, @unique_guid, @proj_hvd_id, @art_id, @employee_id, @UdlignetBelobRV, @tax_code)";

            // The insert runs on GlobalVar.sqlTransactiontrackingConnection inside
            // GlobalVar.Transaction, so that connection must be open and the transaction begun
            // before the call, and committing or rolling back is up to the caller. A command on a
            // connection with a pending local transaction must carry that transaction, or
            // ExecuteNonQuery throws.
            SqlCommand cmdAdd = new SqlCommand(sqlinsert, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            //Add paramaeters
            SqlParameter paraCompany = cmdAdd.Parameters.Add("@Company", SqlDbType.Int);
            paraCompany.Direction = ParameterDirection.Input;
            // The active company at the moment of the insert; switching companies before
            // committing does not change rows already written.
            paraCompany.Value = GlobalVar.ActiveId;

            SqlParameter paraDato = cmdAdd.Parameters.Add("@Dato", SqlDbType.Date);
            paraDato.Direction = ParameterDirection.Input;
            // A missing posting date or due date falls back to today, so this method never writes
            // NULL to either column. For example, an entity with only Dato set gets a due date of
            // today, not of Dato.
            paraDato.Value = (Debpost.Dato.HasValue ? Debpost.Dato : DateTime.Today.Date);

            SqlParameter paraForfaldsdato = cmdAdd.Parameters.Add("@Forfaldsdato", SqlDbType.Date);
            paraForfaldsdato.Direction = ParameterDirection.Input;
            paraForfaldsdato.Value = (Debpost.Forfaldsdato.HasValue ? Debpost.Forfaldsdato : DateTime.Today.Date);

            SqlParameter paraBilagsNr = cmdAdd.Parameters.Add("@BilagsNr", SqlDbType.Int);
            paraBilagsNr.Direction = ParameterDirection.Input;
            // Optional integer keys such as the document number and document type go in as DBNull
            // when unset, not as 0.
            paraBilagsNr.Value = (Debpost.BilagsNr.HasValue ? Debpost.BilagsNr : nullVal);

            SqlParameter paradoc_type = cmdAdd.Parameters.Add("@doc_type", SqlDbType.Int);
            paradoc_type.Direction = ParameterDirection.Input;
            paradoc_type.Value = (Debpost.doc_type.HasValue ? Debpost.doc_type : nullVal);

            SqlParameter paraTekst = cmdAdd.Parameters.Add("@Tekst", SqlDbType.VarChar);
            paraTekst.Direction = ParameterDirection.Input;
            // Text, account number, currency and dimension are passed as given; a null here is
            // turned into DBNull.
            paraTekst.Value = Debpost.Tekst ?? nullVal;

            SqlParameter paraKontoNr = cmdAdd.Parameters.Add("@KontoNr", SqlDbType.VarChar);
            paraKontoNr.Direction = ParameterDirection.Input;
            paraKontoNr.Value = Debpost.KontoNr ?? nullVal;

            SqlParameter paraBelobRV = cmdAdd.Parameters.Add("@BelobRV", SqlDbType.Decimal);
            paraBelobRV.Direction = ParameterDirection.Input;
            // Unset amounts, VAT amounts, exchange rate, VAT percent and settled amount all become
            // 0.00m rather than DBNull.
            paraBelobRV.Value = (Debpost.BelobRV.HasValue ? Debpost.BelobRV : 0.00m);

            SqlParameter paraMomsbelobRV = cmdAdd.Parameters.Add("@MomsbelobRV", SqlDbType.Decimal);
            paraMomsbelobRV.Direction = ParameterDirection.Input;
            paraMomsbelobRV.Value = (Debpost.MomsbelobRV.HasValue ? Debpost.MomsbelobRV : 0.00m);

            SqlParameter paraValuta = cmdAdd.Parameters.Add("@Valuta", SqlDbType.VarChar);
            paraValuta.Direction = ParameterDirection.Input;
            paraValuta.Value = Debpost.Valuta ?? nullVal;

            SqlParameter paraBelobVAL = cmdAdd.Parameters.Add("@BelobVAL", SqlDbType.Decimal);
            paraBelobVAL.Direction = ParameterDirection.Input;
            paraBelobVAL.Value = (Debpost.BelobVAL.HasValue ? Debpost.BelobVAL : 0.00m);

            SqlParameter paraMomsbelobVAL = cmdAdd.Parameters.Add("@MomsbelobVAL", SqlDbType.Decimal);
            paraMomsbelobVAL.Direction = ParameterDirection.Input;
            paraMomsbelobVAL.Value = (Debpost.MomsbelobVAL.HasValue ? Debpost.MomsbelobVAL : 0.00m);

            SqlParameter paraKurs = cmdAdd.Parameters.Add("@Kurs", SqlDbType.Decimal);
            paraKurs.Direction = ParameterDirection.Input;
            // An unset Kurs is stored as 0, the same default as the amounts, not as 1.
            paraKurs.Value = (Debpost.Kurs.HasValue ? Debpost.Kurs : 0.00m);

            SqlParameter paraDim = cmdAdd.Parameters.Add("@Dim", SqlDbType.VarChar);
            paraDim.Direction = ParameterDirection.Input;
            paraDim.Value = Debpost.Dim ?? nullVal;

            SqlParameter paraBilagsType = cmdAdd.Parameters.Add("@BilagsType", SqlDbType.VarChar);
            paraBilagsType.Direction = ParameterDirection.Input;
            // An unset document type is stored as "F"; any other value is written exactly as
            // given.
            paraBilagsType.Value = Debpost.BilagsType ?? "F";

            SqlParameter paraUdligningsID = cmdAdd.Parameters.Add("@UdligningsID", SqlDbType.Int);
            paraUdligningsID.Direction = ParameterDirection.Input;
            paraUdligningsID.Value = (Debpost.UdligningsID.HasValue ? Debpost.UdligningsID : nullVal);

            SqlParameter paraTransAkt = cmdAdd.Parameters.Add("@TransAkt", SqlDbType.BigInt);
            paraTransAkt.Direction = ParameterDirection.Input;
            // TransAkt defaults to 0, widened to long for the BigInt parameter, rather than to
            // DBNull like most other optional numbers.
            paraTransAkt.Value = (Debpost.TransAkt.HasValue ? Debpost.TransAkt : 0);

            SqlParameter paraMomsKode = cmdAdd.Parameters.Add("@MomsKode", SqlDbType.Int);
            paraMomsKode.Direction = ParameterDirection.Input;
            paraMomsKode.Value = (Debpost.MomsKode.HasValue ? Debpost.MomsKode : nullVal);

            SqlParameter paraMomsPct = cmdAdd.Parameters.Add("@MomsPct", SqlDbType.Decimal);
            paraMomsPct.Direction = ParameterDirection.Input;
            paraMomsPct.Value = (Debpost.MomsPct.HasValue ? Debpost.MomsPct : 0.00m);

            SqlParameter paraAppUsers_id = cmdAdd.Parameters.Add("@AppUsers_id", SqlDbType.Int);
            paraAppUsers_id.Direction = ParameterDirection.Input;
            paraAppUsers_id.Value = (Debpost.AppUsers_id.HasValue ? Debpost.AppUsers_id : nullVal);

            SqlParameter paraunique_guid = cmdAdd.Parameters.Add("@unique_guid", SqlDbType.NVarChar);
            paraunique_guid.Direction = ParameterDirection.Input;
            // The guid is written as its string form into an NVarChar parameter; a null reference
            // becomes DBNull.
            paraunique_guid.Value = (Debpost.unique_guid != null ? Debpost.unique_guid.ToString() : nullVal);

            SqlParameter paraproj_hvd_id = cmdAdd.Parameters.Add("@proj_hvd_id", SqlDbType.Int);
            paraproj_hvd_id.Direction = ParameterDirection.Input;
            paraproj_hvd_id.Value = (Debpost.proj_hvd_id.HasValue ? Debpost.proj_hvd_id : nullVal);

            SqlParameter paraart_id = cmdAdd.Parameters.Add("@art_id", SqlDbType.Int);
            paraart_id.Direction = ParameterDirection.Input;
            paraart_id.Value = (Debpost.art_id.HasValue ? Debpost.art_id : nullVal);

            SqlParameter paraemployee_id = cmdAdd.Parameters.Add("@employee_id", SqlDbType.Int);
            paraemployee_id.Direction = ParameterDirection.Input;
            paraemployee_id.Value = (Debpost.employee_id.HasValue ? Debpost.employee_id : nullVal);

            SqlParameter paraClosed = cmdAdd.Parameters.Add("@Closed", SqlDbType.Bit);
            paraClosed.Direction = ParameterDirection.Input;
            // A new entry is written as open (false) unless the entity sets Closed.
            paraClosed.Value = (Debpost.Closed.HasValue ? Debpost.Closed : false);

            SqlParameter paraUdlignetBelobRV = cmdAdd.Parameters.Add("@UdlignetBelobRV", SqlDbType.Decimal);
            paraUdlignetBelobRV.Direction = ParameterDirection.Input;
            paraUdlignetBelobRV.Value = (Debpost.UdlignetBelobRV.HasValue ? Debpost.UdlignetBelobRV : 0.00m);

            SqlParameter paratax_code = cmdAdd.Parameters.Add("@tax_code", SqlDbType.Int);
            paratax_code.Direction = ParameterDirection.Input;
            // tax_code is assigned directly, with no default or DBNull conversion applied.
            paratax_code.Value = Debpost.tax_code;

            try
            {
                // Assigns the same connection object the constructor already set.
                cmdAdd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // Only SqlException is caught. Errors such as a closed connection or a missing
                // transaction surface as InvalidOperationException and reach the caller unlogged.
                cmdAdd.ExecuteNonQuery();
                // True means only that no exception occurred; the number of affected rows returned
                // by ExecuteNonQuery is not checked.
                is_added = true;

            }
            catch (SqlException error2)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_poster_func.cs create_finance_transaction() (#create_finance_transaction)", error2, "");
                is_added = false;
            }

            return is_added;
        }

        public static Boolean add_debitor_posts_TA(DebitorPost Debpost)
        {
            // Takes no adapter or connection; db_debitorpost.add_debitor_posts_TA decides which
            // connection it uses. As elsewhere, false covers both a reported failure and a logged
            // exception.
            bool is_added = false;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    is_added = DBDebpost.add_debitor_posts_TA(Debpost);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs add_debitor_posts_TA (#db_debitorpost)", error, "");
                }
                finally
                {
                }
            }
            return is_added;

        }

        public static DataTable get_debitor_posts_aldersopdelt(String KontoNummer, DateTime _fromDate, DateTime _toDate, SqlDataAdapter da)
        {
            // Passes the account and both dates to db_debitorpost unchanged and returns its table,
            // or an empty column-less table after a logged error.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_aldersopdelt(KontoNummer, _fromDate, _toDate, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_aldersopdelt (#db_call)", error, "");
                }
                finally
                {
                }
            }
            return debpostTable;
        }

        //Returns integer with 0 if any error occurs
        public static int get_debitor_posts_open_count(String KontoNummer, SqlDataAdapter da)
        {
            // Zero is both the count for an account with no open entries and the result after a
            // logged exception, so the value alone does not tell the two apart.
            int open_count = 0;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    open_count = DBDebpost.get_debitor_posts_open_count(KontoNummer, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_open_debposter_count (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return open_count;
        }

        public static DataTable get_debitor_posts_with_external_no(String KontoNummer, SqlDataAdapter da)
        {
            // Returns db_debitorpost's table for the account, or a column-less empty table when
            // that call throws.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_with_external_no(KontoNummer, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_with_external_no (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        /// <summary>
        /// The same entries sorted by OrderBy (a sort expression such as "Dato ASC"); empty keeps
        /// the query's order.
        /// </summary>
        public static DataTable get_debitor_posts_open(String KontoNummer, bool OpenClosed, string OrderBy, SqlDataAdapter da)
        {
            // The unsorted table comes from the overload below, including its empty table on
            // error, and is then passed to db_sql.sorted with the caller's sort expression.
            return db_sql.sorted(get_debitor_posts_open(KontoNummer, OpenClosed, da), OrderBy);
        }

        public static DataTable get_debitor_posts_open(String KontoNummer, bool OpenClosed, SqlDataAdapter da)
        {
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    // Forwards to db_debitorpost.get_debitor_post_open, whose name has no plural
                    // s; OpenClosed is passed on as given.
                    debpostTable = DBDebpost.get_debitor_post_open(KontoNummer, OpenClosed, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_open (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts_belonging(String KontoNummer, int debpost_id, SqlDataAdapter da)
        {
            // Forwards the account number and the entry id together, so both must refer to the
            // same customer for db_debitorpost to find the related entries.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_belonging(KontoNummer, debpost_id, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_Belonging (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_post_by_id(int id, SqlDataAdapter da)
        {
            // Returns a table rather than a single row; after a logged error it has neither rows
            // nor columns.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_post_by_id(id, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_post_by_id (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts_by_udlignings_id(int udlignings_id, SqlDataAdapter da)
        {
            //Finds all debsposter with the given _udlignings_id
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_by_udlignings_id(udlignings_id, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_by_udlignings_id (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts_by_bilags_nr(int _bilansNr, string _bilagsType, string _debitorNr, SqlDataAdapter da)
        {
            // Document number, document type and customer number are passed on together; none of
            // them is checked or defaulted here.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_by_bilags_nr(_bilansNr, _bilagsType, _debitorNr, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_by_bilags_nr (#db_call)", error, "");
                }
                finally
                {
                }
            }
            return debpostTable;
        }

        //Returns null if any error occurs
        public static decimal? get_debitor_posts_sum_on_date(String _debitorNo, DateTime _date, bool is_closed, SqlDataAdapter da)
        {
            // Starts as null, so a logged exception returns null, which differs from a real sum of
            // 0; callers need to check HasValue before using the result.
            decimal? dsum = null;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    dsum = DBDebpost.get_debitor_posts_sum_on_date(_debitorNo, _date, is_closed, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_sum_on_date (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return dsum;
        }

        public static DataTable get_debitor_posts_on_date(String _debitorNo, DateTime _date, bool is_closed, SqlDataAdapter da)
        {
            // Same arguments as get_debitor_posts_sum_on_date, but returns the entries themselves
            // instead of their total.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_on_date(_debitorNo, _date, is_closed, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_on_date (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts_open(String KontoNummer, bool? OpenClosed, DateTime _toDate, bool _forfald, SqlDataAdapter da)
        {
            // OpenClosed is nullable here, unlike the three-argument overload, and null is passed
            // on to db_debitorpost unchanged.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_open(KontoNummer, OpenClosed, _toDate, _forfald, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_post_open (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static bool upd_debitor_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            // False covers both a failed update reported by db_debitorpost and a logged exception;
            // the entry id and mobile id are passed on unchanged.
            bool is_updated = false;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    is_updated = DBDebpost.upd_debitor_mobil_id(id, mobil_id, da, cn);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs upd_debitor_mobil_id (#db_call)", error, "");
                }
                finally
                {
                }
            }
            return is_updated;
        }


        /// <summary>
        /// The entries of the account posted from _fromDate through the whole day of _toDate, newest first.
        /// </summary>
        public static DataTable get_debitor_poster_on_account_no(DateTime _fromDate, DateTime _toDate, string account_no, SqlDataAdapter da)
        {
            // Loads every entry of the account through the overload below and filters in memory,
            // so the date range does not reduce what is read from the database.
            DataTable allTable = get_debitor_poster_on_account_no(account_no, da);
            // Clone copies only the schema; matching rows are added with ImportRow in the order of
            // the full table.
            DataTable periodTable = allTable.Clone();
            // Rows with a null Dato are skipped. _fromDate counts from midnight of its day, and
            // the upper bound is the midnight after _toDate's day. For example, a _toDate of day 5
            // at 14:00 becomes midnight starting day 6, so an entry at 23:59 on day 5 is kept and
            // one on day 6 is not. The cast expects Dato to hold DateTime values.
            foreach (DataRow row in allTable.Rows)
                if (row["Dato"] != DBNull.Value && (DateTime)row["Dato"] >= _fromDate.Date && (DateTime)row["Dato"] < _toDate.Date.AddDays(1))
                    periodTable.ImportRow(row);
            // After a logged error in the account lookup, the full table has no columns, so the
            // result is an empty table too.
            return periodTable;
        }

        public static DataTable get_debitor_poster_on_account_no(string account_no, SqlDataAdapter da)
        {
            // Returns every entry of the account as db_debitorpost fills it, or an empty
            // column-less table when that call throws.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_poster_on_account_no(account_no, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_poster_on_account_no (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static bool cancel_all_debpostudligninger(string debitor_no, SqlDataAdapter da, SqlConnection cn)
        {
            // Passes the customer number with the caller's adapter and connection; false covers
            // both a reported failure and a logged exception.
            bool cancelled = false;

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    cancelled = DBDebpost.cancel_all_debpostudligninger(debitor_no, da, cn);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_poster_on_account_no (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return cancelled;
        }

        public static DataTable get_debitor_posts_rykker_by_id(int id, SqlDataAdapter da)
        {
            // Passes the id through unchanged and returns db_debitorpost's table, or an empty
            // table after a logged error.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_rykker_by_id(id, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_rykker_by_id (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }

        public static DataTable get_debitor_posts_by_Rcode_Rdate(String KontoNummer, int _reminderCode, DateTime _lastReminder, SqlDataAdapter da)
        {
            // The account, reminder code and last reminder date are forwarded unchanged; the
            // selection itself is made in db_debitorpost.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_posts_by_Rcode_Rdate(KontoNummer, _reminderCode, _lastReminder, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_posts_by_Rcode_Rdate (#db_call)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }


        public static DataTable get_debitor_rykker_text(SqlDataAdapter da)
        {
            // Takes only the adapter, so no code or account narrows the lookup here; an empty
            // table after a logged error.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_rykker_text(da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_rykker_text (#db_call)", error, "");
                }
                finally
                {
                }
            }
            return debpostTable;
        }


        public static DataTable get_debitor_rykker_text(int _reminderCode, SqlDataAdapter da)
        {
            // Same as the overload above, narrowed to one reminder code; its failures are logged
            // with their own label.
            DataTable debpostTable = new DataTable();

            using (db_debitorpost DBDebpost = new db_debitorpost())
            {
                try
                {
                    debpostTable = DBDebpost.get_debitor_rykker_text(_reminderCode, da);
                }
                catch (Exception error)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs get_debitor_rykker_text (#db_call02)", error, "");
                }
                finally
                {
                }

            }
            return debpostTable;
        }
    }
}
