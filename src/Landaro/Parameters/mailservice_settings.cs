/*
 * Loads and stores a mail service's pickup folder and sender address as an XML document in a
 * parameter row keyed by company, parameter name and user id. set_settings reads the row through
 * Entity Framework. get_settings reads it through a DataTable query and can fall back to the
 * company-wide row, whose user id is 0. save_settings serializes the current property values back,
 * updating the existing row or inserting a new one. All values live in static fields, so every
 * caller shares one set of settings, and each call overwrites the company and user ids left by the
 * previous call.
 */
namespace Landaro.Parameters
{
    using Landaro.DAL;
    using Landaro.Utilities.EF;
    using System;
    using System.Data;
    using System.Linq;
    using System.Xml.Linq;
    using ToolLib;

    public class mailservice_settings
    {
        public mailservice_settings()
        { }

        //Xml settings
        private static string _parmName = "mailservice_settings";            //Name to noit the parameter by.

        private static int _company = 0;                                  //Parameter filled in for each company.
        private static int _user_id = 0;                                  //Parameter filled in for specific user, not used when saving
        private static int _current_UserId = 1;                           //Parameter filled in for user currently saving.
        /// <summary>
        /// Holds the last table read by get_settings and is shared by every caller.
        /// </summary>
        private static DataTable dt_settings = new DataTable();
        /// <summary>
        /// Backing fields stay empty until a load call or a property setter fills them.
        /// </summary>
        private static string _pickup_folder = "";
        private static string _mail_send_from = "";

        /// <summary>
        /// sets settings
        /// </summary>
        /// <param name="company_parm"></param>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            // The ids are stored in shared static fields before the query runs, so the company
            // property shows the new value even when no row is found.
            _company = company_parm;
            _user_id = _userId;

            using (LandaroStdDirectoriesEntities ae = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // Matches the exact user id with no fallback to the company row, unlike
                // get_settings; when several rows match, the first one is used.
                Utilities.EF.Parameters parm = ae.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId).FirstOrDefault();

                if (parm != null)
                {
                    string strXml = parm.ParmIniFile;

                    if (!string.IsNullOrEmpty(strXml))
                    {
                        try
                        {
                            // Parse throws on malformed XML, and the catch below turns that into
                            // the defaults.
                            XElement xElement = XElement.Parse(strXml);
                            //general
                            var gen = (from item_general in xElement.Elements("settings").Elements("general")
                                       select new
                                       {
                                           // Each missing child element gets its own default, so a
                                           // document that holds only pickup_folder still gets the
                                           // default sender address.
                                           pickup_folder = item_general.Element("pickup_folder") != null ? item_general.Element("pickup_folder").Value : @"C:\Landaro\MailService\Queue\Files\Pickup",
                                           mail_send_from = item_general.Element("send_from_mail") != null ? item_general.Element("send_from_mail").Value : "din_afsender_mail@mail.dk",
                                       }).FirstOrDefault();

                            // If the document has no settings/general element, gen is null and
                            // both properties keep whatever values they already held.
                            if (gen != null)
                            {
                                //general
                                pickup_folder = gen.pickup_folder;
                                mail_send_from = gen.mail_send_from;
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
                    set_defaults();
                }
            }

        }

        /// <summary>
        /// Loads the settings for a company and user, trying the user's own row and then the
        /// company row; when neither exists it saves the defaults as the company row, recording
        /// _currentUserId as the one who saved it.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            bool firstUserBool = false;

            //Get parameter from Parameter table
            using (db_conn conn = new db_conn())
            {
                dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);

                // The fallback applies only to a specific user: when user 7 has no row, the
                // company row is read instead, and firstUserBool marks that the fallback ran.
                if (_userId != 0 && dt_settings.Rows.Count == 0)
                {
                    dt_settings = db_parameters_func.get_parameters(conn.da, _parmName, 0, _company);
                    firstUserBool = true;
                }
            }

