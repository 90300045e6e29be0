/*
 * Holds one company's finance settings in static fields. The settings are stored as an XML
 * document in a parameters table row, keyed by company, parameter name and user id. set_settings
 * and get_settings each load that row, parse its settings/general element and reset every field to
 * defaults when the row, the XML or the element is missing or parsing throws. get_settings falls
 * back to the standard row (user id 0) when a user-specific row is absent. save_settings writes
 * the current static values back, updating the matching row or inserting one. Because all state is
 * static, callers share one set of values, and the last load or save call decides which company
 * and user they belong to.
 */
using Landaro.DAL;
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ToolLib;
using Landaro.Utilities.EF;


namespace Landaro.Parameters
{
    public class finance_settings
    {
        /// <summary>
        /// Serves both as the ParmName key in the parameters table and as the prefix of the saved
        /// root element, finance_settings_Xml.
        /// </summary>
        private static String _parmName = "finance_settings";

        //related to CURRENT user
        private static int _company = 0;
        /// <summary>
        /// User id of the row read or written; 0 stands for the standard row that get_settings
        /// falls back to.
        /// </summary>
        private static int _user_id = 0;
        /// <summary>
        /// Written into the c_by and m_by columns when saving; stays 1 until get_settings or
        /// save_settings assigns it, and set_settings never changes it.
        /// </summary>
        private static int _current_UserId = 1;
        /// <summary>
        /// Table from the last get_settings query; only its first row is read.
        /// </summary>
        private static DataTable dt_settings = new DataTable();

        #region fields_properties
        /// <summary>
        /// Kept as text and saved back unchanged; nothing here parses it as a number.
        /// </summary>
        private static string _max_amount_to_round = "0.00";
        private static int _default_no_vat = 0;
        private static int _default_sales_vat = 0;
        private static int _default_purchases_vat = 0;
        private static int _default_account_vat = 0;
        /// <summary>
        /// The spelling must match the XML element name, because the loaders look the element up by
        /// this exact string.
        /// </summary>
        private static bool _account_groups_on_repports = false;
        #endregion fields
        public finance_settings() {}


        /// <summary>
        /// Each load or save method overwrites this with its company argument.
        /// </summary>
        public static int company
        {
            get { return _company; }
            set { _company = value; }
        }
        public static string max_amount_to_round
        {
            get { return _max_amount_to_round; }
            set { _max_amount_to_round = value; }
        }

        /// <summary>
        /// Shares its backing field with default_tax_code, so setting either one changes both.
        /// </summary>
        public static int default_no_vat
        {
            get { return _default_no_vat; }
            set { _default_no_vat = value; }
        }
        // The default tax code of the company (the one DataBase_check shows as default_no_vat)
        public static int default_tax_code
        {
            get { return _default_no_vat; }
            set { _default_no_vat = value; }
        }
        public static int default_sales_vat
        {
            get { return _default_sales_vat; }
            set { _default_sales_vat = value; }
        }
        public static int default_purchases_vat
        {
            get { return _default_purchases_vat; }
            set { _default_purchases_vat = value; }
        }
        public static int default_account_vat
        {
            get { return _default_account_vat; }
            set { _default_account_vat = value; }
        }
        public static bool account_groups_on_repports
        {
            get { return _account_groups_on_repports; }
            set { _account_groups_on_repports = value; }
        }

        #region methods
        /// <summary>
        /// Loads only the exact row for this company and user through Entity Framework, with no
        /// fallback to the standard row.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            _company = company_parm; _user_id = _userId;

            using (var dbAll = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // If several rows match, only the first is used; if none match, p is null and the
                // defaults are applied.
                Landaro.Utilities.EF.Parameters p = dbAll.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName
                && w.ParmUserId == _userId).FirstOrDefault<Landaro.Utilities.EF.Parameters>();

