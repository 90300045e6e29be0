/*
 * Copies the dealer record linked to a license key from the license server into the local Dealers
 * table, and reads or writes the version number stored against a license key on that server. Each
 * method rebuilds the license connection string by passing constr and _LandaroLicensCrypt to
 * LisCrypt.Decrypt. The two version methods first call check_database_connection, which asks the
 * server whether a database named LICENS_KEYS exists, and they report that answer through the ref
 * db_conn_ok argument. Update_Landaro_dealer reads from the license server first and writes
 * locally only when DbConnectAll.xml sits in the application folder and a dealer row was found.
 * Query and update failures are logged through LogFiles.WriteErrorLog, or turned into false by the
 * connection check, instead of reaching the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using ToolLib;

namespace LicensLib
{
    public class DealerUtil
    {
        public DealerUtil()
        {
        }
        /// <summary>
        /// Decryption key passed to LisCrypt.Decrypt together with constr; both are needed to
        /// rebuild the license server connection string.
        /// </summary>
        private const string _LandaroLicensCrypt = "<ENCRYPTION_KEY>";
        /// <summary>
        /// Encrypted license server connection string; every method decrypts it into a local
        /// variable on demand and keeps no decrypted copy in a field.
        /// </summary>
        private const string constr = "<ENCRYPTED_CONNECTION_STRING>";
        /// <summary>
        /// Fetches at most one dealer row joined to the given key through LicenseHolders.DealerId =
        /// Delers.forhandler_id, then overwrites the local dealer's name, address, contact fields
        /// and logo with it. If no holder matches or the license server cannot be reached, nothing
        /// is written locally.
        /// </summary>
        public void Update_Landaro_dealer(string LicenseKey)
        {
            // Declared outside the try so the second block can test its row count even after the
            // fetch failed.
            var DelersTable = new DataTable("Delers");
            var app_path = AppDomain.CurrentDomain.BaseDirectory;
            try
            {
                string tmpconnstr = LisCrypt.Decrypt(constr, _LandaroLicensCrypt);
                var myConnection = new SqlConnection(tmpconnstr);
                myConnection.Open();
                // TOP(1) keeps at most one row; there is no ORDER BY, so if a key matched several
                // holders the server decides which one is returned.
                var sql = "SELECT        TOP(1) Delers.forhandler_id, Delers.forhandler_pid, Delers.[Group], Delers.Name, Delers.Adress1, Delers.Adress2, Delers.ZipCode, Delers.City, Delers.Email, Delers.Website, Delers.Phone, Delers.Discount, " +
                         "Delers.UserId, Delers.Password, Delers.Logo,  " +
                         "LicenseHolders.LicenseKey FROM Delers INNER JOIN   LicenseHolders ON Delers.forhandler_id = LicenseHolders.DealerId " +
                         "WHERE(LicenseHolders.LicenseKey = @LicenseKey)";
                var sqlDataAdapter = new SqlDataAdapter(sql, myConnection);
                var commandBuilder = new SqlCommandBuilder(sqlDataAdapter);
                sqlDataAdapter.SelectCommand.Parameters.Clear();
                // A null key is sent as an empty string so the parameter always carries a value.
                sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@LicenseKey", (object)LicenseKey ?? string.Empty);
                sqlDataAdapter.SelectCommand.CommandType = CommandType.Text;
                // The connection is already open, so Fill leaves it open; the matching row, if
                // any, becomes DelersTable.Rows[0].
                sqlDataAdapter.Fill(DelersTable);
                myConnection.Close();
            }
            catch(Exception ex)
            {
                LogFiles.WriteErrorLog("Fejl: Kunne ikke få kontakt til Landaro licens." + Environment.NewLine + ex.Message); 
            }
            finally
            {
                
            }


            // The local database is reached through DatabaseAll.GetConnectionString("DBCON") and
            // is only touched when DbConnectAll.xml exists beside the executable.
            var fileExists = File.Exists(app_path + "\\DbConnectAll.xml");
            if (fileExists)
            {
                var sqlCom = new SqlCommand();
                using (var conDb_coll_comp = new SqlConnection(DatabaseAll.GetConnectionString("DBCON")))
                {
                    try
                    {
                        // An empty table covers both cases: no holder with this key, or a fetch
                        // that failed and was logged above.
                        if (DelersTable.Rows.Count != 0)
                        {
                            // The logo column is passed through unchanged as an Image parameter,
                            // so a database-null logo on the license side sets the local Logo to
                            // NULL.
                            sqlCom.Parameters.Add("@Picture", SqlDbType.Image);
                            sqlCom.Parameters["@Picture"].Value = (object)DelersTable.Rows[0]["Logo"];
                            // The row indexer returns DBNull rather than null for empty fields,
                            // and DBNull.ToString() gives an empty string, so null text columns
                            // arrive as empty text.
                            sqlCom.Parameters.AddWithValue("@Name", DelersTable.Rows[0]["Name"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@Adress1", DelersTable.Rows[0]["Adress1"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@Adress2", DelersTable.Rows[0]["Adress2"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@ZipCode", DelersTable.Rows[0]["ZipCode"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@City", DelersTable.Rows[0]["City"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@Email", DelersTable.Rows[0]["Email"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@Website", DelersTable.Rows[0]["Website"]?.ToString() ?? string.Empty);
                            sqlCom.Parameters.AddWithValue("@Phone", DelersTable.Rows[0]["Phone"]?.ToString() ?? string.Empty);
                            // Only the local row with forhandler_id 1 is changed; if no such row
                            // exists the statement affects zero rows and nothing is inserted.
                            var f = "UPDATE [Dealers] SET " +
                                    "[Name] = @Name ," +
                                   "[Adress1] = @Adress1 ," +
                                   "[Adress2] = @Adress2 ," +
                                   "[ZipCode] = @ZipCode ," +
                                   "[City] = @City ," +
                                   "[Email] = @Email ," +
                                   "[Website] = @Website ," +
                                   "[Phone] = @Phone ," +
                                   "[Logo] = @Picture " +
                                   "WHERE forhandler_id = 1";

                            // The local connection is opened only once there is a row to write.
                            conDb_coll_comp.Open();
                            sqlCom.CommandText = f;
                            sqlCom.Connection = conDb_coll_comp;
                            sqlCom.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        LogFiles.WriteErrorLog("Fejl: Opstart, Init regnskabs år start/slut " + ex.Message);
                    }
                    finally
                    {
                        // sqlCom is created outside the using block, so it is disposed here; the
                        // connection is disposed by the using.
                        sqlCom.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the version_no stored for the key, or an empty string when the LICENS_KEYS check
        /// fails, no holder has the key, or the query throws. db_conn_ok is set before any query,
        /// so a caller can tell an unreachable server apart from a key that has no version.
        /// </summary>
        public string get_Landaro_version_no_on_licens(string LicenseKey, ref bool db_conn_ok)
        {
            string ret = "";
            db_conn_ok = check_database_connection("LICENS_KEYS");
            if (db_conn_ok)
            {
                var table = new DataTable("LicenseHolders");
                try
                {
                    string tmpconnstr = LisCrypt.Decrypt(constr, _LandaroLicensCrypt);
                    var myConnection = new SqlConnection(tmpconnstr);
                    myConnection.Open();
                    string sql = "SELECT [version_no]" +
                                 " FROM [LicenseHolders] " +
                                 " WHERE [LicenseKey] = @LicenseKey";
                    var sqlDataAdapter = new SqlDataAdapter(sql, myConnection);
                    var commandBuilder = new SqlCommandBuilder(sqlDataAdapter);
                    sqlDataAdapter.SelectCommand.Parameters.Clear();
                    sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@LicenseKey", (object)LicenseKey ?? string.Empty);
                    sqlDataAdapter.SelectCommand.CommandType = CommandType.Text;
                    sqlDataAdapter.Fill(table);
                    myConnection.Close();
                    // Only the first returned row is read; a database-null version_no also becomes
                    // an empty string through DBNull.ToString().
                    if (table.Rows.Count != 0)
                        ret = table.Rows[0]["version_no"].ToString();
                }
                catch (Exception ex)
                {
                    LogFiles.WriteErrorLog("Fejl: Kunne ikke så kontakt til Landaro licens." + Environment.NewLine + ex.Message);
                }
                finally
                {

                }
            }
            return ret;
        }        
        /// <summary>
        /// Sets version_no and stamps version_no_update with the server's GetDate() on every
        /// LicenseHolders row carrying the key, but only after check_database_connection succeeds;
        /// that result is handed back through db_conn_ok.
        /// </summary>
        public void Update_Landaro_version_no(string LicenseKey, string version_no, bool upd_date, ref bool db_conn_ok)
        {
            db_conn_ok = check_database_connection("LICENS_KEYS");
            if (db_conn_ok)
            {
                var sqlCom = new SqlCommand();
                using (var conDb_coll_comp = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt)))
                {
                    try
                    {
                        // A null version_no or key leaves its parameter without a value, so the
                        // command throws and the error is logged below.
                        sqlCom.Parameters.Add("@version_no", SqlDbType.NVarChar);
                        sqlCom.Parameters["@version_no"].Value = (object)version_no;
                        sqlCom.Parameters.Add("@LicenseKey", SqlDbType.NVarChar);
                        sqlCom.Parameters["@LicenseKey"].Value = (object)LicenseKey;
                        string f = "UPDATE [dbo].[LicenseHolders] SET [version_no] = @version_no " +
                                                                             ",[version_no_update] = GetDate() " +
                                   "WHERE [LicenseKey] = @LicenseKey";
                        conDb_coll_comp.Open();
                        sqlCom.CommandText = f;
                        sqlCom.Connection = conDb_coll_comp;
                        // A key that matches no holder updates zero rows and raises no error.
                        sqlCom.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        LogFiles.WriteErrorLog("Fejl: Opstart, Init regnskabs år start/slut " + ex.Message);
                    }
                    finally
                    {
                        sqlCom.Dispose();
                    }
                }
            }
        }        
        /// <summary>
        /// Returns true only when the license server's sys.databases holds a database with the
        /// given name and a positive database_id. No matching row, a null name (sent as an empty
        /// string), a timeout or any connection or query error all give false.
        /// </summary>
        public static bool check_database_connection(string Database_name)
        {
            bool ret = false;
            try
            {
                string sql = "SELECT database_id FROM sys.databases WHERE Name = @Database_name";
                using (var connection = new SqlConnection(LisCrypt.Decrypt(constr, _LandaroLicensCrypt)))
                using (var command = new SqlCommand(sql, connection))
                {
                    command.Parameters.AddWithValue("@Database_name", (object)Database_name ?? string.Empty);
                    // The five-second limit applies to the query only; opening the connection
                    // follows whatever timeout the decrypted connection string sets.
                    command.CommandTimeout = 5;
                    connection.Open();
                    object resultObj = command.ExecuteScalar();

                    int databaseID = 0;

                    // ExecuteScalar gives null when no row matches, so databaseID stays 0. For
                    // example, database_id 7 parses to 7 and gives true, while no row or
                    // unparsable text leaves 0 and gives false.
                    if (resultObj != null)
                    {
                        Int32.TryParse(resultObj.ToString(), out databaseID);
                    }

                    ret = (databaseID > 0);
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
    }
}
