/*
 * Wraps each db_version call in a using block and a try/catch. An exception that reaches it is
 * passed to Log_files.Error_log_email with a method tag and a timestamp string. The caller then
 * gets a default result: an empty DataTable for the read, false for the updates. The adapter and
 * connection pass straight through and stay owned by the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

namespace Landaro.DAL
{
    public class db_version_func
    {
        #region Methodes

        /// <summary>
        /// Get server dokument version
        /// </summary>
        public static DataTable get_db_version(SqlDataAdapter da)
        {
            // If the read throws, this table is returned empty and without columns, so callers
            // that index rows or columns must check it first.
            DataTable dt = new DataTable(); 
            
            using (db_version db = new db_version())
            {
                try
                {
                    dt = db.get_db_version(da);
                }
                catch (Exception ex)
                {
                    // The timestamp is DateTime.Now in the current culture's format, with slashes
                    // and spaces turned into underscores and colons removed; its exact form
                    // depends on the culture.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_version_func.cs get_db_version(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Update server dokument version
        /// </summary>
        public static bool update_db_version_is_running(SqlDataAdapter da, SqlConnection cn, bool _is_running)
        {
            bool flag = false;
            DataTable dt = new DataTable(); 
            
            using (db_version db = new db_version())
            {
                try
                {
                    // db_version already turns execution errors into false, so this catch only
                    // logs exceptions raised before execution, such as from a null adapter or
                    // connection.
                    flag = db.update_db_version_is_running(da, cn, _is_running);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_version_func.cs update_db_version_is_running(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }

            return flag;
        }

        /// <summary>
        /// Update server dokument version
        /// </summary>
        public static bool update_db_version_has_run(SqlDataAdapter da, SqlConnection cn, bool _has_run)
        {
            bool flag = false;
            DataTable dt = new DataTable(); 
            
            using (db_version db = new db_version())
            {
                try
                {
                    flag = db.update_db_version_has_run(da, cn, _has_run);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_version_func.cs update_db_version_has_run(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }

            return flag;
        }

        /// <summary>
        /// Update server dokument version
        /// </summary>
        public static bool update_db_version_to_next_version(db_version_record _db_version_record, SqlDataAdapter da, SqlConnection cn)
        {
            bool flag = false;
            DataTable dt = new DataTable(); 
            
            using (db_version db = new db_version())
            {
                try
                {
                    // As above; a null record also throws here when db_version reads its fields
                    // for the parameters, and that exception is logged and returns false.
                    flag = db.update_db_version_to_next_version(_db_version_record, da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_version_func.cs update_db_version_to_next_version(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }

            return flag;
        }
        #endregion
    }
}
