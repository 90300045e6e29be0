using System;
using System.Data.SqlClient;

namespace MainMenuLib
{
    /// <summary>
    /// Holds one open connection and one shared adapter for the life of the instance. Every Get
    /// method replaces the adapter's select text, so an instance runs one query at a time.
    /// Disposing it closes the connection.
    /// </summary>
    public class MainMenuData : IDisposable
    {
        private System.Data.SqlClient.SqlConnection cn;
        private System.Data.SqlClient.SqlDataAdapter da;
        private string defaultSQL = "SELECT * FROM Modules";

        //Constructor
        public MainMenuData(string Connectionstring)
        {
            try
            {
                cn = new System.Data.SqlClient.SqlConnection(Connectionstring);
                cn.Open();
                // The Get methods depend on this adapter, and it exists only if the connection
                // opened without throwing.
                da = new System.Data.SqlClient.SqlDataAdapter(defaultSQL, cn);      
                System.Data.SqlClient.SqlCommandBuilder cb = new System.Data.SqlClient.SqlCommandBuilder(da);
            }
            catch (System.Exception error)
            {
                string message = error.Message;
                throw;
            }
        }

      //GetModules
        public System.Data.DataTable GetModules()
        {
            System.Data.DataTable dt = new System.Data.DataTable("Modules");
            // Clearing leftover parameters and resetting the command type lets each query reuse
            // the shared command without state from the previous one.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Modules ";
            da.Fill(dt);
            return dt;
        }

      //GetModulegroups
        public System.Data.DataTable GetModulegroups(int _Module_Id)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Module_Groups");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM Module_Groups WHERE Module_id = " + _Module_Id.ToString();
            da.Fill(dt);
            return dt;
        }

      //GetModuleItems
        public System.Data.DataTable GetModuleItems(int _Module_Id, int _Module_Group_Id)
        {
            System.Data.DataTable dt = new System.Data.DataTable("Module_Items");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = System.Data.CommandType.Text;
            // Item rows with a negative ModuleItem_Id are never returned, so they never reach a
            // menu.
            da.SelectCommand.CommandText = "SELECT * FROM Module_Items WHERE Module_id = " + _Module_Id.ToString() + " AND ModuleGroup_id = " + _Module_Group_Id.ToString() + " AND ModuleItem_Id >= 0";
            da.Fill(dt);
            return dt;
        }

      // Dispose(bool disposing) executes in two distinct scenarios.
      // If disposing equals true, the method has been called directly
      // or indirectly by a user's code. Managed and unmanaged resources
      // can be disposed.
      // If disposing equals false, the method has been called by the 
      // runtime from inside the finalizer and you should not reference 
      // other objects. Only unmanaged resources can be disposed.
        protected void Dispose(bool disposing)
        {
            // Runs only on the Dispose() path. The finalizer path touches nothing, because the
            // adapter and the connection are managed objects that may already have been finalized.
            if(disposing)
            {
                // Dispose managed resources.
                if (da != null)
                    da.Dispose();
                // Closing here pairs with the Open in the constructor. The connection stays open
                // across calls until then.
                if (cn != null)
                    cn.Close();
            }
        }

        #region IDisposable Members

            public void Dispose()
            {
                Dispose(true);
                //Take this object off the finalization queue
    // and prevent finalization code for this object
    // from executing a second time.
                GC.SuppressFinalize(this);
            }

            #endregion
        //Finalize()
        //only called by the CLR(Common Language Runtime) garbage collection 
        //mechanism when an object is no longer reachable by active code
        //cannot be called directly
        ~MainMenuData()   
        {
            Dispose(false);
        }
    }
}
