/*
 * Updates the header totals of voucher tables and manages a simple row lock stored in the Locked
 * and LockedBy columns, with the table name supplied by the caller. Every statement filters on
 * GlobalVar.ActiveId as Company plus the given id, and the total updates stamp m_date with
 * DateTime.Now and m_by with the current user id. Methods without a suffix open and close their
 * own clsConnectSqlServer connection, while the _WOC methods run on an open SqlConnection that the
 * caller passes in. Locking reads the row first and then runs a conditional update:
 * Check_Closed_Bilag and check_closed_bilag_WOC take the lock, is_bilag_closed_WOC only reads it,
 * and open_bilag_WOC clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities.Database;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Header updates and voucher locking, keyed by company and id; the table name is passed in so
    /// one routine serves several voucher tables.
    /// </summary>
    public class DBBilagFunc
    {
        /// <summary>
        /// Writes the header totals (subtotal, VAT base, VAT, total) and stamps the modifier;
        /// returns false on any error, which is swallowed without logging.
        /// </summary>
        public static bool Update_HVD_amounts(string TableName, decimal Subtotal, decimal Momspligtigt, decimal Moms, decimal Ialt, int HvdId)
        {
            // Starts false so that any exception path, including one thrown by connect(), returns
            // false.
            bool cResult = false;

            // A new connection wrapper is created on each call; connect() runs inside the try and
            // disConnect() runs in finally, so disConnect is called even when connect threw.
            clsConnectSqlServer cDb = new clsConnectSqlServer();
            // This placeholder exists so that finally can always dispose comm, even if building
            // the real command fails; the try block replaces it.
            SqlCommand comm = new SqlCommand();

            try
            {
                // The table name is spliced into the SQL text because identifiers cannot be
                // parameters, so it must come from code, never from user input.
                string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [Subtotal]=@Subtotal, [Momspligtigt]=@Momspligtigt, [Moms]=@Moms, [Ialt]=@Ialt, [m_date]=@m_date, m_by=@m_by WHERE Company=@Company AND id=@id";
                // The command is not bound to the global transaction; the connection is
                // replaced below, so the update runs on its own connection.
                comm = new SqlCommand(cSqlStr, GlobalVar.sqlTransactiontrackingConnection);

                // The amounts are sent as SqlDbType.Decimal with no Precision or Scale set, so the
                // provider takes them from each value and the column type decides how the value is
                // stored.
                SqlParameter paramSubtotal = comm.Parameters.Add("@Subtotal", SqlDbType.Decimal);
                paramSubtotal.Direction = ParameterDirection.Input;
                paramSubtotal.Value = Subtotal;

                SqlParameter paramMomspligtigt = comm.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
                paramMomspligtigt.Direction = ParameterDirection.Input;
                paramMomspligtigt.Value = Momspligtigt;

                SqlParameter paramMoms = comm.Parameters.Add("@Moms", SqlDbType.Decimal);
                paramMoms.Direction = ParameterDirection.Input;
                paramMoms.Value = Moms;

                SqlParameter paramIalt = comm.Parameters.Add("@Ialt", SqlDbType.Decimal);
                paramIalt.Direction = ParameterDirection.Input;
                paramIalt.Value = Ialt;

                // Company is read from GlobalVar.ActiveId rather than passed in, so a call only
                // reaches rows of the company that is active at that moment.
                SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
                paramCompany.Direction = ParameterDirection.Input;
                paramCompany.Value = GlobalVar.ActiveId;

                SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = HvdId;

                // DateTime.Now is the local clock of the machine running this code, not the
                // database server's time.
                SqlParameter m_date = comm.Parameters.Add("@m_date", SqlDbType.DateTime);
                m_date.Direction = ParameterDirection.Input;
                m_date.Value = DateTime.Now;

                // The user id is written as it is, including 0, whereas open_bilag_WOC writes 1 in
                // that case.
                SqlParameter m_by = comm.Parameters.Add("@m_by", SqlDbType.Int);
                m_by.Direction = ParameterDirection.Input;
                m_by.Value = GlobalVar._CurrentUserId;

                // Connect before assigning the connection; the command needs an open connection to
                // execute.
                cDb.connect();
                // This overwrites the GlobalVar connection given in the constructor, so the update
                // runs on cDb.sqlCon.
                comm.Connection = cDb.sqlCon;

                // True means no exception was raised, not that a row was changed; an id in another
                // company updates nothing and still returns true.
                comm.ExecuteNonQuery();

                // Only reached when ExecuteNonQuery returned without throwing; the count of
                // affected rows is discarded.
                cResult = true;

            }
            catch
            {
                cResult = false;
            }
            finally
            {
                // This runs on success and on failure, including when connect() itself failed.
                cDb.disConnect();
                comm.Dispose();
            }

            // Callers get only a success flag, so a wrong HvdId or TableName that matches no row
            // cannot be told apart from a real update.
            return cResult;
        }

        /// <summary>
        /// Same as Update_HVD_amounts but writes the RV columns, leaving the normal totals
        /// untouched.
        /// </summary>
        public static bool Update_HVD_amounts_RV(string TableName, decimal Subtotal, decimal Momspligtigt, decimal Moms, decimal Ialt, int HvdId)
        {
            // Same error contract as Update_HVD_amounts: any exception is swallowed and false is
            // returned.
            bool cResult = false;

            clsConnectSqlServer cDb = new clsConnectSqlServer();
            SqlCommand comm = new SqlCommand();

            try
            {
                // The parameter names match the normal update, and only the SET targets differ:
                // @Subtotal goes to SubtotalRV, @Moms to MomsRV and so on, so the plain Subtotal,
                // Momspligtigt, Moms and Ialt columns keep their values.
                string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [SubtotalRV]=@Subtotal, [MomspligtigtRV]=@Momspligtigt, [MomsRV]=@Moms, [IaltRV]=@Ialt, [m_date]=@m_date, m_by=@m_by WHERE Company=@Company AND id=@id";
                // As in Update_HVD_amounts, this connection is replaced by cDb.sqlCon after
                // connect().
                comm = new SqlCommand(cSqlStr, GlobalVar.sqlTransactiontrackingConnection);

                SqlParameter paramSubtotal = comm.Parameters.Add("@Subtotal", SqlDbType.Decimal);
                paramSubtotal.Direction = ParameterDirection.Input;
                paramSubtotal.Value = Subtotal;

                SqlParameter paramMomspligtigt = comm.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
                paramMomspligtigt.Direction = ParameterDirection.Input;
                paramMomspligtigt.Value = Momspligtigt;

                SqlParameter paramMoms = comm.Parameters.Add("@Moms", SqlDbType.Decimal);
                paramMoms.Direction = ParameterDirection.Input;
                paramMoms.Value = Moms;

                SqlParameter paramIalt = comm.Parameters.Add("@Ialt", SqlDbType.Decimal);
                paramIalt.Direction = ParameterDirection.Input;
                paramIalt.Value = Ialt;

                SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
                paramCompany.Direction = ParameterDirection.Input;
                paramCompany.Value = GlobalVar.ActiveId;

                SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = HvdId;

                SqlParameter m_date = comm.Parameters.Add("@m_date", SqlDbType.DateTime);
                m_date.Direction = ParameterDirection.Input;
                m_date.Value = DateTime.Now;

                SqlParameter m_by = comm.Parameters.Add("@m_by", SqlDbType.Int);
                m_by.Direction = ParameterDirection.Input;
                m_by.Value = GlobalVar._CurrentUserId;

                // The connection is opened only after all parameters are built, so it stays open
                // only for the one statement.
                cDb.connect();
                comm.Connection = cDb.sqlCon;

                comm.ExecuteNonQuery();

                // True means the statement ran without an exception, even when the company and id
                // matched no row.
                cResult = true;

            }
            catch
            {
                cResult = false;
            }
            finally
            {
                cDb.disConnect();
                comm.Dispose();
            }

            return cResult;
        }

        /// <summary>
        /// Variant that runs on a caller-supplied connection; the caller owns opening and closing
        /// it, so nothing is closed here.
        /// </summary>
        public static bool Update_HVD_amounts_WOC(string TableName, decimal Subtotal, decimal Momspligtigt, decimal Moms, decimal Ialt, int HvdId, SqlConnection cn)
        {
            // There is no connection wrapper here; only the command is created, and cn keeps
            // whatever state the caller gave it.
            bool cResult = false;

            SqlCommand comm = new SqlCommand();

            try
            {
                string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [Subtotal]=@Subtotal, [Momspligtigt]=@Momspligtigt, [Moms]=@Moms, [Ialt]=@Ialt, [m_date]=@m_date, m_by=@m_by WHERE Company=@Company AND id=@id";
                // Using the caller's connection lets this update join other work the caller does
                // on the same open connection.
                comm = new SqlCommand(cSqlStr, cn);

                SqlParameter paramSubtotal = comm.Parameters.Add("@Subtotal", SqlDbType.Decimal);
                paramSubtotal.Direction = ParameterDirection.Input;
                paramSubtotal.Value = Subtotal;

                SqlParameter paramMomspligtigt = comm.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
                paramMomspligtigt.Direction = ParameterDirection.Input;
                paramMomspligtigt.Value = Momspligtigt;

                SqlParameter paramMoms = comm.Parameters.Add("@Moms", SqlDbType.Decimal);
                paramMoms.Direction = ParameterDirection.Input;
                paramMoms.Value = Moms;

                SqlParameter paramIalt = comm.Parameters.Add("@Ialt", SqlDbType.Decimal);
                paramIalt.Direction = ParameterDirection.Input;
                paramIalt.Value = Ialt;

                SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
                paramCompany.Direction = ParameterDirection.Input;
                paramCompany.Value = GlobalVar.ActiveId;

                SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = HvdId;

                SqlParameter m_date = comm.Parameters.Add("@m_date", SqlDbType.DateTime);
                m_date.Direction = ParameterDirection.Input;
                m_date.Value = DateTime.Now;

                SqlParameter m_by = comm.Parameters.Add("@m_by", SqlDbType.Int);
                m_by.Direction = ParameterDirection.Input;
                m_by.Value = GlobalVar._CurrentUserId;

                comm.Connection = cn;
                // cn must already be open, or ExecuteNonQuery throws and false is returned; if cn
                // has a pending local transaction, the command's Transaction property is not set,
                // so SqlClient also throws here.
                comm.ExecuteNonQuery();

                cResult = true;
            }
            catch
            {
                cResult = false;
            }

            return cResult;
        }

        /// <summary>
        /// RV-column variant of the caller-connection update; same ownership rule as
        /// Update_HVD_amounts_WOC.
        /// </summary>
        public static bool Update_HVD_amounts_RV_WOC(string TableName, decimal Subtotal, decimal Momspligtigt, decimal Moms, decimal Ialt, int HvdId, SqlConnection cn)
        {
            // Like Update_HVD_amounts_WOC, failures are caught without logging and turn into
            // false.
            bool cResult = false;

            SqlCommand comm = new SqlCommand();

            try
            {
                // Writes the RV columns with the same parameter names as the non-RV
                // caller-connection update.
                string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [SubtotalRV]=@Subtotal, [MomspligtigtRV]=@Momspligtigt, [MomsRV]=@Moms, [IaltRV]=@Ialt, [m_date]=@m_date, m_by=@m_by WHERE Company=@Company AND id=@id";
                comm = new SqlCommand(cSqlStr, cn);

                SqlParameter paramSubtotal = comm.Parameters.Add("@Subtotal", SqlDbType.Decimal);
                paramSubtotal.Direction = ParameterDirection.Input;
                paramSubtotal.Value = Subtotal;

                SqlParameter paramMomspligtigt = comm.Parameters.Add("@Momspligtigt", SqlDbType.Decimal);
                paramMomspligtigt.Direction = ParameterDirection.Input;
                paramMomspligtigt.Value = Momspligtigt;

                SqlParameter paramMoms = comm.Parameters.Add("@Moms", SqlDbType.Decimal);
                paramMoms.Direction = ParameterDirection.Input;
                paramMoms.Value = Moms;

                SqlParameter paramIalt = comm.Parameters.Add("@Ialt", SqlDbType.Decimal);
                paramIalt.Direction = ParameterDirection.Input;
                paramIalt.Value = Ialt;

                SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
                paramCompany.Direction = ParameterDirection.Input;
                paramCompany.Value = GlobalVar.ActiveId;

                SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = HvdId;

                SqlParameter m_date = comm.Parameters.Add("@m_date", SqlDbType.DateTime);
                m_date.Direction = ParameterDirection.Input;
                m_date.Value = DateTime.Now;

                SqlParameter m_by = comm.Parameters.Add("@m_by", SqlDbType.Int);
                m_by.Direction = ParameterDirection.Input;
                m_by.Value = GlobalVar._CurrentUserId;

                comm.Connection = cn;
                // The same preconditions apply as in Update_HVD_amounts_WOC: cn must be open and
                // must not have a pending transaction that this command lacks.
                comm.ExecuteNonQuery();

                cResult = true;
            }
            catch
            {
                cResult = false;
            }

            return cResult;
        }

        /// <summary>
        /// Returns true when the voucher is locked by someone (out parameter holds the name) or
        /// when this call just locked it for the current user; false only on error or when no row
        /// matches.
        /// </summary>
        public static bool Check_Closed_Bilag(string TableName, int HvdId, out string _closed_byUser)
        {
            // Stays false when no row matches, so a missing voucher and a failed call return the
            // same value; only the error case is logged.
            bool _return = false;
            // An out parameter must be set on every path; starting with "" means the no-row and
            // error cases report no holder.
            _closed_byUser = "";

            clsConnectSqlServer cDb = new clsConnectSqlServer();
            // The command is created before connecting; the connection is reassigned after connect
            // below.
            SqlCommand comm = new SqlCommand("SELECT Locked, LockedBy FROM [dbo].[" + TableName + "] WHERE Company=@Company AND id=@id", cDb.sqlCon);
            
            SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
            paramId.Direction = ParameterDirection.Input;
            paramId.Value = HvdId;

            SqlDataReader dr;
            // The DataTable name is only a label; it has no effect on what is queried.
            DataTable dt = new DataTable(TableName);

            try
            {
                // The connection is opened inside the try so that a connect failure is logged and
                // returns false.
                cDb.connect();
                comm.Connection = cDb.sqlCon;

                // The read and the later conditional update are separate statements with no
                // transaction around them, which is why the update below guards itself.
                dr = comm.ExecuteReader();
                // The reader is loaded into a table and closed before the update, because one
                // connection cannot run a command while a reader is open.
                dt.Load(dr);
                dr.Close();
                dr.Dispose();

                // Only the first row is examined; Company plus id is expected to select one
                // voucher.
                if (dt.Rows.Count > 0)
                {

                    // A bit column loaded into a DataTable holds a bool, so ToString gives "True"
                    // or "False", which bool.TryParse accepts; DBNull gives "" and parses as
                    // false.
                    bool _locked = false;
                    // A null or unparsable Locked value counts as unlocked, so such a row gets
                    // locked by the current user.
                    bool.TryParse(dt.Rows[0]["Locked"].ToString(), out _locked);

                    if (_locked)
                    {
                        // True here means someone holds the lock, which may be the current user
                        // from an earlier call.
                        _return = true;
                        // Also taken when the lock belongs to the current user; callers compare
                        // this name to decide who holds it.
                        _closed_byUser = dt.Rows[0]["LockedBy"].ToString();
                    }

                    else if (!_locked)
                    {
                        // An empty name on return from this branch tells the caller that this call
                        // took the lock.
                        _closed_byUser = "";

                        // The ISNULL([Locked], 0) = 0 guard makes the update a check-and-set: if
                        // another session locked the row after the SELECT, the WHERE no longer
                        // matches and zero rows change.
                        string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [Locked]=@Locked, [LockedBy]=@LockedBy WHERE Company=@Company AND id=@id AND ISNULL([Locked], 0) = 0";
                        comm.CommandText = cSqlStr;

                        // The existing @Company and @id parameters are reused by the UPDATE; only
                        // the lock parameters are added.
                        SqlParameter paramLocked = comm.Parameters.Add("@Locked", SqlDbType.Bit);
                        paramLocked.Direction = ParameterDirection.Input;
                        paramLocked.Value = true;

                        // VarChar with no Size is sized from the value; LockedBy holds the user
                        // name from _CurrentUser, while m_by elsewhere holds the numeric user id.
                        SqlParameter paramLockedBy = comm.Parameters.Add("@LockedBy", SqlDbType.VarChar);
                        paramLockedBy.Direction = ParameterDirection.Input;
                        paramLockedBy.Value = GlobalVar._CurrentUser;

                        // Zero rows means another session won the race. For example, users A and B
                        // both read Locked as 0, A's update changes 1 row and B's changes 0, so B
                        // rereads and returns true with A's name.
                        if (comm.ExecuteNonQuery() == 0)
                        {
                            // The @Locked and @LockedBy parameters stay on the command and are
                            // sent unused with this SELECT.
                            comm.CommandText = "SELECT LockedBy FROM [dbo].[" + TableName + "] WHERE Company=@Company AND id=@id";
                            // Convert.ToString turns a null result, such as when the row has been
                            // deleted meanwhile, or a DBNull into "", so the method can then
                            // return true with an empty holder.
                            _closed_byUser = Convert.ToString(comm.ExecuteScalar());
                        }

                        // Set in both outcomes of the update, so whether this call or another user
                        // now holds the lock shows only through _closed_byUser.
                        _return = true;
                    }
                }
            }

            catch (Exception ex)
            {
                // The second argument turns the current time into a token with slashes, spaces and
                // colons replaced; its exact form depends on the machine's date format.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBBilagFunc.cs Check_Closed_Bilag (#_locked)", ex, "");
                _return = false;
            }
            finally
            {
                // The own connection is closed before the method returns, so the lock is kept only
                // by the stored column values and not by any open session.
                cDb.disConnect();
                comm.Dispose();
            }

            return _return;
        }

        /// <summary>
        /// Check-and-lock on a caller-supplied connection; the connection is left open for the
        /// caller.
        /// </summary>
        public static bool check_closed_bilag_WOC(string TableName, int HvdId, out string _closed_byUser, SqlConnection cn)
        {
            // Follows the same rules as Check_Closed_Bilag, but without opening or closing any
            // connection.
            bool _return = false;
            _closed_byUser = "";

            SqlCommand comm = new SqlCommand("SELECT Locked, LockedBy FROM [dbo].[" + TableName + "] WHERE Company=@Company AND id=@id", cn);

            SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
            paramId.Direction = ParameterDirection.Input;
            paramId.Value = HvdId;

            SqlDataReader dr;
            DataTable dt = new DataTable(TableName);

            try
            {
                // cn must be open and must not have another reader open on it, because
                // ExecuteReader below uses it directly.
                comm.Connection = cn;

                dr = comm.ExecuteReader();
                // Loading the rows and closing the reader frees cn for the UPDATE that may follow
                // on the same connection.
                dt.Load(dr);
                dr.Close();
                dr.Dispose();

                if (dt.Rows.Count > 0)
                {

                    bool _locked = false;
                    bool.TryParse(dt.Rows[0]["Locked"].ToString(), out _locked);

                    if (_locked)
                    {
                        _return = true;
                        _closed_byUser = dt.Rows[0]["LockedBy"].ToString();
                    }

                    else if (!_locked)
                    {
                        _closed_byUser = "";

                        // The same check-and-set guard as in Check_Closed_Bilag keeps two callers
                        // from both taking the lock.
                        string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [Locked]=@Locked, [LockedBy]=@LockedBy WHERE Company=@Company AND id=@id AND ISNULL([Locked], 0) = 0";
                        comm.CommandText = cSqlStr;

                        SqlParameter paramLocked = comm.Parameters.Add("@Locked", SqlDbType.Bit);
                        paramLocked.Direction = ParameterDirection.Input;
                        paramLocked.Value = true;

                        SqlParameter paramLockedBy = comm.Parameters.Add("@LockedBy", SqlDbType.VarChar);
                        paramLockedBy.Direction = ParameterDirection.Input;
                        paramLockedBy.Value = GlobalVar._CurrentUser;

                        // When this returns 0, the holder's name is reread on the same caller
                        // connection.
                        if (comm.ExecuteNonQuery() == 0)
                        {
                            comm.CommandText = "SELECT LockedBy FROM [dbo].[" + TableName + "] WHERE Company=@Company AND id=@id";
                            _closed_byUser = Convert.ToString(comm.ExecuteScalar());
                        }

                        // Both outcomes return true here; callers compare _closed_byUser with the
                        // current user to see who holds the lock.
                        _return = true;
                    }
                }
            }

            catch (Exception ex)
            {
                // The log tag reads Check_Closed_Bilag although this is the caller-connection
                // variant.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBBilagFunc.cs Check_Closed_Bilag (#_locked)", ex, "");
                _return = false;
            }
            finally
            {
                // Only the command is disposed; cn stays open for the caller's next statements.
                comm.Dispose();
            }

            return _return;
        }

        /// <summary>
        /// Read-only lock check: reports whether the voucher is locked and by whom, never takes the
        /// lock.
        /// </summary>
        public static bool is_bilag_closed_WOC(string TableName, int HvdId, out string _closed_byUser, SqlConnection cn)
        {
            // Stays false for an unlocked row, a missing row and an error alike, so false alone
            // does not prove the voucher exists.
            bool _return = false;
            _closed_byUser = "";

            SqlCommand comm = new SqlCommand("SELECT Locked, LockedBy FROM [dbo].[" + TableName + "] WHERE Company=@Company AND id=@id", cn);

            SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = GlobalVar.ActiveId;

            SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
            paramId.Direction = ParameterDirection.Input;
            paramId.Value = HvdId;

            SqlDataReader dr;
            DataTable dt = new DataTable(TableName);

            try
            {
                comm.Connection = cn;

                dr = comm.ExecuteReader();
                dt.Load(dr);
                dr.Close();
                dr.Dispose();

                // With no matching row, the out value stays "" and the result stays false.
                if (dt.Rows.Count > 0)
                {

                    bool _locked = false;
                    // The same parsing as the locking variants applies: a null or unreadable
                    // Locked counts as not locked.
                    bool.TryParse(dt.Rows[0]["Locked"].ToString(), out _locked);

                    if (_locked)
                    {
                        _return = true;
                        // The holder may be the current user; this method does not compare names.
                        _closed_byUser = dt.Rows[0]["LockedBy"].ToString();
                    }

                    else if (!_locked)
                    {
                        // No lock is taken here, unlike check_closed_bilag_WOC, so the row is left
                        // as it was.
                        _return = false;
                    }
                }
            }

            catch (Exception ex)
            {
                // Errors are logged under this method's own name, then reported as not locked.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBBilagFunc.cs is_bilag_closed_WOC (#_locked)", ex, "");
                _return = false;
            }
            finally
            {
                // cn is left open; only the command is released.
                comm.Dispose();
            }

            return _return;
        }

        /// <summary>
        /// Releases the lock by clearing Locked and LockedBy, whoever held it.
        /// </summary>
        public static bool open_bilag_WOC(string TableName, int HvdId, SqlConnection cn)
        {
            // Returns false only on an exception; a company and id that match no row still return
            // true.
            bool cResult = false;

            SqlCommand comm = new SqlCommand();

            try
            {
                // The WHERE has no condition on Locked or LockedBy, and the release also stamps
                // m_date and m_by, so the row records who unlocked it.
                string cSqlStr = "UPDATE [dbo].[" + TableName + "] SET [Locked]=@Locked, [LockedBy]=@LockedBy, [m_date]=@m_date, [m_by]=@m_by WHERE Company=@Company AND id=@id";

                comm = new SqlCommand(cSqlStr, cn);

                SqlParameter paramCompany = comm.Parameters.Add("@Company", SqlDbType.Int);
                paramCompany.Direction = ParameterDirection.Input;
                paramCompany.Value = GlobalVar.ActiveId;

                SqlParameter paramId = comm.Parameters.Add("@id", SqlDbType.Int);
                paramId.Direction = ParameterDirection.Input;
                paramId.Value = HvdId;

                SqlParameter paramLocked = comm.Parameters.Add("@Locked", SqlDbType.Bit);
                paramLocked.Direction = ParameterDirection.Input;
                // Locked is written as 0, which the ISNULL([Locked], 0) = 0 guard in the locking
                // methods treats as free.
                paramLocked.Value = false;

                SqlParameter paramLockedBy = comm.Parameters.Add("@LockedBy", SqlDbType.VarChar);
                paramLockedBy.Direction = ParameterDirection.Input;
                // LockedBy becomes an empty string rather than NULL, which matches the "" that the
                // check methods report when there is no holder.
                paramLockedBy.Value = "";

                SqlParameter m_date = comm.Parameters.Add("@m_date", SqlDbType.DateTime);
                m_date.Direction = ParameterDirection.Input;
                m_date.Value = DateTime.Now;

                SqlParameter m_by = comm.Parameters.Add("@m_by", SqlDbType.Int);
                m_by.Direction = ParameterDirection.Input;
                // When no user id is set (0), the change is recorded as user 1 so m_by is never 0.
                m_by.Value = (GlobalVar._CurrentUserId != 0) ? GlobalVar._CurrentUserId : 1;


                comm.Connection = cn;
                // cn must be open; a failure here is swallowed and becomes false without being
                // logged.
                comm.ExecuteNonQuery();

                cResult = true;
            }
            catch
            {
                cResult = false;
            }

            // A true result lets a later check_closed_bilag_WOC call take the lock again for any
            // user.
            return cResult;
        }
    }
}
