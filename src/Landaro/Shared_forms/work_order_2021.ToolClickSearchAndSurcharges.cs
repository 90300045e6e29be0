/*
 * Lets the user find a work order, or a line on the open work order, through a search dialog, and
 * adds surcharge and service-cost adjustments to a table of order lines. ToolClick_search checks
 * the selected tab. On the header tab it finds the chosen id among the grid's data rows, including
 * filtered-out ones, and activates that row. If the row is hidden or missing, it rebinds the grid
 * to wo_HeaderList or falls back to a nearby row. On the lines tab it only activates a match. On
 * any other tab it goes back to the first tab and unloads the order.
 * RemoveServiceZeroSalesPriceLines moves the cost of zero-priced lines onto a service order's
 * service product line and then deletes those lines. AddLinesProductSurchargeAndServiceSurcharge
 * builds up to two percentage surcharge rows from CurrentWo_TmpHeader settings and appends them
 * only after both are computed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;
using Landaro.Utilities.Enities;
using Landaro.Mailservice;
using Landaro.MailService;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        #region Event_Tool

        private void ToolClick_search()
        {
            // ---- Søg i. v. t aktiv tabside
            int search_tab = mcTab.SelectedTab.Index;
            // Tab 0 holds the work order header list in grid_list; tab 1 holds the lines of the
            // order in CurrentWo_TmpHeader.
            if (mcTab.SelectedTab.Index == 0)
            {
                // Focus is put on the grid before the dialog and again after it, so keyboard focus
                // returns to the list the search was run from.
                grid_list.Focus();

                // A new DialogResult is None, so anything but an explicit OK from the dialog
                // leaves the grid untouched.
                DialogResult dialogR = new DialogResult();
                string search_select = "";                                
                // The header list is turned into a DataTable for the dialog, with "id" as the key
                // column. The chosen id comes back as a string, and the dialog outcome comes back
                // through dialogR.
                search_select = F5_search.search_of_work_orders(ListConverter.ListConverter_ToDataTable(wo_HeaderList), "", ref dialogR, "id");                
                grid_list.Focus();

                // Both an OK result and a non-empty id are needed; an empty string means nothing
                // was picked.
                if (dialogR == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(search_select))
                    {
                        try
                        {
                            bool search_trouble = false;

                            // ---- Gem liste og række som før ændring
                            int temp_tab_index = mcTab.SelectedTab.Index;
                            // The active row's position is saved so the cursor can go back to
                            // about the same place when the found row can't be shown. A visible
                            // index of -1 means no row was active.
                            int temp_row_index = 0;
                            int temp_row_vis_index = -1;
                            if (grid_list.ActiveRow != null)
                            {
                                temp_row_index = grid_list.ActiveRow.Index;
                                temp_row_vis_index = grid_list.ActiveRow.VisibleIndex;
                            }

                            if (temp_tab_index != 0)
                            {
                                mcTab.SelectedTab = mcTab.Tabs[temp_tab_index];
                                mcTab.ActiveTab = mcTab.Tabs[temp_tab_index];
                            }

                            // Every data row is checked, not only visible ones, so a match can be
                            // found even when a column filter hides it. IsFilteredOut is then used
                            // to decide how to show it.
                            UltraGridRow resultRow = null;
                            // Search filtered out
                            foreach (UltraGridRow row in grid_list.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                            {
                                int ID;
                                // A cell that can't be parsed leaves ID at 0, and the ID > 0 test
                                // skips it. The match is a string compare against the parsed
                                // number: a cell value 42 gives "42", which matches a selected
                                // "42".
                                Int32.TryParse(Convert.ToString(row.Cells["id"].Value), out ID);
                                if (ID > 0)
                                {
                                    if (ID.ToString() == search_select)
                                    {
                                        resultRow = row;
                                        break;
                                    }
                                }
                            }

                            // Row found
                            if (resultRow != null)
                            {
                                // A visible match is simply made active and selected, and later
                                // scrolled to the middle.
                                if (!resultRow.IsFilteredOut)
                                {
                                    resultRow.Activate();
                                    grid_list.ActiveRow.Selected = true;
                                }
                                else if (resultRow.IsFilteredOut)
                                {
                                    DialogResult msg = DialogResult.No;
                                    if (search_trouble)
                                    {
                                        if (grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            // The prompt says the work order exists but is not
                                            // shown, and offers to reset the filter. Yes drops the
                                            // data source and binds wo_HeaderList again, then
                                            // looks for the id in the rebuilt rows.
                                            msg = MessageBoxLandaroUtil.Show("Information!", "Arbejdsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?",
                                                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (msg == DialogResult.Yes)
                                            {
                                                grid_list.DataSource = null;
                                                grid_list.SetDataBinding(wo_HeaderList, "");
                                                // If the id is not found after rebinding, the first
                                                // row becomes active so the grid still has a current
                                                // row.
                                                resultRow = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                                if (resultRow != null)
                                                {
                                                    resultRow.Activate();
                                                    grid_list.ActiveRow.Selected = true;
                                                }
                                                else
                                                {
                                                    if (grid_list.Rows.Count > 0)
                                                    {
                                                        grid_list.Rows[0].Activate();
                                                        grid_list.Rows[0].Selected = true;
                                                    }
                                                }
                                            }
                                        }
                                        search_trouble = false;
                                    }

                                    // msg starts as No and changes only when the prompt above is
                                    // answered. On No, the filtered view is kept and the cursor
                                    // goes back near where it was.
                                    if (msg == DialogResult.No)
                                    {
                                        // Rows are still visible, so the saved visible position is
                                        // reused rather than changing the filter.
                                        if (grid_list.Rows.VisibleRowCount > 0)
                                        {
                                            // If no row comes back for the saved visible index, as
                                            // with -1 or a list that has shrunk, the last visible
                                            // row is used instead. For example, a saved index 5
                                            // with 3 visible rows falls back to visible index 2.
                                            UltraGridRow resultRow_1 = grid_list.Rows.GetRowAtVisibleIndex(temp_row_vis_index);
                                            if (resultRow_1 != null)
                                            {
                                                resultRow_1.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                resultRow_1 = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                                if (resultRow_1 != null)
                                                {
                                                    resultRow_1.Activate();
                                                    grid_list.ActiveRow.Selected = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Nothing is visible under the current filter, so the
                                            // grid is rebound to wo_HeaderList to show rows again.
                                            // Then the searched id is tried, and the first row is
                                            // used as a fallback.
                                            grid_list.DataSource = null;
                                            grid_list.SetDataBinding(wo_HeaderList, "");
                                            resultRow = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (resultRow != null)
                                            {
                                                resultRow.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (grid_list.Rows.Count > 0)
                                                {
                                                    grid_list.Rows[0].Activate();
                                                    grid_list.Rows[0].Selected = true;
                                                }
                                            }
                                        }
                                    }
                                }


                                // ---- Søg ikke valgt lige i række ---//
                                ScrollRowToMiddle(grid_list.ActiveRow);

                            }
                            else
                            {

                                // No data row matched the id. With column filters in place, the
                                // filtered view and the saved position are kept.
                                if (grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                                {
                                    // Same restore path as for a filtered-out match: go back to
                                    // the saved visible index, or to the last visible row.
                                    if (grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        UltraGridRow resultRow_1 = grid_list.Rows.GetRowAtVisibleIndex(temp_row_vis_index);
                                        if (resultRow_1 != null)
                                        {
                                            resultRow_1.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            resultRow_1 = grid_list.Rows.GetRowAtVisibleIndex(grid_list.Rows.VisibleRowCount - 1);
                                            if (resultRow_1 != null)
                                            {
                                                resultRow_1.Activate();
                                                grid_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // No row is visible under the filters, so the grid is
                                        // rebound and the id is looked up in the fresh rows.
                                        grid_list.DataSource = null;
                                        grid_list.SetDataBinding(wo_HeaderList, "");
                                        resultRow = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (resultRow != null)
                                        {
                                            resultRow.Activate();
                                            grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (grid_list.Rows.Count > 0)
                                            {
                                                grid_list.Rows[0].Activate();
                                                grid_list.Rows[0].Selected = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With no column filters, a missing id means the grid doesn't
                                    // yet hold a row for it. Rebinding to wo_HeaderList picks up
                                    // rows added to the list since the last binding.
                                    grid_list.DataSource = null;
                                    grid_list.SetDataBinding(wo_HeaderList, "");
                                    resultRow = grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (resultRow != null)
                                    {
                                        resultRow.Activate();
                                        grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (grid_list.Rows.Count > 0)
                                        {
                                            grid_list.Rows[0].Activate();
                                            grid_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // Any failure in locating or activating rows is reported in an error
                            // box, and the search is dropped.
                            MessageBoxLandaroUtil.Show("Fejl!", ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }

            else if (mcTab.SelectedTab.Index == 1)
            {
                // Line search on tab 1 uses the in-memory line list of the current temp header
                // rather than a DataTable, and passes no key column.
                grid_lines.Focus();

                DialogResult dialogR = new DialogResult();
                string search_select = "";
                
                // The dialog gets a snapshot of WoLineTmp made by ToList, so it works on a
                // separate list of the same line objects.
                search_select = F5_search.search_of_work_order_tmp_lines(CurrentWo_TmpHeader.WoLineTmp.ToList(), "", ref dialogR);
                
                grid_lines.Focus();

                if (dialogR == DialogResult.OK)
                {
                    if (!string.IsNullOrEmpty(search_select))
                    {
                        try
                        {
                            bool search_trouble = false;

                            // ---- Gem liste og række som før ændring !
                            int temp_tab_index = mcTab.SelectedTab.Index;
                            // The position is saved as on the header tab, but only a direct match
                            // is acted on here.
                            int temp_row_index = 0;
                            int temp_row_vis_index = -1;
                            if (grid_lines.ActiveRow != null)
                            {
                                temp_row_index = grid_lines.ActiveRow.Index;
                                temp_row_vis_index = grid_lines.ActiveRow.VisibleIndex;
                            }

                            UltraGridRow resultRow = null;
                            // Search filtered out
                            foreach (UltraGridRow row in grid_lines.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow))
                            {
                                int ID;
                                // Same id match as on the header tab: unparseable or non-positive
                                // ids are skipped, and the first string-equal id wins.
                                Int32.TryParse(Convert.ToString(row.Cells["id"].Value), out ID);
                                if (ID > 0)
                                {
                                    if (ID.ToString() == search_select)
                                    {
                                        resultRow = row;
                                        break;
                                    }
                                }

                            }

                            // Row found
                            if (resultRow != null)
                            {

                                // A matched line is activated and selected with no filter
                                // handling. If nothing matches, the grid is left as it was.
                                resultRow.Activate();
                                grid_lines.ActiveRow.Selected = true;


                                // ---- Søg ikke valgt lige i række ---//
                                ScrollRowToMiddle(grid_lines.ActiveRow);

                            }
                            else
                            {

                            }

                        }
                        catch { }
                    }
                }
            }
            else
            { // ----- Ud af søgning ------//
                // Leaving the search from any other tab switches to the list tab first, so the
                // unload happens with tab 0 shown. The second argument names the caller.
                mcTab.SelectedTab = mcTab.Tabs[0];
                mcTab.ActiveTab = mcTab.Tabs[0];
                unload_wo(false, "ToolClick_search");
            }
        }

        #endregion

            #region After closing page settle salesItems if zero priced service order salesItem the service lines to salesItem
        /// <summary>
        /// Runs only when CustomerSetting01 is on and the order's CreatedFrom value is 5. Lines
        /// with Varetype 1 and a price of exactly zero have their cost times quantity added to the
        /// first line carrying the service's product number, and are then removed from
        /// _dtOpgLinjer.
        /// </summary>
        private void RemoveServiceZeroSalesPriceLines(DataTable _dtOpgLinjer)
        {
            if (developer_settings.CustomerSetting01)
            {
                if (CurrentWo_TmpHeader.CreatedFrom == 5)
                {
                    using (db_conn sql = new db_conn(Name))
                    {
                        DataTable dtService = new DataTable();
                        // The service is looked up by the header's ProjNr as text. Only the first
                        // returned row is used, and an empty result leaves the table unchanged.
                        dtService = db_service_func.get_service_by_service_no(Convert.ToString(CurrentWo_TmpHeader.ProjNr), sql.da);
                        if (dtService.Rows.Count > 0)
                        {
                            string ServiceProductNumber = Convert.ToString(dtService.Rows[0]["VareNr"]);
                            Int32 ZeroServiceLinesToSO = 0;
                            // Only a ZeroServiceLinesToSO value of exactly 1 turns this on. A null
                            // or non-numeric value parses to 0, and nothing happens.
                            Int32.TryParse(Convert.ToString(dtService.Rows[0]["ZeroServiceLinesToSO"]), out ZeroServiceLinesToSO);

                            // Hvis aftalt med kunden
                            // En vare til fast pris
                            if (ZeroServiceLinesToSO == 1)
                            {
                                // Each zero-priced Varetype 1 line adds its purchase price times
                                // quantity. A null purchase price counts as 0 and a null quantity
                                // as 1. For example, cost 50 with quantity 2 plus cost 30 with no
                                // quantity gives 100 + 30 = 130.
                                var varesSoldOut = _dtOpgLinjer.AsEnumerable()
                                    .Where(w => w.Field<Int16>("Varetype") == 1 && w.Field<decimal>("Pris") == new Decimal(0.00))
                                    .Select(r => new
                                    {
                                        Total = (r.Field<decimal?>("VareKøbsPris").HasValue ? r.Field<decimal>("VareKøbsPris") : 0) *
                                                (r.Field<decimal?>("Antal").HasValue ? r.Field<decimal>("Antal") : 1)
                                    })
                                    .ToList();

                                // The sum over an empty list is 0, so with no such lines the
                                // service line's cost is left unchanged.
                                decimal totalSumSoldOutVares = varesSoldOut.Sum(s => s.Total);

                                // Lägg på prislinjen
                                bool setValue = true;
                                // Only the first row whose VareNr equals the service product
                                // number takes the sum; the loop stops there. If no row matches,
                                // the sum is not stored anywhere, but the zero-priced lines are
                                // still deleted below.
                                foreach (DataRow row in _dtOpgLinjer.Rows)
                                {
                                    decimal VareKøbsPris;
                                    // Values are read through strings so that DBNull or
                                    // unparseable cells become 0 instead of throwing.
                                    decimal.TryParse(Convert.ToString(row["VareKøbsPris"]), out VareKøbsPris);
                                    decimal Pris;
                                    decimal.TryParse(Convert.ToString(row["Pris"]), out Pris);
                                    string varenr = Convert.ToString(row["VareNr"]);
                                    Int32 varetype;
                                    Int32.TryParse(Convert.ToString(row["Varetype"]), out varetype);

                                    // Serviceaftale hardware service serviceorder
                                    if (varenr == ServiceProductNumber && setValue)
                                    {
                                        // The added cost raises this line's purchase price without
                                        // changing its sales price. A cost of 200 with a sum of
                                        // 130 becomes 330.
                                        row["VareKøbsPris"] = VareKøbsPris + totalSumSoldOutVares;
                                        setValue = false;
                                        break;
                                    }
                                }

                                // The rows to delete are picked again with the same filter and
                                // copied into a list first, because deleting rows while
                                // enumerating the table would change the collection being walked.
                                var varesSoldOut1 = _dtOpgLinjer.AsEnumerable()
                                    .Where(p => p.Field<Int16>("Varetype") == 1 && p.Field<decimal>("Pris") == new Decimal(0.00))
                                    .ToList();
                                foreach (DataRow dr in varesSoldOut1)
                                {
                                    dr.Delete();
                                }
                                // AcceptChanges removes the deleted rows from the table for good
                                // and marks every remaining row as unchanged. Any added or
                                // modified state the rows had before this call is cleared too.
                                _dtOpgLinjer.AcceptChanges();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Calculation insert productsurcharge and servicesurcharge line

        private void AddLinesProductSurchargeAndServiceSurcharge_OLD(DataTable _dtOpgLinjer)
        {
        }

        /// <summary>
        /// Runs only when Setting04 is on. Each surcharge is built only when its header percentage
        /// is non-zero, its product exists, and the base total from CalcSurchageSalesPrice is
        /// non-zero. The new rows are copied into _dtOpgLinjer at the end, the product surcharge
        /// row first.
        /// </summary>
        private void AddLinesProductSurchargeAndServiceSurcharge(DataTable _dtOpgLinjer)
        {
            if (developer_settings.Setting04) // Beregn produkttillæg og servicetillæg på arbejdsordren som varelinje v/salg
            {
                DateTime LeveringsDato;
                // The latest delivery date among the order's lines becomes the date of the
                // surcharge lines. With no lines, or an unparseable value, TryParse leaves
                // DateTime.MinValue.
                DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.WoLineTmp.OrderByDescending(o => o.LeveringsDato).FirstOrDefault()?.LeveringsDato), out LeveringsDato);

                // These stay null unless a surcharge row is built. The final Rows.Add calls and
                // the numbering of the service row depend on that.
                DataRow drProduktLinje = null;
                DataRow drServiceLinje = null;

                if (CurrentWo_TmpHeader.ProductSurchargePct != Convert.ToDecimal(0.00)) // Produkttillæg
                {
                    using (db_conn sql = new db_conn(Name))
                    {
                        // The surcharge product is looked up by the number stored on the header.
                        // If no row is found, no product surcharge line is added.
                        DataTable dtProdukt = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ProductSurchargeProduct,
                                                                            inventory_settings.product_active_if_not_active,
                                                                            sql.da, sql.cn);
                        if (dtProdukt.Rows.Count > 0)
                        {
                            Int32 Salgsmomskode;
                            // The product's sales VAT code is parsed through a string, so a
                            // missing value gives 0.
                            Int32.TryParse(Convert.ToString(dtProdukt.Rows[0]["Salgsmomskode"]), out Salgsmomskode);

                            decimal totalCostPriceAmountLineType0Varetype10 = 0;
                            decimal totalListPriceAmountLineType0Varetype10 = 0;
                            // The first argument is 0 here and 1 in the service block. The two out
                            // values are the cost and list totals that the surcharge percentage is
                            // applied to.
                            CalcSurchageSalesPrice(0, _dtOpgLinjer,
                                                   out totalCostPriceAmountLineType0Varetype10,
                                                   out totalListPriceAmountLineType0Varetype10);

                            Int32 Antal = 1;
                            // A negative base total means a credit. The totals are made positive,
                            // and the quantity of -1 carries the sign. For example, a cost total
                            // of -200 becomes 200 with Antal -1.
                            if (totalCostPriceAmountLineType0Varetype10 < 0) // Godskrivning
                            {
                                totalCostPriceAmountLineType0Varetype10 = Math.Abs(totalCostPriceAmountLineType0Varetype10);
                                totalListPriceAmountLineType0Varetype10 = Math.Abs(totalListPriceAmountLineType0Varetype10);
                                Antal = -1;
                            }

                            // A zero base gives no surcharge line.
                            if (totalCostPriceAmountLineType0Varetype10 != Convert.ToDecimal(0.00))
                            {
                                drProduktLinje = _dtOpgLinjer.NewRow();
                                // The row is not yet in the table, so its number is the position
                                // after the current last row, Rows.Count + 1.
                                AddDataRowLine(drProduktLinje, _dtOpgLinjer.Rows.Count + 1);
                                // Column values are taken from the looked-up product first; the
                                // fields set after this override them for the surcharge.
                                FillDataRowLine(drProduktLinje, dtProdukt);
                                drProduktLinje["LeveringsDato"] = LeveringsDato;
                                drProduktLinje["LinieType"] = "1";
                                drProduktLinje["VareNr"] = CurrentWo_TmpHeader.ProductSurchargeProduct;
                                drProduktLinje["Betegnelse"] = CurrentWo_TmpHeader.ProductSurchargeText;
                                drProduktLinje["Antal"] = Antal;

                                decimal kostprice = new Decimal(0.00);
                                decimal listprice = new Decimal(0.00);
                                decimal varesamlet = new Decimal(0.00);

                                Int32 tax_code;
                                Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);
                                decimal MomsPct;
                                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out MomsPct);
                                decimal ProductSurchargePct;
                                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ProductSurchargePct), out ProductSurchargePct);

                                decimal Pris = new Decimal(0.00);
                                decimal LinjeTotalRV = new Decimal(0.00);
                                decimal Moms = new Decimal(0.00);
                                decimal MomsRV = new Decimal(0.00);
                                decimal momsGrundlag = new Decimal(0.00);
                                decimal varesamletmoms = new Decimal(0.00);

                                // CalcTotalLine turns quantity and totals into a price and a
                                // list-price line total. Both are then scaled by the percentage.
                                // For example, a base of 1000 at 5 percent gives 50.
                                GlobalFunctionsFunc.CalcTotalLine(Antal, totalCostPriceAmountLineType0Varetype10,
                                                                          totalListPriceAmountLineType0Varetype10,
                                                                          varesamlet, ref Pris, ref LinjeTotalRV);
                                Pris = Pris * (ProductSurchargePct / 100);
                                LinjeTotalRV = LinjeTotalRV * (ProductSurchargePct / 100);

                                // VAT is worked out from the surcharge price, the product's sales
                                // VAT code and the header's VAT percentage. The results are
                                // returned through the ref variables.
                                GlobalFunctionsFunc.CalcVatAmountSalesItem(
                                        Pris,
                                        LinjeTotalRV,
                                        0,
                                        0,
                                        Salgsmomskode,
                                        MomsPct,
                                        ref Moms, ref MomsRV, ref momsGrundlag, ref varesamletmoms);

                                // The price and line total columns get the same amounts, since the
                                // line holds one surcharge amount with quantity 1 or -1.
                                drProduktLinje["pris"] = Pris;
                                drProduktLinje["prisRV"] = LinjeTotalRV;
                                drProduktLinje["ialt"] = Pris;
                                drProduktLinje["ialtRV"] = LinjeTotalRV;

                                drProduktLinje["Moms"] = Moms;
                                drProduktLinje["MomsRV"] = MomsRV;

                                decimal solgtVareKøbspris = new decimal(0.00);

                                // Beregn avance Sales_set_forms
                                if (sales_settings.cal_avance_from == "cost_price")
                                    solgtVareKøbspris = kostprice;
                                else if (sales_settings.cal_avance_from == "list_price")
                                    solgtVareKøbspris = listprice;

                                // Avance is the markup in percent over the chosen base price: a
                                // price of 100 over a base of 80 gives (100/80 - 1) * 100 = 25. A
                                // zero base would divide by zero, so the value is set to 100
                                // instead.
                                if (solgtVareKøbspris != Convert.ToDecimal(0.00))
                                    drProduktLinje["avance"] = (((Pris / solgtVareKøbspris) - 1) * 100);
                                else
                                    drProduktLinje["avance"] = 100;
                            }
                        }
                    }
                }

                // Service surcharge
                if (CurrentWo_TmpHeader.ServiceSurchargePct != Convert.ToDecimal(0.00)) // Servicetillæg
                {
                    // Same steps as for the product surcharge, using the service surcharge
                    // product, text and percentage.
                    using (db_conn sql = new db_conn(Name))
                    {
                        DataTable dtProdukt = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ServiceSurchargeProduct,
                                                                            inventory_settings.product_active_if_not_active,
                                                                            sql.da, sql.cn);
                        if (dtProdukt.Rows.Count > 0)
                        {
                            Int32 Salgsmomskode;
                            Int32.TryParse(Convert.ToString(dtProdukt.Rows[0]["Salgsmomskode"]), out Salgsmomskode);

                            decimal totalCostPriceAmountLineType0Varetype10 = 0;
                            decimal totalListPriceAmountLineType0Varetype10 = 0;
                            // Called with 1 to get the base totals for the service surcharge.
                            CalcSurchageSalesPrice(1, _dtOpgLinjer,
                                                   out totalCostPriceAmountLineType0Varetype10,
                                                   out totalListPriceAmountLineType0Varetype10);

                            Int32 Antal = 1;
                            // A negative base is again a credit: positive totals with quantity -1.
                            if (totalCostPriceAmountLineType0Varetype10 < 0) // Godskrivning
                            {
                                totalCostPriceAmountLineType0Varetype10 = Math.Abs(totalCostPriceAmountLineType0Varetype10);
                                totalListPriceAmountLineType0Varetype10 = Math.Abs(totalListPriceAmountLineType0Varetype10);
                                Antal = -1;
                            }

                            if (totalCostPriceAmountLineType0Varetype10 != Convert.ToDecimal(0.00))
                            {
                                drServiceLinje = _dtOpgLinjer.NewRow();
                                // A product surcharge row built above is not yet in the table, so
                                // it takes Rows.Count + 1. The service row then takes Rows.Count +
                                // 2 to follow it; with no product row it takes Rows.Count + 1.
                                AddDataRowLine(drServiceLinje, _dtOpgLinjer.Rows.Count + (drProduktLinje != null ? 2 : 1));
                                FillDataRowLine(drServiceLinje, dtProdukt);
                                drServiceLinje["LeveringsDato"] = LeveringsDato;
                                drServiceLinje["LinieType"] = "1";
                                drServiceLinje["VareNr"] = CurrentWo_TmpHeader.ServiceSurchargeProduct;
                                drServiceLinje["Betegnelse"] = CurrentWo_TmpHeader.ServiceSurchargeText;
                                drServiceLinje["Antal"] = Antal;
                                // Unlike the product surcharge line, this line also stores the
                                // product's sales VAT code in VareMomsKode.
                                drServiceLinje["VareMomsKode"] = Salgsmomskode;

                                decimal kostprice = new Decimal(0.00);
                                decimal listprice = new Decimal(0.00);
                                decimal varesamlet = new Decimal(0.00);

                                Int32 tax_code;
                                Int32.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);
                                decimal MomsPct;
                                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out MomsPct);
                                decimal ServiceSurchargePct;
                                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ServiceSurchargePct), out ServiceSurchargePct);

                                decimal Pris = new Decimal(0.00);
                                decimal LinjeTotalRV = new Decimal(0.00);
                                decimal Moms = new Decimal(0.00);
                                decimal MomsRV = new Decimal(0.00);
                                decimal momsGrundlag = new Decimal(0.00);
                                decimal varesamletmoms = new Decimal(0.00);

                                GlobalFunctionsFunc.CalcTotalLine(Antal, totalCostPriceAmountLineType0Varetype10,
                                                                          totalListPriceAmountLineType0Varetype10,
                                                                          varesamlet, ref Pris, ref LinjeTotalRV);
                                // The service percentage scales the computed price and line total
                                // in the same way: a base of 1000 at 10 percent gives 100.
                                Pris = Pris * (ServiceSurchargePct / 100);
                                LinjeTotalRV = LinjeTotalRV * (ServiceSurchargePct / 100);

                                GlobalFunctionsFunc.CalcVatAmountSalesItem(
                                        Pris,
                                        LinjeTotalRV,
                                        0,
                                        0,
                                        Salgsmomskode,
                                        MomsPct,
                                        ref Moms, ref MomsRV, ref momsGrundlag, ref varesamletmoms);

                                drServiceLinje["pris"] = Pris;
                                drServiceLinje["prisRV"] = LinjeTotalRV;
                                drServiceLinje["ialt"] = Pris;
                                drServiceLinje["ialtRV"] = LinjeTotalRV;

                                drServiceLinje["Moms"] = Moms;
                                drServiceLinje["MomsRV"] = MomsRV;

                                decimal solgtVareKøbspris = new decimal(0.00);

                                // Beregn avance Sales_set_forms
                                if (sales_settings.cal_avance_from == "cost_price")
                                    solgtVareKøbspris = kostprice;
                                else if (sales_settings.cal_avance_from == "list_price")
                                    solgtVareKøbspris = listprice;

                                // Same markup formula as above, with 100 used when the base price
                                // is zero.
                                if (solgtVareKøbspris != Convert.ToDecimal(0.00))
                                    drServiceLinje["avance"] = (((Pris / solgtVareKøbspris) - 1) * 100);
                                else
                                    drServiceLinje["avance"] = 100;
                            }
                        }
                    }
                }

                // Rows are added only after both surcharges are computed, so the service surcharge
                // base from CalcSurchageSalesPrice does not include the product surcharge row.
                // Adding the ItemArray puts a new row with the same values into the table.
                if (drProduktLinje != null) _dtOpgLinjer.Rows.Add(drProduktLinje.ItemArray);
                if (drServiceLinje != null) _dtOpgLinjer.Rows.Add(drServiceLinje.ItemArray);
            }
        }
        #endregion


    }
}
