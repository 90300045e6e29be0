/*
 * Reads and clears the active company's inventory counting rows in the inven_counting table.
 * db_inven_counting fills DataTables through the caller's SqlDataAdapter, replacing its select
 * text and parameters on each call, and deletes through a command created on the caller's
 * connection. db_inven_counting_func wraps each operation, logs exceptions and returns an empty
 * table or false instead of throwing.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Query class without state; every method filters on GlobalVar.ActiveId.
    /// </summary>
    public class db_inven_counting : IDisposable
    {
        /// <summary>
        /// All counting rows for the active company, sorted by VareNr.
        /// </summary>
        public DataTable get_all_inven_count(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("inven_counting");

            // Clearing first keeps parameters from an earlier query on the shared select command
            // out of this one.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_counting WHERE Company=@Company ORDER BY VareNr";
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;

            da.Fill(dt);

            return dt;
        }
        public DataTable get_all_inven_count_by_itemno(string _item_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("inven_counting");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_counting WHERE Company=@Company AND VareNr=@VareNr ORDER BY VareNr";
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;
            SqlParameter prm_ItemNo = da.SelectCommand.Parameters.Add("@VareNr", SqlDbType.NVarChar);
            prm_ItemNo.Direction = ParameterDirection.Input;
            // A null item number is sent as an empty string, so the query then matches only rows
            // whose VareNr is empty.
            prm_ItemNo.Value = _item_no ?? "";

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Rows whose Opdateret column equals _opdateret, sorted by VareNr.
        /// </summary>
        public DataTable get_all_updated_inven_count(int _opdateret, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("inven_counting");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_counting WHERE Company=@Company AND Opdateret=@Opdateret ORDER BY VareNr";
            SqlParameter prm_Company = da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;
            SqlParameter prm_Updated = da.SelectCommand.Parameters.Add("@Opdateret", SqlDbType.Int);
            prm_Updated.Direction = ParameterDirection.Input;
            prm_Updated.Value = _opdateret;

            da.Fill(dt);

            return dt;
        }
        /// <summary>
        /// Removes every counting row of the active company. The command is created on cn and
        /// stored as da.DeleteCommand, replacing any delete command the adapter held before.
        /// ExecuteNonQuery needs cn to be open already.
        /// </summary>
        public bool delete_inven_count(SqlDataAdapter da, SqlConnection cn)
        {
            bool retval = false;

            string cmdstr = "DELETE inven_counting WHERE Company=@Company";

            da.DeleteCommand = cn.CreateCommand();
            da.DeleteCommand.CommandText = cmdstr;
            SqlParameter prm_Company = da.DeleteCommand.Parameters.Add("@Company", SqlDbType.Int);
            prm_Company.Direction = ParameterDirection.Input;
            prm_Company.Value = GlobalVar.ActiveId;

            // Any failure of the statement is caught here and reported only as false, with nothing
            // logged.
            try
            {
                da.DeleteCommand.ExecuteNonQuery();
                retval = true;
            }
            catch
            {
                retval = false;
            }

            return retval;
        }

        /// <summary>
        /// Holds no resources; Dispose lets the wrappers use the class in a using block.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }
    }
    /// <summary>
    /// Static wrappers that log exceptions through Log_files.Error_log_email and, on failure,
    /// return an empty unnamed table.
    /// </summary>
    public class db_inven_counting_func
    {
        public static DataTable get_all_inven_count(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_counting db = new db_inven_counting())
            {
                try
                {
                    dt = db.get_all_inven_count(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_counting_func.cs get_all_inven_count() (#get_all_inven_count)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_all_inven_count_by_itemno(string _item_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_counting db = new db_inven_counting())
            {
                try
                {
                    dt = db.get_all_inven_count_by_itemno(_item_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_counting_func.cs get_all_inven_count_by_itemno() (#get_all_inven_count_by_itemno)", ex, "");
                }
            }

            return dt;
        }
        public static DataTable get_all_updated_inven_count(int _opdateret, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_counting db = new db_inven_counting())
            {
                try
                {
                    dt = db.get_all_updated_inven_count(_opdateret, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_counting_func.cs get_all_updated_inven_count() (#get_all_updated_inven_count)", ex, "");
                }
            }

            return dt;
        }
        /// <summary>
        /// delete_inven_count catches failures of the statement itself and returns false for them.
        /// This catch logs only exceptions raised outside that inner try, such as one from creating
        /// the command.
        /// </summary>
        public static bool delete_inven_count(SqlDataAdapter da, SqlConnection cn)
        {
            bool retval = false;

            using (db_inven_counting db = new db_inven_counting())
            {
                try
                {
                    retval = db.delete_inven_count(da, cn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_counting_func.cs delete_inven_count() (#delete_inven_count)", ex, "");
                }
            }

            return retval;
        }
    }
}
