/*
 * Code-behind for the sales order form that sets up two dropdown grids and moves the order list to
 * a record the user picks with the F5 search. Each InitializeLayout handler hides every column of
 * band 0 and then shows one text column as a single-select list with no header. SearchItem first
 * returns the form to the first tab (reloading through UdLaesBilag if it had to switch) and
 * remembers the active row. It then asks F5_search for an order id and tries to activate the grid
 * row whose "id" cell matches. Depending on whether that row exists, is filtered out, or column
 * filters are set, it falls back to the remembered visible position, the last visible row, or a
 * rebind of _ds_heads_list.
 */
using System;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using System.Data.SqlClient;
using Landaro.BusinessLogic;
using Landaro.DAL;

namespace Landaro.Salg
{
    /// <summary>
    /// Indeholder funktioner til bestilligs ordre.
    /// </summary>
    public partial class sales_order_form_dev : Form
    {
        /// <summary>
        /// Turns the cbDim dropdown into a one-column list: every column of band 0 is first hidden,
        /// made activate-only and stripped of its sort indicator, and then only the "Value" column
        /// is shown again. It relies on the bound data having a column keyed "Value".
        /// </summary>
        private void cbDim_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int a = 0;
            cbDim.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cbDim.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand b = e.Layout.Bands[0];
            for (int i = 0; i <= b.Columns.Count - 1; i++)
            {
                // ActivateOnly lets a cell take focus without letting it be edited, so the
                // dropdown stays read-only.
                b.Columns[i].CellActivation = Activation.ActivateOnly;
                b.Columns[i].Hidden = true;
                GridFilter.@default = b.Columns[i];
                b.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // The counter starts at 0 and is raised once, so the single visible column gets
            // VisiblePosition 1.
            a += 1;
            b.Columns["Value"].Header.Caption = "Dim";
            b.Columns["Value"].Width = 80;
            b.Columns["Value"].Header.VisiblePosition = a;
            b.Columns["Value"].Hidden = false;
            b.Columns["Value"].CellAppearance.TextHAlign = HAlign.Left;
            // Null values are stored as an empty string and drawn as a single space, so an empty
            // dimension shows as a blank row instead of the grid's null text.
            b.Columns["Value"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["Value"].NullText = " ";
            b.Columns["Value"].SortIndicator = SortIndicator.Ascending;

            // Single row selection plus RowSelect on click means a click anywhere in a row picks
            // the whole entry, matching how a combo selection behaves.
            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }
        /// <summary>
        /// Same layout scheme as cbDim_InitializeLayout, applied to the inventory location
        /// dropdown: all columns are hidden, then only "LocationName" is shown at position 1 with
        /// the caption "Lagersted" and a width of 150.
        /// </summary>
        private void cb_inven_locations_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int a = 0;
            cb_inven_locations.DisplayLayout.Override.RowSelectors = DefaultableBoolean.True;
            cb_inven_locations.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Alpha.Transparent;
            UltraGridBand b = e.Layout.Bands[0];
            for (int i = 0; i <= b.Columns.Count - 1; i++)
            {
                b.Columns[i].CellActivation = Activation.ActivateOnly;
                b.Columns[i].Hidden = true;
                GridFilter.@default = b.Columns[i];
                b.Columns[i].SortIndicator = SortIndicator.Disabled;
            }

            // a becomes 1 here, so LocationName is placed first among the visible columns.
            a += 1;
            b.Columns["LocationName"].Header.Caption = "Lagersted";
            b.Columns["LocationName"].Width = 150;
            b.Columns["LocationName"].Header.VisiblePosition = a;
            b.Columns["LocationName"].Hidden = false;
            b.Columns["LocationName"].CellAppearance.TextHAlign = HAlign.Left;
            b.Columns["LocationName"].Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            b.Columns["LocationName"].NullText = " ";
            b.Columns["LocationName"].SortIndicator = SortIndicator.Ascending;

            e.Layout.Override.SelectTypeRow = SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;
            e.Layout.Bands[0].ColHeadersVisible = false;

        }
        /// <summary>
        /// Runs the F5 order search and positions grid_sales_order_list on the chosen order,
        /// choosing among several fallbacks when the row is missing or hidden by a filter. Every
        /// selection path ends with a row activated and selected when the grid has rows.
        /// </summary>
        private void SearchItem()
        {
            int ActiveTabPage = mcTab.SelectedTab.Index;
            // The order list lives on the first tab, so any other tab is left first and data is
            // reloaded through UdLaesBilag with a short-lived db_conn named after this form. The
            // connection is disposed as soon as that call returns.
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
                using (db_conn conn_2 = new db_conn(this.Name))
                {
                    UdLaesBilag(true, conn_2.da, conn_2.cn);
                }
            }

            // Focus is moved to the grid before the search dialog opens.
            grid_sales_order_list.Focus();

