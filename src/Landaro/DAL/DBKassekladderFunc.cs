/*
 * Combines static readers, which open a DBKassekladder for each call and log any failure, with an
 * instance method that sets or clears the InUse flag on one KasseKladder row. On error the static
 * readers return an empty DataTable. The lock method uses the connection and log fields declared
 * at the end of the class, so it needs an instance.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBKassekladderFunc
    {
        /// <summary>
        /// A failure is written to the error log, and the empty table created above is returned.
        /// </summary>
        public static DataTable GetKladder()
        {
            DataTable dt = new DataTable();
            using (DBKassekladder db = new DBKassekladder())
            {
                try
                {
                    dt = db.GetKladder();
                }
                catch (Exception ex) { new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("GetKladder: " + ex.Message); }
            }

            return (dt);
        }

        public static DataTable GetKladde_Hvd(int kladde_id)
        {
            DataTable dt = new DataTable();
            using (DBKassekladder db = new DBKassekladder())
            {
                try
                {
                    dt = db.GetKladde_Hvd(kladde_id);
                }
                catch (Exception ex) { new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile("GetKladde_Hvd: " + ex.Message); }
            }

            return (dt);
        }

        /// <summary>
        /// With Lock true it sets InUse and stores GlobalVar._CurrentUser as Username; with false
        /// it clears InUse and blanks Username. The UPDATE has no condition on the current InUse
        /// value, so locking a row that is already in use replaces its Username.
        /// </summary>
        public bool LockOnLockKladde(bool Lock, int kassekladde_id)
        {
            SqlCommand cmd = new SqlCommand("Update KasseKladder SET InUse = @InUse, Username = @Username WHERE id = @id ", sqlconnect.sqlCon);
            SqlParameter spKladde_id = cmd.Parameters.Add("@id", SqlDbType.Int);
            spKladde_id.Direction = ParameterDirection.Input;
            spKladde_id.Value = kassekladde_id;

            SqlParameter spLock = cmd.Parameters.Add("@InUse", SqlDbType.Bit);
            spLock.Direction = ParameterDirection.Input;

            SqlParameter spUsername = cmd.Parameters.Add("@Username", SqlDbType.VarChar);
            spUsername.Direction = ParameterDirection.Input;

            if(Lock)
            {
                spLock.Value = true;
                spUsername.Value = GlobalVar._CurrentUser;
            }
            else
            {
                spLock.Value = false;
                spUsername.Value = "";
            }

            try
            {
                sqlconnect.connect();

                cmd.Connection = sqlconnect.sqlCon;
                cmd.ExecuteNonQuery();

                // True means only that the statement ran; it is also true when no row has this id.
                return true;
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("Create Company: " + ex.Message);
                objWLF.WriteToErrorFile(cmd.CommandText);
                return false;
            }
            finally
            {
                sqlconnect.disConnect();
                cmd.Dispose();
            }          
        }
        /// <summary>
        /// Instance fields used only by LockOnLockKladde; the static methods create their own
        /// LogFile.
        /// </summary>
        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();  // konverter apostroph, inden vi laver INSERT
    }
}
