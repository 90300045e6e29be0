/*
 * Reads and writes the db_version table, which holds version values and two app update flags,
 * through a SqlDataAdapter and SqlConnection the caller supplies. The read uses the adapter's
 * existing SelectCommand. Each update puts a new command on the given connection into the
 * adapter's UpdateCommand and runs it at once with ExecuteNonQuery, not through the adapter's
 * Update. Execution errors in the updates come back as false, while errors from the read reach the
 * caller. The class keeps no state, apart from what it leaves on the adapter it is passed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Enities;


namespace Landaro.DAL
{
    public class db_version : IDisposable
    {
        #region Constructor and methods

        /// <summary>
        /// Constructor
        /// </summary>
        public db_version()
        { }

        /// <summary>
        /// Hent dokument version
        /// </summary>
        public DataTable get_db_version(SqlDataAdapter da)
        {
            // The DataTable is named after the database table; on an empty table Fill adds the
            // columns but no rows, so callers must check Rows.Count.
            DataTable dt = new DataTable("db_version");

            //Select command
            da.SelectCommand.Parameters.Clear();
            // Parameters are cleared because the adapter is passed in and may still carry
            // parameters from an earlier command, which would otherwise be sent with this text
            // query.
            da.SelectCommand.CommandType = CommandType.Text;
            // TOP 1 has no ORDER BY, so the server returns whichever row it yields first; the
            // result names a specific row only when the table holds one.
            da.SelectCommand.CommandText = "SELECT TOP 1 * FROM db_version";
            // Fill opens the connection if it is closed and closes it again afterwards; this
            // method has no try block, so any SQL error is thrown to the caller from here.
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Opdater dokument version is_running info
        /// </summary>
        public bool update_db_version_is_running(SqlDataAdapter da, SqlConnection cn, bool _is_running)
        {
            bool flag = false;
            string sqlString = "";
            // The flag is written as a literal 1 or 0 and the statement has no WHERE clause, so
            // every row in db_version gets the same value.
            if (_is_running) sqlString = "UPDATE db_version SET app_update_is_running=1";
            else if (!_is_running) sqlString = "UPDATE db_version SET app_update_is_running=0";

            //Update command
            da.UpdateCommand = cn.CreateCommand();
            // Each call replaces the adapter's previous UpdateCommand; ExecuteNonQuery does not
            // open the connection, so it must already be open.
            da.UpdateCommand.Parameters.Clear();
            da.UpdateCommand.CommandType = CommandType.Text;
            da.UpdateCommand.CommandText = sqlString;

            // A failure while executing, such as a closed connection or an SQL error, is caught
            // and turned into false, and the exception detail does not reach the caller.
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }

            return flag; // Will return false on error
        }

        /// <summary>
        /// Opdater dokument version has_run info
        /// </summary>
        public bool update_db_version_has_run(SqlDataAdapter da, SqlConnection cn, bool _has_run)
        {
            bool flag = false;
            string sqlString = "";
            // Same as the is_running update, for app_update_has_run: a literal 1 or 0, no WHERE
            // clause, every row set.
            if (_has_run) sqlString = "UPDATE db_version SET app_update_has_run=1";
            else if (!_has_run) sqlString = "UPDATE db_version SET app_update_has_run=0";

            //Update command
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.Parameters.Clear();
            da.UpdateCommand.CommandType = CommandType.Text;
            da.UpdateCommand.CommandText = sqlString;

            // Only execution is guarded; exceptions from building the command, such as a null
            // adapter or connection, escape this method.
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }

            return flag; // Will return false on error
        }

        /// <summary>
        /// Opdater dokument versionen til næste version
        /// </summary>
        public bool update_db_version_to_next_version(db_version_record _db_version_record, SqlDataAdapter da, SqlConnection cn)
        {
            bool flag = false;
            // All ten columns are overwritten in one statement with no WHERE clause, so every row
            // takes the record's values.
            string sqlString = "UPDATE db_version SET [version]=@version,  [last_update]=@last_update,  [version_col_1]=@version_col_1, [version_col_2]=@version_col_2, [version_col_3]=@version_col_3, [version_col_4]=@version_col_4, [version_update_from]=@version_update_from,  [version_db]=@version_db, [app_update_has_run]=@app_update_has_run, [app_update_is_running]=@app_update_is_running";

            //Update command
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.Parameters.Clear();
            da.UpdateCommand.CommandType = CommandType.Text;
            da.UpdateCommand.CommandText = sqlString;

            //Add paramters             
            SqlParameter parVersion = da.UpdateCommand.Parameters.Add("@version", SqlDbType.NVarChar);
            parVersion.Direction = ParameterDirection.Input;
            parVersion.Value = _db_version_record.version;

            SqlParameter parLastUpdate = da.UpdateCommand.Parameters.Add("@last_update", SqlDbType.DateTime);
            parLastUpdate.Direction = ParameterDirection.Input;
            parLastUpdate.Value = _db_version_record.last_update;

            SqlParameter parVersion_Col_1 = da.UpdateCommand.Parameters.Add("@version_col_1", SqlDbType.Int);
            parVersion_Col_1.Direction = ParameterDirection.Input;
            parVersion_Col_1.Value = _db_version_record.version_col_1;

            SqlParameter parVersion_Col_2 = da.UpdateCommand.Parameters.Add("@version_col_2", SqlDbType.Int);
            parVersion_Col_2.Direction = ParameterDirection.Input;
            parVersion_Col_2.Value = _db_version_record.version_col_2;

            SqlParameter parVersion_Col_3 = da.UpdateCommand.Parameters.Add("@version_col_3", SqlDbType.Int);
            parVersion_Col_3.Direction = ParameterDirection.Input;
            parVersion_Col_3.Value = _db_version_record.version_col_3;

            SqlParameter parVersion_Col_4 = da.UpdateCommand.Parameters.Add("@version_col_4", SqlDbType.Int);
            parVersion_Col_4.Direction = ParameterDirection.Input;
            parVersion_Col_4.Value = _db_version_record.version_col_4;

            SqlParameter parVersion_updateFrom = da.UpdateCommand.Parameters.Add("@version_update_from", SqlDbType.NVarChar);
            parVersion_updateFrom.Direction = ParameterDirection.Input;
            parVersion_updateFrom.Value = _db_version_record.version_update_from;

            SqlParameter parVersion_db = da.UpdateCommand.Parameters.Add("@version_db", SqlDbType.NVarChar);
            parVersion_db.Direction = ParameterDirection.Input;
            parVersion_db.Value = _db_version_record.version_db;

            // The two Bit parameters mean this statement also sets both update flags to the
            // record's values, along with the version columns.
            SqlParameter parApp_update_has_run = da.UpdateCommand.Parameters.Add("@app_update_has_run", SqlDbType.Bit);
            parApp_update_has_run.Direction = ParameterDirection.Input;
            parApp_update_has_run.Value = _db_version_record.app_update_has_run;

            SqlParameter parApp_update_is_running = da.UpdateCommand.Parameters.Add("@app_update_is_running", SqlDbType.Bit);
            parApp_update_is_running.Direction = ParameterDirection.Input;
            parApp_update_is_running.Value = _db_version_record.app_update_is_running;
            
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                flag = true;
            }
            catch
            {
                flag = false;
            }

            return flag; // Will return false on error
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // The class has no fields and holds no resources; the adapter and connection stay
            // owned by the caller.
            Dispose(true);
        }

        /// <summary>
        /// Dispose 2
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                disposing = true;
            }
        }
        #endregion
    }
}
