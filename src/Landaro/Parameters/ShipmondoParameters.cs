/*
 * Keeps one process-wide set of options (test mode, user and key, carrier and product codes, label
 * and print choices) in static fields, stored as XML in the ParmIniFile column of the parameter
 * row for a company, the name "shipmondo" and a user id. set_settings reads that row through
 * Entity Framework, parses the first Translate element and fills the fields. It falls back to
 * set_defaults when the row or XML is missing or the parse fails. Callers then read or change the
 * properties and call save_settings, which writes the fields back and updates or inserts the row;
 * both paths rebuild Token from User and Key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Landaro.DAL;

namespace Landaro.Parameters
{
    /// <summary>
    /// All members are static, so every caller in the process shares one copy, and a set_settings
    /// call for one company replaces the values any other code reads next.
    /// </summary>
    public class ShipmondoParameters
    {
        /// <summary>
        /// Together with company and user id, selects the parameter row for both loading and
        /// saving.
        /// </summary>
        private static string _parmName = "shipmondo";
        private static int _company = 0; //$ Mandatory if user_id <> 0 $
        private static int _user_id = 0;
        /// <summary>
        /// Written into c_by and m_by when saving; set_settings overwrites it with its third
        /// argument, which defaults to 0.
        /// </summary>
        private static int _current_UserId = 1;

        private static DataTable dt_settings = new DataTable();

        private static bool _TestMode = true;
        private static string _User = "";
        private static string _Key = "";
        /// <summary>
        /// Never read from or written to the XML; it is derived from User and Key on each load and
        /// save.
        /// </summary>
        private static string _Token = "";
        private static string _CarrierCode = "";
        private static string _ProductCode = "";
        private static bool _OwnAgreement = true;
        private static string _LabelFormat = "a4_pdf";
        private static bool _Print = false;
        /// <summary>
        /// Stored as one string joined with '|' and split on '|' again when loaded.
        /// </summary>
        private static List<string> _PrintAt = new List<string>();
        private static bool _AutomaticSelectServicePoint = true;


        #region Public static properties
        public static int company
        {
            get
            {
                return _company;
            }
            set
            {
                _company = value;
            }
        }

        public static bool TestMode
        {
            get
            {
                return _TestMode;
            }
            set
            {
                _TestMode = value;

            }
        }

        public static string User
        {
            get
            {
                return _User;
            }
            set
            {
                _User = value;

            }
        }

        public static string Key
        {
            get
            {
                return _Key;
            }
            set
            {
                _Key = value;

            }
        }

        /// <summary>
        /// A value set here is replaced by the next set_settings or save_settings, since every path
        /// through both either recomputes it from User and Key or clears it.
        /// </summary>
        public static string Token
        {
            get
            {
                return _Token;
            }
            set
            {
                _Token = value;

            }
        }


        public static string CarrierCode
        {
            get
            {
                return _CarrierCode;
            }
            set
            {
                _CarrierCode = value;

            }
        }

        public static string ProductCode
        {
            get
            {
                return _ProductCode;
            }
            set
            {
                _ProductCode = value;

            }
        }
        #region General

        public static bool OwnAgreement
        {
            get
            {
                return _OwnAgreement;
            }
            set
            {
                _OwnAgreement = value;

            }
        }

        public static string LabelFormat
        {
            get
            {
                return _LabelFormat;
            }
            set
            {
                _LabelFormat = value;

            }
        }

        public static bool Print
        {
            get
            {
                return _Print;
            }
            set
            {
                _Print = value;

            }
        }

        /// <summary>
        /// Returns the stored list itself, so Add or Remove on it changes what save_settings writes
        /// without going through the setter.
        /// </summary>
        public static List<string> PrintAt
        {
            get
            {
                return _PrintAt;
            }
            set
            {
                _PrintAt = value;

            }
        }

        public static bool AutomaticSelectServicePoint
        {
            get
            {
                return _AutomaticSelectServicePoint;
            }
            set
            {
                _AutomaticSelectServicePoint = value;

            }
        }
        #endregion


        #endregion

        /// <summary>
        /// Loads only the exact (company_parm, "shipmondo", _userId) row, with no fallback to the
        /// user 0 row, so a user without a row of their own gets defaults; _currentUserId defaults
        /// to 0 and replaces the stored current user id.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0, int _currentUserId = 0)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;


            // The context is disposed when the using block ends, after all fields are assigned.
            using (var efEntity = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // If several rows match, only the first one returned is used.
                var parm = efEntity.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId).FirstOrDefault();

                if (parm != null)
                {
                    string xml = parm.ParmIniFile;

                    if (!string.IsNullOrEmpty(xml))
                    {

                        // Any exception in parsing or assignment, such as malformed XML, lands in
                        // the catch and resets every field, including ones already assigned in
                        // this call.
                        try
                        {
                            XElement xElementSettings = XElement.Parse(xml);
                            // Only direct children of the root named Translate are read, and the
                            // root's own name is not checked; a missing element becomes the
                            // literal default shown, so a missing TestMode gives "true" and a
                            // missing Print gives "", which TryParse turns into false.
                            var LoadSettingsVar = from item_general in xElementSettings.Elements("Translate")
                                                  select new
                                                  {
                                                      TestMode = (item_general.Element("TestMode") != null ? item_general.Element("TestMode").Value.ToString() : "true"),
                                                      User = (item_general.Element("User") != null ? item_general.Element("User").Value.ToString() : ""),
                                                      Key = (item_general.Element("Key") != null ? item_general.Element("Key").Value.ToString() : ""),
                                                      OwnAgreement = (item_general.Element("OwnAgreement") != null ? item_general.Element("OwnAgreement").Value.ToString() : "false"),
                                                      LabelFormat = (item_general.Element("LabelFormat") != null ? item_general.Element("LabelFormat").Value.ToString() : "a4_pdf"),
                                                      Print = (item_general.Element("Print") != null ? item_general.Element("Print").Value.ToString() : ""),
                                                      PrintAt = (item_general.Element("PrintAt") != null ? item_general.Element("PrintAt").Value.ToString() : ""),
                                                      AutomaticSelectServicePoint = (item_general.Element("AutomaticSelectServicePoint") != null ? item_general.Element("AutomaticSelectServicePoint").Value.ToString() : "true"),
                                                      CarrierCode = (item_general.Element("CarrierCode") != null ? item_general.Element("CarrierCode").Value.ToString() : ""),
                                                      ProductCode = (item_general.Element("ProductCode") != null ? item_general.Element("ProductCode").Value.ToString() : "")
                                                  };
                            // The query is lazy, so each FirstOrDefault below re-runs it over the
                            // parsed tree, and all of them yield the first Translate element; with
                            // no Translate element the fields go to defaults.
                            if (LoadSettingsVar.FirstOrDefault() != null)
                            {
                                // bool.TryParse ignores case and surrounding white space and
                                // writes false for anything else, so "True" loads as true while
                                // "yes" or "" loads as false.
                                bool.TryParse(LoadSettingsVar.FirstOrDefault().TestMode, out _TestMode);
                                _User = LoadSettingsVar.FirstOrDefault().User;
                                _Key = LoadSettingsVar.FirstOrDefault().Key;

                                bool.TryParse(LoadSettingsVar.FirstOrDefault().OwnAgreement, out _OwnAgreement);
                                _LabelFormat = LoadSettingsVar.FirstOrDefault().LabelFormat;

                                bool.TryParse(LoadSettingsVar.FirstOrDefault().Print, out _Print);
                                // An empty PrintAt clears the list. Example: "a|b"
                                // becomes ["a", "b"].
                                if (LoadSettingsVar.FirstOrDefault().PrintAt != "")
                                    _PrintAt = LoadSettingsVar.FirstOrDefault().PrintAt.Split('|').ToList(); 
                                else
                                    _PrintAt = new List<string>();

                                bool.TryParse(LoadSettingsVar.FirstOrDefault().AutomaticSelectServicePoint, out _AutomaticSelectServicePoint);

                                // Clearing first means a missing user or key leaves Token empty
                                // instead of keeping one from an earlier load; with User "a" and
                                // Key "b" the UTF-8 bytes of "a:b" encode to "YTpi", the
                                // user:password form used by HTTP Basic authentication.
                                _Token = "";

                                if (!string.IsNullOrEmpty(_User) && !string.IsNullOrEmpty(_Key))
                                {
                                    byte[] data = Encoding.UTF8.GetBytes(_User + ":" + _Key);
                                    _Token = Convert.ToBase64String(data);
                                }

                                _CarrierCode = LoadSettingsVar.FirstOrDefault().CarrierCode;
                                _ProductCode = LoadSettingsVar.FirstOrDefault().ProductCode;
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
                    set_defaults();

            }


        }

        /// <summary>
        /// Resets every option field to the values used when no usable XML exists; OwnAgreement
        /// becomes false here, unlike its field initializer, and the company and user ids are left
        /// as they are.
        /// </summary>
        private static void set_defaults()
        {
            _TestMode = true;
            _User = "";
            _Key = "";
            _Token = "";
            _OwnAgreement = false;
            _LabelFormat = "a4_pdf";
            _Print = false;
            _PrintAt = new List<string>();
            _AutomaticSelectServicePoint = true;

            _CarrierCode = "";
            _ProductCode = "";
        }

        /// <summary>
        /// Writes the current static fields, not any arguments, to the row for (company_parm,
        /// "shipmondo", _userId), and keeps _userId and _currentUserId as the class state
        /// afterwards.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;

            // An empty list becomes "", which set_settings loads back as an empty list; an item
            // that itself contains '|' comes back as two items.
            string PrintAt = string.Join("|", _PrintAt.ToArray());

            // XElement writes bool content as "true" or "false", which the TryParse calls in
            // set_settings read back unchanged.
            XElement xElementParameters = new XElement("shipmondo_Xml",
                                                new XElement("Translate",
                                                    new XElement("TestMode", _TestMode),
                                                    new XElement("User", _User),
                                                    new XElement("Key", _Key),
                                                    new XElement("OwnAgreement", _OwnAgreement),
                                                    new XElement("LabelFormat", _LabelFormat),
                                                    new XElement("Print", _Print),
                                                    new XElement("PrintAt", PrintAt),
                                                    new XElement("AutomaticSelectServicePoint", _AutomaticSelectServicePoint),
                                                    new XElement("CarrierCode", _CarrierCode),
                                                    new XElement("ProductCode", _ProductCode)

                                                    )
                                                );


            // As in loading, the token is left empty when user or key is empty.
            _Token = "";
            if (!string.IsNullOrEmpty(_User) && !string.IsNullOrEmpty(_Key))
            {
                byte[] data = Encoding.UTF8.GetBytes(_User + ":" + _Key);
                _Token = Convert.ToBase64String(data);
            }



            // The lookup here goes through db_parameters_func rather than Entity Framework, and
            // its connection is disposed before the update or insert runs.
            DataTable dt_settings = new DataTable();
            using (var dbString = new db_conn())
            {
                dt_settings = db_parameters_func.get_parameters(dbString.da, _parmName, _user_id, _company);
            }

            // Only Rows[0] is changed, and DoUpdate is given "id" as the key column.
            if (dt_settings.Rows.Count != 0)
            {
                dt_settings.Rows[0]["m_date"] = DateTime.Now;
                dt_settings.Rows[0]["m_by"] = _current_UserId;
                dt_settings.Rows[0]["ParmIniFile"] = xElementParameters.ToString();

                var ret = ToolLib.DbFunctionsAll.DoUpdate(dt_settings, 0, 1, true, "id");
            }
            else
            {


                // NewRow uses the columns of the table that get_parameters returned, so the column
                // names set below must exist in that table.
                DataRow dr = dt_settings.NewRow();
                dr["Company"] = _company;
                dr["ParmName"] = _parmName;
                dr["ParmUserId"] = _user_id;
                dr["ParmIniFile"] = xElementParameters.ToString();
                dr["Is_template"] = false;
                dr["Template_name"] = "";

                //tilføj opret og ændret
                dr["c_date"] = DateTime.Now;
                dr["c_by"] = _current_UserId;
                dr["m_date"] = DateTime.Now;
                dr["m_by"] = _current_UserId;

                dt_settings.Rows.Add(dr);
                // AcceptChanges marks the new row Unchanged before the table is handed to
                // DoInsert.
                dt_settings.AcceptChanges();

                var ret = ToolLib.DbFunctionsAll.DoInsert(dt_settings, 0, 1, true);

            }
        }
    }
}
