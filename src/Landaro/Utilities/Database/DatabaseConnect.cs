/*
 * Opens and closes SQL Server connections for two targets: one uses the application-wide
 * connection string from GlobalVar, the other a string given by the caller. Each connect call
 * creates a fresh SqlConnection and publishes it in a public field, so connect must run before the
 * field is used or disConnect is called. A failed connect disposes the connection and rethrows,
 * while a failed close is logged and returned as false.
 */
using System.Data.SqlClient;

namespace Landaro.Utilities.Database
{
    #region clsConnectSqlServer
    public class clsConnectSqlServer
    {
        private string connectionString;
        public SqlConnection sqlCon;

        public clsConnectSqlServer()
        {
            // The string is read once here, so later changes to GlobalVar.ConnectionString do not
            // affect this instance.
            connectionString = GlobalVar.ConnectionString;
        }

        public bool connect()
        {
            sqlCon = new SqlConnection();
            try
            {
                sqlCon.ConnectionString = connectionString;
                sqlCon.Open();
                return true;
            }
            catch (System.Exception excep)
            {
                if (sqlCon != null) sqlCon.Dispose();
                // The dialog is shown before rethrowing, so the user sees it even if the caller
                // catches the exception.
                string message = "Der er fejl på forbindelsen til Databasen.\n\r \n\r(" + excep.Message + ")";
                System.Windows.Forms.MessageBox.Show(message, "Database forbindelse", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Callers receive a plain Exception carrying only the original message, not the
                // SqlException type.
                throw new System.Exception(excep.Message);
            }
        }

        public bool disConnect()
        {
            // sqlCon is null until connect has run.
            if (sqlCon.State.ToString() == "Open")
            {
                try
                {
                    sqlCon.Close();
                    return true;
                }
                catch (System.Exception excep)
                {
                    // SYSERROR
                    Log_files.Error_log_email("TryCatch",
                                  System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                  "clsConnectSqlServer.cs disConnect (#sqlCon)",
                                  excep,
                                  "");

                    return false;
                }
            }
            else
            {
                // Any state other than Open, such as Closed or Broken, counts as success without
                // calling Close.
                return true;
            }
        }
    }
    #endregion

    #region clsConnectWebSql
    public class clsConnectWebSql
    {
        private string connectionString;
        public SqlConnection sqlWebCon;

        public clsConnectWebSql(string cstr)
        {
            // The string is not checked here; a bad value only fails when connect opens the
            // connection.
            this.connectionString = cstr;
        }

        public bool connect()
        {
            sqlWebCon = new SqlConnection();

            try
            {
                sqlWebCon.ConnectionString = connectionString;
                sqlWebCon.Open();

                return true;
            }
            catch (System.Exception excep)
            {
                if (sqlWebCon != null) sqlWebCon.Dispose();
                // Unlike clsConnectSqlServer, no dialog is shown, so the caller must report the
                // failure.
                throw new System.Exception(excep.Message);
            }
        }

        public bool disConnect()
        {
            if (sqlWebCon.State.ToString() == "Open")
            {
                try
                {
                    sqlWebCon.Close();
                    return true;
                }
                catch (System.Exception excep)
                {
                    // SYSERROR
                    Log_files.Error_log_email("TryCatch",
                                  System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                  "clsConnectWebSql.cs disConnect (#sqlWebCon)",
                                  excep,
                                  "");

                    // The close error goes to the log and the caller gets false instead of an
                    // exception.
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
    #endregion
}
