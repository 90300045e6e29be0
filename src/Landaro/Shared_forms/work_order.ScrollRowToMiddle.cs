/*
 * Scrolls an Infragistics grid so a given row sits near the vertical middle of the visible rows.
 * It estimates how many rows fit in the row scroll region, then makes the row about half that many
 * siblings above it the first displayed row. It returns without scrolling if the layout or scroll
 * region element is not available.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Landaro.Utilities;
using Z.BulkOperations;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Landaro.DAL;
using System.Linq;
using System.Linq.Expressions;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.BusinessLogic.OrderBLL;
using Infragistics.Win.UltraWinTabControl;
using Landaro.BusinessLogic.GlobalBLL;
using Landaro.Reports;
using Landaro.ThirdParty;
using System.Xml.Serialization;
using GlobalCacheAll;
using System.Drawing.Printing;
using Landaro.DAL.data_defs.DefProductionStd;
using Landaro.DAL.data_defs.place_order;
using Landaro.DAL.data_defs;
using Landaro.DAL.data_defs.UserDefined;
using Landaro.BusinessLogic.LagerBLL;
using Landaro.Shared_forms;
using Infragistics.Win.UltraWinExplorerBar;
using Landaro.BusinessLogic.LagerBLL.logic;
using Landaro.Opgaver.Opgaver_supportfunctions.Lager;
using Landaro.BusinessLogic.OrderBLL.logic;
using Landaro.BusinessLogic.KundeBLL.logic;
using Landaro.DAL.DataDefinitions;
using Landaro.Functions;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
       
        #region Search
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            var grid = (UltraGrid)row.Band.Layout.Grid;
            var layoutUIElement = grid.DisplayLayout.UIElement;
            if (layoutUIElement == null)
                return;
            // The row/column region intersection element's rectangle is the visible row area; its
            // height divided by the row height estimates the rows in view, e.g. 400 / 20 = 20.
            var rowScrollRegionUIElement = layoutUIElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (rowScrollRegionUIElement == null)
                return;

            //Then just ask it for the number of visible rows:
            int rowCountInView = rowScrollRegionUIElement.Rect.Height / row.Height;

            // With 20 rows in view this steps back up to 10 siblings, stopping early at the band's
            // first row.
            UltraGridRow temp = row;

            //and go UP 1/2 the total number of rows in view
            for (int i = 0; i < rowCountInView / 2; i++)
            {
                if (temp.HasPrevSibling(false, true))
                    temp = temp.GetSibling(SiblingRow.Previous, false, true);
            }
            // The target row then lands roughly halfway down the view.
            grid.ActiveRowScrollRegion.FirstRow = temp;
        }
        #endregion
       
    }
}
