/*
 * Static wrappers that get column layouts without data rows from the database through
 * db_get_empty_tables. One form takes a caller-supplied table name and the other is fixed to
 * InvenTransactions. Any failure, including a rejected table name, is logged, and an empty
 * DataTable without columns is returned in its place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no state. Both methods build and dispose a db_get_empty_tables per call.
    /// </summary>
    public class db_get_empty_tables_func
    {
        /// <summary>
        /// Tomme tabeller
        /// </summary>
        /// <param name="da"></param>
        /// <param name="_table_name"></param>
        public static DataTable get_empty_table(SqlDataAdapter da, string _table_name)
        {
            // An empty table with no columns and no name is what the caller gets on failure, while
            // a successful call yields a table named after _table_name.
            DataTable dt = new DataTable();
            using (db_get_empty_tables mydal = new db_get_empty_tables())
            {
                // TryCatch
                try
                {
                    // The name is checked character by character inside the call. "Varepost"
                    // passes, while "Varepost; x" fails at the ';' or the space, throwing an
                    // ArgumentException that the catch below handles.
                    dt = mydal.get_empty_table(da, _table_name);
                }
                catch (Exception exs)
                {
                    // The table name is included in the log text so that a rejected or missing
                    // table can be identified.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_get_empty_tables_func.cs get_empty_table (#get_empty_table [" + _table_name + "] )", exs, "");
                }
            }
            return dt;
        }//##


        /// <summary>
        /// Tomme tabeller
        /// </summary>
        /// <param name="da"></param>
        public static DataTable get_empty_inven_transactions(SqlDataAdapter da)
        {
            // On failure this table with no columns is returned instead of the InvenTransactions
            // layout.
            DataTable dt = new DataTable();
            using (db_get_empty_tables mydal = new db_get_empty_tables())
            {
                // TryCatch
                try
                {
                    // The adapter's SelectCommand is overwritten, so its earlier text and
                    // parameters are lost.
                    dt = mydal.get_empty_inven_transactions(da);
                }
                catch (Exception exs)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_get_empty_tables_func.cs get_empty_inven_transactions (#get_empty_inven_transactions)", exs, "");
                }
            }
            // A successful result has the InvenTransactions columns and zero rows. Checking
            // Columns.Count tells it apart from the failure result.
            return dt;
        }//##

    }
}
