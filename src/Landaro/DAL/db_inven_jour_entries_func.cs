/*
 * Static wrappers around db_inven_jour_entries that turn exceptions into a logged error and a
 * default result. Each wrapper creates and disposes one db_inven_jour_entries per call and
 * forwards the caller's adapter, plus the connection for deletes. On failure it calls
 * Log_files.Error_log_email with a time stamp taken from DateTime.Now, with slashes and spaces
 * turned into underscores and colons removed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_jour_entries_func
    {
        public static System.Data.DataTable get_inven_jour_entries_by_id(SqlDataAdapter da, int _id)
        {
            DataTable dt = new DataTable();

            using (db_inven_jour_entries db = new db_inven_jour_entries())
            {

                try
                {
                    dt = db.get_inven_jour_entries_by_id(da, _id);

                }
                catch (Exception ex)
                {
                    // On failure the caller gets the new, empty DataTable created above, never
                    // null.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_jour_entries_func.cs get_inven_jour_entries_by_id (#db_inven_jour_entries_func)", ex, "");
                }

            }

            return dt;
        }

        public static bool delete_inventory_journal_lines(int id, SqlDataAdapter da, SqlConnection cn)
        {
            bool status = false;

            using (db_inven_jour_entries db = new db_inven_jour_entries())
            {

                try
                {
                    // The inner method already catches errors from running the command and returns
                    // false. This catch therefore only sees failures while the command is being
                    // built, such as a null adapter or connection.
                    status = db.delete_inventory_journal_lines(id, da, cn);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs delete_inventory_journal (#db_call)", ex, "");
                }

            }

            return status;
        }

        public static bool is_counting_inventory_journal_lines(int id, SqlDataAdapter da)
        {
            bool status = false;
            DataTable dt = new DataTable();

            using (db_inven_jour_entries db = new db_inven_jour_entries())
            {

                try
                {
                    dt = db.is_counting_inventory_journal_lines(da, id);
                    // True when the journal has at least one line with line_type 2. False both
                    // when it has none and when the query fails, so false alone does not show
                    // which happened.
                    if (dt.Rows.Count > 0) status = true; else status = false;

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs is_counting_inventory_journal_lines (#is_counting_inventory_journal_lines)", ex, "");
                }

            }

            return status;
        }
    }
}
