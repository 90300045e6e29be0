/*
 * Sets up the sold-items result grid and the two selection grids of Item_sold_stat_more_extended.
 * The result grid's InitializeLayout handler hides every bound column, then shows twelve of them
 * in a fixed order with captions, widths and number formatting. InitializeRow colours group and
 * subgroup header and total rows by their LineType value. In the two selection grids the
 * MakeThisDebitor cell holds whether each row is picked, and ClickRow flips that value and applies
 * the matching style. Changing the product-group "all" box rebuilds the item-statistics list from
 * the picked group numbers and carries earlier item picks over into the new rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;

namespace Landaro.Functions.prompt
{
    public partial class Item_sold_stat_more_extended : Form
    {
        /// <summary>
        /// Runs when GridResult binds its layout. Columns are looked up by name, so the data source
        /// must carry all twelve names used below, plus LineType for row styling. visiblePosition
        /// runs from 1 for ProductGroup to 12 for PurchaseAmount_LastYear.
        /// </summary>
        private void ORG_GridResult_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            int visiblePosition = 0;
            GridResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True; // Enable RowSelectors.
            GridResult.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridResult.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band = e.Layout.Bands[0];
            // Two header lines let captions built with Environment.NewLine, such as the last-year
            // columns, show more than one line.
            band.ColHeaderLines = 2;

            // Hides every column first, LineType included, so only the columns re-shown below
            // appear. Hidden columns still keep their values, which GridResult_InitializeRow
            // reads.
            for (int x = 0; x <= band.Columns.Count - 1; x++)
            {
                band.Columns[x].Hidden = true;
                GridFilter.@default = band.Columns[x];
            }
            // The position is incremented before each column, so the first shown column gets
            // position 1 rather than 0.
            visiblePosition++;
            band.Columns["ProductGroup"].Header.Caption = "Varegruppe";
            band.Columns["ProductGroup"].Header.VisiblePosition = visiblePosition;
            band.Columns["ProductGroup"].Hidden = false;
            band.Columns["ProductGroup"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ProductGroup"].SortIndicator = SortIndicator.Descending;
            band.Columns["ProductGroup"].MinWidth = 20;
            band.Columns["ProductGroup"].Width = 90;

            visiblePosition++;
            band.Columns["ProductSubGroup"].Header.Caption = "Stat.gruppe";
            band.Columns["ProductSubGroup"].Header.VisiblePosition = visiblePosition;
            band.Columns["ProductSubGroup"].Hidden = false;
            band.Columns["ProductSubGroup"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ProductSubGroup"].SortIndicator = SortIndicator.Descending;
            band.Columns["ProductSubGroup"].MinWidth = 20;
            band.Columns["ProductSubGroup"].Width = 90;

            visiblePosition++;
            band.Columns["ProductNo"].Header.Caption = "Vare Nr.";
            band.Columns["ProductNo"].Header.VisiblePosition = visiblePosition;
            band.Columns["ProductNo"].Hidden = false;
            band.Columns["ProductNo"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ProductNo"].SortIndicator = SortIndicator.Descending;
            band.Columns["ProductNo"].MinWidth = 130;
            band.Columns["ProductNo"].Width = 150;

            visiblePosition++;
            band.Columns["ProductName"].Header.Caption = "Vare";
            band.Columns["ProductName"].Header.VisiblePosition = visiblePosition;
            band.Columns["ProductName"].Hidden = false;
            band.Columns["ProductName"].CellAppearance.TextHAlign = HAlign.Left;
            band.Columns["ProductName"].SortIndicator = SortIndicator.Descending;
            band.Columns["ProductName"].MinWidth = 20;
            band.Columns["ProductName"].Width = 250;

            visiblePosition++;
            band.Columns["SalesQuantity_Period"].Header.Caption = "Antal salg";
            band.Columns["SalesQuantity_Period"].Header.VisiblePosition = visiblePosition;
            band.Columns["SalesQuantity_Period"].Hidden = false;
            band.Columns["SalesQuantity_Period"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["SalesQuantity_Period"].SortIndicator = SortIndicator.Descending;
            // Numeric columns take their TabStop from the workorder price-field setting, and
            // amount_decimal_column applies the shared decimal formatting to each of them.
            band.Columns["SalesQuantity_Period"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["SalesQuantity_Period"], false);
            band.Columns["SalesQuantity_Period"].MinWidth = 20;
            band.Columns["SalesQuantity_Period"].Width = 90;

            visiblePosition++;
            band.Columns["SalesQuantity_Period_YearBefore"].Header.Caption = "Antal salg" + Environment.NewLine + "(Sidste års)";
            band.Columns["SalesQuantity_Period_YearBefore"].Header.VisiblePosition = visiblePosition;
            band.Columns["SalesQuantity_Period_YearBefore"].Hidden = false;
            band.Columns["SalesQuantity_Period_YearBefore"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["SalesQuantity_Period_YearBefore"].SortIndicator = SortIndicator.Descending;
            band.Columns["SalesQuantity_Period_YearBefore"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["SalesQuantity_Period_YearBefore"], false);
            band.Columns["SalesQuantity_Period_YearBefore"].MinWidth = 20;
            band.Columns["SalesQuantity_Period_YearBefore"].Width = 90;

            visiblePosition++;
            // The currency in the caption is read once, when the layout is built, so a later
            // change to GlobalVar.ActiveStdValuta shows only after the layout is initialised
            // again.
            band.Columns["SalesAmountCostPrice_Period"].Header.Caption = "Salg i alt (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["SalesAmountCostPrice_Period"].Header.VisiblePosition = visiblePosition;
            band.Columns["SalesAmountCostPrice_Period"].Hidden = false;
            band.Columns["SalesAmountCostPrice_Period"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["SalesAmountCostPrice_Period"].SortIndicator = SortIndicator.Descending;
            band.Columns["SalesAmountCostPrice_Period"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["SalesAmountCostPrice_Period"], false);
            band.Columns["SalesAmountCostPrice_Period"].MinWidth = 20;
            band.Columns["SalesAmountCostPrice_Period"].Width = 120;

            visiblePosition++;
            band.Columns["SalesAmountCostPrice_LastYear"].Header.Caption = "Kostpris" + Environment.NewLine + "Salg i alt (" + GlobalVar.ActiveStdValuta + ")" + Environment.NewLine + "(Sidste års)";
            band.Columns["SalesAmountCostPrice_LastYear"].Header.VisiblePosition = visiblePosition;
            band.Columns["SalesAmountCostPrice_LastYear"].Hidden = false;
            band.Columns["SalesAmountCostPrice_LastYear"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["SalesAmountCostPrice_LastYear"].SortIndicator = SortIndicator.Descending;
            band.Columns["SalesAmountCostPrice_LastYear"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["SalesAmountCostPrice_LastYear"], false);
            band.Columns["SalesAmountCostPrice_LastYear"].MinWidth = 20;
            band.Columns["SalesAmountCostPrice_LastYear"].Width = 120;

            visiblePosition++;
            band.Columns["PurchaseQuantity_Period"].Header.Caption = "Antal køb";
            band.Columns["PurchaseQuantity_Period"].Header.VisiblePosition = visiblePosition;
            band.Columns["PurchaseQuantity_Period"].Hidden = false;
            band.Columns["PurchaseQuantity_Period"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["PurchaseQuantity_Period"].SortIndicator = SortIndicator.Descending;
            band.Columns["PurchaseQuantity_Period"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["PurchaseQuantity_Period"], false);
            band.Columns["PurchaseQuantity_Period"].MinWidth = 20;
            band.Columns["PurchaseQuantity_Period"].Width = 90;

            visiblePosition++;
            band.Columns["PurchaseQuantity_LastYear"].Header.Caption = "Antal køb" + Environment.NewLine + "(Sidste års)";
            band.Columns["PurchaseQuantity_LastYear"].Header.VisiblePosition = visiblePosition;
            band.Columns["PurchaseQuantity_LastYear"].Hidden = false;
            band.Columns["PurchaseQuantity_LastYear"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["PurchaseQuantity_LastYear"].SortIndicator = SortIndicator.Descending;
            band.Columns["PurchaseQuantity_LastYear"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["PurchaseQuantity_LastYear"], false);
            band.Columns["PurchaseQuantity_LastYear"].MinWidth = 20;
            band.Columns["PurchaseQuantity_LastYear"].Width = 90;

            visiblePosition++;
            band.Columns["PurchaseAmount_Period"].Header.Caption = "Køb i alt (" + GlobalVar.ActiveStdValuta + ")";
            band.Columns["PurchaseAmount_Period"].Header.VisiblePosition = visiblePosition;
            band.Columns["PurchaseAmount_Period"].Hidden = false;
            band.Columns["PurchaseAmount_Period"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["PurchaseAmount_Period"].SortIndicator = SortIndicator.Descending;
            band.Columns["PurchaseAmount_Period"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["PurchaseAmount_Period"], false);
            band.Columns["PurchaseAmount_Period"].MinWidth = 20;
            band.Columns["PurchaseAmount_Period"].Width = 120;

            visiblePosition++;
            band.Columns["PurchaseAmount_LastYear"].Header.Caption = "Køb i alt (" + GlobalVar.ActiveStdValuta + ")" + Environment.NewLine + "(Sidste års)";
            band.Columns["PurchaseAmount_LastYear"].Header.VisiblePosition = visiblePosition;
            band.Columns["PurchaseAmount_LastYear"].Hidden = false;
            band.Columns["PurchaseAmount_LastYear"].CellAppearance.TextHAlign = HAlign.Right;
            band.Columns["PurchaseAmount_LastYear"].SortIndicator = SortIndicator.Descending;
            band.Columns["PurchaseAmount_LastYear"].TabStop = Landaro.Parameters.workorder_settings.price_field_tab;
            GridValues.amount_decimal_column(band.Columns["PurchaseAmount_LastYear"], false);
            band.Columns["PurchaseAmount_LastYear"].MinWidth = 20;
            band.Columns["PurchaseAmount_LastYear"].Width = 120;



            // One row is selected at a time, and clicking any cell selects the whole row.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect;

            ultragrid.set_grid_override_settings(this.GridResult, true, true, true, true, AutoFitStyle.ExtendLastColumn);

            // df_grid_display is captured before sel_displaylayout is called with the form name,
            // so it holds the column setup built in this method.
            df_grid_display = ultragrid.get_displaylayout(this.GridResult);
            ultragrid.sel_displaylayout(GridResult, this.Name);
        }

        /// <summary>
        /// Colours each result row by its hidden LineType cell. Product rows and any other type
        /// keep the grid's default look, while the four header and total types each get their own
        /// style resource. A null LineType becomes an empty string through Convert.ToString and
        /// falls to default.
        /// </summary>
        private void GridResult_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            switch (Convert.ToString(e.Row.Cells["LineType"].Value))
            {
                case "Product":
                    break;
                case "GroupHeader":
                    e.Row.Appearance.StyleResourceName = "Rainbow 08 Blue";
                    e.Row.Refresh();// To get very clear rendering.
                    break;
                case "GroupTotal":
                    e.Row.Appearance.StyleResourceName = "Rainbow 16 Amber";
                    e.Row.Refresh();// To get very clear rendering.
                    break;
                case "SubGroupHeader":
                    e.Row.Appearance.StyleResourceName = "Rainbow 09 Light Blue";
                    e.Row.Refresh();// To get very clear rendering.
                    break;
                case "SubGroupTotal":
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Refresh();// To get very clear rendering.
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Picks or clears every product-group row that passes the current filter. Each branch
        /// first writes the opposite of the wanted value and then lets ClickRow toggle it, so the
        /// row ends in the wanted state with matching style whatever it held before. For Checked, a
        /// row that was true is set false, then ClickRow makes it true and green. The indeterminate
        /// state changes no rows but still rebuilds the item list.
        /// </summary>
        private void cb_product_group_all_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_product_group_all.CheckState == CheckState.Checked)
            {
                foreach (UltraGridRow row in grid_varegruppe_all.Rows.GetFilteredInNonGroupByRows())
                {
                    row.Cells["MakeThisDebitor"].Value = false;
                    ClickRow(row);
                    row.Update();
                }
            }
            else if (cb_product_group_all.CheckState == CheckState.Unchecked)
            {
                foreach (UltraGridRow row in grid_varegruppe_all.Rows.GetFilteredInNonGroupByRows())
                {
                    row.Cells["MakeThisDebitor"].Value = true;
                    ClickRow(row);
                    row.Update();
                }
            }
            // Makes the filter row the active row, so the IsFilterRow check in
            // AfterCheckBoxStatusChanged skips its ClickRow call.
            grid_varegruppe_all.Rows.FilterRow.Activate();
            // Only the product-group box rebuilds the item-statistics list; the item-statistics
            // handler below does not.
            AfterCheckBoxStatusChanged();
        }

        /// <summary>
        /// Uses the same write-opposite-then-toggle pattern on the filtered-in item-statistics
        /// rows, without rebuilding any list.
        /// </summary>
        private void cb_product_item_statistics_all_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_product_item_statistics_all.CheckState == CheckState.Checked)
            {
                foreach (UltraGridRow row in grid_item_statistics.Rows.GetFilteredInNonGroupByRows())
                {
                    row.Cells["MakeThisDebitor"].Value = false;
                    ClickRow(row);
                    row.Update();
                }
            }
            else if (cb_product_item_statistics_all.CheckState == CheckState.Unchecked)
            {
                foreach (UltraGridRow row in grid_item_statistics.Rows.GetFilteredInNonGroupByRows())
                {
                    row.Cells["MakeThisDebitor"].Value = true;
                    ClickRow(row);
                    row.Update();
                }
            }
            grid_item_statistics.Rows.FilterRow.Activate();
        }

        /// <summary>
        /// Rebuilds grid_item_statistics from the product groups now picked, keeping earlier item
        /// picks. It records the NameId of each picked item row, collects the picked group numbers,
        /// filters _varegrp_item_statistics_list_all to those groups, rebinds the grid, and then
        /// re-applies the recorded picks.
        /// </summary>
        private void AfterCheckBoxStatusChanged()
        {
            #region Creditor_types
            List<int> NameIdNumbers = new List<int>();
            // Walks all rows, not just filtered-in ones, so picks hidden by a filter are kept too.
            // A missing or unparsable NameId is recorded as 0.
            foreach (UltraGridRow row in grid_item_statistics.Rows)
            {
                bool selected = false;
                // TryParse leaves selected false for a null or non-boolean cell, so such a row is
                // not recorded.
                bool.TryParse(Convert.ToString(row.Cells["MakeThisDebitor"].Value), out selected);
                if (selected)
                {
                    int nameId = 0;
                    int.TryParse(Convert.ToString(row.Cells["NameId"].Value), out nameId);
                    NameIdNumbers.Add(nameId);
                }
            }
            #endregion Creditor_types

            #region LimitPostalCodeCriteria
            // If a data row is active in the group grid, ClickRow toggles its pick once more
            // before the group numbers are read. The filter row is skipped because it is not a
            // group row.
            if (grid_varegruppe_all.ActiveRow != null && !grid_varegruppe_all.ActiveRow.IsFilterRow) ClickRow(grid_varegruppe_all.ActiveRow);
            grid_varegruppe_all.Refresh();

            List<int> GroupNumbers = new List<int>();
            foreach (UltraGridRow row in grid_varegruppe_all.Rows)
            {
                bool selected = false;
                bool.TryParse(Convert.ToString(row.Cells["MakeThisDebitor"].Value), out selected);
                if (selected)
                {
                    int GroupNumber = 0;
                    int.TryParse(Convert.ToString(row.Cells["GruppeNr"].Value), out GroupNumber);
                    // Duplicates are skipped, so two picked rows with the same GruppeNr add one
                    // entry. An unparsable GruppeNr counts as group 0.
                    if (!GroupNumbers.Contains(GroupNumber)) GroupNumbers.Add(GroupNumber);
                }
            }
            #endregion LimitPostalCodeCriteria

            // Keeps only entries whose group_no is among the picked groups, projects them to name
            // and NameId, and sorts them by name. Convert.ToInt16 throws if a group_no cannot
            // become a 16-bit integer, and Distinct depends on how NameAndId defines equality.
            // With no groups picked the list is empty.
            var list_2 = (
                from w in _varegrp_item_statistics_list_all.AsEnumerable()
                where GroupNumbers.Contains(Convert.ToInt16(w.group_no))
                select new NameAndId<string, int>(w.name, w.name_id)).Distinct().OrderBy(ob => ob.Name).ToList();


            // Clearing DataSource before SetDataBinding drops the old rows and their
            // MakeThisDebitor values, which is why the picks were saved first.
            grid_item_statistics.DataSource = null;
            grid_item_statistics.SetDataBinding(list_2, "");
            // If this changes the box's Checked value, its CheckedChanged handler runs and clears
            // every filtered-in row before the loop below sets each row's final state.
            cb_product_item_statistics_all.CheckState = CheckState.Unchecked;


            // Forces each row to the saved state with the same write-opposite-then-ClickRow step.
            // With saved NameIds {5, 9} and new rows 5 and 7, row 5 ends picked and green and row
            // 7 ends unpicked.
            foreach (UltraGridRow row in grid_item_statistics.Rows)
            {
                int tmpNameId = 0;
                int.TryParse(Convert.ToString(row.Cells["NameId"].Value), out tmpNameId);
                if (NameIdNumbers.Contains(tmpNameId))
                {
                    row.Cells["MakeThisDebitor"].Value = false;
                    ClickRow(row);
                    row.Update();
                }
                else
                {
                    row.Cells["MakeThisDebitor"].Value = true;
                    ClickRow(row);
                    row.Update();
                }
            }
        }

        /// <summary>
        /// Flips the row's MakeThisDebitor value and styles the row to match. A newly picked row
        /// gets the light-green row style, while an unpicked one gets a cleared row style and a
        /// black-on-white check cell. A null or non-boolean value is read as false, so such a row
        /// becomes picked. The return value is always true.
        /// </summary>
        private bool ClickRow(UltraGridRow _thisRow)
        {
            bool valg = true;
            bool thisSel = false;
            object check = _thisRow.Cells["MakeThisDebitor"].Value;
            bool.TryParse(Convert.ToString(check), out thisSel);

            if (thisSel == false)
            {
                _thisRow.Cells["MakeThisDebitor"].Value = true;
                _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            }
            else
            {
                _thisRow.Cells["MakeThisDebitor"].Value = false;
                _thisRow.Cells["MakeThisDebitor"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThisDebitor"].Appearance.ResetForeColor();
                _thisRow.Cells["MakeThisDebitor"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThisDebitor"].Appearance.ForeColor = Color.Black;
                _thisRow.Cells["MakeThisDebitor"].Appearance.BackColor = Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }
            // Commits pending edits on grid_varegruppe_all, whichever grid _thisRow came from.
            grid_varegruppe_all.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.UpdateData);
            return valg;
        }
    }
}
