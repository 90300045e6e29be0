/*
 * Handles the events of the orders grid on the purchase order form. When a row becomes active, the
 * selection highlight takes the style of the row's OrdreStatus cell, the toolbar keys are
 * regrouped according to the selected tab, and the row's detail lines and header totals are
 * loaded. With no active row, the totals are reset to zero instead. Double-clicks, the Delete key
 * and leaving the grid act only on the active row, and the column chooser is handed to a shared
 * helper.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGanttView;
using Infragistics.Win;
using Infragistics.Win.Layout;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Functions;
using static Landaro.Utilities.Enities.PurchaseOrderEnities;
using Landaro.DAL.BLL;
using Landaro.Utilities.DTO.PurchaseOrderDTO;
using Landaro.Utilities;
using Landaro.DAL.Models;
using GlobalCacheAll;
using GemBox.Spreadsheet;
using Landaro.Reports.Models;
using Landaro.Reports;
using FastReport;
using Landaro.Functions.LandaroGrid;
using Landaro.Functions.RegisteryShotCuts;
using Landaro.Forms;
using System.Xml.Serialization;
using Landaro.Utilities.Enities.OrderEntities;

namespace Landaro.Shared_forms
{
    public partial class PurchaseOrder : Form
    {
        private void GridOrders_AfterRowActivate(object sender, EventArgs e)
        {
            // Holds the active row's index, or -1 when no row is active.
            grid_row_id = GridOrders.ActiveRow != null ? GridOrders.ActiveRow.Index : -1;
            if (GridOrders.ActiveRow != null)
            {
                // Copies the style resource name of the OrdreStatus cell onto the band's selected,
                // active and active-cell appearances, so the highlighted row keeps the look of its
                // status.
                var ostyle = GridOrders.ActiveRow.Cells["OrdreStatus"].Appearance.StyleResourceName;
                GridOrders.DisplayLayout.Bands[0].Override.SelectedRowAppearance.StyleResourceName = ostyle;
                GridOrders.DisplayLayout.Bands[0].Override.ActiveRowAppearance.StyleResourceName = ostyle;
                GridOrders.DisplayLayout.Bands[0].Override.ActiveRowCellAppearance.StyleResourceName = ostyle;
            }

            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index >= 0)
            {

                bool usr = false;
                bool all_users = false;
                // The unsent-orders tab passes false for both flags to DetailData; every other tab
                // passes true. The toolbar keys are split between ToolbarManagerEnableDisable's
                // two lists differently in each branch.
                if (mcTab.SelectedTab.Index == (int)PageTab._unsent_order)
                {
                    usr = false;
                    all_users = false;
                    MenuClass.ToolbarManagerEnableDisable("add|refresh|exitform|localmenu|indlæs|delline|search|showposter|documents|transakt|documents", "book|udlæs|print draft|orderflow", ultraToolbarsManager1);
                }
                else
                {
                    usr = true;
                    all_users = true;
                    MenuClass.ToolbarManagerEnableDisable("book|udlæs|print draft|orderflow|refresh|documents", "add|delline|indlæs|exitform", ultraToolbarsManager1);
                }

                var _purchase_header = (PurchaseOrder_HeaderList)PurchaseOrderBindingSource.Current;
                if (_purchase_header != null) this.Text = GetFormTitle(Convert.ToString(_purchase_header.BilagsNr));

                // A header whose id is zero or less loads its detail with id 0.
                if (_purchase_header.id > 0)
                {
                    DetailData((int)_purchase_header.id, usr, all_users);
                }
                else
                {
                    DetailData(0, usr, all_users);
                }

                // Runs after DetailData, so the totals are computed once the detail for the new
                // row has been loaded.
                UpdateHeaderTotals(false);
            }
            else
            {
                decimal _total = 0;

                // ToString("#,##0.00") already produces the text, and the F2 specifier has no
                // effect on a string argument. A zero total therefore shows as 0.00, with the
                // current culture's decimal separator.
                TbSubtotal.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbBundRabatPct.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbFragt.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbMomspligtigt.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbMoms.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbRound.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));
                tbTotal.Text = string.Format("{0:F2}", _total.ToString("#,##0.00"));

                // Without an active row, only the first list of keys (add, refresh, exit, local
                // menu, search) is kept apart from the row-bound actions.
                MenuClass.ToolbarManagerEnableDisable("add|refresh|exitform|localmenu|search", "indlæs|udlæs|book|delline|print draft|showposter|transakt|documents|orderflow", ultraToolbarsManager1);
            }
        }

        private void GridOrders_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
            {
                // Double-clicking a row loads it only on the unsent-orders tab; on other tabs the
                // double-click does nothing.
                if (mcTab.SelectedTab.Index == ((int)PageTab._unsent_order))
                {
                    if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                    {
                        ToolClick_indlaes();
                    }
                }
            }
        }

        private void GridOrders_DoubleClickCell(object sender, Infragistics.Win.UltraWinGrid.DoubleClickCellEventArgs e)
        {
            if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
            {
                if (mcTab.SelectedTab.Index == ((int)PageTab._unsent_order))
                {
                    // On the unsent-orders tab, the clicked cell's row is both activated and
                    // selected.
                    e.Cell.Row.Activate();
                    e.Cell.Row.Selected = true;
                }
            }
        }

        private void GridOrders_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                {
                    // Marks the key as handled so the grid does not also process Delete. The
                    // active row is then reactivated and selected before ToolClick_delline runs.
                    e.Handled = true;
                    GridOrders.ActiveRow.Activate();
                    GridOrders.ActiveRow.Selected = true;
                    ToolClick_delline();
                }
            }
        }

        private void GridOrders_BeforeColumnChooserDisplayed(object sender, Infragistics.Win.UltraWinGrid.BeforeColumnChooserDisplayedEventArgs e)
        {
            // Passes the form's current and default grid display settings and its name to the
            // shared column chooser helper.
            Landaro.Functions.GridColumnChooser.BeforeColumnChooserDisplayed(this.grid_display, GridOrders, ThisName, e, this.df_grid_display);
        }

        private void GridOrders_Leave(object sender, EventArgs e)
        {
            if (GridOrders.ActiveRow != null)
            {
                // Reactivates and reselects the active row when focus leaves the grid, so it stays
                // highlighted.
                GridOrders.ActiveRow.Activate();
                GridOrders.ActiveRow.Selected = true;
            }
        }
    }
}
