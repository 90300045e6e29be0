/*
 * Keeps one set of settings in static fields with matching static properties, so the whole
 * application shares a single copy and one company's values are active at a time. set_settings
 * looks up the FIRMINFO record for the active company through a new entity context, parses its
 * settings XML and fills each field from an element of the same or a mapped name, with a fallback
 * text per element. set_defaults resets those fields, and save_settings builds the XML from the
 * properties and replaces the stored column. The doc_scan_ properties and the paperflow_ and
 * ediva_ properties share fields, and the doc_scan_ names are what appear in the XML. Until a load
 * has run, readers see the field initialisers, and some of these differ from the reset values.
 */
using System;
using System.Linq;

namespace Landaro.Parameters
{
    /// <summary>
    /// Every member is static and nothing is held per instance. Loading another company overwrites
    /// each field that set_settings or set_defaults assigns.
    /// </summary>
    public class company_settings
    {
        /// <summary>
        /// Both set_settings overloads write this first, so it changes even when the load that
        /// follows fails. set_defaults leaves it alone, and save_settings does not put it in the
        /// XML.
        /// </summary>
        private static int _company = 0;
        /// <summary>
        /// Assigning here only stores the number. Unlike the settings property, it loads nothing
        /// and saves nothing.
        /// </summary>
        public static int company { get { return _company; } set { _company = value; } }

        /// <summary>
        /// The initialiser, the XML fallback and set_defaults all give "cost_price", so this text
        /// is the same before a load, after a missing element and after a reset. Loaded text is
        /// copied without being checked against any list of values.
        /// </summary>
        private static string _cal_avance_from = "cost_price";
        public static string cal_avance_from { get { return _cal_avance_from; } set { _cal_avance_from = value; } }

        /// <summary>
        /// The initialiser, a missing element, unparsable text and set_defaults all give 0, so a
        /// stored 0 looks the same as a failed parse.
        /// </summary>
        private static int _F5_searchtext_method = 0;
        public static int F5_searchtext_method { get { return _F5_searchtext_method; } set { _F5_searchtext_method = value; } }

        /// <summary>
        /// Holds false before a load and after a reset. Stored text other than "true" or "false",
        /// in any letter case, also loads as false.
        /// </summary>
        private static bool _F5_single_search_field = false;
        public static bool F5_single_search_field { get { return _F5_single_search_field; } set { _F5_single_search_field = value; } }

        /// <summary>
        /// Loaded as the element's text with no trimming or validation, like the other mobil_app_
        /// strings.
        /// </summary>
        private static string _mobil_app_provider = "";
        public static string mobil_app_provider { get { return _mobil_app_provider; } set { _mobil_app_provider = value; } }

        /// <summary>
        /// Saved and loaded under the element name mobil_app_auth_id. A missing element and an
        /// empty one both give "".
        /// </summary>
        private static string _mobil_app_auth_id = "";
        public static string mobil_app_auth_id { get { return _mobil_app_auth_id; } set { _mobil_app_auth_id = value; } }

        /// <summary>
        /// Parsed by bool.TryParse on load, so a stored "1" gives false.
        /// </summary>
        private static bool _mobil_app_status = false;
        public static bool mobil_app_status { get { return _mobil_app_status; } set { _mobil_app_status = value; } }

        /// <summary>
        /// Parsed with int.TryParse, which allows a leading sign and surrounding white space. " 5 "
        /// loads as 5, but "5.0" or a value past Int32.MaxValue such as "3000000000" loads as 0.
        /// </summary>
        private static int _mobil_app_auto_get_start = 0;
        public static int mobil_app_auto_get_start { get { return _mobil_app_auto_get_start; } set { _mobil_app_auto_get_start = value; } }

        /// <summary>
        /// Follows the same int rules as _mobil_app_auto_get_start: 0 from the initialiser, the
        /// fallback, the reset and any failed parse.
        /// </summary>
        private static int _mobil_app_auto_get_detail = 0;
        public static int mobil_app_auto_get_detail { get { return _mobil_app_auto_get_detail; } set { _mobil_app_auto_get_detail = value; } }

        /// <summary>
        /// Nothing here limits the range, so a negative number stored in the XML, such as "-3",
        /// loads as -3.
        /// </summary>
        private static int _mobil_app_get_days_back = 0;
        public static int mobil_app_get_days_back { get { return _mobil_app_get_days_back; } set { _mobil_app_get_days_back = value; } }

        /// <summary>
        /// Holds "" before any load, while a missing element and set_defaults both give
        /// "appendix_only". Code that reads it before the first load therefore sees a different
        /// value than after a reset.
        /// </summary>
        private static string _mobil_app_get_time_entries_lines = "";
        public static string mobil_app_get_time_entries_lines { get { return _mobil_app_get_time_entries_lines; } set { _mobil_app_get_time_entries_lines = value; } }

        /// <summary>
        /// The six mobil_app_data_ strings are each saved and loaded under their own element names
        /// as plain text.
        /// </summary>
        private static string _mobil_app_data_01 = "";
        public static string mobil_app_data_01 { get { return _mobil_app_data_01; } set { _mobil_app_data_01 = value; } }

        private static string _mobil_app_data_02 = "";
        public static string mobil_app_data_02 { get { return _mobil_app_data_02; } set { _mobil_app_data_02 = value; } }

        private static string _mobil_app_data_03 = "";
        public static string mobil_app_data_03 { get { return _mobil_app_data_03; } set { _mobil_app_data_03 = value; } }

        private static string _mobil_app_data_04 = "";
        public static string mobil_app_data_04 { get { return _mobil_app_data_04; } set { _mobil_app_data_04 = value; } }

        private static string _mobil_app_data_05 = "";
        public static string mobil_app_data_05 { get { return _mobil_app_data_05; } set { _mobil_app_data_05 = value; } }

        /// <summary>
        /// The initialiser "" matches set_defaults.
        /// </summary>
        private static string _mobil_app_data_06 = "";
        public static string mobil_app_data_06 { get { return _mobil_app_data_06; } set { _mobil_app_data_06 = value; } }

        /// <summary>
        /// Holds "" before any load, while the XML fallback and set_defaults both give "before".
        /// </summary>
        private static string _mobil_app_text_line_position = "";
        public static string mobil_app_text_line_position { get { return _mobil_app_text_line_position; } set { _mobil_app_text_line_position = value; } }

        /// <summary>
        /// The stored text is parsed by bool.TryParse on load, and the reset gives false.
        /// </summary>
        private static bool _mobil_app_info_text_line = false;
        public static bool mobil_app_info_text_line { get { return _mobil_app_info_text_line; } set { _mobil_app_info_text_line = value; } }

        /// <summary>
        /// Copied as stored text, and a missing element or a reset gives "".
        /// </summary>
        private static string _mobil_app_productname = "";
        public static string mobil_app_productname { get { return _mobil_app_productname; } set { _mobil_app_productname = value; } }

        /// <summary>
        /// Kept apart from the arkamobil_ fallback fields. Each pair has its own elements and loads
        /// on its own.
        /// </summary>
        private static string _mobil_app_fallback_customer = "";
        public static string mobil_app_fallback_customer { get { return _mobil_app_fallback_customer; } set { _mobil_app_fallback_customer = value; } }

