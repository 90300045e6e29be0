/*
 * Static entry points over db_app_users for connection rows and user lookups. Each method creates
 * a db_app_users inside a using block and forwards its arguments. Most of them catch any
 * exception, log it through Log_files.Error_log_email and return a default: false, or a new
 * DataTable with no columns and no rows. Because of this, callers of those methods cannot tell a
 * failed query from an empty result. The db_conn overloads pass that object's adapter and
 * connection on, and del_process_older_then creates and disposes its own db_conn for the cleanup.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_app_users_func
    {

        #region // Connection
        /// <summary>
        /// On an exception, dt is still the new empty table created above, with no columns, so a
        /// caller reading columns by name should check Rows.Count first.
        /// </summary>
        public static DataTable get_all_app_users_conn(SqlDataAdapter da, SqlConnection cn)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_all_app_users_conn(da, cn);
                }
                catch (Exception x)
                {
                    // The second argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed. Its exact form follows the
                    // current culture's date format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_all_app_users_conn (#db_call)", x, "");
                }
            }
            return dt;
        }

        public static DataTable get_app_users_conn_by_user_id(int id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_app_users_conn_by_user_id(id, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_app_users_conn_by_user_id (#db_call)", x, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// ld.upd_add_app_users_conn already returns false when its INSERT or UPDATE throws. This
        /// catch therefore sees only failures of the stale-row cleanup or the user lookup, and both
        /// paths end in false.
        /// </summary>
        public static bool upd_add_app_users_conn(SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    b = ld.upd_add_app_users_conn(da, cn);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs upd_add_app_users_conn (#db_call)", x, "");
                }
            }
            return b;
        }

        /// <summary>
        /// sql is declared outside the try so the catch can add the command text to the log. The
        /// inner method fills it before executing, so the text is present whenever the DELETE
        /// itself failed.
        /// </summary>
        public static bool del_app_users_conn(bool check_machine_name,  bool check_process,  SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;

            using (db_app_users ld = new db_app_users())
            {
                string sql = "";
                try
                {
                    b = ld.del_app_users_conn( check_machine_name, check_process,  da, cn, ref sql);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs del_app_users_conn (#db_call)", x, "SQL: " + sql);
                }
            }
            return b;
        }

        /// <summary>
        /// A failing DELETE already returns false from db_app_users, so this logs only errors
        /// outside it, such as a null connection at CreateCommand.
        /// </summary>
        public static bool del_app_users_conn_by_process(int process,  SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    b = ld.del_app_users_conn_by_process(process, da, cn);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs del_app_users_conn_by_process (#db_call)", x, "");
                }
            }
            return b;
        }

        /// <summary>
        /// Shortcut for callers holding a db_conn. Nothing is disposed here, so the db_conn keeps
        /// its adapter and connection.
        /// </summary>
        public static DataTable get_all_app_users_conn(db_conn db)
        {
            return get_all_app_users_conn(db.da, db.cn);
        }

        public static bool upd_add_app_users_conn(db_conn db)
        {
            return upd_add_app_users_conn(db.da, db.cn);
        }

        /// <summary>
        /// Removes the session rows of this machine's processes that have ended.
        /// </summary>
        public static bool del_process_older_then()
        {
            bool b = false;

            // The db_conn is created here and disposed when the block ends, so no connection of
            // the caller is used. Returns true when the cleanup finished without throwing, even if
            // some of its deletes returned false inside db_app_users.
            using (db_conn db = new db_conn())
            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    ld.del_old_process_by_machine_name(db.da, db.cn);
                    b = true;
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs del_process_older_then (#db_call)", x, "");
                }
            }
            return b;
        }

        #endregion


        #region // Get

        

        public static DataTable get_all_users(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_all_users(da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_app_users_func.cs get_all_users (#get_all_users)", x, "");

                }
            }
            return dt;
        }

        /// <summary>
        /// Unlike the wrappers around it, this method and get_users_on_role have no try/catch, so
        /// query errors reach the caller without being logged.
        /// </summary>
        public static DataTable get_user_templates(SqlDataAdapter da)
        {
            using (db_app_users ld = new db_app_users())
            {
                return ld.get_user_templates(da);
            }
        }

        public static DataTable get_users_on_role(string user_role, SqlDataAdapter da)
        {
            using (db_app_users ld = new db_app_users())
            {
                return ld.get_users_on_role(user_role, da);
            }
        }

        public static DataTable get_all_active_users(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_all_active_users(da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_app_users_func.cs get_all_active_users (#get_all_active_users)", x, "");

                }
            }
            return dt;
        }

        public static DataTable get_user_on_id(int user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_user_on_id(user_id, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_user_on_id (#db_call)", x, "");

                }
            }
            return dt;
        }

        /// <summary>
        /// Passes the id through unchanged: 0 lists only users without an employee in the active
        /// company, and any other value also includes that user.
        /// </summary>
        public static DataTable get_user_not_added_to_employee(int current_landaro_user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_user_not_added_to_employee(current_landaro_user_id, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_user_not_added_to_employee(#db_call)", x, "");
                }
            }
            return dt;
        }

        public static DataTable get_user_info_current_user(int _current_user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_app_users ld = new db_app_users())
            {
                try
                {
                    dt = ld.get_user_info_current_user(_current_user_id, da);
                }
                catch (Exception x)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_user_info_current_user (#db_call)", x, "");

                }
            }
            return dt;
        }
        
        #endregion

        

    }
}
