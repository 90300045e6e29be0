/*
 * Fills the active row of the sales order lines grid from a product or a finance account whose
 * number is in the line edit box, and picks the branch from the line type combo's text. The
 * product branch loads the product on one database connection. It reads the VAT, batch and serial
 * codes, the posting accounts and the cost price, then builds the unit price through the price
 * lookup, markup and discount rules before working out the line total, excise tax and VAT. The
 * finance branch looks up the account, derives a VAT code from the account's VAT text and writes a
 * zero-priced line. Both branches copy their results into the row edit template when it is open,
 * and the method returns true only when a row was filled.
 */
#region Using directives

using System;
using System.Data;
using System.Windows.Forms;


using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;


using Landaro.DAL;
using Landaro.Reports;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Utilities;

#endregion

namespace Landaro.Salg
{
    public partial class SalesOrderNew : System.Windows.Forms.Form
    {
        /// <summary>
        /// Reads the order header from the active row of gridBilag and writes into the active row
        /// of gridLines, so both grids need an active row before the call. activate_product is
        /// passed unchanged to the product lookup. Returns false for an empty number, an unknown
        /// product or account, a variant master product, a line type other than "Vare" or "Finans",
        /// or any exception inside either branch.
        /// </summary>
        private bool InsertThisItem(bool activate_product)
        {
            bool time_test = false;
            System.Diagnostics.Stopwatch SW_test = new System.Diagnostics.Stopwatch();

				SW_test.Start();
				System.TimeSpan testTime;
				string elapsedTime;

            // ReturnS stays false on every path that does not reach the end of a successful
            // branch, so a caller can read false as "the row was not filled".
            bool ReturnS = false;
            string varenr = "";
            string kundenr = "";
            string prisgruppe = "";
            decimal momspct = Decimal.Zero;
            decimal MomsPct = Decimal.Zero;
            int momskode = 0;
            decimal pris = Decimal.Zero;
            decimal PrisRV = Decimal.Zero;
            decimal IaltLinie = Decimal.Zero;
            decimal IaltLinieRV = Decimal.Zero;
            decimal discount_pct = Decimal.Zero;
            decimal Avance = Decimal.Zero;
            decimal CostPrice = Decimal.Zero;
            decimal discount = Decimal.Zero;
            decimal excise_tax = Decimal.Zero;
            decimal local_excise_tax = Decimal.Zero;
            decimal line_excise_tax = Decimal.Zero;
            decimal line_local_excise_tax = Decimal.Zero;
            int gruppe = 0;
            int kundegruppe = 0;
            LagerVareTyper VType = default(LagerVareTyper);
            int vtype = 0;
            int lagerkode = 0;
            string VareSalgsFinansNr = "";
            string VareForbrugFinansNr = "";
            string LagerFinansNr = "";
            varenr = tbVareNrEdit.Text;
            // These header reads run before any try block, so an exception while reading these
            // cells reaches the caller instead of turning into a false result.
            kundenr = gridBilag.ActiveRow.Cells["FakKundeNr"].Value.ToString();
            prisgruppe = gridBilag.ActiveRow.Cells["DebPrisKode"].Value.ToString();

            // Decimal.TryParse sets its out value to zero when the text does not parse, so the
            // 0.00 set here does not survive a failed parse. An empty or invalid VAT box gives a
            // rate of 0, while a box reading "25" gives 25.
            MomsPct = new decimal(0, 0, 0, false, 2);
            Decimal.TryParse(tbMomsPct.Text, out MomsPct);

            momskode = 0;
            // Int32.TryParse likewise writes 0 on failure, so a missing header VAT code becomes 0.
            // The product branch replaces this value with the product's own sales VAT code, and
            // the finance branch replaces it with the code derived from the account text.
            Int32.TryParse(gridBilag.ActiveRow.Cells["MomsKode"].Value.ToString(), out momskode);


            kundegruppe = -1;
            // Because a failed parse writes 0, the -1 set just above is lost whenever the customer
            // group cell is empty or not numeric. The group passed to the posting account lookup
            // is then 0, not -1.
            Int32.TryParse(gridBilag.ActiveRow.Cells["FakKundeGruppe"].Value.ToString(), out kundegruppe);

            if (time_test)
            {
					SW_test.Stop();
					testTime = SW_test.Elapsed;
					elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
					MessageBox.Show("RunTime (Variables)" + elapsedTime);
					SW_test.Start();
				}

            // The branch is chosen by the exact display text of the line type combo. Any text
            // other than "Vare" or "Finans" leaves the row untouched and the method returns false.
            if (cbLinjeType.Text == "Vare")
            {
                ReturnS = false;

                try
                {
                    // An empty item number skips the lookup entirely, and the method returns false
                    // without changing the row.
                    if (!string.IsNullOrEmpty(varenr))
                    {
                        // The data adapter and connection of this object are passed to the
                        // product, posting account, price, markup and discount lookups below. All
                        // of them therefore run on this one connection, which is disposed when the
                        // block ends.
                        using (db_conn connLocal = new db_conn())
                        {
                            DataTable vare = new System.Data.DataTable();
                            // Only the first row of the returned table is used from here on. Zero
                            // rows means the product was not found, and the method returns false.
                            vare = db_products_func.get_product_by_no(varenr, activate_product, connLocal.da, connLocal.cn);
                            if (vare.Rows.Count != 0)
                            {
                                VType = default(LagerVareTyper);
                                vtype = 0;
                                // A VareType that does not parse becomes 0 and is cast to the enum
                                // value 0.
                                Int32.TryParse(vare.Rows[0]["VareType"].ToString(), out vtype);
                                VType = (LagerVareTyper)vtype;

                                if (time_test)
                                {
									SW_test.Stop();
									testTime = SW_test.Elapsed;
									elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
									MessageBox.Show("RunTime (get_product)" + elapsedTime);
									SW_test.Start();
								}

                                // A variant master product is not inserted. The method sets the
                                // class's variantHovedvare flag, leaves the line row as it is and
                                // returns false.
                                if (VType == LagerVareTyper.Varianthovedvare)
                                {
                                    ReturnS = false;
                                    variantHovedvare = true;
                                }
                                else
                                {
                                    // When the stored product number differs from what was typed,
                                    // both the edit box and varenr take the stored number. The
                                    // price, cost recalculation, markup and discount lookups below
                                    // then use the product's own number.
                                    if (tbVareNrEdit.Text != vare.Rows[0]["VareNr"].ToString())
                                    {
                                        tbVareNrEdit.Text = vare.Rows[0]["VareNr"].ToString();
                                        varenr = vare.Rows[0]["VareNr"].ToString();
                                    }

                                    // The batch code is kept in the class member
                                    // _item_batch_no_code as well as written to the row. A code
                                    // that does not parse becomes 0.
                                    _item_batch_no_code = default(LagerBatch_SerieNrkoder);
                                    int batch_code = 0;
                                    Int32.TryParse(vare.Rows[0]["BatchKode"].ToString(), out batch_code);
                                    _item_batch_no_code = (LagerBatch_SerieNrkoder)batch_code;
                                    gridLines.ActiveRow.Cells["BatchNr"].Value = batch_code;

                                    // The serial number code follows the same pattern: it goes to
                                    // _item_serie_no_code and to the SnBnKode cell, and becomes 0
                                    // if it does not parse.
                                    _item_serie_no_code = default(LagerBatch_SerieNrkoder);
                                    int serie_code = 0;
                                    Int32.TryParse(vare.Rows[0]["SerieNrKode"].ToString(), out serie_code);
                                    _item_serie_no_code = (LagerBatch_SerieNrkoder)serie_code;
                                    gridLines.ActiveRow.Cells["SnBnKode"].Value = serie_code;

                                    // A failed parse writes 0, so a product without a readable
                                    // sales VAT code is treated as code 0 and gets the order's VAT
                                    // rate.
                                    momskode = -1;
                                    Int32.TryParse(vare.Rows[0]["Salgsmomskode"].ToString(), out momskode);

                                    // Codes 0 and 1 take the rate from the VAT box, and every
                                    // other code gives 0.00. For example, with the box at 25 and
                                    // product code 2, the line carries 0 percent VAT.
                                    momspct = new decimal(0, 0, 0, false, 2);
                                    if (momskode == 0) momspct = MomsPct;
                                    else if (momskode == 1) momspct = MomsPct;
                                    else momspct = new decimal(0, 0, 0, false, 2);

                                    #region Kontering

                                    //Kontering - Fremfindes, efter gruppen som den indtastede vare tilhører

                                    gruppe = -1;
                                    // The product group selects the posting accounts below and is
                                    // also stored on the row as VareGruppe.
                                    Int32.TryParse(vare.Rows[0]["Gruppe"].ToString(), out gruppe);

                                    lagerkode = 0;
                                    // An unparsable stock code becomes 0 and is stored on the row
                                    // as LagerKode.
                                    Int32.TryParse(vare.Rows[0]["Lagerkode"].ToString(), out lagerkode);

                                    CostPrice = Decimal.Zero;
                                    // For a bill of materials with a standard cost of zero, the
                                    // user is asked whether to compute the cost from the
                                    // components. Yes replaces CostPrice with the parsed result of
                                    // CalculateKostPrisStykliste. Every other product type uses
                                    // the standard cost as stored.
                                    if (VType == LagerVareTyper.Stykliste)
                                    {
                                        Decimal.TryParse(vare.Rows[0]["StdKost"].ToString(), out CostPrice);
                                        if (CostPrice == Decimal.Zero)
                                        {
                                            DialogResult recalc = MessageBox.Show("Ønskes kostpris efterberegnet på styklisten?", "Beregnings metode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                            if (recalc == DialogResult.Yes)
                                                Decimal.TryParse(GlobalFunctionsFunc.CalculateKostPrisStykliste(varenr).ToString(), out CostPrice);
                                            else
                                                Decimal.TryParse(vare.Rows[0]["StdKost"].ToString(), out CostPrice);
                                        }
                                    }
                                    else
                                    {
                                        Decimal.TryParse(vare.Rows[0]["StdKost"].ToString(), out CostPrice);
                                    }
                                    discount = Decimal.Zero;
                                    // StdKostDiscount is read into discount, but the value is used
                                    // as the list price. It is the base for list-price markup and
                                    // is written to the list_price cell and the list price editor.
                                    Decimal.TryParse(vare.Rows[0]["StdKostDiscount"].ToString(), out discount);

                                    #endregion

                                    // The three posting accounts are filled through ref parameters
                                    // from the product group, the customer group and the class's
                                    // fejlkonto. They are written to the row before any price is
                                    // known.
                                    GlobalFunctionsFunc.GetAccountingSales(gruppe, kundegruppe, fejlkonto, ref VareSalgsFinansNr, ref VareForbrugFinansNr, ref LagerFinansNr, connLocal.da);
                                    gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = VareSalgsFinansNr;
                                    gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = VareForbrugFinansNr;
                                    gridLines.ActiveRow.Cells["LagerFinansNr"].Value = LagerFinansNr;

                                    if (time_test)
                                    {
									    SW_test.Stop();
									    testTime = SW_test.Elapsed;
									    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
									    MessageBox.Show("RunTime (Kontering)" + elapsedTime);
									    SW_test.Start();
								    }

                                    // new decimal(100, 0, 0, false, 2) is 100 scaled by two
                                    // decimal places, that is 1.00. It is the price unit in the
                                    // markup and discount lookups and in the line total, and it is
                                    // stored as both the ordered and the delivery quantity, so a
                                    // new line always starts at one unit.
                                    decimal prisPer = new decimal(100, 0, 0, false, 2);

                                    //Pris for 1 enhed. For beløbstype billag er prisen nettobeløbet for 1 enhed. For momsbillag er det bruttobeløbet

                                    pris = new decimal(0, 0, 0, false, 2);
                                    // Both unit prices start at 0.00 and keep that value when the
                                    // sales price method skips the lookups below.
                                    PrisRV = new decimal(0, 0, 0, false, 2);

                                    assemble_product_salesprice_method sales_price_calc = default(assemble_product_salesprice_method);
                                    // Only a HoovedvareTilFlere product takes its sales price
                                    // method from the inventory settings. Every other type uses
                                    // the enum's default value, which is then compared with
                                    // sum_of_components below.
                                    if (VType == LagerVareTyper.HoovedvareTilFlere)
                                        sales_price_calc = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                    else
                                        sales_price_calc = default(assemble_product_salesprice_method);

                                    // With the sum_of_components method, no price, markup or
                                    // discount lookup runs. pris and PrisRV stay 0.00, and the
                                    // else branch sets Avance and discount_pct to zero.
                                    if (sales_price_calc != assemble_product_salesprice_method.sum_of_components)
                                    {
                                        // The price lookup gets the customer's price group, the
                                        // order's currency rate and label, the VAT rate and the
                                        // product row already loaded. pris is the parsed string
                                        // form of the return value, or 0 if it does not parse,
                                        // while PrisRV comes straight from the out parameter.
                                        decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(varenr, prisgruppe, _valuta_Kurs, _valuta_label, momspct, out PrisRV, vare, connLocal.da).ToString(), out pris); // 28-08-2014 kundenr erstattet med prisgruppe
                                        if (time_test)
                                        {
									        SW_test.Stop();
									        testTime = SW_test.Elapsed;
									        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
									        MessageBox.Show("RunTime (GetPriceItem)" + elapsedTime);
									        SW_test.Start();
								        }

                                        //Avance

                                        Avance = Decimal.Zero;
                                        // Markup rules apply only when the markup module is
                                        // licensed. GetFromAvance fills Avance for this product,
                                        // customer, unit and currency label.
                                        if (LicenseUtils.ModAvance)
                                        {
                                            ItemCustAvance.GetFromAvance(varenr, kundenr, prisPer, _valuta_label, ref Avance, connLocal.cn, connLocal.da);
                                            if (Avance != Decimal.Zero)
                                            {
                                                // A markup that is found rewrites pris and PrisRV
                                                // from a base price chosen by the sales setting. The
                                                // base is the cost price when the setting is
                                                // "cost_price" and the cost is positive, and the
                                                // list price when the setting is "list_price". With
                                                // "cost_price" and a zero cost, the price from the
                                                // lookup is kept.
                                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && CostPrice > 0)
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref Avance, Decimal.Zero, CostPrice, _valuta_KursDecimal, _valuta_label, ref pris, ref PrisRV);
                                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref Avance, Decimal.Zero, discount, _valuta_KursDecimal, _valuta_label, ref pris, ref PrisRV);
                                                // When the markup leaves a zero price, Avance is
                                                // cleared. The markup block further down then
                                                // recomputes it from the price instead of storing a
                                                // markup that produced no price.
                                                if (pris == Decimal.Zero) Avance = Decimal.Zero;
                                            }
                                        }
                                        if (time_test)
                                        {
									        SW_test.Stop();
									        testTime = SW_test.Elapsed;
									        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
									        MessageBox.Show("RunTime (PrisAvance)" + elapsedTime);
									        SW_test.Start();
								        }

                                        //Rabat

                                        discount_pct = Decimal.Zero; //'Discount - Fremfindes med VareNr. samt Kundens Debitornr.
                                        // Price book discounts apply only when that module is
                                        // licensed. The lookup returns a discount amount, a local
                                        // amount and a percentage. Nonzero amounts are applied to
                                        // pris and PrisRV here, and the percentage is applied
                                        // later through CalcTotalLine.
                                        if (LicenseUtils.ModPriceBook)
                                        {
                                            decimal discount_amount = new Decimal(0, 0, 0, false, 2);
                                            decimal local_discount_amount = new Decimal(0, 0, 0, false, 2);
                                            ItemCustDiscount.GetFromDiscount(varenr, kundenr, prisPer, _valuta_label, ref discount_amount, ref local_discount_amount, ref discount_pct, connLocal.da);
                                            if (local_discount_amount != Decimal.Zero || discount_amount != Decimal.Zero) GlobalFunctionsFunc.CalcNewPriceDiscount(local_discount_amount, discount_amount, _valuta_KursDecimal, _valuta_label, ref pris, ref PrisRV);
                                        }
                                    }
                                    else
                                    {
                                        // These keep the line free of markup and discount when the
                                        // price comes from the components. pris and PrisRV are
                                        // still 0.00 at this point.
                                        Avance = Decimal.Zero;
                                        discount_pct = Decimal.Zero;
                                    }

                                    if (time_test)
                                    {
									    SW_test.Stop();
									    testTime = SW_test.Elapsed;
									    elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
									    MessageBox.Show("RunTime (PrisRabat)" + elapsedTime);
									    SW_test.Start();
								    }

                                    #region Linjebeløb

                                    IaltLinie = Decimal.Zero;
                                    IaltLinieRV = Decimal.Zero;

                                    // The line total is built from the 1.00 quantity, the unit
                                    // prices after markup and amount discounts, and the discount
                                    // percentage. It comes back as two amounts through the ref
                                    // parameters.
                                    GlobalFunctionsFunc.CalcTotalLine(prisPer, pris, PrisRV, discount_pct, ref IaltLinie, ref IaltLinieRV);

                                    #endregion

                                    if (sales_price_calc != assemble_product_salesprice_method.sum_of_components)
                                    {
                                        excise_tax = Decimal.Zero;
                                        Decimal.TryParse(vare.Rows[0]["excise_tax"].ToString(), out excise_tax);
                                        // The excise tax is rounded to two decimals, with
                                        // midpoints away from zero, before any line amounts are
                                        // derived. So 1.005 becomes 1.01 and -1.005 becomes -1.01.
                                        excise_tax = Math.Round(excise_tax, 2, MidpointRounding.AwayFromZero);

                                        local_excise_tax = Decimal.Zero;
                                        line_excise_tax = Decimal.Zero;
                                        line_local_excise_tax = Decimal.Zero;
                                        // The unit excise tax is combined with the 1.00 quantity,
                                        // the order's currency rate and label. The results come
                                        // back through ref parameters as a per-unit amount and two
                                        // per-line amounts.
                                        GlobalFunctionsFunc.CalcTotalLine_excise_tax(prisPer, excise_tax, _valuta_Kurs, _valuta_label, ref local_excise_tax, ref line_excise_tax, ref line_local_excise_tax);
                                    }
                                    else
                                    {
                                        // Products priced from their components carry no excise
                                        // tax on this line.
                                        excise_tax = Decimal.Zero;
                                        local_excise_tax = Decimal.Zero;
                                        line_excise_tax = Decimal.Zero;
                                        line_local_excise_tax = Decimal.Zero;
                                    }

                                    #region Beregn moms for varelinjer

                                    //Moms

                                    decimal vat_line_amt = new decimal(0, 0, 0, false, 2);
                                    // Four VAT results are collected here, but only the first two
                                    // reach the row.
                                    decimal vat_line_amt_local = new decimal(0, 0, 0, false, 2);
                                    decimal vat_line_amt_lin = new decimal(0, 0, 0, false, 2);
                                    decimal vat_line_amt_lin_local = new decimal(0, 0, 0, false, 2);

                                    // VAT is computed from both line totals plus their line excise
                                    // amounts, using the VAT code and rate chosen above.
                                    // vat_line_amt and vat_line_amt_local are written to the row
                                    // as Moms and MomsRV.
                                    GlobalFunctionsFunc.CalcVatAmountSalesItem(IaltLinie, IaltLinieRV, line_excise_tax, line_local_excise_tax, momskode, momspct, ref vat_line_amt, ref vat_line_amt_local, ref vat_line_amt_lin, ref vat_line_amt_lin_local);

                                    #endregion

                                    #region Find Avancepct hvis det er null

                                    decimal avancetemp = Decimal.Zero;
                                    // A markup found by the markup rules is kept, and only a zero
                                    // markup is replaced by a figure derived from the price. If
                                    // neither setting applies or the base price is not positive,
                                    // Avance stays 0.
                                    if (Avance == 0)
                                    {
                                        //Formel for beregning af træk i DB, som siger hvor meget træk har denne vare i forhold til kostprisen. Dvs.: 100 i træk på vare og kostpris på 100, giver DB på 0 procent
                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && CostPrice > 0)
                                        {
                                            // The markup is the percentage by which PrisRV exceeds
                                            // the cost price. With PrisRV 150 and a cost of 100,
                                            // (150 / 100 - 1) * 100 gives 50, and with PrisRV 100
                                            // it gives 0.
                                            if (CostPrice > 0) avancetemp = (Decimal)(((PrisRV / CostPrice) - 1) * 100); else avancetemp = 100.0M;
                                        }
                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && discount > 0)
                                        {
                                            // The list price variant works the same way. PrisRV 80
                                            // against a list price of 100 gives (0.8 - 1) * 100 =
                                            // -20.
                                            if (discount > 0) avancetemp = (Decimal)(((PrisRV / discount) - 1) * 100); else avancetemp = 100.0M;
                                        }
                                        Avance = avancetemp;
                                    }

                                    #endregion

                                    #region Indsæt vare i bilag

                                    //Varekonto
                                    gridLines.ActiveRow.Cells["VareMomsKode"].Value = momskode;

                                    //Vægtning
                                    gridLines.ActiveRow.Cells["VareGruppe"].Value = gruppe;

                                    //Lagerkode
                                    gridLines.ActiveRow.Cells["LagerKode"].Value = lagerkode;

                                    // The raw numeric product type is stored rather than the enum,
                                    // so a type that did not parse is stored as 0.
                                    gridLines.ActiveRow.Cells["Varetype"].Value = vtype;

                                    //Antal                                       
                                    gridLines.ActiveRow.Cells["Antal"].Value = prisPer;

                                    //Til levering             
                                    gridLines.ActiveRow.Cells["LevAntal"].Value = prisPer;

                                    //Pris                                              
                                    gridLines.ActiveRow.Cells["Pris"].Value = pris;
                                    // list_price receives the value read from StdKostDiscount, and
                                    // VareKøbsPris receives the cost price, which may have been
                                    // recomputed from the bill of materials.
                                    gridLines.ActiveRow.Cells["PrisRV"].Value = PrisRV;
                                    gridLines.ActiveRow.Cells["list_price"].Value = discount;
                                    gridLines.ActiveRow.Cells["VareKøbsPris"].Value = CostPrice;

                                    gridLines.ActiveRow.Cells["Avance"].Value = Avance;
                                    gridLines.ActiveRow.Cells["RabatPct"].Value = discount_pct;
                                    gridLines.ActiveRow.Cells["ialt"].Value = IaltLinie;

                                    // The VAT-inclusive columns are filled only when the form
                                    // shows line prices with VAT. Otherwise Pris_VAT and ialt_VAT
                                    // keep whatever the row already held.
                                    if (line_price_with_VAT)
                                    {
                                        gridLines.ActiveRow.Cells["Pris_VAT"].Value = cal_VAT(pris, momspct, false);
                                        // When line prices are shown with VAT, the gross total is
                                        // worked out from the net line total, and Pris_VAT from
                                        // the net price, as the edit form further down also does.
                                        gridLines.ActiveRow.Cells["ialt_VAT"].Value = cal_VAT(IaltLinie, momspct, false);
                                    }

                                    //Beløbsfelt 2                              
                                    gridLines.ActiveRow.Cells["ialtRV"].Value = IaltLinieRV;

                                    //Momsbeløb for salgslinje - købslinje er Beregnet i Updaterecords

                                    gridLines.ActiveRow.Cells["Moms"].Value = vat_line_amt;
                                    // MomsPct on the row records the rate the VAT amounts were
                                    // computed with, which is 0.00 for any VAT code other than 0
                                    // or 1.
                                    gridLines.ActiveRow.Cells["MomsRV"].Value = vat_line_amt_local;
                                    gridLines.ActiveRow.Cells["MomsPct"].Value = momspct;

                                    //Enhed   
                                    gridLines.ActiveRow.Cells["Enhed"].Value = (vare.Rows[0]["Enhedsalg"].ToString() != "") ? vare.Rows[0]["Enhedsalg"].ToString() : "";
                                    gridLines.ActiveRow.Cells["VægtPrEnhed"].Value = new decimal(0, 0, 0, false, 2);


                                    //Lokation - hentes fra Varekartoteket! 
                                    int location = -1;
                                    Int32.TryParse(vare.Rows[0]["Lokation"].ToString(), out location);
                                    // A failed parse writes 0, so a missing or non-positive
                                    // product location falls back to the default location from the
                                    // inventory settings. If that is also not positive, the cell
                                    // gets an empty string.
                                    if (!(location > 0)) location = Landaro.Parameters.inventory_settings.default_location;

                                    gridLines.ActiveRow.Cells["Lokation"].Value = (location > 0) ? location.ToString() : "";

                                    gridLines.ActiveRow.Cells["Dim"].Value = null;  //Indsættes som Null fordi null er defaultværdien i databasen

                                    //Transaktionstype ('F')               
                                    gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";          //Default 'F'

                                    //Transportmåde               
                                    gridLines.ActiveRow.Cells["TransportMåde"].Value = vare.Rows[0]["Transportmaade"].ToString();        //Fremfindes i grunddataene for varen

                                    gridLines.ActiveRow.Cells["Lager"].Value = "";         //Lager er ubrugt.

                                    //Serienr - fremfindelse fra vaeregrunddata                
                                    gridLines.ActiveRow.Cells["BatchNr"].Value = 0;              //Indsættes fra UpdateRecords

                                    gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;               //Indsættes fra UpdateRecords

                                    //IntraStat løbenr
                                    gridLines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;

                                    //Afgiftsbeløb                                
                                    gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = local_excise_tax;
                                    // The four excise tax cells take the rounded product excise
                                    // tax and the three results of CalcTotalLine_excise_tax. For a
                                    // product priced from its components, all four are zero.
                                    gridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = excise_tax;
                                    gridLines.ActiveRow.Cells["AfgiftPrLine"].Value = line_excise_tax;
                                    gridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = line_local_excise_tax;

                                    gridLines.ActiveRow.Cells["EkspNr"].Value = "";

                                    gridLines.ActiveRow.Cells["StrTab"].Value = 0;

                                    gridLines.ActiveRow.Cells["StrKod"].Value = 0;

                                    // The product name becomes the line description, both in the
                                    // grid here and in the edit template below.
                                    gridLines.ActiveRow.Cells["Betegnelse"].Value = vare.Rows[0]["Navn"].ToString();

                                    // Each inserted line is stamped as coming from a sales order
                                    // ("SO"), with the current time and user recorded as both
                                    // creator and last modifier.
                                    gridLines.ActiveRow.Cells["came_from"].Value = "SO";
                                    gridLines.ActiveRow.Cells["c_date"].Value = DateTime.Now;
                                    gridLines.ActiveRow.Cells["c_by"].Value = GlobalVar._CurrentUserId;
                                    gridLines.ActiveRow.Cells["m_date"].Value = DateTime.Now;
                                    gridLines.ActiveRow.Cells["m_by"].Value = GlobalVar._CurrentUserId;
                                    // 11.01.2019 01 Line Type More - prices stored in database as value
                                    gridLines.ActiveRow.Cells["line_type_more"].Value = 0;

                                    #endregion

                                    #region Indsæt vare i vindue

                                    // When the row edit template is open, its editors receive the
                                    // same values so it matches the grid row. The grid row is
                                    // filled whether or not the template is shown.
                                    if (rowEditTemplateLine.IsShown)
                                    {
                                        tbAntal_line.Value = prisPer;
                                        tbLeverNu_line.Value = prisPer;
                                        // The location combo gets null rather than an empty string
                                        // when no location applies.
                                        cbLokation.Value = (location > 0) ? location.ToString() : null;
                                        tbPris_line.Value = pris;
                                        if (line_price_with_VAT)
                                        {
                                            tbPris_line_VAT.Value = cal_VAT(pris, momspct, false);
                                            tbIalt_line_VAT.Value = cal_VAT(IaltLinie, momspct, false);
                                        }
                                        tbRabatPct_line.Value = discount_pct;
                                        tbBetegnelse_line.Value = vare.Rows[0]["Navn"].ToString();
                                        tbIalt_line.Value = IaltLinie;
                                        tblistprice_line.Value = discount;
                                        tbCostprice_line.Value = CostPrice;
                                        tbAvance_line.Value = Avance;
                                    }
									    #endregion

                                    // Only HoovedvareTilFlere and Stykliste products record their
                                    // own number as HovedVareNr. For other types the cell is left
                                    // as it was.
                                    switch (vtype)
                                    {
                                        case (int)LagerVareTyper.HoovedvareTilFlere:
                                            {
                                                gridLines.ActiveRow.Cells["HovedVareNr"].Value = vare.Rows[0]["VareNr"].ToString();
                                                break;
                                            }
                                        case (int)LagerVareTyper.Stykliste:
                                            {
                                                gridLines.ActiveRow.Cells["HovedVareNr"].Value = vare.Rows[0]["VareNr"].ToString();
                                                break;
                                            }
                                    }
                                    // This is reached only after the row and, when open, the edit
                                    // template have been filled.
                                    ReturnS = true;
                                }
                            }
                            else
                            {
                                // A product number with no match gives false, and the line row is
                                // left unchanged.
                                ReturnS = false;
                            }
                        } //end using
                    } //End if varenr != ""
                }
                catch
                {
                    // Any exception in the product branch, whether from the database lookups or
                    // from the grid cells, is turned into a false result. Cells written before the
                    // exception keep their new values.
                    ReturnS = false;
                } //catch
            }
            else if (cbLinjeType.Text == "Finans")
            {
                ReturnS = false;

                try
                {
                    // For a finance line the edit box holds an account number. It is looked up
                    // without the database connection used by the product branch.
                    if (!string.IsNullOrEmpty(varenr))
                    {
                        DataTable varefinans = new System.Data.DataTable();
                        varefinans = DBFinansKontiFunc.GetFinanskonto(varenr);

                        if (varefinans.Rows.Count != 0)
                        {
                            momspct = new decimal(0, 0, 0, false, 2);

                            // The account's VAT text decides the code, compared case-insensitively
                            // through ToLower. Text containing "moms" and "(salgsmoms)" gives code
                            // 0, and "(købsmoms)" gives code 1, both with the VAT box's rate. Any
                            // other text containing "moms" gives code 2 at 0.00, and text without
                            // "moms" also gives code 2 with the 0.00 rate set just above.
                            string vfMoms = varefinans.Rows[0]["Momskode"].ToString();
                            if (vfMoms.ToLower().Contains("moms"))
                            {
                                if (vfMoms.ToLower().Contains("(salgsmoms)"))
                                {
                                    momskode = 0;
                                    momspct = MomsPct;
                                }
                                else if (vfMoms.ToLower().Contains("(købsmoms)"))
                                {
                                    momskode = 1;
                                    momspct = MomsPct;
                                }
                                else
                                {
                                    momskode = 2;
                                    momspct = new decimal(0, 0, 0, false, 2);
                                }
                            }
                            else momskode = 2;
                            // A finance line has no product group, stock code, cost price or list
                            // price, and its product type is reset to 0.
                            gruppe = 0;
                            lagerkode = 0;
                            CostPrice = new decimal(0, 0, 0, false, 2);
                            discount = new decimal(0, 0, 0, false, 2);

                            VType = default(LagerVareTyper);
                            vtype = 0;
                            VType = (LagerVareTyper)vtype;

                            // The three product posting account cells are cleared on a finance
                            // line.
                            VareSalgsFinansNr = "";
                            VareForbrugFinansNr = "";
                            LagerFinansNr = "";
                            gridLines.ActiveRow.Cells["VareSalgsFinansNr"].Value = VareSalgsFinansNr;
                            gridLines.ActiveRow.Cells["VareForbrugFinansNr"].Value = VareForbrugFinansNr;
                            gridLines.ActiveRow.Cells["LagerFinansNr"].Value = LagerFinansNr;

                            // As in the product branch, 1.00 is used as the quantity. The price
                            // stays 0.00, and discount_pct is still zero from its declaration.
                            decimal prisPer = new decimal(100, 0, 0, false, 2);
                            pris = new decimal(0, 0, 0, false, 2);
                            PrisRV = new decimal(0, 0, 0, false, 2);

                            #region Linjebeløb

                            decimal IalttLinie = Decimal.Zero;
                            decimal IalttLinieRV = Decimal.Zero;

                            GlobalFunctionsFunc.CalcTotalLine(prisPer, pris, PrisRV, discount_pct, ref IalttLinie, ref IalttLinieRV);

                            #endregion

                            #region Moms

                            //Moms

                            decimal MomsLineAmt = new decimal(0, 0, 0, false, 2);
                            // The four VAT results come in the same order as in the product
                            // branch, and only MomsLineAmt and lmom_RV are written to the row.
                            decimal lmom_RV = new decimal(0, 0, 0, false, 2);
                            decimal lmomAfgift_loc = new decimal(0, 0, 0, false, 2);
                            decimal MomsAfgiftLineAmt_loc = new decimal(0, 0, 0, false, 2);

                            // line_excise_tax and line_local_excise_tax are never set in this
                            // branch, so VAT is computed with zero excise tax.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(IalttLinie, IalttLinieRV, line_excise_tax, line_local_excise_tax, momskode, momspct, ref MomsLineAmt, ref lmom_RV, ref lmomAfgift_loc, ref MomsAfgiftLineAmt_loc);

                            #endregion

                            #region Find Avancepct hvis det er null

                            decimal avancetemp = Decimal.Zero;
                            // CostPrice and discount are both 0.00 here, so neither condition can
                            // hold. Avance, still zero from its declaration, stays 0.
                            if (Avance == 0)
                            {
                                //Formel for beregning af træk i DB, som siger hvor meget træk har denne vare i forhold til kostprisen. Dvs.: 100 i træk på vare og kostpris på 100, giver DB på 0 procent
                                if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && CostPrice > 0)
                                {
                                    if (CostPrice > 0) avancetemp = (Decimal)(((PrisRV / CostPrice) - 1) * 100); else avancetemp = 100.0M;
                                }
                                else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && discount > 0)
                                {
                                    if (discount > 0) avancetemp = (Decimal)(((PrisRV / discount) - 1) * 100); else avancetemp = 100.0M;
                                }
                                Avance = avancetemp;
                            }

                            #endregion

                            #region Indsæt vare i bilag

                            //Varekonto
                            gridLines.ActiveRow.Cells["VareMomsKode"].Value = momskode;

                            //Vægtning
                            gridLines.ActiveRow.Cells["VareGruppe"].Value = gruppe;

                            //Lagerkode
                            gridLines.ActiveRow.Cells["LagerKode"].Value = lagerkode;

                            // The stored product type is 0 for every finance line.
                            gridLines.ActiveRow.Cells["Varetype"].Value = vtype;

                            //Antal                                       
                            gridLines.ActiveRow.Cells["Antal"].Value = prisPer;

                            //Til levering             
                            gridLines.ActiveRow.Cells["LevAntal"].Value = prisPer;

                            //Pris                                              
                            gridLines.ActiveRow.Cells["Pris"].Value = pris;
                            gridLines.ActiveRow.Cells["PrisRV"].Value = PrisRV;
                            gridLines.ActiveRow.Cells["list_price"].Value = discount;
                            gridLines.ActiveRow.Cells["VareKøbsPris"].Value = CostPrice;

                            gridLines.ActiveRow.Cells["Avance"].Value = Avance;
                            gridLines.ActiveRow.Cells["RabatPct"].Value = discount_pct;
                            gridLines.ActiveRow.Cells["ialt"].Value = IalttLinie;

                            if (line_price_with_VAT)
                            {
                                gridLines.ActiveRow.Cells["Pris_VAT"].Value = pris;
                                gridLines.ActiveRow.Cells["ialt_VAT"].Value = cal_VAT(IalttLinie, momspct, false);
                            }

                            //Beløbsfelt 2                              
                            gridLines.ActiveRow.Cells["ialtRV"].Value = IalttLinieRV;

                            //Momsbeløb for salgslinje - købslinje er Beregnet i Updaterecords

                            gridLines.ActiveRow.Cells["Moms"].Value = MomsLineAmt;
                            gridLines.ActiveRow.Cells["MomsRV"].Value = lmom_RV;
                            gridLines.ActiveRow.Cells["MomsPct"].Value = momspct;

                            //Enhed   
                            gridLines.ActiveRow.Cells["Enhed"].Value = ""; //Problematisk hvis der bruges enheder med komma... 

                            gridLines.ActiveRow.Cells["VægtPrEnhed"].Value = new decimal(0, 0, 0, false, 2);

                            // A finance line never carries a location, transport method, batch or
                            // serial code.
                            gridLines.ActiveRow.Cells["Lokation"].Value = "";

                            //Transaktionstype ('F')               
                            gridLines.ActiveRow.Cells["TransaktionsArt"].Value = "F";          //Default 'F'

                            //Transportmåde               
                            gridLines.ActiveRow.Cells["TransportMåde"].Value = "";

                            gridLines.ActiveRow.Cells["Lager"].Value = "";         //Lager er ubrugt.

                            gridLines.ActiveRow.Cells["BatchNr"].Value = 0;

                            gridLines.ActiveRow.Cells["SnBnKode"].Value = 0;

                            //IntraStat løbenr
                            gridLines.ActiveRow.Cells["IntrastatLøbeNr"].Value = 0;

                            //Afgiftsbeløb                                
                            gridLines.ActiveRow.Cells["AfgiftPrEnhed"].Value = new decimal(0, 0, 0, false, 2);
                            // All four excise tax cells are zeroed, matching the zero excise used
                            // for the VAT above.
                            gridLines.ActiveRow.Cells["AfgiftPrEnhedRV"].Value = new decimal(0, 0, 0, false, 2);
                            gridLines.ActiveRow.Cells["AfgiftPrLine"].Value = new decimal(0, 0, 0, false, 2);
                            gridLines.ActiveRow.Cells["AfgiftPrLineRV"].Value = new decimal(0, 0, 0, false, 2);

                            gridLines.ActiveRow.Cells["EkspNr"].Value = "";

                            gridLines.ActiveRow.Cells["StrTab"].Value = 0;

                            gridLines.ActiveRow.Cells["StrKod"].Value = 0;

                            // The account description becomes the line text, and HovedVareNr is
                            // cleared just below because no product is involved.
                            gridLines.ActiveRow.Cells["Betegnelse"].Value = varefinans.Rows[0]["Beskrivelse"].ToString();

                            gridLines.ActiveRow.Cells["HovedVareNr"].Value = "";

                            // 11.01.2019 01 Line Type More - prices stored in database as value
                            gridLines.ActiveRow.Cells["line_type_more"].Value = 0;

                            #endregion

                            #region Indsæt vare i vindue

                            // The edit template is refreshed as in the product branch, except that
                            // its location combo is not touched.
                            if (rowEditTemplateLine.IsShown)
                            {
                                tbAntal_line.Value = prisPer;
                                tbLeverNu_line.Value = prisPer;
                                tbPris_line.Value = pris;
                                if (line_price_with_VAT)
                                {
                                    tbPris_line_VAT.Value = cal_VAT(pris, momspct, false);
                                    tbIalt_line_VAT.Value = cal_VAT(IalttLinie, momspct, false);
                                }
                                tbRabatPct_line.Value = discount_pct;
                                tbBetegnelse_line.Value = varefinans.Rows[0]["Beskrivelse"].ToString();
                                tbIalt_line.Value = IalttLinie;
                                tblistprice_line.Value = discount;
                                tbCostprice_line.Value = CostPrice;
                                tbAvance_line.Value = Avance;
                            }
                            #endregion

                            // This is reached only when the account was found and the row was
                            // filled.
                            ReturnS = true;
                        }
                        else ReturnS = false;
                    } //End if varenr != ""
                }
                catch
                {
                    // Any exception in the finance branch also gives false, and cell changes made
                    // before it stay in place.
                    ReturnS = false;
                } //catch
            }

            if (time_test)
            {
				SW_test.Stop();
				testTime = SW_test.Elapsed;
				elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}", testTime.Hours, testTime.Minutes, testTime.Seconds, testTime.Milliseconds / 10);
				MessageBox.Show("RunTime (before return)" + elapsedTime);
				}

            // The result is true only if one of the two branches ran to its end.
            return ReturnS;
        }
    }
}
