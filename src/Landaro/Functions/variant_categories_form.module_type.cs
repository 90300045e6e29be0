/*
 * Declares a private int-backed enum inside the partial variant_categories_form, naming three
 * module kinds, each tagged with a Description attribute text.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Landaro.BusinessLayer;
using Landaro.Library;
using Landaro.ListControl;
using Infragistics.Win.UltraWinGrid;
using static Landaro.Utilities.Enities.variants;
using Landaro.Utilities.Enities.columns;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using Landaro.Utilities.Forms;

namespace Landaro.Functions
{
    public partial class variant_categories_form : Form
    {
        #region enums og konstanter

        /// <summary>
        /// The explicit values 0, 1 and 2 mean that casting the int 2 gives values; an int outside
        /// that range still casts but matches no member.
        /// </summary>
        private enum module_type : int
        {
            /// <summary>
            /// The Description text is reached only through reflection on the member, not through
            /// the enum value itself.
            /// </summary>
            [Description("Kategorier")]
            categories = 0,
            [Description("Grupper")]
            groups = 1,
            [Description("Værdier")]
            values = 2
        }

        #endregion
    }
}
