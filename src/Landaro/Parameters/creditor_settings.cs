/*
 * Keeps the purchase and supplier invoice entry settings in static fields, reads them from an XML
 * document held in a parameter row keyed by company, setting name and user, and writes them back
 * in the same layout. set_settings reads the row for one exact user through Entity Framework.
 * get_settings reads through db_parameters_func, falls back to the user-0 row, and when no row
 * exists at all it saves defaults under user 0. Both readers turn the settings/general element
 * into strings, convert them with TryParse, and call set_defaults when the row, the XML or the
 * parsing fails. save_settings builds the document from the public properties and updates or
 * inserts the row. The values are shared by every caller and reflect only the most recent load,
 * save or property assignment.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using ToolLib;

namespace Landaro.Parameters
{
    /// <summary>
    /// Static holder for the purchase and supplier invoice entry settings. One company/user set is
    /// loaded at a time into static fields, so every caller sees whatever the last set_settings,
    /// get_settings or save_settings call loaded. The field initialisers below are the values in
    /// effect before any load.
    /// </summary>
    public class creditor_settings
    {
        //parm
        private static string _parmName = "creditor_settings";
        /// <summary>
        /// Company, stored user and acting user for the last load or save. save_settings writes
        /// under _company and _user_id.
        /// </summary>
        private static int _company = 0;
        /// <summary>
        /// Used as ParmUserId in every lookup and in inserted rows. The value 0 selects the
        /// company-wide row, which get_settings reads when a user has no row of their own and which
        /// it creates when neither row exists.
        /// </summary>
        private static int _user_id = 0;
        /// <summary>
        /// The user recorded in c_by/m_by when a row is written. It starts at 1 until get_settings
        /// or save_settings sets it.
        /// </summary>
        private static int _current_UserId = 1;
        /// <summary>
        /// Holds the parameter rows from the last get_settings call. Only Rows[0] is read.
        /// </summary>
        private static DataTable dt_settings = new DataTable();

        //general
        private static bool _buy_book_line_discount_separately = false;
        /// <summary>
        /// False in the initialiser, in the readers' fallback string and in set_defaults, so it
        /// reads the same whether or not a load has run.
        /// </summary>
        private static bool _show_vatcode_sales = false;
        /// <summary>
        /// True in all three default sources. A stored value that is neither true nor false, in any
        /// letter case, still becomes false when loaded, because the fallback string only applies
        /// to a missing element.
        /// </summary>
        private static bool _buy_invoice_upd_list = true;

        /// <summary>
        /// linedate_field and linetype_field are never read from or written to the XML, and
        /// set_defaults leaves them unchanged. Only their _tab variants are stored.
        /// </summary>
        private static bool _linedate_field = true;
        /// <summary>
        /// Persisted under the element name linedate_tab. Of the two linedate flags, only this one
        /// changes when a load or a reset runs; its default is true in every source.
        /// </summary>
        private static bool _linedate_field_tab = true;

        private static bool _linetype_field = true;
        /// <summary>
        /// Persisted under linetype_tab and reset to true by set_defaults, the same handling as the
        /// linedate _tab flag above.
        /// </summary>
        private static bool _linetype_field_tab = true;

        /// <summary>
        /// description_field_upd is the one _upd flag whose XML fallback and set_defaults value is
        /// true. Every other _upd flag in this class falls back and resets to false.
        /// </summary>
        private static bool _description_field = true;
        private static bool _description_field_tab = true;
        private static bool _description_field_upd = true;

        /// <summary>
        /// The initialiser sets _quantity_field_upd to true. The XML fallback and set_defaults both
        /// use false, so the value depends on whether a load ran.
        /// </summary>
        private static bool _quantity_field = true;
        /// <summary>
        /// quantity_field and quantity_field_tab start, fall back and reset to true. Within this
        /// group only the _upd flag differs between its initialiser and what a load or reset gives.
        /// </summary>
        private static bool _quantity_field_tab = true;
        private static bool _quantity_field_upd = true;

        /// <summary>
        /// The initialisers set the location fields to true. The XML fallback and set_defaults use
        /// false for all three, so the value depends on whether a load ran.
        /// </summary>
        private static bool _location_field = true;
        private static bool _location_field_tab = true;
        private static bool _location_field_upd = true;

        /// <summary>
        /// Both dimension flags are false in every default source. In the readers and in the saved
        /// XML they come after buy_use_total_check rather than beside the other column flags, which
        /// changes nothing because each element is looked up by its name.
        /// </summary>
        private static bool _dimensions_field = false;
        private static bool _dimensions_field_tab = false;

        /// <summary>
        /// price_field and price_field_tab default to true and price_field_upd to false, with the
        /// same values in the initialisers, the readers' fallback strings and set_defaults.
        /// </summary>
        private static bool _price_field = true;
        private static bool _price_field_tab = true;
        private static bool _price_field_upd = false;

        /// <summary>
        /// Same pattern as the price group: true, true and false in all three default sources.
        /// </summary>
        private static bool _discount_field = true;
        private static bool _discount_field_tab = true;
        private static bool _discount_field_upd = false;

        /// <summary>
        /// Both external type flags are false in every default source.
        /// </summary>
        private static bool _external_type_field = false;
        private static bool _external_type_field_tab = false;

        /// <summary>
        /// external_no_field defaults to true while its _tab flag defaults to false. Each flag is
        /// parsed on its own, so no rule in this class ties a _tab flag to the value of its base
        /// flag.
        /// </summary>
        private static bool _external_no_field = true;
        private static bool _external_no_field_tab = false;

        /// <summary>
        /// Both external art flags default to false in every source.
        /// </summary>
        private static bool _external_art_field = false;
        private static bool _external_art_field_tab = false;

        /// <summary>
        /// sales_price_field defaults to true, and its _tab and _upd flags default to false, in the
        /// initialisers, the fallbacks and set_defaults alike.
        /// </summary>
        private static bool _sales_price_field = true;
        private static bool _sales_price_field_tab = false;
        private static bool _sales_price_field_upd = false;

        /// <summary>
        /// set_defaults resets these two through the employee_ini properties rather than through
        /// the fields. The setters assign directly, so the result is the same as the field writes
        /// the readers use.
        /// </summary>
        private static bool _employee_ini = false;
        private static bool _employee_ini_tab = false;

        /// <summary>
        /// avance defaults to true and avance_tab to false in every default source.
        /// </summary>
        private static bool _avance = true;
        private static bool _avance_tab = false;
        /// <summary>
        /// Free text taken straight from the XML, not parsed. "cost_price" is the value used when
        /// the element is absent.
        /// </summary>
        private static string _cal_avance_from = "cost_price";

        /// <summary>
        /// All three list price flags default to false in every source.
        /// </summary>
        private static bool _list_price = false;
        private static bool _list_price_tab = false;
        private static bool _list_price_upd = false;

        /// <summary>
        /// tax_code defaults to true and tax_code_tab to false in every source.
        /// </summary>
        private static bool _tax_code = true;
        private static bool _tax_code_tab = false;

        /// <summary>
        /// The unit column flags all default to false; the note column flag below defaults to true
        /// with its _tab flag false.
        /// </summary>
        private static bool _line_column_unit = false;
        private static bool _line_column_unit_tab = false;
        private static bool _line_column_unit_upd = false;
        private static bool _line_column_note = true;
        private static bool _line_column_note_tab = false;

        /// <summary>
        /// Batch number and serial number column flags both default to false in every source.
        /// </summary>
        private static bool _line_column_batch_no = false;
        private static bool _line_column_batch_no_tab = false;

        private static bool _line_column_serie_no = false;
        private static bool _line_column_serie_no_tab = false;

        /// <summary>
        /// Free text that is stored as is. It is empty when the element is absent.
        /// </summary>
        private static string _buy_book_item_no_finans_lines = "";
        /// <summary>
        /// The XML element carries this exact spelling, bay_ and finace included, unlike the
        /// item-number text just above, whose element drops the buy_ prefix. It defaults to false
        /// in every source.
        /// </summary>
        private static bool _bay_book_use_same_item_no_as_finace_no = false;
        /// <summary>
        /// Defaults to true in the initialiser, the readers' fallback string and set_defaults.
        /// </summary>
        private static bool _buy_use_total_check = true;

        /// <summary>
        /// Defaults to false everywhere. It is read and written right after the two dimension
        /// flags.
        /// </summary>
        private static bool _check_for_dimension_by_end = false;

        /// <summary>
        /// The ten flags from here down to buy_product_lines_upd_sales_prices use the same value in
        /// the initialiser, in the XML fallback string and in set_defaults, so a missing element or
        /// a reset gives exactly the values shown here.
        /// </summary>
        private static bool _ctrl_n_pop_up_automatic_text_line = true;
        private static bool _ctrl_n_pop_up_automatic_other_line = true;
        private static bool _print_invoice_checked_by_default = false;
        private static bool _scan_doc_no_line_add_finance_line = true;
        private static bool _buy_auto_open_single_doc = true;
        private static bool _buy_product_lines_auto_complete = true;
        private static bool _buy_product_lines_list_price_is_zero = true;
        private static bool _buy_product_lines_upd_cost_prices = false;
        private static bool _buy_product_lines_upd_list_prices = false;
        private static bool _buy_product_lines_upd_sales_prices = false;
        /// <summary>
        /// Stored as a short. A value outside the short range, or text that is not a number, fails
        /// short.TryParse and leaves 0, not 1.
        /// </summary>
        private static short _buy_default_linetype = 1;
        /// <summary>
        /// The order-flow status numbers are plain ints. This class applies no range or ordering
        /// among them.
        /// </summary>
        private static int _orderflow_status_created = 0;
        /// <summary>
        /// created and request both default to 0, which is also what int.TryParse leaves on text it
        /// cannot read, so for these two a bad value and a missing element give the same result.
        /// </summary>
        private static int _orderflow_status_request = 0;
        private static int _orderflow_status_requisition = 1;
        /// <summary>
        /// delivery note and invoice share the default 2, and nothing in this class keeps the five
        /// status values distinct from each other.
        /// </summary>
        private static int _orderflow_status_delivery_note = 2;
        private static int _orderflow_status_invoice = 2;
        /// <summary>
        /// Defaults to true in all sources. In the XML it sits between the order-flow statuses and
        /// the three import groups.
        /// </summary>
        private static bool _buy_book_purchaseorder_background = true;
        /// <summary>
        /// The oio, paperflow and idsolution groups share one default pattern in every source:
        /// background import true, check window false, exist window true.
        /// </summary>
        private static bool _buy_oio_background_import = true;
        private static bool _buy_oio_import_check_window = false;
        private static bool _buy_oio_import_exist_window = true;
        private static bool _buy_paperflow_background_import = true;
        /// <summary>
        /// A user id read from the XML. When it is absent it is 0, and when it is unparsable
        /// int.TryParse also leaves 0.
        /// </summary>
        private static int _buy_paperflow_background_userid = 0;
        /// <summary>
        /// The paperflow window flags follow its user id both here and in the saved XML, though
        /// element order does not matter to the readers.
        /// </summary>
        private static bool _buy_paperflow_import_check_window = false;
        private static bool _buy_paperflow_import_exist_window = true;
        private static bool _buy_idsolution_background_import = true;
        /// <summary>
        /// Parsed with int.TryParse like the paperflow id. The oio group has no user id setting of
        /// its own.
        /// </summary>
        private static int _buy_idsolution_background_userid = 0;
        private static bool _buy_idsolution_import_check_window = false;
        private static bool _buy_idsolution_import_exist_window = true;

        /// <summary>
        /// Loads the settings row for exactly (company, user) through Entity Framework. Unlike
        /// get_settings, there is no fallback to the user-0 row and nothing is saved when the row
        /// is missing. Any missing row, empty XML or failure inside the try leaves every value at
        /// its default.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            // These are stored before the query runs, so they change even if loading falls back to
            // defaults.
            _company = company_parm;
            // With the optional argument left out, _userId is 0 and the row sought is the
            // company-wide one. _current_UserId is not set here and keeps the value of an earlier
            // get_settings or save_settings call, or its starting 1.
            _user_id = _userId;

            // The connection string comes from EF_Tools.ChangeConnStr for this entity name. The
            // query runs outside the try block below, so a database failure reaches the caller
            // instead of resetting the settings to defaults.
            using (LandaroStdDirectoriesEntities enDir = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // FirstOrDefault is used, so if duplicate rows exist for the same key, one of them
                // is taken and the others are ignored.
                var parm = (from w in enDir.Parameters
                            where w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId
                            select w).FirstOrDefault();
                // No row for this company, setting name and user leads to set_defaults. Nothing is
                // inserted, so the next call with the same arguments finds no row again.
                if (parm != null)
                {
                    // Only the XML document is used. Other columns of the row are ignored here.
                    string ini = parm.ParmIniFile;
                    // A null or empty ParmIniFile is handled the same way as a missing row.
                    if (!string.IsNullOrEmpty(ini))
                    {
                        // The try covers XElement.Parse as well as the query over the parsed
                        // document, so text that cannot be parsed ends in set_defaults rather than
                        // an exception for the caller.
                        try
                        {
                            // XElement.Parse throws for text that is not well-formed XML, such as
                            // a truncated document; that is one way into the catch below.
                            var elements = XElement.Parse(ini);
                            // Expects the layout
                            // <root><settings><general>…</general></settings></root> as written by
                            // save_settings; the root name itself is not checked. If there is no
                            // general element, query is null and all fields keep their current
                            // values rather than the defaults. Each missing element falls back to
                            // its literal default string, so documents saved before a setting
                            // existed still load.
                            var query = (from item_general in elements.Elements("settings").Elements("general")
                                         select new
                                         {
                                             // The XML element is named
                                             // book_line_discount_separately without the buy_
                                             // prefix, matching what save_settings writes.
                                             // Renaming either side breaks the round trip. The
                                             // same holds for linedate_tab, linetype_tab and
                                             // book_item_no_finans_lines.
                                             buy_book_line_discount_separately = item_general.Element("book_line_discount_separately") != null ? item_general.Element("book_line_discount_separately").Value : "false",
                                             show_vatcode_sales = item_general.Element("show_vatcode_sales") != null ? item_general.Element("show_vatcode_sales").Value : "false",
                                             buy_invoice_upd_list = item_general.Element("buy_invoice_upd_list") != null ? item_general.Element("buy_invoice_upd_list").Value : "true",
                                             linedate_field_tab = item_general.Element("linedate_tab") != null ? item_general.Element("linedate_tab").Value : "true",
                                             linetype_field_tab = item_general.Element("linetype_tab") != null ? item_general.Element("linetype_tab").Value : "true",
                                             description_field = item_general.Element("description_field") != null ? item_general.Element("description_field").Value : "true",
                                             description_field_tab = item_general.Element("description_field_tab") != null ? item_general.Element("description_field_tab").Value : "true",
                                             description_field_upd = item_general.Element("description_field_upd") != null ? item_general.Element("description_field_upd").Value : "true",
                                             quantity_field = item_general.Element("quantity_field") != null ? item_general.Element("quantity_field").Value : "true",
                                             quantity_field_tab = item_general.Element("quantity_field_tab") != null ? item_general.Element("quantity_field_tab").Value : "true",
                                             quantity_field_upd = item_general.Element("quantity_field_upd") != null ? item_general.Element("quantity_field_upd").Value : "false",
                                             location_field = item_general.Element("location_field") != null ? item_general.Element("location_field").Value : "false",
                                             location_field_tab = item_general.Element("location_field_tab") != null ? item_general.Element("location_field_tab").Value : "false",
                                             location_field_upd = item_general.Element("location_field_upd") != null ? item_general.Element("location_field_upd").Value : "false",
                                             price_field = item_general.Element("price_field") != null ? item_general.Element("price_field").Value : "true",
                                             price_field_tab = item_general.Element("price_field_tab") != null ? item_general.Element("price_field_tab").Value : "true",
                                             price_field_upd = item_general.Element("price_field_upd") != null ? item_general.Element("price_field_upd").Value : "false",
                                             discount_field = item_general.Element("discount_field") != null ? item_general.Element("discount_field").Value : "true",
                                             discount_field_tab = item_general.Element("discount_field_tab") != null ? item_general.Element("discount_field_tab").Value : "true",
                                             discount_field_upd = item_general.Element("discount_field_upd") != null ? item_general.Element("discount_field_upd").Value : "false",
                                             external_type_field = item_general.Element("external_type_field") != null ? item_general.Element("external_type_field").Value : "false",
                                             external_type_field_tab = item_general.Element("external_type_field_tab") != null ? item_general.Element("external_type_field_tab").Value : "false",
                                             external_no_field = item_general.Element("external_no_field") != null ? item_general.Element("external_no_field").Value : "true",
                                             external_no_field_tab = item_general.Element("external_no_field_tab") != null ? item_general.Element("external_no_field_tab").Value : "false",
                                             external_art_field = item_general.Element("external_art_field") != null ? item_general.Element("external_art_field").Value : "false",
                                             external_art_field_tab = item_general.Element("external_art_field_tab") != null ? item_general.Element("external_art_field_tab").Value : "false",
                                             sales_price_field = item_general.Element("sales_price_field") != null ? item_general.Element("sales_price_field").Value : "true",
                                             sales_price_field_tab = item_general.Element("sales_price_field_tab") != null ? item_general.Element("sales_price_field_tab").Value : "false",
                                             sales_price_field_upd = item_general.Element("sales_price_field_upd") != null ? item_general.Element("sales_price_field_upd").Value : "false",
                                             employee_ini = item_general.Element("employee_ini") != null ? item_general.Element("employee_ini").Value : "false",
                                             employee_ini_tab = item_general.Element("employee_ini_tab") != null ? item_general.Element("employee_ini_tab").Value : "false",
                                             avance = item_general.Element("avance") != null ? item_general.Element("avance").Value : "true",
                                             avance_tab = item_general.Element("avance_tab") != null ? item_general.Element("avance_tab").Value : "false",
                                             cal_avance_from = item_general.Element("cal_avance_from") != null ? item_general.Element("cal_avance_from").Value : "cost_price",
                                             list_price = item_general.Element("list_price") != null ? item_general.Element("list_price").Value : "false",
                                             list_price_tab = item_general.Element("list_price_tab") != null ? item_general.Element("list_price_tab").Value : "false",
                                             list_price_upd = item_general.Element("list_price_upd") != null ? item_general.Element("list_price_upd").Value : "false",
                                             tax_code = item_general.Element("tax_code") != null ? item_general.Element("tax_code").Value : "true",
                                             tax_code_tab = item_general.Element("tax_code_tab") != null ? item_general.Element("tax_code_tab").Value : "false",
                                             line_column_unit = item_general.Element("line_column_unit") != null ? item_general.Element("line_column_unit").Value : "false",
                                             line_column_unit_tab = item_general.Element("line_column_unit_tab") != null ? item_general.Element("line_column_unit_tab").Value : "false",
                                             line_column_unit_upd = item_general.Element("line_column_unit_upd") != null ? item_general.Element("line_column_unit_upd").Value : "false",
                                             line_column_note = item_general.Element("line_column_note") != null ? item_general.Element("line_column_note").Value : "true",
                                             line_column_note_tab = item_general.Element("line_column_note_tab") != null ? item_general.Element("line_column_note_tab").Value : "false",
                                             line_column_batch_no = item_general.Element("line_column_batch_no") != null ? item_general.Element("line_column_batch_no").Value : "false",
                                             line_column_batch_no_tab = item_general.Element("line_column_batch_no_tab") != null ? item_general.Element("line_column_batch_no_tab").Value : "false",
                                             line_column_serie_no = item_general.Element("line_column_serie_no") != null ? item_general.Element("line_column_serie_no").Value : "false",
                                             line_column_serie_no_tab = item_general.Element("line_column_serie_no_tab") != null ? item_general.Element("line_column_serie_no_tab").Value : "false",
                                             buy_book_item_no_finans_lines = item_general.Element("book_item_no_finans_lines") != null ? item_general.Element("book_item_no_finans_lines").Value : "",
                                             bay_book_use_same_item_no_as_finace_no = item_general.Element("bay_book_use_same_item_no_as_finace_no") != null ? item_general.Element("bay_book_use_same_item_no_as_finace_no").Value : "false",
                                             buy_use_total_check = item_general.Element("buy_use_total_check") != null ? item_general.Element("buy_use_total_check").Value : "true",
                                             dimensions_field = item_general.Element("dimensions_field") != null ? item_general.Element("dimensions_field").Value : "false",
                                             dimensions_field_tab = item_general.Element("dimensions_field_tab") != null ? item_general.Element("dimensions_field_tab").Value : "false",
                                             check_for_dimension_by_end = item_general.Element("check_for_dimension_by_end") != null ? item_general.Element("check_for_dimension_by_end").Value : "false",
                                             ctrl_n_pop_up_automatic_text_line = item_general.Element("ctrl_n_pop_up_automatic_text_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_text_line").Value : "true",
                                             ctrl_n_pop_up_automatic_other_line = item_general.Element("ctrl_n_pop_up_automatic_other_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_other_line").Value : "true",
                                             print_invoice_checked_by_default = item_general.Element("print_invoice_checked_by_default") != null ? item_general.Element("print_invoice_checked_by_default").Value : "false",
                                             scan_doc_no_line_add_finance_line = item_general.Element("scan_doc_no_line_add_finance_line") != null ? item_general.Element("scan_doc_no_line_add_finance_line").Value : "true",
                                             buy_auto_open_single_doc = item_general.Element("buy_auto_open_single_doc") != null ? item_general.Element("buy_auto_open_single_doc").Value : "true",
                                             buy_product_lines_auto_complete = item_general.Element("buy_product_lines_auto_complete") != null ? item_general.Element("buy_product_lines_auto_complete").Value : "true",
                                             buy_product_lines_list_price_is_zero = item_general.Element("buy_product_lines_list_price_is_zero") != null ? item_general.Element("buy_product_lines_list_price_is_zero").Value : "true",
                                             buy_product_lines_upd_cost_prices = item_general.Element("buy_product_lines_upd_cost_prices") != null ? item_general.Element("buy_product_lines_upd_cost_prices").Value : "false",
                                             buy_product_lines_upd_list_prices = item_general.Element("buy_product_lines_upd_list_prices") != null ? item_general.Element("buy_product_lines_upd_list_prices").Value : "false",
                                             buy_product_lines_upd_sales_prices = item_general.Element("buy_product_lines_upd_sales_prices") != null ? item_general.Element("buy_product_lines_upd_sales_prices").Value : "false",
                                             buy_default_linetype = item_general.Element("buy_default_linetype") != null ? item_general.Element("buy_default_linetype").Value : "1",
                                             orderflow_status_created = item_general.Element("orderflow_status_created") != null ? item_general.Element("orderflow_status_created").Value : "0",
                                             orderflow_status_request = item_general.Element("orderflow_status_request") != null ? item_general.Element("orderflow_status_request").Value : "0",
                                             orderflow_status_requisition = item_general.Element("orderflow_status_requisition") != null ? item_general.Element("orderflow_status_requisition").Value : "1",
                                             orderflow_status_delivery_note = item_general.Element("orderflow_status_delivery_note") != null ? item_general.Element("orderflow_status_delivery_note").Value : "2",
                                             orderflow_status_invoice = item_general.Element("orderflow_status_invoice") != null ? item_general.Element("orderflow_status_invoice").Value : "2",
                                             buy_book_purchaseorder_background = item_general.Element("buy_book_purchaseorder_background") != null ? item_general.Element("buy_book_purchaseorder_background").Value : "true",
                                             buy_oio_background_import = item_general.Element("buy_oio_background_import") != null ? item_general.Element("buy_oio_background_import").Value : "true",
                                             buy_oio_import_check_window = item_general.Element("buy_oio_import_check_window") != null ? item_general.Element("buy_oio_import_check_window").Value : "false",
                                             buy_oio_import_exist_window = item_general.Element("buy_oio_import_exist_window") != null ? item_general.Element("buy_oio_import_exist_window").Value : "true",
                                             buy_paperflow_background_import = item_general.Element("buy_paperflow_background_import") != null ? item_general.Element("buy_paperflow_background_import").Value : "true",
                                             buy_paperflow_background_userid = item_general.Element("buy_paperflow_background_userid") != null ? item_general.Element("buy_paperflow_background_userid").Value : "0",
                                             buy_paperflow_import_check_window = item_general.Element("buy_paperflow_import_check_window") != null ? item_general.Element("buy_paperflow_import_check_window").Value : "false",
                                             buy_paperflow_import_exist_window = item_general.Element("buy_paperflow_import_exist_window") != null ? item_general.Element("buy_paperflow_import_exist_window").Value : "true",
                                             buy_idsolution_background_import = item_general.Element("buy_idsolution_background_import") != null ? item_general.Element("buy_idsolution_background_import").Value : "true",
                                             buy_idsolution_background_userid = item_general.Element("buy_idsolution_background_userid") != null ? item_general.Element("buy_idsolution_background_userid").Value : "0",
                                             buy_idsolution_import_check_window = item_general.Element("buy_idsolution_import_check_window") != null ? item_general.Element("buy_idsolution_import_check_window").Value : "false",
                                             buy_idsolution_import_exist_window = item_general.Element("buy_idsolution_import_exist_window") != null ? item_general.Element("buy_idsolution_import_exist_window").Value : "true"
                                         }).FirstOrDefault();

                            // query is null only when no general element exists. In that case
                            // nothing is assigned and set_defaults is not called.
                            if (query != null)
                            {
                                // bool.TryParse ignores case, so "True" written by XElement
                                // content or "true" both parse. Any other text parses to false,
                                // not to the default string given above. For example, "yes" for
                                // buy_invoice_upd_list gives false even though the default is
                                // true.
                                bool.TryParse(query.buy_book_line_discount_separately, out _buy_book_line_discount_separately);
                                // Example: <show_vatcode_sales>TRUE</show_vatcode_sales> gives
                                // true because the comparison ignores case, while
                                // <show_vatcode_sales>1</show_vatcode_sales> gives false because
                                // bool.TryParse does not accept digits.
                                bool.TryParse(query.show_vatcode_sales, out _show_vatcode_sales);
                                // Each out argument is assigned even when parsing fails, so on bad
                                // text the earlier value of the field is replaced by false rather
                                // than kept.
                                bool.TryParse(query.buy_invoice_upd_list, out _buy_invoice_upd_list);

                                // Reads the linedate_tab element. No assignment here touches
                                // _linedate_field, so that field keeps its value across every
                                // load.
                                bool.TryParse(query.linedate_field_tab, out _linedate_field_tab);

                                // Reads linetype_tab; _linetype_field likewise keeps its value
                                // across loads.
                                bool.TryParse(query.linetype_field_tab, out _linetype_field_tab);

                                // The three description flags fall back to true when their
                                // elements are absent, so a document without them sets all three
                                // to true.
                                bool.TryParse(query.description_field, out _description_field);
                                bool.TryParse(query.description_field_tab, out _description_field_tab);
                                bool.TryParse(query.description_field_upd, out _description_field_upd);

                                bool.TryParse(query.quantity_field, out _quantity_field);
                                bool.TryParse(query.quantity_field_tab, out _quantity_field_tab);
                                // Example: a document saved before quantity_field_upd existed has
                                // no such element, so this sets false and replaces the
                                // initialiser's true.
                                bool.TryParse(query.quantity_field_upd, out _quantity_field_upd);

                                // Missing location elements give false for all three, the same
                                // values set_defaults uses.
                                bool.TryParse(query.location_field, out _location_field);
                                bool.TryParse(query.location_field_tab, out _location_field_tab);
                                bool.TryParse(query.location_field_upd, out _location_field_upd);

                                // Example: <price_field_upd /> is present but empty, so its Value
                                // is an empty string; the fallback does not apply because the
                                // element exists, and TryParse sets false.
                                bool.TryParse(query.price_field, out _price_field);
                                bool.TryParse(query.price_field_tab, out _price_field_tab);
                                bool.TryParse(query.price_field_upd, out _price_field_upd);

                                // The fallbacks true, true and false match the discount
                                // initialisers, so missing elements leave these at their starting
                                // values.
                                bool.TryParse(query.discount_field, out _discount_field);
                                bool.TryParse(query.discount_field_tab, out _discount_field_tab);
                                bool.TryParse(query.discount_field_upd, out _discount_field_upd);

                                // Example: an absent external_type_field element falls back to the
                                // string false and parses to false.
                                bool.TryParse(query.external_type_field, out _external_type_field);
                                bool.TryParse(query.external_type_field_tab, out _external_type_field_tab);

                                // external_no_field falls back to true while its _tab flag falls
                                // back to false.
                                bool.TryParse(query.external_no_field, out _external_no_field);
                                bool.TryParse(query.external_no_field_tab, out _external_no_field_tab);

                                // Both external art flags fall back to false.
                                bool.TryParse(query.external_art_field, out _external_art_field);
                                bool.TryParse(query.external_art_field_tab, out _external_art_field_tab);

                                // sales_price_field falls back to true; its _tab and _upd flags
                                // fall back to false.
                                bool.TryParse(query.sales_price_field, out _sales_price_field);
                                bool.TryParse(query.sales_price_field_tab, out _sales_price_field_tab);
                                bool.TryParse(query.sales_price_field_upd, out _sales_price_field_upd);

                                // These write the fields directly, while set_defaults goes through
                                // the employee_ini properties; both reach the same storage.
                                bool.TryParse(query.employee_ini, out _employee_ini);
                                bool.TryParse(query.employee_ini_tab, out _employee_ini_tab);

                                // avance falls back to true and avance_tab to false.
                                bool.TryParse(query.avance, out _avance);
                                bool.TryParse(query.avance_tab, out _avance_tab);
                                // Assigned without validation. An empty element yields an empty
                                // string, not "cost_price".
                                _cal_avance_from = query.cal_avance_from;

                                // The three list price elements all fall back to false.
                                bool.TryParse(query.list_price, out _list_price);
                                bool.TryParse(query.list_price_tab, out _list_price_tab);
                                bool.TryParse(query.list_price_upd, out _list_price_upd);

                                // tax_code falls back to true and tax_code_tab to false.
                                bool.TryParse(query.tax_code, out _tax_code);
                                bool.TryParse(query.tax_code_tab, out _tax_code_tab);

                                // The unit column flags fall back to false.
                                bool.TryParse(query.line_column_unit, out _line_column_unit);
                                bool.TryParse(query.line_column_unit_tab, out _line_column_unit_tab);
                                bool.TryParse(query.line_column_unit_upd, out _line_column_unit_upd);
                                // The note column flag falls back to true and its _tab flag to
                                // false.
                                bool.TryParse(query.line_column_note, out _line_column_note);
                                bool.TryParse(query.line_column_note_tab, out _line_column_note_tab);

                                // The batch and serial number flags fall back to false.
                                bool.TryParse(query.line_column_batch_no, out _line_column_batch_no);
                                bool.TryParse(query.line_column_batch_no_tab, out _line_column_batch_no_tab);

                                bool.TryParse(query.line_column_serie_no, out _line_column_serie_no);
                                bool.TryParse(query.line_column_serie_no_tab, out _line_column_serie_no_tab);

                                // An empty element gives "", the same as an absent one.
                                _buy_book_item_no_finans_lines = query.buy_book_item_no_finans_lines;
                                // Read from the element spelled
                                // bay_book_use_same_item_no_as_finace_no. Changing that literal in
                                // one reader or in save_settings alone makes stored values fall
                                // back to false on the next load.
                                bool.TryParse(query.bay_book_use_same_item_no_as_finace_no, out _bay_book_use_same_item_no_as_finace_no);
                                // buy_use_total_check falls back to true.
                                bool.TryParse(query.buy_use_total_check, out _buy_use_total_check);

                                // The dimension flags are read here, after the item-number
                                // settings, and each falls back to false.
                                bool.TryParse(query.dimensions_field, out _dimensions_field);
                                bool.TryParse(query.dimensions_field_tab, out _dimensions_field_tab);

                                // Falls back to false when the element is absent.
                                bool.TryParse(query.check_for_dimension_by_end, out _check_for_dimension_by_end);

                                // The ten flags from here through the price update flags are
                                // converted in declaration order. The order has no effect on the
                                // result, because each call writes only its own field.
                                bool.TryParse(query.ctrl_n_pop_up_automatic_text_line, out _ctrl_n_pop_up_automatic_text_line);
                                bool.TryParse(query.ctrl_n_pop_up_automatic_other_line, out _ctrl_n_pop_up_automatic_other_line);
                                bool.TryParse(query.print_invoice_checked_by_default, out _print_invoice_checked_by_default);
                                bool.TryParse(query.scan_doc_no_line_add_finance_line, out _scan_doc_no_line_add_finance_line);
                                bool.TryParse(query.buy_auto_open_single_doc, out _buy_auto_open_single_doc);
                                bool.TryParse(query.buy_product_lines_auto_complete, out _buy_product_lines_auto_complete);
                                bool.TryParse(query.buy_product_lines_list_price_is_zero, out _buy_product_lines_list_price_is_zero);
                                // The three price update flags fall back to false.
                                bool.TryParse(query.buy_product_lines_upd_cost_prices, out _buy_product_lines_upd_cost_prices);
                                bool.TryParse(query.buy_product_lines_upd_list_prices, out _buy_product_lines_upd_list_prices);
                                bool.TryParse(query.buy_product_lines_upd_sales_prices, out _buy_product_lines_upd_sales_prices);
                                // For example, "1" gives 1 and "70000" overflows short, so
                                // TryParse fails and sets 0.
                                short.TryParse(query.buy_default_linetype, out _buy_default_linetype);

                                // A value that fails int.TryParse sets 0, which is also the
                                // default for created and request but not for requisition (1) or
                                // delivery note and invoice (2).
                                int.TryParse(query.orderflow_status_created, out _orderflow_status_created);
                                // int.TryParse accepts a leading sign and surrounding whitespace,
                                // so "-1" is stored as -1; nothing here checks the range of a
                                // status.
                                int.TryParse(query.orderflow_status_request, out _orderflow_status_request);
                                // Example:
                                // <orderflow_status_requisition>abc</orderflow_status_requisition>
                                // gives 0, not the fallback 1, because the fallback only applies
                                // to a missing element.
                                int.TryParse(query.orderflow_status_requisition, out _orderflow_status_requisition);
                                // Example: "2.5" is not an integer, so TryParse fails and the
                                // delivery note status becomes 0 rather than 2.
                                int.TryParse(query.orderflow_status_delivery_note, out _orderflow_status_delivery_note);
                                int.TryParse(query.orderflow_status_invoice, out _orderflow_status_invoice);
                                // Falls back to true when the element is absent.
                                bool.TryParse(query.buy_book_purchaseorder_background, out _buy_book_purchaseorder_background);

                                // The oio flags fall back to true, false and true in that order.
                                bool.TryParse(query.buy_oio_background_import, out _buy_oio_background_import);
                                bool.TryParse(query.buy_oio_import_check_window, out _buy_oio_import_check_window);
                                bool.TryParse(query.buy_oio_import_exist_window, out _buy_oio_import_exist_window);

                                // The paperflow flags use the same fallbacks as the oio flags.
                                bool.TryParse(query.buy_paperflow_background_import, out _buy_paperflow_background_import);
                                // Example: "12" gives 12, while "12.0" or an empty element gives
                                // 0, the same value a missing element gives.
                                int.TryParse(query.buy_paperflow_background_userid, out _buy_paperflow_background_userid);
                                bool.TryParse(query.buy_paperflow_import_check_window, out _buy_paperflow_import_check_window);
                                bool.TryParse(query.buy_paperflow_import_exist_window, out _buy_paperflow_import_exist_window);

                                // The idsolution group mirrors paperflow: three flags and one user
                                // id, with the same fallbacks.
                                bool.TryParse(query.buy_idsolution_background_import, out _buy_idsolution_background_import);
                                int.TryParse(query.buy_idsolution_background_userid, out _buy_idsolution_background_userid);
                                bool.TryParse(query.buy_idsolution_import_check_window, out _buy_idsolution_import_check_window);
                                // Nothing is written back after loading, even when fallbacks
                                // filled in missing elements, so the stored document keeps its
                                // older shape until save_settings runs.
                                bool.TryParse(query.buy_idsolution_import_exist_window, out _buy_idsolution_import_exist_window);
                            }
                        }
                        catch
                        {
                            // Reached for exceptions thrown inside the query or parsing. The
                            // TryParse calls do not throw, so in practice this covers failures in
                            // reading elements.
                            set_defaults();
                        }
                    }
                    else
                        set_defaults();
                }
                else
                {
                    // Unlike get_settings, a missing row here never leads to a save.
                    set_defaults();
                }
            }
        }

        /// <summary>
        /// Loads settings through ADO.NET. It tries the (company, user) row first and falls back to
        /// the company-wide row stored under user 0. If neither exists it applies defaults and may
        /// persist them as the user-0 row.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {

            // These are set before the lookups, so they hold the arguments even if a lookup
            // throws; no try surrounds the database access in this method.
            _company = company_parm;
            _user_id = _userId;
            // The acting user is kept for the save at the end of this method, where it becomes
            // c_by and m_by of an inserted default row.
            _current_UserId = _currentUserId;

            // Set when the user-specific row was missing and the user-0 row was queried instead.
            // It decides below whether defaults get saved.
            bool noSavings = false;
            // The connection is disposed right after the lookups; the parsing below reads only
            // dt_settings.
            using (db_conn conn = new db_conn())
            {
                // dt_settings is replaced by the returned table, so rows from an earlier call are
                // never reused.
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
                // User 0 has no further fallback. For any other user, an empty result retries with
                // user 0.
                if (_userId != 0 && dt_settings.Rows.Count == 0)
                {
                    // Example: user 7 with no row of their own reads the user-0 row of the same
                    // company. Values found there are loaded, but no row is written for user 7.
                    dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                    // This is the only place noSavings is set. A non-zero user without a row
                    // always reaches it, so when both lookups are empty the end of this method
                    // saves defaults for any user id, and a user-0 call that finds no row saves
                    // them as well.
                    noSavings = true;
                }
            }

            // Reached with zero rows only when both lookups found nothing, or when the user id was
            // 0 and that row is missing.
            if (dt_settings.Rows.Count != 0)
            {
                // ToString turns a DBNull column into an empty string, which then takes the
                // set_defaults branch.
                string ini = dt_settings.Rows[0]["ParmIniFile"].ToString();
                // A DBNull or empty document resets to defaults but saves nothing, unlike the
                // branch where no row was found.
                if (!string.IsNullOrEmpty(ini))
                {
                    // Only parsing and conversion are inside this try; the lookups above are not.
                    try
                    {
                        // Elements looks only at direct children of the root, so a document whose
                        // root is itself settings finds no general element and leaves all fields
                        // unchanged.
                        var elements = XElement.Parse(ini);
                        // Same element names and fallback strings as set_settings. Both readers
                        // and save_settings must be changed together when a setting is added or
                        // renamed.
                        var query = (from item_general in elements.Elements("settings").Elements("general")
                                     select new
                                     {
                                         // Every property of this anonymous object is a string.
                                         // Conversion happens after FirstOrDefault, so an element
                                         // holding text of the wrong type cannot throw here. If
                                         // several general elements exist under settings, only the
                                         // first in document order is used.
                                         buy_book_line_discount_separately = item_general.Element("book_line_discount_separately") != null ? item_general.Element("book_line_discount_separately").Value : "false",
                                         show_vatcode_sales = item_general.Element("show_vatcode_sales") != null ? item_general.Element("show_vatcode_sales").Value : "false",
                                         buy_invoice_upd_list = item_general.Element("buy_invoice_upd_list") != null ? item_general.Element("buy_invoice_upd_list").Value : "true",
                                         linedate_field_tab = item_general.Element("linedate_tab") != null ? item_general.Element("linedate_tab").Value : "true",
                                         linetype_field_tab = item_general.Element("linetype_tab") != null ? item_general.Element("linetype_tab").Value : "true",
                                         description_field = item_general.Element("description_field") != null ? item_general.Element("description_field").Value : "true",
                                         description_field_tab = item_general.Element("description_field_tab") != null ? item_general.Element("description_field_tab").Value : "true",
                                         description_field_upd = item_general.Element("description_field_upd") != null ? item_general.Element("description_field_upd").Value : "true",
                                         quantity_field = item_general.Element("quantity_field") != null ? item_general.Element("quantity_field").Value : "true",
                                         quantity_field_tab = item_general.Element("quantity_field_tab") != null ? item_general.Element("quantity_field_tab").Value : "true",
                                         quantity_field_upd = item_general.Element("quantity_field_upd") != null ? item_general.Element("quantity_field_upd").Value : "false",
                                         location_field = item_general.Element("location_field") != null ? item_general.Element("location_field").Value : "false",
                                         location_field_tab = item_general.Element("location_field_tab") != null ? item_general.Element("location_field_tab").Value : "false",
                                         location_field_upd = item_general.Element("location_field_upd") != null ? item_general.Element("location_field_upd").Value : "false",
                                         price_field = item_general.Element("price_field") != null ? item_general.Element("price_field").Value : "true",
                                         price_field_tab = item_general.Element("price_field_tab") != null ? item_general.Element("price_field_tab").Value : "true",
                                         price_field_upd = item_general.Element("price_field_upd") != null ? item_general.Element("price_field_upd").Value : "false",
                                         discount_field = item_general.Element("discount_field") != null ? item_general.Element("discount_field").Value : "true",
                                         discount_field_tab = item_general.Element("discount_field_tab") != null ? item_general.Element("discount_field_tab").Value : "true",
                                         discount_field_upd = item_general.Element("discount_field_upd") != null ? item_general.Element("discount_field_upd").Value : "false",
                                         external_type_field = item_general.Element("external_type_field") != null ? item_general.Element("external_type_field").Value : "false",
                                         external_type_field_tab = item_general.Element("external_type_field_tab") != null ? item_general.Element("external_type_field_tab").Value : "false",
                                         external_no_field = item_general.Element("external_no_field") != null ? item_general.Element("external_no_field").Value : "true",
                                         external_no_field_tab = item_general.Element("external_no_field_tab") != null ? item_general.Element("external_no_field_tab").Value : "false",
                                         external_art_field = item_general.Element("external_art_field") != null ? item_general.Element("external_art_field").Value : "false",
                                         external_art_field_tab = item_general.Element("external_art_field_tab") != null ? item_general.Element("external_art_field_tab").Value : "false",
                                         sales_price_field = item_general.Element("sales_price_field") != null ? item_general.Element("sales_price_field").Value : "true",
                                         sales_price_field_tab = item_general.Element("sales_price_field_tab") != null ? item_general.Element("sales_price_field_tab").Value : "false",
                                         sales_price_field_upd = item_general.Element("sales_price_field_upd") != null ? item_general.Element("sales_price_field_upd").Value : "false",
                                         employee_ini = item_general.Element("employee_ini") != null ? item_general.Element("employee_ini").Value : "false",
                                         employee_ini_tab = item_general.Element("employee_ini_tab") != null ? item_general.Element("employee_ini_tab").Value : "false",
                                         avance = item_general.Element("avance") != null ? item_general.Element("avance").Value : "true",
                                         avance_tab = item_general.Element("avance_tab") != null ? item_general.Element("avance_tab").Value : "false",
                                         cal_avance_from = item_general.Element("cal_avance_from") != null ? item_general.Element("cal_avance_from").Value : "cost_price",
                                         list_price = item_general.Element("list_price") != null ? item_general.Element("list_price").Value : "false",
                                         list_price_tab = item_general.Element("list_price_tab") != null ? item_general.Element("list_price_tab").Value : "false",
                                         list_price_upd = item_general.Element("list_price_upd") != null ? item_general.Element("list_price_upd").Value : "false",
                                         tax_code = item_general.Element("tax_code") != null ? item_general.Element("tax_code").Value : "true",
                                         tax_code_tab = item_general.Element("tax_code_tab") != null ? item_general.Element("tax_code_tab").Value : "false",
                                         line_column_unit = item_general.Element("line_column_unit") != null ? item_general.Element("line_column_unit").Value : "false",
                                         line_column_unit_tab = item_general.Element("line_column_unit_tab") != null ? item_general.Element("line_column_unit_tab").Value : "false",
                                         line_column_unit_upd = item_general.Element("line_column_unit_upd") != null ? item_general.Element("line_column_unit_upd").Value : "false",
                                         line_column_note = item_general.Element("line_column_note") != null ? item_general.Element("line_column_note").Value : "true",
                                         line_column_note_tab = item_general.Element("line_column_note_tab") != null ? item_general.Element("line_column_note_tab").Value : "false",
                                         line_column_batch_no = item_general.Element("line_column_batch_no") != null ? item_general.Element("line_column_batch_no").Value : "false",
                                         line_column_batch_no_tab = item_general.Element("line_column_batch_no_tab") != null ? item_general.Element("line_column_batch_no_tab").Value : "false",
                                         line_column_serie_no = item_general.Element("line_column_serie_no") != null ? item_general.Element("line_column_serie_no").Value : "false",
                                         line_column_serie_no_tab = item_general.Element("line_column_serie_no_tab") != null ? item_general.Element("line_column_serie_no_tab").Value : "false",
                                         buy_book_item_no_finans_lines = item_general.Element("book_item_no_finans_lines") != null ? item_general.Element("book_item_no_finans_lines").Value : "",
                                         bay_book_use_same_item_no_as_finace_no = item_general.Element("bay_book_use_same_item_no_as_finace_no") != null ? item_general.Element("bay_book_use_same_item_no_as_finace_no").Value : "false",
                                         buy_use_total_check = item_general.Element("buy_use_total_check") != null ? item_general.Element("buy_use_total_check").Value : "true",
                                         dimensions_field = item_general.Element("dimensions_field") != null ? item_general.Element("dimensions_field").Value : "false",
                                         dimensions_field_tab = item_general.Element("dimensions_field_tab") != null ? item_general.Element("dimensions_field_tab").Value : "false",
                                         check_for_dimension_by_end = item_general.Element("check_for_dimension_by_end") != null ? item_general.Element("check_for_dimension_by_end").Value : "false",
                                         ctrl_n_pop_up_automatic_text_line = item_general.Element("ctrl_n_pop_up_automatic_text_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_text_line").Value : "true",
                                         ctrl_n_pop_up_automatic_other_line = item_general.Element("ctrl_n_pop_up_automatic_other_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_other_line").Value : "true",
                                         print_invoice_checked_by_default = item_general.Element("print_invoice_checked_by_default") != null ? item_general.Element("print_invoice_checked_by_default").Value : "false",
                                         scan_doc_no_line_add_finance_line = item_general.Element("scan_doc_no_line_add_finance_line") != null ? item_general.Element("scan_doc_no_line_add_finance_line").Value : "true",
                                         buy_auto_open_single_doc = item_general.Element("buy_auto_open_single_doc") != null ? item_general.Element("buy_auto_open_single_doc").Value : "true",
                                         buy_product_lines_auto_complete = item_general.Element("buy_product_lines_auto_complete") != null ? item_general.Element("buy_product_lines_auto_complete").Value : "true",
                                         buy_product_lines_list_price_is_zero = item_general.Element("buy_product_lines_list_price_is_zero") != null ? item_general.Element("buy_product_lines_list_price_is_zero").Value : "true",
                                         buy_product_lines_upd_cost_prices = item_general.Element("buy_product_lines_upd_cost_prices") != null ? item_general.Element("buy_product_lines_upd_cost_prices").Value : "false",
                                         buy_product_lines_upd_list_prices = item_general.Element("buy_product_lines_upd_list_prices") != null ? item_general.Element("buy_product_lines_upd_list_prices").Value : "false",
                                         buy_product_lines_upd_sales_prices = item_general.Element("buy_product_lines_upd_sales_prices") != null ? item_general.Element("buy_product_lines_upd_sales_prices").Value : "false",
                                         buy_default_linetype = item_general.Element("buy_default_linetype") != null ? item_general.Element("buy_default_linetype").Value : "1",
                                         orderflow_status_created = item_general.Element("orderflow_status_created") != null ? item_general.Element("orderflow_status_created").Value : "0",
                                         orderflow_status_request = item_general.Element("orderflow_status_request") != null ? item_general.Element("orderflow_status_request").Value : "0",
                                         orderflow_status_requisition = item_general.Element("orderflow_status_requisition") != null ? item_general.Element("orderflow_status_requisition").Value : "1",
                                         orderflow_status_delivery_note = item_general.Element("orderflow_status_delivery_note") != null ? item_general.Element("orderflow_status_delivery_note").Value : "2",
                                         orderflow_status_invoice = item_general.Element("orderflow_status_invoice") != null ? item_general.Element("orderflow_status_invoice").Value : "2",
                                         buy_book_purchaseorder_background = item_general.Element("buy_book_purchaseorder_background") != null ? item_general.Element("buy_book_purchaseorder_background").Value : "true",
                                         buy_oio_background_import = item_general.Element("buy_oio_background_import") != null ? item_general.Element("buy_oio_background_import").Value : "true",
                                         buy_oio_import_check_window = item_general.Element("buy_oio_import_check_window") != null ? item_general.Element("buy_oio_import_check_window").Value : "false",
                                         buy_oio_import_exist_window = item_general.Element("buy_oio_import_exist_window") != null ? item_general.Element("buy_oio_import_exist_window").Value : "true",
                                         buy_paperflow_background_import = item_general.Element("buy_paperflow_background_import") != null ? item_general.Element("buy_paperflow_background_import").Value : "true",
                                         buy_paperflow_background_userid = item_general.Element("buy_paperflow_background_userid") != null ? item_general.Element("buy_paperflow_background_userid").Value : "0",
                                         buy_paperflow_import_check_window = item_general.Element("buy_paperflow_import_check_window") != null ? item_general.Element("buy_paperflow_import_check_window").Value : "false",
                                         buy_paperflow_import_exist_window = item_general.Element("buy_paperflow_import_exist_window") != null ? item_general.Element("buy_paperflow_import_exist_window").Value : "true",
                                         buy_idsolution_background_import = item_general.Element("buy_idsolution_background_import") != null ? item_general.Element("buy_idsolution_background_import").Value : "true",
                                         buy_idsolution_background_userid = item_general.Element("buy_idsolution_background_userid") != null ? item_general.Element("buy_idsolution_background_userid").Value : "0",
                                         buy_idsolution_import_check_window = item_general.Element("buy_idsolution_import_check_window") != null ? item_general.Element("buy_idsolution_import_check_window").Value : "false",
                                         buy_idsolution_import_exist_window = item_general.Element("buy_idsolution_import_exist_window") != null ? item_general.Element("buy_idsolution_import_exist_window").Value : "true"
                                     }).FirstOrDefault();

                        // A null query, meaning no general element, leaves every field unchanged.
                        if (query != null)
                        {
                            // Text other than true or false, in any case, parses to false
                            // regardless of the fallback default.
                            bool.TryParse(query.buy_book_line_discount_separately, out _buy_book_line_discount_separately);
                            // The mapping from element to field matches set_settings field for
                            // field, so a change in one reader has to be copied to the other.
                            bool.TryParse(query.show_vatcode_sales, out _show_vatcode_sales);
                            // Example: an absent buy_invoice_upd_list element falls back to the
                            // string true and parses to true, while one holding "no" gives false.
                            bool.TryParse(query.buy_invoice_upd_list, out _buy_invoice_upd_list);

                            // Reads linedate_tab; the untabbed linedate flag is left as it was.
                            bool.TryParse(query.linedate_field_tab, out _linedate_field_tab);

                            // Reads linetype_tab, likewise leaving the untabbed flag unchanged.
                            bool.TryParse(query.linetype_field_tab, out _linetype_field_tab);

                            // Example: <description_field>1</description_field> gives false, since
                            // bool.TryParse does not accept digits, even though a missing element
                            // would give true.
                            bool.TryParse(query.description_field, out _description_field);
                            bool.TryParse(query.description_field_tab, out _description_field_tab);
                            bool.TryParse(query.description_field_upd, out _description_field_upd);

                            // quantity_field and quantity_field_tab fall back to true.
                            bool.TryParse(query.quantity_field, out _quantity_field);
                            bool.TryParse(query.quantity_field_tab, out _quantity_field_tab);
                            bool.TryParse(query.quantity_field_upd, out _quantity_field_upd);

                            // When the user-0 fallback was taken, these values come from the
                            // company-wide document but are not copied into a user row.
                            bool.TryParse(query.location_field, out _location_field);
                            bool.TryParse(query.location_field_tab, out _location_field_tab);
                            bool.TryParse(query.location_field_upd, out _location_field_upd);

                            // Example: a stored <price_field>False</price_field> parses to false;
                            // the capital letter makes no difference.
                            bool.TryParse(query.price_field, out _price_field);
                            bool.TryParse(query.price_field_tab, out _price_field_tab);
                            bool.TryParse(query.price_field_upd, out _price_field_upd);

                            // The discount fallbacks true, true and false match the initialisers.
                            bool.TryParse(query.discount_field, out _discount_field);
                            bool.TryParse(query.discount_field_tab, out _discount_field_tab);
                            bool.TryParse(query.discount_field_upd, out _discount_field_upd);

                            // Both external type flags fall back to false.
                            bool.TryParse(query.external_type_field, out _external_type_field);
                            bool.TryParse(query.external_type_field_tab, out _external_type_field_tab);

                            // external_no_field falls back to true while its _tab flag falls back
                            // to false.
                            bool.TryParse(query.external_no_field, out _external_no_field);
                            bool.TryParse(query.external_no_field_tab, out _external_no_field_tab);

                            // The external art flags fall back to false.
                            bool.TryParse(query.external_art_field, out _external_art_field);
                            bool.TryParse(query.external_art_field_tab, out _external_art_field_tab);

                            // The sales price flags fall back to true, false and false.
                            bool.TryParse(query.sales_price_field, out _sales_price_field);
                            bool.TryParse(query.sales_price_field_tab, out _sales_price_field_tab);
                            bool.TryParse(query.sales_price_field_upd, out _sales_price_field_upd);

                            // Assigned through the fields; set_defaults resets the same storage
                            // through the properties.
                            bool.TryParse(query.employee_ini, out _employee_ini);
                            bool.TryParse(query.employee_ini_tab, out _employee_ini_tab);

                            // avance falls back to true and avance_tab to false.
                            bool.TryParse(query.avance, out _avance);
                            bool.TryParse(query.avance_tab, out _avance_tab);
                            // Taken verbatim. An empty element gives an empty string.
                            _cal_avance_from = query.cal_avance_from;

                            // The list price flags fall back to false.
                            bool.TryParse(query.list_price, out _list_price);
                            bool.TryParse(query.list_price_tab, out _list_price_tab);
                            bool.TryParse(query.list_price_upd, out _list_price_upd);

                            // tax_code falls back to true and its _tab flag to false.
                            bool.TryParse(query.tax_code, out _tax_code);
                            bool.TryParse(query.tax_code_tab, out _tax_code_tab);

                            // The unit column flags fall back to false.
                            bool.TryParse(query.line_column_unit, out _line_column_unit);
                            bool.TryParse(query.line_column_unit_tab, out _line_column_unit_tab);
                            bool.TryParse(query.line_column_unit_upd, out _line_column_unit_upd);
                            // The note column flag falls back to true, its _tab flag to false.
                            bool.TryParse(query.line_column_note, out _line_column_note);
                            bool.TryParse(query.line_column_note_tab, out _line_column_note_tab);

                            // The batch and serial number flags fall back to false.
                            bool.TryParse(query.line_column_batch_no, out _line_column_batch_no);
                            bool.TryParse(query.line_column_batch_no_tab, out _line_column_batch_no_tab);

                            bool.TryParse(query.line_column_serie_no, out _line_column_serie_no);
                            bool.TryParse(query.line_column_serie_no_tab, out _line_column_serie_no_tab);

                            // Copied without trimming or checks, so spaces around text in the
                            // stored element stay in the value.
                            _buy_book_item_no_finans_lines = query.buy_book_item_no_finans_lines;
                            // Read from the element spelled with bay_ and finace, matching what
                            // save_settings writes.
                            bool.TryParse(query.bay_book_use_same_item_no_as_finace_no, out _bay_book_use_same_item_no_as_finace_no);
                            // buy_use_total_check falls back to true.
                            bool.TryParse(query.buy_use_total_check, out _buy_use_total_check);

                            // The dimension flags fall back to false.
                            bool.TryParse(query.dimensions_field, out _dimensions_field);
                            bool.TryParse(query.dimensions_field_tab, out _dimensions_field_tab);

                            // Falls back to false when the element is absent.
                            bool.TryParse(query.check_for_dimension_by_end, out _check_for_dimension_by_end);

                            // The ten flags from here to the sales price update flag each fall
                            // back to the same value as their initialiser.
                            bool.TryParse(query.ctrl_n_pop_up_automatic_text_line, out _ctrl_n_pop_up_automatic_text_line);
                            bool.TryParse(query.ctrl_n_pop_up_automatic_other_line, out _ctrl_n_pop_up_automatic_other_line);
                            bool.TryParse(query.print_invoice_checked_by_default, out _print_invoice_checked_by_default);
                            bool.TryParse(query.scan_doc_no_line_add_finance_line, out _scan_doc_no_line_add_finance_line);
                            bool.TryParse(query.buy_auto_open_single_doc, out _buy_auto_open_single_doc);
                            bool.TryParse(query.buy_product_lines_auto_complete, out _buy_product_lines_auto_complete);
                            bool.TryParse(query.buy_product_lines_list_price_is_zero, out _buy_product_lines_list_price_is_zero);
                            bool.TryParse(query.buy_product_lines_upd_cost_prices, out _buy_product_lines_upd_cost_prices);
                            bool.TryParse(query.buy_product_lines_upd_list_prices, out _buy_product_lines_upd_list_prices);
                            bool.TryParse(query.buy_product_lines_upd_sales_prices, out _buy_product_lines_upd_sales_prices);
                            // A value that is not a number or is outside the short range leaves 0.
                            short.TryParse(query.buy_default_linetype, out _buy_default_linetype);

                            // Example: with no status elements the five statuses become 0, 0, 1, 2
                            // and 2, the same as set_defaults gives.
                            int.TryParse(query.orderflow_status_created, out _orderflow_status_created);
                            int.TryParse(query.orderflow_status_request, out _orderflow_status_request);
                            // Decimal points and thousands separators are not accepted by
                            // int.TryParse here, so "1,000" gives 0.
                            int.TryParse(query.orderflow_status_requisition, out _orderflow_status_requisition);
                            int.TryParse(query.orderflow_status_delivery_note, out _orderflow_status_delivery_note);
                            int.TryParse(query.orderflow_status_invoice, out _orderflow_status_invoice);
                            // Falls back to true when the element is absent.
                            bool.TryParse(query.buy_book_purchaseorder_background, out _buy_book_purchaseorder_background);

                            // The oio flags fall back to true, false and true.
                            bool.TryParse(query.buy_oio_background_import, out _buy_oio_background_import);
                            bool.TryParse(query.buy_oio_import_check_window, out _buy_oio_import_check_window);
                            bool.TryParse(query.buy_oio_import_exist_window, out _buy_oio_import_exist_window);

                            // The paperflow flags use the same fallbacks as the oio flags.
                            bool.TryParse(query.buy_paperflow_background_import, out _buy_paperflow_background_import);
                            // Example: "-5" parses to -5 and is kept; nothing here requires a
                            // positive user id.
                            int.TryParse(query.buy_paperflow_background_userid, out _buy_paperflow_background_userid);
                            bool.TryParse(query.buy_paperflow_import_check_window, out _buy_paperflow_import_check_window);
                            bool.TryParse(query.buy_paperflow_import_exist_window, out _buy_paperflow_import_exist_window);

                            // The idsolution group mirrors paperflow.
                            bool.TryParse(query.buy_idsolution_background_import, out _buy_idsolution_background_import);
                            // An unparsable id gives 0, the same value a missing element gives, so
                            // the two cases cannot be told apart afterwards.
                            int.TryParse(query.buy_idsolution_background_userid, out _buy_idsolution_background_userid);
                            bool.TryParse(query.buy_idsolution_import_check_window, out _buy_idsolution_import_check_window);
                            // Values taken from the user-0 fallback stay in memory only; a row for
                            // the user is created only by a later save_settings call with that
                            // user id.
                            bool.TryParse(query.buy_idsolution_import_exist_window, out _buy_idsolution_import_exist_window);
                        }
                    }
                    catch
                    {
                        // Falls back to the defaults for any exception raised while reading the
                        // elements.
                        set_defaults();
                    }
                }
                else
                    set_defaults();
            }
            else
            {
                // Both lookups returned no row, so the in-memory values become the defaults before
                // anything is saved.
                set_defaults();

                // Both branches save the defaults under user 0, never under the user itself. This
                // happens when a non-zero user fell back and user 0 was also empty, or when user 0
                // was asked for directly. The save stores _user_id as 0, so after this call
                // _user_id is 0 even for a non-zero caller.
                if (_user_id != 0 & noSavings)
                    save_settings(_company, 0, _current_UserId);
                else if (_user_id == 0 && !noSavings)
                    save_settings(_company, 0, _current_UserId);
            }

        }

        /// <summary>
        /// Resets every stored setting to its fallback value. linedate_field and linetype_field are
        /// not touched. quantity_field_upd and the location fields reset to false even though their
        /// initialisers are true.
        /// </summary>
        static void set_defaults()
        {
            // Only the setting fields change. _company, _user_id, _current_UserId and dt_settings
            // are left alone, so a reset keeps the company and user the load was for.
            _buy_book_line_discount_separately = false;
            _show_vatcode_sales = false;
            // Matches the fallback string true used by both readers.
            _buy_invoice_upd_list = true;

            // Matches the readers' fallback for a missing linedate_tab element.
            _linedate_field_tab = true;

            // Matches the fallback for a missing linetype_tab element.
            _linetype_field_tab = true;

            // The description flags reset to true, including description_field_upd.
            _description_field = true;
            _description_field_tab = true;
            _description_field_upd = true;

            // quantity_field and quantity_field_tab reset to true, matching their initialisers.
            _quantity_field = true;
            _quantity_field_tab = true;
            _quantity_field_upd = false;

            _location_field = false;
            _location_field_tab = false;
            _location_field_upd = false;

            // The dimension flags reset to false, matching their initialisers.
            _dimensions_field = false;
            _dimensions_field_tab = false;

            // True, true and false, as in the initialisers and the readers' fallbacks.
            _price_field = true;
            _price_field_tab = true;
            _price_field_upd = false;

            // The same values as the price group.
            _discount_field = true;
            _discount_field_tab = true;
            _discount_field_upd = false;

            // The external type flags reset to false.
            _external_type_field = false;
            _external_type_field_tab = false;

            // external_no_field resets to true and its _tab flag to false.
            _external_no_field = true;
            _external_no_field_tab = false;

            // The external art flags reset to false.
            _external_art_field = false;
            _external_art_field_tab = false;

            // sales_price_field resets to true, and its _tab and _upd flags to false.
            _sales_price_field = true;
            _sales_price_field_tab = false;
            _sales_price_field_upd = false;

            // These assignments go through the public properties, which write _employee_ini and
            // _employee_ini_tab.
            employee_ini = false;
            employee_ini_tab = false;

            // avance resets to true and avance_tab to false.
            _avance = true;
            _avance_tab = false;
            // Restores the literal string the readers use when the cal_avance_from element is
            // absent.
            _cal_avance_from = "cost_price";

            // All three list price flags reset to false.
            _list_price = false;
            _list_price_tab = false;
            _list_price_upd = false;

            // tax_code resets to true and its _tab flag to false.
            _tax_code = true;
            _tax_code_tab = false;

            // The unit column flags reset to false.
            _line_column_unit = false;
            _line_column_unit_tab = false;
            _line_column_unit_upd = false;

            // The note column flag resets to true and its _tab flag to false.
            _line_column_note = true;
            _line_column_note_tab = false;

            // The batch and serial number flags reset to false.
            _line_column_batch_no = false;
            _line_column_batch_no_tab = false;

            _line_column_serie_no = false;
            _line_column_serie_no_tab = false;

            // Matches the readers' fallback for a missing book_item_no_finans_lines element.
            _buy_book_item_no_finans_lines = "";
            _bay_book_use_same_item_no_as_finace_no = false;
            // Resets to true.
            _buy_use_total_check = true;

            // Resets to false.
            _check_for_dimension_by_end = false;

            // These ten flags reset to their initialiser values.
            _ctrl_n_pop_up_automatic_text_line = true;
            _ctrl_n_pop_up_automatic_other_line = true;
            _print_invoice_checked_by_default = false;
            _scan_doc_no_line_add_finance_line = true;
            _buy_auto_open_single_doc = true;
            _buy_product_lines_auto_complete = true;
            _buy_product_lines_list_price_is_zero = true;
            _buy_product_lines_upd_cost_prices = false;
            _buy_product_lines_upd_list_prices = false;
            _buy_product_lines_upd_sales_prices = false;
            // These match the fallback strings used when reading: linetype 1, statuses 0/0/1/2/2,
            // user ids 0.
            _buy_default_linetype = 1;
            _orderflow_status_created = 0;
            _orderflow_status_request = 0;
            _orderflow_status_requisition = 1;
            _orderflow_status_delivery_note = 2;
            _orderflow_status_invoice = 2;
            // The purchase order flag and the three import groups reset to the same values as
            // their initialisers: background true, check window false, exist window true.
            _buy_book_purchaseorder_background = true;
            _buy_oio_background_import = true;
            _buy_oio_import_check_window = false;
            _buy_oio_import_exist_window = true;
            _buy_paperflow_background_import = true;
            _buy_paperflow_background_userid = 0;
            _buy_paperflow_import_check_window = false;
            _buy_paperflow_import_exist_window = true;
            _buy_idsolution_background_import = true;
            _buy_idsolution_background_userid = 0;
            _buy_idsolution_import_check_window = false;
            // A save after this writes a document with every element present, so later loads no
            // longer depend on the readers' fallback strings.
            _buy_idsolution_import_exist_window = true;
        }

        /// <summary>
        /// Serialises the current static values and writes them as the row for (company, user). It
        /// updates the existing row if there is one, otherwise it inserts a new row. The arguments
        /// overwrite _company, _user_id and _current_UserId before anything is written.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            // Setting these first makes the lookup and the key columns of a new row use the
            // arguments rather than values left by an earlier load.
            _company = company_parm;
            _user_id = _userId;
            // This user goes into m_by on an update and into both c_by and m_by on an insert.
            _current_UserId = _currentUserId;

            // The root is named "<_parmName>_Xml". The readers skip the root name and look only at
            // settings/general. Element names here must match the names both readers use,
            // including the unprefixed book_line_discount_separately, linedate_tab, linetype_tab
            // and book_item_no_finans_lines. Bool values are written as "true" or "false", which
            // bool.TryParse reads back.
            XElement element = new XElement(_parmName + "_Xml",
            new XElement("settings",
                                new XElement("general",
                                            new XElement("book_line_discount_separately", buy_book_line_discount_separately),
                                            new XElement("show_vatcode_sales", show_vatcode_sales),
                                            new XElement("buy_invoice_upd_list", buy_invoice_upd_list),
                                            new XElement("linedate_tab", linedate_field_tab),
                                            new XElement("linetype_tab", linetype_field_tab),
                                            new XElement("description_field", description_field),
                                            new XElement("description_field_tab", description_field_tab),
                                            new XElement("description_field_upd", description_field_upd),
                                            new XElement("quantity_field", quantity_field),
                                            new XElement("quantity_field_tab", quantity_field_tab),
                                            new XElement("quantity_field_upd", quantity_field_upd),
                                            new XElement("location_field", location_field),
                                            new XElement("location_field_tab", location_field_tab),
                                            new XElement("location_field_upd", location_field_upd),
                                            new XElement("price_field", price_field),
                                            new XElement("price_field_tab", price_field_tab),
                                            new XElement("price_field_upd", price_field_upd),
                                            new XElement("discount_field", discount_field),
                                            new XElement("discount_field_tab", discount_field_tab),
                                            new XElement("discount_field_upd", discount_field_upd),
                                            new XElement("external_type_field", external_type_field),
                                            new XElement("external_type_field_tab", external_type_field_tab),
                                            new XElement("external_no_field", external_no_field),
                                            new XElement("external_no_field_tab", external_no_field_tab),
                                            new XElement("external_art_field", external_art_field),
                                            new XElement("external_art_field_tab", external_art_field_tab),

                                            new XElement("sales_price_field", sales_price_field),
                                            new XElement("sales_price_field_tab", sales_price_field_tab),
                                            new XElement("sales_price_field_upd", sales_price_field_upd),
                                            new XElement("employee_ini", employee_ini),
                                            new XElement("employee_ini_tab", employee_ini_tab),
                                            new XElement("avance", avance),
                                            new XElement("avance_tab", avance_tab),
                                            new XElement("cal_avance_from", cal_avance_from),
                                            new XElement("list_price", list_price),
                                            new XElement("list_price_tab", list_price_tab),
                                            new XElement("list_price_upd", list_price_upd),
                                            new XElement("tax_code", tax_code),
                                            new XElement("tax_code_tab", tax_code_tab),
                                            new XElement("line_column_unit", line_column_unit),
                                            new XElement("line_column_unit_tab", line_column_unit_tab),
                                            new XElement("line_column_unit_upd", line_column_unit_upd),
                                            new XElement("line_column_note", line_column_note),
                                            new XElement("line_column_note_tab", line_column_note_tab),
                                            new XElement("line_column_batch_no", line_column_batch_no),
                                            new XElement("line_column_batch_no_tab", line_column_batch_no_tab),
                                            new XElement("line_column_serie_no", line_column_serie_no),
                                            new XElement("line_column_serie_no_tab", line_column_serie_no_tab),
                                            new XElement("book_item_no_finans_lines", buy_book_item_no_finans_lines),
                                            new XElement("bay_book_use_same_item_no_as_finace_no", bay_book_use_same_item_no_as_finace_no),
                                            new XElement("buy_use_total_check", buy_use_total_check),
                                            new XElement("dimensions_field", dimensions_field),
                                            new XElement("dimensions_field_tab", dimensions_field_tab),
                                            new XElement("check_for_dimension_by_end", check_for_dimension_by_end),
                                            new XElement("ctrl_n_pop_up_automatic_text_line", ctrl_n_pop_up_automatic_text_line),
                                            new XElement("ctrl_n_pop_up_automatic_other_line", ctrl_n_pop_up_automatic_other_line),
                                            new XElement("print_invoice_checked_by_default", print_invoice_checked_by_default),
                                            new XElement("scan_doc_no_line_add_finance_line", scan_doc_no_line_add_finance_line),
                                            new XElement("buy_auto_open_single_doc", buy_auto_open_single_doc),
                                            new XElement("buy_product_lines_auto_complete", buy_product_lines_auto_complete),
                                            new XElement("buy_product_lines_list_price_is_zero", buy_product_lines_list_price_is_zero),
                                            new XElement("buy_product_lines_upd_cost_prices", buy_product_lines_upd_cost_prices),
                                            new XElement("buy_product_lines_upd_list_prices", buy_product_lines_upd_list_prices),
                                            new XElement("buy_product_lines_upd_sales_prices", buy_product_lines_upd_sales_prices),
                                            new XElement("buy_default_linetype", buy_default_linetype),
                                            new XElement("orderflow_status_created", orderflow_status_created),
                                            new XElement("orderflow_status_request", orderflow_status_request),
                                            new XElement("orderflow_status_requisition", orderflow_status_requisition),
                                            new XElement("orderflow_status_delivery_note", orderflow_status_delivery_note),
                                            new XElement("orderflow_status_invoice", orderflow_status_invoice),
                                            new XElement("buy_book_purchaseorder_background", buy_book_purchaseorder_background),
                                            new XElement("buy_oio_background_import", buy_oio_background_import),
                                            new XElement("buy_oio_import_check_window", buy_oio_import_check_window),
                                            new XElement("buy_oio_import_exist_window", buy_oio_import_exist_window),
                                            new XElement("buy_paperflow_background_import", buy_paperflow_background_import),
                                            new XElement("buy_paperflow_background_userid", buy_paperflow_background_userid),
                                            new XElement("buy_paperflow_import_check_window", buy_paperflow_import_check_window),
                                            new XElement("buy_paperflow_import_exist_window", buy_paperflow_import_exist_window),
                                            new XElement("buy_idsolution_background_import", buy_idsolution_background_import),
                                            new XElement("buy_idsolution_background_userid", buy_idsolution_background_userid),
                                            new XElement("buy_idsolution_import_check_window", buy_idsolution_import_check_window),
                                            new XElement("buy_idsolution_import_exist_window", buy_idsolution_import_exist_window)
                                            )
                                    )
                            );

            // Only an exact (company, user) match counts here. There is no user-0 fallback, so
            // saving for a user with no own row inserts a new user row instead of changing the
            // company-wide one.
            DataTable dt = new DataTable();
            // The lookup uses its own connection, which is disposed before DoUpdate or DoInsert
            // runs; those calls receive only the DataTable.
            using (db_conn conn = new db_conn())
            {
                // dt is replaced by the returned table, so the empty DataTable created above
                // serves only as a placeholder.
                dt = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }
            // If more than one row matches, only Rows[0] is changed and the others stay as they
            // were.
            if (dt.Rows.Count != 0)
            {
                // Only the modification stamp and the XML change. Creation fields and template
                // fields keep their stored values.
                dt.Rows[0]["m_date"] = DateTime.Now;
                // m_by holds the acting user, not the owner of the settings: saving the
                // company-wide row as user 5 leaves ParmUserId at 0 and sets m_by to 5.
                dt.Rows[0]["m_by"] = _current_UserId;
                // element.ToString() produces indented text; XElement.Parse in both readers
                // accepts that formatting.
                dt.Rows[0]["ParmIniFile"] = element.ToString();
                // The DoUpdate arguments are passed through as they stand. The result is not
                // checked.
                int res = DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
            }
            else
            {
                // The new row uses the schema returned by the empty query, so the column names
                // must exist there.
                DataRow dr = dt.NewRow();
                // Company and ParmName come from the fields set at the top of this method, so they
                // match the lookup that found no row.
                dr["Company"] = _company;
                dr["ParmName"] = _parmName;
                // 0 when get_settings saves company-wide defaults; otherwise the user id the
                // caller passed.
                dr["ParmUserId"] = _user_id;
                dr["ParmIniFile"] = element.ToString();
                // A new row is marked as not a template and gets an empty template name.
                dr["Is_template"] = false;
                dr["Template_name"] = "";
                // c_date and m_date each read DateTime.Now in local time, so the two stamps can
                // differ by a few ticks.
                dr["c_date"] = System.DateTime.Now;
                // On a new row the creator and the modifier are both the acting user.
                dr["c_by"] = _current_UserId;
                dr["m_date"] = System.DateTime.Now;
                dr["m_by"] = _current_UserId;
                dt.Rows.Add(dr);
                // AcceptChanges marks the row as unchanged before DoInsert is called, so the
                // insert depends on how DoInsert treats the table rather than on the row state.
                // The result is not checked.
                dt.AcceptChanges();
                // The same 0, 1 and true arguments are passed as to DoUpdate, without the key
                // column name.
                int iResult = DbFunctionsAll.DoInsert(dt, 0, 1, true);
            }
        }

        /// <summary>
        /// Setting this only changes which company the next save targets if save_settings is not
        /// given one. Every public method overwrites it from its argument.
        /// </summary>
        public static int company
        {
            // Returns the company from the last load, save or assignment through this property.
            get { return _company; }
            // Assigning here does not reload anything; the setting values stay those loaded for
            // the earlier company until a load runs.
            set { _company = value; }
        }

        /// <summary>
        /// Setters here and below change only memory. Nothing reaches the database until
        /// save_settings runs, and the next load overwrites the value.
        /// </summary>
        public static bool buy_book_line_discount_separately
        {
            get { return _buy_book_line_discount_separately; }
            set { _buy_book_line_discount_separately = value; }
        }

        /// <summary>
        /// Saved and read under the element show_vatcode_sales.
        /// </summary>
        public static bool show_vatcode_sales
        {
            get { return _show_vatcode_sales; }
            set { _show_vatcode_sales = value; }
        }

        /// <summary>
        /// Saved and read under buy_invoice_upd_list; it defaults to true.
        /// </summary>
        public static bool buy_invoice_upd_list
        {
            get { return _buy_invoice_upd_list; }
            set { _buy_invoice_upd_list = value; }
        }

        /// <summary>
        /// Never loaded or saved. It keeps its initialiser value or whatever a caller sets during
        /// the run.
        /// </summary>
        public static bool linedate_field
        {
            // Starts true and changes only through this setter.
            get { return _linedate_field; }
            set { _linedate_field = value; }
        }

        /// <summary>
        /// Saved and read under the element linedate_tab.
        /// </summary>
        public static bool linedate_field_tab
        {
            get { return _linedate_field_tab; }
            set { _linedate_field_tab = value; }
        }

        /// <summary>
        /// Never loaded or saved, the same as linedate_field.
        /// </summary>
        public static bool linetype_field
        {
            // Starts true and changes only through this setter.
            get { return _linetype_field; }
            set { _linetype_field = value; }
        }

        /// <summary>
        /// Saved and read under the element linetype_tab.
        /// </summary>
        public static bool linetype_field_tab
        {
            get { return _linetype_field_tab; }
            set { _linetype_field_tab = value; }
        }

        /// <summary>
        /// Saved and read under description_field; it defaults to true.
        /// </summary>
        public static bool description_field
        {
            get { return _description_field; }
            set { _description_field = value; }
        }

        public static bool description_field_tab
        {
            get { return _description_field_tab; }
            set { _description_field_tab = value; }
        }

        /// <summary>
        /// This is the _upd flag that becomes true when a load finds no element or a reset runs.
        /// </summary>
        public static bool description_field_upd
        {
            get { return _description_field_upd; }
            set { _description_field_upd = value; }
        }

        /// <summary>
        /// Saved and read under quantity_field.
        /// </summary>
        public static bool quantity_field
        {
            get { return _quantity_field; }
            set { _quantity_field = value; }
        }

        public static bool quantity_field_tab
        {
            get { return _quantity_field_tab; }
            set { _quantity_field_tab = value; }
        }

        /// <summary>
        /// Reads true before any load, but false after a load that lacks the element or after a
        /// reset.
        /// </summary>
        public static bool quantity_field_upd
        {
            get { return _quantity_field_upd; }
            set { _quantity_field_upd = value; }
        }

        /// <summary>
        /// Reads true before any load and false after a reset.
        /// </summary>
        public static bool location_field
        {
            get { return _location_field; }
            set { _location_field = value; }
        }

        public static bool location_field_tab
        {
            get { return _location_field_tab; }
            set { _location_field_tab = value; }
        }

        public static bool location_field_upd
        {
            get { return _location_field_upd; }
            set { _location_field_upd = value; }
        }

        /// <summary>
        /// Saved after buy_use_total_check in the XML; the position does not affect reading.
        /// </summary>
        public static bool dimensions_field
        {
            get { return _dimensions_field; }
            set { _dimensions_field = value; }
        }

        public static bool dimensions_field_tab
        {
            get { return _dimensions_field_tab; }
            set { _dimensions_field_tab = value; }
        }

        /// <summary>
        /// The price flags keep their element names unchanged in the XML.
        /// </summary>
        public static bool price_field
        {
            get { return _price_field; }
            set { _price_field = value; }
        }

        public static bool price_field_tab
        {
            get { return _price_field_tab; }
            set { _price_field_tab = value; }
        }

        /// <summary>
        /// Reset to false by set_defaults and by a load that lacks the element.
        /// </summary>
        public static bool price_field_upd
        {
            get { return _price_field_upd; }
            set { _price_field_upd = value; }
        }

        /// <summary>
        /// The discount flags are saved under element names equal to their property names.
        /// </summary>
        public static bool discount_field
        {
            get { return _discount_field; }
            set { _discount_field = value; }
        }

        public static bool discount_field_tab
        {
            get { return _discount_field_tab; }
            set { _discount_field_tab = value; }
        }

        public static bool discount_field_upd
        {
            get { return _discount_field_upd; }
            set { _discount_field_upd = value; }
        }

        /// <summary>
        /// Saved as true or false under external_type_field.
        /// </summary>
        public static bool external_type_field
        {
            get { return _external_type_field; }
            set { _external_type_field = value; }
        }

        public static bool external_type_field_tab
        {
            get { return _external_type_field_tab; }
            set { _external_type_field_tab = value; }
        }

        /// <summary>
        /// Saved under external_no_field; it falls back to true when absent.
        /// </summary>
        public static bool external_no_field
        {
            get { return _external_no_field; }
            set { _external_no_field = value; }
        }

        public static bool external_no_field_tab
        {
            get { return _external_no_field_tab; }
            set { _external_no_field_tab = value; }
        }

        /// <summary>
        /// Saved under external_art_field; it falls back to false when absent.
        /// </summary>
        public static bool external_art_field
        {
            get { return _external_art_field; }
            set { _external_art_field = value; }
        }

        public static bool external_art_field_tab
        {
            get { return _external_art_field_tab; }
            set { _external_art_field_tab = value; }
        }

        /// <summary>
        /// Saved under sales_price_field; it falls back to true when absent.
        /// </summary>
        public static bool sales_price_field
        {
            get { return _sales_price_field; }
            set { _sales_price_field = value; }
        }

        public static bool sales_price_field_tab
        {
            get { return _sales_price_field_tab; }
            set { _sales_price_field_tab = value; }
        }

        public static bool sales_price_field_upd
        {
            get { return _sales_price_field_upd; }
            set { _sales_price_field_upd = value; }
        }

        /// <summary>
        /// Also assigned by set_defaults, the only method in this class that writes this setting
        /// through its property.
        /// </summary>
        public static bool employee_ini
        {
            get { return _employee_ini; }
            set { _employee_ini = value; }
        }

        /// <summary>
        /// Like employee_ini, reset to false through this property by set_defaults.
        /// </summary>
        public static bool employee_ini_tab
        {
            get { return _employee_ini_tab; }
            set { _employee_ini_tab = value; }
        }

        /// <summary>
        /// Saved as true or false under avance.
        /// </summary>
        public static bool avance
        {
            get { return _avance; }
            set { _avance = value; }
        }

        public static bool avance_tab
        {
            get { return _avance_tab; }
            set { _avance_tab = value; }
        }

        /// <summary>
        /// Free text. The readers store whatever the XML holds without checking it against known
        /// values.
        /// </summary>
        public static string cal_avance_from
        {
            // A null assigned here is saved as an empty element and loads back as an empty string,
            // not null and not cost_price.
            get { return _cal_avance_from; }
            set { _cal_avance_from = value; }
        }

        /// <summary>
        /// Saved under list_price; every list price flag falls back to false.
        /// </summary>
        public static bool list_price
        {
            get { return _list_price; }
            set { _list_price = value; }
        }

        public static bool list_price_tab
        {
            get { return _list_price_tab; }
            set { _list_price_tab = value; }
        }

        public static bool list_price_upd
        {
            get { return _list_price_upd; }
            set { _list_price_upd = value; }
        }

        /// <summary>
        /// Saved under tax_code; it falls back to true when absent.
        /// </summary>
        public static bool tax_code
        {
            get { return _tax_code; }
            set { _tax_code = value; }
        }

        public static bool tax_code_tab
        {
            get { return _tax_code_tab; }
            set { _tax_code_tab = value; }
        }

        /// <summary>
        /// Saved under line_column_unit together with its _tab and _upd flags.
        /// </summary>
        public static bool line_column_unit
        {
            get { return _line_column_unit; }
            set { _line_column_unit = value; }
        }

        public static bool line_column_unit_tab
        {
            get { return _line_column_unit_tab; }
            set { _line_column_unit_tab = value; }
        }

        public static bool line_column_unit_upd
        {
            get { return _line_column_unit_upd; }
            set { _line_column_unit_upd = value; }
        }

        /// <summary>
        /// Saved under line_column_note; it falls back to true when absent.
        /// </summary>
        public static bool line_column_note
        {
            get { return _line_column_note; }
            set { _line_column_note = value; }
        }

        public static bool line_column_note_tab
        {
            get { return _line_column_note_tab; }
            set { _line_column_note_tab = value; }
        }

        /// <summary>
        /// Saved under line_column_batch_no; it falls back to false.
        /// </summary>
        public static bool line_column_batch_no
        {
            get { return _line_column_batch_no; }
            set { _line_column_batch_no = value; }
        }

        public static bool line_column_batch_no_tab
        {
            get { return _line_column_batch_no_tab; }
            set { _line_column_batch_no_tab = value; }
        }

        /// <summary>
        /// Saved under line_column_serie_no; it falls back to false.
        /// </summary>
        public static bool line_column_serie_no
        {
            get { return _line_column_serie_no; }
            set { _line_column_serie_no = value; }
        }

        public static bool line_column_serie_no_tab
        {
            get { return _line_column_serie_no_tab; }
            set { _line_column_serie_no_tab = value; }
        }

        /// <summary>
        /// Saved under book_item_no_finans_lines. A null set here is saved as an empty element and
        /// loads back as an empty string.
        /// </summary>
        public static string buy_book_item_no_finans_lines
        {
            get { return _buy_book_item_no_finans_lines; }
            set { _buy_book_item_no_finans_lines = value; }
        }

        /// <summary>
        /// Saved under an element with this same spelling.
        /// </summary>
        public static bool bay_book_use_same_item_no_as_finace_no
        {
            get { return _bay_book_use_same_item_no_as_finace_no; }
            set { _bay_book_use_same_item_no_as_finace_no = value; }
        }

        /// <summary>
        /// Saved under buy_use_total_check; it falls back to true.
        /// </summary>
        public static bool buy_use_total_check
        {
            get { return _buy_use_total_check; }
            set { _buy_use_total_check = value; }
        }

        /// <summary>
        /// Saved under check_for_dimension_by_end; it falls back to false.
        /// </summary>
        public static bool check_for_dimension_by_end
        {
            get { return _check_for_dimension_by_end; }
            set { _check_for_dimension_by_end = value; }
        }

        /// <summary>
        /// Saved under ctrl_n_pop_up_automatic_text_line; it falls back to true.
        /// </summary>
        public static bool ctrl_n_pop_up_automatic_text_line
        {
            get { return _ctrl_n_pop_up_automatic_text_line; }
            set { _ctrl_n_pop_up_automatic_text_line = value; }
        }

        public static bool ctrl_n_pop_up_automatic_other_line
        {
            get { return _ctrl_n_pop_up_automatic_other_line; }
            set { _ctrl_n_pop_up_automatic_other_line = value; }
        }

        /// <summary>
        /// Saved under print_invoice_checked_by_default; it falls back to false.
        /// </summary>
        public static bool print_invoice_checked_by_default
        {
            get { return _print_invoice_checked_by_default; }
            set { _print_invoice_checked_by_default = value; }
        }

        public static bool scan_doc_no_line_add_finance_line
        {
            get { return _scan_doc_no_line_add_finance_line; }
            set { _scan_doc_no_line_add_finance_line = value; }
        }

        /// <summary>
        /// Saved under buy_auto_open_single_doc; it falls back to true.
        /// </summary>
        public static bool buy_auto_open_single_doc
        {
            get { return _buy_auto_open_single_doc; }
            set { _buy_auto_open_single_doc = value; }
        }

        public static bool buy_product_lines_auto_complete
        {
            get { return _buy_product_lines_auto_complete; }
            set { _buy_product_lines_auto_complete = value; }
        }

        /// <summary>
        /// Saved under buy_product_lines_list_price_is_zero; it falls back to true.
        /// </summary>
        public static bool buy_product_lines_list_price_is_zero
        {
            get { return _buy_product_lines_list_price_is_zero; }
            set { _buy_product_lines_list_price_is_zero = value; }
        }

        /// <summary>
        /// The three price update flags are saved under their own names and fall back to false.
        /// </summary>
        public static bool buy_product_lines_upd_cost_prices
        {
            get { return _buy_product_lines_upd_cost_prices; }
            set { _buy_product_lines_upd_cost_prices = value; }
        }

        public static bool buy_product_lines_upd_list_prices
        {
            get { return _buy_product_lines_upd_list_prices; }
            set { _buy_product_lines_upd_list_prices = value; }
        }

        public static bool buy_product_lines_upd_sales_prices
        {
            get { return _buy_product_lines_upd_sales_prices; }
            set { _buy_product_lines_upd_sales_prices = value; }
        }

        /// <summary>
        /// Stored as a short. The readers fall back to 0 on unparsable text and to 1 only when the
        /// element is absent.
        /// </summary>
        public static short buy_default_linetype
        {
            // Saved as decimal text: 1 becomes <buy_default_linetype>1</buy_default_linetype> and
            // reads back as 1. A negative value such as -3 also reads back unchanged.
            get { return _buy_default_linetype; }
            set { _buy_default_linetype = value; }
        }
        /// <summary>
        /// Saved as an int; a value set here is written and read back unchanged, since neither side
        /// checks a range. For example -1 stays -1.
        /// </summary>
        public static int orderflow_status_created
        {
            get { return _orderflow_status_created; }
            set { _orderflow_status_created = value; }
        }

        /// <summary>
        /// Saved under orderflow_status_request; it falls back to 0.
        /// </summary>
        public static int orderflow_status_request
        {
            get { return _orderflow_status_request; }
            set { _orderflow_status_request = value; }
        }

        /// <summary>
        /// Saved under orderflow_status_requisition; it falls back to 1 only when the element is
        /// absent.
        /// </summary>
        public static int orderflow_status_requisition
        {
            get { return _orderflow_status_requisition; }
            set { _orderflow_status_requisition = value; }
        }

        /// <summary>
        /// Saved under orderflow_status_delivery_note; it falls back to 2 only when absent.
        /// </summary>
        public static int orderflow_status_delivery_note
        {
            get { return _orderflow_status_delivery_note; }
            set { _orderflow_status_delivery_note = value; }
        }

        /// <summary>
        /// Saved under orderflow_status_invoice; it falls back to 2 only when absent.
        /// </summary>
        public static int orderflow_status_invoice
        {
            get { return _orderflow_status_invoice; }
            set { _orderflow_status_invoice = value; }
        }

        /// <summary>
        /// Saved under buy_book_purchaseorder_background; it defaults to true.
        /// </summary>
        public static bool buy_book_purchaseorder_background
        {
            get { return _buy_book_purchaseorder_background; }
            set { _buy_book_purchaseorder_background = value; }
        }

        /// <summary>
        /// Saved under buy_oio_background_import; it defaults to true.
        /// </summary>
        public static bool buy_oio_background_import
        {
            get { return _buy_oio_background_import; }
            set { _buy_oio_background_import = value; }
        }

        /// <summary>
        /// Saved under buy_oio_import_check_window; it defaults to false.
        /// </summary>
        public static bool buy_oio_import_check_window
        {
            get { return _buy_oio_import_check_window; }
            set { _buy_oio_import_check_window = value; }
        }

        /// <summary>
        /// Saved under buy_oio_import_exist_window; it defaults to true.
        /// </summary>
        public static bool buy_oio_import_exist_window
        {
            get { return _buy_oio_import_exist_window; }
            set { _buy_oio_import_exist_window = value; }
        }

        /// <summary>
        /// Saved under buy_paperflow_background_import; it defaults to true.
        /// </summary>
        public static bool buy_paperflow_background_import
        {
            get { return _buy_paperflow_background_import; }
            set { _buy_paperflow_background_import = value; }
        }

        /// <summary>
        /// A user id for the background import. 0 is both the default and the result of unparsable
        /// text.
        /// </summary>
        public static int buy_paperflow_background_userid
        {
            // Negative values are written and read back as they are; nothing here checks the id
            // against any user.
            get { return _buy_paperflow_background_userid; }
            set { _buy_paperflow_background_userid = value; }
        }

        /// <summary>
        /// Saved under buy_paperflow_import_check_window; it defaults to false.
        /// </summary>
        public static bool buy_paperflow_import_check_window
        {
            get { return _buy_paperflow_import_check_window; }
            set { _buy_paperflow_import_check_window = value; }
        }

        /// <summary>
        /// Saved under buy_paperflow_import_exist_window; it defaults to true.
        /// </summary>
        public static bool buy_paperflow_import_exist_window
        {
            get { return _buy_paperflow_import_exist_window; }
            set { _buy_paperflow_import_exist_window = value; }
        }

        /// <summary>
        /// Saved under buy_idsolution_background_import; it defaults to true.
        /// </summary>
        public static bool buy_idsolution_background_import
        {
            get { return _buy_idsolution_background_import; }
            set { _buy_idsolution_background_import = value; }
        }

        /// <summary>
        /// A user id for the background import. 0 is both the default and the result of unparsable
        /// text.
        /// </summary>
        public static int buy_idsolution_background_userid
        {
            // Handled like the paperflow id: saved as decimal text and parsed back with
            // int.TryParse.
            get { return _buy_idsolution_background_userid; }
            set { _buy_idsolution_background_userid = value; }
        }

        /// <summary>
        /// Saved under buy_idsolution_import_check_window; it defaults to false.
        /// </summary>
        public static bool buy_idsolution_import_check_window
        {
            get { return _buy_idsolution_import_check_window; }
            set { _buy_idsolution_import_check_window = value; }
        }

        /// <summary>
        /// The last element in the saved XML; written as true or false, and it falls back to true
        /// when absent.
        /// </summary>
        public static bool buy_idsolution_import_exist_window
        {
            get { return _buy_idsolution_import_exist_window; }
            set { _buy_idsolution_import_exist_window = value; }
        }
    }
}