        private static string _mobil_app_fallback_product = "";
        public static string mobil_app_fallback_product { get { return _mobil_app_fallback_product; } set { _mobil_app_fallback_product = value; } }

        /// <summary>
        /// Saved and loaded as element text, the same way as every other string here.
        /// </summary>
        private static string _arkamobil_username = "";
        public static string arkamobil_username { get { return _arkamobil_username; } set { _arkamobil_username = value; } }

        private static string _arkamobil_password = "";
        public static string arkamobil_password { get { return _arkamobil_password; } set { _arkamobil_password= value; } }

        /// <summary>
        /// set_settings does not read this and save_settings does not write it. A value assigned
        /// here lasts only while the process runs and is kept when another company's settings load.
        /// </summary>
        private static string _arkamobil_token = "";
        public static string arkamobil_token { get { return _arkamobil_token; } set { _arkamobil_token = value; } }

        /// <summary>
        /// Like the token, this is outside the load, save and reset paths, so only an assignment
        /// through its property changes it.
        /// </summary>
        private static string _arkamobil_employee = "";
        public static string arkamobil_employee { get { return _arkamobil_employee; } set { _arkamobil_employee = value; } }

        /// <summary>
        /// Loaded from the element arkamobil_fallback_customer, and reset to "".
        /// </summary>
        private static string _arkamobil_fallback_customer = "";
        public static string arkamobil_fallback_customer { get { return _arkamobil_fallback_customer; } set { _arkamobil_fallback_customer = value; } }

        private static string _arkamobil_fallback_product = "";
        public static string arkamobil_fallback_product { get { return _arkamobil_fallback_product; } set { _arkamobil_fallback_product = value; } }

        /// <summary>
        /// The only bool whose initialiser, XML fallback and reset are all true. Unparsable stored
        /// text still makes it false.
        /// </summary>
        private static bool _arkamobil_background_loop = true;
        public static bool arkamobil_background_loop { get { return _arkamobil_background_loop; } set { _arkamobil_background_loop = value; } }

        /// <summary>
        /// An int that is loaded through a local variable and int.TryParse, so "2a" gives 0.
        /// </summary>
        private static int _arkamobil_change_status_on_sync = 0;
        public static int arkamobil_change_status_on_sync { get { return _arkamobil_change_status_on_sync; } set { _arkamobil_change_status_on_sync = value; } }

        /// <summary>
        /// Loaded through a local variable like the two fields above, with false for a missing
        /// element, a failed parse and a reset.
        /// </summary>
        private static bool _arkamobil_timereg_description = false;
        public static bool arkamobil_timereg_description { get { return _arkamobil_timereg_description; } set { _arkamobil_timereg_description = value; } }



        /// <summary>
        /// Parsed by bool.TryParse on load, and reset to false.
        /// </summary>
        private static bool _doc_scan_status = false;
        public static bool doc_scan_status { get { return _doc_scan_status; } set { _doc_scan_status = value; } }

        /// <summary>
        /// Loaded as text with no check against known values. set_defaults clears it to "".
        /// </summary>
        private static string _doc_scan_provider = "";
        public static string doc_scan_provider { get { return _doc_scan_provider; } set { _doc_scan_provider = value; } }

        private static string _doc_scan_default_product = "";
        public static string doc_scan_default_product { get { return _doc_scan_default_product; } set { _doc_scan_default_product = value; } }

        /// <summary>
        /// The fourteen flags from here to _AO_assembly_lines are each saved and loaded under an
        /// element with their own name and parsed by bool.TryParse. Each is false in the
        /// initialiser, in the XML fallback and in set_defaults.
        /// </summary>
        private static bool _avance = false;
        public static bool avance { get { return _avance; } set { _avance = value; } }

        private static bool _avance_tab = false;
        public static bool avance_tab { get { return _avance_tab; } set { _avance_tab = value; } }

        /// <summary>
        /// This bool and the text "cost_price" in _cal_avance_from are separate values. Setting one
        /// does not change the other.
        /// </summary>
        private static bool _cost_price = false;
        public static bool cost_price { get { return _cost_price; } set { _cost_price = value; } }

        private static bool _cost_price_tab = false;
        public static bool cost_price_tab { get { return _cost_price_tab; } set { _cost_price_tab = value; } }

        private static bool _list_price = false;
        public static bool list_price { get { return _list_price; } set { _list_price = value; } }

        private static bool _list_price_tab = false;
        public static bool list_price_tab { get { return _list_price_tab; } set { _list_price_tab = value; } }

        private static bool _line_column_note = false;
        public static bool line_column_note { get { return _line_column_note; } set { _line_column_note = value; } }

        private static bool _line_column_note_tab = false;
        public static bool line_column_note_tab { get { return _line_column_note_tab; } set { _line_column_note_tab = value; } }

        private static bool _line_column_unit = false;
        public static bool line_column_unit { get { return _line_column_unit; } set { _line_column_unit = value; } }

        private static bool _line_column_unit_tab = false;
        public static bool line_column_unit_tab { get { return _line_column_unit_tab; } set { _line_column_unit_tab = value; } }

        /// <summary>
        /// The four AO_ flags follow the same pattern as the flags above. Nothing here makes one
        /// depend on another.
        /// </summary>
        private static bool _AO_description = false;
        public static bool AO_description { get { return _AO_description; } set { _AO_description = value; } }

        private static bool _AO_no_1_line = false;
        public static bool AO_no_1_line { get { return _AO_no_1_line; } set { _AO_no_1_line = value; } }

        private static bool _AO_files = false;
        public static bool AO_files { get { return _AO_files; } set { _AO_files = value; } }

        private static bool _AO_assembly_lines = false;
        public static bool AO_assembly_lines { get { return _AO_assembly_lines; } set { _AO_assembly_lines = value; } }

        // The doc_scan names of the document scan values (the elements save_settings writes)
        public static string doc_scan_email { get { return _paperflow_email; } set { _paperflow_email = value; } }
        /// <summary>
        /// These properties have no fields of their own. Each reads and writes a paperflow_ or
        /// ediva_ field, so assigning doc_scan_password also changes paperflow_password, and the
        /// reverse.
        /// </summary>
        public static string doc_scan_password { get { return _paperflow_password; } set { _paperflow_password = value; } }
        public static string doc_scan_auth_id { get { return _paperflow_auth_id; } set { _paperflow_auth_id = value; } }
        /// <summary>
        /// An int that shares its field with paperflow_organization. save_settings writes that
        /// field under the element name doc_scan_organization.
        /// </summary>
        public static int doc_scan_organization { get { return _paperflow_organization; } set { _paperflow_organization = value; } }
        /// <summary>
        /// The element and property names here drop "scan", so the load code looks for
        /// doc_start_char_order_reference and not doc_scan_start_char_order_reference.
        /// </summary>
        public static string doc_start_char_order_reference { get { return _paperflow_start_char_order_reference; } set { _paperflow_start_char_order_reference = value; } }
        public static string doc_split_char_order_reference { get { return _paperflow_split_char_order_reference; } set { _paperflow_split_char_order_reference = value; } }
        /// <summary>
        /// The four folder properties map onto the _ediva_ fields, and the saved element names are
        /// these doc_scan_ names.
        /// </summary>
        public static string doc_scan_import_folder { get { return _ediva_import_folder; } set { _ediva_import_folder = value; } }
        public static string doc_scan_document_folder { get { return _ediva_document_folder; } set { _ediva_document_folder = value; } }
        public static string doc_scan_after_loaded_folder { get { return _ediva_after_loaded_folder; } set { _ediva_after_loaded_folder = value; } }
        public static string doc_scan_export_folder { get { return _ediva_export_folder; } set { _ediva_export_folder = value; } }

