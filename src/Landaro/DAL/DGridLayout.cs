/*
 * Saves, loads and deletes grid layouts as binary blobs in GridLayouts, keyed by active company,
 * current user id, form name and grid name. DBGridLayoutFunc is a static front that creates a
 * DBGridLayout per call, forwards to it and disposes it. Loading uses the adapter opened in the
 * DBGridLayout constructor. Saving and deleting open their own clsConnectSqlServer connection and
 * close it in finally. Saving is one IF NOT EXISTS batch that inserts the first layout for a key
 * and updates that row on later saves.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace Landaro.DAL
{
    public class DBGridLayoutFunc
    {
        /// <summary>
        /// Metoden henter gemt gridlayout for form og grid
        /// </summary>
        /// <param name="Form_name"></param>
        /// <param name="Grid_name"></param>
        /// <returns>Layout</returns>
        public static Byte[] sel_GridLayout(string Form_name, string Grid_name)
        {
            // null is returned only when the load throws. A key with no stored layout gives an
            // empty array instead, so callers can tell the two apart.
            Byte[] Layout = null;
            using (DBGridLayout dbfunction = new DBGridLayout())
            {
                try
                {
                    Layout = dbfunction.sel_GridLayout(Form_name, Grid_name);
                }
                catch (Exception ex)
                {
                    String x = ex.Message;
                }
            }
            return Layout;
        }

        /// <summary>
        /// The bool from DBGridLayout.upd_GridLayout is dropped, so a failed save shows only in the
        /// error log that method writes.
        /// </summary>
        public static void upd_GridLayout(Byte[] Layout, string Form_name, string Grid_name) 
        {
            using (DBGridLayout dbfunction = new DBGridLayout())
            {
                try
                {
                    dbfunction.upd_GridLayout(Layout, Form_name, Grid_name);
                }
                catch (Exception ex)
                {
                    String x = ex.Message;
                }
            }
        }

        /// <summary>
        /// Takes Grid_name before Form_name, the reverse of the other two methods. The order is
        /// kept through to DBGridLayout.del_GridLayout.
        /// </summary>
        public static void del_GridLayout(string Grid_name, string Form_name)
        {
            using (DBGridLayout dbfunction = new DBGridLayout())
            {
                try
                {
                    dbfunction.del_GridLayout(Grid_name, Form_name);
                }
                catch (Exception ex)
                {
                    String x = ex.Message;
                }
            }
        }

    }

    /// <summary>
    /// Owns one connection and adapter, used only by sel_GridLayout; upd_GridLayout and
    /// del_GridLayout open their own. Dispose must be called to release the adapter and close its
    /// connection.
    /// </summary>
    public class DBGridLayout : System.IDisposable
    {
        // Sql connetion
        SqlConnection cn = null;
        // Sql data adapter
        SqlDataAdapter da = null;
        // Standard SELECT til åbning af data adapter
        string defaultSQL = @"SELECT * FROM GridLayouts";

        #region Konstruktionsfunktion
        /// <summary>
        /// Konstruktionsfunktion
        /// </summary>
        public DBGridLayout()
        {
            // Åben connection, data adapter og kommando
            DB_ToolBox.Open_DBConnection(defaultSQL, ref this.cn, ref this.da, "DBGridLayout.cs DBGridLayout");
        }
        #endregion Konstruktionsfunktion

        /// <summary>
        /// Company and user id are concatenated as numbers into the query text, while the form and
        /// grid names go in as parameters.
        /// </summary>
        public Byte[] sel_GridLayout(string Form_name, string Grid_name)
        {
            // Create data set & data table
            DataTable dt = new DataTable("GridLayout");

            // Seed SelectCommand
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM GridLayouts WHERE Company = " + Utilities.GlobalVar.ActiveId + " AND AppUser_id = " + Utilities.GlobalVar._CurrentUserId + " AND Form_name = @Form_name AND Grid_name = @Grid_name";
            // A null name is sent as an empty string, so the parameter always carries a value.
            da.SelectCommand.Parameters.AddWithValue("@Form_name", (object)Form_name ?? "");
            da.SelectCommand.Parameters.AddWithValue("@Grid_name", (object)Grid_name ?? "");

            // Tilpas datatable'en
            da.Fill(dt);

            // When several rows match, the first one's Layout is returned.
            if (dt.Rows.Count != 0)
                return (Byte[])dt.Rows[0]["Layout"];
            else
            {
                // A zero-length array stands for no saved layout.
                Byte[] Layout = new Byte[0];
                return Layout;
            }
        }

        #region public void upd_GridLayout
        /// <summary>
        /// Returns true when the batch ran, and false after logging any exception. The connection
        /// is closed and the command disposed in both cases.
        /// </summary>
        public bool upd_GridLayout(Byte[] Layout, string Form_name, string Grid_name)
        {
            Landaro.Utilities.Database.clsConnectSqlServer cf = new Utilities.Database.clsConnectSqlServer();
            // The command is built on cf.sqlCon before connect() runs, and the connection is
            // assigned again after connecting.
            SqlCommand cmd = new SqlCommand("" +
                "IF NOT EXISTS(" +
                "SELECT 1 FROM GridLayouts " +
                "WHERE [Company] = @Company AND [AppUser_id] = @AppUser_id AND [Form_name] = @Form_name AND [Grid_name] = @Grid_name " +
                ")" +
                "INSERT INTO GridLayouts (Company, AppUser_id, Form_name, Grid_name, Layout) VALUES(@Company, @AppUser_id, @Form_name, @Grid_name, @Layout) " +
                "else " +
                "UPDATE [GridLayouts] SET [Layout] = @Layout " +
                "WHERE [Company] = @Company AND [AppUser_id] = @AppUser_id AND [Form_name] = @Form_name AND [Grid_name] = @Grid_name ", cf.sqlCon);

            // Layout
            SqlParameter sqlLayout_name = cmd.Parameters.Add("@Layout", System.Data.SqlDbType.VarBinary);
            sqlLayout_name.Direction = ParameterDirection.Input;
            sqlLayout_name.Value = Layout;

            // Company
            SqlParameter sqlCompany = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlCompany.Direction = ParameterDirection.Input;
            sqlCompany.Value = Utilities.GlobalVar.ActiveId;

            // AppUser_id
            SqlParameter sqlAppUser_id = cmd.Parameters.Add("@AppUser_id", System.Data.SqlDbType.Int);
            sqlAppUser_id.Direction = ParameterDirection.Input;
            sqlAppUser_id.Value = Utilities.GlobalVar._CurrentUserId;

            // Form_name
            SqlParameter sqlForm_name = cmd.Parameters.Add("@Form_name", System.Data.SqlDbType.VarChar);
            sqlForm_name.Direction = ParameterDirection.Input;
            sqlForm_name.Value = Form_name;

            // Grid_name
            SqlParameter sqlGrid_name = cmd.Parameters.Add("@Grid_name", System.Data.SqlDbType.VarChar);
            sqlGrid_name.Direction = ParameterDirection.Input;
            sqlGrid_name.Value = Grid_name;

            try
            {
                cf.connect();
                cmd.Connection = cf.sqlCon;
                // ExecuteScalar is used only to run the batch; its result is discarded.
                cmd.ExecuteScalar();
                return true;
            }
            catch (Exception ex)
            {
                // The log entry is tagged with the current time as text, with slashes and spaces
                // turned into underscores and colons removed; for example, "1/2 3:4" becomes
                // "1_2_34".
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "DBGridLayout.cs upd_GridLayout (#SQLconnect)", ex, "");
                return false;
            }
            finally
            {
                cf.disConnect();
                cmd.Dispose();
            }
        }
        #endregion

        /// <summary>
        /// Removes the stored layout for the key. On error the message is shown to the user and the
        /// method returns normally.
        /// </summary>
        public void del_GridLayout(string Grid_name, string Form_name)
        {
            // Create new SQL connection
            Landaro.Utilities.Database.clsConnectSqlServer sqlconnect = new Utilities.Database.clsConnectSqlServer();

            //Create Sql Command
            SqlCommand cmd = new SqlCommand();
            //Seed Sql with Delete Query
            string strSql = "Delete From GridLayouts Where Company = @Company AND AppUser_id = @AppUser_id AND Form_name = @Form_name AND Grid_name = @Grid_name";

            cmd.CommandText = strSql;

            // Company
            SqlParameter sqlCompany = cmd.Parameters.Add("@Company", System.Data.SqlDbType.Int);
            sqlCompany.Direction = ParameterDirection.Input;
            sqlCompany.Value = Utilities.GlobalVar.ActiveId;

            // AppUser_id
            SqlParameter sqlAppUser_id = cmd.Parameters.Add("@AppUser_id", System.Data.SqlDbType.Int);
            sqlAppUser_id.Direction = ParameterDirection.Input;
            sqlAppUser_id.Value = Utilities.GlobalVar._CurrentUserId;

            // Form_name
            SqlParameter sqlForm_name = cmd.Parameters.Add("@Form_name", System.Data.SqlDbType.VarChar);
            sqlForm_name.Direction = ParameterDirection.Input;
            sqlForm_name.Value = Form_name;

            // Grid_name
            SqlParameter sqlGrid_name = cmd.Parameters.Add("@Grid_name", System.Data.SqlDbType.VarChar);
            sqlGrid_name.Direction = ParameterDirection.Input;
            sqlGrid_name.Value = Grid_name;

            try
            {
                // Connect
                sqlconnect.connect();
                // Assign connection
                cmd.Connection = sqlconnect.sqlCon;
                // Execute
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                //Close Connection 
                sqlconnect.disConnect();
                //dispose command object
                cmd.Dispose();
            }//END  Finally
        }


        #region Protected Member Methods
        #region Protected Function - Dispose(bool disposing)
        /// <summary>
        /// Ryd op..
        /// </summary>
        /// <param name="disposing">True or False</param>
        protected void Dispose(bool disposing)
        {			// Hvis der gerne må frigøres...	
            // Only the Dispose() path frees the adapter and closes the connection; the finalizer
            // path does nothing.
            if (disposing)
            {// Frigiv adapter
                if (da != null) da.Dispose();
                // Luk connection
                cn.Close();
            }
        }
        #endregion

        #endregion

        #region Interface IDisposable - void Dispose()
        /// <summary>
        /// Frigør alle ressourcer. 
        /// </summary>
        public void Dispose()
        {
            // Frigør ressourcer
            Dispose(true);
            // Fjern opsamling
            GC.SuppressFinalize(this);
        }
        #endregion Interface IDisposable

        #region Destruktionsfunktion
        /// <summary>
        /// Destruktionsfunktion
        /// </summary>
        ~DBGridLayout()
        {
            // Frigiv ressourcer
            Dispose(false);
        }
        #endregion Destruktionsfunktion
    }//END Public Class DBGridLayout
}
