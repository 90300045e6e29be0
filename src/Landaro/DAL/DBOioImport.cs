/*
 * Holds one SqlConnection and SqlDataAdapter, set up in the constructor through
 * DB_ToolBox.Open_DBConnection with a default select. Each query method reuses the adapter's
 * SelectCommand: it clears the parameters, replaces the text and fills a new table named
 * oio_import_settings. Every query is limited to the company in GlobalVar.ActiveId. Dispose
 * disposes the adapter and closes the connection, so callers create, query and then dispose, as
 * DBOioImportFunc does with using.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.DAL
{
    /// <summary>
    /// this class is for querying the database - direct questions
    /// </summary>
    public class DBOioImport : IDisposable
    {
        protected void Dispose(bool disposing)
        {
            // Only the explicit Dispose path touches cn and da; from the finalizer these objects
            // may already have been finalized, so nothing is released there.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer would only call Dispose(false), which does
            // nothing, so it is skipped.
            GC.SuppressFinalize(this);
        }

        ~DBOioImport()
        {
            Dispose(false);
        }

        #region // User define Variable

        private SqlConnection cn;
        private SqlDataAdapter da;
        /// <summary>
        /// Given to Open_DBConnection as the adapter's first command text; each query method
        /// overwrites this text before filling.
        /// </summary>
        private string defaultSQL = "SELECT * FROM oio_import_settings";

        #endregion

        public DBOioImport()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBOioImport.cs DBOioImport");
        }

        #region // Function with return as DataTable
        public DataTable get_all_oio_import()
        {
            DataTable _return = new DataTable("oio_import_settings");
            da.SelectCommand.Parameters.Clear(); // inden forespørgelse sker der "ryddes" op i parametre
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM oio_import_settings " +
                                                    " WHERE Company=" + GlobalVar.ActiveId +
                                                    " ORDER BY name";

            // When no row matches, the table comes back empty but keeps its columns and its name.
            da.Fill(_return);

            return _return;
        }
        public DataTable get_single_oio_import(int id)
        {
            DataTable _return = new DataTable("oio_import_settings");
            da.SelectCommand.Parameters.Clear(); // inden forespørgelse sker der "ryddes" op i parametre
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM oio_import_settings " +
                                                    " WHERE Company = " + GlobalVar.ActiveId +
                                                    " AND id = " + id;

            da.Fill(_return);

            return _return;
        }

        public DataTable get_oio_import_by_creditor(string creditor_no)
        {
            DataTable _return = new DataTable("oio_import_settings");
            da.SelectCommand.Parameters.Clear(); // inden forespørgelse sker der "ryddes" op i parametre
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM oio_import_settings " +
                                                    " WHERE Company = " + GlobalVar.ActiveId +
                                                    " AND creditor = @creditor";
            // Clearing the parameters first matters because the command is shared: without it, an
            // @creditor added here would still be attached to the next query. A null creditor_no
            // is sent as an empty string, so the query then matches rows whose creditor is empty
            // instead of failing on a null parameter value.
            da.SelectCommand.Parameters.AddWithValue("@creditor", creditor_no ?? "");

            da.Fill(_return);

            return _return;
        }
        #endregion
    }
}
