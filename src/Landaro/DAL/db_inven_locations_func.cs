/*
 * Each public method creates a fresh db_inven_locations in a using block, passes the caller's
 * adapter (and connection where needed) straight through, and returns the inner result unchanged.
 * The caller owns the adapter and connection and must have them ready, since these methods neither
 * open nor close anything. The inner queries replace the adapter's select or update command text
 * and parameters, so whatever command the adapter held before a call is gone afterwards. Any
 * exception is sent to Log_files.Error_log_email under a label naming the method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers for location access. They log exceptions and return an empty table or false.
    /// </summary>
    public class db_inven_locations_func
    {
        public static DataTable get_all_inven_locations(SqlDataAdapter da)
        {
            // This empty table stays the result if the inner call throws, so callers get an empty
            // DataTable, never null.
            DataTable dt = new DataTable();

            using (db_inven_locations dbc = new db_inven_locations())
            {
                try
                {
                    dt = dbc.get_all_inven_locations(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_locations_func.cs get_all_inven_locations (#db_call)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// The inner query filters by the active company through a parameter and orders the
        /// positions by name.
        /// </summary>
        public static DataTable get_all_inven_positions(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_locations dbc = new db_inven_locations())
            {
                try
                {
                    dt = dbc.get_all_inven_positions(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_locations_func.cs get_all_inven_positions (#db_call)", ex, "");
                }
            }
            return dt;
        }

        public static bool upd_location_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            // Stays false when the inner call throws, so a logged exception and a failed update
            // give the same result.
            bool ok = false;
            using (db_inven_locations dbc = new db_inven_locations())
            {
                try
                {
                    // The inner method already swallows ExecuteNonQuery errors and returns false,
                    // so this catch only sees exceptions raised before execution, such as while
                    // creating the command on cn.
                    ok = dbc.upd_location_mobil_id(id, mobil_id, da, cn);
                }
                catch (Exception ex)
                {
                    // This log entry names another file and method, so a search by that label will
                    // not lead here.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitorpost_func.cs upd_debitor_mobil_id (#db_call)", ex, "");
                }
            }
            return ok;
        }

        public static DataTable get_not_added_inven_locations(string item_number, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_locations dbc = new db_inven_locations())
            {
                try
                {
                    // A null item_number is sent to SQL as an empty string, which then matches
                    // only items whose number is empty.
                    dt = dbc.get_not_added_inven_locations(item_number, da);
                }                 
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_locations_func.cs get_not_added_inven_locations (#db_call)", ex, "");
                }
            }
            // On error this is an empty table with no columns, so callers must not expect id or
            // LocationName columns.
            return dt;
        }

        /// <summary>
        /// Returns false both when a location already exists and when the insert throws. Only the
        /// throw is logged.
        /// </summary>
        public static bool add_standard_location(int company_id, SqlDataAdapter da)
        {
            bool ok = false;
            using (db_inven_locations dbc = new db_inven_locations())
            {
                try
                {
                     // company_id is passed through unchanged, so the default location is created
                     // for that company even when it is not the active one.
                     ok = dbc.add_standard_location(company_id,da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_locations_func.cs add_standard_location (#db_call)", ex, "");
                }
            }
            return ok;
        }
    }
}
