/*
 * Recalculates a work-order line's sales price, profit margin, excise tax and VAT from its entity,
 * and validates, looks up and edits cells in the order-line grid. CalcLineFromEntity reads the
 * line's values, derives the home-currency price from the customer-currency price, applies one of
 * two approaches (price from margin, or margin from price), then passes the amounts through the
 * shared helpers and writes every total back onto the entity, and optionally into the line text
 * boxes. ValidateDataCellInGrid switches on the edited column: it completes dates, checks item and
 * account numbers, routes price and margin edits into BeregnLinje, and range-checks discounts. The
 * lookup popup sets _current_cell, which the validator reads, and for accounts it runs the
 * validator on the value it writes. Validation only runs when current_cell_key and
 * current_cell_value show the cell really changed, and the cal_line flag stops the line
 * calculation from re-entering itself.
 */
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.DAL;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Windows.Forms;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        /// <summary>
        /// Calculate the totals of a sales line entity
        /// </summary>
        /// <param name="AoLine">Sales line entry</param>
        /// <param name="_approach">approach [1,0]</param>
        private void CalcLineFromEntity(ref OPGLIN_TMP AoLine, cal_line_approach _approach, bool UpdateControls)
        {
            // Working copies of the line's values; the "l" prefix marks locals, and an "RV" suffix
            // marks amounts in the customer currency as opposed to the home currency.
            decimal lRabatPct = 0, lAntal = 0, lPris = 0, lPrisUdenRabat = 0;
            decimal l_avance = 0,
               l_list_price = 0,
               lAfgiftPrEnhed = 0,
               lAfgiftPrLine = 0,
               lMomsPct = 0,
               lAfgiftPrEnhedRV = 0,
               lAfgiftPrLineRV = 0;

            // Starts at -1, but int.TryParse overwrites it with 0 when the VAT code can't be
            // parsed, so -1 survives only if reading fails before that step.
            int lMomsKod = -1;
            decimal l_VareKøbsPris = 0;

            // Only lines with a positive Id are calculated; for any other line the method returns
            // without touching the entity or the controls.
            if (AoLine.Id > 0)
            {
                try
                {
                    // cal_line is a re-entrancy guard shared with the rest of the form: it is
                    // cleared while a calculation runs and set again at the end, or in the outer
                    // catch if anything throws.
                    if (cal_line)
                    {
                        cal_line = false;
                        // A failure while reading the line is logged and the calculation still
                        // goes on, using whatever values were read before the exception; the rest
                        // stay zero.
                        try
                        {
                            lRabatPct = AoLine.RabatPct;
                            lAntal = AoLine.Antal;
                            lPris = AoLine.PrisRV;
                            // CustomerCurrencyRate is treated as the price of 100 home-currency
                            // units, so a PrisRV of 745.00 at rate 745 gives 745 / 7.45 = 100.00.
                            // A zero rate makes this division throw, which skips the remaining
                            // reads.
                            lPrisUdenRabat = Math.Round(lPris / (CustomerCurrencyRate / 100), 2, System.MidpointRounding.AwayFromZero);     //Beregn Da_Pris udfra RV_Pris

                            AoLine.Pris = lPrisUdenRabat;

                            l_VareKøbsPris = AoLine.VareKøbsPris;

                            l_avance = AoLine.avance;

                            l_list_price = AoLine.list_price;

                            // The excise amount per unit is always taken from the
                            // customer-currency field; a value that can't be parsed becomes 0.
                            decimal.TryParse(Convert.ToString(AoLine.AfgiftPrEnhedRV), out lAfgiftPrEnhed);  //"AfgiftPrEnhed" altid RV

                            lMomsPct = AoLine.MomsPct;
                            int.TryParse(Convert.ToString(AoLine.VareMomsKode), out lMomsKod);
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                      "OpgaveListe.cs CalclineFromEntity (#_discount_pct)", ex, "");
                        }

                        // Picks the base price the margin is measured against: the header's own
                        // setting when UseCalcLineProfit is on, otherwise the global sales
                        // setting. A type matching neither string leaves the base at 0.
                        decimal _avance_from_price = 0;
                        // A null UseCalcLineProfit makes .Value throw InvalidOperationException;
                        // the outer catch absorbs it and restores the guard, so the line is left
                        // uncalculated.
                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                        {
                            if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                            {
                                _avance_from_price = l_VareKøbsPris;
                            }
                            else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                            {
                                _avance_from_price = l_list_price;
                            }
                        }
                        else
                        {
                            if (sales_settings.cal_avance_from == "cost_price")
                            {
                                _avance_from_price = l_VareKøbsPris;
                            }
                            else if (sales_settings.cal_avance_from == "list_price")
                            {
                                _avance_from_price = l_list_price;
                            }
                        }

                        // With no base price a margin can't be computed, so it is forced to 0 and
                        // the price is left as entered.
                        if (_avance_from_price != 0)
                        {
                            // Margin-driven approach: the price follows from base × (1 +
                            // margin/100). A cost of 80.00 with a 25 % margin gives 100.00.
                            if (_approach == cal_line_approach.cal_avance)
                            {
                                decimal _rv_price_temp = Math.Round(_avance_from_price * (1 + l_avance / 100), 2, MidpointRounding.AwayFromZero);     //RV_pris = VareKøbsPris*(1+(avance/100))
                                // Differences under 0.12 keep the price already on the line, so a
                                // price typed by hand is not nudged by rounding. A computed 100.00
                                // against an existing 100.05 keeps 100.05; a computed 100.00
                                // against 99.80 replaces it.
                                if (Math.Abs(_rv_price_temp - lPris) < 0.12M)
                                {
                                    _rv_price_temp = lPris;
                                }
                                else
                                {
                                    lPris = _rv_price_temp;
                                }
                                AoLine.PrisRV = _rv_price_temp;

                                // The home-currency price is recomputed from the final
                                // customer-currency price with the same per-100 rate, and it
                                // becomes the undiscounted price used for the totals below.
                                decimal _da_price_temp = Math.Round(_rv_price_temp / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);     //Beregn Da_Pris udfra RV_Pris
                                AoLine.Pris = _da_price_temp;
                                lPrisUdenRabat = _da_price_temp;
                            }

                            // Price-driven approach: the margin is back-calculated from the
                            // customer-currency price, kept to 5 decimals. A price of 120.00 on a
                            // base of 80.00 gives ((120 / 80) - 1) × 100 = 50.
                            if (_approach == cal_line_approach.cal_profit)
                            {
                                AoLine.avance = Math.Round(((lPris / _avance_from_price) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                            }
                        }
                        else
                        {
                            AoLine.avance = 0.00M;
                        }

                        try
                        {
                            decimal lBeløb = 0.00M;
                            decimal lBeløbRV = 0.00M;
                            decimal lTotalBeløbUlMoms = 0.00M;
                            decimal lTotalBeløbUlMomsRV = 0.00M;
                            decimal lTotalBeløbMoms = 0.00M;
                            decimal lTotalBeløbMomsRV = 0.00M;

                            // Passes quantity, undiscounted home price, customer price and
                            // discount % into the shared line calculation, which fills the home
                            // and customer-currency line amounts through the ref parameters.
                            GlobalFunctionsFunc.CalcTotalLine(lAntal, lPrisUdenRabat, lPris, lRabatPct,
                                                              ref lBeløb, ref lBeløbRV);

                            // The per-unit excise read earlier becomes the rounded
                            // customer-currency figure, and the home-currency and per-line excise
                            // values are zeroed so that only the excise helper's ref results fill
                            // them.
                            lAfgiftPrEnhedRV = Math.Round(lAfgiftPrEnhed, 2, MidpointRounding.AwayFromZero);
                            lAfgiftPrEnhed = 0.00M;
                            lAfgiftPrLine = 0.00M;
                            lAfgiftPrLineRV = 0.00M;

                            GlobalFunctionsFunc.CalcTotalLine_excise_tax(lAntal, lAfgiftPrEnhedRV, CustomerCurrencyRate, CustomerCurrency,
                                                                         ref lAfgiftPrEnhed, ref lAfgiftPrLine, ref lAfgiftPrLineRV);


                            // The VAT helper combines the line amounts with the excise amounts and
                            // the VAT code and percentage, and returns net totals and VAT amounts
                            // in both currencies.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(lBeløb, lBeløbRV, lAfgiftPrLine, lAfgiftPrLineRV,
                                                                       lMomsKod, lMomsPct,
                                                                       ref lTotalBeløbUlMoms, ref lTotalBeløbUlMomsRV, ref lTotalBeløbMoms, ref lTotalBeløbMomsRV);


                            // Every computed figure is written back onto the entity even when the
                            // text boxes are not refreshed, so the entity always holds the latest
                            // totals.
                            AoLine.AfgiftPrEnhed = lAfgiftPrEnhed;
                            AoLine.AfgiftPrEnhedRV = lAfgiftPrEnhedRV;
                            AoLine.AfgiftPrLine = lAfgiftPrLine;
                            AoLine.AfgiftPrLineRV = lAfgiftPrLineRV;
                            AoLine.Ialt = lTotalBeløbUlMoms;
                            AoLine.IaltRV = lTotalBeløbUlMomsRV;
                            AoLine.Moms = lTotalBeløbMoms;
                            AoLine.MomsRV = lTotalBeløbMomsRV;

                            if (UpdateControls)
                            {
                                // The values are already strings when they reach string.Format, so
                                // the F2 specifier has no effect and the text is whatever
                                // "#,##0.00" produces under the current culture.
                                tbAfgiftPrEnhed.Text = string.Format("{0:F2}", lAfgiftPrEnhed.ToString("#,##0.00"));
                                tbAfgiftPrLinje.Text = string.Format("{0:F2}", lAfgiftPrLine.ToString("#,##0.00"));
                                tbLinjeSubtotal.Text = string.Format("{0:F2}", lTotalBeløbUlMomsRV.ToString("#,##0.00"));
                                // The VAT-liable amount shown is the customer-currency net total
                                // plus the customer-currency excise for the line.
                                tbLinjeMomsPligtigBelob.Text = string.Format("{0:F2}", (lTotalBeløbUlMomsRV + lAfgiftPrLineRV).ToString("#,##0.00"));
                                tbLinjeMomsBelob.Text = string.Format("{0:F2}", lTotalBeløbMomsRV.ToString("#,##0.00"));
                                tbLinjeMomsProcent.Text = string.Format("{0:F2}", lMomsPct.ToString("#,##0.00"));


                                // The total including VAT is built by parsing the two figures just
                                // displayed back from their text boxes, so it matches the rounded
                                // values the user sees. Text that fails to parse counts as 0. For
                                // example, 1.250,00 taxable plus 312,50 VAT shows 1.562,50.
                                decimal _lcMomsAmount = 0.00M;
                                if (!string.IsNullOrEmpty(tbLinjeMomsBelob.Text)) decimal.TryParse(tbLinjeMomsBelob.Text, out _lcMomsAmount);

                                decimal _lcTotalbeløbUlMoms = 0.00M;
                                if (!string.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text)) decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out _lcTotalbeløbUlMoms);

                                tbLinjeTotalBelobInklMoms.Text = string.Format("{0:F2}", (_lcTotalbeløbUlMoms + _lcMomsAmount).ToString("#,##0.00"));
                            }
                        }
                        catch
                        {
                            // A failure anywhere in the totals resets only the total text box; the
                            // entity keeps whatever fields were assigned before the exception.
                            if (UpdateControls) tbLinjeTotalBelobInklMoms.Text = "0,00";
                        }

                        // Set again only on the normal path; when an exception escapes the inner
                        // blocks, the outer catch below restores the flag instead.
                        cal_line = true;
                    }
                }
                catch
                {
                    cal_line = true;
                }
            }
        }

        #region Line_validation

        /// <summary>
        /// Returns false with errormessage set when an edit must be refused, and true otherwise,
        /// including when the cell is null, isn't the tracked cell, or hasn't changed.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            try
            {
                // Validation only proceeds when this is the cell recorded in current_cell_key and
                // its Value or Text differs from the recorded current_cell_value.
                if ((_cell != null && current_cell_key == Convert.ToString(_cell.Column.Key)))
                {
                    if ((current_cell_value != Convert.ToString(_cell.Value) || current_cell_value != Convert.ToString(_cell.Text)))
                    {
                        if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                        {
                            // The switch uses the lower-cased key of the form field _current_cell,
                            // which ShowActiveCellValueList sets, while the individual cases
                            // inspect the _cell argument.
                            string current_column = _current_cell.Column.Key.ToLower();
                            switch (current_column)
                            {
                                case "leveringsdato":
                                    try
                                    {
                                        DateTime _current_delivery_date = new DateTime();
                                        // The stored delivery date is parsed from the cell's
                                        // value, while the typed text is parsed on its own below;
                                        // a value that can't be parsed leaves DateTime.MinValue.
                                        DateTime.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LeveringsDato"].Value), out _current_delivery_date);

                                        string _tbDato = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                                        DateTime dato;
                                        // Masked placeholders in the typed text are filled from
                                        // Addrow_date. Year and month must be replaced before the
                                        // day: "__-" also matches the month placeholder, so
                                        // replacing the day first on "__-__-____" would put the
                                        // day into both positions.
                                        if (!DateTime.TryParse(_tbDato, out dato))
                                        {
                                            _tbDato = _tbDato.Replace("-____", "-" + Addrow_date.Year.ToString());
                                            _tbDato = _tbDato.Replace("-__-", "-" + Addrow_date.Month.ToString() + "-");
                                            _tbDato = _tbDato.Replace("__-", Addrow_date.Day.ToString() + "-");
                                        }
                                        // A date that is still unreadable falls back to
                                        // Addrow_date itself instead of being rejected.
                                        if (!DateTime.TryParse(_tbDato, out dato)) dato = Addrow_date;

                                        // The cell is only written when the date actually changes,
                                        // which avoids marking the row as changed without need.
                                        if (_current_delivery_date != dato)
                                        {
                                            GridLines.ActiveRow.Cells["LeveringsDato"].Value = dato;
                                        }
                                    }
                                    catch
                                    {
                                        errormessage = "Den tastede dato er ikke lovlig!";
                                        return false;
                                    }
                                    break;

                                case "varenr":

                                    #region Item

                                    // Text lines have no item or account to check, so any number
                                    // entered on them is accepted unchanged.
                                    if (GridLines.ActiveRow.Cells["LinieType"].Text != "Tekst")
                                    {
                                        if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare")
                                        {
                                            // The product lookup only runs for a non-empty number
                                            // that the user actually changed in this edit.
                                            if (!string.IsNullOrEmpty(GridLines.ActiveRow.Cells["VareNr"].Text) && GridLines.ActiveCell.DataChanged == true)
                                            {
                                                DataTable dtItem = new DataTable();
                                                using (Landaro.DAL.db_conn _db = new db_conn(this.Name))
                                                {
                                                    // Looks up the product by number; the inventory
                                                    // setting passed in decides whether inactive
                                                    // products are returned.
                                                    dtItem = db_products_func.get_product_by_no(GridLines.ActiveRow.Cells["VareNr"].Text, inventory_settings.product_active_if_not_active, _db.da, _db.cn);
                                                }
                                                if (dtItem.Rows.Count > 0) //Varen Findes
                                                {
                                                    decimal _cost_price_original = 0;
                                                    decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out _cost_price_original);
                                                    // The cell receives the number as stored on the
                                                    // product row, so the grid holds the stored form
                                                    // rather than the raw typed text.
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = dtItem.Rows[0]["VareNr"].ToString();

                                                    // A cost price already on the line, whether typed or
                                                    // brought in, is kept; only a zero or unparsable
                                                    // cost is replaced by the product's standard cost,
                                                    // and a DB null there counts as 0.
                                                    if (_cost_price_original == 0)
                                                    {
                                                        decimal StdKost = dtItem.Rows[0]["StdKost"] != DBNull.Value ? (decimal)dtItem.Rows[0]["StdKost"] : 0;
                                                        GridLines.ActiveRow.Cells["VareKøbsPris"].Value = StdKost;
                                                        tbLinjeKostPris.Text = string.Format("{0:F2}", StdKost.ToString("#,##0.00"));
                                                    }

                                                    // Recalculates the line in price-driven mode, so the
                                                    // existing price is kept and the margin is refreshed
                                                    // against the possibly new cost price.
                                                    BeregnLinje(cal_line_approach.cal_profit, true);
                                                    tbLinjeVareType.Text = "";
                                                    short VareType = -1;
                                                    if (!short.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out VareType))
                                                        VareType = -1;
                                                    // Shows the item type: 0 and 1 get their two labels,
                                                    // while -1, any other number, or an unparsable value
                                                    // clears the field.
                                                    switch (VareType)
                                                    {

                                                        case -1: tbLinjeVareType.Text = "";
                                                            break;

                                                        case 0: tbLinjeVareType.Text = "Vare";
                                                            break;

                                                        case 1: tbLinjeVareType.Text = "Ydelse";
                                                            break;

                                                        default: tbLinjeVareType.Text = "";
                                                            break;
                                                    }
                                                }
                                                else //Varen eller Konto Findes ikke
                                                {
                                                    // For an unknown item the user can open the product
                                                    // search; choosing yes clears the message and the
                                                    // method goes on to return true, while no returns
                                                    // false with errormessage left as the caller passed
                                                    // it.
                                                    if (LandaroMessageBox.Show("Vare findes ikke!" + Environment.NewLine + "Vil du søge i produktkartotek?", "www.landaro.dk",
                                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                                    {
                                                        errormessage = "";
                                                        ShowActiveCellValueList();

                                                    }
                                                    else
                                                    {
                                                        return false;
                                                    }
                                                }
                                            }
                                        }
                                        else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                                        {
                                            // Account lines are checked in order: the account must
                                            // exist, must be of posting type "Konto", and must not
                                            // be blocked. The first check that fails refuses the
                                            // edit with its own message.
                                            if (GetFinanskontoNavn(_cell.Text.ToString()) == "")
                                            {
                                                errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                                return false;
                                            }

                                            string _konto_type = GetFinanskontoKontoType(_cell.Text.ToString());
                                            if (_konto_type != "Konto")
                                            {
                                                errormessage = "Bogføring ikke tilladt på konti af typen " + _konto_type;
                                                return false;
                                                
                                            }

                                            if (GetFinanskontoBlocked(_cell.Text.ToString()) == true)
                                            {
                                                errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                                return false;
                                            }
                                        }
                                    }

                                    #endregion

                                    break;

                                case "varekøbspris":
                                case "list_price":
                                case "avance":

                                #region Avance

                                    // Margin handling applies only to item and finance lines whose
                                    // edited cell has non-empty text changed in this edit.
                                    if ((GridLines.ActiveRow.Cells["LinieType"].Text != "Tekst") &&
                                        (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || GridLines.ActiveRow.Cells["LinieType"].Text == "Finans") &&
                                        (!string.IsNullOrEmpty(_cell.Text) && _cell.DataChanged == true))
                                    {

                                        decimal _lRvPrice = 0;
                                        decimal chosen_avance = 0;
                                        decimal _selfCalcAvance_1 = 0;
                                        decimal _cost_price_input = 0;
                                        decimal _list_price_input = 0;
                                        bool OverrideCalcAvance = false;

                                        // When the header defines its own margin rule, the line is
                                        // always repriced from the margin and every other margin
                                        // logic here is skipped.
                                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                        {
                                            BeregnLinje(cal_line_approach.cal_avance, true);
                                            return true;
                                        }

                                        // Without the margin licence an edit to cost, list price
                                        // or margin is accepted with no recalculation at all.
                                        if (!LicenseUtils.Avance) return true;

                                        if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price")     //Handling for both cost_price and salesprice of item line
                                        {
                                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out _lRvPrice);
                                            decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out _cost_price_input);
                                            decimal.TryParse(GridLines.ActiveRow.Cells["list_price"].Value.ToString(), out _list_price_input);
                                            // The margin is read from the cell's display text,
                                            // while the prices come from cell values; text that
                                            // doesn't parse counts as 0.
                                            decimal.TryParse(GridLines.ActiveRow.Cells["avance"].Text, out chosen_avance);
                                            
                                            if (LicenseUtils.Avance)                         
                                                using (Landaro.DAL.db_conn _db = new db_conn(this.Name))
                                                {
                                                    decimal _amount_input_parameter = 0;
                                                    decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _amount_input_parameter);
                                                    // Asks for a customer- and item-specific margin for
                                                    // this quantity and currency; a non-zero result
                                                    // marks the line as overridden.
                                                    ItemCustAvance.GetFromAvance(GridLines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                                                 CurrentWo_TmpHeader.FakKundeNr,
                                                                                 _amount_input_parameter, CurrentWo_TmpHeader.Valuta,
                                                                                 ref _selfCalcAvance_1, _db);

                                                    if (_selfCalcAvance_1 != 0)
                                                    {
                                                        // The looked-up margin replaces the line's margin
                                                        // only when it is higher than the one on the line,
                                                        // but the override applies whenever the lookup
                                                        // returns a non-zero value.
                                                        if (_selfCalcAvance_1 > chosen_avance)
                                                        {
                                                            GridLines.ActiveRow.Cells["Avance"].Value = Math.Round(_selfCalcAvance_1, 5, MidpointRounding.AwayFromZero);
                                                        }
                                                        OverrideCalcAvance = true;
                                                    }

                                                    // Shows the looked-up margin in a message box only
                                                    // when the master flag is set.
                                                    if (GlobalVar.MasterInfo.MasterStatus)
                                                        LandaroMessageBox.Show("Efter avance = Procent:" + _selfCalcAvance_1.ToString());
                                                }


                                            // With an override the price is rebuilt from the
                                            // margin, but only when the edited column is the base
                                            // price chosen in the sales settings. Editing the
                                            // other price column then ends with no recalculation.
                                            if (OverrideCalcAvance)
                                            {
                                                if (_cell.Column.Key == "VareKøbsPris" && sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    BeregnLinje(cal_line_approach.cal_avance, true);
                                                    return true;
                                                }
                                                else if (_cell.Column.Key == "list_price" && sales_settings.cal_avance_from == "list_price")
                                                {
                                                    BeregnLinje(cal_line_approach.cal_avance, true);
                                                    return true;
                                                }
                                            }
                                            else //Else Standard way of Avance calc
                                            {
                                                //Hvis OverrideCalcAvance er slukket og avance i linien er tom da udregnes avance fra valgt pris
                                                //Avances bliver kun udregnet ud fra en af de valgte prisfelter i "Salgsopsætning og CRM"
                                                //Alle andre priser der bliver trukket ind (fx tilbudspri) vil efter udregningen stemme overens med lpris_rv
                                                Decimal Avance = 0;
                                                // When the line has no margin yet, it is derived
                                                // from the current price against the edited base
                                                // price: a price of 150 on a cost of 100 gives 50. A
                                                // zero or negative base gives 100.
                                                if (_cell.Column.Key == "VareKøbsPris" && sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    if (chosen_avance == 0)
                                                    {
                                                        if (_cost_price_input > 0)
                                                            Avance = Math.Round(((_lRvPrice / _cost_price_input) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                                                        else
                                                            Avance = 100.00M;
                                                        chosen_avance = Avance;
                                                    }
                                                    else
                                                        Avance = chosen_avance;
                                                    GridLines.ActiveRow.Cells["Avance"].Value = Avance;
                                                }
                                                else if (_cell.Column.Key == "list_price" && sales_settings.cal_avance_from == "list_price")
                                                {
                                                    if (chosen_avance == 0)
                                                    {
                                                        if (_list_price_input > 0)
                                                            Avance = Math.Round(((_lRvPrice / _list_price_input) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                                                        else
                                                            Avance = 100.00M;
                                                        chosen_avance = Avance;
                                                    }
                                                    else
                                                        Avance = chosen_avance;
                                                    GridLines.ActiveRow.Cells["Avance"].Value = Avance;
                                                }

                                                // Price-driven recalculation runs for both price
                                                // columns, even when the edited column is not the
                                                // configured base and the margin was left as it was.
                                                BeregnLinje(cal_line_approach.cal_profit, true);
                                            }
                                        }
                                        else if (_cell.Column.Key == "avance")
                                        {
                                            // Editing the margin itself reprices the line from the
                                            // new margin.
                                            BeregnLinje(cal_line_approach.cal_avance, true);
                                        }
                                    }

                                    #endregion
                                    break;

                                case "rabatpct":

                                #region Rabat

                                    decimal _rabat_pct = 0;
                                    // Text that can't be parsed counts as a 0 % discount and is
                                    // accepted; anything from -100 to 100 inclusive passes.
                                    decimal.TryParse(_cell.Text, out _rabat_pct);

                                    if (_rabat_pct > 100.00M || _rabat_pct < -100.00M)
                                    {
                                        errormessage = "Angivet rabat kan være mellem -100% og 100%";
                                        return false;
                                    }

                                    return true;

                                #endregion
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the edit is refused (false).
                Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                          "work_order_2021.cs ValidateDataCellInGrid (#FULL)", ex, Get_error_detail(""));
                errormessage = "Værdien kunne ikke kontrolleres, prøv igen";
                return false;
            }
        }

        /// <summary>
        /// Opens the lookup that fits the active cell and line type, and writes the chosen number
        /// into the row's VareNr cell.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string new_value = "";
            string errormessage = "";

            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                // Stores the active cell in the shared field that ValidateDataCellInGrid uses to
                // pick its validation case.
                _current_cell = GridLines.ActiveCell;

                if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse")
                {
                    if (GridLines.ActiveRow.Cells["LinieType"].Text == "Vare" || GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        // The wait form stays up only while the product list is reloaded, and it
                        // is closed and disposed before the modal search opens.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                        using (Landaro.DAL.db_conn _db = new db_conn())
                        {
                            ProductTools.GetStaticProductsList(true);
                        }
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult lShowDialogResult = DialogResult.None;
                        // The search starts from the row's current item number, and its result is
                        // used only when the dialog ends with OK.
                        string _temp = F5_search.search_of_products(GridLines.ActiveRow.Cells["VareNr"].Text, ref lShowDialogResult, this.Name);

                        if (lShowDialogResult == DialogResult.OK)
                        {
                            new_value = _temp;
                        }
                        // VareNr is activated in both branches, so focus returns to the number
                        // cell even when the search is cancelled or returns nothing.
                        if (new_value != "")
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = new_value;
                        }
                        else
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                        }

                    }
                    else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans")
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 500);

                        // The account table is built once from the in-memory account list, sorted
                        // by account number, and then reused for later lookups.
                        if (dt_finans.Rows.Count == 0)
                        {
                            dt_finans = ListConverter.ListConverter_ToDataTable<FinansKonti>(
                                                     InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList(), "Finanskonti");
                        }

                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult lShowDialogResult = DialogResult.None;
                        string _temp = F5_search.search_of_accounts(dt_finans, "", ref lShowDialogResult, "KontoNr");
                        if (lShowDialogResult == DialogResult.OK && _temp != "")
                        {
                            new_value = _temp;
                        }
                        if (new_value != "")
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = new_value;
                            // The account number just written is validated at once, since the
                            // active cell is now VareNr. A refusal with a message is shown in a
                            // dialog; a success sends TAB to move focus on to the next cell.
                            if (!ValidateDataCellInGrid(GridLines.ActiveCell, ref errormessage))
                            {
                                if (!string.IsNullOrEmpty(errormessage))
                                {
                                    LandaroMessageBox.Show(errormessage + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }
                            }
                            else
                            {
                                System.Windows.Forms.SendKeys.Send("{TAB}");
                            }
                        }
                    }
                }
                else if (_current_cell.Column.Key == "Lokation" || _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim")
                {
                    // These columns have no search popup; the shortcut just puts the cell into
                    // edit mode.
                    GridLines.PerformAction(UltraGridAction.EnterEditMode);
                }
            }
        }

        // Search functions for fixed texts i CTRL-F

        private string Ctrl_F()
        {

            // Returns an empty string when the dialog is cancelled, so callers can tell that no
            // fixed text was picked.
            string new_value = "";

            using (Landaro.DAL.db_conn _db = new db_conn(this.Name))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                // Loads the fixed texts for the form id 4 through the connection's data adapter.
                DataTable _dtFaste_Tekster = db_text_archiv_func.Get_form_fixed_texts(4, _db.da);
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();
                DialogResult lShowDialogResult = DialogResult.None;
                // The search lists the texts by their "Text" column, and its result is used only
                // when the dialog ends with OK.
                string _temp = F5_search.search_of_fixed_text(_dtFaste_Tekster, "", ref lShowDialogResult, "Text");
                if (lShowDialogResult == DialogResult.OK)
                {
                    new_value = _temp;
                }
            }

            return new_value;
        }

        #endregion

        // Utilities


        private string Longtext_dialog_popup()
        {
            string _error_message = "";
            // Opens the note editor preloaded with the row's description, with the caret at the
            // start and no text selected.
            NotatForm lNotatForm = new NotatForm(fixed_texts.salgslinjebeskrivelse);

            lNotatForm.tbNotat.Text = this.GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            lNotatForm.tbNotat.Select(0, 0);
            if (lNotatForm.ShowDialog() == DialogResult.OK)
            {
                #region marker entity rows as DataChanged

                // The edited text goes onto the current line entity rather than the grid cell, so
                // it is saved through the change tracker.
                CurrentWo_TmpLine.Betegnelse = lNotatForm.tbNotat.Text;

                if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    // The two lists gather added and modified tracker entries; if either is
                    // non-empty the context is saved before the line is updated and the cursor
                    // moves down.
                    List<DbEntityEntry> detectedChanges = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged &&
                                                                                                          x.State == EntityState.Added).ToList();

                    List<DbEntityEntry> detectedAdded = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged &&
                                                                                                        x.State == EntityState.Modified).ToList();

                    if (detectedChanges.Count > 0 || detectedAdded.Count > 0) SaveWorkOrderContext();
                    // Update_line moves down from the delivery-date column, and any error it
                    // reports becomes this method's return value.
                    Update_line(Keys.Down, ref _error_message, "LeveringsDato");
                }

                #endregion
            }
            else
            {
                // When the editor is cancelled on a text line, the line type cell is set to 1 and
                // selected again.
                if (this.GridLines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                {
                    this.GridLines.ActiveRow.Cells["LinieType"].Value = 1;
                    Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"], false);
                }
            }
            // The form is disposed on both paths, after its text has been read.
            lNotatForm.Dispose();

            // Empty unless Update_line reported an error on the accepted text-line path.
            return _error_message;
        }
    }
}
