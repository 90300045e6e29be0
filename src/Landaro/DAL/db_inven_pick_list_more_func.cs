/*
 * Wraps each query of db_inven_pick_list_more so that a failure is logged and an empty DataTable
 * is returned, instead of an exception reaching the caller. Every method creates the query object
 * in a using block and forwards its arguments and the caller's adapter unchanged. Any exception
 * goes to Log_files.Error_log_email with a tag naming the file and method.
 */
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_pick_list_more_func
    {
        #region get methods

        public static DataTable get_inven_pick_list_more(string product_no_head, string product_no_head_line, SqlDataAdapter da)
        {
            // On failure this unnamed table with no columns is returned, so callers cannot tell an
            // error from a query that matched nothing.
            DataTable _dataTable = new DataTable();

            using (db_inven_pick_list_more db_call = new db_inven_pick_list_more())
            {
                try
                {
                    _dataTable = db_call.get_inven_pick_list_more(product_no_head, product_no_head_line, da);
                }

                catch (System.Exception _error)
                {
                    // In the timestamp argument, slashes and spaces become underscores and colons
                    // are removed, so a time part such as 10:05:30 becomes 100530.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_pick_list_more_func.cs get_inven_pick_list_more (#db_call)", _error, "");
                }
            }

            return _dataTable;
        }

        public static DataTable get_inven_pick_list_more_by_item_no(string product_no_head, string product_no_head_line, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable();

            using (db_inven_pick_list_more db_call = new db_inven_pick_list_more())
            {
                try
                {
                    _dataTable = db_call.get_inven_pick_list_more_by_item_no(product_no_head, product_no_head_line, da);
                }

                catch (System.Exception _error)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_pick_list_more_func.cs get_inven_pick_list_more_by_item_no (#db_call)", _error, "");
                }
            }

            return _dataTable;
        }

        public static DataTable get_inven_pick_list_more_by_head_item_no(string product_no_head, SqlDataAdapter da)
        {
            // Same pattern with only the head number, so rows of every line key come back.
            DataTable _dataTable = new DataTable();

            using (db_inven_pick_list_more db_call = new db_inven_pick_list_more())
            {
                try
                {
                    _dataTable = db_call.get_inven_pick_list_more_by_head_item_no(product_no_head, da);
                }

                catch (System.Exception _error)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_pick_list_more_func.cs get_inven_pick_list_more_by_head_item_no (#db_call)", _error, "");
                }
            }

            return _dataTable;
        }

        #endregion
    }
}
