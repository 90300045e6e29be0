/*
 * Wraps the inventory-transaction data layer in static calls and adds several direct SQL
 * statements against the InvenTransactions table. Most read and delete methods open a
 * db_inven_transactions in a using block and forward their arguments. On any exception they log
 * through Log_files.Error_log_email and hand back the empty DataTable or false they started with,
 * so for those methods no exception reaches the caller. The insert, the full update and one delete
 * build parameterized commands on GlobalVar.sqlTransactiontrackingConnection inside
 * GlobalVar.Transaction, so the caller must open that connection and begin any transaction first,
 * and commit or roll back afterwards. The batch and serial updates and one annex-number delete run
 * on a connection the caller passes in, and company scoping comes either from a company argument
 * or from GlobalVar.ActiveId.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using static Landaro.Utilities.inven_transaction;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no state of its own: every member is static, and the only values shared between calls
    /// are the GlobalVar connection, transaction, active company and current user that the methods
    /// read.
    /// </summary>
    public class db_inven_transactions_func
    {
        // Lagerposternes typer som visninger og sletninger filtrerer på
        public enum Enum_InventoryView
        {
            /// <summary>
            /// Each member has an explicit number and the numbers skip values, so a new member
            /// needs its own explicit number, and reordering the members does not change what they
            /// stand for.
            /// </summary>
            Reservation = 1,
            Invoice = 3,
            ReservationWo = 5,
            ReservationWIP = 12,
            WOLastDelivery = 13,
            SalesQuote = 14,
            SalesOrder = 15,
            SalesPickList = 16,
        }


        /// <summary>
        /// Returns the data layer's movements between the two dates for the given location
        /// selection. The location string goes through unchanged, so its format is whatever the
        /// data layer expects. An empty table means either that no rows matched or that the query
        /// failed and was logged.
        /// </summary>
        public static DataTable get_all_inven_transactions_with_stock_movement_period (DateTime _from_date, DateTime _to_date, string _locations_ids_run_select, SqlDataAdapter da)
        {
            // Created before the call so that the caller gets an empty table with no columns,
            // never null, when the data layer throws; the same pattern holds in every DataTable
            // method below.
            DataTable dt = new DataTable();
            // The using block disposes the data-layer object whether the call returns or throws,
            // and the catch sits inside it, so disposal happens after logging.
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_all_inven_transactions_with_stock_movement_period(_from_date, _to_date, _locations_ids_run_select, da);
                }
                catch (Exception e)
                {

                    // Builds the log entry's id from local time: slashes and spaces become
                    // underscores and colons are dropped. The text follows the current culture's
                    // date format, so its shape varies by machine, and two failures within the
                    // same second get the same id.
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    // Logs under a fixed label naming the file and method so the entry can be
                    // traced, and then lets execution fall through to return the empty table; the
                    // exception is not rethrown.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_transactions_with_stock_movement_period (#get_all_inven_transactions_with_stock_movement_period)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Returns the data layer's stock sums for the selected locations, passing the location
        /// string through unchanged. Any failure leaves the empty starting table as the result.
        /// </summary>
        public static DataTable get_all_inven_sum_in_locations(string _locations_ids_run_select, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_all_inven_sum_in_locations(_locations_ids_run_select, da);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_sum_in_locations (#get_all_inven_sum_in_locations)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Same shape as the plain location-sum call, but it asks the data layer for the sums
        /// prepared for stock counting. The location string is again passed through untouched.
        /// </summary>
        public static DataTable get_all_inven_sum_in_locations_to_counting(string _locations_ids_run_select, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_all_inven_sum_in_locations_to_counting(_locations_ids_run_select, da);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_sum_in_locations (#get_all_inven_sum_in_locations)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes no filter of its own; which rows and which company the result covers is decided
        /// entirely inside the data layer.
        /// </summary>
        public static DataTable get_all_inven_transactions(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_all_inven_transactions(da);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_transactions (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// This overload scopes the query to GlobalVar.ActiveId. Use the overload that takes a
        /// company to query another company.
        /// </summary>
        /// <summary>
        /// Newest first (the default order).
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no(SqlDataAdapter da, string _item_number)
        {
            // Supplies an empty order string and so goes through the overload below, which reads
            // GlobalVar.ActiveId at the moment of the call.
            return get_inven_transactions_by_item_no(da, _item_number, "");
        }

        /// <summary>
        /// Reads the company from GlobalVar.ActiveId at call time, so changing the active company
        /// between two calls changes which rows come back. The order string is handed on as given.
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no(SqlDataAdapter da, string _item_number, string _ordred_by)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_item_no(GlobalVar.ActiveId, da, _item_number, _ordred_by);
                }
                catch (Exception e)
                {
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_item_no (#db_inven_transactions_func with _ordred_by)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Same query with the company given explicitly, so it does not depend on
        /// GlobalVar.ActiveId. It is the form to use when the caller works on a company other than
        /// the active one.
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no(int company, SqlDataAdapter da, string _item_number, string _ordred_by)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_item_no(company, da, _item_number, _ordred_by);
                }
                catch (Exception e)
                {
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_item_no (#db_inven_transactions_func with _ordred_by)", e, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Filters by both item number and location and passes the order string on. There is no
        /// company argument here, so any company scoping happens in the data layer.
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no_and_location_id(SqlDataAdapter da, string _item_number, int _location_id, string _ordred_by)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_item_no_and_location_id(da, _item_number, _location_id, _ordred_by);
                }
                catch (Exception e)
                {
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_item_no_and_location_id (#db_inven_transactions_func with _ordred_by)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Picks the data layer's date-limited query for one item. This overload is chosen by the
        /// DateTime third argument; a string third argument selects the ordering overload instead.
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no(SqlDataAdapter da, string _item_number, DateTime _toDate)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_item_no(da, _item_number, _toDate);
                }
                catch (Exception e)
                {
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_item_no (#db_inven_transactions_func with _toDate)", e, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Asks the data layer for the item's movements up to the given date in its availability
        /// form. Arguments and failure handling match the date-limited item query above.
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no_available(SqlDataAdapter da, string _item_number, DateTime _toDate)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_item_no_available(da, _item_number, _toDate);
                }
                catch (Exception e)
                {
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_item_no_available (#get_inven_transactions_by_item_no_available with _toDate)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Looks up movements by identification id for the active company, taken from
        /// GlobalVar.ActiveId when the call runs.
        /// </summary>
        public static DataTable get_inven_transactions_by_identification_id(SqlDataAdapter da, Int64 _identification_id)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_identification_id(GlobalVar.ActiveId, da, _identification_id);

                    // The query still runs for id 0, but its rows are thrown away. DataTable.Clear
                    // keeps the columns and removes the rows, so id 0 always yields an empty table
                    // that still has a schema.
                    if (_identification_id == 0) dt.Clear();
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_transactions_by_identification_id (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Same lookup with an explicit company. Id 0 is handled the same way, giving an empty
        /// result.
        /// </summary>
        public static DataTable get_inven_transactions_by_identification_id(int company, SqlDataAdapter da, Int64 _identification_id)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_identification_id(company, da, _identification_id);

                    if (_identification_id == 0) dt.Clear();
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_transactions_by_identification_id (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Delete by identification id for the active company. The data layer returns a DataTable,
        /// which is passed back as it comes.
        /// </summary>
        public static DataTable delete_inven_transactions_by_identification_id(Int64 _identification_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.delete_inven_transactions_by_identification_id(GlobalVar.ActiveId, _identification_id, da);

                    // The delete has already been sent for id 0 by the time this runs. Only the
                    // returned rows are dropped, so the caller sees an empty table for id 0.
                    if (_identification_id == 0) dt.Clear();
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs delete_inven_transactions_by_identification_id (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Explicit-company form of the delete above, with the same clearing of the result for id
        /// 0.
        /// </summary>
        public static DataTable delete_inven_transactions_by_identification_id(int company, Int64 _identification_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.delete_inven_transactions_by_identification_id(company, _identification_id, da);

                    if (_identification_id == 0) dt.Clear();
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs delete_inven_transactions_by_identification_id (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Deletes directly with its own SQL inside the shared GlobalVar transaction instead of
        /// going through the data layer. It returns true once the statement has run, whether or not
        /// any row matched, and false after a logged SqlException.
        /// </summary>
        public static bool delete_inven_transactions_by_identification_id_TA(int company, Int64 _identification_id)
        {
            string strSQL;
            // Both filters are parameters, so a delete here only removes rows of the given company
            // that carry this identification id.
            strSQL = "DELETE FROM InvenTransactions WHERE Company=@Company AND identification_id=@identification_id ";

            // Joins the command to GlobalVar.Transaction, so the delete is undone if the caller
            // rolls back. The connection must already be open when ExecuteNonQuery runs.
            SqlCommand cmd = new SqlCommand(strSQL, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param;

            param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = company;

            param = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = _identification_id;

            try
            {
                // Sets the same shared connection the constructor already assigned; the command's
                // transaction stays as given above.
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // ExecuteNonQuery returns the number of affected rows, which this method ignores,
                // so zero deleted rows still counts as success.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException e)
            {
                string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs delete_inven_transactions_by_identification_id_TA() (#delete_inven_transactions_by_identification_id_TA)", e, "");
                // Only SqlException is caught here. Other exceptions, such as
                // InvalidOperationException from a closed connection, go on to the caller
                // unlogged.
                return false;
            }
        }

        /// <summary>
        /// Deletes by trans_akt through the data layer with no company argument, so any company
        /// scoping is left to the data layer.
        /// </summary>
        public static DataTable delete_inven_transactions_by_trans_akt(Int64 _trans_akt, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.delete_inven_transactions_by_trans_akt(_trans_akt, da);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs delete_inven_transactions_by_trans_akt (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Deletes the stock movements of one document number for the listed document types; the
        /// movements table keeps no document type, so every movement of the number goes. A
        /// moms_code other than 0 limits it to that tax code.
        /// </summary>
        public static bool delete_inven_transactions_by_annex_no(int annex_no, System.Collections.Generic.List<int> bilagstyper, int moms_code, SqlDataAdapter da, SqlConnection cn)
        {
            // Stays false unless ExecuteNonQuery returns without throwing, so any failure,
            // including one from building the command, gives false.
            bool _success = false;
            try
            {
                using (SqlCommand cmd = cn.CreateCommand())
                {
                    // The tax-code filter is appended only for a non-zero moms_code. With
                    // moms_code 0 the text ends at annex_no and every tax code of that annex
                    // number is deleted. With a non-zero moms_code such as 25, the text gains "
                    // AND tax_code = @tax_code" and only rows with code 25 go.
                    cmd.CommandText = "DELETE FROM InvenTransactions WHERE Company = @company AND annex_no = @annex_no"
                        + (moms_code != 0 ? " AND tax_code = @tax_code" : "");
                    cmd.Parameters.AddWithValue("@company", GlobalVar.ActiveId);
                    cmd.Parameters.AddWithValue("@annex_no", annex_no);
                    // Added in every case, even when the text does not refer to it; SQL Server
                    // accepts a supplied parameter that the statement does not use.
                    cmd.Parameters.AddWithValue("@tax_code", moms_code);
                    // Borrows the transaction from the adapter's select command so the delete runs
                    // in the caller's transaction. SqlClient refuses to run a command without a
                    // transaction on a connection that has a local transaction pending, so this
                    // must be carried over when one is open.
                    if (da != null && da.SelectCommand != null && da.SelectCommand.Transaction != null)
                        cmd.Transaction = da.SelectCommand.Transaction;
                    // The number of deleted rows is not checked, so deleting nothing still returns
                    // true.
                    cmd.ExecuteNonQuery();
                    _success = true;
                }
            }
            catch (Exception e)
            {
                // Builds the same time-based log id inline and logs; the exception is swallowed
                // and _success stays false.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_inven_transactions_by_annex_no() (#db_call)", e, "");
            }
            // False means the delete threw and was logged. True only means the statement ran.
            return _success;
        }

        /// <summary>
        /// Overload without tax-code filtering that hands the delete to the data layer on the same
        /// adapter and connection. It returns the data layer's result, or false if that call
        /// throws.
        /// </summary>
        public static bool delete_inven_transactions_by_annex_no(int annex_no, SqlDataAdapter da, SqlConnection cn)
        {
            bool _success=false;

            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    // The data layer decides the success value; this wrapper only turns an
                    // exception into false.
                    _success = _db.delete_inven_transactions_by_annex_no(annex_no, da, cn);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs delete_inven_transactions_by_annex_no (#db_inven_transactions_func)", e, "");
                }
            }
            return _success;
        }


        /// <summary>
        /// Returns every movement with the given trans_akt as the data layer selects them, or an
        /// empty table after a logged failure.
        /// </summary>
        public static DataTable get_all_inven_transactions_by_trans_akt (SqlDataAdapter da, Int64 _trans_akt)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_all_inven_transactions_by_trans_akt(da, _trans_akt);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_all_inven_transactions_by_trans_akt (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Fetches the item's sales movements for the date range in the data layer's quarterly
        /// form. Both dates are passed through unchanged.
        /// </summary>
        public static DataTable get_inven_transactions_by_item_no_sales_quarterly(SqlDataAdapter da, string _item_number, DateTime _fromDate, DateTime _toDate)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_item_no_sales_quarterly(da, _item_number, _fromDate, _toDate);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_item_no_sales_quarterly (#get_inven_transactions_by_item_no_sales_quarterly with _from and_toDate)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Computes the average cost price of an item from one summary row and also hands back the
        /// total quantity and total cost amount through the ref parameters. Example: total_quantity
        /// 10 and total_amount 250 give 25. Quantity -4 and amount -100 also give 25. Quantity 10
        /// with amount -50 gives 0, but the ref values still come back as 10 and -50.
        /// </summary>
        public static decimal calc_average_cost_price_this_item_no(SqlDataAdapter da, string _item_number, ref decimal _InvenQty, ref  decimal _InvenCostAmount)
        {
            // All three results start at zero, so the caller gets zeros when the lookup fails or
            // does not return exactly one row.
            decimal _InvenCostPrice = 0.00M;
            _InvenCostAmount = 0.00M;
            _InvenQty = 0.00M;

            // Returns an empty table when the query fails, which makes the row-count check below
            // fail and the price stay 0.
            DataTable dt = get_inven_transactions_for_average_cost_price(da, _item_number);

            // Exactly one row is required. Zero rows or several rows both leave price, quantity
            // and amount at 0.
            if (dt.Rows.Count == 1)
            {
                if (dt.Rows[0]["total_quantity"] != DBNull.Value)
                {
                    // Parses the column's text form, which follows the current culture. If parsing
                    // fails, TryParse sets the out value to 0.
                    decimal.TryParse(dt.Rows[0]["total_quantity"].ToString(), out _InvenQty);
                }
                if (dt.Rows[0]["total_amount"] != DBNull.Value)
                {
                    decimal.TryParse(dt.Rows[0]["total_amount"].ToString(), out _InvenCostAmount);
                }


                // The product is positive only when quantity and amount are both non-zero and have
                // the same sign. Zero or mixed signs leave the price at 0, so a negative price
                // cannot come out.
                if (_InvenQty * _InvenCostAmount > 0.00M)
                {
                    // Math.Abs turns a negative/negative quotient into a positive price. Example:
                    // amount -100 over quantity -4 gives 25.
                    _InvenCostPrice =  Math.Abs ( _InvenQty!=0.00M ? _InvenCostAmount / _InvenQty : 0.00M );
                }
            }

            // Only the returned price is guarded by the sign test; the ref values hold whatever
            // was parsed.
            return _InvenCostPrice;
        }

        /// <summary>
        /// Supplies the one-row summary that calc_average_cost_price reads. The result must contain
        /// total_quantity and total_amount columns, since that method reads those names.
        /// </summary>
        public static DataTable get_inven_transactions_for_average_cost_price(SqlDataAdapter da, string _item_number)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_for_average_cost_price(da, _item_number);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_for_average_cost_price (#db_inven_transactions_func)", e, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Filters movements by annex number, account, line type and line status, all passed to the
        /// data layer unchanged. It returns an empty table when the call throws.
        /// </summary>
        public static DataTable get_inven_transactions_by_annex_no(SqlDataAdapter da, int _annex_no, string _account, int _line_type, int _line_status)
        {
            DataTable dt = new DataTable();
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.get_inven_transactions_by_annex_no(da, _annex_no, _account, _line_type, _line_status);
                }
                catch (Exception e)
                {

                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs get_inven_transactions_by_annex_no (#get_inven_transactions_by_annex_no)", e, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Inserts one movement row through the shared GlobalVar connection and transaction. It
        /// returns true once the statement has run and false after a logged SqlException, so an
        /// insert is undone if the caller later rolls back.
        /// </summary>
        public static bool create_inven_transaction(inven_transaction.InvenTransactions InvenTransactions_record)
        {

            // The column list and the VALUES list below are matched by position, while each value
            // comes from the parameter of the same name. A new column must be added to both
            // strings and given a parameter.
            string strSQL1 = "INSERT INTO [dbo].[InvenTransactions] ([Company] ,[trans_date] ,[item_number] ,[posting_text] ,[location_id] ,[line_type] ,[line_status] ,[annex_no] ,[currency] ,[exchange_rate] ,[quantity] ,[dimension] ,[serial_number] ,[batch_number] ,[closed] ,[cost_price] ,[sales_price] ,[sales_price_rv] ,[amount_total] ,[amount_total_rv] ,[vat_code] ,[vat_amount] ,[vat_amount_rv] ,[line_discount] ,[bottom_discount] ,[account] ,[account_name] ,[line_action] ,[trans_akt] ,[identification_id] ,[c_date] ,[c_by] ,[m_date] ,[m_by], [tax_code]) ";

            string strSQL2 = "VALUES (@Company, @trans_date, @item_number, @posting_text, @location_id, @line_type, @line_status, @annex_no, @currency, @exchange_rate, @quantity, @dimension, @serial_number, @batch_number, @closed, @cost_price, @sales_price, @sales_price_rv, @amount_total, @amount_total_rv, @vat_code, @vat_amount, @vat_amount_rv, @line_discount, @bottom_discount, @account, @account_name, @line_action, @trans_akt, @identification_id, @c_date, @c_by, @m_date, @m_by, @tax_code)";

            // Created on the shared connection inside GlobalVar.Transaction. The connection must
            // already be open, and the caller owns commit or rollback.
            SqlCommand cmd = new SqlCommand(strSQL1 + strSQL2, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param;

            param = cmd.Parameters.Add("@id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.id;

            param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.Company;

            param = cmd.Parameters.Add("@trans_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.trans_date;

            param = cmd.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.item_number;

            param = cmd.Parameters.Add("@posting_text", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.posting_text;

            param = cmd.Parameters.Add("@location_id", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.location_id;

            param = cmd.Parameters.Add("@line_type", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_type;

            param = cmd.Parameters.Add("@line_status", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_status;

            param = cmd.Parameters.Add("@annex_no", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.annex_no;

            param = cmd.Parameters.Add("@currency", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.currency;

            param = cmd.Parameters.Add("@exchange_rate", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.exchange_rate;

            param = cmd.Parameters.Add("@quantity", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.quantity;

            param = cmd.Parameters.Add("@dimension", SqlDbType.VarChar);
            // A null dimension is stored as an empty string. SqlClient treats a parameter whose
            // Value is null as not supplied, and the insert would then fail.
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.dimension != null ? InvenTransactions_record.dimension : "";

            param = cmd.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            // Serial and batch numbers get the same empty-string default. Other string fields such
            // as item_number, currency, vat_code and account get none, so the record must carry
            // non-null values there for the insert to run.
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.serial_number != null ? InvenTransactions_record.serial_number : "";

            param = cmd.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.batch_number != null ? InvenTransactions_record.batch_number : "";

            param = cmd.Parameters.Add("@closed", SqlDbType.Bit);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.closed;

            param = cmd.Parameters.Add("@cost_price", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.cost_price;

            param = cmd.Parameters.Add("@sales_price", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.sales_price;

            param = cmd.Parameters.Add("@sales_price_rv", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.sales_price_rv;

            param = cmd.Parameters.Add("@amount_total", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.amount_total;

            param = cmd.Parameters.Add("@amount_total_rv", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.amount_total_rv;

            param = cmd.Parameters.Add("@vat_code", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.vat_code;

            param = cmd.Parameters.Add("@vat_amount", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.vat_amount;

            param = cmd.Parameters.Add("@vat_amount_rv", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.vat_amount_rv;

            param = cmd.Parameters.Add("@line_discount", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_discount;

            param = cmd.Parameters.Add("@bottom_discount", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.bottom_discount;

            param = cmd.Parameters.Add("@account", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.account;

            param = cmd.Parameters.Add("@account_name", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.account_name;

            param = cmd.Parameters.Add("@line_action", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_action;

            param = cmd.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.trans_akt;

            param = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.identification_id;

            param = cmd.Parameters.Add("@c_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.c_date;

            param = cmd.Parameters.Add("@c_by", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.c_by;

            param = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.m_date;

            param = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.m_by;

            param = cmd.Parameters.Add("@tax_code", SqlDbType.Int);
            // A missing tax code is stored as 0, so a record whose tax_code is null ends up with 0
            // in the column. A value of 7 is stored as 7.
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.tax_code.HasValue ? InvenTransactions_record.tax_code : 0;


            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                // The affected-row count is ignored; any statement that runs without a
                // SqlException returns true.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException e)
            {
                string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs create_inven_transaction() (#create_inven_transaction)", e, "");
                // Only SqlException is caught. Exceptions of other types, for example from a
                // closed connection, reach the caller.
                return false;
            }
        }

        /// <summary>
        /// Overwrites every column of the row whose id equals the record's id, inside the shared
        /// GlobalVar transaction. It returns true when the statement ran and false after a logged
        /// SqlException.
        /// </summary>
        public static bool update_inven_transaction(inven_transaction.InvenTransactions InvenTransactions_record)
        {

            // The SET list also covers c_date, c_by and Company. The caller must therefore pass a
            // fully loaded record, or the creation stamps and company of the row are replaced with
            // whatever the record holds.
            string strSQL = "UPDATE InvenTransactions SET [Company]=@Company, [trans_date]=@trans_date, [item_number]=@item_number, [posting_text]=@posting_text, [location_id]=@location_id, [line_type]=@line_type, [line_status]=@line_status, [annex_no]=@annex_no, [currency]=@currency, [exchange_rate]=@exchange_rate, [quantity]=@quantity, [dimension]=@dimension, [serial_number]=@serial_number, [batch_number]=@batch_number, [closed]=@closed, [cost_price]=@cost_price, [sales_price]=@sales_price, [sales_price_rv]=@sales_price_rv, [amount_total]=@amount_total, [amount_total_rv]=@amount_total_rv, [vat_code]=@vat_code, [vat_amount]=@vat_amount, [vat_amount_rv]=@vat_amount_rv, [line_discount]=@line_discount, [bottom_discount]=@bottom_discount, [account]=@account, [account_name]=@account_name, [line_action]=@line_action, [trans_akt]=@trans_akt, [identification_id]=@identification_id, [c_date]=@c_date, [c_by]=@c_by, [m_date]=@m_date, [m_by]=@m_by, [tax_code]=@tax_code WHERE id=@id";

            SqlCommand cmd = new SqlCommand(strSQL, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

            SqlParameter param;

            // The id is the only key in the WHERE clause. If no row has this id, nothing changes
            // and the method still returns true.
            param = cmd.Parameters.Add("@id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.id;

            param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.Company;

            param = cmd.Parameters.Add("@trans_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.trans_date;

            param = cmd.Parameters.Add("@item_number", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.item_number;

            param = cmd.Parameters.Add("@posting_text", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.posting_text;

            param = cmd.Parameters.Add("@location_id", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.location_id;

            param = cmd.Parameters.Add("@line_type", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_type;

            param = cmd.Parameters.Add("@line_status", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_status;

            param = cmd.Parameters.Add("@annex_no", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.annex_no;

            param = cmd.Parameters.Add("@currency", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.currency;

            param = cmd.Parameters.Add("@exchange_rate", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.exchange_rate;

            param = cmd.Parameters.Add("@quantity", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.quantity;

            param = cmd.Parameters.Add("@dimension", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.dimension;

            param = cmd.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.serial_number;

            param = cmd.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.batch_number;

            param = cmd.Parameters.Add("@closed", SqlDbType.Bit);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.closed;

            param = cmd.Parameters.Add("@cost_price", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.cost_price;

            param = cmd.Parameters.Add("@sales_price", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.sales_price;

            param = cmd.Parameters.Add("@sales_price_rv", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.sales_price_rv;

            param = cmd.Parameters.Add("@amount_total", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.amount_total;

            param = cmd.Parameters.Add("@amount_total_rv", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.amount_total_rv;

            param = cmd.Parameters.Add("@vat_code", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.vat_code;

            param = cmd.Parameters.Add("@vat_amount", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.vat_amount;

            param = cmd.Parameters.Add("@vat_amount_rv", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.vat_amount_rv;

            param = cmd.Parameters.Add("@line_discount", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_discount;

            param = cmd.Parameters.Add("@bottom_discount", SqlDbType.Decimal);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.bottom_discount;

            param = cmd.Parameters.Add("@account", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.account;

            param = cmd.Parameters.Add("@account_name", SqlDbType.VarChar);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.account_name;

            param = cmd.Parameters.Add("@line_action", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.line_action;

            param = cmd.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.trans_akt;

            param = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.identification_id;

            param = cmd.Parameters.Add("@c_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.c_date;

            param = cmd.Parameters.Add("@c_by", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.c_by;

            param = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.m_date;

            param = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.m_by;

            param = cmd.Parameters.Add("@tax_code", SqlDbType.Int);
            // As on insert, a null tax code is written as 0.
            param.Direction = ParameterDirection.Input; param.Value = InvenTransactions_record.tax_code.HasValue ? InvenTransactions_record.tax_code : 0;


            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cmd.ExecuteNonQuery();
                // Success only means the statement ran; the number of updated rows is not checked.
                return true;
            }
            catch (SqlException e)
            {
                string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs update_inven_transaction() (#update_inven_transaction)", e, "");
                return false;
            }
        }


        /// <summary>
        /// Sets serial and batch number on every row with this identification id and stamps the
        /// modification date and user. It runs on the caller's connection, which must be open, and
        /// returns false after a logged SqlException.
        /// </summary>
        public static bool update_inven_transaction_batch_and_serie_no_by_identification_id(Int64 _identification_id, string _serial_number, string _batch_number, SqlConnection cn)
        {

            // The WHERE clause filters on identification_id alone, so all rows carrying that id
            // are updated together.
            string strSQL = "UPDATE InvenTransactions SET [serial_number]=@serial_number, [batch_number]=@batch_number, [m_date]=@m_date, [m_by]=@m_by WHERE identification_id=@identification_id";

            // No transaction is attached to this command. If cn has a local transaction pending,
            // SqlClient refuses to run the command and throws InvalidOperationException, which the
            // catch below does not handle.
            SqlCommand cmd = new SqlCommand(strSQL, cn);

            SqlParameter param;

            param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = GlobalVar.ActiveId;

            param = cmd.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = _serial_number;

            param = cmd.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = _batch_number;

            param = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = _identification_id;

            param = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            // DateTime.Today carries no time of day, so m_date records only the date of the
            // change.
            param.Direction = ParameterDirection.Input; param.Value = DateTime.Today;

            param = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            // The modifying user comes from GlobalVar._CurrentUserId as it stands at call time.
            param.Direction = ParameterDirection.Input; param.Value = GlobalVar._CurrentUserId;

            try
            {
                cmd.Connection = cn;
                // Rows affected are not counted, so an id that matches nothing still returns true.
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException e)
            {
                string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs update_inven_transaction_batch_and_serie_no_by_identification_id() (#update_inven_transaction_batch_and_serie_no_by_identification_id)", e, "");
                return false;
            }
        }

        /// <summary>
        /// Sets only the batch number and the modification stamps on all rows with this
        /// identification id. The serial number is left as it is.
        /// </summary>
        public static bool update_inven_transaction_batch_no_by_identification_id(Int64 _identification_id, string _batch_number, SqlConnection cn)
        {

            string strSQL = "UPDATE InvenTransactions SET [batch_number]=@batch_number, [m_date]=@m_date, [m_by]=@m_by WHERE identification_id=@identification_id";

            SqlCommand cmd = new SqlCommand(strSQL, cn);

            SqlParameter param;

            param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = GlobalVar.ActiveId;

            param = cmd.Parameters.Add("@batch_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = _batch_number;

            param = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = _identification_id;

            param = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = DateTime.Today;

            param = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = GlobalVar._CurrentUserId;

            try
            {
                cmd.Connection = cn;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException e)
            {
                string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs update_inven_transaction_batch_no_by_identification_id() (#update_inven_transaction_batch_no_by_identification_id)", e, "");
                return false;
            }
        }

        /// <summary>
        /// Sets only the serial number and the modification stamps on all rows with this
        /// identification id. The batch number is left untouched.
        /// </summary>
        public static bool update_inven_transaction_serie_no_by_identification_id(Int64 _identification_id, string _serial_number, SqlConnection cn)
        {

            string strSQL = "UPDATE InvenTransactions SET [serial_number]=@serial_number, [m_date]=@m_date, [m_by]=@m_by WHERE identification_id=@identification_id";

            SqlCommand cmd = new SqlCommand(strSQL, cn);

            SqlParameter param;

            param = cmd.Parameters.Add("@Company", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = GlobalVar.ActiveId;

            param = cmd.Parameters.Add("@serial_number", SqlDbType.NVarChar);
            param.Direction = ParameterDirection.Input; param.Value = _serial_number;

            param = cmd.Parameters.Add("@identification_id", SqlDbType.BigInt);
            param.Direction = ParameterDirection.Input; param.Value = _identification_id;

            param = cmd.Parameters.Add("@m_date", SqlDbType.DateTime);
            param.Direction = ParameterDirection.Input; param.Value = DateTime.Today;

            param = cmd.Parameters.Add("@m_by", SqlDbType.Int);
            param.Direction = ParameterDirection.Input; param.Value = GlobalVar._CurrentUserId;

            try
            {
                cmd.Connection = cn;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException e)
            {
                string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs update_inven_transaction_serie_no_by_identification_id() (#update_inven_transaction_serie_no_by_identification_id)", e, "");
                return false;
            }
        }


        #region Get_Last_product_movement

        /// <summary>
        /// Returns the data layer's date of the item's last movement for the given line_action.
        /// </summary>
        public static DateTime Get_Last_product_movement(string item_number, int line_action, System.Data.SqlClient.SqlDataAdapter da)
        {
            // A new DateTime() is DateTime.MinValue, which is what callers receive when the data
            // layer throws. Callers can test for that value to tell a failure from a real date.
            DateTime dt = new DateTime(); ;
            using (db_inven_transactions _db = new db_inven_transactions())
            {
                try
                {
                    dt = _db.Get_Last_product_movement(item_number, line_action, da);
                }
                catch (Exception e)
                {
                    string err_record_id = DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "");

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", err_record_id, "db_inven_transactions_func.cs Get_Last_product_movement (#Get_Last_product_movement)", e, "");
                }
            }
            return dt;
        }
        #endregion Get_Last_product_movement
    }
}
