using Landaro.Utilities;

namespace Landaro.Functions.prompt
{
    /// <summary>
    /// The production variant choice for an item opened outside an order (no order head or line):
    /// with nothing saved for it, it shows the default sales pick list built from the item's bill
    /// of materials.
    /// </summary>
    public class mps_sales_pick_list_default_form : mps_category_choose
    {
        public mps_sales_pick_list_default_form(string _item_number, int _production_variant)
            : base(variant_type.mps, _production_variant, "", "", _item_number, 0, 0)
        {
        }
    }
}
