/*
 * Builds purchase-line rows for one voucher from the parsed OIO document held in the class's
 * shared oio_ fields: invoice lines first, then credit-note lines, then allowance and charge
 * entries, all appended to a single table under one running line number. Header values such as id,
 * voucher type and number, tax code, customer group and the reference texts are read once from the
 * first row of dt_header and stamped on every line. Each document line is looked up in the product
 * catalog; a found product supplies number, unit, accounts, stock fields and prices, and otherwise
 * seller values and fixed defaults fill in.
 */
using System;
using System.Data;
using System.Linq ;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    internal partial class add_annex
    {
        /// <summary>
        /// Requires dt_header to hold at least one row, since every header read goes through
        /// Rows[0]. The returned table is the one built from the temporary purchase-line table
        /// fetched below, with one row added per document line and per positive allowance or
        /// charge.
        /// </summary>
        private static DataTable RalvaTro_add_lines_to_datatable(DataTable dt_header, string product_no, bool do_db_insert)
        {
            int hvd_id = 0;
            // A DBNull column turns into an empty string through ToString, so it fails to parse
            // and the id stays 0 rather than throwing.
            int.TryParse(dt_header.Rows[0]["id"].ToString(), out hvd_id);

            int hvd_bilagstype = 4;
            int.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out hvd_bilagstype);

            int hvd_bilagsnr = 0;
            int.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out hvd_bilagsnr);

            // When the column cannot be parsed, the default given here is kept.
            int tax_code = Parameters.finance_settings.default_no_vat;
            // Holds the parse result apart from tax_code, so a failed parse cannot overwrite the
            // configured default.
            int parsed_tax_code;
            if (int.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out parsed_tax_code)) tax_code = parsed_tax_code;

            int hvd_fakkundegruppe = 0;
            int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out hvd_fakkundegruppe);

            // Convert.ToString turns DBNull into an empty string, so these four reference texts
            // are never null when passed to the description builder.
            string hvd_fakkundenr = Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
            string hvd_krebilagsnr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
            string hvd_kundreference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
            string hvd_requisitionnumber = Convert.ToString(dt_header.Rows[0]["requisition_number"]);

            //give product line number
            int linienr = 0;
            // Every new row is created from this table's schema and appended to it, and this same
            // table is what the method returns.
            DataTable Igen_new_dt = Landaro.DAL.DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);
            // Set when invoice lines are present and later read by the allowance section to choose
            // the sign of each charge row.
            bool in_varenr = false; //(linjer)
            // Set when credit-note lines are present and used the same way for the allowance sign.
            bool ud_varenr = false; //(NyeLinje)

            // Starts at 25 and is replaced by the rate of the VAT code matching tax_code; if no
            // code matches, 25 is kept.
            decimal hvd_momspct_inv = 25;
            // Takes the first in-memory VAT code whose id equals tax_code, or null if none
            // matches.
            Utilities.EF.tax_code objVc = Functions.InMemoryLists.VatCodes().Where(tc => tc.id == tax_code).FirstOrDefault();
            // A code whose rate is 0 leaves this at 0, which later makes each line fall back to
            // the document's tax subtotal percent.
            if (objVc != null) decimal.TryParse(Convert.ToString(objVc.vat_rate), out hvd_momspct_inv);
            #region copy lines from invoice
            // Invoice section; skipped entirely when the document has no invoice lines.
            if (oio_InvoiceLine.InvoiceLines != null)
            {
                in_varenr = true;
                int in_arbj_proj_hvd_id = 0;
                int in_arbj_proj_type = 0;
                // Resolves a work order or project from the order reference ID once for the whole
                // section, using the configured start and split characters; the ref values stay 0
                // when nothing is found.
                Landaro.Functions.WoFunctions.GetWorkOrderValues(ref in_arbj_proj_type, ref in_arbj_proj_hvd_id,
                    Landaro.Utilities.GlobalVar.start_char_oio_order_reference, Landaro.Utilities.GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                foreach (InvoiceLine_list line in oio_InvoiceLine.InvoiceLines)
                {
                    // Stays 0 for every line, so RabatPct is written as 0.
                    decimal hvd_linerabatpct_inv = 0;

                    //Get Product line item
                    DataTable varedt = new DataTable();

                    //Get Product line item
                    using (Landaro.DAL.db_conn db_events = new Landaro.DAL.db_conn())
                    {
                        // Opens a connection per line and disposes it before the row is built; the
                        // lookup is by the seller's item ID.
                        varedt = Landaro.DAL.db_products_func.get_product_by_no(line.Item_SellersItem_ID, true, db_events.da, db_events.cn);
                    }

                    bool product_exist = false;
                    // Any matching row counts as found; only the first row's values are used
                    // below.
                    if (varedt.Rows.Count != 0) product_exist = true;

                    DataRow NewRow = Igen_new_dt.NewRow();
                    NewRow["Company"] = Utilities.GlobalVar.ActiveId;
                    NewRow["Hvd_id"] = hvd_id;
                    NewRow["BilagsType"] = hvd_bilagstype;
                    NewRow["BilagsNr"] = hvd_bilagsnr;
                    NewRow["LinieNr"] = linienr;
                    linienr++;
                    NewRow["LinieType"] = 1;
                    // A catalog match supplies the internal product number; otherwise the seller's
                    // item ID is stored as it came.
                    if (product_exist) NewRow["VareNr"] = varedt.Rows[0]["VareNr"].ToString();
                    else NewRow["VareNr"] = line.Item_SellersItem_ID;

                    // Uses the item name when present and falls back to the item description,
                    // wrapping either with the header references and product_no.
                    if (!string.IsNullOrEmpty(line.Item_Name))
                        NewRow["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(
                            hvd_fakkundenr, hvd_krebilagsnr, hvd_kundreference, hvd_requisitionnumber, 1, product_no, line.Item_Name);

                    else
                        NewRow["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(
                            hvd_fakkundenr, hvd_krebilagsnr, hvd_kundreference, hvd_requisitionnumber, 1, product_no, line.Item_Description);

                    decimal hvd_antal = 0;
                    // Swaps a dot for a comma so a value like "12.50" parses as 12,50 under a
                    // comma-decimal culture; a failed parse leaves 0.
                    decimal.TryParse(line.InvoicedQuantity.Replace(".", ","), out hvd_antal);
                    NewRow["Antal"] = hvd_antal;

                    // Uses the product's purchase unit when found, else the fixed unit "STK".
                    if (product_exist) NewRow["Enhed"] = varedt.Rows[0]["Enhedkøb"].ToString();
                    else NewRow["Enhed"] = "STK";

                    NewRow["RabatPct"] = hvd_linerabatpct_inv;
                    decimal hvd_vareialt_inv = 0;
                    decimal.TryParse(line.LineExtensionAmount.Replace(".", ","), out hvd_vareialt_inv);
                    // Rounds to two places with halves away from zero, so 10.005 becomes 10.01 and
                    // -10.005 becomes -10.01.
                    hvd_vareialt_inv = Math.Round(hvd_vareialt_inv, 2, MidpointRounding.AwayFromZero);

                    decimal hvd_varepris_inv = 0;
                    decimal.TryParse(line.Price_PriceAmount.Replace(".", ","), out hvd_varepris_inv);
                    // A negative unit price is stored as positive and its sign moves onto the
                    // quantity: quantity 2 with price -10 becomes quantity -2 with price 10.
                    if (hvd_varepris_inv < 0)
                    {
                        hvd_varepris_inv = Math.Abs(hvd_varepris_inv);
                        hvd_antal = hvd_antal * -1;
                        NewRow["Antal"] = hvd_antal;
                    }

                    // The line total always takes the quantity's sign, whatever sign the document
                    // gave it: with quantity -2 a total of 20 or -20 is stored as -20.
                    if (hvd_antal < 0)
                        hvd_vareialt_inv = Math.Abs(hvd_vareialt_inv) * -1;
                    else
                        hvd_vareialt_inv = Math.Abs(hvd_vareialt_inv);
                    if (hvd_linerabatpct_inv > 0)
                    {
                        decimal rabat_vareialt_inv = Math.Round((hvd_vareialt_inv / 100) * hvd_linerabatpct_inv, 2, MidpointRounding.AwayFromZero);
                        hvd_vareialt_inv = Math.Round(hvd_vareialt_inv - rabat_vareialt_inv, 2, MidpointRounding.AwayFromZero);
                    }
                    // Pris is the unsigned unit price and Ialt the signed line total.
                    NewRow["Pris"] = hvd_varepris_inv;
                    NewRow["Ialt"] = hvd_vareialt_inv;


                    // Fallback only runs while the rate is 0; once it parses a nonzero percent,
                    // the variable keeps that value for every later line in both sections because
                    // it lives outside the loops.
                    if (hvd_momspct_inv == 0) decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out hvd_momspct_inv);
                    NewRow["MomsPct"] = hvd_momspct_inv;

                    decimal hvd_vaeremoms_inv = 0;
                    // Round-trips the product through a string; with Ialt -20 and MomsPct 25 the
                    // stored VAT is -5, keeping the line total's sign.
                    decimal.TryParse((hvd_vareialt_inv * (hvd_momspct_inv / 100)).ToString(), out hvd_vaeremoms_inv);
                    NewRow["Moms"] = hvd_vaeremoms_inv;


                    // VAT code, group and standard cost come from the catalog only; for unknown
                    // items these columns keep their defaults.
                    if (product_exist)
                    {
                        NewRow["VareMomsKode"] = varedt.Rows[0]["Kobsmomskode"].ToString();
                        NewRow["VareGruppe"] = varedt.Rows[0]["Gruppe"].ToString();
                        NewRow["ItemPrics"] = varedt.Rows[0]["StdKost"].ToString();
                    }

                    ////Attempt to add information from the account setup
                    try
                    {
                        // Stays an empty table when no account setup is fetched, which sends the
                        // row to the fallback account below.
                        DataTable kontokonfiguration = new DataTable();
                        int varegruppe = 0;
                        // Unknown products and groups that don't parse leave varegruppe at 0,
                        // which skips the account lookup.
                        if (product_exist) int.TryParse(varedt.Rows[0]["Gruppe"].ToString(), out varegruppe);


                        // Looks up purchase posting accounts by product group combined with the
                        // header's customer group.
                        if (varegruppe != 0) kontokonfiguration = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(varegruppe, hvd_fakkundegruppe);

                        //Get Kredconfiguration
                        Landaro.DAL.DBFaste dbFas = new Landaro.DAL.DBFaste();
                        // This fallback account fills any posting account that is missing or
                        // cannot be read.
                        string fejlkonto = dbFas.GetfejlkontoKonto();

                        try
                        {
                            // Maps the setup's purchase account to VareSalgsFinansNr, its stock
                            // registration account to VareForbrugFinansNr and its stock account to
                            // LagerFinansNr, replacing each empty one by the fallback account.
                            if (kontokonfiguration.Rows.Count > 0)
                            {
                                NewRow["VareSalgsFinansNr"] = kontokonfiguration.Rows[0]["VareKøbFinansNr"];
                                NewRow["VareForbrugFinansNr"] = kontokonfiguration.Rows[0]["LagerRegFinansNr"];
                                NewRow["LagerFinansNr"] = kontokonfiguration.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(kontokonfiguration.Rows[0]["VareKøbFinansNr"]) == "") NewRow["VareSalgsFinansNr"] = fejlkonto;
                                if (Convert.ToString(kontokonfiguration.Rows[0]["LagerRegFinansNr"]) == "") NewRow["VareForbrugFinansNr"] = fejlkonto;
                                if (Convert.ToString(kontokonfiguration.Rows[0]["LagerFinansNr"]) == "") NewRow["LagerFinansNr"] = fejlkonto;
                            }
                            else
                            {
                                // No matching setup row puts the fallback account in all three
                                // posting columns.
                                NewRow["VareSalgsFinansNr"] = fejlkonto;
                                NewRow["VareForbrugFinansNr"] = fejlkonto;
                                NewRow["LagerFinansNr"] = fejlkonto;
                            }
                        }
                        catch
                        {
                            // Any error while reading the setup row also puts the fallback account
                            // in all three columns.
                            NewRow["VareSalgsFinansNr"] = fejlkonto;
                            NewRow["VareForbrugFinansNr"] = fejlkonto;
                            NewRow["LagerFinansNr"] = fejlkonto;
                        }

                    }
                    catch
                    {
                    }

                    // Stores the document's issue date string as delivery date only when one is
                    // present.
                    if (!string.IsNullOrEmpty(oio_document_settings.IssueDate)) NewRow["LeveringsDato"] = oio_document_settings.IssueDate;

                    // Stock, location and transport fields are copied only for catalog products;
                    // the rest are fixed starting values.
                    if (product_exist)
                    {
                        NewRow["WeightPrEnhed"] = 0.00m;
                        NewRow["LagerKode"] = varedt.Rows[0]["Lagerkode"].ToString();
                        NewRow["Lokation"] = varedt.Rows[0]["Lokation"].ToString();
                        NewRow["IntrastatNr"] = 0;
                        NewRow["TransaktionsArt"] = "F";
                        NewRow["TransportMaade"] = varedt.Rows[0]["Transportmaade"].ToString();
                        NewRow["Lager"] = "";
                        NewRow["BatchNr"] = 0;
                        NewRow["SnBnKode"] = 0;
                    }
                    // These columns are set to fixed starting values for every line, found or not.
                    NewRow["AfgiftPrEnhed"] = 0;
                    NewRow["EkspNr"] = "";
                    NewRow["StrTab"] = 0;
                    NewRow["StrKod"] = 0;

                    // Unknown items get product type 0.
                    if (product_exist) NewRow["Varetype"] = varedt.Rows[0]["VareType"].ToString();
                    else NewRow["Varetype"] = 0;

                    // Order, delivery and invoiced quantities start at zero on every new line.
                    NewRow["HovedVareNr"] = "";
                    NewRow["OrdreAntal"] = 0;
                    NewRow["LevAntal"] = 0;
                    NewRow["RestAntal"] = 0;
                    NewRow["InColli"] = false;
                    NewRow["FakAntal"] = 0.00m;
                    NewRow["FlgseddelAntal"] = 0.00m;
                    NewRow["LevAntal_tmp"] = 0.00m;

                    // vareliste is the catalog list price from StdKostDiscount, productcip the
                    // catalog sales price from StdSalg, and productsales the document unit price;
                    // for unknown items the two catalog values stay 0.
                    decimal vareliste = 0.00m;
                    decimal productsales = hvd_varepris_inv;
                    decimal productcip = 0.00m;
                    if (product_exist)
                    {
                        decimal.TryParse(Convert.ToString(varedt.Rows[0]["StdKostDiscount"]), out vareliste);
                        decimal.TryParse(Convert.ToString(varedt.Rows[0]["StdSalg"]), out productcip);
                    }

                    NewRow["list_price"] = vareliste;
                    NewRow["sales_price"] = productcip;

                    decimal CalCip = 0;
                    // The creditor setting picks the markup base: the document unit price for
                    // "cost_price", the list price for "list_price", and 0 for any other value.
                    if (Parameters.creditor_settings.cal_avance_from == "cost_price") CalCip = productsales;
                    else if (Parameters.creditor_settings.cal_avance_from == "list_price") CalCip = vareliste;

                    decimal Avance = 0;
                    // Markup percent is sales price over base minus one, times 100: sales 150 on
                    // base 100 gives 50; a zero base, including an unrecognised setting, gives
                    // 100.
                    if (CalCip != 0) Avance = (productcip / CalCip - 1) * 100;
                    else Avance = 100.00m;
                    NewRow["Avance"] = Avance;

                    // No article is linked, so the column is stored as a database null.
                    NewRow["art_id"] = DBNull.Value;

                    NewRow["Employee_id"] = 0;
                    // Links the line to the resolved work order only when an id above 0 was found;
                    // otherwise the project column is a database null and the type 0.
                    if (in_arbj_proj_hvd_id > 0)
                    {
                        NewRow["Proj_hvd_id"] = in_arbj_proj_hvd_id;
                        NewRow["arbj_proj_type"] = in_arbj_proj_type;
                    }
                    else
                    {
                        NewRow["Proj_hvd_id"] = DBNull.Value;
                        NewRow["arbj_proj_type"] = 0;
                    }
                    // Creation stamp uses local time and the current user id.
                    NewRow["c_date"] = DateTime.Now;
                    NewRow["c_by"] = Utilities.GlobalVar._CurrentUserId;
                    NewRow["tax_code"] = tax_code;

                    Igen_new_dt.Rows.Add(NewRow);
                    // Accepting after each add marks the row Unchanged, so its RowState does not
                    // show Added to later code.
                    Igen_new_dt.AcceptChanges();
                }
            }
            #endregion

            #region copy from creditnote
            // Credit-note section; it builds rows exactly like the invoice section except that the
            // quantity is negated before the sign rules run.
            if (oio_CreditNoteLine.CreditNoteLines != null)
            {
                ud_varenr = true;
                int in_arbj_proj_hvd_id = 0;
                int in_arbj_proj_type = 0;
                // Resolved again from the same order reference, so both sections link to the same
                // work order.
                Landaro.Functions.WoFunctions.GetWorkOrderValues(ref in_arbj_proj_type, ref in_arbj_proj_hvd_id,
                                    Landaro.Utilities.GlobalVar.start_char_oio_order_reference, Landaro.Utilities.GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                for (int i = 0; i < oio_CreditNoteLine.CreditNoteLines.Count; i++)
                {
                    //Get Product line item
                    DataTable varedt = new DataTable();

                    //Get Product line item
                    using (Landaro.DAL.db_conn db_events = new Landaro.DAL.db_conn())
                    {
                        // Same per-line catalog lookup by seller item ID as for invoice lines.
                        varedt = Landaro.DAL.db_products_func.get_product_by_no(oio_CreditNoteLine.CreditNoteLines[i].Item_SellersItem_ID, true, db_events.da, db_events.cn);
                    }

                    bool product_exist = false;
                    if (varedt.Rows.Count != 0) product_exist = true;

                    // Line numbers continue from where the invoice section stopped.
                    DataRow NewRow = Igen_new_dt.NewRow();
                    NewRow["Company"] = Utilities.GlobalVar.ActiveId;
                    NewRow["Hvd_id"] = hvd_id;
                    NewRow["BilagsType"] = hvd_bilagstype;
                    NewRow["BilagsNr"] = hvd_bilagsnr;
                    NewRow["LinieNr"] = linienr;
                    linienr++;
                    NewRow["LinieType"] = 1;
                    if (product_exist) NewRow["VareNr"] = varedt.Rows[0]["VareNr"].ToString();
                    else NewRow["VareNr"] = oio_CreditNoteLine.CreditNoteLines[i].Item_SellersItem_ID;

                    // Name first, description as fallback, as for invoice lines.
                    if (!string.IsNullOrEmpty(oio_CreditNoteLine.CreditNoteLines[i].Item_Name))
                        NewRow["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(
                            hvd_fakkundenr, hvd_krebilagsnr, hvd_kundreference, hvd_requisitionnumber, 1, product_no, oio_CreditNoteLine.CreditNoteLines[i].Item_Name);

                    else
                        NewRow["Betegnelse"] = Functions.PurchaseFunctions.BuildProductlineDescription(
                            hvd_fakkundenr, hvd_krebilagsnr, hvd_kundreference, hvd_requisitionnumber, 1, product_no, oio_CreditNoteLine.CreditNoteLines[i].Item_Description);

                    decimal hvd_antal = 0;
                    decimal.TryParse(oio_CreditNoteLine.CreditNoteLines[i].CreditedQuantity.Replace(".", ","), out hvd_antal);
                    // Credited quantities are stored negative: a credited 3 becomes -3.
                    hvd_antal = hvd_antal * -1;
                    NewRow["Antal"] = hvd_antal;

                    if (product_exist) NewRow["Enhed"] = varedt.Rows[0]["Enhedkøb"].ToString();
                    else NewRow["Enhed"] = "STK";

                    // Discount stays 0 for credit lines as well.
                    decimal hvd_linerabatpct_inv = 0;
                    NewRow["RabatPct"] = hvd_linerabatpct_inv;
                    decimal hvd_vareialt_inv = 0;
                    decimal.TryParse(oio_CreditNoteLine.CreditNoteLines[i].LineExtensionAmount.Replace(".", ","), out hvd_vareialt_inv);
                    // Same two-place rounding with halves away from zero.
                    hvd_vareialt_inv = Math.Round(hvd_vareialt_inv, 2, MidpointRounding.AwayFromZero);

                    decimal hvd_varepris_inv = 0;
                    decimal.TryParse(oio_CreditNoteLine.CreditNoteLines[i].Price_PriceAmount.Replace(".", ","), out hvd_varepris_inv);
                    // A negative price on a credit line flips the quantity back: credited 3 at
                    // price -10 ends as quantity 3 with price 10.
                    if (hvd_varepris_inv < 0)
                    {
                        hvd_varepris_inv = Math.Abs(hvd_varepris_inv);
                        hvd_antal = hvd_antal * -1;
                        NewRow["Antal"] = hvd_antal;
                    }

                    // The credit total follows the quantity's sign, so a normal credit of 30 is
                    // stored as -30.
                    if (hvd_antal < 0)
                        hvd_vareialt_inv = Math.Abs(hvd_vareialt_inv) * -1;
                    else
                        hvd_vareialt_inv = Math.Abs(hvd_vareialt_inv);
                    if (hvd_linerabatpct_inv > 0)
                    {
                        decimal rabat_vareialt_inv = Math.Round((hvd_vareialt_inv / 100) * hvd_linerabatpct_inv, 2, MidpointRounding.AwayFromZero);
                        hvd_vareialt_inv = Math.Round(hvd_vareialt_inv - rabat_vareialt_inv, 2, MidpointRounding.AwayFromZero);
                    }
                    NewRow["Pris"] = hvd_varepris_inv;
                    NewRow["Ialt"] = hvd_vareialt_inv;


                    // Shares the same VAT rate variable, so a rate picked up from the tax subtotal
                    // in the invoice section carries over here.
                    if (hvd_momspct_inv == 0) decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out hvd_momspct_inv);
                    NewRow["MomsPct"] = hvd_momspct_inv;

                    decimal hvd_vaeremoms_inv = 0;
                    // With Ialt -30 and 25 percent, the stored VAT is -7.5.
                    decimal.TryParse((hvd_vareialt_inv * (hvd_momspct_inv / 100)).ToString(), out hvd_vaeremoms_inv);
                    NewRow["Moms"] = hvd_vaeremoms_inv;


                    if (product_exist)
                    {
                        NewRow["VareMomsKode"] = varedt.Rows[0]["Kobsmomskode"].ToString();
                        NewRow["VareGruppe"] = varedt.Rows[0]["Gruppe"].ToString();
                        NewRow["ItemPrics"] = varedt.Rows[0]["StdKost"].ToString();
                    }

                    ////Attempt to add information from the account setup
                    try
                    {
                        // Account lookup and fallback follow the same rules as for invoice lines.
                        DataTable kontokonfiguration = new DataTable();

                        int varegruppe = 0;
                        if (product_exist) int.TryParse(varedt.Rows[0]["Gruppe"].ToString(), out varegruppe);

                        //Get account configuration
                        if (varegruppe != 0) kontokonfiguration = Landaro.DAL.DBKøbskonteringFunc.GetKøbskonteringskonti(varegruppe, hvd_fakkundegruppe);


                        //Get Kredconfiguration
                        Landaro.DAL.DBFaste dbFas = new Landaro.DAL.DBFaste();
                        // Fallback account for missing or unreadable posting accounts.
                        string fejlkonto = dbFas.GetfejlkontoKonto();

                        try
                        {
                            // Empty setup columns are replaced one by one with the fallback
                            // account.
                            if (kontokonfiguration.Rows.Count > 0)
                            {
                                NewRow["VareSalgsFinansNr"] = kontokonfiguration.Rows[0]["VareKøbFinansNr"];
                                NewRow["VareForbrugFinansNr"] = kontokonfiguration.Rows[0]["LagerRegFinansNr"];
                                NewRow["LagerFinansNr"] = kontokonfiguration.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(kontokonfiguration.Rows[0]["VareKøbFinansNr"]) == "") NewRow["VareSalgsFinansNr"] = fejlkonto;
                                if (Convert.ToString(kontokonfiguration.Rows[0]["LagerRegFinansNr"]) == "") NewRow["VareForbrugFinansNr"] = fejlkonto;
                                if (Convert.ToString(kontokonfiguration.Rows[0]["LagerFinansNr"]) == "") NewRow["LagerFinansNr"] = fejlkonto;
                            }
                            else
                            {
                                // No setup row puts the fallback in all three columns.
                                NewRow["VareSalgsFinansNr"] = fejlkonto;
                                NewRow["VareForbrugFinansNr"] = fejlkonto;
                                NewRow["LagerFinansNr"] = fejlkonto;
                            }
                        }
                        catch
                        {
                            // A read error also puts the fallback in all three columns.
                            NewRow["VareSalgsFinansNr"] = fejlkonto;
                            NewRow["VareForbrugFinansNr"] = fejlkonto;
                            NewRow["LagerFinansNr"] = fejlkonto;
                        }

                    }
                    catch
                    {
                    }
                    // Delivery date comes from the document issue date when present.
                    if (!string.IsNullOrEmpty(oio_document_settings.IssueDate)) NewRow["LeveringsDato"] = oio_document_settings.IssueDate;
                    // Catalog-only stock and transport fields, as for invoice lines.
                    if (product_exist)
                    {
                        NewRow["WeightPrEnhed"] = 0.00m;
                        NewRow["LagerKode"] = varedt.Rows[0]["Lagerkode"].ToString();
                        NewRow["Lokation"] = varedt.Rows[0]["Lokation"].ToString();
                        NewRow["IntrastatNr"] = 0;
                        NewRow["TransaktionsArt"] = "F";
                        NewRow["TransportMaade"] = varedt.Rows[0]["Transportmaade"].ToString();
                        NewRow["Lager"] = "";
                        NewRow["BatchNr"] = 0;
                        NewRow["SnBnKode"] = 0;
                    }
                    // Fixed starting values for every credit line.
                    NewRow["AfgiftPrEnhed"] = 0;
                    NewRow["EkspNr"] = "";
                    NewRow["StrTab"] = 0;
                    NewRow["StrKod"] = 0;

                    // Unknown items get product type 0.
                    if (product_exist) NewRow["Varetype"] = varedt.Rows[0]["VareType"].ToString();
                    else NewRow["Varetype"] = 0;

                    // Order and delivery quantities start at zero.
                    NewRow["HovedVareNr"] = "";
                    NewRow["OrdreAntal"] = 0;
                    NewRow["LevAntal"] = 0;
                    NewRow["RestAntal"] = 0;
                    NewRow["InColli"] = false;
                    NewRow["FakAntal"] = 0.00m;
                    NewRow["FlgseddelAntal"] = 0.00m;
                    NewRow["LevAntal_tmp"] = 0.00m;

                    // Markup inputs as for invoice lines, using the unsigned document price as the
                    // cost base.
                    decimal vareliste = 0.00m;
                    decimal productsales = hvd_varepris_inv;
                    decimal productcip = 0.00m;
                    if (product_exist)
                    {
                        decimal.TryParse(Convert.ToString(varedt.Rows[0]["StdKostDiscount"]), out vareliste);
                        decimal.TryParse(Convert.ToString(varedt.Rows[0]["StdSalg"]), out productcip);
                    }

                    NewRow["list_price"] = vareliste;
                    NewRow["sales_price"] = productcip;

                    decimal CalCip = 0;
                    // Same creditor setting choosing the markup base.
                    if (Parameters.creditor_settings.cal_avance_from == "cost_price") CalCip = productsales;
                    else if (Parameters.creditor_settings.cal_avance_from == "list_price") CalCip = vareliste;

                    decimal Avance = 0;
                    // Same markup formula; a zero base gives 100.
                    if (CalCip != 0) Avance = (productcip / CalCip - 1) * 100;
                    else Avance = 100.00m;
                    NewRow["Avance"] = Avance;

                    NewRow["art_id"] = DBNull.Value;

                    // Work-order link only when an id above 0 was resolved.
                    NewRow["Employee_id"] = 0;
                    if (in_arbj_proj_hvd_id > 0)
                    {
                        NewRow["Proj_hvd_id"] = in_arbj_proj_hvd_id;
                        NewRow["arbj_proj_type"] = in_arbj_proj_type;
                    }
                    else
                    {
                        NewRow["Proj_hvd_id"] = DBNull.Value;
                        NewRow["arbj_proj_type"] = 0;
                    }
                    // Local creation time and current user.
                    NewRow["c_date"] = DateTime.Now;
                    NewRow["c_by"] = Utilities.GlobalVar._CurrentUserId;
                    NewRow["tax_code"] = tax_code;

                    Igen_new_dt.Rows.Add(NewRow);
                    // Marks the just-added row Unchanged, as in the invoice section.
                    Igen_new_dt.AcceptChanges();
                }
            }
            #endregion

            #region Copy over allowancecharges
            // Allowance and charge entries become simple rows after all product lines, each
            // getting the next line number.
            if (oio_AllowanceCharge.AllowanceCharge != null)
            {
                foreach (AllowanceCharge_list line in oio_AllowanceCharge.AllowanceCharge)
                {
                    // Reset for every entry, so each row carries only its own amount, tax percent
                    // and reason.
                    decimal lineAmount = 0;
                    decimal tax_percent = 0;
                    string remark = "";

                    bool rabat = false;
                    // Only the text "true" or "false", in any case, parses; anything else leaves
                    // the flag false.
                    bool.TryParse(line.ChargeIndicator, out rabat);


                    decimal Amount = 0;
                    // Same dot-to-comma swap before parsing the amount and the tax percent.
                    decimal.TryParse(line.Amount.Replace(".", ","), out Amount);
                    lineAmount += Amount;
                    decimal.TryParse(line.TaxCategory_Percent.Replace(".", ","), out tax_percent);
                    // The reason text always ends with a newline before it is passed on as the
                    // row's remark.
                    remark += line.AllowanceChargeReason + Environment.NewLine;

                    // Entries whose amount parses as zero or negative produce no row and use no
                    // line number.
                    if (lineAmount > 0)
                    {

                        int linef = 0;
                        // The sign factor depends on document kind: on an invoice a true indicator
                        // gives 1 and false gives -1, on a credit note the reverse; invoice lines
                        // are checked first, so they decide when both kinds exist, and with
                        // neither the factor stays 0.
                        if (in_varenr && rabat) linef = 1;
                        else if (in_varenr && !rabat) linef = -1;
                        else if (ud_varenr && rabat) linef = -1;
                        else if (ud_varenr && !rabat) linef = 1;

                        // The simple row receives the header table, product_no, remark, sign
                        // factor, amount, tax percent and the current line number, then is added
                        // and accepted like the product lines.
                        Igen_new_dt.Rows.Add(simple_row_line(Igen_new_dt, dt_header, hvd_id, product_no, remark, linef, lineAmount, tax_percent, linienr));
                        Igen_new_dt.AcceptChanges();

                        // Advanced only after a row is added, keeping numbers consecutive.
                        linienr++;
                    }
                }
            }
            #endregion

            // Returns the table with all added rows already accepted, ordered invoice lines,
            // credit lines, then charges.
            return Igen_new_dt;
        }
    }
}
