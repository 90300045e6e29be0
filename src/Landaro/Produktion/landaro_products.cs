using Landaro.Parameters;
using Landaro.Utilities;

namespace Landaro.Produktion
{
    /// <summary>
    /// Product settings that the inventory calculations read before they run.
    /// </summary>
    public static class landaro_products
    {
        /// <summary>
        /// Loads the active company's inventory settings (inventory_settings).
        /// </summary>
        public static void _get_inven_settings()
        {
            inventory_settings.set_settings(GlobalVar.ActiveId);
        }
    }
}
