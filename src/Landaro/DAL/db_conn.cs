/*
 * Wraps one SQL Server connection and a reusable data adapter for running queries. Each
 * constructor passes the connection and adapter fields by reference to
 * DB_ToolBox.Open_DBConnection, along with a default query and a caller label. The query methods
 * reuse an adapter's SelectCommand, clearing its parameters and replacing its text before each
 * fill, so calls on one instance must run one after another. Dispose releases the adapter and
 * closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{

    public class db_conn : IDisposable
    {

        public SqlConnection cn;
        public SqlDataAdapter da;
        /// <summary>
        /// Exposes the same adapter as da, not a separate command.
        /// </summary>
        public SqlDataAdapter _sqlCommand { get { return da; } }

        LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        clsSingleQuote objSQ = new clsSingleQuote();

        /// <summary>
        /// Returns VARE's columns but no rows; every constructor hands it over as the adapter's
        /// initial query.
        /// </summary>
        private string defaultSQL = "SELECT TOP(0) * FROM VARE";

        public db_conn(string camefrom, bool ShowErrorDialog)
        {
            // The label carries camefrom in parentheses, e.g. "db_conn.cs db_conn (Main)".
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "db_conn.cs db_conn (" + camefrom + ")", ShowErrorDialog);
        }

        public db_conn(string camefrom)
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "db_conn.cs db_conn (" + camefrom + ")");
        }

        public db_conn()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "db_conn.cs db_conn");
        }

        public string get_database_version(SqlDataAdapter da)
        {
            string DB_version = "";
            DataTable dt_ver = new DataTable("db_version");
            // Cleared because the adapter's SelectCommand keeps whatever parameters an earlier
            // call left on it.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM db_version";
            da.Fill(dt_ver);
            // Only the first row's version_db is read; an empty table leaves an empty string.
            if (dt_ver.Rows.Count > 0)
                DB_version = dt_ver.Rows[0]["version_db"].ToString();
            return DB_version;
        }

        // Hver tabels seneste ændring (navn, tidspunkt), som serveren har registreret den
        public DataTable GetLastestChangesInDb(db_conn conn)
        {
            // Tables with no recorded user update are left out, and the MAX column has no alias.
            return select_Tbl("SELECT t.name, MAX(s.last_user_update) FROM sys.dm_db_index_usage_stats s " +
                "JOIN sys.tables t ON t.object_id = s.object_id WHERE s.database_id = DB_ID() AND s.last_user_update IS NOT NULL " +
                "GROUP BY t.name", "LastestChanges", conn);
        }

        public DataTable get_all_from_Tbl(string tbl_name, SqlDataAdapter da)
        {
            DataTable dta = new DataTable(tbl_name);
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM " + tbl_name + " where Company = @Company";
            // Rows are limited to the active company held in GlobalVar.ActiveId.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dta);
            return dta;
        }

        // Kører en færdig SELECT og returnerer rækkerne i en tabel med navnet tbl_name
        public DataTable select_Tbl(string query, string tbl_name, db_conn conn)
        {
            DataTable dta = new DataTable(tbl_name);
            // Uses the passed instance's adapter, not this one's, so the query runs on conn's
            // connection.
            conn.da.SelectCommand.Parameters.Clear();
            conn.da.SelectCommand.CommandType = CommandType.Text;
            conn.da.SelectCommand.CommandText = query;
            conn.da.Fill(dta);
            return dta;
        }

        // Kører en færdig UPDATE/INSERT/DELETE på forbindelsen og returnerer antal berørte rækker
        public int update_Tbl(string query, db_conn conn)
        {
            // conn's connection must already be open, or ExecuteNonQuery throws.
            using (SqlCommand cmd = new SqlCommand(query, conn.cn))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        protected void Dispose(bool disposing)
        {
            // The finalizer passes false and leaves adapter and connection alone, since they may
            // already be finalized; they are released only through an explicit Dispose.
            if (disposing)
            {
                if (da != null)
                    da.Dispose();
                if (cn != null)
                    cn.Close();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        ~db_conn()
        {
            Dispose(false);
        }
    }
}
