/*
 * Adds to the partial BuyOrderNew_Dev form class a public nested enum with two values, total and
 * avance.
 */
namespace Landaro.Kob
{
    using Landaro.BusinessLogic;
    using Landaro.Functions;
    using Landaro.Parameters;
    using Landaro.Reports;
    using Landaro.ThirdParty;
    using Landaro.Utilities;
    using FastReport;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using System.Windows.Forms;

    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// The underlying type is int, so an unassigned field or variable of this enum defaults to
        /// total.
        /// </summary>
        public enum cal_line_approach
        {
            /// <summary>
            /// The values are implicitly numbered, total as 0 and avance as 1, so reordering them
            /// changes any stored or cast numbers.
            /// </summary>
            total,
            avance
        }
    }
}
