/*
 * Fetches product sales price groups and product sales prices by delegating each query to a new
 * db_price_code, which a using block disposes once the call ends, even when it throws. Each method
 * hands the caller's SqlDataAdapter through unchanged and returns the resulting DataTable.
 * Failures go to Log_files.Error_log_email with a timestamp and a method tag.
 * get_product_sales_price_groups and get_product_sales_price_code rethrow after logging, while
 * get_product_sales_price keeps the error and returns its empty table.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_price_code_func
    {
        #region VareSalgPrisKode

        #region get

        public static DataTable get_product_sales_price_groups(SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            // Any exception from the query is e-mailed through Log_files and then rethrown to
            // the caller.
            using (db_price_code DB_price_code = new db_price_code())
            {
                try
                {
                    // The log stamp comes from DateTime.Now.ToString() with slashes and spaces
                    // turned into underscores and colons dropped, so its layout follows the
                    // current culture.
                    dtb = DB_price_code.get_product_sales_price_groups(da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_code_func.cs get_product_sales_price_groups (#db_call)", exc, ""); throw; }
            }

            return dtb;
        }

        #endregion

        #endregion

        #region VarePrisSalg

        #region get

        public static DataTable get_product_sales_price(string product_no, SqlDataAdapter da)
        {
            // Starts as an empty table so a failed query still returns a non-null DataTable.
            DataTable dtb = new DataTable();

            using (db_price_code DB_price_code = new db_price_code())
            {
                try
                {
                    // The catch below does not rethrow, so a caller cannot tell a failed query
                    // from a product with no prices.
                    dtb = DB_price_code.get_product_sales_price(product_no, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_code_func.cs get_product_sales_price (#db_call)", exc, ""); }
            }

            return dtb;
        }

        /// <summary>
        /// Query errors are logged and rethrown. A null argument reaches the query as an empty-string
        /// match.
        /// </summary>
        public static DataTable get_product_sales_price_code(string product_no, string price_code, string currency, SqlDataAdapter da)
        {
            DataTable dtb = new DataTable();

            using (db_price_code DB_price_code = new db_price_code())
            {
                try
                {
                    // If this throws, the using block disposes DB_price_code before the rethrown
                    // exception leaves the method.
                    dtb = DB_price_code.get_product_sales_price_code(product_no, price_code, currency, da);
                }
                catch (Exception exc) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_price_code_func.cs get_product_sales_price_code (#db_call)", exc, ""); throw; }
            }

            return dtb;
        }

        #endregion

        #endregion
    }
}
