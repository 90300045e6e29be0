/*
 * Keeps one process-wide set of general application settings in static fields, read from and
 * written to an XML document stored in a parameter row keyed by company, parameter name and user
 * id. set_settings loads that row through the Entity Framework context, while get_settings and
 * get_settings_with_db_conn load it through a data adapter and fall back to the user-0 row of the
 * same company when the user has none. Both loaders parse the same settings/general elements and
 * substitute a default string for each missing element. They turn to set_defaults when the row,
 * the XML text or the parse is unusable. save_settings serialises the current property values into
 * that element layout and either updates the existing row or inserts a new one, and the static
 * properties only touch memory until it is called.
 */
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.Utilities.EF;

namespace Landaro.Parameters
{
    /// <summary>
    /// All state is static, so every instance and every caller shares one settings set, and each
    /// load or save overwrites the stored company and user ids; the empty constructor adds nothing.
    /// </summary>
    public class generally_settings
    {
        /// <summary>
        /// Used both as the ParmName value that selects the parameter row and as the prefix of the
        /// XML root element written by save_settings.
        /// </summary>
        static string _parmName = "generally_settings";
        /// <summary>
        /// _company and _user_id hold the key last passed to a load or save; when save_settings is
        /// called from the loader's fallback it resets _user_id to 0.
        /// </summary>
        static int _company = 0;
        static int _user_id = 0;
        /// <summary>
        /// Written into the c_by and m_by columns on save; it keeps its initial value of 1 until
        /// get_settings, get_settings_with_db_conn or save_settings replaces it, and set_settings
        /// never changes it.
        /// </summary>
        static int _current_UserId = 1;
        /// <summary>
        /// Holds the table last returned in get_settings_with_db_conn, which after the fallback is
        /// the user-0 table; only row 0 of it is read.
        /// </summary>
        static DataTable dt_settings = new DataTable();

        /// <summary>
        /// These initialisers match set_defaults and the fallback strings in both parse queries, so
        /// a missing element, a missing row and a fresh process all give the same values.
        /// </summary>
        static int _F5_searchtext_method = 1;
        static bool _F5_single_search_field = true;
        static bool _landaro_auto_update = true;
        static bool _mailservice_on_startup = true;
        static bool _description_after_upload = false;

        /// <summary>
        /// Six decimal-count settings; after a load, a display or edit value of 0 is replaced by
        /// its base value (use_decimals for the first pair, use_decimals_purch for the purchase
        /// pair), while the two base values keep whatever they parsed to, including 0.
        /// </summary>
        static int _use_decimals = 2;
        static int _use_decimals_display = 2;
        static int _use_decimals_edit = 2;
        static int _use_decimals_purch = 2;
        static int _use_decimals_purch_display = 2;
        static int _use_decimals_purch_edit = 2;

        static bool _use_user_info = true;

        static int _show_in_accounting_periods = 6;

        static bool _auto_recalc_stykliste = false;

        /// <summary>
        /// Copied straight from the XML text with no parsing; a missing element yields an empty
        /// string.
        /// </summary>
        static string _api_default_product = "";
        static string _api_default_customer = "";

        // DOCUMENTS###############################################

        static bool _doc_folder_so_active = false;
        /// <summary>
        /// Each document area pairs an active flag with a path string; the loader sets the two
        /// independently, so a path can be kept while its flag is false.
        /// </summary>
        static string _doc_path_so = "";

        static bool _doc_folder_wo_active = false;
        static string _doc_path_wo = "";

        static bool _doc_folder_products_active = false;
        static string _doc_path_products = "";

        static bool _doc_folder_temp_active = false;
        static string _doc_path_temp = "";

        // ########################################################

        public generally_settings()
        {
        }

        /// <summary>
        /// Loads settings for one company and user through the Entity Framework context, with no
        /// fallback to the user-0 row and no write-back when nothing is found; _userId defaults to
        /// 0 and _current_UserId is left untouched.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            // The key is stored before the query, so the LINQ filter below reads _company, while
            // ParmUserId is compared with the parameter itself.
            _company = company_parm;
            _user_id = _userId;

            // The context is built on the connection string returned by EF_Tools.ChangeConnStr for
            // the LandaroStdDirectoriesEntities name and is disposed when the method returns.
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var query = from w in db.Parameters
                            where
                            w.Company == _company &&
                            w.ParmName == _parmName &&
                            w.ParmUserId == _userId
                            select w;

