/*
 * Recalculates and validates the lines of a work order shown in an Infragistics UltraGrid, and
 * opens the lookup and note dialogs a user starts from a grid cell. ValidateDataCellInGrid runs
 * when a cell's edited value differs from the remembered current_cell_value. It branches on the
 * column key and either rejects the edit with an error message or writes derived values into the
 * active row before calling BeregnLinje. CalcLineFromEntity does the price arithmetic on an
 * OPGLIN_TMP line: it picks a base price, derives the price from the profit percentage or the
 * percentage from the price, then fills the excise, VAT and total fields and, if asked, the
 * summary text boxes. ShowActiveCellValueList and ValidateDataCellInGrid call each other: an
 * unknown product number offers the product search, and a finance account picked in the search is
 * validated at once. The remaining methods edit a line's description or note in a NotatForm, or
 * return a fixed text chosen from a search dialog.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.Entity;
using System.Linq;

using Infragistics.Win.UltraWinGrid;

using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Loader;
using static Landaro.Utilities.ProductEnities;

using Landaro.DAL;

using Landaro.Functions;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2024 : Form
    {
        #region EF Fuctions

        /// <summary>
        /// Works only when AoLine.Id &gt; 0 and the cal_line field is true. cal_line is cleared
        /// while the calculation runs and set back at the end, and the outer catch also sets it
        /// back, so a failure does not block later calls. _approach chooses between computing the
        /// price from avance (Price_approach) and computing avance from the price
        /// (Recalc_profit_pct); any other value changes neither. UpdateControls decides whether the
        /// line summary text boxes are refreshed.
        /// </summary>
        private void CalcLineFromEntity(ref OPGLIN_TMP AoLine, cal_line_approach _approach, bool UpdateControls)
        {
            // The locals start at zero, so a read that fails in the try below leaves the
            // arithmetic running on zero instead of stopping it.
            decimal rabat = 0.00M;
            decimal antal = 0.00M;
            decimal NetSalgsPris = 0.00M;
            decimal IaktNetVal = 0.00M;
            decimal KostPris = 0.00M;
            decimal avance = 0.00M;
            decimal list_price = 0.00M;
            decimal AfgiftPrEnhed = 0.00M;
            decimal AfgiftPrEnhedRV = 0.00M;
            decimal AfgiftPrLine = 0.00M;
            decimal AfgiftPrLineRV = 0.00M;
            // int.TryParse below sets this to 0 when VareMomsKode does not parse, so -1 remains
            // only if an earlier statement in that try throws first.
            int moms_pris_kode = -1;
            decimal moms_pris_pct = 0.00M;

            if (AoLine.Id > 0)
            {
                try
                {
                    if (cal_line)
                    {
                        // Cleared before any work, so a call that arrives while this one is
                        // running finds the flag false and returns without doing anything.
                        cal_line = false;
                        try
                        {
                            rabat = AoLine.RabatPct;
                            antal = AoLine.Antal;
                            IaktNetVal = AoLine.PrisRV;
                            // PrisRV is the stored price, and Pris is derived from it by dividing
                            // by CustomerCurrencyRate/100 and rounding to 2 places away from zero.
                            // For example, PrisRV 745.00 at rate 745 gives 745.00 / 7.45 = 100.00.
                            // A rate of zero throws here, and the catch below logs the error,
                            // skipping the remaining reads in this block.
                            NetSalgsPris = Math.Round(IaktNetVal / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                            AoLine.Pris = NetSalgsPris;
                            KostPris = AoLine.VareKøbsPris;
                            avance = AoLine.avance;
                            list_price = AoLine.list_price;
                            // The value goes through Convert.ToString and TryParse, so anything
                            // that does not parse leaves the local at 0.
                            decimal.TryParse(Convert.ToString(AoLine.AfgiftPrEnhedRV), out AfgiftPrEnhedRV);

                            moms_pris_pct = AoLine.MomsPct;

                            int.TryParse(Convert.ToString(AoLine.VareMomsKode), out moms_pris_kode);
                        }
                        catch (Exception ex3)
                        {
                            // The second argument is the current time as text, with '/' and ' '
                            // turned into '_' and ':' removed. After logging, the calculation goes
                            // on with whatever locals were already set.
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "OpgaveListe.cs CalclineFromEntity (#_discount_pct)", ex3, "");
                        }


                        // base_price stays 0 when the chosen price type matches neither
                        // "cost_price" nor "list_price". That leads to the branch that sets avance
                        // to 0.
                        decimal base_price = 0;

                        // The header's own setting overrides the global sales setting. When
                        // UseCalcLineProfit is true, CalcLineProfitPriceType alone picks the base
                        // price and cal_avance_from is not read. Reading .Value on a null flag
                        // throws, and the outer catch absorbs that.
                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                        {
                            if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "cost_price")
                            {
                                base_price = KostPris;
                            }
                            else if (CurrentWo_TmpHeader.CalcLineProfitPriceType == "list_price")
                            {
                                base_price = list_price;
                            }
                        }
                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                        {
                            base_price = KostPris;
                        }
                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                        {
                            base_price = list_price;
                        }

                        // A zero base price can be neither marked up nor divided by, so no price
                        // is derived from it and avance is reset to 0 instead.
                        if (base_price != 0)
                        {
                            if (_approach == cal_line_approach.Price_approach)
                            {
                                // Example: base_price 80.00 with avance 25 gives 80.00 × 1.25 =
                                // 100.00.
                                decimal _price = Math.Round(base_price * (1 + avance / 100), 2, MidpointRounding.AwayFromZero);
                                // Hvis ændringerne i dkktotals er lille, behold da dkktotals.
                                //          Kan opstå pga. afrunding til dkk ift olykke i priceRV
                                if (Math.Abs(_price - IaktNetVal) < 0.12M)
                                {
                                    _price = IaktNetVal;
                                }
                                else
                                {
                                    IaktNetVal = _price;
                                }

                                AoLine.PrisRV = _price;

                                // Pris is derived again from the new PrisRV with the same division
                                // as above, so PrisRV, Pris and NetSalgsPris agree before the
                                // totals are computed.
                                decimal _price_kr = Math.Round(_price / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                AoLine.Pris = _price_kr;
                                NetSalgsPris = _price_kr;
                            }

                            if (_approach == cal_line_approach.Recalc_profit_pct)
                            {
                                // The reverse of the price approach: PrisRV 100.00 over base 80.00
                                // gives (1.25 − 1) × 100 = 25.00000, kept to 5 decimals. The
                                // prices are left unchanged in this branch.
                                decimal _profit = Math.Round((IaktNetVal / base_price - 1) * 100, 5, MidpointRounding.AwayFromZero);

                                AoLine.avance = _profit;
                            }
                        }
                        else
                        {
                            AoLine.avance = 0.00M;
                        }

                        try
                        {
                            // These locals collect what the GlobalFunctionsFunc helpers write
                            // through their ref parameters. They are copied onto the line once all
                            // three calls have run.
                            decimal keySumTotalDKK = 0.00M;
                            decimal keySumTotalRV = 0.00M;
                            decimal keySumMomsDKK = 0.00M;
                            decimal keySumMomsRV = 0.00M;
                            decimal keySumIaltDKK = 0.00M;
                            decimal keySumIaltRV = 0.00M;

                            // Her udregnes nettoprisen
                            GlobalFunctionsFunc.CalcTotalLine(antal, NetSalgsPris, IaktNetVal, rabat, ref keySumTotalDKK, ref keySumTotalRV);

                            // Her udregnes afgift
                            AfgiftPrEnhedRV = Math.Round(AfgiftPrEnhedRV, 2, MidpointRounding.AwayFromZero);
                            AfgiftPrEnhed = 0.00M;
                            AfgiftPrLine = 0.00M;
                            AfgiftPrLineRV = 0.00M;

                            // Vi skal foretage udregninger i DKK og dernæst konvertere til angivet valuta
                            GlobalFunctionsFunc.CalcTotalLine_excise_tax(antal,
                                                                     AfgiftPrEnhedRV,
                                                                     CustomerCurrencyRate,
                                                                     CustomerCurrency,
                                                                     ref AfgiftPrEnhed,
                                                                     ref AfgiftPrLine,
                                                                     ref AfgiftPrLineRV);

                            // The VAT call takes AfgiftPrLine and AfgiftPrLineRV, which the excise
                            // call fills. It therefore has to run after CalcTotalLine_excise_tax
                            // as well as after CalcTotalLine.
                            GlobalFunctionsFunc.CalcVatAmountSalesItem(keySumTotalDKK,
                                                                        keySumTotalRV,
                                                                        AfgiftPrLine,
                                                                        AfgiftPrLineRV,
                                                                        moms_pris_kode,
                                                                        moms_pris_pct,
                                                                        ref keySumIaltDKK,
                                                                        ref keySumIaltRV,
                                                                        ref keySumMomsDKK,
                                                                        ref keySumMomsRV);

                            // Writes every computed amount back onto the line entity. When
                            // controls are not updated, this is the method's only visible result.
                            AoLine.AfgiftPrEnhed = AfgiftPrEnhed;
                            AoLine.AfgiftPrEnhedRV = AfgiftPrEnhedRV;
                            AoLine.AfgiftPrLine = AfgiftPrLine;
                            AoLine.AfgiftPrLineRV = AfgiftPrLineRV;
                            AoLine.Ialt = keySumTotalDKK;
                            AoLine.IaltRV = keySumTotalRV;
                            AoLine.Moms = keySumMomsDKK;
                            AoLine.MomsRV = keySumMomsRV;


                            if (UpdateControls == true)
                            {
                                // Each amount is first turned into text with "#,##0.00" and then
                                // passed to String.Format. {0:F2} has no effect on a string
                                // argument, so the box shows the grouped two-decimal text.
                                tbAfgiftPrEnhed.Text = String.Format("{0:F2}", AfgiftPrEnhed.ToString("#,##0.00"));
                                tbAfgiftPrLinje.Text = String.Format("{0:F2}", AfgiftPrLine.ToString("#,##0.00"));

                                tbLinjeSubtotal.Text = String.Format("{0:F2}", keySumTotalRV.ToString("#,##0.00"));
                                // The taxable amount shown is the RV subtotal plus the RV excise
                                // for the line.
                                tbLinjeMomsPligtigBelob.Text = String.Format("{0:F2}", (keySumTotalRV + AfgiftPrLineRV).ToString("#,##0.00"));
                                tbLinjeMomsBelob.Text = String.Format("{0:F2}", keySumMomsRV.ToString("#,##0.00"));
                                tbLinjeMomsProcent.Text = String.Format("{0:F2}", moms_pris_pct.ToString("#,##0.00"));

                                // The grand total is rebuilt by parsing the VAT and taxable
                                // amounts back from their text boxes. decimal.TryParse accepts the
                                // group separators that the format added, and text that fails to
                                // parse counts as 0.
                                decimal decMomsBeloeb = 0.00M;
                                if (!String.IsNullOrEmpty(tbLinjeMomsBelob.Text))
                                {
                                    decimal.TryParse(tbLinjeMomsBelob.Text, out decMomsBeloeb);
                                }

                                decimal decMomsPligtigBelob = 0.00M;
                                if (!String.IsNullOrEmpty(tbLinjeMomsPligtigBelob.Text))
                                {
                                    decimal.TryParse(tbLinjeMomsPligtigBelob.Text, out decMomsPligtigBelob);
                                }

                                tbLinjeTotalBelobInklMoms.Text = String.Format("{0:F2}", (decMomsPligtigBelob + decMomsBeloeb).ToString("#,##0.00"));
                            }
                        }
                        catch
                        {
                            // If the totals step fails, fields already assigned keep their new
                            // values, and the grand total box shows "0,00" when controls are being
                            // updated.
                            if (UpdateControls == true)
                            {
                                tbLinjeTotalBelobInklMoms.Text = "0,00";
                            }
                        }

                        // Sets the guard back for the next call. When an exception escapes the
                        // steps above, the outer catch does this instead.
                        cal_line = true;
                    }
                }
                catch
                {
                    cal_line = true;
                }
            }
        }

        /// <summary>
        /// Returns false with errormessage set when the edit must be rejected. Returns true when
        /// the cell is null, belongs to a column other than current_cell_key, or matches
        /// current_cell_value in both Value and Text. After a logged exception it returns whatever
        /// _return held at that point. errormessage is not cleared on success. The switch reads the
        /// column of the _current_cell field, not of _cell, so it depends on _current_cell pointing
        /// at the cell being checked; ShowActiveCellValueList sets it.
        /// </summary>
        private bool ValidateDataCellInGrid(UltraGridCell _cell, ref string errormessage)
        {
            bool _return = true;
            try
            {
                if (_cell != null)
                {
                    if (current_cell_key == Convert.ToString(_cell.Column.Key))
                    {

                        // The edit counts as changed when either the cell's Value or its displayed
                        // Text differs from the remembered string, so a change seen only in the
                        // text still triggers validation.
                        if (current_cell_value != Convert.ToString(_cell.Value) || current_cell_value != Convert.ToString(_cell.Text))
                        {

                            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
                            {
                                string _navn = "";
                                // The key is lowercased, so the case labels match whatever casing
                                // the column key has.
                                switch (_current_cell.Column.Key.ToLower())
                                {
                                    case "leveringsdato":

                                        try
                                        {
                                            // When the stored value does not parse, oldDate stays
                                            // at the DateTime default, so any resolved new date
                                            // counts as a change.
                                            DateTime oldDate = new DateTime();
                                            DateTime.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LeveringsDato"].Value), out oldDate);

                                            string datevalue = GridLines.ActiveRow.Cells["LeveringsDato"].Text;
                                            DateTime newDate;
                                            // Unfilled mask positions are filled from Addrow_date.
                                            // For example, text "12-__-____" with Addrow_date
                                            // month M and year Y first becomes "12-__-Y" and then
                                            // "12-M-Y". The day pattern "__-" only applies when
                                            // the day was left blank.
                                            if (!DateTime.TryParse(datevalue, out newDate)) //Attempts to assign a proper year and month to the date
                                            {
                                                datevalue = datevalue.Replace("-____", "-" + Addrow_date.Year);
                                                datevalue = datevalue.Replace("-__-", "-" + Addrow_date.Month + "-");
                                                datevalue = datevalue.Replace("__-", Addrow_date.Day + "-");
                                            }
                                            if (!DateTime.TryParse(datevalue, out newDate)) //If there is still no proper date, the date is overwritten
                                            {
                                                // A date that still does not parse after the mask is
                                                // filled is replaced by Addrow_date itself, so the
                                                // cell always ends up holding a valid date.
                                                newDate = Addrow_date;
                                            }
                                            // Writes only when the date really changed, so an
                                            // unchanged date does not set the cell Value again.
                                            if (oldDate != newDate)
                                            {
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Value = newDate;
                                            }
                                        }
                                        catch
                                        {
                                            _return = false;
                                            errormessage = "Den tastede dato er ikke lovlig!";
                                        }
                                        break;
                                    case "varenr":

                                        if (_return == false)
                                            break;

                                        int LinieType_tmp = 0;
                                        // LinieType decides the check: 0 skips validation, 1 is
                                        // looked up as a product and 2 as a finance account. Any
                                        // other value passes unchecked.
                                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out LinieType_tmp);
                                        if (LinieType_tmp == 0)
                                            break;

                                        if (LinieType_tmp == 1)// vare
                                        {
                                            // The product lookup runs only when VareNr has text
                                            // and the active cell has a pending change
                                            // (DataChanged). Otherwise the line passes unchanged.
                                            if (!string.IsNullOrEmpty(GridLines.ActiveRow.Cells["VareNr"].Text) &&
                                                GridLines.ActiveCell.DataChanged == true)
                                            {
                                                // A null result is treated as an unknown product
                                                // number and leads to the search prompt below.
                                                product_static_list _product_tmp = ProductTools.GetStaticProductByNo(GridLines.ActiveRow.Cells["VareNr"].Text, Landaro.Parameters.inventory_settings.product_active_if_not_active, "AO ValidateDataCellInGrid varenr");

                                                if (_product_tmp != null)
                                                {
                                                    decimal VareKøbsPris_tmp = 0.00M;
                                                    decimal VareKøbsPris_new = 0.00M;
                                                
                                                    decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out VareKøbsPris_tmp);
                                                
                                                    // Replaces the typed text with the matched product's
                                                    // own VareNr.
                                                    GridLines.ActiveRow.Cells["VareNr"].Value = _product_tmp.VareNr;
                                                
                                                    // A cost price already on the line is kept. StdKost
                                                    // fills only a cost of zero, and a null StdKost
                                                    // gives 0.00.
                                                    if (VareKøbsPris_tmp == 0.00M)
                                                    {
                                                        VareKøbsPris_new = _product_tmp.StdKost ?? 0.00M;
                                                
                                                        GridLines.ActiveRow.Cells["VareKøbsPris"].Value = VareKøbsPris_new;
                                                        tbLinjeKostPris.Text = String.Format("{0:F2}", VareKøbsPris_new.ToString("#,##0.00"));
                                                    }
                                                
                                                    // skal kun beregne igen hvis vareNr er ændret... ellers bremser det meget.
                                                    BeregnLinje(cal_line_approach.Recalc_profit_pct, true);
                                                
                                                    tbLinjeVareType.Text = "";
                                                    short _Varetype = -1;
                                                
                                                    // A Varetype that does not parse is treated as -1
                                                    // and shown blank. 0 shows "Vare", 1 shows "Ydelse",
                                                    // and any other number also shows blank.
                                                    if (!short.TryParse(GridLines.ActiveRow.Cells["Varetype"].Value.ToString(), out _Varetype))
                                                        _Varetype = -1;
                                                
                                                    switch (_Varetype)
                                                    {
                                                        case -1:
                                                            tbLinjeVareType.Text = "";
                                                            break;
                                                
                                                        case 0:
                                                            tbLinjeVareType.Text = "Vare";
                                                            break;
                                                
                                                        case 1:
                                                            tbLinjeVareType.Text = "Ydelse";
                                                            break;
                                                            
                                                        default:
                                                            tbLinjeVareType.Text = "";
                                                            break;
                                                    }
                                                }
                                                else /*Produkt ikke fundet*/
                                                {
                                                    // For an unknown number the user chooses. Yes
                                                    // returns true with an empty errormessage and opens
                                                    // the product search, which writes the choice into
                                                    // VareNr. No returns false and leaves errormessage
                                                    // as the caller passed it.
                                                    var answer_vareNr = LandaroMessageBox.Show("Vare findes ikke!" + Environment.NewLine + "Vil du søge i produktkartotek?", "www.landaro.dk", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                                    if (answer_vareNr == DialogResult.Yes)
                                                    {
                                                        _return = true;
                                                        errormessage = "";
                                                        ShowActiveCellValueList();
                                                    }
                                                    else
                                                    {
                                                        _return = false;
                                                        
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        if (LinieType_tmp == 2) //finans
                                        {
                                            // The three account checks run in order, each only if
                                            // the earlier ones passed. The first one to fail sets
                                            // the message that is returned.
                                            if (GetFinanskontoNavn(_cell.Text.ToString()) == "")
                                            {
                                                _return = false;
                                                errormessage = "Konto findes ikke, eller kontonummer mangler ";
                                            }

                                            if (_return == true)
                                            {
                                                _navn = GetFinanskontoKontoType(_cell.Text.ToString());
                                                // Only accounts whose type name is "Konto" accept
                                                // postings on the line. Any other type name is put
                                                // into the error text.
                                                if (_navn != "Konto")
                                                {
                                                    _return = false;
                                                    errormessage = "Bogføring ikke tilladt på konti af typen " + _navn;
                                                }
                                            }

                                            if (_return == true)
                                            {
                                                if (GetFinanskontoBlocked(_cell.Text.ToString()))
                                                {
                                                    _return = false;
                                                    errormessage = "Direkte bogføring ikke tilladt på konto [Spærret] ";
                                                }
                                            }
                                        }

                                        break;
                                    case "varekøbspris":
                                    case "list_price":
                                    case "avance":

                                        int _LinieType = 0; 
                                        int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out _LinieType);

                                        // The line continues only when LinieType parses to a
                                        // non-zero value and its displayed text is "Vare" or
                                        // "Finans". Because && binds tighter than ||, failing
                                        // either condition breaks out.
                                        if (_LinieType == 0|| 
                                            GridLines.ActiveRow.Cells["LinieType"].Text != "Vare" && 
                                            GridLines.ActiveRow.Cells["LinieType"].Text != "Finans")
                                            break;

                                        // Empty cell text, or no pending change (DataChanged
                                        // false), means there is nothing to recalculate.
                                        if (string.IsNullOrEmpty(_cell.Text))
                                            break;

                                        if (_cell.DataChanged == false)
                                            break;
                                        decimal ruleAvance = 0.00M;
                                        decimal priceRV = 0.00M;
                                        decimal price = 0.00M;
                                        decimal ItemCustRuleAvance = 0.00M;
                                        bool itemcustruleused = false;
                                        decimal kostpris = 0.00M;
                                        decimal list_price = 0.00M;

                                        // When the header has its own profit setting, any of these
                                        // three columns recalculates the price from avance, and
                                        // the item/customer rules below are skipped.
                                        if (CurrentWo_TmpHeader.UseCalcLineProfit.Value)
                                        {
                                            BeregnLinje(cal_line_approach.Price_approach, true);
                                            break;
                                        }
                                        
                                        // Without the Avance license, edits to these columns
                                        // trigger no recalculation at all.
                                        if (!Landaro.Utilities.LicenseUtils.Avance) // uden avance
                                            break;
                                        
                                         
                                        // Unlike the switch, these key comparisons are
                                        // case-sensitive against the grid's column keys.
                                        if (_cell.Column.Key == "VareKøbsPris" || _cell.Column.Key == "list_price") //kostpris/list_priceændret
                                        {
                                            decimal.TryParse(GridLines.ActiveRow.Cells["PrisRV"].Value.ToString(), out priceRV);
                                            decimal.TryParse(GridLines.ActiveRow.Cells["VareKøbsPris"].Value.ToString(), out kostpris);
                                            decimal.TryParse(GridLines.ActiveRow.Cells["list_price"].Value.ToString(), out list_price);
                                            
                                            // ruleAvance is read from the displayed text of the
                                            // avance cell. Empty or unparseable text gives 0,
                                            // which the fallback below treats as having no avance.
                                            decimal.TryParse(GridLines.ActiveRow.Cells["avance"].Text, out ruleAvance);
                                            
                                            if (Landaro.Utilities.LicenseUtils.Avance)
                                            {
                                                using (db_conn conn = new db_conn(this.Name))
                                                {
                                                    decimal _Antal = 0.00M;
                                                    decimal.TryParse(GridLines.ActiveRow.Cells["Antal"].Value.ToString(), out _Antal);

                                                    // GetFromAvance takes the item number, invoice
                                                    // customer, quantity and currency, and writes a
                                                    // percentage into ItemCustRuleAvance. A result of
                                                    // 0.00 is taken to mean no rule applies.
                                                    ItemCustAvance.GetFromAvance(GridLines.ActiveRow.Cells["VareNr"].Value.ToString(),
                                                                                                    CurrentWo_TmpHeader.FakKundeNr,
                                                                                                    _Antal,
                                                                                                    CurrentWo_TmpHeader.Valuta,
                                                                                                    ref ItemCustRuleAvance,
                                                                                                    conn);

                                                    // if itemcustavancerule -> use this rule
                                                    if (ItemCustRuleAvance != 0.00M)
                                                    {
                                                        // The rule only raises the line's avance. A rule of
                                                        // 30 over a current 25 writes 30.00000, while a rule
                                                        // of 20 leaves 25 in place; in both cases
                                                        // itemcustruleused is set.
                                                        if (ItemCustRuleAvance > ruleAvance)
                                                        {
                                                            GridLines.ActiveRow.Cells["Avance"].Value = Math.Round(ItemCustRuleAvance, 5, MidpointRounding.AwayFromZero);

                                                        }
                                                        itemcustruleused = true;
                                                    }

                                                    // When MasterStatus is set, a message box shows the
                                                    // rule percentage that was found, including 0.
                                                    if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus) LandaroMessageBox.Show("Efter avance = Procent:" + ItemCustRuleAvance.ToString());
                                                }
                                            }

                                            if (itemcustruleused == true)
                                            {

                                                // When a rule was used, the price is recalculated
                                                // from avance only if the edited column is the one
                                                // that cal_avance_from names as the base. Editing
                                                // the other column changes nothing further.
                                                if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    BeregnLinje(cal_line_approach.Price_approach, true);
                                                }
                                                else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    BeregnLinje(cal_line_approach.Price_approach, true);
                                                }
                                                break;
                                            }

                                            if (itemcustruleused == false)
                                            {
                                                if (_cell.Column.Key == "VareKøbsPris" && Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                {
                                                    // With no rule and an avance of 0, avance is derived
                                                    // from the current price. For example, priceRV
                                                    // 120.00 over a cost of 100.00 gives 20.00000, and a
                                                    // cost of 0 or less gives a flat 100. A non-zero
                                                    // avance is kept as it is.
                                                    if (ruleAvance == 0.00M)
                                                    {
                                                        if (kostpris > 0.00M)
                                                            price = Math.Round(((priceRV / kostpris) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                                                        else
                                                            price = 100.00M;

                                                        ruleAvance = price;
                                                    }
                                                    else
                                                    {
                                                        price = ruleAvance;
                                                    }

                                                    GridLines.ActiveRow.Cells["Avance"].Value = price;
                                                }
                                                else if (_cell.Column.Key == "list_price" && Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                {
                                                    // Same derivation as for the cost price, with
                                                    // list_price as the divisor. For example, priceRV
                                                    // 150.00 over a list price of 100.00 gives 50.00000.
                                                    if (ruleAvance == 0.00M)
                                                    {
                                                        if (list_price > 0.00M)
                                                            price = Math.Round(((priceRV / list_price) - 1) * 100, 5, MidpointRounding.AwayFromZero);
                                                        else
                                                            price = 100.00M;

                                                        ruleAvance = price;
                                                    }
                                                    else
                                                    {
                                                        price = ruleAvance;
                                                    }

                                                    GridLines.ActiveRow.Cells["Avance"].Value = price;
                                                }
                                                
                                                // Runs whenever no rule was used, even when the
                                                // edited column is not the configured base and
                                                // Avance was not written.
                                                BeregnLinje(cal_line_approach.Recalc_profit_pct, true);
                                            }
                                        }
                                        else if (_cell.Column.Key == "avance")
                                        {
                                            // Editing avance itself recalculates the price from
                                            // the new percentage.
                                            BeregnLinje(cal_line_approach.Price_approach, true);
                                        }
                                        
                                        break;
                                    case "rabatpct":
                                        {
                                            decimal _rabatPct = 0.00M;
                                            decimal.TryParse(_cell.Text, out _rabatPct);
                                        
                                            // Both bounds are inclusive, so -100 and 100 are
                                            // accepted. Text that does not parse becomes 0 and
                                            // passes.
                                            if ((_rabatPct > 100.00M) ||
                                                (_rabatPct < -100.00M))
                                            {
                                                _return = false;
                                                errormessage = "Angivet rabat kan være mellem -100% og 100%";
                                            }
                                            else
                                            {
                                                _return = true;
                                            }
                                            break;
                                        }

                                    default:
                                        // Columns without a case are accepted unchanged.
                                        _return = true;
                                        break;
                                }
                            }
                            else _return = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged together with Get_error_detail, and the method then
                // returns the current _return.
                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "Work_order_2024.cs ValidateDataCellInGrid (#FULL)", ex, Get_error_detail(""));
            }
            
            return _return;
        }

        #endregion

        #region Various methods


        /// <summary>
        /// Opens the lookup that fits the active cell and writes the user's choice into the row's
        /// VareNr cell. It also stores the active cell in _current_cell, whose column
        /// ValidateDataCellInGrid's switch reads.
        /// </summary>
        private void ShowActiveCellValueList()
        {
            string valueafter = "";
            string err_msg = "";
            if (GridLines.ActiveRow != null && GridLines.ActiveCell != null)
            {
                _current_cell = GridLines.ActiveCell;
                if (_current_cell.Column.Key == "VareNr" || _current_cell.Column.Key == "Betegnelse")
                {
                    int LinieType_tmp = 0;
                    int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out LinieType_tmp);
                    // LinieType 0 or 1 gets the product search. Otherwise, a row whose displayed
                    // LinieType text is "Finans" gets the account search, and any other row gets
                    // no dialog.
                    if (LinieType_tmp == 1 || LinieType_tmp == 0)
                    {
                        // The wait form is shown only while the product list is loaded, and is
                        // closed and disposed before the search dialog opens.
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Vare ]..", 500);
                        using (db_conn conn = new db_conn())
                        {
                            // GetStaticProductsList(true) is called on every product search,
                            // before the dialog opens.
                            ProductTools.GetStaticProductsList(true);
                        }

                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _DialogResult = DialogResult.None;
                        // The search starts from the row's current VareNr text. Its result is used
                        // only when the dialog returns OK.
                        string result = F5_search.search_of_products(GridLines.ActiveRow.Cells["VareNr"].Text, ref _DialogResult, this.Name);
                        if (_DialogResult == DialogResult.OK)
                        {
                            valueafter = result;
                        }

                        if (valueafter != "")
                        {
                            // VareNr is activated whether or not a product was chosen, so focus
                            // always returns to that cell.
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = valueafter;
                        }
                        else //vare ikke valgt
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                        }

                    }
                    else if (GridLines.ActiveRow.Cells["LinieType"].Text == "Finans") //finans
                    {
                        _runWaitForm = new WaitFormSmall();
                        _runWaitForm.Show();
                        _runWaitForm.SetLoaderText("Indlæser.. [ Finanskonti ]..", 500);
                        // The account table is built only while dt_finans is empty, ordered by
                        // account_no, and is then reused on later searches.
                        if (dt_finans.Rows.Count == 0)
                        {
                            dt_finans = InMemoryLists.FinancialAccounts().OrderBy(ob => ob.account_no).ToList().ListConverter_ToDataTable("Finanskonti");
                        }
                        _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                        _runWaitForm.CloseWaitForm(200);
                        _runWaitForm.Dispose();

                        DialogResult _DialogResult = DialogResult.None;
                        // A result is used only when the dialog returns OK and the result is not
                        // empty.
                        string result = F5_search.search_of_accounts(dt_finans, "", ref _DialogResult, "KontoNr");
                        if (_DialogResult == DialogResult.OK)
                        {
                            if (result != "")
                            {
                                valueafter = result;
                            }
                        }

                        if (valueafter != "")
                        {
                            GridLines.ActiveRow.Cells["VareNr"].Activate();
                            GridLines.ActiveRow.Cells["VareNr"].Value = valueafter;
                            // After Activate, the active cell is VareNr, so this validates the
                            // chosen account. A failure with a message shows it and stops, and a
                            // success sends TAB to move on. A failure with an empty message does
                            // nothing further.
                            if (!ValidateDataCellInGrid(GridLines.ActiveCell, ref err_msg))
                            {
                                if (!string.IsNullOrEmpty(err_msg))
                                {
                                    LandaroMessageBox.Show(err_msg + " !", "www.landaro.dk", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                            }
                            else
                            {
                                SendKeys.Send("{TAB}");
                            }
                        }

                    }
                }

                else if (_current_cell.Column.Key == "Lokation" || _current_cell.Column.Key == "LinieType" || _current_cell.Column.Key == "Dim") 
                {
                    // These columns have value lists, so the grid's own drop-down opens instead of
                    // a search dialog.
                    GridLines.PerformAction(UltraGridAction.DropDown);
                }
            }
        }

        /// <summary>
        /// Loads the fixed texts of the OrderLongText kind through the connection's da, then lets
        /// the user pick one. Returns the chosen text, or "" when the dialog does not return OK.
        /// The wait form is closed and disposed before the search opens.
        /// </summary>
        private string Ctrl_F()
        {
            string valueafter = "";
            using (db_conn conn_sql = new db_conn(this.Name))
            {
                _runWaitForm = new WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Indlæser.. [ Faste tekster ]..", 500);
                DataTable dt_fix_text = db_text_archiv_func.Get_form_fixed_texts((int)fixed_texts.OrderLongText, conn_sql.da);
                _runWaitForm.SetLoaderText("Indlæser.. Succesfuldt..  [ 'ok' ]", 200);
                _runWaitForm.CloseWaitForm(200);
                _runWaitForm.Dispose();

                DialogResult _DialogResult = DialogResult.None;
                string result = F5_search.search_of_fixed_text(dt_fix_text, "", ref _DialogResult, "Text");
                if (_DialogResult == DialogResult.OK)
                {
                    valueafter = result;
                }
            }
            return valueafter;
        }

        /// <summary>
        /// Edits the line description in a NotatForm that starts with the grid's Betegnelse. On OK
        /// the text goes to CurrentWo_TmpLine.Betegnelse, the entity rather than the grid cell. For
        /// product lines, pending entity changes are saved and then UpdateLine moves down aiming at
        /// LeveringsDato. On cancel, a product line is turned into a text line and its LinieType
        /// cell is selected. Returns the error text from UpdateLine, or "" when it was not called.
        /// </summary>
        private string Longtext_dialog_popup()
        {
            string err_msg = "";
            NotatForm tmp_niy = new NotatForm(fixed_texts.OrderLongText);
            tmp_niy.tbNotat.Text = GridLines.ActiveRow.Cells["Betegnelse"].Value.ToString();
            // Places the caret at the start with nothing selected, so the loaded text is not
            // overwritten by the first keystroke.
            tmp_niy.tbNotat.Select(0, 0);

            DialogResult dr = tmp_niy.ShowDialog();
            int LinieType_tmp = 0;
            int.TryParse(Convert.ToString(GridLines.ActiveRow.Cells["LinieType"].Value), out LinieType_tmp);

            if (dr == DialogResult.OK)
            {
                CurrentWo_TmpLine.Betegnelse = tmp_niy.tbNotat.Text;
                if (LinieType_tmp == (int)order_line_type.Product)
                {
                    // SaveWorkOrderContext runs only when the change tracker holds Modified or
                    // Added entries, so an unchanged context is not saved before UpdateLine.
                    var list = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
                    var list_add = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();

                    if (list.Count != 0 || list_add.Count != 0)
                        SaveWorkOrderContext();

                    UpdateLine(Keys.Down, ref err_msg, "LeveringsDato");
                }
            }
            else
            {
                if (LinieType_tmp == (int)order_line_type.Product)
                {
                    // Cancelling the dialog on a product line changes that line to a text line.
                    GridLines.ActiveRow.Cells["LinieType"].Value = (int)order_line_type.Text;
                    GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["LinieType"], false);
                }
            }

            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its text has been read.
            tmp_niy.Dispose();

            return err_msg;
        }

        /// <summary>
        /// Edits the row's note cell in a NotatForm and writes the text back only when the dialog
        /// returns OK. A cancel leaves the note unchanged.
        /// </summary>
        private string Line_note_dialog_popup()
        {
            string err_msg = "";
            NotatForm tmp_niy = new NotatForm(fixed_texts.OrderLongText);
            tmp_niy.tbNotat.Text = GridLines.ActiveRow.Cells["note"].Value.ToString();
            tmp_niy.tbNotat.Select(0, 0);

            DialogResult dr = tmp_niy.ShowDialog();

            if (dr == DialogResult.OK)
            {
                GridLines.ActiveRow.Cells["note"].Value = tmp_niy.tbNotat.Text;
            }

            // Disposed only after the text has been read, since the form is not disposed
            // automatically when the dialog closes.
            tmp_niy.Dispose();

            return err_msg;
        }


        #endregion
    }
}
