/*
 * Wraps each db_grid_layout call so that a database error is logged instead of thrown. Every
 * method builds a db_grid_layout in a using block and forwards its arguments. On an exception it
 * hands the exception to Log_files.Error_log_email with a time stamp and a label naming the
 * method. The get_all_gridlayout overload without ids fills in GlobalVar.ActiveId and
 * GlobalVar._CurrentUserId itself. Because errors are swallowed, the void methods never tell their
 * caller whether the write succeeded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_grid_layout_func
    {
        //
        // get_all_gridlayout
        public static DataTable get_all_gridlayout(SqlDataAdapter da)
        {
            // On failure this empty table with no columns is returned, so an error looks the same
            // as a user with no layouts.
            DataTable dt = new DataTable();
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    // Fixes the ids to the active company and current user, giving the same result
                    // as the second overload called with those two values.
                    dt = db.get_all_gridlayout(GlobalVar.ActiveId, GlobalVar._CurrentUserId, da);
                }
                catch (Exception ex)
                {
                    // The stamp is the current culture's DateTime.Now text with slashes and spaces
                    // made underscores and colons dropped.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs get_all_gridlayout(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }//using(db_grid_layout db = new db_grid_layout())

            return dt;
        }//public static DataTable get_all_gridlayout(SqlDataAdapter da)
        //
        // get_all_gridlayout
        public static DataTable get_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    dt = db.get_all_gridlayout(_company, _current_user_id, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs get_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da) (#db_call)", ex, "");
                }
            }//using(db_grid_layout db = new db_grid_layout())

            return dt;
        }//public static DataTable get_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da)
        //
        // get_one_gridlayout
        public static byte[] get_one_gridlayout(string Form_name, string Grid_name, SqlDataAdapter da)
        {
            // Stays null if the read throws, while a read that finds no row returns an empty
            // array, so callers can tell a failed read (null) from a missing layout (length 0).
            byte[] Layout = null;
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    Layout = db.get_one_gridlayout(Form_name, Grid_name, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs get_one_gridlayout() (#db_call)", ex, "");
                }
            }//using(db_grid_layout db = new db_grid_layout())

            return Layout;
        }//public static byte[] get_one_gridlayout(string Form_name, string Grid_name, SqlDataAdapter da)
        //
        // update grid layout
        public static void update_one_gridlayout(byte[] Layout, string Form_name, string Grid_name, SqlDataAdapter da, SqlConnection cn)
        {
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    // The bool returned by db_grid_layout is discarded, so callers of this void
                    // method learn nothing of the outcome.
                    db.update_one_gridlayout(Layout, Form_name, Grid_name, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs update_one_gridlayout() (#db_call)", ex, "");
                }
            }
        }//public static void update_one_gridlayout(byte[] Layout, string Form_name, string Grid_name, SqlDataAdapter da, SqlConnection cn)
        //
        // delete_one_gridlayout
        public static void delete_one_gridlayout(string Grid_name, string Form_name, SqlDataAdapter da, SqlConnection cn)
        {
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    db.delete_one_gridlayout(Grid_name, Form_name, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs delete_one_gridlayout() (#db_call)", ex, "");
                }
            }
        }//public static void delete_one_gridlayout(string Grid_name, string Form_name, SqlDataAdapter da, SqlConnection cn)
        //
        // delete_one_gridlayout
        public static void delete_one_gridlayout(string Grid_name, string Form_name, int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        {
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    db.delete_one_gridlayout(Grid_name, Form_name, _company, _current_user_id, da, cn);
                }
                catch (Exception ex)
                {
                    // This overload logs the same label as the one above, so the log does not show
                    // which delete overload failed.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs delete_one_gridlayout() (#db_call)", ex, "");
                }
            }
        }//public static void delete_one_gridlayout(string Grid_name, string Form_name, int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        //
        // delete_all_gridlayout
        public static void delete_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
        {
            using (db_grid_layout db = new db_grid_layout())
            {
                try
                {
                    // Removes every layout of the given user and company in one statement; a
                    // failure is only logged, and the rows stay as they were.
                    db.delete_all_gridlayout(_company, _current_user_id, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_grid_layout_func.cs delete_all_gridlayout() (#db_call)", ex, "");
                }
            }
        }//public static void delete_all_gridlayout(int _company, int _current_user_id, SqlDataAdapter da, SqlConnection cn)
    }//public class db_grid_layout_func
}//namespace Landaro.DAL
