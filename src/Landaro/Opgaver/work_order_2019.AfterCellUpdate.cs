/*
 * Reacts to an edit in the grid_lines grid of the work order form and brings the rest of the
 * active row into line with it, keyed by the edited column's key compared in lower case. A line
 * type change resets or locks cells for that type. A VareNr change fills the row from the product
 * looked up in the database, including location, unit, cost, VAT percent, price and excise, plus
 * avance and discount when those modules are licensed. An Antal change re-applies avance and
 * discount for the new quantity. Each case ends by asking BeregnLinje to recompute the line,
 * either with the total approach or with the avance approach when a nonzero avance was found;
 * customer number and currency are read from the active row of grid_list.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Data;
using System.Windows.Forms;

namespace Landaro.Opgaver
{
    public partial class work_order_2019 : Form
    {
        #region custom method
        /// <summary>
        /// Nothing happens when grid_lines has no active cell, and keys that match no case are
        /// ignored. Only ActiveCell is checked, yet every branch reads grid_lines.ActiveRow and
        /// some read grid_list.ActiveRow.
        /// </summary>
        private void AfterCellUpdate(string column_key)
        {
            // Stays item_price unless the product's VareType casts to LagerVareTyper.Samlevare, in
            // which case the inventory setting decides. The value sum_of_components skips price,
            // excise, avance and discount lookups and leaves Pris at zero.
            assemble_product_salesprice_method salesPriceMethod = assemble_product_salesprice_method.item_price;
            if (grid_lines.ActiveCell != null)
            {
                // Declared outside the switch so that the closing BeregnLinje choice in the varenr
                // and antal cases can see whether a nonzero avance was found during this edit.
                decimal avancePct = 0.00m;
                switch (column_key.ToLower())
                {
                    case "linietype":
                        // For any non-empty type, Antal is first made editable and the four cells
                        // are put back in the tab order, so a row that was switched from a type
                        // that locked them does not stay locked. Each known type then resets what
                        // it needs; any other non-empty text stops after this step, without a
                        // reset or recompute.
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text != "")
                        {
                            grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                            grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                            grid_lines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.True;
                            grid_lines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.True;
                            grid_lines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.True;
                            // "Tekst" clears the item, fixes Antal at 1 and disables it, removes
                            // the price-related cells from the tab order, zeroes Pris and
                            // RabatPct, then recomputes from the total.
                            if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                            {
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["VareKøbsPris"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["list_price"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["Avance"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                BeregnLinje(cal_line_approach.total);
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                            {
                                // "Vare" keeps VareNr and Betegnelse, so an already chosen item
                                // stays on the row; only quantity, price and discount return to
                                // their starting values.
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                BeregnLinje(cal_line_approach.total);
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                            {
                                // "Finans" clears the item and locks Antal like "Tekst", but
                                // VareKøbsPris, list_price and Avance keep the tab stops set just
                                // above.
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.Disabled;
                                grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.False;
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                BeregnLinje(cal_line_approach.total);
                            }
                            else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                            {
                                // "Ressource" clears the item and resets the values, but Antal
                                // stays editable.
                                grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                                grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                                grid_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                                grid_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                                grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                                BeregnLinje(cal_line_approach.total);
                            }
                        }
                        else
                        {
                            // An emptied line type resets the whole row to its starting values,
                            // unlocks Antal, and detaches the value list from the VareNr cell.
                            grid_lines.ActiveRow.Cells["Antal"].Activation = Activation.AllowEdit;
                            grid_lines.ActiveRow.Cells["Antal"].TabStop = DefaultableBoolean.True;
                            grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            grid_lines.ActiveRow.Cells["Antal"].Value = 1.00m;
                            grid_lines.ActiveRow.Cells["Pris"].Value = 0.00m;
                            grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00m;
                            grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                            BeregnLinje(cal_line_approach.total);
                        }
                        break;

                    case "varenr":
                        // This branches on current_wo_tmp_line.LinieType, not on the cell text. A
                        // value of 0 only clears Betegnelse, 1 runs the product lookup, and any
                        // other value does nothing for this column.
                        if (current_wo_tmp_line.LinieType == 0)
                        {
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                        }
                        else if (current_wo_tmp_line.LinieType == 1)
                        {
                            // The connection stays open across every lookup below, including
                            // price, avance and discount, and is disposed when the block ends.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                string vareNr = grid_lines.ActiveRow.Cells["VareNr"].Text;
                                // The lookup uses the text of the VareNr cell. When no row comes
                                // back, nothing else in this case runs, not even BeregnLinje.
                                DataTable product = db_products_func.get_product_by_product_no(vareNr, true, conn.da);
                                if (product.Rows.Count > 0)
                                {
                                    // When _change_vareNr holds a number and it differs from the
                                    // product just found, _change_vare is set. That forces the
                                    // description, cost and price below to be replaced even though
                                    // the row already has values.
                                    if (_change_vareNr != "" && _change_vareNr != product.Rows[0]["VareNr"].ToString())
                                        _change_vare = true;

                                    // Description, location, unit and costs are only filled when
                                    // Betegnelse is empty or the product changed. A description
                                    // the user typed for the same product is therefore kept.
                                    if (grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "" || _change_vare)
                                    {
                                        int lokation = -1;
                                        // int.TryParse sets the output to 0 on failure, so an
                                        // empty or non-numeric Lokation gives 0. That is not above
                                        // 0 and falls back to inventory_settings.default_location.
                                        int.TryParse(product.Rows[0]["Lokation"].ToString(), out lokation);
                                        if (!(lokation > 0))
                                            lokation = inventory_settings.default_location;
                                        grid_lines.ActiveRow.Cells["Lokation"].Value = lokation.ToString();
                                        grid_lines.ActiveRow.Cells["Betegnelse"].Value = product.Rows[0]["Navn"].ToString();
                                        grid_lines.ActiveRow.Cells["Enhed"].Value = product.Rows[0]["Enhedsalg"].ToString();
                                        // A DBNull cost becomes 0. Otherwise the direct cast
                                        // requires the column to hold a decimal.
                                        decimal kostPris = product.Rows[0]["StdKost"] != DBNull.Value ? (decimal)product.Rows[0]["StdKost"] : 0.00m;
                                        grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = kostPris;
                                        decimal listPrice = product.Rows[0]["StdKostDiscount"] != DBNull.Value ? (decimal)product.Rows[0]["StdKostDiscount"] : 0.00m;
                                        grid_lines.ActiveRow.Cells["list_price"].Value = listPrice;
                                        BeregnLinje(cal_line_approach.total);
                                        // The cost is shown with thousands separators and two
                                        // decimals, formatted by the current culture.
                                        tbLinjeKostPris.Text = string.Format("{0:F2}", kostPris.ToString("#,##0.00"));
                                    }

                                    // The item-type text box is refreshed on every successful
                                    // lookup, whether or not the fill above ran.
                                    tbLinjeVareType.Text = "";
                                    short vareType = -1;
                                    // short.TryParse writes 0 on failure, so an empty or
                                    // unparseable VareType becomes 0 and is shown as "Vare". The
                                    // -1 case is reached only when the column holds -1.
                                    short.TryParse(product.Rows[0]["VareType"].ToString(), out vareType);
                                    decimal exciseTax = 0.00m;
                                    // A missing or unparseable excise_tax becomes 0.
                                    decimal.TryParse(product.Rows[0]["excise_tax"].ToString(), out exciseTax);
                                    switch (vareType)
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

                                    // A price is looked up only when Pris is 0 or the product
                                    // changed, so a price the user entered survives re-entry of
                                    // the same item. avancePct is reset so that the final
                                    // recompute depends only on this lookup.
                                    decimal currentPris = 0.00m;
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out currentPris);
                                    avancePct = 0.00m;
                                    if (currentPris == 0.00m || _change_vare)
                                    {
                                        int momsKode = -1;
                                        int.TryParse(product.Rows[0]["Salgsmomskode"].ToString(), out momsKode);
                                        decimal headerMomsPct = 0.00m;
                                        decimal.TryParse(tbMomsPct.Text, out headerMomsPct);
                                        decimal lineMomsPct = 0.00m;
                                        // Sales VAT codes 0 and 1 take the header percent from
                                        // tbMomsPct, and any other code gives 0. An unparseable
                                        // code parses to 0 and so also takes the header percent.
                                        if (momsKode == 0)
                                        {
                                            lineMomsPct = headerMomsPct;
                                        }
                                        else if (momsKode == 1)
                                        {
                                            lineMomsPct = headerMomsPct;
                                        }
                                        else
                                        {
                                            lineMomsPct = 0.00m;
                                        }
                                        // The line VAT percent is written before pricing because
                                        // GetPriceItem receives it.
                                        grid_lines.ActiveRow.Cells["MomsPct"].Value = lineMomsPct;

                                        string prisKode = cbPrisKode.Text;
                                        decimal basisPris = 0.00m;
                                        decimal salgsPris = 0.00m;
                                        LagerVareTyper lagerVareType = (LagerVareTyper)vareType;
                                        if (lagerVareType == LagerVareTyper.Samlevare)
                                            salesPriceMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                                        else
                                            salesPriceMethod = assemble_product_salesprice_method.item_price;

                                        if (salesPriceMethod != assemble_product_salesprice_method.sum_of_components)
                                        {
                                            // The price comes from the price code in cbPrisKode,
                                            // the exchange rate kurs, the debtor currency and the
                                            // line VAT percent. The result is converted to text
                                            // and parsed back, so a value that fails to parse
                                            // leaves Pris at 0.
                                            decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(vareNr, prisKode, kurs, _debitorValuta, lineMomsPct, out basisPris, product, conn.da).ToString(), out salgsPris);
                                            grid_lines.ActiveRow.Cells["Pris"].Value = salgsPris;
                                        }
                                        else
                                        {
                                            // For assembled items priced as a sum of components,
                                            // Pris is set to 0 here.
                                            basisPris = 0.00m;
                                            grid_lines.ActiveRow.Cells["Pris"].Value = basisPris;
                                        }

                                        decimal afgiftPrEnhed = 0.00m;
                                        decimal afgiftTotal = 0.00m;
                                        decimal afgiftValuta = 0.00m;
                                        if (salesPriceMethod != assemble_product_salesprice_method.sum_of_components)
                                        {
                                            // Excise is calculated only when the debtor currency
                                            // differs from GlobalVar.ActiveStdValuta. In the
                                            // standard currency afgiftPrEnhed stays 0 and
                                            // AfgiftPrEnhed is written as 0.
                                            if (_debitorValuta != GlobalVar.ActiveStdValuta)
                                            {
                                                decimal antal = 0.00m;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                                                // Of the three ref results, only the per-unit amount
                                                // is written to the row.
                                                GlobalFunctionsFunc.CalcTotalLine_excise_tax(antal, exciseTax, kurs, _debitorValuta, ref afgiftPrEnhed, ref afgiftTotal, ref afgiftValuta);
                                            }
                                        }

                                        if (salesPriceMethod != assemble_product_salesprice_method.sum_of_components)
                                        {
                                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = afgiftPrEnhed;
                                        }
                                        else
                                        {
                                            // Assembled items priced from components carry no
                                            // excise on the line.
                                            exciseTax = 0.00m;
                                            afgiftPrEnhed = 0.00m;
                                            grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = afgiftPrEnhed;
                                        }

                                        if (salesPriceMethod != assemble_product_salesprice_method.sum_of_components)
                                        {
                                            // Avance is looked up by the row's VareNr, the
                                            // FakKundeNr and Valuta of grid_list's active row, and
                                            // the current Antal. It replaces the cell whenever the
                                            // found value is nonzero and differs from it. For
                                            // example, a current 10 with a found 15 becomes 15,
                                            // while a found 0 leaves 10.
                                            if (LicenseUtils.ModAvance)
                                            {
                                                decimal antal = 0.00m;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                                                ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), antal, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref avancePct, conn.cn, conn.da);
                                                decimal currentAvance = 0.00m;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out currentAvance);
                                                if (currentAvance == 0.00m && avancePct != 0.00m)
                                                {
                                                    grid_lines.ActiveRow.Cells["Avance"].Value = avancePct;
                                                }
                                                else if (currentAvance != 0.00m && avancePct != 0.00m && avancePct != currentAvance)
                                                {
                                                    grid_lines.ActiveRow.Cells["Avance"].Value = avancePct;
                                                }
                                                // With MasterStatus set, a modal message box shows
                                                // the found value and the edit pauses until it is
                                                // closed.
                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    MessageBox.Show("Efter avance = Procent:" + avancePct.ToString());
                                                }
                                            }

                                            // A discount amount is taken off Pris only when the
                                            // price is positive, and a nonzero discount price then
                                            // overrides it. For example, Pris 100 with an amount
                                            // of 15 gives 85, but a discount price of 80 gives 80.
                                            if (LicenseUtils.ModPriceBook)
                                            {
                                                decimal rabatPris = 0.00m;
                                                decimal rabatBeloeb = 0.00m;
                                                decimal rabatPct = 0.00m;
                                                decimal antal = 0.00m;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                                                decimal pris = 0.00m;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                                                ItemCustDiscount.GetFromDiscount(product.Rows[0]["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), antal, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref rabatPris, ref rabatBeloeb, ref rabatPct, conn.da);
                                                if (rabatBeloeb != 0.00m && pris > 0.00m)
                                                {
                                                    grid_lines.ActiveRow.Cells["Pris"].Value = pris - rabatBeloeb;
                                                }
                                                if (rabatPris != 0.00m)
                                                {
                                                    grid_lines.ActiveRow.Cells["Pris"].Value = rabatPris;
                                                }
                                                // Here the discount percent is only filled into an
                                                // empty (zero) RabatPct; a nonzero percent already
                                                // on the row is kept.
                                                decimal currentRabatPct = 0.00m;
                                                decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out currentRabatPct);
                                                if (currentRabatPct == 0.00m && rabatPct != 0.00m)
                                                {
                                                    grid_lines.ActiveRow.Cells["RabatPct"].Value = rabatPct;
                                                }
                                                if (GlobalVar.MasterInfo.MasterStatus)
                                                {
                                                    MessageBox.Show("Efterrabat = Pris:" + rabatPris.ToString() + " Beløb:" + rabatBeloeb.ToString() + " Procent:" + rabatPct.ToString());
                                                }
                                            }
                                        }
                                    }

                                    // The avance approach is used only when the avance module is
                                    // licensed and the lookup above found a nonzero value; every
                                    // other outcome recomputes from the total.
                                    if (LicenseUtils.ModAvance && avancePct != 0.00m)
                                        BeregnLinje(cal_line_approach.avance);
                                    else
                                        BeregnLinje(cal_line_approach.total);
                                }
                            }
                        }
                        break;

                    // The three columns share one case, but only "antal" runs lookups. "pris" and
                    // "rabatpct" fall through with avancePct at 0 and recompute from the total.
                    case "antal":
                    case "pris":
                    case "rabatpct":
                        avancePct = 0.00m;
                        if (column_key.ToLower() == "antal")
                        {
                            short vareType = -1;
                            // The item type comes from the row's Varetype cell, not from a product
                            // lookup. An empty or invalid value parses to 0.
                            short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out vareType);
                            decimal nytAntal = 0.00m;
                            // ActiveCell is the Antal cell in this branch, so the new quantity is
                            // copied to LevAntal and the two match after the edit.
                            decimal.TryParse(Convert.ToString(grid_lines.ActiveCell.Value), out nytAntal);
                            grid_lines.ActiveRow.Cells["LevAntal"].Value = nytAntal;

                            LagerVareTyper lagerVareType = (LagerVareTyper)vareType;
                            if (lagerVareType == LagerVareTyper.Samlevare)
                                salesPriceMethod = (assemble_product_salesprice_method)inventory_settings.assemble_product_salesprice_method;
                            else
                                salesPriceMethod = assemble_product_salesprice_method.item_price;

                            // Assembled items priced from components get no avance or discount
                            // lookups on a quantity change, only the recompute below.
                            if (salesPriceMethod != assemble_product_salesprice_method.sum_of_components)
                            {
                                using (db_conn conn = new db_conn(this.Name))
                                {
                                    // Unlike the VareNr case, a nonzero Avance already on the row
                                    // is never replaced here. A nonzero found value still selects
                                    // the avance approach at the end of the case.
                                    if (LicenseUtils.ModAvance)
                                    {
                                        decimal antal = 0.00m;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                                        ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), antal, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref avancePct, conn.cn, conn.da);
                                        decimal currentAvance = 0.00m;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out currentAvance);
                                        if (currentAvance == 0.00m && avancePct != 0.00m)
                                        {
                                            grid_lines.ActiveRow.Cells["Avance"].Value = avancePct;
                                        }
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            MessageBox.Show("Efter avance = Procent:" + avancePct.ToString());
                                        }
                                    }

                                    if (LicenseUtils.ModPriceBook)
                                    {
                                        decimal rabatPris = 0.00m;
                                        decimal rabatBeloeb = 0.00m;
                                        decimal rabatPct = 0.00m;
                                        decimal antal = 0.00m;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out antal);
                                        decimal pris = 0.00m;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out pris);
                                        ItemCustDiscount.GetFromDiscount(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), antal, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref rabatPris, ref rabatBeloeb, ref rabatPct, conn.da);
                                        // The amount is taken off the product's looked-up price,
                                        // not the price now in the cell, so an earlier discount is
                                        // not taken off again when the quantity changes.
                                        if (rabatBeloeb != 0.00m && pris > 0.00m)
                                        {
                                            // The product is re-priced with the row's MomsPct
                                            // before the amount is taken off. When the product is
                                            // not found, pris keeps the cell's value. For example,
                                            // a list price of 100 and an amount of 15 give 85 on
                                            // every quantity change, not 85 and then 70.
                                            DataTable product = db_products_func.get_product_by_product_no(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), true, conn.da);
                                            decimal momsPct = 0.00m;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["MomsPct"].Value.ToString(), out momsPct);
                                            decimal basisPris = 0.00m;
                                            if (product.Rows.Count > 0)
                                                decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), cbPrisKode.Text, kurs, _debitorValuta, momsPct, out basisPris, product, conn.da).ToString(), out pris);
                                            grid_lines.ActiveRow.Cells["Pris"].Value = pris - rabatBeloeb;
                                        }
                                        // A nonzero discount price always wins over the
                                        // amount-based price set just above.
                                        if (rabatPris != 0.00m)
                                        {
                                            grid_lines.ActiveRow.Cells["Pris"].Value = rabatPris;
                                        }
                                        decimal currentRabatPct = 0.00m;
                                        decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out currentRabatPct);
                                        // The discount percent is set when the cell is 0 and
                                        // replaces any different nonzero percent. A found 0 leaves
                                        // the current percent as it is.
                                        if (currentRabatPct == 0.00m && rabatPct != 0.00m)
                                        {
                                            grid_lines.ActiveRow.Cells["RabatPct"].Value = rabatPct;
                                        }
                                        else if (currentRabatPct != 0.00m && rabatPct != 0.00m && rabatPct != currentRabatPct)
                                        {
                                            grid_lines.ActiveRow.Cells["RabatPct"].Value = rabatPct;
                                        }
                                        if (GlobalVar.MasterInfo.MasterStatus)
                                        {
                                            MessageBox.Show("Efterrabat = Pris:" + rabatPris.ToString() + " Beløb:" + rabatBeloeb.ToString() + " Procent:" + rabatPct.ToString());
                                        }
                                    }
                                }
                            }
                        }
                        // Same choice as in the VareNr case. avancePct can only be nonzero here
                        // after an "antal" edit with the avance module licensed.
                        if (LicenseUtils.ModAvance && avancePct != 0.00m)
                            BeregnLinje(cal_line_approach.avance);
                        else
                            BeregnLinje(cal_line_approach.total);
                        break;

                    case "list_price":
                        // A changed list price needs no lookups; the line is recomputed from the
                        // total.
                        BeregnLinje(cal_line_approach.total);
                        break;

                    case "avance":
                        // An edited Avance drives the recompute through the avance approach rather
                        // than the total.
                        BeregnLinje(cal_line_approach.avance);
                        break;
                }
            }
        }
        #endregion
    }
}
