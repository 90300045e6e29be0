/*
 * Holds one process-wide set of inventory options in static fields, loads it from XML kept in a
 * parameters row keyed by company, parameter name and user, and writes it back in the same shape.
 * Loading goes either through set_settings, an Entity Framework query, or through get_settings and
 * get_settings_with_db_conn, a DataTable read through db_parameters_func. Both paths parse the
 * settings/general element and fall back to set_defaults when the row is missing, empty or fails
 * to parse. get_settings_with_db_conn also saves a company-level row of defaults when it finds
 * none, and lets a second returned row override the three F5 price flags. save_settings serializes
 * the current property values and either updates the row or inserts it.
 */
using Landaro.Utilities.EF;
using System;
using System.Linq;
using System.Xml.Linq;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using ToolLib;

namespace Landaro.Parameters
{
    /// <summary>
    /// All members are static, so the class acts as one shared settings store; the property setters
    /// change values in memory only, and nothing reaches the database until save_settings is
    /// called.
    /// </summary>
    public class inventory_settings
    {
        #region class variables
        /// <summary>
        /// Serves both as the ParmName key of the parameters row and as the prefix of the XML root
        /// element written by save_settings, giving inventory_settings_Xml.
        /// </summary>
        private static string _parmName = "inventory_settings";

        /// <summary>
        /// Company and user of the row last loaded or saved; each public method overwrites them,
        /// and save_settings writes them into the Company and ParmUserId columns.
        /// </summary>
        private static int _company = 0;
        private static int _user_id = 0;
        /// <summary>
        /// Acting user, written to c_by and m_by by save_settings and passed to the five-argument
        /// get_parameters call; it starts at 1 until a get or save call replaces it, and
        /// set_settings never changes it.
        /// </summary>
        private static int _current_UserId = 1;

        /// <summary>
        /// Last table read by get_settings_with_db_conn; row 0 supplies all settings and, when
        /// exactly two rows come back, row 1 supplies the three F5 price flags.
        /// </summary>
        private static DataTable dt_settings = new DataTable();
        private static DataTable dt_settings_this_user = new DataTable();

        /// <summary>
        /// Each initializer below equals the value set_defaults assigns and the value a missing XML
        /// element parses to, so a fresh process, a reset and a sparse document all start from the
        /// same values.
        /// </summary>
        private static int _assemble_product_salesprice_method = 0;
        private static int _default_location = 1;
        private static bool _count_only_active_items = true;
        private static bool _update_mobile_app_online = false;
        private static bool _update_web_shop_online = false;
        private static bool _product_active_if_not_active = true;
        private static bool _product_complete_BOM_without_calc = false;
        private static bool _warehouse_on_lines_from_empolyee = false;

        private static bool _show_product_cost_price_on_F5 = true;
        private static bool _show_product_list_price_on_F5 = false;
        private static bool _show_product_sales_price_on_F5 = true;
        private static short _assemble_product_type_on_lines = 0;
        private static bool _import_replace_productname = false;

        private static bool _autofill_EAN = false;
        private static long _autofill_EAN_number_serie = 0;
        #endregion class variables

        /// <summary>
        /// Instances carry no state; every member is static, so callers use the type directly.
        /// </summary>
        public inventory_settings() { }

        #region methods
        /// <summary>
        /// Loads the settings for one company and user through Entity Framework and never writes a
        /// row: a missing row, an empty ParmIniFile or XML that fails to parse resets every setting
        /// to its default. Unlike get_settings_with_db_conn it reads a single row, applies no
        /// second-row override and leaves _current_UserId unchanged.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            _company = company_parm;
            _user_id = _userId;

