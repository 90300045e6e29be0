/*
 * Builds the purchase lines for an imported OIO invoice or credit note as rows of a DataTable. It
 * adds one item row per invoice line, then one per credit note line, then one row per allowance or
 * charge with a positive amount. Header values such as document id, type, number, tax code and
 * customer group come from the first row of dt_header and are stamped on every line. Line data
 * comes from the oio_InvoiceLine, oio_CreditNoteLine, oio_AllowanceCharge, oio_TaxTotal,
 * oio_OrderReference and oio_document_settings objects, so these must be filled before the call.
 * Line numbers run on across all three groups, starting at 0.
 */
using System;
using System.Data;
using System.Linq;
using Landaro.DAL;
using System.Windows.Forms;
using Landaro.Functions;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Parameters;
using LicensLib;
using Landaro.Kob;

namespace Landaro.ThirdParty.OIO_Purchase
{
    partial class add_annex
    {
        //--------------------  Fill datatable with one purchaseline ---------------------
        private static DataTable LMe_add_lines_to_datatable(DataTable dt_header, string product_no)
        {
            // Only row 0 of dt_header is read, so the table must hold at least one row or the
            // indexer throws.
            int hvd_id = 0;
            int.TryParse(dt_header.Rows[0]["id"].ToString(), out hvd_id);

            int bilags_type = 4;
            int.TryParse(dt_header.Rows[0]["BilagsType"].ToString(), out bilags_type);

            int bilags_no = 0;
            int.TryParse(dt_header.Rows[0]["BilagsNr"].ToString(), out bilags_no);

            // A tax code that is null or not an integer falls back to
            // finance_settings.default_no_vat. The resulting code is written unchanged into the
            // tax_code column of every item line.
            int tax_code = finance_settings.default_no_vat;
            if (!int.TryParse(Convert.ToString(dt_header.Rows[0]["tax_code"]), out tax_code))
                tax_code = finance_settings.default_no_vat;

            // The customer group is combined with each product's group further down to pick the
            // purchase posting accounts.
            int pkundegruppe = 0;
            int.TryParse(dt_header.Rows[0]["FakKundeGruppe"].ToString(), out pkundegruppe);

            //Tekstlinie til orderbeskrivelse
            string pfakkundenr = Convert.ToString(dt_header.Rows[0]["FakKundeNr"]);
            // These header texts go to BuildProductlineDescription together with product_no and
            // each line's own text to form the line description.
            string pkrebilagsnr = Convert.ToString(dt_header.Rows[0]["KreBilagsNr"]);
            string pkundereference = Convert.ToString(dt_header.Rows[0]["KundeReference"]);
            string prequisition_number = Convert.ToString(dt_header.Rows[0]["requisition_number"]);

            // Running line number shared by all three sections, so credit note and allowance rows
            // continue after the invoice rows.
            int n_value_row = 0;
            // Gives the table whose columns the new rows are built against; rows are appended to
            // it and the same table is returned.
            DataTable dt_purchline = DBPurchFunc.GetPurchLine_TMP_ByPurchTableId(0);

            // These flags record which kinds of lines the document had. The allowance section uses
            // them to choose the sign of each allowance or charge.
            bool hasInvoiceLines = false, hasCreditNoteLines = false;
            // The rate starts at 25 and is replaced by the vat_rate of the VAT code matching
            // tax_code when one is found. If that rate does not parse, TryParse leaves it at 0,
            // and the line loops then take the rate from oio_TaxTotal instead.
            decimal taxrate = 25;
            Landaro.Utilities.EF.tax_code tcode_tmp = InMemoryLists.VatCodes().Where(tc => (tc.id) == tax_code).FirstOrDefault();
            if (tcode_tmp != null)
                decimal.TryParse(Convert.ToString(tcode_tmp.vat_rate), out taxrate);

            #region outorkestriert OIO

            // Runs only when invoice lines were parsed. A document with both invoice and credit
            // note lines gets rows from both sections.
            if (oio_InvoiceLine.InvoiceLines != null)
            {
                hasInvoiceLines = true;

                // The work order project id and type are resolved once from the order reference
                // ID, using the configured start and split characters. They are applied to every
                // line of this section only when the id comes back positive.
                int proj_hvd_id = 0, arbj_proj_type = 0;
                WoFunctions.GetWorkOrderValues(ref arbj_proj_type, ref proj_hvd_id, 
                        Landaro.Utilities.GlobalVar.start_char_oio_order_reference, 
                        Landaro.Utilities.GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);
                
                foreach (InvoiceLine_list InvoiceLine in oio_InvoiceLine.InvoiceLines)
                {
                    DataTable dt_item = new DataTable();
                    // Each line opens its own connection, which is disposed right after the
                    // product lookup.
                    using (db_conn test = new db_conn())
                    {
                        // The product is looked up by the seller's item id. A found product
                        // supplies number, unit, VAT code, group, prices and stock fields;
                        // otherwise the seller's id and defaults are used.
                        dt_item = db_products_func.get_product_by_no(InvoiceLine.Item_SellersItem_ID, true, test.da, test.cn);
                    }

                    bool itemexist = false;
                    if (dt_item.Rows.Count != 0)
                        itemexist = true;

                    DataRow dr_newline = dt_purchline.NewRow();
                    dr_newline["Company"] = GlobalVar.ActiveId;
                    dr_newline["Hvd_id"] = hvd_id;
                    dr_newline["BilagsType"] = bilags_type;
                    dr_newline["BilagsNr"] = bilags_no;
                    dr_newline["LinieNr"] = n_value_row;
                    n_value_row++;
                    //1 Varelinje
                    dr_newline["LinieType"] = (int)PurchaseEnums.purch_line_type.item;
                    if (itemexist)
                        dr_newline["VareNr"] = dt_item.Rows[0]["VareNr"].ToString();
                    else
                        dr_newline["VareNr"] = InvoiceLine.Item_SellersItem_ID;

                    dr_newline["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(pfakkundenr, pkrebilagsnr, pkundereference, 
                        prequisition_number, (int)PurchaseEnums.purch_line_type.item, product_no, InvoiceLine.Item_Description);

                    decimal tmp_value = 0;
                    // The period is turned into a comma before a current-culture parse, so under a
                    // comma-decimal culture "12.50" reads as 12.5. An unparsable quantity becomes
                    // 0.
                    decimal.TryParse(InvoiceLine.InvoicedQuantity.Replace(".", ","), out tmp_value);
                    dr_newline["Antal"] = tmp_value;

                    if (itemexist)
                        dr_newline["Enhed"] = dt_item.Rows[0]["Enhedkøb"].ToString();
                    else
                        dr_newline["Enhed"] = "STK";

                    decimal tmp_discount = 0;
                    dr_newline["RabatPct"] = tmp_discount;

                    decimal tmp_price = 0;
                    decimal.TryParse(InvoiceLine.LineExtensionAmount.Replace(".", ","), out tmp_price);
                    // The line amount is rounded to two decimals with midpoints away from zero,
                    // e.g. 10.005 becomes 10.01 and -10.005 becomes -10.01.
                    decimal n_Sum = Math.Round(tmp_price, 2, MidpointRounding.AwayFromZero);

                    decimal n_unitprice = 0;
                    decimal.TryParse(InvoiceLine.Price_PriceAmount.Replace(".", ","), out n_unitprice);
                    // A negative unit price is stored as positive and its sign moves onto the
                    // quantity. Example: quantity 3 with price -10 gives Antal -3 and Pris 10.
                    if (n_unitprice < 0)
                    {
                        n_unitprice = Math.Abs(n_unitprice);
                        tmp_value = tmp_value * -1;
                        dr_newline["Antal"] = tmp_value;
                    }

                    // The total always takes the sign of the quantity, whatever sign the amount
                    // had. With Antal -3, an amount of either 30 or -30 becomes Ialt -30.
                    if (tmp_value < 0)
                        n_Sum = (Math.Abs(n_Sum) * -1);
                    else
                        n_Sum = (Math.Abs(n_Sum));

                    if (tmp_discount > 0)
                    {
                        decimal amountdiscounted = Math.Round((n_Sum / 100) * tmp_discount, 2, MidpointRounding.AwayFromZero);
                        n_Sum = Math.Round((n_Sum - amountdiscounted), 2, MidpointRounding.AwayFromZero);
                    }

                    dr_newline["Pris"] = n_unitprice;
                    dr_newline["Ialt"] = n_Sum;
                    // The document's tax subtotal percent is read only while the rate is still 0.
                    // Once read, it stays in taxrate for all following lines, including credit
                    // note lines.
                    if (taxrate == 0)
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out taxrate);
                    dr_newline["MomsPct"] = taxrate;

                    decimal n_VatAmount = 0;
                    // VAT is the line total times rate/100, without rounding. Example: Ialt -30 at
                    // 25 gives Moms -7.5.
                    decimal.TryParse((n_Sum * (taxrate / 100)).ToString(), out n_VatAmount);
                    dr_newline["Moms"] = n_VatAmount;

                    if (itemexist)
                    {
                        dr_newline["VareMomsKode"] = dt_item.Rows[0]["Kobsmomskode"].ToString();
                        dr_newline["VareGruppe"] = dt_item.Rows[0]["Gruppe"].ToString();
                        dr_newline["ItemPrics"] = dt_item.Rows[0]["StdKost"].ToString();
                    }

                    // If the account lookup or the error account lookup throws, the outer catch
                    // leaves the three account columns unset and the line is still added.
                    try
                    {
                        DataTable dt_itemcont = new DataTable();
                        int ni_vareGruppe = 0;
                        if (itemexist)
                            int.TryParse(dt_item.Rows[0]["Gruppe"].ToString(), out ni_vareGruppe);

                        // Accounts are fetched only for a known product with a nonzero group,
                        // together with the header's customer group. Otherwise dt_itemcont stays
                        // empty and all three columns get the error account.
                        if (ni_vareGruppe != 0)
                            dt_itemcont = DBKøbskonteringFunc.GetKøbskonteringskonti(ni_vareGruppe, pkundegruppe);

                        DBFaste dbfaste = new DBFaste();
                        // Fallback account used whenever a posting account is missing or the
                        // mapping fails.
                        string fejlkontonr = dbfaste.GetfejlkontoKonto();

                        try
                        {
                            if (dt_itemcont.Rows.Count > 0)
                            {
                                // The purchase account goes into VareSalgsFinansNr and the stock
                                // registration account into VareForbrugFinansNr.
                                dr_newline["VareSalgsFinansNr"] = dt_itemcont.Rows[0]["VareKøbFinansNr"];
                                dr_newline["VareForbrugFinansNr"] = dt_itemcont.Rows[0]["LagerRegFinansNr"];
                                dr_newline["LagerFinansNr"] = dt_itemcont.Rows[0]["LagerFinansNr"];

                                // Each account that is empty or DBNull (Convert.ToString gives ""
                                // for DBNull) is replaced on its own by the error account, so one
                                // missing account does not affect the other two.
                                if (Convert.ToString(dt_itemcont.Rows[0]["VareKøbFinansNr"]) == "")
                                    dr_newline["VareSalgsFinansNr"] = fejlkontonr;
                                if (Convert.ToString(dt_itemcont.Rows[0]["LagerRegFinansNr"]) == "")
                                    dr_newline["VareForbrugFinansNr"] = fejlkontonr;
                                if (Convert.ToString(dt_itemcont.Rows[0]["LagerFinansNr"]) == "")
                                    dr_newline["LagerFinansNr"] = fejlkontonr;
                            }
                            else
                            {
                                dr_newline["VareSalgsFinansNr"] = fejlkontonr;
                                dr_newline["VareForbrugFinansNr"] = fejlkontonr;
                                dr_newline["LagerFinansNr"] = fejlkontonr;
                            }
                        }
                        catch
                        {
                            // If reading the found row fails, all three columns fall back to the
                            // error account.
                            dr_newline["VareSalgsFinansNr"] = fejlkontonr;
                            dr_newline["VareForbrugFinansNr"] = fejlkontonr;
                            dr_newline["LagerFinansNr"] = fejlkontonr;
                        }
                    }
                    catch { }

                    // The delivery date is set from the document issue date only when one is
                    // present; otherwise the column keeps whatever the new row had.
                    if (!String.IsNullOrEmpty(oio_document_settings.IssueDate))
                        dr_newline["LeveringsDato"] = oio_document_settings.IssueDate;

                    // Stock and transport fields are copied from the product only when it exists.
                    // For unknown items these columns keep the new row's values.
                    if (itemexist)
                    {
                        dr_newline["WeightPrEnhed"] = 0.00M;
                        dr_newline["LagerKode"] = dt_item.Rows[0]["Lagerkode"].ToString();
                        dr_newline["Lokation"] = dt_item.Rows[0]["Lokation"].ToString();
                        dr_newline["IntrastatNr"] = 0;
                        dr_newline["TransaktionsArt"] = "F";
                        dr_newline["TransportMaade"] = dt_item.Rows[0]["Transportmaade"].ToString();
                        dr_newline["Lager"] = "";
                        dr_newline["BatchNr"] = 0;
                        dr_newline["SnBnKode"] = 0;
                    }
                    // Fixed defaults for every line: no duty, no size table, and zero ordered,
                    // delivered, remaining and invoiced quantities.
                    dr_newline["AfgiftPrEnhed"] = 0;
                    dr_newline["EkspNr"] = "";
                    dr_newline["StrTab"] = 0;
                    dr_newline["StrKod"] = 0;
                    if (itemexist)
                        dr_newline["Varetype"] = dt_item.Rows[0]["VareType"].ToString();
                    else
                        dr_newline["Varetype"] = 0;
                    dr_newline["HovedVareNr"] = "";
                    dr_newline["OrdreAntal"] = 0;
                    dr_newline["LevAntal"] = 0;
                    dr_newline["RestAntal"] = 0;
                    dr_newline["InColli"] = false;
                    dr_newline["FakAntal"] = 0.00M;
                    dr_newline["FlgseddelAntal"] = 0.00M;
                    dr_newline["LevAntal_tmp"] = 0.00M;

                    // The list price comes from the product's StdKostDiscount and the sales price
                    // from StdSalg. Both stay 0 for unknown products, while the cost base is
                    // always the line's unit price.
                    decimal n_listprice = 0.00M;
                    decimal ncostprice_excludetax = n_unitprice;
                    decimal ncostprice_includetax = 0.00M;
                    if (itemexist)
                    {
                        decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdKostDiscount"]), out n_listprice);
                        decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdSalg"]), out ncostprice_includetax);
                    }
                    dr_newline["list_price"] = n_listprice;
                    dr_newline["sales_price"] = ncostprice_includetax;

                    decimal n_calc_cost_cal_avance = 0;
                    // The markup base depends on creditor_settings.cal_avance_from: the line's
                    // unit price for "cost_price", the list price for "list_price", and 0 for any
                    // other value.
                    if (creditor_settings.cal_avance_from == "cost_price")
                        n_calc_cost_cal_avance = ncostprice_excludetax;
                    else if (creditor_settings.cal_avance_from == "list_price")
                        n_calc_cost_cal_avance = n_listprice;

                    decimal n_Avancepct = 0.00M;
                    // Markup is sales price over base, minus one, in percent: a sales price of 125
                    // over a base of 100 gives 25. A zero base, such as an unknown product under
                    // "list_price", gives 100.
                    if (n_calc_cost_cal_avance != 0)
                        n_Avancepct = ((ncostprice_includetax / n_calc_cost_cal_avance) - 1) * 100;
                    else
                        n_Avancepct = 100.00M;
                    dr_newline["Avance"] = n_Avancepct;

                    dr_newline["art_id"] = DBNull.Value;
                    dr_newline["Employee_id"] = 0;
                    // Project fields are filled only when the order reference resolved to a work
                    // order; otherwise the project id is DBNull with type 0.
                    if (proj_hvd_id > 0)
                    {
                        dr_newline["Proj_hvd_id"] = proj_hvd_id;
                        dr_newline["arbj_proj_type"] = arbj_proj_type;
                    }
                    else
                    {
                        dr_newline["Proj_hvd_id"] = DBNull.Value;
                        dr_newline["arbj_proj_type"] = 0;
                    }
                    // Creation stamp with the current time and the logged-in user id.
                    dr_newline["c_date"] = DateTime.Now;
                    dr_newline["c_by"] = GlobalVar._CurrentUserId;

                    dr_newline["tax_code"] = tax_code;

                    // AcceptChanges after each add marks the row as Unchanged, so the returned
                    // rows are not in the Added state.
                    dt_purchline.Rows.Add(dr_newline);
                    dt_purchline.AcceptChanges();
                }//FOR EACH
            }
            #endregion

