/*
 * Turns the parsed lines of an incoming OIO invoice or credit note into purchase line rows: one
 * row per document line, plus one per positive allowance or charge. Header values are read once
 * from the first header row and copied onto every line: document id, type and number, tax code and
 * customer group. Each line's item is looked up as a product. A found product fills unit, VAT
 * code, group, stock and price fields, while a missing one leaves the seller's item ID and the
 * unit STK. Posting accounts come from the purchase account setup for the product group, with an
 * error account as fallback, and signs are set by document kind.
 */
#nullable disable
using System;
using System.Data;
using System.Linq;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using tax_code = Landaro.Utilities.EF.tax_code;
using Landaro.Functions;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        /// <summary>
        /// Reads the shared OIO line, credit note, allowance, tax and order reference data and
        /// returns the line table with all new rows appended. dt_header must hold at least one row,
        /// because only Rows[0] is read, and product_no is passed into every line description. Line
        /// numbers start at 0 and run on across invoice lines, credit note lines and allowance
        /// rows.
        /// </summary>
        static DataTable solar_add_lines_to_datatable(DataTable dt_header,string product_no) {

            int pid = 0;
            // A non-numeric id parses to 0, so the lines then carry Hvd_id 0.
            Int32.TryParse(dt_header.Rows[0]["id"].ToString(), out pid);
            int BilagsType = 4;
            Int32.TryParse((string)dt_header.Rows[0]["BilagsType"].ToString(), out BilagsType);
            int BilagsNr = 0;
            Int32.TryParse((string)dt_header.Rows[0]["BilagsNr"].ToString(), out BilagsNr);

            // The tax code starts at the finance default and is replaced only when the header
            // value parses as an integer; the same code is written onto every line in both loops.
            int tax_code = Parameters.finance_settings.default_no_vat;
            int parsed_tax_code;
            if (Int32.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out parsed_tax_code))
                tax_code = parsed_tax_code;

            int FakGruppe = 0;
            // FakGruppe is used, together with the product group, to look up the purchase posting
            // accounts.
            Int32.TryParse((string)dt_header.Rows[0]["FakKundeGruppe"].ToString(), out FakGruppe);
            // These four references are read as text once and fed into every line description.
            string FakNr = (string)Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
            string CreBilagsNr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
            string KundeReference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
            string requisition_number = (string)Convert.ToString(dt_header.Rows[0]["requisition_number"]);

            int LinieNr = 0;
            // Lines are added to the table returned for purchase id 0, so they share its column
            // layout; every column name written below must exist in it.
            DataTable dt_lines = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);
            bool da_invoice = false;
            bool da_credit = false;

            // moms_rate is a percentage shared by all lines. It starts at 25 and is taken from the
            // matching VAT code; a failed parse of vat_rate sets it to 0, which lets the per-line
            // fallback below read the document's tax percent.
            decimal moms_rate = 25;
            tax_code EFtax_code = InMemoryLists.VatCodes().Where(tc => tc.id == tax_code).FirstOrDefault();
            // EFtax_code comes from FirstOrDefault, so a tax_code with no matching VAT code keeps
            // the default rate.
            if (EFtax_code != null)
                decimal.TryParse(Convert.ToString(EFtax_code.vat_rate), out moms_rate);

            // da_invoice records that invoice lines were present; the allowance section later uses
            // it to choose signs.
            if (oio_InvoiceLine.InvoiceLines != null) {

                da_invoice = true;

                int project_type = 0;
                int project = 0;
                // project_type and project are filled by reference from the order reference ID,
                // using the configured start and split characters; a project above 0 links each
                // line to it further down.
                WoFunctions.GetWorkOrderValues(ref project_type, ref project, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                foreach (InvoiceLine_list item in oio_InvoiceLine.InvoiceLines) {

                    DataTable dt_product = new DataTable();
                    // A fresh connection is opened for each line's product lookup by seller item
                    // ID and disposed right after it.
                    using (DAL.db_conn db_Conn = new DAL.db_conn()) {
                        dt_product = db_products_func.get_product_by_no(item.Item_SellersItem_ID,true, db_Conn.da, db_Conn.cn);
                    }

                    bool da_product = false;
                    // A product counts as found when the lookup returns any row; only the first
                    // row is used.
                    if (dt_product.Rows.Count != 0)
                        da_product = true;

                    DataRow dr = dt_lines.NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["Hvd_id"] = pid;
                    dr["BilagsType"] = BilagsType;
                    dr["BilagsNr"] = BilagsNr;
                    dr["LinieNr"] = LinieNr;
                    LinieNr++;
                    dr["LinieType"] = 1;
                    if (da_product)
                        dr["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                    else
                        dr["VareNr"] = item.Item_SellersItem_ID;
                    // The description combines the header references, product_no and the item
                    // description of this line.
                    dr["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(FakNr, CreBilagsNr, KundeReference, requisition_number, 1, product_no, item.Item_Description);

                    decimal quan = 0;
                    // Dots in the quantity text are turned into commas before parsing with the
                    // current culture, so "12.50" is read as "12,50"; text that fails to parse
                    // gives 0.
                    decimal.TryParse(item.InvoicedQuantity.Replace(".", ","), out quan);
                    dr["Antal"] = quan;
                    if (da_product)
                        dr["Enhed"] = dt_product.Rows[0]["Enhedkøb"].ToString();
                    else
                        dr["Enhed"] = "STK";

                    decimal disc = 0;
                    dr["RabatPct"] = disc;

                    decimal nettoAmount = 0;
                    decimal.TryParse(item.LineExtensionAmount.Replace(".", ","), out nettoAmount);
                    // The line amount is rounded to two places with halves away from zero, so
                    // 10.005 becomes 10.01.
                    decimal nAmount = Math.Round(nettoAmount, 2, MidpointRounding.AwayFromZero);

                    decimal price = 0;
                    decimal.TryParse(item.Price_PriceAmount.Replace(".", ","), out price);
                    // A negative unit price is stored as positive and its sign moves onto the
                    // quantity: quantity 2 at price -50 becomes quantity -2 at price 50.
                    if (price < 0) {
                        price = Math.Abs(price);
                        quan = quan * -1;
                        dr["Antal"] = quan;
                    }

                    // The total then takes the quantity's sign whatever sign the document gave it,
                    // so a negative quantity yields a negative Ialt and any other quantity a
                    // non-negative one.
                    if (quan < 0)
                        nAmount = Math.Abs(nAmount) * -1;
                    else
                        nAmount = Math.Abs(nAmount);

                    if (disc > 0) {
                        decimal discAmount = Math.Round((nAmount / 100) * disc, 2, MidpointRounding.AwayFromZero);
                        nAmount = Math.Round((nAmount - discAmount), 2, MidpointRounding.AwayFromZero);
                    }

                    // When quantity times price does not match the total, the price is derived
                    // from the total. Example: 3 units at price 33.33 give 99.99, which does not
                    // match a total of 100, so the price becomes 100 / 3. A zero quantity keeps
                    // the parsed price.
                    if (quan != 0 && quan * price != nAmount)
                        price = nAmount / quan;

                    dr["Pris"] = price;
                    dr["Ialt"] = nAmount;

                    // Because moms_rate is shared, a rate read here from the document's tax
                    // subtotal stays in use for every later line, including the credit note loop.
                    if (moms_rate == 0)
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out moms_rate);

                    dr["MomsPct"] = moms_rate;
                    decimal momsAmount = 0;
                    // VAT is the signed total times the rate, so a total of -100 at 25 percent
                    // gives -25.
                    decimal.TryParse((nAmount * (moms_rate / 100)).ToString(), out momsAmount);
                    dr["Moms"] = momsAmount;
                    if (da_product) {
                        // Product VAT code, group and standard cost are written only for a found
                        // product; otherwise these columns are not set here.
                        dr["VareMomsKode"] = dt_product.Rows[0]["Kobsmomskode"].ToString();
                        dr["VareGruppe"] = dt_product.Rows[0]["Gruppe"].ToString();
                        dr["ItemPrics"] = dt_product.Rows[0]["StdKost"].ToString();
                    }
                    try {

                        DataTable dt = new DataTable();
                        int VareGruppe = 0;
                        if (da_product)
                            Int32.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out VareGruppe);

                        // Posting accounts are looked up only for a found product with a non-zero
                        // group; otherwise dt stays empty and every account goes to the error
                        // account.
                        if (VareGruppe != 0)
                            dt = DBKøbskonteringFunc.GetKøbskonteringskonti(VareGruppe, FakGruppe);

                        DBFaste o_dBFaste = new DBFaste();
                        // The error account is read inside the outer try, so if this read or the
                        // account lookup throws, the three account columns are left unset for this
                        // line.
                        string fejlKonto = o_dBFaste.GetfejlkontoKonto();
                        try {
                            // Each account takes the setup value, and any one that is empty is
                            // replaced on its own by the error account, so a setup with only
                            // LagerFinansNr filled still yields all three columns.
                            if (dt.Rows.Count > 0) {
                                dr["VareSalgsFinansNr"] = dt.Rows[0]["VareKøbFinansNr"];
                                dr["VareForbrugFinansNr"] = dt.Rows[0]["LagerRegFinansNr"];
                                dr["LagerFinansNr"] = dt.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(dt.Rows[0]["VareKøbFinansNr"]) == "")
                                    dr["VareSalgsFinansNr"] = fejlKonto;
                                if (Convert.ToString(dt.Rows[0]["LagerRegFinansNr"]) == "")
                                    dr["VareForbrugFinansNr"] = fejlKonto;
                                if (Convert.ToString(dt.Rows[0]["LagerFinansNr"]) == "")
                                    dr["LagerFinansNr"] = fejlKonto;
                            } else {
                                dr["VareSalgsFinansNr"] = fejlKonto;
                                dr["VareForbrugFinansNr"] = fejlKonto;
                                dr["LagerFinansNr"] = fejlKonto;
                            }
                        } catch {
                            // An exception while copying the accounts, such as a missing column,
                            // sets all three to the error account.
                            dr["VareSalgsFinansNr"] = fejlKonto;
                            dr["VareForbrugFinansNr"] = fejlKonto;
                            dr["LagerFinansNr"] = fejlKonto;
                        }
                    } catch {

                    }
                    // The delivery date is the document issue date and is written only when that
                    // date is non-empty.
                    if (!String.IsNullOrEmpty(oio_document_settings.IssueDate))
                        dr["LeveringsDato"] = oio_document_settings.IssueDate;

                    // Stock and transport fields come from a found product only, while the fields
                    // after this block are set for every line.
                    if (da_product) {
                        dr["WeightPrEnhed"] = 0.00m;
                        dr["LagerKode"] = dt_product.Rows[0]["Lagerkode"].ToString();
                        dr["Lokation"] = dt_product.Rows[0]["Lokation"].ToString();
                        dr["IntrastatNr"] = 0;
                        dr["TransaktionsArt"] = "F";
                        dr["TransportMaade"] = dt_product.Rows[0]["Transportmaade"].ToString();
                        dr["Lager"] = "";
                        dr["BatchNr"] = 0;
                        dr["SnBnKode"] = 0;
                    }
                    dr["AfgiftPrEnhed"] = 0;
                    dr["EkspNr"] = "";

                    dr["StrTab"] = 0;
                    dr["StrKod"] = 0;
                    if (da_product) dr["Varetype"] = dt_product.Rows[0]["VareType"].ToString();
                    else dr["Varetype"] = 0;

                    dr["HovedVareNr"] = "";

                    dr["OrdreAntal"] = 0;
                    dr["LevAntal"] = 0;
                    dr["RestAntal"] = 0;
                    dr["InColli"] = false;
                    dr["FakAntal"] = 0.00m;
                    dr["FlgseddelAntal"] = 0.00m;
                    dr["LevAntal_tmp"] = 0.00m;
                    decimal list_price = 0.00m;
                    // The cost price is the final unit price from above, after the sign and total
                    // adjustments.
                    decimal cost_price = price;
                    decimal sales_price = 0.00m;
                    if (da_product) {
                        decimal.TryParse(Convert.ToString(dt_product.Rows[0]["StdKostDiscount"]), out list_price);
                        decimal.TryParse(Convert.ToString(dt_product.Rows[0]["StdSalg"]), out sales_price);
                    }
                    dr["list_price"] = list_price;
                    dr["sales_price"] = sales_price;

                    decimal avg_price_from = 0;
                    // The margin base follows the creditor setting: either the line's cost price
                    // or the product's list price; any other setting leaves the base at 0.
                    if (Parameters.creditor_settings.cal_avance_from == "cost_price") avg_price_from = cost_price;
                    else if (Parameters.creditor_settings.cal_avance_from == "list_price") avg_price_from = list_price;

                    decimal avance = 0;
                    // Avance is the markup of sales price over the base, in percent: sales 100
                    // over base 80 gives (100 / 80 - 1) * 100 = 25. A base of 0, as for a missing
                    // product with the list price setting, gives 100.
                    if (avg_price_from != 0.00m) avance = ((sales_price / avg_price_from) - 1) * 100;
                    else avance = 100.00m;
                    dr["Avance"] = avance;

                    dr["art_id"] = DBNull.Value;
                    dr["Employee_id"] = 0;
                    // A positive project from the order reference links the line to that project
                    // and its type; otherwise the link is null and the type is 0.
                    if (project > 0) {
                        dr["Proj_hvd_id"] = project;
                        dr["arbj_proj_type"] = project_type;
                    } else {
                        dr["Proj_hvd_id"] = DBNull.Value;
                        dr["arbj_proj_type"] = 0;
                    }
                    dr["c_date"] = DateTime.Now;
                    dr["c_by"] = GlobalVar._CurrentUserId;
                    dr["tax_code"] = tax_code;

                    dt_lines.Rows.Add(dr);
                    // Each row is committed as soon as it is added, so the returned table holds it
                    // as Unchanged rather than Added.
                    dt_lines.AcceptChanges();
                }
            }

            // Credit note lines fill rows the same way as invoice lines, except where noted below;
            // da_credit feeds the allowance signs.
            if (oio_CreditNoteLine.CreditNoteLines != null) {

                da_credit = true;

                int project_type = 0;
                int project = 0;
                // The order reference is read again here, so a document holding both line kinds
                // puts the same project on both.
                WoFunctions.GetWorkOrderValues(ref project_type, ref project, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                foreach (CreditNoteLine item in oio_CreditNoteLine.CreditNoteLines) {

                    DataTable dt_product = new DataTable();
                    using (DAL.db_conn db_Conn = new DAL.db_conn()) {
                        dt_product = db_products_func.get_product_by_no(item.Item_SellersItem_ID,true, db_Conn.da, db_Conn.cn);
                    }

                    bool da_product = false;
                    if (dt_product.Rows.Count != 0)
                        da_product = true;

                    DataRow dr = dt_lines.NewRow();
                    dr["Company"] = GlobalVar.ActiveId;
                    dr["Hvd_id"] = pid;
                    dr["BilagsType"] = BilagsType;
                    dr["BilagsNr"] = BilagsNr;
                    dr["LinieNr"] = LinieNr;
                    LinieNr++;
                    dr["LinieType"] = 1;
                    if (da_product)
                        dr["VareNr"] = dt_product.Rows[0]["VareNr"].ToString();
                    else
                        dr["VareNr"] = item.Item_SellersItem_ID;
                    dr["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(FakNr, CreBilagsNr, KundeReference, requisition_number, 1, product_no, item.Item_Description);

                    decimal quan = 0;
                    decimal.TryParse(item.CreditedQuantity.Replace(".", ","), out quan);
                    // Credited quantities are negated: a credit of 2 units becomes -2 and, by the
                    // sign rule below, gets a negative total.
                    quan = quan * -1;
                    dr["Antal"] = quan;
                    if (da_product)
                        dr["Enhed"] = dt_product.Rows[0]["Enhedkøb"].ToString();
                    else
                        dr["Enhed"] = "STK";

                    decimal disc = 0;
                    dr["RabatPct"] = disc;

                    decimal nettoAmount = 0;
                    decimal.TryParse(item.LineExtensionAmount.Replace(".", ","), out nettoAmount);
                    decimal nAmount = Math.Round(nettoAmount, 2, MidpointRounding.AwayFromZero);

                    decimal price = 0;
                    decimal.TryParse(item.Price_PriceAmount.Replace(".", ","), out price);
                    // A negative credited price flips the quantity back, so quantity 2 at price
                    // -50 ends as quantity 2 at price 50 with a positive total.
                    if (price < 0) {
                        price = Math.Abs(price);
                        quan = quan * -1;
                        dr["Antal"] = quan;
                    }

                    if (quan < 0)
                        nAmount = Math.Abs(nAmount) * -1;
                    else
                        nAmount = Math.Abs(nAmount);

                    if (disc > 0) {
                        decimal discAmount = Math.Round((nAmount / 100) * disc, 2, MidpointRounding.AwayFromZero);
                        nAmount = Math.Round((nAmount - discAmount), 2, MidpointRounding.AwayFromZero);
                    }

                    // Unlike the invoice loop, the price is not derived from the total here, so
                    // Pris keeps the parsed document price.
                    dr["Pris"] = price;
                    dr["Ialt"] = nAmount;

                    if (moms_rate == 0)
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out moms_rate);

                    dr["MomsPct"] = moms_rate;
                    decimal momsAmount = 0;
                    decimal.TryParse((nAmount * (moms_rate / 100)).ToString(), out momsAmount);
                    dr["Moms"] = momsAmount;
                    if (da_product) {
                        dr["VareMomsKode"] = dt_product.Rows[0]["Kobsmomskode"].ToString();
                        dr["VareGruppe"] = dt_product.Rows[0]["Gruppe"].ToString();
                        dr["ItemPrics"] = dt_product.Rows[0]["StdKost"].ToString();
                    }
                    try {

                        DataTable dt = new DataTable();
                        int VareGruppe = 0;
                        if (da_product)
                            Int32.TryParse(dt_product.Rows[0]["Gruppe"].ToString(), out VareGruppe);

                        if (VareGruppe != 0)
                            dt = DBKøbskonteringFunc.GetKøbskonteringskonti(VareGruppe, FakGruppe);

                        DBFaste o_dBFaste = new DBFaste();
                        string fejlKonto = o_dBFaste.GetfejlkontoKonto();
                        try {
                            if (dt.Rows.Count > 0) {
                                dr["VareSalgsFinansNr"] = dt.Rows[0]["VareKøbFinansNr"];
                                dr["VareForbrugFinansNr"] = dt.Rows[0]["LagerRegFinansNr"];
                                dr["LagerFinansNr"] = dt.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(dt.Rows[0]["VareKøbFinansNr"]) == "")
                                    dr["VareSalgsFinansNr"] = fejlKonto;
                                if (Convert.ToString(dt.Rows[0]["LagerRegFinansNr"]) == "")
                                    dr["VareForbrugFinansNr"] = fejlKonto;
                                if (Convert.ToString(dt.Rows[0]["LagerFinansNr"]) == "")
                                    dr["LagerFinansNr"] = fejlKonto;
                            } else {
                                dr["VareSalgsFinansNr"] = fejlKonto;
                                dr["VareForbrugFinansNr"] = fejlKonto;
                                dr["LagerFinansNr"] = fejlKonto;
                            }
                        } catch {
                            dr["VareSalgsFinansNr"] = fejlKonto;
                            dr["VareForbrugFinansNr"] = fejlKonto;
                            dr["LagerFinansNr"] = fejlKonto;
                        }
                    } catch {

                    }
                    if (!String.IsNullOrEmpty(oio_document_settings.IssueDate))
                        dr["LeveringsDato"] = oio_document_settings.IssueDate;

                    if(da_product) { 
                        dr["WeightPrEnhed"] = 0.00m;
                        dr["LagerKode"] = dt_product.Rows[0]["Lagerkode"].ToString();
                        dr["Lokation"] = dt_product.Rows[0]["Lokation"].ToString();
                        dr["IntrastatNr"] = 0;
                        dr["TransaktionsArt"] = "F";
                        dr["TransportMaade"] = dt_product.Rows[0]["Transportmaade"].ToString();
                        dr["Lager"] = "";
                        dr["BatchNr"] = 0;
                        dr["SnBnKode"] = 0;
                    }
                    dr["AfgiftPrEnhed"] = 0;
                    dr["EkspNr"] = "";

                    dr["StrTab"] = 0;
                    dr["StrKod"] = 0;
                    if (da_product) dr["Varetype"] = dt_product.Rows[0]["VareType"].ToString();
                    else dr["Varetype"] = 0;
                    dr["HovedVareNr"] = "";

                    dr["OrdreAntal"] = 0;
                    dr["LevAntal"] = 0;
                    dr["RestAntal"] = 0;
                    dr["InColli"] = false;
                    dr["FakAntal"] = 0.00m;
                    dr["FlgseddelAntal"] = 0.00m;
                    dr["LevAntal_tmp"] = 0.00m;
                    decimal list_price = 0.00m;
                    decimal cost_price = price;
                    decimal sales_price = 0.00m;
                    if (da_product) {
                        decimal.TryParse(Convert.ToString(dt_product.Rows[0]["StdKostDiscount"]), out list_price);
                        decimal.TryParse(Convert.ToString(dt_product.Rows[0]["StdSalg"]), out sales_price);
                    }
                    dr["list_price"] = list_price;
                    dr["sales_price"] = sales_price;

                    decimal avg_price_from = 0;
                    if (Parameters.creditor_settings.cal_avance_from == "cost_price") avg_price_from = cost_price;
                    else if (Parameters.creditor_settings.cal_avance_from == "list_price") avg_price_from = list_price;

                    decimal avance = 0;
                    if (avg_price_from != 0.00m) avance = ((sales_price / avg_price_from) - 1) * 100;
                    else avance = 100.00m;
                    dr["Avance"] = avance;

                    dr["art_id"] = DBNull.Value;
                    dr["Employee_id"] = 0;
                    if (project > 0) {
                        dr["Proj_hvd_id"] = project;
                        dr["arbj_proj_type"] = project_type;
                    } else {
                        dr["Proj_hvd_id"] = DBNull.Value;
                        dr["arbj_proj_type"] = 0;
                    }
                    dr["c_date"] = DateTime.Now;
                    dr["c_by"] = GlobalVar._CurrentUserId;
                    dr["tax_code"] = tax_code;

                    dt_lines.Rows.Add(dr);
                    dt_lines.AcceptChanges();
                }
            }

            if (oio_AllowanceCharge.AllowanceCharge != null) {
                // Each allowance or charge entry yields at most one extra line; amount, percent
                // and reason are declared inside the loop, so they start fresh for every entry.
                foreach (AllowanceCharge_list AllowanceCharge in oio_AllowanceCharge.AllowanceCharge) {
                    decimal charge_amount = 0;
                    decimal charge_percent = 0;
                    string charge_reason = "";
                    bool ChargeIndicator = false;
                    // ChargeIndicator accepts "true" or "false" in any letter case; any other text
                    // leaves it false, and the entry is then treated as an allowance.
                    bool.TryParse(AllowanceCharge.ChargeIndicator, out ChargeIndicator);

                    decimal amount = 0;
                    // The amount is parsed like the line amounts, and a zero, negative or
                    // unparsable amount adds no line.
                    decimal.TryParse(AllowanceCharge.Amount.Replace(".", ","), out amount);
                    charge_amount = charge_amount + amount;

                    decimal.TryParse(AllowanceCharge.TaxCategory_Percent.Replace(".", ","), out charge_percent);
                    // The reason gets a trailing newline and is passed on as the line text.
                    charge_reason = charge_reason + AllowanceCharge.AllowanceChargeReason + Environment.NewLine;

                    if (charge_amount > 0) {
                        int multi = 0;

                        // On an invoice, a charge adds (+1) and an allowance subtracts (-1); on a
                        // credit note both are reversed. The invoice test comes first, so a
                        // document with both line kinds is signed as an invoice, and with neither,
                        // multi stays 0.
                        if (da_invoice && ChargeIndicator)
                            multi = 1;
                        else if (da_invoice && !ChargeIndicator)
                            multi = -1;
                        else if (da_credit && ChargeIndicator)
                            multi = -1;
                        else if (da_credit && !ChargeIndicator)
                            multi = 1;

                        // The row is built from the header, reason, sign, amount, tax percent and
                        // current line number, then committed like the product rows.
                        dt_lines.Rows.Add(simple_row_line(dt_lines, dt_header, pid, product_no, charge_reason, multi, charge_amount, charge_percent, LinieNr));
                        dt_lines.AcceptChanges();
                        // The counter advances only when a row was added, so line numbers stay
                        // contiguous after the product lines.
                        LinieNr++;
                    }
                }
            }

            // The returned table holds the rows from the id 0 lookup followed by every row added
            // here, in line number order.
            return dt_lines;
        }
    }
}