                // With several matching rows only the first is used; no row at all leads to
                // set_defaults.
                var parm = query.FirstOrDefault();

                if (parm != null)
                {
                    var parmIniFile = parm.ParmIniFile;

                    // A null or empty ParmIniFile skips parsing and resets every setting to its
                    // default.
                    if (!String.IsNullOrEmpty(parmIniFile))
                    {
                        try
                        {
                            // Any exception from here to the end of the try, such as malformed
                            // XML, is caught below and ends in set_defaults; the root element name
                            // is not checked, only its settings/general children.
                            XElement _xml = XElement.Parse(parmIniFile);
                            // Each absent element is replaced by the same default string the field
                            // initialiser uses, for example a missing use_decimals becomes "2"; an
                            // element that is present but empty yields "", which then fails to
                            // parse.
                            var general = (from item_general in _xml.Elements("settings").Elements("general")
                                           select new
                                           {
                                               F5_searchtext_method = item_general.Element("F5_searchtext_method") != null ? item_general.Element("F5_searchtext_method").Value : "1",
                                               F5_single_search_field = item_general.Element("F5_single_search_field") != null ? item_general.Element("F5_single_search_field").Value : "true",
                                               landaro_auto_update = item_general.Element("landaro_auto_update") != null ? item_general.Element("landaro_auto_update").Value : "true",
                                               mailservice_on_startup = item_general.Element("mailservice_on_startup") != null ? item_general.Element("mailservice_on_startup").Value : "true",
                                               description_after_upload = item_general.Element("description_after_upload") != null ? item_general.Element("description_after_upload").Value : "false",

                                               use_decimals = item_general.Element("use_decimals") != null ? item_general.Element("use_decimals").Value : "2",
                                               use_decimals_display = item_general.Element("use_decimals_display") != null ? item_general.Element("use_decimals_display").Value : "2",
                                               use_decimals_edit = item_general.Element("use_decimals_edit") != null ? item_general.Element("use_decimals_edit").Value : "2",
                                               use_decimals_purch = item_general.Element("use_decimals_purch") != null ? item_general.Element("use_decimals_purch").Value : "2",
                                               use_decimals_purch_display = item_general.Element("use_decimals_purch_display") != null ? item_general.Element("use_decimals_purch_display").Value : "2",
                                               use_decimals_purch_edit = item_general.Element("use_decimals_purch_edit") != null ? item_general.Element("use_decimals_purch_edit").Value : "2",

                                               use_user_info = item_general.Element("use_user_info") != null ? item_general.Element("use_user_info").Value : "true",

                                               show_in_accounting_periods = item_general.Element("show_in_accounting_periods") != null ? item_general.Element("show_in_accounting_periods").Value : "6",

                                               auto_recalc_stykliste = item_general.Element("auto_recalc_stykliste") != null ? item_general.Element("auto_recalc_stykliste").Value : "false",

                                               api_default_product = item_general.Element("api_default_product") != null ? item_general.Element("api_default_product").Value : "",
                                               api_default_customer = item_general.Element("api_default_customer") != null ? item_general.Element("api_default_customer").Value : "",

                                               doc_folder_so_active = item_general.Element("doc_folder_so_active") != null ? item_general.Element("doc_folder_so_active").Value : "false",
                                               doc_path_so = item_general.Element("doc_path_so") != null ? item_general.Element("doc_path_so").Value : "",

                                               doc_folder_wo_active = item_general.Element("doc_folder_wo_active") != null ? item_general.Element("doc_folder_wo_active").Value : "false",
                                               doc_path_wo = item_general.Element("doc_path_wo") != null ? item_general.Element("doc_path_wo").Value : "",

                                               doc_folder_products_active = item_general.Element("doc_folder_products_active") != null ? item_general.Element("doc_folder_products_active").Value : "false",
                                               doc_path_products = item_general.Element("doc_path_products") != null ? item_general.Element("doc_path_products").Value : "",

                                               doc_folder_temp_active = item_general.Element("doc_folder_temp_active") != null ? item_general.Element("doc_folder_temp_active").Value : "false",
                                               doc_path_temp = item_general.Element("doc_path_temp") != null ? item_general.Element("doc_path_temp").Value : "",
                                           }).FirstOrDefault();

                            // When the XML has no settings/general element the query yields null
                            // and nothing below runs, so the fields keep whatever values they held
                            // before this call instead of being reset.
                            if (general != null)
                            {
                                // TryParse writes 0 or false to the field when the text does not
                                // parse, so an unparseable F5_searchtext_method becomes 0 rather
                                // than 1, and an unparseable flag whose default is true becomes
                                // false.
                                int.TryParse(general.F5_searchtext_method, out _F5_searchtext_method);
                                bool.TryParse(general.F5_single_search_field, out _F5_single_search_field);
                                bool.TryParse(general.landaro_auto_update, out _landaro_auto_update);
                                bool.TryParse(general.mailservice_on_startup, out _mailservice_on_startup);
                                bool.TryParse(general.description_after_upload, out _description_after_upload);

                                // use_decimals must be parsed before the display and edit values
                                // because their zero fallback copies it.
                                int.TryParse(general.use_decimals, out _use_decimals);
                                int.TryParse(general.use_decimals_display, out _use_decimals_display);
                                // Example: use_decimals "3" with use_decimals_display "0" or "x"
                                // gives a display value of 3, while a display value of "4" stays
                                // 4.
                                if (_use_decimals_display == 0) _use_decimals_display = _use_decimals;
                                int.TryParse(general.use_decimals_edit, out _use_decimals_edit);
                                if (_use_decimals_edit == 0) _use_decimals_edit = _use_decimals;
                                // The purchase group follows the same rule against
                                // use_decimals_purch, not use_decimals.
                                int.TryParse(general.use_decimals_purch, out _use_decimals_purch);
                                int.TryParse(general.use_decimals_purch_display, out _use_decimals_purch_display);
                                if (_use_decimals_purch_display == 0) _use_decimals_purch_display = _use_decimals_purch;
                                int.TryParse(general.use_decimals_purch_edit, out _use_decimals_purch_edit);
                                if (_use_decimals_purch_edit == 0) _use_decimals_purch_edit = _use_decimals_purch;

                                bool.TryParse(general.use_user_info, out _use_user_info);
                                int.TryParse(general.show_in_accounting_periods, out _show_in_accounting_periods);

                                bool.TryParse(general.auto_recalc_stykliste, out _auto_recalc_stykliste);

                                // String settings are taken as they stand, so a present element
                                // overwrites the previous value even with an empty string.
                                _api_default_product = general.api_default_product;
                                _api_default_customer = general.api_default_customer;

                                // DOCUMENTS###############################################
                                bool.TryParse(general.doc_folder_so_active, out _doc_folder_so_active);
                                _doc_path_so = general.doc_path_so;

                                bool.TryParse(general.doc_folder_wo_active, out _doc_folder_wo_active);
                                _doc_path_wo = general.doc_path_wo;

                                bool.TryParse(general.doc_folder_products_active, out _doc_folder_products_active);
                                _doc_path_products = general.doc_path_products;

                                bool.TryParse(general.doc_folder_temp_active, out _doc_folder_temp_active);
                                _doc_path_temp = general.doc_path_temp;
                                // ########################################################
                            }
                        }
                        catch
                        {
                            // Catches every exception type and leaves all settings at defaults
                            // without reporting the error.
                            set_defaults();
                        }
                    }
                    else set_defaults();
                }
                else
                {
                    // No stored row for this company, name and user: defaults are applied and
                    // nothing is written back, unlike the db_conn loader.
                    set_defaults();
                }
            }
        }

        /// <summary>
        /// Opens a db_conn for the duration of one load and disposes it afterwards; all logic lives
        /// in get_settings_with_db_conn.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            using (db_conn conn = new db_conn())
            {
                get_settings_with_db_conn(company_parm, _userId, _currentUserId, conn);
            }
        }

        /// <summary>
        /// Loads settings through a caller-owned connection, which is used but not disposed here.
        /// The user's own row is tried first, and a non-zero user with no row falls back to the
        /// company's user-0 row. If neither exists, defaults are applied and then written as the
        /// user-0 row through save_settings, which opens its own connection. Checked case by case,
        /// the two save conditions together cover every way to reach that branch, so the row is
        /// always created for user 0 and never for the calling user.
        /// </summary>
        public static void get_settings_with_db_conn(int company_parm, int _userId, int _currentUserId, db_conn conn)
        {
            // Stored first because save_settings and later reads of company use them;
            // _current_UserId becomes the c_by/m_by value of any row created below.
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // Records whether the table now holds the result of the user-0 fallback query rather
            // than the user's own row.
            bool set_admin = false;

            // db_parameters_func.get_parameters is given the adapter, the parameter name, the user
            // id and the company, in that order.
            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);

            // if there are NO parameter file saved on 'user level' and user_id is NOT '0'  => get setting for the administrator Company must be respected!!!

            if (_userId != 0 && dt_settings.Rows.Count == 0)
            {
                // Only the user id changes to 0; the company stays the same, so one company's
                // settings never come from another.
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);

                // Set even when this second query also returns no rows, which the save decision
                // below relies on.
                set_admin = true;
            }
            // ##########################################

            if (dt_settings.Rows.Count != 0)
            {
                // Only the first row is read; a DBNull cell becomes an empty string through
                // ToString and takes the defaults path.
                string xml = dt_settings.Rows[0]["ParmIniFile"].ToString();

                    // An empty stored document resets to defaults but, unlike a missing row, is
                    // not rewritten.
                    if (!String.IsNullOrEmpty(xml))
                    {
                        try
                        {
                            // Parsing and field assignment match set_settings step for step, so a
                            // change to an element name or default must be made in both places and
                            // in save_settings.
                            XElement _xml = XElement.Parse(xml);
                            var general = (from item_general in _xml.Elements("settings").Elements("general")
                                           select new
                                           {
                                               F5_searchtext_method = item_general.Element("F5_searchtext_method") != null ? item_general.Element("F5_searchtext_method").Value : "1",
                                               F5_single_search_field = item_general.Element("F5_single_search_field") != null ? item_general.Element("F5_single_search_field").Value : "true",
                                               landaro_auto_update = item_general.Element("landaro_auto_update") != null ? item_general.Element("landaro_auto_update").Value : "true",
                                               mailservice_on_startup = item_general.Element("mailservice_on_startup") != null ? item_general.Element("mailservice_on_startup").Value : "true",
                                               description_after_upload = item_general.Element("description_after_upload") != null ? item_general.Element("description_after_upload").Value : "false",

                                               use_decimals = item_general.Element("use_decimals") != null ? item_general.Element("use_decimals").Value : "2",
                                               use_decimals_display = item_general.Element("use_decimals_display") != null ? item_general.Element("use_decimals_display").Value : "2",
                                               use_decimals_edit = item_general.Element("use_decimals_edit") != null ? item_general.Element("use_decimals_edit").Value : "2",
                                               use_decimals_purch = item_general.Element("use_decimals_purch") != null ? item_general.Element("use_decimals_purch").Value : "2",
                                               use_decimals_purch_display = item_general.Element("use_decimals_purch_display") != null ? item_general.Element("use_decimals_purch_display").Value : "2",
                                               use_decimals_purch_edit = item_general.Element("use_decimals_purch_edit") != null ? item_general.Element("use_decimals_purch_edit").Value : "2",

                                               use_user_info = item_general.Element("use_user_info") != null ? item_general.Element("use_user_info").Value : "true",

                                               show_in_accounting_periods = item_general.Element("show_in_accounting_periods") != null ? item_general.Element("show_in_accounting_periods").Value : "6",

                                               auto_recalc_stykliste = item_general.Element("auto_recalc_stykliste") != null ? item_general.Element("auto_recalc_stykliste").Value : "false",

                                               api_default_product = item_general.Element("api_default_product") != null ? item_general.Element("api_default_product").Value : "",
                                               api_default_customer = item_general.Element("api_default_customer") != null ? item_general.Element("api_default_customer").Value : "",

                                               doc_folder_so_active = item_general.Element("doc_folder_so_active") != null ? item_general.Element("doc_folder_so_active").Value : "false",
                                               doc_path_so = item_general.Element("doc_path_so") != null ? item_general.Element("doc_path_so").Value : "",

                                               doc_folder_wo_active = item_general.Element("doc_folder_wo_active") != null ? item_general.Element("doc_folder_wo_active").Value : "false",
                                               doc_path_wo = item_general.Element("doc_path_wo") != null ? item_general.Element("doc_path_wo").Value : "",

                                               doc_folder_products_active = item_general.Element("doc_folder_products_active") != null ? item_general.Element("doc_folder_products_active").Value : "false",
                                               doc_path_products = item_general.Element("doc_path_products") != null ? item_general.Element("doc_path_products").Value : "",

                                               doc_folder_temp_active = item_general.Element("doc_folder_temp_active") != null ? item_general.Element("doc_folder_temp_active").Value : "false",
                                               doc_path_temp = item_general.Element("doc_path_temp") != null ? item_general.Element("doc_path_temp").Value : "",
                                           }).FirstOrDefault();

                            // As in set_settings, a document without settings/general leaves the
                            // fields unchanged.
                            if (general != null)
                            {
                                // Same TryParse rules: failed text gives 0 or false, not the
                                // default string used for a missing element.
                                int.TryParse(general.F5_searchtext_method, out _F5_searchtext_method);
                                bool.TryParse(general.F5_single_search_field, out _F5_single_search_field);
                                bool.TryParse(general.landaro_auto_update, out _landaro_auto_update);
                                bool.TryParse(general.mailservice_on_startup, out _mailservice_on_startup);
                                bool.TryParse(general.description_after_upload, out _description_after_upload);

                                // The zero-to-base fallback for the display and edit counts again
                                // depends on this line running first.
                                int.TryParse(general.use_decimals, out _use_decimals);
                                int.TryParse(general.use_decimals_display, out _use_decimals_display);
                                if (_use_decimals_display == 0) _use_decimals_display = _use_decimals;
                                int.TryParse(general.use_decimals_edit, out _use_decimals_edit);
                                if (_use_decimals_edit == 0) _use_decimals_edit = _use_decimals;
                                int.TryParse(general.use_decimals_purch, out _use_decimals_purch);
                                int.TryParse(general.use_decimals_purch_display, out _use_decimals_purch_display);
                                // Example: use_decimals_purch "0" and use_decimals_purch_display
                                // "0" leave both at 0, since the fallback copies the base value
                                // whatever it is.
                                if (_use_decimals_purch_display == 0) _use_decimals_purch_display = _use_decimals_purch;
                                int.TryParse(general.use_decimals_purch_edit, out _use_decimals_purch_edit);
                                if (_use_decimals_purch_edit == 0) _use_decimals_purch_edit = _use_decimals_purch;

                                bool.TryParse(general.use_user_info, out _use_user_info);
                                int.TryParse(general.show_in_accounting_periods, out _show_in_accounting_periods);

                                bool.TryParse(general.auto_recalc_stykliste, out _auto_recalc_stykliste);

                                // Assigned without validation; an empty element clears the value.
                                _api_default_product = general.api_default_product;
                                _api_default_customer = general.api_default_customer;

                                // DOCUMENTS###############################################
                                bool.TryParse(general.doc_folder_so_active, out _doc_folder_so_active);
                                // Paths are kept as raw strings; nothing here checks that the
                                // folder exists.
                                _doc_path_so = general.doc_path_so;

                                bool.TryParse(general.doc_folder_wo_active, out _doc_folder_wo_active);
                                _doc_path_wo = general.doc_path_wo;

                                bool.TryParse(general.doc_folder_products_active, out _doc_folder_products_active);
                                _doc_path_products = general.doc_path_products;

                                bool.TryParse(general.doc_folder_temp_active, out _doc_folder_temp_active);
                                _doc_path_temp = general.doc_path_temp;
                                // ########################################################
                            }
                        }
                        catch
                        {
                            // Catches any exception and applies defaults; the row is not rewritten
                            // here.
                            set_defaults();
                        }
                    }
                    else
                    {
                        // Empty XML text in an existing row: defaults only, no save.
                        set_defaults();
                    }
            }
            else
            {
                // SETTINGS IS NOT ON DATABASE
                set_defaults();

                // If it is set to administrator settings => save it. 
                if (_user_id != 0 & set_admin)
                    save_settings(_company, 0, _current_UserId);
                // Only if it is mean for administrator
                else if (_user_id == 0 && !set_admin)
                    save_settings(_company, 0, _current_UserId);
            }
        }

        /// <summary>
        /// Resets only the setting fields, not _company, _user_id, _current_UserId or dt_settings;
        /// its values must stay in step with the field initialisers and the fallback strings in
        /// both parse queries.
        /// </summary>
        private static void set_defaults()
        {
            _F5_searchtext_method = 1;
            _F5_single_search_field = true;
            _landaro_auto_update = true;
            _mailservice_on_startup = true;
            _description_after_upload = false;

            _use_decimals = 2;
            _use_decimals_display = 2;
            _use_decimals_edit = 2;
            _use_decimals_purch = 2;
            _use_decimals_purch_display = 2;
            _use_decimals_purch_edit = 2;

             _use_user_info = true;

            _show_in_accounting_periods = 6;

            _auto_recalc_stykliste = false;

            // These empty strings are what save_settings writes for the two API values when
            // nothing else has been set.
            _api_default_product = "";
            _api_default_customer = "";

            // DOCUMENTS###############################################
            _doc_folder_so_active = false;
            _doc_path_so = "";

            _doc_folder_wo_active = false;
            _doc_path_wo = "";

            _doc_folder_products_active = false;
            _doc_path_products = "";

            _doc_folder_temp_active = false;
            _doc_path_temp = "";
            // ########################################################
    }

        /// <summary>
        /// Writes the current property values, not values re-read from the database, so callers set
        /// or load the properties first. It also overwrites the static company, user and
        /// current-user ids, so after a call from the loader's fallback _user_id holds 0.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            XElement _xml;

            // The root is named from _parmName plus "_Xml", but the loaders ignore the root name
            // and only follow settings/general. Each child element name here must equal the one
            // the loaders look up, or that value reverts to its default on the next load. XElement
            // writes bool content as lowercase true/false and int content as plain digits, both of
            // which the loaders' TryParse calls accept.
            _xml = new XElement(_parmName + "_Xml", new XElement("settings",
                new XElement("general",
                    new XElement("F5_searchtext_method", F5_searchtext_method),
                    new XElement("F5_single_search_field", F5_single_search_field),
                    new XElement("landaro_auto_update", landaro_auto_update),
                    new XElement("mailservice_on_startup", mailservice_on_startup),
                    new XElement("description_after_upload", description_after_upload),

                    new XElement("use_decimals", use_decimals),
                    new XElement("use_decimals_display", use_decimals_display),
                    new XElement("use_decimals_edit", use_decimals_edit),
                    new XElement("use_decimals_purch", use_decimals_purch),
                    new XElement("use_decimals_purch_display", use_decimals_purch_display),
                    new XElement("use_decimals_purch_edit", use_decimals_purch_edit),

                    new XElement("use_user_info", use_user_info),

                    new XElement("show_in_accounting_periods", show_in_accounting_periods),

                    new XElement("auto_recalc_stykliste", auto_recalc_stykliste),

                    new XElement("api_default_product", api_default_product),
                    new XElement("api_default_customer", api_default_customer),

                    // DOCUMENTS###############################################
                    new XElement("doc_folder_so_active", doc_folder_so_active),
                    new XElement("doc_path_so", doc_path_so),

                    new XElement("doc_folder_wo_active", doc_folder_wo_active),
                    new XElement("doc_path_wo", doc_path_wo),

                    new XElement("doc_folder_products_active", doc_folder_products_active),
                    new XElement("doc_path_products", doc_path_products),

                    new XElement("doc_folder_temp_active", doc_folder_temp_active),
                    new XElement("doc_path_temp", doc_path_temp)

                    )));

            // This empty table is replaced by the query result, whose schema comes from
            // get_parameters even when no row matches.
            DataTable dt_parm = new DataTable();

            // A fresh connection is opened only for the lookup and is closed before the update or
            // insert, which go through ToolLib.DbFunctionsAll instead.
            using (db_conn conn = new db_conn())
            {
                dt_parm = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }

            // An existing row for this company, name and user is updated in place; the creation
            // date and creator columns are left as they were.
            if (dt_parm.Rows.Count != 0)
            {
                dt_parm.Rows[0]["m_date"] = DateTime.Now;
                dt_parm.Rows[0]["m_by"] = _current_UserId;
                dt_parm.Rows[0]["ParmIniFile"] = _xml.ToString();

                // The edited table is passed to DoUpdate together with the column name "id".
                int resultPos = ToolLib.DbFunctionsAll.DoUpdate(dt_parm, 0, 1, true, "id");
            }
            else
            {
                // NewRow takes its columns from the lookup table, so every column named below must
                // exist in what get_parameters returns.
                DataRow newRow = dt_parm.NewRow();

                newRow["Company"] = _company;
                newRow["ParmName"] = _parmName;
                newRow["ParmUserId"] = _user_id;
                newRow["ParmIniFile"] = _xml.ToString();
                // New rows are always stored as non-templates with an empty template name.
                newRow["Is_template"] = false;
                newRow["Template_name"] = "";
                newRow["c_date"] = DateTime.Now;
                newRow["c_by"] = _current_UserId;
                newRow["m_date"] = DateTime.Now;
                newRow["m_by"] = _current_UserId;

                dt_parm.Rows.Add(newRow);
                // AcceptChanges marks the added row Unchanged before the table reaches DoInsert.
                dt_parm.AcceptChanges();

                int resultPos = ToolLib.DbFunctionsAll.DoInsert(dt_parm, 0, 1, true);
            }
        }

        // PROPERTIES

        public static int company { get { return _company; } set { _company = value; } }

        /// <summary>
        /// Each property reads and writes its backing field directly with no validation or
        /// persistence; a value set here lasts until the next load, set_defaults or process
        /// restart, and reaches the database only through save_settings.
        /// </summary>
        public static int F5_searchtext_method { get { return _F5_searchtext_method; } set { _F5_searchtext_method = value; } }
        public static bool F5_single_search_field { get { return _F5_single_search_field; } set { _F5_single_search_field = value; } }
        public static bool landaro_auto_update { get { return _landaro_auto_update; } set { _landaro_auto_update = value; } }
        public static bool mailservice_on_startup { get { return _mailservice_on_startup; } set { _mailservice_on_startup = value; } }
        public static bool description_after_upload { get { return _description_after_upload; } set { _description_after_upload = value; } }

        public static int use_decimals { get { return _use_decimals; } set { _use_decimals = value; } }
        /// <summary>
        /// Setting 0 here stores 0; the fallback to use_decimals happens only while loading.
        /// </summary>
        public static int use_decimals_display { get { return _use_decimals_display; } set { _use_decimals_display = value; } }
        public static int use_decimals_edit { get { return _use_decimals_edit; } set { _use_decimals_edit = value; } }

        public static int use_decimals_purch { get { return _use_decimals_purch; } set { _use_decimals_purch = value; } }
        public static int use_decimals_purch_display { get { return _use_decimals_purch_display; } set { _use_decimals_purch_display = value; } }
        public static int use_decimals_purch_edit { get { return _use_decimals_purch_edit; } set { _use_decimals_purch_edit = value; } }

        public static bool use_user_info { get { return _use_user_info; } set { _use_user_info = value; } }
        public static int show_in_accounting_periods { get { return _show_in_accounting_periods; } set { _show_in_accounting_periods = value; } }

        public static bool auto_recalc_stykliste { get { return _auto_recalc_stykliste; } set { _auto_recalc_stykliste = value; } }

        public static string api_default_product { get { return _api_default_product; } set { _api_default_product = value; } }
        public static string api_default_customer { get { return _api_default_customer; } set { _api_default_customer = value; } }

        // DOCUMENTS###############################################
        public static bool doc_folder_so_active { get { return _doc_folder_so_active; } set { _doc_folder_so_active = value; } }
        /// <summary>
        /// The path and its active flag are separate properties; setting one does not change the
        /// other.
        /// </summary>
        public static string doc_path_so { get { return _doc_path_so; } set { _doc_path_so = value; } }

        public static bool doc_folder_wo_active { get { return _doc_folder_wo_active; } set { _doc_folder_wo_active = value; } }
        public static string doc_path_wo { get { return _doc_path_wo; } set { _doc_path_wo = value; } }

        public static bool doc_folder_products_active { get { return _doc_folder_products_active; } set { _doc_folder_products_active = value; } }
        public static string doc_path_products { get { return _doc_path_products; } set { _doc_path_products = value; } }

        public static bool doc_folder_temp_active { get { return _doc_folder_temp_active; } set { _doc_folder_temp_active = value; } }
        /// <summary>
        /// Like every property here, changing this value affects all callers at once because the
        /// backing field is static.
        /// </summary>
        public static string doc_path_temp { get { return _doc_path_temp; } set { _doc_path_temp = value; } }
        // ########################################################

    }
}
