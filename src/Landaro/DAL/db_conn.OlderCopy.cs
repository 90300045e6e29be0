/*
 * Holds a SqlConnection and SqlDataAdapter that DB_ToolBox.Open_DBConnection sets through ref
 * parameters when the object is constructed. get_database_version works on whatever adapter the
 * caller passes: it replaces that adapter's select command and reads the first row's version_db
 * column. Dispose disposes the adapter and closes the connection, while the finalizer path
 * releases neither.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_conn : IDisposable
    {
        public SqlConnection cn;
        public SqlDataAdapter da;


        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Landaro.Utilities.Database.clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();



        #region DLL fields

        /// <summary>
        /// TOP(0) returns no rows, only the column shape; this text is handed to Open_DBConnection
        /// as the adapter's starting select command.
        /// </summary>
        string defaultSQL = "SELECT TOP(0) * FROM VARE";

        #endregion



        #region DLL constructor

        public db_conn()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da);
        }

        #endregion

        #region Connection functions

        /// <summary>
        /// Uses the adapter argument, which hides the field of the same name; its parameters are
        /// cleared first so none left from an earlier command are sent with this query.
        /// </summary>
        public string get_database_version(SqlDataAdapter da)
        {
            string result = "";

            DataTable dt = new DataTable("db_version");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = @"SELECT * FROM db_version";

            da.Fill(dt);

            // An empty db_version table yields an empty string.
            if (dt.Rows.Count > 0)
                result = dt.Rows[0]["version_db"].ToString();

            return result;


        }

        #endregion


        #region Dispose methods

        /// <summary>
        /// Dispose implementation
        /// </summary>
        /// <param name="disposing">Indicates whether if Dispose is called by the consumer</param>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null)
                    da.Dispose();

                // cn has no null check here, so this relies on the constructor having assigned it.
                cn.Close();
            }
        }

        /// <summary>
        /// Implementation of Dispose pattern
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            // Finalization is suppressed because both objects have already been released by the
            // call above.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~db_conn()
        {
            Dispose(false);
        }

        #endregion



    }
}