            //parameter does exist
            if (dt_settings.Rows.Count != 0)
            {
                // Only the first returned row is read.
                string strXml = dt_settings.Rows[0]["ParmIniFile"].ToString();

                //parameter has xml doc
                if (!string.IsNullOrEmpty(strXml))
                {
                    try
                    {
                        XElement xElement = XElement.Parse(strXml);
                        var gen = (from item_general in xElement.Elements("settings").Elements("general")
                                   select new
                                   {
                                       pickup_folder = item_general.Element("pickup_folder") != null ? item_general.Element("pickup_folder").Value : @"C:\Landaro\MailService\Queue\Files\Pickup",
                                       mail_send_from = item_general.Element("send_from_mail") != null ? item_general.Element("send_from_mail").Value : "din_afsender_mail@mail.dk",
                                   }).FirstOrDefault();

                        if (gen != null)
                        {
                            //general
                            pickup_folder = gen.pickup_folder;
                            mail_send_from = gen.mail_send_from;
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
                set_defaults();
                // Both branches save under user id 0. For user 7 with no rows, the fallback ran,
                // so firstUserBool is true; for user 0, no fallback runs, so it is false. Either
                // way the defaults just set become the stored company row, which the next call
                // then finds.
                if (_user_id != 0 & firstUserBool == true)
                    save_settings(_company, 0, _current_UserId);
                else if (_user_id == 0 & firstUserBool == false)
                    save_settings(_company, 0, _current_UserId);
            }
        }

        /// <summary>
        /// sets default values
        /// </summary>
        private static void set_defaults()
        {
            // These match the per-element fallbacks used when parsing, so a missing row and a
            // missing element give the same values.
            pickup_folder = @"C:\Landaro\MailService\Queue\Files\Pickup";
            mail_send_from = "din_afsender_mail@mail.dk";
        }

        /// <summary>
        /// saves the parameter depending on company_parm and user_id(if user_id == 0, its a generic company setting)
        /// </summary>
        /// <param name="company_parm"></param>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            // Writes the current pickup_folder and mail_send_from properties rather than passed-in
            // values, so callers set those properties first; the ids passed in also replace the
            // shared static ones.
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // The root is named mailservice_settings_Xml, but the load methods look only at its
            // settings/general children and never check the root name.
            XElement xElement = new XElement(_parmName + "_Xml", new XElement("settings",
                            new XElement("general",
                                            new XElement("pickup_folder", pickup_folder),
                                            new XElement("send_from_mail", mail_send_from)
                                        )
                                        ));
            DataTable dt = new DataTable();

            using (db_conn conn = new db_conn())
            {
                // Reads the row for this exact company and user to choose between update and
                // insert; a user id of 0 targets the company-wide row.
                dt = db_parameters_func.get_parameters(conn.da, _parmName, _user_id, _company);
            }
            if (dt.Rows.Count != 0)
            {
                // For an existing row, only the modification stamp and the XML change, while
                // creation fields and template flags are kept.
                dt.Rows[0]["m_date"] = DateTime.Now;
                dt.Rows[0]["m_by"] = _current_UserId;
                dt.Rows[0]["ParmIniFile"] = xElement.ToString();
                int j = DbFunctionsAll.DoUpdate(dt, 0, 1, true, "id");
            }
            else
            {
                // A new row gets the current time and the saving user as both its creation and
                // modification stamps, and is never marked as a template.
                DataRow r = dt.NewRow();
                r["Company"] = _company;
                r["ParmName"] = _parmName;
                r["ParmUserId"] = _user_id;
                r["ParmIniFile"] = xElement.ToString();
                r["Is_template"] = false;
                r["Template_name"] = "";
                r["c_date"] = DateTime.Now;
                r["c_by"] = _current_UserId;
                r["m_date"] = DateTime.Now;
                r["m_by"] = _current_UserId;
                dt.Rows.Add(r);
                dt.AcceptChanges();
                int j = DbFunctionsAll.DoInsert(dt, 0, 1, true);
            }
        }
        /// <summary>
        /// Exposes the same static company id that each load and save call overwrites.
        /// </summary>
        public static int company
        {
            get { return _company; }
            set { _company = value; }
        }
        public static string pickup_folder
        {
            get { return _pickup_folder; }
            set { _pickup_folder = value; }
        }
        public static string mail_send_from
        {
            get { return _mail_send_from; }
            set { _mail_send_from = value; }
        }
    }
}
