/*
 * Turns the parsed lines of an OIO invoice or credit note into rows of a purchase-line DataTable
 * and returns that table. Header values such as the document id, voucher type and number, tax code
 * and customer group come from the first row of dt_header. The line data comes from members shared
 * with the rest of the partial class rather than from parameters: invoice lines, credit-note
 * lines, allowance/charge entries, the tax total, the order reference and the document settings.
 * Item lines are numbered first, and allowance/charge rows continue the same counter after them.
 */
using System;
using System.Data;
using System.Linq;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.ProductEnities;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        /// <summary>
        ///  Builds the purchase lines from the OIO document, one line per document line
        /// </summary>
        static DataTable AO_add_lines_to_datatable_EF(DataTable dt_header, string product_no, bool do_db_insert)
        {
            // get more headerfields
            int hvd_id = 0;
            // If the id cannot be parsed, TryParse leaves hvd_id at 0, so every row is tied to
            // header id 0.
            Int32.TryParse(dt_header.Rows[0]["id"].ToString(), out hvd_id);
            int bilags_type = 4;
            // A failed TryParse sets the out value to 0, so the explicit reassignment is what
            // keeps the default voucher type 4.
            if (!Int32.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out bilags_type)) bilags_type = 4;
            int bilags_nr = 0;
            Int32.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out bilags_nr);
            int tax_code = Parameters.finance_settings.default_no_vat;
            // The same TryParse-resets-to-0 behaviour applies here, so a missing or non-numeric
            // tax_code falls back to the configured no-VAT code.
            if (!Int32.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out tax_code)) tax_code = Parameters.finance_settings.default_no_vat;
            int kunde_gruppe = 0;
            Int32.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out kunde_gruppe);
            string fak_Kunde_nr = Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
            string kre_bilags_nr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
            string kunde_reference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
            string requisition_number = Convert.ToString(dt_header.Rows[0]["requisition_number"]);
            // A single counter shared by invoice lines, credit-note lines and allowance/charge
            // rows, so their LinieNr values never repeat within one call.
            int line_no = 0;
            // get dt definition for new lines
            DataTable dt = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);
            // These flags record which document kind produced lines, and the allowance/charge
            // section uses them to choose the sign of each extra row.
            bool invoice = false;
            bool creditMemo = false;
            // default vat%
            decimal defaultVatPct = 25;
            var dv = InMemoryLists.VatCodes().Where(tc => tc.id == tax_code);
            Landaro.Utilities.EF.tax_code id = dv.FirstOrDefault();
            // The rate comes from the first VAT code whose id matches tax_code. If the rate does
            // not parse, defaultVatPct becomes 0, and the per-line code then takes the percentage
            // from the document's tax total instead.
            decimal.TryParse(Convert.ToString(id.vat_rate), out defaultVatPct); // vat as int pct value

            // Invoice lines are only processed when the shared invoice-line list has been filled;
            // otherwise this whole section is skipped.
            if (oio_InvoiceLine.InvoiceLines != null)
            {
                invoice = true;
                int wo_id = 0;
                int arbj_proj_type = 0;
                // The work order id and project type are filled by reference from the document's
                // order reference using the configured start and split characters. If wo_id stays
                // 0, each row gets a DBNull project further down.
                WoFunctions.GetWorkOrderValues(ref arbj_proj_type, ref wo_id,
  Landaro.Utilities.GlobalVar.start_char_oio_order_reference,
  Landaro.Utilities.GlobalVar.split_char_oio_order_reference,
  oio_OrderReference.ID);
                foreach (InvoiceLine_list line in oio_InvoiceLine.InvoiceLines)
                {
                    // Invoice lines resolve the seller's item number through the in-memory static
                    // product list. When nothing is found, the row keeps the seller's own item
                    // number and the unit STK.
                    product_static_list product = ProductTools.GetStaticProductByNo(line.Item_SellersItem_ID, true, "AO_add_lines_to_datatable_EF");
                    bool product_found = false;
                    if (product != null) product_found = true;

                    DataRow nr = dt.NewRow();
                    nr["Company"] = GlobalVar.ActiveId;
                    nr["Hvd_id"] = hvd_id;
                    nr["BilagsType"] = bilags_type;
                    nr["BilagsNr"] = bilags_nr;
                    // LinieNr takes the value before the increment, so the first row is 0, the
                    // next 1, and so on.
                    nr["LinieNr"] = line_no;
                    line_no++;
                    nr["LinieType"] = 1;
                    if (product_found) nr["VareNr"] = product.VareNr; else nr["VareNr"] = line.Item_SellersItem_ID;
                    nr["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(fak_Kunde_nr, kre_bilags_nr, kunde_reference, requisition_number, 1, product_no, line.Item_Description);
                    decimal qty = 0;
                    // The dot is swapped for a comma before parsing with the current culture,
                    // which assumes a culture whose decimal separator is a comma. For example,
                    // "12.50" becomes "12,50" and parses as 12.5; a failed parse leaves 0.
                    decimal.TryParse(line.InvoicedQuantity.Replace(".", ","), out qty);
                    nr["Antal"] = qty;
                    if (product_found) nr["Enhed"] = product.Enhedkøb; else nr["Enhed"] = "STK";
                    decimal discount = 0;
                    nr["RabatPct"] = discount;

                    decimal lineSum = 0;
                    decimal.TryParse(line.LineExtensionAmount.Replace(".", ","), out lineSum);
                    // The line amount is rounded to two decimals, with midpoints going away from
                    // zero, before the sign and price checks use it.
                    lineSum = Math.Round(lineSum, 2, MidpointRounding.AwayFromZero);
                    decimal pris = 0;
                    decimal.TryParse(line.Price_PriceAmount.Replace(".", ","), out pris);
                    // A negative unit price is stored as positive and its sign is moved to the
                    // quantity. For example, qty 2 at price -50 becomes qty -2 at price 50.
                    if (pris < 0)
                    {
                        pris = Math.Abs(pris);
                        qty = qty * -1;
                        nr["Antal"] = qty;
                    }
                    // The line total always takes the sign of the quantity, whatever sign the
                    // document gave it. Continuing the example, 100 with qty -2 becomes -100.
                    if (qty < 0) lineSum = Math.Abs(lineSum) * -1; else lineSum = Math.Abs(lineSum);
                    if (discount > 0)
                    {
                        decimal discountValue = Math.Round((lineSum / 100 * discount), 2, MidpointRounding.AwayFromZero);
                        lineSum = Math.Round((lineSum - discountValue), 2, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        // When quantity times price does not match the rounded line total, the
                        // unit price is recomputed from the total. For example, qty 3, price 33.33
                        // and total 100.00 give Pris 33.3333…, so Pris × Antal equals Ialt.
                        if (qty != 0 && qty * pris != lineSum) pris = lineSum / qty;
                    }

                    nr["Pris"] = pris;
                    nr["Ialt"] = lineSum;
                    // This fallback updates the variable shared across all lines. Once a non-zero
                    // percentage has been read from the tax total, later lines reuse it without
                    // reparsing.
                    if (defaultVatPct == 0) decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out defaultVatPct);
                    nr["MomsPct"] = defaultVatPct;
                    decimal vatValue = 0;
                    // VAT is the signed line total times the percentage over 100. For example,
                    // -100 at 25 % gives -25, so credited lines carry negative VAT.
                    decimal.TryParse((lineSum * (defaultVatPct / 100)).ToString(), out vatValue);
                    nr["Moms"] = vatValue;
                    if (product_found)
                    {
                        nr["VareMomsKode"] = product.Kobsmomskode;
                        nr["VareGruppe"] = product.Gruppe;
                        nr["ItemPrics"] = product.StdKost;
                    }
                    // now find the financecodes
                    try
                    {
                        System.Data.DataTable dt_purch_acc = new DataTable();
                        int purch_acc_group = 0;
                        if (product_found) Int32.TryParse(Convert.ToString(product.Gruppe), out purch_acc_group);
                        // The account lookup only runs for products with a non-zero group.
                        // Otherwise dt_purch_acc stays empty and all three accounts fall through
                        // to the error account.
                        if (purch_acc_group != 0) dt_purch_acc = DBKøbskonteringFunc.GetKøbskonteringskonti(purch_acc_group, kunde_gruppe);
                        DBFaste db = new DBFaste();
                        string fejlkontoKonto = db.GetfejlkontoKonto();
                        try
                        {
                            // Only the first returned account row is used. Each of the three
                            // account columns that is empty is replaced individually by the error
                            // account.
                            if (dt_purch_acc.Rows.Count > 0)
                            {
                                nr["VareSalgsFinansNr"] = dt_purch_acc.Rows[0]["VareKøbFinansNr"];
                                nr["VareForbrugFinansNr"] = dt_purch_acc.Rows[0]["LagerRegFinansNr"];
                                nr["LagerFinansNr"] = dt_purch_acc.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(dt_purch_acc.Rows[0]["VareKøbFinansNr"]) == "") nr["VareSalgsFinansNr"] = fejlkontoKonto;
                                if (Convert.ToString(dt_purch_acc.Rows[0]["LagerRegFinansNr"]) == "") nr["VareForbrugFinansNr"] = fejlkontoKonto;
                                if (Convert.ToString(dt_purch_acc.Rows[0]["LagerFinansNr"]) == "") nr["LagerFinansNr"] = fejlkontoKonto;

                            }
                            else
                            {
                                nr["VareSalgsFinansNr"] = fejlkontoKonto;
                                nr["VareForbrugFinansNr"] = fejlkontoKonto;
                                nr["LagerFinansNr"] = fejlkontoKonto;
                            }
                        }
                        catch
                        {
                            nr["VareSalgsFinansNr"] = fejlkontoKonto;
                            nr["VareForbrugFinansNr"] = fejlkontoKonto;
                            nr["LagerFinansNr"] = fejlkontoKonto;
                        }
                    }
                    catch
                    {
                    }
                    // The issue date string is copied as is into the delivery date, and only when
                    // it is present.
                    if (!string.IsNullOrEmpty(oio_document_settings.IssueDate)) nr["LeveringsDato"] = oio_document_settings.IssueDate;
                    if (product_found)
                    {
                        nr["WeightPrEnhed"] = 0.00M;
                        nr["LagerKode"] = product.Lagerkode;
                        nr["Lokation"] = product.Lokation;
                        nr["IntrastatNr"] = 0;
                        nr["TransaktionsArt"] = "F";
                        nr["TransportMaade"] = product.Transportmaade;
                        nr["Lager"] = "";
                        nr["BatchNr"] = 0;
                        nr["SnBnKode"] = 0;
                    }
                    nr["AfgiftPrEnhed"] = 0;
                    nr["EkspNr"] = "";
                    nr["StrTab"] = 0;
                    nr["StrKod"] = 0;
                    if (product_found) nr["Varetype"] = product.VareType; else nr["Varetype"] = 0;
                    nr["HovedVareNr"] = "";
                    nr["OrdreAntal"] = 0;
                    nr["LevAntal"] = 0;
                    nr["RestAntal"] = 0;
                    nr["InColli"] = false;
                    nr["FakAntal"] = 0.00M;
                    nr["FlgseddelAntal"] = 0.00M;
                    nr["LevAntal_tmp"] = 0.00M;
                    decimal list_price = 0.00M;
                    // The cost price is the unit price after the sign and total adjustments above,
                    // not the raw price from the document.
                    decimal cost_price = pris;
                    decimal sales_price = 0.00M;
                    if (product_found)
                    {
                        decimal.TryParse(Convert.ToString(product.StdKostDiscount), out list_price);
                        decimal.TryParse(Convert.ToString(product.StdSalg), out sales_price);

                    }
                    nr["list_price"] = list_price;
                    nr["sales_price"] = sales_price;

                    decimal basePrice = 0.00M;
                    // The margin base depends on the creditor setting. Any value other than
                    // "cost_price" or "list_price" leaves the base at 0.
                    if (creditor_settings.cal_avance_from == "cost_price") basePrice = cost_price;
                    else if (creditor_settings.cal_avance_from == "list_price") basePrice = list_price;
                    decimal calAvancePct = 0.00M;
                    // The margin is the sales price relative to the base. For example, sales 150
                    // on base 100 gives ((150/100)-1)×100 = 50. A zero base, including products
                    // that were not found, gives a fixed 100.
                    if (basePrice != 0)
                        calAvancePct = ((sales_price / basePrice) - 1) * 100;
                    else calAvancePct = 100.00M;
                    nr["Avance"] = calAvancePct;
                    nr["art_id"] = System.DBNull.Value;
                    nr["Employee_id"] = 0;
                    if (wo_id > 0)
                    {
                        nr["Proj_hvd_id"] = wo_id;
                        nr["arbj_proj_type"] = arbj_proj_type;
                    }
                    else
                    {
                        nr["Proj_hvd_id"] = System.DBNull.Value;
                        nr["arbj_proj_type"] = 0;

                    }
                    nr["c_date"] = DateTime.Now;
                    nr["c_by"] = GlobalVar._CurrentUserId;
                    nr["tax_code"] = tax_code;
                    dt.Rows.Add(nr);
                    // AcceptChanges after each Add marks the new row as Unchanged rather than
                    // Added, so the returned rows do not appear as pending inserts to change
                    // tracking.
                    dt.AcceptChanges();
                }
            }

            // Credit-note lines are handled independently of invoice lines. If both lists are
            // present, both sets of rows are added and both flags end up true.
            if (oio_CreditNoteLine.CreditNoteLines != null)
            {
                creditMemo = true;
                int wo_id = 0;
                int arbj_proj_type = 0;
                WoFunctions.GetWorkOrderValues(ref arbj_proj_type, ref wo_id,
Landaro.Utilities.GlobalVar.start_char_oio_order_reference,
Landaro.Utilities.GlobalVar.split_char_oio_order_reference,
oio_OrderReference.ID);
                foreach (CreditNoteLine line in oio_CreditNoteLine.CreditNoteLines)
                {
                    DataTable dt_temp = new DataTable();
                    // Unlike invoice lines, credit-note lines look up each product with its own
                    // database query. The product fields are then read as column strings from the
                    // first returned row.
                    using (db_conn conn = new db_conn())
                    {
                        dt_temp = db_products_func.get_product_by_no(line.Item_SellersItem_ID, true, conn.da, conn.cn);
                    }
                    bool product_found = false;
                    if (dt_temp.Rows.Count != 0) product_found = true;
                    DataRow nr = dt.NewRow();
                    nr["Company"] = GlobalVar.ActiveId;
                    nr["Hvd_id"] = hvd_id;
                    nr["BilagsType"] = bilags_type;
                    nr["BilagsNr"] = bilags_nr;
                    nr["LinieNr"] = line_no;
                    line_no++;
                    nr["LinieType"] = 1;
                    if (product_found) nr["VareNr"] = dt_temp.Rows[0]["VareNr"].ToString(); else nr["VareNr"] = line.Item_SellersItem_ID;
                    nr["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(fak_Kunde_nr, kre_bilags_nr, kunde_reference, requisition_number, 1, product_no, line.Item_Description);
                    decimal qty = 0;
                    decimal.TryParse(line.CreditedQuantity.Replace(".", ","), out qty);
                    // Credited quantities are stored as negative. For example, 2 credited becomes
                    // -2, so the total and VAT below come out negative as well.
                    qty = qty * -1;
                    nr["Antal"] = qty;
                    if (product_found) nr["Enhed"] = dt_temp.Rows[0]["Enhedkøb"].ToString(); else nr["Enhed"] = "STK";
                    decimal discount = 0;
                    nr["RabatPct"] = discount;
                    decimal lineSum = 0;
                    decimal.TryParse(line.LineExtensionAmount.Replace(".", ","), out lineSum);
                    lineSum = Math.Round(lineSum, 2, MidpointRounding.AwayFromZero);
                    decimal pris = 0;
                    decimal.TryParse(line.Price_PriceAmount.Replace(".", ","), out pris);
                    // A negative price on a credit line flips the already negated quantity back to
                    // positive. The later sign rule then makes the line total positive too.
                    if (pris < 0)
                    {
                        pris = Math.Abs(pris);
                        qty = qty * -1;
                        nr["Antal"] = qty;
                    }
                    if (qty < 0) lineSum = Math.Abs(lineSum) * -1; else lineSum = Math.Abs(lineSum);
                    if (discount > 0)
                    {
                        decimal discountValue = Math.Round((lineSum / 100 * discount), 2, MidpointRounding.AwayFromZero);
                        lineSum = Math.Round((lineSum - discountValue), 2, MidpointRounding.AwayFromZero);
                    }
                    nr["Pris"] = pris;
                    nr["Ialt"] = lineSum;
                    if (defaultVatPct == 0) decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out defaultVatPct);
                    nr["MomsPct"] = defaultVatPct;
                    decimal vatValue = 0;
                    decimal.TryParse((lineSum * (defaultVatPct / 100)).ToString(), out vatValue);
                    nr["Moms"] = vatValue;
                    if (product_found)
                    {
                        nr["VareMomsKode"] = dt_temp.Rows[0]["Kobsmomskode"].ToString();
                        nr["VareGruppe"] = dt_temp.Rows[0]["Gruppe"].ToString();
                        nr["ItemPrics"] = dt_temp.Rows[0]["StdKost"].ToString();
                    }
                    if (product_found)
                    {
                        nr["VareMomsKode"] = dt_temp.Rows[0]["Kobsmomskode"].ToString();
                        nr["VareGruppe"] = dt_temp.Rows[0]["Gruppe"].ToString();
                        nr["ItemPrics"] = dt_temp.Rows[0]["StdKost"].ToString();
                    }
                    // now find the financecodes
                    try
                    {
                        System.Data.DataTable dt_purch_acc = new DataTable();
                        int purch_acc_group = 0;
                        // The product group is parsed from the row's Gruppe column. A non-numeric
                        // or zero group skips the account lookup and leads to the error account.
                        if (product_found) Int32.TryParse(dt_temp.Rows[0]["Gruppe"].ToString(), out purch_acc_group);
                        if (purch_acc_group != 0) dt_purch_acc = DBKøbskonteringFunc.GetKøbskonteringskonti(purch_acc_group, kunde_gruppe);
                        DBFaste db = new DBFaste();
                        string fejlkontoKonto = db.GetfejlkontoKonto();
                        try
                        {
                            if (dt_purch_acc.Rows.Count > 0)
                            {
                                nr["VareSalgsFinansNr"] = dt_purch_acc.Rows[0]["VareKøbFinansNr"];
                                nr["VareForbrugFinansNr"] = dt_purch_acc.Rows[0]["LagerRegFinansNr"];
                                nr["LagerFinansNr"] = dt_purch_acc.Rows[0]["LagerFinansNr"];
                                if (Convert.ToString(dt_purch_acc.Rows[0]["VareKøbFinansNr"]) == "") nr["VareSalgsFinansNr"] = fejlkontoKonto;
                                if (Convert.ToString(dt_purch_acc.Rows[0]["LagerRegFinansNr"]) == "") nr["VareForbrugFinansNr"] = fejlkontoKonto;
                                if (Convert.ToString(dt_purch_acc.Rows[0]["LagerFinansNr"]) == "") nr["LagerFinansNr"] = fejlkontoKonto;

                            }
                            else
                            {
                                nr["VareSalgsFinansNr"] = fejlkontoKonto;
                                nr["VareForbrugFinansNr"] = fejlkontoKonto;
                                nr["LagerFinansNr"] = fejlkontoKonto;
                            }
                        }
                        catch
                        {
                            nr["VareSalgsFinansNr"] = fejlkontoKonto;
                            nr["VareForbrugFinansNr"] = fejlkontoKonto;
                            nr["LagerFinansNr"] = fejlkontoKonto;
                        }
                    }
                    catch
                    {
                    }
                    // The delivery date follows the same rule as for invoice lines.
                    if (!string.IsNullOrEmpty(oio_document_settings.IssueDate)) nr["LeveringsDato"] = oio_document_settings.IssueDate;
                    if (product_found)
                    {
                        nr["WeightPrEnhed"] = 0.00M;
                        nr["LagerKode"] = dt_temp.Rows[0]["Lagerkode"].ToString();
                        nr["Lokation"] = dt_temp.Rows[0]["Lokation"].ToString();
                        nr["IntrastatNr"] = 0;
                        nr["TransaktionsArt"] = "F";
                        nr["TransportMaade"] = dt_temp.Rows[0]["Transportmaade"].ToString();
                        nr["Lager"] = "";
                        nr["BatchNr"] = 0;
                        nr["SnBnKode"] = 0;

                    }
                    nr["AfgiftPrEnhed"] = 0;
                    nr["EkspNr"] = "";
                    nr["StrTab"] = 0;
                    nr["StrKod"] = 0;
                    if (product_found) nr["Varetype"] = dt_temp.Rows[0]["VareType"].ToString(); else nr["Varetype"] = 0;
                    nr["HovedVareNr"] = "";
                    nr["OrdreAntal"] = 0;
                    nr["LevAntal"] = 0;
                    nr["RestAntal"] = 0;
                    nr["InColli"] = false;
                    nr["FakAntal"] = 0.00M;
                    nr["FlgseddelAntal"] = 0.00M;
                    nr["LevAntal_tmp"] = 0.00M;
                    decimal list_price = 0.00M;
                    // As with invoice lines, the cost price is the adjusted unit price.
                    decimal cost_price = pris;
                    decimal sales_price = 0.00M;
                    if (product_found)
                    {
                        decimal.TryParse(Convert.ToString(dt_temp.Rows[0]["StdKostDiscount"]), out list_price);
                        decimal.TryParse(Convert.ToString(dt_temp.Rows[0]["StdSalg"]), out sales_price);
                    }
                    nr["list_price"] = list_price;
                    nr["sales_price"] = sales_price;
                    decimal basePrice = 0.00M;
                    if (creditor_settings.cal_avance_from == "cost_price") basePrice = cost_price;
                    else if (creditor_settings.cal_avance_from == "list_price") basePrice = list_price;
                    decimal calAvancePct = 0.00M;
                    if (basePrice != 0)
                        calAvancePct = ((sales_price / basePrice) - 1) * 100;
                    else calAvancePct = 100.00M;
                    // Margin, project and audit fields are set exactly as in the invoice section,
                    // so rows from both document kinds have the same shape.
                    nr["Avance"] = calAvancePct;
                    nr["art_id"] = System.DBNull.Value;
                    nr["Employee_id"] = 0;
                    if (wo_id > 0)
                    {
                        nr["Proj_hvd_id"] = wo_id;
                        nr["arbj_proj_type"] = arbj_proj_type;
                    }
                    else
                    {
                        nr["Proj_hvd_id"] = System.DBNull.Value;
                        nr["arbj_proj_type"] = 0;

                    }
                    nr["c_date"] = DateTime.Now;
                    nr["c_by"] = GlobalVar._CurrentUserId;
                    nr["tax_code"] = tax_code;
                    dt.Rows.Add(nr);
                    dt.AcceptChanges();
                }
            }

            // Allowance and charge entries add one extra row each, after all item lines,
            // continuing the same line counter.
            if (oio_AllowanceCharge.AllowanceCharge != null)
            {
                foreach (AllowanceCharge_list line in oio_AllowanceCharge.AllowanceCharge)
                {
                    // These accumulators are declared inside the loop, so each row uses only that
                    // entry's amount and reason, not a running total.
                    decimal PriceAmount = 0;
                    decimal allowanceChargeVatPct = 0;
                    string text = "";
                    bool chargeIndicator = false;
                    // If ChargeIndicator does not parse as a boolean, it counts as false, so the
                    // entry is treated as an allowance.
                    bool.TryParse(line.ChargeIndicator, out chargeIndicator);

                    decimal Amount = 0;
                    decimal.TryParse(line.Amount.Replace(".", ","), out Amount);
                    PriceAmount += Amount;
                    decimal.TryParse(line.TaxCategory_Percent.Replace(".", ","), out allowanceChargeVatPct);
                    text += line.AllowanceChargeReason + Environment.NewLine;

                    // Entries with a zero, negative or unparsable amount produce no row and do not
                    // advance the line counter.
                    if (PriceAmount > 0)
                    {
                        int dc_cd = 0;
                        // The sign is positive for a charge on an invoice and for an allowance on
                        // a credit note, and negative for the two opposite cases. Invoice checks
                        // come first, so when both flags are set the invoice rule applies. When
                        // neither flag is set, dc_cd stays 0.
                        if (invoice & chargeIndicator) dc_cd = 1;
                        else if (invoice & !chargeIndicator) dc_cd = -1;
                        else if (creditMemo & chargeIndicator) dc_cd = -1;
                        else if (creditMemo & !chargeIndicator) dc_cd = 1;

                        // The current line_no is passed before the increment, which keeps the
                        // numbering continuous after the item lines.
                        dt.Rows.Add(simple_row_line(dt, dt_header, hvd_id, product_no, text, dc_cd, PriceAmount, allowanceChargeVatPct, line_no));
                        dt.AcceptChanges();
                        line_no++;

                    }
                }
            }

            return dt;
        }

    }
}
