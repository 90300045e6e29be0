/*
 * Reads, updates and inserts rows of App_globale_values_changed, a table that holds an id and a
 * change timestamp. All three methods work on a SqlDataAdapter and a SqlConnection supplied by the
 * caller. The select reuses the adapter's SelectCommand, while the update and insert each create a
 * fresh UpdateCommand or InsertCommand on that connection. The update and insert methods catch
 * every exception and report it only as false or 0, whereas the select lets its exceptions
 * propagate.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no resources, so disposing it has no effect on the adapter or connection that are
    /// passed in.
    /// </summary>
    public class db_app_globale_values : IDisposable
    {
        /// <summary>
        /// C# Def
        /// </summary>
        public db_app_globale_values() { /* THE CONSTRUCTOR */ }

        /// <summary>
        /// C#.NET IDisposable interface
        /// C#.NET IDisposable Implementation
        /// </summary>
        /// <see cref="http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=vs.100).aspx"/>
        /// <see cref="http://msdn.microsoft.com/en-us/library/ms244737%28v=vs.85%29.aspx"/>        
        /// <see cref="http://msdn.microsoft.com/en-us/library/System.IDisposable.aspx"/>
        public void Dispose()
        {
            // Forwards to Dispose(bool), which changes only its own local parameter.
            Dispose(true);
        }//## Dispose

        /// <summary>
        /// Basisklasse til db_app_globale_values
        /// </summary>
        protected void Dispose(bool disposing)
        {
            // Assigning to the local parameter has no effect outside this method.
            if (!disposing)
            {
                disposing = true;
            }
        }//## Dispose





        /// <summary>
        /// Get All -> "App_globale_values_changed"
        /// </summary>
        /// <param name="da"></param>
        public DataTable get_all_app_globale_values_changed(SqlDataAdapter da)
        {
            // The adapter must already have a SelectCommand with a connection, because its
            // parameters are cleared and its text is replaced here.
            DataTable dt_result = new DataTable("App_globale_values_changed");

            // clear parameters
            da.SelectCommand.Parameters.Clear();
            // Sets the type of command text
            da.SelectCommand.CommandType = CommandType.Text;
            // Sets the Query
            da.SelectCommand.CommandText = "SELECT id, is_changed_date FROM App_globale_values_changed";


            // Fill DataTable
            da.Fill(dt_result);
            // All rows come back, so a table with several rows is returned unchanged. An exception
            // from Fill passes to the caller.
            return dt_result;
        }//## get_all_app_globale_values_changed





        /// <summary>
        /// update_app_globale_values_changed
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_is_changed_date"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        public bool update_app_globale_values_changed(int _id, DateTime _is_changed_date, SqlDataAdapter da, SqlConnection cn)
        {
            bool returnValue = false;
            // Sql			
            string sql =
            "UPDATE App_globale_values_changed SET is_changed_date=@is_changed_date WHERE id=@id";

            // A new UpdateCommand replaces any previous one on the adapter and is bound to cn,
            // which must already be open.
            da.UpdateCommand = cn.CreateCommand();
            da.UpdateCommand.CommandText = sql;

            SqlParameter param_id = da.UpdateCommand.Parameters.Add("@id", SqlDbType.Int);
            param_id.Direction = ParameterDirection.Input;
            param_id.Value = _id;

            SqlParameter param_is_changed_date = da.UpdateCommand.Parameters.Add("@is_changed_date", SqlDbType.DateTime);
            param_is_changed_date.Direction = ParameterDirection.Input;
            param_is_changed_date.Value = _is_changed_date;


            // True means the statement ran. A WHERE clause that matches no id still returns true.
            try
            {
                da.UpdateCommand.ExecuteNonQuery();
                returnValue = true;
            }
            catch { returnValue = false; }
            // Any exception, for example a closed connection, is caught above and becomes false
            // without being logged.
            return returnValue;
        }//## update_app_globale_values_changed





        /// <summary>
        /// insert_app_globale_values_changed
        /// </summary>
        /// <param name="_is_changed_date"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        public int insert_app_globale_values_changed(DateTime _is_changed_date, SqlDataAdapter da, SqlConnection cn)
        {
            // Stays 0 when the insert or the identity read fails, so callers must treat 0 as "no
            // row created".
            int returnValue = 0;

            DataTable dt_result = new DataTable("App_globale_values_changed");

            // Sql
            string sql = "INSERT INTO App_globale_values_changed (is_changed_date) VALUES(@is_changed_date) SELECT CAST(scope_identity() AS int)";

            // Any InsertCommand already on the adapter is replaced by this new command on cn.
            da.InsertCommand = cn.CreateCommand();
            // clear parameters
            da.InsertCommand.Parameters.Clear();
            // Sets the type of command text
            da.InsertCommand.CommandType = CommandType.Text;
            // Sets the Query
            da.InsertCommand.CommandText = sql;

            SqlParameter param_is_changed_date = da.InsertCommand.Parameters.Add("@is_changed_date", SqlDbType.DateTime);
            param_is_changed_date.Direction = ParameterDirection.Input;
            param_is_changed_date.Value = _is_changed_date;

            try
            {
                // SCOPE_IDENTITY() returns a decimal, which the SQL casts to int so that this
                // unbox works. If the cast were missing, the unbox would throw and the method
                // would return 0.
                returnValue = (int)da.InsertCommand.ExecuteScalar();
                return returnValue;

            }
            catch { return returnValue; }
        }//## insert_app_globale_values_changed

    }
}
