/*
 * Fills the current purchase order line held in bsLineItem from master data, and handles a key
 * press that ends editing of a row in the GridLines grid. InsertThisItem reads the number in
 * bsLineItem.VareNr; for line type 1 it looks up a product and copies accounts, unit, cost prices,
 * batch and serial codes and a computed Moms, and for line type 2 it looks up a finance account
 * and builds a line with zero prices and Moms taken from the account's tax code. It returns true
 * only when a lookup found a row and every step ran without an exception. update_line recalculates
 * and validates the active grid row, then either rolls back pending Entity Framework changes on
 * Escape or commits the row and moves the cursor on Down, Up or F3. Both methods do nothing while
 * the form's IsArchive flag is true, and they share bsLineItem, GridLines and PurchaseOrderContext
 * with the rest of the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.Entity;
using Landaro.Utilities.EF;
using System.Linq;
using Infragistics.Win.UltraWinGrid;

namespace Landaro.Kob
{
    public partial class PurchaseOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true once bsLineItem has been filled for its line type; any false result means
        /// the caller must not treat the line as complete, though fields written before a failure
        /// stay written.
        /// </summary>
        private bool InsertThisItem()
        {
            // Quantity given to a new line of type 2 in the new-line block further down.
            int nulstregnul = 1;
            // Result flag that shares the method's name; it stays false unless a branch reaches
            // its final assignment.
            Boolean InsertThisItem = false;

            // In archive mode the line is left untouched and false is returned.
            if (IsArchive == false)
            {
                // A null LinieType fails HasValue, so it falls to the final else and yields false,
                // like any type other than 1 or 2.
                if (bsLineItem.LinieType.HasValue && bsLineItem.LinieType == 1)
                {
                    InsertThisItem = false;
                    try
                    {
                        // An empty or null product number gives false without touching the
                        // database.
                        if (!string.IsNullOrEmpty(bsLineItem.VareNr))
                        {
                            DataTable lagerdata = new DataTable();
                            // The connection object is disposed as soon as the lookup returns;
                            // only the returned DataTable is used after this block.
                            using (Landaro.DAL.db_conn dbparam = new Landaro.DAL.db_conn(this.Name))
                            {
                                lagerdata = Landaro.DAL.db_products_func.get_product_by_no(bsLineItem.VareNr, Landaro.Parameters.inventory_settings.product_active_if_not_active, dbparam.da, dbparam.cn);
                            }
                            // No matching product leaves the line unchanged and the result false;
                            // all reads below take row 0, so only the first match counts.
                            if (lagerdata.Rows.Count != 0)
                            {
                                Landaro.Utilities.LagerVareTyper _SalgVareType = Landaro.Utilities.LagerVareTyper.Vare;
                                Landaro.Utilities.LagerVareTyper _product_type = Landaro.Utilities.LagerVareTyper.Vare;

                                int val_product_type = 0;
                                // A VareType that doesn't parse as an integer leaves 0, which is
                                // then cast to the enum as it is.
                                int.TryParse(lagerdata.Rows[0]["VareType"].ToString(), out val_product_type);
                                _product_type = (Landaro.Utilities.LagerVareTyper)val_product_type;

                                // For a Stykliste product the stored type is replaced by the
                                // assemble_product_type_on_lines setting; this replaced value is
                                // what goes into Varetype and what picks the HovedVareNr case at
                                // the end.
                                if (_product_type == Utilities.LagerVareTyper.Stykliste)
                                {
                                    Int16 product_type = 0;
                                    product_type = Landaro.Parameters.inventory_settings.assemble_product_type_on_lines;
                                    if (val_product_type != product_type) val_product_type = product_type;
                                    _product_type = (Landaro.Utilities.LagerVareTyper)val_product_type;
                                }

                                bsLineItem.Varetype = Convert.ToInt16(val_product_type);

                                // The form fields _item_batch_no_code and _item_serie_no_code are
                                // overwritten here on every successful product lookup, so other
                                // form code sees the codes of the last product filled in.
                                _item_batch_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen;
                                int batch_no = 0;
                                int.TryParse(lagerdata.Rows[0]["BatchKode"].ToString(), out batch_no);
                                _item_batch_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)batch_no;
                                // BatchNr receives the batch code number as text, for example code
                                // 2 gives "2", or "0" when the column doesn't parse.
                                bsLineItem.BatchNr = batch_no.ToString();

                                _item_serie_no_code = Landaro.Utilities.LagerBatch_SerieNrkoder.Ingen; 
                                int serie_no_code = 0;
                                int.TryParse(lagerdata.Rows[0]["SerieNrKode"].ToString(), out serie_no_code);
                                _item_serie_no_code = (Landaro.Utilities.LagerBatch_SerieNrkoder)serie_no_code;
                                bsLineItem.SnBnKode = Convert.ToInt16(serie_no_code);

                                try
                                {
                                    DataTable lagerdata_Vareuddata = new DataTable();
                                    int Gruppe = 0;
                                    Boolean convertType1 = int.TryParse(lagerdata.Rows[0]["Gruppe"].ToString(), out Gruppe);
                                    // The creditor group comes from GetKreditorGruppe for the text
                                    // in cbFakKundeNr, looked up in _dtKreditor; the product group
                                    // and the creditor group must both parse as integers.
                                    int _creditor_group = 0; Boolean convertType = int.TryParse(GetKreditorGruppe(_dtKreditor, cbFakKundeNr.Text).ToString(), out _creditor_group);
                                    // The single & evaluates both flags; when either parse failed
                                    // the purchase account table is not fetched and the three
                                    // account fields keep their earlier values.
                                    if (convertType1 & convertType) lagerdata_Vareuddata = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(Gruppe, _creditor_group);

                                    if (convertType1 & convertType)
                                    {
                                        try
                                        {
                                            // An empty account table also leaves the three account
                                            // fields as they were.
                                            if (lagerdata_Vareuddata.Rows.Count > 0)
                                            {
                                                bsLineItem.VareSalgsFinansNr = System.Convert.ToString(lagerdata_Vareuddata.Rows[0]["VareKøbFinansNr"]);
                                                bsLineItem.VareForbrugFinansNr = System.Convert.ToString(lagerdata_Vareuddata.Rows[0]["LagerRegFinansNr"]);
                                                bsLineItem.LagerFinansNr = System.Convert.ToString(lagerdata_Vareuddata.Rows[0]["LagerFinansNr"]);

                                                // An empty account column is replaced by fejlkonto;
                                                // Convert.ToString turns DBNull into an empty
                                                // string, so a null column gets fejlkonto as well.
                                                if (System.Convert.ToString(lagerdata_Vareuddata.Rows[0]["VareKøbFinansNr"]) == "")
                                                    bsLineItem.VareSalgsFinansNr = fejlkonto;
                                                if (System.Convert.ToString(lagerdata_Vareuddata.Rows[0]["LagerRegFinansNr"]) == "") bsLineItem.VareForbrugFinansNr = fejlkonto;
                                                if (System.Convert.ToString(lagerdata_Vareuddata.Rows[0]["LagerFinansNr"]) == "") bsLineItem.LagerFinansNr = fejlkonto;
                                            }
                                        }
                                        catch
                                        {
                                            // Any error while reading the account row, such as a
                                            // missing column, puts fejlkonto into all three
                                            // account fields instead of leaving the line half
                                            // filled.
                                            bsLineItem.VareSalgsFinansNr = fejlkonto;
                                            bsLineItem.VareForbrugFinansNr = fejlkonto;
                                            bsLineItem.LagerFinansNr = fejlkonto;
                                        }
                                    }
                                }
                                catch
                                {
                                    // A failure here shows a message and the line is not filled.
                                    InsertThisItem = false;
                                    System.Windows.Forms.MessageBox.Show("Varegruppe købskontering på vare nr. " + bsLineItem.VareNr + " findes ikke !!!");
                                    return InsertThisItem;
                                }

                                // VareNr is rewritten with the number as stored on the product
                                // row, so the line carries that exact spelling from here on.
                                bsLineItem.VareNr = lagerdata.Rows[0]["VareNr"].ToString();
                                bsLineItem.Enhed = lagerdata.Rows[0]["Enhedsalg"].ToString() != "" ? lagerdata.Rows[0]["Enhedsalg"].ToString() : "";
                                // These casts need the column to hold a boxed Int32; any other
                                // type throws, and the outer catch then returns false.
                                bsLineItem.VareMomsKode = lagerdata.Rows[0]["Kobsmomskode"] != DBNull.Value ? (int)lagerdata.Rows[0]["Kobsmomskode"] : 0;
                                bsLineItem.VareGruppe = lagerdata.Rows[0]["Gruppe"] != DBNull.Value ? (int)lagerdata.Rows[0]["Gruppe"] : 0;
                                bsLineItem.WeightPrEnhed = Convert.ToDecimal("0.00");
                                // Lagerkode has no DBNull check, so a null value throws here and
                                // the outer catch turns it into false with the fields above
                                // already changed.
                                bsLineItem.LagerKode = (int)lagerdata.Rows[0]["Lagerkode"];
                                bsLineItem.Lokation = lagerdata.Rows[0]["Lokation"] != DBNull.Value ? System.Convert.ToString(lagerdata.Rows[0]["Lokation"]) : "";
                                bsLineItem.Dim = null;

                                // Kept in a local so the new-line block below can put the same
                                // location on the line again.
                                string Lokation = lagerdata.Rows[0]["Lokation"].ToString(); ;
                                bsLineItem.TransaktionsArt = "F";

                                bsLineItem.TransportMaade = lagerdata.Rows[0]["Transportmaade"].ToString();
                                bsLineItem.Lager = "";
                                bsLineItem.IntrastatNr = (decimal)0.0;

                                if (Landaro.Utilities.LicenseUtils.ModBatchSerie == true)
                                {
                                    if (_item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Manuel || _item_batch_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Subject)
                                    {
                                    }
                                }

                                if (Landaro.Utilities.LicenseUtils.ModBatchSerie == true)
                                {
                                    if (_item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Manuel || _item_serie_no_code == Landaro.Utilities.LagerBatch_SerieNrkoder.Subject)
                                    {
                                    }
                                }

                                // StdKost is converted only when the order currency in
                                // CurrencyLabel differs from ActiveStdValuta and both rates and
                                // the cost are above zero; for example a cost of 100 with
                                // CurrencyRateDecimal 2 becomes 50, while a zero rate leaves the
                                // cost unconverted.
                                decimal StdKost = Convert.ToDecimal("0.00");
                                if (lagerdata.Rows[0]["StdKost"] != System.DBNull.Value) decimal.TryParse(lagerdata.Rows[0]["StdKost"].ToString(), out StdKost);
                                if (CurrencyLabel != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                                {
                                    if (CurrencyRate > Convert.ToDecimal("0.00") && CurrencyRateDecimal > Convert.ToDecimal("0.00") && StdKost > Convert.ToDecimal("0.00")) StdKost = StdKost / CurrencyRateDecimal;
                                }

                                // A new line (Id 0) gets quantity 1; an existing line keeps its
                                // quantity, and when its text doesn't parse as a decimal, 1 is
                                // used for the total instead.
                                decimal Amount = Convert.ToDecimal("1.00");
                                if (bsLineItem.Id == 0)
                                    bsLineItem.Antal = Amount;
                                else
                                {
                                    var val_amount = bsLineItem.Antal;
                                    if (!decimal.TryParse(Convert.ToString(val_amount), out Amount)) Amount = Convert.ToDecimal("1.00");
                                }

                                // Pris is read from StdKost again and converted by the same rule,
                                // so Pris and StdKost normally end with the same value; its
                                // division also depends on StdKost being above zero.
                                decimal Pris = Convert.ToDecimal("0.00");
                                if (lagerdata.Rows[0]["StdKost"] != System.DBNull.Value) decimal.TryParse(lagerdata.Rows[0]["StdKost"].ToString(), out Pris);
                                if (CurrencyLabel != Landaro.Utilities.GlobalVar.ActiveStdValuta)
                                {
                                    if (CurrencyRate > Convert.ToDecimal("0.00") && CurrencyRateDecimal > Convert.ToDecimal("0.00") && StdKost > Convert.ToDecimal("0.00")) Pris = Pris / CurrencyRateDecimal;
                                }

                                // A null or unparsable sales price or list price column leaves 0.
                                decimal sales_price = Convert.ToDecimal("0.00");
                                decimal.TryParse(Convert.ToString(lagerdata.Rows[0]["StdSalg"]), out sales_price);

                                decimal list_price = Convert.ToDecimal("0.00");
                                decimal.TryParse(Convert.ToString(lagerdata.Rows[0]["StdKostDiscount"]), out list_price);

                                // The line total used both for Moms and, on new lines, for Ialt;
                                // for example quantity 2 at price 50 gives 100.
                                decimal val1 = Amount * Pris;

                                int val_tax_code;
                                // The line takes its tax_code from the header; a value that
                                // doesn't parse gives 0.
                                int.TryParse(Convert.ToString(bsHeaderItem.tax_code), out val_tax_code);
                                bsLineItem.tax_code = val_tax_code;


                                decimal momsPct = Convert.ToDecimal("0.00");
                                // The Moms percent comes from the text of tbMomsPct; text that
                                // doesn't parse gives 0, which leads to zero Moms.
                                decimal.TryParse(tbMomsPct.Text, out momsPct);

                                int VareMomsKode = -1;
                                // int.TryParse sets the result to 0 on failure, so a null or
                                // unparsable Kobsmomskode is treated as code 0 rather than keeping
                                // the initial -1.
                                int.TryParse(lagerdata.Rows[0]["Kobsmomskode"].ToString(), out VareMomsKode);

                                // Codes above 2 match no inner branch and leave MomsPct and Moms
                                // with the values they had before this call.
                                if (momsPct > Convert.ToDecimal("0.00") && VareMomsKode >= 0)
                                {
                                    // Code 0 adds Moms on top of the total: 100 at 25 percent
                                    // gives 25.00, rounded to two decimals with midpoints away
                                    // from zero.
                                    if (VareMomsKode == 0 && momsPct > Convert.ToDecimal("0.00"))
                                    {
                                        bsLineItem.MomsPct = momsPct;
                                        bsLineItem.Moms = Math.Round(val1 * momsPct / 100, 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (VareMomsKode == 1 && momsPct > Convert.ToDecimal("0.00"))
                                    {
                                        bsLineItem.MomsPct = momsPct;
                                        // Code 1 treats the total as already holding Moms and
                                        // extracts it: 100 at 25 percent gives 100 - 100 / 1.25 =
                                        // 20.00.
                                        bsLineItem.Moms = Math.Round((val1 - (val1 / (1 + (momsPct / 100)))), 2, MidpointRounding.AwayFromZero);
                                    }
                                    else if (VareMomsKode == 2)
                                    {
                                        bsLineItem.MomsPct = Convert.ToDecimal("0.00");
                                        bsLineItem.Moms = Convert.ToDecimal("0.00");
                                    }
                                }
                                else
                                {
                                    bsLineItem.MomsPct = Convert.ToDecimal("0.00");
                                    bsLineItem.Moms = Convert.ToDecimal("0.00");
                                }

                                // Prices, total, cost, name, discount and location are written
                                // only for a new line, so editing the product number on a saved
                                // line keeps its existing prices and name.
                                if (bsLineItem.Id == 0)
                                {
                                    bsLineItem.Pris = Pris;      // CostPrice
                                    bsLineItem.sales_price = sales_price;
                                    // With buy_product_lines_list_price_is_zero on, a zero list
                                    // price falls back to the cost price Pris; with it off, the
                                    // list price is copied as read, zero included.
                                    if (Landaro.Parameters.creditor_settings.buy_product_lines_list_price_is_zero)
                                        if (list_price == Convert.ToDecimal("0.00")) bsLineItem.list_price = bsLineItem.Pris; else bsLineItem.list_price = list_price;
                                    else
                                        bsLineItem.list_price = list_price;
                                    bsLineItem.Ialt = val1;
                                    bsLineItem.AfgiftPrEnhed = Convert.ToDecimal("0.00");
                                    // This test parses the Varetype column from the product row
                                    // itself, not the value replaced from settings above, and a
                                    // value that isn't an integer throws into the outer catch.
                                    if (Int32.Parse(lagerdata.Rows[0]["Varetype"].ToString()) == 5)       // if its a stykliste
                                    {
                                        DialogResult dialogResult = DialogResult.No;
                                        // The user decides per new line whether ItemPrics is
                                        // recalculated by CalculateKostPrisStykliste or taken from
                                        // the converted StdKost.
                                        dialogResult = MessageBox.Show("Ønskes kostpris efterberegnet på styklisten?","Beregnings metode", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        if (dialogResult == DialogResult.Yes)
                                        {
                                            bsLineItem.ItemPrics = Landaro.Functions.GlobalFunctionsFunc.CalculateKostPrisStykliste(bsLineItem.VareNr);
                                        }
                                        else
                                        {
                                            bsLineItem.ItemPrics = StdKost;
                                        }
                                    }
                                    else
                                    {
                                        bsLineItem.ItemPrics = StdKost;
                                    }

                                    bsLineItem.Betegnelse = lagerdata.Rows[0]["Navn"].ToString();
                                    bsLineItem.RabatPct = Convert.ToDecimal("0.00");
                                    bsLineItem.Lokation = Lokation;
                                }

                                // These fields are reset and the purchase remark copied for every
                                // line of type 1, new or existing.
                                bsLineItem.EkspNr = "";
                                bsLineItem.StrTab = 0;
                                bsLineItem.StrKod = 0;
                                bsLineItem.arbj_proj_type = 0;
                                bsLineItem.remark = System.Convert.ToString(lagerdata.Rows[0]["RemarkPurch"]);

                                // Types 4 and 5 point HovedVareNr at the line's own product
                                // number; any other type leaves HovedVareNr as it was.
                                switch (val_product_type)      // insert main vare nr if bom or kit
                                {
                                    case 4:                 // if its a list of materiel bom
                                        bsLineItem.HovedVareNr = bsLineItem.VareNr;
                                        break;
                                    case 5:                 // if its a Kit
                                        bsLineItem.HovedVareNr = bsLineItem.VareNr;
                                        break;
                                }

                                // Reached only after every step above ran without throwing.
                                InsertThisItem = true;
                            }
                            else
                            {
                                InsertThisItem = false;
                            }
                        }
                        else
                        {
                            InsertThisItem = false;
                        }

                    }
                    catch
                    {
                        // Any exception from the lookup or from filling the line ends in false;
                        // the user sees no message, unlike the account-group failure above.
                        InsertThisItem = false;
                    }
                }
                //------------------ Hvis frieline -----------------------------------
                else if (bsLineItem.LinieType.HasValue && bsLineItem.LinieType == 2)
                {
                    // For line type 2 the number in VareNr is looked up as a finance account
                    // instead of a product.
                    InsertThisItem = false;
                    try
                    {
                        // An empty number skips the lookup and leaves the result false.
                        if (!string.IsNullOrEmpty(bsLineItem.VareNr))
                        {
                            DataTable lagerdata = new DataTable();
                            // GetFinanskonto opens no connection here, unlike the product lookup,
                            // and its first row is used.
                            lagerdata = Landaro.DAL.DBFinansKontiFunc.GetFinanskonto(bsLineItem.VareNr);
                            if (lagerdata.Rows.Count != 0)
                            {
                                // Every product-related field is cleared so nothing from an
                                // earlier product on the same line stays behind.
                                bsLineItem.VareNr = lagerdata.Rows[0]["KontoNr"].ToString();
                                bsLineItem.Enhed = "";
                                bsLineItem.VareMomsKode = 0;
                                bsLineItem.VareGruppe = 0;
                                bsLineItem.ItemPrics = Convert.ToDecimal("0.00");
                                bsLineItem.list_price = Convert.ToDecimal("0.00");
                                bsLineItem.VareSalgsFinansNr = "";
                                bsLineItem.VareForbrugFinansNr = "";
                                bsLineItem.LagerFinansNr = "";
                                bsLineItem.WeightPrEnhed = Convert.ToDecimal("0.00");
                                bsLineItem.LagerKode = 0;
                                bsLineItem.Lokation = "";
                                bsLineItem.TransaktionsArt = "F";
                                bsLineItem.TransportMaade = "";
                                bsLineItem.Lager = "";

                                bsLineItem.BatchNr = "0";
                                bsLineItem.SnBnKode = 0;
                                bsLineItem.IntrastatNr = (decimal)0.0;

                                decimal momsPct = Convert.ToDecimal("0.00");
                                decimal.TryParse(tbMomsPct.Text, out momsPct);
                                int VariousItemMomsKode = 2;
                                int val_tax_code;
                                // The tax code is taken from the account row; a null or unparsable
                                // value gives 0, which is then looked up like any other code.
                                int.TryParse(Convert.ToString(lagerdata.Rows[0]["tax_code"]), out val_tax_code);

                                Landaro.Utilities.Enities.tax_code_class.tax_code_data tax_code_obj = Landaro.Functions.GlobalFunctionsFunc.GetTaxCodeData(val_tax_code, true, false);
                                // Without tax code data the line gets zero Moms and keeps the
                                // tax_code it had.
                                if (tax_code_obj != null)
                                {
                                    bsLineItem.tax_code = val_tax_code;
                                    int.TryParse(Convert.ToString(tax_code_obj.vat_type), out VariousItemMomsKode);
                                    if (tax_code_obj.vat_type == 2) VariousItemMomsKode = 0;
                                    else if (tax_code_obj.vat_type == 1) VariousItemMomsKode = 2;
                                    else VariousItemMomsKode = 1;

                                    // vat_type 0 gives zero Moms; values other than 0, 1 and 2
                                    // leave MomsPct and Moms unchanged.
                                    if (tax_code_obj.vat_type == 0)
                                    {
                                        bsLineItem.MomsPct = Convert.ToDecimal("0.00");
                                        bsLineItem.Moms = Convert.ToDecimal("0.00");
                                    }
                                    else if (tax_code_obj.vat_type == 1)
                                    {
                                        // vat_type 1 extracts the rate from Ialt: an Ialt of 125
                                        // at 25 percent gives 125 - 100 = 25, with no rounding,
                                        // unlike the product branch.
                                        bsLineItem.MomsPct = tax_code_obj.vat_rate;
                                        bsLineItem.Moms = Convert.ToDecimal(bsLineItem.Ialt.ToString()) - (Convert.ToDecimal(bsLineItem.Ialt.ToString()) / (1 + (Convert.ToDecimal(bsLineItem.MomsPct) / 100)));
                                    }
                                    if (tax_code_obj.vat_type == 2)
                                    {
                                        // vat_type 2 adds the rate on top of Ialt: 100 at 25
                                        // percent gives 25.
                                        bsLineItem.MomsPct = tax_code_obj.vat_rate;
                                        bsLineItem.Moms = Convert.ToDecimal(bsLineItem.Ialt.ToString()) * Convert.ToDecimal(bsLineItem.MomsPct) / 100;
                                    }
                                }
                                else
                                {
                                    bsLineItem.MomsPct = Convert.ToDecimal("0.00");
                                    bsLineItem.Moms = Convert.ToDecimal("0.00");
                                }

                                // A new account line starts with all prices and totals at zero and
                                // takes its text from the account's Beskrivelse column; the string
                                // cast throws on DBNull, which the catch below turns into false.
                                if (bsLineItem.Id == 0)
                                {
                                    bsLineItem.Pris = Convert.ToDecimal("0.00");      // CostPrice
                                    bsLineItem.sales_price = Convert.ToDecimal("0.00");
                                    bsLineItem.list_price = Convert.ToDecimal("0.00");
                                    bsLineItem.Ialt = Convert.ToDecimal("0.00");
                                    bsLineItem.AfgiftPrEnhed = Convert.ToDecimal("0.00");
                                    bsLineItem.ItemPrics = Convert.ToDecimal("0.00");
                                    bsLineItem.Betegnelse = (string)lagerdata.Rows[0]["Beskrivelse"];
                                    bsLineItem.Antal = (decimal) nulstregnul;         // nulstregnul
                                }
                                // These resets apply to every account line, new or existing, so
                                // sales and list price are always zero for this line type.
                                bsLineItem.AfgiftPrEnhed = Convert.ToDecimal("0.00");
                                bsLineItem.EkspNr = "";
                                bsLineItem.StrTab = 0;
                                bsLineItem.StrKod = 0;
                                bsLineItem.sales_price = Convert.ToDecimal("0.00");
                                bsLineItem.list_price = Convert.ToDecimal("0.00");
                                bsLineItem.arbj_proj_type = 0;

                                if (bsLineItem.Id == 0)
                                {
                                    bsLineItem.Antal = Convert.ToDecimal("100.00");
                                    bsLineItem.Pris = Convert.ToDecimal("0.00");
                                    bsLineItem.RabatPct = Convert.ToDecimal("0.00");
                                    bsLineItem.Betegnelse = lagerdata.Rows[0]["Beskrivelse"].ToString();
                                    bsLineItem.sales_price = Convert.ToDecimal("0.00");
                                    bsLineItem.list_price = Convert.ToDecimal("0.00");
                                    bsLineItem.Ialt = Convert.ToDecimal("0.00");
                                }

                                // Account lines never carry a main product number.
                                bsLineItem.HovedVareNr = "";
                                InsertThisItem = true;
                            }
                            else
                            {
                                InsertThisItem = false;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception while filling an account line gives false, with fields
                        // already written left in place.
                        InsertThisItem = false;
                    }
                }
                else
                {
                    // Line types other than 1 and 2 are never filled.
                    InsertThisItem = false;
                }

            }
            // In archive mode the flag is still false here.
            return InsertThisItem;

        }
        #region ---------------------------------------------------------------- update_line ---------------------------------------------------------------- 
        /// <summary>
        /// KeyCode is the key that ended editing, message receives the validation text, and
        /// goto_column names the column to focus on the next or previous row; when empty it takes
        /// the active cell's column.
        /// </summary>
        private void update_line(System.Windows.Forms.Keys KeyCode, ref string message, string goto_column)
        {
            // In archive mode no key is handled and message is left unchanged.
            if (IsArchive == false)
            {
                // Updated before each stage so the outer catch can pass the last stage reached to
                // get_error_detail for the error log.
                string stop_err_steps = "error_step 1";
                try
                {
                    if (GridLines.ActiveRow != null)
                    {
                        stop_err_steps = "error_step 2";
                        if ((string.IsNullOrEmpty(goto_column) && GridLines.ActiveCell != null))
                            goto_column = GridLines.ActiveCell.Column.Key;

                        stop_err_steps = "error_step 3";
                        // The line is recalculated before validation, so the validator sees
                        // computed values rather than raw edits.
                        CalculateLine(Landaro.Utilities.cal_line_approach.Line);

                        // Escape skips validation so a row can be abandoned even when invalid; for
                        // other keys a failing row shows the message, if any, and the cursor stays
                        // where it is.
                        if (KeyCode != Keys.Escape && !ValidateDataRowInGrid(GridLines.ActiveRow, ref message, false))
                        {
                            stop_err_steps = "error_step 4";
                            if (!string.IsNullOrEmpty(message)) System.Windows.Forms.MessageBox.Show(message, "www.landaro.dk", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            stop_err_steps = "error_step 5";
                        }
                        else
                        {
                            stop_err_steps = "error_step 6";
                            bool last_shown_row_selected = false;
                            // Compares the active row's visible index with the index of the last
                            // row; pressing Up there calls RemoveTmpLine and remembers its result
                            // for the Up case of the movement switch below.
                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.Cast<UltraGridRow>().Last().Index && KeyCode == Keys.Up)
                            {
                                last_shown_row_selected = RemoveTmpLine(false);
                                Landaro.Utilities.GridFunction.select_last_row(GridLines, null);
                            }

                            stop_err_steps = "error_step 7";
                            try
                            {
                                switch (KeyCode)
                                {
                                    case System.Windows.Forms.Keys.Escape:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // CancelUpdate drops pending grid edits before the
                                            // Entity Framework entries are reset.
                                            GridLines.ActiveRow.CancelUpdate();
                                            GridLines.ActiveRow.Selected = true;
                                            GridLines.ActiveRow.Activated = true;

                                            // The loop runs only when at least one tracked entry
                                            // is not Unchanged.
                                            var table_entities_changed = PurchaseOrderContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged).ToList();
                                            if (table_entities_changed.Count() > 0)
                                            {
                                                foreach (var table in PurchaseOrderContext.ChangeTracker.Entries())
                                                {
                                                    switch (table.State)
                                                    {
                                                        // Deleted and Modified entries become Unchanged and
                                                        // Added entries are detached, so none of them
                                                        // carries a pending insert, update or delete into
                                                        // the save call below.
                                                        case System.Data.Entity.EntityState.Deleted: table.State = System.Data.Entity.EntityState.Unchanged; break;
                                                        case System.Data.Entity.EntityState.Modified: table.State = System.Data.Entity.EntityState.Unchanged; break;
                                                        case System.Data.Entity.EntityState.Added: table.State = System.Data.Entity.EntityState.Detached; break;
                                                    }
                                                }
                                            }
                                            GridLines.Refresh();
                                            // A row never saved, either the grid's add row or a
                                            // line with Id 0, is deleted; the false argument
                                            // deletes it without a confirmation prompt.
                                            if (GridLines.ActiveRow.IsAddRow || bsLineItem.Id == 0)
                                            {
                                                int visindex = GridLines.ActiveRow.VisibleIndex;
                                                GridLines.ActiveRow.Delete(false);
                                            }
                                            // The delete above can leave no active row, hence the
                                            // null check before focus moves to the linietype cell.
                                            if (GridLines.ActiveRow != null) Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells["linietype"]);
                                            SavePurchaseOrderContext();
                                        }
                                        break;
                                    // Down, Up and F3 behave the same here: the active cell is
                                    // selected again and UpdateData commits the grid edits to the
                                    // bound data.
                                    case System.Windows.Forms.Keys.Down:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            if (GridLines.ActiveCell != null) Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveCell);
                                            GridLines.UpdateData();
                                        }

                                        break;
                                    case System.Windows.Forms.Keys.Up:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            if (GridLines.ActiveCell != null) Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveCell);
                                            GridLines.UpdateData();
                                        }
                                        break;
                                    case System.Windows.Forms.Keys.F3:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            if (GridLines.ActiveCell != null) Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveCell);
                                            GridLines.UpdateData();
                                        }
                                        break;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                // Errors in the commit step are logged and execution goes on to
                                // the movement step; the log name is built from the current time
                                // with slashes and spaces turned into underscores and colons
                                // removed.
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#)", ex, get_error_detail(""));
                            }

                            stop_err_steps = "error_step 8";
                            try
                            {
                                // Movement runs as a separate step so a failure to commit still
                                // lets the cursor move.
                                switch (KeyCode)
                                {
                                    case System.Windows.Forms.Keys.Down:
                                    case System.Windows.Forms.Keys.F3:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Down or F3 on the last visible row appends a new
                                            // line; on any other row the cursor moves to
                                            // goto_column on the next row.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                InsertNewLine();
                                            else
                                                Landaro.Utilities.GridFunction.next_row_select_cell(GridLines, null, goto_column, false);
                                        }
                                        break;
                                    case System.Windows.Forms.Keys.Escape:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Escape on a row above the last one just selects it
                                            // again; on the last visible row RemoveTmpLine is
                                            // called instead.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex != GridLines.DisplayLayout.Rows.VisibleRowCount - 1)
                                                Landaro.Utilities.GridFunction.select_active_row(GridLines, null);
                                            else
                                                RemoveTmpLine(false);
                                        }
                                        break;
                                    case System.Windows.Forms.Keys.Up:
                                        if (GridLines.ActiveRow != null)
                                        {
                                            // Up on the last visible row returns to it only when
                                            // RemoveTmpLine reported so earlier; otherwise the
                                            // cursor moves to goto_column on the previous row.
                                            if (GridLines.DisplayLayout.ActiveRow.VisibleIndex == GridLines.DisplayLayout.Rows.VisibleRowCount - 1 && last_shown_row_selected)
                                            {
                                                Landaro.Utilities.GridFunction.select_last_row(GridLines, null);
                                                // An empty or unknown goto_column makes this cell
                                                // lookup throw, which the catch below logs.
                                                Landaro.Utilities.GridFunction.select_cell(GridLines, GridLines.ActiveRow.Cells[goto_column]);
                                            }
                                            else
                                                Landaro.Utilities.GridFunction.previous_row_select_cell(GridLines, null, goto_column, false);
                                        }
                                        break;
                                }
                            }
                            catch (System.Exception ex)
                            {
                                Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs gridFakLin_KeyDown (#move to line)", ex, get_error_detail(""));
                            }
                            stop_err_steps = "error_step 9";
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Errors outside the two inner steps are logged with stop_err_steps, so the
                    // log shows the last stage reached before the failure.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs update_line (#FULL)", ex, get_error_detail(stop_err_steps));
                }
            }
        }
        #endregion


    }
}
