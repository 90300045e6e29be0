/*
 * Provides one static call that creates a db_dealer, asks it for the dealer information using the
 * caller's adapter and disposes it; any exception is logged through Log_files.Error_log_email, and
 * an empty DataTable is returned instead.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_dealer_func
    {
        public static DataTable get_dealer_info(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            
            using (db_dealer db = new db_dealer())
            {
                try
                {
                    dt = db.get_dealer_info(da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_dealer_func.cs get_dealer_info (#db_call)", f, "");
                }

            } // END db_dealer

            return dt;

        } // END get_dealer_info()



    } // END db_dealer_func
}
