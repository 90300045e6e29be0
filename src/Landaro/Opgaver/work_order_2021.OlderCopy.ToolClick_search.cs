/*
 * Backs a work-order screen: one routine lets the user pick a work order in a search dialog and
 * then tries to select that order in the grid_list grid, and three routines rework a DataTable of
 * order lines. The search routine first forces the first tab, then matches the returned id against
 * the grid's rows. Depending on whether the row is found, filtered out or missing, it selects it,
 * returns to the previously active row, or rebinds the grid to wo_HeaderList.
 * RemoveServiceZeroSalesPriceLines moves the cost of zero-price service lines onto one line and
 * deletes them. AddLinesProductSurchargeAndServiceSurcharge appends up to two surcharge lines, and
 * CalcSurchageSalesPrice_OLD sums line totals by product type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Landaro.Opgaver
{ 
    partial class work_order_2021
    {
        /// <summary>
        /// Opens the work-order search and selects the chosen order in grid_list, keeping a
        /// sensible active row when the order cannot be shown; any exception after the id is chosen
        /// is reported in a message box.
        /// </summary>
        private void ToolClick_search()
        {
            int index = this.mcTab.SelectedTab.Index;
            // The search works on the list tab, so any other tab is left first and unload_wo is
            // called with the caller name "ToolClick_search".
            if (this.mcTab.SelectedTab.Index != 0)
            {
                this.mcTab.SelectedTab = mcTab.Tabs[0];
                this.mcTab.ActiveTab = mcTab.Tabs[0];
                unload_wo(false, "ToolClick_search");
            }

            this.grid_list.Focus();
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.DialogResult.None;
            string search_select = "";

            // The dialog gets wo_HeaderList converted to a DataTable with "id" as the key column;
            // it returns the chosen id as a string and reports through dialogResult whether the
            // user confirmed.
            search_select = Functions.F5_search.search_of_work_orders(Utilities.ListConverter.ListConverter_ToDataTable(this.wo_HeaderList), "", ref dialogResult, "id", false);
            this.grid_list.Focus();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (!string.IsNullOrEmpty(search_select))
                {
                    try
                    {
                        bool Is_filter_reset = false;
                        int currentTabRow = this.mcTab.SelectedTab.Index;
                        int currentListRow = 0;
                        // A visible index of -1 marks "no active row"; it is kept so the user's
                        // place can be restored if the searched order cannot be shown.
                        int currentVisibleListRow = -1;
                        if (grid_list.ActiveRow != null)
                        {
                            currentListRow = this.grid_list.ActiveRow.Index;
                            currentVisibleListRow = this.grid_list.ActiveRow.VisibleIndex;
                        }
                        if (currentTabRow != 0)
                        {
                            this.mcTab.SelectedTab = mcTab.Tabs[currentTabRow];
                            this.mcTab.ActiveTab = mcTab.Tabs[currentTabRow];
                        }
                        Infragistics.Win.UltraWinGrid.UltraGridRow gr = null;
                        // Walks every data row of the grid rather than only the visible ones, so
                        // an order hidden by a column filter can still be found and recognised as
                        // filtered out.
                        foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in this.grid_list.Rows.GetRowEnumerator(Infragistics.Win.UltraWinGrid.GridRowType.DataRow, null, null))
                        {
                            int fuid_id = 0;
                            // The cell value is parsed to an int and turned back into text before
                            // comparing, so only positive ids match; for example, a cell holding
                            // 42 matches "42", while an id of 0 or a non-numeric cell never
                            // matches.
                            int.TryParse(Convert.ToString(row.Cells["id"].Value), out fuid_id);
                            if (fuid_id > 0 && fuid_id.ToString() == search_select)
                            {
                                gr = row;
                                break;
                            }
                        }
                        // Found and visible means the row is simply activated; found but filtered
                        // out falls through to the restore logic below.
                        if (gr != null)
                        {
                            if (!gr.IsFilteredOut)
                            {
                                gr.Activate();
                                this.grid_list.ActiveRow.Selected = true;
                            }
                            else if (gr.IsFilteredOut)
                            {
                                System.Windows.Forms.DialogResult dialogR = System.Windows.Forms.DialogResult.No;
                                if (Is_filter_reset)
                                {
                                    if (this.grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        dialogR = Utilities.MessageBoxLandaroUtil.
                                        Show("Information!", "Arbejdsordre [" + search_select + "] er oprettet, men vises ikke i liste\nVil du nulstille filter?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                                        if (dialogR == System.Windows.Forms.DialogResult.Yes)
                                        {
                                            this.grid_list.DataSource = null;
                                            this.grid_list.SetDataBinding(this.wo_HeaderList, "");

                                            gr = this.grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                            if (gr != null)
                                            {
                                                gr.Activate();
                                                this.grid_list.ActiveRow.Selected = true;
                                            }
                                            else
                                            {
                                                if (this.grid_list.Rows.Count > 0)
                                                {
                                                    this.grid_list.Rows[0].Activate();
                                                    this.grid_list.Rows[0].Selected = true;
                                                }
                                            }

                                        }
                                    }
                                    Is_filter_reset = false;
                                }
                                // When the order stays hidden, the selection goes back to where
                                // the user was before the search.
                                if (dialogR == System.Windows.Forms.DialogResult.No)
                                {
                                    if (this.grid_list.Rows.VisibleRowCount > 0)
                                    {
                                        // Tries the row at the saved visible index first; if
                                        // nothing comes back (for example when the index was -1),
                                        // the last visible row, at VisibleRowCount - 1, is used
                                        // instead.
                                        Infragistics.Win.UltraWinGrid.UltraGridRow gr_old = this.grid_list.Rows.GetRowAtVisibleIndex(currentVisibleListRow);
                                        if (gr_old != null)
                                        {
                                            gr_old.Activate();
                                            this.grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            gr_old = this.grid_list.Rows.GetRowAtVisibleIndex(this.grid_list.Rows.VisibleRowCount - 1);
                                            if (gr_old != null)
                                            {
                                                gr_old.Activate();
                                                this.grid_list.ActiveRow.Selected = true;
                                            }
                                        }
                                    }
                                    else
                                    {

                                        // With no visible rows left, the grid is unbound and bound
                                        // again to wo_HeaderList, then the order is looked up by
                                        // the raw text of its "id" cell, falling back to the first
                                        // row.
                                        this.grid_list.DataSource = null;
                                        this.grid_list.SetDataBinding(this.wo_HeaderList, "");

                                        gr = this.grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                        if (gr != null)
                                        {
                                            gr.Activate();
                                            this.grid_list.ActiveRow.Selected = true;
                                        }
                                        else
                                        {
                                            if (this.grid_list.Rows.Count > 0)
                                            {
                                                this.grid_list.Rows[0].Activate();
                                                this.grid_list.Rows[0].Selected = true;
                                            }
                                        }

                                    }
                                }
                            }
                            // Whatever row ended up active is scrolled toward the middle of the
                            // grid, but only when the order was found in the first pass.
                            ScrollRowToMiddle(this.grid_list.ActiveRow);

                        }
                        else
                        {
                            //Ugyldigt filter 
                            if (this.grid_list.DisplayLayout.Bands[0].ColumnFilters.Count > 0)
                            {
                                // The order was not in the grid and band 0 has column filters, so
                                // the previous row is restored as above, using the saved visible
                                // index or else the last visible row.
                                if (this.grid_list.Rows.VisibleRowCount > 0)
                                {
                                    Infragistics.Win.UltraWinGrid.UltraGridRow gr_old = this.grid_list.Rows.GetRowAtVisibleIndex(currentVisibleListRow);
                                    if (gr_old != null)
                                    {
                                        gr_old.Activate();
                                        this.grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        gr_old = this.grid_list.Rows.GetRowAtVisibleIndex(this.grid_list.Rows.VisibleRowCount - 1);
                                        if (gr_old != null)
                                        {
                                            gr_old.Activate();
                                            this.grid_list.ActiveRow.Selected = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // No rows are visible under the filters, so the grid is
                                    // rebound to wo_HeaderList and the order is searched again,
                                    // with the first row as the fallback.
                                    this.grid_list.DataSource = null;
                                    this.grid_list.SetDataBinding(this.wo_HeaderList, "");
                                    gr = this.grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                    if (gr != null)
                                    {
                                        gr.Activate();
                                        this.grid_list.ActiveRow.Selected = true;
                                    }
                                    else
                                    {
                                        if (this.grid_list.Rows.Count > 0)
                                        {
                                            this.grid_list.Rows[0].Activate();
                                            this.grid_list.Rows[0].Selected = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // No column filters are set and the order was still not found, so
                                // the grid is rebound to wo_HeaderList, which may now hold the
                                // order, and the lookup is repeated.
                                this.grid_list.DataSource = null;
                                this.grid_list.SetDataBinding(this.wo_HeaderList, "");
                                gr = this.grid_list.Rows.FirstOrDefault(r => r.Cells["id"].Value.ToString() == search_select);
                                if (gr != null)
                                {
                                    gr.Activate();
                                    this.grid_list.ActiveRow.Selected = true;
                                }
                                else
                                {
                                    if (this.grid_list.Rows.Count > 0)
                                    {
                                        this.grid_list.Rows[0].Activate();
                                        this.grid_list.Rows[0].Selected = true;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure during row matching or rebinding ends here; the message text
                        // comes straight from the exception.
                        Utilities.MessageBoxLandaroUtil.Show("Fejl!", ex.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }

                }
            }

            return;

        }

        /// <summary>
        /// Folds the cost of zero-priced service lines into the fixed-price service line and
        /// removes them, acting only under CustomerSetting01, for headers with CreatedFrom 5, and
        /// when the service record has ZeroServiceLinesToSO set to 1.
        /// </summary>
        private void RemoveServiceZeroSalesPriceLines(System.Data.DataTable _dtOpgLinjer)
        {
            if (Parameters.developer_settings.CustomerSetting01)
            {

                if (this.CurrentWo_TmpHeader.CreatedFrom == 5) //kun service
                {
                    using (DAL.db_conn db = new DAL.db_conn(this.Name))
                    {
                        System.Data.DataTable _dt = new System.Data.DataTable();
                        // The service is looked up by the header's ProjNr; its VareNr names the
                        // line that receives the moved cost.
                        _dt = DAL.db_service_func.get_service_by_service_no(System.Convert.ToString(this.CurrentWo_TmpHeader.ProjNr), db.da);
                        if (_dt.Rows.Count > 0)
                        {
                            string FixedServicePriceProduct = System.Convert.ToString(_dt.Rows[0]["VareNr"]);
                            int ZeroServiceLinesToSO = 0;
                            // A missing or non-numeric flag parses to 0, which leaves the lines
                            // untouched.
                            int.TryParse(System.Convert.ToString(_dt.Rows[0]["ZeroServiceLinesToSO"]), out ZeroServiceLinesToSO);
                            if (ZeroServiceLinesToSO == 1)
                            {
                                // Each line with Varetype 1 and price 0 contributes cost times
                                // quantity, with a null cost counted as 0 and a null quantity as
                                // 1; for example, cost 50 with quantity 2 plus cost 30 with no
                                // quantity gives 100 + 30 = 130.
                                var _list = (from DataRow r in _dtOpgLinjer.AsEnumerable()
                                             where r.Field<Int16>("Varetype") == 1 && r.Field<decimal>("Pris") == 0.00M
                                             select new { CostPrice = (r.Field<decimal?>("VareKøbsPris") != null ? r.Field<decimal>("VareKøbsPris") : 0.00M) * (r.Field<decimal?>("Antal") != null ? r.Field<decimal>("Antal") : 1.00M) }).ToList();
                                decimal _sumCostLine = _list.Sum(s => s.CostPrice);
                                Boolean _IsPriceLineFound = true;
                                // Only the first line whose VareNr equals the service product gets
                                // the summed cost added to its own cost; if no line matches, the
                                // zero-price lines are still deleted below without their cost
                                // being moved.
                                foreach (DataRow MyRow in _dtOpgLinjer.Rows)
                                {
                                    decimal VareKøbsPris = 0.00M; decimal.TryParse(Convert.ToString(MyRow["VareKøbsPris"]), out VareKøbsPris);
                                    decimal Pris = 0.00M; decimal.TryParse(Convert.ToString(MyRow["Pris"]), out Pris);
                                    string VareNr = Convert.ToString(MyRow["VareNr"]);
                                    int Varetype = 0;
                                    int.TryParse(Convert.ToString(MyRow["Varetype"]), out Varetype);
                                    if (VareNr == FixedServicePriceProduct && _IsPriceLineFound)
                                    {
                                        MyRow["VareKøbsPris"] = VareKøbsPris + _sumCostLine;
                                        _IsPriceLineFound = false;
                                        break;
                                    }
                                }

                                // The matching rows are collected into a list first so the table
                                // is not enumerated while rows are being marked deleted.
                                var rows = (from p in _dtOpgLinjer.AsEnumerable() where p.Field<Int16>("Varetype") == 1 && p.Field<decimal>("Pris") == 0.00M select p).ToList();
                                foreach (var row in rows)
                                {
                                    row.Delete();
                                }
                                // AcceptChanges makes the deletions final, removing the deleted
                                // rows from _dtOpgLinjer instead of leaving them in a deleted
                                // state.
                                _dtOpgLinjer.AcceptChanges();
                            }
                        }
                    }
                }
            }
        }

        private void AddLinesProductSurchargeAndServiceSurcharge_OLD(System.Data.DataTable _dtOpgLinjer)
        {
        }

        /// <summary>
        /// Under Setting04, appends a product surcharge line and/or a service surcharge line, each
        /// priced as the header's percentage of a base amount taken from the existing lines.
        /// </summary>
        private void AddLinesProductSurchargeAndServiceSurcharge(System.Data.DataTable _dtOpgLinjer)
        {

            if (Parameters.developer_settings.Setting04)
            {
                DateTime tmpDelDate;
                // Takes the latest LeveringsDato among the header's temporary lines; with no lines
                // the value converts to an empty string, TryParse fails and the date stays
                // DateTime.MinValue.
                DateTime.TryParse(System.Convert.ToString((CurrentWo_TmpHeader.WoLineTmp.OrderByDescending(o => o.LeveringsDato).FirstOrDefault()?.LeveringsDato)), out tmpDelDate);

                System.Data.DataRow _dr = null;
                System.Data.DataRow _dr2 = null;
                // Either surcharge needs a nonzero percentage on the header and an existing
                // product record; otherwise that surcharge line is skipped.
                if (this.CurrentWo_TmpHeader.ProductSurchargePct != 0)
                {
                    using (DAL.db_conn db = new DAL.db_conn(this.Name))
                    {
                        System.Data.DataTable _dt = DAL.db_products_func.get_product_by_no(this.CurrentWo_TmpHeader.ProductSurchargeProduct, Parameters.inventory_settings.product_active_if_not_active, db.da, db.cn);
                        if (_dt.Rows.Count > 0)
                        {
                            // The product surcharge passes 0 as the first argument to
                            // CalcSurchageSalesPrice and the service surcharge passes 1; a zero
                            // base amount adds no line.
                            decimal SalesPriceLinesAmount = CalcSurchageSalesPrice(0, _dtOpgLinjer);
                            if (SalesPriceLinesAmount != 0.00M)
                            {
                                _dr = _dtOpgLinjer.NewRow();
                                // New rows stay detached until the end of the method, so the line
                                // number is the current row count plus one.
                                AddDataRowLine(_dr, _dtOpgLinjer.Rows.Count + 1);
                                FillDataRowLine(_dr, _dt);
                                _dr["LeveringsDato"] = tmpDelDate;
                                _dr["LinieType"] = "1";
                                _dr["VareNr"] = this.CurrentWo_TmpHeader.ProductSurchargeProduct;
                                _dr["Betegnelse"] = this.CurrentWo_TmpHeader.ProductSurchargeText;
                                _dr["Antal"] = 1;

                                decimal CostPrice = 0.00M;
                                decimal Pris = 0.00M;
                                decimal InclPrice = 0.00M;
                                int TaxCode = 0;
                                int.TryParse(System.Convert.ToString(this.CurrentWo_TmpHeader.tax_code), out TaxCode);
                                decimal VATPCT = 0.00M;
                                decimal.TryParse(System.Convert.ToString(this.CurrentWo_TmpHeader.MomsPct), out VATPCT);
                                decimal VATAmountLine = 0.00M;
                                decimal Surcharge_Pct = 0.00M;
                                decimal.TryParse(System.Convert.ToString(this.CurrentWo_TmpHeader.ProductSurchargePct), out Surcharge_Pct);
                                decimal Moms = 0.00M;
                                decimal Paragraf42 = 0.00M;
                                decimal Paragraf43 = 0.00M;
                                decimal Paragraf44 = 0.00M;
                                // The base amount becomes the surcharge itself; for example, a
                                // base of 2000 at 5 percent gives 2000 × 5 / 100 = 100.
                                SalesPriceLinesAmount = SalesPriceLinesAmount * (Surcharge_Pct / 100.00M);
                                decimal _Value1 = SalesPriceLinesAmount;
                                decimal _Value2 = SalesPriceLinesAmount;
                                decimal _Value3 = 0.00M;
                                decimal _Value4 = 0.00M;
                                // The surcharge is passed as both the first and second value with
                                // the other two at zero, and of the ref results only Paragraf42 is
                                // written to the line's Moms column.
                                Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(_Value1,
                                                                                    _Value2,
                                                                                    _Value3,
                                                                                    _Value4,
                                                                                    TaxCode,
                                                                                    VATPCT,
                                                                                    ref Moms,
                                                                                    ref Paragraf42,
                                                                                    ref Paragraf43,
                                                                                    ref Paragraf44);
                                // The quantity is 1, so the unit price and the line total are the
                                // same surcharge amount.
                                _dr["pris"] = SalesPriceLinesAmount;
                                _dr["ialt"] = SalesPriceLinesAmount;
                                _dr["Moms"] = Paragraf42;
                                decimal _Costprice = 0.00M;

                                // The base for the avance column follows the sales setting
                                // cal_avance_from: "cost_price" uses CostPrice, "list_price" uses
                                // Pris, and any other value leaves it at zero.
                                if (Parameters.sales_settings.cal_avance_from == "cost_price")
                                    _Costprice = CostPrice;
                                else if (Parameters.sales_settings.cal_avance_from == "list_price")
                                    _Costprice = Pris;

                                // Avance is sales over base, minus one, as a percentage: 150
                                // against a base of 100 gives (1.5 − 1) × 100 = 50, and a zero
                                // base writes 100.
                                if (_Costprice != 0.00M)
                                    _dr["avance"] = ((SalesPriceLinesAmount / _Costprice) - 1.00M) * 100.00M;
                                else
                                    _dr["avance"] = 100;
                            }
                        }
                    }
                }
                // The service surcharge repeats the product steps with the header's service
                // surcharge product, text and percentage.
                if (this.CurrentWo_TmpHeader.ServiceSurchargePct != 0)
                {
                    using (DAL.db_conn db = new DAL.db_conn(this.Name))
                    {
                        System.Data.DataTable _dt2 = DAL.db_products_func.get_product_by_no(this.CurrentWo_TmpHeader.ServiceSurchargeProduct, Parameters.inventory_settings.product_active_if_not_active, db.da, db.cn);
                        if (_dt2.Rows.Count > 0)
                        {
                            decimal SalesPriceLinesAmount = CalcSurchageSalesPrice(1, _dtOpgLinjer);
                            if (SalesPriceLinesAmount != 0.00M)
                            {
                                _dr2 = _dtOpgLinjer.NewRow();
                                // The product surcharge row has not been added to the table yet,
                                // so when it exists the service line is numbered two past the
                                // current count; for example, with 4 rows the lines are 5 and 6.
                                AddDataRowLine(_dr2, _dtOpgLinjer.Rows.Count + (_dr != null ? 2 : 1));
                                FillDataRowLine(_dr2, _dt2);
                                _dr2["LeveringsDato"] = tmpDelDate;
                                _dr2["LinieType"] = "1";
                                _dr2["VareNr"] = this.CurrentWo_TmpHeader.ServiceSurchargeProduct;
                                _dr2["Betegnelse"] = this.CurrentWo_TmpHeader.ServiceSurchargeText;
                                _dr2["Antal"] = 1;

                                decimal CostPrice = 0.00M;
                                decimal Pris = 0.00M;
                                decimal InclPrice = 0.00M;
                                int TaxCode = 0;
                                int.TryParse(System.Convert.ToString(this.CurrentWo_TmpHeader.tax_code), out TaxCode);
                                decimal VATPCT = 0.00M;
                                decimal.TryParse(System.Convert.ToString(this.CurrentWo_TmpHeader.MomsPct), out VATPCT);
                                decimal VATAmountLine = 0.00M;
                                decimal Surcharge_Pct = 0.00M;
                                decimal.TryParse(System.Convert.ToString(this.CurrentWo_TmpHeader.ServiceSurchargePct), out Surcharge_Pct);
                                decimal Moms = 0.00M;
                                decimal Paragraf42 = 0.00M;
                                decimal Paragraf43 = 0.00M;
                                decimal Paragraf44 = 0.00M;
                                // Same arithmetic as the product surcharge: base amount times
                                // ServiceSurchargePct / 100.
                                SalesPriceLinesAmount = SalesPriceLinesAmount * (Surcharge_Pct / 100.00M);
                                decimal _Value1 = SalesPriceLinesAmount;
                                decimal _Value2 = SalesPriceLinesAmount;
                                decimal _Value3 = 0.00M;
                                decimal _Value4 = 0.00M;
                                Functions.GlobalFunctionsFunc.CalcVatAmountSalesItem(_Value1,
                                                                                    _Value2,
                                                                                    _Value3,
                                                                                    _Value4,
                                                                                    TaxCode,
                                                                                    VATPCT,
                                                                                    ref Moms,
                                                                                    ref Paragraf42,
                                                                                    ref Paragraf43,
                                                                                    ref Paragraf44);


                                _dr2["pris"] = SalesPriceLinesAmount;
                                _dr2["ialt"] = SalesPriceLinesAmount;
                                _dr2["Moms"] = Paragraf42;
                                decimal _Costprice = 0.00M;

                                if (Parameters.sales_settings.cal_avance_from == "cost_price")
                                    _Costprice = CostPrice;
                                else if (Parameters.sales_settings.cal_avance_from == "list_price")
                                    _Costprice = Pris;

                                // The inner zero check repeats the outer guard, so a zero base
                                // still ends in the fixed value 100.
                                if (_Costprice != 0.00M)
                                    _dr2["avance"] = (((SalesPriceLinesAmount / (_Costprice == 0 ? 1 : _Costprice)) - 1.00M) * 100.00M);
                                else
                                    _dr2["avance"] = 100;
                            }
                        }
                    }
                }
                // The rows are added only now, product surcharge first, each as a new row built
                // from the detached row's values, so both rows exist together only after both were
                // built.
                if (_dr != null)
                    _dtOpgLinjer.Rows.Add(_dr.ItemArray);
                if (_dr2 != null)
                    _dtOpgLinjer.Rows.Add(_dr2.ItemArray);
            }
        }

        /// <summary>
        /// Sums the Ialt totals of lines with LinieType 1 whose type belongs to the set chosen by
        /// ProductType, and also counts Varetype 10 lines whose product, looked up in
        /// GlobalVar._dtStaticVare, has a type in that set.
        /// </summary>
        private decimal CalcSurchageSalesPrice_OLD(int ProductType, System.Data.DataTable _dtOpgLinjer)
        {
            //ProductType 0 = Product
            //ProductType 1 = Service

            decimal SalesPriceLinesAmount = 0.00M;
            decimal SalesPriceAssembleLinesAmount = 0.00M;
            List<int> ServiceArray = new List<int>();
            // Any ProductType other than 0 or 1 leaves the set empty, so the method returns 0.
            if (ProductType == 0)
            {
                ServiceArray.Add(0);
                ServiceArray.Add(3);
                ServiceArray.Add(5);
            }
            else if (ProductType == 1)
            {
                ServiceArray.Add(1);//Service
            }
            if (ServiceArray.Count > 0)
            {
                // Type 4 joins the set only for the ProductType that equals the inventory setting
                // assemble_product_type_on_lines.
                if (Parameters.inventory_settings.assemble_product_type_on_lines == ProductType)
                    ServiceArray.Add(4);//Sammensat
                // A null Varetype counts as 0, so such lines count toward the product total
                // (ProductType 0) but never toward the service total.
                SalesPriceLinesAmount = _dtOpgLinjer.AsEnumerable().Where(w =>
                                    (w.Field<Int16>("LinieType") == 1 && ServiceArray.Contains(w.Field<Int16?>("Varetype") != null ? w.Field<Int16>("Varetype") : 0)))
                                    .Sum(s => s.Field<decimal>("Ialt"));

                // Varetype 10 lines are not judged by their own type; each one's number and total
                // are collected so the type can be read from the product table.
                List<Tuple<string, decimal>> _list_assemble = (from DataRow r in _dtOpgLinjer.AsEnumerable()
                                                               where r.Field<Int16>("LinieType") == 1 && r.Field<Int16>("Varetype") == 10
                                                               select new Tuple<string, decimal>(r.Field<string>("VareNr"), r.Field<decimal>("Ialt"))).ToList();

                foreach (var item in _list_assemble)
                {
                    // The product type is read as text from the static product table and parsed;
                    // an unparsable value becomes 0.
                    Tuple<string, string, string> prod_info = (from DataRow r in Utilities.GlobalVar._dtStaticVare.AsEnumerable()
                                                               where r.Field<string>("VareNr") == item.Item1
                                                               select new Tuple<string, string, string>(r.Field<string>("VareNr"), r.Field<string>("Navn"), r.Field<string>("VareType"))).FirstOrDefault();
                    int Varetype = 0;
                    int.TryParse(System.Convert.ToString(prod_info.Item3), out Varetype);
                    if (ServiceArray.Contains(Varetype))
                        SalesPriceAssembleLinesAmount += item.Item2;
                }
            }
            // Worked case for ProductType 0: a type 0 line with Ialt 100, a type 1 line with 50,
            // and a Varetype 10 line with 200 whose product has type 3 give 100 + 200 = 300.
            decimal result = SalesPriceLinesAmount + SalesPriceAssembleLinesAmount;
            return result;
        }
    }
}
