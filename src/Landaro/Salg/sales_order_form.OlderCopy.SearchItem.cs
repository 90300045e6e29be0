/*
 * Configures two drop-down grids to show a single text column, and lets the user search for a
 * sales order and move the selection in grid_sales_order_list onto it. The two layout handlers
 * hide and disable every column, then show one named column sorted ascending, with column headers
 * off and whole-row single selection. SearchItem first brings the first tab forward, reloading
 * through UdLaesBilag if another tab was active, then opens the F5_search dialog over
 * _dt_heads_list and gets back an id as text. It looks that id up in the list grid. When the
 * matching row is filtered out or missing, it either keeps the selection near the previous visible
 * position or rebinds the grid to _ds_heads_list and searches again. Exceptions during that lookup
 * are shown in a message box rather than passed to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinSchedule;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.EDI;
using Landaro.Parameters;

namespace Landaro.Salg
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs when cbDim's layout is initialised and relies on band 0 of the bound data having a
        /// column keyed "Value"; that column becomes the only one the drop-down shows.
        /// </summary>
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // columnIndex starts at 0 and is raised once to 1 before use, so the visible column
            // gets VisiblePosition 1.
            int columnIndex = 0;
            cbDim.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            // Every column is first hidden, disabled and given no sort indicator, so any extra
            // column in the data source stays out of the list; the column un-hidden below keeps
            // its disabled cell activation too.
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                // Each column in turn is passed to GridFilter.@default inside the same loop.
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            columnIndex += 1;
            // The "Value" column is captioned "Dim", null values are treated as empty strings and
            // a null shows as a single space.
            band.Columns["Value"].Header.Caption = "Dim";
            band.Columns["Value"].Width = 80;
            band.Columns["Value"].Header.VisiblePosition = columnIndex;
            band.Columns["Value"].Hidden = false;
            band.Columns["Value"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["Value"].NullText = " ";
            // An ascending sort indicator on the only visible column orders the list by it, since
            // indicators on all other columns were disabled in the loop.
            band.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            // Single row selection, a click that selects the whole row and hidden column headers
            // make the drop-down act as a plain one-column pick list.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Same pattern as cbDim's handler, but for cb_inven_locations, and it needs a
        /// "LocationName" column in band 0.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int columnIndex = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

            UltraGridBand band = e.Layout.Bands[0];
            for (int i = 0; i <= band.Columns.Count - 1; i++)
            {
                band.Columns[i].CellActivation = Activation.Disabled;
                band.Columns[i].Hidden = true;
                GridFilter.@default = band.Columns[i];
                band.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            columnIndex += 1;
            // "LocationName" is the one shown column, captioned "Lagersted" and 150 wide, with the
            // same null handling and ascending sort as the "Dim" column.
            band.Columns["LocationName"].Header.Caption = "Lagersted";
            band.Columns["LocationName"].Width = 150;
            band.Columns["LocationName"].Header.VisiblePosition = columnIndex;
            band.Columns["LocationName"].Hidden = false;
            band.Columns["LocationName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
            band.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            band.Columns["LocationName"].NullText = " ";
            band.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;
        }

        /// <summary>
        /// Has no return value; its effect is which row of grid_sales_order_list is active and
        /// selected. It does nothing after the dialog if the user does not confirm with OK or the
        /// returned id is empty.
        /// </summary>
        private void SearchItem()
        {
            int tabnoStart = mcTab.SelectedTab.Index;
            // The order list is searched from the first tab, so when another tab is open the first
            // is brought forward and UdLaesBilag(true, ...) runs on a db_conn that the using block
            // disposes before the search starts.
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
                using (db_conn db = new db_conn(this.Name))
                {
                    UdLaesBilag(true, db.da, db.cn);
                }
            }

            grid_sales_order_list.Focus();
            DialogResult tempDialogResult = new DialogResult();
            tempDialogResult = DialogResult.None;

            // search_of_sales_order receives the head list table, an empty string and the key
            // column name "id". It reports the user's choice through the ref result and returns
            // the chosen id as text.
            string search_select = F5_search.search_of_sales_order(_dt_heads_list, "", ref tempDialogResult, "id");
            if (tempDialogResult == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool findAlreadyDone = false;

                        int tabno = mcTab.SelectedTab.Index;
                        int rowindex = 0;
                        // The active row's visible index is kept so the selection can fall back to
                        // the same screen position later; with no active row VisiblePosition stays
                        // -1.
                        int VisiblePosition = -1;
                        if (grid_sales_order_list.ActiveRow != null)
                        {
                            rowindex = grid_sales_order_list.ActiveRow.Index;
                            VisiblePosition = grid_sales_order_list.ActiveRow.VisibleIndex;
                        }


                        if (tabno != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[tabno];
                            mcTab.ActiveTab = mcTab.Tabs[tabno];
                        }
                        // Rows are matched by comparing the "id" cell as text with the returned
                        // id, so a cell holding 1042 matches "1042". The first match wins, and a
                        // null cell value makes ToString throw, which the catch below reports.
                        UltraGridRow urow = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                        if (urow != null)
                        {
                            if (!urow.IsFilteredOut)
                            {
                                //Select the row
                                urow.Activate();
                                grid_sales_order_list.ActiveRow.Selected = true;
                            }
                            else if (urow.IsFilteredOut)
                            {
                                DialogResult dsfg = DialogResult.No;
                                // The reset-filter question is asked only while findAlreadyDone is
                                // true and some rows are visible. Answering Yes rebinds the grid
                                // to _ds_heads_list and selects the found row, or the first row if
                                // the id no longer matches.
                                if (findAlreadyDone)
                                {
                                    if (grid_sales_order_list.Rows.VisibleRowCount > 0)
                                    {
                                        dsfg = MessageBoxLandaroUtil.Show("Information!", "Købsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (dsfg == DialogResult.Yes)
                                        {
                                            grid_sales_order_list.DataSource = null;
                                            grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                            urow = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (urow != null)
                                            {
                                                //Select the row
                                                urow.Activate();
                                                grid_sales_order_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (grid_sales_order_list.Rows.Count > 0)
                                                {
                                                    //Select the first row
                                                    grid_sales_order_list.Rows[0].Activate();
                                                    grid_sales_order_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    findAlreadyDone = false;
                                }

                                // dsfg starts as No, so this path also runs whenever the question
                                // above was not asked. It keeps the filter and goes back to the
                                // row at the previous visible position.
                                if (dsfg == DialogResult.No)
                                {
                                    if (grid_sales_order_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow urowv = grid_sales_order_list.Rows.GetRowAtVisibleIndex(VisiblePosition);
                                        if (urowv != null)
                                        {
                                            //Select the row at the previous position
                                            urowv.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            //Select the last row
                                            urowv = grid_sales_order_list.Rows.GetRowAtVisibleIndex(grid_sales_order_list.Rows.VisibleRowCount - 1);
                                            if (urowv != null)
                                            {
                                                urowv.Activate();
                                                grid_sales_order_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No rows are visible. The grid is unbound and then
                                        // rebound to _ds_heads_list, and the id search is repeated
                                        // on the rebound rows, with the first row as the fallback.
                                        grid_sales_order_list.DataSource = null;
                                        grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                        urow = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (urow != null)
                                        {
                                            //Select the row
                                            urow.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (grid_sales_order_list.Rows.Count > 0)
                                            {
                                                //Select the first row
                                                grid_sales_order_list.Rows[0].Activate();
                                                grid_sales_order_list.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // ScrollRowToMiddle runs only on this path, where the id was found,
                            // and centres whichever row the branches above left active.
                            ScrollRowToMiddle(grid_sales_order_list.ActiveRow);
                        }
                        else
                        {
                            // The id is not among the grid's rows at all. If band 0 has column
                            // filters, the same keep-position logic as for a filtered-out row
                            // applies.
                            if (grid_sales_order_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                if (grid_sales_order_list.Rows.VisibleRowCount > 0)
                                {
                                    UltraGridRow urowv = grid_sales_order_list.Rows.GetRowAtVisibleIndex(VisiblePosition);
                                    if (urowv != null)
                                    {
                                        //Select the row at the previous position
                                        urowv.Activate();
                                        grid_sales_order_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        //Select the last row
                                        urowv = grid_sales_order_list.Rows.GetRowAtVisibleIndex(grid_sales_order_list.Rows.VisibleRowCount - 1);
                                        if (urowv != null)
                                        {
                                            urowv.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // The filters leave no rows visible, so the grid is rebound
                                    // and searched again, falling back to the first row when the
                                    // id is still absent.
                                    grid_sales_order_list.DataSource = null;
                                    grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                    urow = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (urow != null)
                                    {
                                        //Select the row
                                        urow.Activate();
                                        grid_sales_order_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (grid_sales_order_list.Rows.Count > 0)
                                        {
                                            //Select the first row
                                            grid_sales_order_list.Rows[0].Activate();
                                            grid_sales_order_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without column filters the id cannot have been hidden by one, so
                                // the grid is rebound to _ds_heads_list at once and the search is
                                // repeated, selecting the first row if it still fails.
                                grid_sales_order_list.DataSource = null;
                                grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                urow = grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (urow != null)
                                {
                                    //Select the row
                                    urow.Activate();
                                    grid_sales_order_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (grid_sales_order_list.Rows.Count > 0)
                                    {
                                        //Select the first row
                                        grid_sales_order_list.Rows[0].Activate();
                                        grid_sales_order_list.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the lookup, activation or rebinding is shown with its
                        // message in an error box, and the selection stays wherever the steps
                        // above had left it.
                        MessageBoxLandaroUtil.Show("Fejl!", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
