/*
 * Static entry points that read account settings and account years through a db_account_year
 * instance, passing the caller's adapter along. Each call creates and disposes its own instance.
 * Any exception is logged with a timestamp and a method label and then swallowed, so the caller
 * receives an empty DataTable both on failure and when no rows exist.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using System.Transactions;

namespace Landaro.DAL
{
    #region db_account_year_func
    public class db_account_year_func
    {
        public static DataTable get_account_settings(SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_account_year obj_db_account_year = new db_account_year())
            {
                try
                {
                    ret_dataTable = obj_db_account_year.get_account_settings(da);
                }
                catch (Exception ex)
                {
                    // The log key is DateTime.Now in the current culture with slashes and spaces
                    // turned into underscores and colons removed, so a time such as 14:03:07
                    // becomes 140307.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_account_year_func.cs get_account_settings() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
        public static DataTable get_account_year(SqlDataAdapter da)
        {
            DataTable ret_dataTable = new DataTable();
            using (db_account_year obj_db_account_year = new db_account_year())
            {
                try
                {
                    ret_dataTable = obj_db_account_year.get_account_year(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_account_year_func.cs get_account_year() (#db_call)", ex, "");
                }
            }
            return ret_dataTable;
        }
    }
    #endregion /db_account_year_func
}
