/*
 * Reads one configuration row from Marked_Config for the active company and copies its four
 * file-name columns into an inventory_checking object. The instance fields give the method its
 * connection wrapper and error log; the method opens the connection, loads the result into a
 * DataTable, maps the first row and closes the connection in its finally block.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;


namespace Landaro.DAL
{
    /// <summary>
    /// Each instance owns its own connection wrapper and log writer, so a single object reuses one
    /// connection wrapper across calls.
    /// </summary>
    public class DBInventory_checking
    {
        /// <summary>
        /// Error lines are written to a log file in the application's base directory.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();

        clsSingleQuote objSQ = new clsSingleQuote();


        // henter Marked opsætning
        public inventory_checking GetSetup()
        {
            // Created before the query so that every exit path, including the catch, returns a
            // non-null object.
            inventory_checking inv_Check = new inventory_checking();

            // The row with id 0 is read for the company taken from GlobalVar.ActiveId.
            SqlCommand sqlCmd = new SqlCommand
                                    (
                                     "SELECT * FROM Marked_Config Where Company = @Company and id = 0 "
                                     , sqlconnect.sqlCon);

            SqlParameter param_Company = sqlCmd.Parameters.Add("@Company", SqlDbType.Int);
            param_Company.Direction = ParameterDirection.Input;
            param_Company.Value = GlobalVar.ActiveId;

            // SqlDataReader
            SqlDataReader sqlDR;
            DataTable dtResult = new DataTable();

            try
            {
                // The command is reattached after connect() so that it runs on whatever sqlCon
                // holds once the wrapper has opened it.
                sqlconnect.connect();
                sqlCmd.Connection = sqlconnect.sqlCon;

                sqlDR = sqlCmd.ExecuteReader();
                // The reader is loaded into a DataTable, which consumes all of its rows.
                dtResult.Load(sqlDR);

                // When no row matches, the defaults set by the inventory_checking constructor are
                // returned unchanged.
                if (dtResult.Rows.Count != 0)
                {
                    // These direct casts throw InvalidCastException on a DBNull column, and the
                    // catch below then returns an object filled only up to the failing column.
                    inv_Check.Id                    = (int)     dtResult.Rows[0]["id"];
                    inv_Check.Company               = (int)     dtResult.Rows[0]["Company"];
                    inv_Check.ReceiveFile           = (string)  dtResult.Rows[0]["ReceiveFile"];
                    inv_Check.MoveFile              = (string)  dtResult.Rows[0]["MoveFile"];
                    inv_Check.PickFile              = (string)  dtResult.Rows[0]["PickFile"];
                    inv_Check.InventoryFile         = (string)  dtResult.Rows[0]["InventoryFile"];

                }
                return inv_Check;
            }
            catch (Exception e12)
            {
                // The message and the SQL text are logged, and the caller gets no other sign that
                // the read failed.
                objWLF.WriteToErrorFile("Get Marked setup: " + e12.Message);
                objWLF.WriteToErrorFile(sqlCmd.CommandText);
                return inv_Check;
            }
            finally
            {
                // Lukker Connection
                sqlconnect.disConnect();
                // The connection is closed and the command is disposed whether the read succeeded
                // or threw.
                sqlCmd.Dispose();
            }

        }



    }
}