            #region KRedit note
            // n_sum is used only by the allowance section below, where it is reset for each entry.
            decimal n_sum = 0;
            // Runs only when credit note lines were parsed, after any invoice rows.
            if (oio_CreditNoteLine.CreditNoteLines != null)
            {
                hasCreditNoteLines = true;

                // Same work order resolution as the invoice section, applied to this section's
                // lines.
                int proj_hvd_id = 0, arbj_proj_type = 0;
                WoFunctions.GetWorkOrderValues(ref arbj_proj_type, ref proj_hvd_id,
                        Landaro.Utilities.GlobalVar.start_char_oio_order_reference,
                        Landaro.Utilities.GlobalVar.split_char_oio_order_reference, oio_OrderReference.ID);

                foreach (CreditNoteLine CreditNoteLine in oio_CreditNoteLine.CreditNoteLines)
                {
                    DataTable dt_item = new DataTable();
                    using (db_conn test = new db_conn())
                    {
                        dt_item = db_products_func.get_product_by_no(CreditNoteLine.Item_SellersItem_ID, true, test.da, test.cn);
                    }

                    bool itemexist = false;
                    if (dt_item.Rows.Count != 0)
                        itemexist = true;

                    DataRow dr_newline = dt_purchline.NewRow();
                    dr_newline["Company"] = GlobalVar.ActiveId;
                    dr_newline["Hvd_id"] = hvd_id;
                    dr_newline["BilagsType"] = bilags_type;
                    dr_newline["BilagsNr"] = bilags_no;
                    dr_newline["LinieNr"] = n_value_row;
                    n_value_row++;
                    //1 Varelinje
                    dr_newline["LinieType"] = (int)PurchaseEnums.purch_line_type.item;
                    if (itemexist)
                        dr_newline["VareNr"] = dt_item.Rows[0]["VareNr"].ToString();
                    else
                        dr_newline["VareNr"] = CreditNoteLine.Item_SellersItem_ID;
                    // The description text is taken from the item description, then from the item
                    // name; if both are empty, the description stays an empty string and no header
                    // text is added.
                    if (!String.IsNullOrEmpty(CreditNoteLine.Item_Description))
                        dr_newline["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(pfakkundenr, pkrebilagsnr, pkundereference, prequisition_number, (int)PurchaseEnums.purch_line_type.item, product_no, CreditNoteLine.Item_Description);
                    else if (!String.IsNullOrEmpty(CreditNoteLine.Item_Name))
                        dr_newline["Betegnelse"] = PurchaseFunctions.BuildProductlineDescription(pfakkundenr, pkrebilagsnr, pkundereference, prequisition_number, (int)PurchaseEnums.purch_line_type.item, product_no, CreditNoteLine.Item_Name);
                    else
                        dr_newline["Betegnelse"] = "";

                    decimal tmp_value = 0;
                    decimal.TryParse(CreditNoteLine.CreditedQuantity.Replace(".", ","), out tmp_value);
                    // The credited quantity is negated so credit lines carry negative quantities.
                    // Example: quantity 2, price 10 and amount 20 give Antal -2 and Ialt -20.
                    tmp_value = tmp_value * -1;
                    dr_newline["Antal"] = tmp_value;

                    if (itemexist)
                        dr_newline["Enhed"] = dt_item.Rows[0]["Enhedkøb"].ToString();
                    else
                        dr_newline["Enhed"] = "STK";

                    decimal tmp_discount = 0;
                    dr_newline["RabatPct"] = tmp_discount;

                    decimal tmp_price = 0;
                    decimal.TryParse(CreditNoteLine.LineExtensionAmount.Replace(".", ","), out tmp_price);
                    decimal n_Sum = Math.Round(tmp_price, 2, MidpointRounding.AwayFromZero);

                    decimal n_unitprice = 0;
                    decimal.TryParse(CreditNoteLine.Price_PriceAmount.Replace(".", ","), out n_unitprice);
                    // A negative credit price undoes the negation: quantity 2 with price -10 gives
                    // Antal 2, Pris 10 and a positive Ialt.
                    if (n_unitprice < 0)
                    {
                        n_unitprice = Math.Abs(n_unitprice);
                        tmp_value = tmp_value * -1;
                        dr_newline["Antal"] = tmp_value;
                    }

                    if (tmp_value < 0)
                        n_Sum = (Math.Abs(n_Sum) * -1);
                    else
                        n_Sum = (Math.Abs(n_Sum));

                    if (tmp_discount > 0)
                    {
                        decimal amountdiscounted = Math.Round((n_Sum / 100) * tmp_discount, 2, MidpointRounding.AwayFromZero);
                        n_Sum = Math.Round((n_Sum - amountdiscounted), 2, MidpointRounding.AwayFromZero);
                    }

                    dr_newline["Pris"] = n_unitprice;
                    dr_newline["Ialt"] = n_Sum;
                    // Shares taxrate with the invoice section, so a rate already read from the tax
                    // subtotal is reused here.
                    if (taxrate == 0)
                        decimal.TryParse(oio_TaxTotal.TaxSubtotal_Category_Percent.Replace(".", ","), out taxrate);
                    dr_newline["MomsPct"] = taxrate;

                    decimal n_VatAmount = 0;
                    decimal.TryParse((n_Sum * (taxrate / 100)).ToString(), out n_VatAmount);
                    dr_newline["Moms"] = n_VatAmount;

                    if (itemexist)
                    {
                        dr_newline["VareMomsKode"] = dt_item.Rows[0]["Kobsmomskode"].ToString();
                        dr_newline["VareGruppe"] = dt_item.Rows[0]["Gruppe"].ToString();
                        dr_newline["ItemPrics"] = dt_item.Rows[0]["StdKost"].ToString();
                    }

                    try
                    {
                        DataTable dt_itemcont = new DataTable();
                        int ni_vareGruppe = 0;
                        if (itemexist)
                            int.TryParse(dt_item.Rows[0]["Gruppe"].ToString(), out ni_vareGruppe);

                        if (ni_vareGruppe != 0)
                            dt_itemcont = DBKøbskonteringFunc.GetKøbskonteringskonti(ni_vareGruppe, pkundegruppe);

                        DBFaste dbfaste = new DBFaste();
                        string fejlkontonr = dbfaste.GetfejlkontoKonto();

                        try
                        {
                            // Same account mapping and error-account fallback as for invoice
                            // lines.
                            if (dt_itemcont.Rows.Count > 0)
                            {
                                dr_newline["VareSalgsFinansNr"] = dt_itemcont.Rows[0]["VareKøbFinansNr"];
                                dr_newline["VareForbrugFinansNr"] = dt_itemcont.Rows[0]["LagerRegFinansNr"];
                                dr_newline["LagerFinansNr"] = dt_itemcont.Rows[0]["LagerFinansNr"];

                                if (Convert.ToString(dt_itemcont.Rows[0]["VareKøbFinansNr"]) == "")
                                    dr_newline["VareSalgsFinansNr"] = fejlkontonr;
                                if (Convert.ToString(dt_itemcont.Rows[0]["LagerRegFinansNr"]) == "")
                                    dr_newline["VareForbrugFinansNr"] = fejlkontonr;
                                if (Convert.ToString(dt_itemcont.Rows[0]["LagerFinansNr"]) == "")
                                    dr_newline["LagerFinansNr"] = fejlkontonr;
                            }
                            else
                            {
                                dr_newline["VareSalgsFinansNr"] = fejlkontonr;
                                dr_newline["VareForbrugFinansNr"] = fejlkontonr;
                                dr_newline["LagerFinansNr"] = fejlkontonr;
                            }
                        }
                        catch
                        {
                            dr_newline["VareSalgsFinansNr"] = fejlkontonr;
                            dr_newline["VareForbrugFinansNr"] = fejlkontonr;
                            dr_newline["LagerFinansNr"] = fejlkontonr;
                        }
                    }
                    catch { }

                    // Credit lines also take the document issue date as delivery date when one is
                    // present.
                    if (!String.IsNullOrEmpty(oio_document_settings.IssueDate))
                        dr_newline["LeveringsDato"] = oio_document_settings.IssueDate;

                    if (itemexist)
                    {
                        dr_newline["WeightPrEnhed"] = 0.00M;
                        dr_newline["LagerKode"] = dt_item.Rows[0]["Lagerkode"].ToString();
                        dr_newline["Lokation"] = dt_item.Rows[0]["Lokation"].ToString();
                        dr_newline["IntrastatNr"] = 0;
                        dr_newline["TransaktionsArt"] = "F";
                        dr_newline["TransportMaade"] = dt_item.Rows[0]["Transportmaade"].ToString();
                        dr_newline["Lager"] = "";
                        dr_newline["BatchNr"] = 0;
                        dr_newline["SnBnKode"] = 0;
                    }
                    dr_newline["AfgiftPrEnhed"] = 0;
                    dr_newline["EkspNr"] = "";
                    dr_newline["StrTab"] = 0;
                    dr_newline["StrKod"] = 0;
                    if (itemexist)
                        dr_newline["Varetype"] = dt_item.Rows[0]["VareType"].ToString();
                    else
                        dr_newline["Varetype"] = 0;
                    dr_newline["HovedVareNr"] = "";
                    dr_newline["OrdreAntal"] = 0;
                    dr_newline["LevAntal"] = 0;
                    dr_newline["RestAntal"] = 0;
                    dr_newline["InColli"] = false;
                    dr_newline["FakAntal"] = 0.00M;
                    dr_newline["FlgseddelAntal"] = 0.00M;
                    dr_newline["LevAntal_tmp"] = 0.00M;

                    // Prices and markup are calculated the same way as for invoice lines, using
                    // the credit line's unit price as the cost base.
                    decimal n_listprice = 0.00M;
                    decimal ncostprice_excludetax = n_unitprice;
                    decimal ncostprice_includetax = 0.00M;
                    if (itemexist)
                    {
                        decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdKostDiscount"]), out n_listprice);
                        decimal.TryParse(Convert.ToString(dt_item.Rows[0]["StdSalg"]), out ncostprice_includetax);
                    }
                    dr_newline["list_price"] = n_listprice;
                    dr_newline["sales_price"] = ncostprice_includetax;

                    decimal n_calc_cost_cal_avance = 0;
                    if (creditor_settings.cal_avance_from == "cost_price")
                        n_calc_cost_cal_avance = ncostprice_excludetax;
                    else if (creditor_settings.cal_avance_from == "list_price")
                        n_calc_cost_cal_avance = n_listprice;

                    decimal n_Avancepct = 0.00M;
                    if (n_calc_cost_cal_avance != 0)
                        n_Avancepct = ((ncostprice_includetax / n_calc_cost_cal_avance) - 1) * 100;
                    else
                        n_Avancepct = 100.00M;
                    dr_newline["Avance"] = n_Avancepct;

                    dr_newline["art_id"] = DBNull.Value;
                    dr_newline["Employee_id"] = 0;
                    if (proj_hvd_id > 0)
                    {
                        dr_newline["Proj_hvd_id"] = proj_hvd_id;
                        dr_newline["arbj_proj_type"] = arbj_proj_type;
                    }
                    else
                    {
                        dr_newline["Proj_hvd_id"] = DBNull.Value;
                        dr_newline["arbj_proj_type"] = 0;
                    }
                    dr_newline["c_date"] = DateTime.Now;
                    dr_newline["c_by"] = GlobalVar._CurrentUserId;

                    dr_newline["tax_code"] = tax_code;

                    dt_purchline.Rows.Add(dr_newline);
                    dt_purchline.AcceptChanges();
                }//FOR EACH
            }
            #endregion

            #region Allowances and charges
            // Each allowance or charge becomes one extra line after all item lines.
            if (oio_AllowanceCharge.AllowanceCharge != null)
            {
                foreach (AllowanceCharge_list AllowanceCharge in oio_AllowanceCharge.AllowanceCharge)
                {
                    // Reset per entry, so n_sum holds only this entry's amount.
                    n_sum = 0;


                    string descrip = "";
                    bool chargeIndicator = false;
                    // bool.TryParse accepts "true" or "false" in any letter case. Any other text
                    // leaves chargeIndicator false, so the entry counts as an allowance.
                    bool.TryParse(AllowanceCharge.ChargeIndicator, out chargeIndicator);
                    decimal ln_amount = 0;
                    decimal.TryParse(AllowanceCharge.Amount.Replace(".", ","), out ln_amount);
                    n_sum += ln_amount;
                    decimal taxrateX = 0;
                    // Each entry uses its own tax percent, independent of the taxrate used for
                    // item lines; an unparsable percent gives 0.
                    decimal.TryParse(AllowanceCharge.TaxCategory_Percent.Replace(".", ","), out taxrateX);

                    // The description is the reason text followed by a line break.
                    descrip += AllowanceCharge.AllowanceChargeReason + Environment.NewLine;

                    // Only a positive amount produces a row. Zero, negative or unparsable amounts
                    // add nothing and do not use up a line number.
                    if (n_sum > 0)
                    {
                        // With invoice lines, a charge gets +1 and an allowance -1; with only
                        // credit note lines, the signs are reversed. The invoice test comes first,
                        // so it decides when both kinds exist. With neither kind, the sign stays
                        // 0.
                        int posOrNeg = 0;
                        if (hasInvoiceLines && chargeIndicator)
                            posOrNeg = 1;
                        else if (hasInvoiceLines && !chargeIndicator)
                            posOrNeg = -1;
                        else if (hasCreditNoteLines && chargeIndicator)
                            posOrNeg = -1;
                        else if (hasCreditNoteLines && !chargeIndicator)
                            posOrNeg = 1;

                        // simple_row_line builds the row from the header, amount, sign, tax
                        // percent and current line number; the row is then added and accepted.
                        dt_purchline.Rows.Add(simple_row_line(dt_purchline, dt_header, hvd_id, product_no, descrip, posOrNeg, n_sum, taxrateX, n_value_row));
                        dt_purchline.AcceptChanges();
                        // The line number advances only after a row is actually added.
                        n_value_row++;
                    }
                }
            }
            #endregion
            // Returns the template table with all built rows appended.
            return dt_purchline;
        }
    }
}
