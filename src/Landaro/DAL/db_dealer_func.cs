/*
 * Static wrapper that runs db_dealer.get_dealer_info on the caller's adapter inside a using block
 * and returns the dealer table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_dealer_func
    {
        public db_dealer_func()
        { }

        public static DataTable get_dealer_info(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_dealer objFunc = new db_dealer())
            {
                try
                {
                    dt = objFunc.get_dealer_info(da);
                }
                catch (Exception ex)
                {
                    // On failure the exception is logged with the current time, where '/' and ' '
                    // become '_' and ':' is removed, and the empty table is returned.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_dealer_func.cs get_dealer_info (#db_call)", ex, "");
                }

            }
            return dt;
        }

        
    }
}
