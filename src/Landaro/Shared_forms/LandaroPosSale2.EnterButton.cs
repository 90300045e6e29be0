/*
 * Handles the on-screen Enter key of the point-of-sale form by routing the text typed into
 * tbDisplay to the field that _fieldFocus names on the selected tab. On tab 0 it logs an employee
 * in or out by number. On tab 1 the item field gets the most work: it parses an optional quantity
 * prefix, then resolves the entry by item number, then by barcode, then through the SelectVare
 * dialog. It fills description, quantity, price and discount percent, and for the other fields it
 * forwards the display text or an Enter keystroke. A control is focused before text or keys are
 * sent, because SendKeys delivers to the focused control of the active application. A static
 * helper builds an empty table with one required integer column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Reports;
using Landaro.ThirdParty;
using GlobalCacheAll;





using Landaro.Functions;
using Z.BulkOperations;

using TouchKeyBoard;
using System.Windows.Forms.VisualStyles;
using FastReport.Data;
using GemBox.Spreadsheet;
using System.Xml.Linq;

namespace Landaro.Shared_forms
{
    public partial class LandaroPosSale2 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Reads TabControlMain, _fieldFocus and tbDisplay and acts only through control values,
        /// form fields and synthesized keystrokes; it returns nothing. A tab index other than 0 or
        /// 1, or a _fieldFocus value that no branch below handles, makes the key press do nothing.
        /// </summary>
        private void EnterButton()
        {
            if (TabControlMain.SelectedTab.Index == 0)
            {
                //Index=0 Medarbejder
                if (_fieldFocus == 500)
                {
                    if (tbDisplay.Text != "")
                    {
                        TbxEmployeeNo.Focus();
                        // Types the number into TbxEmployeeNo at its caret, so the field shows what was
                        // entered and the Enter sent to it below finds it. The lookup below reads
                        // tbDisplay directly.
                        TbxEmployeeNo.SelectedText = tbDisplay.Text;
                        // Login state is reset before the lookup, so the name and id of the
                        // previous employee are gone even before the result is known.
                        this.lMedarbejderFindesIkke.Visible = false;
                        EmployeeNamePOS = "";
                        EmployeeIdPOS = -1;
                        // int.TryParse writes 0 when parsing fails, so the -1 set just above is
                        // replaced by 0. Text such as "12a" therefore looks up employee 0, and
                        // "007" looks up employee 7.
                        int.TryParse(tbDisplay.Text, out EmployeeIdPOS);
                        // The result is kept in the form field _dtMedarbejderOne, so other code of
                        // the form sees the table from the last lookup, whether it succeeded or
                        // failed.
                        _dtMedarbejderOne = DBMedarbejderFunc.GetPosMedarbejder(EmployeeIdPOS);
                        // Login needs exactly one matching row. No row and several rows both take
                        // the not-found branch.
                        if (_dtMedarbejderOne.Rows.Count == 1)
                        {
                            // _dtPosKartSidsteSalgPrint is emptied on each successful login,
                            // including when the same employee logs in again.
                            _dtPosKartSidsteSalgPrint.Clear();
                            _loggedIn = true;
                            // Only PosUserName is read from the row. The label shows the parsed
                            // id, not the typed text, so entering "007" shows "(7)".
                            EmployeeNamePOS = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            this.lMedarbejderLoggedIn.Text = "Medarbejder: (" + EmployeeIdPOS.ToString() + ") " + EmployeeNamePOS;
                            // The Enter is sent only after the login flag, name and label are set.
                            GridFunction.send_key(TbxEmployeeNo, Keys.Enter);
                        }
                        else
                        {
                            // Clears the number that was typed into TbxEmployeeNo above, shows the
                            // not-found label and sets the header to the not-logged-in text, then
                            // still sends Enter to TbxEmployeeNo.
                            TbxEmployeeNo.Text = "";
                            _loggedIn = false;
                            EmployeeNamePOS = "";
                            EmployeeIdPOS = -1;
                            lMedarbejderFindesIkke.Visible = true;
                            this.lMedarbejderLoggedIn.Text = "Medarbejder: (-) " + "Ikke lukket ind";
                            GridFunction.send_key(TbxEmployeeNo, Keys.Enter);
                        }
                    }
                    else
                    {
                        // With nothing entered, login state and labels are left as they were and
                        // only the Enter reaches TbxEmployeeNo.
                        TbxEmployeeNo.Focus();
                        GridFunction.send_key(TbxEmployeeNo, Keys.Enter);
                    }
                }
            }
            else if (TabControlMain.SelectedTab.Index == 1)
            {
                //Index=1 Kassesalg
                bool bVareSearch = false;
                // dAntal stays 1 unless a quantity prefix is parsed, and every lookup path below
                // reuses it, including the path after the search dialog. bVareSearch records
                // whether SelectVare has already run during this key press, which stops the
                // not-found path from opening the dialog a second time.
                double dStdSalg = 0;
                decimal dAntal = 1.00M;
                //Varenr
                if (_fieldFocus == 1)
                {
                    if (tbDisplay.Text != "")
                    {
                        // A quantity prefix needs a star that is not the first character.
                        // "3*12345" qualifies, while "*12345" and "12345" go straight to the
                        // lookup with quantity 1.
                        if (tbDisplay.Text.Contains("*")
                            && tbDisplay.Text.StartsWith("*") == false)
                        {
                            //Antal ganges med
                            try
                            {
                                string s = tbDisplay.Text;
                                dAntal = 1.00M;
                                string antalString = "";
                                int indexofStar = s.IndexOf('*');
                                // Everything before the first star is the quantity and everything
                                // after it becomes the item text. With "3*12*5" the quantity is
                                // "3" and the item text is "12*5".
                                antalString = s.Substring(0, indexofStar);
                                if (antalString.Contains("."))
                                {
                                    // Points are turned into the current culture's decimal
                                    // separator before parsing.
                                    // decimal.TryParse uses the current culture, so under a
                                    // culture with a comma decimal separator "2.5" then parses as
                                    // 2.5 instead of failing.
                                    antalString = antalString.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                }
                                s = s.Remove(0, indexofStar + 1);
                                // A failed parse leaves dAntal at 0, and the check below turns 0
                                // into 1, as it does for an explicit "0*". So "x*123" and "0*123"
                                // both sell one of item 123. A leading minus parses, so "-2*123"
                                // gives -2.
                                decimal.TryParse(antalString, out dAntal);
                                // From here the display holds only the item text, and both the
                                // lookup and the copy into tbVareNo use it.
                                tbDisplay.Text = s;
                                if (dAntal == 0)
                                {
                                    dAntal = 1.00M;
                                }
                                // In test runs a message shows the star's position, the parsed
                                // quantity and the remaining item text. For "12*999" that is
                                // position 2, quantity 12 and item 999.
                                if (_TestRun)
                                {
                                    LandaroMessageBox.Show("Antal skal ganges med " + indexofStar.ToString() + " Antal: " + dAntal.ToString() + " Varenr: " + s);
                                }
                            }
                            catch
                            {
                                // Any exception while splitting or parsing falls back to quantity
                                // 1.
                                dAntal = 1.00M;
                            }
                        }
                        // tbVareNo gets focus before text is written into it and before any
                        // SendKeys call below, since those keystrokes go to the focused control.
                        tbVareNo.Focus();
                        // The exact text "Search" opens SelectVare instead of being looked up. If
                        // the dialog returns nothing, "Search" itself goes to the lookup. Unless
                        // an item number or barcode equals it, nothing is found, and because
                        // bVareSearch is already true the not-found message is shown instead of a
                        // second dialog.
                        if (tbDisplay.Text == "Search")
                        {
                            string searchReturn = "";
                            SelectVare(ref searchReturn);
                            bVareSearch = true;
                            if (searchReturn != "")
                            {
                                tbDisplay.Text = searchReturn;
                                // The chosen number is also typed as keystrokes into the focused
                                // control, and the lookup below reads the same number from
                                // tbDisplay.
                                System.Windows.Forms.SendKeys.Send(tbDisplay.Text);
                            }
                        }
                        else
                        {
                            // Types the display text into tbVareNo, which already has focus, at its
                            // caret, before the Tab sent below moves on.
                            tbVareNo.SelectedText = tbDisplay.Text;
                        }

                        // One connection serves all product lookups and discount queries of this
                        // entry. It is disposed when the using block ends, whichever path is
                        // taken.
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            string strVare = tbDisplay.Text;
                            // Lookups run in this order: item number, then barcode, then the
                            // SelectVare dialog, then number and barcode again for the dialog's
                            // result. Each step runs only when the previous one returned no rows,
                            // and only the first row of a hit is used.
                            _dtVare = db_products_func.get_product_by_no(strVare, true, conn.da, conn.cn);
                            if (_dtVare.Rows.Count > 0)
                            {
                                // Both the display and tbVareNo are overwritten with the VareNr
                                // stored in the first row, so the line shows the database value
                                // rather than the text as typed.
                                tbDisplay.Text = _dtVare.Rows[0]["VareNr"].ToString();
                                tbVareNo.Text = _dtVare.Rows[0]["VareNr"].ToString();
                                tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();
                                // While pbReturSale is visible the quantity is forced to -1 and
                                // any star prefix is ignored. "3*123" in return mode still gives
                                // -1.
                                if (TouchKeyCashRegisterWhite1.pbReturSale.Visible == true)
                                {
                                    tbAntal.Value = -1.00M;
                                }
                                else
                                {
                                    int iAntalSign = 0;
                                    // A negativ_sale_POS equal to 1 flips the sign of the
                                    // quantity. Any other value, or text that does not parse,
                                    // keeps the sign. With "2*123" such an item gets -2.
                                    int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out iAntalSign);
                                    if (iAntalSign == 1)
                                    {
                                        tbAntal.Value = dAntal * -1;
                                    }
                                    else
                                    {
                                        tbAntal.Value = dAntal;
                                    }

                                }
                                dStdSalg = 0;
                                // StdSalg is parsed as a double under the current culture. If it
                                // does not parse, the price is 0, and the amount-discount step
                                // below is then skipped because it needs a price above 0.
                                double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out dStdSalg);
                                // With _vareInklMoms set, StdSalg is used as the price as it
                                // stands. Otherwise the branch below multiplies it by 1.25 and
                                // rounds it.
                                if (_vareInklMoms == true)
                                {

                                    tbPris.Value = dStdSalg;
                                    // If any of the three flags rules discounts out, the price
                                    // stays as set above and tbRabatProcent is not touched.
                                    if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                    {
                                        decimal dDiscountSetPriceBruto = 0.00M;
                                        decimal dDiscountAmountBruto = 0.00M;
                                        decimal dDiscountPctBruto = 0.00M;
                                        decimal dAmount = 0;
                                        // Quantity and price are read back from the controls as
                                        // text. The discount query therefore gets the signed
                                        // quantity chosen above, and the steps below start from
                                        // the price as the control holds it.
                                        decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                        decimal dPrice = 0;
                                        decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                        // GetFromDiscount fills three outputs that all start at 0:
                                        // a set price, an amount off and a percent. Any that stays
                                        // 0 is ignored below. The query is keyed on strVare, which
                                        // here is the text typed or scanned, and on _debitorToFak
                                        // and the active standard currency.
                                        ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                        , dAmount
                                        , GlobalVar.ActiveStdValuta
                                        , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                        // An amount discount needs a nonzero amount and a price
                                        // above 0. The test dPrice > dPrice - amount holds exactly
                                        // when the amount is positive. With price 200 and amount
                                        // 20, _calc_discount_to_procent on adds 20 / 200 * 100 =
                                        // 10 to the percent and keeps the price at 200, while off
                                        // sets the price to 180. A negative amount always changes
                                        // the price: -20 gives 220.
                                        if (dDiscountAmountBruto != 0
                                        && dPrice > 0)
                                        {
                                            if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                            {
                                                decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                            }
                                            else
                                            {
                                                tbPris.Value = dPrice - dDiscountAmountBruto;
                                            }

                                        }
                                        // The set price is compared with dPrice as read before the
                                        // amount step, so both discounts can count. With price 200
                                        // and set price 150, _calc_discount_to_procent on adds
                                        // (200 - 150) / 200 * 100 = 25 to the percent. Off, the
                                        // price becomes 150 and replaces any amount-reduced price.
                                        // A set price of 200 or more always replaces the price.
                                        if (dDiscountSetPriceBruto != 0)
                                        {
                                            if (dDiscountSetPriceBruto < dPrice
                                            && this._calc_discount_to_procent)
                                            {
                                                decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                            }
                                            else
                                            {
                                                tbPris.Value = dDiscountSetPriceBruto;
                                            }
                                        }
                                        // The combined percent is written only when tbRabatProcent
                                        // currently reads 0, so a percent already on the line is
                                        // kept and the computed one is dropped. For price 200 with
                                        // amount 20, set price 150, both converted, and 5 from
                                        // GetFromDiscount, the field gets 5 + 10 + 25 = 40.
                                        decimal dPctBruto = 0;
                                        decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                        if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                        {
                                            tbRabatProcent.Value = dDiscountPctBruto;
                                        }

                                        // When GlobalVar.MasterInfo.MasterStatus is set, the set
                                        // price and amount from GetFromDiscount are shown, with
                                        // the percent including any converted amount or set price.
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                            + " Beløb:" + dDiscountAmountBruto.ToString()
                                            + " Procent:" + dDiscountPctBruto.ToString());
                                        }
                                    }
                                }
                                else if (!_vareInklMoms)
                                {
                                    // StdSalg is multiplied by 1.25 and rounded to two decimals,
                                    // with midpoints away from zero. 79.99 becomes 99.9875 and
                                    // then 99.99, and 10.02 becomes 12.525 and then 12.53. The
                                    // discount steps below start from this rounded price.
                                    tbPris.Value = Math.Round(Convert.ToDecimal(dStdSalg) * 1.25M, 2, MidpointRounding.AwayFromZero);
                                    // These are the same discount steps as in the branch above,
                                    // applied to the multiplied price. An amount of 10 on 99.99,
                                    // converted to percent, adds about 10.001 rather than 10.
                                    if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                    {
                                        decimal dDiscountSetPriceBruto = 0.00M;
                                        decimal dDiscountAmountBruto = 0.00M;
                                        decimal dDiscountPctBruto = 0.00M;
                                        decimal dAmount = 0;
                                        decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                        decimal dPrice = 0;
                                        decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                        ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                        , dAmount
                                        , GlobalVar.ActiveStdValuta
                                        , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                        if (dDiscountAmountBruto != 0
                                        && dPrice > 0)
                                        {
                                            if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                            {
                                                decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                            }
                                            else
                                            {
                                                tbPris.Value = dPrice - dDiscountAmountBruto;
                                            }

                                        }
                                        if (dDiscountSetPriceBruto != 0)
                                        {
                                            if (dDiscountSetPriceBruto < dPrice
                                            && this._calc_discount_to_procent)
                                            {
                                                decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                            }
                                            else
                                            {
                                                tbPris.Value = dDiscountSetPriceBruto;
                                            }
                                        }
                                        decimal dPctBruto = 0;
                                        decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                        if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                        {
                                            tbRabatProcent.Value = dDiscountPctBruto;
                                        }

                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                            + " Beløb:" + dDiscountAmountBruto.ToString()
                                            + " Procent:" + dDiscountPctBruto.ToString());
                                        }
                                    }
                                }

                                // SendKeys.Send queues keystrokes to the active application
                                // without waiting. This Tab follows any text queued earlier and is
                                // sent only after all fields of the line are filled.
                                System.Windows.Forms.SendKeys.Send("{TAB}");
                            }
                            else
                            {
                                // An entry that is not an item number is tried as a barcode on the
                                // same connection.
                                _dtVare = db_products_func.get_product_by_barcode(strVare, conn.da);
                                if (_dtVare.Rows.Count > 0)
                                {
                                    // From here strVare holds the stored VareNr, so the discount
                                    // query in this branch is keyed on the item number rather than
                                    // on the scanned code. tbDisplay keeps the scanned text until
                                    // the item branch clears it at the end.
                                    strVare = _dtVare.Rows[0]["VareNr"].ToString();
                                    // As in the number branch, the line carries the stored VareNr,
                                    // not the scanned code.
                                    tbVareNo.Text = strVare;
                                    tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();
                                    // Quantity follows the same rules as in the number branch.
                                    // Return mode forces -1, and a negativ_sale_POS of 1 flips the
                                    // star quantity, so "4*" on such an item gives -4.
                                    if (TouchKeyCashRegisterWhite1.pbReturSale.Visible == true)
                                    {
                                        tbAntal.Value = -1.00M;
                                    }
                                    else
                                    {
                                        int iAntalSign = 0;
                                        int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out iAntalSign);
                                        if (iAntalSign == 1)
                                        {
                                            tbAntal.Value = dAntal * -1;
                                        }
                                        else
                                        {
                                            tbAntal.Value = dAntal;
                                        }

                                    }
                                    dStdSalg = 0;
                                    double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out dStdSalg);
                                    if (_vareInklMoms == true)
                                    {

                                        tbPris.Value = dStdSalg;
                                        // These are the same discount steps, keyed on the stored
                                        // VareNr. With price 50 and set price 40, conversion adds
                                        // (50 - 40) / 50 * 100 = 20 to the percent; without
                                        // conversion the price becomes 40.
                                        if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                        {
                                            decimal dDiscountSetPriceBruto = 0.00M;
                                            decimal dDiscountAmountBruto = 0.00M;
                                            decimal dDiscountPctBruto = 0.00M;
                                            decimal dAmount = 0;
                                            decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                            decimal dPrice = 0;
                                            decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                            ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                            , dAmount
                                            , GlobalVar.ActiveStdValuta
                                            , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                            if (dDiscountAmountBruto != 0
                                            && dPrice > 0)
                                            {
                                                if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                                {
                                                    decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                                }
                                                else
                                                {
                                                    tbPris.Value = dPrice - dDiscountAmountBruto;
                                                }

                                            }
                                            if (dDiscountSetPriceBruto != 0)
                                            {
                                                if (dDiscountSetPriceBruto < dPrice
                                                && this._calc_discount_to_procent)
                                                {
                                                    decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                                }
                                                else
                                                {
                                                    tbPris.Value = dDiscountSetPriceBruto;
                                                }
                                            }
                                            decimal dPctBruto = 0;
                                            decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                            if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                            {
                                                tbRabatProcent.Value = dDiscountPctBruto;
                                            }

                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                                + " Beløb:" + dDiscountAmountBruto.ToString()
                                                + " Procent:" + dDiscountPctBruto.ToString());
                                            }
                                        }
                                    }
                                    else if (!_vareInklMoms)
                                    {
                                        // For a scanned item, StdSalg 8 gives 8 * 1.25 = 10.00
                                        // before any discount.
                                        tbPris.Value = Math.Round(Convert.ToDecimal(dStdSalg) * 1.25M, 2, MidpointRounding.AwayFromZero);
                                        // On that price of 10.00, an amount of 5 becomes 5 / 10 *
                                        // 100 = 50 percent when converted, or a price of 5.00 when
                                        // not.
                                        if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                        {
                                            decimal dDiscountSetPriceBruto = 0.00M;
                                            decimal dDiscountAmountBruto = 0.00M;
                                            decimal dDiscountPctBruto = 0.00M;
                                            decimal dAmount = 0;
                                            decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                            decimal dPrice = 0;
                                            decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                            ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                            , dAmount
                                            , GlobalVar.ActiveStdValuta
                                            , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                            if (dDiscountAmountBruto != 0
                                            && dPrice > 0)
                                            {
                                                if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                                {
                                                    decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                                }
                                                else
                                                {
                                                    tbPris.Value = dPrice - dDiscountAmountBruto;
                                                }

                                            }
                                            if (dDiscountSetPriceBruto != 0)
                                            {
                                                if (dDiscountSetPriceBruto < dPrice
                                                && this._calc_discount_to_procent)
                                                {
                                                    decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                                }
                                                else
                                                {
                                                    tbPris.Value = dDiscountSetPriceBruto;
                                                }
                                            }
                                            decimal dPctBruto = 0;
                                            decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                            if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                            {
                                                tbRabatProcent.Value = dDiscountPctBruto;
                                            }
                                            if (GlobalVar.MasterInfo.MasterStatus)
                                            {
                                                LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                                + " Beløb:" + dDiscountAmountBruto.ToString()
                                                + " Procent:" + dDiscountPctBruto.ToString());
                                            }
                                        }
                                    }
                                    // After a barcode hit, this Tab plays the same role as the Tab
                                    // in the number branch.
                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                }
                                else
                                {
                                    // Neither lookup found the entry. If SelectVare already ran
                                    // during this key press, because the text was "Search", a
                                    // message is shown and tbVareNo is emptied. Otherwise the
                                    // dialog opens once here.
                                    if (bVareSearch == true)
                                    {
                                        LandaroMessageBox.Show("Varenummer findes ikke.", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                        tbVareNo.Text = "";
                                        // Focus returns to tbDisplay. Its text is still cleared at
                                        // the end of the item branch, so the next entry starts
                                        // empty.
                                        tbDisplay.Focus();
                                        tbDisplay.SelectAll();
                                    }
                                    else
                                    {
                                        strVare = "";
                                        // SelectVare receives an empty string by reference and
                                        // returns the chosen number in it. An empty result only
                                        // sends focus back to tbDisplay.
                                        SelectVare(ref strVare);
                                        bVareSearch = true;
                                        if (strVare != "")
                                        {
                                            // The chosen number goes into tbDisplay and is typed
                                            // as keystrokes, then it is looked up by number and,
                                            // failing that, by barcode. tbVareNo is not assigned
                                            // here, so it receives the number only through those
                                            // keystrokes, and only if it has focus when they are
                                            // processed.
                                            tbDisplay.Text = strVare;
                                            System.Windows.Forms.SendKeys.Send(tbDisplay.Text);

                                            _dtVare = db_products_func.get_product_by_no(strVare, true, conn.da, conn.cn);
                                            if (_dtVare.Rows.Count > 0)
                                            {
                                                // Unlike the first number lookup, this path leaves
                                                // tbDisplay and tbVareNo as they are and fills only
                                                // description, quantity and price.
                                                tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();
                                                if (TouchKeyCashRegisterWhite1.pbReturSale.Visible == true)
                                                {
                                                    tbAntal.Value = -1.00M;
                                                }
                                                else
                                                {
                                                    int iAntalSign = 0;
                                                    // The star quantity parsed before the first lookup
                                                    // still applies to the item chosen in the dialog, so
                                                    // "3*abc" followed by a dialog choice sells 3, or -3
                                                    // when the item's negativ_sale_POS is 1.
                                                    int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out iAntalSign);
                                                    if (iAntalSign == 1)
                                                    {
                                                        tbAntal.Value = dAntal * -1;
                                                    }
                                                    else
                                                    {
                                                        tbAntal.Value = dAntal;
                                                    }

                                                }
                                                dStdSalg = 0;
                                                double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out dStdSalg);
                                                if (_vareInklMoms == true)
                                                {
                                                    tbPris.Value = dStdSalg;
                                                    // The discount query here is keyed on the number
                                                    // returned by SelectVare. With price 120 and amount
                                                    // 30, conversion adds 30 / 120 * 100 = 25 percent;
                                                    // otherwise the price becomes 90.
                                                    if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                                    {
                                                        decimal dDiscountSetPriceBruto = 0.00M;
                                                        decimal dDiscountAmountBruto = 0.00M;
                                                        decimal dDiscountPctBruto = 0.00M;
                                                        decimal dAmount = 0;
                                                        decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                                        decimal dPrice = 0;
                                                        decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                                        ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                                        , dAmount
                                                        , GlobalVar.ActiveStdValuta
                                                        , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                                        if (dDiscountAmountBruto != 0
                                                        && dPrice > 0)
                                                        {
                                                            if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                                            {
                                                                decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = dPrice - dDiscountAmountBruto;
                                                            }

                                                        }
                                                        // With price 120 and set price 96 on the same item,
                                                        // conversion adds a further (120 - 96) / 120 * 100 =
                                                        // 20 percent, giving 45 in total before the percent
                                                        // from GetFromDiscount.
                                                        if (dDiscountSetPriceBruto != 0)
                                                        {
                                                            if (dDiscountSetPriceBruto < dPrice
                                                            && this._calc_discount_to_procent)
                                                            {
                                                                decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = dDiscountSetPriceBruto;
                                                            }
                                                        }
                                                        decimal dPctBruto = 0;
                                                        decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                                        if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                                        {
                                                            tbRabatProcent.Value = dDiscountPctBruto;
                                                        }

                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                        {
                                                            LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                                            + " Beløb:" + dDiscountAmountBruto.ToString()
                                                            + " Procent:" + dDiscountPctBruto.ToString());
                                                        }
                                                    }
                                                }
                                                else if (!_vareInklMoms)
                                                {
                                                    // The dialog's item is multiplied and rounded as
                                                    // elsewhere: StdSalg 0.01 gives 0.0125, which rounds
                                                    // to 0.01.
                                                    tbPris.Value = Math.Round(Convert.ToDecimal(dStdSalg) * 1.25M, 2, MidpointRounding.AwayFromZero);
                                                    // Same discount steps on the rounded price. A set
                                                    // price below 0.01 converted to percent adds nearly
                                                    // 100.
                                                    if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                                    {
                                                        decimal dDiscountSetPriceBruto = 0.00M;
                                                        decimal dDiscountAmountBruto = 0.00M;
                                                        decimal dDiscountPctBruto = 0.00M;
                                                        decimal dAmount = 0;
                                                        decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                                        decimal dPrice = 0;
                                                        decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                                        ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                                        , dAmount
                                                        , GlobalVar.ActiveStdValuta
                                                        , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                                        if (dDiscountAmountBruto != 0
                                                        && dPrice > 0)
                                                        {
                                                            if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                                            {
                                                                decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = dPrice - dDiscountAmountBruto;
                                                            }

                                                        }
                                                        if (dDiscountSetPriceBruto != 0)
                                                        {
                                                            if (dDiscountSetPriceBruto < dPrice
                                                            && this._calc_discount_to_procent)
                                                            {
                                                                decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                                dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                                            }
                                                            else
                                                            {
                                                                tbPris.Value = dDiscountSetPriceBruto;
                                                            }
                                                        }
                                                        decimal dPctBruto = 0;
                                                        decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                                        if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                                        {
                                                            tbRabatProcent.Value = dDiscountPctBruto;
                                                        }
                                                        if (GlobalVar.MasterInfo.MasterStatus)
                                                        {
                                                            LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                                            + " Beløb:" + dDiscountAmountBruto.ToString()
                                                            + " Procent:" + dDiscountPctBruto.ToString());
                                                        }
                                                    }
                                                }
                                                // This Tab is sent after a hit on a number chosen in
                                                // the dialog.
                                                System.Windows.Forms.SendKeys.Send("{TAB}");
                                            }
                                            else
                                            {
                                                // A dialog result that is not an item number is
                                                // tried as a barcode.
                                                _dtVare = db_products_func.get_product_by_barcode(strVare, conn.da);
                                                if (_dtVare.Rows.Count > 0)
                                                {
                                                    // strVare becomes the stored VareNr before the
                                                    // discount query, as in the first barcode branch,
                                                    // while tbDisplay still shows the dialog's result.
                                                    strVare = _dtVare.Rows[0]["VareNr"].ToString();
                                                    tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();
                                                    if (TouchKeyCashRegisterWhite1.pbReturSale.Visible == true)
                                                    {
                                                        tbAntal.Value = -1.00M;
                                                    }
                                                    else
                                                    {
                                                        int iAntalSign = 0;
                                                        int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out iAntalSign);
                                                        if (iAntalSign == 1)
                                                        {
                                                            tbAntal.Value = dAntal * -1;
                                                        }
                                                        else
                                                        {
                                                            tbAntal.Value = dAntal;
                                                        }

                                                    }
                                                    dStdSalg = 0;
                                                    double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out dStdSalg);
                                                    if (_vareInklMoms == true)
                                                    {

                                                        tbPris.Value = dStdSalg;
                                                        // With price 80 and amount 8 from the barcode found
                                                        // through the dialog, conversion adds 8 / 80 * 100 =
                                                        // 10 percent; otherwise the price becomes 72.
                                                        if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                                        {
                                                            decimal dDiscountSetPriceBruto = 0.00M;
                                                            decimal dDiscountAmountBruto = 0.00M;
                                                            decimal dDiscountPctBruto = 0.00M;
                                                            decimal dAmount = 0;
                                                            decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                                            decimal dPrice = 0;
                                                            decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                                            ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                                            , dAmount
                                                            , GlobalVar.ActiveStdValuta
                                                            , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                                            if (dDiscountAmountBruto != 0 && dPrice > 0)
                                                            {
                                                                if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                                                {
                                                                    decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = dPrice - dDiscountAmountBruto;
                                                                }

                                                            }
                                                            if (dDiscountSetPriceBruto != 0)
                                                            {
                                                                if (dDiscountSetPriceBruto < dPrice
                                                                && this._calc_discount_to_procent)
                                                                {
                                                                    decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = dDiscountSetPriceBruto;
                                                                }
                                                            }
                                                            decimal dPctBruto = 0;
                                                            decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                                            if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                                            {
                                                                tbRabatProcent.Value = dDiscountPctBruto;
                                                            }

                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                            {
                                                                LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                                                + " Beløb:" + dDiscountAmountBruto.ToString()
                                                                + " Procent:" + dDiscountPctBruto.ToString());
                                                            }
                                                        }
                                                    }
                                                    else if (!_vareInklMoms)
                                                    {
                                                        // StdSalg 99.6 gives 99.6 * 1.25 = 124.50, since no
                                                        // rounding is needed.
                                                        tbPris.Value = Math.Round(Convert.ToDecimal(dStdSalg) * 1.25M, 2, MidpointRounding.AwayFromZero);
                                                        // On 124.50, a set price of 99.60 converted adds
                                                        // (124.50 - 99.60) / 124.50 * 100 = 20 percent;
                                                        // otherwise the price becomes 99.60.
                                                        if (LicenseUtils.PriceDiscount && this._UsePriceDiscount && !this._UsePriceDiscountGroupOnly)
                                                        {
                                                            decimal dDiscountSetPriceBruto = 0.00M;
                                                            decimal dDiscountAmountBruto = 0.00M;
                                                            decimal dDiscountPctBruto = 0.00M;
                                                            decimal dAmount = 0;
                                                            decimal.TryParse(tbAntal.Value.ToString(), out dAmount);
                                                            decimal dPrice = 0;
                                                            decimal.TryParse(tbPris.Value.ToString(), out dPrice);
                                                            ItemCustDiscount.GetFromDiscount(strVare, this._debitorToFak
                                                            , dAmount
                                                            , GlobalVar.ActiveStdValuta
                                                            , ref dDiscountSetPriceBruto, ref dDiscountAmountBruto, ref dDiscountPctBruto, conn.da);
                                                            if (dDiscountAmountBruto != 0
                                                            && dPrice > 0)
                                                            {
                                                                if (dPrice > (dPrice - dDiscountAmountBruto) && this._calc_discount_to_procent)
                                                                {
                                                                    decimal pctDiscountP = (dDiscountAmountBruto / dPrice) * 100;
                                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscountP;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = dPrice - dDiscountAmountBruto;
                                                                }

                                                            }
                                                            if (dDiscountSetPriceBruto != 0)
                                                            {
                                                                if (dDiscountSetPriceBruto < dPrice
                                                                && this._calc_discount_to_procent)
                                                                {
                                                                    decimal pctDiscount = (dPrice - dDiscountSetPriceBruto) / dPrice * 100;
                                                                    dDiscountPctBruto = dDiscountPctBruto + pctDiscount;
                                                                }
                                                                else
                                                                {
                                                                    tbPris.Value = dDiscountSetPriceBruto;
                                                                }
                                                            }
                                                            decimal dPctBruto = 0;
                                                            decimal.TryParse(Convert.ToString(tbRabatProcent.Value), out dPctBruto);

                                                            if (dPctBruto == 0 && dDiscountPctBruto != 0)
                                                            {
                                                                tbRabatProcent.Value = dDiscountPctBruto;
                                                            }
                                                            if (GlobalVar.MasterInfo.MasterStatus)
                                                            {
                                                                LandaroMessageBox.Show("Efterrabat = Pris:" + dDiscountSetPriceBruto.ToString()
                                                                + " Beløb:" + dDiscountAmountBruto.ToString()
                                                                + " Procent:" + dDiscountPctBruto.ToString());
                                                            }
                                                        }
                                                    }
                                                    // This Tab is sent after a barcode hit on the
                                                    // dialog's result.
                                                    System.Windows.Forms.SendKeys.Send("{TAB}");
                                                }
                                                else
                                                {
                                                    // The dialog's result matched neither a number nor a
                                                    // barcode. The dialog is not reopened; tbVareNo is
                                                    // emptied and focus goes to tbDisplay.
                                                    LandaroMessageBox.Show("Varenummer findes ikke", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    tbVareNo.Text = "";
                                                    tbDisplay.Focus();
                                                    tbDisplay.SelectAll();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // If the dialog returns nothing, focus only moves to
                                            // tbDisplay. No message is shown, and the line fields
                                            // keep the values they had.
                                            tbDisplay.Focus();
                                        }

                                    }
                                }
                            }
                        }
                        // This line runs after every lookup outcome, including not-found, so the
                        // display is empty for the next entry while the values written into
                        // tbVareNo and the other fields stay.
                        tbDisplay.Text = "";
                    }
                    else
                    {
                        // With an empty display a plain Enter goes to tbVareNo, and neither
                        // quantity parsing nor a lookup happens here.
                        tbVareNo.Focus();
                        System.Windows.Forms.SendKeys.Send("{Enter}");
                    }
                }
                //Beskrivelse
                else if (_fieldFocus == 2)
                {
                    // This field only receives Enter. Any display text is neither sent nor
                    // cleared, so it is still there for the next key press.
                    tbBeskrivelse.Focus();
                    System.Windows.Forms.SendKeys.Send("{Enter}");

                }
                //Antal
                else if (_fieldFocus == 3)
                {
                    if (tbDisplay.Text != "")
                    {
                        // The quantity, net amount, percent and amount-discount fields share one
                        // pattern. With display text, the field is focused and then
                        // SendDisplayText(true, true) is called, so that call runs while this
                        // field has focus. With an empty display only Enter is sent.
                        tbAntal.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbAntal.Focus();
                        System.Windows.Forms.SendKeys.Send("{Enter}");
                    }
                }
                //Nettobeløb
                else if (_fieldFocus == 4)
                {
                    if (tbDisplay.Text != "")
                    {
                        // The net price field follows the same pattern as the quantity field.
                        tbPris.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbPris.Focus();
                        System.Windows.Forms.SendKeys.Send("{Enter}");
                    }
                }
                //Rabat procent
                else if (_fieldFocus == 5)
                {
                    if (tbDisplay.Text != "")
                    {
                        // The discount percent field follows the same pattern. A percent sent here
                        // is a nonzero value, so a later item lookup keeps it instead of writing
                        // its computed percent.
                        tbRabatProcent.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbRabatProcent.Focus();
                        System.Windows.Forms.SendKeys.Send("{Enter}");
                    }
                }
                //Rabat beløb
                else if (_fieldFocus == 6)
                {
                    if (tbDisplay.Text != "")
                    {
                        // The discount amount field follows the same pattern as the quantity
                        // field.
                        tbRabatBelob.Focus();
                        SendDisplayText(true, true);
                    }
                    else
                    {
                        tbRabatBelob.Focus();
                        System.Windows.Forms.SendKeys.Send("{Enter}");
                    }
                }
                //Total beløb
                else if (_fieldFocus == 7)
                {
                    // Like the description field, the total field only receives Enter and leaves
                    // the display text as it is.
                    tbTotalBelob.Focus();
                    System.Windows.Forms.SendKeys.Send("{Enter}");
                }
                //f3 knap
                else if (_fieldFocus == 8)
                {
                    // PerformClick runs the handler of buF3 as though the button were pressed, and
                    // the display text is ignored.
                    this.buF3.PerformClick();
                }
                //FindeVare
                else if (_fieldFocus == 10)
                {
                    if (tbDisplay.Text != "")
                    {
                        // Codes 10 and 50 call SendDisplayText without moving focus first, so it
                        // runs with whatever control is focused. With an empty display nothing
                        // happens at all.
                        SendDisplayText(true, true);
                    }

                }

                //Finde Medarbejder
                else if (_fieldFocus == 50)
                {
                    if (tbDisplay.Text != "")
                    {
                        // Same as code 10: no focus change, and nothing happens when the display
                        // is empty.
                        SendDisplayText(true, true);
                    }

                }

            }
        }

        /// <summary>
        /// Each call builds a new, separate table whose only column, IndexNo, is Int32 and rejects
        /// nulls. Every row added to it must therefore set IndexNo, or DataTable raises a
        /// NoNullAllowedException. Clear on a fresh table has no rows to remove. Being static, the
        /// helper touches no state of the form, and the caller owns the returned table.
        /// </summary>
        private static DataTable CreateTableToLineCounter()
        {
            DataTable dt = new DataTable();
            dt.Clear();
            DataColumn dtc = new DataColumn("IndexNo");
            dtc.DataType = typeof(System.Int32);
            dtc.AllowDBNull = false;
            dt.Columns.Add(dtc);

            return dt;
        }
    }
}
