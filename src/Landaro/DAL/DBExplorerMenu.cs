/*
 * Reads a menu tree from three tables: modules, the groups within a module, and the items within
 * one module and group. The constructor gets a connection and a data adapter once. Every query
 * method then reuses that adapter, clearing its parameters and replacing its command text before
 * each fill, so calls on one instance must not overlap. Dispose releases the adapter and closes
 * the connection, and the finalizer path releases nothing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBExplorerMenu : IDisposable
    {

        #region Member variables.

        private SqlConnection cn;
        private SqlDataAdapter da;
        private String defaultSQL = "";
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);
        private clsConnectSqlServer sqlconnect = new clsConnectSqlServer();
        private clsSingleQuote objSQ = new clsSingleQuote();

        #endregion


        public DBExplorerMenu()
        {
            // DB_ToolBox.Open_DBConnection receives the empty defaultSQL and assigns cn and da
            // through ref. The query methods below assume that da and its SelectCommand exist
            // afterwards.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBExplorerMenu.cs DBExplorerMenu");
        }

        #region Data Functions.

        public DataTable get_modules()
        {
            DataTable dt = new DataTable("Modules");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Modules ORDER BY Module_Id";
            da.Fill(dt);

            return dt;
        }

        public DataTable get_module_groups(int module_id)
        {
            DataTable dt = new DataTable("Module_Groups");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Module_Groups WHERE (Module_Id = @Module_Id) ORDER BY Module_Grp_id";
            da.SelectCommand.Parameters.AddWithValue("@Module_Id", module_id);
            da.Fill(dt);

            return dt;
        }

        public DataTable get_module_items(int main_module, int module_group_id)
        {
            DataTable dt = new DataTable("Module_Items");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // ModuleItem_Id >= 0 drops rows with negative ids. Both ids must match, so an item in
            // group 3 of module 1 is not returned for module 2, group 3.
            da.SelectCommand.CommandText = "SELECT * FROM Module_Items WHERE (ModuleItem_Id >= 0) AND (Module_Id = @Module_Id) AND (ModuleGroup_Id = @ModuleGroup_Id) ORDER BY ModuleItem_Id";
            da.SelectCommand.Parameters.AddWithValue("@Module_Id", main_module);
            da.SelectCommand.Parameters.AddWithValue("@ModuleGroup_Id", module_group_id);
            da.Fill(dt);

            return dt;
        }
        #endregion


        protected void Dispose(bool disposing)
        {
            // Resources are released only on the explicit Dispose path. From the finalizer
            // (disposing false) nothing is touched, because the managed adapter and connection may
            // already have been finalized.
            if (disposing)
            {
                if (da != null) da.Dispose();
                cn.Close();
            }
        }

        #region Implementation of IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        ~DBExplorerMenu()
        {
            Dispose(false);
        }
        #endregion
    }
}
