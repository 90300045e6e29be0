/*
 * Configures and drives a statistics form. GridResult shows product rows with sales and purchase
 * figures for a period and for the year before, along with customer, group and subgroup header and
 * total rows that are coloured by their LineType value. Three selection grids (product groups,
 * item statistics names and customer groups) each carry a MakeThis check column that ClickRow
 * flips and colours. Each grid also has a select-all checkbox that sets every row the filter
 * leaves visible. Changing the product group selection runs AfterCheckBoxStatusChanged, which
 * rebinds the item statistics grid to the names of the selected groups and keeps earlier name
 * choices. The _bulkProductGroupToggle field is state shared between the group select-all handler
 * and that method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Transactions;
using System.Windows.Forms;

using Landaro.DL;
using Landaro.Utilities;
using Landaro.Utilities.Util;
using static Landaro.Utilities.Enities.inven_class;
using Landaro.Parameters;
using Landaro.Utilities.HelpFunctions;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Functions.prompt
{
    /// <summary>
    /// Kunder som har købt varen
    /// </summary>
    public partial class Item_sold_stat_more_customer : Form
    {
        /// <summary>
        /// True only while cb_product_group_all_CheckedChanged is inside its call to
        /// AfterCheckBoxStatusChanged. It tells that method not to flip the active product group
        /// row a second time, because the select-all loop has already set every visible row. The
        /// finally block resets it even if the call throws.
        /// </summary>
        private bool _bulkProductGroupToggle = false;

        /// <summary>
        /// Lays out band 0 of GridResult. It hides every column, then shows twelve named columns in
        /// a fixed order. The counter x gives them visible positions 1 through 12 in the order they
        /// are written, so to move a column, move its block.
        /// </summary>
        private void ORG_GridResult_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // x is increased before each column block, so the first shown column (ProductGroup)
            // gets position 1, not 0.
            int x = 0;

            GridResult.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True; GridResult.DisplayLayout.Override.RowSelectorHeaderAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;
            GridResult.DisplayLayout.Override.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.FormattedText;

            UltraGridBand band_ivo = e.Layout.Bands[0];

            // Two header lines leave room for captions that contain Environment.NewLine, such as
            // the last-year quantity and amount headers.
            band_ivo.ColHeaderLines = 2;

            //Hide Start
            for (int i = 0; i <= band_ivo.Columns.Count - 1; i++)
            {
                // All columns start hidden, so any column added to the data source stays out of
                // view unless it gets a block below.
                band_ivo.Columns[i].Hidden = true;
                // This is assigned once per column, so after the loop GridFilter.@default holds
                // the band's last column.
                GridFilter.@default = band_ivo.Columns[i];
            }
            //Hide Stop

            x += 1;
            // Each block sets the caption, visible position, visibility, alignment and widths for
            // one column. Sorting by header is turned off for every shown column. Text columns are
            // left aligned, and numeric columns are right aligned.
            band_ivo.Columns["ProductGroup"].Header.Caption = "Varegruppe"; band_ivo.Columns["ProductGroup"].Header.VisiblePosition = x; band_ivo.Columns["ProductGroup"].Hidden = false; band_ivo.Columns["ProductGroup"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left; band_ivo.Columns["ProductGroup"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["ProductGroup"].MinWidth = 20; band_ivo.Columns["ProductGroup"].Width = 90;
            x += 1;
            band_ivo.Columns["ProductSubGroup"].Header.Caption = "Stat.gruppe"; band_ivo.Columns["ProductSubGroup"].Header.VisiblePosition = x; band_ivo.Columns["ProductSubGroup"].Hidden = false; band_ivo.Columns["ProductSubGroup"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left; band_ivo.Columns["ProductSubGroup"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["ProductSubGroup"].MinWidth = 20; band_ivo.Columns["ProductSubGroup"].Width = 90;
            x += 1;
            band_ivo.Columns["ProductNo"].Header.Caption = "Vare Nr."; band_ivo.Columns["ProductNo"].Header.VisiblePosition = x; band_ivo.Columns["ProductNo"].Hidden = false; band_ivo.Columns["ProductNo"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left; band_ivo.Columns["ProductNo"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["ProductNo"].MinWidth = 130; band_ivo.Columns["ProductNo"].Width = 150;
            x += 1;
            band_ivo.Columns["ProductName"].Header.Caption = "Vare"; band_ivo.Columns["ProductName"].Header.VisiblePosition = x; band_ivo.Columns["ProductName"].Hidden = false; band_ivo.Columns["ProductName"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left; band_ivo.Columns["ProductName"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["ProductName"].MinWidth = 20; band_ivo.Columns["ProductName"].Width = 250;

            x += 1;
            // Quantity and amount columns are passed to GridValues.amount_decimal_column for
            // number formatting. Their TabStop follows workorder_settings.price_field_tab.
            band_ivo.Columns["SalesQuantity_Period"].Header.Caption = "Antal salg"; band_ivo.Columns["SalesQuantity_Period"].Header.VisiblePosition = x; band_ivo.Columns["SalesQuantity_Period"].Hidden = false; band_ivo.Columns["SalesQuantity_Period"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["SalesQuantity_Period"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["SalesQuantity_Period"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["SalesQuantity_Period"]); band_ivo.Columns["SalesQuantity_Period"].MinWidth = 20; band_ivo.Columns["SalesQuantity_Period"].Width = 90;
            x += 1;
            band_ivo.Columns["SalesQuantity_Period_YearBefore"].Header.Caption = "Antal salg" + Environment.NewLine + "(Sidste års)"; band_ivo.Columns["SalesQuantity_Period_YearBefore"].Header.VisiblePosition = x; band_ivo.Columns["SalesQuantity_Period_YearBefore"].Hidden = false; band_ivo.Columns["SalesQuantity_Period_YearBefore"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["SalesQuantity_Period_YearBefore"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["SalesQuantity_Period_YearBefore"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["SalesQuantity_Period_YearBefore"]); band_ivo.Columns["SalesQuantity_Period_YearBefore"].MinWidth = 20; band_ivo.Columns["SalesQuantity_Period_YearBefore"].Width = 90;
            x += 1;
            // The currency label comes from GlobalVar.ActiveStdValuta when the layout is built. If
            // the active currency changes later, headers keep the old text until the layout is
            // initialised again.
            band_ivo.Columns["SalesAmountCostPrice_Period"].Header.Caption = "Salg i alt (" + GlobalVar.ActiveStdValuta + ")"; band_ivo.Columns["SalesAmountCostPrice_Period"].Header.VisiblePosition = x; band_ivo.Columns["SalesAmountCostPrice_Period"].Hidden = false; band_ivo.Columns["SalesAmountCostPrice_Period"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["SalesAmountCostPrice_Period"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["SalesAmountCostPrice_Period"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["SalesAmountCostPrice_Period"]); band_ivo.Columns["SalesAmountCostPrice_Period"].MinWidth = 20; band_ivo.Columns["SalesAmountCostPrice_Period"].Width = 120;
            x += 1;
            band_ivo.Columns["SalesAmountCostPrice_LastYear"].Header.Caption = "Kostpris" + Environment.NewLine + "Salg i alt (" + GlobalVar.ActiveStdValuta + ")" + Environment.NewLine + "(Sidste års)"; band_ivo.Columns["SalesAmountCostPrice_LastYear"].Header.VisiblePosition = x; band_ivo.Columns["SalesAmountCostPrice_LastYear"].Hidden = false; band_ivo.Columns["SalesAmountCostPrice_LastYear"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["SalesAmountCostPrice_LastYear"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["SalesAmountCostPrice_LastYear"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["SalesAmountCostPrice_LastYear"]); band_ivo.Columns["SalesAmountCostPrice_LastYear"].MinWidth = 20; band_ivo.Columns["SalesAmountCostPrice_LastYear"].Width = 120;

            x += 1;
            band_ivo.Columns["PurchaseQuantity_Period"].Header.Caption = "Antal køb"; band_ivo.Columns["PurchaseQuantity_Period"].Header.VisiblePosition = x; band_ivo.Columns["PurchaseQuantity_Period"].Hidden = false; band_ivo.Columns["PurchaseQuantity_Period"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["PurchaseQuantity_Period"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["PurchaseQuantity_Period"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["PurchaseQuantity_Period"]); band_ivo.Columns["PurchaseQuantity_Period"].MinWidth = 20; band_ivo.Columns["PurchaseQuantity_Period"].Width = 90;
            x += 1;
            band_ivo.Columns["PurchaseQuantity_LastYear"].Header.Caption = "Antal køb" + Environment.NewLine + "(Sidste års)"; band_ivo.Columns["PurchaseQuantity_LastYear"].Header.VisiblePosition = x; band_ivo.Columns["PurchaseQuantity_LastYear"].Hidden = false; band_ivo.Columns["PurchaseQuantity_LastYear"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["PurchaseQuantity_LastYear"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["PurchaseQuantity_LastYear"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["PurchaseQuantity_LastYear"]); band_ivo.Columns["PurchaseQuantity_LastYear"].MinWidth = 20; band_ivo.Columns["PurchaseQuantity_LastYear"].Width = 90;
            x += 1;
            band_ivo.Columns["PurchaseAmount_Period"].Header.Caption = "Køb i alt (" + GlobalVar.ActiveStdValuta + ")"; band_ivo.Columns["PurchaseAmount_Period"].Header.VisiblePosition = x; band_ivo.Columns["PurchaseAmount_Period"].Hidden = false; band_ivo.Columns["PurchaseAmount_Period"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["PurchaseAmount_Period"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["PurchaseAmount_Period"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["PurchaseAmount_Period"]); band_ivo.Columns["PurchaseAmount_Period"].MinWidth = 20; band_ivo.Columns["PurchaseAmount_Period"].Width = 120;
            x += 1;
            band_ivo.Columns["PurchaseAmount_LastYear"].Header.Caption = "Køb i alt (" + GlobalVar.ActiveStdValuta + ")" + Environment.NewLine + "(Sidste års)"; band_ivo.Columns["PurchaseAmount_LastYear"].Header.VisiblePosition = x; band_ivo.Columns["PurchaseAmount_LastYear"].Hidden = false; band_ivo.Columns["PurchaseAmount_LastYear"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right; band_ivo.Columns["PurchaseAmount_LastYear"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled; band_ivo.Columns["PurchaseAmount_LastYear"].TabStop = workorder_settings.price_field_tab; GridValues.amount_decimal_column(band_ivo.Columns["PurchaseAmount_LastYear"]); band_ivo.Columns["PurchaseAmount_LastYear"].MinWidth = 20; band_ivo.Columns["PurchaseAmount_LastYear"].Width = 120;

            // With single row selection and a click action of RowSelect, a click on any cell
            // selects the whole row and does not enter edit mode.
            e.Layout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            e.Layout.Override.CellClickAction = CellClickAction.RowSelect; //Sætter cell click til at vælge sin row

            // The common override settings are applied after the per-column setup above.
            ultragrid.set_grid_override_settings(GridResult);

            // df_grid_display is read here, after the columns above are configured and before
            // sel_displaylayout is called with the form's Name, so this order decides what it
            // captures.
            df_grid_display = ultragrid.get_displaylayout(GridResult);
            ultragrid.sel_displaylayout(GridResult, Name);
        }

        /// <summary>
        /// Colours each row by the text in its LineType cell. Rows with a null or unknown LineType,
        /// and "Product" rows, keep the grid's default appearance.
        /// </summary>
        private void GridResult_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Convert.ToString turns a null or DBNull cell into a string that matches no case, so
            // the switch falls through with no style.
            switch (Convert.ToString(e.Row.Cells["LineType"].Value))
            {
                case "Customer":
                    e.Row.Appearance.StyleResourceName = "color gray 75%";
                    e.Row.Refresh();
                    break;
                case "Product":
                    break;
                case "GroupHeader":
                    e.Row.Appearance.StyleResourceName = "Rainbow 08 Blue";
                    e.Row.Refresh();
                    break;
                case "GroupTotal":
                    e.Row.Appearance.StyleResourceName = "Rainbow 16 Amber";
                    e.Row.Refresh();
                    break;
                case "SubGroupHeader":
                    e.Row.Appearance.StyleResourceName = "Rainbow 09 Light Blue";
                    e.Row.Refresh();
                    break;
                case "SubGroupTotal":
                    e.Row.Appearance.StyleResourceName = "Rainbow 15 Light Yellow";
                    e.Row.Refresh();
                    break;
            }
        }

        /// <summary>
        /// Select-all for the product group grid, covering only rows the filter leaves visible.
        /// Each row's MakeThis is first set to the opposite of the wanted state so that ClickRow
        /// flips it back and applies the matching colour. Checked ends with every visible row true
        /// and green. Unchecked ends with every visible row false and plain.
        /// </summary>
        private void cb_product_group_all_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_product_group_all.CheckState == CheckState.Checked) //Hvis toggle editoren er slået til.
            {
                foreach (UltraGridRow _thisRow in grid_varegruppe_all.Rows.GetFilteredInNonGroupByRows()) // looper gennem rows der er synlige efter filteret er kørt igennem
                {
                    _thisRow.Cells["MakeThis"].Value = false;
                    ClickRow(_thisRow);
                    // Update commits the cell changes to the bound data before the next row is
                    // handled.
                    _thisRow.Update();
                }
            }
            else if (cb_product_group_all.CheckState == CheckState.Unchecked) //Hvis toggle editoren er slået fra.
            {
                foreach (UltraGridRow _thisRow in grid_varegruppe_all.Rows.GetFilteredInNonGroupByRows()) // looper gennem rows der er synlige efter filteret er kørt igennem
                {
                    _thisRow.Cells["MakeThis"].Value = true;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
            }

            grid_varegruppe_all.Rows.FilterRow.Activate(); //fokuserer på filter row. Dette gør at den row du laver changes på ikke har fokus, og dermed bliver filteret ikke slukket
            // The flag is raised only around this call so that AfterCheckBoxStatusChanged skips
            // its extra flip of the active group row. The loop above has already set that row with
            // the others.
            _bulkProductGroupToggle = true;
            try { AfterCheckBoxStatusChanged(); }
            finally { _bulkProductGroupToggle = false; }
        }

        /// <summary>
        /// Same select-all pattern for the item statistics grid. Unlike the product group handler,
        /// it does not call AfterCheckBoxStatusChanged, because this grid is the one that method
        /// rebuilds.
        /// </summary>
        private void cb_product_item_statistics_all_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_product_item_statistics_all.CheckState == CheckState.Checked) //Hvis toggle editoren er slået til.
            {
                foreach (UltraGridRow _thisRow in grid_item_statistics.Rows.GetFilteredInNonGroupByRows()) // looper gennem rows der er synlige efter filteret er kørt igennem
                {
                    _thisRow.Cells["MakeThis"].Value = false;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
            }
            else if (cb_product_item_statistics_all.CheckState == CheckState.Unchecked) //Hvis toggle editoren er slået fra.
            {
                foreach (UltraGridRow _thisRow in grid_item_statistics.Rows.GetFilteredInNonGroupByRows()) // looper gennem rows der er synlige efter filteret er kørt igennem
                {
                    _thisRow.Cells["MakeThis"].Value = true;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
            }

            grid_item_statistics.Rows.FilterRow.Activate(); //fokuserer på filter row. Dette gør at den row du laver changes på ikke har fokus, og dermed bliver filteret ikke slukket
        }

        /// <summary>
        /// Same select-all pattern for the customer group grid. Nothing else is recomputed
        /// afterwards here.
        /// </summary>
        private void cb_product_item_statistics_customer_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_product_item_statistics_customer.CheckState == CheckState.Checked) //Hvis toggle editoren er slået til.
            {
                foreach (UltraGridRow _thisRow in grid_item_customer_groups.Rows.GetFilteredInNonGroupByRows()) // looper gennem rows der er synlige efter filteret er kørt igennem
                {
                    _thisRow.Cells["MakeThis"].Value = false;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
            }
            else if (cb_product_item_statistics_customer.CheckState == CheckState.Unchecked) //Hvis toggle editoren er slået fra.
            {
                foreach (UltraGridRow _thisRow in grid_item_customer_groups.Rows.GetFilteredInNonGroupByRows()) // looper gennem rows der er synlige efter filteret er kørt igennem
                {
                    _thisRow.Cells["MakeThis"].Value = true;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
            }

            grid_item_customer_groups.Rows.FilterRow.Activate(); //fokuserer på filter row. Dette gør at den row du laver changes på ikke har fokus, og dermed bliver filteret ikke slukket
        }

        /// <summary>
        /// Rebuilds the item statistics grid from the product groups that are currently ticked. It
        /// keeps ticks on names that were ticked before and are still present after the rebuild.
        /// </summary>
        private void AfterCheckBoxStatusChanged() //Står for at tjekke på varegruppe og varetype grids, benyttes ved "hurtigvalg" på over gridsne (nemlig toggle knappen), samt selve check boxen ("Make This") pågrid.
        {
            List<int> LastSelectedNames = new List<int>(); //Denne liste indeholder den eller de numre på varetyperne (name_id) der er valgt i varetyper gridet. Derefter kan vi tjekke hvilke grupper dette bør filtrere i varegrupper gridet.
            // The selected name ids must be collected before the grid is rebound below, because
            // rebinding replaces the rows and their MakeThis values.
            foreach (UltraGridRow _thisRow in grid_item_statistics.Rows)
            {
                bool IsRowActive;
                // If a cell cannot be parsed as a bool (null, DBNull or other text), TryParse
                // leaves IsRowActive false, so that row counts as not selected.
                bool.TryParse(Convert.ToString(_thisRow.Cells["MakeThis"].Value), out IsRowActive);
                if (IsRowActive == true)
                {
                    int Name_Id;
                    // If NameId cannot be parsed, the id is recorded as 0.
                    int.TryParse(Convert.ToString(_thisRow.Cells["NameId"].Value), out Name_Id);

                    LastSelectedNames.Add(Name_Id);
                }
            }

            // This flips the active product group row once more, as the inline comment describes,
            // so that row ends opposite to the value its MakeThis held when this method was
            // called. It is skipped during the select-all toggle and when no data row is active.
            if (!_bulkProductGroupToggle && grid_varegruppe_all.ActiveRow != null && !grid_varegruppe_all.ActiveRow.IsFilterRow)
                ClickRow(grid_varegruppe_all.ActiveRow); //metoden her nedenunder kan ikke få fat i den row der lige er blevet afviset til aktiv
            // Refresh repaints the group grid so that the flipped active row shows its new colour
            // before the group numbers are read.
            grid_varegruppe_all.Refresh(); //Til slut refresher vi gridden, så den aktive row vises som valgt.
            List<int> GroupNumbers = new List<int>(); //Denne liste indeholder gruppenumrene på de grupper der er valgt.
            foreach (UltraGridRow _thisRow in grid_varegruppe_all.Rows)
            {
                bool IsRowActive;
                bool.TryParse(Convert.ToString(_thisRow.Cells["MakeThis"].Value), out IsRowActive);
                if (IsRowActive == true)
                {
                    int GroupNo;
                    // An unparsable GruppeNr becomes group 0. The Contains check keeps each group
                    // number only once.
                    int.TryParse(Convert.ToString(_thisRow.Cells["GruppeNr"].Value), out GroupNo);

                    if (!GroupNumbers.Contains(GroupNo)) GroupNumbers.Add(GroupNo);
                }
            }

            // Keeps catalogue entries whose group_no is among the ticked groups, projects them to
            // name and id pairs, removes duplicates and sorts them by name. Convert.ToInt16 throws
            // if group_no does not convert to a value from -32768 to 32767. When no group is
            // ticked, the list and the rebound grid are empty.
            List<NameAndId<string, int>> FiltList = _varegrp_item_statistics_list_all.AsEnumerable().Where(w => GroupNumbers.Contains(Convert.ToInt16(w.group_no))).Select(o => new NameAndId<string, int>(o.name, o.name_id)).Distinct().OrderBy(ob => ob.Name).ToList();

            // Clearing DataSource first makes SetDataBinding build fresh rows from FiltList.
            grid_item_statistics.DataSource = null;
            grid_item_statistics.SetDataBinding(FiltList, "");
            // The select-all box is reset, because the rows below are set one by one from the
            // saved selection.
            cb_product_item_statistics_all.CheckState = CheckState.Unchecked;

            // For example, if names 5 and 9 were ticked and the new list holds names 5 and 7, row
            // 5 is set false and flipped to true (green). Row 7 is set true and flipped to false.
            // Name 9 is no longer in the grid, so its tick is dropped.
            foreach (UltraGridRow _thisRow in grid_item_statistics.Rows) //Resettet alle rows, ved at tilsende deres true og false værdier rundt og så clicke på som den var "fravalgt".
            {
                int String_Id;
                int.TryParse(Convert.ToString(_thisRow.Cells["NameId"].Value), out String_Id);
                if (LastSelectedNames.Contains(String_Id))
                {
                    _thisRow.Cells["MakeThis"].Value = false;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
                else
                {
                    _thisRow.Cells["MakeThis"].Value = true;
                    ClickRow(_thisRow);
                    _thisRow.Update();
                }
            }
        }

        /// <summary>
        /// Inverts the row's MakeThis value and restyles the row to match. Callers that want a
        /// specific end state set MakeThis to its opposite first. It returns true on every path.
        /// </summary>
        private bool ClickRow(UltraGridRow _thisRow) //Clicker sin row aktiv eller de-aktiv, og giver derved ændrer farven på scannet og på raden.
        {
            bool WantsToChangeRow = true;
            bool IsGridActive = false;
            object HoldingValue = _thisRow.Cells["MakeThis"].Value;

            // A value that fails to parse counts as false, so a null or non-boolean MakeThis
            // becomes true (selected) after the click.
            bool.TryParse(Convert.ToString(HoldingValue), out IsGridActive);

            if (IsGridActive == false)
            {
                // Selected state: the row gets the light green style, and the cell colours are
                // reset so that the row style shows through.
                _thisRow.Cells["MakeThis"].Value = true;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                _thisRow.Appearance.StyleResourceName = "Rainbow 12 Light Green";
                _thisRow.Refresh();
            }
            else
            {
                // Cleared state: the row style is removed, and the MakeThis cell is forced to
                // black text on white.
                _thisRow.Cells["MakeThis"].Value = false;
                _thisRow.Cells["MakeThis"].Appearance.ResetBackColor();
                _thisRow.Cells["MakeThis"].Appearance.ResetForeColor();
                _thisRow.Cells["MakeThis"].Appearance.StyleResourceName = null;
                _thisRow.Cells["MakeThis"].Appearance.ForeColor = System.Drawing.Color.Black;
                _thisRow.Cells["MakeThis"].Appearance.BackColor = System.Drawing.Color.White;
                _thisRow.Appearance.StyleResourceName = "";
                _thisRow.Refresh();
            }
            // This action is always performed on grid_varegruppe_all, whichever grid the row
            // belongs to, and it runs once for every row a select-all loop processes.
            grid_varegruppe_all.PerformAction((Infragistics.Win.UltraWinGrid.UltraGridAction)(47));

            return WantsToChangeRow;
        }
    }
}
