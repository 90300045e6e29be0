/*
 * Loads and stores WooCommerce connection values (connection text, company, website, consumer key
 * and secret) kept as XML in a parameter row named thirdparty_settings and keyed by user id and
 * company. The values are cached in static fields for the whole process. set_settings reads the
 * row for the exact user, while get_settings falls back to the user-0 row and writes defaults when
 * neither row exists. save_settings serializes the current static values back to the first
 * matching row or to a new one. Both loaders drop to set_defaults when the row is missing, its XML
 * is empty or parsing throws.
 */
using Landaro.DAL;
using System;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using ToolLib;

namespace Landaro.Parameters
{
    public class thirdparty_settings
    {
        /// <summary>
        /// Instances carry no state; every field is static, so the class is used through its static
        /// members.
        /// </summary>
        public thirdparty_settings()
        {

        }
       
        static String _parmName = "thirdparty_settings";
        static int _company = 0;
        static int _user_id = 0;
        /// <summary>
        /// Audit user written to m_by and c_by on save; it stays 1 until a get or save call
        /// supplies another.
        /// </summary>
        static int _current_UserId = 1;

        /// <summary>
        /// Holds the last fetched parameter table, shared between set_settings and get_settings.
        /// </summary>
        static DataTable dt_settings = new DataTable();

        //Woo Commerce
        static string _WooCommerce_conn_str = "";
        /// <summary>
        /// Holds 0 after set_defaults, but is read as 1 when a parsed general element lacks
        /// WooCommerce_company.
        /// </summary>
        static int _WooCommerce_company = 0;
        static string _WooCommerce_website = "";
        static string _WooCommerce_consumer_key = "";
        static string _WooCommerce_consumer_secret = "";

        /// <summary>
        /// Reads only the row for this exact user and company. It has no template fallback and
        /// never saves.
        /// </summary>
        public static void set_settings(int company_parm, int _userId)
        {

            _company = company_parm;
            _user_id = _userId;

            using (DAL.db_conn dbConn = new DAL.db_conn())
            {

                dt_settings = Landaro.DAL.db_parameters_func.get_parameters(dbConn.da, _parmName, _user_id, _company);

            }

            if (dt_settings.Rows.Count != 0)
            {
                string settings_xml = dt_settings.Rows[0]["ParmIniFile"].ToString();
                if (!string.IsNullOrEmpty(settings_xml))
                {
                    try
                    {
                        XElement xmlTree = XElement.Parse(settings_xml);
                        // Looks for root/settings/general and takes the first match. If the
                        // document has no such element, attributes is null and the cached values
                        // are left as they were rather than reset.
                        var attributes = (from item_general in xmlTree.Elements("settings").Elements("general")

                                          select

                                          new
                                          {
                                              WooCommerce_conn_str = item_general.Element("WooCommerce_conn_str") != null ? item_general.Element("WooCommerce_conn_str").Value : "",
                                              WooCommerce_company = item_general.Element("WooCommerce_company") != null ? item_general.Element("WooCommerce_company").Value : "1",
                                              WooCommerce_website = item_general.Element("WooCommerce_website") != null ? item_general.Element("WooCommerce_website").Value : "",
                                              WooCommerce_consumer_key = item_general.Element("WooCommerce_consumer_key") != null ? item_general.Element("WooCommerce_consumer_key").Value : "",
                                              WooCommerce_consumer_secret = item_general.Element("WooCommerce_consumer_secret") != null ? item_general.Element("WooCommerce_consumer_secret").Value : ""
                                          }).FirstOrDefault();
                        
                        if (attributes != null)
                        {
                            _WooCommerce_conn_str = attributes.WooCommerce_conn_str;
                            // Non-numeric company text becomes 0 through TryParse.
                            Int32.TryParse(attributes.WooCommerce_company, out _WooCommerce_company);
                            _WooCommerce_website = attributes.WooCommerce_website;
                            _WooCommerce_consumer_key = attributes.WooCommerce_consumer_key;
                            _WooCommerce_consumer_secret = attributes.WooCommerce_consumer_secret;
                        }
                       
                    }
                    catch
                    {
                        set_defaults();
                    }
                }
                else
                {
                    set_defaults();
                }
            }
            else
            {
                set_defaults();
            }
        }

        /// <summary>
        /// Works like set_settings, but a non-zero user with no row of its own reads the user-0 row
        /// instead. Values loaded from that row are not written back under the user's id.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            bool isTemplate = false;

