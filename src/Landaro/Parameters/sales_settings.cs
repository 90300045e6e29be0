/*
 * Keeps one process-wide set of sales options in static fields and moves them between memory and
 * an XML text stored in a parameter row keyed by company, parameter name and user id. set_settings
 * reads that row through an Entity Framework context using the exact key.
 * get_settings_with_db_conn, which get_settings also reaches, reads through a db_conn and falls
 * back from a user's row to the user-0 row. Each loader maps the first settings/general element
 * onto the fields and calls set_defaults when there is no row, no text or an exception.
 * save_settings writes the current values back as XML and updates or inserts the row.
 */
using System;
using Landaro.Utilities.EF;
using System.Linq;
using System.Data;
using Landaro.DAL;
using Landaro.Utilities;
using System.Xml.Linq;
using System.Globalization;
using ToolLib;

namespace Landaro.Parameters
{
    /// <summary>
    /// Holds the sales settings as static state, so the whole process shares one set of values.
    /// Whichever of set_settings, get_settings or get_settings_with_db_conn ran last decides what
    /// every caller sees, and the property setters change that same shared copy. The constructor
    /// adds nothing; every member is static.
    /// </summary>
    public class sales_settings
    {
        /// <summary>
        /// Used as the ParmName key when reading and saving rows. It also names the XML root as
        /// "sales_settings_Xml" in save_settings. Renaming it would orphan every row already
        /// stored.
        /// </summary>
        private static string _parmName = "sales_settings";
        /// <summary>
        /// Set by every load and by save_settings. save_settings uses it as the Company key of the
        /// row it updates or inserts.
        /// </summary>
        private static int _company = 0;
        /// <summary>
        /// A value of 0 marks the company-wide row. Any other value selects a row for one user.
        /// </summary>
        private static int _user_id = 0;
        /// <summary>
        /// Written into c_by and m_by when saving. It stays 1 until a get_settings call or
        /// save_settings supplies another value. set_settings never touches it.
        /// </summary>
        private static int _current_UserId = 1;

        /// <summary>
        /// Keeps the last table read by get_settings_with_db_conn. Only row 0 of it is used.
        /// </summary>
        private static DataTable dt_settings = new DataTable();

        // Settings for sales_order_line
        private static bool _description_field = true;
        /// <summary>
        /// The _tab flags are loaded and saved in the same way as the visibility flags. The _upd
        /// flags follow the same pattern.
        /// </summary>
        private static bool _description_field_tab = true;
        /// <summary>
        /// Starts true, like both other description flags, and set_defaults restores true for all
        /// three, so a description setting only turns false through stored text or a setter.
        /// </summary>
        private static bool _description_field_upd = true;
        /// <summary>
        /// Quantity carries all three flags. Only _quantity_field_upd starts false, and the XML
        /// fallback and set_defaults keep that same split.
        /// </summary>
        private static bool _quantity_field = true;
        private static bool _quantity_field_tab = true;
        private static bool _quantity_field_upd = false;
        /// <summary>
        /// Of the three delivery-now flags only the visibility flag starts true. Its Tab and _upd
        /// partners start false, and both loaders use the same split as their fallback.
        /// </summary>
        private static bool _delivery_now_field = true;
        private static bool _delivery_now_field_tab = false;
        private static bool _delivery_now_field_upd = false;
        /// <summary>
        /// All three location flags start false, so a missing element, an element that does not
        /// parse and a call to set_defaults all leave them false.
        /// </summary>
        private static bool _location_field = false;
        private static bool _location_field_tab = false;
        private static bool _location_field_upd = false;
        /// <summary>
        /// Dimensions have a visibility flag and a Tab flag but no _upd flag. Both loaders read
        /// their elements after linetype_tab, and save_settings writes them in that place too.
        /// </summary>
        private static bool _dimensions_field = false;
        private static bool _dimensions_field_tab = false;
        /// <summary>
        /// Cost price starts with its visibility and Tab flags true and its _upd flag false. The
        /// same values come back from the XML fallback and from set_defaults.
        /// </summary>
        private static bool _cost_price = true;
        private static bool _cost_price_tab = true;
        private static bool _cost_price_upd = false;
        /// <summary>
        /// All three list-price flags start false, unlike the cost-price trio above, and none of
        /// them is turned on by any fallback.
        /// </summary>
        private static bool _list_price = false;
        private static bool _list_price_tab = false;
        private static bool _list_price_upd = false;
        /// <summary>
        /// _avance has no _upd flag. The text in _cal_avance_from below is loaded, reset and saved
        /// right after the two avance flags.
        /// </summary>
        private static bool _avance = true;
        private static bool _avance_tab = false;
        /// <summary>
        /// Stored as free text and copied through without checks. Any string read from XML is kept
        /// as it is, including an empty one.
        /// </summary>
        private static string _cal_avance_from = "cost_price";
        /// <summary>
        /// Price follows the cost-price pattern, with visibility and Tab true and _upd false, in
        /// the initializer, the XML fallback and set_defaults alike.
        /// </summary>
        private static bool _price_field = true;
        private static bool _price_field_tab = true;
        private static bool _price_field_upd = false;
        /// <summary>
        /// Unlike price, discount starts with all three flags true, and set_defaults restores all
        /// three to true.
        /// </summary>
        private static bool _discount_field = true;
        private static bool _discount_field_tab = true;
        private static bool _discount_field_upd = true;
        /// <summary>
        /// The tax-code, batch-number, serial-number and estimated-work-hours columns have no _upd
        /// flag. Only the unit and note columns carry all three flags.
        /// </summary>
        private static bool _line_column_tax_code = true;
        private static bool _line_column_tax_code_tab = false;
        /// <summary>
        /// The unit column starts visible with its Tab and _upd flags false. The note column below
        /// uses the same starting pattern.
        /// </summary>
        private static bool _line_column_unit = true;
        private static bool _line_column_unit_tab = false;
        private static bool _line_column_unit_upd = false;
        private static bool _line_column_note = true;
        private static bool _line_column_note_tab = false;
        private static bool _line_column_note_upd = false;
        private static bool _line_column_batch_no = false;
        private static bool _line_column_batch_no_tab = false;
        private static bool _line_column_serie_no = false;
        private static bool _line_column_serie_no_tab = false;
        private static bool _line_column_est_work_hours_pct = false;
        private static bool _line_column_est_work_hours_pct_tab = false;
        /// <summary>
        /// A plain flag that starts false. The three item-number strings below are loaded and saved
        /// next to it and are copied as text, not parsed.
        /// </summary>
        private static bool _excise_tax_caculate = false;
        /// <summary>
        /// These item numbers are copied as raw strings. A present but empty XML element gives "",
        /// and so does the fallback.
        /// </summary>
        private static string _excise_tax_item_no = "";
        private static string _detail_diff_item_no = "";
        private static string _detail_print_item_no = "";
        /// <summary>
        /// Starts false in the initializer, in the XML fallback of both loaders and in
        /// set_defaults.
        /// </summary>
        private static bool _sales_book_line_discount_separately = false;
        /// <summary>
        /// _linedate_field_tab and _linetype_field_tab have no visibility or _upd partner, and both
        /// start true.
        /// </summary>
        private static bool _linedate_field_tab = true;
        private static bool _linetype_field_tab = true;
        /// <summary>
        /// Starts true. A load whose element holds text other than true or false still turns it
        /// false, because bool.TryParse writes false on failure.
        /// </summary>
        private static bool _color_field_itemtype_partlist = true;
        /// <summary>
        /// These day thresholds are parsed with int.TryParse. A non-numeric value such as "abc"
        /// leaves 0, not 30 or 8.
        /// </summary>
        private static int     _abbDaysBeforeGreen = 30;
        private static int     _abbDaysBeforeRed = 8;
        private static int     _serviceDaysBeforeGreen = 30;
        private static int     _serviceDaysBeforeRed = 8;
        /// <summary>
        /// Each boolean from here to the before-book group maps to an element named like the field
        /// without its leading underscore, such as abb_desc_as_text_line.
        /// </summary>
        private static bool _abb_desc_as_text_line = false;
        /// <summary>
        /// Of the two ctrl_n flags only the text-line one starts true. Both loaders and
        /// set_defaults keep that split: true for text lines, false for other lines.
        /// </summary>
        private static bool _ctrl_n_pop_up_automatic_text_line = true;
        private static bool _ctrl_n_pop_up_automatic_other_line = false;
        private static bool _prompt_invoice_after_done = false;
        private static bool _sales_line_splitte_closed_at_startup = false;
        /// <summary>
        /// The five before-book flags all start false, and both the XML fallback and set_defaults
        /// keep them false. Only stored text or a setter turns one on.
        /// </summary>
        private static bool _opt_upd_line_prices_before_book = false;
        private static bool _auto_upd_line_prices_before_book = false;
        private static bool _upd_cost_prices_before_book = false;
        private static bool _upd_list_prices_before_book = false;
        private static bool _upd_sales_prices_before_book = false;
        /// <summary>
        /// Loaded with int.TryParse, so a value that does not parse becomes 0.
        /// </summary>
        private static int _sort_linjes_from_wo = 0;

        // Sales invoice
        private static bool _sales_invoice_to_outlook = false;
        /// <summary>
        /// Both sales-invoice flags start false and fall back to false, so a missing element and an
        /// unparsable one give the same value.
        /// </summary>
        private static bool _sales_invoice_standing = false;

        // Sales order
        private static bool _sales_archive_sales_order = false;
        /// <summary>
        /// The sales-order flags _sales_archive_sales_order and _sales_show_vatcode_buy start
        /// false. _sales_invoice_upd_list and _sales_product_lines_auto_complete start true.
        /// </summary>
        private static bool _sales_show_vatcode_buy = false;
        private static bool _sales_invoice_upd_list = true;
        /// <summary>
        /// Starts true, as does _sales_invoice_upd_list above. An unparsable element still gives
        /// false rather than true.
        /// </summary>
        private static bool _sales_product_lines_auto_complete = true;
        /// <summary>
        /// Loaded with int.TryParse. A missing element gives 1, but text such as "1.0" does not
        /// parse as an integer and gives 0.
        /// </summary>
        private static int _sales_default_linetype = 1;
        /// <summary>
        /// Stored as a decimal and written to XML through XElement. XElement uses invariant
        /// formatting, so the stored text looks like "70.00".
        /// </summary>
        private static decimal _calculated_work_hours_pct = 70.00M;
        /// <summary>
        /// The XML fallback is the text "650". It parses to 650 with no decimal places, so a save
        /// after such a load writes "650" rather than "650.00".
        /// </summary>
        private static decimal _estimated_hour_rate = 650.00M;
        /// <summary>
        /// Plain text like the item numbers. An empty string is both the initializer and the XML
        /// fallback, and set_defaults clears it to empty again.
        /// </summary>
        private static string _BOM_product_price_regulation = "";
        /// <summary>
        /// The five check flags all start false in the initializer, in the XML fallback of both
        /// loaders and in set_defaults.
        /// </summary>
        private static bool _check_for_work_task_type_by_end = false;
        private static bool _check_for_dimension_by_end = false;
        private static bool _check_for_customer_ref_by_end = false;
        private static bool _check_for_sales_person_by_end = false;
        private static bool _check_for_our_ref_by_end = false;
        /// <summary>
        /// Loaded from XML with int.TryParse. A missing element falls back to 0, 0, 1, 2 and 2, in
        /// the order declared here. A present but non-numeric element gives 0.
        /// </summary>
        private static int _orderflow_status_created = 0;
        private static int _orderflow_status_offer = 0;
        private static int _orderflow_status_order = 1;
        private static int _orderflow_status_delivery_note = 2;
        private static int _orderflow_status_invoice = 2;
        /// <summary>
        /// Copied through as text with no parsing. save_settings writes it under
        /// ls_payment_creditor_no, and a missing element loads as an empty string.
        /// </summary>
        private static string _ls_payment_creditor_no = "";
        /// <summary>
        /// Starts true, and a missing element also gives true. Text that does not parse gives
        /// false.
        /// </summary>
        private static bool _sale_book_salesorder_background = true;
        private static bool _customer_direct_accounting = false;


        public sales_settings()
        {
        }

