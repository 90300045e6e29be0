/*
 * Handles Enter on the on-screen number pad. Depending on _fieldFocus and on whether the staff
 * login panel is visible, it either logs a staff member in or fills one line of the sale from the
 * text collected in tbDisplay. A login number is looked up through the DAL, and the login fields
 * and labels are set or reset. Input for the item field may carry a "qty*" prefix; the item is
 * then looked up by number, then by barcode, then through a picker, and the quantity, price and
 * discount controls are filled, with price-book discounts coming from
 * ItemCustDiscount.GetFromDiscount. For the other fields the text is replayed with SendKeys into
 * the field, followed by Enter or Tab, so the rest of the work happens in those controls' own key
 * handlers. Form fields such as _fieldFocus, _dtVare, _loggedIn and the staff id and name carry
 * the state between calls.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using DAL = Landaro.DAL;

namespace Landaro.Dallelix
{
    /// <summary>
    /// <para>Program: Landaro.Dallelix</para>
    /// <para>Title :Kasse og Saldo 2010</para>
    /// </summary>
    public partial class LandaroPosSale2 : Form
    {   
        /// <summary>
        /// Enter on the touch number pad. Text typed into tbDisplay is replayed as keystrokes into
        /// the field named by _fieldFocus, then Enter or Tab is sent so that field's own handlers
        /// run. Each field's Focus() call must come before its SendKeys call, because queued
        /// keystrokes go to whichever control has focus when they are handled.
        /// </summary>
        private void EnterKanp()
        {
            // While the staff login panel is showing, only _fieldFocus 500 reacts. Any other value
            // makes Enter do nothing.
            if (paMedArbejderLogin.Visible)
            {
                if (_fieldFocus == 500)
                {
                    // An empty display is handled in the else branch below. It still moves focus
                    // and sends Enter, but it skips the lookup and leaves the current login state
                    // untouched.
                    if (tbDisplay.Text != "")
                    {
                        // The number is also typed into tbMedarbejderNo, so the login field shows
                        // what was entered.
                        tbMedarbejderNo.Focus();
                        // SendKeys reads +, ^, %, ~, braces and parentheses as key codes. The
                        // display text is typed literally only while it contains none of these
                        // characters.
                        SendKeys.Send(tbDisplay.Text);
                        // The not-found label is hidden before every non-empty attempt and shown
                        // again only in the failure branch. It is therefore visible only while the
                        // latest lookup has failed.
                        lMedarbejderFindesIkke.Visible = false;
                        // The name and id are cleared before the lookup, so a failed parse never
                        // leaves the previous staff member's id in place.
                        _medarbejderName = "";
                        // -1 is the logged-out id, the same value the failure branch writes back.
                        _medarbejderId = -1;
                        // If the text is not an integer, TryParse leaves _medarbejderId at 0. The
                        // lookup then runs with 0.
                        int.TryParse(tbDisplay.Text, out _medarbejderId);

                        // The table is stored in the form field _dtMedarbejderOne rather than in a
                        // local, so it outlives this call.
                        _dtMedarbejderOne = DAL.DBMedarbejderFunc.GetPosMedarbejder(_medarbejderId);

                        // Login needs exactly one matching row. Zero rows or duplicate rows both
                        // count as unknown staff.
                        if (_dtMedarbejderOne.Rows.Count == 1)
                        {
                            // The last-sale print data is cleared on every successful login, even
                            // when the same staff number logs in again.
                            _dtPosKartSidsteSalgPrint.Clear();
                            // The login flag, the name and the label are all set before the Enter
                            // below is queued.
                            _loggedIn = true;
                            // Only the first row is read, and the Count == 1 check above makes it
                            // the only row. The ToString call turns a DBNull value into an empty
                            // name instead of throwing.
                            _medarbejderName = _dtMedarbejderOne.Rows[0]["PosUserName"].ToString();
                            // Example: staff number 12 gives "Medarbejder: (12) " followed by the
                            // name from PosUserName. The id shown is the parsed integer, so an
                            // entry of "012" appears as 12.
                            lMedarbejderLoggedIn.Text =
                                "Medarbejder: (" + _medarbejderId.ToString() + ") " + _medarbejderName;

                            // Enter is sent only after the login state and label are set, so code
                            // that runs on that Enter sees the new state.
                            SendKeys.Send("{Enter}");
                        }
                        else
                        {
                            //Medarbejder findes ikke
                            tbMedarbejderNo.Text = "";
                            // On a failed lookup, every login field is reset to its logged-out
                            // value. A previously logged-in staff member is logged out, not kept.
                            _loggedIn = false;
                            _medarbejderName = "";
                            _medarbejderId = -1;
                            // The not-found label is shown only here. The next non-empty login
                            // attempt hides it again before its lookup.
                            lMedarbejderFindesIkke.Visible = true;
                            lMedarbejderLoggedIn.Text = "Medarbejder: (-) Ikke lukket ind";
                            // Enter is sent on failure as well, so the login field's Enter
                            // handling runs whether or not the number was found.
                            SendKeys.Send("{Enter}");
                        }
                    }
                    else
                    {
                        // An empty display still sends Enter, so the login field's own Enter
                        // handling runs.
                        tbMedarbejderNo.Focus();
                        // Focus moves to tbMedarbejderNo first, so this Enter reaches the login
                        // field and not the pad.
                        SendKeys.Send("{Enter}");
                    }
                }
            }
            else if (!paMedArbejderLogin.Visible)
            {
                // found records that the item search dialog has already been shown. If the item is
                // still not found after that, the code shows a message instead of opening the
                // dialog again.
                bool found = false;
                // salePrice is a double because StdSalg is parsed with double.TryParse. It is
                // converted to decimal only where the 1.25 factor is applied.
                double salePrice = 0;
                // The quantity defaults to 1 when the text has no "qty*" prefix.
                decimal antal = 1.00m;// ny kode 02-05-2008
                // _fieldFocus 1 is the item-number field. This is where the item lookup, quantity
                // and pricing happen.
                if (_fieldFocus == 1)
                {
                    // With an empty display, the else branch far below sends Enter to the item
                    // field. Any other text goes through the quantity split and the item lookups.
                    if (tbDisplay.Text != "")
                    {
                        // A "qty*item" entry sets the quantity. A leading "*" is not treated as a
                        // prefix, so text like "*123" is looked up as it stands.
                        if (tbDisplay.Text.Contains("*") && !tbDisplay.Text.StartsWith("*"))
                        {
                            // The try covers only the quantity split. The lookups and pricing
                            // below run outside it.
                            try
                            {
                                // stringAntal starts as the whole entry and ends as the item part
                                // once the Remove below has run.
                                string stringAntal = tbDisplay.Text;
                                antal = 1.00m;
                                string antalString = "";
                                // IndexOf finds the first "*". The check above rules out index 0,
                                // so the quantity text taken next always has at least one
                                // character.
                                int plasAfStar = stringAntal.IndexOf('*');
                                // Example: "3*12345" gives the quantity text "3" and leaves
                                // "12345" as the item number.
                                antalString = stringAntal.Substring(0, plasAfStar);
                                // Only dots are rewritten. Text that already uses a comma passes
                                // through unchanged.
                                if (antalString.Contains("."))
                                {
                                    // A dot is turned into a comma, so "2.5*123" parses as 2,5
                                    // where the comma is the decimal separator.
                                    antalString = antalString.Replace(".", ",");
                                }
                                // Removing plasAfStar + 1 characters drops both the quantity and
                                // the "*" itself. With a second star, "2*3*45" leaves "3*45",
                                // which is then looked up as it stands.
                                stringAntal = stringAntal.Remove(0, plasAfStar + 1);
                                // An unparsable quantity makes TryParse return 0, and the check
                                // below turns that into 1. A typed quantity of 0 also becomes 1.
                                decimal.TryParse(antalString, out antal);
                                // From here on, tbDisplay holds only the item part, so every
                                // lookup below uses it.
                                tbDisplay.Text = stringAntal;
                                // A negative quantity is not zero, so it is kept. "-2*123" gives
                                // -2, and an item flagged negativ_sale_POS = 1 then turns that
                                // into +2.
                                if (antal == 0)
                                {
                                    antal = 1.00m;
                                }
                                // The test message shows the star's index, the parsed quantity and
                                // the item text left after the split.
                                if (_TestRun)
                                    MessageBox.Show("Antal skal ganges med " + plasAfStar + " Antal: " + antal + " Varenr: " +
                                                                          stringAntal);
                            }
                            catch
                            {
                                // Any failure while splitting the text falls back to a quantity of
                                // 1. In that case tbDisplay may still hold the "*" prefix.
                                antal = 1.00m;
                            }
                        }
                        // Focus moves to tbVareNo before either SendKeys call below, so both typed
                        // and picked numbers land in the item-number field.
                        tbVareNo.Focus();
                        // The literal text "Search" opens the item picker. If a number is chosen,
                        // it replaces the display text and is typed into tbVareNo.
                        if (tbDisplay.Text == "Search")
                        {
                            // SelectVare fills tempString through ref. An empty string afterwards
                            // is treated as no choice.
                            string tempString = "";
                            SelectVare(ref tempString);
                            // found is set even when the picker returns nothing. An empty or
                            // unknown result then ends in the "not found" message and does not
                            // reopen the picker.
                            found = true;
                            // If the picker returns nothing, tbDisplay keeps the text "Search".
                            // That text becomes varenr for the lookups below, and because found is
                            // true, the path ends in the not-found message.
                            if (tempString != "")
                            {
                                // The picked number replaces "Search" in tbDisplay before the
                                // lookups read it.
                                tbDisplay.Text = tempString;
                                SendKeys.Send(tbDisplay.Text);
                            }
                        }
                        else
                        {
                            // Typed input goes to tbVareNo as it stands after any quantity prefix
                            // was removed, so "3*12345" types only 12345.
                            SendKeys.Send(tbDisplay.Text);
                        }

                        // One connection serves every lookup below: by number first, then by
                        // barcode, then the picker, and then number and barcode again.
                        using (var dbCon = new DAL.db_conn(Name))
                        {                       
                            //Søg på varenummer
                            string varenr = tbDisplay.Text;

                            // The first lookup treats the entered text as an item number. The
                            // barcode lookup runs only when this returns no rows.
                            _dtVare = DAL.db_products_func.get_product_by_no(varenr, true, dbCon.da, dbCon.cn);

                            // Only the first row is used. If the number matches several rows, the
                            // others are ignored.
                            if (_dtVare.Rows.Count > 0)
                            {
                                // In this branch varenr stays the text as entered, and that text
                                // is also what the discount lookup receives.
                                tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                // When the return-sale marker is visible, the quantity is forced
                                // to -1 and any typed quantity is ignored.
                                if ( touchKeyBoardNumBig1.pbReturSale.Visible)
                                {
                                    // With the return marker visible, "3*123" still gives -1. The
                                    // quantity from the prefix is not used on returns.
                                    tbAntal.Value = -1.00m;
                                }
                                else
                                {
                                    // negativAntal starts at 0, so an empty or missing column
                                    // value leaves the sign of the quantity unchanged.
                                    var negativAntal = 0;
                                    // Items flagged negativ_sale_POS = 1 are always entered with a
                                    // negative quantity. Example: 3*item gives -3. Any other
                                    // value, or an unparsable one, keeps the quantity positive.
                                    int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out negativAntal);
                                    // antal is a decimal, so a fractional quantity keeps its
                                    // fraction: "2.5*123" on a flagged item gives -2.5.
                                    tbAntal.Value = negativAntal == 1 ? antal * -1 : antal;
                                }
                                salePrice = 0;

                                // An unparsable StdSalg gives a price of 0. The discount logic
                                // then skips the amount-based step, because it requires salgspris
                                // > 0.
                                double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out salePrice);

                                // With _vareInklMoms set, StdSalg is used as the shelf price
                                // without change. Otherwise it is multiplied by 1.25 (see below).
                                if (_vareInklMoms)
                                {
                                    // tbPris receives the double parsed from StdSalg unrounded.
                                    // Rounding to two decimals happens only in the branch without
                                    // _vareInklMoms.
                                    tbPris.Value = salePrice;

                                    // Price-book discounts apply only when the price-book module
                                    // is licensed, discounts are turned on, and discounts are not
                                    // limited to groups only.
                                    if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount &&
                                        !_UsePriceDiscountGroupOnly)
                                    {
                                        // The three ref values start at 0. Any of them that
                                        // GetFromDiscount leaves at 0 counts as no discount of
                                        // that kind in the checks below.
                                        decimal PrisFraPrisbog = 0;
                                        // BeløbFraPrisgruppe is in price units, since it is
                                        // subtracted from the price below. ProcentFraPrisGruppe is
                                        // a percentage that the later steps can add to.
                                        decimal BeløbFraPrisgruppe = 0;
                                        decimal ProcentFraPrisGruppe = 0;
                                        decimal antalPris = 0;
                                        // The quantity and price are read back from the controls,
                                        // so the lookup sees exactly the values just set,
                                        // including a negative quantity on returns.
                                        decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                        decimal salgspris = 0;
                                        // salgspris is the price just written to tbPris, read back
                                        // through its text form. It stays fixed while tbPris may
                                        // be changed by the steps below.
                                        decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                        // varenr is the text as entered, so the discount is looked
                                        // up by the same value that found the item.
                                        Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak, antalPris,
                                            Utilities.GlobalVar.ActiveStdValuta,
                                            ref PrisFraPrisbog,
                                            ref BeløbFraPrisgruppe,
                                            ref ProcentFraPrisGruppe, dbCon.da);


                                        // A group discount amount is used only when the base price
                                        // is positive, which also keeps the division below from
                                        // dividing by zero.
                                        if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                        {
                                            // With _calc_discount_to_procent set, a positive
                                            // amount is turned into a percentage instead of
                                            // lowering the price. Example: 10 off 50 adds 20 %. If
                                            // the setting is off, or the amount is negative, the
                                            // price itself is reduced by the amount.
                                            if (salgspris > (salgspris - BeløbFraPrisgruppe) && _calc_discount_to_procent)
                                            {
                                                // The percentage is not rounded. 1 off 3 adds
                                                // 33.333… percent, and that full value is what
                                                // reaches tbRabatProcent.
                                                var procent = (BeløbFraPrisgruppe/salgspris)*100;
                                                // Adding to ProcentFraPrisGruppe keeps any
                                                // percentage GetFromDiscount returned. A 5 % group
                                                // rate plus 10 off 50 gives 25 %.
                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                            }
                                            else
                                                tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                        }

                                        // A price-book price is converted to a percentage only
                                        // when it is below the current price and conversion is on.
                                        // Example: 40 against 50 adds 20 %. Otherwise it replaces
                                        // the price, even if it is higher.
                                        if (PrisFraPrisbog != 0)
                                        {
                                            // With conversion off, the price-book price overwrites
                                            // tbPris after any group amount was subtracted, so the
                                            // price-book price is the final one. Example: price
                                            // 50, amount 10, price book 45 ends at 45, not 40.
                                            var different = 0.00m;
                                            // salgspris is the price before the group amount was
                                            // applied, so both percentages are measured against
                                            // the same base and added together.
                                            if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                            {
                                                // Both conversions can add up. On a price of 50, a
                                                // group amount of 10 and a price-book price of 40,
                                                // with conversion on, give 20 % + 20 % = 40 %.
                                                different = salgspris - PrisFraPrisbog;
                                                var procent = different/salgspris*100;
                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                            }
                                            else
                                                tbPris.Value = PrisFraPrisbog;
                                        }

                                        // Nothing earlier in this method writes tbRabatProcent, so
                                        // this reads the field's value from before the item was
                                        // entered.
                                        var efterRabatPro = 0.00m;
                                        // TryParse leaves efterRabatPro at 0 when the field's text
                                        // does not parse. An unparsable discount is then treated
                                        // like no discount and can be overwritten.
                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                        // The combined percentage is written only when the parsed
                                        // discount value is 0, so a non-zero discount already
                                        // present is kept.
                                        if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                            tbRabatProcent.Value = ProcentFraPrisGruppe;
                                        // The master status flag shows a message with the raw
                                        // discount figures before the Tab.
                                        if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                            MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog + " Beløb:" +
                                                            BeløbFraPrisgruppe + " Procent:" + ProcentFraPrisGruppe);
                                    }
                                }
                                else if (!_vareInklMoms)
                                {
                                    // The stored price is raised by 25 % and rounded to two
                                    // decimals, with halves rounded away from zero. Example: 99.99
                                    // becomes 124.99 (124.9875 rounded), and 10.02 becomes 12.53
                                    // (12.525 rounded up). Discounts below then work on this
                                    // raised price.
                                    tbPris.Value = Math.Round((Convert.ToDecimal(salePrice)*1.25m), 2,
                                        MidpointRounding.AwayFromZero);

                                    // Same discount steps as the branch above, except that
                                    // salgspris is read back from the raised price. Amounts are
                                    // measured against it, so 10 off a raised 62.50 adds 16 %.
                                    if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                    {
                                        decimal PrisFraPrisbog = 0;
                                        decimal BeløbFraPrisgruppe = 0;
                                        decimal ProcentFraPrisGruppe = 0;
                                        decimal antalPris = 0;
                                        // tbAntal is read back the same way, so GetFromDiscount
                                        // receives the signed quantity set above.
                                        decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                        decimal salgspris = 0;
                                        // salgspris already includes the 25 % raise and the
                                        // rounding. A price-book price of 55 on a stored 50 is
                                        // compared with 62.50 and, with conversion on, adds 12 %.
                                        decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                        Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak, antalPris,
                                            Utilities.GlobalVar.ActiveStdValuta,
                                            ref PrisFraPrisbog,
                                            ref BeløbFraPrisgruppe,
                                            ref ProcentFraPrisGruppe, dbCon.da);


                                        // The salgspris > 0 check still matters here: a StdSalg of
                                        // 0 raised by 25 % is still 0, so no amount is applied to
                                        // it.
                                        if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                        {
                                            // The left side reduces to BeløbFraPrisgruppe > 0. A
                                            // negative amount always goes to the else and raises
                                            // the price: -5 on 62.50 gives 67.50.
                                            if (salgspris > (salgspris - BeløbFraPrisgruppe) && _calc_discount_to_procent)
                                            {
                                                var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                            }
                                            else
                                                tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                        }

                                        // A price-book price replaces the raised price as given.
                                        // It is not itself raised by 25 %.
                                        if (PrisFraPrisbog != 0)
                                        {
                                            var different = 0.00m;
                                            if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                            {
                                                different = salgspris - PrisFraPrisbog;
                                                var procent = different / salgspris * 100;
                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                            }
                                            else
                                                tbPris.Value = PrisFraPrisbog;
                                        }


                                        var efterRabatPro = 0.00m;
                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                        // A non-zero discount already in the field wins. The
                                        // computed percentage is dropped entirely rather than
                                        // added to it.
                                        if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                            tbRabatProcent.Value = ProcentFraPrisGruppe;

                                        if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                            MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog + " Beløb:" +
                                                            BeløbFraPrisgruppe + " Procent:" + ProcentFraPrisGruppe);
                                    }
                                }
                                // Tab moves entry on to the next field only after the item fields
                                // are filled. If no item was found, no Tab is sent.
                                SendKeys.Send("{TAB}");
                            }
                            else
                            {
                                //Søg på barcode
                                _dtVare = DAL.db_products_func.get_product_by_barcode(varenr, dbCon.da);

                                // A barcode match reaches this point only after the number lookup
                                // returned no rows. Only the first barcode row is used.
                                if (_dtVare.Rows.Count > 0)
                                {
                                    // VareNr from the barcode row replaces the scanned text in
                                    // varenr, so the discount lookup below uses the item number.
                                    // The scanned text itself was already sent to tbVareNo.
                                    varenr = _dtVare.Rows[0]["VareNr"].ToString();
                                    tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                    // From here the steps match the number branch: return marker,
                                    // sign flag, StdSalg, the optional 25 % raise and discounts.
                                    if (touchKeyBoardNumBig1.pbReturSale.Visible)
                                    {
                                        tbAntal.Value = -1.00m;
                                    }
                                    else
                                    {
                                        var negativAntal = 0;
                                        int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out negativAntal);
                                        tbAntal.Value = negativAntal == 1 ? antal * -1 : antal;
                                    }
                                    salePrice = 0;

                                    double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out salePrice);

                                    // As in the number branch, exactly one of the two price
                                    // branches runs, because the else tests the opposite of
                                    // _vareInklMoms.
                                    if (_vareInklMoms)
                                    {
                                        tbPris.Value = salePrice;

                                        if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                        {
                                            // These locals are declared fresh in each branch, so
                                            // no discount value from one lookup carries into
                                            // another within the same call.
                                            decimal PrisFraPrisbog = 0;
                                            decimal BeløbFraPrisgruppe = 0;
                                            decimal ProcentFraPrisGruppe = 0;
                                            decimal antalPris = 0;
                                            decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                            decimal salgspris = 0;
                                            decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                            // GetFromDiscount receives VareNr from the barcode
                                            // row, not the scanned barcode.
                                            Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak, antalPris,
                                                Utilities.GlobalVar.ActiveStdValuta,
                                                ref PrisFraPrisbog,
                                                ref BeløbFraPrisgruppe,
                                                ref ProcentFraPrisGruppe, dbCon.da);


                                            if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                            {
                                                if (salgspris > (salgspris - BeløbFraPrisgruppe) && _calc_discount_to_procent)
                                                {
                                                    var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                    ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                }
                                                else
                                                    tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                            }

                                            if (PrisFraPrisbog != 0)
                                            {
                                                var different = 0.00m;
                                                // A price-book price equal to salgspris fails the <
                                                // test and is written to tbPris, which also undoes
                                                // any amount subtracted above.
                                                if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                                {
                                                    different = salgspris - PrisFraPrisbog;
                                                    var procent = different/salgspris*100;
                                                    ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                }
                                                else
                                                    tbPris.Value = PrisFraPrisbog;
                                            }

                                            var efterRabatPro = 0.00m;
                                            decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                            // Percentages from both steps add up here as well and
                                            // are written only if tbRabatProcent held 0.
                                            if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                                tbRabatProcent.Value = ProcentFraPrisGruppe;

                                            if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog + " Beløb:" +
                                                                BeløbFraPrisgruppe + " Procent:" + ProcentFraPrisGruppe);
                                        }
                                    }
                                    else if (!_vareInklMoms)
                                    {
                                        // Rounding happens once, on the raised price. The discount
                                        // steps below compute on that rounded value and do not
                                        // round again.
                                        tbPris.Value = Math.Round((Convert.ToDecimal(salePrice)*1.25m), 2,
                                            MidpointRounding.AwayFromZero);

                                        if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount && !_UsePriceDiscountGroupOnly)
                                        {
                                            decimal PrisFraPrisbog = 0;
                                            decimal BeløbFraPrisgruppe = 0;
                                            decimal ProcentFraPrisGruppe = 0;
                                            decimal antalPris = 0;
                                            decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                            decimal salgspris = 0;
                                            decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                            Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak, antalPris,
                                                Utilities.GlobalVar.ActiveStdValuta,
                                                ref PrisFraPrisbog,
                                                ref BeløbFraPrisgruppe,
                                                ref ProcentFraPrisGruppe, dbCon.da);


                                            if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                            {
                                                // With conversion on, an amount larger than the
                                                // price still becomes a percentage, one above 100:
                                                // 80 off 62.50 adds 128 %.
                                                if (salgspris > (salgspris - BeløbFraPrisgruppe) && _calc_discount_to_procent)
                                                {
                                                    var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                    ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                }
                                                else
                                                    tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                            }

                                            if (PrisFraPrisbog != 0)
                                            {
                                                var different = 0.00m;
                                                // Here too the price-book price is compared with the
                                                // raised price rather than the stored StdSalg.
                                                if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                                {
                                                    different = salgspris - PrisFraPrisbog;
                                                    var procent = different/salgspris*100;
                                                    ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                }
                                                else
                                                    tbPris.Value = PrisFraPrisbog;
                                            }

                                            var efterRabatPro = 0.00m;
                                            decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                            if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                                tbRabatProcent.Value = ProcentFraPrisGruppe;

                                            if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog + " Beløb:" +
                                                                BeløbFraPrisgruppe + " Procent:" + ProcentFraPrisGruppe);
                                        }
                                    }
                                    // Tab is sent only after quantity, price and discount of the
                                    // line are all set, as in the other found branches.
                                    SendKeys.Send("{TAB}");
                                }
                                else
                                {
                                    // The picker was already shown for "Search", so the user only
                                    // gets the message. The display text is selected so it can be
                                    // retyped.
                                    if (found)
                                    {
                                        // This message appears only when the picker already ran in
                                        // this call, which at this point means the display text
                                        // was "Search".
                                        MessageBox.Show("Varenummer findes ikke!", "www.kasse.example",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                                        // tbVareNo is emptied so the failed number does not stay
                                        // in the item field.
                                        tbVareNo.Text = "";
                                        tbDisplay.Focus();
                                        tbDisplay.SelectAll();
                                    }
                                    else
                                    {
                                        // The first miss opens the picker. If the user cancels,
                                        // varenr stays empty, and the number and barcode lookups
                                        // run again with an empty value.
                                        varenr = "";
                                        // SelectVare writes the chosen number back into varenr
                                        // through ref.
                                        SelectVare(ref varenr);
                                        found = true;
                                        // A chosen number replaces the display text and is typed
                                        // into tbVareNo, which still has focus from earlier.
                                        if (varenr != "")
                                        {
                                            tbDisplay.Text = varenr;
                                            SendKeys.Send(tbDisplay.Text);
                                        }
                                        // The picked value is looked up by number first and then
                                        // by barcode, in the same order as typed input.
                                        _dtVare = DAL.db_products_func.get_product_by_no(varenr, true, dbCon.da, dbCon.cn);

                                        // A number from the picker goes through the same
                                        // number-then-barcode order. If both fail, the message
                                        // below is shown and the picker does not open again.
                                        if (_dtVare.Rows.Count > 0)
                                        {
                                            // From here the item line is filled as in the first
                                            // number branch, with varenr holding the picker's
                                            // value.
                                            tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                            if (touchKeyBoardNumBig1.pbReturSale.Visible)
                                            {
                                                tbAntal.Value = -1.00m;
                                            }
                                            else
                                            {
                                                var negativAntal = 0;
                                                int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out negativAntal);
                                                // The quantity from any "qty*" prefix typed before
                                                // the picker opened still applies to the picked
                                                // item.
                                                tbAntal.Value = negativAntal == 1 ? antal * -1 : antal;
                                            }
                                            salePrice = 0;

                                            double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out salePrice);

                                            if (_vareInklMoms)
                                            {
                                                tbPris.Value = salePrice;

                                                // Discounts for the picked item follow the same
                                                // rules, so a price-book price and a group amount
                                                // combine as in the typed case.
                                                if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount &&
                                                    !_UsePriceDiscountGroupOnly)
                                                {
                                                    decimal PrisFraPrisbog = 0;
                                                    decimal BeløbFraPrisgruppe = 0;
                                                    decimal ProcentFraPrisGruppe = 0;
                                                    decimal antalPris = 0;
                                                    decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                                    decimal salgspris = 0;
                                                    decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                                    Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak,
                                                        antalPris,
                                                        Utilities.GlobalVar.ActiveStdValuta,
                                                        ref PrisFraPrisbog,
                                                        ref BeløbFraPrisgruppe,
                                                        ref ProcentFraPrisGruppe, dbCon.da);


                                                    if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                                    {
                                                        // Positive amounts become a percentage only with
                                                        // conversion on. Otherwise the amount is subtracted
                                                        // from tbPris.
                                                        if (salgspris > (salgspris - BeløbFraPrisgruppe) &&
                                                            _calc_discount_to_procent)
                                                        {
                                                            var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                            ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                        }
                                                        else
                                                            tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                                    }

                                                    if (PrisFraPrisbog != 0)
                                                    {
                                                        var different = 0.00m;
                                                        if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                                        {
                                                            different = salgspris - PrisFraPrisbog;
                                                            var procent = different/salgspris*100;
                                                            ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                        }
                                                        else
                                                            tbPris.Value = PrisFraPrisbog;
                                                    }

                                                    var efterRabatPro = 0.00m;
                                                    decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                                    // The computed percentage is written only into an
                                                    // empty or zero discount field.
                                                    if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                                        tbRabatProcent.Value = ProcentFraPrisGruppe;

                                                    if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                        MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog +
                                                                        " Beløb:" + BeløbFraPrisgruppe + " Procent:" +
                                                                        ProcentFraPrisGruppe);
                                                }
                                            }
                                            else if (!_vareInklMoms)
                                            {
                                                // Example: a picked item with StdSalg 80 gets a
                                                // price of 100.00 before any discount.
                                                tbPris.Value = Math.Round((Convert.ToDecimal(salePrice)*1.25m), 2,
                                                    MidpointRounding.AwayFromZero);

                                                if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount &&
                                                    !_UsePriceDiscountGroupOnly)
                                                {
                                                    decimal PrisFraPrisbog = 0;
                                                    decimal BeløbFraPrisgruppe = 0;
                                                    decimal ProcentFraPrisGruppe = 0;
                                                    decimal antalPris = 0;
                                                    decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                                    decimal salgspris = 0;
                                                    decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                                    Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak,
                                                        antalPris,
                                                        Utilities.GlobalVar.ActiveStdValuta,
                                                        ref PrisFraPrisbog,
                                                        ref BeløbFraPrisgruppe,
                                                        ref ProcentFraPrisGruppe, dbCon.da);


                                                    // Against that raised price, a group amount of 20
                                                    // becomes 20 % with conversion on, or a price of 80
                                                    // with it off.
                                                    if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                                    {
                                                        if (salgspris > (salgspris - BeløbFraPrisgruppe) &&
                                                            _calc_discount_to_procent)
                                                        {
                                                            var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                            ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                        }
                                                        else
                                                            tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                                    }

                                                    if (PrisFraPrisbog != 0)
                                                    {
                                                        var different = 0.00m;
                                                        if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                                        {
                                                            different = salgspris - PrisFraPrisbog;
                                                            var procent = different/salgspris*100;
                                                            ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                        }
                                                        else
                                                            tbPris.Value = PrisFraPrisbog;
                                                    }

                                                    var efterRabatPro = 0.00m;
                                                    decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                                    if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                                        tbRabatProcent.Value = ProcentFraPrisGruppe;

                                                    if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                        MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog +
                                                                        " Beløb:" + BeløbFraPrisgruppe + " Procent:" +
                                                                        ProcentFraPrisGruppe);
                                                }
                                            }
                                            // Tab again follows a completed line, here for an item
                                            // found through the picker.
                                            SendKeys.Send("{TAB}");
                                        }
                                        else
                                        {
                                            // The picker's value is tried as a barcode last. A
                                            // match swaps varenr for the row's VareNr before
                                            // pricing.
                                            _dtVare = DAL.db_products_func.get_product_by_barcode(varenr, dbCon.da);

                                            if (_dtVare.Rows.Count > 0)
                                            {
                                                // As in the first barcode branch, the discount
                                                // lookup below receives the item number, not the
                                                // scanned or picked code.
                                                varenr = _dtVare.Rows[0]["VareNr"].ToString();
                                                tbBeskrivelse.Text = _dtVare.Rows[0]["Navn"].ToString();

                                                if (touchKeyBoardNumBig1.pbReturSale.Visible)
                                                {
                                                    tbAntal.Value = -1.00m;
                                                }
                                                else
                                                {
                                                    var negativAntal = 0;
                                                    int.TryParse(_dtVare.Rows[0]["negativ_sale_POS"].ToString(), out negativAntal);
                                                    // The sign rule is the same: a flagged item with
                                                    // quantity 1 is entered as -1.
                                                    tbAntal.Value = negativAntal == 1 ? antal*-1 : antal;
                                                }
                                                salePrice = 0;

                                                double.TryParse(_dtVare.Rows[0]["StdSalg"].ToString(), out salePrice);

                                                if (_vareInklMoms)
                                                {
                                                    tbPris.Value = salePrice;

                                                    // Discount handling for this path matches the other
                                                    // inclusive-price branches.
                                                    if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount &&
                                                        !_UsePriceDiscountGroupOnly)
                                                    {
                                                        decimal PrisFraPrisbog = 0;
                                                        decimal BeløbFraPrisgruppe = 0;
                                                        decimal ProcentFraPrisGruppe = 0;
                                                        decimal antalPris = 0;
                                                        decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                                        decimal salgspris = 0;
                                                        decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                                        Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak,
                                                            antalPris,
                                                            Utilities.GlobalVar.ActiveStdValuta,
                                                            ref PrisFraPrisbog,
                                                            ref BeløbFraPrisgruppe,
                                                            ref ProcentFraPrisGruppe, dbCon.da);

                                                        if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                                        {
                                                            if (salgspris > (salgspris - BeløbFraPrisgruppe) &&
                                                                _calc_discount_to_procent)
                                                            {
                                                                var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                            }
                                                            else
                                                                tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                                        }

                                                        if (PrisFraPrisbog != 0)
                                                        {
                                                            var different = 0.00m;
                                                            // A price-book price above salgspris never becomes a
                                                            // percentage. It replaces the price even when
                                                            // conversion is on.
                                                            if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                                            {
                                                                different = salgspris - PrisFraPrisbog;
                                                                var procent = different/salgspris*100;
                                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                            }
                                                            else
                                                                tbPris.Value = PrisFraPrisbog;
                                                        }

                                                        var efterRabatPro = 0.00m;
                                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                                        if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                                            tbRabatProcent.Value = ProcentFraPrisGruppe;

                                                        if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                            MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog +
                                                                            " Beløb:" + BeløbFraPrisgruppe + " Procent:" +
                                                                            ProcentFraPrisGruppe);
                                                    }
                                                }
                                                else if (!_vareInklMoms)
                                                {
                                                    // The 25 % raise is applied here too before any
                                                    // discount step reads the price back.
                                                    tbPris.Value = Math.Round((Convert.ToDecimal(salePrice)*1.25m), 2,
                                                        MidpointRounding.AwayFromZero);

                                                    if (Landaro.Utilities.LicenseUtils.ModPriceBook && _UsePriceDiscount &&
                                                        !_UsePriceDiscountGroupOnly)
                                                    {
                                                        decimal PrisFraPrisbog = 0;
                                                        decimal BeløbFraPrisgruppe = 0;
                                                        decimal ProcentFraPrisGruppe = 0;
                                                        decimal antalPris = 0;
                                                        decimal.TryParse(tbAntal.Value.ToString(), out antalPris);
                                                        decimal salgspris = 0;
                                                        decimal.TryParse(tbPris.Value.ToString(), out salgspris);
                                                        Functions.ItemCustDiscount.GetFromDiscount(varenr, _debitorToFak,
                                                            antalPris,
                                                            Utilities.GlobalVar.ActiveStdValuta,
                                                            ref PrisFraPrisbog,
                                                            ref BeløbFraPrisgruppe,
                                                            ref ProcentFraPrisGruppe, dbCon.da);


                                                        // The amount step uses the raised, rounded price as
                                                        // its base.
                                                        if (BeløbFraPrisgruppe != 0 && salgspris > 0)
                                                        {
                                                            if (salgspris > (salgspris - BeløbFraPrisgruppe) &&
                                                                _calc_discount_to_procent)
                                                            {
                                                                var procent = (BeløbFraPrisgruppe / salgspris) * 100;
                                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                            }
                                                            else
                                                                tbPris.Value = salgspris - BeløbFraPrisgruppe;
                                                        }

                                                        if (PrisFraPrisbog != 0)
                                                        {
                                                            var different = 0.00m;
                                                            // Percentages from the amount and the price book are
                                                            // summed against the same raised base.
                                                            if (PrisFraPrisbog < salgspris && _calc_discount_to_procent)
                                                            {
                                                                different = salgspris - PrisFraPrisbog;
                                                                var procent = different/salgspris*100;
                                                                ProcentFraPrisGruppe = ProcentFraPrisGruppe + procent;
                                                            }
                                                            else
                                                                tbPris.Value = PrisFraPrisbog;
                                                        }

                                                        var efterRabatPro = 0.00m;
                                                        decimal.TryParse(tbRabatProcent.Value.ToString(), out efterRabatPro);

                                                        if (efterRabatPro == 0 && ProcentFraPrisGruppe != 0)
                                                            tbRabatProcent.Value = ProcentFraPrisGruppe;

                                                        if (Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                            MessageBox.Show("Efterrabat = Pris:" + PrisFraPrisbog +
                                                                            " Beløb:" + BeløbFraPrisgruppe + " Procent:" +
                                                                            ProcentFraPrisGruppe);
                                                    }
                                                }
                                                // Tab is sent only when this final barcode lookup
                                                // succeeds.
                                                SendKeys.Send("{TAB}");
                                            }
                                            else
                                            {
                                                // Second not-found message: both lookups failed for
                                                // the picker's value, or the picker returned nothing
                                                // and the empty value matched no row.
                                                MessageBox.Show("Varenummer findes ikke!", "www.kasse.example",
                                                    MessageBoxButtons.OK,
                                                    MessageBoxIcon.Asterisk);
                                                // The item field is emptied here as well, so the
                                                // unknown value does not stay in the line.
                                                tbVareNo.Text = "";
                                                tbDisplay.Focus();
                                                tbDisplay.SelectAll();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // The display is always cleared after an item entry, whether the item was
                        // found or not.
                        tbDisplay.Text = "";
                    }
                    else
                    {
                        // An empty display sends Enter to the item-number field, so that field's
                        // own Enter handling runs.
                        tbVareNo.Focus();
                        // Focus moves to tbVareNo so the Enter reaches the item field rather than
                        // the pad. The quantity split and the lookups are skipped.
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == 2)
                {
                    // _fieldFocus 2 to 8 step through description, quantity, price, discount
                    // percent, discount amount and total. Field 8 runs the F3 button instead of
                    // sending keys.
                    tbBeskrivelse.Focus();
                    // The description field gets only Enter. Any text in tbDisplay is neither
                    // typed nor cleared.
                    SendKeys.Send("{Enter}");
                }
                else if (_fieldFocus == 3)
                {
                    if (tbDisplay.Text != "")
                    {
                        // The display is cleared between the typed text and the Enter, so the pad
                        // is empty when the field handles the Enter.
                        tbAntal.Focus();
                        // Text for the quantity field goes to tbAntal without the "*" parsing used
                        // for field 1, so "3*1" is typed exactly as written.
                        SendKeys.Send(tbDisplay.Text);
                        tbDisplay.Text = "";
                        SendKeys.Send("{Enter}");
                    }
                    else
                    {
                        tbAntal.Focus();
                        // With nothing typed, only Enter reaches tbAntal, and there is no display
                        // text to clear.
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == 4)
                {
                    if (tbDisplay.Text != "")
                    {
                        tbPris.Focus();
                        // The price field gets the same steps as the quantity field: focus, the
                        // typed text, a cleared display, then Enter.
                        SendKeys.Send(tbDisplay.Text);
                        tbDisplay.Text = "";
                        SendKeys.Send("{Enter}");
                    }
                    else
                    {
                        tbPris.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == 5)
                {
                    if (tbDisplay.Text != "")
                    {
                        tbRabatProcent.Focus();
                        // The typed text is sent as keystrokes rather than assigned to Value, so
                        // the discount field's own input handling decides how it is read.
                        SendKeys.Send(tbDisplay.Text);
                        tbDisplay.Text = "";
                        SendKeys.Send("{Enter}");
                    }
                    else
                    {
                        tbRabatProcent.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == 6)
                {
                    if (tbDisplay.Text != "")
                    {
                        tbRabatBelob.Focus();
                        // The discount amount field follows the same steps as the percent field.
                        SendKeys.Send(tbDisplay.Text);
                        tbDisplay.Text = "";
                        SendKeys.Send("{Enter}");
                    }
                    else
                    {
                        tbRabatBelob.Focus();
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == 7)
                {
                    tbTotalBelob.Focus();
                    // tbTotalBelob gets only Enter. As with field 2, the display text is left in
                    // place.
                    SendKeys.Send("{Enter}");
                }
                else if (_fieldFocus == 8)
                {
                    // _fieldFocus 8 runs the F3 button's click handler directly and ignores the
                    // display text.
                    buF3.PerformClick();
                }
                else if (_fieldFocus == 10)
                {
                    // Fields 10 and 50 run the same steps; only the _fieldFocus value that selects
                    // them differs.
                    if (tbDisplay.Text != "")
                    {
                        // _fieldFocus 10 and 50 send no focus change. The keys go to whatever
                        // control has focus, and an empty display does nothing.
                        SendKeys.Send(tbDisplay.Text);
                        // The display is cleared before Enter, as for fields 3 to 6.
                        tbDisplay.Text = "";
                        SendKeys.Send("{Enter}");
                    }
                }
                else if (_fieldFocus == 50)
                {
                    if (tbDisplay.Text != "")
                    {
                        SendKeys.Send(tbDisplay.Text);
                        tbDisplay.Text = "";
                        SendKeys.Send("{Enter}");
                    }
                }
            }
        }
    }
}
