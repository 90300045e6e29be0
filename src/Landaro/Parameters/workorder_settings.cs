/*
 * Keeps one company's and user's work-order settings in static fields, loaded from and saved to an
 * XML text in a parameters row. get_settings_with_db_conn reads through db_conn and falls back
 * from the user's row to the company-wide row, while set_settings reads through Entity Framework
 * and takes only the exact user's row. Both query the first settings/general element, turn each
 * child's text into a field, and call set_defaults when no row or text exists or the read throws.
 * save_settings writes the properties under the same element names and updates or inserts the row,
 * so load the target company before changing and saving.
 */
using Landaro.DAL;
using Landaro.Utilities.EF;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Landaro.Parameters
{
    /// <summary>
    /// Holds every work-order setting in static fields, so all callers in the process share one
    /// set. Each load or save replaces company, user and values for everyone, and a load for one
    /// company changes what code working on another company reads.
    /// </summary>
    public class workorder_settings
    {
        /// <summary>
        /// The constructor holds no state. All members are static, so creating an instance neither
        /// loads settings nor isolates them from other callers.
        /// </summary>
        public workorder_settings()
        {
        }

        //General_data
        static readonly string _parmName = "workorder_settings";
        /// <summary>
        /// Every load and save writes this before any lookup, and the row queries use it as the
        /// company filter. After a load it names the company whose values the fields hold, until
        /// the company property or another load or save changes it.
        /// </summary>
        static int _company = 0;
        /// <summary>
        /// The user id that was asked for. get_settings_with_db_conn keeps the caller's id here
        /// even when the values came from the company-wide row stored under 0, so this does not
        /// tell which row was actually read.
        /// </summary>
        static int _user_id = 0;
        /// <summary>
        /// Written to c_by/m_by when saving. It stays 1 until get_settings,
        /// get_settings_with_db_conn or save_settings supplies a user; set_settings never changes
        /// it.
        /// </summary>
        static int _current_UserId = 1;

        /// <summary>
        /// Holds the parameters table from the last get_settings_with_db_conn call, either the
        /// user's row or the company-wide fallback. It is replaced on every call.
        /// </summary>
        private static DataTable dt_settings = new DataTable();
        /// <summary>
        /// set_defaults never assigns the two art flags. When a load ends in defaults they keep the
        /// value from the last successful load, or false from these initializers before any load.
        /// Both loaders still read them, with false as the fallback for a missing element.
        /// </summary>
        private static bool _art_field = false;
        private static bool _art_field_tab = false;

        /// <summary>
        /// Most settings come in pairs: a flag and the same name with _tab. Each flag of a pair has
        /// its own element, fallback and default, so one can be true while the other is false.
        /// Nothing here keeps them in step.
        /// </summary>
        private static bool _description_field = true;
        private static bool _description_field_tab = true;
        private static bool _line_column_note = true;
        /// <summary>
        /// This pair is split: the note flag starts true and its _tab flag false. set_defaults and
        /// both loader fallbacks keep the same split.
        /// </summary>
        private static bool _line_column_note_tab = false;

        /// <summary>
        /// Quantity and its _tab flag start true in the initializer, the loader fallbacks and
        /// set_defaults alike.
        /// </summary>
        private static bool _quantity_field = true;
        private static bool _quantity_field_tab = true;
        private static bool _line_column_unit = false;
        private static bool _line_column_unit_tab = false;

        /// <summary>
        /// The location and list-price pairs start false and the cost-price pair true. The loader
        /// fallbacks and set_defaults agree with these initializers.
        /// </summary>
        private static bool _location_field = false;
        private static bool _location_field_tab = false;
        private static bool _cost_price = true;
        private static bool _cost_price_tab = true;
        private static bool _list_price = false;
        private static bool _list_price_tab = false;

        private static bool _avance = true;
        private static bool _avance_tab = true;
        /// <summary>
        /// The price and discount pairs start true in all three places that define defaults.
        /// </summary>
        private static bool _price_field = true;
        private static bool _price_field_tab = true;
        private static bool _discount_field = true;
        private static bool _discount_field_tab = true;

        /// <summary>
        /// These two are written and read under the shorter element names linedate_tab and
        /// linetype_tab. Renaming the field, the property or the element on one side only would
        /// make every saved value load as the fallback true.
        /// </summary>
        private static bool _linedate_field_tab = true;
        private static bool _linetype_field_tab = true;

        /// <summary>
        /// An int that is 0 in its initializer, in both loader fallbacks and in set_defaults. It is
        /// saved through XElement as plain digits and read back with Int32.TryParse, so a stored
        /// "3" reloads as 3 and "3.0" as 0.
        /// </summary>
        private static int _calc_distribution_DB_DG_From = 0;
        /// <summary>
        /// The dimensions pair and the eight flags after it start false. Both loader fallbacks and
        /// set_defaults also give false, so all three sources agree for them.
        /// </summary>
        private static bool _dimensions_field = false;
        private static bool _dimensions_field_tab = false;

        private static bool _batch_no_field = false;
        private static bool _batch_no_field_tab = false;
        private static bool _serie_no_field = false;
        private static bool _serie_no_field_tab = false;
        private static bool _est_work_hours_pct_field = false;
        private static bool _est_work_hours_pct_field_tab = false;
        private static bool _sub_wo_status_field = false;
        private static bool _sub_wo_status_field_tab = false;

        /// <summary>
        /// The invoice method is 2 in all three default sources. Only the number is kept: this
        /// class gives it no meaning and accepts any int from the property or from the stored text.
        /// </summary>
        private static int _wo_invoice_method = 2;
        /// <summary>
        /// Of the six prompt flags only description and zero-invoice start true, and the loader
        /// fallbacks and set_defaults match that.
        /// </summary>
        private static bool _wo_prompt_description = true;
        private static bool _wo_prompt_files = false;
        private static bool _wo_prompt_zeroinvoice = true;
        private static bool _wo_prompt_no_1_line = false;
        private static bool _wo_prompt_assembly_lines = false;
        private static bool _wo_prompt_assembly_service_lines = false;
        /// <summary>
        /// The assembly service product and text are free text and start empty in every default
        /// source. Neither loader checks what the product text refers to.
        /// </summary>
        private static string _wo_prompt_assembly_service_product = "";
        private static string _wo_prompt_assembly_service_text = "";

        //prompt parms
        private static string _wo_prompt_line_description = "ArbejdsordreNr. [ArbejdsordreNr]" + Environment.NewLine + "Opgavebeskrivelse: " + Environment.NewLine + "[Beskrivelse]";

        //mobil
        private static bool _set_mobile_at_create = false;
        /// <summary>
        /// The two create flags start false in every default source and are stored as separate
        /// elements.
        /// </summary>
        private static bool _set_clocking_at_create = false;
        /// <summary>
        /// This flag and _set_new_line_date_from_head further down are stored and loaded
        /// independently, and nothing here keeps both from being true at once.
        /// </summary>
        private static bool _set_new_line_date_from_line_over = false;

        //reeft
        private static string _wo_landaro_2_reeft_folder = "";
        /// <summary>
        /// The five check flags below start false everywhere. Each element name equals its property
        /// name, so a rename on one side only turns every saved value into the fallback false.
        /// </summary>
        private static bool _tjek_for_work_task_type_by_end = false;
        private static bool _check_for_dimension_by_end = false;
        private static bool _check_for_customer_ref_by_end = false;
        private static bool _check_for_description_by_end = false;
        private static bool _check_for_our_ref_by_end = false;
        /// <summary>
        /// The mobile update flag starts true and its message flag false in all three default
        /// sources. The two are stored and parsed separately.
        /// </summary>
        private static bool _update_wo_mobile_by_save = true;
        private static bool _update_wo_mobile_by_save_message = false;

        /// <summary>
        /// Default working window is 7 to 16. No shown code checks that start is before end.
        /// </summary>
        private static int _wo_start_time = 7;
        private static int _wo_end_time = 16;
        /// <summary>
        /// Duration, delivery-date and start-calc values are 1 in all three default sources. 0 and
        /// negative numbers are kept as read, and only text that fails to parse gives 0.
        /// </summary>
        private static int _wo_duration = 1;
        private static int _wo_calc_delivery_date = 1;
        private static int _wo_date_start_calc_type = 1;
        /// <summary>
        /// Only the second responsible flag starts true. The two are parsed separately, so a stored
        /// row can turn on both.
        /// </summary>
        private static bool _wo_reeft_always_responsible = false;
        private static bool _wo_reeft_responsible_when_only = true;

        private static string _wo_reeft_2_landaro_folder = "";
        private static bool _wo_reeft_2_landaro_comment = false;
        private static bool _wo_reeft_2_landaro_product_description = false;
        private static int _wo_reeft_to_landaro_create_user = 1;
        /// <summary>
        /// The lock flag starts true. A missing element gives true, and a stored value that is not
        /// a boolean gives false.
        /// </summary>
        private static bool _wo_reeft_edi_line_is_locked = true;
        /// <summary>
        /// The default text "xx" appears in the initializer, in both loader fallbacks and in
        /// set_defaults. The flag declared next starts false and is stored separately from this
        /// text.
        /// </summary>
        private static string _wo_reeft_pulje_job_user_text = "xx";
        private static bool _wo_reeft_pulje_job_user = false;
        private static bool _wo_reeft_send_edi_line = false;
        /// <summary>
        /// The two logging flags are independent: the detail flag can load true while the plain one
        /// is false.
        /// </summary>
        private static bool _wo_reeft_logging_enable = false;
        private static bool _wo_reeft_detail_logging_enable = false;
        /// <summary>
        /// Starts false in every default source, like the send flag above it.
        /// </summary>
        private static bool _wo_reeft_item_non_active = false;

        private static string _wo_reeft_default_debitor = "";
        private static int _wo_reeft_send_status_less_than_or_equal_to = 1;

        /// <summary>
        /// For the flags from here down to _wo_upd_totals, the initializer, both loader fallbacks
        /// and set_defaults all give the same value. For these, the value before the first load
        /// equals the value after a fallback.
        /// </summary>
        private static bool _wo_titel_to_text2 = false;
        private static bool _ctrl_n_pop_up_automatic_text_line = true;
        private static bool _ctrl_n_pop_up_automatic_other_line = false;
        private static bool _wo_startdate_service_back_from_now = true;
        private static bool _set_new_line_date_from_head = false;
        private static bool _select_all_employees_on_create = false;
        private static bool _select_responsible_on_create = false;
        private static bool _wo_upd_list = true;
        private static bool _wo_upd_totals = true;

        /// <summary>
        /// An int that is 2 in every default source; unparsable stored text gives 0.
        /// </summary>
        private static int _wo_emp_draft_refrence_type = 2;
        /// <summary>
        /// The list starts empty. A load with an empty element keeps whatever list was there
        /// before.
        /// </summary>
        private static List<Int32> _wo_emp_book_to_companies = new List<Int32>();
        /// <summary>
        /// Three defaults differ here. This initializer ends with a space after "||", the loaders'
        /// fallback for a missing element ends at "||", and set_defaults gives "". Which one a
        /// caller sees depends on the path that ran last.
        /// </summary>
        private static string _wo_emp_description_tags_01 = "Udført den [StartDato] af [Medarb.Vare]  || ";
        /// <summary>
        /// The second tag text is "[Medarb.Ini]" in the initializer, both loader fallbacks and
        /// set_defaults alike.
        /// </summary>
        private static string _wo_emp_description_tags_02 = "[Medarb.Ini]";
        /// <summary>
        /// Holds 0 until a load. set_defaults and the loader fallback both give 0.25.
        /// </summary>
        private static decimal _wo_emp_time_roundup = 0M;

        private static string _wo_calendar_employee_removed = "";
        private static bool _wo_calendar_service_appointment = false;

        /// <summary>
        /// Starts true and is restored to true by set_defaults and by both loader fallbacks.
        /// </summary>
        private static bool _wo_product_lines_auto_complete = true;

        /// <summary>
        /// The master profit flag and the four per-kind flags below are stored side by side. This
        /// class never combines them, so a per-kind flag can load true while the master flag is
        /// false.
        /// </summary>
        private static bool _wo_use_calc_line_profit = false;
        private static string _wo_calc_line_profit_price_type = "cost_price";
        /// <summary>
        /// Each profit percentage starts at 0.00m. Loads cap it at 999 and save_settings caps what
        /// it writes, but the property does not. Setting 1200 keeps 1200 in memory, the saved XML
        /// holds 999, and the next load gives 999.
        /// </summary>
        private static decimal _wo_calc_line_profit_product = 0.00m;
        private static bool _wo_use_calc_line_profit_product = false;
        private static decimal _wo_calc_line_profit_services = 0.00m;
        private static bool _wo_use_calc_line_profit_services = false;
        private static decimal _wo_calc_line_profit_collection = 0.00m;
        private static bool _wo_use_calc_line_profit_collection = false;
        private static decimal _wo_calc_line_profit_BOM = 0.00m;
        private static bool _wo_use_calc_line_profit_BOM = false;

        /// <summary>
        /// The booking flags default to true, except the reopen flag, which defaults to false, in
        /// all three default sources.
        /// </summary>
        private static bool _wo_booked_lines_in_period = true;
        private static bool _wo_not_booked_outside_period = true;
        private static bool _wo_booked_wo_lines_to_work_order = true;
        private static bool _wo_booked_wo_lines_allow_when_closed = true;
        private static bool _wo_booked_wo_lines_reopen_wo = false;

        /// <summary>
        /// Surcharge product and text start empty. A percentage can be loaded or set with no
        /// product text; nothing here checks that the three fields of a surcharge fit together.
        /// </summary>
        private static string _wo_product_surcharge_product = "";
        private static string _wo_product_surcharge_text = "";
        private static decimal _wo_product_surcharge_pct = 0m;
        private static string _wo_service_surcharge_product = "";
        private static string _wo_service_surcharge_text = "";
        private static decimal _wo_service_surcharge_pct = 0m;

        /// <summary>
        /// Maps each work-order state to an int. Several states share 1 by default.
        /// </summary>
        private static int _wo_orderflow_status_created = 0;
        private static int _wo_orderflow_status_planned = 1;
        private static int _wo_orderflow_status_in_progress = 1;
        private static int _wo_orderflow_status_awaiting = 1;
        private static int _wo_orderflow_status_postponed = 1;
        private static int _wo_orderflow_status_done = 2;
        /// <summary>
        /// The line-break and line-import flags start false in every default source.
        /// </summary>
        private static bool _wo_booked_LineBreak_DescriptionLine = false;
        private static bool _wo_LineImport = false;
        /// <summary>
        /// Starts true, and stays true after set_defaults and for a missing element, unlike
        /// _wo_apacta_background_import below it.
        /// </summary>
        private static bool _wo_to_so_background = true;
        private static bool _wo_apacta_background_import = true;
        /// <summary>
        /// 0 in every default source. Any integer read from the row or set through the property is
        /// kept.
        /// </summary>
        private static int _wo_apacta_background_userid = 0;

        /// <summary>
        /// Loads through Entity Framework rather than db_conn. It reads only the row for this exact
        /// company and user, applies its XML, and falls back to defaults when there is no row, when
        /// the XML text is empty, or when reading fails.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            // Company and user are stored before the lookup, so they change even when the load
            // ends in defaults.
            _company = company_parm;
            // An exception from building the context or running the query below is outside the
            // try. It reaches the caller with company and user already changed and every other
            // field untouched.
            _user_id = _userId;

            // The context uses the connection string that EF_Tools.ChangeConnStr returns for this
            // entry name. The using block disposes it on every path, including the set_defaults
            // branches.
            using (LandaroStdDirectoriesEntities context_edi = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // This matches only the exact user id given. Unlike get_settings_with_db_conn,
                // there is no fallback to the company-wide row with user id 0: a user without
                // their own row gets defaults.
                var qry_parmset = context_edi.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId).FirstOrDefault();
                // No row for this exact company and user means defaults, not the company-wide
                // settings.
                if (qry_parmset != null)
                {
                    // On this path the XML text comes from the entity's ParmIniFile property. A
                    // null there is caught by the IsNullOrEmpty test below.
                    string ls_xmlData = qry_parmset.ParmIniFile;
                    // An empty ParmIniFile counts the same as no row.
                    if (!String.IsNullOrEmpty(ls_xmlData))
                    {
                        // Parsing sits inside the try as well, so malformed XML makes
                        // XElement.Parse throw and also ends in set_defaults.
                        try
                        {
                            // XElement.Parse returns the root element. Its own name is never
                            // checked, so a root with any name is accepted as long as it has
                            // settings and general children.
                            XElement xdoc = XElement.Parse(ls_xmlData);
                            // FirstOrDefault takes only the first general element, so any further
                            // ones are ignored. Each field reads its element's text, or the
                            // fallback text when the element is absent.
                            var general_setting = (from item_general in xdoc.Elements("settings").Elements("general")
                                                   select new
                                                   {
                                                       // A missing element yields this fallback text, which
                                                       // then goes through the same parse as stored text.
                                                       // An element present but empty yields "", which
                                                       // parses to 0 or false.
                                                       calc_distribution_DB_DG_From = item_general.Element("calc_distribution_DB_DG_From") != null ? item_general.Element("calc_distribution_DB_DG_From").Value : "0",
                                                       art_field = item_general.Element("art_field") != null ? item_general.Element("art_field").Value : "false",
                                                       art_field_tab = item_general.Element("art_field_tab") != null ? item_general.Element("art_field_tab").Value : "false",
                                                       description_field = item_general.Element("description_field") != null ? item_general.Element("description_field").Value : "true",
                                                       description_field_tab = item_general.Element("description_field_tab") != null ? item_general.Element("description_field_tab").Value : "true",
                                                       line_column_unit = item_general.Element("line_column_unit") != null ? item_general.Element("line_column_unit").Value : "false",
                                                       line_column_unit_tab = item_general.Element("line_column_unit_tab") != null ? item_general.Element("line_column_unit_tab").Value : "false",
                                                       quantity_field = item_general.Element("quantity_field") != null ? item_general.Element("quantity_field").Value : "true",
                                                       quantity_field_tab = item_general.Element("quantity_field_tab") != null ? item_general.Element("quantity_field_tab").Value : "true",
                                                       line_column_note = item_general.Element("line_column_note") != null ? item_general.Element("line_column_note").Value : "true",
                                                       line_column_note_tab = item_general.Element("line_column_note_tab") != null ? item_general.Element("line_column_note_tab").Value : "false",
                                                       location_field = item_general.Element("location_field") != null ? item_general.Element("location_field").Value : "false",
                                                       location_field_tab = item_general.Element("location_field_tab") != null ? item_general.Element("location_field_tab").Value : "false",
                                                       cost_price = item_general.Element("cost_price") != null ? item_general.Element("cost_price").Value : "true",
                                                       cost_price_tab = item_general.Element("cost_price_tab") != null ? item_general.Element("cost_price_tab").Value : "true",
                                                       list_price = item_general.Element("list_price") != null ? item_general.Element("list_price").Value : "false",
                                                       list_price_tab = item_general.Element("list_price_tab") != null ? item_general.Element("list_price_tab").Value : "false",
                                                       avance = item_general.Element("avance") != null ? item_general.Element("avance").Value : "true",
                                                       avance_tab = item_general.Element("avance_tab") != null ? item_general.Element("avance_tab").Value : "false",
                                                       price_field = item_general.Element("price_field") != null ? item_general.Element("price_field").Value : "true",
                                                       price_field_tab = item_general.Element("price_field_tab") != null ? item_general.Element("price_field_tab").Value : "true",
                                                       discount_field = item_general.Element("discount_field") != null ? item_general.Element("discount_field").Value : "true",
                                                       discount_field_tab = item_general.Element("discount_field_tab") != null ? item_general.Element("discount_field_tab").Value : "true",
                                                       wo_invoice_method = item_general.Element("wo_invoice_method") != null ? item_general.Element("wo_invoice_method").Value : "2",
                                                       wo_prompt_description = item_general.Element("wo_prompt_description") != null ? item_general.Element("wo_prompt_description").Value : "true",
                                                       wo_prompt_files = item_general.Element("wo_prompt_files") != null ? item_general.Element("wo_prompt_files").Value : "false",
                                                       wo_prompt_zeroinvoice = item_general.Element("wo_prompt_zeroinvoice") != null ? item_general.Element("wo_prompt_zeroinvoice").Value : "true",
                                                       wo_prompt_no_1_line = item_general.Element("wo_prompt_no_1_line") != null ? item_general.Element("wo_prompt_no_1_line").Value : "false",
                                                       wo_prompt_assembly_lines = item_general.Element("wo_prompt_assembly_lines") != null ? item_general.Element("wo_prompt_assembly_lines").Value : "false",
                                                       wo_prompt_assembly_service_lines = item_general.Element("wo_prompt_assembly_service_lines") != null ? item_general.Element("wo_prompt_assembly_service_lines").Value : "false",
                                                       wo_prompt_assembly_service_product = item_general.Element("wo_prompt_assembly_service_product") != null ? item_general.Element("wo_prompt_assembly_service_product").Value : "",
                                                       wo_prompt_assembly_service_text = item_general.Element("wo_prompt_assembly_service_text") != null ? item_general.Element("wo_prompt_assembly_service_text").Value : "",
                                                       wo_prompt_line_description = item_general.Element("wo_prompt_line_description") != null ? item_general.Element("wo_prompt_line_description").Value : "ArbejdsordreNr. [ArbejdsordreNr]" + Environment.NewLine + "Opgavebeskrivelse: " + Environment.NewLine + "[Beskrivelse]",
                                                       linedate_field_tab = item_general.Element("linedate_tab") != null ? item_general.Element("linedate_tab").Value : "true",
                                                       linetype_field_tab = item_general.Element("linetype_tab") != null ? item_general.Element("linetype_tab").Value : "true",
                                                       set_mobile_at_create = item_general.Element("set_mobile_at_create") != null ? item_general.Element("set_mobile_at_create").Value : "false",
                                                       set_clocking_at_create = item_general.Element("set_clocking_at_create") != null ? item_general.Element("set_clocking_at_create").Value : "false",
                                                       set_new_line_date_from_line_over = item_general.Element("set_new_line_date_from_line_over") != null ? item_general.Element("set_new_line_date_from_line_over").Value : "false",
                                                       dimensions_field = item_general.Element("dimensions_field") != null ? item_general.Element("dimensions_field").Value : "false",
                                                       dimensions_field_tab = item_general.Element("dimensions_field_tab") != null ? item_general.Element("dimensions_field_tab").Value : "false",
                                                       batch_no_field = item_general.Element("batch_no_field") != null ? item_general.Element("batch_no_field").Value : "false",
                                                       batch_no_field_tab = item_general.Element("batch_no_field_tab") != null ? item_general.Element("batch_no_field_tab").Value : "false",
                                                       serie_no_field = item_general.Element("serie_no_field") != null ? item_general.Element("serie_no_field").Value : "false",
                                                       serie_no_field_tab = item_general.Element("serie_no_field_tab") != null ? item_general.Element("serie_no_field_tab").Value : "false",
                                                       est_work_hours_pct_field = item_general.Element("est_work_hours_pct_field") != null ? item_general.Element("est_work_hours_pct_field").Value : "false",
                                                       est_work_hours_pct_field_tab = item_general.Element("est_work_hours_pct_field_tab") != null ? item_general.Element("est_work_hours_pct_field_tab").Value : "false",
                                                       sub_wo_status_field = item_general.Element("sub_wo_status_field") != null ? item_general.Element("sub_wo_status_field").Value : "false",
                                                       sub_wo_status_field_tab = item_general.Element("sub_wo_status_field_tab") != null ? item_general.Element("sub_wo_status_field_tab").Value : "false",
                                                       wo_landaro_2_reeft_folder = item_general.Element("wo_landaro_2_reeft_folder") != null ? item_general.Element("wo_landaro_2_reeft_folder").Value : "",
                                                       tjek_for_work_task_type_by_end = item_general.Element("tjek_for_work_task_type_by_end") != null ? item_general.Element("tjek_for_work_task_type_by_end").Value : "false",
                                                       check_for_dimension_by_end = item_general.Element("check_for_dimension_by_end") != null ? item_general.Element("check_for_dimension_by_end").Value : "false",
                                                       check_for_customer_ref_by_end = item_general.Element("check_for_customer_ref_by_end") != null ? item_general.Element("check_for_customer_ref_by_end").Value : "false",
                                                       check_for_description_by_end = item_general.Element("check_for_description_by_end") != null ? item_general.Element("check_for_description_by_end").Value : "false",
                                                       check_for_our_ref_by_end = item_general.Element("check_for_our_ref_by_end") != null ? item_general.Element("check_for_our_ref_by_end").Value : "false",
                                                       update_wo_mobile_by_save = item_general.Element("update_wo_mobile_by_save") != null ? item_general.Element("update_wo_mobile_by_save").Value : "true",
                                                       update_wo_mobile_by_save_message = item_general.Element("update_wo_mobile_by_save_message") != null ? item_general.Element("update_wo_mobile_by_save_message").Value : "false",
                                                       wo_start_time = item_general.Element("wo_start_time") != null ? item_general.Element("wo_start_time").Value : "7",
                                                       wo_end_time = item_general.Element("wo_end_time") != null ? item_general.Element("wo_end_time").Value : "16",
                                                       wo_duration = item_general.Element("wo_duration") != null ? item_general.Element("wo_duration").Value : "1",
                                                       wo_calc_delivery_date = item_general.Element("wo_calc_delivery_date") != null ? item_general.Element("wo_calc_delivery_date").Value : "1",
                                                       wo_date_start_calc_type = item_general.Element("wo_date_start_calc_type") != null ? item_general.Element("wo_date_start_calc_type").Value : "1",
                                                       wo_reeft_always_responsible = item_general.Element("wo_reeft_always_responsible") != null ? item_general.Element("wo_reeft_always_responsible").Value : "false",
                                                       wo_reeft_responsible_when_only = item_general.Element("wo_reeft_responsible_when_only") != null ? item_general.Element("wo_reeft_responsible_when_only").Value : "true",
                                                       wo_reeft_2_landaro_folder = item_general.Element("wo_reeft_2_landaro_folder") != null ? item_general.Element("wo_reeft_2_landaro_folder").Value : "",
                                                       wo_reeft_2_landaro_comment = item_general.Element("wo_reeft_2_landaro_comment") != null ? item_general.Element("wo_reeft_2_landaro_comment").Value : "false",
                                                       wo_reeft_2_landaro_product_description = item_general.Element("wo_reeft_2_landaro_product_description") != null ? item_general.Element("wo_reeft_2_landaro_product_description").Value : "false",
                                                       wo_reeft_to_landaro_create_user = item_general.Element("wo_reeft_to_landaro_create_user") != null ? item_general.Element("wo_reeft_to_landaro_create_user").Value : "1",
                                                       wo_reeft_edi_line_is_locked = item_general.Element("wo_reeft_edi_line_is_locked") != null ? item_general.Element("wo_reeft_edi_line_is_locked").Value : "true",
                                                       wo_reeft_pulje_job_user_text = item_general.Element("wo_reeft_pulje_job_user_text") != null ? item_general.Element("wo_reeft_pulje_job_user_text").Value : "xx",
                                                       wo_reeft_pulje_job_user = item_general.Element("wo_reeft_pulje_job_user") != null ? item_general.Element("wo_reeft_pulje_job_user").Value : "false",
                                                       wo_reeft_send_edi_line = item_general.Element("wo_reeft_send_edi_line") != null ? item_general.Element("wo_reeft_send_edi_line").Value : "false",
                                                       wo_reeft_logging_enable = item_general.Element("wo_reeft_logging_enable") != null ? item_general.Element("wo_reeft_logging_enable").Value : "false",
                                                       wo_reeft_detail_logging_enable = item_general.Element("wo_reeft_detail_logging_enable") != null ? item_general.Element("wo_reeft_detail_logging_enable").Value : "false",
                                                       wo_reeft_item_non_active = item_general.Element("wo_reeft_item_non_active") != null ? item_general.Element("wo_reeft_item_non_active").Value : "false",
                                                       wo_reeft_default_debitor = item_general.Element("wo_reeft_default_debitor") != null ? item_general.Element("wo_reeft_default_debitor").Value : "",
                                                       wo_reeft_send_status_less_than_or_equal_to = item_general.Element("wo_reeft_send_status_less_than_or_equal_to") != null ? item_general.Element("wo_reeft_send_status_less_than_or_equal_to").Value : "1",
                                                       wo_titel_to_text2 = item_general.Element("wo_titel_to_text2") != null ? item_general.Element("wo_titel_to_text2").Value : "false",
                                                       ctrl_n_pop_up_automatic_text_line = item_general.Element("ctrl_n_pop_up_automatic_text_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_text_line").Value : "true",
                                                       ctrl_n_pop_up_automatic_other_line = item_general.Element("ctrl_n_pop_up_automatic_other_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_other_line").Value : "false",
                                                       wo_startdate_service_back_from_now = item_general.Element("wo_startdate_service_back_from_now") != null ? item_general.Element("wo_startdate_service_back_from_now").Value : "true",
                                                       set_new_line_date_from_head = item_general.Element("set_new_line_date_from_head") != null ? item_general.Element("set_new_line_date_from_head").Value : "false",
                                                       select_all_employees_on_create = item_general.Element("select_all_employees_on_create") != null ? item_general.Element("select_all_employees_on_create").Value : "false",
                                                       select_responsible_on_create = item_general.Element("select_responsible_on_create") != null ? item_general.Element("select_responsible_on_create").Value : "false",
                                                       wo_upd_list = item_general.Element("wo_upd_list") != null ? item_general.Element("wo_upd_list").Value : "true",
                                                       wo_upd_totals = item_general.Element("wo_upd_totals") != null ? item_general.Element("wo_upd_totals").Value : "true",
                                                       wo_emp_draft_refrence_type = item_general.Element("wo_emp_draft_refrence_type") != null ? item_general.Element("wo_emp_draft_refrence_type").Value : "2",
                                                       wo_emp_book_to_companies = item_general.Element("wo_emp_book_to_companies") != null ? item_general.Element("wo_emp_book_to_companies").Value : "",
                                                       wo_emp_description_tags_01 = item_general.Element("wo_emp_description_tags_01") != null ? item_general.Element("wo_emp_description_tags_01").Value : "Udført den [StartDato] af [Medarb.Vare]  ||",
                                                       wo_emp_description_tags_02 = item_general.Element("wo_emp_description_tags_02") != null ? item_general.Element("wo_emp_description_tags_02").Value : "[Medarb.Ini]",
                                                       wo_emp_time_roundup = item_general.Element("wo_emp_time_roundup") != null ? item_general.Element("wo_emp_time_roundup").Value : "0.25",
                                                       wo_calendar_employee_removed = item_general.Element("wo_calendar_employee_removed") != null ? item_general.Element("wo_calendar_employee_removed").Value : "Remove",
                                                       wo_calendar_service_appointment = item_general.Element("wo_calendar_service_appointment") != null ? item_general.Element("wo_calendar_service_appointment").Value : "false",
                                                       wo_product_lines_auto_complete = item_general.Element("wo_product_lines_auto_complete") != null ? item_general.Element("wo_product_lines_auto_complete").Value : "true",
                                                       wo_use_calc_line_profit = item_general.Element("wo_use_calc_line_profit") != null ? item_general.Element("wo_use_calc_line_profit").Value : "false",
                                                       wo_calc_line_profit_price_type = item_general.Element("wo_calc_line_profit_price_type") != null ? item_general.Element("wo_calc_line_profit_price_type").Value : "cost_price",
                                                       wo_calc_line_profit_product = item_general.Element("wo_calc_line_profit_product") != null ? item_general.Element("wo_calc_line_profit_product").Value : "0",
                                                       wo_use_calc_line_profit_product = item_general.Element("wo_use_calc_line_profit_product") != null ? item_general.Element("wo_use_calc_line_profit_product").Value : "false",
                                                       wo_calc_line_profit_services = item_general.Element("wo_calc_line_profit_services") != null ? item_general.Element("wo_calc_line_profit_services").Value : "0",
                                                       wo_use_calc_line_profit_services = item_general.Element("wo_use_calc_line_profit_services") != null ? item_general.Element("wo_use_calc_line_profit_services").Value : "false",
                                                       wo_calc_line_profit_collection = item_general.Element("wo_calc_line_profit_collection") != null ? item_general.Element("wo_calc_line_profit_collection").Value : "0",
                                                       wo_use_calc_line_profit_collection = item_general.Element("wo_use_calc_line_profit_collection") != null ? item_general.Element("wo_use_calc_line_profit_collection").Value : "false",
                                                       wo_calc_line_profit_BOM = item_general.Element("wo_calc_line_profit_BOM") != null ? item_general.Element("wo_calc_line_profit_BOM").Value : "0",
                                                       wo_use_calc_line_profit_BOM = item_general.Element("wo_use_calc_line_profit_BOM") != null ? item_general.Element("wo_use_calc_line_profit_BOM").Value : "false",
                                                       wo_booked_lines_in_period = item_general.Element("wo_booked_lines_in_period") != null ? item_general.Element("wo_booked_lines_in_period").Value : "true",
                                                       wo_not_booked_outside_period = item_general.Element("wo_not_booked_outside_period") != null ? item_general.Element("wo_not_booked_outside_period").Value : "true",
                                                       wo_booked_wo_lines_to_work_order = item_general.Element("wo_booked_wo_lines_to_work_order") != null ? item_general.Element("wo_booked_wo_lines_to_work_order").Value : "true",
                                                       wo_booked_wo_lines_allow_when_closed = item_general.Element("wo_booked_wo_lines_allow_when_closed") != null ? item_general.Element("wo_booked_wo_lines_allow_when_closed").Value : "true",
                                                       wo_booked_wo_lines_reopen_wo = item_general.Element("wo_booked_wo_lines_reopen_wo") != null ? item_general.Element("wo_booked_wo_lines_reopen_wo").Value : "false",
                                                       wo_product_surcharge_product = item_general.Element("wo_product_surcharge_product") != null ? item_general.Element("wo_product_surcharge_product").Value : "",
                                                       wo_product_surcharge_text = item_general.Element("wo_product_surcharge_text") != null ? item_general.Element("wo_product_surcharge_text").Value : "",
                                                       wo_product_surcharge_pct = item_general.Element("wo_product_surcharge_pct") != null ? item_general.Element("wo_product_surcharge_pct").Value : "0.00",
                                                       wo_service_surcharge_product = item_general.Element("wo_service_surcharge_product") != null ? item_general.Element("wo_service_surcharge_product").Value : "",
                                                       wo_service_surcharge_text = item_general.Element("wo_service_surcharge_text") != null ? item_general.Element("wo_service_surcharge_text").Value : "",
                                                       wo_service_surcharge_pct = item_general.Element("wo_service_surcharge_pct") != null ? item_general.Element("wo_service_surcharge_pct").Value : "0.00",
                                                       wo_orderflow_status_created = item_general.Element("wo_orderflow_status_created") != null ? item_general.Element("wo_orderflow_status_created").Value : "0",
                                                       wo_orderflow_status_planned = item_general.Element("wo_orderflow_status_planned") != null ? item_general.Element("wo_orderflow_status_planned").Value : "1",
                                                       wo_orderflow_status_in_progress = item_general.Element("wo_orderflow_status_in_progress") != null ? item_general.Element("wo_orderflow_status_in_progress").Value : "1",
                                                       wo_orderflow_status_awaiting = item_general.Element("wo_orderflow_status_awaiting") != null ? item_general.Element("wo_orderflow_status_awaiting").Value : "1",
                                                       wo_orderflow_status_postponed = item_general.Element("wo_orderflow_status_postponed") != null ? item_general.Element("wo_orderflow_status_postponed").Value : "1",
                                                       wo_orderflow_status_done = item_general.Element("wo_orderflow_status_done") != null ? item_general.Element("wo_orderflow_status_done").Value : "2",
                                                       wo_booked_LineBreak_DescriptionLine = item_general.Element("wo_booked_LineBreak_DescriptionLine") != null ? item_general.Element("wo_booked_LineBreak_DescriptionLine").Value : "false",
                                                       wo_LineImport = item_general.Element("wo_LineImport") != null ? item_general.Element("wo_LineImport").Value : "false",
                                                       wo_to_so_background = item_general.Element("wo_to_so_background") != null ? item_general.Element("wo_to_so_background").Value : "true",
                                                       wo_apacta_background_import = item_general.Element("wo_apacta_background_import") != null ? item_general.Element("wo_apacta_background_import").Value : "false",
                                                       wo_apacta_background_userid = item_general.Element("wo_apacta_background_userid") != null ? item_general.Element("wo_apacta_background_userid").Value : "0"
                                                   }).FirstOrDefault();

                            // If the record has no settings/general element, the query yields null
                            // and no field is assigned here or reset. The values from the previous
                            // load or from the field initializers stay in place.
                            if (general_setting != null)
                            {
                                // When TryParse fails it still writes its out field, setting it to
                                // 0, false or 0m. A value that cannot be parsed therefore gives 0
                                // or false, not the field's default: "abc" here gives 0, and "yes"
                                // for a flag whose default is true gives false.
                                Int32.TryParse(general_setting.calc_distribution_DB_DG_From, out _calc_distribution_DB_DG_From);
                                // bool.TryParse ignores case and surrounding white space, so
                                // "True", "false" and " true " all parse. "1", "yes" and "" give
                                // false.
                                bool.TryParse(general_setting.art_field, out _art_field);
                                bool.TryParse(general_setting.art_field_tab, out _art_field_tab);
                                // A missing element does not keep the field's previous value. Its
                                // fallback text is parsed and overwrites the field, so an old row
                                // without a newer element gives that element's fallback.
                                bool.TryParse(general_setting.description_field, out _description_field);
                                bool.TryParse(general_setting.description_field_tab, out _description_field_tab);
                                bool.TryParse(general_setting.line_column_note, out _line_column_note);
                                bool.TryParse(general_setting.line_column_note_tab, out _line_column_note_tab);
                                bool.TryParse(general_setting.quantity_field, out _quantity_field);
                                bool.TryParse(general_setting.quantity_field_tab, out _quantity_field_tab);
                                // The unit flags are assigned here, after quantity. Each TryParse
                                // writes only its own field, so the order of these lines does not
                                // change the result.
                                bool.TryParse(general_setting.line_column_unit, out _line_column_unit);
                                bool.TryParse(general_setting.line_column_unit_tab, out _line_column_unit_tab);
                                bool.TryParse(general_setting.location_field, out _location_field);
                                bool.TryParse(general_setting.location_field_tab, out _location_field_tab);
                                bool.TryParse(general_setting.cost_price, out _cost_price);
                                bool.TryParse(general_setting.cost_price_tab, out _cost_price_tab);
                                bool.TryParse(general_setting.list_price, out _list_price);
                                bool.TryParse(general_setting.list_price_tab, out _list_price_tab);
                                // _avance falls back to true while _avance_tab falls back to
                                // false. A row with neither element therefore turns the tab flag
                                // off even if it was on in memory.
                                bool.TryParse(general_setting.avance, out _avance);
                                bool.TryParse(general_setting.avance_tab, out _avance_tab);
                                bool.TryParse(general_setting.price_field, out _price_field);
                                bool.TryParse(general_setting.price_field_tab, out _price_field_tab);
                                bool.TryParse(general_setting.discount_field, out _discount_field);
                                bool.TryParse(general_setting.discount_field_tab, out _discount_field_tab);

                                // Parsed with the current culture's integer rules. A stored "2"
                                // gives 2; anything non-numeric gives 0, not the default of 2.
                                Int32.TryParse(general_setting.wo_invoice_method, out _wo_invoice_method);
                                // A missing prompt element gives its own fallback: true for
                                // description and zero-invoice, false for the other four.
                                bool.TryParse(general_setting.wo_prompt_description, out _wo_prompt_description);
                                bool.TryParse(general_setting.wo_prompt_files, out _wo_prompt_files);
                                bool.TryParse(general_setting.wo_prompt_zeroinvoice, out _wo_prompt_zeroinvoice);
                                bool.TryParse(general_setting.wo_prompt_no_1_line, out _wo_prompt_no_1_line);
                                bool.TryParse(general_setting.wo_prompt_assembly_lines, out _wo_prompt_assembly_lines);
                                bool.TryParse(general_setting.wo_prompt_assembly_service_lines, out _wo_prompt_assembly_service_lines);
                                // String settings are taken exactly as stored, with no trimming.
                                // An empty element gives "", and a missing one gives the fallback,
                                // which here is also "".
                                _wo_prompt_assembly_service_product = general_setting.wo_prompt_assembly_service_product;
                                _wo_prompt_assembly_service_text = general_setting.wo_prompt_assembly_service_text;
                                
                                // XML parsing leaves line breaks in this text as bare "\n". The
                                // default built in set_defaults uses Environment.NewLine instead.
                                _wo_prompt_line_description = general_setting.wo_prompt_line_description;

                                // These two read the linedate_tab and linetype_tab values picked
                                // in the query above. A row whose elements are named after the
                                // fields instead would fall back to true.
                                bool.TryParse(general_setting.linedate_field_tab, out _linedate_field_tab);
                                bool.TryParse(general_setting.linetype_field_tab, out _linetype_field_tab);
                                bool.TryParse(general_setting.set_mobile_at_create, out _set_mobile_at_create);
                                bool.TryParse(general_setting.set_clocking_at_create, out _set_clocking_at_create);
                                bool.TryParse(general_setting.set_new_line_date_from_line_over, out _set_new_line_date_from_line_over);
                                // From here to the sub-status pair every flag falls back to false,
                                // so each of them turns off when a row lacks its element.
                                bool.TryParse(general_setting.dimensions_field, out _dimensions_field);
                                bool.TryParse(general_setting.dimensions_field_tab, out _dimensions_field_tab);
                                bool.TryParse(general_setting.batch_no_field, out _batch_no_field);
                                bool.TryParse(general_setting.batch_no_field_tab, out _batch_no_field_tab);
                                bool.TryParse(general_setting.serie_no_field, out _serie_no_field);
                                bool.TryParse(general_setting.serie_no_field_tab, out _serie_no_field_tab);
                                bool.TryParse(general_setting.est_work_hours_pct_field, out _est_work_hours_pct_field);
                                bool.TryParse(general_setting.est_work_hours_pct_field_tab, out _est_work_hours_pct_field_tab);
                                bool.TryParse(general_setting.sub_wo_status_field, out _sub_wo_status_field);
                                bool.TryParse(general_setting.sub_wo_status_field_tab, out _sub_wo_status_field_tab);
                                // Folder text is stored as read. No check is made that the folder
                                // exists or that the path is well formed.
                                _wo_landaro_2_reeft_folder = general_setting.wo_landaro_2_reeft_folder;
                                // Each check flag falls back to false, so a row without these
                                // elements turns all five off.
                                bool.TryParse(general_setting.tjek_for_work_task_type_by_end, out _tjek_for_work_task_type_by_end);
                                bool.TryParse(general_setting.check_for_dimension_by_end, out _check_for_dimension_by_end);
                                bool.TryParse(general_setting.check_for_customer_ref_by_end, out _check_for_customer_ref_by_end);
                                bool.TryParse(general_setting.check_for_description_by_end, out _check_for_description_by_end);
                                bool.TryParse(general_setting.check_for_our_ref_by_end, out _check_for_our_ref_by_end);
                                // The mobile update flag falls back to true and its message flag
                                // to false.
                                bool.TryParse(general_setting.update_wo_mobile_by_save, out _update_wo_mobile_by_save);
                                bool.TryParse(general_setting.update_wo_mobile_by_save_message, out _update_wo_mobile_by_save_message);
                                // Any integer is accepted for start time, end time and duration.
                                // No range check is made and no check that start is before end;
                                // "7.5" fails and gives 0.
                                Int32.TryParse(general_setting.wo_start_time, out _wo_start_time);
                                Int32.TryParse(general_setting.wo_end_time, out _wo_end_time);
                                // A duration of 0 or below is kept as read. A stored "0" and an
                                // unparsable text both end as 0, so the two cases cannot be told
                                // apart afterwards.
                                Int32.TryParse(general_setting.wo_duration, out _wo_duration);
                                // Delivery-date and start-calc values are plain ints with fallback
                                // 1. No list of allowed values is checked here.
                                Int32.TryParse(general_setting.wo_calc_delivery_date, out _wo_calc_delivery_date);
                                Int32.TryParse(general_setting.wo_date_start_calc_type, out _wo_date_start_calc_type);
                                bool.TryParse(general_setting.wo_reeft_always_responsible, out _wo_reeft_always_responsible);
                                bool.TryParse(general_setting.wo_reeft_responsible_when_only, out _wo_reeft_responsible_when_only);
                                // Stored text is kept even when it is only white space, since no
                                // trimming is done.
                                _wo_reeft_2_landaro_folder = general_setting.wo_reeft_2_landaro_folder;
                                bool.TryParse(general_setting.wo_reeft_2_landaro_comment, out _wo_reeft_2_landaro_comment);
                                bool.TryParse(general_setting.wo_reeft_2_landaro_product_description, out _wo_reeft_2_landaro_product_description);
                                // Defaults to 1 when the element is missing, but unparsable text
                                // gives 0.
                                Int32.TryParse(general_setting.wo_reeft_to_landaro_create_user, out _wo_reeft_to_landaro_create_user );
                                bool.TryParse(general_setting.wo_reeft_edi_line_is_locked, out _wo_reeft_edi_line_is_locked);
                                // Taken as stored. The fallback "xx" applies only when the element
                                // is absent, not when it is empty.
                                _wo_reeft_pulje_job_user_text = general_setting.wo_reeft_pulje_job_user_text;
                                // The job-user flag is parsed separately from the text above, so
                                // either can be set without the other.
                                bool.TryParse(general_setting.wo_reeft_pulje_job_user, out _wo_reeft_pulje_job_user);
                                bool.TryParse(general_setting.wo_reeft_send_edi_line, out _wo_reeft_send_edi_line);
                                // Both logging flags fall back to false, and the detail flag is
                                // read even when the plain one is false.
                                bool.TryParse(general_setting.wo_reeft_logging_enable, out _wo_reeft_logging_enable);
                                bool.TryParse(general_setting.wo_reeft_detail_logging_enable, out _wo_reeft_detail_logging_enable);
                                bool.TryParse(general_setting.wo_reeft_item_non_active, out _wo_reeft_item_non_active);
                                // Parsed here between the integration flags;
                                // get_settings_with_db_conn reads it later in its sequence. The
                                // outcome is the same either way.
                                Int32.TryParse(general_setting.wo_reeft_send_status_less_than_or_equal_to, out _wo_reeft_send_status_less_than_or_equal_to);
                                bool.TryParse(general_setting.wo_titel_to_text2, out _wo_titel_to_text2);
                                // Stored as text, so a debtor number with leading zeros keeps
                                // them.
                                _wo_reeft_default_debitor = general_setting.wo_reeft_default_debitor;
                                // The two ctrl_n flags fall back to true and false. A stored value
                                // that is not a boolean gives false for both.
                                bool.TryParse(general_setting.ctrl_n_pop_up_automatic_text_line, out _ctrl_n_pop_up_automatic_text_line);
                                bool.TryParse(general_setting.ctrl_n_pop_up_automatic_other_line, out _ctrl_n_pop_up_automatic_other_line);
                                bool.TryParse(general_setting.wo_startdate_service_back_from_now, out _wo_startdate_service_back_from_now);
                                bool.TryParse(general_setting.set_new_line_date_from_head, out _set_new_line_date_from_head);
                                // The two selection flags are independent and both fall back to
                                // false, so a row can enable both.
                                bool.TryParse(general_setting.select_all_employees_on_create, out _select_all_employees_on_create);
                                bool.TryParse(general_setting.select_responsible_on_create, out _select_responsible_on_create);
                                // The list and totals update flags fall back to true. A stored
                                // non-boolean text such as "no" still turns them off.
                                bool.TryParse(general_setting.wo_upd_list, out _wo_upd_list);
                                bool.TryParse(general_setting.wo_upd_totals, out _wo_upd_totals);
                                // Fallback 2 for a missing element, 0 for unparsable text.
                                Int32.TryParse(general_setting.wo_emp_draft_refrence_type, out _wo_emp_draft_refrence_type);
                                // int.Parse throws on any entry that is not an integer, e.g.
                                // "1,a,3" or "1,,3". The exception lands in the bare catch below,
                                // and every setting is reset to defaults. An empty element leaves
                                // the list as it was before this call.
                                if (general_setting.wo_emp_book_to_companies != "") _wo_emp_book_to_companies = general_setting.wo_emp_book_to_companies.Split(',').Select(int.Parse).ToList();
                                // Unlike get_settings_with_db_conn, the tag texts are taken here
                                // without the LF-to-CRLF step, so any line break in them comes
                                // back as a bare "\n".
                                _wo_emp_description_tags_01 = general_setting.wo_emp_description_tags_01;
                                // The second tag text follows the same rule: it is kept as read,
                                // with "" for an empty element and "[Medarb.Ini]" for a missing
                                // one.
                                _wo_emp_description_tags_02 = general_setting.wo_emp_description_tags_02;

                                // Falls back to true for a missing element.
                                bool.TryParse(general_setting.wo_product_lines_auto_complete, out _wo_product_lines_auto_complete);

                                // The master profit flag is read first, but nothing below checks
                                // it. The per-kind percentages and flags load the same whether it
                                // is true or false.
                                bool.TryParse(general_setting.wo_use_calc_line_profit, out _wo_use_calc_line_profit);
                                // Taken as stored text with no check against a known list. A
                                // missing element gives "cost_price".
                                _wo_calc_line_profit_price_type = general_setting.wo_calc_line_profit_price_type;
                                // decimal.TryParse reads with the current culture. Saved decimals
                                // are written by XElement with a dot, e.g. 12.5m as "12.5", so the
                                // dot is swapped for a comma first. This expects a culture whose
                                // decimal separator is a comma: there "12,5" reads as 12.5. Where
                                // the comma is the group separator, "12,5" reads as 125 instead.
                                decimal.TryParse(general_setting.wo_calc_line_profit_product.Replace(".", ","), out _wo_calc_line_profit_product);
                                // Values above 999 are capped, e.g. 1500 becomes 999. Nothing
                                // raises negative values, so -20 stays -20. The same cap is
                                // applied again when saving.
                                _wo_calc_line_profit_product = _wo_calc_line_profit_product > 999 ? 999 : _wo_calc_line_profit_product;
                                // Services, collection and BOM repeat the product steps: swap,
                                // culture parse, cap. For example "1200.00" becomes "1200,00",
                                // reads as 1200 under a comma-decimal culture and is capped to
                                // 999.
                                decimal.TryParse(general_setting.wo_calc_line_profit_services.Replace(".", ","), out _wo_calc_line_profit_services);
                                _wo_calc_line_profit_services = _wo_calc_line_profit_services > 999 ? 999 : _wo_calc_line_profit_services;
                                // A stored value with both a group and a decimal point, such as
                                // "1,200.50", becomes "1,200,50" after the swap. Under a
                                // comma-decimal culture that text fails to parse and gives 0.
                                decimal.TryParse(general_setting.wo_calc_line_profit_collection.Replace(".", ","), out _wo_calc_line_profit_collection);
                                _wo_calc_line_profit_collection = _wo_calc_line_profit_collection > 999 ? 999 : _wo_calc_line_profit_collection;
                                decimal.TryParse(general_setting.wo_calc_line_profit_BOM.Replace(".", ","), out _wo_calc_line_profit_BOM);
                                _wo_calc_line_profit_BOM = _wo_calc_line_profit_BOM > 999 ? 999 : _wo_calc_line_profit_BOM;

                                // The use flags are read independently of the percentages above. A
                                // percentage is loaded and capped even when its flag is false.
                                bool.TryParse(general_setting.wo_use_calc_line_profit_product, out _wo_use_calc_line_profit_product);
                                // The four per-kind flags fall back to false, so a row holding
                                // only percentages loads them with every flag off.
                                bool.TryParse(general_setting.wo_use_calc_line_profit_services, out _wo_use_calc_line_profit_services);
                                bool.TryParse(general_setting.wo_use_calc_line_profit_collection, out _wo_use_calc_line_profit_collection);
                                bool.TryParse(general_setting.wo_use_calc_line_profit_BOM, out _wo_use_calc_line_profit_BOM);

                                bool.TryParse(general_setting.wo_booked_lines_in_period, out _wo_booked_lines_in_period);
                                bool.TryParse(general_setting.wo_not_booked_outside_period, out _wo_not_booked_outside_period);

                                // The first two booked-line flags fall back to true and the reopen
                                // flag to false.
                                bool.TryParse(general_setting.wo_booked_wo_lines_to_work_order, out _wo_booked_wo_lines_to_work_order);
                                bool.TryParse(general_setting.wo_booked_wo_lines_allow_when_closed, out _wo_booked_wo_lines_allow_when_closed);
                                bool.TryParse(general_setting.wo_booked_wo_lines_reopen_wo, out _wo_booked_wo_lines_reopen_wo);
                                // A comma is taken as the decimal point and the text is read with
                                // the invariant culture, so the fallback "0.25" reads as 0.25 under any culture.
                                decimal.TryParse(general_setting.wo_emp_time_roundup.Replace(",", "."), NumberStyles.Number, CultureInfo.InvariantCulture, out _wo_emp_time_roundup);
                                // Taken as read: a missing element gives "Remove", an empty one
                                // gives "", and no list of allowed texts is checked.
                                _wo_calendar_employee_removed = general_setting.wo_calendar_employee_removed;
                                bool.TryParse(general_setting.wo_calendar_service_appointment, out _wo_calendar_service_appointment);

                                // Product and text for each surcharge are copied as read, with ""
                                // for a missing or empty element.
                                _wo_product_surcharge_product = general_setting.wo_product_surcharge_product;
                                _wo_product_surcharge_text = general_setting.wo_product_surcharge_text;
                                // Surcharge percentages use the same culture-dependent swap but
                                // have no cap: "250.00" reads as 250.
                                decimal.TryParse(general_setting.wo_product_surcharge_pct.Replace(".", ","), out _wo_product_surcharge_pct);
                                _wo_service_surcharge_product = general_setting.wo_service_surcharge_product;
                                _wo_service_surcharge_text = general_setting.wo_service_surcharge_text;
                                // The service surcharge parses like the product one: dot swapped
                                // for comma, current culture, no cap. "0.00" reads as 0 under any
                                // culture.
                                decimal.TryParse(general_setting.wo_service_surcharge_pct.Replace(".", ","), out _wo_service_surcharge_pct);

                                // Several states map to 1 by default, so the mapping need not be
                                // one-to-one. Text that does not parse gives 0, which is the value
                                // for created.
                                Int32.TryParse(general_setting.wo_orderflow_status_created, out _wo_orderflow_status_created);
                                // Planned, in progress, awaiting and postponed fall back to 1, and
                                // done to 2. A row holding only some of these elements mixes its
                                // stored values with these fallbacks.
                                Int32.TryParse(general_setting.wo_orderflow_status_planned, out _wo_orderflow_status_planned);
                                Int32.TryParse(general_setting.wo_orderflow_status_in_progress, out _wo_orderflow_status_in_progress);
                                Int32.TryParse(general_setting.wo_orderflow_status_awaiting, out _wo_orderflow_status_awaiting);
                                Int32.TryParse(general_setting.wo_orderflow_status_postponed, out _wo_orderflow_status_postponed);
                                Int32.TryParse(general_setting.wo_orderflow_status_done, out _wo_orderflow_status_done);
                                bool.TryParse(general_setting.wo_booked_LineBreak_DescriptionLine, out _wo_booked_LineBreak_DescriptionLine);
                                bool.TryParse(general_setting.wo_LineImport, out _wo_LineImport);
                                // Falls back to true for a missing element, matching the
                                // initializer and set_defaults.
                                bool.TryParse(general_setting.wo_to_so_background, out _wo_to_so_background);
                                // A missing element gives false here, although this field's
                                // initializer is true.
                                bool.TryParse(general_setting.wo_apacta_background_import, out _wo_apacta_background_import);
                                // The fallback "0" gives 0. Text that does not parse also gives 0.
                                Int32.TryParse(general_setting.wo_apacta_background_userid, out _wo_apacta_background_userid);
                            }
                        }
                        catch
                        {
                            // Any exception while reading the fields, such as an invalid entry in
                            // the company list, resets the settings to defaults. Nothing is logged
                            // or rethrown here.
                            set_defaults();
                        }
                    }
                    else set_defaults();
                }
                else
                {
                    // Reached when no row matches company, parameter name and exact user id. The
                    // _company and _user_id just set stay in place, so the class now reports this
                    // company with default values.
                    set_defaults();
                }
            }
        }

        /// <summary>
        /// Opens its own db_conn for one load and disposes it afterwards. Behaviour otherwise
        /// matches get_settings_with_db_conn.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            
            // The using block disposes the connection after the load, also when the load throws.
            // Exceptions are not caught here.
            using (db_conn conn = new db_conn())
            {
                // All three ids are passed through unchanged, so the company-wide fallback and the
                // current-user stamp behave exactly as in get_settings_with_db_conn.
                get_settings_with_db_conn(company_parm, _userId, _currentUserId, conn);
            }
        }

        /// <summary>
        /// Reads through the caller's connection and does not dispose it. Tries the user's row
        /// first, then the company-wide row (user id 0) for a non-zero user, and falls back to
        /// defaults. Failures are mailed to the error log.
        /// </summary>
        public static void get_settings_with_db_conn(int company_parm, int _userId, int _currentUserId, db_conn conn)
        {
            //General_data
            _company = company_parm;
            // Company and user are set before any query. A load that throws from get_parameters
            // therefore leaves company, user and current user changed while every other field
            // keeps its old value.
            _user_id = _userId;
            // The current user is kept for the m_by/c_by stamps of a later save_settings.
            _current_UserId = _currentUserId;

            // Set when the company-wide row is used in place of the user's own.
            bool global_parameters = false;

            // The user's own row, or an empty table when none exists. Only Rows[0] is read below,
            // so any extra rows are ignored.
            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);


            //Get globale system parms if user parms not exist
            if (_userId != 0 && dt_settings.Rows.Count == 0)
            {
                // Replaces the empty user result with the company-wide row stored under user id 0.
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                global_parameters = true;
            }

            // Still no rows after the fallback means defaults.
            if (dt_settings.Rows.Count != 0)
            {
                // A DBNull column gives "" through ToString, so a null ParmIniFile takes the
                // defaults branch below.
                string ls_xmlData = dt_settings.Rows[0]["ParmIniFile"].ToString();
                // Text that is only white space passes this test and reaches XElement.Parse, which
                // throws. It then ends in set_defaults through the catch and is also mailed.
                if (!String.IsNullOrEmpty(ls_xmlData))
                {
                    // The try covers parsing and all assignments but not the get_parameters calls
                    // above. Their exceptions reach the caller without set_defaults.
                    try
                    {
                        // A well-formed text without settings or general children parses without
                        // error and gives a null query result below.
                        XElement xdoc = XElement.Parse(ls_xmlData);
                        // Same query as in set_settings: only the first general element under
                        // settings is read.
                        var general_setting = (from item_general in xdoc.Elements("settings").Elements("general")
                                               select new
                                               {
                                                   // Fallback texts match those in set_settings, except
                                                   // that a missing service-appointment element gives
                                                   // "" here, which parses to false.
                                                   calc_distribution_DB_DG_From = item_general.Element("calc_distribution_DB_DG_From") != null ? item_general.Element("calc_distribution_DB_DG_From").Value : "0",
                                                   art_field = item_general.Element("art_field") != null ? item_general.Element("art_field").Value : "false",
                                                   art_field_tab = item_general.Element("art_field_tab") != null ? item_general.Element("art_field_tab").Value : "false",
                                                   description_field = item_general.Element("description_field") != null ? item_general.Element("description_field").Value : "true",
                                                   description_field_tab = item_general.Element("description_field_tab") != null ? item_general.Element("description_field_tab").Value : "true",
                                                   line_column_unit = item_general.Element("line_column_unit") != null ? item_general.Element("line_column_unit").Value : "false",
                                                   line_column_unit_tab = item_general.Element("line_column_unit_tab") != null ? item_general.Element("line_column_unit_tab").Value : "false",
                                                   quantity_field = item_general.Element("quantity_field") != null ? item_general.Element("quantity_field").Value : "true",
                                                   quantity_field_tab = item_general.Element("quantity_field_tab") != null ? item_general.Element("quantity_field_tab").Value : "true",
                                                   line_column_note = item_general.Element("line_column_note") != null ? item_general.Element("line_column_note").Value : "true",
                                                   line_column_note_tab = item_general.Element("line_column_note_tab") != null ? item_general.Element("line_column_note_tab").Value : "false",
                                                   location_field = item_general.Element("location_field") != null ? item_general.Element("location_field").Value : "false",
                                                   location_field_tab = item_general.Element("location_field_tab") != null ? item_general.Element("location_field_tab").Value : "false",
                                                   cost_price = item_general.Element("cost_price") != null ? item_general.Element("cost_price").Value : "true",
                                                   cost_price_tab = item_general.Element("cost_price_tab") != null ? item_general.Element("cost_price_tab").Value : "true",
                                                   list_price = item_general.Element("list_price") != null ? item_general.Element("list_price").Value : "false",
                                                   list_price_tab = item_general.Element("list_price_tab") != null ? item_general.Element("list_price_tab").Value : "false",
                                                   avance = item_general.Element("avance") != null ? item_general.Element("avance").Value : "true",
                                                   avance_tab = item_general.Element("avance_tab") != null ? item_general.Element("avance_tab").Value : "false",
                                                   price_field = item_general.Element("price_field") != null ? item_general.Element("price_field").Value : "true",
                                                   price_field_tab = item_general.Element("price_field_tab") != null ? item_general.Element("price_field_tab").Value : "true",
                                                   discount_field = item_general.Element("discount_field") != null ? item_general.Element("discount_field").Value : "true",
                                                   discount_field_tab = item_general.Element("discount_field_tab") != null ? item_general.Element("discount_field_tab").Value : "true",
                                                   wo_invoice_method = item_general.Element("wo_invoice_method") != null ? item_general.Element("wo_invoice_method").Value : "2",
                                                   wo_prompt_description = item_general.Element("wo_prompt_description") != null ? item_general.Element("wo_prompt_description").Value : "true",
                                                   wo_prompt_files = item_general.Element("wo_prompt_files") != null ? item_general.Element("wo_prompt_files").Value : "false",
                                                   wo_prompt_zeroinvoice = item_general.Element("wo_prompt_zeroinvoice") != null ? item_general.Element("wo_prompt_zeroinvoice").Value : "true",
                                                   wo_prompt_no_1_line = item_general.Element("wo_prompt_no_1_line") != null ? item_general.Element("wo_prompt_no_1_line").Value : "false",
                                                   wo_prompt_assembly_lines = item_general.Element("wo_prompt_assembly_lines") != null ? item_general.Element("wo_prompt_assembly_lines").Value : "false",
                                                   wo_prompt_assembly_service_lines = item_general.Element("wo_prompt_assembly_service_lines") != null ? item_general.Element("wo_prompt_assembly_service_lines").Value : "false",
                                                   wo_prompt_assembly_service_product = item_general.Element("wo_prompt_assembly_service_product") != null ? item_general.Element("wo_prompt_assembly_service_product").Value : "",
                                                   wo_prompt_assembly_service_text = item_general.Element("wo_prompt_assembly_service_text") != null ? item_general.Element("wo_prompt_assembly_service_text").Value : "",
                                                   wo_prompt_line_description = item_general.Element("wo_prompt_line_description") != null ? item_general.Element("wo_prompt_line_description").Value : "ArbejdsordreNr. [ArbejdsordreNr]" + Environment.NewLine + "Opgavebeskrivelse: " + Environment.NewLine + "[Beskrivelse]",
                                                   linedate_field_tab = item_general.Element("linedate_tab") != null ? item_general.Element("linedate_tab").Value : "true",
                                                   linetype_field_tab = item_general.Element("linetype_tab") != null ? item_general.Element("linetype_tab").Value : "true",
                                                   set_mobile_at_create = item_general.Element("set_mobile_at_create") != null ? item_general.Element("set_mobile_at_create").Value : "false",
                                                   set_clocking_at_create = item_general.Element("set_clocking_at_create") != null ? item_general.Element("set_clocking_at_create").Value : "false",
                                                   set_new_line_date_from_line_over = item_general.Element("set_new_line_date_from_line_over") != null ? item_general.Element("set_new_line_date_from_line_over").Value : "false",
                                                   dimensions_field = item_general.Element("dimensions_field") != null ? item_general.Element("dimensions_field").Value : "false",
                                                   dimensions_field_tab = item_general.Element("dimensions_field_tab") != null ? item_general.Element("dimensions_field_tab").Value : "false",
                                                   batch_no_field = item_general.Element("batch_no_field") != null ? item_general.Element("batch_no_field").Value : "false",
                                                   batch_no_field_tab = item_general.Element("batch_no_field_tab") != null ? item_general.Element("batch_no_field_tab").Value : "false",
                                                   serie_no_field = item_general.Element("serie_no_field") != null ? item_general.Element("serie_no_field").Value : "false",
                                                   serie_no_field_tab = item_general.Element("serie_no_field_tab") != null ? item_general.Element("serie_no_field_tab").Value : "false",
                                                   est_work_hours_pct_field = item_general.Element("est_work_hours_pct_field") != null ? item_general.Element("est_work_hours_pct_field").Value : "false",
                                                   est_work_hours_pct_field_tab = item_general.Element("est_work_hours_pct_field_tab") != null ? item_general.Element("est_work_hours_pct_field_tab").Value : "false",
                                                   sub_wo_status_field = item_general.Element("sub_wo_status_field") != null ? item_general.Element("sub_wo_status_field").Value : "false",
                                                   sub_wo_status_field_tab = item_general.Element("sub_wo_status_field_tab") != null ? item_general.Element("sub_wo_status_field_tab").Value : "false",
                                                   wo_landaro_2_reeft_folder = item_general.Element("wo_landaro_2_reeft_folder") != null ? item_general.Element("wo_landaro_2_reeft_folder").Value : "",
                                                   tjek_for_work_task_type_by_end = item_general.Element("tjek_for_work_task_type_by_end") != null ? item_general.Element("tjek_for_work_task_type_by_end").Value : "false",
                                                   check_for_dimension_by_end = item_general.Element("check_for_dimension_by_end") != null ? item_general.Element("check_for_dimension_by_end").Value : "false",
                                                   check_for_customer_ref_by_end = item_general.Element("check_for_customer_ref_by_end") != null ? item_general.Element("check_for_customer_ref_by_end").Value : "false",
                                                   check_for_description_by_end = item_general.Element("check_for_description_by_end") != null ? item_general.Element("check_for_description_by_end").Value : "false",
                                                   check_for_our_ref_by_end = item_general.Element("check_for_our_ref_by_end") != null ? item_general.Element("check_for_our_ref_by_end").Value : "false",
                                                   update_wo_mobile_by_save = item_general.Element("update_wo_mobile_by_save") != null ? item_general.Element("update_wo_mobile_by_save").Value : "true",
                                                   update_wo_mobile_by_save_message = item_general.Element("update_wo_mobile_by_save_message") != null ? item_general.Element("update_wo_mobile_by_save_message").Value : "false",
                                                   wo_start_time = item_general.Element("wo_start_time") != null ? item_general.Element("wo_start_time").Value : "7",
                                                   wo_end_time = item_general.Element("wo_end_time") != null ? item_general.Element("wo_end_time").Value : "16",
                                                   wo_duration = item_general.Element("wo_duration") != null ? item_general.Element("wo_duration").Value : "1",
                                                   wo_calc_delivery_date = item_general.Element("wo_calc_delivery_date") != null ? item_general.Element("wo_calc_delivery_date").Value : "1",
                                                   wo_date_start_calc_type = item_general.Element("wo_date_start_calc_type") != null ? item_general.Element("wo_date_start_calc_type").Value : "1",
                                                   wo_reeft_always_responsible = item_general.Element("wo_reeft_always_responsible") != null ? item_general.Element("wo_reeft_always_responsible").Value : "false",
                                                   wo_reeft_responsible_when_only = item_general.Element("wo_reeft_responsible_when_only") != null ? item_general.Element("wo_reeft_responsible_when_only").Value : "true",
                                                   wo_reeft_2_landaro_folder = item_general.Element("wo_reeft_2_landaro_folder") != null ? item_general.Element("wo_reeft_2_landaro_folder").Value : "",
                                                   wo_reeft_2_landaro_comment = item_general.Element("wo_reeft_2_landaro_comment") != null ? item_general.Element("wo_reeft_2_landaro_comment").Value : "false",
                                                   wo_reeft_2_landaro_product_description = item_general.Element("wo_reeft_2_landaro_product_description") != null ? item_general.Element("wo_reeft_2_landaro_product_description").Value : "false",
                                                   wo_reeft_to_landaro_create_user = item_general.Element("wo_reeft_to_landaro_create_user") != null ? item_general.Element("wo_reeft_to_landaro_create_user").Value : "1",
                                                   wo_reeft_edi_line_is_locked = item_general.Element("wo_reeft_edi_line_is_locked") != null ? item_general.Element("wo_reeft_edi_line_is_locked").Value : "true",
                                                   wo_reeft_pulje_job_user_text = item_general.Element("wo_reeft_pulje_job_user_text") != null ? item_general.Element("wo_reeft_pulje_job_user_text").Value : "xx",
                                                   wo_reeft_pulje_job_user = item_general.Element("wo_reeft_pulje_job_user") != null ? item_general.Element("wo_reeft_pulje_job_user").Value : "false",
                                                   wo_reeft_send_edi_line = item_general.Element("wo_reeft_send_edi_line") != null ? item_general.Element("wo_reeft_send_edi_line").Value : "false",
                                                   wo_reeft_logging_enable = item_general.Element("wo_reeft_logging_enable") != null ? item_general.Element("wo_reeft_logging_enable").Value : "false",
                                                   wo_reeft_detail_logging_enable = item_general.Element("wo_reeft_detail_logging_enable") != null ? item_general.Element("wo_reeft_detail_logging_enable").Value : "false",
                                                   wo_reeft_item_non_active = item_general.Element("wo_reeft_item_non_active") != null ? item_general.Element("wo_reeft_item_non_active").Value : "false",
                                                   wo_reeft_default_debitor = item_general.Element("wo_reeft_default_debitor") != null ? item_general.Element("wo_reeft_default_debitor").Value : "",
                                                   wo_reeft_send_status_less_than_or_equal_to = item_general.Element("wo_reeft_send_status_less_than_or_equal_to") != null ? item_general.Element("wo_reeft_send_status_less_than_or_equal_to").Value : "1",
                                                   wo_titel_to_text2 = item_general.Element("wo_titel_to_text2") != null ? item_general.Element("wo_titel_to_text2").Value : "false",
                                                   ctrl_n_pop_up_automatic_text_line = item_general.Element("ctrl_n_pop_up_automatic_text_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_text_line").Value : "true",
                                                   ctrl_n_pop_up_automatic_other_line = item_general.Element("ctrl_n_pop_up_automatic_other_line") != null ? item_general.Element("ctrl_n_pop_up_automatic_other_line").Value : "false",
                                                   wo_startdate_service_back_from_now = item_general.Element("wo_startdate_service_back_from_now") != null ? item_general.Element("wo_startdate_service_back_from_now").Value : "true",
                                                   set_new_line_date_from_head = item_general.Element("set_new_line_date_from_head") != null ? item_general.Element("set_new_line_date_from_head").Value : "false",
                                                   select_all_employees_on_create = item_general.Element("select_all_employees_on_create") != null ? item_general.Element("select_all_employees_on_create").Value : "false",
                                                   select_responsible_on_create = item_general.Element("select_responsible_on_create") != null ? item_general.Element("select_responsible_on_create").Value : "false",
                                                   wo_upd_list = item_general.Element("wo_upd_list") != null ? item_general.Element("wo_upd_list").Value : "true",
                                                   wo_upd_totals = item_general.Element("wo_upd_totals") != null ? item_general.Element("wo_upd_totals").Value : "true",
                                                   wo_emp_draft_refrence_type = item_general.Element("wo_emp_draft_refrence_type") != null ? item_general.Element("wo_emp_draft_refrence_type").Value : "2",
                                                   wo_emp_book_to_companies = item_general.Element("wo_emp_book_to_companies") != null ? item_general.Element("wo_emp_book_to_companies").Value : "",
                                                   wo_emp_description_tags_01 = item_general.Element("wo_emp_description_tags_01") != null ? item_general.Element("wo_emp_description_tags_01").Value : "Udført den [StartDato] af [Medarb.Vare]  ||",
                                                   wo_emp_description_tags_02 = item_general.Element("wo_emp_description_tags_02") != null ? item_general.Element("wo_emp_description_tags_02").Value.ToString() : "[Medarb.Ini]",
                                                   wo_emp_time_roundup = item_general.Element("wo_emp_time_roundup") != null ? item_general.Element("wo_emp_time_roundup").Value : "0.25",
                                                   wo_calendar_employee_removed = item_general.Element("wo_calendar_employee_removed") != null ? item_general.Element("wo_calendar_employee_removed").Value.ToString() : "Remove",
                                                   wo_calendar_service_appointment = item_general.Element("wo_calendar_service_appointment") != null ? item_general.Element("wo_calendar_service_appointment").Value.ToString() : "",
                                                   wo_product_lines_auto_complete = item_general.Element("wo_product_lines_auto_complete") != null ? item_general.Element("wo_product_lines_auto_complete").Value : "true", 
                                                   wo_use_calc_line_profit = item_general.Element("wo_use_calc_line_profit") != null ? item_general.Element("wo_use_calc_line_profit").Value : "false",
                                                   wo_calc_line_profit_price_type = item_general.Element("wo_calc_line_profit_price_type") != null ? item_general.Element("wo_calc_line_profit_price_type").Value : "cost_price",
                                                   wo_calc_line_profit_product = item_general.Element("wo_calc_line_profit_product") != null ? item_general.Element("wo_calc_line_profit_product").Value : "0",
                                                   wo_use_calc_line_profit_product = item_general.Element("wo_use_calc_line_profit_product") != null ? item_general.Element("wo_use_calc_line_profit_product").Value : "false",
                                                   wo_calc_line_profit_services = item_general.Element("wo_calc_line_profit_services") != null ? item_general.Element("wo_calc_line_profit_services").Value : "0",
                                                   wo_use_calc_line_profit_services = item_general.Element("wo_use_calc_line_profit_services") != null ? item_general.Element("wo_use_calc_line_profit_services").Value : "false",
                                                   wo_calc_line_profit_collection = item_general.Element("wo_calc_line_profit_collection") != null ? item_general.Element("wo_calc_line_profit_collection").Value : "0",
                                                   wo_use_calc_line_profit_collection = item_general.Element("wo_use_calc_line_profit_collection") != null ? item_general.Element("wo_use_calc_line_profit_collection").Value : "false",
                                                   wo_calc_line_profit_BOM = item_general.Element("wo_calc_line_profit_BOM") != null ? item_general.Element("wo_calc_line_profit_BOM").Value : "0",
                                                   wo_use_calc_line_profit_BOM = item_general.Element("wo_use_calc_line_profit_BOM") != null ? item_general.Element("wo_use_calc_line_profit_BOM").Value : "false",
                                                   wo_booked_lines_in_period = item_general.Element("wo_booked_lines_in_period") != null ? item_general.Element("wo_booked_lines_in_period").Value : "true",
                                                   wo_not_booked_outside_period = item_general.Element("wo_not_booked_outside_period") != null ? item_general.Element("wo_not_booked_outside_period").Value : "true",
                                                   wo_booked_wo_lines_to_work_order = item_general.Element("wo_booked_wo_lines_to_work_order") != null ? item_general.Element("wo_booked_wo_lines_to_work_order").Value : "true",
                                                   wo_booked_wo_lines_allow_when_closed = item_general.Element("wo_booked_wo_lines_allow_when_closed") != null ? item_general.Element("wo_booked_wo_lines_allow_when_closed").Value : "true",
                                                   wo_booked_wo_lines_reopen_wo = item_general.Element("wo_booked_wo_lines_reopen_wo") != null ? item_general.Element("wo_booked_wo_lines_reopen_wo").Value : "false",
                                                   wo_product_surcharge_product = item_general.Element("wo_product_surcharge_product") != null ? item_general.Element("wo_product_surcharge_product").Value : "",
                                                   wo_product_surcharge_text = item_general.Element("wo_product_surcharge_text") != null ? item_general.Element("wo_product_surcharge_text").Value : "",
                                                   wo_product_surcharge_pct = item_general.Element("wo_product_surcharge_pct") != null ? item_general.Element("wo_product_surcharge_pct").Value : "0.00",
                                                   wo_service_surcharge_product = item_general.Element("wo_service_surcharge_product") != null ? item_general.Element("wo_service_surcharge_product").Value : "",
                                                   wo_service_surcharge_text = item_general.Element("wo_service_surcharge_text") != null ? item_general.Element("wo_service_surcharge_text").Value : "",
                                                   wo_service_surcharge_pct = item_general.Element("wo_service_surcharge_pct") != null ? item_general.Element("wo_service_surcharge_pct").Value : "0.00",
                                                   wo_orderflow_status_created = item_general.Element("wo_orderflow_status_created") != null ? item_general.Element("wo_orderflow_status_created").Value : "0",
                                                   wo_orderflow_status_planned = item_general.Element("wo_orderflow_status_planned") != null ? item_general.Element("wo_orderflow_status_planned").Value : "1",
                                                   wo_orderflow_status_in_progress = item_general.Element("wo_orderflow_status_in_progress") != null ? item_general.Element("wo_orderflow_status_in_progress").Value : "1",
                                                   wo_orderflow_status_awaiting = item_general.Element("wo_orderflow_status_awaiting") != null ? item_general.Element("wo_orderflow_status_awaiting").Value : "1",
                                                   wo_orderflow_status_postponed = item_general.Element("wo_orderflow_status_postponed") != null ? item_general.Element("wo_orderflow_status_postponed").Value : "1",
                                                   wo_orderflow_status_done = item_general.Element("wo_orderflow_status_done") != null ? item_general.Element("wo_orderflow_status_done").Value : "2",
                                                   wo_booked_LineBreak_DescriptionLine = item_general.Element("wo_booked_LineBreak_DescriptionLine") != null ? item_general.Element("wo_booked_LineBreak_DescriptionLine").Value : "false",
                                                   wo_LineImport = item_general.Element("wo_LineImport") != null ? item_general.Element("wo_LineImport").Value : "false",
                                                   wo_to_so_background = item_general.Element("wo_to_so_background") != null ? item_general.Element("wo_to_so_background").Value : "true",
                                                   wo_apacta_background_import = item_general.Element("wo_apacta_background_import") != null ? item_general.Element("wo_apacta_background_import").Value : "false",
                                                   wo_apacta_background_userid = item_general.Element("wo_apacta_background_userid") != null ? item_general.Element("wo_apacta_background_userid").Value : "0"
                                               }).FirstOrDefault();

                        // A record without a settings/general element leaves every field as it
                        // stood before this call. set_defaults is not called in that case.
                        if (general_setting != null)
                        {
                            // TryParse overwrites the out field even on failure. Text such as
                            // "1.0" for an int gives 0 here, not the previous value or the
                            // declared default.
                            Int32.TryParse(general_setting.calc_distribution_DB_DG_From, out _calc_distribution_DB_DG_From);
                            // save_settings writes each bool through XElement as lowercase "true"
                            // or "false", which bool.TryParse reads back to the same value.
                            bool.TryParse(general_setting.art_field, out _art_field);
                            bool.TryParse(general_setting.art_field_tab, out _art_field_tab);
                            // As in set_settings, a missing element is replaced by its fallback
                            // rather than keeping the field's previous value.
                            bool.TryParse(general_setting.description_field, out _description_field);
                            bool.TryParse(general_setting.description_field_tab, out _description_field_tab);
                            bool.TryParse(general_setting.line_column_note, out _line_column_note);
                            bool.TryParse(general_setting.line_column_note_tab, out _line_column_note_tab);
                            bool.TryParse(general_setting.quantity_field, out _quantity_field);
                            bool.TryParse(general_setting.quantity_field_tab, out _quantity_field_tab);
                            bool.TryParse(general_setting.line_column_unit, out _line_column_unit);
                            bool.TryParse(general_setting.line_column_unit_tab, out _line_column_unit_tab);
                            bool.TryParse(general_setting.location_field, out _location_field);
                            bool.TryParse(general_setting.location_field_tab, out _location_field_tab);
                            bool.TryParse(general_setting.cost_price, out _cost_price);
                            bool.TryParse(general_setting.cost_price_tab, out _cost_price_tab);
                            bool.TryParse(general_setting.list_price, out _list_price);
                            bool.TryParse(general_setting.list_price_tab, out _list_price_tab);
                            // A row with neither avance element gives _avance true and _avance_tab
                            // false.
                            bool.TryParse(general_setting.avance, out _avance);
                            bool.TryParse(general_setting.avance_tab, out _avance_tab);
                            bool.TryParse(general_setting.price_field, out _price_field);
                            bool.TryParse(general_setting.price_field_tab, out _price_field_tab);
                            bool.TryParse(general_setting.discount_field, out _discount_field);
                            bool.TryParse(general_setting.discount_field_tab, out _discount_field_tab);

                            // A missing element gives 2. Text that does not parse gives 0.
                            Int32.TryParse(general_setting.wo_invoice_method, out _wo_invoice_method);
                            // The prompt flags fall back to true for description and zero-invoice
                            // and to false for the other four, the same as in set_settings.
                            bool.TryParse(general_setting.wo_prompt_description, out _wo_prompt_description);
                            bool.TryParse(general_setting.wo_prompt_files, out _wo_prompt_files);
                            bool.TryParse(general_setting.wo_prompt_zeroinvoice, out _wo_prompt_zeroinvoice);
                            bool.TryParse(general_setting.wo_prompt_no_1_line, out _wo_prompt_no_1_line);
                            bool.TryParse(general_setting.wo_prompt_assembly_lines, out _wo_prompt_assembly_lines);
                            bool.TryParse(general_setting.wo_prompt_assembly_service_lines, out _wo_prompt_assembly_service_lines);
                            // Product and text are kept as read. A missing element gives "", the
                            // same as an empty one.
                            _wo_prompt_assembly_service_product = general_setting.wo_prompt_assembly_service_product;
                            _wo_prompt_assembly_service_text = general_setting.wo_prompt_assembly_service_text;

                            // Kept as stored. Unlike the tag texts below, its line breaks are not
                            // turned back into CRLF.
                            _wo_prompt_line_description = general_setting.wo_prompt_line_description;

                            // Read from the linedate_tab and linetype_tab values picked above,
                            // with true as the fallback.
                            bool.TryParse(general_setting.linedate_field_tab, out _linedate_field_tab);
                            bool.TryParse(general_setting.linetype_field_tab, out _linetype_field_tab);
                            bool.TryParse(general_setting.set_mobile_at_create, out _set_mobile_at_create);
                            bool.TryParse(general_setting.set_clocking_at_create, out _set_clocking_at_create);
                            bool.TryParse(general_setting.set_new_line_date_from_line_over, out _set_new_line_date_from_line_over);
                            // The dimensions, batch, serial, estimated-hours and sub-status flags
                            // all fall back to false.
                            bool.TryParse(general_setting.dimensions_field, out _dimensions_field);
                            bool.TryParse(general_setting.dimensions_field_tab, out _dimensions_field_tab);
                            bool.TryParse(general_setting.batch_no_field, out _batch_no_field);
                            bool.TryParse(general_setting.batch_no_field_tab, out _batch_no_field_tab);
                            bool.TryParse(general_setting.serie_no_field, out _serie_no_field);
                            bool.TryParse(general_setting.serie_no_field_tab, out _serie_no_field_tab);
                            bool.TryParse(general_setting.est_work_hours_pct_field, out _est_work_hours_pct_field);
                            bool.TryParse(general_setting.est_work_hours_pct_field_tab, out _est_work_hours_pct_field_tab);
                            bool.TryParse(general_setting.sub_wo_status_field, out _sub_wo_status_field);
                            bool.TryParse(general_setting.sub_wo_status_field_tab, out _sub_wo_status_field_tab);

                            // Kept as stored text; no path check is made.
                            _wo_landaro_2_reeft_folder = general_setting.wo_landaro_2_reeft_folder;
                            // The five check flags fall back to false, so a row without these
                            // elements turns them all off.
                            bool.TryParse(general_setting.tjek_for_work_task_type_by_end, out _tjek_for_work_task_type_by_end);
                            bool.TryParse(general_setting.check_for_dimension_by_end, out _check_for_dimension_by_end);
                            bool.TryParse(general_setting.check_for_customer_ref_by_end, out _check_for_customer_ref_by_end);
                            bool.TryParse(general_setting.check_for_description_by_end, out _check_for_description_by_end);
                            bool.TryParse(general_setting.check_for_our_ref_by_end, out _check_for_our_ref_by_end);
                            // The mobile update flag falls back to true and its message flag to
                            // false.
                            bool.TryParse(general_setting.update_wo_mobile_by_save, out _update_wo_mobile_by_save);
                            bool.TryParse(general_setting.update_wo_mobile_by_save_message, out _update_wo_mobile_by_save_message);
                            // Start and end hours are taken without range or order checks; "7.5"
                            // fails to parse and gives 0.
                            Int32.TryParse(general_setting.wo_start_time, out _wo_start_time);
                            Int32.TryParse(general_setting.wo_end_time, out _wo_end_time);
                            // Duration is taken as read, with fallback 1. A stored 0 and an
                            // unparsable text both end as 0.
                            Int32.TryParse(general_setting.wo_duration, out _wo_duration);

                            // Both calculation ints fall back to 1 and are kept as read, with no
                            // list of allowed values.
                            Int32.TryParse(general_setting.wo_calc_delivery_date, out _wo_calc_delivery_date);
                            Int32.TryParse(general_setting.wo_date_start_calc_type, out _wo_date_start_calc_type);
                            // The two responsible flags are parsed independently, so a row can
                            // turn on both.
                            bool.TryParse(general_setting.wo_reeft_always_responsible, out _wo_reeft_always_responsible);
                            bool.TryParse(general_setting.wo_reeft_responsible_when_only, out _wo_reeft_responsible_when_only);

                            // Kept as read, without trimming, like the outgoing folder above.
                            _wo_reeft_2_landaro_folder = general_setting.wo_reeft_2_landaro_folder;
                            bool.TryParse(general_setting.wo_reeft_2_landaro_comment, out _wo_reeft_2_landaro_comment);
                            bool.TryParse(general_setting.wo_reeft_2_landaro_product_description, out _wo_reeft_2_landaro_product_description);
                            Int32.TryParse(general_setting.wo_reeft_to_landaro_create_user, out _wo_reeft_to_landaro_create_user);
                            bool.TryParse(general_setting.wo_reeft_edi_line_is_locked, out _wo_reeft_edi_line_is_locked);
                            _wo_reeft_pulje_job_user_text = general_setting.wo_reeft_pulje_job_user_text;
                            // The job-user flag is parsed on its own and can be true while the
                            // text above is empty.
                            bool.TryParse(general_setting.wo_reeft_pulje_job_user, out _wo_reeft_pulje_job_user);
                            bool.TryParse(general_setting.wo_reeft_send_edi_line, out _wo_reeft_send_edi_line);
                            // Both logging flags fall back to false and are independent of each
                            // other.
                            bool.TryParse(general_setting.wo_reeft_logging_enable, out _wo_reeft_logging_enable);
                            bool.TryParse(general_setting.wo_reeft_detail_logging_enable, out _wo_reeft_detail_logging_enable);
                            bool.TryParse(general_setting.wo_reeft_item_non_active, out _wo_reeft_item_non_active);
                            bool.TryParse(general_setting.wo_titel_to_text2, out _wo_titel_to_text2);
                            _wo_reeft_default_debitor = general_setting.wo_reeft_default_debitor;
                            // The fallbacks here match set_settings: true for the text-line flag
                            // and false for the other-line flag.
                            bool.TryParse(general_setting.ctrl_n_pop_up_automatic_text_line, out _ctrl_n_pop_up_automatic_text_line);
                            bool.TryParse(general_setting.ctrl_n_pop_up_automatic_other_line, out _ctrl_n_pop_up_automatic_other_line);
                            bool.TryParse(general_setting.wo_startdate_service_back_from_now, out _wo_startdate_service_back_from_now);
                            bool.TryParse(general_setting.set_new_line_date_from_head, out _set_new_line_date_from_head);
                            // Both selection flags fall back to false and are independent.
                            bool.TryParse(general_setting.select_all_employees_on_create, out _select_all_employees_on_create);
                            bool.TryParse(general_setting.select_responsible_on_create, out _select_responsible_on_create);
                            bool.TryParse(general_setting.wo_upd_list, out _wo_upd_list);
                            bool.TryParse(general_setting.wo_upd_totals, out _wo_upd_totals);
                            // Read after the other integration flags here; the result matches
                            // set_settings.
                            Int32.TryParse(general_setting.wo_reeft_send_status_less_than_or_equal_to, out _wo_reeft_send_status_less_than_or_equal_to);
                            Int32.TryParse(general_setting.wo_emp_draft_refrence_type, out _wo_emp_draft_refrence_type);
                            // Entries that are not integers are dropped instead of throwing:
                            // "1,x,,3" yields [1, 3]. Surrounding spaces are allowed, so " 4"
                            // gives 4. An empty element leaves the list from the previous load in
                            // place.
                            if (general_setting.wo_emp_book_to_companies != "") _wo_emp_book_to_companies = general_setting.wo_emp_book_to_companies.Split(',').Where(i => Int32.TryParse(i, out _)).Select(int.Parse).ToList();
                            // XML parsing turns stored CRLF line breaks into a bare LF, so this
                            // turns them back into CRLF: "a\nb" becomes "a\r\nb". The value goes
                            // through the public property, which stores it in the same field.
                            wo_emp_description_tags_01 = general_setting.wo_emp_description_tags_01.Replace("\n", "\r\n");
                            // The second tag text gets the same LF-to-CRLF step, so
                            // "[Medarb.Ini]", which has no line breaks, comes back unchanged.
                            wo_emp_description_tags_02 = general_setting.wo_emp_description_tags_02.Replace("\n", "\r\n");
                            // The fallback "0.25" becomes "0,25" before parsing, and reads as 0.25
                            // only under a comma-decimal culture.
                            decimal.TryParse(general_setting.wo_emp_time_roundup.Replace(".", ","), out _wo_emp_time_roundup);
                            // Kept as read: "Remove" for a missing element and "" for an empty
                            // one.
                            _wo_calendar_employee_removed = general_setting.wo_calendar_employee_removed;
                            // An empty fallback "" fails to parse and gives false, which matches
                            // the default.
                            bool.TryParse(general_setting.wo_calendar_service_appointment, out _wo_calendar_service_appointment);

                            // Falls back to true for a missing element.
                            bool.TryParse(general_setting.wo_product_lines_auto_complete, out _wo_product_lines_auto_complete);

                            // The master profit flag is read but does not gate the percentages
                            // below.
                            bool.TryParse(general_setting.wo_use_calc_line_profit, out _wo_use_calc_line_profit);
                            // Taken as text with no validation; a missing element gives
                            // "cost_price".
                            _wo_calc_line_profit_price_type = general_setting.wo_calc_line_profit_price_type;
                            // Same dot-to-comma swap as in set_settings, so the same culture rule
                            // holds: "7.5" becomes "7,5" and reads as 7.5 only under a culture
                            // with a comma decimal separator. A value that already uses a comma
                            // passes through unchanged.
                            decimal.TryParse(general_setting.wo_calc_line_profit_product.Replace(".", ","), out _wo_calc_line_profit_product);
                            // Same 999 cap as in set_settings: 2500 is read as 999, and 999.5 is
                            // also capped to 999. Negative values are kept as they are.
                            _wo_calc_line_profit_product = _wo_calc_line_profit_product > 999 ? 999 : _wo_calc_line_profit_product;
                            // Services, collection and BOM repeat the product steps. Under a
                            // culture whose comma is a group separator, "12.5" becomes "12,5" and
                            // reads as 125 before the cap, and "1500.00" reads as 150000 and is
                            // capped to 999.
                            decimal.TryParse(general_setting.wo_calc_line_profit_services.Replace(".", ","), out _wo_calc_line_profit_services);
                            _wo_calc_line_profit_services = _wo_calc_line_profit_services > 999 ? 999 : _wo_calc_line_profit_services;
                            decimal.TryParse(general_setting.wo_calc_line_profit_collection.Replace(".", ","), out _wo_calc_line_profit_collection);
                            _wo_calc_line_profit_collection = _wo_calc_line_profit_collection > 999 ? 999 : _wo_calc_line_profit_collection;
                            decimal.TryParse(general_setting.wo_calc_line_profit_BOM.Replace(".", ","), out _wo_calc_line_profit_BOM);
                            _wo_calc_line_profit_BOM = _wo_calc_line_profit_BOM > 999 ? 999 : _wo_calc_line_profit_BOM;

                            // Flags load independently of their percentages, so a capped
                            // percentage can exist with its flag off.
                            bool.TryParse(general_setting.wo_use_calc_line_profit_product, out _wo_use_calc_line_profit_product);
                            bool.TryParse(general_setting.wo_use_calc_line_profit_services, out _wo_use_calc_line_profit_services);
                            bool.TryParse(general_setting.wo_use_calc_line_profit_collection, out _wo_use_calc_line_profit_collection);
                            bool.TryParse(general_setting.wo_use_calc_line_profit_BOM, out _wo_use_calc_line_profit_BOM);

                            // Both period flags fall back to true.
                            bool.TryParse(general_setting.wo_booked_lines_in_period, out _wo_booked_lines_in_period);
                            bool.TryParse(general_setting.wo_not_booked_outside_period, out _wo_not_booked_outside_period);

                            // The first two booked-line flags fall back to true and the reopen
                            // flag to false.
                            bool.TryParse(general_setting.wo_booked_wo_lines_to_work_order, out _wo_booked_wo_lines_to_work_order);
                            bool.TryParse(general_setting.wo_booked_wo_lines_allow_when_closed, out _wo_booked_wo_lines_allow_when_closed);
                            bool.TryParse(general_setting.wo_booked_wo_lines_reopen_wo, out _wo_booked_wo_lines_reopen_wo);

                            // Surcharge product and text are copied as read, with "" for a missing
                            // element.
                            _wo_product_surcharge_product = general_setting.wo_product_surcharge_product;
                            _wo_product_surcharge_text = general_setting.wo_product_surcharge_text;
                            // No cap on surcharge percentages: "150.5" reads as 150.5 under a
                            // comma culture.
                            decimal.TryParse(general_setting.wo_product_surcharge_pct.Replace(".", ","), out _wo_product_surcharge_pct);
                            _wo_service_surcharge_product = general_setting.wo_service_surcharge_product;
                            _wo_service_surcharge_text = general_setting.wo_service_surcharge_text;
                            // Parsed like the product surcharge: dot swapped for comma, current
                            // culture, no cap.
                            decimal.TryParse(general_setting.wo_service_surcharge_pct.Replace(".", ","), out _wo_service_surcharge_pct);

                            // Defaults map planned, in progress, awaiting and postponed all to 1.
                            // Text that does not parse gives 0.
                            Int32.TryParse(general_setting.wo_orderflow_status_created, out _wo_orderflow_status_created);
                            // Planned, in progress, awaiting and postponed fall back to 1 and done
                            // to 2, as in set_settings.
                            Int32.TryParse(general_setting.wo_orderflow_status_planned, out _wo_orderflow_status_planned);
                            Int32.TryParse(general_setting.wo_orderflow_status_in_progress, out _wo_orderflow_status_in_progress);
                            Int32.TryParse(general_setting.wo_orderflow_status_awaiting, out _wo_orderflow_status_awaiting);
                            Int32.TryParse(general_setting.wo_orderflow_status_postponed, out _wo_orderflow_status_postponed);
                            Int32.TryParse(general_setting.wo_orderflow_status_done, out _wo_orderflow_status_done);

                            // The line-break and line-import flags fall back to false.
                            bool.TryParse(general_setting.wo_booked_LineBreak_DescriptionLine, out _wo_booked_LineBreak_DescriptionLine);
                            bool.TryParse(general_setting.wo_LineImport, out _wo_LineImport);
                            // Falls back to true, matching the initializer.
                            bool.TryParse(general_setting.wo_to_so_background, out _wo_to_so_background);
                            // As in set_settings, a missing element gives false here.
                            bool.TryParse(general_setting.wo_apacta_background_import, out _wo_apacta_background_import);
                            // A missing element or unparsable text gives 0.
                            Int32.TryParse(general_setting.wo_apacta_background_userid, out _wo_apacta_background_userid);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Defaults are applied before logging, so even fields already read before
                        // the failure are reset, at least those set_defaults covers.
                        set_defaults();
                        // The file tag is the current time text with "/" and spaces turned into
                        // "_" and ":" removed, e.g. "10:05:09" becomes "100509". The exact text
                        // follows the current culture's date format.
                        Landaro.Utilities.Log_files.Error_log_email(
                                           "TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                           "workorder_settings.cs get_settings_with_db_conn (#FULL)",
                                           ex, "");
                       
                    }
                }
                else set_defaults();
            }
            else
            {
                // Neither the user row nor the company-wide row exists.
                set_defaults();
            }
        }

        /// <summary>
        /// Applied when there is no usable row, when the stored XML is empty, and when reading
        /// fails. A default lives in three places: the field initializer, the fallback text in each
        /// loader, and here. They do not all agree.
        /// </summary>
        static void set_defaults()
        {

            // set_defaults resets only setting fields. _company, _user_id, _current_UserId and
            // dt_settings keep what the caller set, and the two art flags are not assigned here at
            // all.
            _calc_distribution_DB_DG_From = 0;
            _description_field = true;
            _description_field_tab = true;
           
            _quantity_field = true;
            _quantity_field_tab = true;
         
            _price_field = true;
            _price_field_tab = true;

            _discount_field = true;
            _discount_field_tab = true;

            _avance = true;
            // The field initializer is true, but set_defaults and both loader fallbacks give
            // false. After any load, a missing value means false.
            _avance_tab = false;

            _location_field = false;
            _location_field_tab = false;
            _list_price = false;
            _list_price_tab = false;
            _cost_price = true;
            _cost_price_tab = true;

            _line_column_unit = false;
            _line_column_unit_tab = false;
            
            _line_column_note = true;
            _line_column_note_tab = false;

            // The prompt section resets to the same values as its initializers: invoice method 2,
            // description and zero-invoice prompts on, the rest off, and empty product and text.
            _wo_invoice_method = 2;
            _wo_prompt_description = true;
            _wo_prompt_files = false;
            _wo_prompt_zeroinvoice = true;
            _wo_prompt_no_1_line = false;
            _wo_prompt_assembly_lines = false;
            _wo_prompt_assembly_service_lines = false;
            _wo_prompt_assembly_service_product = "";
            _wo_prompt_assembly_service_text = "";
            
            _wo_prompt_line_description = "ArbejdsordreNr. [ArbejdsordreNr]" + Environment.NewLine + "Opgavebeskrivelse: " + Environment.NewLine + "[Beskrivelse]";

            // The line date and line type _tab flags reset to true. Every flag from the create
            // flags through the sub-status pair resets to false.
            _linedate_field_tab = true;
            _linetype_field_tab = true;
            _set_mobile_at_create = false;
            _set_clocking_at_create = false;
            _set_new_line_date_from_line_over = false;
            _dimensions_field = false;
            _dimensions_field_tab = false;
            _batch_no_field = false;
            _batch_no_field_tab = false;
            _serie_no_field = false;
            _serie_no_field_tab = false;
            _est_work_hours_pct_field = false;
            _est_work_hours_pct_field_tab = false;
            _sub_wo_status_field = false;
            _sub_wo_status_field_tab = false;

            // The folder texts reset to "" and the five check flags to false; the mobile update
            // flag resets to true.
            _wo_landaro_2_reeft_folder = "";
            _tjek_for_work_task_type_by_end = false;
            _check_for_dimension_by_end = false;
            _check_for_customer_ref_by_end = false;
            _check_for_description_by_end = false;
            _check_for_our_ref_by_end = false;
            _update_wo_mobile_by_save = true;
            _update_wo_mobile_by_save_message = false;

            // The working window resets to 7 and 16, with duration and both calculation ints at 1.
            // These are the same values the loaders use for a missing element.
            _wo_start_time = 7;
            _wo_end_time = 16;
            _wo_duration = 1;
            _wo_calc_delivery_date = 1;
            _wo_date_start_calc_type = 1;
            _wo_reeft_always_responsible = false;
            _wo_reeft_responsible_when_only = true;

            // The integration section resets to the same values as its initializers, including
            // create-user id 1 and the text "xx".
            _wo_reeft_2_landaro_folder = "";
            _wo_reeft_2_landaro_comment = false;
            _wo_reeft_2_landaro_product_description = false;
            _wo_reeft_to_landaro_create_user = 1;
            _wo_reeft_edi_line_is_locked = true;
            _wo_reeft_pulje_job_user_text = "xx";
            _wo_reeft_pulje_job_user = false;
            _wo_reeft_send_edi_line = false;
            _wo_reeft_logging_enable = false;
            _wo_reeft_detail_logging_enable = false;
            _wo_reeft_item_non_active = false;
            _wo_reeft_default_debitor = "";
            _wo_reeft_send_status_less_than_or_equal_to = 1;

            _wo_titel_to_text2 = false;
            _ctrl_n_pop_up_automatic_text_line = true;
            _ctrl_n_pop_up_automatic_other_line = false;
            _wo_startdate_service_back_from_now = true;
            _set_new_line_date_from_head = false;
            _select_all_employees_on_create = false;
            _select_responsible_on_create = false;
            _wo_upd_list = true;
            _wo_upd_totals = true;

            // A new empty list replaces the old one. A caller still holding the previous list from
            // the property keeps its entries, while the settings now see none.
            _wo_emp_draft_refrence_type = 2;
            _wo_emp_book_to_companies = new List<Int32>();
            // A company without a settings row gets an empty first tag text from here. A row that
            // only lacks the element gets the longer tag text from the loader fallback instead.
            _wo_emp_description_tags_01 = "";
            _wo_emp_description_tags_02 = "[Medarb.Ini]";
            // Before any load this field holds 0 from its initializer. After set_defaults, or when
            // the element is missing in a row, it holds 0.25.
            _wo_emp_time_roundup = 0.25M;
            // Before any load the field holds "" from its initializer. set_defaults and the loader
            // fallback both give "Remove".
            _wo_calendar_employee_removed = "Remove";

            // Resets to false, the same value both loaders give for a missing element.
            _wo_calendar_service_appointment = false;

            _wo_product_lines_auto_complete = true;

            // The profit section resets to price type "cost_price", with every percentage at 0.00m
            // and every flag false.
            _wo_use_calc_line_profit = false;
            _wo_calc_line_profit_price_type = "cost_price";
            _wo_calc_line_profit_product = 0.00m;
            _wo_use_calc_line_profit_product = false;
            _wo_calc_line_profit_services = 0.00m;
            _wo_use_calc_line_profit_services = false;
            _wo_calc_line_profit_collection = 0.00m;
            _wo_use_calc_line_profit_collection = false;
            _wo_calc_line_profit_BOM = 0.00m;
            _wo_use_calc_line_profit_BOM = false;

            // The booking flags reset to true, except the reopen flag, matching the initializers.
            _wo_booked_lines_in_period = true;
            _wo_not_booked_outside_period = true;

            _wo_booked_wo_lines_to_work_order = true;
            _wo_booked_wo_lines_allow_when_closed = true;
            _wo_booked_wo_lines_reopen_wo = false;

            // Both surcharges reset to an empty product and text and a 0.00m percentage.
            _wo_product_surcharge_product = "";
            _wo_product_surcharge_text = "";
            _wo_product_surcharge_pct = 0.00m;
            _wo_service_surcharge_product = "";
            _wo_service_surcharge_text = "";
            _wo_service_surcharge_pct = 0.00m;

            // The order-flow mapping resets to the initializer values: created 0, the four middle
            // states 1, and done 2.
            _wo_orderflow_status_created = 0;
            _wo_orderflow_status_planned = 1;
            _wo_orderflow_status_in_progress = 1;
            _wo_orderflow_status_awaiting = 1;
            _wo_orderflow_status_postponed = 1;
            _wo_orderflow_status_done = 2;
            _wo_booked_LineBreak_DescriptionLine = false;
            _wo_LineImport = false;
            _wo_to_so_background = true;
            // The field initializer is true, while set_defaults and both loader fallbacks give
            // false. The value seen before the first load therefore differs from the value after
            // one.
            _wo_apacta_background_import = false;
            // 0, the same as the initializer and both loader fallbacks.
            _wo_apacta_background_userid = 0;
        }
        /// <summary>
        /// Serializes the current static values and writes them to the row for this exact company
        /// and user. It updates the row if present and inserts one otherwise. Saving with user id 0
        /// writes the company-wide row.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            // The try covers building the XML, the lookup and the write. The only fields changed
            // so far in this call are company, user and current user, and they stay changed when
            // the save fails.
            try
            {
                //General_data
                _company = company_parm;
                // Sets the target row. Saving for a user who so far used the company-wide settings
                // creates a separate row for that user.
                _user_id = _userId;
                // This id is written to m_by, and also to c_by on an insert. On an insert the
                // row's ParmUserId comes from _user_id instead.
                _current_UserId = _currentUserId;

                // The root name is the parameter name plus "_Xml", with settings and general below
                // it. Both loaders read through Elements("settings").Elements("general") of the
                // root, so renaming any level makes stored rows load as if empty.
                XElement xml_settings =
                    new XElement(_parmName + "_Xml",
                        new XElement("settings",
                            new XElement("general",
                        new XElement("calc_distribution_DB_DG_From", calc_distribution_DB_DG_From),
                        new XElement("art_field", art_field),
                        new XElement("art_field_tab", art_field_tab),
                        new XElement("description_field", description_field),
                        new XElement("description_field_tab", description_field_tab),
                        new XElement("line_column_note", line_column_note),
                        new XElement("line_column_note_tab", line_column_note_tab),
                        new XElement("quantity_field", quantity_field),
                        new XElement("quantity_field_tab", quantity_field_tab),
                        new XElement("line_column_unit", line_column_unit),
                        new XElement("line_column_unit_tab", line_column_unit_tab),
                        new XElement("location_field", location_field),
                        new XElement("location_field_tab", location_field_tab),
                        new XElement("cost_price", cost_price),
                        new XElement("cost_price_tab", cost_price_tab),
                        new XElement("list_price", list_price),
                        new XElement("list_price_tab", list_price_tab),
                        new XElement("avance", avance),
                        new XElement("avance_tab", avance_tab),
                        new XElement("price_field", price_field),
                        new XElement("price_field_tab", price_field_tab),
                        new XElement("discount_field", discount_field),
                        new XElement("discount_field_tab", discount_field_tab),
                        new XElement("wo_invoice_method", wo_invoice_method),
                        new XElement("wo_prompt_description", wo_prompt_description),
                        new XElement("wo_prompt_files", wo_prompt_files),
                        new XElement("wo_prompt_zeroinvoice", wo_prompt_zeroinvoice),
                        new XElement("wo_prompt_no_1_line", wo_prompt_no_1_line),
                        new XElement("wo_prompt_assembly_lines", wo_prompt_assembly_lines),
                        new XElement("wo_prompt_assembly_service_lines", wo_prompt_assembly_service_lines),
                        new XElement("wo_prompt_assembly_service_product", wo_prompt_assembly_service_product),
                        new XElement("wo_prompt_assembly_service_text", wo_prompt_assembly_service_text),
                        new XElement("wo_prompt_line_description", wo_prompt_line_description),
                        new XElement("linedate_tab", linedate_field_tab),
                        new XElement("linetype_tab", linetype_field_tab),
                        new XElement("set_mobile_at_create", set_mobile_at_create),
                        new XElement("set_clocking_at_create", set_clocking_at_create),
                        new XElement("set_new_line_date_from_line_over", set_new_line_date_from_line_over),
                        new XElement("dimensions_field", dimensions_field),
                        new XElement("dimensions_field_tab", dimensions_field_tab),
                        new XElement("batch_no_field", batch_no_field),
                        new XElement("batch_no_field_tab", batch_no_field_tab),
                        new XElement("serie_no_field", serie_no_field),
                        new XElement("serie_no_field_tab", serie_no_field_tab),
                        new XElement("est_work_hours_pct_field", est_work_hours_pct_field),
                        new XElement("est_work_hours_pct_field_tab", est_work_hours_pct_field_tab),
                        new XElement("sub_wo_status_field", sub_wo_status_field),
                        new XElement("sub_wo_status_field_tab", sub_wo_status_field_tab),
                        new XElement("wo_landaro_2_reeft_folder", wo_landaro_2_reeft_folder),
                        new XElement("tjek_for_work_task_type_by_end", tjek_for_work_task_type_by_end),
                        new XElement("check_for_dimension_by_end", check_for_dimension_by_end),
                        new XElement("check_for_customer_ref_by_end", check_for_customer_ref_by_end),
                        new XElement("check_for_description_by_end", check_for_description_by_end),
                        new XElement("check_for_our_ref_by_end", check_for_our_ref_by_end),
                        new XElement("update_wo_mobile_by_save", update_wo_mobile_by_save),
                        new XElement("update_wo_mobile_by_save_message", update_wo_mobile_by_save_message),
                        new XElement("wo_start_time", wo_start_time),
                        new XElement("wo_end_time", wo_end_time),
                        new XElement("wo_duration", wo_duration),
                        new XElement("wo_calc_delivery_date", wo_calc_delivery_date),
                        new XElement("wo_date_start_calc_type", wo_date_start_calc_type),
                        new XElement("wo_reeft_always_responsible", wo_reeft_always_responsible),
                        new XElement("wo_reeft_responsible_when_only", wo_reeft_responsible_when_only),
                        new XElement("wo_reeft_2_landaro_folder", wo_reeft_2_landaro_folder),
                        new XElement("wo_reeft_2_landaro_comment", wo_reeft_2_landaro_comment),
                        new XElement("wo_reeft_2_landaro_product_description", wo_reeft_2_landaro_product_description),
                        new XElement("wo_reeft_to_landaro_create_user", wo_reeft_to_landaro_create_user),
                        new XElement("wo_reeft_edi_line_is_locked", wo_reeft_edi_line_is_locked),
                        new XElement("wo_reeft_pulje_job_user_text", wo_reeft_pulje_job_user_text),
                        new XElement("wo_reeft_pulje_job_user", wo_reeft_pulje_job_user),
                        new XElement("wo_reeft_send_edi_line", wo_reeft_send_edi_line),
                        new XElement("wo_reeft_logging_enable", wo_reeft_logging_enable),
                        new XElement("wo_reeft_detail_logging_enable", wo_reeft_detail_logging_enable),
                        new XElement("wo_reeft_item_non_active", wo_reeft_item_non_active),
                        new XElement("wo_reeft_default_debitor", wo_reeft_default_debitor),
                        new XElement("wo_reeft_send_status_less_than_or_equal_to", wo_reeft_send_status_less_than_or_equal_to),
                        new XElement("wo_titel_to_text2", wo_titel_to_text2),
                        new XElement("ctrl_n_pop_up_automatic_text_line", ctrl_n_pop_up_automatic_text_line),
                        new XElement("ctrl_n_pop_up_automatic_other_line", ctrl_n_pop_up_automatic_other_line),
                        new XElement("wo_startdate_service_back_from_now", wo_startdate_service_back_from_now),
                        new XElement("set_new_line_date_from_head", set_new_line_date_from_head),
                        new XElement("select_all_employees_on_create", select_all_employees_on_create),
                        new XElement("select_responsible_on_create", select_responsible_on_create),
                        new XElement("wo_upd_list", wo_upd_list),
                        new XElement("wo_upd_totals", wo_upd_totals),
                        new XElement("wo_emp_draft_refrence_type", wo_emp_draft_refrence_type),
                        new XElement("wo_emp_book_to_companies", string.Join(",", wo_emp_book_to_companies)),
                        new XElement("wo_emp_description_tags_01", string.Join(",", wo_emp_description_tags_01)),
                        new XElement("wo_emp_description_tags_02", string.Join(",", wo_emp_description_tags_02)),
                        new XElement("wo_emp_time_roundup", wo_emp_time_roundup),
                        new XElement("wo_calendar_employee_removed", wo_calendar_employee_removed),
                        new XElement("wo_calendar_service_appointment", wo_calendar_service_appointment),
                        new XElement("wo_product_lines_auto_complete", wo_product_lines_auto_complete),                    
                        new XElement("wo_use_calc_line_profit", wo_use_calc_line_profit),
                        new XElement("wo_calc_line_profit_price_type", wo_calc_line_profit_price_type),
                        new XElement("wo_calc_line_profit_product", wo_calc_line_profit_product > 999 ? 999 : wo_calc_line_profit_product),
                        new XElement("wo_use_calc_line_profit_product", wo_use_calc_line_profit_product),
                        new XElement("wo_calc_line_profit_services", wo_calc_line_profit_services > 999 ? 999 : wo_calc_line_profit_services),
                        new XElement("wo_use_calc_line_profit_services", wo_use_calc_line_profit_services),
                        new XElement("wo_calc_line_profit_collection", wo_calc_line_profit_collection > 999 ? 999 : wo_calc_line_profit_collection),
                        new XElement("wo_use_calc_line_profit_collection", wo_use_calc_line_profit_collection),
                        new XElement("wo_calc_line_profit_BOM", wo_calc_line_profit_BOM > 999 ? 999 : wo_calc_line_profit_BOM),
                        new XElement("wo_use_calc_line_profit_BOM", wo_use_calc_line_profit_BOM),
                        new XElement("wo_booked_lines_in_period", wo_booked_lines_in_period),
                        new XElement("wo_not_booked_outside_period", wo_not_booked_outside_period),
                        new XElement("wo_booked_wo_lines_to_work_order", wo_booked_wo_lines_to_work_order),
                        new XElement("wo_booked_wo_lines_allow_when_closed", wo_booked_wo_lines_allow_when_closed),
                        new XElement("wo_booked_wo_lines_reopen_wo", wo_booked_wo_lines_reopen_wo),
                        new XElement("wo_product_surcharge_product", wo_product_surcharge_product),
                        new XElement("wo_product_surcharge_text", wo_product_surcharge_text),
                        new XElement("wo_product_surcharge_pct", wo_product_surcharge_pct),
                        new XElement("wo_service_surcharge_product", wo_service_surcharge_product),
                        new XElement("wo_service_surcharge_text", wo_service_surcharge_text),
                        new XElement("wo_service_surcharge_pct", wo_service_surcharge_pct),
                        new XElement("wo_orderflow_status_created", wo_orderflow_status_created),
                        new XElement("wo_orderflow_status_planned", wo_orderflow_status_planned),
                        new XElement("wo_orderflow_status_in_progress", wo_orderflow_status_in_progress),
                        new XElement("wo_orderflow_status_awaiting", wo_orderflow_status_awaiting),
                        new XElement("wo_orderflow_status_postponed", wo_orderflow_status_postponed),
                        new XElement("wo_orderflow_status_done", wo_orderflow_status_done),
                        new XElement("wo_booked_LineBreak_DescriptionLine", wo_booked_LineBreak_DescriptionLine),
                        new XElement("wo_LineImport", wo_LineImport),
                        new XElement("wo_to_so_background", wo_to_so_background),
                        new XElement("wo_apacta_background_import", wo_apacta_background_import),
                        new XElement("wo_apacta_background_userid", wo_apacta_background_userid)

                    ))
                    );

                // Filled below with the existing row, or with an empty table whose schema is used
                // for the insert.
                DataTable tableParm = new DataTable();
                // get_parameters gets the same parameter name, user and company that the loaders
                // pass in their first lookup, so the row found here is the one
                // get_settings_with_db_conn would read first.
                using (db_conn conn = new db_conn())
                {
                    // The connection only serves this lookup and is disposed before the update or
                    // insert below.
                    tableParm = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
                }

                // An existing row keeps its creation stamps; only the modification stamps and the
                // XML are replaced.
                if (tableParm.Rows.Count != 0)
                {
                    // Stamped with local time, not UTC.
                    tableParm.Rows[0]["m_date"] = DateTime.Now;
                    // _current_UserId was set from this save's own argument above, so the stamp
                    // names the caller of this save, not the user of the last load.
                    tableParm.Rows[0]["m_by"] = _current_UserId;
                    // The whole XML is replaced, so elements from older rows not written by this
                    // method are dropped.
                    tableParm.Rows[0]["ParmIniFile"] = xml_settings.ToString();

                    // The table passed to DoUpdate holds the row read above, with m_date, m_by and
                    // ParmIniFile replaced. Its other columns keep what the database returned.
                    int t = ToolLib.DbFunctionsAll.DoUpdate(tableParm, 0, 1, true);
                }
                else
                {
                    // The new row takes the columns of the table returned by get_parameters, so
                    // every column named below must exist in that result.
                    DataRow newRowParm = tableParm.NewRow();
                    // The key fields come from the values set at the top of this method, so the
                    // insert targets exactly the company and user passed in.
                    newRowParm["Company"] = _company;
                    newRowParm["ParmName"] = _parmName;
                    newRowParm["ParmUserId"] = _user_id;
                    // xml_settings.ToString() gives indented XML without a declaration, and both
                    // loaders parse it back with XElement.Parse.
                    newRowParm["ParmIniFile"] = xml_settings.ToString();
                    // A row saved here is never a template, and its template name is empty.
                    newRowParm["Is_template"] = false;
                    newRowParm["Template_name"] = "";
                    // The creation and modification stamps come from separate DateTime.Now calls,
                    // so they can differ by a few ticks.
                    newRowParm["c_date"] = DateTime.Now;
                    newRowParm["c_by"] = _current_UserId;
                    newRowParm["m_date"] = DateTime.Now;
                    newRowParm["m_by"] = _current_UserId;
                    // The row is added to the same table whose schema NewRow used, which is the
                    // table get_parameters returned.
                    tableParm.Rows.Add(newRowParm);
                    // AcceptChanges sets the added row's RowState to Unchanged before the table is
                    // passed to DoInsert.
                    tableParm.AcceptChanges();

                    // DoInsert receives the whole table, which here holds only the new row because
                    // the lookup returned none.
                    int i = ToolLib.DbFunctionsAll.DoInsert(tableParm, 0, 1, true);
                }
            }
            catch (Exception ex)
            {
                // A failed save keeps the in-memory settings, mails the exception and rethrows it,
                // so the caller is told the save failed.
                // The file tag is built the same way as in get_settings_with_db_conn, from the
                // current time with "/", " " and ":" replaced or removed.
                Landaro.Utilities.Log_files.Error_log_email(
                                                           "TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                           "workorder_settings.cs save_settings (#FULL)",
                                                           ex, "");
                // throw without an operand rethrows the same exception, with its original stack
                // trace, after the mail is sent.
                throw;

            }


        }

        /// <summary>
        /// Setting this does not reload the settings. It only changes the company a later
        /// save_settings would not use, because save_settings sets its own company.
        /// </summary>
        public static int company { get => _company; set => _company = value; }

        /// <summary>
        /// Every property below reads and writes its static field directly, with no check and no
        /// reload. A value set here reaches the database only when save_settings runs, and any
        /// later load for any company or user overwrites it.
        /// </summary>
        public static int calc_distribution_DB_DG_From { get => _calc_distribution_DB_DG_From; set => _calc_distribution_DB_DG_From = value; }

        /// <summary>
        /// set_defaults has no reset for these two, so a value set here survives a load that ends
        /// in set_defaults.
        /// </summary>
        public static bool art_field { get => _art_field; set => _art_field = value; }
        public static bool art_field_tab { get => _art_field_tab; set => _art_field_tab = value; }

        /// <summary>
        /// Saved under the element named like the property, as lowercase "true" or "false".
        /// </summary>
        public static bool description_field { get => _description_field; set => _description_field = value; }
        public static bool description_field_tab { get => _description_field_tab; set => _description_field_tab = value; }

        public static bool quantity_field { get => _quantity_field; set => _quantity_field = value; }
        public static bool quantity_field_tab { get => _quantity_field_tab; set => _quantity_field_tab = value; }

        public static bool line_column_unit { get => _line_column_unit; set => _line_column_unit = value; }
        public static bool line_column_unit_tab { get => _line_column_unit_tab; set => _line_column_unit_tab = value; }

        public static bool location_field { get => _location_field; set => _location_field = value; }
        public static bool location_field_tab { get => _location_field_tab; set => _location_field_tab = value; }


        /// <summary>
        /// Cost price and list price are separate flags; nothing links them, so both can be true or
        /// both false.
        /// </summary>
        public static bool cost_price { get => _cost_price; set => _cost_price = value; }
        public static bool cost_price_tab { get => _cost_price_tab; set => _cost_price_tab = value; }
        public static bool list_price { get => _list_price; set => _list_price = value; }
        public static bool list_price_tab { get => _list_price_tab; set => _list_price_tab = value; }

        public static bool avance { get => _avance; set => _avance = value; }
        public static bool avance_tab { get => _avance_tab; set => _avance_tab = value; }
        public static bool price_field { get => _price_field; set => _price_field = value; }
        public static bool price_field_tab { get => _price_field_tab; set => _price_field_tab = value; }
        public static bool discount_field { get => _discount_field; set => _discount_field = value; }
        public static bool discount_field_tab { get => _discount_field_tab; set => _discount_field_tab = value; }

        public static bool line_column_note { get => _line_column_note; set => _line_column_note = value; }
        public static bool line_column_note_tab { get => _line_column_note_tab; set => _line_column_note_tab = value; }

        /// <summary>
        /// Any integer is accepted; the default is 2.
        /// </summary>
        public static int wo_invoice_method { get => _wo_invoice_method; set => _wo_invoice_method = value; }

        public static bool wo_prompt_description { get => _wo_prompt_description; set => _wo_prompt_description = value; }
        public static bool wo_prompt_files { get => _wo_prompt_files; set => _wo_prompt_files = value; }
        public static bool wo_prompt_zeroinvoice { get => _wo_prompt_zeroinvoice; set => _wo_prompt_zeroinvoice = value; }
        public static bool wo_prompt_no_1_line { get => _wo_prompt_no_1_line; set => _wo_prompt_no_1_line = value; }
        public static bool wo_prompt_assembly_lines { get => _wo_prompt_assembly_lines; set => _wo_prompt_assembly_lines = value; }
        public static bool wo_prompt_assembly_service_lines { get => _wo_prompt_assembly_service_lines; set => _wo_prompt_assembly_service_lines = value; }
        /// <summary>
        /// Set to null, the next save writes an empty element, because XElement ignores null
        /// content, and the next load gives "".
        /// </summary>
        public static string wo_prompt_assembly_service_product { get => _wo_prompt_assembly_service_product; set => _wo_prompt_assembly_service_product = value; }
        public static string wo_prompt_assembly_service_text { get => _wo_prompt_assembly_service_text; set => _wo_prompt_assembly_service_text = value; }

        //prompt
        public static string wo_prompt_line_description { get => _wo_prompt_line_description; set => _wo_prompt_line_description = value; }

        /// <summary>
        /// Stored under the XML element "linedate_tab", not under this name.
        /// </summary>
        public static bool linedate_field_tab { get => _linedate_field_tab; set => _linedate_field_tab = value; }
        /// <summary>
        /// Stored under the XML element "linetype_tab", not under this name.
        /// </summary>
        public static bool linetype_field_tab { get => _linetype_field_tab; set => _linetype_field_tab = value; }

        //mobil
        public static bool set_mobile_at_create { get => _set_mobile_at_create; set => _set_mobile_at_create = value; }
        public static bool set_clocking_at_create { get => _set_clocking_at_create; set => _set_clocking_at_create = value; }
        public static bool set_new_line_date_from_line_over { get => _set_new_line_date_from_line_over; set => _set_new_line_date_from_line_over = value; }

        public static bool dimensions_field { get => _dimensions_field; set => _dimensions_field = value; }
        public static bool dimensions_field_tab { get => _dimensions_field_tab; set => _dimensions_field_tab = value; }

        public static bool batch_no_field { get => _batch_no_field; set => _batch_no_field = value; }
        public static bool batch_no_field_tab { get => _batch_no_field_tab; set => _batch_no_field_tab = value; }
        public static bool serie_no_field { get => _serie_no_field; set => _serie_no_field = value; }
        public static bool serie_no_field_tab { get => _serie_no_field_tab; set => _serie_no_field_tab = value; }
        public static bool est_work_hours_pct_field { get => _est_work_hours_pct_field; set => _est_work_hours_pct_field = value; }
        public static bool est_work_hours_pct_field_tab { get => _est_work_hours_pct_field_tab; set => _est_work_hours_pct_field_tab = value; }

        // work order sub status
        public static bool sub_wo_status_field { get => _sub_wo_status_field; set => _sub_wo_status_field = value; }
        public static bool sub_wo_status_field_tab { get => _sub_wo_status_field_tab; set => _sub_wo_status_field_tab = value; }

        //reeft
        public static string wo_landaro_2_reeft_folder { get => _wo_landaro_2_reeft_folder; set => _wo_landaro_2_reeft_folder = value; }
        public static bool tjek_for_work_task_type_by_end { get => _tjek_for_work_task_type_by_end; set => _tjek_for_work_task_type_by_end = value; }
        public static bool check_for_dimension_by_end { get => _check_for_dimension_by_end; set => _check_for_dimension_by_end = value; }
        public static bool check_for_customer_ref_by_end { get => _check_for_customer_ref_by_end; set => _check_for_customer_ref_by_end = value; }
        public static bool check_for_description_by_end { get => _check_for_description_by_end; set => _check_for_description_by_end = value; }
        public static bool check_for_our_ref_by_end { get => _check_for_our_ref_by_end; set => _check_for_our_ref_by_end = value; }
        public static bool update_wo_mobile_by_save { get => _update_wo_mobile_by_save; set => _update_wo_mobile_by_save = value; }
        public static bool update_wo_mobile_by_save_message { get => _update_wo_mobile_by_save_message; set => _update_wo_mobile_by_save_message = value; }

        /// <summary>
        /// The hour value is accepted as given; nothing here keeps it within 0 to 23.
        /// </summary>
        public static int wo_start_time { get => _wo_start_time; set => _wo_start_time = value; }
        /// <summary>
        /// An end hour below the start hour is accepted and saved as given.
        /// </summary>
        public static int wo_end_time { get => _wo_end_time; set => _wo_end_time = value; }
        /// <summary>
        /// Zero and negative durations are accepted as given.
        /// </summary>
        public static int wo_duration { get => _wo_duration; set => _wo_duration = value; }
        public static int wo_calc_delivery_date { get => _wo_calc_delivery_date; set => _wo_calc_delivery_date = value; }
        public static int wo_date_start_calc_type { get => _wo_date_start_calc_type; set => _wo_date_start_calc_type = value; }
        public static bool wo_reeft_always_responsible { get => _wo_reeft_always_responsible; set => _wo_reeft_always_responsible = value; }
        public static bool wo_reeft_responsible_when_only { get => _wo_reeft_responsible_when_only; set => _wo_reeft_responsible_when_only = value; }

        /// <summary>
        /// Kept as text exactly as set; no path check is made on save or load.
        /// </summary>
        public static string wo_reeft_2_landaro_folder { get => _wo_reeft_2_landaro_folder; set => _wo_reeft_2_landaro_folder = value; }
        public static bool wo_reeft_2_landaro_comment { get => _wo_reeft_2_landaro_comment; set => _wo_reeft_2_landaro_comment = value; }
        public static bool wo_reeft_2_landaro_product_description { get => _wo_reeft_2_landaro_product_description; set => _wo_reeft_2_landaro_product_description = value; }
        /// <summary>
        /// Defaults to 1, but becomes 0 when stored text does not parse.
        /// </summary>
        public static int wo_reeft_to_landaro_create_user { get => _wo_reeft_to_landaro_create_user; set => _wo_reeft_to_landaro_create_user = value; }
        public static bool wo_reeft_edi_line_is_locked { get => _wo_reeft_edi_line_is_locked; set => _wo_reeft_edi_line_is_locked = value; }
        public static bool wo_reeft_send_edi_line { get => _wo_reeft_send_edi_line; set => _wo_reeft_send_edi_line = value; }
        /// <summary>
        /// If this is set to "" and saved, the element is present but empty, so the next load gives
        /// "" instead of the fallback "xx".
        /// </summary>
        public static string wo_reeft_pulje_job_user_text { get => _wo_reeft_pulje_job_user_text; set => _wo_reeft_pulje_job_user_text = value; }
        public static bool wo_reeft_pulje_job_user { get => _wo_reeft_pulje_job_user; set => _wo_reeft_pulje_job_user = value; }
        public static bool wo_reeft_logging_enable { get => _wo_reeft_logging_enable; set => _wo_reeft_logging_enable = value; }
        public static bool wo_reeft_detail_logging_enable { get => _wo_reeft_detail_logging_enable; set => _wo_reeft_detail_logging_enable = value; }
        public static bool wo_reeft_item_non_active { get => _wo_reeft_item_non_active; set => _wo_reeft_item_non_active = value; }

        public static bool wo_titel_to_text2 { get => _wo_titel_to_text2; set => _wo_titel_to_text2 = value; }
        public static string wo_reeft_default_debitor { get => _wo_reeft_default_debitor; set => _wo_reeft_default_debitor = value; }
        public static bool ctrl_n_pop_up_automatic_text_line { get => _ctrl_n_pop_up_automatic_text_line; set => _ctrl_n_pop_up_automatic_text_line = value; }
        public static bool ctrl_n_pop_up_automatic_other_line { get => _ctrl_n_pop_up_automatic_other_line; set => _ctrl_n_pop_up_automatic_other_line = value; }
        public static bool wo_startdate_service_back_from_now { get => _wo_startdate_service_back_from_now; set => _wo_startdate_service_back_from_now = value; }
        public static bool set_new_line_date_from_head { get => _set_new_line_date_from_head; set => _set_new_line_date_from_head = value; }
        public static bool select_all_employees_on_create { get => _select_all_employees_on_create; set => _select_all_employees_on_create = value; }
        public static bool select_responsible_on_create { get => _select_responsible_on_create; set => _select_responsible_on_create = value; }
        public static bool wo_upd_list { get => _wo_upd_list; set => _wo_upd_list = value; }
        public static bool wo_upd_totals { get => _wo_upd_totals; set => _wo_upd_totals = value; }

        /// <summary>
        /// Any int is accepted and saved. The loaders give 1 for a missing element and 0 for
        /// unparsable text.
        /// </summary>
        public static int wo_reeft_send_status_less_than_or_equal_to { get => _wo_reeft_send_status_less_than_or_equal_to; set => _wo_reeft_send_status_less_than_or_equal_to = value; }

        public static int wo_emp_draft_refrence_type { get => _wo_emp_draft_refrence_type; set => _wo_emp_draft_refrence_type = value; }
        /// <summary>
        /// Returns the stored list itself, so callers that add to it change the settings that
        /// save_settings writes.
        /// </summary>
        public static List<Int32> wo_emp_book_to_companies { get => _wo_emp_book_to_companies; set => _wo_emp_book_to_companies = value; }
        /// <summary>
        /// Written with CRLF line breaks by get_settings_with_db_conn, but with bare LF by
        /// set_settings.
        /// </summary>
        public static string wo_emp_description_tags_01 { get => _wo_emp_description_tags_01; set => _wo_emp_description_tags_01 = value; }
        /// <summary>
        /// save_settings passes this text alone to string.Join, which returns a single string
        /// unchanged, so the text is written as set.
        /// </summary>
        public static string wo_emp_description_tags_02 { get => _wo_emp_description_tags_02; set => _wo_emp_description_tags_02 = value; }
        /// <summary>
        /// 0 before any load, 0.25 after set_defaults.
        /// </summary>
        public static decimal wo_emp_time_roundup { get => _wo_emp_time_roundup; set => _wo_emp_time_roundup = value; }
        /// <summary>
        /// Any text is accepted. "Remove" is only a default, and this class does not act on the
        /// value.
        /// </summary>
        public static string wo_calendar_employee_removed { get => _wo_calendar_employee_removed; set => _wo_calendar_employee_removed = value; }
        public static bool wo_calendar_service_appointment { get => _wo_calendar_service_appointment; set => _wo_calendar_service_appointment = value; }

        public static bool wo_product_lines_auto_complete { get => _wo_product_lines_auto_complete; set => _wo_product_lines_auto_complete = value; }

        public static bool wo_use_calc_line_profit { get => _wo_use_calc_line_profit; set => _wo_use_calc_line_profit = value; }
        public static string wo_calc_line_profit_price_type { get => _wo_calc_line_profit_price_type; set => _wo_calc_line_profit_price_type = value; }
        /// <summary>
        /// The setter does not cap; the 999 cap applies only on load and when writing the XML.
        /// </summary>
        public static decimal wo_calc_line_profit_product { get => _wo_calc_line_profit_product; set => _wo_calc_line_profit_product = value; }
        /// <summary>
        /// Each per-kind flag is saved and loaded on its own, so turning one off keeps its
        /// percentage stored.
        /// </summary>
        public static bool wo_use_calc_line_profit_product { get => _wo_use_calc_line_profit_product; set => _wo_use_calc_line_profit_product = value; }
        /// <summary>
        /// Like the product percentage, this setter keeps values above 999 in memory, while the
        /// saved XML holds 999.
        /// </summary>
        public static decimal wo_calc_line_profit_services { get => _wo_calc_line_profit_services; set => _wo_calc_line_profit_services = value; }
        public static bool wo_use_calc_line_profit_services { get => _wo_use_calc_line_profit_services; set => _wo_use_calc_line_profit_services = value; }
        public static decimal wo_calc_line_profit_collection { get => _wo_calc_line_profit_collection; set => _wo_calc_line_profit_collection = value; }
        public static bool wo_use_calc_line_profit_collection { get => _wo_use_calc_line_profit_collection; set => _wo_use_calc_line_profit_collection = value; }
        public static decimal wo_calc_line_profit_BOM { get => _wo_calc_line_profit_BOM; set => _wo_calc_line_profit_BOM = value; }
        public static bool wo_use_calc_line_profit_BOM { get => _wo_use_calc_line_profit_BOM; set => _wo_use_calc_line_profit_BOM = value; }

        public static bool wo_booked_lines_in_period { get => _wo_booked_lines_in_period; set => _wo_booked_lines_in_period = value; }
        public static bool wo_not_booked_outside_period { get => _wo_not_booked_outside_period; set => _wo_not_booked_outside_period = value; }
        public static bool wo_booked_wo_lines_to_work_order { get => _wo_booked_wo_lines_to_work_order; set => _wo_booked_wo_lines_to_work_order = value; }
        public static bool wo_booked_wo_lines_allow_when_closed { get => _wo_booked_wo_lines_allow_when_closed; set => _wo_booked_wo_lines_allow_when_closed = value; }
        public static bool wo_booked_wo_lines_reopen_wo { get => _wo_booked_wo_lines_reopen_wo; set => _wo_booked_wo_lines_reopen_wo = value; }

        public static string wo_product_surcharge_product { get => _wo_product_surcharge_product; set => _wo_product_surcharge_product = value; }
        public static string wo_product_surcharge_text { get => _wo_product_surcharge_text; set => _wo_product_surcharge_text = value; }
        /// <summary>
        /// No cap is applied here, on load or on save.
        /// </summary>
        public static decimal wo_product_surcharge_pct { get => _wo_product_surcharge_pct; set => _wo_product_surcharge_pct = value; }
        public static string wo_service_surcharge_product { get => _wo_service_surcharge_product; set => _wo_service_surcharge_product = value; }
        public static string wo_service_surcharge_text { get => _wo_service_surcharge_text; set => _wo_service_surcharge_text = value; }
        /// <summary>
        /// Saved with a dot as the decimal point, e.g. 7.5m as "7.5", and read back through the
        /// dot-to-comma swap like the other percentages.
        /// </summary>
        public static decimal wo_service_surcharge_pct { get => _wo_service_surcharge_pct; set => _wo_service_surcharge_pct = value; }

        /// <summary>
        /// The state mapping values are taken as given; no uniqueness is required.
        /// </summary>
        public static int wo_orderflow_status_created { get => _wo_orderflow_status_created; set => _wo_orderflow_status_created = value; }
        public static int wo_orderflow_status_planned { get => _wo_orderflow_status_planned; set => _wo_orderflow_status_planned = value; }
        public static int wo_orderflow_status_in_progress { get => _wo_orderflow_status_in_progress; set => _wo_orderflow_status_in_progress = value; }
        public static int wo_orderflow_status_awaiting { get => _wo_orderflow_status_awaiting; set => _wo_orderflow_status_awaiting = value; }
        public static int wo_orderflow_status_postponed { get => _wo_orderflow_status_postponed; set => _wo_orderflow_status_postponed = value; }
        public static int wo_orderflow_status_done { get => _wo_orderflow_status_done; set => _wo_orderflow_status_done = value; }
        public static bool wo_booked_LineBreak_DescriptionLine { get => _wo_booked_LineBreak_DescriptionLine; set => _wo_booked_LineBreak_DescriptionLine = value; }
        public static bool wo_LineImport { get => _wo_LineImport; set => _wo_LineImport = value; }
        public static bool wo_to_so_background { get => _wo_to_so_background; set => _wo_to_so_background = value; }
        /// <summary>
        /// true before any load, false after set_defaults or when the element is missing.
        /// </summary>
        public static bool wo_apacta_background_import { get => _wo_apacta_background_import; set => _wo_apacta_background_import = value; }
        /// <summary>
        /// Saved as digits and read back with Int32.TryParse. 0 is the default and also what
        /// unparsable text gives.
        /// </summary>
        public static int wo_apacta_background_userid { get => _wo_apacta_background_userid; set => _wo_apacta_background_userid = value; }
    }
}
