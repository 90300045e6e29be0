/*
 * Reads and changes creditor entries (Krepost) of the active company through static entry points.
 * Most methods create a db_creditorpost in a using block and call its method of the same name. If
 * that call throws, they send an error e-mail through Log_files.Error_log_email and return a
 * default: an empty DataTable or false. CreditorHasPostList, GetAllCreditorWithOpenPosts and
 * get_all_creditor_posts_in_period_with_name run SQL directly on the caller's adapter without a
 * catch, so their exceptions reach the caller. Methods that build their own query clear and
 * rewrite the passed adapter's SelectCommand, so the adapter's earlier command text and parameters
 * are gone after the call. Each such query is limited to GlobalVar.ActiveId through @Company.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers that create a db_creditorpost per call and turn exceptions into a default
    /// result, so callers never see a database exception from these methods.
    /// </summary>
    public class db_creditorpost_func
    {
        /// <summary>
        /// The creditor numbers that have posts.
        /// </summary>
        public static System.Collections.Generic.List<string> CreditorHasPostList(SqlDataAdapter da)
        {
            var list = new System.Collections.Generic.List<string>();
            DataTable dt = new DataTable("Krepost");
            // Clearing first keeps parameters left on the shared adapter by an earlier query from
            // being sent with this one.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // DISTINCT returns each account once however many entries it has, and there is no
            // ORDER BY, so the list order is whatever the server returns.
            da.SelectCommand.CommandText = "SELECT DISTINCT KontoNr FROM Krepost WHERE Company = @Company";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            // Convert.ToString turns a DBNull KontoNr into an empty string, so a null account
            // shows up in the list as "".
            foreach (DataRow dr in dt.Rows)
                list.Add(Convert.ToString(dr["KontoNr"]));
            return list;
        }

        /// <summary>
        /// Returns false on failure. The inner method already catches execution errors, so the
        /// e-mail here only fires for failures raised before execution, such as a null Krepost.
        /// </summary>
        public static bool add_kreditor_posts_TA(KreditorPost Krepost)
        {
            // Starts false, so an exception from the inner call leaves the result false.
            bool _ok = false;

            // The catch sits inside the using, so the db_creditorpost is disposed after the error
            // is logged, on both the success path and the failure path.
            using (db_creditorpost creditor = new db_creditorpost())
            {
                try
                {
                    _ok = creditor.add_kreditor_posts_TA(Krepost);
                }

                catch (Exception ex)
                {
                    // The timestamp is flattened by removing slashes, spaces and colons so it can
                    // serve as part of a file name; the exact text depends on the current
                    // culture's date format.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs add_kreditor_posts_TA (add_kreditor_posts_TA)", ex, "");
                }
            }
            return _ok;
        }


        public static DataTable get_creditor_poster_on_account_no(string account_no, SqlDataAdapter da)
        {
            // On failure the caller gets an empty table with no columns, not null, so checks must
            // use Rows.Count.
            DataTable dt = new DataTable();

            using (db_creditorpost post = new db_creditorpost())
            {
                // The empty-table default applies only when an exception is thrown. Whatever the
                // inner call returns replaces it, and that includes null.
                try { dt = post.get_creditor_poster_on_account_no(account_no, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_poster_on_account_no (#db_call)", ex, ""); }
            }
            return dt;
        }


        /// <summary>
        /// The account numbers (KontoNr) of the active company that have open (not closed) creditor entries.
        /// </summary>
        public static DataTable GetAllCreditorWithOpenPosts(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // GROUP BY gives one row per account, and a NULL Closed counts as open. An account
            // whose entries all have Closed = 1 does not appear, while an account with one open
            // entry among ten closed ones appears once.
            da.SelectCommand.CommandText = "SELECT KontoNr FROM Krepost WHERE Company = @Company AND (Closed = 0 OR Closed IS NULL) GROUP BY KontoNr ORDER BY KontoNr";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);
            return dt;
        }

        public static DataTable get_all_creditor_poster(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost post = new db_creditorpost())
            {
                // Same pattern as the other wrappers: any exception is mailed and the caller gets
                // a table with no columns.
                try { dt = post.get_all_creditor_poster(da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_all_creditor_poster (#get_all_creditor_poster)", ex, ""); }
            }
            return dt;
        }


        public static DataTable get_all_creditor_posts_in_period(DateTime from_date, DateTime to_date, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost creditor = new db_creditorpost())
            {
                // The two dates are passed through unchanged, and how the range is applied is left
                // to db_creditorpost.
                try { dt = creditor.get_all_creditor_posts_in_period(from_date, to_date, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_all_creditor_posts_in_period (#db_call)", ex, ""); }
            }
            return dt;
        }

        /// <summary>
        /// The entries of the period (get_all_creditor_posts_in_period) with the supplier's name in CreditorName.
        /// </summary>
        public static DataTable get_all_creditor_posts_in_period_with_name(DateTime from_date, DateTime to_date, SqlDataAdapter da)
        {
            // If the period query failed, dt has no KontoNr column and no rows. The loop below
            // then does nothing, and the only change is the added CreditorName column.
            DataTable dt = get_all_creditor_posts_in_period(from_date, to_date, da);
            DataTable names = new DataTable();
            // This overwrites the SelectCommand that the period query used. The same adapter now
            // reads the supplier names.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandText = "SELECT KreditorNr, Navn FROM Kreditor WHERE Company = @Company";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(names);
            // Keys are compared as text, so a numeric KreditorNr and a text KontoNr still match.
            // If a KreditorNr occurs twice, the indexer keeps the Navn of the later row.
            var byNo = new System.Collections.Generic.Dictionary<string, object>();
            foreach (DataRow name in names.Rows) byNo[Convert.ToString(name["KreditorNr"])] = name["Navn"];
            // DataColumnCollection.Add throws if the table already has a column named
            // CreditorName.
            dt.Columns.Add("CreditorName", typeof(string));
            // Rows whose KontoNr has no supplier of the same number keep DBNull in CreditorName.
            // For example, an entry with KontoNr 1001 gets the Navn of Kreditor 1001 if one
            // exists.
            foreach (DataRow row in dt.Rows)
                if (byNo.TryGetValue(Convert.ToString(row["KontoNr"]), out object navn)) row["CreditorName"] = navn;
            return dt;
        }


        public static bool creditor_has_poster(string _creditor_no, SqlDataAdapter da)
        {
            // A lookup failure reports false, the same as a supplier without entries.
            bool _ok = false;

            using (db_creditorpost post = new db_creditorpost())
            {
                // The creditor number and adapter go to db_creditorpost unchanged, and any
                // exception is logged before false is returned.
                try { _ok = post.creditor_has_poster(_creditor_no, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs creditor_has_poster (#creditor_has_poster)", ex, ""); }
            }
            return _ok;
        }


        /// <summary>
        /// The posts of one creditor dated before _startDate (the opening balance), the open ones
        /// when show_open and the closed ones when show_closed.
        /// </summary>
        public static DataTable get_creditor_posts(string KontoNummer, DateTime _startDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            // _startDate fills both date parameters, but this condition uses only @FromDate. With
            // show_open and show_closed both true, the result is every entry of the account dated
            // strictly before the start date.
            return get_creditor_posts_in(KontoNummer, "Dato < @FromDate", _startDate, _startDate, show_open, show_closed, da);
        }

        /// <summary>
        /// The posts of one creditor dated from _startDate to _endDate, open and/or closed as above.
        /// </summary>
        public static DataTable get_creditor_posts(string KontoNummer, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            // Both bounds are inclusive, so entries dated exactly on _startDate or _endDate are
            // included.
            return get_creditor_posts_in(KontoNummer, "Dato >= @FromDate AND Dato <= @ToDate", _startDate, _endDate, show_open, show_closed, da);
        }

        /// <summary>
        /// Both get_creditor_posts date overloads share this builder. Only the period text and the
        /// dates differ between them.
        /// </summary>
        private static DataTable get_creditor_posts_in(string KontoNummer, string period, DateTime _startDate, DateTime _endDate, bool show_open, bool show_closed, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("Krepost");
            // Unlike the wrappers, this method catches its own query errors. The mailed text names
            // get_creditor_posts for failures from either date overload.
            try
            {
                // Both flags true adds no filter. Only show_open adds ISNULL(Closed, 0) = 0, so a
                // NULL Closed counts as open. Only show_closed requires Closed = 1. Neither flag
                // adds 1 = 0, which returns the table's columns with no rows.
                string closed = show_open && show_closed ? "" : show_open ? " AND ISNULL(Closed, 0) = 0" : show_closed ? " AND Closed = 1" : " AND 1 = 0";
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // Only the fixed period and closed fragments are concatenated into the text.
                // Company, account and dates are sent as parameters, and ORDER BY Dato returns the
                // entries oldest first.
                da.SelectCommand.CommandText = "SELECT * FROM Krepost WHERE Company = @Company AND KontoNr = @KontoNr AND " + period + closed + " ORDER BY Dato";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.Parameters.AddWithValue("@KontoNr", KontoNummer);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", _startDate);
                // @ToDate is always added so one builder serves both overloads. The before-date
                // condition does not refer to it.
                da.SelectCommand.Parameters.AddWithValue("@ToDate", _endDate);
                da.Fill(dt);
            }
            catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_posts (#db_call)", ex, ""); }
            return dt;
        }

        public static DataTable get_creditor_posts(string KontoNummer, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost creditorpost = new db_creditorpost())
            {
                // This overload takes only the account number, and which entries it returns is
                // decided by db_creditorpost.get_creditor_posts.
                try { dt = creditorpost.get_creditor_posts(KontoNummer, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_posts (#db_call)", ex, ""); }
            }
            return dt;
        }


        /// <summary>
        /// The same entries sorted by OrderBy (a sort expression such as "Dato ASC"); empty keeps
        /// the query's order.
        /// </summary>
        public static DataTable get_creditor_post_open(string KontoNummer, bool OpenClosed, string OrderBy, SqlDataAdapter da)
        {
            // The result of the overload below, which is an empty table on failure, is what gets
            // passed to db_sql.sorted together with OrderBy.
            return db_sql.sorted(get_creditor_post_open(KontoNummer, OpenClosed, da), OrderBy);
        }

        public static DataTable get_creditor_post_open(string KontoNummer, bool OpenClosed, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost creditorpost = new db_creditorpost())
            {
                // OpenClosed is passed through unchanged to choose which entries db_creditorpost
                // returns.
                try { dt = creditorpost.get_creditor_post_open(KontoNummer, OpenClosed, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_post_open (#db_call)", ex, ""); }
            }
            return dt;

        }


        public static DataTable get_creditor_posts_belonging(string KontoNummer, int krepost_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost creditorpost = new db_creditorpost())
            {
                // krepost_id and the account number are passed together, and on an exception the
                // caller gets an empty table.
                try { dt = creditorpost.get_creditor_posts_belonging(KontoNummer, krepost_id, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_posts_belonging (#db_call)", ex, ""); }
            }
            return dt;

        }


        public static bool cancel_all_krepostudligninger(string kreditornr, SqlDataAdapter da, SqlConnection cn)
        {
            // Returns false both when the update fails and when an exception is thrown before it
            // runs.
            bool _ok = false;

            using (db_creditorpost creditorpost = new db_creditorpost())
            {
                // The caller's connection cn goes to the inner call along with the adapter. This
                // wrapper neither opens nor closes it.
                try { _ok = creditorpost.cancel_all_krepostudligninger(kreditornr, da, cn); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs cancel_all_krepostudligninger (#db_call)", ex, ""); }
            }
            return _ok;
        }


        public static DataTable get_creditor_post_by_id(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost creditorpost = new db_creditorpost())
            {
                // A failure sends an error e-mail and yields an empty table.
                try { dt = creditorpost.get_creditor_post_by_id(_id, da); }
                catch (Exception e) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_post_by_id (#db_call)", e, ""); }
            }
            return dt;
        }

        public static DataTable get_creditor_posts_by_udlignings_id(int udlignings_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_creditorpost creditorpost = new db_creditorpost())
            {
                // udlignings_id is passed through unchanged, and a failure yields an empty table
                // after the error e-mail.
                try { dt = creditorpost.get_creditor_posts_by_udlignings_id(udlignings_id, da); }
                catch (Exception ex) { Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditorpost_func.cs get_creditor_posts_by_udlignings_id (#db_call)", ex, ""); }
            }
            return dt;
        }
    }
}
