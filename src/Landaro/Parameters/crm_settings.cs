/*
 * Holds CRM reminder settings in static fields and moves them to and from a Parameters row keyed
 * by company, the parameter name crm_settings and a user id, whose ParmIniFile column stores them
 * as XML. set_settings reads the row through Entity Framework for the exact user only, while
 * get_settings and get_settings_with_db_conn read through db_parameters_func and fall back to the
 * company-wide row with user id 0. Both readers parse settings/general/seconds_reminder_show and
 * reset to the default of 5 when the row, the text, the XML or the number is unusable.
 * save_settings writes the current value back, updating the row it finds or inserting a new one.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Landaro.Utilities.Common;
using ToolLib;

namespace Landaro.Parameters
{
    /// <summary>
    /// All state is static, so every caller shares one set of values, and each load or save call
    /// overwrites _company, _user_id and, where passed, _current_UserId with its own arguments.
    /// </summary>
    public class crm_settings
    {
        #region Parms

        /// <summary>
        /// Serves both as the ParmName key of the row and as the prefix of the XML root element
        /// that save_settings writes, giving crm_settings_Xml.
        /// </summary>
        private static string _parmName = "crm_settings";
        private static int _company = 0;
        private static int _user_id = 0;
        /// <summary>
        /// Stamped into c_by and m_by on save; it stays 1 until a get or save call sets it.
        /// </summary>
        private static int _current_UserId = 1;
        /// <summary>
        /// Keeps the table from the last get_settings_with_db_conn lookup, which is the user 0
        /// table when the fallback lookup ran.
        /// </summary>
        private static DataTable dt_settings = new DataTable();

        /// <summary>
        /// The same 5 is restored by set_defaults and is also the text used when the
        /// seconds_reminder_show element is absent.
        /// </summary>
        private static int _seconds_reminder_show = 5;
        #region Property
        public static int company
        {
            get { return _company; }
            set { _company = value; }
        }
        public static int seconds_reminder_show
        {
            get { return _seconds_reminder_show; }
            set { _seconds_reminder_show = value; }
        }

        #endregion

        #endregion

        #region constructor
        public crm_settings()
        {
        }
        #endregion

        #region Methods
        #region phone_calls
        /// <summary>
        /// Loads settings for exactly company_parm and _userId, with no fallback to the user 0 row,
        /// and never creates a row when none is found.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            _company = company_parm;
            _user_id = _userId;
            
            using (var db = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                var item = db.Parameters
                            .Where(w => w.Company == _company &&
                                 w.ParmName == _parmName &&
                                 w.ParmUserId == _userId).FirstOrDefault();

                if (item != null)
                {
                    var settings_txt = item.ParmIniFile;
                    if (!string.IsNullOrEmpty(settings_txt))
                    {
                        // XElement.Parse sits inside the try, so malformed XML falls back to
                        // defaults.
                        try
                        {
                            XElement xelo = XElement.Parse(settings_txt);
                            // Only the first general element under the root's settings elements is
                            // read. When there is none, item_2 is null and _seconds_reminder_show
                            // keeps whatever value it already had instead of being reset.
                            var item_2 = xelo.Elements("settings").Elements("general").Select(item_general => new
                            {
                                //int
                                seconds_reminder_show = item_general.Element("seconds_reminder_show") != null ? item_general.Element("seconds_reminder_show").Value : "5",
                            })
                            .FirstOrDefault();

                            if (item_2 != null)
                            {
                                // If the text is not an integer, the defaults are applied.
                                if (!int.TryParse(item_2.seconds_reminder_show, out _seconds_reminder_show)) set_defaults();
                            }
                        }
                        catch
                        {
                            set_defaults();
                        }
                    }
                    else set_defaults();
                }
                else
                {
                    set_defaults();
                }
            }
        }
        /// <summary>
        /// Opens a db_conn for a single get_settings_with_db_conn call and disposes it when that
        /// call returns or throws.
        /// </summary>
        public static void get_settings(int company_parm, int _userId,int _currentUserId)
        {
            using (db_conn conn = new db_conn())
            {
                get_settings_with_db_conn(company_parm, _userId, _currentUserId, conn);
            }
        }
        /// <summary>
        /// Works on the caller's connection, so several loads can share one db_conn; the connection
        /// is not disposed here.
        /// </summary>
        public static void get_settings_with_db_conn(int company_parm, int _userId, int _currentUserId, db_conn conn)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;
            
            // Becomes true only when a user-specific lookup found nothing and the user 0 row was
            // tried instead.
            bool default_data = false;

            dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            // For example, user 7 with no row of its own reads the company's user 0 row instead,
            // while user 0 never gets a second lookup.
            if (_userId != 0 && dt_settings.Rows.Count == 0)
            {
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                default_data = true;
            }
            if (dt_settings.Rows.Count != 0)
            {
                // Only the first row's ParmIniFile is used, even if the lookup returns more rows.
                var settings_txt = dt_settings.Rows[0]["ParmIniFile"].ToString();
                if (!string.IsNullOrEmpty(settings_txt))
                {
                    try
                    {
                        XElement xelo = XElement.Parse(settings_txt);
                        var item = xelo.Elements("settings").Elements("general").Select(item_general => new
                        {
                            //int
                            seconds_reminder_show = item_general.Element("seconds_reminder_show") != null ? item_general.Element("seconds_reminder_show").Value : "5",

                        })
                        .FirstOrDefault();

                        if (item != null)
                        {
                            // int.TryParse writes 0 when it fails, so text such as abc leaves 0
                            // until set_defaults puts back 5, while " 12 " parses to 12 because
                            // surrounding white space is allowed.
                            if (!int.TryParse(item.seconds_reminder_show, out _seconds_reminder_show)) set_defaults();
                        }
                    }
                    catch
                    {
                        set_defaults();
                    }
                }
                else set_defaults();
            }
            else
            {
                // When neither lookup found a row, the defaults are saved as the company-wide user
                // 0 row. Given how default_data is set, one of the two conditions below always
                // holds here. save_settings opens its own db_conn rather than using conn and also
                // leaves _user_id at 0.
                set_defaults();

                if (_user_id != 0 & default_data) save_settings(_company, 0, _current_UserId);
                else if (_user_id == 0 && !default_data) save_settings(_company, 0, _current_UserId);
            }
        }

        private static void set_defaults()
        {
            //int
            _seconds_reminder_show = 5;
        }

        /// <summary>
        /// Serializes the current _seconds_reminder_show, not any argument, under
        /// crm_settings_Xml/settings/general and writes it to the row for company_parm and _userId.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;
           
            XElement xelo_main = new XElement(_parmName + "_Xml",
                                        new XElement("settings",
                                            new XElement("general",
                                                //int
                                                new XElement("seconds_reminder_show", seconds_reminder_show))));
            DataTable dt = new DataTable();
            // The lookup connection is disposed before the write, and the write goes through
            // DbFunctionsAll without this connection.
            using (db_conn conn = new db_conn())
            {
                dt = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }
            // An existing row keeps its c_date and c_by; only the modified stamps and ParmIniFile
            // change.
            if (dt.Rows.Count != 0)
            {
                dt.Rows[0]["m_date"] = DateTime.Now;
                dt.Rows[0]["m_by"] = _current_UserId;
                dt.Rows[0]["ParmIniFile"] = xelo_main.ToString();
                int result = DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
            }
            else
            {
                // The new row is created from the table the lookup returned, so it has that
                // table's columns. It is saved with Is_template set to false.
                DataRow dr = dt.NewRow();
                dr["Company"] = _company;
                dr["ParmName"] = _parmName;
                dr["ParmUserId"] = _user_id;
                dr["ParmIniFile"] = xelo_main.ToString();
                dr["Is_template"] = false;
                dr["Template_name"] = "";
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = _current_UserId;
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = _current_UserId;
                dt.Rows.Add(dr);
                dt.AcceptChanges();
                int result = DbFunctionsAll.DoInsert(dt, 0, 1, true);
            }
        }
        #endregion
        #endregion
    }
}
