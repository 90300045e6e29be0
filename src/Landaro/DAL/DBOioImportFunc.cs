/*
 * Static entry points that each create a DBOioImport in a using block, forward one query to it and
 * return its table. Any exception is sent to Log_files.Error_log_email, and the caller then gets
 * an empty, unnamed DataTable instead of an error. The DBOioImport is disposed after every call,
 * so its connection lasts for a single query only.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.DAL
{
    public class DBOioImportFunc
    {
        #region// Function with return as DataTable
        public static DataTable get_all_oio_import()
        {
            DataTable _return = new DataTable();

            using (DBOioImport dbOioImport = new DBOioImport())
            {
                try
                {
                    _return = dbOioImport.get_all_oio_import();
                }
                catch (Exception ex)
                {
                    // The time text depends on the current culture's format; slashes and spaces
                    // become underscores and colons are removed before it is passed on.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBOioImportFunc.cs get_all_oio_import (#DBOioImport)", ex, "");
                }

            }
            // Holds the filled table on success and the empty table created above when the query
            // failed.
            return _return;
        }
        public static DataTable get_single_oio_import(int id)
        {
            DataTable _return = new DataTable();

            using (DBOioImport dbOioImport = new DBOioImport())
            {
                try
                {
                    _return = dbOioImport.get_single_oio_import(id);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBOioImportFunc.cs get_all_oio_import (#DBOioImport)", ex, "");
                }

            }
            return _return;
        }

        public static DataTable get_oio_import_by_creditor(string creditor_no)
        {
            DataTable _return = new DataTable();

            using (DBOioImport dbOioImport = new DBOioImport())
            {
                try
                {
                    _return = dbOioImport.get_oio_import_by_creditor(creditor_no);
                }
                catch (Exception ex)
                {
                    // The third argument is a text label naming the file and method, to identify
                    // where the logged error came from.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBOioImportFunc.cs get_oio_import_by_creditor (#DBCall)", ex, "");
                }

            }
            return _return;
        }
        #endregion
    }
}