        /// <summary>
        /// Loads the settings from the parameter table through Entity Framework, using only the row
        /// that matches company, name and user exactly. There is no fallback to the company-wide
        /// row (user 0), unlike get_settings_with_db_conn. If no row matches, or the row holds no
        /// text, all values are reset by set_defaults.
        /// </summary>
        public static void set_settings(Int32 company_parm, Int32 _userId = 0)
        {
            // Assigned before the query because the Where lambda compares Company against this
            // static field rather than against company_parm.
            _company = company_parm;
            // Kept for a later save_settings. The query itself filters on the _userId parameter,
            // which holds the same value.
            _user_id = _userId;

            // The context is built from a connection string named
            // "LandaroStdDirectoriesEntities", as passed to EF_Tools.ChangeConnStr. It is
            // disposed when the query and parsing finish.
            using (LandaroStdDirectoriesEntities db_stddir = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // FirstOrDefault means that if more than one row matches, only one of them is
                // used.
                Landaro.Utilities.EF.Parameters set_for_user = db_stddir.Parameters
                    .Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId)             
                    .FirstOrDefault();

                // A null result means there is no row with this exact company, name and user. The
                // else branch then resets every value through set_defaults.
                if (set_for_user != null)
                {  
                    // ParmIniFile carries the XML text that save_settings produces for this key.
                    var parm_prefs = set_for_user.ParmIniFile;

                    if (!String.IsNullOrEmpty(parm_prefs))
                    {
                        // The try wraps XElement.Parse as well as the element reads, so text that
                        // is not well-formed XML also ends in set_defaults.
                        try
                        {
                            // Parse needs exactly one well-formed root element. Text with two
                            // sibling roots, or plain text with no element, throws and is handled
                            // by the catch.
                            XElement view_settings = XElement.Parse(parm_prefs);
                            // Reads only the first settings/general element under the root. The
                            // root's own name is not checked. A missing element falls back to the
                            // same default as the field initializer. An element that is present
                            // but empty yields "", which the bool and int parsers turn into false
                            // or 0.
                            var items = (from item_general
                                        in view_settings.Elements("settings").Elements("general")
                                                select new
                                                {
                                                    // The XML element names must match the names written
                                                    // by save_settings. discount is read from
                                                    // "discount_now_field*", and the line date and line
                                                    // type Tab flags from "linedate_tab" and
                                                    // "linetype_tab". Changing a name on only one side
                                                    // makes the stored value fall back to its default.
                                                    description_field = item_general.Element("description_field") != null ? item_general.Element("description_field").Value : "true",
                                                    description_field_tab = item_general.Element("description_field_tab") != null ? item_general.Element("description_field_tab").Value : "true",
                                                    description_field_upd = item_general.Element("description_field_upd") != null ? item_general.Element("description_field_upd").Value : "true",

                                                    quantity_field = item_general.Element("quantity_field") != null ? item_general.Element("quantity_field").Value : "true",
                                                    quantity_field_tab = item_general.Element("quantity_field_tab") != null ? item_general.Element("quantity_field_tab").Value : "true",
                                                    quantity_field_upd = item_general.Element("quantity_field_upd") != null ? item_general.Element("quantity_field_upd").Value : "false",

                                                    delivery_now_field = item_general.Element("delivery_now_field") != null ? item_general.Element("delivery_now_field").Value : "true",
                                                    delivery_now_field_tab = item_general.Element("delivery_now_field_tab") != null ? item_general.Element("delivery_now_field_tab").Value : "false",
                                                    delivery_now_field_upd = item_general.Element("delivery_now_field_upd") != null ? item_general.Element("delivery_now_field_upd").Value : "false",
                                                    
                                                    location_field = item_general.Element("location_field") != null ? item_general.Element("location_field").Value : "false",
                                                    location_field_tab = item_general.Element("location_field_tab") != null ? item_general.Element("location_field_tab").Value : "false",
                                                    location_field_upd = item_general.Element("location_field_upd") != null ? item_general.Element("location_field_upd").Value : "false",
                                                    
                                                    cost_price = item_general.Element("cost_price") != null ? item_general.Element("cost_price").Value : "true",
                                                    cost_price_tab = item_general.Element("cost_price_tab") != null ? item_general.Element("cost_price_tab").Value : "true",
                                                    cost_price_upd = item_general.Element("cost_price_upd") != null ? item_general.Element("cost_price_upd").Value : "false",

                                                    list_price = item_general.Element("list_price") != null ? item_general.Element("list_price").Value : "false",
                                                    list_price_tab = item_general.Element("list_price_tab") != null ? item_general.Element("list_price_tab").Value : "false",
                                                    list_price_upd = item_general.Element("list_price_upd") != null ? item_general.Element("list_price_upd").Value : "false",

                                                    avance = item_general.Element("avance") != null ? item_general.Element("avance").Value : "true",
                                                    avance_tab = item_general.Element("avance_tab") != null ? item_general.Element("avance_tab").Value : "false",
                                                    cal_avance_from = item_general.Element("cal_avance_from") != null ? item_general.Element("cal_avance_from").Value : "cost_price",

                                                    price_field = item_general.Element("price_field") != null ? item_general.Element("price_field").Value : "true",
                                                    price_field_tab = item_general.Element("price_field_tab") != null ? item_general.Element("price_field_tab").Value : "true",
                                                    price_field_upd = item_general.Element("price_field_upd") != null ? item_general.Element("price_field_upd").Value : "false",

                                                    discount_now_field = item_general.Element("discount_now_field") != null ? item_general.Element("discount_now_field").Value : "true",
                                                    discount_now_field_tab = item_general.Element("discount_now_field_tab") != null ? item_general.Element("discount_now_field_tab").Value : "true",
                                                    discount_now_field_upd = item_general.Element("discount_now_field_upd") != null ? item_general.Element("discount_now_field_upd").Value : "true",

                                                    line_column_tax_code = item_general.Element("line_column_tax_code") != null ? item_general.Element("line_column_tax_code").Value : "true",
                                                    line_column_tax_code_tab = item_general.Element("line_column_tax_code_tab") != null ? item_general.Element("line_column_tax_code_tab").Value : "false",

                                                    line_column_unit = item_general.Element("line_column_unit") != null ? item_general.Element("line_column_unit").Value : "true",
                                                    line_column_unit_tab = item_general.Element("line_column_unit_tab") != null ? item_general.Element("line_column_unit_tab").Value : "false",
                                                    line_column_unit_upd = item_general.Element("line_column_unit_upd") != null ? item_general.Element("line_column_unit_upd").Value : "false",

                                                    line_column_note = item_general.Element("line_column_note") != null ? item_general.Element("line_column_note").Value : "true",
                                                    line_column_note_tab = item_general.Element("line_column_note_tab") != null ? item_general.Element("line_column_note_tab").Value : "false",
                                                    line_column_note_upd = item_general.Element("line_column_note_upd") != null ? item_general.Element("line_column_note_upd").Value : "false",

                                                    line_column_batch_no = item_general.Element("line_column_batch_no") != null ? item_general.Element("line_column_batch_no").Value : "false",
                                                    line_column_batch_no_tab = item_general.Element("line_column_batch_no_tab") != null ? item_general.Element("line_column_batch_no_tab").Value : "false",
                                                    line_column_serie_no = item_general.Element("line_column_serie_no") != null ? item_general.Element("line_column_serie_no").Value : "false",
                                                    line_column_serie_no_tab = item_general.Element("line_column_serie_no_tab") != null ? item_general.Element("line_column_serie_no_tab").Value : "false",

                                                    line_column_est_work_hours_pct = item_general.Element("line_column_est_work_hours_pct") != null ? item_general.Element("line_column_est_work_hours_pct").Value : "false",
                                                    line_column_est_work_hours_pct_tab = item_general.Element("line_column_est_work_hours_pct_tab") != null ? item_general.Element("line_column_est_work_hours_pct_tab").Value : "false",

                                                    excise_tax_caculate = item_general.Element("excise_tax_caculate") != null ? item_general.Element("excise_tax_caculate").Value : "false",
                                                    excise_tax_item_no = item_general.Element("excise_tax_item_no") != null ? item_general.Element("excise_tax_item_no").Value : "",
                                                    detail_diff_item_no = item_general.Element("detail_diff_item_no") != null ? item_general.Element("detail_diff_item_no").Value : "",
                                                    detail_print_item_no = item_general.Element("detail_print_item_no") != null ? item_general.Element("detail_print_item_no").Value : "",
                                                    sales_book_line_discount_separately = item_general.Element("sales_book_line_discount_separately") != null ? item_general.Element("sales_book_line_discount_separately").Value : "false",

                                                    linedate_field_tab = item_general.Element("linedate_tab") != null ? item_general.Element("linedate_tab").Value : "true",
                                                    linetype_field_tab = item_general.Element("linetype_tab") != null ? item_general.Element("linetype_tab").Value : "true",
                                                    dimensions_field = item_general.Element("dimensions_field") != null ? item_general.Element("dimensions_field").Value : "false",
                                                    dimensions_field_tab = item_general.Element("dimensions_field_tab") != null ? item_general.Element("dimensions_field_tab").Value : "false",

                                                    color_field_itemtype_partlist = item_general.Element("color_field_itemtype_partlist") != null ? item_general.Element("color_field_itemtype_partlist").Value : "true",
                                                    abbDaysBeforeGreen = item_general.Element("abbDaysBeforeGreen") != null ? item_general.Element("abbDaysBeforeGreen").Value : "30",
                                                    abbDaysBeforeRed = item_general.Element("abbDaysBeforeRed") != null ? item_general.Element("abbDaysBeforeRed").Value : "8",
                                                    serviceDaysBeforeGreen = item_general.Element("serviceDaysBeforeGreen") != null ? item_general.Element("serviceDaysBeforeGreen").Value : "30",
                                                    serviceDaysBeforeRed = item_general.Element("serviceDaysBeforeRed") != null ? item_general.Element("serviceDaysBeforeRed").Value : "8",

                                                    abb_desc_as_text_line = item_general.Element("abb_desc_as_text_line") != null ? item_general.Element("abb_desc_as_text_line").Value : "false",
                                                    ctrl_n_pop_up_automatic_text_line = item_general.Element("ctrl_n_pop_up_automatic_text_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_text_line").Value : "true",
                                                    ctrl_n_pop_up_automatic_other_line = item_general.Element("ctrl_n_pop_up_automatic_other_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_other_line").Value : "false",
                                                    prompt_invoice_after_done = item_general.Element("prompt_invoice_after_done") != null ? item_general.Element("prompt_invoice_after_done").Value : "false",
                                                    sales_line_splitte_closed_at_startup = item_general.Element("sales_line_splitte_closed_at_startup") != null ? item_general.Element("sales_line_splitte_closed_at_startup").Value : "false",
                                                    opt_upd_line_prices_before_book = item_general.Element("opt_upd_line_prices_before_book") != null ? item_general.Element("opt_upd_line_prices_before_book").Value : "false",
                                                    auto_upd_line_prices_before_book = item_general.Element("auto_upd_line_prices_before_book") != null ? item_general.Element("auto_upd_line_prices_before_book").Value : "false",
                                                    upd_cost_prices_before_book = item_general.Element("upd_cost_prices_before_book") != null ? item_general.Element("upd_cost_prices_before_book").Value : "false",
                                                    upd_list_prices_before_book = item_general.Element("upd_list_prices_before_book") != null ? item_general.Element("upd_list_prices_before_book").Value : "false",
                                                    upd_sales_prices_before_book = item_general.Element("upd_sales_prices_before_book") != null ? item_general.Element("upd_sales_prices_before_book").Value : "false",
                                                    
                                                    sort_linjes_from_wo = item_general.Element("sort_linjes_from_wo") != null ? item_general.Element("sort_linjes_from_wo").Value : "0",

                                                    sales_invoice_to_outlook = item_general.Element("sales_invoice_to_outlook") != null ? item_general.Element("sales_invoice_to_outlook").Value : "false",
                                                    sales_invoice_standing = item_general.Element("sales_invoice_standing") != null ? item_general.Element("sales_invoice_standing").Value : "false",
                                                    sales_archive_sales_order = item_general.Element("sales_archive_sales_order") != null ? item_general.Element("sales_archive_sales_order").Value : "false",
                                                    sales_show_vatcode_buy = item_general.Element("sales_show_vatcode_buy") != null ? item_general.Element("sales_show_vatcode_buy").Value : "false",
                                                    sales_invoice_upd_list = item_general.Element("sales_invoice_upd_list") != null ? item_general.Element("sales_invoice_upd_list").Value : "true",
                                                    sales_product_lines_auto_complete = item_general.Element("sales_product_lines_auto_complete") != null ? item_general.Element("sales_product_lines_auto_complete").Value : "true",

                                                    sales_default_linetype = item_general.Element("sales_default_linetype") != null ? item_general.Element("sales_default_linetype").Value : "1",

                                                    calculated_work_hours_pct = item_general.Element("calculated_work_hours_pct") != null ? item_general.Element("calculated_work_hours_pct").Value : "70",

                                                    estimated_hour_rate = item_general.Element("estimated_hour_rate") != null ? item_general.Element("estimated_hour_rate").Value : "650",
                                                    BOM_product_price_regulation = item_general.Element("BOM_product_price_regulation") != null ? item_general.Element("BOM_product_price_regulation").Value : "",

                                                    check_for_work_task_type_by_end = item_general.Element("check_for_work_task_type_by_end") != null ? item_general.Element("check_for_work_task_type_by_end").Value : "false",
                                                    check_for_dimension_by_end = item_general.Element("check_for_dimension_by_end") != null ? item_general.Element("check_for_dimension_by_end").Value : "false",
                                                    check_for_customer_ref_by_end = item_general.Element("check_for_customer_ref_by_end") != null ? item_general.Element("check_for_customer_ref_by_end").Value : "false",
                                                    check_for_sales_person_by_end = item_general.Element("check_for_sales_person_by_end") != null ? item_general.Element("check_for_sales_person_by_end").Value : "false",
                                                    check_for_our_ref_by_end = item_general.Element("check_for_our_ref_by_end") != null ? item_general.Element("check_for_our_ref_by_end").Value : "false",

                                                    orderflow_status_created = item_general.Element("orderflow_status_created") != null ? item_general.Element("orderflow_status_created").Value : "0",
                                                    orderflow_status_offer = item_general.Element("orderflow_status_offer") != null ? item_general.Element("orderflow_status_offer").Value : "0",
                                                    orderflow_status_order = item_general.Element("orderflow_status_order") != null ? item_general.Element("orderflow_status_order").Value : "1",
                                                    orderflow_status_delivery_note = item_general.Element("orderflow_status_delivery_note") != null ? item_general.Element("orderflow_status_delivery_note").Value : "2",
                                                    orderflow_status_invoice = item_general.Element("orderflow_status_invoice") != null ? item_general.Element("orderflow_status_invoice").Value : "2",

                                                    ls_payment_creditor_no = item_general.Element("ls_payment_creditor_no") != null ? item_general.Element("ls_payment_creditor_no").Value : "",
                                                    sale_book_salesorder_background = item_general.Element("sale_book_salesorder_background") != null ? item_general.Element("sale_book_salesorder_background").Value : "true",

                                                }).FirstOrDefault();

                            // If there is no settings/general element, items is null. No field is
                            // then assigned and no defaults are applied, so the values from the
                            // previous load stay in place.
                            if (items != null)
                            {
                                // TryParse always writes its out field. A value it cannot parse,
                                // such as "yes", sets the field to false rather than keeping the
                                // earlier value. Parsing ignores case, so "True" and "true" both
                                // give true.
                                bool.TryParse(items.description_field, out _description_field);
                                // Missing gives true, but an element holding "1" does not parse as
                                // a bool, so the Tab flag becomes false.
                                bool.TryParse(items.description_field_tab, out _description_field_tab);
                                bool.TryParse(items.description_field_upd, out _description_field_upd);

                                // A present element is parsed even when its text is empty. The
                                // empty string fails and sets the flag to false, whereas a missing
                                // element would have given true.
                                bool.TryParse(items.quantity_field, out _quantity_field);
                                bool.TryParse(items.quantity_field_tab, out _quantity_field_tab);
                                // Falls back to false, so for this flag a missing element and
                                // unparsable text give the same result.
                                bool.TryParse(items.quantity_field_upd, out _quantity_field_upd);

                                // bool.TryParse trims surrounding whitespace, so an element
                                // holding " true " still gives true.
                                bool.TryParse(items.delivery_now_field, out _delivery_now_field);
                                bool.TryParse(items.delivery_now_field_tab, out _delivery_now_field_tab);
                                bool.TryParse(items.delivery_now_field_upd, out _delivery_now_field_upd);

                                // Elements are looked up by name, so their order in the stored XML
                                // need not follow the order of these assignments.
                                bool.TryParse(items.location_field, out _location_field);
                                bool.TryParse(items.location_field_tab, out _location_field_tab);
                                bool.TryParse(items.location_field_upd, out _location_field_upd);

                                // Cost-price visibility and Tab fall back to true when their
                                // elements are missing. The _upd flag falls back to false.
                                bool.TryParse(items.cost_price, out _cost_price);
                                bool.TryParse(items.cost_price_tab, out _cost_price_tab);
                                bool.TryParse(items.cost_price_upd, out _cost_price_upd);

                                // Each list-price flag falls back to false, so only a stored
                                // "true" in any letter case turns one on.
                                bool.TryParse(items.list_price, out _list_price);
                                bool.TryParse(items.list_price_tab, out _list_price_tab);
                                bool.TryParse(items.list_price_upd, out _list_price_upd);

                                // _avance falls back to true and _avance_tab to false. Both are
                                // parsed independently of each other.
                                bool.TryParse(items.avance, out _avance);
                                bool.TryParse(items.avance_tab, out _avance_tab);
                                // Assigned directly, without parsing. A present but empty element
                                // therefore gives "", not "cost_price".
                                _cal_avance_from = items.cal_avance_from;

                                // Price visibility and Tab fall back to true and the _upd flag to
                                // false, matching the initializers.
                                bool.TryParse(items.price_field, out _price_field);
                                bool.TryParse(items.price_field_tab, out _price_field_tab);
                                bool.TryParse(items.price_field_upd, out _price_field_upd);

                                // The XML keys are discount_now_field, but the fields are
                                // _discount_field. The same mapping is used in save_settings.
                                bool.TryParse(items.discount_now_field, out _discount_field);
                                bool.TryParse(items.discount_now_field_tab, out _discount_field_tab);
                                bool.TryParse(items.discount_now_field_upd, out _discount_field_upd);

                                // Only two tax-code elements are read. No line_column_tax_code_upd
                                // element exists in either loader or in save_settings.
                                bool.TryParse(items.line_column_tax_code, out _line_column_tax_code);
                                bool.TryParse(items.line_column_tax_code_tab, out _line_column_tax_code_tab);

                                // Unit reads three elements. Visibility falls back to true and the
                                // Tab and _upd flags fall back to false.
                                bool.TryParse(items.line_column_unit, out _line_column_unit);
                                bool.TryParse(items.line_column_unit_tab, out _line_column_unit_tab);
                                bool.TryParse(items.line_column_unit_upd, out _line_column_unit_upd);

                                // Note uses the same fallbacks as unit: true for visibility and
                                // false for the Tab and _upd flags.
                                bool.TryParse(items.line_column_note, out _line_column_note);
                                bool.TryParse(items.line_column_note_tab, out _line_column_note_tab);
                                bool.TryParse(items.line_column_note_upd, out _line_column_note_upd);

                                // Batch and serial numbers each read a visibility element and a
                                // Tab element, and all four fall back to false.
                                bool.TryParse(items.line_column_batch_no, out _line_column_batch_no);
                                bool.TryParse(items.line_column_batch_no_tab, out _line_column_batch_no_tab);
                                bool.TryParse(items.line_column_serie_no, out _line_column_serie_no);
                                bool.TryParse(items.line_column_serie_no_tab, out _line_column_serie_no_tab);

                                // Both estimated-work-hours flags fall back to false when their
                                // elements are missing.
                                bool.TryParse(items.line_column_est_work_hours_pct, out _line_column_est_work_hours_pct);
                                bool.TryParse(items.line_column_est_work_hours_pct_tab, out _line_column_est_work_hours_pct_tab);

                                // The excise flag is parsed as a bool. The three item numbers that
                                // follow are assigned as text with no trimming or validation.
                                bool.TryParse(items.excise_tax_caculate, out _excise_tax_caculate);
                                _excise_tax_item_no = items.excise_tax_item_no;
                                _detail_diff_item_no = items.detail_diff_item_no;
                                _detail_print_item_no = items.detail_print_item_no;
                                // Falls back to false. It is read straight after the item numbers,
                                // in the same order save_settings writes them.
                                bool.TryParse(items.sales_book_line_discount_separately, out _sales_book_line_discount_separately);

                                // The field is _linedate_field_tab, but the element is
                                // linedate_tab. Line type follows the same pattern, and both fall
                                // back to true.
                                bool.TryParse(items.linedate_field_tab, out _linedate_field_tab);
                                bool.TryParse(items.linetype_field_tab, out _linetype_field_tab);
                                // The dimension flags are read after the line-type flag and both
                                // fall back to false.
                                bool.TryParse(items.dimensions_field, out _dimensions_field);
                                bool.TryParse(items.dimensions_field_tab, out _dimensions_field_tab);

                                // Falls back to true when the element is missing, and to false
                                // when the element text is not a boolean.
                                bool.TryParse(items.color_field_itemtype_partlist, out _color_field_itemtype_partlist);
                                // int.TryParse sets the threshold to 0 when the text does not
                                // parse. For example, "30 " parses as 30 because surrounding
                                // whitespace is allowed, but "thirty" gives 0.
                                int.TryParse(items.abbDaysBeforeGreen, out _abbDaysBeforeGreen);
                                // A value too large for an int, such as "3000000000", also fails
                                // and leaves 0. The fallback here is "8".
                                int.TryParse(items.abbDaysBeforeRed, out _abbDaysBeforeRed);
                                // The service thresholds use the same fallbacks as the abb ones:
                                // "30" for green and "8" for red.
                                int.TryParse(items.serviceDaysBeforeGreen, out _serviceDaysBeforeGreen);
                                int.TryParse(items.serviceDaysBeforeRed, out _serviceDaysBeforeRed);

                                // The abb and ctrl_n flags fall back to false, except
                                // ctrl_n_pop_up_automatic_text_line, which falls back to true.
                                bool.TryParse(items.abb_desc_as_text_line, out _abb_desc_as_text_line);
                                bool.TryParse(items.ctrl_n_pop_up_automatic_text_line, out _ctrl_n_pop_up_automatic_text_line);
                                bool.TryParse(items.ctrl_n_pop_up_automatic_other_line, out _ctrl_n_pop_up_automatic_other_line);
                                bool.TryParse(items.prompt_invoice_after_done, out _prompt_invoice_after_done);
                                bool.TryParse(items.sales_line_splitte_closed_at_startup, out _sales_line_splitte_closed_at_startup);
                                // The opt_ and auto_ before-book flags are separate elements, and
                                // nothing here ties one to the other. Both fall back to false.
                                bool.TryParse(items.opt_upd_line_prices_before_book, out _opt_upd_line_prices_before_book);
                                bool.TryParse(items.auto_upd_line_prices_before_book, out _auto_upd_line_prices_before_book);
                                bool.TryParse(items.upd_cost_prices_before_book, out _upd_cost_prices_before_book);
                                bool.TryParse(items.upd_list_prices_before_book, out _upd_list_prices_before_book);
                                bool.TryParse(items.upd_sales_prices_before_book, out _upd_sales_prices_before_book);

                                // int.TryParse accepts a leading sign, so "-1" parses as -1. The
                                // fallback when the element is missing is "0".
                                int.TryParse(items.sort_linjes_from_wo, out _sort_linjes_from_wo);

                                // The invoice-to-Outlook and standing-invoice flags fall back to
                                // false.
                                bool.TryParse(items.sales_invoice_to_outlook, out _sales_invoice_to_outlook);
                                bool.TryParse(items.sales_invoice_standing, out _sales_invoice_standing);
                                bool.TryParse(items.sales_archive_sales_order, out _sales_archive_sales_order);
                                bool.TryParse(items.sales_show_vatcode_buy, out _sales_show_vatcode_buy);
                                // Unlike the neighbouring sales flags, this one falls back to
                                // true.
                                bool.TryParse(items.sales_invoice_upd_list, out _sales_invoice_upd_list);
                                // A comma is replaced with a dot before parsing with the invariant
                                // culture. For example, "70.00" as written by save_settings
                                // gives 70.00 whatever the machine's decimal separator is.
                                // If parsing fails, the field becomes 0.
                                decimal.TryParse(items.calculated_work_hours_pct.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _calculated_work_hours_pct);
                                // Handled like calculated_work_hours_pct. For example, "650.00"
                                // is parsed with the invariant culture and gives 650.00.
                                decimal.TryParse(items.estimated_hour_rate.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _estimated_hour_rate);
                                // Copied as text, so a missing element gives an empty string and a
                                // present one keeps its text as it is.
                                _BOM_product_price_regulation = items.BOM_product_price_regulation;
                                // Falls back to true when the element is missing, and to false
                                // when its text does not parse.
                                bool.TryParse(items.sales_product_lines_auto_complete, out _sales_product_lines_auto_complete);
                                // Missing gives 1. Text such as "1.0" does not parse as an int and
                                // gives 0.
                                int.TryParse(items.sales_default_linetype, out _sales_default_linetype);
                                
                                // Each check flag falls back to false, so a missing element and an
                                // unparsable one give the same result.
                                bool.TryParse(items.check_for_work_task_type_by_end, out _check_for_work_task_type_by_end);
                                bool.TryParse(items.check_for_dimension_by_end, out _check_for_dimension_by_end);
                                bool.TryParse(items.check_for_customer_ref_by_end, out _check_for_customer_ref_by_end);
                                bool.TryParse(items.check_for_sales_person_by_end, out _check_for_sales_person_by_end);
                                bool.TryParse(items.check_for_our_ref_by_end, out _check_for_our_ref_by_end);

                                int.TryParse(items.orderflow_status_created, out _orderflow_status_created);
                                int.TryParse(items.orderflow_status_offer, out _orderflow_status_offer);
                                // Falls back to 1 when missing, while the created and offer
                                // statuses fall back to 0.
                                int.TryParse(items.orderflow_status_order, out _orderflow_status_order);
                                int.TryParse(items.orderflow_status_delivery_note, out _orderflow_status_delivery_note);
                                int.TryParse(items.orderflow_status_invoice, out _orderflow_status_invoice);

                                // Copied as text, and a missing element gives an empty string.
                                _ls_payment_creditor_no = items.ls_payment_creditor_no;
                                // Falls back to true when missing. An element holding "0" does not
                                // parse as a bool and gives false.
                                bool.TryParse(items.sale_book_salesorder_background, out _sale_book_salesorder_background);
                                

                            }
                        }
                        catch
                        {
                            // Any exception while reading the elements replaces every value with
                            // set_defaults. That includes values already assigned earlier in this
                            // block.
                            set_defaults();
                            // Returning inside the using block still disposes the context.
                            return;
                        }
                    }
                    else
                    {
                        // A row with null or empty ParmIniFile is treated the same as having no
                        // row.
                        set_defaults();
                    }

                    // Reached after a completed parse, after a null items result with no
                    // assignments, or after set_defaults for empty text.
                    return;
                }
                else
                {
                    // Unlike get_settings_with_db_conn, no user-0 row is tried here before the
                    // reset.
                    set_defaults();
                    return;
                }
            }
        }