        /// <summary>
        /// Saved and loaded under its own name, and reset to "".
        /// </summary>
        private static string _doc_scan_default_supplier = "";
        public static string doc_scan_default_supplier { get { return _doc_scan_default_supplier; } set { _doc_scan_default_supplier = value; } }

        /// <summary>
        /// Loaded from the element doc_scan_organization and not from one named
        /// paperflow_organization. Renaming either the element or the lookup breaks the round trip.
        /// </summary>
        private static int _paperflow_organization = 0;
        public static int paperflow_organization { get { return _paperflow_organization; } set { _paperflow_organization = value; } }

        /// <summary>
        /// Stored under doc_scan_email. The other paperflow_ strings below also use doc_scan_ or
        /// doc_ names in the XML.
        /// </summary>
        private static string _paperflow_email = "";
        public static string paperflow_email { get { return _paperflow_email; } set { _paperflow_email = value; } }

        private static string _paperflow_password = "";
        public static string paperflow_password { get { return _paperflow_password; } set { _paperflow_password = value; } }

        private static string _paperflow_auth_id = "";
        public static string paperflow_auth_id { get { return _paperflow_auth_id; } set { _paperflow_auth_id = value; } }

        private static string _paperflow_start_char_order_reference = "";
        public static string paperflow_start_char_order_reference { get { return _paperflow_start_char_order_reference; } set { _paperflow_start_char_order_reference = value; } }

        private static string _paperflow_split_char_order_reference = "";
        public static string paperflow_split_char_order_reference { get { return _paperflow_split_char_order_reference; } set { _paperflow_split_char_order_reference = value; } }

        /// <summary>
        /// The four _ediva_ folder paths are copied as text. Nothing here checks that the folders
        /// exist or changes their separators.
        /// </summary>
        private static string _ediva_import_folder = "";
        public static string ediva_import_folder { get { return _ediva_import_folder; } set { _ediva_import_folder = value; } }

        private static string _ediva_document_folder = "";
        public static string ediva_document_folder { get { return _ediva_document_folder; } set { _ediva_document_folder = value; } }

        private static string _ediva_after_loaded_folder = "";
        public static string ediva_after_loaded_folder { get { return _ediva_after_loaded_folder; } set { _ediva_after_loaded_folder = value; } }

        private static string _ediva_export_folder = "";
        public static string ediva_export_folder { get { return _ediva_export_folder; } set { _ediva_export_folder = value; } }

        /// <summary>
        /// Saved and loaded under its own name as plain element text, like the gln and cvr strings
        /// after it.
        /// </summary>
        private static string _idsolution_api_key = "";
        public static string idsolution_api_key { get { return _idsolution_api_key; } set { _idsolution_api_key = value; } }

        private static string _idsolution_gln = "";
        public static string idsolution_gln { get { return _idsolution_gln; } set { _idsolution_gln = value; } }

        private static string _idsolution_cvr = "";
        public static string idsolution_cvr { get { return _idsolution_cvr; } set { _idsolution_cvr = value; } }

        /// <summary>
        /// The four idsolution_ flags each default to false in all three places and are parsed by
        /// bool.TryParse.
        /// </summary>
        private static bool _idsolution_send_invoice = false;
        public static bool idsolution_send_invoice { get { return _idsolution_send_invoice; } set { _idsolution_send_invoice = value; } }

        private static bool _idsolution_send_pdf = false;
        public static bool idsolution_send_pdf { get { return _idsolution_send_pdf; } set { _idsolution_send_pdf = value; } }

        private static bool _idsolution_receive_invoice = false;
        public static bool idsolution_receive_invoice { get { return _idsolution_receive_invoice; } set { _idsolution_receive_invoice = value; } }

        private static bool _idsolution_line_description = false;
        public static bool idsolution_line_description { get { return _idsolution_line_description; } set { _idsolution_line_description = value; } }

        /// <summary>
        /// Used with the split field below. Both are loaded as text of any length and are not
        /// checked to be one character.
        /// </summary>
        private static string _idsolution_start_char_order_reference = "";
        public static string idsolution_start_char_order_reference { get { return _idsolution_start_char_order_reference; } set { _idsolution_start_char_order_reference = value; } }

        private static string _idsolution_split_char_order_reference = "";
        public static string idsolution_split_char_order_reference { get { return _idsolution_split_char_order_reference; } set { _idsolution_split_char_order_reference = value; } }

        /// <summary>
        /// With the field below, these are the only ints here whose default is not 0. The two
        /// values are used as stored and are not compared with each other.
        /// </summary>
        private static int _idsolution_status_get_purchase_order = 1000;
        public static int idsolution_status_get_purchase_order { get { return _idsolution_status_get_purchase_order; } set { _idsolution_status_get_purchase_order = value; } }

        private static int _idsolution_status_after_get_purchase_order = 1100;
        public static int idsolution_status_after_get_purchase_order { get { return _idsolution_status_after_get_purchase_order; } set { _idsolution_status_after_get_purchase_order = value; } }


        /// <summary>
        /// The clocking flags default to false everywhere and load through bool.TryParse.
        /// </summary>
        private static bool _clocking_active = false;
        public static bool clocking_active { get { return _clocking_active; } set { _clocking_active = value; } }

        /// <summary>
        /// Copied as stored element text, and reset to "".
        /// </summary>
        private static string _landaro_clocking_api_key = "";
        public static string landaro_clocking_api_key { get { return _landaro_clocking_api_key; } set { _landaro_clocking_api_key = value; } }

        private static bool _landaro_clocking_workorder_reg = false;
        public static bool landaro_clocking_workorder_reg { get { return _landaro_clocking_workorder_reg; } set { _landaro_clocking_workorder_reg = value; } }

        private static bool _landaro_clocking_workhour_reg = false;
        public static bool landaro_clocking_workhour_reg { get { return _landaro_clocking_workhour_reg; } set { _landaro_clocking_workhour_reg = value; } }



        /// <summary>
        /// Setting a company id loads that company's settings (set_settings). Typed object, as its
        /// setter would otherwise have the same signature as set_settings(int).
        /// </summary>
        public static object settings { set { set_settings((int)value); } }

