/*
 * Holds one SQL connection, opened when the object is constructed, and one data adapter that every
 * query method reuses by rewriting the adapter's select command and filling a new DataTable. Each
 * query clears the old parameters, sets its text, and sorts rows by position: by form first for
 * the unfiltered queries, and within one form for the filtered ones. The connection stays open
 * until Dispose, so instances are meant to live in a using block.
 */
using System;

using System.Data;
using System.Data.SqlClient;

namespace MenuFormToolLib
{
    public class MenuFormLib : IDisposable
    {
        /// <summary>
        /// Shared by every query on this instance; it is opened in the constructor and closed only
        /// by Dispose(true).
        /// </summary>
        private SqlConnection cn;
        private SqlDataAdapter da;
        private string defaultSQL = "";
        private string Database = "";

        public MenuFormLib()
        {
            Database = Menuglobals._database;

            // Opening here means a bad connection string or an unreachable server makes
            // construction itself throw.
            cn = new SqlConnection(ToolLib.DatabaseAll.GetConnectionString(Database));
            cn.Open();
            // The adapter's SelectCommand is the single command that every Get method
            // reconfigures.
            da = new SqlDataAdapter(defaultSQL, cn);
            SqlCommandBuilder builder = new SqlCommandBuilder(da);
        }

        #region GetofTabs

        public DataTable GetAllTabForm()
        {
            System.Data.DataTable dt = new DataTable("ToolRibbonTab");
            // Clearing the parameters is needed because the command is reused; otherwise a
            // @thisForm left over from an earlier filtered call would stay attached.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTab ORDER BY ToolRibbonTab_Form, ToolRibbonTab_Position";
            // Fill uses the already open connection and adds one row per record, so an empty
            // result leaves a table with columns but no rows.
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllTabForm(string _thisForm)
        {
            System.Data.DataTable dt = new DataTable("ToolRibbonTab");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTab WHERE ToolRibbonTab_Form = @thisForm ORDER BY ToolRibbonTab_Position";
            // A null form name becomes an empty string, so the parameter always has a value and
            // matches only rows whose form column holds an empty string.
            da.SelectCommand.Parameters.AddWithValue("@thisForm", _thisForm ?? string.Empty);
            da.Fill(dt);
            return dt;
        }

        #endregion

        #region GetofGroups

        public DataTable GetAllGroupForm()
        {
            System.Data.DataTable dt = new DataTable("ToolRibbonGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonGroup ORDER BY ToolRibbonGroup_Form, ToolRibbonGroup_Position";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllGroupForm(string _thisForm)
        {
            System.Data.DataTable dt = new DataTable("ToolRibbonGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonGroup WHERE ToolRibbonGroup_Form = @thisForm ORDER BY ToolRibbonGroup_Position";
            da.SelectCommand.Parameters.AddWithValue("@thisForm", _thisForm ?? string.Empty);
            da.Fill(dt);
            return dt;
        }

        #endregion

        #region getoftools

        public DataTable GetAllToolsForm()
        {
            System.Data.DataTable dt = new DataTable("ToolRibbonTool");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTool ORDER BY ToolRibbonTool_Form, ToolRibbonTool_Position";
            da.Fill(dt);
            return dt;
        }

        public DataTable GetAllToolsForm(string _thisForm)
        {
            System.Data.DataTable dt = new DataTable("ToolRibbonTool");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTool WHERE ToolRibbonTool_Form = @thisForm ORDER BY ToolRibbonTool_Position";
            da.SelectCommand.Parameters.AddWithValue("@thisForm", _thisForm ?? string.Empty);
            da.Fill(dt);
            return dt;
        }

        #endregion


        //***************************** IDisposable Implementation *****************************************//
        protected void Dispose(bool disposing)
        {
            // The finalizer passes false, so the adapter is disposed and the connection closed
            // only through an explicit Dispose or a using block.
            if (disposing)
            {
                da.Dispose();
                cn.Close();
            }
        }
        public void Dispose() // Implementing IDisposable
        {
            Dispose(true);
            // Once cleanup has run, the finalizer is no longer needed and is skipped.
            GC.SuppressFinalize(this);
        }
        ~MenuFormLib()
        {
            Dispose(false);
        }
    }
}
