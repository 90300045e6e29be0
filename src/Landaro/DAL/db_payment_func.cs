/*
 * Reads payment terms through a db_payment instance that is created and disposed on every call,
 * with the caller's adapter passed straight through.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers; get_all_payment_terms logs errors and returns an empty table on failure.
    /// </summary>
    public class db_payment_func
    {
        #region Get all payment term in datatable

        #region Payment Terms
        /// <summary>
        /// A failure is logged; the caller only sees an empty table.
        /// </summary>
        public static DataTable get_all_payment_terms(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_payment da_payment_func = new db_payment())
            {
                try
                {
                    dt = da_payment_func.get_all_payment_terms(da);
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    // The timestamp has '/' and spaces turned into underscores and ':' removed.
                    // Its exact form depends on the current culture's date format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_payment_func.cs get_all_payment_terms (#db_call)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Unlike get_all_payment_terms, this lookup does not log anything or return an empty table
        /// on failure.
        /// </summary>
        public static DataTable get_payment_terms(int Nr, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_payment da_payment_func = new db_payment())
            {
                try
                {
                    dt = da_payment_func.get_payment_terms(Nr, da);
                }
                catch (Exception)
                {
                    // A bare throw keeps the original stack trace, and the using block still
                    // disposes the db_payment instance before the exception leaves the method.
                    throw;
                }
            }
            return dt;
        }
        #endregion

        #endregion
    }
}
