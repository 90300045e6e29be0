/*
 * Checks for, inserts and reads time_entries rows of the active company, keyed by mobil_id, using
 * the caller's adapter and, for inserts, the caller's connection. Queries reuse the adapter's
 * SelectCommand after clearing its parameters, while the insert installs a new InsertCommand on
 * cn. The class holds nothing to release.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_time_entries : IDisposable
    {

        public db_time_entries() { }

        /// <summary>
        /// Any exception, including a connection failure, is passed on to the caller, so false means
        /// the mobil_id was not found.
        /// </summary>
        public bool time_entries_exist_on_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            bool check = false;

            try
            {
                DataTable dt = new DataTable("time_entries");
                da.SelectCommand.Parameters.Clear();
                // A null mobil_id is sent as an empty string, so it looks for rows whose mobil_id
                // is empty.
                da.SelectCommand.Parameters.AddWithValue("@mobil_id", mobil_id ?? "");
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT mobil_id FROM time_entries WHERE Company = " + GlobalVar.ActiveId.ToString()
                                             + " AND mobil_id = @mobil_id;";
                da.Fill(dt);

                // Only the mobil_id column is fetched, since the result is used just for its row
                // count.
                if (dt.Rows.Count > 0) check = true;
            }
            catch { throw; }

            return check;
        }

        public Int32 add_time_entries(string name, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            // INSERT and SELECT SCOPE_IDENTITY() run in one batch, so the identity returned is the
            // one this insert generated in this scope.
            string sql = "INSERT INTO time_entries ([Company], [name], [mobil_id]) "
                       + "VALUES ( " + GlobalVar.ActiveId.ToString() + ", @name, @mobil_id)" + "SELECT SCOPE_IDENTITY()";

            da.InsertCommand = cn.CreateCommand();
            da.InsertCommand.Parameters.Clear();
            da.InsertCommand.Parameters.AddWithValue("@name", name ?? "");
            da.InsertCommand.Parameters.AddWithValue("@mobil_id", mobil_id ?? "");
            da.InsertCommand.CommandType = CommandType.Text;
            da.InsertCommand.CommandText = sql;
            // ExecuteScalar yields the new identity, which is turned into text and then parsed,
            // e.g. 42 becomes "42" and then 42. If parsing fails, newId stays 0. cn must be open
            // for the command to run.
            Object returnValue = da.InsertCommand.ExecuteScalar().ToString();
            int newId = 0; Int32.TryParse(returnValue.ToString(), out newId);

            return newId;
        }

        public DataTable get_time_entries_on_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            // Returns every column of the rows matching mobil_id, with null sent as an empty
            // string.
            DataTable dt = new DataTable("time_entries");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.Parameters.AddWithValue("@mobil_id", mobil_id ?? "");
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM time_entries WHERE Company = " + GlobalVar.ActiveId.ToString()
                                         + " AND mobil_id = @mobil_id;";
            da.Fill(dt);

            return dt;
        }


        //---------------------
        protected void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// The finalizer and both Dispose methods do nothing, since the adapter and connection are
        /// passed in per call and never stored.
        /// </summary>
        ~db_time_entries()
        {
            Dispose(false);
        }
    }
}
