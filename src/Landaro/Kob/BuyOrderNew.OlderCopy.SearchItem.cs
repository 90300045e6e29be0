/*
 * Locates a purchase order chosen in a search dialog within the gridBilag grid and brings it into
 * view. SearchItem first returns the tab control to its first tab, opens the search over _dtHoved
 * and, on OK with a non-empty id, looks for a top-level grid row whose "id" cell text equals that
 * id. A match that passes the grid's filter is activated and selected. Otherwise the method either
 * restores the earlier visible position or rebinds the grid to _dsBilag and searches again,
 * falling back to the first row. In the branch where the first lookup found a row,
 * ScrollRowToMiddle then scrolls whichever row ends up active toward the middle of the visible row
 * area.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Landaro.Utilities;


namespace Landaro.Kob
{
    public partial class BuyOrderNew : Form
    {
        /// <summary>
        /// The tab switch and the UdLaesBilag(true) call happen before the dialog opens, so the
        /// lookup below runs against the grid as it stands on the first tab.
        /// </summary>
        private void SearchItem()
        {
            int selIdx = mcTab.SelectedTab.Index;
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
                UdLaesBilag(true);
            }
            gridBilag.Focus();
            DialogResult drs = DialogResult.None;
            // The chosen id comes back as text and is later compared against each row's "id" cell.
            // drs is set through ref, and only DialogResult.OK lets the method continue.
            string search_select = Landaro.Functions.F5_search.search_of_purch_order(_dtHoved, "", ref drs, "id");
            if (drs == DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    // Any exception thrown during lookup, rebinding or activation is caught by the
                    // empty catch below, and the method then ends with the grid in whatever state
                    // it had reached.
                    try
                    {
                        bool changeFilter = false;
                        // The tab index is read again after the switch above, and the tab is
                        // reselected below only when it is not the first one.
                        int selectedRow = mcTab.SelectedTab.Index;
                        int row_index = 0;
                        // The value -1 stands for "no active row". It is kept so that a
                        // filtered-out or missing id can send the user back to the same visible
                        // position.
                        int realVisibleActiveRow = -1;
                        if (gridBilag.ActiveRow != null)
                        {
                            row_index = gridBilag.ActiveRow.Index;
                            realVisibleActiveRow = gridBilag.ActiveRow.VisibleIndex;
                        }
                        if (selectedRow != 0)
                        {
                            mcTab.SelectedTab = mcTab.Tabs[selectedRow];
                            mcTab.ActiveTab = mcTab.Tabs[selectedRow];
                        }
                        // Only the rows in gridBilag.Rows are searched, and ids are compared as
                        // text, so an id of 42 matches only a cell whose value prints as "42".
                        UltraGridRow row = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                        if (row != null)
                        {
                            // A row hidden by a column filter cannot simply be activated in view,
                            // so the else branch decides between keeping the current view and
                            // rebinding.
                            if (!row.IsFilteredOut)
                            {
                                row.Activate();
                                gridBilag.ActiveRow.Selected = true;
                            }
                            else if (row.IsFilteredOut)
                            {
                                DialogResult dr = DialogResult.No;
                                // The prompt to reset the filter appears only when changeFilter is
                                // true and some rows are still visible. Answering Yes rebinds the
                                // grid and searches again, and because dr is then Yes, the No
                                // branch below is skipped.
                                if (changeFilter)
                                {
                                    if (gridBilag.Rows.VisibleRowCount > 0)
                                    {
                                        dr = Landaro.Utilities.MessageBoxLandaroUtil.Show("Information!", "Købsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (dr == DialogResult.Yes)
                                        {
                                            gridBilag.DataSource = null;
                                            gridBilag.SetDataBinding(_dsBilag, "");
                                            row = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (row != null)
                                            {
                                                row.Activate();
                                                gridBilag.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (gridBilag.Rows.Count > 0)
                                                {
                                                    gridBilag.Rows[0].Activate();
                                                    gridBilag.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                    changeFilter = false;
                                }
                                if (dr == DialogResult.No)
                                {
                                    if (gridBilag.Rows.VisibleRowCount > 0)
                                    {
                                        // This returns to the row at the visible position that was
                                        // active before the search. When that lookup gives null,
                                        // the last visible row is used instead.
                                        UltraGridRow row2 = gridBilag.Rows.GetRowAtVisibleIndex(realVisibleActiveRow);
                                        if (row2 != null)
                                        {
                                            row2.Activate();
                                            gridBilag.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            row2 = gridBilag.Rows.GetRowAtVisibleIndex(gridBilag.Rows.VisibleRowCount - 1);
                                            if (row2 != null)
                                            {
                                                row2.Activate();
                                                gridBilag.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // With every row filtered out there is no visible position
                                        // to return to. The grid is therefore detached and rebound
                                        // to _dsBilag, and the id is looked up again. If the id is
                                        // still missing, the first row is activated; with zero
                                        // rows, nothing is selected.
                                        gridBilag.DataSource = null;
                                        gridBilag.SetDataBinding(_dsBilag, "");
                                        row = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (row != null)
                                        {
                                            row.Activate();
                                            gridBilag.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (gridBilag.Rows.Count > 0)
                                            {
                                                gridBilag.Rows[0].Activate();
                                                gridBilag.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // This scroll happens only in the branch where the first lookup found
                            // a row. The not-found branch below leaves the scroll position as the
                            // grid has it.
                            if (gridBilag.ActiveRow != null)
                                ScrollRowToMiddle(gridBilag.ActiveRow);
                        }
                        else
                        {
                            // The id is not among the grid rows. When band 0 has column filters
                            // and any row is visible, the earlier visible position is restored;
                            // when no row is visible, the grid is rebound and searched as in the
                            // filtered-out case above.
                            if (gridBilag.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                if (gridBilag.Rows.VisibleRowCount > 0)
                                {
                                    UltraGridRow row2 = gridBilag.Rows.GetRowAtVisibleIndex(realVisibleActiveRow);
                                    if (row2 != null)
                                    {
                                        row2.Activate();
                                        gridBilag.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        row2 = gridBilag.Rows.GetRowAtVisibleIndex(gridBilag.Rows.VisibleRowCount - 1);
                                        if (row2 != null)
                                        {
                                            row2.Activate();
                                            gridBilag.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    gridBilag.DataSource = null;
                                    gridBilag.SetDataBinding(_dsBilag, "");
                                    row = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (row != null)
                                    {
                                        row.Activate();
                                        gridBilag.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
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
                                // Without column filters, the remaining step is a rebind to
                                // _dsBilag followed by a second lookup, with the first row as the
                                // fallback.
                                gridBilag.DataSource = null;
                                gridBilag.SetDataBinding(_dsBilag, "");
                                row = gridBilag.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (row != null)
                                {
                                    row.Activate();
                                    gridBilag.ActiveRow.Selected = true;
                                }
                                else
                                {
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
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Scrolls the grid so that row sits about halfway down the visible row area, by choosing
        /// which row becomes the first row of the active scroll region.
        /// </summary>
        private void ScrollRowToMiddle(Infragistics.Win.UltraWinGrid.UltraGridRow row)
        {
            Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid = (Infragistics.Win.UltraWinGrid.UltraGrid)row.Band.Layout.Grid;
            Infragistics.Win.UIElement grdUI = ultraGrid.DisplayLayout.UIElement;

            // With no UI element, or with no row area below it, there is nothing to measure, so
            // the method returns and the scroll position stays unchanged.
            if (grdUI == null) return;

            Infragistics.Win.UIElement RowAreaUIElement = grdUI.GetDescendant(typeof(Infragistics.Win.UltraWinGrid.RowColRegionIntersectionUIElement));
            if (RowAreaUIElement == null) return;

            // This is the number of rows that fit, assuming each is as tall as the target row. The
            // division is integer division, so a 300 pixel area with 20 pixel rows gives 15.
            int intRowviewable = (int)RowAreaUIElement.Rect.Height / (int)row.Height;
            Infragistics.Win.UltraWinGrid.UltraGridRow rowlast = row;
            // The loop walks back half that many rows (15 / 2 = 7) within the same band, skipping
            // hidden rows. When no previous sibling exists it stays on the earliest row, so near
            // the top of the list the target appears above the middle.
            for (int i = 0; i < (int)intRowviewable / 2; i++)
            {
                if (rowlast.HasPrevSibling(false, true))
                    rowlast = rowlast.GetSibling(SiblingRow.Previous, false, true);
            }
            // Making the row seven places back the first displayed row puts the target at the
            // eighth of fifteen visible positions.
            ultraGrid.ActiveRowScrollRegion.FirstRow = rowlast;
        }
    }
}
