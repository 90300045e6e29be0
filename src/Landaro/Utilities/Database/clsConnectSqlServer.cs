/*
 * Wraps one SqlConnection for callers that open it, run commands on the public sqlCon and close it
 * again. The connection string is copied from GlobalVar when the object is built, so it must be
 * set there first, and later changes don't reach this instance. connect must run before
 * disConnect, because sqlCon is only created in connect.
 */
using System;

using System.Windows.Forms;

using System.Data.SqlTypes;
using System.Data.SqlClient;
using Landaro.Utilities;


namespace Landaro.Utilities.Database
{
    public class clsConnectSqlServer 
    {
        String connectionString;
        public SqlConnection sqlCon;
        public clsConnectSqlServer()
        {
            connectionString = GlobalVar.ConnectionString;
        }

        /// <summary>
        /// Opretter en miljø til database forbindelse.
        /// </summary>
        /// <returns></returns>
        public bool connect()
        {
             // Each call makes a fresh SqlConnection object, so a command built before connecting
             // must be pointed at sqlCon again afterwards.
             sqlCon = new SqlConnection();
            try
            {
                sqlCon.ConnectionString = connectionString;
                sqlCon.Open();

                return true;
            }
            catch (Exception e)
            {
                // On failure the user sees a message box and the caller still gets an exception
                // carrying only the original message, so connect either returns true or throws.
                if (sqlCon != null)
                    sqlCon.Dispose();
                string strMessage = "Der er fejl på forbindelsen til Landaro Database.\n\r \n\r(" + e.Message + ")";
                MessageBox.Show(strMessage, "Database forbindelse", MessageBoxButtons.OK, MessageBoxIcon.Error);
                throw new Exception(e.Message);
            }
        }
        
        /// <summary>
        /// Afslutter forbindelsen til databasen
        /// </summary>
        /// <returns></returns>
        public bool disConnect()
        {
            // Any state other than Open counts as already closed and returns true; a failing Close
            // is reported by error email and returns false.
            if (sqlCon.State.ToString() == "Open")
            {
                try
                {
                    sqlCon.Close();
                    return true; //You're done!
                }
                catch (Exception e)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch"
                                        , System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "")
                                        , "clsConnectSqlServer.cs disConnect (#sqlCon)"
                                        , e, "");
                    return false;
                }
            }
            else
            {
                return true;
            }
        }
    }
}
