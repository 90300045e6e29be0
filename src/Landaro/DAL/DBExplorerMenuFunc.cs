/*
 * Static wrappers that read the explorer menu in three levels: all modules, the groups of one
 * module, and the items of one module group. Each call creates its own DBExplorerMenu and disposes
 * it when done. Any exception is logged to the error file under the application's base directory,
 * and an empty table is returned, so a failed query looks the same to the caller as an empty
 * result.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Each call opens and closes a separate connection, so building a full menu opens one per
    /// module and group.
    /// </summary>
    public class DBExplorerMenuFunc
    {

        #region Get all menetmodules
        public static DataTable get_modules()
        {
            // Created before the query so a failure returns an empty table with no columns, never
            // null.
            DataTable dt = new DataTable();
            // The using block closes the connection even when the query throws.
            using (DBExplorerMenu MenuModule = new DBExplorerMenu())
            {
                try
                {
                    dt = MenuModule.get_modules();
                }
                catch (Exception ex)
                {
                    // Concatenating ex calls its ToString, so the log holds the stack trace and
                    // any inner exceptions, not just the message.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("get_modules failed: " + ex);
                }
            }
            return dt;
        }

        public static DataTable get_module_groups(int module_id)
        {
            DataTable dt = new DataTable();
            using (DBExplorerMenu MenuModule = new DBExplorerMenu())
            {
                try
                {
                    dt = MenuModule.get_module_groups(module_id);
                }
                catch (Exception ex)
                {
                    // The module id goes into the log line so the failing lookup can be
                    // identified.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("get_module_groups failed for module " + module_id + ": " + ex);
                }
            }
            return dt;
        }

        public static DataTable get_module_items(int main_module, int module_group_id)
        {
            DataTable dt = new DataTable();
            using (DBExplorerMenu MenuModule = new DBExplorerMenu())
            {
                try
                {
                    dt = MenuModule.get_module_items(main_module, module_group_id);
                }
                catch (Exception ex)
                {
                    // Both ids are logged, since either could be the one that makes the query
                    // fail.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("get_module_items failed for module " + main_module + ", group " + module_group_id + ": " + ex);
                }
            }
            return dt;
        }
        #endregion
    }
}
