/*
 * Turns one parsed OIO purchase document into rows of a purchase line table and returns that
 * table. It reads the header values and the creditor's line instructions first, then makes a first
 * pass over the allowances and charges to total their signed amounts. Invoice lines and credit
 * note lines each become one row per document line, or, when the creditor's action is 4, a single
 * row for the whole document whose net amount has that total taken off. Each positive allowance or
 * charge is then appended as its own row through simple_row_line. LinieNr is one counter shared by
 * all these steps, so line numbers run on from one kind of row to the next.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.ProductEnities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace Landaro.ThirdParty.OIO_Purchase
{
    internal partial class add_annex
    {
        /// <summary>
        /// The purpose of this function is to build the KredLin Datatable based on the data extracted from the OIO document
        /// It deals with invoice lines, credit note lines, a single document-level line and the Allowance and Charges
        /// </summary>
        private static DataTable IDSolutionAddLinesToDatatable(DataTable dt_header, DataTable dt_creditor, PurchaseOIOdata OIOdata)
        {
            // First we GET the variables that we need from the header - that the user may have supplied
            int Id = 0;
            // This default survives only when dt_header has no rows. Once a row exists,
            // int.TryParse writes 0 into the variable on a failed parse, so an unreadable
            // BilagsType gives 0, not 4.
            int ThisBilagsType = 4;
            int ThisBilagsNr = 0;
            // The same default is restored below when tax_code does not parse, because
            // int.TryParse leaves 0 behind on failure and 0 would then be taken as the VAT code.
            int HeadVatCodeNo = Parameters.finance_settings.default_no_vat;
            int HeadFakKundeGruppe = 0;
            // These four header strings are used only as inputs to BuildProductlineDescription,
            // which joins them with each row's product number and text. They stay empty when the
            // header has no row.
            string ThisFakKundeNr = "";
            string ThisKreBilagsNr = "";
            string ThisKundeReference = "";
            string ThisRequisitionNo = "";

            // Only the first header row is read. With an empty header every value above keeps its
            // default, and the document-level rows later also get a zero amount, because they read
            // Ialt from the same row.
            if (dt_header.Rows.Count != 0)
            {
                // Id becomes Hvd_id on every row built here and is also passed to simple_row_line.
                // BilagsType and BilagsNr are written directly onto the document-line rows.
                int.TryParse(dt_header.Rows[0]["id"].ToString(), out Id);
                int.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out ThisBilagsType);
                int.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out ThisBilagsNr);
                // Convert.ToString turns a DBNull into an empty string, which fails to parse and
                // brings back the default no-VAT code instead of leaving 0.
                if (!int.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out HeadVatCodeNo)) HeadVatCodeNo = Parameters.finance_settings.default_no_vat;
                // FakKundeGruppe is passed with each product group to GetKøbskonteringskonti when
                // a row's posting accounts are looked up. It is 0 when the value is missing or
                // non-numeric.
                int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out HeadFakKundeGruppe);
                ThisFakKundeNr = Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
                ThisKreBilagsNr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
                ThisKundeReference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
                ThisRequisitionNo = Convert.ToString(dt_header.Rows[0]["requisition_number"]);
            }

            // Then we setup the KredLin datatable where we are going to put the lines:
            int LinieNr = 0;
            // Fetching for purchase table id 0 yields a table with the line columns and no data,
            // which NewRow below relies on. Every column name written later must exist in this
            // schema, or the DataRow indexer throws.
            DataTable dt_KredLin = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);
            dt_KredLin.Rows.Clear(); // We need to clear it because we fetch 0 rows with a dummy reference anyway

            // Then we setup a few bool to keep track of whether we have invoice lines or credit note lines
            // They decide the sign of the allowances and charges
            bool ThisHasCharge = OIOdata.CreditNoteLine.CreditNoteLines != null;
            // Both flags can be true at once. The sign rules test ThisHasAllowance first, so a
            // document with both invoice and credit note lines signs its allowances and charges as
            // an invoice. When neither list exists, both flags are false and every sign is 0.
            bool ThisHasAllowance = OIOdata.InvoiceLine.InvoiceLines != null;

            // We need to calculate a sum of the allowances and charges used on the invoice
            // We use this later to set the sum of the ananex lines so that the sum matches the header, and so that
            // a poster function will not fail due to a mismatch between lines and header

            decimal ThisAandCSum = new decimal(000);

            // We need the VatRate from the selected VatCode
            var ThisVatCode = InMemoryLists.VatCodes().Where(tc => tc.id == HeadVatCodeNo).FirstOrDefault();
            // 25 is kept only when no VAT code matches HeadVatCodeNo. A matching code with a null
            // or unreadable vat_rate gives 0 instead, because decimal.TryParse writes 0 on
            // failure.
            decimal ThisHeadVATpct = 25;
            if (ThisVatCode != null) decimal.TryParse(Convert.ToString(ThisVatCode.vat_rate), out ThisHeadVATpct);

            // This first pass only computes the signed total. The rows for these items are
            // appended at the very end, after the document lines. The single document-level row
            // needs this total already known so that it can subtract it from its net amount.
            if (OIOdata.AllowanceCharge.AllowanceCharge != null)
            {
                foreach (PurchaseOIOdata.AllowanceChargeItem ThisAandC in OIOdata.AllowanceCharge.AllowanceCharge)
                {
                    decimal LinieSum = new decimal(0);
                    decimal ThisAmount = new decimal(0);
                    bool ThisIsCharge = false;
                    // bool.TryParse accepts "true" or "false" in any letter case. Any other text,
                    // or an empty indicator, leaves false, so the item counts as an allowance.
                    bool.TryParse(ThisAandC.ChargeIndicator, out ThisIsCharge);
                    // The dot is turned into a comma before parsing, so the amount is read as
                    // intended only under a culture whose decimal separator is a comma. An empty
                    // or unparsable amount gives 0 and is then skipped by the positive check.
                    decimal.TryParse(ThisAandC.Amount.Replace(".", ","), out ThisAmount);
                    LinieSum += ThisAmount;

                    // Only count it if something is there
                    if (LinieSum > decimal.Zero)
                    {
                        // Sign table: on an invoice a charge adds (+1) and an allowance subtracts
                        // (-1). On a credit note it is the other way round. With no document lines
                        // the sign stays 0, so the item adds nothing to the total.
                        int ThisPlusMinus = 0;
                        // The flags already reflect the document lines when this first loop runs,
                        // so the sign matches the one used for the rows added at the end.
                        if (ThisHasAllowance && ThisIsCharge) ThisPlusMinus = 1;
                        else if (ThisHasAllowance && !ThisIsCharge) ThisPlusMinus = -1;
                        else if (ThisHasCharge && ThisIsCharge) ThisPlusMinus = -1;
                        else if (ThisHasCharge && !ThisIsCharge) ThisPlusMinus = 1;

                        // The running sum adds each amount multiplied by its sign (1, -1 or 0), so
                        // it equals the total of the allowance and charge rows added at the end.
                        // Example: on an invoice, a charge of 50 and an allowance of 30 give a sum
                        // of 20.
                        ThisAandCSum = ThisAandCSum + ThisPlusMinus * LinieSum;
                    }
                }
            }

            // Now we want to insert a line for each invoice line that we found in the document
            // This firstly needs a marker for what type of element we are looking at
            // And secondly a way to find the items that are valid, that is, what is our inventory.

            if (OIOdata.InvoiceLine.InvoiceLines != null)
            {
                // The last loop reads this flag for its signs. Inside this block the invoice list
                // is not null, so the value matches the one set at the start and the signs stay
                // the same as in the first pass.
                ThisHasAllowance = true;

                int ThisWorkorder = 0;
                int ThisUpperWorkOrder = 0;
                // The document's order reference ID is split, using the company's start and split
                // characters, into a work order and an upper work order, both returned through
                // ref. The rows below use them only when the upper work order is above 0.
                WoFunctions.GetWorkOrderValues(ref ThisWorkorder, ref ThisUpperWorkOrder, Parameters.company_settings.idsolution_start_char_order_reference, Parameters.company_settings.idsolution_split_char_order_reference, OIOdata.OrderReference.ID);

                // One connection serves all product and account lookups of this branch and is
                // disposed when the block ends. The lookup helpers receive its conn.da and
                // conn.cn.
                using (db_conn conn = new db_conn())
                {
                    int ThisLineType = 0;
                    string ThisLineNumber = "";
                    int ThisLineActionPerformed = 0;
                    // The creditor's first row holds the instructions for every line: a line type,
                    // a line number and an action code. With no creditor row all three stay 0 or
                    // empty, so each line falls through to the handling that needs no
                    // instructions.
                    if (dt_creditor.Rows.Count != 0)
                    {
                        object LineType = dt_creditor.Rows[0]["invoice_line_type"];
                        int.TryParse(Convert.ToString(LineType), out ThisLineType);
                        ThisLineNumber = Convert.ToString(dt_creditor.Rows[0]["invoice_line_number"]);
                        object LineActionPerformed = dt_creditor.Rows[0]["invoice_line_action"];
                        int.TryParse(Convert.ToString(LineActionPerformed), out ThisLineActionPerformed);
                    }

                    // Action 4 replaces the one-row-per-line handling with the single
                    // document-level row in the else branch. A non-null but empty line list with
                    // any other action adds no rows here.
                    if (OIOdata.InvoiceLine.InvoiceLines.Count != 0 && ThisLineActionPerformed != 4)
                    {
                        foreach (PurchaseOIOdata.InvoiceLineItem ThisOrderLine in OIOdata.InvoiceLine.InvoiceLines)
                        {
                            // The seller's item ID is tried first and doc_scan_default_product
                            // second, so ThisProduct is null only when neither exists. This record
                            // supplies the row's unit, group, posting accounts, stock fields and
                            // margin prices. The product number chosen from the creditor
                            // instructions below does not change it.
                            string ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                            product_static_list ThisProduct = null;
                            if (!string.IsNullOrEmpty(ThisOrderLine.Item_SellersItem_ID)) ThisProduct = ProductTools.GetStaticProductByNo(ThisOrderLine.Item_SellersItem_ID, true, "IDSolutionAddLinesToDatatable01");
                            if (ThisProduct == null) ThisProduct = ProductTools.GetStaticProductByNo(ThisProductNo, true, "IDSolutionAddLinesToDatatable02");

                            // NewRow only creates a row with the table's schema. The row joins the
                            // table only at Rows.Add at the end of the loop body, so an exception
                            // before that point drops it.
                            DataRow dr = dt_KredLin.NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["Hvd_id"] = Id;
                            dr["BilagsType"] = ThisBilagsType;
                            dr["BilagsNr"] = ThisBilagsNr;
                            // LinieNr starts at 0 and is shared with the credit note and allowance
                            // branches, so numbering continues from wherever the previous branch
                            // stopped.
                            dr["LinieNr"] = LinieNr;
                            LinieNr++;

                            string ThisDescription = ThisOrderLine.Item_Description;
                            // The creditor's line type is cast to SalesLineTypes up front. The
                            // instruction handling below either keeps it or replaces it with
                            // Product.
                            SalesLineTypes ThisLineType2 = (SalesLineTypes)ThisLineType;
                            if (ThisLineType > 0 && !string.IsNullOrEmpty(ThisLineNumber)) // Process from extra dats
                            {
                                // A positive line type and a non-empty line number are both
                                // required before the action code counts. The action code then
                                // picks one of the rules below, and any code other than 1 or 2
                                // falls to the default rule.
                                switch (ThisLineActionPerformed)
                                {
                                    // Action: Ingen handling foretaget
                                    case 1:
                                        // Action 1 takes the creditor's line number as the product
                                        // number without checking that it exists, and the row
                                        // keeps the creditor's line type.
                                        ThisLineType2 = (SalesLineTypes)ThisLineType;
                                        ThisProductNo = ThisLineNumber;
                                        break;

                                    // Action: Handling ud fra vareliniens nr-felt. Hvis der ikke er angivet, formatteres efter standardoptionerne.
                                    case 2:
                                        // For type 1 the number must exist in the product table,
                                        // or doc_scan_default_product is used. Type 2 takes the
                                        // number as given. Any other type becomes a Product line
                                        // on the default product.
                                        ThisLineType2 = (SalesLineTypes)ThisLineType;
                                        if (ThisLineType == 1)
                                        {
                                            // Only VareNr is taken from this lookup. The row's
                                            // other product fields still come from ThisProduct.
                                            DataTable dt_products_t = db_products_func.get_product_by_no(ThisLineNumber, true, conn.da, conn.cn);

                                            // Check the product exists and vat group of product
                                            if (dt_products_t.Rows.Count > 0) ThisProductNo = dt_products_t.Rows[0]["VareNr"].ToString();
                                            else ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        }
                                        else if (ThisLineType == 2) ThisProductNo = ThisLineNumber;
                                        else
                                        {
                                            ThisLineType2 = SalesLineTypes.Product;
                                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        }
                                        break;

                                    // Action: Standard - Ignore the service instructions and treat everything as a ok
                                    default:
                                        ThisLineType2 = SalesLineTypes.Product;
                                        ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        break;
                                }
                            }
                            else // We have no instructions to deal with - so we go with ok
                            {
                                // Without instructions the line is always a Product line.
                                // ThisProduct.VareNr is either the seller's item or the default
                                // product, whichever was found. The raw seller ID is used only
                                // when both lookups failed.
                                ThisLineType2 = SalesLineTypes.Product;
                                if (ThisProduct != null) ThisProductNo = ThisProduct.VareNr;
                                else ThisProductNo = ThisOrderLine.Item_SellersItem_ID;

                                // When the product table knows this number, its Navn replaces the
                                // document's Item_Description as the base text for Betegnelse.
                                DataTable dt_products = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                if (dt_products.Rows.Count != 0) ThisDescription = Convert.ToString(dt_products.Rows[0]["Navn"]);
                            }

                            dr["VareNr"] = ThisProductNo;
                            dr["LinieType"] = ThisLineType2;
                            // Text order: an empty description falls back to Item_Name. With
                            // idsolution_line_description on, Item_Name is used outright.
                            // Otherwise the text goes with the header references and the line type
                            // as an int to BuildProductlineDescription, and that result becomes
                            // Betegnelse.
                            if (string.IsNullOrEmpty(ThisDescription)) ThisDescription = ThisOrderLine.Item_Name;
                            if (Parameters.company_settings.idsolution_line_description) ThisDescription = ThisOrderLine.Item_Name;
                            else ThisDescription = PurchaseFunctions.BuildProductlineDescription(ThisFakKundeNr, ThisKreBilagsNr, ThisKundeReference, ThisRequisitionNo, (int)ThisLineType2, ThisProductNo, ThisDescription);
                            dr["Betegnelse"] = ThisDescription;

                            // A missing, zero or unparsable quantity becomes 1. This also keeps
                            // the price division further down from dividing by zero.
                            decimal ThisAntal = new decimal(0);
                            decimal.TryParse(ThisOrderLine.InvoicedQuantity.Replace(".", ","), out ThisAntal);
                            if (ThisAntal == decimal.Zero) ThisAntal = decimal.One;
                            dr["Antal"] = ThisAntal;

                            // Enhed takes ThisProduct.Enhedkøb. "STK" is used only when no product
                            // record was found.
                            if (ThisProduct != null) dr["Enhed"] = ThisProduct.Enhedkøb;
                            else dr["Enhed"] = "STK";

                            decimal ThisLineDiscount = new decimal(0.00);
                            dr["RabatPct"] = ThisLineDiscount;

                            decimal ThisBelob = new decimal(0);
                            decimal.TryParse(ThisOrderLine.LineExtensionAmount.Replace(".", ","), out ThisBelob);
                            // LineExtensionAmount is rounded to two decimals with midpoints away
                            // from zero, so 12.345 becomes 12.35 and -12.345 becomes -12.35. Only
                            // its magnitude is kept, because its sign is set from the quantity
                            // below.
                            decimal ThisIalt = Math.Round(ThisBelob, 2, MidpointRounding.AwayFromZero);

                            decimal ThisPris = new decimal(0);
                            decimal.TryParse(ThisOrderLine.Price_PriceAmount.Replace(".", ","), out ThisPris);

                            // Har vi en kreditnota, så skal værdier og antal være negative
                            if (ThisPris < decimal.Zero)
                            {
                                // Worked case: price -50, quantity 2 and amount -100 give Pris 50
                                // and Antal -2. The next step then makes Ialt -100. A positive
                                // price leaves the quantity's sign as parsed.
                                ThisPris = Math.Abs(ThisPris);
                                ThisAntal = ThisAntal * -1;
                                dr["Antal"] = ThisAntal;
                            }

                            // Ialt always takes the sign of Antal, whatever sign
                            // LineExtensionAmount had. A positive quantity with a positive price
                            // therefore books a positive Ialt even if the document amount was
                            // negative.
                            if (ThisAntal < decimal.Zero) ThisIalt = Math.Abs(ThisIalt) * -1;
                            else ThisIalt = Math.Abs(ThisIalt);

                            if (ThisLineDiscount > decimal.Zero)
                            {
                                decimal ThisBelobDiscount = Math.Round(ThisIalt / 100 * ThisLineDiscount, 2, MidpointRounding.AwayFromZero);
                                ThisIalt = Math.Round(ThisIalt - ThisBelobDiscount, 2, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                // With no discount, Pris is made to fit Ialt. When Antal times
                                // Pris differs from Ialt, Pris becomes Ialt divided by Antal at
                                // full decimal precision, without rounding. Example: Antal 3, Pris
                                // 3.33 and Ialt 10.00 give 9.99, so Pris becomes 3.333 repeating.
                                if (ThisAntal * ThisPris != ThisIalt) ThisPris = ThisIalt / ThisAntal;
                            }

                            dr["Pris"] = ThisPris;
                            dr["Ialt"] = ThisIalt;

                            // Vi sætter momsen ud fra standard momskode fra header
                            // Muligheden for, at ændre ud fra det, kommer først senere hen

                            ThisHeadVATpct = ThisVatCode != null ? ThisVatCode.vat_rate.GetValueOrDefault() : 25;
                            decimal ThisVATAmo = new decimal(0.00);
                            int ThisVATDivi = 0;

                            // Det her skal bruges, hvis kunden har brug for at kunne korrigere momskoden på den enkelte vareposterings
                            int.TryParse(Convert.ToString(ThisVatCode != null ? (object)ThisVatCode.id : HeadVatCodeNo), out ThisVATDivi);
                            // SetLineVAT receives the code, line type, line total and product
                            // number, and writes back through ref the code, VAT percent and VAT
                            // amount. MomsPct and Moms take the percent and amount it returns.
                            PurchaseFunctions.SetLineVAT(ThisVATDivi, (int)ThisLineType2, ThisIalt, ThisProductNo, ref ThisVATDivi, ref ThisHeadVATpct, ref ThisVATAmo);

                            // tax_code records the head VAT code id, or HeadVatCodeNo when no code
                            // object is held. It does not take the code that SetLineVAT may have
                            // returned in ThisVATDivi.
                            dr["tax_code"] = ThisVatCode != null ? (object)ThisVatCode.id : HeadVatCodeNo;
                            dr["MomsPct"] = ThisHeadVATpct;
                            decimal ThisVATAmount = new decimal(0.00);
                            decimal.TryParse((ThisIalt * (ThisHeadVATpct / 100)).ToString(), out ThisVATAmount);
                            dr["Moms"] = ThisVATAmo;

                            // som vi kan have grupperet, for at gøre det nemmere at få konteret korrekt.
                            if (ThisProduct != null)
                            {
                                // VareMomsKode, VareGruppe and ItemPrics stay unset when no
                                // product record exists.
                                dr["VareMomsKode"] = Convert.ToString(ThisProduct.Kobsmomskode);
                                dr["VareGruppe"] = Convert.ToString(ThisProduct.Gruppe);
                                dr["ItemPrics"] = Convert.ToString(ThisProduct.StdKost);
                            }


                            // Contings
                            try
                            {
                                // Posting accounts come from GetKøbskonteringskonti for the
                                // product's group and the header's FakKundeGruppe. A group of 0
                                // skips the lookup and leaves this table empty, which sends all
                                // three account columns to the fallback. If fetching the fallback
                                // account itself throws, the outer empty catch leaves the three
                                // columns unset, and the row is still added.
                                DataTable dt_product_accounts = new DataTable();
                                int ThisGroup = 0;
                                if (ThisProduct != null) int.TryParse(Convert.ToString(ThisProduct.Gruppe), out ThisGroup);
                                if (ThisGroup != 0) dt_product_accounts = DBKøbskonteringFunc.GetKøbskonteringskonti(ThisGroup, HeadFakKundeGruppe);
                                DBFaste e_db_faste = new DBFaste();
                                // GetfejlkontoKonto supplies the fallback account. It fills each
                                // account column that the lookup leaves blank, and all three when
                                // the lookup returned no row or the inner block threw.
                                string ThisFejlkontoKonto = e_db_faste.GetfejlkontoKonto();
                                try
                                {
                                    // Only the first account row is used. Each column is copied
                                    // first and then replaced one by one when its value converts
                                    // to an empty string, DBNull included. A row with two filled
                                    // accounts keeps those two and gets the fallback for the
                                    // third.
                                    if (dt_product_accounts.Rows.Count > 0)
                                    {
                                        dr["VareSalgsFinansNr"] = dt_product_accounts.Rows[0]["VareKøbFinansNr"];
                                        dr["VareForbrugFinansNr"] = dt_product_accounts.Rows[0]["LagerRegFinansNr"];
                                        dr["LagerFinansNr"] = dt_product_accounts.Rows[0]["LagerFinansNr"];

                                        if (Convert.ToString(dt_product_accounts.Rows[0]["VareKøbFinansNr"]) == "") dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                        if (Convert.ToString(dt_product_accounts.Rows[0]["LagerRegFinansNr"]) == "") dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                        if (Convert.ToString(dt_product_accounts.Rows[0]["LagerFinansNr"]) == "") dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                    }
                                    else
                                    {
                                        dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                        dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                        dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                    }
                                }
                                catch
                                {
                                    dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                    dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                    dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                }
                            }
                            catch { }

                            // Where we deal with the InvoicePeriod
                            if (!string.IsNullOrEmpty(OIOdata.DocumentSettings.IssueDate)) dr["LeveringsDato"] = OIOdata.DocumentSettings.IssueDate;

                            // Stock and trade fields are filled only from a found product record.
                            // Without one, those columns keep whatever default the table's columns
                            // define for a new row.
                            if (ThisProduct != null)
                            {
                                dr["WeightPrEnhed"] = new decimal(0.00);
                                dr["LagerKode"] = Convert.ToString(ThisProduct.Lagerkode);
                                dr["Lokation"] = Convert.ToString(ThisProduct.Lokation);
                                dr["IntrastatNr"] = 0;
                                dr["TransaktionsArt"] = "F";
                                dr["TransportMaade"] = Convert.ToString(ThisProduct.Transportmaade);
                                dr["Lager"] = "";
                                dr["BatchNr"] = 0;
                                dr["SnBnKode"] = 0;
                            }
                            // These columns get the same fixed zero, empty or false values on
                            // every row, whatever the product.
                            dr["AfgiftPrEnhed"] = 0;
                            dr["EkspNr"] = "";
                            dr["StrTab"] = 0;
                            dr["StrKod"] = 0;
                            if (ThisProduct != null) dr["Varetype"] = Convert.ToString(ThisProduct.VareType);
                            else dr["Varetype"] = 0;
                            dr["HovedVareNr"] = "";
                            dr["OrdreAntal"] = 0;
                            dr["LevAntal"] = 0;
                            dr["RestAntal"] = 0;
                            dr["InColli"] = false;
                            dr["FakAntal"] = new decimal(0);
                            dr["FlgseddelAntal"] = new decimal(0);
                            dr["LevAntal_tmp"] = new decimal(0);

                            // For the margin, the cost price is the row's Pris after the fitting
                            // above, the list price is the product's StdKostDiscount and the sales
                            // price its StdSalg. Both prices stay 0 without a product.
                            decimal ThisListPrice = new decimal(0);
                            decimal ThisCostPrice = ThisPris;
                            decimal ThisSalesPrice = new decimal(0);

                            if (ThisProduct != null)
                            {
                                decimal.TryParse(Convert.ToString(ThisProduct.StdKostDiscount), out ThisListPrice);
                                decimal.TryParse(Convert.ToString(ThisProduct.StdSalg), out ThisSalesPrice);
                            }

                            dr["list_price"] = ThisListPrice;
                            dr["sales_price"] = ThisSalesPrice;

                            // cal_avance_from picks the denominator: "cost_price" uses the cost
                            // price, "list_price" uses the list price, and any other value leaves
                            // 0.
                            decimal ThisGPDenominator = new decimal(0);
                            if (Parameters.creditor_settings.cal_avance_from == "cost_price") ThisGPDenominator = ThisCostPrice;
                            else if (Parameters.creditor_settings.cal_avance_from == "list_price") ThisGPDenominator = ThisListPrice;

                            decimal ThisGP = new decimal(0);
                            // The margin is a percentage over the chosen denominator. Example:
                            // sales price 150 over cost 100 gives (1.5 - 1) × 100 = 50. A zero
                            // denominator, or a setting that picks none, gives 100 instead of
                            // dividing by zero.
                            if (ThisGPDenominator != decimal.Zero) ThisGP = ((ThisSalesPrice / ThisGPDenominator) - 1) * 100;
                            else ThisGP = new decimal(100);

                            dr["Avance"] = ThisGP;
                            dr["art_id"] = DBNull.Value;
                            dr["Employee_id"] = 0;

                            // Work order columns are filled only when the order reference produced
                            // an upper work order above 0. Otherwise Proj_hvd_id is DBNull and
                            // arbj_proj_type is 0.
                            if (ThisUpperWorkOrder > 0)
                            {
                                dr["Proj_hvd_id"] = ThisUpperWorkOrder;
                                dr["arbj_proj_type"] = ThisWorkorder;
                            }
                            else
                            {
                                dr["Proj_hvd_id"] = DBNull.Value;
                                dr["arbj_proj_type"] = 0;
                            }

                            // c_date is the local time from DateTime.Now, and c_by is the current
                            // user id held in GlobalVar.
                            dr["c_date"] = DateTime.Now;
                            dr["c_by"] = GlobalVar._CurrentUserId;
                            dt_KredLin.Rows.Add(dr);

                            // AcceptChanges after each Add sets every row's state to Unchanged, so
                            // the returned table holds no rows in the Added state. Every Rows.Add
                            // in this method is followed by this call.
                            dt_KredLin.AcceptChanges();
                        }
                    }
                    else if (ThisLineActionPerformed == 4) // Action type = DocumentChargeAllowance
                    { 
                        // This single row stands for the whole document. Its net amount comes from
                        // the header's Ialt instead of the document lines, and the allowance and
                        // charge rows appended at the end complete the total.
                        DataRow dr = dt_KredLin.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Hvd_id"] = Id;
                        dr["BilagsType"] = ThisBilagsType;
                        dr["BilagsNr"] = ThisBilagsNr;
                        dr["LinieNr"] = LinieNr;
                        LinieNr++;
                        string ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                        // ThisProduct here is the doc_scan_default_product record whatever number
                        // is chosen below. The group, posting accounts, stock fields and margin
                        // prices of this row therefore come from the default product.
                        product_static_list ThisProduct = ProductTools.GetStaticProductByNo(ThisProductNo, true, "IDSolutionAddLinesToDatatable03");

                        string ThisDescription = "";
                        SalesLineTypes ThisLineType2 = (SalesLineTypes)ThisLineType;

                        // Now we need the VAT percentage the ThisVATpct is fetched up above from the vat code selector
                        // We need to set it if it is empty. That we try to find the attribute on the document allowance
                        if (ThisHeadVATpct == decimal.Zero)
                        {
                            // TaxSubtotal_Category_Percent is parsed with the same dot-to-comma
                            // rule. The head percent is 0 at this point only when the head VAT
                            // code had a zero or unreadable rate.
                            decimal.TryParse(OIOdata.TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out ThisHeadVATpct);
                        }

                        if (ThisLineType > 0 && !string.IsNullOrEmpty(ThisLineNumber)) // Process from extra dats
                        {
                            switch (ThisLineActionPerformed)
                            {
                                // Action: Ingen handling foretaget
                                case 1:
                                    // The line number is used directly as the product number. For
                                    // type 1 only the description is looked up. For type 2 the
                                    // number is read as a finance account whose Beskrivelse
                                    // becomes the description. Any other type leaves the
                                    // description empty.
                                    ThisProductNo = ThisLineNumber;
                                    if (ThisLineType == 1)
                                    {
                                        DataTable ThisCheckItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                        if (ThisCheckItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisCheckItem.Rows[0]["Navn"]);
                                    }
                                    else if (ThisLineType == 2)
                                    {
                                        ThisProductNo = ThisLineNumber;
                                        int account_no = 0;
                                        int.TryParse(Convert.ToString(ThisProductNo), out account_no);
                                        DataTable dt_finance_account = db_finance_accounts_func.get_finance_account(account_no, conn.da);
                                        if (dt_finance_account.Rows.Count != 0) ThisDescription = Convert.ToString(dt_finance_account.Rows[0]["Beskrivelse"]);
                                    }
                                    break;

                                // Action: Handling ud fra vareliniens nr-felt. Hvis der ikke er angivet, formatteres efter standardoptionerne.
                                case 2:
                                    // Process from extra dats
                                    if (ThisLineType == 1) // Product
                                    {
                                        // An unknown product number falls back to
                                        // doc_scan_default_product, and that product's Navn
                                        // becomes the description when it exists.
                                        DataTable ThisCheckItem = db_products_func.get_product_by_no(ThisLineNumber, true, conn.da, conn.cn);
                                        
                                        // Check the product exists and vat group of product
                                        if (ThisCheckItem.Rows.Count > 0)
                                        {
                                            ThisProductNo = ThisCheckItem.Rows[0]["VareNr"].ToString();
                                            ThisDescription = Convert.ToString(ThisCheckItem.Rows[0]["Navn"]);
                                        }
                                        else
                                        {
                                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                            DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                            if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                                        }
                                    }
                                    else if (ThisLineType == 2) // G/L Account
                                    {
                                        ThisProductNo = ThisLineNumber;
                                        int account_no = 0;
                                        int.TryParse(Convert.ToString(ThisProductNo), out account_no);
                                        DataTable dt_finance_account = db_finance_accounts_func.get_finance_account(account_no, conn.da);
                                        if (dt_finance_account.Rows.Count != 0) ThisDescription = Convert.ToString(dt_finance_account.Rows[0]["Beskrivelse"]);
                                    }
                                    else
                                    {
                                        ThisLineType2 = SalesLineTypes.Product;
                                        ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                        if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                                    }
                                    break;

                                case 4:

                                    // Process from extra dats
                                    if (ThisLineType == 1) // Product
                                    {
                                        // Type 1 resolves the same way as under action 2: the
                                        // product table must know the number, or the default
                                        // product and its Navn are used.
                                        DataTable ThisCheckItem = db_products_func.get_product_by_no(ThisLineNumber, true, conn.da, conn.cn);

                                        // Check the product exists and vat group of product
                                        if (ThisCheckItem.Rows.Count > 0)
                                        {
                                            ThisProductNo = ThisCheckItem.Rows[0]["VareNr"].ToString();
                                            ThisDescription = Convert.ToString(ThisCheckItem.Rows[0]["Navn"]);
                                        }
                                        else
                                        {
                                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                            DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                            if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                                        }
                                    }
                                    else if (ThisLineType == 2) // G/L Account
                                    {
                                        int account_no = 0;
                                        ThisProductNo = ThisLineNumber;
                                        int.TryParse(Convert.ToString(ThisProductNo), out account_no);

                                        // Type 2 reads the account from the in-memory list, not
                                        // the database. A non-numeric line number parses as 0 and
                                        // matches only an account numbered 0.
                                        FinansKonti ThisAccount = InMemoryLists.FinancialAccounts().Where(w => w.account_no == account_no).FirstOrDefault();
                                        if (ThisAccount != null) 
                                        { 
                                            ThisDescription = ThisAccount.Beskrivelse;
                                            
                                            // The account contains the tax method which will be leading
                                            // So if there is a tax method then we will ovveride the vatselector

                                            decimal ThisTaxCode = new decimal(0);
                                            // The account's tax code replaces the head VAT code
                                            // for this row. ThisVatCode becomes the matching code,
                                            // or null if none matches, and on a match the percent
                                            // takes its rate. With no match, tax_code falls back
                                            // to HeadVatCodeNo while MomsPct keeps the earlier
                                            // percent. The reassigned ThisVatCode stays in force
                                            // for the rest of the method.
                                            decimal.TryParse(Convert.ToString(ThisAccount.tax_code), out ThisTaxCode);
                                            ThisVatCode = InMemoryLists.VatCodes().Where(w => w.id == ThisTaxCode).FirstOrDefault();
                                            if (ThisVatCode != null) decimal.TryParse(Convert.ToString(ThisVatCode.vat_rate), out ThisHeadVATpct);
                                        }
                                        
                                    }
                                    else
                                    {
                                        ThisLineType2 = SalesLineTypes.Product;
                                        ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                        if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                                    }
                                    break;

                                // Action: Standard - Ignore the service instructions and treat everything as a ok
                                default:
                                    ThisLineType2 = SalesLineTypes.Product;
                                    ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                    DataTable ThisDefaultItem2 = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                    if (ThisDefaultItem2.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem2.Rows[0]["Navn"]);
                                    break;
                            }
                        }
                        else // Fetch as is
                        {
                            // Without creditor instructions the row is a Product line on
                            // doc_scan_default_product, and that product's Navn is its
                            // description.
                            ThisLineType2 = SalesLineTypes.Product;
                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                            DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                            if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                        }

                        dr["LinieType"] = (int)ThisLineType2;
                        dr["VareNr"] = ThisProductNo;
                        // The header references are joined to the description through
                        // BuildProductlineDescription. Unlike the per-line rows, this branch does
                        // not consult the idsolution_line_description setting.
                        ThisDescription = PurchaseFunctions.BuildProductlineDescription(ThisFakKundeNr, ThisKreBilagsNr, ThisKundeReference, ThisRequisitionNo, (int)ThisLineType2, ThisProductNo, ThisDescription);
                        dr["Betegnelse"] = ThisDescription;
                        // Antal is 1, so Pris and Ialt below hold the same net amount.
                        dr["Antal"] = 1;

                        dr["RabatPct"] = 0;
                        dr["MomsPct"] = 0;
                        decimal ThisBelob = new decimal(0);

                        // We get the amount that should be represented in this line
                        if (dt_header.Rows.Count != 0) decimal.TryParse(dt_header.Rows[0]["Ialt"].ToString().Replace(".", ","), out ThisBelob);

                        // MomsPct is first written as 0 and then replaced here with the percent
                        // now in force. That percent may come from the head VAT code, the TaxTotal
                        // fallback or the account's tax code.
                        dr["MomsPct"] = ThisHeadVATpct;
                        decimal ThisVATAmount = new decimal(0);
                        // The VAT amount is taken on the net amount of this row. Example: 1250 at
                        // 25 % with no allowances or charges gives 250.
                        decimal.TryParse(((ThisBelob / (100 + ThisHeadVATpct) * 100 - ThisAandCSum) * (ThisHeadVATpct / 100)).ToString(), out ThisVATAmount);
                        dr["Moms"] = ThisVATAmount;

                        // The allowance and charge sum is subtracted from the net amount, so the
                        // separate allowance and charge rows added at the end make the lines add
                        // up to the header. Example: Ialt 1250 at 25 % gives 1250 /
                        // 125 * 100 = 1000, and with a sum of 80 the row gets 920.
                        dr["Pris"] = ThisBelob / (100 + ThisHeadVATpct) * 100 - ThisAandCSum;

                        // With Antal at 1, Ialt repeats Pris. In the example above both are 920,
                        // and Moms is 920 × 0.25 = 230.
                        dr["Ialt"] = ThisBelob / (100 + ThisHeadVATpct) * 100 - ThisAandCSum;

                        // som vi kan have grupperet, for at gøre det nemmere at få konteret korrekt.
                        if (ThisProduct != null)
                        {
                            dr["VareMomsKode"] = Convert.ToString(ThisProduct.Kobsmomskode);
                            dr["VareGruppe"] = Convert.ToString(ThisProduct.Gruppe);
                            dr["ItemPrics"] = Convert.ToString(ThisProduct.StdKost);
                        }

                        try
                        {
                            // Posting accounts are resolved as for the per-line rows, using the
                            // default product's group.
                            DataTable dt_product_accounts = new DataTable();
                            int ThisVGruppe = 0;
                            if (ThisProduct != null) int.TryParse(Convert.ToString(ThisProduct.Gruppe), out ThisVGruppe);
                            if (ThisVGruppe != 0) dt_product_accounts = DBKøbskonteringFunc.GetKøbskonteringskonti(ThisVGruppe, HeadFakKundeGruppe);
                            DBFaste e_db_faste = new DBFaste();
                            string ThisFejlkontoKonto = e_db_faste.GetfejlkontoKonto();
                            try
                            {
                                if (dt_product_accounts.Rows.Count > 0)
                                {
                                    dr["VareSalgsFinansNr"] = dt_product_accounts.Rows[0]["VareKøbFinansNr"];
                                    dr["VareForbrugFinansNr"] = dt_product_accounts.Rows[0]["LagerRegFinansNr"];
                                    dr["LagerFinansNr"] = dt_product_accounts.Rows[0]["LagerFinansNr"];

                                    if (Convert.ToString(dt_product_accounts.Rows[0]["VareKøbFinansNr"]) == "") dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                    if (Convert.ToString(dt_product_accounts.Rows[0]["LagerRegFinansNr"]) == "") dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                    if (Convert.ToString(dt_product_accounts.Rows[0]["LagerFinansNr"]) == "") dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                }
                                else
                                {
                                    dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                    dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                    dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                }
                            }
                            catch
                            {
                                dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                dr["LagerFinansNr"] = ThisFejlkontoKonto;
                            }
                        }
                        catch { }

                        // Where we deal with the InvoicePeriod
                        if (!string.IsNullOrEmpty(OIOdata.DocumentSettings.IssueDate)) dr["LeveringsDato"] = OIOdata.DocumentSettings.IssueDate;

                        if (ThisProduct != null)
                        {
                            dr["WeightPrEnhed"] = new decimal(0.00);
                            dr["LagerKode"] = Convert.ToString(ThisProduct.Lagerkode);
                            dr["Lokation"] = Convert.ToString(ThisProduct.Lokation);
                            dr["IntrastatNr"] = 0;
                            dr["TransaktionsArt"] = "F";
                            dr["TransportMaade"] = Convert.ToString(ThisProduct.Transportmaade);
                            dr["Lager"] = "";
                            dr["BatchNr"] = 0;
                            dr["SnBnKode"] = 0;
                        }
                        dr["AfgiftPrEnhed"] = 0;
                        dr["EkspNr"] = "";
                        dr["StrTab"] = 0;
                        dr["StrKod"] = 0;
                        if (ThisProduct != null) dr["Varetype"] = Convert.ToString(ThisProduct.VareType);
                        else dr["Varetype"] = 0;
                        dr["HovedVareNr"] = "";
                        dr["OrdreAntal"] = 0;
                        dr["LevAntal"] = 0;
                        dr["RestAntal"] = 0;
                        dr["InColli"] = false;
                        dr["FakAntal"] = new decimal(0);
                        dr["FlgseddelAntal"] = new decimal(0);
                        dr["LevAntal_tmp"] = new decimal(0);

                        decimal ThisListPrice = new decimal(0);
                        // The cost price for the margin here is the header's gross Ialt, not the
                        // net Pris written above.
                        decimal ThisCostPrice = ThisBelob;
                        decimal ThisSalesPrice = new decimal(0);

                        if (ThisProduct != null)
                        {
                            decimal.TryParse(Convert.ToString(ThisProduct.StdKostDiscount), out ThisListPrice);
                            decimal.TryParse(Convert.ToString(ThisProduct.StdSalg), out ThisSalesPrice);
                        }

                        dr["list_price"] = ThisListPrice;
                        dr["sales_price"] = ThisSalesPrice;

                        decimal ThisGPDenominator = new decimal(0);
                        if (Parameters.creditor_settings.cal_avance_from == "cost_price") ThisGPDenominator = ThisCostPrice;
                        else if (Parameters.creditor_settings.cal_avance_from == "list_price") ThisGPDenominator = ThisListPrice;

                        decimal ThisGP = new decimal(0);
                        // The margin rule is the same as for the per-line rows. Example with
                        // "cost_price": a sales price of 500 over a gross total of 1250 gives (0.4
                        // - 1) × 100 = -60.
                        if (ThisGPDenominator != decimal.Zero) ThisGP = ((ThisSalesPrice / ThisGPDenominator) - 1) * 100;
                        else ThisGP = new decimal(100);

                        dr["Avance"] = ThisGP;
                        dr["art_id"] = DBNull.Value;
                        dr["Employee_id"] = 0;

                        if (ThisUpperWorkOrder > 0)
                        {
                            dr["Proj_hvd_id"] = ThisUpperWorkOrder;
                            dr["arbj_proj_type"] = ThisWorkorder;
                        }
                        else
                        {
                            dr["Proj_hvd_id"] = DBNull.Value;
                            dr["arbj_proj_type"] = 0;
                        }

                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;

                        // tax_code comes from ThisVatCode, which the account's tax code may have
                        // replaced above. HeadVatCodeNo is used when no code object is held.
                        dr["tax_code"] = ThisVatCode != null ? (object)ThisVatCode.id : HeadVatCodeNo;
                        dt_KredLin.Rows.Add(dr);

                        dt_KredLin.AcceptChanges();
                    }
                }
            }

            // CREDIT NOTE LINES
            if (OIOdata.CreditNoteLine.CreditNoteLines != null)
            {
                // The final loop uses ThisHasCharge only when there are no invoice lines, because
                // ThisHasAllowance is tested first in the sign table.
                ThisHasCharge = true;

                int ThisWorkorder = 0;
                int ThisUpperWorkOrder = 0;
                // Unlike the invoice branch, the order reference is split with the start and split
                // characters held in GlobalVar, not those in the company settings.
                WoFunctions.GetWorkOrderValues(ref ThisWorkorder, ref ThisUpperWorkOrder, GlobalVar.start_char_oio_order_reference, GlobalVar.split_char_oio_order_reference, OIOdata.OrderReference.ID);

                using (db_conn conn = new db_conn())
                {
                    int ThisLineType = 0;
                    string ThisLineNumber = "";
                    int ThisLineActionPerformed = 0;
                    // The creditor instructions are the same as for invoice lines, read again from
                    // the first creditor row. They default to 0 and empty when there is no
                    // creditor row.
                    if (dt_creditor.Rows.Count != 0)
                    {
                        object LineType = dt_creditor.Rows[0]["invoice_line_type"];
                        int.TryParse(Convert.ToString(LineType), out ThisLineType);
                        ThisLineNumber = Convert.ToString(dt_creditor.Rows[0]["invoice_line_number"]);
                        object LineActionPerformed = dt_creditor.Rows[0]["invoice_line_action"];
                        int.TryParse(Convert.ToString(LineActionPerformed), out ThisLineActionPerformed);
                    }

                    // As for invoices, action 4 produces the single document-level row instead of
                    // one row per credit note line. An empty list with any other action adds
                    // nothing.
                    if (OIOdata.CreditNoteLine.CreditNoteLines.Count != 0 && ThisLineActionPerformed != 4)
                    {
                        foreach (PurchaseOIOdata.CreditNoteLineItem ThisCreditLine in OIOdata.CreditNoteLine.CreditNoteLines)
                        {
                            string ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                            // Here the line type is a plain int starting at 1, not a
                            // SalesLineTypes value. The rules below set it to the creditor's type
                            // or back to 1.
                            int ThisLineType2 = 1;
                            product_static_list ThisProduct = null;
                            if (!string.IsNullOrEmpty(ThisCreditLine.Item_SellersItem_ID)) ThisProduct = ProductTools.GetStaticProductByNo(ThisCreditLine.Item_SellersItem_ID, true, "IDSolutionAddLinesToDatatable01");
                            if (ThisProduct == null) ThisProduct = ProductTools.GetStaticProductByNo(ThisProductNo, true, "IDSolutionAddLinesToDatatable02");

                            DataRow dr = dt_KredLin.NewRow();
                            dr["Company"] = GlobalVar.ActiveId;
                            dr["Hvd_id"] = Id;
                            dr["BilagsType"] = ThisBilagsType;
                            dr["BilagsNr"] = ThisBilagsNr;
                            dr["LinieNr"] = LinieNr;
                            LinieNr++;

                            if (ThisLineType > 0 && !string.IsNullOrEmpty(ThisLineNumber)) // Process from extra dats
                            {
                                // The rules match the invoice lines. Action 1 uses the line number
                                // unchecked. Action 2 checks type 1 numbers against the product
                                // table and takes type 2 numbers as given. Any other action uses
                                // doc_scan_default_product.
                                switch (ThisLineActionPerformed)
                                {
                                    // Action: Ingen handling foretaget
                                    case 1:
                                        ThisLineType2 = ThisLineType;
                                        ThisProductNo = ThisLineNumber;
                                        break;

                                    // Action: Handling ud fra vareliniens nr-felt. Hvis der ikke er angivet, formatteres efter standardoptionerne.
                                    case 2:
                                        ThisLineType2 = ThisLineType;
                                        if (ThisLineType == 1)
                                        {
                                            DataTable dt_products_t = db_products_func.get_product_by_no(ThisLineNumber, true, conn.da, conn.cn);
                                            if (dt_products_t.Rows.Count > 0) ThisProductNo = dt_products_t.Rows[0]["VareNr"].ToString();
                                            else ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        }
                                        else if (ThisLineType == 2) ThisProductNo = ThisLineNumber;
                                        else
                                        {
                                            ThisLineType2 = 1;
                                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        }
                                        break;

                                    // Action: Standard - Ignore the service instructions and treat everything as a ok
                                    default:
                                        ThisLineType2 = 1;
                                        ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        break;
                                }
                            }
                            else // We have no instructions to deal with - so we go with ok
                            {
                                // Unlike the invoice branch, the product table's Navn is not
                                // looked up here, so the description stays the document's own
                                // text.
                                ThisLineType2 = 1;
                                if (ThisProduct != null) ThisProductNo = ThisProduct.VareNr;
                                else ThisProductNo = ThisCreditLine.Item_SellersItem_ID;
                            }

                            dr["LinieType"] = ThisLineType2;
                            dr["VareNr"] = ThisProductNo;
                            string ThisDescription = ThisCreditLine.Item_Description;
                            if (string.IsNullOrEmpty(ThisDescription)) ThisDescription = ThisCreditLine.Item_Name;
                            if (Parameters.company_settings.idsolution_line_description) ThisDescription = ThisCreditLine.Item_Name;
                            else ThisDescription = PurchaseFunctions.BuildProductlineDescription(ThisFakKundeNr, ThisKreBilagsNr, ThisKundeReference, ThisRequisitionNo, 1, ThisProductNo, ThisDescription);
                            dr["Betegnelse"] = ThisDescription;

                            // A credit note always gives a negative quantity
                            decimal ThisAntal = new decimal(0);
                            decimal.TryParse(ThisCreditLine.CreditedQuantity.Replace(".", ","), out ThisAntal);
                            if (ThisAntal == decimal.Zero) ThisAntal = decimal.One;
                            ThisAntal = ThisAntal * -1;
                            dr["Antal"] = ThisAntal;

                            if (ThisProduct != null) dr["Enhed"] = ThisProduct.Enhedkøb;
                            else dr["Enhed"] = "STK";

                            decimal ThisLineDiscount = new decimal(0.00);
                            dr["RabatPct"] = ThisLineDiscount;

                            decimal ThisBelob = new decimal(0);
                            decimal.TryParse(ThisCreditLine.LineExtensionAmount.Replace(".", ","), out ThisBelob);
                            decimal ThisIalt = Math.Round(ThisBelob, 2, MidpointRounding.AwayFromZero);

                            decimal ThisPris = new decimal(0);
                            decimal.TryParse(ThisCreditLine.Price_PriceAmount.Replace(".", ","), out ThisPris);

                            // A negative price flips the quantity a second time. CreditedQuantity
                            // 2 with price -10 first becomes -2, then 2 with Pris 10, and Ialt
                            // then comes out positive. With a positive price the quantity stays
                            // negative and so does Ialt.
                            if (ThisPris < decimal.Zero)
                            {
                                ThisPris = Math.Abs(ThisPris);
                                ThisAntal = ThisAntal * -1;
                                dr["Antal"] = ThisAntal;
                            }

                            if (ThisAntal < decimal.Zero) ThisIalt = Math.Abs(ThisIalt) * -1;
                            else ThisIalt = Math.Abs(ThisIalt);

                            if (ThisLineDiscount > decimal.Zero)
                            {
                                decimal ThisBelobDiscount = Math.Round(ThisIalt / 100 * ThisLineDiscount, 2, MidpointRounding.AwayFromZero);
                                ThisIalt = Math.Round(ThisIalt - ThisBelobDiscount, 2, MidpointRounding.AwayFromZero);
                            }

                            // Unlike the invoice lines, Pris keeps the document's value made
                            // positive and is not refitted to Ialt divided by Antal, so Antal
                            // times Pris can differ from Ialt.
                            dr["Pris"] = ThisPris;
                            dr["Ialt"] = ThisIalt;

                            // Credit lines compute VAT directly here instead of through
                            // SetLineVAT. When the head percent is 0, it is read from TaxTotal and
                            // then kept for all later rows. Example: Ialt -100 at 25 gives Moms
                            // -25.
                            if (ThisHeadVATpct == decimal.Zero) decimal.TryParse(OIOdata.TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out ThisHeadVATpct);
                            dr["MomsPct"] = ThisHeadVATpct;
                            decimal ThisVATAmount = new decimal(0);
                            decimal.TryParse((ThisIalt * (ThisHeadVATpct / 100)).ToString(), out ThisVATAmount);
                            dr["Moms"] = ThisVATAmount;

                            if (ThisProduct != null)
                            {
                                dr["VareMomsKode"] = Convert.ToString(ThisProduct.Kobsmomskode);
                                dr["VareGruppe"] = Convert.ToString(ThisProduct.Gruppe);
                                dr["ItemPrics"] = Convert.ToString(ThisProduct.StdKost);
                            }

                            // Contings
                            try
                            {
                                // Accounts are resolved as for invoice lines. The fallback account
                                // fills blank columns, a missing account row and a failed lookup,
                                // and a failure while fetching the fallback leaves the three
                                // columns unset.
                                DataTable dt_product_accounts = new DataTable();
                                int ThisGroup = 0;
                                if (ThisProduct != null) int.TryParse(Convert.ToString(ThisProduct.Gruppe), out ThisGroup);
                                if (ThisGroup != 0) dt_product_accounts = DBKøbskonteringFunc.GetKøbskonteringskonti(ThisGroup, HeadFakKundeGruppe);
                                DBFaste e_db_faste = new DBFaste();
                                string ThisFejlkontoKonto = e_db_faste.GetfejlkontoKonto();
                                try
                                {
                                    if (dt_product_accounts.Rows.Count > 0)
                                    {
                                        dr["VareSalgsFinansNr"] = dt_product_accounts.Rows[0]["VareKøbFinansNr"];
                                        dr["VareForbrugFinansNr"] = dt_product_accounts.Rows[0]["LagerRegFinansNr"];
                                        dr["LagerFinansNr"] = dt_product_accounts.Rows[0]["LagerFinansNr"];

                                        if (Convert.ToString(dt_product_accounts.Rows[0]["VareKøbFinansNr"]) == "") dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                        if (Convert.ToString(dt_product_accounts.Rows[0]["LagerRegFinansNr"]) == "") dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                        if (Convert.ToString(dt_product_accounts.Rows[0]["LagerFinansNr"]) == "") dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                    }
                                    else
                                    {
                                        dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                        dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                        dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                    }
                                }
                                catch
                                {
                                    dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                    dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                    dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                }
                            }
                            catch { }

                            if (!string.IsNullOrEmpty(OIOdata.DocumentSettings.IssueDate)) dr["LeveringsDato"] = OIOdata.DocumentSettings.IssueDate;

                            if (ThisProduct != null)
                            {
                                dr["WeightPrEnhed"] = new decimal(0.00);
                                dr["LagerKode"] = Convert.ToString(ThisProduct.Lagerkode);
                                dr["Lokation"] = Convert.ToString(ThisProduct.Lokation);
                                dr["IntrastatNr"] = 0;
                                dr["TransaktionsArt"] = "F";
                                dr["TransportMaade"] = Convert.ToString(ThisProduct.Transportmaade);
                                dr["Lager"] = "";
                                dr["BatchNr"] = 0;
                                dr["SnBnKode"] = 0;
                            }
                            dr["AfgiftPrEnhed"] = 0;
                            dr["EkspNr"] = "";
                            dr["StrTab"] = 0;
                            dr["StrKod"] = 0;
                            if (ThisProduct != null) dr["Varetype"] = Convert.ToString(ThisProduct.VareType);
                            else dr["Varetype"] = 0;
                            dr["HovedVareNr"] = "";
                            dr["OrdreAntal"] = 0;
                            dr["LevAntal"] = 0;
                            dr["RestAntal"] = 0;
                            dr["InColli"] = false;
                            dr["FakAntal"] = new decimal(0);
                            dr["FlgseddelAntal"] = new decimal(0);
                            dr["LevAntal_tmp"] = new decimal(0);

                            decimal ThisListPrice = new decimal(0);
                            // As for invoice lines, the margin's cost price is Pris, here the
                            // document price made positive.
                            decimal ThisCostPrice = ThisPris;
                            decimal ThisSalesPrice = new decimal(0);

                            if (ThisProduct != null)
                            {
                                decimal.TryParse(Convert.ToString(ThisProduct.StdKostDiscount), out ThisListPrice);
                                decimal.TryParse(Convert.ToString(ThisProduct.StdSalg), out ThisSalesPrice);
                            }

                            dr["list_price"] = ThisListPrice;
                            dr["sales_price"] = ThisSalesPrice;

                            decimal ThisGPDenominator = new decimal(0);
                            if (Parameters.creditor_settings.cal_avance_from == "cost_price") ThisGPDenominator = ThisCostPrice;
                            else if (Parameters.creditor_settings.cal_avance_from == "list_price") ThisGPDenominator = ThisListPrice;

                            decimal ThisGP = new decimal(0);
                            if (ThisGPDenominator != decimal.Zero) ThisGP = ((ThisSalesPrice / ThisGPDenominator) - 1) * 100;
                            else ThisGP = new decimal(100);

                            dr["Avance"] = ThisGP;
                            dr["art_id"] = DBNull.Value;
                            dr["Employee_id"] = 0;

                            // Work order columns follow the same rule as for invoice lines, using
                            // the values split with the GlobalVar characters.
                            if (ThisUpperWorkOrder > 0)
                            {
                                dr["Proj_hvd_id"] = ThisUpperWorkOrder;
                                dr["arbj_proj_type"] = ThisWorkorder;
                            }
                            else
                            {
                                dr["Proj_hvd_id"] = DBNull.Value;
                                dr["arbj_proj_type"] = 0;
                            }

                            dr["c_date"] = DateTime.Now;
                            dr["c_by"] = GlobalVar._CurrentUserId;
                            // tax_code comes from ThisVatCode. If the invoice document-level row
                            // ran first, an account's tax code may already have replaced it.
                            dr["tax_code"] = ThisVatCode != null ? (object)ThisVatCode.id : HeadVatCodeNo;
                            dt_KredLin.Rows.Add(dr);

                            dt_KredLin.AcceptChanges();
                        }
                    }
                    else if (ThisLineActionPerformed == 4) // Action type = DocumentChargeAllowance
                    {
                        // This document-level credit row is built as in the invoice branch, from
                        // the header's Ialt less the allowance and charge total. Antal is 1, and
                        // the amount follows the sign of the header total.
                        DataRow dr = dt_KredLin.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["Hvd_id"] = Id;
                        dr["BilagsType"] = ThisBilagsType;
                        dr["BilagsNr"] = ThisBilagsNr;
                        dr["LinieNr"] = LinieNr;
                        LinieNr++;
                        int ThisLineType2 = 1;
                        string ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                        product_static_list ThisProduct = ProductTools.GetStaticProductByNo(ThisProductNo, true, "IDSolutionAddLinesToDatatable03");
                        string ThisDescription = "";

                        if (ThisLineType > 0 && !string.IsNullOrEmpty(ThisLineNumber)) // Process from extra dats
                        {
                            // The TaxTotal fallback for a 0 percent applies here only when
                            // creditor instructions exist. Without them, a 0 head percent stays 0
                            // for this row.
                            if (ThisHeadVATpct == decimal.Zero) decimal.TryParse(OIOdata.TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out ThisHeadVATpct);

                            switch (ThisLineActionPerformed)
                            {
                                // Action: Ingen handling foretaget
                                case 1:
                                    ThisLineType2 = ThisLineType;
                                    ThisProductNo = ThisLineNumber;
                                    if (ThisLineType == 1)
                                    {
                                        DataTable ThisCheckItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                        if (ThisCheckItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisCheckItem.Rows[0]["Navn"]);
                                    }
                                    else if (ThisLineType == 2)
                                    {
                                        ThisProductNo = ThisLineNumber;
                                        int account_no = 0;
                                        int.TryParse(Convert.ToString(ThisProductNo), out account_no);
                                        DataTable dt_finance_account = db_finance_accounts_func.get_finance_account(account_no, conn.da);
                                        if (dt_finance_account.Rows.Count != 0) ThisDescription = Convert.ToString(dt_finance_account.Rows[0]["Beskrivelse"]);
                                    }
                                    break;

                                // Action: Handling ud fra vareliniens nr-felt. Hvis der ikke er angivet, formatteres efter standardoptionerne.
                                case 2:
                                // Actions 2 and 4 share one path here. For type 2 the account is
                                // read from the database and its tax code is not applied, unlike
                                // in the invoice document-level row.
                                case 4:
                                    ThisLineType2 = ThisLineType;
                                    if (ThisLineType == 1) // Product
                                    {
                                        DataTable ThisCheckItem = db_products_func.get_product_by_no(ThisLineNumber, true, conn.da, conn.cn);
                                        if (ThisCheckItem.Rows.Count > 0)
                                        {
                                            ThisProductNo = ThisCheckItem.Rows[0]["VareNr"].ToString();
                                            ThisDescription = Convert.ToString(ThisCheckItem.Rows[0]["Navn"]);
                                        }
                                        else
                                        {
                                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                            DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                            if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                                        }
                                    }
                                    else if (ThisLineType == 2) // G/L Account
                                    {
                                        ThisProductNo = ThisLineNumber;
                                        int account_no = 0;
                                        int.TryParse(Convert.ToString(ThisProductNo), out account_no);
                                        DataTable dt_finance_account = db_finance_accounts_func.get_finance_account(account_no, conn.da);
                                        if (dt_finance_account.Rows.Count != 0) ThisDescription = Convert.ToString(dt_finance_account.Rows[0]["Beskrivelse"]);
                                    }
                                    else
                                    {
                                        ThisLineType2 = 1;
                                        ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                        DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                        if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                                    }
                                    break;

                                // Action: Standard - Ignore the service instructions and treat everything as a ok
                                default:
                                    ThisLineType2 = 1;
                                    ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                                    DataTable ThisDefaultItem2 = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                                    if (ThisDefaultItem2.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem2.Rows[0]["Navn"]);
                                    break;
                            }
                        }
                        else // Fetch as is
                        {
                            ThisLineType2 = 1;
                            ThisProductNo = Parameters.company_settings.doc_scan_default_product;
                            DataTable ThisDefaultItem = db_products_func.get_product_by_no(ThisProductNo, true, conn.da, conn.cn);
                            if (ThisDefaultItem.Rows.Count != 0) ThisDescription = Convert.ToString(ThisDefaultItem.Rows[0]["Navn"]);
                        }

                        dr["LinieType"] = ThisLineType2;
                        dr["VareNr"] = ThisProductNo;
                        // Line type 1 is passed to BuildProductlineDescription regardless of
                        // ThisLineType2.
                        ThisDescription = PurchaseFunctions.BuildProductlineDescription(ThisFakKundeNr, ThisKreBilagsNr, ThisKundeReference, ThisRequisitionNo, 1, ThisProductNo, ThisDescription);
                        dr["Betegnelse"] = ThisDescription;
                        dr["Antal"] = 1;

                        dr["RabatPct"] = 0;
                        dr["MomsPct"] = 0;
                        decimal ThisBelob = new decimal(0);

                        // We get the amount that should be represented in this line
                        if (dt_header.Rows.Count != 0) decimal.TryParse(dt_header.Rows[0]["Ialt"].ToString().Replace(".", ","), out ThisBelob);

                        dr["MomsPct"] = ThisHeadVATpct;
                        decimal ThisVATAmount = new decimal(0);
                        // The net-amount formula is the same as in the invoice document-level row.
                        // Example: Ialt 625 at 25 % with a total of -20 gives 500 + 20 = 520 net
                        // and Moms 130.
                        decimal.TryParse(((ThisBelob / (100 + ThisHeadVATpct) * 100 - ThisAandCSum) * (ThisHeadVATpct / 100)).ToString(), out ThisVATAmount);
                        dr["Moms"] = ThisVATAmount;

                        // As in the invoice branch, the allowance and charge sum is subtracted
                        // here, because allowance and charge rows are appended after this
                        // row.
                        dr["Pris"] = ThisBelob / (100 + ThisHeadVATpct) * 100 - ThisAandCSum;

                        dr["Ialt"] = ThisBelob / (100 + ThisHeadVATpct) * 100 - ThisAandCSum;

                        if (ThisProduct != null)
                        {
                            dr["VareMomsKode"] = Convert.ToString(ThisProduct.Kobsmomskode);
                            dr["VareGruppe"] = Convert.ToString(ThisProduct.Gruppe);
                            dr["ItemPrics"] = Convert.ToString(ThisProduct.StdKost);
                        }

                        try
                        {
                            DataTable dt_product_accounts = new DataTable();
                            int ThisVGruppe = 0;
                            if (ThisProduct != null) int.TryParse(Convert.ToString(ThisProduct.Gruppe), out ThisVGruppe);
                            if (ThisVGruppe != 0) dt_product_accounts = DBKøbskonteringFunc.GetKøbskonteringskonti(ThisVGruppe, HeadFakKundeGruppe);
                            DBFaste e_db_faste = new DBFaste();
                            string ThisFejlkontoKonto = e_db_faste.GetfejlkontoKonto();
                            try
                            {
                                if (dt_product_accounts.Rows.Count > 0)
                                {
                                    dr["VareSalgsFinansNr"] = dt_product_accounts.Rows[0]["VareKøbFinansNr"];
                                    dr["VareForbrugFinansNr"] = dt_product_accounts.Rows[0]["LagerRegFinansNr"];
                                    dr["LagerFinansNr"] = dt_product_accounts.Rows[0]["LagerFinansNr"];

                                    if (Convert.ToString(dt_product_accounts.Rows[0]["VareKøbFinansNr"]) == "") dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                    if (Convert.ToString(dt_product_accounts.Rows[0]["LagerRegFinansNr"]) == "") dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                    if (Convert.ToString(dt_product_accounts.Rows[0]["LagerFinansNr"]) == "") dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                }
                                else
                                {
                                    dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                    dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                    dr["LagerFinansNr"] = ThisFejlkontoKonto;
                                }
                            }
                            catch
                            {
                                dr["VareSalgsFinansNr"] = ThisFejlkontoKonto;
                                dr["VareForbrugFinansNr"] = ThisFejlkontoKonto;
                                dr["LagerFinansNr"] = ThisFejlkontoKonto;
                            }
                        }
                        catch { }

                        if (!string.IsNullOrEmpty(OIOdata.DocumentSettings.IssueDate)) dr["LeveringsDato"] = OIOdata.DocumentSettings.IssueDate;

                        if (ThisProduct != null)
                        {
                            dr["WeightPrEnhed"] = new decimal(0.00);
                            dr["LagerKode"] = Convert.ToString(ThisProduct.Lagerkode);
                            dr["Lokation"] = Convert.ToString(ThisProduct.Lokation);
                            dr["IntrastatNr"] = 0;
                            dr["TransaktionsArt"] = "F";
                            dr["TransportMaade"] = Convert.ToString(ThisProduct.Transportmaade);
                            dr["Lager"] = "";
                            dr["BatchNr"] = 0;
                            dr["SnBnKode"] = 0;
                        }
                        dr["AfgiftPrEnhed"] = 0;
                        dr["EkspNr"] = "";
                        dr["StrTab"] = 0;
                        dr["StrKod"] = 0;
                        if (ThisProduct != null) dr["Varetype"] = Convert.ToString(ThisProduct.VareType);
                        else dr["Varetype"] = 0;
                        dr["HovedVareNr"] = "";
                        dr["OrdreAntal"] = 0;
                        dr["LevAntal"] = 0;
                        dr["RestAntal"] = 0;
                        dr["InColli"] = false;
                        dr["FakAntal"] = new decimal(0);
                        dr["FlgseddelAntal"] = new decimal(0);
                        dr["LevAntal_tmp"] = new decimal(0);

                        decimal ThisListPrice = new decimal(0);
                        // The margin's cost price is again the header's gross Ialt, not the net
                        // Pris.
                        decimal ThisCostPrice = ThisBelob;
                        decimal ThisSalesPrice = new decimal(0);

                        if (ThisProduct != null)
                        {
                            decimal.TryParse(Convert.ToString(ThisProduct.StdKostDiscount), out ThisListPrice);
                            decimal.TryParse(Convert.ToString(ThisProduct.StdSalg), out ThisSalesPrice);
                        }

                        dr["list_price"] = ThisListPrice;
                        dr["sales_price"] = ThisSalesPrice;

                        decimal ThisGPDenominator = new decimal(0);
                        if (Parameters.creditor_settings.cal_avance_from == "cost_price") ThisGPDenominator = ThisCostPrice;
                        else if (Parameters.creditor_settings.cal_avance_from == "list_price") ThisGPDenominator = ThisListPrice;

                        decimal ThisGP = new decimal(0);
                        if (ThisGPDenominator != decimal.Zero) ThisGP = ((ThisSalesPrice / ThisGPDenominator) - 1) * 100;
                        else ThisGP = new decimal(100);

                        dr["Avance"] = ThisGP;
                        dr["art_id"] = DBNull.Value;
                        dr["Employee_id"] = 0;

                        if (ThisUpperWorkOrder > 0)
                        {
                            dr["Proj_hvd_id"] = ThisUpperWorkOrder;
                            dr["arbj_proj_type"] = ThisWorkorder;
                        }
                        else
                        {
                            dr["Proj_hvd_id"] = DBNull.Value;
                            dr["arbj_proj_type"] = 0;
                        }

                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;

                        // tax_code uses ThisVatCode, which an account's tax code in the invoice
                        // document-level row may have replaced earlier in the method.
                        dr["tax_code"] = ThisVatCode != null ? (object)ThisVatCode.id : HeadVatCodeNo;
                        dt_KredLin.Rows.Add(dr);

                        dt_KredLin.AcceptChanges();
                    }
                }
            }

            // CHARGE AND ALLOWANCE
            if (OIOdata.AllowanceCharge.AllowanceCharge != null)
            {
                // This second pass covers the same items as the first, with the same
                // positive-amount check and sign table. The flags have not changed since then, so
                // the rows added here add up to ThisAandCSum.
                foreach (PurchaseOIOdata.AllowanceChargeItem OrderElement in OIOdata.AllowanceCharge.AllowanceCharge)
                {
                    // Every allowance or charge row uses doc_scan_default_product as its product
                    // number.
                    string ThisProductNo = Parameters.company_settings.doc_scan_default_product;

                    decimal ThisAmount = new decimal(0);
                    decimal ThisVATpercentage = new decimal(0);
                    string ThisDescription = "";
                    bool ThisIsCharge = false;

                    bool.TryParse(OrderElement.ChargeIndicator, out ThisIsCharge);
                    decimal.TryParse(OrderElement.Amount.Replace(".", ","), out ThisAmount);
                    // TaxCategory_Percent gives each of these rows its own VAT percent, separate
                    // from the head VAT code. An unparsable percent gives 0.
                    decimal.TryParse(OrderElement.TaxCategory_Percent.Replace(".", ","), out ThisVATpercentage);
                    // The reason text ends with Environment.NewLine, so each description carries a
                    // trailing line break. A null reason adds only the line break.
                    ThisDescription = ThisDescription + OrderElement.AllowanceChargeReason + Environment.NewLine;

                    // Zero, negative and unreadable amounts add no row, which matches the items
                    // the first pass left out of the total.
                    if (ThisAmount > decimal.Zero)
                    {
                        int ThisPlusMinus = 0;
                        if (ThisHasAllowance && ThisIsCharge) ThisPlusMinus = 1;
                        else if (ThisHasAllowance && !ThisIsCharge) ThisPlusMinus = -1;
                        else if (ThisHasCharge && ThisIsCharge) ThisPlusMinus = -1;
                        else if (ThisHasCharge && !ThisIsCharge) ThisPlusMinus = 1;

                        // simple_row_line receives the table, header, header id, product number,
                        // description, sign, unsigned amount, VAT percent and current line number,
                        // and the row it returns is added. LinieNr advances only after a row is
                        // added, so the numbers stay consecutive.
                        dt_KredLin.Rows.Add(simple_row_line(
                            dt_KredLin, dt_header, Id, ThisProductNo, ThisDescription, ThisPlusMinus, ThisAmount, ThisVATpercentage, LinieNr));

                        dt_KredLin.AcceptChanges();
                        LinieNr++;
                    }
                }
            }

            // All rows come back accepted. The table is empty when no branch added a row, for
            // example with no document lines and no positive allowances or charges.
            return dt_KredLin;
        }
    }
}
