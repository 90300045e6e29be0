/*
 * Reads ribbon layout rows from the database named by GlobalCacheMenu._database: tabs for a form,
 * groups within a tab, and tools within a group. The constructor opens one connection, which stays
 * open. Every query method reuses the single adapter, replacing its command text and parameters
 * before filling a fresh DataTable, so calls on one instance must not overlap. Dispose disposes
 * the adapter and closes the connection.
 */
using System;
using ToolLib;
using System.Data;
using System.Data.SqlClient;

namespace MenuToolLib
{
    public class MenuUtil : IDisposable
    {
        private SqlConnection cn;
        private SqlDataAdapter da;
        private string Database;
        private string defaultSQL = "SELECT * FROM ToolRibbonTab";

        public MenuUtil()
        {
            Database = GlobalCacheMenu._database;
            // Opening the connection here means construction fails if the database cannot be
            // reached.
            this.cn = new SqlConnection(DatabaseAll.GetConnectionString(Database));
            this.cn.Open();
            da = new SqlDataAdapter(defaultSQL, cn);
            // The builder attaches itself to the adapter and derives insert, update and delete
            // commands from its select.
            SqlCommandBuilder cmd = new SqlCommandBuilder(da);
        }
        public DataTable GetAllRibbonTab(string _thisFormName)
        {
            DataTable dt = new DataTable("ToolRibbonTab");
            // The adapter is shared, so the previous query's parameter must be removed before this
            // one is added.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTab WHERE ToolRibbonTab_Form=@FormName ORDER BY ToolRibbonTab_Position";
            // A null form name is sent as an empty string, which matches only tabs whose form
            // column is empty.
            da.SelectCommand.Parameters.AddWithValue("@FormName", (object)_thisFormName ?? string.Empty);
            da.Fill(dt);
            return dt;

        }

        public DataTable GetAllRibbonGroup(int _thisTabId)
        {
            DataTable dt = new DataTable("ToolRibbonGroup");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonGroup WHERE ToolRibbonGroup_TabID=@TabId ORDER BY ToolRibbonGroup_Position";
            // The id goes to the server as a string parameter.
            da.SelectCommand.Parameters.AddWithValue("@TabId", _thisTabId.ToString());
            da.Fill(dt);
            return dt;

        }
        public DataTable GetAllRibbonTool(int _thisGroupId)
        {
            DataTable dt = new DataTable("ToolRibbonTool");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTool WHERE ToolRibbonTool_GroupID=@GroupId ORDER BY ToolRibbonTool_Position";
            da.SelectCommand.Parameters.AddWithValue("@GroupId", _thisGroupId.ToString());
            da.Fill(dt);
            return dt;

        }
        public DataTable GetAllRibbonToolPopup(int _thisGroupId)
        {
            DataTable dt = new DataTable("ToolRibbonTool");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Unlike GetAllRibbonTool, this filters on the PopUp column and returns the tools
            // whose PopUp value equals the given id.
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTool WHERE ToolRibbonTool_PopUp=@GroupId ORDER BY ToolRibbonTool_Position";
            da.SelectCommand.Parameters.AddWithValue("@GroupId", _thisGroupId.ToString());
            da.Fill(dt);
            return dt;

        }
        public DataTable GetAllRibbonToolPopupThisTabId(int _thisGroupId)
        {
            DataTable dt = new DataTable("ToolRibbonTool");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // This matches GetAllRibbonTool but keeps only tools whose type column is '1'.
            da.SelectCommand.CommandText = "SELECT * FROM ToolRibbonTool WHERE ToolRibbonTool_GroupID=@GroupId AND ToolRibbonTool_ToolType='1' ORDER BY ToolRibbonTool_Position";
            da.SelectCommand.Parameters.AddWithValue("@GroupId", _thisGroupId.ToString());
            da.Fill(dt);
            return dt;

        }
        protected void Dispose(bool disposing)
        {
            // When called from the finalizer, nothing is released, since the adapter and
            // connection may already have been finalized.
            if (disposing)
            {
                da.Dispose();
                cn.Close();
                
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~MenuUtil()
        {
            Dispose(false);
        }
    }
}
