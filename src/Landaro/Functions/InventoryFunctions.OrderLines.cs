/*
 * Creates the inventory transactions of one order line through module_functions, then, when a
 * status is given, writes that status to every InvenTransactions row of the company that carries
 * the identification id set by that call. The overload without a company uses the active company
 * and always supplies a status.
 */
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// create_inven_transactions_from_order_lines for the active company.
        /// </summary>
        public static bool inven_transactions_from_order_lines(DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, Inven_trans_line_status _line_status, int _hvd_id, decimal _bundrabatPct, ref long _identification_id, string _account, string _account_name, int _from_module, string _valuta, decimal _kurs, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            // The status converts to a nullable that always has a value, so the status update
            // below depends only on the returned id.
            return create_inven_transactions_from_order_lines(GlobalVar.ActiveId, _dr_fak_tmp, _is_sales_line_row_added, _this_order_processing, _line_status, _hvd_id, _bundrabatPct, ref _identification_id, _account, _account_name, _from_module, _valuta, _kurs, _tax_code, da, cn);
        }

        /// <summary>
        /// Creates the inventory transactions of one order line (module_functions does the work)
        /// and gives the transactions of that line the status _line_status (none given: left as made). _hvd_id is the header
        /// the line belongs to; the line row itself carries it.
        /// </summary>
        public static bool create_inven_transactions_from_order_lines(int company, DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, Inven_trans_line_status? _line_status, int _hvd_id, decimal _bundrabatPct, ref long _identification_id, string _account, string _account_name, int _from_module, string _valuta, decimal _kurs, int _tax_code, SqlDataAdapter da, SqlConnection cn, bool _with_invensum_update = true)
        {
            bool ok = module_functions.create_inven_transactions_from_order_lines(company, _dr_fak_tmp, _is_sales_line_row_added, _this_order_processing, _bundrabatPct, ref _identification_id, _account, _account_name, _from_module, _valuta, _kurs, _tax_code, da, cn, _with_invensum_update);
            // The id comes back by ref from the create call. An id of 0 or less, or a null status,
            // skips the update.
            if (_identification_id > 0 && _line_status.HasValue)
            {
                using (SqlCommand cmd = new SqlCommand("UPDATE InvenTransactions SET line_status = @line_status WHERE Company = @Company AND identification_id = @identification_id", cn))
                {
                    // The update joins the adapter's select transaction when one is set. Without
                    // an adapter or select command it runs with no transaction.
                    cmd.Transaction = da?.SelectCommand?.Transaction;
                    cmd.Parameters.AddWithValue("@line_status", (int)_line_status.Value);
                    cmd.Parameters.AddWithValue("@Company", company);
                    cmd.Parameters.AddWithValue("@identification_id", _identification_id);
                    // The connection is opened only when it is not already open, and it is left
                    // open afterwards.
                    if (cn.State != ConnectionState.Open) cn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            // The create call's result is returned unchanged, whether or not the status update
            // ran.
            return ok;
        }
    }
}
