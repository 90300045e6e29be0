/*
 * Two grid handlers keep an order line consistent as cells are edited. gridFakLin_BeforeCellUpdate
 * runs first: it stores the active cell's DataChanged flag in upd_line and, for a non-empty VareNr
 * edit, saves the pre-edit item number in _change_vareNr and resets _change_vare.
 * gridFakLin_AfterCellUpdate then branches on the edited column. A line type change resets the
 * row. An item number change loads the product and fills description, unit, cost, VAT, price,
 * excise, markup and discount. A quantity change repeats the markup and discount lookups. Every
 * branch that recalculates calls BeregnLinje with either the total or the avance approach.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Landaro.Utilities;
using System.Linq;
using System.Data;
using BusinessLibrary.BusinessClasses;
using Landaro.Functions;
using Landaro.DAL;
using TouchKeyBoard;
using LandaroForm;

namespace Landaro.Shared_forms
{
    public partial class work_order : Form
    {
        #region code
        /// <summary>
        /// Acts on grid_lines.ActiveRow rather than on e.Cell's row, so the edited cell's row must
        /// be the active row. Customer number and currency are read from grid_list.ActiveRow, so
        /// that grid needs an active row whenever a lookup runs.
        /// </summary>
        private void gridFakLin_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // markvare is the default pricing method; each branch that needs the method selects it
            // again from the line's item type.
            assemble_product_salesprice_method _assemble_product_salesprice_method = assemble_product_salesprice_method.markvare;
            _assemble_product_salesprice_method = assemble_product_salesprice_method.markvare;

            // Every branch below reads grid_lines.ActiveRow, so nothing runs when the grid has no
            // active cell.
            if (grid_lines.ActiveCell == null)
                return;


            // Receives the markup value from ItemCustAvance.GetFromAvance by ref. Zero means no
            // markup was found; a non-zero value after a lookup makes the final recalculation use
            // the avance approach.
            decimal _listprice = 0.00M;

            // Lowercasing lets the cases match column keys such as "VareNr" or "RabatPct" whatever
            // their casing.
            string key = e.Cell.Column.Key.ToLower();
            switch (key)
            {
                case "linietype":
                    // An empty line type goes to the else branch below, which resets the row and
                    // drops the VareNr value list.
                    if (grid_lines.ActiveRow.Cells["LinieType"].Text != "")
                    {
                        // Antal is made editable first, so switching from Tekst or Finans to Vare
                        // or Ressource unlocks the quantity again.
                        grid_lines.ActiveRow.Cells["Antal"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.True;
                        // A Tekst line gets quantity 1, price 0 and discount 0. Its quantity is
                        // locked, and tabbing skips cost, list price and avance.
                        if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            // The value 1 is written before the cell is disabled, so the locked
                            // quantity is always 1.
                            grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                            //inds:5-2-2020 for at forcere antal=1, så det ikke kan ændres, når der er valgt vareType = Tekst
                            grid_lines.ActiveRow.Cells["Antal"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                            grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                            grid_lines.ActiveRow.Cells["VareKøbsPris"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                            grid_lines.ActiveRow.Cells["list_price"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                            grid_lines.ActiveRow.Cells["Avance"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                            grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                            grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                            // Recalculates from the zeroed values so the line total follows the
                            // reset; return skips the break at the end of the case.
                            BeregnLinje(cal_line_approach.total);
                            return;
                        }
                        else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                            grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                            grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                            BeregnLinje(cal_line_approach.total);
                            return;
                        }
                        else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Finans")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                            //inds:5-2-2020 for at forcere antal=1, så det ikke kan ændres, når der er valgt vareType = Finans
                            grid_lines.ActiveRow.Cells["Antal"].Activation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
                            grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.False;
                            grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                            grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                            BeregnLinje(cal_line_approach.total);
                            return;
                        }
                        //inds:9-11-2021 visning af ressource side
                        else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Ressource")
                        {
                            grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                            grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                            grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                            grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                            grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                            BeregnLinje(cal_line_approach.total);
                            return;
                        }
                    }
                    else
                    {
                        // Any other non-empty line type text skips every branch above, so the row
                        // stays as it was apart from Antal being editable, and no recalculation
                        // runs.
                        grid_lines.ActiveRow.Cells["Antal"].Activation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit;
                        grid_lines.ActiveRow.Cells["Antal"].TabStop = Infragistics.Win.DefaultableBoolean.True;
                        grid_lines.ActiveRow.Cells["VareNr"].Value = "";
                        grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                        grid_lines.ActiveRow.Cells["Antal"].Value = 1.00M;
                        grid_lines.ActiveRow.Cells["Pris"].Value = 0.00M;
                        grid_lines.ActiveRow.Cells["RabatPct"].Value = 0.00M;
                        // Removing the value list means the VareNr cell no longer offers a
                        // dropdown of items.
                        grid_lines.ActiveRow.Cells["VareNr"].ValueList = null;
                        BeregnLinje(cal_line_approach.total);
                        return;
                    }
                    break;
                case "varenr":
                    // On a Tekst line an item number only clears the description. No lookup or
                    // recalculation follows.
                    if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Tekst")
                    {
                        grid_lines.ActiveRow.Cells["Betegnelse"].Value = "";
                        return;
                    }
                    else if (grid_lines.ActiveRow.Cells["LinieType"].Text == "Vare")
                    {
                        // fetch the values from the database
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            string itemNumber = grid_lines.ActiveRow.Cells["VareNr"].Text;
                            DataTable dt = new System.Data.DataTable();
                            dt = db_products_func.get_product_by_product_no(itemNumber, true, conn.da);
                            // If no product row is found, the row keeps its current values and no
                            // recalculation runs.
                            if (dt.Rows.Count > 0)
                            {
                                // _change_vareNr holds the item number from before the edit.
                                // Example: the line had A100 and B200 is entered, so _change_vare
                                // becomes true and details and price are overwritten. On a first
                                // entry, _change_vareNr is empty and nothing is forced.
                                if (_change_vareNr != "" && _change_vareNr != dt.Rows[0]["VareNr"].ToString())
                                {
                                    _change_vare = true;
                                }

                                // Details are filled only when the description is empty or the
                                // item changed. Re-entering the same number keeps a description
                                // the user typed.
                                if (grid_lines.ActiveRow.Cells["Betegnelse"].Value.ToString() == "" || _change_vare)
                                {
                                    int location = -1;
                                    // int.TryParse writes 0 when parsing fails, so an empty
                                    // Lokation becomes 0 and then takes the default location.
                                    // Example: "" gives the default, "3" gives 3.
                                    int.TryParse(dt.Rows[0]["Lokation"].ToString(), out location);

                                    if (location <= 0)
                                        location = Landaro.Parameters.inventory_settings.default_location;
                                    grid_lines.ActiveRow.Cells["Lokation"].Value = location.ToString();
                                    grid_lines.ActiveRow.Cells["Betegnelse"].Value = dt.Rows[0]["Navn"].ToString();
                                    grid_lines.ActiveRow.Cells["Enhed"].Value = dt.Rows[0]["Enhedsalg"].ToString();
                                    // A DBNull cost becomes 0. The direct cast requires the
                                    // StdKost column to hold a decimal.
                                    decimal _cost = (dt.Rows[0]["StdKost"] != System.DBNull.Value) ? (decimal)dt.Rows[0]["StdKost"] : 0.00M;
                                    grid_lines.ActiveRow.Cells["VareKøbsPris"].Value = _cost;

                                    //henter kostpris for varer i kurrencyen kun til info til brugeren
                                    decimal _listPriceLine = (dt.Rows[0]["StdKostDiscount"] != System.DBNull.Value) ? (decimal)dt.Rows[0]["StdKostDiscount"] : 0.00M;
                                    grid_lines.ActiveRow.Cells["list_price"].Value = _listPriceLine;
                                    // This recalculation runs before the price is set. The final
                                    // call at the end of the branch recalculates again with the
                                    // looked-up values.
                                    BeregnLinje(cal_line_approach.total);

                                    // Shows the cost with group separators and two decimals.
                                    // Example: 1234.5 shows as 1,234.50 under a culture that
                                    // groups with commas.
                                    tbLinjeKostPris.Text = string.Format("{0:F2}", _cost.ToString("#,##0.00"));
                                }

                                tbLinjeVareType.Text = "";

                                // short.TryParse writes 0 when parsing fails, so an empty or
                                // non-numeric VareType is shown as "Vare". The -1 case is reached
                                // only when the column holds -1.
                                short varetype = -1;
                                short.TryParse(dt.Rows[0]["VareType"].ToString(), out varetype);
                                decimal excise_tax = 0.00m;
                                // The excise rate is kept for the excise calculation further down;
                                // an unparsable value gives 0.
                                decimal.TryParse(dt.Rows[0]["excise_tax"].ToString(), out excise_tax);

                                switch (varetype)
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

                                //رسم إذا كان السعر = صفر
                                decimal priceline = 0.00M;
                                // The current Pris decides whether pricing runs. A non-numeric
                                // value parses as 0 and therefore triggers pricing.
                                decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out priceline);
                                _listprice = 0.00M;
                                // Pricing, VAT, excise, markup and discount run only for a zero
                                // price or a changed item, so a manually entered price on an
                                // unchanged item is kept.
                                if (priceline == 0.00M || _change_vare)
                                {
                                    int salesvat_code = -1;
                                    // Codes 0 and 1 take the form's VAT rate from tbMomsPct; every
                                    // other code gives 0. A code that fails to parse becomes 0 and
                                    // so also takes the form rate. Example: tbMomsPct 25 with code
                                    // 1 gives 25, with code 2 gives 0.
                                    int.TryParse(dt.Rows[0]["Salgsmomskode"].ToString(), out salesvat_code);
                                    decimal salesvat = 0.00m;
                                    decimal.TryParse(tbMomsPct.Text, out salesvat);
                                    decimal salesvatline = 0.00M;
                                    if (salesvat_code == 0) salesvatline = salesvat;
                                    else if (salesvat_code == 1) salesvatline = salesvat;
                                    else salesvatline = 0.00m;
                                    grid_lines.ActiveRow.Cells["MomsPct"].Value = salesvatline;

                                    string pricecode = cbPrisKode.Text;

                                    decimal retail_price = 0.00M;
                                    decimal price = 0.00M;
                                    _assemble_product_salesprice_method = assemble_product_salesprice_method.markvare;
                                    // Only assembled products (Samleproduct) use the method from
                                    // inventory settings; all other types use markvare. Under
                                    // pricejournal, price and excise are set to 0 and the markup
                                    // and discount lookups are skipped.
                                    if (varetype == (short)ProductType.Samleproduct)
                                        _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                                    else
                                        _assemble_product_salesprice_method = assemble_product_salesprice_method.markvare;

                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.pricejournal)
                                    {
                                        // The price comes from GetPriceItem using the item, price
                                        // code, kurs, customer currency and line VAT. Its result
                                        // passes through ToString and TryParse, so a result that
                                        // does not parse leaves the price at 0.
                                        decimal.TryParse(GlobalFunctionsFunc.GetPriceItem(itemNumber, pricecode, kurs, _debitorValuta, salesvatline, out retail_price, dt, conn.da).ToString(), out price);
                                        grid_lines.ActiveRow.Cells["Pris"].Value = price;
                                    }
                                    else
                                    {
                                        price = 0.00m;
                                        retail_price = 0.00M;
                                        grid_lines.ActiveRow.Cells["Pris"].Value = retail_price;
                                    }

                                    decimal afg = 0.00M;
                                    decimal quantity = 0.00M;
                                    decimal _listex_tax = 0.00M;
                                    decimal _solex_tax = 0.00M;

                                    //hvis artikel type er samvlarepris så mogtages afgifts satserne for at de bliver 0
                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.pricejournal)
                                    {
                                        // Excise is calculated only when the customer currency
                                        // differs from the active standard currency. Otherwise afg
                                        // stays 0, and AfgiftPrEnhed is set to 0.
                                        if (_debitorValuta != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                                        {
                                            // The quantity comes from Antal as it stands now,
                                            // which is 1 after a line type change unless the user
                                            // has edited it.
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out quantity);

                                            //resultat i basicfirmløsningsvaluta.
                                            GlobalFunctionsFunc.CalcTotalLine_excise_tax(quantity, excise_tax, kurs, _debitorValuta, ref afg, ref _listex_tax, ref _solex_tax);
                                        }
                                    }

                                    //hvis artikel type er samvlarepris så mogtages afgifts satserne for at de bliver 0
                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.pricejournal)
                                    {
                                        // Written even when it is 0, which overwrites any excise
                                        // left over from a previous item.
                                        grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = afg;
                                    }
                                    else
                                    {
                                        // Under pricejournal the per-unit excise is forced to 0.
                                        excise_tax = 0.00m;
                                        afg = 0.00M;
                                        grid_lines.ActiveRow.Cells["AfgiftPrEnhed"].Value = afg;
                                    }

                                    //hvis artikel type er samvlarepris så mogtages avance kontrol
                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.pricejournal)
                                    {
                                        // The markup lookup runs only when the Avance license is
                                        // active.
                                        if (Landaro.Utilities.LicenseUtils.Avance)
                                        {
                                            decimal quant = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out quant);
                                            ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                quant, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref _listprice, conn);

                                            decimal _avance = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out _avance);

                                            // A non-zero lookup result replaces an empty Avance
                                            // cell or one that differs from it; a zero result
                                            // leaves the cell alone. Example: cell 0 with lookup
                                            // 15 gives 15, cell 10 with lookup 15 gives 15, cell
                                            // 10 with lookup 0 stays 10.
                                            if (_avance == 0.00M && _listprice != 0.00M)
                                                grid_lines.ActiveRow.Cells["Avance"].Value = _listprice;
                                            //فرق في النسبة
                                            else if (_avance != 0.00M && _listprice != 0.00M && _listprice != _avance)
                                                grid_lines.ActiveRow.Cells["Avance"].Value = _listprice;

                                            // When MasterStatus is set, the lookup result is shown
                                            // in a message box.
                                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                LandaroMessageBox.Show(string.Concat("Efter avance = Procent:", _listprice.ToString()));
                                        }
                                    }

                                    if (_assemble_product_salesprice_method != assemble_product_salesprice_method.pricejournal)
                                    {
                                        // The customer discount lookup runs only when the
                                        // PriceDiscount license is active.
                                        if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                                        {
                                            decimal pris = 0.00M;
                                            decimal price_discount = 0.00M;
                                            decimal percentage_discount = 0.00M;
                                            decimal quant = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out quant);
                                            decimal priceline_price = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out priceline_price);
                                            //rabattype===0 none
                                            //rabattype===1 penge
                                            //rabattype===2 procentvise
                                            ItemCustDiscount.GetFromDiscount(dt.Rows[0]["VareNr"].ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                                quant, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref pris, ref price_discount, ref percentage_discount, conn.da);

                                            // The amount discount is subtracted from the price
                                            // read before the lookup, and a non-zero fixed price
                                            // then overrides the result. Example: Pris 100 with
                                            // amount 10 gives 90, but with a fixed price of 80 it
                                            // gives 80.
                                            if (price_discount != 0.00M && priceline_price > 0.00M)
                                            {
                                                //resultatet af tjek er kun, hvis erabat i benge (isåfald skal kun beløbet minuseres)
                                                grid_lines.ActiveRow.Cells["Pris"].Value = priceline_price - price_discount;
                                            }
                                            if (pris != 0.00M)
                                            {
                                                //existing price line gets replaced with the price from customer discount if any
                                                grid_lines.ActiveRow.Cells["Pris"].Value = pris;
                                            }

                                            decimal percentage = 0.00M;
                                            decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out percentage);

                                            // Here a percentage discount only fills an empty
                                            // RabatPct. A percentage the user entered is kept,
                                            // unlike in the quantity branch.
                                            if (percentage == 0.00M && percentage_discount != 0.00M)
                                                grid_lines.ActiveRow.Cells["RabatPct"].Value = percentage_discount;

                                            if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                                LandaroMessageBox.Show(string.Concat("Efterrabat = Pris:", pris.ToString(), " Beløb:", price_discount.ToString(), " Procent:", percentage_discount.ToString()));
                                        }
                                    }
                                }
                                // _listprice is 0 when pricing was skipped or no markup was found,
                                // so only a successful markup lookup under the Avance license
                                // selects the avance approach.
                                if (Landaro.Utilities.LicenseUtils.Avance && _listprice != 0.00M)
                                    BeregnLinje(cal_line_approach.avance);
                                else
                                    BeregnLinje(cal_line_approach.total);
                            }
                        }
                    }
                    break;

                // Quantity, price and discount percent share one path. Only a quantity edit
                // repeats the lookups; price and percent edits go straight to the recalculation.
                case "antal":
                case "pris":
                case "rabatpct":
                    _listprice = 0.00M;
                    // The comparison uses the column's own key, so it matches only a column keyed
                    // exactly "Antal".
                    if (e.Cell.Column.Key == "Antal")
                    {
                        short varetype = -1;
                        // The item type is read from the row's Varetype cell, not from the
                        // database as in the item number branch.
                        short.TryParse(grid_lines.ActiveRow.Cells["Varetype"].Value.ToString(), out varetype);
                        decimal antal = 0.00M;
                        decimal.TryParse(grid_lines.ActiveRow.Cells["LevAntal"].Value.ToString(), out antal);
                        decimal antal_new = 0.00M;
                        // The new quantity is taken from the edited cell; a value that does not
                        // parse gives 0.
                        decimal.TryParse(e.Cell.Value.ToString(), out antal_new);
                        // LevAntal is overwritten with the new quantity, so it follows every Antal
                        // edit.
                        grid_lines.ActiveRow.Cells["LevAntal"].Value = antal_new;

                        _assemble_product_salesprice_method = assemble_product_salesprice_method.markvare;
                        // The same method selection as in the item number branch. pricejournal
                        // skips both lookups and leaves the price as it is.
                        if (varetype == (short)ProductType.Samleproduct)
                            _assemble_product_salesprice_method = (assemble_product_salesprice_method)Landaro.Parameters.inventory_settings.assemble_product_salesprice_method;
                        else
                            _assemble_product_salesprice_method = assemble_product_salesprice_method.markvare;

                        if (_assemble_product_salesprice_method != assemble_product_salesprice_method.pricejournal)
                        {
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // The markup is looked up again with the new quantity. In this
                                // branch it only fills an empty Avance cell and never replaces an
                                // existing value.
                                if (Landaro.Utilities.LicenseUtils.Avance)
                                {
                                    decimal quant = 0.00M;
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out quant);
                                    ItemCustAvance.GetFromAvance(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                        quant, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref _listprice, conn);

                                    decimal _avance = 0.00M;
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Avance"].Value.ToString(), out _avance);

                                    if (_avance == 0.00M && _listprice != 0.00M)
                                        grid_lines.ActiveRow.Cells["Avance"].Value = _listprice;

                                    if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                        LandaroMessageBox.Show(string.Concat("Efter avance = Procent:", _listprice.ToString()));
                                }

                                // The discount is looked up again with the new quantity. The
                                // amount discount and fixed price are applied to Pris in the same
                                // order as in the item number branch.
                                if (Landaro.Utilities.LicenseUtils.PriceDiscount)
                                {
                                    decimal pris = 0.00M;
                                    decimal price_discount = 0.00M;
                                    decimal percentage_discount = 0.00M;
                                    decimal quant = 0.00M;
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Antal"].Value.ToString(), out quant);
                                    decimal priceline_price = 0.00M;
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["Pris"].Value.ToString(), out priceline_price);
                                    //rabattype===0 none
                                    //rabattype===1 penge
                                    //rabattype===2 procentvise
                                    ItemCustDiscount.GetFromDiscount(grid_lines.ActiveRow.Cells["VareNr"].Value.ToString(), grid_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(),
                                        quant, grid_list.ActiveRow.Cells["Valuta"].Value.ToString(), ref pris, ref price_discount, ref percentage_discount, conn.da);

                                    if (price_discount != 0.00M && priceline_price > 0.00M)
                                    {
                                        //resultatet af tjek er kun, hvis erabat i benge (isåfald skal kun beløbet minuseres)
                                        grid_lines.ActiveRow.Cells["Pris"].Value = priceline_price - price_discount;
                                    }
                                    if (pris != 0.00M)
                                    {
                                        //existing price line gets replaced with the price from customer discount if any
                                        grid_lines.ActiveRow.Cells["Pris"].Value = pris;
                                    }

                                    decimal percentage = 0.00M;
                                    decimal.TryParse(grid_lines.ActiveRow.Cells["RabatPct"].Value.ToString(), out percentage);

                                    // In this branch a non-zero looked-up percentage fills an
                                    // empty RabatPct and also replaces a different one. Example:
                                    // RabatPct 5 with lookup 8 gives 8, and with lookup 0 it stays
                                    // 5.
                                    if (percentage == 0.00M && percentage_discount != 0.00M)
                                        grid_lines.ActiveRow.Cells["RabatPct"].Value = percentage_discount;
                                    //فرق في النسبة  
                                    else if (percentage != 0.00M && percentage_discount != 0.00M && percentage_discount != percentage)
                                        grid_lines.ActiveRow.Cells["RabatPct"].Value = percentage_discount;

                                    if (Landaro.Utilities.GlobalVar.MasterInfo.MasterStatus)
                                        LandaroMessageBox.Show(string.Concat("Efterrabat = Pris:", pris.ToString(), " Beløb:", price_discount.ToString(), " Procent:", percentage_discount.ToString()));
                                }
                            }
                        }
                    }
                    // Pris and RabatPct edits leave _listprice at 0 from the start of the case, so
                    // they always recalculate with the total approach.
                    if (Landaro.Utilities.LicenseUtils.Avance && _listprice != 0.00M)
                        BeregnLinje(cal_line_approach.avance);
                    else
                        BeregnLinje(cal_line_approach.total);
                    break;

                // A list price edit only recalculates the line with the total approach.
                case "list_price":
                    //ret straks den ligger på Pris for at undgå rundings metodes problemer
                    BeregnLinje(cal_line_approach.total);
                    break;

                case "avance":
                    // An Avance edit recalculates with the avance approach, whatever the license
                    // setting.
                    BeregnLinje(cal_line_approach.avance);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Runs before the new value is committed, so the VareNr cell still holds the old item
        /// number that gridFakLin_AfterCellUpdate compares against.
        /// </summary>
        private void gridFakLin_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            if (grid_lines.ActiveCell != null)
            {
                // Stores in upd_line whether the active cell has uncommitted changes.
                upd_line = grid_lines.ActiveCell.DataChanged ? true : false;
                // Only a non-empty VareNr edit records the old number. Clearing VareNr leaves
                // _change_vareNr and _change_vare as they were.
                if (e.Cell.Column.Key == "VareNr" && e.Cell.Text != "")
                {
                    _change_vareNr = (e.Cell.Value != null) ? e.Cell.Value.ToString() : "";
                    // Resetting the flag means each new item number edit decides afresh whether
                    // the item changed.
                    _change_vare = false;
                }
            }
        }
    }
}