                if (p != null)
                {
                    string str_xml = p.ParmIniFile;

                    if (!String.IsNullOrEmpty(str_xml))
                    {
                        try
                        {
                            XElement x_all = XElement.Parse(str_xml);
                            // Only settings/general under the root is queried, whatever the root
                            // is named. A missing child gets the same fallback text as
                            // set_defaults, so XML that holds only max_amount_to_round set to 0.05
                            // still loads, with the other values at 0 or false.
                            var ret = from settings in x_all.Elements("settings").Elements("general")
                                      select new
                                      {
                                          max_amount_to_round = settings.Element("max_amount_to_round") != null ? settings.Element("max_amount_to_round").Value : "0.00",
                                          default_no_vat = settings.Element("default_no_vat") != null ? settings.Element("default_no_vat").Value : "0",
                                          default_sales_vat = settings.Element("default_sales_vat") != null ? settings.Element("default_sales_vat").Value : "0",
                                          default_purchases_vat = settings.Element("default_purchases_vat") != null ? settings.Element("default_purchases_vat").Value : "0",
                                          default_account_vat = settings.Element("default_account_vat") != null ? settings.Element("default_account_vat").Value : "0",
                                          account_groups_on_repports = settings.Element("account_groups_on_repports") != null ? settings.Element("account_groups_on_repports").Value : "false"

                                      };

                            var itemDb = ret.FirstOrDefault();
                            if (itemDb != null)
                            {
                                _max_amount_to_round = itemDb.max_amount_to_round;

                                // TryParse sets its out value to 0 on failure, so text such as abc
                                // becomes 0 instead of throwing.
                                int ret1;
                                Int32.TryParse(itemDb.default_no_vat, out ret1);
                                _default_no_vat = ret1;

                                int ret2;
                                Int32.TryParse(itemDb.default_sales_vat, out ret2);
                                _default_sales_vat = ret2;


                                int ret3;
                                Int32.TryParse(itemDb.default_purchases_vat, out ret3);
                                _default_purchases_vat = ret3;

                                int ret4;
                                Int32.TryParse(itemDb.default_account_vat, out ret4);
                                _default_account_vat = ret4;

                                // Accepts true or false in any letter case; any other text leaves
                                // the value false.
                                bool ret5;
                                Boolean.TryParse(itemDb.account_groups_on_repports, out ret5);
                                _account_groups_on_repports = ret5;
                            }
                            else
                                set_defaults();
                        }
                        catch
                        {
                            // Malformed XML makes XElement.Parse throw, and this resets all fields
                            // rather than leaving some half-loaded.
                            set_defaults();
                        }

                    }
                    else
                        set_defaults();
                }
                else
                {
                    set_defaults();
                }
            }
        }
        /// <summary>
        /// Reads through db_parameters_func instead of Entity Framework and also records the
        /// current user for later audit columns. Parsing follows the same rules as set_settings.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm; _user_id = _userId; _current_UserId = _currentUserId;

            bool call_ini_need = false;

            using (db_conn conn = new db_conn())
            {
                // The DataTable stays usable after db_conn is disposed at the end of the using
                // block.
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company); // only this user

                // When _userId is 0, the first query already targeted the standard row, so the
                // second query is only made for a real user with no row of their own.
                if (_userId != 0 && dt_settings.Rows.Count == 0)
                {
                    dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company); // standard

                    call_ini_need = true;
                }
            }

            if (dt_settings.Rows.Count != 0)
            {
                // A DBNull column converts to an empty string, which leads to the defaults branch.
                string str_xml = dt_settings.Rows[0]["ParmIniFile"].ToString();

                if (!String.IsNullOrEmpty(str_xml))
                {
                    try
                    {
                        XElement x_all = XElement.Parse(str_xml);
                        var ret = from settings in x_all.Elements("settings").Elements("general")
                                  select new
                                  {
                                      max_amount_to_round = settings.Element("max_amount_to_round") != null ? settings.Element("max_amount_to_round").Value : "0.00",
                                      default_no_vat = settings.Element("default_no_vat") != null ? settings.Element("default_no_vat").Value : "0",
                                      default_sales_vat = settings.Element("default_sales_vat") != null ? settings.Element("default_sales_vat").Value : "0",
                                      default_purchases_vat = settings.Element("default_purchases_vat") != null ? settings.Element("default_purchases_vat").Value : "0",
                                      default_account_vat = settings.Element("default_account_vat") != null ? settings.Element("default_account_vat").Value : "0",
                                      account_groups_on_repports = settings.Element("account_groups_on_repports") != null ? settings.Element("account_groups_on_repports").Value : "false"

                                  };

                        // If the XML has no settings/general element, itemDb is null and the
                        // fields are reset to defaults.
                        var itemDb = ret.FirstOrDefault();
                        if (itemDb != null)
                        {
                            _max_amount_to_round = itemDb.max_amount_to_round;

                            int ret1;
                            Int32.TryParse(itemDb.default_no_vat, out ret1);
                            _default_no_vat = ret1;

                            int ret2;
                            Int32.TryParse(itemDb.default_sales_vat, out ret2);
                            _default_sales_vat = ret2;


                            int ret3;
                            Int32.TryParse(itemDb.default_purchases_vat, out ret3);
                            _default_purchases_vat = ret3;

                            int ret4;
                            Int32.TryParse(itemDb.default_account_vat, out ret4);
                            _default_account_vat = ret4;

                            bool ret5;
                            Boolean.TryParse(itemDb.account_groups_on_repports, out ret5);
                            _account_groups_on_repports = ret5;
                        }
                        else
                            set_defaults();
                    }
                    catch
                    {
                        set_defaults();
                    }

                }
                else
                    set_defaults();
            }
            else
            {
                set_defaults();
            }
        }
        /// <summary>
        /// Uses the same values as the fallbacks for missing XML elements, so an absent row and an
        /// empty general element leave identical state.
        /// </summary>
        private static void set_defaults()
        {

            _max_amount_to_round = "0.00";
            _default_no_vat = 0;
            _default_sales_vat = 0;
            _default_purchases_vat = 0;
            _default_account_vat = 0;
            _account_groups_on_repports = false; 
        }
        /// <summary>
        /// Serialises the current static values as they are; nothing is reloaded first.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm; _user_id = _userId; _current_UserId = _currentUserId;

            // The loaders read only settings/general, so these element names and this nesting must
            // stay in step with their queries. A bool is written as true or false, which
            // Boolean.TryParse reads back.
            XElement iniXml = new XElement(_parmName + "_Xml",                                      
                new XElement("settings",

                       new XElement("general",
                       new XElement("max_amount_to_round", max_amount_to_round),
                       new XElement("default_no_vat", default_no_vat),
                       new XElement("default_sales_vat", default_sales_vat),
                       new XElement("default_purchases_vat", default_purchases_vat),
                       new XElement("default_account_vat", default_account_vat),
                       new XElement("account_groups_on_repports", account_groups_on_repports))));

            DataTable dt_exist = new DataTable();
            using (db_conn conn = new db_conn())
            {
                // Looks up only this user's row, with no fallback. Saving for user 5 after
                // get_settings loaded the standard row therefore inserts a new row for user 5 and
                // leaves the standard row untouched.
                dt_exist = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }

            if (dt_exist.Rows.Count != 0)
            {
                // Only the modification audit columns and the XML are changed; the creation
                // columns keep their values.
                dt_exist.Rows[0]["m_date"] = DateTime.Now;
                dt_exist.Rows[0]["m_by"] = _current_UserId;
                dt_exist.Rows[0]["ParmIniFile"] = iniXml.ToString();

                // Writes the table back through DbFunctionsAll.DoUpdate, passing the column name
                // id.
                int resulUpd = DbFunctionsAll.DoUpdate(dt_exist, 0, 1, true, "id");
            }
            else
            {
                // NewRow takes its columns from the schema returned by the empty lookup, so the
                // column names set below must exist in that query's result.
                DataRow dtR = dt_exist.NewRow();
                dtR["Company"] = _company;
                dtR["ParmName"] = _parmName;
                dtR["ParmUserId"] = _user_id;
                dtR["ParmIniFile"] = iniXml.ToString();
                dtR["Is_template"] = false;
                dtR["Template_name"] = "";
                dtR["c_date"] = DateTime.Now;
                dtR["c_by"] = _current_UserId;
                dtR["m_date"] = DateTime.Now;
                dtR["m_by"] = _current_UserId;

                dt_exist.Rows.Add(dtR);
                dt_exist.AcceptChanges();

                int resulIns = DbFunctionsAll.DoInsert(dt_exist, 0, 1, true);
            }
        }
        #endregion methods
    }
}
