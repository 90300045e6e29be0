/*
 * Lets the user pick a purchase order in a search dialog and then brings that order's row into
 * view in the gridBilag list on the first tab. SearchItem switches to the list tab, opens the
 * dialog, and tries to activate the row whose id cell matches the returned value. When that row is
 * hidden by a column filter or is absent, it either goes back to the previously active position or
 * rebinds the grid to _dsBilag and searches again, falling back to the first row. When the row was
 * found in the grid, ScrollRowToMiddle then scrolls the grid so the active row sits near the
 * middle of the row area.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;

namespace Landaro.Kob
{
    public partial class BuyOrderNew_Dev : Form
    {
        /// <summary>
        /// The grid changes only when the dialog returns OK with a non-empty id; cancelling leaves
        /// the list tab shown and the grid focused.
        /// </summary>
        private void SearchItem()
        {
            int intActiveTab = mcTab.SelectedTab.Index;

            // Move to Tab 1 (Liste)
            if (mcTab.SelectedTab.Index != 0)
            {
                // Both SelectedTab and ActiveTab are set so the tab control shows and activates
                // the list, and UdLaesBilag(true) is called only when the tab actually changed.
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
                UdLaesBilag(true);
            }

            gridBilag.Focus();

            //🡺 Calling search with autofill off
            DialogResult result = System.Windows.Forms.DialogResult.None;
            // The dialog works on _dtHoved with an empty start text and reports its outcome
            // through result; the returned string is compared below with each row's id cell.
            string search_select = Landaro.Functions.F5_search.search_of_purch_order(this._dtHoved, "", ref result, "id");

            if (result == System.Windows.Forms.DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    // Any exception raised while locating, activating or scrolling rows is
                    // swallowed by the empty catch at the end, leaving the grid in whatever state
                    // it had reached.
                    try
                    {
                        bool blnA1op = false;

                        int intTabIndex = mcTab.SelectedTab.Index;
                        // With no active row, IntActiveVisibleRow stays -1, so the later lookup of
                        // the saved position finds no row and the last visible row is used
                        // instead.
                        int IntActiveRow = 0, IntActiveVisibleRow = -1;

                        // The active row's visible index is saved before any row is re-activated,
                        // so the user can be returned to that position when the searched order
                        // cannot be shown.
                        if (gridBilag.ActiveRow != null)
                        {
                            IntActiveRow = gridBilag.ActiveRow.Index;
                            IntActiveVisibleRow = gridBilag.ActiveRow.VisibleIndex;
                        }

                        // Move to Certain Tab
                        if (intTabIndex != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[intTabIndex];
                            mcTab.ActiveTab = mcTab.Tabs[intTabIndex];
                        }

                        //🡺 Hvis eksisterende, default visning ... så dataview filtreret
                        UltraGridRow rowToSearch = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                        // Matching is by exact string equality of the id cell's ToString() against
                        // the dialog's return value. A row found here can still be hidden by the
                        // current column filter, which the next test separates.
                        if (rowToSearch != null)
                        {
                            // A visible match is simply activated and selected; a filtered-out
                            // match goes through the prompt or return-to-previous logic below.
                            if (!rowToSearch.IsFilteredOut)
                            {
                                rowToSearch.Activate();
                                gridBilag.ActiveRow.Selected = true;
                            }
                            else if (rowToSearch.IsFilteredOut)
                            {
                                //🡺 Hvis ikke eksisterende i filtreret view
                                DialogResult resultwarning = DialogResult.No;
                                if (blnA1op)
                                {
                                    if (gridBilag.Rows.VisibleRowCount > 0)
                                    {
                                        // Vil du nulstille filter?
                                        resultwarning = MessageBoxLandaroUtil.Show("Information!", "Købsordre [" + search_select + "] er oprettet, men vises ikke i liste\n" +
                                                                     "Vil du nulstille filter?",
                                                                     MessageBoxButtons.YesNo,
                                                                     MessageBoxIcon.Question
                                                                    );

                                        if (resultwarning == DialogResult.Yes)
                                        {
                                            // This does about same as pressing F5 without creating a new order
                                            gridBilag.DataSource = null;
                                            // Rebinding to _dsBilag rebuilds the grid's rows, so
                                            // the order is searched for again in the new row
                                            // collection instead of reusing the earlier row
                                            // object.
                                            gridBilag.SetDataBinding(_dsBilag, "");

                                            // non-filtered
                                            rowToSearch = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (rowToSearch != null)
                                            {
                                                rowToSearch.Activate();
                                                gridBilag.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                // select first row
                                                if (gridBilag.Rows.Count > 0)
                                                {
                                                    gridBilag.Rows[0].Activate();
                                                    gridBilag.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    blnA1op = false;
                                }

                                // resultwarning is still No here unless the user answered Yes to
                                // the reset prompt, in which case the grid has already been
                                // rebound and a row chosen.
                                if (resultwarning == DialogResult.No)
                                {
                                    if (gridBilag.Rows.VisibleRowCount > 0)
                                    {
                                        // Move back to current record
                                        UltraGridRow row = gridBilag.Rows.GetRowAtVisibleIndex(IntActiveVisibleRow);

                                        // Example: if visible index 4 was active and at least five
                                        // rows are still visible, that row is re-activated; when
                                        // the lookup gives null the else branch is taken.
                                        if (row != null)
                                        {
                                            row.Activate();
                                            gridBilag.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            // Fallback to the last visible row, e.g. index 7 when
                                            // 8 rows are visible, so some row stays active when
                                            // the saved position is gone or was -1.
                                            row = gridBilag.Rows.GetRowAtVisibleIndex(gridBilag.Rows.VisibleRowCount - 1);

                                            if (row != null)
                                            {
                                                row.Activate();
                                                gridBilag.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // non-filtered
                                        gridBilag.DataSource = null;
                                        // With no rows visible under the current filter there is
                                        // nothing to return to, so the grid is rebound and
                                        // searched again; if the order is still not found, the
                                        // first row is chosen when any rows exist.
                                        gridBilag.SetDataBinding(_dsBilag, "");

                                        // non-filtered
                                        rowToSearch = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (rowToSearch != null)
                                        {
                                            rowToSearch.Activate();
                                            gridBilag.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            // select first row
                                            if (gridBilag.Rows.Count > 0)
                                            {
                                                gridBilag.Rows[0].Activate();
                                                gridBilag.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // Ensure selected row is visible
                            ScrollRowToMiddle(gridBilag.ActiveRow);
                        }
                        else
                        {
                            //🡺 Ikke eksisterende
                            if (gridBilag.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                // it is filtered out
                                if (gridBilag.Rows.VisibleRowCount > 0)
                                {
                                    // Move back to current record
                                    UltraGridRow row = gridBilag.Rows.GetRowAtVisibleIndex(IntActiveVisibleRow);

                                    // Here the order is not among the grid's rows at all; with a
                                    // column filter on the first band and rows still visible, the
                                    // user is kept on the previously active position and the
                                    // filtered view stays as it is.
                                    if (row != null)
                                    {
                                        row.Activate();
                                        gridBilag.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        // Same fallback as above: the last visible row replaces a
                                        // saved position that no longer exists.
                                        row = gridBilag.Rows.GetRowAtVisibleIndex(gridBilag.Rows.VisibleRowCount - 1);

                                        if (row != null)
                                        {
                                            row.Activate();
                                            gridBilag.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // nonfiltered
                                    gridBilag.DataSource = null;
                                    // All rows are filtered out, so the grid is rebound and the
                                    // order looked up once more, with the first row as the last
                                    // resort.
                                    gridBilag.SetDataBinding(_dsBilag, "");

                                    // non-filtered
                                    rowToSearch = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (rowToSearch != null)
                                    {
                                        rowToSearch.Activate();
                                        gridBilag.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        // select first row
                                        if (gridBilag.Rows.Count > 0)
                                        {
                                            gridBilag.Rows[0].Activate();
                                            gridBilag.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // nonfiltered
                                gridBilag.DataSource = null;
                                // With no column filter on the first band, a missing row cannot be
                                // explained by filtering, so the grid is rebound to _dsBilag and
                                // the lookup repeated; if it still fails the first row is
                                // activated.
                                gridBilag.SetDataBinding(_dsBilag, "");

                                // non-filtered
                                rowToSearch = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (rowToSearch != null)
                                {
                                    rowToSearch.Activate();
                                    gridBilag.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    // select first row
                                    if (gridBilag.Rows.Count > 0)
                                    {
                                        gridBilag.Rows[0].Activate();
                                        gridBilag.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                    }
                    catch
                    { /* Do nothing */ }
                }
            }

        }

        /// <summary>
        /// Picks which row becomes the first row of the active scroll region so that the given row
        /// appears about halfway down the row area. The grid is reached through the row's band
        /// layout, so the method is not tied to gridBilag. A null row throws a
        /// NullReferenceException on the first line; from SearchItem that exception ends in its
        /// empty catch.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid ultraGrid = (UltraGrid)row.Band.Layout.Grid;
            Infragistics.Win.UIElement gridElement = ultraGrid.DisplayLayout.UIElement;

            // No UI element exists until the grid has been laid out, and without it there is no
            // height to measure, so nothing is scrolled.
            if (gridElement == null)
                return;

            // The row/column region intersection element is the area where data rows are drawn;
            // its rectangle height is the space available for rows.
            Infragistics.Win.UIElement rowColUIElement = gridElement.GetDescendant(typeof(RowColRegionIntersectionUIElement));

            if (rowColUIElement == null)
                return;

            // Integer division, assuming every row is as tall as the given row: a 410-pixel area
            // with 20-pixel rows gives 20 rows, so the loop below steps back 10 rows.
            int numVisibleRows = rowColUIElement.Rect.Height / row.Height;
            UltraGridRow topLogicalRow = row;

            // Steps back at most half a screen of previous siblings; near the top of the list the
            // check fails, topLogicalRow stays on the first sibling, and the target row ends up
            // above the middle instead.
            for (int i = 0; i < numVisibleRows / 2; i++)
            {
                if (topLogicalRow.HasPrevSibling(false, true))
                    topLogicalRow = topLogicalRow.GetSibling(SiblingRow.Previous, false, true);
            }

            // Making topLogicalRow the first displayed row puts the target row about
            // numVisibleRows / 2 rows below the top of the area.
            ultraGrid.ActiveRowScrollRegion.FirstRow = topLogicalRow;
        }
    }
}