        /// <summary>
        /// Loads this company's settings from its FIRMINFO record into the static fields. The
        /// record is looked up by Utilities.GlobalVar.ActiveId, while the company argument only
        /// sets _company. Any exception is logged here and not rethrown, so callers then see
        /// whatever values the fields held before.
        /// </summary>
        public static void set_settings(int company)
        {
            // The try covers opening the context, the query, the parse and, for an empty settings
            // column, the save that follows. Database errors from any of these end in the log call
            // below instead of reaching the caller.
            try
            {
                // Stored before the database is touched, so it holds the argument even if the
                // lookup throws.
                _company = company;

                // A new context is created for this call and disposed when the using block ends,
                // after the nested load has run.
                using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities contextStd = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                {
                    // FirstOrDefault returns null when no row matches. No ordering is given, so if
                    // several rows share the same Company, the database decides which one comes
                    // first.
                    var s_name = contextStd.FIRMINFO.Where(w => w.Company == Utilities.GlobalVar.ActiveId).FirstOrDefault();
                    // With no matching record nothing is saved; the fields are only reset to
                    // defaults.
                    if (s_name != null)
                    {
                        // The column text may be null or empty. In that case the two-argument
                        // overload resets the fields and saves them.
                        var xmlStr = s_name.settings;
                        // The second overload runs while this context is still open. When it
                        // saves, save_settings opens a context of its own and queries the record
                        // again.
                        set_settings(company, xmlStr);
                    }
                    else
                    { set_defaults(); }
                }
            }
            catch (Exception ex)
            {
                // The timestamp becomes part of the log name, so '/', ' ' and ':' are stripped
                // from the culture-dependent date text. For example, "3/14/2024 9:05:07 AM"
                // becomes "3_14_2024_90507_AM".
                Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "") + "", "company_settings.cs set_settings small (FULL)", ex, "");
            }
        }

        /// <summary>
        /// Fills the static fields from a settings XML string shaped like the one save_settings
        /// writes: a root element whose child "settings" holds one element per value. A null or
        /// empty string resets every field to its default and writes those defaults back to the
        /// database.
        /// </summary>
        public static void set_settings(int company, string xml_str)
        {
            // Stored before any check, so a null string or a failed parse still leaves _company
            // set to the argument.
            _company = company;
            // Only null and "" take the reset-and-save path. A string of spaces goes to Parse,
            // throws, and lands in the catch, which resets without saving.
            if (!string.IsNullOrEmpty(xml_str))
            {
                // The try covers parsing, the projection and every assignment. A failure part way
                // through therefore resets all fields, including those already set from this XML.
                try
                {
                    // Parse throws on malformed XML. The root's name is not checked, so a document
                    // with any root that holds a settings child loads the same as companyXml.
                    var xmlData = System.Xml.Linq.XElement.Parse(xml_str);


                    // Only the first "settings" child is read; any further ones are ignored. A
                    // missing element gets the fallback text after the ':', which then goes
                    // through the same TryParse as stored text. An element that is present but
                    // empty gives "", so a string field becomes empty and an int or bool field
                    // becomes 0 or false, not its default.
                    var xmlRes = xmlData.Elements("settings").Select(item_single => new
                    {
                        cal_avance_from = item_single.Element("cal_avance_from") != null ?
                        item_single.Element("cal_avance_from").Value : "cost_price",

                        F5_searchtext_method = item_single.Element("F5_searchtext_method") != null ?
                        item_single.Element("F5_searchtext_method").Value : "0",

                         F5_single_search_field = item_single.Element("F5_single_search_field") != null ?
                        item_single.Element("F5_single_search_field").Value : "false",


                        mobil_app_provider = item_single.Element("mobil_app_provider") != null ?
                        item_single.Element("mobil_app_provider").Value : "",

                        mobil_app_auth_id = item_single.Element("mobil_app_auth_id") != null ?
                        item_single.Element("mobil_app_auth_id").Value : "",

                        mobil_app_status = item_single.Element("mobil_app_status") != null ?
                        item_single.Element("mobil_app_status").Value : "false",

                        mobil_app_auto_get_start = item_single.Element("mobil_app_auto_get_start") != null ?
                        item_single.Element("mobil_app_auto_get_start").Value : "0",

                        mobil_app_auto_get_detail = item_single.Element("mobil_app_auto_get_detail") != null ?
                        item_single.Element("mobil_app_auto_get_detail").Value : "0",

                        mobil_app_get_days_back = item_single.Element("mobil_app_get_days_back") != null ?
                        item_single.Element("mobil_app_get_days_back").Value : "0",

                        mobil_app_get_time_entries_lines = item_single.Element("mobil_app_get_time_entries_lines") != null ?
                        item_single.Element("mobil_app_get_time_entries_lines").Value : "appendix_only",

                        mobil_app_data_01 = item_single.Element("mobil_app_data_01") != null ?
                        item_single.Element("mobil_app_data_01").Value : "",

                        mobil_app_data_02 = item_single.Element("mobil_app_data_02") != null ?
                        item_single.Element("mobil_app_data_02").Value : "",

                        mobil_app_data_03 = item_single.Element("mobil_app_data_03") != null ?
                        item_single.Element("mobil_app_data_03").Value : "",

                        mobil_app_data_04 = item_single.Element("mobil_app_data_04") != null ?
                        item_single.Element("mobil_app_data_04").Value : "",

                        mobil_app_data_05 = item_single.Element("mobil_app_data_05") != null ?
                        item_single.Element("mobil_app_data_05").Value : "",

                        mobil_app_data_06 = item_single.Element("mobil_app_data_06") != null ?
                        item_single.Element("mobil_app_data_06").Value : "00000000-0000-0000-0000-000000000000",

                        mobil_app_text_line_position = item_single.Element("mobil_app_text_line_position") != null ?
                        item_single.Element("mobil_app_text_line_position").Value : "before",

                         mobil_app_info_text_line = item_single.Element("mobil_app_info_text_line") != null ?
                        item_single.Element("mobil_app_info_text_line").Value : "false",

                         mobil_app_productname = item_single.Element("mobil_app_productname") != null ?
                        item_single.Element("mobil_app_productname").Value : "",

                        mobil_app_fallback_customer = item_single.Element("mobil_app_fallback_customer") != null ?
                        item_single.Element("mobil_app_fallback_customer").Value : "",

                        mobil_app_fallback_product = item_single.Element("mobil_app_fallback_product") != null ?
                        item_single.Element("mobil_app_fallback_product").Value : "",

                        arkamobil_username = item_single.Element("arkamobil_username") != null ?
                        item_single.Element("arkamobil_username").Value : "",

                         arkamobil_password = item_single.Element("arkamobil_password") != null ?
                        item_single.Element("arkamobil_password").Value : "",

                         arkamobil_fallback_customer = item_single.Element("arkamobil_fallback_customer") != null ?
                        item_single.Element("arkamobil_fallback_customer").Value : "",

                         arkamobil_fallback_product = item_single.Element("arkamobil_fallback_product") != null ?
                        item_single.Element("arkamobil_fallback_product").Value : "",

                         arkamobil_background_loop = item_single.Element("arkamobil_background_loop") != null ?
                        item_single.Element("arkamobil_background_loop").Value : "true",

                        arkamobil_change_status_on_sync = item_single.Element("arkamobil_change_status_on_sync") != null ?
                        item_single.Element("arkamobil_change_status_on_sync").Value : "0",


                        arkamobil_timereg_description = item_single.Element("arkamobil_timereg_description") != null ?
                        item_single.Element("arkamobil_timereg_description").Value : "false",



                        doc_scan_status = item_single.Element("doc_scan_status") != null ?
                        item_single.Element("doc_scan_status").Value : "false",

                        doc_scan_provider = item_single.Element("doc_scan_provider") != null ?
                        item_single.Element("doc_scan_provider").Value : "",


                        doc_scan_default_product = item_single.Element("doc_scan_default_product") != null ?
                        item_single.Element("doc_scan_default_product").Value : "",
                        avance = item_single.Element("avance") != null ?
                        item_single.Element("avance").Value : "false",
                        avance_tab = item_single.Element("avance_tab") != null ?
                        item_single.Element("avance_tab").Value : "false",
                        cost_price = item_single.Element("cost_price") != null ?
                        item_single.Element("cost_price").Value : "false",
                        cost_price_tab = item_single.Element("cost_price_tab") != null ?
                        item_single.Element("cost_price_tab").Value : "false",
                        list_price = item_single.Element("list_price") != null ?
                        item_single.Element("list_price").Value : "false",
                        list_price_tab = item_single.Element("list_price_tab") != null ?
                        item_single.Element("list_price_tab").Value : "false",
                        line_column_note = item_single.Element("line_column_note") != null ?
                        item_single.Element("line_column_note").Value : "false",
                        line_column_note_tab = item_single.Element("line_column_note_tab") != null ?
                        item_single.Element("line_column_note_tab").Value : "false",
                        line_column_unit = item_single.Element("line_column_unit") != null ?
                        item_single.Element("line_column_unit").Value : "false",
                        line_column_unit_tab = item_single.Element("line_column_unit_tab") != null ?
                        item_single.Element("line_column_unit_tab").Value : "false",
                        AO_description = item_single.Element("AO_description") != null ?
                        item_single.Element("AO_description").Value : "false",
                        AO_no_1_line = item_single.Element("AO_no_1_line") != null ?
                        item_single.Element("AO_no_1_line").Value : "false",
                        AO_files = item_single.Element("AO_files") != null ?
                        item_single.Element("AO_files").Value : "false",
                        AO_assembly_lines = item_single.Element("AO_assembly_lines") != null ?
                        item_single.Element("AO_assembly_lines").Value : "false",


                        doc_scan_default_supplier = item_single.Element("doc_scan_default_supplier") != null ?
                        item_single.Element("doc_scan_default_supplier").Value : "",


                         paperflow_organization = item_single.Element("doc_scan_organization") != null ?
                        item_single.Element("doc_scan_organization").Value : "0",

                         paperflow_email = item_single.Element("doc_scan_email") != null ?
                        item_single.Element("doc_scan_email").Value : "",

                         paperflow_password = item_single.Element("doc_scan_password") != null ?
                        item_single.Element("doc_scan_password").Value : "",

                         paperflow_auth_id = item_single.Element("doc_scan_auth_id") != null ?
                        item_single.Element("doc_scan_auth_id").Value : "",

                        paperflow_start_char_order_reference = item_single.Element("doc_start_char_order_reference") != null ?
                        item_single.Element("doc_start_char_order_reference").Value : "A",

                         paperflow_split_char_order_reference = item_single.Element("doc_split_char_order_reference") != null ?
                        item_single.Element("doc_split_char_order_reference").Value : "/",

                        doc_scan_import_folder = item_single.Element("doc_scan_import_folder") != null ?
                        item_single.Element("doc_scan_import_folder").Value : "",

                        doc_scan_document_folder = item_single.Element("doc_scan_document_folder") != null ?
                        item_single.Element("doc_scan_document_folder").Value : "",

                        doc_scan_after_loaded_folder = item_single.Element("doc_scan_after_loaded_folder") != null ?
                        item_single.Element("doc_scan_after_loaded_folder").Value : "",

                        doc_scan_export_folder = item_single.Element("doc_scan_export_folder") != null ?
                        item_single.Element("doc_scan_export_folder").Value : "",



                        idsolution_api_key = item_single.Element("idsolution_api_key") != null ?
                        item_single.Element("idsolution_api_key").Value : "",

                        idsolution_gln = item_single.Element("idsolution_gln") != null ?
                        item_single.Element("idsolution_gln").Value : "",


                        idsolution_cvr = item_single.Element("idsolution_cvr") != null ?
                        item_single.Element("idsolution_cvr").Value : "",


                        idsolution_send_invoice = item_single.Element("idsolution_send_invoice") != null ?
                        item_single.Element("idsolution_send_invoice").Value : "false",

                        idsolution_send_pdf = item_single.Element("idsolution_send_pdf") != null ?
                        item_single.Element("idsolution_send_pdf").Value : "false",

                        idsolution_receive_invoice = item_single.Element("idsolution_receive_invoice") != null ?
                        item_single.Element("idsolution_receive_invoice").Value : "false",

                        idsolution_line_description = item_single.Element("idsolution_line_description") != null ?
                        item_single.Element("idsolution_line_description").Value : "false",

                         idsolution_start_char_order_reference = item_single.Element("idsolution_start_char_order_reference") != null ?
                        item_single.Element("idsolution_start_char_order_reference").Value : "A",

                         idsolution_split_char_order_reference = item_single.Element("idsolution_split_char_order_reference") != null ?
                        item_single.Element("idsolution_split_char_order_reference").Value : "/",

                        idsolution_status_get_purchase_order = item_single.Element("idsolution_status_get_purchase_order") != null ?
                        item_single.Element("idsolution_status_get_purchase_order").Value : "1000",

                        idsolution_status_after_get_purchase_order = item_single.Element("idsolution_status_after_get_purchase_order") != null ?
                        item_single.Element("idsolution_status_after_get_purchase_order").Value : "1100",



                        clocking_active = item_single.Element("clocking_active") != null ?
                        item_single.Element("clocking_active").Value : "false",

                        landaro_clocking_api_key = item_single.Element("landaro_clocking_api_key") != null ?
                        item_single.Element("landaro_clocking_api_key").Value : "",

                        landaro_clocking_workorder_reg = item_single.Element("landaro_clocking_workorder_reg") != null ?
                        item_single.Element("landaro_clocking_workorder_reg").Value : "false",

                        landaro_clocking_workhour_reg = item_single.Element("landaro_clocking_workhour_reg") != null ?
                        item_single.Element("landaro_clocking_workhour_reg").Value : "false"

                    }).FirstOrDefault();

                    // A null result means the root had no "settings" child, so everything falls
                    // back to defaults.
                    if (xmlRes != null)
                    {
                        // From here on, each text value is copied straight into its field and each
                        // number or flag is parsed into it. The assignments do not depend on each
                        // other, so their order can change freely.
                        _cal_avance_from = xmlRes.cal_avance_from;

                        // TryParse writes straight into the field, and on failure it writes 0 or
                        // false, not the previous value or the default. For example, "1000x" for
                        // idsolution_status_get_purchase_order loads as 0, not 1000.
                        int.TryParse(xmlRes.F5_searchtext_method, out _F5_searchtext_method);

                        // bool.TryParse ignores case, so "True" written by XElement for a bool and
                        // "true" both load as true.
                        bool.TryParse(xmlRes.F5_single_search_field, out _F5_single_search_field);


                        // XElement.Value joins the text of all descendants, so an element that
                        // holds child markup loads as that markup's joined text.
                        _mobil_app_provider = xmlRes.mobil_app_provider;

                        _mobil_app_auth_id = xmlRes.mobil_app_auth_id;

                        // A stored "True" or "TRUE" gives true, and "1" or "yes" gives false.
                        bool.TryParse(xmlRes.mobil_app_status, out _mobil_app_status);

                        // int.TryParse uses the default integer styles here, so "+12" loads as 12
                        // and "1,000" loads as 0.
                        int.TryParse(xmlRes.mobil_app_auto_get_start, out _mobil_app_auto_get_start);

                        int.TryParse(xmlRes.mobil_app_auto_get_detail, out _mobil_app_auto_get_detail);

                        // Negative stored values pass through unchanged, for example "-7" gives
                        // -7.
                        int.TryParse(xmlRes.mobil_app_get_days_back, out _mobil_app_get_days_back);

                        // When the element is missing, this is "appendix_only", the same value
                        // set_defaults uses.
                        _mobil_app_get_time_entries_lines = xmlRes.mobil_app_get_time_entries_lines;


                        // The data strings are copied one to one, and an empty element gives "".
                        _mobil_app_data_01 = xmlRes.mobil_app_data_01;

                        _mobil_app_data_02 = xmlRes.mobil_app_data_02;

                        _mobil_app_data_03 = xmlRes.mobil_app_data_03;

                        _mobil_app_data_04 = xmlRes.mobil_app_data_04;

                        _mobil_app_data_05 = xmlRes.mobil_app_data_05;

                        // When the element is missing, this receives the all-zero GUID text, while
                        // set_defaults sets it to "".
                        _mobil_app_data_06 = xmlRes.mobil_app_data_06;

                        // A missing element gives "before", the same as set_defaults. Any other
                        // text is kept as stored.
                        _mobil_app_text_line_position = xmlRes.mobil_app_text_line_position;

                        // A missing element gives "false", so the flag stays off unless the XML
                        // says true.
                        bool.TryParse(xmlRes.mobil_app_info_text_line, out _mobil_app_info_text_line);

                        // Copied as stored text with no check.
                        _mobil_app_productname = xmlRes.mobil_app_productname;

                        // A missing element or an empty one gives "".
                        _mobil_app_fallback_customer = xmlRes.mobil_app_fallback_customer;

                        _mobil_app_fallback_product = xmlRes.mobil_app_fallback_product;
                        

                        // Credentials and fallbacks load as stored text, and an empty element
                        // clears the value.
                        _arkamobil_username = xmlRes.arkamobil_username;

                        _arkamobil_password = xmlRes.arkamobil_password;

                        // Filled from the arkamobil_ elements and not from the mobil_app_ ones,
                        // even where the values mean the same kind of thing.
                        _arkamobil_fallback_customer = xmlRes.arkamobil_fallback_customer;

                        _arkamobil_fallback_product = xmlRes.arkamobil_fallback_product;

                        // A local receives the parsed value before it is copied to the field. The
                        // result is the same as parsing into the field: unparsable text still
                        // gives false, not the true default.
                        bool _arkamobil_background_value;
                        bool.TryParse(xmlRes.arkamobil_background_loop, out _arkamobil_background_value);
                        _arkamobil_background_loop = _arkamobil_background_value;

                        // Follows the same pattern as the background flag: the local gets 0 on
                        // failure, so "2a" loads as 0.
                        int _arkamobil_phone_status_value;
                        int.TryParse(xmlRes.arkamobil_change_status_on_sync, out _arkamobil_phone_status_value);
                        _arkamobil_change_status_on_sync = _arkamobil_phone_status_value;

                        // Follows the same pattern again: text other than true or false, in any
                        // letter case, gives false.
                        bool _arkamobil_description_value;
                        bool.TryParse(xmlRes.arkamobil_timereg_description, out _arkamobil_description_value);
                        _arkamobil_timereg_description = _arkamobil_description_value;




                        // A missing element gives "false", so the field loads as false.
                        bool.TryParse(xmlRes.doc_scan_status, out _doc_scan_status);

                        // Copied as stored text, and a missing element gives "".
                        _doc_scan_provider = xmlRes.doc_scan_provider;

                        _doc_scan_default_product = xmlRes.doc_scan_default_product;
                        // bool.TryParse trims white space but accepts nothing except true or
                        // false. " true " loads as true, and "1" or "yes" loads as false.
                        bool.TryParse(xmlRes.avance, out _avance);
                        bool.TryParse(xmlRes.avance_tab, out _avance_tab);
                        bool.TryParse(xmlRes.cost_price, out _cost_price);
                        bool.TryParse(xmlRes.cost_price_tab, out _cost_price_tab);
                        bool.TryParse(xmlRes.list_price, out _list_price);
                        bool.TryParse(xmlRes.list_price_tab, out _list_price_tab);
                        bool.TryParse(xmlRes.line_column_note, out _line_column_note);
                        bool.TryParse(xmlRes.line_column_note_tab, out _line_column_note_tab);
                        bool.TryParse(xmlRes.line_column_unit, out _line_column_unit);
                        bool.TryParse(xmlRes.line_column_unit_tab, out _line_column_unit_tab);
                        bool.TryParse(xmlRes.AO_description, out _AO_description);
                        bool.TryParse(xmlRes.AO_no_1_line, out _AO_no_1_line);
                        bool.TryParse(xmlRes.AO_files, out _AO_files);
                        // This is the last of the fourteen flags. A new flag needs a field, a
                        // projection entry, an assignment here, a line in set_defaults and an
                        // element in save_settings, or it will not survive a save and reload.
                        bool.TryParse(xmlRes.AO_assembly_lines, out _AO_assembly_lines);

                        // Copied as stored text, and reset to "".
                        _doc_scan_default_supplier = xmlRes.doc_scan_default_supplier;

                        // The XML fallback is "0", which gives 0, the same as set_defaults.
                        int.TryParse(xmlRes.paperflow_organization, out _paperflow_organization);

                        // Read from doc_scan_email. The properties paperflow_email and
                        // doc_scan_email both return this field.
                        _paperflow_email = xmlRes.paperflow_email;

                        // Read from doc_scan_password, and also visible through that property.
                        _paperflow_password = xmlRes.paperflow_password;

                        // Read from doc_scan_auth_id into the field that doc_scan_auth_id returns.
                        _paperflow_auth_id = xmlRes.paperflow_auth_id;

                        // When the element is missing, this is "A" and the split character below
                        // is "/", while set_defaults sets both to "".
                        _paperflow_start_char_order_reference = xmlRes.paperflow_start_char_order_reference;

                        // A missing doc_split_char_order_reference element gives "/".
                        _paperflow_split_char_order_reference = xmlRes.paperflow_split_char_order_reference;


                        // The folder elements carry doc_scan_ names but fill the _ediva_ fields,
                        // so afterwards the doc_scan_ and ediva_ properties show the same paths.
                        _ediva_import_folder = xmlRes.doc_scan_import_folder;

                        _ediva_document_folder = xmlRes.doc_scan_document_folder;

                        _ediva_after_loaded_folder = xmlRes.doc_scan_after_loaded_folder;

                        _ediva_export_folder = xmlRes.doc_scan_export_folder;



                        // The three idsolution_ strings are copied as stored text with no format
                        // check.
                        _idsolution_api_key = xmlRes.idsolution_api_key;

                        _idsolution_gln = xmlRes.idsolution_gln;

                        _idsolution_cvr = xmlRes.idsolution_cvr;

                        // The four idsolution_ flags load through bool.TryParse and give false on
                        // any other text.
                        bool.TryParse(xmlRes.idsolution_send_invoice, out _idsolution_send_invoice);

                        bool.TryParse(xmlRes.idsolution_send_pdf, out _idsolution_send_pdf);

                        bool.TryParse(xmlRes.idsolution_receive_invoice, out _idsolution_receive_invoice);

                        bool.TryParse(xmlRes.idsolution_line_description, out _idsolution_line_description);

                        // A missing element gives "A" here, and "/" for the split field below,
                        // while set_defaults gives "" for both. A reset and a load from XML
                        // without these elements therefore leave different values.
                        _idsolution_start_char_order_reference = xmlRes.idsolution_start_char_order_reference;

                        _idsolution_split_char_order_reference = xmlRes.idsolution_split_char_order_reference;

                        // When these elements are missing, the fallbacks are 1000 and 1100, which
                        // match the field initialisers and set_defaults. An unparsable stored
                        // value still gives 0.
                        int.TryParse(xmlRes.idsolution_status_get_purchase_order, out _idsolution_status_get_purchase_order);

                        // Its fallback is "1100". Text such as "1,100" fails int.TryParse with the
                        // default styles and loads as 0.
                        int.TryParse(xmlRes.idsolution_status_after_get_purchase_order, out _idsolution_status_after_get_purchase_order);


                        // A missing element gives "false", and so does any text other than true or
                        // false.
                        bool.TryParse(xmlRes.clocking_active, out _clocking_active);

                        // Copied as stored text.
                        _landaro_clocking_api_key = xmlRes.landaro_clocking_api_key;

                        // The two registration flags parse the same way as clocking_active, each
                        // from its own element.
                        bool.TryParse(xmlRes.landaro_clocking_workorder_reg, out _landaro_clocking_workorder_reg);

                        bool.TryParse(xmlRes.landaro_clocking_workhour_reg, out _landaro_clocking_workhour_reg);


                    }
                    else
                    { set_defaults(); }
                }
                catch
                {
                    // Any failure while reading values resets everything to defaults without
                    // saving, so the stored XML is left unchanged.
                    set_defaults();
                }
            }
            else
            {
                // Defaults are written back at once, so the next load finds a complete settings
                // document.
                set_defaults();
                // Runs after set_defaults, so the saved XML holds the defaults. It sits outside
                // the try above, so a database error here reaches the caller of this overload, or
                // the log when the call comes from the one-argument overload.
                save_settings();
            }
        }

        /// <summary>
        /// Resets the fields that are loaded and saved to their fallback values. _company and the
        /// arkamobil token and employee fields are not touched.
        /// </summary>
        private static void set_defaults()
        {
            // Most values equal the XML fallbacks. The exceptions are _mobil_app_data_06 and the
            // four start and split order-reference strings, which become "" here.
            _cal_avance_from = "cost_price";

            _F5_searchtext_method = 0;

            _F5_single_search_field = false;


            _mobil_app_provider = "";

            _mobil_app_auth_id = "";

            _mobil_app_status = false;

            _mobil_app_auto_get_start = 0;

            _mobil_app_auto_get_detail = 0;

            _mobil_app_get_days_back = 0;

            // Differs from the field initialiser "", so after a reset this no longer matches its
            // value at start-up.
            _mobil_app_get_time_entries_lines = "appendix_only";

            _mobil_app_data_01 = "";

            _mobil_app_data_02 = "";

            _mobil_app_data_03 = "";

            _mobil_app_data_04 = "";

            _mobil_app_data_05 = "";

            _mobil_app_data_06 = "";

            // Holds "before" here but "" in the initialiser.
            _mobil_app_text_line_position = "before";

            _mobil_app_info_text_line = false;

            _mobil_app_productname = "";

            _mobil_app_fallback_customer = "";

            _mobil_app_fallback_product = "";


            _arkamobil_username = "";

            _arkamobil_password = "";

            _arkamobil_fallback_customer = "";

            _arkamobil_fallback_product = "";

            // The only flag that is reset to true.
            _arkamobil_background_loop = true;
            _arkamobil_change_status_on_sync = 0;
            _arkamobil_timereg_description = false;

            _doc_scan_status = false;

            _doc_scan_provider = "";

            _doc_scan_default_product = "";
            // The fourteen flags from here to _AO_assembly_lines all return to false.
            _avance = false;
            _avance_tab = false;
            _cost_price = false;
            _cost_price_tab = false;
            _list_price = false;
            _list_price_tab = false;
            _line_column_note = false;
            _line_column_note_tab = false;
            _line_column_unit = false;
            _line_column_unit_tab = false;
            _AO_description = false;
            _AO_no_1_line = false;
            _AO_files = false;
            _AO_assembly_lines = false;

            _doc_scan_default_supplier = "";

            // Resetting the shared field also resets doc_scan_organization, which reads it.
            _paperflow_organization = 0;

            _paperflow_email = "";

            _paperflow_password = "";

            _paperflow_auth_id = "";

            // Clearing this also clears doc_start_char_order_reference, which uses the same field.
            _paperflow_start_char_order_reference = "";

            _paperflow_split_char_order_reference = "";

            // These four also reset the doc_scan_ folder properties, which read the same fields.
            _ediva_import_folder = "";

            _ediva_document_folder = "";

            _ediva_after_loaded_folder = "";

            _ediva_export_folder = "";



            _idsolution_api_key = "";

            _idsolution_gln = "";

            _idsolution_cvr = "";

            _idsolution_send_invoice = false;

            _idsolution_send_pdf = false;

            _idsolution_receive_invoice = false;

            _idsolution_line_description = false;

            // The idsolution_ pair is cleared to "" here, unlike its XML fallbacks.
            _idsolution_start_char_order_reference = "";

            _idsolution_split_char_order_reference = "";

            // Restores the same values as the field initialisers, 1000 and 1100.
            _idsolution_status_get_purchase_order = 1000;

            _idsolution_status_after_get_purchase_order = 1100;


            _clocking_active = false;

            _landaro_clocking_api_key = "";

            _landaro_clocking_workorder_reg = false;

            // This is the last reset. Any new settings field needs its own line here, or a reset
            // leaves its old value.
            _landaro_clocking_workhour_reg = false;

        }

        /// <summary>
        /// Serialises the current static values into companyXml/settings and stores the result in
        /// the active company's FIRMINFO record. If no such record exists, nothing is written and
        /// no error is raised. Element names here are the contract with set_settings; order does
        /// not matter, because loading looks up elements by name.
        /// </summary>
        public static void save_settings()
        {
            // XElement writes ints in invariant form and bools as "true"/"false", which the
            // int.TryParse and bool.TryParse calls on load read back unchanged.
            System.Xml.Linq.XElement xSettings =
                new System.Xml.Linq.XElement("companyXml",
                new System.Xml.Linq.XElement("settings",
                    new System.Xml.Linq.XElement("cal_avance_from", cal_avance_from),
                    new System.Xml.Linq.XElement("F5_searchtext_method", F5_searchtext_method),
                    new System.Xml.Linq.XElement("F5_single_search_field", F5_single_search_field),

                    new System.Xml.Linq.XElement("mobil_app_provider", mobil_app_provider),
                    new System.Xml.Linq.XElement("mobil_app_auth_id", mobil_app_auth_id),
                    new System.Xml.Linq.XElement("mobil_app_status", mobil_app_status),
                    new System.Xml.Linq.XElement("mobil_app_auto_get_start", mobil_app_auto_get_start),
                    new System.Xml.Linq.XElement("mobil_app_auto_get_detail", mobil_app_auto_get_detail),
                    new System.Xml.Linq.XElement("mobil_app_get_days_back", mobil_app_get_days_back),
                    new System.Xml.Linq.XElement("mobil_app_get_time_entries_lines", mobil_app_get_time_entries_lines),
                    new System.Xml.Linq.XElement("mobil_app_data_01", mobil_app_data_01),
                    new System.Xml.Linq.XElement("mobil_app_data_02", mobil_app_data_02),
                    new System.Xml.Linq.XElement("mobil_app_data_03", mobil_app_data_03),
                    new System.Xml.Linq.XElement("mobil_app_data_04", mobil_app_data_04),
                    new System.Xml.Linq.XElement("mobil_app_data_05", mobil_app_data_05),
                    new System.Xml.Linq.XElement("mobil_app_data_06", mobil_app_data_06),
                    new System.Xml.Linq.XElement("mobil_app_text_line_position", mobil_app_text_line_position),
                    new System.Xml.Linq.XElement("mobil_app_info_text_line", mobil_app_info_text_line),
                    new System.Xml.Linq.XElement("mobil_app_productname", mobil_app_productname),
                    new System.Xml.Linq.XElement("mobil_app_fallback_customer", mobil_app_fallback_customer),
                    new System.Xml.Linq.XElement("mobil_app_fallback_product", mobil_app_fallback_product),


                    new System.Xml.Linq.XElement("arkamobil_username", arkamobil_username),
                    new System.Xml.Linq.XElement("arkamobil_password", arkamobil_password),
                    new System.Xml.Linq.XElement("arkamobil_fallback_customer", arkamobil_fallback_customer),
                    new System.Xml.Linq.XElement("arkamobil_fallback_product", arkamobil_fallback_product),
                    new System.Xml.Linq.XElement("arkamobil_background_loop", arkamobil_background_loop),
                    new System.Xml.Linq.XElement("arkamobil_change_status_on_sync", arkamobil_change_status_on_sync),
                    new System.Xml.Linq.XElement("arkamobil_timereg_description", arkamobil_timereg_description),


                    new System.Xml.Linq.XElement("doc_scan_provider", doc_scan_provider),
                    new System.Xml.Linq.XElement("doc_scan_status", doc_scan_status),
                    new System.Xml.Linq.XElement("doc_scan_default_product", doc_scan_default_product),
                    new System.Xml.Linq.XElement("avance", avance),
                    new System.Xml.Linq.XElement("avance_tab", avance_tab),
                    new System.Xml.Linq.XElement("cost_price", cost_price),
                    new System.Xml.Linq.XElement("cost_price_tab", cost_price_tab),
                    new System.Xml.Linq.XElement("list_price", list_price),
                    new System.Xml.Linq.XElement("list_price_tab", list_price_tab),
                    new System.Xml.Linq.XElement("line_column_note", line_column_note),
                    new System.Xml.Linq.XElement("line_column_note_tab", line_column_note_tab),
                    new System.Xml.Linq.XElement("line_column_unit", line_column_unit),
                    new System.Xml.Linq.XElement("line_column_unit_tab", line_column_unit_tab),
                    new System.Xml.Linq.XElement("AO_description", AO_description),
                    new System.Xml.Linq.XElement("AO_no_1_line", AO_no_1_line),
                    new System.Xml.Linq.XElement("AO_files", AO_files),
                    new System.Xml.Linq.XElement("AO_assembly_lines", AO_assembly_lines),
                    new System.Xml.Linq.XElement("doc_scan_default_supplier", doc_scan_default_supplier),
                    new System.Xml.Linq.XElement("doc_scan_organization", paperflow_organization),
                    new System.Xml.Linq.XElement("doc_scan_email", paperflow_email),
                    new System.Xml.Linq.XElement("doc_scan_password", paperflow_password),
                    new System.Xml.Linq.XElement("doc_scan_auth_id", paperflow_auth_id),
                    new System.Xml.Linq.XElement("doc_start_char_order_reference", paperflow_start_char_order_reference),
                    new System.Xml.Linq.XElement("doc_split_char_order_reference", paperflow_split_char_order_reference),
                    new System.Xml.Linq.XElement("doc_scan_import_folder", ediva_import_folder),
                    new System.Xml.Linq.XElement("doc_scan_document_folder", ediva_document_folder),
                    new System.Xml.Linq.XElement("doc_scan_after_loaded_folder", ediva_after_loaded_folder),
                    new System.Xml.Linq.XElement("doc_scan_export_folder", ediva_export_folder),




                    new System.Xml.Linq.XElement("idsolution_api_key", idsolution_api_key),
                    new System.Xml.Linq.XElement("idsolution_gln", idsolution_gln),
                    new System.Xml.Linq.XElement("idsolution_cvr", idsolution_cvr),
                    new System.Xml.Linq.XElement("idsolution_send_invoice", idsolution_send_invoice),
                    new System.Xml.Linq.XElement("idsolution_send_pdf", idsolution_send_pdf),
                    new System.Xml.Linq.XElement("idsolution_receive_invoice", idsolution_receive_invoice),
                    new System.Xml.Linq.XElement("idsolution_line_description", idsolution_line_description),
                    new System.Xml.Linq.XElement("idsolution_start_char_order_reference", idsolution_start_char_order_reference),
                    new System.Xml.Linq.XElement("idsolution_split_char_order_reference", idsolution_split_char_order_reference),
                    new System.Xml.Linq.XElement("idsolution_status_get_purchase_order", idsolution_status_get_purchase_order),
                    new System.Xml.Linq.XElement("idsolution_status_after_get_purchase_order", idsolution_status_after_get_purchase_order),


                    new System.Xml.Linq.XElement("clocking_active", clocking_active),
                    new System.Xml.Linq.XElement("landaro_clocking_api_key", landaro_clocking_api_key),
                    new System.Xml.Linq.XElement("landaro_clocking_workorder_reg", landaro_clocking_workorder_reg),
                    new System.Xml.Linq.XElement("landaro_clocking_workhour_reg", landaro_clocking_workhour_reg)

                    ));

            // xSettings is built from the properties before the database is opened. A null string
            // gives an empty element, because XElement ignores null content, so it loads back as
            // "".
            using (Landaro.Utilities.EF.LandaroStdDirectoriesEntities contextStd = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Landaro.Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // The record is chosen by GlobalVar.ActiveId, not by _company.
                var s_name = contextStd.FIRMINFO.Where(w => w.Company == Utilities.GlobalVar.ActiveId).FirstOrDefault();

                // The context tracks the loaded entity, so changing its settings property below is
                // enough for SaveChanges to send an update.
                if (s_name != null)
                {
                    // The whole settings column is replaced, so elements that this method does not
                    // write are dropped from the stored XML.
                    s_name.settings = xSettings.ToString();
                    // Exceptions from SaveChanges are not caught here. They reach the caller, or
                    // the log in set_settings when the save came from a load with an empty column.
                    contextStd.SaveChanges();
                }
            }
        }


    }
}