            //F5 Search
            DialogResult result;
            // result is passed by ref and set by the search dialog. Only an OK result with a
            // non-empty id goes on to change the selection.
            result = DialogResult.None;
            // The search runs over _dt_heads_list and returns the picked value from its "id"
            // column as a string.
            String search_select = F5_search.search_of_sales_order(_dt_heads_list, "", ref result, "id");
            if (result == DialogResult.OK)
            {
                #region Filter
                if (!string.IsNullOrEmpty(search_select))
                {
                    // Any exception thrown while locating or activating the row is discarded by
                    // the empty catch below, leaving the grid in whatever state it had reached.
                    try
                    {

                        Boolean SearchItemCalled_ = false;

                        int TabControlIndex = mcTab.SelectedTab.Index;

                        int rowindex = 0;
                        int VisibleIndex = -1;

                        // Index and VisibleIndex of the current row are kept so the user can be
                        // returned to the same visible position later. VisibleIndex stays -1 when
                        // no row was active.
                        if (grid_sales_order_list.ActiveRow != null)
                        {
                            rowindex = grid_sales_order_list.ActiveRow.Index;
                            VisibleIndex = grid_sales_order_list.ActiveRow.VisibleIndex;
                        }

                        if (TabControlIndex != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[TabControlIndex];
                            mcTab.ActiveTab = mcTab.Tabs[TabControlIndex];
                        }
                        // Rows are matched by comparing the text of each row's "id" cell with the
                        // returned id, so an id of 1042 matches a cell whose value prints as
                        // "1042".
                        UltraGridRow first = this.grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);

                        if (first != null)
                        {
                            // A matching row that is not filtered out is simply activated and
                            // selected.
                            if (!first.IsFilteredOut)
                            {
                                first.Activate();
                                grid_sales_order_list.ActiveRow.Selected = true;
                            }
                            else if (first.IsFilteredOut)
                            {
                                // answer starts as No, so unless the reset prompt is shown and
                                // answered Yes, the No branch below handles the filtered-out row.
                                DialogResult answer;
                                answer = DialogResult.No;

                                if (SearchItemCalled_)
                                {
                                    if (grid_sales_order_list.Rows.VisibleRowCount > 0)
                                    {
                                        // The user is asked whether the filter should be reset so
                                        // the order can be shown.
                                        answer = MessageBoxLandaroUtil.Show("Information!", "Købsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (answer == DialogResult.Yes)
                                        {
                                            // Clearing DataSource and calling SetDataBinding again
                                            // replaces all rows. The id lookup is then repeated
                                            // against the new rows, because the earlier row object
                                            // is no longer in the grid.
                                            grid_sales_order_list.DataSource = null;
                                            grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                            first = this.grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);

                                            if (first != null)
                                            {
                                                first.Activate();
                                                grid_sales_order_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                // If the id still cannot be found after rebinding,
                                                // the first row is selected so the grid is not left
                                                // without an active row.
                                                if (grid_sales_order_list.Rows.Count > 0)
                                                {
                                                    grid_sales_order_list.Rows[0].Activate();
                                                    grid_sales_order_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    SearchItemCalled_ = false;
                                }

                                if (answer == DialogResult.No)
                                {
                                    // While the filter still leaves rows on screen, the user is
                                    // returned to the remembered visible position instead of the
                                    // searched order, which stays hidden.
                                    if (grid_sales_order_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow mvRow = grid_sales_order_list.Rows.GetRowAtVisibleIndex(VisibleIndex);
                                        if (mvRow != null)
                                        {
                                            mvRow.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            // If no row comes back for the remembered position,
                                            // the last visible row is used. For example, with 12
                                            // visible rows this asks for visible index 11.
                                            mvRow = grid_sales_order_list.Rows.GetRowAtVisibleIndex(grid_sales_order_list.Rows.VisibleRowCount - 1);
                                            if (mvRow != null)
                                            {
                                                mvRow.Activate();
                                                grid_sales_order_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // When the filter hides every row, the grid is rebound and
                                        // the searched id looked up again, with row 0 as the
                                        // fallback.
                                        grid_sales_order_list.DataSource = null;
                                        grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                        first = this.grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (first != null)
                                        {
                                            first.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (grid_sales_order_list.Rows.Count > 0)
                                            {
                                                grid_sales_order_list.Rows[0].Activate();
                                                grid_sales_order_list.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // The row that ended up active is passed to ScrollRowToMiddle. This
                            // happens only in the branch where the id was found before any rebind.
                            ScrollRowToMiddle(grid_sales_order_list.ActiveRow);
                        }
                        else
                        {
                            // The id was not among the current rows. If band 0 has column filters,
                            // the rows on screen are kept when any are visible. Otherwise the grid
                            // is rebound and searched again.
                            if (grid_sales_order_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                if (grid_sales_order_list.Rows.VisibleRowCount > 0)
                                {
                                    // As in the filtered-out case, the remembered visible index is
                                    // tried first, then the last visible row.
                                    UltraGridRow mvRow = grid_sales_order_list.Rows.GetRowAtVisibleIndex(VisibleIndex);
                                    if (mvRow != null)
                                    {
                                        mvRow.Activate();
                                        grid_sales_order_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        mvRow = grid_sales_order_list.Rows.GetRowAtVisibleIndex(grid_sales_order_list.Rows.VisibleRowCount - 1);
                                        if (mvRow != null)
                                        {
                                            mvRow.Activate();
                                            grid_sales_order_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // No visible rows under the filters, so the data is rebound
                                    // and the lookup repeated, falling back to row 0.
                                    grid_sales_order_list.DataSource = null;
                                    grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                    first = this.grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (first != null)
                                    {
                                        first.Activate();
                                        grid_sales_order_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (grid_sales_order_list.Rows.Count > 0)
                                        {
                                            grid_sales_order_list.Rows[0].Activate();
                                            grid_sales_order_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without column filters, a missing id suggests the bound rows are
                                // out of date. The grid is rebound to _ds_heads_list and searched
                                // once more, and row 0 is selected if the order is still absent.
                                grid_sales_order_list.DataSource = null;
                                grid_sales_order_list.SetDataBinding(_ds_heads_list, "");
                                first = this.grid_sales_order_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (first != null)
                                {
                                    first.Activate();
                                    grid_sales_order_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (grid_sales_order_list.Rows.Count > 0)
                                    {
                                        grid_sales_order_list.Rows[0].Activate();
                                        grid_sales_order_list.Rows[0].Selected = true;
                                    }
                                }

                            }
                        }

                    }
                    catch { }
                }
                #endregion

            }
        }
    }
}
