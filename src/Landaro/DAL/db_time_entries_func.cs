/*
 * Static wrappers for time entries that delegate to db_time_entries, plus a direct query on
 * TimeEntryTypes. Each wrapper creates and disposes one db_time_entries per call. When the inner
 * call throws, it logs through Log_files.Error_log_email and returns a default: false, 0 or an
 * empty DataTable. GetAllTimeEntries queries directly but keeps the same log-and-return-empty
 * contract.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_time_entries_func
    {
        public db_time_entries_func() { }

        public static bool time_entries_exist_on_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            bool check = false;

            using (db_time_entries db = new db_time_entries())
            {

                try
                {
                    // The inner method rethrows every error, so here false covers both a missing
                    // mobil_id and a failed query.
                    check = db.time_entries_exist_on_mobil_id(mobil_id, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_time_entries_func.cs time_entries_exist_on_mobil_id() (#db_call)", ex, "");
                }

            }

            return check;
        }

        public static Int32 add_time_entries(string name, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            int status = 0;

            using (db_time_entries db = new db_time_entries())
            {

                try
                {
                    // Returns the new row's identity, or 0 when the insert or the parse failed, so
                    // a result of 0 means no id was obtained.
                    status = db.add_time_entries(name, mobil_id, da, cn);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_time_entries_func.cs add_time_entries() (#db_call)", ex, "");
                }

            }

            return status;
        }

        public static System.Data.DataTable get_time_entries_on_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_time_entries db = new db_time_entries())
            {

                try
                {
                    // A null mobil_id is turned into an empty string by the inner method, and a
                    // failure leaves the empty table.
                    dt = db.get_time_entries_on_mobil_id(mobil_id, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_time_entries_func.cs get_time_entries_on_mobil_id() (#db_call)", ex, "");
                }

            }

            return dt;
        }



        /// <summary>
        /// The company's time entry types as table "TimeEntryTypes", filtered on is_active; a
        /// failure is logged and an empty table is returned.
        /// </summary>
        public static DataTable GetAllTimeEntries(active_status status, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("TimeEntryTypes");
            try
            {
                da.SelectCommand.Parameters.Clear();
                // Parameters are cleared before @Company is added, so nothing left from the
                // adapter's previous query is sent.
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.CommandType = CommandType.Text;
                // active keeps only is_active = 1. inactive uses ISNULL, so rows with NULL count
                // as inactive. Any other status adds no filter. For inactive the text becomes
                // SELECT * FROM TimeEntryTypes WHERE Company = @Company AND ISNULL(is_active, 0) =
                // 0 ORDER BY id;
                da.SelectCommand.CommandText = "SELECT * FROM TimeEntryTypes WHERE Company = @Company"
                    + (status == active_status.active ? " AND is_active = 1" : status == active_status.inactive ? " AND ISNULL(is_active, 0) = 0" : "")
                    + " ORDER BY id;";
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_time_entries_func.cs GetAllTimeEntries() (#db_call)", ex, "");
            }

            return dt;
        }
    }
}
