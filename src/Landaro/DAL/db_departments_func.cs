/*
 * Calls db_departments.get_all_departments inside a using block and a try/catch, so a database
 * error is passed to Log_files.Error_log_email and an empty DataTable is returned instead of the
 * exception.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_departments_func
    {
        #region function get_all_departments(da)

        ///<summary>
        ///function get_all_departments(da)
        ///</summary>
        ///<returns>DataTable</returns>
        public static DataTable get_all_departments(SqlDataAdapter da)
        {
            DataTable _dt = new DataTable();

            using (db_departments _db_departments = new db_departments())
            {
                try
                {
                    _dt = _db_departments.get_all_departments(da);
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as text, with slashes and spaces
                    // turned into underscores and colons removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_departments_func.cs get_all_departments() (#db_call)", ex, "");
                }
            }

            // A failure and a company with no departments both give a table with no rows.
            return _dt;
        }
        #endregion function get_all_departments(da)
    }
}