            using (LandaroStdDirectoriesEntities context = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Matches on company, parameter name and the exact user id passed in, so a call
                // with userId 5 does not fall back to a user 0 row; FirstOrDefault takes one row
                // when several match.
                var dt_settings_this_user_ = context.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId).FirstOrDefault();
                if (dt_settings_this_user_ != null)
                {
                    string xml_string = dt_settings_this_user_.ParmIniFile;
                    if (!string.IsNullOrEmpty(xml_string))
                    {
                        try
                        {
                            // XElement.Parse throws on malformed text, which lands in the catch
                            // below and replaces every value with the defaults.
                            XElement root = XElement.Parse(xml_string);
                            // Only the first general element under settings is read, and the root
                            // element's name is not checked; each missing child yields the listed
                            // fallback text, so an element added to save_settings must also be
                            // added here under exactly the same name, spelling included, to be
                            // read back.
                            var query_general = root.Elements("settings").Elements("general").
                                Select(
                                item_general => new
                                {
                                    assemble_product_salesprice_method = item_general.Element("assemble_product_salesprice_method") != null ? item_general.Element("assemble_product_salesprice_method").Value : "0",
                                    default_location = item_general.Element("default_location") != null ? item_general.Element("default_location").Value : "1",
                                    count_only_active_items = item_general.Element("count_only_active_items") != null ? item_general.Element("count_only_active_items").Value : "true",
                                    update_mobile_app_online = item_general.Element("update_mobile_app_online") != null ? item_general.Element("update_mobile_app_online").Value : "false",
                                    update_web_shop_online = item_general.Element("update_web_shop_online") != null ? item_general.Element("update_web_shop_online").Value : "false",
                                    product_active_if_not_active = item_general.Element("product_active_if_not_active") != null ? item_general.Element("product_active_if_not_active").Value : "true",
                                    product_complete_BOM_without_calc = item_general.Element("product_complete_BOM_without_calc") != null ? item_general.Element("product_complete_BOM_without_calc").Value : "false",
                                    warehouse_on_lines_from_empolyee = item_general.Element("warehouse_on_lines_from_empolyee") != null ? item_general.Element("warehouse_on_lines_from_empolyee").Value : "false",
                                    show_product_cost_price_on_F5 = item_general.Element("show_product_cost_price_on_F5") != null ? item_general.Element("show_product_cost_price_on_F5").Value : "true",
                                    show_product_list_price_on_F5 = item_general.Element("show_product_list_price_on_F5") != null ? item_general.Element("show_product_list_price_on_F5").Value : "false",
                                    show_product_sales_price_on_F5 = item_general.Element("show_product_sales_price_on_F5") != null ? item_general.Element("show_product_sales_price_on_F5").Value : "true",
                                    assemble_product_type_on_lines = item_general.Element("assemble_product_type_on_lines") != null ? item_general.Element("assemble_product_type_on_lines").Value : "0",
                                    import_replace_productname = item_general.Element("import_replace_productname") != null ? item_general.Element("import_replace_productname").Value : "false",
                                    autofill_EAN = item_general.Element("autofill_EAN") != null ? item_general.Element("autofill_EAN").Value : "false",
                                    autofill_EAN_number_serie = item_general.Element("autofill_EAN_number_serie") != null ? item_general.Element("autofill_EAN_number_serie").Value : "0",
                                }).FirstOrDefault();

                            // A document without a settings/general element produces null here,
                            // and then no field is assigned at all, so the values from the
                            // previous load stay in place.
                            if (query_general != null)
                            {
                                // TryParse always writes its out target and stores 0 or false when
                                // the text is not valid, so a bad value that is present does not
                                // keep the default: default_location text of abc becomes 0, not 1,
                                // while a missing element gives the fallback 1.
                                int.TryParse(query_general.assemble_product_salesprice_method, out _assemble_product_salesprice_method);
                                int.TryParse(query_general.default_location, out _default_location);

                                // bool.TryParse ignores case and surrounding whitespace, so True
                                // and false parse, but yes or 1 give false;
                                // count_only_active_items set to yes therefore ends up false even
                                // though its default is true.
                                bool.TryParse(query_general.count_only_active_items, out _count_only_active_items);
                                bool.TryParse(query_general.update_mobile_app_online, out _update_mobile_app_online);
                                bool.TryParse(query_general.update_web_shop_online, out _update_web_shop_online);
                                bool.TryParse(query_general.product_active_if_not_active, out _product_active_if_not_active);
                                bool.TryParse(query_general.product_complete_BOM_without_calc, out _product_complete_BOM_without_calc);
                                bool.TryParse(query_general.warehouse_on_lines_from_empolyee, out _warehouse_on_lines_from_empolyee);

                                bool.TryParse(query_general.show_product_cost_price_on_F5, out _show_product_cost_price_on_F5);
                                bool.TryParse(query_general.show_product_list_price_on_F5, out _show_product_list_price_on_F5);
                                bool.TryParse(query_general.show_product_sales_price_on_F5, out _show_product_sales_price_on_F5);
                                short.TryParse(query_general.assemble_product_type_on_lines, out _assemble_product_type_on_lines);
                                 bool.TryParse(query_general.import_replace_productname, out _import_replace_productname);

                                bool.TryParse(query_general.autofill_EAN, out _autofill_EAN);
                                // The EAN number series is parsed as a 64-bit integer; text
                                // outside the long range or with a decimal point gives 0.
                                long.TryParse(query_general.autofill_EAN_number_serie, out _autofill_EAN_number_serie);
                            }

                        }
                        catch
                        {
                            // The catch takes any exception and restores all fifteen settings,
                            // while the company and user fields assigned at the top keep their new
                            // values.
                            set_defaults();
                        }
                    }
                    else
                        set_defaults();
                }
                else
                {
                    // No row for this company, name and user, so the defaults are used in memory
                    // and nothing is saved.
                    set_defaults();
                }
            }
        }

        /// <summary>
        /// Opens a db_conn for the duration of the load, hands it to get_settings_with_db_conn and
        /// disposes it afterwards; a caller that already holds a connection calls that method
        /// directly.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            using (db_conn conn = new db_conn())
            {
                get_settings_with_db_conn(company_parm, _userId, _currentUserId, conn);
            }
        }


        /// <summary>
        /// Loads the settings through db_parameters_func; when no row comes back, it first saves
        /// the defaults as a company-level row for user 0 and then reads that row again. The first
        /// row's XML fills every setting, and a second row, when exactly two are returned,
        /// overrides only the three F5 price flags.
        /// </summary>
        public static void get_settings_with_db_conn(int company_parm, int _userId, int _currentUserId, db_conn conn)
        {

            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // Records whether this call created the company-level row; the fallback branch at the
            // end tests it.
            bool do_save_settings = false;

            // This five-argument overload also receives the acting user; db_parameters_func
            // decides which rows come back and in what order, and the code below treats row 0 as
            // the full settings and row 1 as the price-flag override.
            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _current_UserId, _company);

            if (dt_settings.Rows.Count == 0)
            {
                set_defaults();

                // Writes the defaults just set as a row for user 0; save_settings also resets
                // _user_id to 0, so from here on this call works on the company-level row,
                // whichever user was requested.
                save_settings(_company, 0, _current_UserId);

                // Re-reads through the four-argument overload for user 0 to pick up the row just
                // saved; its XML then goes through the normal parse below and yields the same
                // default values.
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                do_save_settings = true;
            }

            if (dt_settings.Rows.Count != 0)
            {

                // A DBNull ParmIniFile converts to an empty string and so takes the set_defaults
                // branch.
                string xml_string = dt_settings.Rows[0]["ParmIniFile"].ToString();
                if (!string.IsNullOrEmpty(xml_string))
                {
                    try
                    {
                        XElement root = XElement.Parse(xml_string);
                        var query_general = root.Elements("settings").Elements("general").
                            Select(
                            item_general => new
                            {
                                assemble_product_salesprice_method = item_general.Element("assemble_product_salesprice_method") != null ? item_general.Element("assemble_product_salesprice_method").Value : "0",
                                default_location = item_general.Element("default_location") != null ? item_general.Element("default_location").Value : "1",
                                count_only_active_items = item_general.Element("count_only_active_items") != null ? item_general.Element("count_only_active_items").Value : "true",
                                update_mobile_app_online = item_general.Element("update_mobile_app_online") != null ? item_general.Element("update_mobile_app_online").Value : "false",
                                update_web_shop_online = item_general.Element("update_web_shop_online") != null ? item_general.Element("update_web_shop_online").Value : "false",
                                product_active_if_not_active = item_general.Element("product_active_if_not_active") != null ? item_general.Element("product_active_if_not_active").Value : "true",
                                product_complete_BOM_without_calc = item_general.Element("product_complete_BOM_without_calc") != null ? item_general.Element("product_complete_BOM_without_calc").Value : "false",
                                warehouse_on_lines_from_empolyee = item_general.Element("warehouse_on_lines_from_empolyee") != null ? item_general.Element("warehouse_on_lines_from_empolyee").Value : "false",
                                show_product_cost_price_on_F5 = item_general.Element("show_product_cost_price_on_F5") != null ? item_general.Element("show_product_cost_price_on_F5").Value : "true",
                                show_product_list_price_on_F5 = item_general.Element("show_product_list_price_on_F5") != null ? item_general.Element("show_product_list_price_on_F5").Value : "false",
                                show_product_sales_price_on_F5 = item_general.Element("show_product_sales_price_on_F5") != null ? item_general.Element("show_product_sales_price_on_F5").Value : "true",
                                assemble_product_type_on_lines = item_general.Element("assemble_product_type_on_lines") != null ? item_general.Element("assemble_product_type_on_lines").Value : "0",
                                import_replace_productname = item_general.Element("import_replace_productname") != null ? item_general.Element("import_replace_productname").Value : "false",
                                autofill_EAN = item_general.Element("autofill_EAN") != null ? item_general.Element("autofill_EAN").Value : "false",
                                autofill_EAN_number_serie = item_general.Element("autofill_EAN_number_serie") != null ? item_general.Element("autofill_EAN_number_serie").Value : "",
                            }).FirstOrDefault();

                        if (query_general != null)
                        {
                            int.TryParse(query_general.assemble_product_salesprice_method, out _assemble_product_salesprice_method);
                            int.TryParse(query_general.default_location, out _default_location);

                            bool.TryParse(query_general.count_only_active_items, out _count_only_active_items);
                            bool.TryParse(query_general.update_mobile_app_online, out _update_mobile_app_online);
                            bool.TryParse(query_general.update_web_shop_online, out _update_web_shop_online);
                            bool.TryParse(query_general.product_active_if_not_active, out _product_active_if_not_active);
                            bool.TryParse(query_general.product_complete_BOM_without_calc, out _product_complete_BOM_without_calc);
                            bool.TryParse(query_general.warehouse_on_lines_from_empolyee, out _warehouse_on_lines_from_empolyee);

                            bool.TryParse(query_general.show_product_cost_price_on_F5, out _show_product_cost_price_on_F5);
                            bool.TryParse(query_general.show_product_list_price_on_F5, out _show_product_list_price_on_F5);
                            bool.TryParse(query_general.show_product_sales_price_on_F5, out _show_product_sales_price_on_F5);
                            short.TryParse(query_general.assemble_product_type_on_lines, out _assemble_product_type_on_lines);
                             bool.TryParse(query_general.import_replace_productname, out _import_replace_productname);

                            bool.TryParse(query_general.autofill_EAN, out _autofill_EAN);
                            // The fallback here is an empty string rather than 0; it fails
                            // TryParse, which stores 0, so a missing element still ends as 0.
                            long.TryParse(query_general.autofill_EAN_number_serie, out _autofill_EAN_number_serie);
                        }

                    }
                    catch
                    {
                        // A parse failure in row 0 resets everything, yet the second-row override
                        // below still runs afterwards.
                        set_defaults();
                    }
                }
                else
                    set_defaults();

                // The override applies only when the count is exactly two; with three or more rows
                // the flags from row 0 stay.
                if (dt_settings.Rows.Count == 2) // temporal solution for overwriting company to show product prices
                {
                    string xml_string_for_user_id = dt_settings.Rows[1]["ParmIniFile"].ToString();
                    if (!string.IsNullOrEmpty(xml_string_for_user_id))
                    {
                        try
                        {
                            // If row 1 fails to parse, the empty catch skips it and the flags from
                            // row 0 remain.
                            XElement root_for_user_id = XElement.Parse(xml_string_for_user_id);
                            // Any of the three flags missing from row 1 falls back to false rather
                            // than to row 0's value, so a row 1 holding only
                            // show_product_cost_price_on_F5 as true leaves the list and sales
                            // price flags both false.
                            var query_general_for_user_id = root_for_user_id.Elements("settings").Elements("general").
                                Select(
                                item_general => new
                                {
                                    show_product_cost_price_on_F5 = item_general.Element("show_product_cost_price_on_F5") != null ? item_general.Element("show_product_cost_price_on_F5").Value : "false",
                                    show_product_list_price_on_F5 = item_general.Element("show_product_list_price_on_F5") != null ? item_general.Element("show_product_list_price_on_F5").Value : "false",
                                    show_product_sales_price_on_F5 = item_general.Element("show_product_sales_price_on_F5") != null ? item_general.Element("show_product_sales_price_on_F5").Value : "false",
                                }).FirstOrDefault();

                            // Only the three F5 flags come from row 1; the other twelve settings
                            // keep their values from row 0.
                            if (query_general_for_user_id != null)
                            {
                                bool.TryParse(query_general_for_user_id.show_product_cost_price_on_F5, out _show_product_cost_price_on_F5);
                                bool.TryParse(query_general_for_user_id.show_product_list_price_on_F5, out _show_product_list_price_on_F5);
                                bool.TryParse(query_general_for_user_id.show_product_sales_price_on_F5, out _show_product_sales_price_on_F5);
                            }
                        }
                        catch
                        { }

                    }
                }

            }
            else
            {
                // Reached only when both the first read and the read after saving the defaults
                // return no row; the settings fall back to defaults in memory.
                set_defaults();

                if (_user_id != 0 & do_save_settings == true)
                    save_settings(_company, 0, _current_UserId);
                else if (_user_id == 0 && do_save_settings == false)
                    save_settings(_company, 0, _current_UserId);
            }

        }

        /// <summary>
        /// Resets the fifteen setting fields only; company, the user ids and dt_settings keep their
        /// values.
        /// </summary>
        private static void set_defaults()
        {

            _assemble_product_salesprice_method = 0;
            _default_location = 1;
            _count_only_active_items = true;
            _update_mobile_app_online = false;
            _update_web_shop_online = false;
            _product_active_if_not_active = true;
            _product_complete_BOM_without_calc = false;
            _warehouse_on_lines_from_empolyee = false;

            _show_product_cost_price_on_F5 = true;
            _show_product_list_price_on_F5 = false;
            _show_product_sales_price_on_F5 = true;
            _assemble_product_type_on_lines = 0;
            _import_replace_productname = false;

            _autofill_EAN = false;
            _autofill_EAN_number_serie = 0;
        }

        
        /// <summary>
        /// Serializes the fifteen current property values into XML and stores it in the row for the
        /// given company and user, updating that row when it exists and inserting one otherwise. It
        /// first copies the three arguments into the shared fields, so a call also changes what the
        /// company property returns.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // Values are written with the element names and settings/general nesting the load
            // methods read; bool content is written as lowercase true or false, which
            // bool.TryParse accepts on the next load.
            XElement root = new XElement(_parmName + "_Xml",
                                    new XElement("settings",
                                        new XElement("general",
                                                new XElement("assemble_product_salesprice_method", assemble_product_salesprice_method),
                                                new XElement("default_location", default_location),
                                                new XElement("count_only_active_items", count_only_active_items),
                                                new XElement("update_mobile_app_online", update_mobile_app_online),
                                                new XElement("update_web_shop_online", update_web_shop_online),
                                                new XElement("product_active_if_not_active", product_active_if_not_active),
                                                new XElement("product_complete_BOM_without_calc", product_complete_BOM_without_calc),
                                                new XElement("warehouse_on_lines_from_empolyee", warehouse_on_lines_from_empolyee),

                                                new XElement("show_product_cost_price_on_F5", show_product_cost_price_on_F5),
                                                new XElement("show_product_list_price_on_F5", show_product_list_price_on_F5),
                                                new XElement("show_product_sales_price_on_F5", show_product_sales_price_on_F5),
                                                new XElement("assemble_product_type_on_lines", assemble_product_type_on_lines),
                                                new XElement("import_replace_productname", import_replace_productname),

                                                new XElement("autofill_EAN", autofill_EAN),
                                                new XElement("autofill_EAN_number_serie", autofill_EAN_number_serie)
                                            )
                            ) );

            // The lookup opens its own db_conn, even when called from get_settings_with_db_conn
            // while a connection is already open, and uses the four-argument overload that takes
            // no acting user.
            DataTable dt_parms = new DataTable();
            using (db_conn conn = new db_conn())
            {
                dt_parms = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }

            // An existing row keeps its creation fields; only ParmIniFile, m_date and m_by change,
            // and only row 0 is touched when several rows match.
            if (dt_parms.Rows.Count != 0)
            {
                dt_parms.Rows[0]["m_date"] = DateTime.Now;
                dt_parms.Rows[0]["m_by"] = _current_UserId;

                dt_parms.Rows[0]["ParmIniFile"] = root.ToString();
                int ret_d = DbFunctionsAll.DoUpdate(dt_parms, 0, 1, true);
            }
            else
            {
                // NewRow builds a row with the columns of the table get_parameters returned, so
                // each column name assigned below must exist in that result or the assignment
                // throws.
                DataRow newRow = dt_parms.NewRow();
                newRow["Company"] = _company;
                newRow["ParmName"] = _parmName;
                newRow["ParmUserId"] = _user_id;
                newRow["ParmIniFile"] = root.ToString();
                newRow["Is_template"] = false;
                newRow["Template_name"] = "";
                newRow["c_date"] = DateTime.Now;
                newRow["c_by"] = _current_UserId;
                newRow["m_date"] = DateTime.Now;
                newRow["m_by"] = _current_UserId;
                dt_parms.Rows.Add(newRow);
                // AcceptChanges marks the added row as Unchanged before the table is handed to
                // DoInsert.
                dt_parms.AcceptChanges();

                int ret_ = DbFunctionsAll.DoInsert(dt_parms, 0, 1, true);
            }

        }

        #endregion methods

        #region properties

        /// <summary>
        /// Only the company is exposed; the user ids change only through the load and save methods.
        /// </summary>
        public static int company {
            get { return _company; }
            set { _company = value; }
        }
        public static int assemble_product_salesprice_method
        {
            get { return _assemble_product_salesprice_method; }
            set { _assemble_product_salesprice_method = value; }
        }
        /// <summary>
        /// Starts at 1; a load stores 0 here when the XML holds text that is not an integer.
        /// </summary>
        public static int default_location
        {
            get { return _default_location; }
            set { _default_location = value; }
        }
        public static bool count_only_active_items
        {
            get { return _count_only_active_items; }
            set { _count_only_active_items = value; }
        }
        public static bool update_mobile_app_online
        {
            get { return _update_mobile_app_online; }
            set { _update_mobile_app_online = value; }
        }
        public static bool update_web_shop_online
        {
            get { return _update_web_shop_online; }
            set { _update_web_shop_online = value; }
        }
        public static bool product_active_if_not_active
        {
            get { return _product_active_if_not_active; }
            set { _product_active_if_not_active = value; }
        }
        public static bool product_complete_BOM_without_calc
        {
            get { return _product_complete_BOM_without_calc; }
            set { _product_complete_BOM_without_calc = value; }
        }
        public static bool warehouse_on_lines_from_empolyee
        {
            get { return _warehouse_on_lines_from_empolyee; }
            set { _warehouse_on_lines_from_empolyee = value; }
        }
        public static bool show_product_cost_price_on_F5
        {
            get { return _show_product_cost_price_on_F5; }
            set { _show_product_cost_price_on_F5 = value; }
        }
        public static bool show_product_list_price_on_F5
        {
            get { return _show_product_list_price_on_F5; }
            set { _show_product_list_price_on_F5 = value; }
        }
        public static bool show_product_sales_price_on_F5
        {
            get { return _show_product_sales_price_on_F5; }
            set { _show_product_sales_price_on_F5 = value; }
        }

        /// <summary>
        /// Held as a short, so a stored value above 32767 fails short.TryParse and loads as 0.
        /// </summary>
        public static short assemble_product_type_on_lines
        {
            get { return _assemble_product_type_on_lines; }
            set { _assemble_product_type_on_lines = value; }
        }

        public static bool import_replace_productname
        {
            get { return _import_replace_productname; }
            set { _import_replace_productname = value; }
        }

        public static bool autofill_EAN
        {
            get { return _autofill_EAN; }
            set { _autofill_EAN = value; }
        }

        /// <summary>
        /// Written back as plain decimal text by save_settings; set_defaults and a missing element
        /// both give 0.
        /// </summary>
        public static long autofill_EAN_number_serie
        {
            get { return _autofill_EAN_number_serie; }
            set { _autofill_EAN_number_serie = value; }
        }
        #endregion properties
    }
}
