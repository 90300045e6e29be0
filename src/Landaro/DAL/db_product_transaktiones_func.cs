/*
 * Each static method creates a db_product_transaktiones, calls its method of the same name with
 * the given adapter and returns the table it gives back. The using block disposes that instance on
 * both the normal path and the exception path. An exception still reaches the caller, because the
 * catch block ends in a bare throw.
 */
using System;
using System.Data.SqlClient;
using System.Data;

namespace Landaro.DAL
{
    /// <summary>
    /// Wrappers that rethrow any exception to the caller. The message is read but not
    /// logged.
    /// </summary>
    public class db_product_transaktiones_func
    {
        public static DataTable GetVarepostTable(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_product_transaktiones d = new db_product_transaktiones())
            {
                try
                {
                    dt = d.GetVarepostTable(da);
                }
                catch (Exception Ex)
                {
                    string _ErrMsg = Ex.Message;
                    // A bare throw rethrows the same exception object with its original stack
                    // trace, and the using block still disposes d on the way out.
                    throw;
                }
            }
            return dt;
        }


        public static DataTable get_all_vare_post(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_product_transaktiones d = new db_product_transaktiones())
            {
                try
                {
                    dt = d.get_all_vare_post(da);
                }
                catch (Exception Ex)
                {
                    string _ErrMsg = Ex.Message;
                    throw;
                }
            }
            return dt;
        }
    }
}
