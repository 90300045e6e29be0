using System;
using System.Data;
using System.Data.SqlClient;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// Recalculates the stock of the items on one document (FAKLIN, FAKLIN_TMP, OPGLIN …) from
        /// their inventory transactions.
        /// </summary>
        public static bool update_inventory_from_inven_transactions(int id, string _datatable, SqlDataAdapter da)
        {
            return module_functions.update_inventory_from_inven_transactions(id, _datatable, da);
        }

        public static bool update_inventory_from_inven_transactions(int id, string _datatable, bool with_loader, SqlDataAdapter da)
        {
            return module_functions.update_inventory_from_inven_transactions(id, _datatable, da);
        }

        /// <summary>
        /// Recalculates the stock of the items of the given lines, also after their lines were deleted.
        /// </summary>
        public static bool update_inventory_from_inven_transactions(DataTable _lines, bool deletemode, SqlDataAdapter da)
        {
            return module_functions.update_inventory_from_inven_transactions(_lines, da);
        }
    }
}
