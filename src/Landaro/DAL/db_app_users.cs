/*
 * Reads and maintains the AppUsers_conn table, which keeps one row per user id, machine name and
 * process id, and reads user rows from AppUsers and user_info. Every method works on an adapter
 * and connection that the caller passes in and keeps owning. Queries reuse da.SelectCommand, so
 * each one clears its parameters before setting new text. Writing a row first calls
 * del_old_process_by_machine_name, which removes rows of this machine whose process has ended, and
 * then either inserts or updates the row for the current user, machine and process. Write and
 * delete steps catch errors from the command they execute and return false.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using System.Diagnostics;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields. Dispose and the finalizer release nothing, so disposing an instance never
    /// closes or disposes the adapter or connection given to its methods.
    /// </summary>
    public class db_app_users : IDisposable
    {
        #region // Constructors //
        
        public db_app_users() { }
        #endregion

        #region // Public Methodos
        
        /// <summary>
        /// Rows of this machine whose process has ended are deleted before the read, so normally
        /// only live ones are returned. A delete that fails is not reported, though, and its row is
        /// still returned. Rows of other machines are returned as stored.
        /// </summary>
        public DataTable get_all_app_users_conn(SqlDataAdapter da, SqlConnection cn)
        {
            del_old_process_by_machine_name( da,  cn);

            DataTable dt = new DataTable("AppUsers_conn");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AppUsers_conn;";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// The id is an int, so the text joined into the query is always a plain number. The result
        /// holds one row for each machine and process stored for that user, or none.
        /// </summary>
        public DataTable get_app_users_conn_by_user_id(int id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers_conn");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AppUsers_conn WHERE user_id = " + id + ";";
            da.Fill(dt);
            return dt;
        }

        public DataTable get_app_users_conn_by_machine_name(string machine_name, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers_conn");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AppUsers_conn WHERE machine_name = @machine_name;";
            SqlParameter param1 = da.SelectCommand.Parameters.Add("@machine_name", System.Data.SqlDbType.NVarChar);
            param1.Direction = System.Data.ParameterDirection.Input;
            param1.Value = machine_name ?? "";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns true only when the INSERT or UPDATE ran without throwing. Exceptions from the
        /// cleanup or the lookup are not caught here. cn must be open, because ExecuteNonQuery,
        /// unlike da.Fill, does not open the connection itself.
        /// </summary>
        public bool upd_add_app_users_conn(SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;

            // Cleanup runs first so that the lookup below sees only rows of this machine whose
            // process is still alive.
            del_old_process_by_machine_name( da,  cn);

            Process currentProcess = Process.GetCurrentProcess();
            DataTable dt = get_app_users_conn_by_user_id(GlobalVar._CurrentUserId, da);
            string _mode = "";
            if (dt.Rows.Count == 0)
                _mode = "INSERT";
            else
            {
                // Example: the user has one row for machine PC1 and process 100. Running as
                // process 200 on PC1 finds no match here and inserts a second row, while running
                // again as process 100 updates the existing one.
                DataRow[] drs = dt.Select("machine_name = '" + Environment.MachineName + "' AND process = " + currentProcess.Id);
                if (drs.Length == 0)
                    _mode = "INSERT";
                else
                    _mode = "UPDATE";
            }

            if (_mode == "INSERT")
            {
                DataTable dt2 = new DataTable("AppUsers_conn");

                string sql = "INSERT INTO AppUsers_conn (user_id, name, machine_name, process) VALUES(@user_id, @name, @machine_name, @process)";

                // A new InsertCommand is created on cn on every call, replacing any insert command
                // the adapter held before.
                da.InsertCommand = cn.CreateCommand();
                da.InsertCommand.Parameters.Clear();
                da.InsertCommand.CommandType = System.Data.CommandType.Text;
                da.InsertCommand.CommandText = sql;

                SqlParameter param1 = da.InsertCommand.Parameters.Add("@user_id", System.Data.SqlDbType.Int);
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.Value = GlobalVar._CurrentUserId;

                SqlParameter param2 = da.InsertCommand.Parameters.Add("@name", System.Data.SqlDbType.VarChar);
                param2.Direction = System.Data.ParameterDirection.Input;
                // Unlike the UPDATE branch, this takes GlobalVar._CurrentUser as is. A null name
                // is sent as a parameter without a value, which SQL Server rejects, so the insert
                // fails and the method returns false.
                param2.Value = GlobalVar._CurrentUser;

                SqlParameter param3 = da.InsertCommand.Parameters.Add("@machine_name", System.Data.SqlDbType.NChar);
                param3.Direction = System.Data.ParameterDirection.Input;
                param3.Value = Environment.MachineName;

                SqlParameter param4 = da.InsertCommand.Parameters.Add("@process", System.Data.SqlDbType.Int);
                param4.Direction = System.Data.ParameterDirection.Input;
                param4.Value = currentProcess.Id;

                try
                {
                    da.InsertCommand.ExecuteNonQuery();
                    b = true;
                }
                catch
                {
                    b = false;
                }
            }
            else if (_mode == "UPDATE")
            {
                // The WHERE clause keys on user_id, machine and process, so only this session row
                // is refreshed.
                string sql = "UPDATE AppUsers_conn SET " + " name = @name, machine_name = @machine_name, process = " + currentProcess.Id + ", m_date = GetDate() WHERE " + "user_id = '" + GlobalVar._CurrentUserId + "' AND machine_name = @machine_name AND process = " + currentProcess.Id;

                // The WHERE clause matches the same user, machine and process that SET writes
                // back, so only name and m_date actually change on the row.
                da.UpdateCommand = cn.CreateCommand();
                da.UpdateCommand.CommandText = sql;

                SqlParameter param1 = da.UpdateCommand.Parameters.Add("@name", System.Data.SqlDbType.VarChar);
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.Value = (object)GlobalVar._CurrentUser ?? "";

                SqlParameter param2 = da.UpdateCommand.Parameters.Add("@machine_name", System.Data.SqlDbType.NVarChar);
                param2.Direction = System.Data.ParameterDirection.Input;
                param2.Value = Environment.MachineName;

                try
                {
                    da.UpdateCommand.ExecuteNonQuery();
                    b = true;
                }
                catch
                {
                    b = false;
                }
            }
            return b;
        }

        /// <summary>
        /// Always deletes rows of GlobalVar._CurrentUserId, and the flags narrow the scope. Example
        /// with user 7 and process 1234: both false deletes that user's rows on every machine,
        /// check_machine_name alone deletes all of them on this machine, check_process alone
        /// deletes process 1234 rows on any machine, and both together delete only this process's
        /// row here. SQL receives the text before the command runs, so a caller can log it after a
        /// failure.
        /// </summary>
        public bool del_app_users_conn(bool check_machine_name,  bool check_process, SqlDataAdapter da, SqlConnection cn, ref string SQL)
        {
            bool b = false;

            Process currentProcess = Process.GetCurrentProcess();
            SQL = "DELETE FROM [dbo].[AppUsers_conn] WHERE user_id = '" + GlobalVar._CurrentUserId + "' ";

            // The trailing space keeps the process condition separate from this one when both
            // flags are set.
            if (check_machine_name)
                SQL += "AND machine_name = @machine_name ";
            
            if (check_process)
                SQL += "AND process = " + currentProcess.Id;
            

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = SQL;

            // The parameter is added under the same flag that put @machine_name into the text, so
            // the placeholder and its value always appear together.
            if (check_machine_name)
            {
                SqlParameter param1 = da.DeleteCommand.Parameters.Add("@machine_name", System.Data.SqlDbType.NVarChar);
                param1.Direction = System.Data.ParameterDirection.Input;
                param1.Value = Environment.MachineName;
            }

            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                b = true;
            }
            catch
            {
                b = false;
            }

            return b;
        }

        /// <summary>
        /// Deletes every session row with this process id on this machine.
        /// </summary>
        public bool del_app_users_conn_by_process(int process_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;

            // process_id can be the id of any process, not only the current one.
            // del_old_process_by_machine_name passes ids of processes that have ended.
            string SQL = "DELETE FROM [dbo].[AppUsers_conn] WHERE process = " + process_id + " AND machine_name = @machine_name";

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = SQL;

            SqlParameter param1 = da.DeleteCommand.Parameters.Add("@machine_name", System.Data.SqlDbType.NVarChar);
            param1.Direction = System.Data.ParameterDirection.Input;
            param1.Value = Environment.MachineName;

            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                b = true;
            }
            catch
            {
                b = false;
            }

            return b;

        }

        /// <summary>
        /// For each row stored for this machine, parses the Process column and deletes the rows for
        /// that process id when no running process has that id. A value that fails to parse becomes
        /// 0. The result of each delete is ignored, so a failed delete leaves its row in place
        /// until a later cleanup.
        /// </summary>
        internal void del_old_process_by_machine_name(SqlDataAdapter da, SqlConnection cn)
        {
           
            DataTable dt = get_app_users_conn_by_machine_name(Environment.MachineName, da);
            foreach (DataRow row in dt.Rows)
            {
                int process = 0;
                int.TryParse(row["Process"].ToString(), out process);

                // GetProcesses is called once per row, so each check sees the process list at that
                // moment. Several rows with the same ended id each trigger a delete; the first
                // removes them all, and the later ones delete nothing.
                if (Process.GetProcesses().Where(i => i.Id == process).Count() == 0)
                    del_app_users_conn_by_process(process, da, cn);

              
            }
           
        }
        #endregion
        #region // Get



        public DataTable get_all_users(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AppUsers";
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// User templates are AppUsers rows with UserRole '-1' (they can't log in).
        /// </summary>
        public DataTable get_user_templates(SqlDataAdapter da)
        {
            return get_users_on_role("-1", da);
        }

        /// <summary>
        /// AddWithValue infers the parameter type from the .NET value, so a string role is sent as
        /// NVarChar and compared as text, as with the '-1' passed by get_user_templates.
        /// </summary>
        public DataTable get_users_on_role(string user_role, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AppUsers WHERE UserRole = @UserRole";
            da.SelectCommand.Parameters.AddWithValue("@UserRole", user_role);
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Rows whose UserRole is NULL are left out as well, since a &lt;&gt; comparison with NULL
        /// is never true in SQL.
        /// </summary>
        public DataTable get_all_active_users(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM AppUsers WHERE (UserRole <> 'Deaktiveret' AND UserRole <> '3')";
            da.Fill(dt);
            return dt;
        }

        public DataTable get_user_on_id(int user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers");

            string _newSQL = "SELECT * FROM AppUsers " +
                          " WHERE id = " + user_id;

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = _newSQL;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// The LEFT JOIN keeps every AppUsers row. t2.name IS NULL then selects users with no
        /// Medarbejder row in the active company, or whose matched row has a NULL name. A nonzero
        /// current_landaro_user_id adds that user back even when already linked: for example,
        /// passing 5 while editing the employee of user 5 keeps user 5 in the list. Passing 0 gives
        /// only unlinked users.
        /// </summary>
        public DataTable get_user_not_added_to_employee(int current_landaro_user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("AppUsers");

            string _newSQL ="";

            if (current_landaro_user_id != 0)
                _newSQL = "SELECT t1.id, (t1.loginname + ' - ' + t1.name) As fullname FROM AppUsers t1 LEFT JOIN Medarbejder t2 ON t2.user_id = t1.Id AND t2.Company = " + GlobalVar.ActiveId + " WHERE t2.name IS NULL OR t1.id = " + current_landaro_user_id + " ";
            else _newSQL = "SELECT t1.id, (t1.loginname + ' - ' + t1.name) As fullname FROM AppUsers t1 LEFT JOIN Medarbejder t2 ON t2.user_id = t1.Id AND t2.Company = " + GlobalVar.ActiveId + " WHERE t2.name IS NULL";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = _newSQL;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Filters user_info on the active company and the given AppUsers_id, and returns an empty
        /// table when nothing matches.
        /// </summary>
        public DataTable get_user_info_current_user(int user_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("user_info");
            string _newSQL = "SELECT * FROM user_info WHERE Company=" + GlobalVar.ActiveId + " AND AppUsers_id = " + user_id + "" ?? "";

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = _newSQL;
            da.Fill(dt);

            return dt;
        }


        #endregion

        protected void Dispose(bool disposing)
        {
           
        }

        public void Dispose()
        {
           
        }

         ~db_app_users()
        {
            Dispose(false);
        }
    }
}
