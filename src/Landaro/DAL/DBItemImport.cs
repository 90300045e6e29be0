/*
 * Reads every ItemImport row, sorted by VareNr. DBItemImport holds a connection and adapter from
 * its constructor until Dispose. DBItemImportFunc creates one per call inside a using block, so
 * the connection is closed even when the query throws.
 */
using System.Data.SqlClient;
using System.Data;
using System;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBItemImport : IDisposable
    {

        private SqlConnection cn;
        private SqlDataAdapter da;

        private string defaultSQL = "SELECT * FROM ItemImport";

        public DBItemImport()
        {
            // Sets cn and da by reference; GetAllItemImport and Dispose depend on both being
            // assigned.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBItemImport.cs DBItemImport");
        }

        public DataTable GetAllItemImport()
        {
            DataTable dt = new DataTable("ItemImport");
            // Clears any parameters left on the reused select command, since this query takes
            // none.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ItemImport ORDER BY VareNr";
            da.Fill(dt);
            return dt;
        }


        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Free other state (managed objects).
                if (da != null)
                    da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose(false) does nothing, so only an explicit Dispose closes cn.
        /// </summary>
        ~DBItemImport()
        {
            Dispose(false);
        }


    }

    public class DBItemImportFunc
    {

        /// <summary>
        /// Logs any exception and passes it on, so a failed read is not mistaken for no
        /// imported items.
        /// </summary>
        public static DataTable GetAllItemImport()
        {
            DataTable dt = new DataTable();
            using (DBItemImport db = new DBItemImport())
            {
                try
                {
                    dt = db.GetAllItemImport();
                }
                catch (Exception e)
                {
                    // e.ToString() writes the message together with the stack trace to the error
                    // file under the application base directory.
                    new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("DBItemImportFunc.GetAllItemImport: " + e.ToString());
                    // Rethrows with the original stack trace; the using block still disposes db as
                    // the exception leaves.
                    throw;
                }
            }
            return (dt);
        }


    }
}