            using (DAL.db_conn dbConn = new DAL.db_conn())
            {

                dt_settings = Landaro.DAL.db_parameters_func.get_parameters(dbConn.da, _parmName, _user_id, _company);

                // Missing User Specific parameter. Will search for template parameter.
                if (_userId != 0 && dt_settings.Rows.Count == 0)
                {
                    dt_settings = Landaro.DAL.db_parameters_func.get_parameters(dbConn.da, _parmName, 0, _company);
                    isTemplate = true;
                }
            }
            if (dt_settings.Rows.Count != 0)
            {
                string settings_xml = dt_settings.Rows[0]["ParmIniFile"].ToString();
                if (!string.IsNullOrEmpty(settings_xml))
                {
                    try
                    {
                        XElement xmlTree = XElement.Parse(settings_xml);
                        var attributes = (from item_general in xmlTree.Elements("settings").Elements("general")

                                          select

                                          new
                                          {
                                              WooCommerce_conn_str = item_general.Element("WooCommerce_conn_str") != null ? item_general.Element("WooCommerce_conn_str").Value : "",
                                              WooCommerce_company = item_general.Element("WooCommerce_company") != null ? item_general.Element("WooCommerce_company").Value : "1",
                                              WooCommerce_website = item_general.Element("WooCommerce_website") != null ? item_general.Element("WooCommerce_website").Value : "",
                                              WooCommerce_consumer_key = item_general.Element("WooCommerce_consumer_key") != null ? item_general.Element("WooCommerce_consumer_key").Value : "",
                                              WooCommerce_consumer_secret = item_general.Element("WooCommerce_consumer_secret") != null ? item_general.Element("WooCommerce_consumer_secret").Value : ""
                                          }).FirstOrDefault();



                        if (attributes != null)
                        {
                            _WooCommerce_conn_str = attributes.WooCommerce_conn_str;
                            Int32.TryParse(attributes.WooCommerce_company,out _WooCommerce_company);
                            _WooCommerce_website = attributes.WooCommerce_website;
                            _WooCommerce_consumer_key = attributes.WooCommerce_consumer_key;
                            _WooCommerce_consumer_secret = attributes.WooCommerce_consumer_secret;
                        }
                    }
                    catch
                    {
                        set_defaults();
                    }
                }
                else
                {
                    set_defaults();
                }
            }
            else
            {
                set_defaults();

                // This branch is reached only when no row was found for the requested user and,
                // for a non-zero user, none for user 0 either. isTemplate is then true exactly
                // when _user_id is non-zero, so one of the two conditions always holds and the
                // defaults are saved as the user-0 row. That save also sets _user_id to 0.
                if (_user_id != 0 & isTemplate) save_settings(_company, 0, _current_UserId);
                else if (_user_id == 0 && !isTemplate) save_settings(_company, 0, _current_UserId);
            }
        }

        /// <summary>
        /// Clears the cached values; the company becomes 0, unlike the 1 used for a missing element
        /// in parsed XML.
        /// </summary>
        static void set_defaults()
        {
            _WooCommerce_conn_str = "";
            _WooCommerce_company = 0;
            _WooCommerce_website = "";
            _WooCommerce_consumer_key = "";
            _WooCommerce_consumer_secret = "";
        }

        /// <summary>
        /// Writes the cached static values, not values passed in, so callers set the properties
        /// first. It also overwrites _company, _user_id and _current_UserId with the arguments.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {

            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // Produces
            // <thirdparty_settings_Xml><settings><general>…</general></settings></thirdparty_settings_Xml>,
            // the shape both loaders read. The company is written as its integer text, so 3
            // becomes "3".
            var XmlString = new XElement(_parmName + "_Xml",
                            new XElement("settings",
                                new XElement("general",
                                new XElement("WooCommerce_conn_str", WooCommerce_conn_str),
                                new XElement("WooCommerce_company", WooCommerce_company),
                                new XElement("WooCommerce_website", WooCommerce_website),
                                  new XElement("WooCommerce_consumer_key", WooCommerce_consumer_key),
                                   new XElement("WooCommerce_consumer_secret", WooCommerce_consumer_secret)
                                    )));

            DataTable dt_parameters = new DataTable();
            using (DAL.db_conn dbConn = new DAL.db_conn())
            {
              // The row is fetched again here, so the choice between update and insert follows
              // what the database currently holds.
              dt_parameters = Landaro.DAL.db_parameters_func.get_parameters(dbConn.da, _parmName, _user_id, _company);
            }

            if (dt_parameters.Rows.Count != 0)
            {
                // Only the first row is changed; its creation stamps and template fields stay as
                // stored.
                dt_parameters.Rows[0]["m_date"] = DateTime.Now;
                dt_parameters.Rows[0]["m_by"] = _current_UserId;
                dt_parameters.Rows[0]["ParmIniFile"] = XmlString.ToString();
                int id = ToolLib.DbFunctionsAll.DoUpdate(dt_parameters, 0, 1, true, "id");
            }
            else
            {
                // The new row takes its columns from the schema of the table fetched above. It is
                // stored as a non-template row for the given user and company, with creation and
                // modification stamps both set to the current time.
                DataRow dr = dt_parameters.NewRow();
                dr["Company"] = _company;
                dr["ParmName"] = _parmName;
                dr["ParmUserId"] = _user_id;
                dr["ParmIniFile"] = XmlString.ToString();
                dr["Is_template"] = false;
                dr["Template_name"] = "";
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = _current_UserId;
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = _current_UserId;
                dt_parameters.Rows.Add(dr);
                dt_parameters.AcceptChanges();
                int id = ToolLib.DbFunctionsAll.DoInsert(dt_parameters, 0, 1, true);
            }



        }

        /// <summary>
        /// Setters change only the cache; nothing reaches the database until save_settings runs.
        /// </summary>
        public static int company { get { return _company; } set { _company = value; } }
        public static string WooCommerce_conn_str { get { return _WooCommerce_conn_str; } set { _WooCommerce_conn_str = value; } }
        public static int WooCommerce_company { get { return _WooCommerce_company; } set { _WooCommerce_company = value; } }
        public static string WooCommerce_website { get { return _WooCommerce_website; } set { _WooCommerce_website = value; } }
        public static string WooCommerce_consumer_key { get { return _WooCommerce_consumer_key; } set { _WooCommerce_consumer_key= value; } }
        public static string WooCommerce_consumer_secret { get { return _WooCommerce_consumer_secret; } set { _WooCommerce_consumer_secret= value; } }

    }
}
