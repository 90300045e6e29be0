/*
 * Appends up to two surcharge lines to a work order's lines, one for products and one for
 * services, each priced as a header percentage of the matching lines' total. The same flow exists
 * twice, once for a DataTable of lines and once for a list of EF.OPGLIN_TMP entities. For each
 * surcharge whose header percentage is non-zero, it looks up the surcharge product, sums the
 * eligible lines through CalcSurchageSalesPrice, scales that sum by the percentage, computes VAT
 * and builds a new line. Both new lines are held back and added only at the end, product line
 * first, so their numbers count from the line total before either is added. CalcSurchageSalesPrice
 * decides eligibility: only lines of type 1 whose static product is not excluded from surcharges
 * and whose product type is in the set chosen by the surcharge kind.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.LoginInfo;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using Landaro.Utilities.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using EF = Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the product and service surcharge rows for the DataTable form of the order lines
        /// and appends them to _dtOpgLinjer. Each surcharge is skipped when its header percentage
        /// is 0, when its surcharge product number is not found, or when the eligible lines sum to
        /// 0. The rows are created with NewRow but added only after both are priced, so the service
        /// sum never includes the product surcharge row.
        /// </summary>
        private void AddLinesProductSurchargeAndServiceSurcharge(DataTable _dtOpgLinjer)
        {
            DateTime _leveringsdato;
            // If CurrentWo_TmpLines is empty, or the value does not parse, the date stays
            // DateTime.MinValue. Both surcharge lines get the latest
            // delivery date found among the current lines.
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpLines.OrderByDescending(o => o.LeveringsDato).FirstOrDefault()?.LeveringsDato), out _leveringsdato);
            // Both rows stay null unless their surcharge gets priced; the service line number and
            // the Add calls at the end depend on that null check.
            var rowProductSurcharge = (DataRow)null;
            var rowServiceSurcharge = (DataRow)null;

            // Only a non-zero header percentage opens a database connection and builds a product
            // surcharge line.
            if (CurrentWo_TmpHeader.ProductSurchargePct != 0)
            {
                // The connection belongs to this using block and is disposed when the block ends;
                // the service surcharge opens its own.
                using (var db = new db_conn(Name))
                {
                    // The surcharge product is read by its number; an empty result table means no
                    // product surcharge line, and no message is shown.
                    var vare = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ProductSurchargeProduct, inventory_settings.product_active_if_not_active, db.da, db.cn);
                    if (vare.Rows.Count > 0)
                    {
                        int vatcode = 0;
                        // The sales VAT code comes from the surcharge product itself, not from the
                        // lines being surcharged; a missing or non-numeric value leaves it at 0.
                        int.TryParse(Convert.ToString(vare.Rows[0]["Salgsmomskode"]), out vatcode);
                        decimal sales_priceVAL = 0;
                        decimal sales_priceRV = 0;

                        // ProductType 0 sums the non-excluded product-type lines (see
                        // CalcSurchageSalesPrice).
                        CalcSurchageSalesPrice(0, _dtOpgLinjer, out sales_priceVAL, out sales_priceRV);


                        // A negative sum, for example -200 from credit lines, becomes a price of
                        // 200 with antal -1, so the unit price stays positive and the quantity
                        // carries the sign.
                        int antal = 1;
                        if (sales_priceVAL < 0)
                        {
                            sales_priceVAL = Math.Abs(sales_priceVAL);
                            sales_priceRV = Math.Abs(sales_priceRV);
                            antal = -1;
                        }
                        // A zero sum means no eligible lines, or lines that cancel out, such as
                        // 100 and -100; then no row is made.
                        if (sales_priceVAL != 0)
                        {
                            rowProductSurcharge = _dtOpgLinjer.NewRow();
                            // The line number is the count before anything is added plus one. The
                            // service row takes the number after this one, because neither row
                            // is added until the end.
                            AddDataRowLine(rowProductSurcharge, _dtOpgLinjer.Rows.Count + 1);
                            // FillDataRowLine runs before the assignments below, so anything it
                            // writes to date, line type, product number, text or quantity is
                            // replaced by the surcharge values.
                            FillDataRowLine(rowProductSurcharge, vare);

                            rowProductSurcharge["LeveringsDato"] = _leveringsdato;
                            rowProductSurcharge["LinieType"] = 1;
                            rowProductSurcharge["VareNr"] = CurrentWo_TmpHeader.ProductSurchargeProduct;
                            rowProductSurcharge["Betegnelse"] = CurrentWo_TmpHeader.ProductSurchargeText;
                            rowProductSurcharge["Antal"] = antal;

                            #region sale_calculation

                            // product_discount_pct stays 0, so CalcTotalLine receives no discount
                            // for the surcharge line.
                            decimal cost_price = 0;
                            decimal list_price = 0;
                            decimal product_discount_pct = 0;

                            int tax_code = 0;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);

                            Decimal momspct = 0;
                            // A header VAT percentage that does not parse leaves momspct at 0 for
                            // the VAT calculation.
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out momspct);

                            Decimal ProductSurchargePct = 0;
                            // The header percentage is parsed into a decimal for the scaling
                            // below; the non-zero check above used the header value directly.
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ProductSurchargePct), out ProductSurchargePct);

                            decimal _PriceVAL = 0.00M;
                            decimal _PriceRV = 0.00M;
                            decimal _CalVatVAL = 0.00M;
                            decimal _CalVatRV = 0.00M;
                            decimal _CalTotalVAL = 0.00M;
                            decimal _CalTotalRV = 0.00M;

                            // CalcTotalLine writes the line amounts through its ref arguments from
                            // quantity and unit price; the surcharge percentage is applied
                            // afterwards to that result.
                            GlobalFunctionsFunc.CalcTotalLine(antal, sales_priceVAL, sales_priceRV, product_discount_pct, ref _PriceVAL, ref _PriceRV);


                            // Worked example: if CalcTotalLine yields 200 and the percentage is
                            // 10, then 200 * (10 / 100) gives 20. Both amounts use the same
                            // factor, so the ratio between the VAL and RV amounts is kept.
                            _PriceVAL = _PriceVAL * (ProductSurchargePct / 100);
                            _PriceRV = _PriceRV * (ProductSurchargePct / 100);

                            // VAT is computed on the already scaled amount, using the surcharge
                            // product's VAT code and the header VAT percentage; only the two VAT
                            // results are written to the row.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_PriceVAL, _PriceRV, 0, 0, vatcode, momspct, ref _CalVatVAL, ref _CalVatRV, ref _CalTotalVAL, ref _CalTotalRV);

                            // pris and ialt both receive the same scaled amount, so the row's unit
                            // price and line total are equal.
                            rowProductSurcharge["pris"] = _PriceVAL;
                            rowProductSurcharge["prisRV"] = _PriceRV;
                            rowProductSurcharge["ialt"] = _PriceVAL;
                            rowProductSurcharge["ialtRV"] = _PriceRV;
                            rowProductSurcharge["Moms"] = _CalVatVAL;
                            rowProductSurcharge["MomsRV"] = _CalVatRV;

                            decimal calcBase = 0;
                            // The setting is compared as a plain string; any value other than
                            // these two names leaves calcBase at 0.
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                calcBase = cost_price;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                calcBase = list_price;
                            }
                            // avance is the markup over calcBase in percent: a price of 120 over a
                            // base of 100 gives (120 / 100 - 1) * 100 = 20. A zero base skips the
                            // division and stores 100 instead.
                            if (calcBase != 0)
                            {
                                rowProductSurcharge["avance"] = (_PriceVAL / calcBase - 1) * 100;
                            }
                            else
                            {
                                rowProductSurcharge["avance"] = 100;
                            }
                            #endregion
                        }
                    }
                }
            }

            // The service surcharge repeats the product flow with its own header percentage,
            // product number and text, and with product type 1 in the line sum.
            if (CurrentWo_TmpHeader.ServiceSurchargePct != 0)
            {
                using (var db = new db_conn(Name))
                {
                    var vare = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ServiceSurchargeProduct, inventory_settings.product_active_if_not_active, db.da, db.cn);
                    if (vare.Rows.Count > 0)
                    {
                        int vatcode = 0;
                        int.TryParse(Convert.ToString(vare.Rows[0]["Salgsmomskode"]), out vatcode);

                        decimal sales_priceVAL = 0;
                        decimal sales_priceRV = 0;

                        // ProductType 1 selects the service-type lines. The product surcharge row
                        // is not yet in the table, so it never adds to this sum.
                        CalcSurchageSalesPrice(1, _dtOpgLinjer, out sales_priceVAL, out sales_priceRV);

                        int antal = 1;
                        if (sales_priceVAL < 0)
                        {
                            sales_priceVAL = Math.Abs(sales_priceVAL);
                            sales_priceRV = Math.Abs(sales_priceRV);
                            antal = -1;
                        }
                        if (sales_priceVAL != 0)
                        {

                            rowServiceSurcharge = _dtOpgLinjer.NewRow();
                            // The service row's number skips one place when a product row was
                            // built, because that row is added first at the end: with 5 lines the
                            // numbers are 6 and 7, or 6 alone when only the service line is made.
                            AddDataRowLine(rowServiceSurcharge, _dtOpgLinjer.Rows.Count + (rowProductSurcharge != null ? 2 : 1));
                            FillDataRowLine(rowServiceSurcharge, vare);

                            rowServiceSurcharge["LeveringsDato"] = _leveringsdato;
                            rowServiceSurcharge["LinieType"] = 1;
                            rowServiceSurcharge["VareNr"] = CurrentWo_TmpHeader.ServiceSurchargeProduct;
                            rowServiceSurcharge["Betegnelse"] = CurrentWo_TmpHeader.ServiceSurchargeText;
                            rowServiceSurcharge["Antal"] = antal;
                            // The service row also stores the surcharge product's VAT code in
                            // VareMomsKode.
                            rowServiceSurcharge["VareMomsKode"] = vatcode;

                            #region sale_calculation

                            decimal cost_price = 0;
                            decimal list_price = 0;
                            decimal product_discount_pct = 0;

                            int tax_code = 0;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);

                            Decimal momspct = 0;
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out momspct);

                            Decimal ServiceSurchargePct = 0;
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ServiceSurchargePct), out ServiceSurchargePct);

                            decimal _PriceVAL = 0.00M;
                            decimal _PriceRV = 0.00M;
                            decimal _CalVatVAL = 0.00M;
                            decimal _CalVatRV = 0.00M;
                            decimal _CalTotalVAL = 0.00M;
                            decimal _CalTotalRV = 0.00M;

                            GlobalFunctionsFunc.CalcTotalLine(antal, sales_priceVAL, sales_priceRV, product_discount_pct, ref _PriceVAL, ref _PriceRV);


                            // This is the same scaling as for the product surcharge, with the
                            // service percentage: an amount of 50 at 4 percent gives 2.
                            _PriceVAL = _PriceVAL * (ServiceSurchargePct / 100);
                            _PriceRV = _PriceRV * (ServiceSurchargePct / 100);

                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_PriceVAL, _PriceRV, 0, 0, vatcode, momspct, ref _CalVatVAL, ref _CalVatRV, ref _CalTotalVAL, ref _CalTotalRV);

                            rowServiceSurcharge["pris"] = _PriceVAL;
                            rowServiceSurcharge["prisRV"] = _PriceRV;
                            rowServiceSurcharge["ialt"] = _PriceVAL;
                            rowServiceSurcharge["ialtRV"] = _PriceRV;
                            rowServiceSurcharge["Moms"] = _CalVatVAL;
                            rowServiceSurcharge["MomsRV"] = _CalVatRV;

                            decimal calcBase = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                calcBase = cost_price;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                calcBase = list_price;
                            }
                            if (calcBase != 0)
                            {
                                rowServiceSurcharge["avance"] = (_PriceVAL / calcBase - 1) * 100;
                            }
                            else
                            {
                                rowServiceSurcharge["avance"] = 100;
                            }
                            #endregion

                        }
                    }
                }
            }
            // Rows are added only here, product row first, so the line numbers given above match
            // their order in the table.
            if (rowProductSurcharge != null)
            {
                // Rows.Add with the ItemArray adds a new row built from those values; the detached
                // row from NewRow is not itself placed in the table.
                _dtOpgLinjer.Rows.Add(rowProductSurcharge.ItemArray);
            }
            if (rowServiceSurcharge != null)
            {
                _dtOpgLinjer.Rows.Add(rowServiceSurcharge.ItemArray);
            }
        }
        /// <summary>
        /// Entity-list form of the same method: it builds OPGLIN_TMP objects instead of DataRows
        /// and appends them to WoLines, with the same skip rules, pricing and numbering as the
        /// DataTable form.
        /// </summary>
        private void AddLinesProductSurchargeAndServiceSurcharge(List<EF.OPGLIN_TMP> WoLines)
        {
            DateTime _leveringsdato;
            // As in the DataTable form, the date comes from CurrentWo_TmpLines, not from WoLines,
            // and stays DateTime.MinValue when there are no lines or the value does not parse.
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpLines.OrderByDescending(o => o.LeveringsDato).FirstOrDefault()?.LeveringsDato), out _leveringsdato);
            EF.OPGLIN_TMP rowProductSurcharge = null;
            EF.OPGLIN_TMP rowServiceSurcharge = null;

            if (CurrentWo_TmpHeader.ProductSurchargePct != 0)
            {
                using (var db = new db_conn(Name))
                {
                    var vare = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ProductSurchargeProduct, inventory_settings.product_active_if_not_active, db.da, db.cn);
                    if (vare.Rows.Count > 0)
                    {
                        int vatcode = 0;
                        int.TryParse(Convert.ToString(vare.Rows[0]["Salgsmomskode"]), out vatcode);
                        decimal sales_priceVAL = 0;
                        decimal sales_priceRV = 0;

                        // The entity overload of CalcSurchageSalesPrice reads Ialt and IaltRV
                        // straight from each OPGLIN_TMP.
                        CalcSurchageSalesPrice(0, WoLines, out sales_priceVAL, out sales_priceRV);


                        int antal = 1;
                        if (sales_priceVAL < 0)
                        {
                            sales_priceVAL = Math.Abs(sales_priceVAL);
                            sales_priceRV = Math.Abs(sales_priceRV);
                            antal = -1;
                        }
                        if (sales_priceVAL != 0)
                        {
                            rowProductSurcharge = new EF.OPGLIN_TMP();
                            // The line number is cast to short; WoLines.Count + 1 counts the lines
                            // before either surcharge is appended.
                            AddNewLineData(rowProductSurcharge, (short)(WoLines.Count + 1));
                            FillNewLineData(rowProductSurcharge, vare);

                            rowProductSurcharge.LeveringsDato = _leveringsdato;
                            rowProductSurcharge.LinieType = 1;
                            rowProductSurcharge.VareNr = CurrentWo_TmpHeader.ProductSurchargeProduct;
                            rowProductSurcharge.Betegnelse = CurrentWo_TmpHeader.ProductSurchargeText;
                            rowProductSurcharge.Antal = antal;

                            #region sale_calculation

                            decimal cost_price = 0;
                            decimal list_price = 0;
                            decimal product_discount_pct = 0;

                            int tax_code = 0;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);

                            Decimal momspct = 0;
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out momspct);

                            Decimal ProductSurchargePct = 0;
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ProductSurchargePct), out ProductSurchargePct);

                            decimal _PriceVAL = 0.00M;
                            decimal _PriceRV = 0.00M;
                            decimal _CalVatVAL = 0.00M;
                            decimal _CalVatRV = 0.00M;
                            decimal _CalTotalVAL = 0.00M;
                            decimal _CalTotalRV = 0.00M;

                            GlobalFunctionsFunc.CalcTotalLine(antal, sales_priceVAL, sales_priceRV, product_discount_pct, ref _PriceVAL, ref _PriceRV);


                            // Same factor as in the DataTable form: 200 at 10 percent gives 20 for
                            // both the VAL and RV amounts.
                            _PriceVAL = _PriceVAL * (ProductSurchargePct / 100);
                            _PriceRV = _PriceRV * (ProductSurchargePct / 100);

                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_PriceVAL, _PriceRV, 0, 0, vatcode, momspct, ref _CalVatVAL, ref _CalVatRV, ref _CalTotalVAL, ref _CalTotalRV);

                            rowProductSurcharge.Pris = _PriceVAL;
                            rowProductSurcharge.PrisRV = _PriceRV;
                            rowProductSurcharge.Ialt = _PriceVAL;
                            rowProductSurcharge.IaltRV = _PriceRV;
                            rowProductSurcharge.Moms = _CalVatVAL;
                            rowProductSurcharge.MomsRV = _CalVatRV;

                            decimal calcBase = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                calcBase = cost_price;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                calcBase = list_price;
                            }
                            if (calcBase != 0)
                            {
                                rowProductSurcharge.avance = (_PriceVAL / calcBase - 1) * 100;
                            }
                            else
                            {
                                rowProductSurcharge.avance = 100;
                            }
                            #endregion
                        }
                    }
                }
            }
            if (CurrentWo_TmpHeader.ServiceSurchargePct != 0)
            {
                using (var db = new db_conn(Name))
                {
                    var vare = db_products_func.get_product_by_no(CurrentWo_TmpHeader.ServiceSurchargeProduct, inventory_settings.product_active_if_not_active, db.da, db.cn);
                    if (vare.Rows.Count > 0)
                    {
                        int vatcode = 0;
                        int.TryParse(Convert.ToString(vare.Rows[0]["Salgsmomskode"]), out vatcode);

                        decimal sales_priceVAL = 0;
                        decimal sales_priceRV = 0;

                        // The product surcharge entity is not yet in WoLines, so it cannot add to
                        // the service sum.
                        CalcSurchageSalesPrice(1, WoLines, out sales_priceVAL, out sales_priceRV);

                        int antal = 1;
                        if (sales_priceVAL < 0)
                        {
                            sales_priceVAL = Math.Abs(sales_priceVAL);
                            sales_priceRV = Math.Abs(sales_priceRV);
                            antal = -1;
                        }
                        if (sales_priceVAL != 0)
                        {
                            rowServiceSurcharge = new EF.OPGLIN_TMP();
                            // With no product surcharge line, the service line takes WoLines.Count
                            // + 1, otherwise Count + 2, which matches the order of the Add calls
                            // at the end.
                            AddNewLineData(rowServiceSurcharge, (short)(WoLines.Count + (rowProductSurcharge != null ? 2 : 1)));
                            FillNewLineData(rowServiceSurcharge, vare);

                            rowServiceSurcharge.LeveringsDato = _leveringsdato;
                            rowServiceSurcharge.LinieType = 1;
                            rowServiceSurcharge.VareNr = CurrentWo_TmpHeader.ServiceSurchargeProduct;
                            rowServiceSurcharge.Betegnelse = CurrentWo_TmpHeader.ServiceSurchargeText;
                            rowServiceSurcharge.Antal = antal;
                            rowServiceSurcharge.VareMomsKode = vatcode;

                            #region sale_calculation

                            decimal cost_price = 0;
                            decimal list_price = 0;
                            decimal product_discount_pct = 0;

                            int tax_code = 0;
                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.tax_code), out tax_code);

                            Decimal momspct = 0;
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.MomsPct), out momspct);

                            Decimal ServiceSurchargePct = 0;
                            Decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.ServiceSurchargePct), out ServiceSurchargePct);

                            decimal _PriceVAL = 0.00M;
                            decimal _PriceRV = 0.00M;
                            decimal _CalVatVAL = 0.00M;
                            decimal _CalVatRV = 0.00M;
                            decimal _CalTotalVAL = 0.00M;
                            decimal _CalTotalRV = 0.00M;

                            GlobalFunctionsFunc.CalcTotalLine(antal, sales_priceVAL, sales_priceRV, product_discount_pct, ref _PriceVAL, ref _PriceRV);


                            _PriceVAL = _PriceVAL * (ServiceSurchargePct / 100);
                            _PriceRV = _PriceRV * (ServiceSurchargePct / 100);

                            GlobalFunctionsFunc.CalcVatAmountSalesItem(_PriceVAL, _PriceRV, 0, 0, vatcode, momspct, ref _CalVatVAL, ref _CalVatRV, ref _CalTotalVAL, ref _CalTotalRV);

                            rowServiceSurcharge.Pris = _PriceVAL;
                            rowServiceSurcharge.PrisRV = _PriceRV;
                            rowServiceSurcharge.Ialt = _PriceVAL;
                            rowServiceSurcharge.IaltRV = _PriceRV;
                            rowServiceSurcharge.Moms = _CalVatVAL;
                            rowServiceSurcharge.MomsRV = _CalVatRV;

                            decimal calcBase = 0;
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                calcBase = cost_price;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                calcBase = list_price;
                            }
                            if (calcBase != 0)
                            {
                                rowServiceSurcharge.avance = (_PriceVAL / calcBase - 1) * 100;
                            }
                            else
                            {
                                rowServiceSurcharge.avance = 100;
                            }
                            #endregion
                        }
                    }
                }
            }
            // Both entities are appended only after both sums are taken, so neither surcharge
            // counts in the other's base.
            if (rowProductSurcharge != null)
            {
                WoLines.Add(rowProductSurcharge);
            }
            if (rowServiceSurcharge != null)
            {
                WoLines.Add(rowServiceSurcharge);
            }
        }
        /// <summary>
        /// This returns the total of the non-excluded lines of type 1 whose product type is in
        /// the selected set. For example, with a product line of 100
        /// and a service line of 50, ProductType 0 gives 100.
        /// </summary>
        private decimal CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer)
        {
            decimal retVal = 0;


            // ServiceArray holds the product types that count for the chosen surcharge kind. A
            // ProductType other than 0 or 1 leaves it empty, and the method returns 0 without
            // reading any line.
            List<int> ServiceArray = new List<int>();
            try
            {
                #region serviceArray
                if (ProductType == 0)
                {
                    ServiceArray.Add(0);
                    ServiceArray.Add(3);
                    ServiceArray.Add(5);
                }
                else if (ProductType == 1)
                {
                    ServiceArray.Add(1);
                }
                if (ServiceArray.Count > 0)
                {
                    // Type 4 joins whichever set matches the assemble_product_type_on_lines
                    // setting, so it counts under one surcharge kind only, or under none when the
                    // setting is neither 0 nor 1.
                    if (inventory_settings.assemble_product_type_on_lines == ProductType)
                    {
                        ServiceArray.Add(4);
                    }
                    #endregion
                    // Typed as short so it compares directly with Field<short> on the LinieType
                    // column.
                    short LinieType = 1;

                    // Only lines with LinieType 1 count. Field<short> and Field<decimal> throw if
                    // the column holds DBNull or a different type, and that exception is swallowed
                    // by the catch below. A line whose product number is not in the static list
                    // is skipped.
                    foreach (var item in _dtOpgLinjer.AsEnumerable().Where(o => o.Field<short>("LinieType") == LinieType).Select(o => new { ProductNo = o.Field<string>("VareNr"), Total = o.Field<decimal>("ialt") }).ToList())
                    {
                        // The static product list is searched by the line's product number, and
                        // only its first match is used.
                        var staticProduct = ProductTools.GetStaticProductToList(item.ProductNo).Select(o => new { o.VareType, o.ExcludeSurchargeWO }).FirstOrDefault();

                        // A null ExcludeSurchargeWO counts as not excluded.
                        if (staticProduct != null && !staticProduct.ExcludeSurchargeWO.GetValueOrDefault())
                        {

                            int vareType = 0;
                            // A VareType that does not parse as an int gives 0, which places the
                            // line in the ProductType 0 set.
                            int.TryParse(Convert.ToString(staticProduct.VareType), out vareType);

                            if (ServiceArray.Contains(vareType))
                            {
                                // The line's ialt total is added with its sign, so credit lines
                                // reduce the sum and can make it negative.
                                retVal += item.Total;
                            }
                        }
                    }

                }
            }
            catch (Exception)
            {
            }
            // After a swallowed exception this holds only the lines summed before the failure.
            return retVal;
        }
        /// <summary>
        /// This is the same rule as the single-value overload, but it returns the VAL and RV totals
        /// separately. The out values hold only the matching-type sum.
        /// </summary>
        private void CalcSurchageSalesPrice(int ProductType, DataTable _dtOpgLinjer, out decimal sales_priceVAL, out decimal sales_priceRV)
        {
            // The out parameters get 0 first, as C# requires for every path; the real sums are
            // copied only after the try block, so a failure partway through the loop returns the
            // partial sums.
            sales_priceVAL = 0;
            sales_priceRV = 0;

            decimal _sales_priceVAL = 0;
            decimal _sales_priceRV = 0;
            List<int> ServiceArray = new List<int>();
            try
            {
                #region serviceArray
                if (ProductType == 0)
                {
                    ServiceArray.Add(0);
                    ServiceArray.Add(3);
                    ServiceArray.Add(5);
                }
                else if (ProductType == 1)
                {
                    ServiceArray.Add(1);
                }
                if (ServiceArray.Count > 0)
                {
                    if (inventory_settings.assemble_product_type_on_lines == ProductType)
                    {
                        ServiceArray.Add(4);
                    }
                    #endregion
                    // Typed as short to match Field<short> on the LinieType column, the same way
                    // as in the single-value overload.
                    short LinieType = 1;
                    // Only the non-excluded lines whose product type is in ServiceArray are added.
                    // A line whose product number is not in the static list is skipped.
                    foreach (var item in _dtOpgLinjer.AsEnumerable().Where(o => o.Field<short>("LinieType") == LinieType).Select(o => new { ProductNo = o.Field<string>("VareNr"), TotalVAL = o.Field<decimal>("ialt"), TotalRV = o.Field<decimal>("ialtRV") }).ToList())
                    {
                        var staticProduct = ProductTools.GetStaticProductToList(item.ProductNo).Select(o => new { o.VareType, o.ExcludeSurchargeWO }).FirstOrDefault();

                        if (staticProduct != null && !staticProduct.ExcludeSurchargeWO.GetValueOrDefault())
                        {

                            int vareType = 0;
                            int.TryParse(Convert.ToString(staticProduct.VareType), out vareType);

                            if (ServiceArray.Contains(vareType))
                            {
                                // Both totals come from the same line inside the same check, so
                                // the VAL and RV sums cover exactly the same lines.
                                _sales_priceVAL += item.TotalVAL;
                                _sales_priceRV += item.TotalRV;
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is logged with the ProductType and a timestamp whose slashes and
                // spaces become underscores and whose colons are dropped; the method then
                // continues to the assignments below.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs CalcSurchageSalesPrice", ex, Environment.NewLine + "ProductType: " + ProductType);
            }

            // Only the type-matched sum is returned.
            sales_priceVAL = _sales_priceVAL;
            sales_priceRV = _sales_priceRV;
        }
        /// <summary>
        /// Applies the same selection rules as the DataTable overload, but to OPGLIN_TMP entities.
        /// The type set holds short values because VareType is parsed as short here.
        /// </summary>
        private void CalcSurchageSalesPrice(int ProductType, List<EF.OPGLIN_TMP> WoLines, out decimal sales_priceVAL, out decimal sales_priceRV)
        {
            sales_priceVAL = 0;
            sales_priceRV = 0;

            decimal _sales_priceVAL = 0;
            decimal _sales_priceRV = 0;
            List<short> ServiceArray = new List<short>();
            try
            {
                #region serviceArray
                if (ProductType == 0)
                {
                    ServiceArray.Add(0);
                    ServiceArray.Add(3);
                    ServiceArray.Add(5);
                }
                else if (ProductType == 1)
                {
                    ServiceArray.Add(1);
                }
                if (ServiceArray.Count > 0)
                {
                    if (inventory_settings.assemble_product_type_on_lines == ProductType)
                    {
                        ServiceArray.Add(4);
                    }
                    #endregion
                    // LinieType is compared with the entity's LinieType property, so no column
                    // conversion is involved.
                    short LinieType = 1;
                    short ShortZero = 0;

                    // Lines are filtered on the entity LinieType of 1, and Ialt and IaltRV are
                    // read directly from each line. A line whose product number is not in the
                    // static list is skipped.
                    foreach (var item in WoLines.Where(o => o.LinieType == LinieType).Select(o => new { ProductNo = o.VareNr, TotalVAL = o.Ialt, TotalRV = o.IaltRV }).ToList())
                    {
                        var staticProduct = ProductTools.GetStaticProductToList(item.ProductNo).Select(o => new { o.VareType, o.ExcludeSurchargeWO }).FirstOrDefault();

                        if (staticProduct != null && !staticProduct.ExcludeSurchargeWO.GetValueOrDefault())
                        {

                            short vareType = 0;
                            // A VareType that is non-numeric or outside the short range leaves
                            // vareType at 0, so the line counts toward ProductType 0.
                            short.TryParse(Convert.ToString(staticProduct.VareType), out vareType);

                            if (ServiceArray.Contains(vareType))
                            {
                                // Example: a product line of 100 and a type-4 line of 30, with
                                // assemble_product_type_on_lines set to 0, give 130 for
                                // ProductType 0 and nothing for ProductType 1.
                                _sales_priceVAL += item.TotalVAL;
                                _sales_priceRV += item.TotalRV;
                            }
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                // Logged the same way as in the DataTable overload; any amounts summed before the
                // failure are still returned below.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs CalcSurchageSalesPrice", ex, Environment.NewLine + "ProductType: " + ProductType);
            }

            // Only the matching-type amounts are returned.
            sales_priceVAL = _sales_priceVAL;
            sales_priceRV = _sales_priceRV;
        }

    }
}
