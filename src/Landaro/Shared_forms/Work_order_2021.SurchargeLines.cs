/*
 * Post-processes a work order's lines in two ways, and each step has one overload for a DataTable
 * of lines and one for a List<OPGLIN_TMP>. RemoveServiceZeroSalesPriceLines folds the cost of
 * zero-priced type-1 lines into the service's own product line and then drops those lines. It only
 * does this when a customer setting is on, the header's CreatedFrom is 5 and the service record
 * asks for it. AddLinesProductSurchargeAndServiceSurcharge appends up to two surcharge lines, one
 * for products and one for services, each priced as a header percentage of a sum taken over the
 * existing lines. The two-argument CalcSurchageSalesPrice returns one such sum, chosen by
 * product-type group. All methods read the form's CurrentWo_TmpHeader, and each opens its own
 * db_conn for lookups.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Shared_forms.WorkOrder;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        #region Tjek om vi skal slette servicearbejde på 0 renser 
        /// <summary>
        /// Works in place on the table: it changes one row's VareKøbsPris and removes rows, so
        /// callers see the lines already merged. Nothing changes unless the three nested conditions
        /// below all hold.
        /// </summary>
        private void RemoveServiceZeroSalesPriceLines(DataTable _dtOpgLinjer)
        {
            if (developer_settings.CustomerSetting01)
            {
                if (CurrentWo_TmpHeader.CreatedFrom == 5)
                {
                    int ZeroServiceLines;
                    decimal product_abonement_line_cost_price;
                    using (var ArkDbConn = new db_conn(Name))
                    {
                        // The header's ProjNr is passed as the service number. Only the first
                        // returned row is read, so duplicate service rows beyond the first are
                        // ignored.
                        var dtServiceProduct = db_service_func.get_service_by_service_no(Convert.ToString(CurrentWo_TmpHeader.ProjNr), ArkDbConn.da);

                        if (dtServiceProduct.Rows.Count > 0)
                        {
                            var product_abonement_product = Convert.ToString(dtServiceProduct.Rows[0]["VareNr"]);

                            // A missing or non-numeric ZeroServiceLinesToSO leaves
                            // ZeroServiceLines at 0 after TryParse, and that skips the merge.
                            int.TryParse(Convert.ToString(dtServiceProduct.Rows[0]["ZeroServiceLinesToSO"]), out ZeroServiceLines);
                            if (ZeroServiceLines == 1)
                            {
                                // Cost to move equals the sum of VareKøbsPris × Antal over lines
                                // with Varetype 1 and Pris 0, where a null cost counts as 0 and a
                                // null quantity as 1. For example, lines of 50 × 2 and 30 × null
                                // give 100 + 30 = 130. Field<short> and Field<decimal> require
                                // Varetype and Pris to be non-null in every row, or the query
                                // throws.
                                product_abonement_line_cost_price = _dtOpgLinjer.AsEnumerable()
                                    .Where(w => w.Field<short>("Varetype") == 1 && w.Field<decimal>("Pris") == 0.00m)
                                    .Select(r => new
                                    {
                                        CostPrice = (r.Field<decimal?>("VareKøbsPris") ?? 0) * (r.Field<decimal?>("Antal") ?? 1),
                                    }).ToList().Sum(s => s.CostPrice);



                                bool UpdatedFirstProductAbonementLine = true;
                                // Only the first row whose VareNr equals the service's product
                                // number receives the moved cost, because the loop breaks after
                                // one update. If no row matches, the cost is not added anywhere,
                                // but the zero-priced lines are still deleted below.
                                foreach (DataRow row in _dtOpgLinjer.Rows)
                                {
                                    decimal VareKøbsPris, Pris;
                                    decimal.TryParse(Convert.ToString(row["VareKøbsPris"]), out VareKøbsPris);
                                    decimal.TryParse(Convert.ToString(row["Pris"]), out Pris);
                                    string VareNr = Convert.ToString(row["VareNr"]);
                                    int Varetype;
                                    int.TryParse(Convert.ToString(row["Varetype"]), out Varetype);

                                    if (VareNr == product_abonement_product && UpdatedFirstProductAbonementLine)
                                    {
                                        row["VareKøbsPris"] = VareKøbsPris + product_abonement_line_cost_price;
                                        UpdatedFirstProductAbonementLine = false;
                                        break;
                                    }
                                }
                                // ToList materialises the matches before any Delete, so deleting
                                // does not disturb the enumeration of the table's rows.
                                foreach (DataRow row in _dtOpgLinjer.AsEnumerable().Where(p => p.Field<short>("Varetype") == 1 && p.Field<decimal>("Pris") == 0.00m).ToList())
                                {
                                    row.Delete();
                                }
                                // AcceptChanges removes the rows marked Deleted from Rows for
                                // good, and it also marks every remaining row as Unchanged. Any
                                // later change tracking on this table therefore starts from this
                                // state.
                                _dtOpgLinjer.AcceptChanges();
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Same merge as the DataTable overload, applied to OPGLIN_TMP objects. The list is changed
        /// in place: one line's VareKøbsPris is raised and the zero-priced type-1 lines are removed
        /// from WoLines.
        /// </summary>
        private void RemoveServiceZeroSalesPriceLines(List<OPGLIN_TMP> WoLines)
        {
            if (developer_settings.CustomerSetting01)
            {
                if (CurrentWo_TmpHeader.CreatedFrom == 5)
                {
                    int ZeroServiceLines;
                    decimal product_abonement_line_cost_price;
                    using (var ArkDbConn = new db_conn(Name))
                    {
                        var dtServiceProduct = db_service_func.get_service_by_service_no(Convert.ToString(CurrentWo_TmpHeader.ProjNr), ArkDbConn.da);

                        if (dtServiceProduct.Rows.Count > 0)
                        {
                            var product_abonement_product = Convert.ToString(dtServiceProduct.Rows[0]["VareNr"]);

                            int.TryParse(Convert.ToString(dtServiceProduct.Rows[0]["ZeroServiceLinesToSO"]), out ZeroServiceLines);
                            if (ZeroServiceLines == 1)
                            {
                                // Unlike the table version, no defaults apply for missing cost or
                                // quantity: the product VareKøbsPris × Antal is summed as it
                                // stands. For example, 40 × 3 plus 10 × 1 gives 130.
                                product_abonement_line_cost_price = WoLines.Where(w => w.Varetype == 1 && w.Pris == 0.00m)
                                    .Select(r => new
                                    {
                                        CostPrice = r.VareKøbsPris * r.Antal,
                                    }).ToList().Sum(s => s.CostPrice);


                                bool UpdatedFirstProductAbonementLine = true;
                                // As in the table overload, only the first line with the service's
                                // VareNr is raised, and the loop stops there.
                                foreach (var line in WoLines)
                                {
                                    var lineVareKøbsPris = line.VareKøbsPris;
                                    var linePris = line.Pris;
                                    var lineVareNr = line.VareNr;
                                    short Varetype;
                                    short.TryParse(Convert.ToString(line.Varetype), out Varetype);

                                    if (lineVareNr == product_abonement_product && UpdatedFirstProductAbonementLine)
                                    {
                                        line.VareKøbsPris = lineVareKøbsPris + product_abonement_line_cost_price;
                                        UpdatedFirstProductAbonementLine = false;
                                        break;
                                    }
                                }

                                // The matches are copied to WoLs first because removing from
                                // WoLines while enumerating it would throw. Remove deletes by
                                // reference, one instance per call.
                                List<OPGLIN_TMP> WoLs = WoLines.Where(p => p.Varetype == 1 && p.Pris == 0.00m).ToList();
                                foreach (var item in WoLs)
                                {
                                    WoLines.Remove(item);
                                }
                            }
                        }
                    }
                }
            }
        }


        #endregion

        #region Opret linjer med overheadsats og service overhead 
        /// <summary>
        /// Builds up to two new rows, a product surcharge then a service surcharge, and adds them
        /// only at the end. Because they are added last, the service sum is computed over the table
        /// without the product surcharge row. Each row is created only when its header percentage
        /// is non-zero, its surcharge product exists and the sum it is based on is non-zero.
        /// </summary>
        private void AddLinesProductSurchargeAndServiceSurcharge(DataTable _dtOpgLinjer)
        {
            DateTime LeveringsDato;
            // The delivery date for both surcharge lines is the latest LeveringsDato among
            // CurrentWo_TmpLines, the form's line list, not among the rows passed in. That list
            // must hold at least one line, because FirstOrDefault's result is dereferenced
            // directly. If the value does not parse, LeveringsDato stays DateTime.MinValue.
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpLines.OrderByDescending(o => o.LeveringsDato).FirstOrDefault().LeveringsDato), out LeveringsDato);
            DataRow productsurchageLine = null, servicesurchargeline = null;


            // A zero ProductSurchargePct skips the product surcharge entirely, including the
            // database lookup.
            if (CurrentWo_TmpHeader.ProductSurchargePct != 0)
            {
                using (var ArkDbConn = new db_conn(Name))
                {
                    // If the surcharge product number yields no row, no product surcharge line is
                    // made and no error is raised.
                    var dtProduct = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ProductSurchargeProduct, inventory_settings.product_active_if_not_active, ArkDbConn.da, ArkDbConn.cn);
                    if (dtProduct.Rows.Count > 0)
                    {
                        int ProductSalesVatCode;
                        int.TryParse(Convert.ToString(dtProduct.Rows[0]["Salgsmomskode"]), out ProductSalesVatCode);
                        decimal ProductSalesSum, ProductListSalesSum;
                        ProductSalesSum = ProductListSalesSum = 0;
                        // Type group 0 selects the product-side sum, and the list-price sum is
                        // returned alongside it.
                        CalcSurchageSalesPrice(0, _dtOpgLinjer, out ProductSalesSum, out ProductListSalesSum);

                        int ProductCredit = 1;
                        // A negative base sum turns the surcharge into a credit line: both sums
                        // are made positive and the quantity becomes -1. For example, a sum of
                        // -800 becomes 800 with Antal -1.
                        if (ProductSalesSum < 0)
                        {
                            ProductSalesSum = Math.Abs(ProductSalesSum);
                            ProductListSalesSum = Math.Abs(ProductListSalesSum);
                            ProductCredit = -1;
                        }

                        // A base sum of exactly 0 yields no surcharge line at all.
                        if (ProductSalesSum != 0)
                        {
                            productsurchageLine = _dtOpgLinjer.NewRow();
                            // The new line number is one past the current row count, because the
                            // row has not yet been added to the table.
                            AddDataRowLine(productsurchageLine, _dtOpgLinjer.Rows.Count + 1);
                            FillDataRowLine(productsurchageLine, dtProduct);

                            productsurchageLine["LeveringsDato"] = LeveringsDato;
                            productsurchageLine["LinieType"] = "1";
                            productsurchageLine["VareNr"] = CurrentWo_TmpHeader.ProductSurchargeProduct;
                            productsurchageLine["Betegnelse"] = CurrentWo_TmpHeader.ProductSurchargeText;
                            productsurchageLine["Antal"] = ProductCredit;

                            decimal AdjustedCostPrice, AdjustedListPrice, AdjustedMomspct, _Total, _TotalListprice;
                            AdjustedCostPrice = AdjustedListPrice = AdjustedMomspct = _Total = _TotalListprice = 0;
                            int tax_code;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);
                            decimal MomsPct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out MomsPct);
                            decimal ProductSurchargePct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ProductSurchargePct), out ProductSurchargePct);

                            // AdjustedMomspct is 0 here, so the line total is computed without
                            // VAT. The VAT is worked out separately below.
                            GlobalFunctionsFunc.CalcTotalLine(ProductCredit, ProductSalesSum, ProductListSalesSum, AdjustedMomspct, ref _Total, ref _TotalListprice);
                            // The percentage is applied to the computed total. For example, a
                            // total of 2000 with a ProductSurchargePct of 5 gives 2000 × 0.05 =
                            // 100 as both pris and ialt.
                            _Total = _Total * (ProductSurchargePct / 100);
                            _TotalListprice = _TotalListprice * (ProductSurchargePct / 100);

                            decimal _CalcMomsBelob, _CalcMomsBelobsList, _BeløbExMoms, _BeløbExMomsList;
                            _CalcMomsBelob = _CalcMomsBelobsList = _BeløbExMoms = _BeløbExMomsList = 0;
                            // VAT uses the surcharge product's own sales VAT code together with
                            // the header's MomsPct. Only the VAT amounts are stored on the row,
                            // and the ex-VAT results are not used.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_Total, _TotalListprice, 0m, 0m, ProductSalesVatCode, MomsPct, ref _CalcMomsBelob, ref _CalcMomsBelobsList, ref _BeløbExMoms, ref _BeløbExMomsList);
                            productsurchageLine["pris"] = _Total;
                            productsurchageLine["prisRV"] = _TotalListprice;
                            productsurchageLine["ialt"] = _Total;
                            productsurchageLine["ialtRV"] = _TotalListprice;
                            productsurchageLine["Moms"] = _CalcMomsBelob;
                            productsurchageLine["MomsRV"] = _CalcMomsBelobsList;

                            // AdjustedCostPrice and AdjustedListPrice both stay 0 in this method,
                            // so priceForAvance stays 0 whatever cal_avance_from is, and avance is
                            // set to 100.
                            decimal priceForAvance = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                                priceForAvance = AdjustedCostPrice;
                            else if (sales_settings.cal_avance_from == "list_price")
                                priceForAvance = AdjustedListPrice;
                            if (priceForAvance != 0)
                                productsurchageLine["avance"] = ((_Total / priceForAvance) - 1) * 100;
                            else
                                productsurchageLine["avance"] = 100;
                        }
                    }
                }
            }


            // The service surcharge repeats the product steps, using type group 1 and the
            // ServiceSurcharge header fields. It is independent of whether a product surcharge
            // line was made.
            if (CurrentWo_TmpHeader.ServiceSurchargePct != 0)
            {
                using (var ArkDbConn = new db_conn(Name))
                {
                    var dtProduct = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ServiceSurchargeProduct, inventory_settings.product_active_if_not_active, ArkDbConn.da, ArkDbConn.cn);
                    if (dtProduct.Rows.Count > 0)
                    {
                        int ProductSalesVatCode;
                        int.TryParse(Convert.ToString(dtProduct.Rows[0]["Salgsmomskode"]), out ProductSalesVatCode);
                        decimal ProductSalesSum, ProductListSalesSum;
                        ProductSalesSum = ProductListSalesSum = 0;
                        // This sum is taken from _dtOpgLinjer before the product surcharge row is
                        // added, so the product surcharge never counts towards the service
                        // surcharge base.
                        CalcSurchageSalesPrice(1, _dtOpgLinjer, out ProductSalesSum, out ProductListSalesSum);

                        int ProductCredit = 1;
                        if (ProductSalesSum < 0)
                        {
                            ProductSalesSum = Math.Abs(ProductSalesSum);
                            ProductListSalesSum = Math.Abs(ProductListSalesSum);
                            ProductCredit = -1;
                        }
                        if (ProductSalesSum != 0)
                        {
                            servicesurchargeline = _dtOpgLinjer.NewRow();
                            // The row count has not grown yet, so the number skips one extra place
                            // when a product surcharge row is pending. With 10 rows, for example,
                            // the product line gets 11 and the service line gets 12.
                            AddDataRowLine(servicesurchargeline, _dtOpgLinjer.Rows.Count + (productsurchageLine != null ? 2 : 1));
                            FillDataRowLine(servicesurchargeline, dtProduct);
                            servicesurchargeline["LeveringsDato"] = LeveringsDato;
                            servicesurchargeline["LinieType"] = "1";
                            servicesurchargeline["VareNr"] = CurrentWo_TmpHeader.ServiceSurchargeProduct;
                            servicesurchargeline["Betegnelse"] = CurrentWo_TmpHeader.ServiceSurchargeText;
                            servicesurchargeline["Antal"] = ProductCredit;
                            // Unlike the product line, the service line sets VareMomsKode
                            // explicitly from the surcharge product's sales VAT code.
                            servicesurchargeline["VareMomsKode"] = ProductSalesVatCode;

                            decimal AdjustedCostPrice, AdjustedListPrice, AdjustedMomspct, _Total, _TotalListprice;
                            AdjustedCostPrice = AdjustedListPrice = AdjustedMomspct = _Total = _TotalListprice = 0;
                            int tax_code;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);
                            decimal MomsPct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out MomsPct);
                            decimal ProductSurchargePct;
                            // Despite the variable's name, this holds ServiceSurchargePct, and
                            // that is the factor applied to the service total below.
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ServiceSurchargePct), out ProductSurchargePct);

                            GlobalFunctionsFunc.CalcTotalLine(ProductCredit, ProductSalesSum, ProductListSalesSum, AdjustedMomspct, ref _Total, ref _TotalListprice);
                            _Total = _Total * (ProductSurchargePct / 100);
                            _TotalListprice = _TotalListprice * (ProductSurchargePct / 100);

                            decimal _CalcMomsBelob, _CalcMomsBelobsList, _BeløbExMoms, _BeløbExMomsList;
                            _CalcMomsBelob = _CalcMomsBelobsList = _BeløbExMoms = _BeløbExMomsList = 0;
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_Total, _TotalListprice, 0m, 0m, ProductSalesVatCode, MomsPct, ref _CalcMomsBelob, ref _CalcMomsBelobsList, ref _BeløbExMoms, ref _BeløbExMomsList);
                            servicesurchargeline["pris"] = _Total;
                            servicesurchargeline["prisRV"] = _TotalListprice;
                            servicesurchargeline["ialt"] = _Total;
                            servicesurchargeline["ialtRV"] = _TotalListprice;
                            servicesurchargeline["Moms"] = _CalcMomsBelob;
                            servicesurchargeline["MomsRV"] = _CalcMomsBelobsList;

                            decimal priceForAvance = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                                priceForAvance = AdjustedCostPrice;
                            else if (sales_settings.cal_avance_from == "list_price")
                                priceForAvance = AdjustedListPrice;
                            if (priceForAvance != 0)
                                servicesurchargeline["avance"] = ((_Total / priceForAvance) - 1) * 100;
                            else
                                servicesurchargeline["avance"] = 100;
                        }
                    }
                }
            }
            // Rows are added from ItemArray, so the table receives new rows holding copies of the
            // values rather than the NewRow objects, in the order product then service.
            if (productsurchageLine != null)
                _dtOpgLinjer.Rows.Add(productsurchageLine.ItemArray);
            if (servicesurchargeline != null)
                _dtOpgLinjer.Rows.Add(servicesurchargeline.ItemArray);
        }
        /// <summary>
        /// List counterpart of the DataTable overload, with the same conditions, credit handling,
        /// pricing and numbering. New OPGLIN_TMP objects are appended to WoLines at the end.
        /// </summary>
        private void AddLinesProductSurchargeAndServiceSurcharge(List<OPGLIN_TMP> WoLines)
        {
            DateTime LeveringsDato;
            // As above, the date comes from CurrentWo_TmpLines, not from WoLines, and that list
            // must not be empty.
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpLines.OrderByDescending(o => o.LeveringsDato).FirstOrDefault().LeveringsDato), out LeveringsDato);
            OPGLIN_TMP productsurchageLine = null, servicesurchargeline = null;


            if (CurrentWo_TmpHeader.ProductSurchargePct != 0)
            {
                using (var ArkDbConn = new db_conn(Name))
                {
                    var dtProduct = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ProductSurchargeProduct, inventory_settings.product_active_if_not_active, ArkDbConn.da, ArkDbConn.cn);
                    if (dtProduct.Rows.Count > 0)
                    {
                        int ProductSalesVatCode;
                        int.TryParse(Convert.ToString(dtProduct.Rows[0]["Salgsmomskode"]), out ProductSalesVatCode);
                        decimal ProductSalesSum, ProductListSalesSum;
                        ProductSalesSum = ProductListSalesSum = 0;
                        CalcSurchageSalesPrice(0, WoLines, out ProductSalesSum, out ProductListSalesSum);

                        int ProductCredit = 1;
                        if (ProductSalesSum < 0)
                        {
                            ProductSalesSum = Math.Abs(ProductSalesSum);
                            ProductListSalesSum = Math.Abs(ProductListSalesSum);
                            ProductCredit = -1;
                        }

                        if (ProductSalesSum != 0)
                        {
                            productsurchageLine = new OPGLIN_TMP();
                            // The line number is cast to short, so it follows WoLines.Count before
                            // either surcharge line is appended.
                            AddNewLineData(productsurchageLine, (short)(WoLines.Count + 1));
                            FillNewLineData(productsurchageLine, dtProduct);

                            productsurchageLine.LeveringsDato = LeveringsDato;
                            productsurchageLine.LinieType = 1;
                            productsurchageLine.VareNr = CurrentWo_TmpHeader.ProductSurchargeProduct;
                            productsurchageLine.Betegnelse = CurrentWo_TmpHeader.ProductSurchargeText;
                            productsurchageLine.Antal = ProductCredit;

                            decimal AdjustedCostPrice, AdjustedListPrice, AdjustedMomspct, _Total, _TotalListprice;
                            AdjustedCostPrice = AdjustedListPrice = AdjustedMomspct = _Total = _TotalListprice = 0;
                            int tax_code;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);
                            decimal MomsPct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out MomsPct);
                            decimal ProductSurchargePct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ProductSurchargePct), out ProductSurchargePct);

                            GlobalFunctionsFunc.CalcTotalLine(ProductCredit, ProductSalesSum, ProductListSalesSum, AdjustedMomspct, ref _Total, ref _TotalListprice);
                            _Total = _Total * (ProductSurchargePct / 100);
                            _TotalListprice = _TotalListprice * (ProductSurchargePct / 100);

                            decimal _CalcMomsBelob, _CalcMomsBelobsList, _BeløbExMoms, _BeløbExMomsList;
                            _CalcMomsBelob = _CalcMomsBelobsList = _BeløbExMoms = _BeløbExMomsList = 0;
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_Total, _TotalListprice, 0m, 0m, ProductSalesVatCode, MomsPct, ref _CalcMomsBelob, ref _CalcMomsBelobsList, ref _BeløbExMoms, ref _BeløbExMomsList);
                            productsurchageLine.Pris = _Total;
                            productsurchageLine.PrisRV = _TotalListprice;
                            productsurchageLine.Ialt = _Total;
                            productsurchageLine.IaltRV = _TotalListprice;
                            productsurchageLine.Moms = _CalcMomsBelob;
                            productsurchageLine.MomsRV = _CalcMomsBelobsList;

                            decimal priceForAvance = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                                priceForAvance = AdjustedCostPrice;
                            else if (sales_settings.cal_avance_from == "list_price")
                                priceForAvance = AdjustedListPrice;
                            // As in the table version, both adjusted prices are 0, so this branch
                            // sets avance to 100.
                            if (priceForAvance != 0)
                                productsurchageLine.avance = ((_Total / priceForAvance) - 1) * 100;
                            else
                                productsurchageLine.avance = 100;
                        }
                    }
                }
            }


            if (CurrentWo_TmpHeader.ServiceSurchargePct != 0)
            {
                using (var ArkDbConn = new db_conn(Name))
                {
                    var dtProduct = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ServiceSurchargeProduct, inventory_settings.product_active_if_not_active, ArkDbConn.da, ArkDbConn.cn);
                    if (dtProduct.Rows.Count > 0)
                    {
                        int ProductSalesVatCode;
                        int.TryParse(Convert.ToString(dtProduct.Rows[0]["Salgsmomskode"]), out ProductSalesVatCode);
                        decimal ProductSalesSum, ProductListSalesSum;
                        ProductSalesSum = ProductListSalesSum = 0;
                        CalcSurchageSalesPrice(1, WoLines, out ProductSalesSum, out ProductListSalesSum);

                        int ProductCredit = 1;
                        if (ProductSalesSum < 0)
                        {
                            ProductSalesSum = Math.Abs(ProductSalesSum);
                            ProductListSalesSum = Math.Abs(ProductListSalesSum);
                            ProductCredit = -1;
                        }
                        if (ProductSalesSum != 0)
                        {
                            servicesurchargeline = new OPGLIN_TMP();
                            // Adds 2 when a product surcharge line is pending, because it is not
                            // yet in WoLines.
                            AddNewLineData(servicesurchargeline, (short)(WoLines.Count + (productsurchageLine != null ? 2 : 1)));
                            FillNewLineData(servicesurchargeline, dtProduct);
                            servicesurchargeline.LeveringsDato = LeveringsDato;
                            servicesurchargeline.LinieType = 1;
                            servicesurchargeline.VareNr = CurrentWo_TmpHeader.ServiceSurchargeProduct;
                            servicesurchargeline.Betegnelse = CurrentWo_TmpHeader.ServiceSurchargeText;
                            servicesurchargeline.Antal = ProductCredit;
                            servicesurchargeline.VareMomsKode = ProductSalesVatCode;

                            decimal AdjustedCostPrice, AdjustedListPrice, AdjustedMomspct, _Total, _TotalListprice;
                            AdjustedCostPrice = AdjustedListPrice = AdjustedMomspct = _Total = _TotalListprice = 0;
                            int tax_code;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);
                            decimal MomsPct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out MomsPct);
                            decimal ProductSurchargePct;
                            decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ServiceSurchargePct), out ProductSurchargePct);

                            GlobalFunctionsFunc.CalcTotalLine(ProductCredit, ProductSalesSum, ProductListSalesSum, AdjustedMomspct, ref _Total, ref _TotalListprice);
                            _Total = _Total * (ProductSurchargePct / 100);
                            _TotalListprice = _TotalListprice * (ProductSurchargePct / 100);

                            decimal _CalcMomsBelob, _CalcMomsBelobsList, _BeløbExMoms, _BeløbExMomsList;
                            _CalcMomsBelob = _CalcMomsBelobsList = _BeløbExMoms = _BeløbExMomsList = 0;
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_Total, _TotalListprice, 0m, 0m, ProductSalesVatCode, MomsPct, ref _CalcMomsBelob, ref _CalcMomsBelobsList, ref _BeløbExMoms, ref _BeløbExMomsList);
                            servicesurchargeline.Pris = _Total;
                            servicesurchargeline.PrisRV = _TotalListprice;
                            servicesurchargeline.Ialt = _Total;
                            servicesurchargeline.IaltRV = _TotalListprice;
                            servicesurchargeline.Moms = _CalcMomsBelob;
                            servicesurchargeline.MomsRV = _CalcMomsBelobsList;

                            decimal priceForAvance = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                                priceForAvance = AdjustedCostPrice;
                            else if (sales_settings.cal_avance_from == "list_price")
                                priceForAvance = AdjustedListPrice;
                            if (priceForAvance != 0)
                                servicesurchargeline.avance = ((_Total / priceForAvance) - 1) * 100;
                            else
                                servicesurchargeline.avance = 100;
                        }
                    }
                }
            }
            // Appending last keeps the service sum, computed above, free of the product surcharge
            // line, and fixes the order as product then service.
            if (productsurchageLine != null)
                WoLines.Add(productsurchageLine);
            if (servicesurchargeline != null)
                WoLines.Add(servicesurchargeline);
        }
        /// <summary>
        /// Calc the sum of service and product that are elgible for the overhead sats
        /// </summary>
        private decimal CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer)
        {
            // Despite its name, ServiceArray holds the set of product-type codes that count for
            // the chosen group. The sum has two parts: lines matched by their own Varetype, and
            // other lines matched by their product's master VareType.
            List<int> ServiceArray = new List<int>();
            decimal CalcProductSum = 0;
            decimal CalcServiceSum = 0;
            try
            {
                // Group 0 covers Varer, Arbejdspris and code 5, and group 1 covers Serviceydelser.
                // Any other ProductType returns 0 without reading the table.
                if (ProductType == 0)
                {
                    ServiceArray.Add((int)ProductHelper.ProductTypeEnum.Varer);
                    ServiceArray.Add((int)ProductHelper.ProductTypeEnum.Arbejdspris);
                    ServiceArray.Add(5);
                }
                else if (ProductType == 1)
                {
                    ServiceArray.Add((int)ProductHelper.ProductTypeEnum.Serviceydelser);
                }
                else return 0m;

                if (ServiceArray.Count > 0)
                {
                    // Composite products join whichever group equals
                    // inventory_settings.assemble_product_type_on_lines. With a setting of 1, for
                    // example, Sammensat_vare lines count towards the service sum and not the
                    // product sum.
                    if (inventory_settings.assemble_product_type_on_lines == ProductType)
                        ServiceArray.Add((int)ProductHelper.ProductTypeEnum.Sammensat_vare);


                    // HARD Product numbers
                    foreach (var line in _dtOpgLinjer.AsEnumerable().Where(r => ServiceArray.Contains(r.Field<short>("Varetype"))).Select(r => new
                    {
                        ProductNo = r.Field<string>("VareNr"),
                        Total = r.Field<decimal?>("ialt") ?? 0m,
                    }).ToList())
                    {
                        // A line is skipped only when its product is found in the static product
                        // list with ExcludeSurchargeWO true. Unknown products and a null flag both
                        // count as not excluded, so their ialt is added. A null ialt counts as 0.
                        bool ExcludeSurchargeProduct = ProductTools.GetStaticProductToList(line.ProductNo).Select(p => new
                        {
                            ExcludeSurchargeWO = (p.ExcludeSurchargeWO ?? false)
                        }).FirstOrDefault()?.ExcludeSurchargeWO ?? false;
                        // For example, with group 0 and lines Varer ialt 1000 and Varer ialt 300
                        // whose product is excluded, only 1000 is added.
                        if (!ExcludeSurchargeProduct)
                            CalcProductSum += line.Total;
                    }
                    // Product Type Counts
                    foreach (var line in _dtOpgLinjer.AsEnumerable().Where(r => r.Field<short>("Varetype") != (short)LineTypes.Text && !ServiceArray.Contains(r.Field<short>("Varetype"))).Select(r => new
                    {
                        ProductNo = r.Field<string>("VareNr"),
                        Total = (r.Field<decimal?>("ialt") ?? 0),
                    }).ToList())
                    {
                        // This loop decides by the VareType on the product's master data rather
                        // than the line's Varetype, and considers every line that is not a text
                        // line and was not already counted by its own Varetype above. The
                        // exclusion flag is applied the same way as above.
                        var ProductData = ProductTools.GetStaticProductToList(line.ProductNo).Select(p => new
                        {
                            VareType = p.VareType,
                            ExcludeSurchargeWO = (p.ExcludeSurchargeWO ?? false)
                        }).FirstOrDefault();
                        // In this loop a product absent from the static list is skipped, unlike in
                        // the first loop, where it is counted.
                        if (ProductData != null && !ProductData.ExcludeSurchargeWO)
                        {
                            int VareType;
                            // For example, with group 0, a line whose Varetype is Serviceydelser
                            // but whose product master type is Varer adds its ialt here. A master
                            // type that does not parse becomes 0 and matches only if 0 is in the
                            // set.
                            int.TryParse(Convert.ToString(ProductData.VareType), out VareType);
                            if (ServiceArray.Contains(VareType))
                                CalcServiceSum += line.Total;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The bare throw rethrows the caught exception with its original stack trace.
                throw;
            }

            // Any exception in the loops is passed on to the caller instead of returning a partial
            // sum. Examples are a product number absent from the static product list, where
            // FirstOrDefault yields null, or a null Varetype on a row.
            return CalcProductSum + CalcServiceSum;
        }
        #endregion
    }
}
