/*
 * Collects every value the order XML needs into string properties, all filled once in the
 * constructor. Header fields come from the first row of the order header table. Buyer data comes
 * from the firm information table, and seller data from the header's billing fields plus the
 * creditor record. Delivery data comes from the firm address unless the header carries its own
 * delivery address. The constructor also sums the order lines to produce the tax and total
 * amounts, already rounded and formatted as invariant-culture strings.
 */
using Landaro.DAL;
using Landaro.Utilities;
using System;
using System.Data;

namespace Landaro.Functions
{
    public class oio_ordre_data
    {
        /// <summary>
        /// Row 0 of the header table is read without a check, so it must have at least one row;
        /// only that row is used. One database connection serves both the firm info and creditor
        /// lookups and is disposed when the constructor ends.
        /// </summary>
        public oio_ordre_data(DataTable dt_order_header, DataTable dt_order_lines, string _account_no)
        {
            using (var id_conn = new db_conn())
            {
                requisition_number = dt_order_header.Rows[0]["requisition_number"].ToString();
                account_no = _account_no;
                profile_id = "Procurement-OrdSimR-BilSim-1.0";
                annex_no = dt_order_header.Rows[0]["BilagsNr"].ToString();
                DateTime dt;
                dt = new DateTime();
                // BilagsDato is parsed with the current culture; if it does not parse, dt is
                // DateTime.MinValue, and IssueDate and IssueTime take that minimum value. The time
                // is the TimeSpan text, e.g. a voucher time of 14:30:05 gives 14:30:05, with a
                // fraction only when the stored time has one.
                DateTime.TryParse(dt_order_header.Rows[0]["BilagsDato"].ToString(), out dt);
                annex_date = dt.Date.ToString("yyyy-MM-dd");
                annex_time = dt.TimeOfDay.ToString();
                currency = dt_order_header.Rows[0]["Valuta"].ToString();
                reference_no = dt_order_header.Rows[0]["OrdreReference"].ToString();
                DataTable dt_firmainfo = db_firminfo_func.GetFirmInfo(id_conn.da);
                // When no firm info row exists, every buyer field stays null. The delivery fields
                // are then filled only if the header's delivery address branch below runs.
                if (dt_firmainfo.Rows.Count > 0)
                {
                    buyer_end_point_id = dt_firmainfo.Rows[0]["CvrNr"].ToString();
                    // The DK prefix is added only when the text does not already contain DK
                    // anywhere, e.g. 12345678 becomes DK12345678 while DK12345678 stays as is. The
                    // same rule is applied to the VAT number and to the seller's SECVR below.
                    if (!buyer_end_point_id.Contains("DK"))
                        buyer_end_point_id = "DK" + buyer_end_point_id;
                    buyer_name = dt_firmainfo.Rows[0]["Navn"].ToString();
                    buyer_postbox = "";
                    buyer_street = dt_firmainfo.Rows[0]["Adresse1"].ToString();
                    // The house number is a single dot, and postbox, floor and country are empty
                    // strings, for buyer, seller and delivery alike.
                    buyer_house_no = ".";
                    buyer_floor = "";
                    buyer_city = dt_firmainfo.Rows[0]["Bynavn"].ToString();
                    buyer_zipcode = dt_firmainfo.Rows[0]["PostNr"].ToString();
                    buyer_country = "";
                    buyer_VAT_no = dt_firmainfo.Rows[0]["CvrNr"].ToString();
                    if (!buyer_VAT_no.Contains("DK"))
                        buyer_VAT_no = "DK" + buyer_VAT_no;
                    buyer_contact_id = dt_firmainfo.Rows[0]["Company"].ToString();
                    buyer_contact_name = dt_firmainfo.Rows[0]["Navn"].ToString();
                    buyer_phone = dt_firmainfo.Rows[0]["Telefon"].ToString();
                    buyer_fax = dt_firmainfo.Rows[0]["Telefax"].ToString();
                    buyer_email = dt_firmainfo.Rows[0]["Email"].ToString();
                    // Without a separate delivery address, the delivery ID is GlobalVar.ActiveId
                    // and the address is the buyer's own.
                    delivery_id = GlobalVar.ActiveId.ToString();
                    delivery_postbox = "";
                    delivery_street = dt_firmainfo.Rows[0]["Adresse1"].ToString();
                    delivery_house_no = ".";
                    delivery_floor = "";
                    delivery_city = dt_firmainfo.Rows[0]["Bynavn"].ToString();
                    delivery_zipcode = dt_firmainfo.Rows[0]["PostNr"].ToString();
                    delivery_country = "";
                }
                // Seller name and address come from the header's billing fields; the creditor
                // record below only adds identifiers and contact details.
                seller_name = dt_order_header.Rows[0]["FakKundeNavn"].ToString();
                seller_no = dt_order_header.Rows[0]["FakKundeNr"].ToString();
                seller_postbox = "";
                seller_street = dt_order_header.Rows[0]["FakKundeAdr1"].ToString();
                seller_house_no = ".";
                seller_floor = "";
                seller_city = dt_order_header.Rows[0]["FakKundeBy"].ToString();
                seller_zipcode = dt_order_header.Rows[0]["FakKundePostNr"].ToString();
                seller_country = "";
                seller_contact_name = dt_order_header.Rows[0]["FakKundeAtt"].ToString();

                DataTable dt_seller = db_creditor_func.get_creditor_by_no(dt_order_header.Rows[0]["FakKundeNr"].ToString(), id_conn.da);
                // With no matching creditor, the seller endpoint, VAT number, contact ID, phone,
                // fax and email stay null.
                if (dt_seller.Rows.Count > 0)
                {
                    seller_end_point_id = dt_seller.Rows[0]["SECVR"].ToString();
                    if (!seller_end_point_id.Contains("DK"))
                        seller_end_point_id = "DK" + seller_end_point_id;
                    seller_VAT_no = dt_seller.Rows[0]["SECVR"].ToString();
                    if (!seller_VAT_no.Contains("DK"))
                        seller_VAT_no = "DK" + seller_VAT_no;
                    seller_contact_id = dt_seller.Rows[0]["id"].ToString();
                    seller_phone = dt_seller.Rows[0]["Telefon"].ToString();
                    seller_fax = "";
                    seller_email = dt_seller.Rows[0]["Email"].ToString();
                }

                // A non-empty LevKundeAdr1 switches the delivery block to the header's ship-to
                // data, replacing the firm address set above. delivery_name and
                // delivery_department are set only here, so otherwise they stay null.
                if (!string.IsNullOrEmpty(dt_order_header.Rows[0]["LevKundeAdr1"].ToString()))
                {
                    delivery_id = dt_order_header.Rows[0]["ship_to_id"].ToString();
                    delivery_name = dt_order_header.Rows[0]["LevKundeNavn"].ToString();
                    delivery_department = "";
                    delivery_postbox = "";
                    delivery_street = dt_order_header.Rows[0]["LevKundeAdr1"].ToString();
                    delivery_house_no = ".";
                    delivery_floor = "";
                    delivery_city = dt_order_header.Rows[0]["LevKundeBy"].ToString();
                    delivery_zipcode = dt_order_header.Rows[0]["LevKundePostNr"].ToString();
                    delivery_country = "";
                }

                decimal tax_total;
                tax_total = new decimal();
                // MomsPct is a percentage, e.g. 25 for 25 percent; if it does not parse, the rate
                // is 0 and every tax amount is 0.
                decimal.TryParse(dt_order_header.Rows[0]["MomsPct"].ToString(), out tax_total);

                decimal total_amount;
                total_amount = new decimal();

                // Sums quantity times price over all lines without rounding each product, and a
                // line whose Antal or Pris does not parse adds 0. The header totals can therefore
                // differ by cents from the sum of the individually rounded line amounts.
                foreach (DataRow dr_invoice_line in dt_order_lines.Rows)
                {
                    decimal antal;
                    antal = new decimal();

                    decimal.TryParse(dr_invoice_line["Antal"].ToString(), out antal);


                    decimal pris;
                    pris = new decimal();

                    decimal.TryParse(dr_invoice_line["Pris"].ToString(), out pris);

                    total_amount += antal * pris;

                }

                decimal totalPriceAfterTax = total_amount * (tax_total / 100);

                // Each amount is rounded to two decimals, midpoints away from zero, and written
                // with the invariant culture. In the example, the tax becomes 31.38 and the
                // taxable and line extension amounts are 125.5.
                tax_amount = Math.Round(totalPriceAfterTax, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
                taxable_amount = Math.Round(total_amount, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
                tax_pct = Math.Round(tax_total, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
                line_extension_amount = Math.Round(total_amount, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
                tax_exclusive_amount = Math.Round(totalPriceAfterTax, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
                // The inclusive and payable amounts are rounded from the unrounded sum, 156.875
                // becoming 156.88 in the example, not from the two rounded parts. They can
                // therefore differ by a cent from the sum of those parts.
                tax_inclusive_amount = Math.Round(total_amount + totalPriceAfterTax, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);
                payable_amount = Math.Round(total_amount + totalPriceAfterTax, 2, MidpointRounding.AwayFromZero).ToString("G", System.Globalization.CultureInfo.InvariantCulture);

            }
        }

        #region Properties

        /// <summary>
        /// Every property is a string set in the constructor, and the amount properties hold
        /// already formatted numbers.
        /// </summary>
        public string requisition_number { get; set; }
        public string account_no { get; set; }
        public string profile_id { get; set; }
        public string annex_no { get; set; }
        public string annex_date { get; set; }
        public string annex_time { get; set; }
        public string currency { get; set; }
        public string reference_no { get; set; }
        public string buyer_end_point_id { get; set; }
        public string buyer_name { get; set; }
        public string buyer_postbox { get; set; }
        public string buyer_street { get; set; }
        public string buyer_house_no { get; set; }
        public string buyer_floor { get; set; }
        public string buyer_city { get; set; }
        public string buyer_zipcode { get; set; }
        public string buyer_country { get; set; }
        public string buyer_VAT_no { get; set; }
        public string buyer_contact_id { get; set; }
        public string buyer_contact_name { get; set; }
        public string buyer_phone { get; set; }
        public string buyer_fax { get; set; }
        public string buyer_email { get; set; }
        public string seller_end_point_id { get; set; }
        public string seller_name { get; set; }
        public string seller_no { get; set; }
        public string seller_postbox { get; set; }
        public string seller_street { get; set; }
        public string seller_house_no { get; set; }
        public string seller_floor { get; set; }
        public string seller_city { get; set; }
        public string seller_zipcode { get; set; }
        public string seller_country { get; set; }
        public string seller_VAT_no { get; set; }
        public string seller_contact_id { get; set; }
        public string seller_contact_name { get; set; }
        public string seller_phone { get; set; }
        public string seller_fax { get; set; }
        public string seller_email { get; set; }
        public string delivery_id { get; set; }
        public string delivery_name { get; set; }
        public string delivery_department { get; set; }
        public string delivery_postbox { get; set; }
        public string delivery_street { get; set; }
        public string delivery_house_no { get; set; }
        public string delivery_floor { get; set; }
        public string delivery_city { get; set; }
        public string delivery_zipcode { get; set; }
        public string delivery_country { get; set; }
        public string tax_amount { get; set; }
        public string taxable_amount { get; set; }
        public string tax_pct { get; set; }
        public string line_extension_amount { get; set; }
        public string tax_exclusive_amount { get; set; }
        public string tax_inclusive_amount { get; set; }
        public string payable_amount { get; set; }

        #endregion
    }
}
