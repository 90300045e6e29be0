/*
 * Plain data classes that Newtonsoft.Json fills from Bilagscan's JSON by matching member names to
 * property names. BilagScan_APIs reads the "data" array into lists of get_all_organization and
 * get_vouchers_list. A voucher's nested content is carried by header_fields, by line_items with
 * their line_fields, and by boxes.
 */
using Landaro.Utilities;
using Infragistics.Win;
using System.Collections.Generic;

namespace Landaro.ThirdParty.Bilagscan
{
    class data_lists
    {
   
    }
    public class get_user_list
    {
        public string type { get; set; }
        public string id { get; set; }
        public string email { get; set; }
        public string first_name { get; set; }
        public string last_name { get; set; }
    }

    public class get_all_organization
    {
        public string type { get; set; }
        public string id { get; set; }
        public string name { get; set; }
        public string vat_number { get; set; }
        public string phone_number { get; set; }
        public string file_posting_format { get; set; }
        public string mail_forward_address { get; set; }
        public string erp_authorization { get; set; }
        public string erp_company_id { get; set; }
        public string erp_company_name { get; set; }
        public string erp_post_in_inbox { get; set; }
        public string skip_lines { get; set; }
        public string api_client_id { get; set; }
    }
    public class get_address
    { }
    /// <summary>
    /// Holds one voucher, with every scalar typed as string, so a JSON number such as an id of 17
    /// arrives as "17" and callers must parse it themselves.
    /// </summary>
    public class get_vouchers_list
    {
        public string type { get; set; }
        public string id { get; set; }
        public string organization_id { get; set; }
        public string uploaded_by_user_id { get; set; }
        public string status { get; set; }
        public string edited { get; set; }
        public string edited_in_web_app { get; set; }
        public string edited_in_affiliate { get; set; }
        public string edited_in_hdr { get; set; }
        public string approved { get; set; }
        public string organization_voucher_id { get; set; }
        public List<header_fields> header_fields { get; set; }
        public List<line_items> line_items { get; set; }
        public string note { get; set; }
        public List<boxes> boxes { get; set; }
        public string Image { get; set; }
        public string page_count { get; set; }
        public string uploaded_by_email { get; set; }
    }
    
    public class get_products_list
    {
        public string code { get; set; }
        public string id { get; set; }
        public string name { get; set; }
    }

    /// <summary>
    /// One extracted header value, named by code, with its data_type and its value kept as text.
    /// </summary>
    public class header_fields
    {
        public string code { get; set; }
        public string data_type { get; set; }
        public string value { get; set; }
        public string feature_id { get; set; }
    }

    /// <summary>
    /// One invoice line, whose fields list holds one line_fields entry for each value extracted
    /// from that line.
    /// </summary>
    public class line_items
    {
        public string feature_id { get; set; }
        public List<line_fields> fields { get; set; }
    }
    public class line_fields
    {
        public string code { get; set; }
        public string data_type { get; set; }
        public string value { get; set; }
        public string feature_id { get; set; }
    }

    /// <summary>
    /// Has no properties, so each object in a voucher's "boxes" array becomes an empty instance:
    /// its content is dropped, but the number of boxes is kept.
    /// </summary>
    public class boxes
    {
    }
}
