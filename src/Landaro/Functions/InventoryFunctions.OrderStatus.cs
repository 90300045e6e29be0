using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// Inventory transaction of an order line, called with the order's transaction table and
        /// status; the line itself carries what the transaction needs.
        /// </summary>
        public static bool inven_transactions_from_order_lines(int company, DataRow _dr_fak_tmp, bool _is_sales_line_row_added, order_processing _this_order_processing, DataTable _dt_inven_transact, int _order_status, decimal _bundrabatPct, ref long _identification_id, string _account, string _account_name, int _from_module, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            return inven_transactions_from_order_lines(company, _dr_fak_tmp, _is_sales_line_row_added, _this_order_processing, _bundrabatPct, ref _identification_id, _account, _account_name, _from_module, _tax_code, da, cn);
        }

        /// <summary>
        /// The order form's call: the line's flow, status and quantity go with it; the stock
        /// transaction of the sales order line is made in the order's transaction table.
        /// </summary>
        public static bool inven_transactions_from_order_lines_TA(DataRow dr, DataTable dt_curr, bool createmode, order_processing tored, Inven_trans_line_status? flow, int flowno, decimal transqty, ref long identification_id, string debitor_no, string debitor_name, int mps_id, string currency, decimal currency_ratio, int inven_transact_id, SqlDataAdapter da, SqlConnection cn)
        {
            return inven_transactions_from_order_lines_TA(dr, dt_curr, createmode, tored, 0, ref identification_id, debitor_no, debitor_name, 0, currency, currency_ratio, 0, da, cn);
        }
    }
}
