using System;
using System.Collections.Generic;
using System.Linq;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// True when the list already holds a record of this batch number (case ignored, as batch numbers are looked up).
        /// </summary>
        public static bool is_batch_no_in_list(List<Landaro.Utilities.Enities.inven_class.inven_serie_no> _list, string _batch_no)
        {
            return _list != null && _list.Any(x => x != null && string.Equals(x.batch_no ?? "", _batch_no ?? "", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>True when the product list is in memory for the active company.</summary>
        public static bool is_static_product_loaeded() => Landaro.Utilities.ProductTools.is_static_product_loaeded();
    }
}
