using System.Data.SqlClient;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// Recalculates the stock totals of one item from its inventory transactions (module_functions).
        /// The recalculation shows no message box of its own, so _show_messagebox changes nothing there.
        /// </summary>
        public static bool update_invensum_from_inven_transactions_one_product(string _item_no, SqlDataAdapter da, bool _with_loader = false, bool _show_messagebox = false)
        {
            return module_functions.update_invensum_from_inven_transactions_one_product(_item_no, da, _with_loader);
        }
    }
}