        /// <summary>
        /// Opens a db_conn for this call and disposes it afterwards. The work is done by
        /// get_settings_with_db_conn.
        /// </summary>
        public static void get_settings(Int32 company_parm, Int32 _userId, Int32 _currentUserId)
        {
            // The connection lives only for this call. The DataTable the loader keeps in
            // dt_settings stays referenced after the connection is disposed.
            using (db_conn conn = new db_conn())
            {
                // _currentUserId is passed on so that a later save_settings stamps c_by and m_by
                // with it.
                get_settings_with_db_conn(company_parm, _userId, _currentUserId, conn);
            }
        }

        /// <summary>
        /// Loads the settings for a company, preferring the user's own row. The caller owns conn
        /// and must keep it open; this method does not dispose it. _current_UserId is stored here
        /// for a later save_settings.
        /// </summary>
        public static void get_settings_with_db_conn(Int32 company_parm, Int32 _userId, Int32 _currentUserId, db_conn conn)
        {
            // The ids are stored before the lookups because the first lookup reads the static
            // fields _user_id and _company.
            _company = company_parm;
            _user_id = _userId;
            // Unlike set_settings, this loader also replaces the current-user id that
            // save_settings writes.
            _current_UserId = _currentUserId;
            
            bool user_pref = false;
            // The first lookup uses the given user id. With a user id of 0 this is already the
            // company-wide row.
            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);

            

