/*
 * Static entry points for inventory journals. The two reads, the annex update and the delete each
 * open a short-lived db_inven_journal in a using block and turn any exception into a call to
 * Log_files.Error_log_email plus a default result: an empty DataTable or false. The lock and
 * has-data checks run their own SqlCommand on the passed connection, and the last-line lookup
 * queries through the adapter and returns 0 on failure. The caller owns the adapter and the open
 * connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_journal_func
    {
        /// <summary>
        /// On failure dt stays the new DataTable with no columns and no rows, so callers get an
        /// empty result rather than an exception.
        /// </summary>
        public static DataTable get_all_inven_journal_name(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_journal dba = new db_inven_journal())
            {
                try
                {
                    dt = dba.get_all_inven_journal_name(da);
                }
                catch (Exception ex)
                {
                    // The second argument is the current time with slashes and spaces turned into
                    // underscores and colons dropped, so a time part 14:07:09 becomes 140709.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs get_all_inven_journal_name (#db_inven_locations_func)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Same failure handling as get_all_inven_journal_name: logging, then an empty table
        /// without columns.
        /// </summary>
        public static DataTable get_inven_journal_name_by_id(SqlDataAdapter da, int _id)
        {
            DataTable dt = new DataTable();

            using (db_inven_journal dba = new db_inven_journal())
            {
                try
                {
                    dt = dba.get_inven_journal_name_by_id(da, _id);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs get_inven_journal_name_by_id (#get_inven_journal_name_by_id)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// When Lock is true, marks journal row lagerkladde_id as in use by GlobalVar._CurrentUser;
        /// when false, clears InUse and sets Username to an empty string. The row is matched by id
        /// alone, without a Company condition. True means the UPDATE ran, even if no row matched;
        /// any exception returns false without logging.
        /// </summary>
        public static bool lock_on_inven_jour(bool Lock, Int32 lagerkladde_id, SqlConnection _cn)
        {
            var cmd = new SqlCommand("Update InvenJourName SET InUse=@InUse, Username=@Username WHERE id = @id ", _cn);
            var pId = cmd.Parameters.Add("@id", SqlDbType.Int);
            pId.Direction = ParameterDirection.Input;
            pId.Value = lagerkladde_id;

            var pInUse = cmd.Parameters.Add("@InUse", SqlDbType.Bit);
            pInUse.Direction = ParameterDirection.Input;

            var pUserName = cmd.Parameters.Add("@Username", SqlDbType.VarChar);
            pUserName.Direction = ParameterDirection.Input;

            if (Lock)
            {
                pInUse.Value = true;
                pUserName.Value = GlobalVar._CurrentUser;

            }
            else
            {
                pInUse.Value = false;
                pUserName.Value = "";
            }

            try
            {
                cmd.Connection = _cn;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Runs on every exit, including both return statements, so the command is disposed
                // whether the update succeeded or threw.
                cmd.Dispose();
            }
        }

        /// <summary>
        /// True when InvenJourEntries holds at least one row for journal _kladdeId, matched without
        /// a Company condition. An exception also returns false, so a failed query reads the same
        /// as an empty journal.
        /// </summary>
        public static bool inven_jour_has_data(Int32 _kladdeId, SqlConnection _cn)
        {
            var cmd = new SqlCommand("SELECT id FROM InvenJourEntries WHERE inven_jour_id = @inven_jour_id ", _cn);
            var pId = cmd.Parameters.Add("@inven_jour_id", SqlDbType.Int);
            pId.Direction = ParameterDirection.Input;
            pId.Value = _kladdeId;

            try
            {
                cmd.Connection = _cn;
                using (SqlDataReader dr = cmd.ExecuteReader())
                {
                    // HasRows answers without reading any row; the using block closes the reader
                    // before finally disposes the command.
                    if (dr.HasRows)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                cmd.Dispose();
            }
        }

        /// <summary>
        /// db_inven_journal.upd_annex_no_current already catches errors from ExecuteNonQuery and
        /// returns false, so this catch only sees exceptions thrown before that inner try, such as
        /// a null da or cn when the command is created.
        /// </summary>
        public static bool upd_annex_no_current(int id, int annex_no_current,SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_inven_journal dbc = new db_inven_journal())
            {
                try
                {
                    ok = dbc.upd_annex_no_current(id, annex_no_current, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs upd_annex_no_current (#db_call)", ex, "");
                }
            }
            return ok;
        }

        /// <summary>
        /// The highest line number of the inventory journal's lines (InvenJourEntries), 0 when it has none.
        /// </summary>
        public static int get_inventory_journal_Last_line_number(int inven_jour_id, SqlDataAdapter da)
        {
            // Stays 0 when the journal has no lines, when line_number cannot be parsed, or when
            // the query fails, so 0 alone does not tell these apart.
            int resultValue = 0;
            try
            {
                DataTable dataTable = new DataTable("InvenJourEntries");
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT TOP(1) line_number FROM InvenJourEntries WHERE Company=@Company AND inven_jour_id=@inven_jour_id ORDER BY line_number DESC";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.Parameters.AddWithValue("@inven_jour_id", inven_jour_id);
                da.Fill(dataTable);
                // Clearing after the fill keeps @Company and @inven_jour_id from staying on the
                // shared adapter for the next caller.
                da.SelectCommand.Parameters.Clear();
                // A NULL line_number converts to an empty string, TryParse fails and sets
                // resultValue back to 0.
                if (dataTable.Rows.Count > 0) int.TryParse(Convert.ToString(dataTable.Rows[0]["line_number"]), out resultValue);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs get_inventory_journal_Last_line_number (#db_call)", ex, "");
            }
            return resultValue;
        }

        /// <summary>
        /// Same wrapping as upd_annex_no_current: the inner method already returns false for
        /// execution errors, so this catch only logs exceptions raised outside its try.
        /// </summary>
        public static bool delete_inventory_journal(int id, SqlDataAdapter da, SqlConnection cn)
        {
            bool ok = false;
            using (db_inven_journal dbc = new db_inven_journal())
            {
                try
                {
                    ok = dbc.delete_inventory_journal(id, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_journal_func.cs delete_inventory_journal (#db_call)", ex, "");
                }
            }
            return ok;
        }
    }
}
