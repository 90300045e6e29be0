/*
 * Wraps one SqlConnection built from a connection string that is given once to the constructor.
 * connect must run before disConnect or before any use of the public sqlWebConTR field. Until then
 * the field is null, and disConnect would throw when it reads State.
 */
using System;

using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.SqlTypes;
using System.Windows.Forms;    

namespace Landaro.Utilities
{
    public class clsConnectWebSqlTR
    {

        //Variablen deklaraties
        private string connectionString;
        public SqlConnection sqlWebConTR;

        //Constructor
        public clsConnectWebSqlTR(string cstr) {
            connectionString = cstr;
        }

        //connected til SQL databasen
        public bool connect() {
            // Each call replaces the field with a new connection, so a connection opened by an
            // earlier call is no longer referenced here.
            sqlWebConTR = new SqlConnection();
            try {
                sqlWebConTR.ConnectionString = connectionString;
                sqlWebConTR.Open();
                return true;
            }
            catch (Exception e) {
                if(sqlWebConTR != null)
                    sqlWebConTR.Dispose();
                // The failed connection is disposed first. Only the message is rethrown in a plain
                // Exception, so the original exception type and stack trace are not passed on.
                // Success always returns true.
                throw new Exception(e.Message);
            }
        }

        //lukker forbindelsen til SQL databasen
        public bool disConnect() {

            // The state is compared as text with "Open". Closed, Broken or Connecting states
            // return true without calling Close.
            if (sqlWebConTR.State.ToString() == "Open") {
                try { 
                    sqlWebConTR.Close();
                    return true;
                } 
                catch(Exception s) {
                    // The timestamp string has slashes and spaces turned into underscores and
                    // colons removed before it is passed to the log.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "clsConnectWebSqlTR.cs disConnect (#sqlWebConTR)", s, "");
                    return false;
                }
            }
            else {
                return true;
            }
        }
    }
}
