/*
 * Holds one static WaitFormSmall instance shared by every caller.
 */
using System.Windows.Forms;

namespace Landaro.ThirdParty.WooCommerce
{
    public class landaro_2_WooCommerce
    {
        /// <summary>
        /// Created once at type initialization, before the field's first access.
        /// </summary>
        public static Landaro.Utilities.Loader.WaitFormSmall loader_runWaitForm = new Landaro.Utilities.Loader.WaitFormSmall();
    }
}
