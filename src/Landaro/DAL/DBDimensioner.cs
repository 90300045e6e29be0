/*
 * Reads the Dimensioner rows for the active company, ordered by Sortering. The constructor gets a
 * connection and a SqlDataAdapter from DB_ToolBox, and GetDimensioner rewrites that adapter's
 * SelectCommand before each fill. Dispose disposes the adapter and closes the connection, so
 * callers such as DBDimensionerFunc wrap an instance in a using block.
 */
using Landaro.Utilities;
using Landaro.Utilities.Database;
using System;
using System.Data;
using System.Data.SqlClient;


namespace Landaro.DAL
{
    /// <summary>
    /// Summary description for DBDimensioner.
    /// </summary>
    public class DBDimensioner : IDisposable
    {

        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        SqlConnection cn;
        SqlDataAdapter da;

        private const string defaultSQL = "SELECT * FROM FIRMINFO";

        /// <summary>
        /// Constructor
        /// </summary>
        public DBDimensioner()
        {
            // Sets cn and da through ref, and GetDimensioner depends on da having a SelectCommand
            // after this call.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBDimensioner.cs DBDimensioner");
        }


        public DataTable GetDimensioner()
        {
            DataTable tabel = new DataTable("Dimensioner");

            // Clear current SELECT riges
            da.SelectCommand.Parameters.Clear();

            da.SelectCommand.CommandType = CommandType.Text;
            // The company id goes into the SQL text as its string form, so ActiveId 3 gives WHERE
            // Company = 3.
            da.SelectCommand.CommandText = "SELECT * FROM Dimensioner WHERE Company = " + GlobalVar.ActiveId.ToString() + " ORDER BY Sortering Asc ";

            da.Fill(tabel);


            return tabel;
        }


        #region "IDispose"

        /// <summary>
        /// Releases resources only when called from Dispose(); the finalizer passes false, and then
        /// nothing is touched.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) { da.Dispose(); }
                // Close Connection
                cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion


        ~DBDimensioner()
        {
            Dispose(false);
        }
    }
}
