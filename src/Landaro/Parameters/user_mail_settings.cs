/*
 * Holds one user's mail-sending configuration (mail type, sender account, SMTP host, credentials,
 * port, SSL mode, auth methods, chunking flag and an Outlook path) in static fields shared by the
 * whole process. The configuration is stored as XML in the ParmIniFile column of a parameters row
 * keyed by company, parameter name and user id. set_settings loads a user's row with no fallback.
 * get_settings falls back to the user 0 row when the user has none, and writes defaults as the
 * user 0 row when neither exists. save_settings serialises the current static values into the same
 * layout and either updates the row or inserts one. Missing elements take per-field defaults, and
 * empty or unreadable XML resets every field through set_defaults.
 */
using System;
using System.Xml.Linq;
using System.Data;
using System.Linq;
using Landaro.DAL;
using ToolLib;


namespace Landaro.Parameters
{
    public class user_mail_settings
    {
        /// <summary>
        /// Sets nothing; all state lives in static fields.
        /// </summary>
        public user_mail_settings()
        {
        }

        /// <summary>
        /// Stores company and user in the shared fields, reads that user's row and fills the mail
        /// fields from it. Unlike get_settings it neither falls back to the user 0 row nor saves
        /// anything, so a user without a row simply gets set_defaults.
        /// </summary>
        public static void set_settings(int company_parm, int _userId)
        {
            _company = company_parm;
            _user_id = _userId;

            using (var conn = new Landaro.DAL.db_conn())
            {
                // dt_settings is a static field, so after this method returns it holds the table
                // from the last load.
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }
            if (dt_settings.Rows.Count != 0)
            {
                //Get general parameters configuration
                var str = dt_settings.Rows[0]["ParmIniFile"].ToString();

                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        XElement x_el = XElement.Parse(str);
                        // Only the first settings/general element is read, and each missing child
                        // takes the string default shown. After parsing these match set_defaults:
                        // for example the empty smtp_authMethods becomes 0 and "25" becomes port
                        // 25.
                        var parm_general = (from item_general in x_el.Elements("settings").Elements("general")
                                      select new
                                      {
                                          mail_type = (item_general.Element("mail_type") != null) ? item_general.Element("mail_type").Value : "3",
                                          sender_mail_adress = (item_general.Element("sender_mail_adress") != null) ? item_general.Element("sender_mail_adress").Value : "din_afsender_mail@mail.dk",
                                          sender_mail_password = (item_general.Element("sender_mail_password") != null) ? item_general.Element("sender_mail_password").Value : "",
                                          smtp_name = (item_general.Element("smtp_name") != null) ? item_general.Element("smtp_name").Value : "",
                                          smtp_account_name = (item_general.Element("smtp_account_name") != null) ? item_general.Element("smtp_account_name").Value : "",
                                          smtp_password = (item_general.Element("smtp_password") != null) ? item_general.Element("smtp_password").Value : "",
                                          smtp_port = (item_general.Element("smtp_port") != null) ? item_general.Element("smtp_port").Value : "25",
                                          smtp_ssl_mode = (item_general.Element("smtp_ssl_mode") != null) ? item_general.Element("smtp_ssl_mode").Value : "0",
                                          smtp_authMethods = (item_general.Element("smtp_authMethods") != null) ? item_general.Element("smtp_authMethods").Value : "",
                                          smtp_disable_chunking = (item_general.Element("smtp_disable_chunking") != null) ? item_general.Element("smtp_disable_chunking").Value : "false",
                                          outlook_path = (item_general.Element("outlook_path") != null) ? item_general.Element("outlook_path").Value : ""
                                      }).FirstOrDefault();
                        // With no general element parm_general is null, and the fields keep
                        // whatever the previous load or save left in them.
                        if (parm_general != null)
                        {
                            int.TryParse(parm_general.mail_type, out _mail_type);
                            _sender_mail_adress = parm_general.sender_mail_adress;
                            _sender_mail_password = parm_general.sender_mail_password;
                            int.TryParse(parm_general.mail_type, out _mail_type);
                            _sender_mail_adress = parm_general.sender_mail_adress;
                            _sender_mail_password = parm_general.sender_mail_password;
                            _smtp_name = parm_general.smtp_name;
                            _smtp_account_name = parm_general.smtp_account_name;
                            _smtp_password = parm_general.smtp_password;
                            // A present but unparsable number becomes 0 rather than its default:
                            // smtp_port "abc" gives 0, not 25. Likewise an unreadable
                            // smtp_disable_chunking gives false.
                            int.TryParse(parm_general.smtp_port, out _smtp_port);
                            int.TryParse(parm_general.smtp_ssl_mode, out _smtp_ssl_mode);
                            int.TryParse(parm_general.smtp_authMethods, out _smtp_authMethods);
                            bool.TryParse(parm_general.smtp_disable_chunking, out _smtp_disable_chunking);
                            _outlook_path = parm_general.outlook_path;
                        }
                    }
                    catch
                    {
                        // Malformed XML, or any other exception while reading, resets all mail
                        // fields.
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
        /// Loads the mail settings for _userId and reports through _is_default_loaded whether the
        /// shared user 0 row was requested or used. The flag is only ever set to true here, so
        /// otherwise it keeps the caller's value. _currentUserId is kept for the audit columns in
        /// case a default row has to be saved.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId, ref bool _is_default_loaded)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;
            bool default_used = false;

            if (_user_id == 0)
                _is_default_loaded = true;

            using (var conn = new Landaro.DAL.db_conn())
            {
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);

                // When a specific user has no row, the user 0 row for the same company is read
                // instead. For example, user 5 without a row loads the user 0 row and sets both
                // default_used and _is_default_loaded.
                if ((_userId != 0) && (dt_settings.Rows.Count == 0))
                {
                    dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                    default_used = true;
                    _is_default_loaded = true;
                }
            }
            if (dt_settings.Rows.Count != 0)
            {
                //Get general parameters configuration
                var str = dt_settings.Rows[0]["ParmIniFile"].ToString();

                if (!string.IsNullOrEmpty(str))
                {
                    try
                    {
                        XElement x_el = XElement.Parse(str);
                        var parm_general = (from item_general in x_el.Elements("settings").Elements("general")
                                      select new
                                      {
                                          mail_type = (item_general.Element("mail_type") != null) ? item_general.Element("mail_type").Value : "3",
                                          sender_mail_adress = (item_general.Element("sender_mail_adress") != null) ? item_general.Element("sender_mail_adress").Value : "din_afsender_mail@mail.dk",
                                          sender_mail_password = (item_general.Element("sender_mail_password") != null) ? item_general.Element("sender_mail_password").Value : "",
                                          smtp_name = (item_general.Element("smtp_name") != null) ? item_general.Element("smtp_name").Value : "",
                                          smtp_account_name = (item_general.Element("smtp_account_name") != null) ? item_general.Element("smtp_account_name").Value : "",
                                          smtp_password = (item_general.Element("smtp_password") != null) ? item_general.Element("smtp_password").Value : "",
                                          smtp_port = (item_general.Element("smtp_port") != null) ? item_general.Element("smtp_port").Value : "25",
                                          smtp_ssl_mode = (item_general.Element("smtp_ssl_mode") != null) ? item_general.Element("smtp_ssl_mode").Value : "0",
                                          smtp_authMethods = (item_general.Element("smtp_authMethods") != null) ? item_general.Element("smtp_authMethods").Value : "",
                                          smtp_disable_chunking = (item_general.Element("smtp_disable_chunking") != null) ? item_general.Element("smtp_disable_chunking").Value : "false",
                                          outlook_path = (item_general.Element("outlook_path") != null) ? item_general.Element("outlook_path").Value : ""
                                      }).FirstOrDefault();
                        if (parm_general != null)
                        {
                            int.TryParse(parm_general.mail_type, out _mail_type);
                            _sender_mail_adress = parm_general.sender_mail_adress;
                            _sender_mail_password = parm_general.sender_mail_password;
                            _smtp_name = parm_general.smtp_name;
                            _smtp_account_name = parm_general.smtp_account_name;
                            _smtp_password = parm_general.smtp_password;
                            int.TryParse(parm_general.smtp_port, out _smtp_port);
                            int.TryParse(parm_general.smtp_ssl_mode, out _smtp_ssl_mode);
                            int.TryParse(parm_general.smtp_authMethods, out _smtp_authMethods);
                            bool.TryParse(parm_general.smtp_disable_chunking, out _smtp_disable_chunking);
                            _outlook_path = parm_general.outlook_path;
                        }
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
                // Reached only when no row was found at all, after any fallback. Both branches
                // below then save the defaults as the user 0 row: a specific user always has
                // default_used true here and user 0 never does, so every empty result creates the
                // shared row.
                set_defaults();
                //saving the setting when it is not there
                if (_user_id != 0 & default_used)
                    save_settings(_company, 0, _current_UserId);
                else if (_user_id == 0 && !default_used)
                    save_settings(_company, 0, _current_UserId);
            }
        }

        /// <summary>
        /// Resets every mail field to the values get_settings saves when no row exists. Company,
        /// user and dt_settings are left unchanged.
        /// </summary>
        private static void set_defaults()
        {
            _mail_type = 3;
            _sender_mail_adress = "din_afsender_mail@mail.dk";
            _sender_mail_password = "";
            _smtp_name = "";
            _smtp_account_name = "";
            _smtp_password = "";
            _smtp_port = 25;
            _smtp_ssl_mode = 0;
            _smtp_authMethods = 0;
            _smtp_disable_chunking = false;
            _outlook_path = "";
        }

        /// <summary>
        /// Writes the current static field values for the given company and user, after first
        /// storing company, user and current user in the shared fields. An existing row gets its
        /// XML and its m_date/m_by stamps updated. Otherwise a new row is added with its creation
        /// and modification stamps both set to now.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // Element names and nesting must match what set_settings and get_settings read;
            // renaming one here makes later loads fall back to that field's default.
            XElement x_el = new XElement(_parmName + "_Xml",
                                            new XElement("settings",
                                                            new XElement("general",
                                                                new XElement("mail_type", mail_type),
                                                                new XElement("sender_mail_adress", sender_mail_adress),
                                                                new XElement("sender_mail_password", sender_mail_password),
                                                                new XElement("smtp_name", smtp_name),
                                                                new XElement("smtp_account_name", smtp_account_name),
                                                                new XElement("smtp_password", smtp_password),
                                                                new XElement("smtp_port", smtp_port),
                                                                new XElement("smtp_ssl_mode", smtp_ssl_mode),
                                                                new XElement("smtp_authMethods", smtp_authMethods),
                                                                new XElement("smtp_disable_chunking", smtp_disable_chunking),
                                                                new XElement("outlook_path", outlook_path)
                                                            )
                                            )
                                        );
            DataTable dt_parm = new DataTable();
            using (var conn = new Landaro.DAL.db_conn())
            {
                // The row is read again here, so a save does not depend on dt_settings from an
                // earlier load.
                dt_parm = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }
            if (dt_parm.Rows.Count != 0)
            {
                dt_parm.Rows[0]["m_date"] = DateTime.Now;
                dt_parm.Rows[0]["m_by"] = _current_UserId;
                dt_parm.Rows[0]["ParmIniFile"] = x_el.ToString();
                int result = DbFunctionsAll.DoUpdate(dt_parm, 0, 1, true, "id");
            }
            else //new parameter
            {
                // NewRow uses the schema of the table returned by get_parameters, so that call has
                // to return the parameter columns even when it has no rows.
                DataRow dt_newRow = dt_parm.NewRow();
                dt_newRow["Company"] = _company;
                dt_newRow["ParmName"] = _parmName;
                dt_newRow["ParmUserId"] = _user_id;
                dt_newRow["ParmIniFile"] = x_el.ToString();
                // New rows are stored as ordinary user parameters, not templates, with an empty
                // template name.
                dt_newRow["Is_template"] = false;
                dt_newRow["Template_name"] = "";
                dt_newRow["c_date"] = DateTime.Now;
                dt_newRow["c_by"] = _current_UserId;
                dt_newRow["m_date"] = DateTime.Now;
                dt_newRow["m_by"] = _current_UserId;
                dt_parm.Rows.Add(dt_newRow);
                // AcceptChanges marks the added row as Unchanged before the table is handed to
                // DoInsert.
                dt_parm.AcceptChanges();
                int id = DbFunctionsAll.DoInsert(dt_parm, 0, 1, true);
            }

        }

        /// <summary>
        /// Selects these parameter rows and also forms the XML root name user_mail_settings_Xml.
        /// </summary>
        private static string _parmName = "user_mail_settings";
        /// <summary>
        /// Every public method overwrites _company, _user_id and _current_UserId, so they describe
        /// the most recent call.
        /// </summary>
        private static int _company = 1;
        private static int _user_id = 0;
        private static int _current_UserId = 1;
        private static DataTable dt_settings = new DataTable();

        /// <summary>
        /// These initial values hold until the first load. The sender address starts empty here,
        /// whereas set_defaults and the missing-element default both give a fixed address.
        /// </summary>
        private static int _mail_type = 3;
        private static string _sender_mail_adress = "";
        private static string _sender_mail_password = "";
        private static string _smtp_name = "";
        private static string _smtp_account_name = "";
        private static string _smtp_password = "";
        private static int _smtp_port = 25;
        private static int _smtp_ssl_mode = 0;
        private static int _smtp_authMethods = 0;
        private static bool _smtp_disable_chunking = false;
        private static string _outlook_path = "";

        private int _smtp_MaxConnectionCount = 0;
        private int _smtp_MaxSendPerSessionCount = 0;
        private int _smtp_PauseInterval = 0;

        /// <summary>
        /// The properties read and write the shared fields directly, so assigning one changes what
        /// the next save_settings writes for every caller.
        /// </summary>
        public static int mail_type { get { return _mail_type; } set { _mail_type = value; } }
        public static string sender_mail_adress { get { return _sender_mail_adress; } set { _sender_mail_adress = value; } }
        public static string sender_mail_password { get { return _sender_mail_password; } set { _sender_mail_password = value; } }
        public static string smtp_name { get { return _smtp_name; } set { _smtp_name = value; } }
        public static string smtp_account_name { get { return _smtp_account_name; } set { _smtp_account_name = value; } }
        public static string smtp_password { get { return _smtp_password; } set { _smtp_password = value; } }
        public static int smtp_port { get { return _smtp_port; } set { _smtp_port = value; } }
        public static int smtp_ssl_mode { get { return _smtp_ssl_mode; } set { _smtp_ssl_mode = value; } }
        public static int smtp_authMethods { get { return _smtp_authMethods; } set { _smtp_authMethods = value; } }
        public static bool smtp_disable_chunking { get { return _smtp_disable_chunking; } set { _smtp_disable_chunking = value; } }
        public static string outlook_path { get { return _outlook_path; } set { _outlook_path = value; } }
    }
}
