/*
 * Lets the user pick a creditor from a search dialog and brings that creditor's grid row into
 * view, and fills in the city name from a postal code. SearchItem switches to tab 0 and asks
 * F5_search for a creditor number. It then moves bs_kreditor and the grid's active row to that
 * creditor and calls ScrollRowToMiddle to centre it. Finally it reselects the tab the user started
 * on. Both dt_search and the "Kreditor" table in ds_kreditor are matched on their KreditorNr
 * column.
 */
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;



namespace Landaro.Shared_forms
{
    public partial class Kreditorkartotek : Form
    {

        /// <summary>
        /// Scroll row to middle of the grid.
        /// </summary>
        private void ScrollRowToMiddle(UltraGridRow row)
        {
            UltraGrid grid = (UltraGrid)row.Band.Layout.Grid;

            UIElement ui = grid.DisplayLayout.UIElement;
            if (ui == null)
                return;

            // If the grid has no UI element to measure yet, nothing is scrolled.
            UIElement colElement = ui.GetDescendant(typeof(RowColRegionIntersectionUIElement));
            if (colElement == null)
                return;

            // With a 300 px region and 20 px rows, 15 rows fit. The loop then walks back 7
            // siblings, stopping early at the first row.
            int rowFitCount = colElement.Rect.Height / row.Height;
            UltraGridRow actualRow = row;
            for (int i = 0; i < rowFitCount / 2; i++)
            {
                if (actualRow.HasPrevSibling(false, true))
                    actualRow = actualRow.GetSibling(SiblingRow.Previous, false, true);
            }

            grid.ActiveRowScrollRegion.FirstRow = actualRow;
        }

        private void SearchItem()
        {
            // The tab index is kept so the same tab can be selected again once the grid row is
            // set.
            int _rowIndex = mcTab.SelectedTab.Index;
            if (mcTab.SelectedTab.Index != 0)
            {
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
            }

            gridKreditor.Focus();

            DialogResult res = DialogResult.None;
            string search_select = F5_search.search_of_creditors(dt_search, "", ref res, "KreditorNr");
            // A cancelled dialog or an empty number leaves the form unchanged.
            if (res == DialogResult.OK)
            {
                if (search_select != "")
                {
                    try
                    {
                        DataView dv = this.dt_search.DefaultView;

                        String expression;

                        expression = "KreditorNr = '" + search_select + "'";
                        // Setting RowFilter changes dt_search's DefaultView, and the filter stays
                        // in place after this method.
                        dv.RowFilter = expression;
                        DataTable result = dv.ToTable();

                        // If no Kreditor row matches, this stays 0 and the binding source moves to
                        // the first row.
                        int rowIndex2 = 0;

                        try
                        {
                            string selected__debitor_CustomerNr = result.Rows[0]["KreditorNr"].ToString();
                            DataRow[] foundRows;
                            foundRows = ds_kreditor.Tables["Kreditor"].Select("KreditorNr='" + selected__debitor_CustomerNr + "'");
                            if (foundRows.Length != 0)
                            {
                                rowIndex2 = ds_kreditor.Tables["Kreditor"].Rows.IndexOf(foundRows[0]);
                            }
                        }
                        catch (Exception ex2)
                        {
                            // The timestamp text has slashes and spaces replaced with underscores
                            // and colons removed.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "KreditorKartotek.cs SearchItem (#_rowIndex)", ex2, "");
                        }

                        bs_kreditor.Position = rowIndex2;

                        // All data rows in every band are searched. If none matches,
                        // FirstOrDefault returns null and Activate throws. The outer catch then
                        // ends the method without selecting a row or restoring the tab.
                        gridKreditor.DisplayLayout.Bands
                        .OfType<UltraGridBand>().SelectMany(_row => _row.GetRowEnumerator(GridRowType.DataRow).OfType<UltraGridRow>())
                        .Where(_row => _row.Cells.Exists("KreditorNr") && _row.Cells["KreditorNr"].Value.ToString() == search_select).FirstOrDefault().Activate();
                        gridKreditor.ActiveRow.Selected = true;

                        //Scroll til valgt række.
                        ScrollRowToMiddle(gridKreditor.ActiveRow);

                        if (_rowIndex != 0)
                        {
                            // focus try pages.
                            mcTab.SelectedTab = mcTab.Tabs[_rowIndex];
                            mcTab.ActiveTab = mcTab.Tabs[_rowIndex];

                        }
                    }
                    catch
                    {
                    }
                }
            }
        }

        private void ePostNr_Leave(object sender, EventArgs e)
        {
            // An empty postal code leaves the city field as it is.
            if (ePostNr.Text != string.Empty)
            {
                eBynavn.Text = GlobalFunctionsFunc.get_zity_by_zip_code(ePostNr.Text);
            }
        }
    }
}