            // Falls back only for a real user. For example, user 5 with no row of its own reads
            // the row stored under user 0 for the same company.
            if (_userId != 0)
            {
                // Only an empty result falls back. A user row that exists but holds empty text
                // goes to set_defaults rather than to the user-0 row.
                if (dt_settings.Rows.Count == 0)
                {
                    // dt_settings is replaced with the company-wide result, which may also be
                    // empty. An empty result leads to set_defaults below.
                    dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                    user_pref = true;
                }
            }

            // Checks the table from whichever lookup ran last: the user's own row or the
            // company-wide one.
            if (dt_settings.Rows.Count != 0)
            {

                // Only the first row is read. DBNull becomes "" through ToString, so it is handled
                // by the empty-text branch.
                var parm_prefs = dt_settings.Rows[0]["ParmIniFile"].ToString();

                if (!String.IsNullOrEmpty(parm_prefs))
                {
                    // The try wraps XElement.Parse too, so text that is not well-formed XML resets
                    // every value.
                    try
                    {
                        // The outermost element becomes view_settings. Its name is not checked,
                        // and only its settings children are searched.
                        XElement view_settings = XElement.Parse(parm_prefs);
                        // Has the same reading rules as set_settings. Only the first
                        // settings/general element is used. Missing elements fall back to the
                        // field-initializer defaults, and empty elements yield "".
                        var items = (from item_general
                                    in view_settings.Elements("settings").Elements("general")
                                     select new
                                     {
                                         // The element names must stay identical to those written
                                         // by save_settings, including "discount_now_field*",
                                         // "linedate_tab" and "linetype_tab".
                                         description_field = item_general.Element("description_field") != null ? item_general.Element("description_field").Value : "true",
                                         description_field_tab = item_general.Element("description_field_tab") != null ? item_general.Element("description_field_tab").Value : "true",
                                         description_field_upd = item_general.Element("description_field_upd") != null ? item_general.Element("description_field_upd").Value : "true",

                                         quantity_field = item_general.Element("quantity_field") != null ? item_general.Element("quantity_field").Value : "true",
                                         quantity_field_tab = item_general.Element("quantity_field_tab") != null ? item_general.Element("quantity_field_tab").Value : "true",
                                         quantity_field_upd = item_general.Element("quantity_field_upd") != null ? item_general.Element("quantity_field_upd").Value : "false",

                                         delivery_now_field = item_general.Element("delivery_now_field") != null ? item_general.Element("delivery_now_field").Value : "true",
                                         delivery_now_field_tab = item_general.Element("delivery_now_field_tab") != null ? item_general.Element("delivery_now_field_tab").Value : "false",
                                         delivery_now_field_upd = item_general.Element("delivery_now_field_upd") != null ? item_general.Element("delivery_now_field_upd").Value : "false",

                                         location_field = item_general.Element("location_field") != null ? item_general.Element("location_field").Value : "false",
                                         location_field_tab = item_general.Element("location_field_tab") != null ? item_general.Element("location_field_tab").Value : "false",
                                         location_field_upd = item_general.Element("location_field_upd") != null ? item_general.Element("location_field_upd").Value : "false",

                                         cost_price = item_general.Element("cost_price") != null ? item_general.Element("cost_price").Value : "true",
                                         cost_price_tab = item_general.Element("cost_price_tab") != null ? item_general.Element("cost_price_tab").Value : "true",
                                         cost_price_upd = item_general.Element("cost_price_upd") != null ? item_general.Element("cost_price_upd").Value : "false",

                                         list_price = item_general.Element("list_price") != null ? item_general.Element("list_price").Value : "false",
                                         list_price_tab = item_general.Element("list_price_tab") != null ? item_general.Element("list_price_tab").Value : "false",
                                         list_price_upd = item_general.Element("list_price_upd") != null ? item_general.Element("list_price_upd").Value : "false",

                                         avance = item_general.Element("avance") != null ? item_general.Element("avance").Value : "true",
                                         avance_tab = item_general.Element("avance_tab") != null ? item_general.Element("avance_tab").Value : "false",
                                         cal_avance_from = item_general.Element("cal_avance_from") != null ? item_general.Element("cal_avance_from").Value : "cost_price",

                                         price_field = item_general.Element("price_field") != null ? item_general.Element("price_field").Value : "true",
                                         price_field_tab = item_general.Element("price_field_tab") != null ? item_general.Element("price_field_tab").Value : "true",
                                         price_field_upd = item_general.Element("price_field_upd") != null ? item_general.Element("price_field_upd").Value : "false",

                                         discount_now_field = item_general.Element("discount_now_field") != null ? item_general.Element("discount_now_field").Value : "true",
                                         discount_now_field_tab = item_general.Element("discount_now_field_tab") != null ? item_general.Element("discount_now_field_tab").Value : "true",
                                         discount_now_field_upd = item_general.Element("discount_now_field_upd") != null ? item_general.Element("discount_now_field_upd").Value : "true",

                                         line_column_tax_code = item_general.Element("line_column_tax_code") != null ? item_general.Element("line_column_tax_code").Value : "true",
                                         line_column_tax_code_tab = item_general.Element("line_column_tax_code_tab") != null ? item_general.Element("line_column_tax_code_tab").Value : "false",

                                         line_column_unit= item_general.Element("line_column_unit") != null ? item_general.Element("line_column_unit").Value : "true",
                                         line_column_unit_tab = item_general.Element("line_column_unit_tab") != null ? item_general.Element("line_column_unit_tab").Value : "false",
                                         line_column_unit_upd = item_general.Element("line_column_unit_upd") != null ? item_general.Element("line_column_unit_upd").Value : "false",

                                         line_column_note = item_general.Element("line_column_note") != null ? item_general.Element("line_column_note").Value : "true",
                                         line_column_note_tab = item_general.Element("line_column_note_tab") != null ? item_general.Element("line_column_note_tab").Value : "false",
                                         line_column_note_upd = item_general.Element("line_column_note_upd") != null ? item_general.Element("line_column_note_upd").Value : "false",

                                         line_column_batch_no = item_general.Element("line_column_batch_no") != null ? item_general.Element("line_column_batch_no").Value : "false",
                                         line_column_batch_no_tab = item_general.Element("line_column_batch_no_tab") != null ? item_general.Element("line_column_batch_no_tab").Value : "false",
                                         line_column_serie_no = item_general.Element("line_column_serie_no") != null ? item_general.Element("line_column_serie_no").Value : "false",
                                         line_column_serie_no_tab = item_general.Element("line_column_serie_no_tab") != null ? item_general.Element("line_column_serie_no_tab").Value : "false",

                                         line_column_est_work_hours_pct = item_general.Element("line_column_est_work_hours_pct") != null ? item_general.Element("line_column_est_work_hours_pct").Value : "false",
                                         line_column_est_work_hours_pct_tab = item_general.Element("line_column_est_work_hours_pct_tab") != null ? item_general.Element("line_column_est_work_hours_pct_tab").Value : "false",

                                         excise_tax_caculate= item_general.Element("excise_tax_caculate") != null ? item_general.Element("excise_tax_caculate").Value : "false",
                                         excise_tax_item_no = item_general.Element("excise_tax_item_no") != null ? item_general.Element("excise_tax_item_no").Value : "",
                                         detail_diff_item_no = item_general.Element("detail_diff_item_no") != null ? item_general.Element("detail_diff_item_no").Value : "",
                                         detail_print_item_no = item_general.Element("detail_print_item_no") != null ? item_general.Element("detail_print_item_no").Value : "",
                                         sales_book_line_discount_separately = item_general.Element("sales_book_line_discount_separately") != null ? item_general.Element("sales_book_line_discount_separately").Value : "false",

                                         linedate_field_tab = item_general.Element("linedate_tab") != null ? item_general.Element("linedate_tab").Value : "true",
                                         linetype_field_tab = item_general.Element("linetype_tab") != null ? item_general.Element("linetype_tab").Value : "true",
                                         dimensions_field = item_general.Element("dimensions_field") != null ? item_general.Element("dimensions_field").Value : "false",
                                         dimensions_field_tab = item_general.Element("dimensions_field_tab") != null ? item_general.Element("dimensions_field_tab").Value : "false",

                                         color_field_itemtype_partlist = item_general.Element("color_field_itemtype_partlist") != null ? item_general.Element("color_field_itemtype_partlist").Value : "true",
                                         abbDaysBeforeGreen = item_general.Element("abbDaysBeforeGreen") != null ? item_general.Element("abbDaysBeforeGreen").Value : "30",
                                         abbDaysBeforeRed = item_general.Element("abbDaysBeforeRed") != null ? item_general.Element("abbDaysBeforeRed").Value : "8",
                                         serviceDaysBeforeGreen = item_general.Element("serviceDaysBeforeGreen") != null ? item_general.Element("serviceDaysBeforeGreen").Value : "30",
                                         serviceDaysBeforeRed = item_general.Element("serviceDaysBeforeRed") != null ? item_general.Element("serviceDaysBeforeRed").Value : "8",

                                         abb_desc_as_text_line = item_general.Element("abb_desc_as_text_line") != null ? item_general.Element("abb_desc_as_text_line").Value : "false",
                                         ctrl_n_pop_up_automatic_text_line = item_general.Element("ctrl_n_pop_up_automatic_text_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_text_line").Value : "true",
                                         ctrl_n_pop_up_automatic_other_line = item_general.Element("ctrl_n_pop_up_automatic_other_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_other_line").Value : "false",
                                         prompt_invoice_after_done = item_general.Element("prompt_invoice_after_done") != null ? item_general.Element("prompt_invoice_after_done").Value : "false",
                                         sales_line_splitte_closed_at_startup = item_general.Element("sales_line_splitte_closed_at_startup") != null ? item_general.Element("sales_line_splitte_closed_at_startup").Value : "false",
                                         opt_upd_line_prices_before_book = item_general.Element("opt_upd_line_prices_before_book") != null ? item_general.Element("opt_upd_line_prices_before_book").Value : "false",
                                         auto_upd_line_prices_before_book = item_general.Element("auto_upd_line_prices_before_book") != null ? item_general.Element("auto_upd_line_prices_before_book").Value : "false",
                                         upd_cost_prices_before_book = item_general.Element("upd_cost_prices_before_book") != null ? item_general.Element("upd_cost_prices_before_book").Value : "false",
                                         upd_list_prices_before_book = item_general.Element("upd_list_prices_before_book") != null ? item_general.Element("upd_list_prices_before_book").Value : "false",
                                         upd_sales_prices_before_book = item_general.Element("upd_sales_prices_before_book") != null ? item_general.Element("upd_sales_prices_before_book").Value : "false",
                                         
                                         sort_linjes_from_wo = item_general.Element("sort_linjes_from_wo") != null ? item_general.Element("sort_linjes_from_wo").Value : "0",

                                         sales_invoice_to_outlook = item_general.Element("sales_invoice_to_outlook") != null ? item_general.Element("sales_invoice_to_outlook").Value : "false",
                                         sales_invoice_standing = item_general.Element("sales_invoice_standing") != null ? item_general.Element("sales_invoice_standing").Value : "false",
                                         sales_archive_sales_order = item_general.Element("sales_archive_sales_order") != null ? item_general.Element("sales_archive_sales_order").Value : "false",
                                         sales_show_vatcode_buy = item_general.Element("sales_show_vatcode_buy") != null ? item_general.Element("sales_show_vatcode_buy").Value : "false",
                                         sales_invoice_upd_list = item_general.Element("sales_invoice_upd_list") != null ? item_general.Element("sales_invoice_upd_list").Value : "true",
                                         sales_product_lines_auto_complete = item_general.Element("sales_product_lines_auto_complete") != null ? item_general.Element("sales_product_lines_auto_complete").Value : "true",

                                         sales_default_linetype = item_general.Element("sales_default_linetype") != null ? item_general.Element("sales_default_linetype").Value : "1",

                                         calculated_work_hours_pct = item_general.Element("calculated_work_hours_pct") != null ? item_general.Element("calculated_work_hours_pct").Value : "70",
                                         
                                         estimated_hour_rate = item_general.Element("estimated_hour_rate") != null ? item_general.Element("estimated_hour_rate").Value : "650",
                                         BOM_product_price_regulation = item_general.Element("BOM_product_price_regulation") != null ? item_general.Element("BOM_product_price_regulation").Value : "",

                                         check_for_work_task_type_by_end = item_general.Element("check_for_work_task_type_by_end") != null ? item_general.Element("check_for_work_task_type_by_end").Value : "false",
                                         check_for_dimension_by_end = item_general.Element("check_for_dimension_by_end") != null ? item_general.Element("check_for_dimension_by_end").Value : "false",
                                         check_for_customer_ref_by_end = item_general.Element("check_for_customer_ref_by_end") != null ? item_general.Element("check_for_customer_ref_by_end").Value : "false",
                                         check_for_sales_person_by_end = item_general.Element("check_for_sales_person_by_end") != null ? item_general.Element("check_for_sales_person_by_end").Value : "false",
                                         check_for_our_ref_by_end = item_general.Element("check_for_our_ref_by_end") != null ? item_general.Element("check_for_our_ref_by_end").Value : "false",

                                         orderflow_status_created = item_general.Element("orderflow_status_created") != null ? item_general.Element("orderflow_status_created").Value : "0",
                                         orderflow_status_offer = item_general.Element("orderflow_status_offer") != null ? item_general.Element("orderflow_status_offer").Value : "0",
                                         orderflow_status_order = item_general.Element("orderflow_status_order") != null ? item_general.Element("orderflow_status_order").Value : "1",
                                         orderflow_status_delivery_note = item_general.Element("orderflow_status_delivery_note") != null ? item_general.Element("orderflow_status_delivery_note").Value : "2",
                                         orderflow_status_invoice = item_general.Element("orderflow_status_invoice") != null ? item_general.Element("orderflow_status_invoice").Value : "2",

                                         ls_payment_creditor_no = item_general.Element("ls_payment_creditor_no") != null ? item_general.Element("ls_payment_creditor_no").Value : "",
                                         sale_book_salesorder_background = item_general.Element("sale_book_salesorder_background") != null ? item_general.Element("sale_book_salesorder_background").Value : "true",

                                     }).FirstOrDefault();

                        // A null result leaves the current static values as they are, with no
                        // reset.
                        if (items != null)
                        {
                            // As in set_settings, text that does not parse sets booleans to false
                            // and integers to 0, not to their defaults.
                            bool.TryParse(items.description_field, out _description_field);
                            // An element written as <description_field_tab/> has the Value "",
                            // which fails to parse and gives false.
                            bool.TryParse(items.description_field_tab, out _description_field_tab);
                            bool.TryParse(items.description_field_upd, out _description_field_upd);

                            bool.TryParse(items.quantity_field, out _quantity_field);
                            bool.TryParse(items.quantity_field_tab, out _quantity_field_tab);
                            bool.TryParse(items.quantity_field_upd, out _quantity_field_upd);

                            // Each delivery-now flag is parsed on its own, so a stored visibility
                            // of false leaves the Tab and _upd values as their own elements say.
                            bool.TryParse(items.delivery_now_field, out _delivery_now_field);
                            bool.TryParse(items.delivery_now_field_tab, out _delivery_now_field_tab);
                            bool.TryParse(items.delivery_now_field_upd, out _delivery_now_field_upd);

                            bool.TryParse(items.location_field, out _location_field);
                            bool.TryParse(items.location_field_tab, out _location_field_tab);
                            bool.TryParse(items.location_field_upd, out _location_field_upd);

                            // Each TryParse overwrites its field even on failure, so no value from
                            // the previous load survives a failed parse.
                            bool.TryParse(items.cost_price, out _cost_price);
                            bool.TryParse(items.cost_price_tab, out _cost_price_tab);
                            bool.TryParse(items.cost_price_upd, out _cost_price_upd);

                            bool.TryParse(items.list_price, out _list_price);
                            bool.TryParse(items.list_price_tab, out _list_price_tab);
                            bool.TryParse(items.list_price_upd, out _list_price_upd);

                            bool.TryParse(items.avance, out _avance);
                            bool.TryParse(items.avance_tab, out _avance_tab);
                            // Copied as raw text. An empty element gives "".
                            _cal_avance_from = items.cal_avance_from;

                            // Price visibility and Tab fall back to true when missing. The _upd
                            // flag falls back to false.
                            bool.TryParse(items.price_field, out _price_field);
                            bool.TryParse(items.price_field_tab, out _price_field_tab);
                            bool.TryParse(items.price_field_upd, out _price_field_upd);

                            bool.TryParse(items.discount_now_field, out _discount_field);
                            bool.TryParse(items.discount_now_field_tab, out _discount_field_tab);
                            bool.TryParse(items.discount_now_field_upd, out _discount_field_upd);

                            bool.TryParse(items.line_column_tax_code, out _line_column_tax_code);
                            bool.TryParse(items.line_column_tax_code_tab, out _line_column_tax_code_tab);

                            // Unit and note each read three elements, while tax code above reads
                            // two.
                            bool.TryParse(items.line_column_unit, out _line_column_unit);
                            bool.TryParse(items.line_column_unit_tab, out _line_column_unit_tab);
                            bool.TryParse(items.line_column_unit_upd, out _line_column_unit_upd);

                            bool.TryParse(items.line_column_note, out _line_column_note);
                            bool.TryParse(items.line_column_note_tab, out _line_column_note_tab);
                            bool.TryParse(items.line_column_note_upd, out _line_column_note_upd);

                            bool.TryParse(items.line_column_batch_no, out _line_column_batch_no);
                            bool.TryParse(items.line_column_batch_no_tab, out _line_column_batch_no_tab);
                            bool.TryParse(items.line_column_serie_no, out _line_column_serie_no);
                            bool.TryParse(items.line_column_serie_no_tab, out _line_column_serie_no_tab);

                            bool.TryParse(items.line_column_est_work_hours_pct, out _line_column_est_work_hours_pct);
                            bool.TryParse(items.line_column_est_work_hours_pct_tab, out _line_column_est_work_hours_pct_tab);

                            // The excise flag is parsed, but the three item-number strings after
                            // it are stored as the raw element text.
                            bool.TryParse(items.excise_tax_caculate, out _excise_tax_caculate);
                            _excise_tax_item_no = items.excise_tax_item_no;
                            _detail_diff_item_no = items.detail_diff_item_no;
                            _detail_print_item_no = items.detail_print_item_no;
                            bool.TryParse(items.sales_book_line_discount_separately, out _sales_book_line_discount_separately);

                            // These two fields read the elements linedate_tab and linetype_tab,
                            // which save_settings writes under the same names.
                            bool.TryParse(items.linedate_field_tab, out _linedate_field_tab);
                            bool.TryParse(items.linetype_field_tab, out _linetype_field_tab);
                            bool.TryParse(items.dimensions_field, out _dimensions_field);
                            bool.TryParse(items.dimensions_field_tab, out _dimensions_field_tab);

                            bool.TryParse(items.color_field_itemtype_partlist, out _color_field_itemtype_partlist);
                            // For example, <abbDaysBeforeGreen>14</abbDaysBeforeGreen> gives 14. A
                            // missing element gives 30, while set_defaults would give 1.
                            int.TryParse(items.abbDaysBeforeGreen, out _abbDaysBeforeGreen);
                            int.TryParse(items.abbDaysBeforeRed, out _abbDaysBeforeRed);
                            int.TryParse(items.serviceDaysBeforeGreen, out _serviceDaysBeforeGreen);
                            int.TryParse(items.serviceDaysBeforeRed, out _serviceDaysBeforeRed);

                            // All of these flags fall back to false, except
                            // ctrl_n_pop_up_automatic_text_line, which falls back to true.
                            bool.TryParse(items.abb_desc_as_text_line, out _abb_desc_as_text_line);
                            bool.TryParse(items.ctrl_n_pop_up_automatic_text_line, out _ctrl_n_pop_up_automatic_text_line);
                            bool.TryParse(items.ctrl_n_pop_up_automatic_other_line, out _ctrl_n_pop_up_automatic_other_line);
                            bool.TryParse(items.prompt_invoice_after_done, out _prompt_invoice_after_done);
                            bool.TryParse(items.sales_line_splitte_closed_at_startup, out _sales_line_splitte_closed_at_startup);
                            bool.TryParse(items.opt_upd_line_prices_before_book, out _opt_upd_line_prices_before_book);
                            bool.TryParse(items.auto_upd_line_prices_before_book, out _auto_upd_line_prices_before_book);
                            bool.TryParse(items.upd_cost_prices_before_book, out _upd_cost_prices_before_book);
                            bool.TryParse(items.upd_list_prices_before_book, out _upd_list_prices_before_book);
                            bool.TryParse(items.upd_sales_prices_before_book, out _upd_sales_prices_before_book);

                            // A missing element gives 0. Text such as "2" gives 2, and "two" gives
                            // 0.
                            int.TryParse(items.sort_linjes_from_wo, out _sort_linjes_from_wo);

                            bool.TryParse(items.sales_invoice_to_outlook, out _sales_invoice_to_outlook);
                            bool.TryParse(items.sales_invoice_standing, out _sales_invoice_standing);
                            bool.TryParse(items.sales_archive_sales_order, out _sales_archive_sales_order);
                            bool.TryParse(items.sales_show_vatcode_buy, out _sales_show_vatcode_buy);
                            // Falls back to true, unlike the four sales flags parsed just before
                            // it.
                            bool.TryParse(items.sales_invoice_upd_list, out _sales_invoice_upd_list);
                            // A comma is replaced with a dot, then the text is parsed with the
                            // invariant culture. For example, "70,00" becomes "70.00".
                            decimal.TryParse(items.calculated_work_hours_pct.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _calculated_work_hours_pct);
                            // A missing element gives the text "650", which parses to 650 with
                            // scale 0. A stored "650,5" becomes "650.5" and parses to 650.5.
                            decimal.TryParse(items.estimated_hour_rate.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _estimated_hour_rate);
                            _BOM_product_price_regulation = items.BOM_product_price_regulation;
                            bool.TryParse(items.sales_product_lines_auto_complete, out _sales_product_lines_auto_complete);
                            // Parsed with int.TryParse, so "1" gives 1 and an empty element gives
                            // 0.
                            int.TryParse(items.sales_default_linetype, out _sales_default_linetype);

                            bool.TryParse(items.check_for_work_task_type_by_end, out _check_for_work_task_type_by_end);
                            bool.TryParse(items.check_for_dimension_by_end, out _check_for_dimension_by_end);
                            bool.TryParse(items.check_for_customer_ref_by_end, out _check_for_customer_ref_by_end);
                            bool.TryParse(items.check_for_sales_person_by_end, out _check_for_sales_person_by_end);
                            bool.TryParse(items.check_for_our_ref_by_end, out _check_for_our_ref_by_end);

                            // The five statuses are parsed one by one. A failure in one sets it to
                            // 0 without affecting the others.
                            int.TryParse(items.orderflow_status_created, out _orderflow_status_created);
                            int.TryParse(items.orderflow_status_offer, out _orderflow_status_offer);
                            int.TryParse(items.orderflow_status_order, out _orderflow_status_order);
                            int.TryParse(items.orderflow_status_delivery_note, out _orderflow_status_delivery_note);
                            int.TryParse(items.orderflow_status_invoice, out _orderflow_status_invoice);

                            // Copied as text, so an empty element and a missing one both give an
                            // empty string.
                            _ls_payment_creditor_no = items.ls_payment_creditor_no;
                            bool.TryParse(items.sale_book_salesorder_background, out _sale_book_salesorder_background);
                            
                        }
                    }
                    catch
                    {
                        // Any exception while reading the elements resets every value, including
                        // those already assigned.
                        set_defaults();
                        return;
                    }

                    
                }
                else 
                {
                    // A row exists but holds no text, so every value is reset.
                    set_defaults();
                }
                    
                return;
            }
            else
            {
                // Neither the user's row nor the company-wide row exists, so every value is reset.
                set_defaults();
                return;
            }
        }

        /// <summary>
        /// Resets every setting to a fixed value. It is used whenever a load finds no row, empty
        /// text, or an exception while reading. It does not touch the company, user or current-user
        /// ids.
        /// </summary>
        private static void set_defaults()
        {
            // Apart from the four day thresholds, each value set here equals its field
            // initializer.
            _description_field = true;
            _description_field_tab = true;
            _description_field_upd = true;

            _quantity_field = true;
            _quantity_field_tab = true;
            _quantity_field_upd = false;

            _delivery_now_field = true;
            _delivery_now_field_tab = false;
            _delivery_now_field_upd = false;

            _location_field = false;
            _location_field_tab = false;
            _location_field_upd = false;

            _dimensions_field = false;
            _dimensions_field_tab = false;

            _cost_price = true;
            _cost_price_tab = true;
            _cost_price_upd = false;

            _list_price = false;
            _list_price_tab = false;
            _list_price_upd = false;

            _avance = true;
            _avance_tab = false;
            // The same text as the initializer and the XML fallback in both loaders.
            _cal_avance_from = "cost_price";

            _price_field = true;
            _price_field_tab = true;
            _price_field_upd = false;

            _discount_field = true;
            _discount_field_tab = true;
            _discount_field_upd = true;

            _line_column_tax_code = true;
            _line_column_tax_code_tab = false;

            _line_column_unit = true;
            _line_column_unit_tab = false;
            _line_column_unit_upd = false;

            _line_column_note = true;
            _line_column_note_tab = false;
            _line_column_note_upd = false;

            _line_column_batch_no = false;
            _line_column_batch_no_tab = false;
            _line_column_serie_no = false;
            _line_column_serie_no_tab = false;

            _line_column_est_work_hours_pct = false;
            _line_column_est_work_hours_pct_tab = false;

            _excise_tax_caculate = false;
            // The three item numbers are cleared to empty strings, the same as their initializers
            // and XML fallbacks.
            _excise_tax_item_no = "";
            _detail_diff_item_no = "";
            _detail_print_item_no = "";
            _sales_book_line_discount_separately = false;

            _linedate_field_tab = true;
            _linetype_field_tab = true;

            _color_field_itemtype_partlist = true;

            // After any fallback, all four day thresholds are 1.
            _abbDaysBeforeGreen = 1;
            _abbDaysBeforeRed = 1;
            _serviceDaysBeforeGreen = 1;
            _serviceDaysBeforeRed = 1;
            _abb_desc_as_text_line = false;
            _ctrl_n_pop_up_automatic_text_line = true;
            _ctrl_n_pop_up_automatic_other_line = false;
            _prompt_invoice_after_done = false;
            _sales_line_splitte_closed_at_startup = false;
            _opt_upd_line_prices_before_book = false;
            _auto_upd_line_prices_before_book = false;
            _upd_cost_prices_before_book = false;
            _upd_list_prices_before_book = false;
            _upd_sales_prices_before_book = false;

            // Reset to 0, the same value the XML fallback text "0" parses to.
            _sort_linjes_from_wo = 0;

            _sales_invoice_to_outlook = false;
            _sales_invoice_standing = false;
            _sales_archive_sales_order = false;
            _sales_show_vatcode_buy = false;
            _sales_invoice_upd_list = true;
            
            _sales_product_lines_auto_complete = true;
            // Reset to 1, which matches the initializer and the XML fallback text "1".
            _sales_default_linetype = 1;

            // Restored with two decimal places, so a save right after a reset writes "70.00" and
            // "650.00".
            _calculated_work_hours_pct = 70.00M;
            _estimated_hour_rate = 650.00M;
            _BOM_product_price_regulation = "";

            _check_for_work_task_type_by_end = false;
            _check_for_dimension_by_end = false;
            _check_for_customer_ref_by_end = false;
            _check_for_sales_person_by_end = false;
            _check_for_our_ref_by_end = false;

            // The order-flow statuses return to 0, 0, 1, 2 and 2, the same values as the
            // initializers.
            _orderflow_status_created = 0;
            _orderflow_status_offer = 0;
            _orderflow_status_order = 1;
            _orderflow_status_delivery_note = 2;
            _orderflow_status_invoice = 2;

            // Cleared to an empty string. The background-booking flag below goes back to true.
            _ls_payment_creditor_no = "";
            _sale_book_salesorder_background = true;
        }

        /// <summary>
        /// Saves the current static values as XML for the given company and user, into that exact
        /// row. A user id of 0 writes the company-wide row that get_settings_with_db_conn uses as
        /// its fallback. Every setting is always written, so a later load never needs the XML
        /// fallbacks for a row saved here.
        /// </summary>
        public static void save_settings(Int32 company_parm, Int32 _userId, Int32 _currentUserId)
        {
            // The ids are stored first because the lookup and any new row below read _company and
            // _user_id rather than the parameters.
            _company = company_parm;
            _user_id = _userId;
            // Used for m_by when a row is updated, and for both c_by and m_by when one is
            // inserted.
            _current_UserId = _currentUserId;


            // The root is named "sales_settings_Xml". The loaders ignore the root name and read
            // settings/general beneath it. Booleans are written as "true" or "false", and decimals
            // in invariant form, such as "650.00".
            XElement view_settings = new XElement(_parmName + "_Xml",
                                    new XElement("settings",
                                        new XElement("general",
                                            new XElement("description_field", description_field),
                                            new XElement("description_field_tab", description_field_tab),
                                            new XElement("description_field_upd", description_field_upd),

                                            new XElement("quantity_field", quantity_field),
                                            new XElement("quantity_field_tab", quantity_field_tab),
                                            new XElement("quantity_field_upd", quantity_field_upd),

                                            new XElement("delivery_now_field", delivery_now_field),
                                            new XElement("delivery_now_field_tab", delivery_now_field_tab),
                                            new XElement("delivery_now_field_upd", delivery_now_field_upd),

                                            new XElement("location_field", location_field),
                                            new XElement("location_field_tab", location_field_tab),
                                            new XElement("location_field_upd", location_field_upd),

                                            new XElement("cost_price", cost_price),
                                            new XElement("cost_price_tab", cost_price_tab),
                                            new XElement("cost_price_upd", cost_price_upd),

                                            new XElement("list_price", list_price),
                                            new XElement("list_price_tab", list_price_tab),
                                            new XElement("list_price_upd", list_price_upd),

                                            new XElement("avance", avance),
                                            new XElement("avance_tab", avance_tab),
                                            new XElement("cal_avance_from", cal_avance_from),

                                            new XElement("price_field", price_field),
                                            new XElement("price_field_tab", price_field_tab),
                                            new XElement("price_field_upd", price_field_upd),

                                            new XElement("discount_now_field", discount_field),
                                            new XElement("discount_now_field_tab", discount_field_tab),
                                            new XElement("discount_now_field_upd", discount_field_upd),

                                            new XElement("line_column_tax_code", line_column_tax_code),
                                            new XElement("line_column_tax_code_tab", line_column_tax_code_tab),

                                            new XElement("line_column_unit", line_column_unit),
                                            new XElement("line_column_unit_tab", line_column_unit_tab),
                                            new XElement("line_column_unit_upd", line_column_unit_upd),

                                            new XElement("line_column_note", line_column_note),
                                            new XElement("line_column_note_tab", line_column_note_tab),
                                            new XElement("line_column_note_upd", line_column_note_upd),

                                            new XElement("line_column_batch_no", line_column_batch_no),
                                            new XElement("line_column_batch_no_tab", line_column_batch_no_tab),
                                            new XElement("line_column_serie_no", line_column_serie_no),
                                            new XElement("line_column_serie_no_tab", line_column_serie_no_tab),

                                            new XElement("line_column_est_work_hours_pct", line_column_est_work_hours_pct),
                                            new XElement("line_column_est_work_hours_pct_tab", line_column_est_work_hours_pct_tab),

                                            new XElement("excise_tax_caculate", excise_tax_caculate),
                                            new XElement("excise_tax_item_no", excise_tax_item_no),
                                            new XElement("detail_diff_item_no", detail_diff_item_no),
                                            new XElement("detail_print_item_no", detail_print_item_no),
                                            new XElement("sales_book_line_discount_separately", sales_book_line_discount_separately),

                                            new XElement("linedate_tab", linedate_field_tab),
                                            new XElement("linetype_tab", linetype_field_tab),
                                            new XElement("dimensions_field", dimensions_field),
                                            new XElement("dimensions_field_tab", dimensions_field_tab),

                                            new XElement("color_field_itemtype_partlist", color_field_itemtype_partlist),
                                            new XElement("abbDaysBeforeGreen", abbDaysBeforeGreen),
                                            new XElement("abbDaysBeforeRed", abbDaysBeforeRed),
                                            new XElement("serviceDaysBeforeGreen", serviceDaysBeforeGreen),
                                            new XElement("serviceDaysBeforeRed", serviceDaysBeforeRed),

                                            new XElement("abb_desc_as_text_line", abb_desc_as_text_line),
                                            new XElement("ctrl_n_pop_up_automatic_text_line", ctrl_n_pop_up_automatic_text_line),
                                            new XElement("ctrl_n_pop_up_automatic_other_line", ctrl_n_pop_up_automatic_other_line),
                                            new XElement("prompt_invoice_after_done", prompt_invoice_after_done),
                                            new XElement("sales_line_splitte_closed_at_startup", sales_line_splitte_closed_at_startup),
                                            new XElement("opt_upd_line_prices_before_book", opt_upd_line_prices_before_book),
                                            new XElement("auto_upd_line_prices_before_book", auto_upd_line_prices_before_book),
                                            new XElement("upd_cost_prices_before_book", upd_cost_prices_before_book),
                                            new XElement("upd_list_prices_before_book", upd_list_prices_before_book),
                                            new XElement("upd_sales_prices_before_book", upd_sales_prices_before_book),

                                            new XElement("sort_linjes_from_wo", sort_linjes_from_wo),

                                            new XElement("sales_invoice_to_outlook", sales_invoice_to_outlook),
                                            new XElement("sales_invoice_standing", sales_invoice_standing),
                                            new XElement("sales_archive_sales_order", sales_archive_sales_order),
                                            new XElement("sales_show_vatcode_buy", sales_show_vatcode_buy),
                                            new XElement("sales_invoice_upd_list", sales_invoice_upd_list),

                                            new XElement("calculated_work_hours_pct", _calculated_work_hours_pct),

                                            new XElement("estimated_hour_rate", _estimated_hour_rate),

                                            new XElement("BOM_product_price_regulation", _BOM_product_price_regulation),

                                            new XElement("sales_product_lines_auto_complete", sales_product_lines_auto_complete),

                                            new XElement("sales_default_linetype", sales_default_linetype),

                                            new XElement("check_for_work_task_type_by_end", check_for_work_task_type_by_end),
                                            new XElement("check_for_dimension_by_end", check_for_dimension_by_end),
                                            new XElement("check_for_customer_ref_by_end", check_for_customer_ref_by_end),
                                            new XElement("check_for_sales_person_by_end", check_for_sales_person_by_end),
                                            new XElement("check_for_our_ref_by_end", check_for_our_ref_by_end),

                                            new XElement("orderflow_status_created", orderflow_status_created),
                                            new XElement("orderflow_status_offer", orderflow_status_offer),
                                            new XElement("orderflow_status_order", orderflow_status_order),
                                            new XElement("orderflow_status_delivery_note", orderflow_status_delivery_note),
                                            new XElement("orderflow_status_invoice", orderflow_status_invoice),

                                            new XElement("ls_payment_creditor_no", ls_payment_creditor_no),
                                            new XElement("sale_book_salesorder_background", sale_book_salesorder_background)
                                            )));
            
            // A new connection is opened just to read the existing row. It is disposed before the
            // update or insert runs.
            DataTable dt = new DataTable();
            using (db_conn conn = new db_conn())
            {
                // Looks up the row with the same key as the loaders: company, name and exact user
                // id, with no fallback.
                dt = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }

            // If a row exists, the modification stamp and XML are overwritten in row 0. c_date and
            // c_by keep their original values.
            if (dt.Rows.Count != 0)
            {
                // DateTime.Now gives local time, as in the insert branch below.
                dt.Rows[0]["m_date"] = DateTime.Now;
                // Only the modifying user is replaced. c_by keeps the user id from when the row
                // was created.
                dt.Rows[0]["m_by"] = _current_UserId;
                // XElement.ToString gives indented XML without a declaration, which XElement.Parse
                // in both loaders reads back.
                dt.Rows[0]["ParmIniFile"] = view_settings.ToString();

                // The arguments 0, 1, true and "id" are passed through unchanged. The returned
                // count is not checked.
                Int32 upd_result = DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
            }
            else
            {
                // Builds a new row from the schema of the empty lookup result, so the column names
                // must exist in that result.
                DataRow newRow = dt.NewRow();

                // Company, ParmName and ParmUserId are the columns the loaders filter on, so a row
                // inserted here is found by the next load with the same ids.
                newRow["Company"] = _company;
                newRow["ParmName"] = _parmName;
                newRow["ParmUserId"] = _user_id;
                newRow["ParmIniFile"] = view_settings.ToString();
                // New rows are saved as plain settings, not templates, with an empty template
                // name.
                newRow["Is_template"] = false;
                // Is_template false and an empty Template_name mark the row as an ordinary
                // settings row.
                newRow["Template_name"] = "";

                // On creation the creation and modification stamps both use the current time and
                // the current user id.
                newRow["c_date"] = DateTime.Now;
                // The creating user and the modifying user are the same id on a new row.
                newRow["c_by"] = _current_UserId;
                newRow["m_date"] = DateTime.Now;
                newRow["m_by"] = _current_UserId;

                // The row is added to the lookup table itself, which held no rows in this branch,
                // so it becomes row 0.
                dt.Rows.Add(newRow);
                // AcceptChanges marks the new row as unchanged before it is passed to DoInsert.
                dt.AcceptChanges();

                // As with DoUpdate, the arguments pass through unchanged and the returned count is
                // not checked.
                Int32 ins_result = DbFunctionsAll.DoInsert(dt, 0, 1, true);
            }

            // No value is returned, so a caller cannot tell whether an update or an insert took
            // place.
            return;

        }

        /// <summary>
        /// Sets the company id used by the next save_settings when no load call replaces it.
        /// </summary>
        public static Int32 company
        {
            // Returns whatever the last load, save or setter stored. Each load and save_settings
            // overwrite it from their company parameter.
            get { return _company; }
            set { _company = value; }
        }

        
        /// <summary>
        /// The setters below change only the shared in-memory values. Nothing is stored until
        /// save_settings runs.
        /// </summary>
        public static bool description_field
        {
            // save_settings writes this as the description_field element. A load with that element
            // missing sets it to true.
            get { return _description_field; }
            set { _description_field = value; }
        }

        /// <summary>
        /// Saved as description_field_tab. A missing element gives true, unparsable text gives
        /// false, and set_defaults gives true.
        /// </summary>
        public static bool description_field_tab
        {
            get { return _description_field_tab; }
            set { _description_field_tab = value; }
        }

        /// <summary>
        /// Saved as description_field_upd, with true as the fallback in both loaders and in
        /// set_defaults.
        /// </summary>
        public static bool description_field_upd
        {
            get { return _description_field_upd; }
            set { _description_field_upd = value; }
        }

        /// <summary>
        /// Saved as quantity_field. A missing element and set_defaults both give true.
        /// </summary>
        public static bool quantity_field
        {
            get { return _quantity_field; }
            set { _quantity_field = value; }
        }

        /// <summary>
        /// Saved as quantity_field_tab. A missing element and set_defaults both give true, and
        /// unparsable text gives false.
        /// </summary>
        public static bool quantity_field_tab
        {
            get { return _quantity_field_tab; }
            set { _quantity_field_tab = value; }
        }

        /// <summary>
        /// Saved as quantity_field_upd. Missing, unparsable and reset all give false.
        /// </summary>
        public static bool quantity_field_upd
        {
            get { return _quantity_field_upd; }
            set { _quantity_field_upd = value; }
        }

        /// <summary>
        /// Saved as delivery_now_field. A missing element gives true.
        /// </summary>
        public static bool delivery_now_field
        {
            get { return _delivery_now_field; }
            set { _delivery_now_field = value; }
        }

        /// <summary>
        /// Saved as delivery_now_field_tab. It falls back to false when the element is missing or
        /// after set_defaults.
        /// </summary>
        public static bool delivery_now_field_tab
        {
            get { return _delivery_now_field_tab; }
            set { _delivery_now_field_tab = value; }
        }

        /// <summary>
        /// Saved as delivery_now_field_upd, and false when missing or reset.
        /// </summary>
        public static bool delivery_now_field_upd
        {
            get { return _delivery_now_field_upd; }
            set { _delivery_now_field_upd = value; }
        }

        /// <summary>
        /// Saved as location_field, and false when missing or reset.
        /// </summary>
        public static bool location_field
        {
            get { return _location_field; }
            set { _location_field = value; }
        }

        /// <summary>
        /// Saved as location_field_tab, and false when missing or reset.
        /// </summary>
        public static bool location_field_tab
        {
            get { return _location_field_tab; }
            set { _location_field_tab = value; }
        }

        /// <summary>
        /// Saved as location_field_upd, and false when missing or reset.
        /// </summary>
        public static bool location_field_upd
        {
            get { return _location_field_upd; }
            set { _location_field_upd = value; }
        }

        /// <summary>
        /// Saved as dimensions_field, which save_settings writes after linetype_tab. It is false
        /// when missing.
        /// </summary>
        public static bool dimensions_field
        {
            get { return _dimensions_field; }
            set { _dimensions_field = value; }
        }

        /// <summary>
        /// Saved as dimensions_field_tab, and false when missing or reset.
        /// </summary>
        public static bool dimensions_field_tab
        {
            get { return _dimensions_field_tab; }
            set { _dimensions_field_tab = value; }
        }
        /// <summary>
        /// Saved as cost_price, and true when missing or reset.
        /// </summary>
        public static bool cost_price
        {
            get { return _cost_price; }
            set { _cost_price = value; }
        }

        /// <summary>
        /// Saved as cost_price_tab, and true when missing or reset.
        /// </summary>
        public static bool cost_price_tab
        {
            get { return _cost_price_tab; }
            set { _cost_price_tab = value; }
        }

        /// <summary>
        /// Saved as cost_price_upd, and false when missing or reset.
        /// </summary>
        public static bool cost_price_upd
        {
            get { return _cost_price_upd; }
            set { _cost_price_upd = value; }
        }

        /// <summary>
        /// Saved as list_price, and false when missing or reset.
        /// </summary>
        public static bool list_price
        {
            get { return _list_price; }
            set { _list_price = value; }
        }

        /// <summary>
        /// Saved as list_price_tab, and false when missing or reset.
        /// </summary>
        public static bool list_price_tab
        {
            get { return _list_price_tab; }
            set { _list_price_tab = value; }
        }

        /// <summary>
        /// Saved as list_price_upd, and false when missing or reset.
        /// </summary>
        public static bool list_price_upd
        {
            get { return _list_price_upd; }
            set { _list_price_upd = value; }
        }

        /// <summary>
        /// Saved as avance, and true when missing or reset.
        /// </summary>
        public static bool avance
        {
            get { return _avance; }
            set { _avance = value; }
        }

        /// <summary>
        /// Saved as avance_tab, and false when missing or reset.
        /// </summary>
        public static bool avance_tab
        {
            get { return _avance_tab; }
            set { _avance_tab = value; }
        }

        /// <summary>
        /// save_settings writes this value back as it is, so any string set here is stored.
        /// </summary>
        public static string cal_avance_from
        {
            // Setting null saves an empty cal_avance_from element, so the next load reads an empty
            // string rather than null or "cost_price".
            get { return _cal_avance_from; }
            set { _cal_avance_from = value; }
        }

        /// <summary>
        /// Saved as price_field, and true when missing or reset.
        /// </summary>
        public static bool price_field
        {
            get { return _price_field; }
            set { _price_field = value; }
        }

        /// <summary>
        /// Saved as price_field_tab, and true when missing or reset.
        /// </summary>
        public static bool price_field_tab
        {
            get { return _price_field_tab; }
            set { _price_field_tab = value; }
        }

        /// <summary>
        /// Saved as price_field_upd, and false when missing or reset.
        /// </summary>
        public static bool price_field_upd
        {
            get { return _price_field_upd; }
            set { _price_field_upd = value; }
        }

        /// <summary>
        /// Stored under the "discount_now_field" XML key, not under "discount_field".
        /// </summary>
        public static bool discount_field
        {
            // True when the discount_now_field element is missing and after set_defaults.
            get { return _discount_field; }
            set { _discount_field = value; }
        }

        /// <summary>
        /// Saved as discount_now_field_tab, and true when missing or reset.
        /// </summary>
        public static bool discount_field_tab
        {
            get { return _discount_field_tab; }
            set { _discount_field_tab = value; }
        }

        /// <summary>
        /// Saved as discount_now_field_upd, and true when missing or reset, unlike the price _upd
        /// flag.
        /// </summary>
        public static bool discount_field_upd
        {
            get { return _discount_field_upd; }
            set { _discount_field_upd = value; }
        }

        /// <summary>
        /// Saved as line_column_tax_code, and true when missing or reset.
        /// </summary>
        public static bool line_column_tax_code
        {
            get { return _line_column_tax_code; }
            set { _line_column_tax_code = value; }
        }

        /// <summary>
        /// Saved as line_column_tax_code_tab, and false when missing or reset.
        /// </summary>
        public static bool line_column_tax_code_tab
        {
            get { return _line_column_tax_code_tab; }
            set { _line_column_tax_code_tab = value; }
        }

        /// <summary>
        /// Saved as line_column_unit, and true when missing or reset.
        /// </summary>
        public static bool line_column_unit
        {
            get { return _line_column_unit; }
            set { _line_column_unit = value; }
        }

        /// <summary>
        /// Saved as line_column_unit_tab, and false when missing or reset.
        /// </summary>
        public static bool line_column_unit_tab
        {
            get { return _line_column_unit_tab; }
            set { _line_column_unit_tab = value; }
        }

        /// <summary>
        /// Saved as line_column_unit_upd, and false when missing or reset.
        /// </summary>
        public static bool line_column_unit_upd
        {
            get { return _line_column_unit_upd; }
            set { _line_column_unit_upd = value; }
        }

        /// <summary>
        /// Saved as line_column_note, and true when missing or reset.
        /// </summary>
        public static bool line_column_note
        {
            get { return _line_column_note; }
            set { _line_column_note = value; }
        }

        /// <summary>
        /// Saved as line_column_note_tab, and false when missing or reset.
        /// </summary>
        public static bool line_column_note_tab
        {
            get { return _line_column_note_tab; }
            set { _line_column_note_tab = value; }
        }

        /// <summary>
        /// Saved as line_column_note_upd, and false when missing or reset.
        /// </summary>
        public static bool line_column_note_upd
        {
            get { return _line_column_note_upd; }
            set { _line_column_note_upd = value; }
        }

        /// <summary>
        /// Saved as line_column_batch_no, and false when missing or reset.
        /// </summary>
        public static bool line_column_batch_no
        {
            get { return _line_column_batch_no; }
            set { _line_column_batch_no = value; }
        }

        /// <summary>
        /// Saved as line_column_batch_no_tab, and false when missing or reset.
        /// </summary>
        public static bool line_column_batch_no_tab
        {
            get { return _line_column_batch_no_tab; }
            set { _line_column_batch_no_tab = value; }
        }

        /// <summary>
        /// Saved as line_column_serie_no, and false when missing or reset.
        /// </summary>
        public static bool line_column_serie_no
        {
            get { return _line_column_serie_no; }
            set { _line_column_serie_no = value; }
        }

        /// <summary>
        /// Saved as line_column_serie_no_tab, and false when missing or reset.
        /// </summary>
        public static bool line_column_serie_no_tab
        {
            get { return _line_column_serie_no_tab; }
            set { _line_column_serie_no_tab = value; }
        }

        /// <summary>
        /// Saved as line_column_est_work_hours_pct, and false when missing or reset.
        /// </summary>
        public static bool line_column_est_work_hours_pct
        {
            get { return _line_column_est_work_hours_pct; }
            set { _line_column_est_work_hours_pct = value; }
        }

        /// <summary>
        /// Saved as line_column_est_work_hours_pct_tab, and false when missing or reset.
        /// </summary>
        public static bool line_column_est_work_hours_pct_tab
        {
            get { return _line_column_est_work_hours_pct_tab; }
            set { _line_column_est_work_hours_pct_tab = value; }
        }

        /// <summary>
        /// Saved as excise_tax_caculate, with that spelling in both loaders and in save_settings.
        /// It is false when missing or reset.
        /// </summary>
        public static bool excise_tax_caculate
        {
            get { return _excise_tax_caculate; }
            set { _excise_tax_caculate = value; }
        }
        /// <summary>
        /// A null set here is saved as an empty element and loads back as an empty string.
        /// </summary>
        public static string excise_tax_item_no
        {
            get { return _excise_tax_item_no; }
            set { _excise_tax_item_no = value; }
        }
        /// <summary>
        /// Any string goes into the detail_diff_item_no element unchanged. XElement escapes
        /// characters such as &amp; when the XML is written.
        /// </summary>
        public static string detail_diff_item_no
        {
            get { return _detail_diff_item_no; }
            set { _detail_diff_item_no = value; }
        }
        /// <summary>
        /// Saved as detail_print_item_no, and an empty string when missing or reset.
        /// </summary>
        public static string detail_print_item_no
        {
            get { return _detail_print_item_no; }
            set { _detail_print_item_no = value; }
        }
        /// <summary>
        /// Saved as sales_book_line_discount_separately, and false when missing or reset.
        /// </summary>
        public static bool sales_book_line_discount_separately
        {
            get { return _sales_book_line_discount_separately; }
            set { _sales_book_line_discount_separately = value; }
        }

        /// <summary>
        /// Stored under the "linedate_tab" XML key.
        /// </summary>
        public static bool linedate_field_tab
        {
            // True when the linedate_tab element is missing and after set_defaults.
            get { return _linedate_field_tab; }
            set { _linedate_field_tab = value; }
        }

        /// <summary>
        /// Stored under the "linetype_tab" XML key.
        /// </summary>
        public static bool linetype_field_tab
        {
            // True when the linetype_tab element is missing and after set_defaults.
            get { return _linetype_field_tab; }
            set { _linetype_field_tab = value; }
        }

        /// <summary>
        /// Saved as color_field_itemtype_partlist, and true when missing or reset.
        /// </summary>
        public static bool color_field_itemtype_partlist
        {
            get { return _color_field_itemtype_partlist; }
            set { _color_field_itemtype_partlist = value; }
        }
        /// <summary>
        /// Loading from XML sets this to 30 when the element is missing, 0 when the text does not
        /// parse, and 1 after set_defaults.
        /// </summary>
        public static int abbDaysBeforeGreen
        {
            // Saved with invariant integer formatting, so setting 14 stores "14", which loads back
            // as 14.
            get { return _abbDaysBeforeGreen; }
            set { _abbDaysBeforeGreen = value; }
        }

        /// <summary>
        /// Gives 8 before any load or when the element is missing, 0 when the text does not parse,
        /// and 1 after set_defaults.
        /// </summary>
        public static int abbDaysBeforeRed
        {
            get { return _abbDaysBeforeRed; }
            set { _abbDaysBeforeRed = value; }
        }

        /// <summary>
        /// Gives 30 before any load or when the element is missing, 0 when the text does not parse,
        /// and 1 after set_defaults.
        /// </summary>
        public static int serviceDaysBeforeGreen
        {
            get { return _serviceDaysBeforeGreen; }
            set { _serviceDaysBeforeGreen = value; }
        }

        /// <summary>
        /// Gives 8 before any load or when the element is missing, 0 when the text does not parse,
        /// and 1 after set_defaults.
        /// </summary>
        public static int serviceDaysBeforeRed
        {
            get { return _serviceDaysBeforeRed; }
            set { _serviceDaysBeforeRed = value; }
        }

        /// <summary>
        /// Saved as abb_desc_as_text_line, and false when missing or reset.
        /// </summary>
        public static bool abb_desc_as_text_line
        {
            get { return _abb_desc_as_text_line; }
            set { _abb_desc_as_text_line = value; }
        }
        /// <summary>
        /// Saved as ctrl_n_pop_up_automatic_text_line, and true when missing or reset.
        /// </summary>
        public static bool ctrl_n_pop_up_automatic_text_line
        {
            get { return _ctrl_n_pop_up_automatic_text_line; }
            set { _ctrl_n_pop_up_automatic_text_line = value; }
        }

        /// <summary>
        /// Saved as ctrl_n_pop_up_automatic_other_line, and false when missing or reset.
        /// </summary>
        public static bool ctrl_n_pop_up_automatic_other_line
        {
            get { return _ctrl_n_pop_up_automatic_other_line; }
            set { _ctrl_n_pop_up_automatic_other_line = value; }
        }

        /// <summary>
        /// Saved as prompt_invoice_after_done, and false when missing or reset.
        /// </summary>
        public static bool prompt_invoice_after_done
        {
            get { return _prompt_invoice_after_done; }
            set { _prompt_invoice_after_done = value; }
        }

        /// <summary>
        /// Saved as sales_line_splitte_closed_at_startup, and false when missing or reset.
        /// </summary>
        public static bool sales_line_splitte_closed_at_startup
        {
            get { return _sales_line_splitte_closed_at_startup; }
            set { _sales_line_splitte_closed_at_startup = value; }
        }

        /// <summary>
        /// Saved as opt_upd_line_prices_before_book, and false when missing or reset.
        /// </summary>
        public static bool opt_upd_line_prices_before_book
        {
            get { return _opt_upd_line_prices_before_book; }
            set { _opt_upd_line_prices_before_book = value; }
        }

        /// <summary>
        /// Saved as auto_upd_line_prices_before_book, and false when missing or reset.
        /// </summary>
        public static bool auto_upd_line_prices_before_book
        {
            get { return _auto_upd_line_prices_before_book; }
            set { _auto_upd_line_prices_before_book = value; }
        }

        /// <summary>
        /// Saved as upd_cost_prices_before_book, and false when missing or reset.
        /// </summary>
        public static bool upd_cost_prices_before_book
        {
            get { return _upd_cost_prices_before_book; }
            set { _upd_cost_prices_before_book = value; }
        }

        /// <summary>
        /// Saved as upd_list_prices_before_book, and false when missing or reset.
        /// </summary>
        public static bool upd_list_prices_before_book
        {
            get { return _upd_list_prices_before_book; }
            set { _upd_list_prices_before_book = value; }
        }

        /// <summary>
        /// Saved as upd_sales_prices_before_book, and false when missing or reset.
        /// </summary>
        public static bool upd_sales_prices_before_book
        {
            get { return _upd_sales_prices_before_book; }
            set { _upd_sales_prices_before_book = value; }
        }

        /// <summary>
        /// Saved as sort_linjes_from_wo. It is 0 when missing, unparsable or reset.
        /// </summary>
        public static Int32 sort_linjes_from_wo
        {
            get { return _sort_linjes_from_wo; }
            set { _sort_linjes_from_wo = value; }
        }
        
        /// <summary>
        /// Saved as sales_invoice_to_outlook, and false when missing or reset.
        /// </summary>
        public static bool sales_invoice_to_outlook
        {
            get { return _sales_invoice_to_outlook; }
            set { _sales_invoice_to_outlook = value; }
        }

        /// <summary>
        /// Saved as sales_invoice_standing, and false when missing or reset.
        /// </summary>
        public static bool sales_invoice_standing
        {
            get { return _sales_invoice_standing; }
            set { _sales_invoice_standing = value; }
        }

        /// <summary>
        /// Saved as sales_archive_sales_order, and false when missing or reset.
        /// </summary>
        public static bool sales_archive_sales_order
        {
            get { return _sales_archive_sales_order; }
            set { _sales_archive_sales_order = value; }
        }

        /// <summary>
        /// Saved as sales_show_vatcode_buy, and false when missing or reset.
        /// </summary>
        public static bool sales_show_vatcode_buy
        {
            get { return _sales_show_vatcode_buy; }
            set { _sales_show_vatcode_buy = value; }
        }

        /// <summary>
        /// Saved as sales_invoice_upd_list, and true when missing or reset.
        /// </summary>
        public static bool sales_invoice_upd_list
        {
            get { return _sales_invoice_upd_list; }
            set { _sales_invoice_upd_list = value; }
        }
        /// <summary>
        /// Saved with invariant formatting. Loading replaces a comma with a dot before parsing
        /// with the invariant culture.
        /// </summary>
        public static decimal calculated_work_hours_pct
        {
            // Setting 12.5M saves "12.5", which loads back as 12.5, so the decimal places set here
            // survive the round trip.
            get { return _calculated_work_hours_pct; }
            set { _calculated_work_hours_pct = value; }
        }
        
        /// <summary>
        /// Saved and loaded with the same rule as calculated_work_hours_pct.
        /// </summary>
        public static decimal estimated_hour_rate
        {
            // A load with the element missing gives 650 with no fraction digits, while
            // set_defaults gives 650.00.
            get { return _estimated_hour_rate; }
            set { _estimated_hour_rate = value; }
        }

        /// <summary>
        /// Saved as BOM_product_price_regulation and copied back as raw text. It is an empty string
        /// when missing or reset.
        /// </summary>
        public static string BOM_product_price_regulation
        {
            get { return _BOM_product_price_regulation; }
            set { _BOM_product_price_regulation = value; }
        }

        /// <summary>
        /// Saved as sales_product_lines_auto_complete, and true when missing or reset.
        /// </summary>
        public static bool sales_product_lines_auto_complete
        {
            get { return _sales_product_lines_auto_complete; }
            set { _sales_product_lines_auto_complete = value; }
        }

        /// <summary>
        /// Saved as sales_default_linetype. It is 1 when missing or reset, and 0 when the text does
        /// not parse.
        /// </summary>
        public static Int32 sales_default_linetype
        {
            get { return _sales_default_linetype; }
            set { _sales_default_linetype = value; }
        }

        /// <summary>
        /// Saved as check_for_work_task_type_by_end, and false when missing or reset.
        /// </summary>
        public static bool check_for_work_task_type_by_end
        {
            get { return _check_for_work_task_type_by_end; }
            set { _check_for_work_task_type_by_end = value; }
        }

        /// <summary>
        /// Saved as check_for_dimension_by_end, and false when missing or reset.
        /// </summary>
        public static bool check_for_dimension_by_end
        {
            get { return _check_for_dimension_by_end; }
            set { _check_for_dimension_by_end = value; }
        }

        /// <summary>
        /// Saved as check_for_customer_ref_by_end, and false when missing or reset.
        /// </summary>
        public static bool check_for_customer_ref_by_end
        {
            get { return _check_for_customer_ref_by_end; }
            set { _check_for_customer_ref_by_end = value; }
        }

        /// <summary>
        /// Saved as check_for_sales_person_by_end, and false when missing or reset.
        /// </summary>
        public static bool check_for_sales_person_by_end
        {
            get { return _check_for_sales_person_by_end; }
            set { _check_for_sales_person_by_end = value; }
        }

        /// <summary>
        /// Saved as check_for_our_ref_by_end, and false when missing or reset.
        /// </summary>
        public static bool check_for_our_ref_by_end
        {
            get { return _check_for_our_ref_by_end; }
            set { _check_for_our_ref_by_end = value; }
        }

        /// <summary>
        /// The orderflow statuses are plain integers. Nothing checks their range or order, so two
        /// stages may share a value; both delivery note and invoice default to 2.
        /// </summary>
        public static Int32 orderflow_status_created
        {
            // Gives 0 when the element is missing, when its text does not parse, or after
            // set_defaults.
            get { return _orderflow_status_created; }
            set { _orderflow_status_created = value; }
        }

        /// <summary>
        /// Gives 0 when missing, unparsable or reset, the same as the created status.
        /// </summary>
        public static Int32 orderflow_status_offer
        {
            get { return _orderflow_status_offer; }
            set { _orderflow_status_offer = value; }
        }

        /// <summary>
        /// Gives 1 when missing or reset, but 0 when the text does not parse.
        /// </summary>
        public static Int32 orderflow_status_order
        {
            get { return _orderflow_status_order; }
            set { _orderflow_status_order = value; }
        }

        /// <summary>
        /// Gives 2 when missing or reset, but 0 when the text does not parse.
        /// </summary>
        public static Int32 orderflow_status_delivery_note
        {
            get { return _orderflow_status_delivery_note; }
            set { _orderflow_status_delivery_note = value; }
        }

        /// <summary>
        /// Gives 2 when missing or reset, the same as the delivery-note status, and 0 when the text
        /// does not parse.
        /// </summary>
        public static Int32 orderflow_status_invoice
        {
            get { return _orderflow_status_invoice; }
            set { _orderflow_status_invoice = value; }
        }

        /// <summary>
        /// Saved as ls_payment_creditor_no and copied back as text. It is an empty string when
        /// missing or reset.
        /// </summary>
        public static string ls_payment_creditor_no
        {
            get { return _ls_payment_creditor_no; }
            set { _ls_payment_creditor_no = value; }
        }

        /// <summary>
        /// Saved as sale_book_salesorder_background, and true when missing or reset.
        /// </summary>
        public static bool sale_book_salesorder_background
        {
            get { return _sale_book_salesorder_background; }
            set { _sale_book_salesorder_background = value; }
        }

        public static bool customer_direct_accounting
        {
            get { return _customer_direct_accounting; }
            set { _customer_direct_accounting = value; }
        }
    }
}
