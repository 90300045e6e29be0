/*
 * Fetches abb types, kart rows and lines as DataTables for the caller's SqlDataAdapter. Most
 * methods follow one pattern: create a db_abb, call its method of the same name with the same
 * arguments, catch and report any exception through Log_files.Error_log_email, then return
 * whatever table was set. The status overload of get_abb_lines_by_debitor is the exception: it
 * builds and runs its own query on the adapter and does not catch. The caller owns the adapter and
 * its connection in every case.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Transactions;

namespace Landaro.DAL
{
    #region db_abb_func
    /// <summary>
    /// Static wrappers over db_abb. Each opens and disposes its own db_abb, logs and e-mails any
    /// exception, and returns an empty DataTable on failure.
    /// </summary>
    public class db_abb_func
    {
        /// <summary>
        /// The adapter is handed to db_abb unchanged, so db_abb decides which query runs and on
        /// which connection.
        /// </summary>
        public static DataTable get_all_abb_types(SqlDataAdapter da)
        {
            // The table is created before the call, so a throw leaves this empty table in place
            // and the caller never gets null.
            DataTable ret_dataTable = new DataTable();
            // The using block disposes the db_abb after the catch has run, whether or not the call
            // threw.
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    ret_dataTable = obj_db_abb.get_all_abb_types(da);
                }
                catch (Exception ex)
                {
                    // The timestamp is DateTime.Now in the current culture's format with slashes
                    // and spaces turned into underscores and colons removed, so a time of 14:05:09
                    // appears as 140509.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_all_abb_types() (#db_call)", ex, "");
                }
            }
            // This line runs after success and after a caught failure alike, so no exception from
            // db_abb reaches the caller.
            return ret_dataTable;
        }
        /// <summary>
        /// Looks up by type id. On failure it returns an empty table.
        /// </summary>
        public static DataTable get_abb_type_by_id(int abb_type_id, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // abb_type_id is forwarded as given. A zero or negative id is not checked
                    // here.
                    ret_dataTable = obj_db_abb.get_abb_type_by_id(abb_type_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_type_by_id() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_all_abb_kart(SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // Same wrapper pattern as get_all_abb_types, with its own label in the log
                    // text.
                    ret_dataTable = obj_db_abb.get_all_abb_kart(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_all_abb_kart() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        /// <summary>
        /// Looks up by debitor number. No rows may mean either no match or a failed call.
        /// </summary>
        public static DataTable get_abb_kart_by_debitor(string debitor_no, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // A null debitor_no is forwarded as null. This differs from the status
                    // overload below, which sends null as an empty string.
                    ret_dataTable = obj_db_abb.get_abb_kart_by_debitor(debitor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_kart_by_debitor() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }

        /// <summary>
        /// The log label uses the method name as its tag instead of the "#db_call" used elsewhere.
        /// </summary>
        public static DataTable get_abb_kart_by_AbbNr(int _AbbNr, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // _AbbNr is forwarded unchanged to the db_abb method of the same name.
                    ret_dataTable = obj_db_abb.get_abb_kart_by_AbbNr(_AbbNr, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_kart_by_AbbNr() (#get_abb_kart_by_AbbNr)", ex, "");
                }
            }
            return ret_dataTable;
        }

        /// <summary>
        /// The subscription lines of the customer whose subscription (AbbKart) has the given status.
        /// </summary>
        public static DataTable get_abb_lines_by_debitor(string debitor_no, AbbStatus status, SqlDataAdapter da)
        {
            // This table is named "AbbLines", while the wrappers return unnamed tables or whatever
            // db_abb builds.
            DataTable ret_dataTable = new DataTable("AbbLines");
            // The adapter may already hold parameters from an earlier query. Clearing them stops
            // those from being sent along with the three added below.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The inner join drops any line that has no AbbKart row with the same AbbNr and
            // Company. Rows come back by next invoice date first, then by AbbNr, then by Interval.
            da.SelectCommand.CommandText = "SELECT l.* FROM AbbLines l INNER JOIN AbbKart k ON k.AbbNr = l.AbbNr AND k.Company = l.Company WHERE l.Company = @Company AND l.DebitorNr = @DebitorNr AND k.Status = @Status ORDER BY l.NextFaktura ASC, l.AbbNr, l.Interval";
            // Results follow whichever company is active in GlobalVar at the moment of the call.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@DebitorNr", debitor_no ?? "");
            // The enum goes in as its integer value, so renumbering AbbStatus changes which karts
            // match.
            da.SelectCommand.Parameters.AddWithValue("@Status", (int)status);
            // Nothing here catches exceptions, so a failed Fill propagates to the caller.
            // Afterwards the adapter's SelectCommand still holds this query text and its
            // parameters.
            da.Fill(ret_dataTable);
            return ret_dataTable;
        }

        /// <summary>
        /// This overload takes no status and delegates to db_abb, which decides any status
        /// filtering.
        /// </summary>
        public static DataTable get_abb_lines_by_debitor(string debitor_no, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // A failure here yields an empty table, while the status overload throws
                    // instead.
                    ret_dataTable = obj_db_abb.get_abb_lines_by_debitor(debitor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_lines_by_debitor() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        /// <summary>
        /// order_by is passed through unchanged to db_abb.get_abb_lines. The adapter comes first in
        /// this signature, unlike the other methods.
        /// </summary>
        public static DataTable get_abb_lines(SqlDataAdapter da, string order_by)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // order_by is handed to db_abb untouched, so its format must suit whatever
                    // db_abb does with it.
                    ret_dataTable = obj_db_abb.get_abb_lines(da, order_by);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_lines() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_abb_lines_by_id(int abb_line_id, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // abb_line_id is forwarded as given to db_abb.get_abb_lines_by_id.
                    ret_dataTable = obj_db_abb.get_abb_lines_by_id(abb_line_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_lines_by_id() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_abb_lines_by_AbbNr(int abb_nr, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // abb_nr is forwarded as given. The log label below names this method if the
                    // call fails.
                    ret_dataTable = obj_db_abb.get_abb_lines_by_AbbNr(abb_nr, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_lines_by_AbbNr() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        
       
        /// <summary>
        /// The date range, the earlier-lines flag and the ordering are all forwarded as given. On
        /// failure it returns an empty table, and invoicing then sees no lines to bill.
        /// </summary>
        public static DataTable get_abb_lines_to_invoice(DateTime from_date, DateTime to_date, bool include_earlier_lines, string order_by, SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_abb obj_db_abb = new db_abb())
            {
                try
                {
                    // Nothing here checks that from_date is not after to_date. db_abb receives
                    // both dates exactly as passed.
                    ret_dataTable = obj_db_abb.get_abb_lines_to_invoice(from_date, to_date, include_earlier_lines, order_by, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_abb_func.cs get_abb_lines_to_invoice() (#db_call)", ex, "");
                }
            }
            // An empty result here means either no lines matched or the call failed and was
            // logged, and the caller cannot tell which.
            return ret_dataTable;
        }
    }
    #endregion /db_abb_func
}
