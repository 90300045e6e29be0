/*
 * Adds to the partial SalesOrderNew form a nested public enum whose two values, total and avance,
 * select a cal_line_approach.
 */
using System.Windows.Forms;
using Landaro.Salg.BL;
using Landaro.Salg.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Landaro.DAL;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.Parameters.MessageBoxCustom;
using Landaro.Produktion.DAL;
using Landaro.Parameters;
using MenuToolLib;
namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// With no explicit values, total is 0 and avance is 1, so reordering the members changes
        /// their numeric values.
        /// </summary>
        public enum cal_line_approach { total, avance };
    }
}
