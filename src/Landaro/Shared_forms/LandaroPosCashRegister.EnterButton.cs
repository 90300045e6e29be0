/*
 * Handles the Enter key of the till keypad, routing it by the selected tab and by the _fieldFocus
 * state to one of the form's fields. On the login tab the display text is parsed as an employee
 * number and checked against the database, which logs a cashier in or out. On the sale tab, in the
 * product-number state, the text is split into quantity and product text and then resolved by
 * product number, by barcode or through a picker. The result fills the quantity, description,
 * price and discount fields, and a direct product-number hit also adds a line. Keys reach the
 * fields through SendKeys after a Focus call, so the order of Focus, Send and the direct field
 * writes matters throughout. A small helper builds a one-column counter table, and the F3 handler
 * adds the current line.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosCashRegister : Form
    {
        /// <summary>
        /// _fieldFocus is compared against these values, so each value must stay distinct. The
        /// numbers themselves carry no order.
        /// </summary>
        const int _fieldFocusEmployee = 500;
        /// <summary>
        /// Product-number state. It is the only state whose Enter can parse a quantity prefix,
        /// query the product tables and apply price discounts.
        /// </summary>
        const int _fieldFocusProductNo = 1;
        /// <summary>
        /// Description state. Enter is forwarded to tbBeskrivelse whatever the display holds.
        /// </summary>
        const int _fieldFocusProductDescription = 2;
        /// <summary>
        /// Quantity state. Display text or a bare Enter is routed to tbAntal.
        /// </summary>
        const int _fieldFocusProductQty = 3;
        /// <summary>
        /// Price state. Display text or a bare Enter is routed to tbPris.
        /// </summary>
        const int _fieldFocusProductPrice = 4;
        /// <summary>
        /// Discount state. Display text or a bare Enter is routed to tbRabatProcent.
        /// </summary>
        const int _fieldFocusProductDisc = 5;
        /// <summary>
        /// Customer-number state. It is handled like the quantity, price and discount states, with
        /// its own target control.
        /// </summary>
        const int _fieldFocusCustomerNo = 6;
        /// <summary>
        /// Amount state. The display text is never sent; only Enter goes to tbTotalBelob.
        /// </summary>
        const int _fieldFocusAmount = 7;
        /// <summary>
        /// Print state. Enter clicks buF3 in code instead of sending keys.
        /// </summary>
        const int _fieldFocusPrintF3 = 8;
        /// <summary>
        /// Date state. Display text is handed on only when the display is not empty.
        /// </summary>
        const int _fieldFocusDateF12 = 10;
        /// <summary>
        /// Arrow-control state, handled the same way as the date state.
        /// </summary>
        const int _fieldFocusArrowControl = 50;

        /// <summary>
        /// Enter on the till keypad acts on the field picked by _fieldFocus. Typed display text is
        /// pushed into that field, or Enter is forwarded to it. Only tab 0 (employee login) and tab
        /// 1 (sale) are handled; Enter on any other tab does nothing.
        /// </summary>
        private void EnterButton()
        {
            // On tab 0 only the employee focus state acts. Enter on that tab in any other state
            // falls through both branches and is ignored.
            if (TabControlMain.SelectedTab.Index == 0)
            {
                if (_fieldFocus == _fieldFocusEmployee)
                {
                    // Whitespace-only text is not empty here, so it goes through the lookup and
                    // parses as employee 0.
                    if (tbDisplay.Text != "")
                    {
                        TbxEmployeeNo.Focus();
                        // SendKeys reads +, ^, %, ~, parentheses and braces as key codes. Display
                        // text is typed literally only when it contains none of them. Focus must
                        // move first so the keys reach TbxEmployeeNo.
                        SendKeys.Send(tbDisplay.Text);

                        // The not-found label, name and id are reset before each attempt, and each
                        // outcome below sets them again. A failed try therefore never leaves an
                        // earlier cashier's name in EmployeeNamePOS.
                        lMedarbejderFindesIkke.Visible = false;
                        EmployeeNamePOS = "";
                        EmployeeIdPOS = -1;

                        // A non-numeric entry leaves EmployeeIdPOS at 0, because TryParse sets the
                        // out value to 0 on failure. Employee 0 is then looked up.
                        Int32.TryParse(tbDisplay.Text, out EmployeeIdPOS);
                        // The result is kept in the _dtMedarbejderOne field. The row read on login
                        // stays available to the rest of the form until the next attempt replaces
                        // it.
                        _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(EmployeeIdPOS);
                        // Login needs exactly one matching row. No row or a duplicate row both
                        // leave the cashier logged out and show the not-found label.
                        if (_dtMedarbejderOne.Rows.Count == 1)
                        {
                            // The last-sale print table is cleared on each successful login.
                            _dtPosKartSidsteSalgPrint.Clear();
                            _loggedIn = true;
                            // PosUserName from the single row becomes the cashier name. A DBNull
                            // value turns into an empty name through ToString.
                            EmployeeNamePOS = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            // The label shows the number in parentheses before the name, so for
                            // employee 12 it starts with "Medarbejder: (12) ".
                            lMedarbejderLoggedIn.Text = "Medarbejder: (" + EmployeeIdPOS.ToString() + ") " + EmployeeNamePOS;
                            // The Enter is queued after the digits sent above, so the employee
                            // field receives the number first and then Enter.
                            SendKeys.Send("{Enter}");
                        }
                        else
                        {
                            // A failed lookup also sets _loggedIn to false. A cashier who was
                            // logged in before is logged out by a wrong or unknown number.
                            TbxEmployeeNo.Text = "";
                            _loggedIn = false;
                            EmployeeNamePOS = "";
                            EmployeeIdPOS = -1;

                            lMedarbejderFindesIkke.Visible = true;
                            // The logged-in label is replaced with a not-logged-in text instead of
                            // keeping an earlier cashier's name.
                            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                            // Enter is still forwarded, so the employee field's own Enter handling
                            // runs on both outcomes.
                            SendKeys.Send("{Enter}");
                        }

                    }
                    else
                    {
                        // With an empty display, Enter is passed to the employee field unchanged.
                        TbxEmployeeNo.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
            }
            else if (TabControlMain.SelectedTab.Index == 1)
            {
                // aDecimal is the quantity for the line and defaults to 1 when no "qty*" prefix is
                // given.
                bool l_wait_search = false;
                // b receives the StdSalg price as a double. It is reset to 0 before each parse, so
                // an unparsable price gives a price of 0.
                double b = 0;
                decimal aDecimal = 1.00m;

                // Only this state queries the database. The other sale-tab states hand the display
                // to a field or click a button.
                if (_fieldFocus == _fieldFocusProductNo) //Varenr felt
                {
                    if (tbDisplay.Text != "")
                    {
                  
                        // "qty*product", for example "3*12345", splits into quantity 3 and product
                        // text "12345". A leading star is not treated as a quantity prefix, so
                        // "*123" is looked up as typed. Only the first star splits the text.
                        if (tbDisplay.Text.Contains("*") && !tbDisplay.Text.StartsWith("*"))
                        {
                            // If anything in the split throws, processing goes on with the
                            // quantity reset to 1. tbDisplay keeps whatever it held at that
                            // moment.
                            try
                            {
                                string l_qty_text = tbDisplay.Text;
                                //extract Qty
                                aDecimal = 1.00m;
                                string l_qty = "";
                                // IndexOf finds the first star. With "2*3*45" the quantity text is
                                // "2" and the product text is "3*45".
                                int LIndex = l_qty_text.IndexOf('*');
                                // Substring(0, LIndex) takes the characters before the star.
                                // LIndex is at least 1 here because a leading star was excluded
                                // above.
                                l_qty = l_qty_text.Substring(0, LIndex);
                                // The dot becomes a comma before parsing with the current culture.
                                // "1.5*123" gives 1.5 only where the comma is the decimal
                                // separator.
                                if (l_qty.Contains("."))
                                {
                                    l_qty = l_qty.Replace(".", ","); // Replace by    ","
                                }
                                // Remove(0, LIndex + 1) drops the quantity and the star. For
                                // "12*9", LIndex is 2, three characters go and "9" is left.
                                l_qty_text = l_qty_text.Remove(0, LIndex + 1);
                                Decimal.TryParse(l_qty, out aDecimal);
                                // From here on tbDisplay holds only the product part, and that
                                // part is what gets typed and looked up.
                                tbDisplay.Text = l_qty_text;
                                // A zero or unparsable quantity falls back to 1, so "0*123" and
                                // "x*123" both sell one unit. Negative quantities pass through.
                                if (aDecimal == 0)
                                {
                                    aDecimal = 1.00m;
                                }
                                // _TestRun gates a diagnostic box, which is modal, so it is
                                // dismissed before the product lookup starts.
                                if (_TestRun)
                                {
                                    // Shown only in test runs. LIndex is the position of the star,
                                    // not the quantity.
                                    LandaroMessageBox.Show("Antal skal ganges med " + LIndex.ToString() + " Antal: " + aDecimal.ToString() + " Varenr: " + l_qty_text);
                                }
                            }
                            catch
                            {
                                // Any failure while splitting resets the quantity to 1.
                                aDecimal = 1.00m;
                            }
                        }

                        // tbVareNo is focused before any keys are sent, so the product text typed
                        // by SendKeys lands in that field.
                        tbVareNo.Focus();
                        // The word "search" in any case opens the product picker instead of a
                        // lookup. l_wait_search then stops a failed lookup from opening the picker
                        // a second time. If nothing is picked, tbDisplay stays empty and the
                        // lookup below runs on an empty string.
                        if (tbDisplay.Text.ToLower() == "search")
                        {
                            tbDisplay.Text = "";
                            string varenr = "";
                            // SelectVare fills varenr by reference. An empty result means nothing
                            // was chosen, and the display then stays empty.
                            SelectVare(ref varenr);
                            l_wait_search = true;
                            if (varenr != "")
                            {
                                tbDisplay.Text = varenr;
                                // A picked number is typed into tbVareNo in the same way as a
                                // typed entry.
                                SendKeys.Send(tbDisplay.Text);
                            }
                        }
                        else
                        {
                            SendKeys.Send(tbDisplay.Text);
                        }

                        // db_conn is built from the form's name. Its da and cn members are passed
                        // to the lookups below, and only da to the barcode and discount lookups.
                        using (var loc_conn = new db_conn(this.Name))
                        {
                            // loc_vareNo keeps the entered text. In the direct number branch the
                            // discount lookup is keyed by what was entered, even after tbDisplay
                            // is overwritten with the stored VareNr.
                            string loc_vareNo = tbDisplay.Text;
                            // The lookup order is product number first, then barcode, then the
                            // picker. All lookups and discount lookups share this one connection,
                            // which is disposed when the block ends, even on an exception.
                            _dtVare = db_products_func.get_product_by_no(loc_vareNo, true, loc_conn.da, loc_conn.cn);

                            // Any row count above zero counts as a hit, and only the first row is
                            // read.
                            if (_dtVare.Rows.Count > 0)
                            {
                                // The display briefly shows the stored product number, which can
                                // differ in form from what was typed, and is cleared at the end.
                                tbDisplay.Text = _dtVare.Rows[0]["VareNr"].ToString();
                                // tbVareNo and tbBeskrivelse are filled from the first row. Only
                                // this branch writes the stored number into tbVareNo.Text.
                                tbVareNo.Text = _dtVare.Rows[0]["VareNr"].ToString();
                                tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                int NegativeSalePos = 0;
                                Int32.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out NegativeSalePos);
                                // Items flagged with negativ_sale_POS = 1 get their quantity
                                // negated, so 3 becomes -3. A typed "-2*" on such an item ends up
                                // as +2. An empty or unparsable flag counts as 0.
                                if (NegativeSalePos == 1)
                                {
                                    tbAntal.Value = aDecimal * Convert.ToDecimal(-1);
                                }
                                else
                                {
                                    tbAntal.Value = aDecimal;
                                }

                                b = 0;
                                // StdSalg is parsed as a double with the current culture. Text
                                // that does not parse leaves b at 0, so the line is priced at 0.
                                double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out b);
                                // _vareInklMoms decides whether the stored price is used as is or
                                // has VAT added. The else-if below tests the same flag negated, so
                                // exactly one of the two branches runs.
                                if (_vareInklMoms)
                                {
                                    // The stored price already includes VAT and goes into tbPris
                                    // unchanged.
                                    tbPris.Value = b;

                                    //PriceDiscount 
                                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                    {
                                        // These discount steps appear eight times: with and
                                        // without VAT, each for the number, barcode, picked-number
                                        // and picked-barcode lookups. A rule change must be made
                                        // in all eight. The three ref values start at zero because
                                        // zero counts as "no discount of this kind" in the checks
                                        // below.
                                        decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                        decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                        decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                        decimal l_qty = Convert.ToDecimal(0);
                                        // Quantity and price are read back from the fields as
                                        // text. So l_qty already has the negative-sale sign flip,
                                        // and for such an item with quantity 3 the lookup gets -3.
                                        Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                        decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                        // If tbPris text does not parse, the unit price is 0. This
                                        // skips the amount step, which requires a positive price.
                                        Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                        // The inputs are loc_vareNo, _debitorToFak, the signed
                                        // quantity and GlobalVar.ActiveStdValuta, and only the
                                        // data adapter of the shared connection is passed. The
                                        // three ref values carry the results back.
                                        ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                            _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                            ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                        // The amount step runs only when an amount was returned
                                        // and the unit price is above zero. That guard keeps the
                                        // percent division below from dividing by zero.
                                        if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                        {
                                            // The test reduces to l_lineDiscountAmountLcy > 0.
                                            // When it holds and _calc_discount_to_procent is set,
                                            // the amount becomes a percent of the unit price and
                                            // tbPris keeps the full price: 20 off 100 gives 20
                                            // percent. Otherwise the amount comes straight off
                                            // tbPris: 100 - 20 gives 80.
                                            if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                            {
                                                // For 15 off a price of 60 this gives (15 / 60) *
                                                // 100 = 25.
                                                Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                // The percent is added to any percent the lookup
                                                // already returned, so 5 from the lookup plus this
                                                // 25 gives 30.
                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                            }
                                            else
                                            {
                                                // In amount mode no percent is added. For 15 off 60,
                                                // tbPris becomes 45.
                                                tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                            }
                                        }

                                        if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                        {
                                            // l_unitPriceLCY was read before the amount step, so
                                            // both steps measure from the same starting price. In
                                            // percent mode a lower special price adds its gap as a
                                            // percent: 80 against 100 adds 20. After a 10 amount
                                            // discount the total is 30, plus any percent the
                                            // lookup gave. In every other case tbPris is
                                            // overwritten with the special price, which replaces
                                            // any price the amount step lowered.
                                            if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                            {
                                                // With a unit price of 50 and a special price of 40,
                                                // (10 / 50) * 100 = 20 percent is added.
                                                Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                            }
                                            else
                                            {
                                                // A special price equal to or above the unit price
                                                // also lands here, so such a special price becomes
                                                // tbPris even when it is higher.
                                                tbPris.Value = l_salesPriceIncLcysDiscount;
                                            }
                                        }

                                        decimal l_curDiscountPct = Convert.ToDecimal(0);
                                        // The current discount field is read after both steps. A
                                        // percent already in tbRabatProcent is kept, and the
                                        // computed one is then not written.
                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                        // A percent is written only when it is non-zero and
                                        // l_curDiscountPct came out zero. TryParse also gives zero
                                        // when the text does not parse.
                                        if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                        {
                                            // The summed percent is written without rounding. For
                                            // 1 off 3 the field gets the full decimal quotient of
                                            // 1 / 3 * 100.
                                            tbRabatProcent.Value = l_lineDiscountPct;
                                        }
                                    }
                                }
                                //Excl moms
                                else if (_vareInklMoms == false)
                                {
                                    // The stored price here is without VAT and is raised by 25
                                    // percent, then rounded to two decimals with halves away from
                                    // zero. For example 79.99 * 1.25 = 99.9875, which becomes
                                    // 99.99, and 10.02 * 1.25 = 12.525, which becomes 12.53.
                                    tbPris.Value = Math.Round(Convert.ToDecimal(b) * Convert.ToDecimal(1.25), 2, MidpointRounding.AwayFromZero);

                                    //PriceDiscount 
                                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                    {
                                        // These are the same discount steps as in the
                                        // VAT-inclusive block. Here they are measured from the
                                        // rounded price with VAT added that is now in tbPris.
                                        decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                        decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                        decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                        decimal l_qty = Convert.ToDecimal(0);
                                        Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                        decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                        // l_unitPriceLCY reads back the rounded price, so a stored
                                        // 79.99 gives 99.99 here. The amount and special-price
                                        // comparisons use that value.
                                        Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                        // The lookup gets the same inputs as in the VAT-inclusive
                                        // case; only the price it is compared with differs.
                                        ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                            _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                            ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                        if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                        {
                                            if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                            {
                                                // Example for this block: 9.99 off a rounded price
                                                // of 99.99 gives about 9.99 percent.
                                                Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                            }
                                            else
                                            {
                                                tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                            }
                                        }

                                        if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                        {
                                            if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                            {
                                                Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                            }
                                            else
                                            {
                                                tbPris.Value = l_salesPriceIncLcysDiscount;
                                            }
                                        }

                                        decimal l_curDiscountPct = Convert.ToDecimal(0);
                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                        if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                        {
                                            tbRabatProcent.Value = l_lineDiscountPct;
                                        }
                                    }
                                }

                                // SendKeys.Send does not wait for the key to be handled. The TAB
                                // is therefore processed after AddProductLine has returned. Only
                                // this direct product-number branch calls AddProductLine itself.
                                SendKeys.Send("{TAB}");

                                // AddProductLine reads the fields set above. tbDisplay still holds
                                // the stored number here and is cleared only after the using
                                // block.
                                AddProductLine();
                            }
                            else
                            {

                                // The barcode lookup runs only after the number lookup found no
                                // row, and it is given only the adapter, not cn.
                                _dtVare = db_products_func.get_product_by_barcode(loc_vareNo, loc_conn.da);

                                if (_dtVare.Rows.Count > 0)
                                {
                                    // A barcode hit swaps loc_vareNo for the product number, so
                                    // the discount lookup below is keyed by number, not by
                                    // barcode.
                                    loc_vareNo = _dtVare.Rows[0]["VareNr"].ToString();
                                    // Only the description is set from the row. The display still
                                    // shows the entered barcode until it is cleared at the end.
                                    tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                    int NegativeSalePos = 0;
                                    Int32.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out NegativeSalePos);
                                    // The sign rule is the same as in the number branch, with the
                                    // flag read from the barcode row.
                                    if (NegativeSalePos == 1)
                                    {
                                        tbAntal.Value = aDecimal * Convert.ToDecimal(-1);
                                    }
                                    else
                                    {
                                        tbAntal.Value = aDecimal;
                                    }

                                    b = 0;
                                    double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out b);
                                    // Price handling from here repeats the number branch: first
                                    // the VAT choice, then the discount steps.
                                    if (_vareInklMoms)
                                    {
                                        tbPris.Value = b;

                                        //PriceDiscount 
                                        if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                        {
                                            // Third of the eight discount blocks: VAT-inclusive
                                            // price, product found by barcode.
                                            decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                            decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                            decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                            decimal l_qty = Convert.ToDecimal(0);
                                            Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                            decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                            Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                            // loc_vareNo now holds VareNr from the barcode row.
                                            // This lookup therefore gets the same key that typing
                                            // the product number would give.
                                            ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                                _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                                ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                            if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                            {
                                                if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                                {
                                                    Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                }
                                                else
                                                {
                                                    tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                                }
                                            }

                                            if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                            {
                                                if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                                {
                                                    Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                }
                                                else
                                                {
                                                    tbPris.Value = l_salesPriceIncLcysDiscount;
                                                }
                                            }

                                            decimal l_curDiscountPct = Convert.ToDecimal(0);
                                            decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                            if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                            {
                                                tbRabatProcent.Value = l_lineDiscountPct;
                                            }
                                        }
                                    }
                                    //Excl moms
                                    else if (_vareInklMoms == false)
                                    {
                                        tbPris.Value = Math.Round(Convert.ToDecimal(b) * Convert.ToDecimal(1.25), 2, MidpointRounding.AwayFromZero);
                                        //PriceDiscount 
                                        if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                        {
                                            // Fourth discount block: price from the barcode row
                                            // with 25 percent added and rounded before the
                                            // discount steps.
                                            decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                            decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                            decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                            decimal l_qty = Convert.ToDecimal(0);
                                            Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                            decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                            Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                            ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                                _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                                ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                            if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                            {
                                                if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                                {
                                                    Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                }
                                                else
                                                {
                                                    tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                                }
                                            }

                                            if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                            {
                                                if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                                {
                                                    Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                }
                                                else
                                                {
                                                    tbPris.Value = l_salesPriceIncLcysDiscount;
                                                }
                                            }

                                            decimal l_curDiscountPct = Convert.ToDecimal(0);
                                            decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                            if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                            {
                                                tbRabatProcent.Value = l_lineDiscountPct;
                                            }
                                        }
                                    }

                                    // Only a TAB is sent here. Focus moves on from tbVareNo with
                                    // the fields filled.
                                    SendKeys.Send("{TAB}");
                                }
                                else
                                {
                                    // After a search, a miss shows a message and returns focus to
                                    // the display with its text selected. Without a prior search,
                                    // the picker opens once instead.
                                    if (l_wait_search == true)
                                    {

                                        // The message box is modal, so the focus and selection
                                        // below happen only after it is closed.
                                        LandaroMessageBox.Show("Varenummer findes ikke.", "",
                                            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        tbVareNo.Text = "";

                                        tbDisplay.Focus();
                                        tbDisplay.SelectAll();
                                    }
                                    else
                                    {
                                        // Opening the picker sets l_wait_search, so a picked value
                                        // that also fails both lookups shows the message at the
                                        // end rather than reopening the picker.
                                        loc_vareNo = "";
                                        // The picker uses loc_vareNo as its ref target and
                                        // replaces the text that failed. An empty result takes the
                                        // last else below.
                                        SelectVare(ref loc_vareNo);
                                        l_wait_search = true;
                                        if (loc_vareNo != "")
                                        {
                                            // The picked value is shown in the display and typed
                                            // in with SendKeys, as in the search path.
                                            tbDisplay.Text = loc_vareNo;
                                            SendKeys.Send(tbDisplay.Text);

                                            // Picked values go through the same
                                            // number-then-barcode order as typed text.
                                            _dtVare = db_products_func.get_product_by_no(loc_vareNo, true, loc_conn.da, loc_conn.cn);

                                            if (_dtVare.Rows.Count > 0)
                                            {
                                          
                                                // tbVareNo.Text and tbDisplay are not rewritten with
                                                // the stored number here. The display keeps the
                                                // picked value.
                                                tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                                int NegativeSalePos = 0;
                                                Int32.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out NegativeSalePos);
                                                if (NegativeSalePos == 1)
                                                {
                                                    tbAntal.Value = aDecimal * Convert.ToDecimal(-1);
                                                }
                                                else
                                                {
                                                    tbAntal.Value = aDecimal;
                                                }

                                                b = 0;
                                                double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out b);
                                                if (_vareInklMoms)
                                                {
                                                    tbPris.Value = b;

                                                    //PriceDiscount 
                                                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                                    {
                                                        // Fifth discount block: picked product found by
                                                        // number, VAT-inclusive price.
                                                        decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                                        decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                                        decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                                        decimal l_qty = Convert.ToDecimal(0);
                                                        Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                                        decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                                        Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                                        ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                                            _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                                            ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                                        if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                                        {
                                                            if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                                            {
                                                                Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                                            }
                                                        }

                                                        if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                                        {
                                                            if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                                            {
                                                                Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = l_salesPriceIncLcysDiscount;
                                                            }
                                                        }

                                                        decimal l_curDiscountPct = Convert.ToDecimal(0);
                                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                                        if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                                        {
                                                            tbRabatProcent.Value = l_lineDiscountPct;
                                                        }
                                                    }
                                                }
                                                //Excl moms
                                                else if (_vareInklMoms == false)
                                                {
                                                    tbPris.Value = Math.Round(Convert.ToDecimal(b) * Convert.ToDecimal(1.25), 2, MidpointRounding.AwayFromZero);
                                                    //PriceDiscount 
                                                    if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                                    {
                                                        // Sixth discount block: picked product found by
                                                        // number, VAT added before the discounts.
                                                        decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                                        decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                                        decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                                        decimal l_qty = Convert.ToDecimal(0);
                                                        Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                                        decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                                        Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                                        ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                                            _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                                            ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                                        if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                                        {
                                                            if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                                            {
                                                                Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                                            }
                                                        }

                                                        if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                                        {
                                                            if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                                            {
                                                                Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                                l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = l_salesPriceIncLcysDiscount;
                                                            }
                                                        }

                                                        decimal l_curDiscountPct = Convert.ToDecimal(0);
                                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                                        if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                                        {
                                                            tbRabatProcent.Value = l_lineDiscountPct;
                                                        }
                                                    }
                                                }

    
                                                // A picked-number hit ends in the same way as a
                                                // barcode hit, with a TAB only.
                                                SendKeys.Send("{TAB}");
                                            }
                                            else
                                            {
                                                // A picked value that is not a product number is
                                                // tried as a barcode with the same adapter.
                                                _dtVare = db_products_func.get_product_by_barcode(loc_vareNo, loc_conn.da);

                                                if (_dtVare.Rows.Count > 0)
                                                {
                                                    // loc_vareNo switches from the picked value to the
                                                    // stored VareNr before the discount lookups.
                                                    loc_vareNo = _dtVare.Rows[0]["VareNr"].ToString();
                                                    tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                                    int NegativeSalePos = 0;
                                                    Int32.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out NegativeSalePos);
                                                    if (NegativeSalePos == 1)
                                                    {
                                                        tbAntal.Value = aDecimal * Convert.ToDecimal(-1);
                                                    }
                                                    else
                                                    {
                                                        tbAntal.Value = aDecimal;
                                                    }

                                                    b = 0;
                                                    double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out b);
                                                    if (_vareInklMoms)
                                                    {
                                                        tbPris.Value = b;

                                                        //PriceDiscount 
                                                        if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                                        {
                                                            // Seventh discount block: picked value found as a
                                                            // barcode, VAT-inclusive price.
                                                            decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                                            decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                                            decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                                            decimal l_qty = Convert.ToDecimal(0);
                                                            Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                                            decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                                            Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                                            ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                                                _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                                                ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                                            if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                                            {
                                                                if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                                                {
                                                                    Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                                                }
                                                            }

                                                            if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                                            {
                                                                if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                                                {
                                                                    Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = l_salesPriceIncLcysDiscount;
                                                                }
                                                            }

                                                            decimal l_curDiscountPct = Convert.ToDecimal(0);
                                                            decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                                            if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                                            {
                                                                tbRabatProcent.Value = l_lineDiscountPct;
                                                            }
                                                        }
                                                    }
                                                    //Excl moms
                                                    else if (_vareInklMoms == false)
                                                    {
                                                        tbPris.Value = Math.Round(Convert.ToDecimal(b) * Convert.ToDecimal(1.25), 2, MidpointRounding.AwayFromZero);
                                                        //PriceDiscount 
                                                        if (LicenseUtils.PriceDiscount && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                                        {
                                                            // Eighth discount block: picked value found as a
                                                            // barcode, VAT added before the discounts.
                                                            decimal l_salesPriceIncLcysDiscount = Convert.ToDecimal(0);
                                                            decimal l_lineDiscountAmountLcy = Convert.ToDecimal(0);
                                                            decimal l_lineDiscountPct = Convert.ToDecimal(0);
                                                            decimal l_qty = Convert.ToDecimal(0);
                                                            Decimal.TryParse(tbAntal.Value.ToString(), out l_qty);
                                                            decimal l_unitPriceLCY = Convert.ToDecimal(0);
                                                            Decimal.TryParse(tbPris.Value.ToString(), out l_unitPriceLCY);

                                                            ItemCustDiscount.GetFromDiscount(loc_vareNo,
                                                                _debitorToFak, l_qty, GlobalVar.ActiveStdValuta,
                                                                ref l_salesPriceIncLcysDiscount, ref l_lineDiscountAmountLcy, ref l_lineDiscountPct, loc_conn.da);

                                                            if (l_lineDiscountAmountLcy != Convert.ToDecimal(0) && l_unitPriceLCY > Convert.ToDecimal(0))
                                                            {
                                                                if (l_unitPriceLCY > (l_unitPriceLCY - l_lineDiscountAmountLcy) && _calc_discount_to_procent)
                                                                {
                                                                    Decimal LdiscountPct = (l_lineDiscountAmountLcy / l_unitPriceLCY) * 100;
                                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = (l_unitPriceLCY - l_lineDiscountAmountLcy);
                                                                }
                                                            }

                                                            if (l_salesPriceIncLcysDiscount != Convert.ToDecimal(0))
                                                            {
                                                                if (l_salesPriceIncLcysDiscount < l_unitPriceLCY && _calc_discount_to_procent)
                                                                {
                                                                    Decimal LdiscountPct = ((l_unitPriceLCY - l_salesPriceIncLcysDiscount) / l_unitPriceLCY) * 100;
                                                                    l_lineDiscountPct = l_lineDiscountPct + LdiscountPct;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = l_salesPriceIncLcysDiscount;
                                                                }
                                                            }

                                                            decimal l_curDiscountPct = Convert.ToDecimal(0);
                                                            Decimal.TryParse(tbRabatProcent.Value.ToString(), out l_curDiscountPct);
                                                            if (l_curDiscountPct == Convert.ToDecimal(0) && l_lineDiscountPct != Convert.ToDecimal(0))
                                                            {
                                                                tbRabatProcent.Value = l_lineDiscountPct;
                                                            }
                                                        }
                                                    }

                                                    SendKeys.Send("{TAB}");
                                                }
                                                else
                                                {
                                                    LandaroMessageBox.Show("Varenummer findes ikke", "",
                                                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    tbVareNo.Text = "";
                                                    tbDisplay.Focus();
                                                    tbDisplay.SelectAll();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The picker returned nothing, so focus goes back to
                                            // the display without a message.
                                            tbDisplay.Focus();
                                        }
                                    }
                                }
                            }

                        }

                        // The display is cleared after every outcome in this branch, including
                        // after the not-found messages and SelectAll.
                        tbDisplay.Text = "";
                    }
                    else
                    {
                        // With an empty display, Enter is passed to tbVareNo unchanged, so the
                        // field's own Enter handling applies.
                        tbVareNo.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == _fieldFocusProductDescription)
                {
                    // The description state ignores the display text. Any typed text stays in
                    // tbDisplay, because this branch does not clear it.
                    tbBeskrivelse.Focus();
                    SendKeys.Send("{Enter}");
                }
                else if (_fieldFocus == _fieldFocusProductQty) //Antal felt
                {
                    if (tbDisplay.Text != "")
                    {
                        // The field is focused before SendDisplayText, in the same order the
                        // product branch uses before SendKeys.
                        tbAntal.Focus();
                        // SendDisplayText is called with the same two true arguments in every
                        // state that uses it.
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbAntal.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == _fieldFocusProductPrice) //Pris felt
                {
                    if (tbDisplay.Text != "")
                    {
                        tbPris.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbPris.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == _fieldFocusProductDisc) //Rabat felt
                {
                    if (tbDisplay.Text != "")
                    {
                        tbRabatProcent.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbRabatProcent.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == _fieldFocusCustomerNo) //Debitor No
                {
                    if (tbDisplay.Text != "")
                    {
                        // The customer-number focus state sends its text to tbRabatBelob.
                        tbRabatBelob.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbRabatBelob.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == _fieldFocusAmount) //Betal knappen
                {
                    // The amount field gets Enter whether or not the display holds text.
                    tbTotalBelob.Focus();
                    SendKeys.Send("{Enter}");
                }
                else if (_fieldFocus == _fieldFocusPrintF3) //Print kassebong
                {
                    // buF3_Click only calls AddProductLine, so Enter in this focus state adds the
                    // current line.
                    buF3.PerformClick();
                }

                else if (_fieldFocus == _fieldFocusDateF12) //Date F12
                {
                    // With an empty display, Enter does nothing in the date and arrow-control
                    // states.
                    if (tbDisplay.Text != "")
                    {
                        // Unlike the field states, no control is focused before SendDisplayText
                        // here.
                        SendDisplayText(true, true);
                    }
                }
                else if (_fieldFocus == _fieldFocusArrowControl)
                {
                    if (tbDisplay.Text != "")
                    {
                        SendDisplayText(true, true);
                    }
                }

            }
        }

        /// <summary>
        /// Builds an empty table with one Int32 column, IndexNo. Because the column does not allow
        /// nulls, a row added without IndexNo is rejected. Clear on the new table has nothing to
        /// remove.
        /// </summary>
        private static DataTable CreateTableToLineCounter()
        {
            var lineCounter = new DataTable();
            lineCounter.Clear();

            // The type and the null rule are set before the column is added, while the table still
            // has no rows.
            var column = new DataColumn("IndexNo");
            column.DataType = typeof(Int32);
            column.AllowDBNull = false;
            lineCounter.Columns.Add(column);
            // Each call returns a new table; nothing here is cached or shared between callers.
            return lineCounter;
        }

        /// <summary>
        /// Both this button and the print-focus Enter reach AddProductLine.
        /// </summary>
        private void buF3_Click(object sender, EventArgs e)
        {
            // sender and e are not read, so a real click and PerformClick behave the same.
            AddProductLine();

        }
    }




}
