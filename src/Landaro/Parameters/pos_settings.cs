/*
 * Keeps two process-wide boolean options in static fields, stored as XML (root, then settings,
 * then general) in the ParmIniFile column of the parameter row for a company, the name
 * "pos_settings" and a user id. set_settings reads one exact row through Entity Framework and
 * never writes. get_settings reads through db_parameters_func and falls back to the company row
 * with user id 0 when a user has none. When no row exists at all, it stores a default row.
 * save_settings serializes the current properties and updates the first matching row or inserts a
 * new one.
 */
using System;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using Landaro.DAL;

namespace Landaro.Parameters
{
    /// <summary>
    /// The constructor does nothing; all state is static and shared by every caller, so loading for
    /// one company replaces what all other code reads.
    /// </summary>
    public class pos_settings
    {
        private static string _parmName = "pos_settings";
        private static int _company = 0; //$ Mandatory if user_id <> 0 $
        private static int _user_id = 0;
        private static int _current_UserId = 1;

        private static DataTable dt_settings = new DataTable();

        /// <summary>
        /// Both flags start false, and set_defaults returns them to false.
        /// </summary>
        private static bool _calc_discount_to_procent = false;
        private static bool _wait_to_book_invoice_with_daily_cash_statements = false;


        #region Constructors

        public pos_settings()
        {

        }

        #endregion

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

        public static bool calc_discount_to_procent
        {
            get
            {
                return _calc_discount_to_procent;
            }
            set
            {
                _calc_discount_to_procent = value;
            }
        }

        public static bool wait_to_book_invoice_with_daily_cash_statements
        {
            get
            {
                return _wait_to_book_invoice_with_daily_cash_statements;
            }
            set
            {
                _wait_to_book_invoice_with_daily_cash_statements = value;
            }
        }

        #endregion

        /// <summary>
        /// Looks up only the exact (company_parm, "pos_settings", _userId) row with no fallback to
        /// user 0, never writes to the database, and leaves the stored current user id unchanged.
        /// </summary>
        public static void set_settings(int company_parm, int _userId = 0)
        {
            _company = company_parm;
            _user_id = _userId;


            using (var efEntity = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(Utilities.EF.EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
            {
                // If several rows match, only the first one returned is used.
                var parm = efEntity.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId).FirstOrDefault();

                if (parm != null)
                {
                    string xml = parm.ParmIniFile;

                    if (!string.IsNullOrEmpty(xml))
                    {

                        try
                        {
                            XElement xElementSettings = XElement.Parse(xml);
                            // Reads general elements under settings under the root; a missing flag
                            // element becomes "false".
                            var LoadSettingsVar = from item_general in xElementSettings.Elements("settings").Elements("general")
                                                  select new { calc_discount_to_procent = (item_general.Element("calc_discount_to_procent") != null ? item_general.Element("calc_discount_to_procent").Value.ToString() : "false"),
                                                  wait_to_book_invoice_with_daily_cash_statements = (item_general.Element("wait_to_book_invoice_with_daily_cash_statements") != null ? item_general.Element("wait_to_book_invoice_with_daily_cash_statements").Value.ToString() : "false") };

                            // If no general element exists, nothing is assigned and set_defaults
                            // is not called, so both flags keep whatever they held before the
                            // call.
                            if (LoadSettingsVar.FirstOrDefault() != null)
                            {
                                // TryParse writes false for text it cannot parse, so a value such
                                // as "1" loads as false.
                                bool.TryParse(LoadSettingsVar.FirstOrDefault().calc_discount_to_procent, out _calc_discount_to_procent);

                                bool.TryParse(LoadSettingsVar.FirstOrDefault().wait_to_book_invoice_with_daily_cash_statements, out _wait_to_book_invoice_with_daily_cash_statements);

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
        /// Unlike set_settings, this method may write to the database: when neither the user's row
        /// nor the company's user 0 row exists, it stores defaults.
        /// </summary>
        public static void get_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;
            Boolean UsingDefaultValues = false;

            using (var dbString = new db_conn())
            {
                // The result is kept in the static dt_settings.
                dt_settings = db_parameters_func.get_parameters(dbString.da, _parmName, _user_id, _company);

                // A user with no row of their own (nonzero _userId, zero rows) reads the company
                // row with user id 0 instead, and UsingDefaultValues records that the fallback was
                // taken.
                if (_userId != 0)
                    if (dt_settings.Rows.Count == 0)
                    {
                        dt_settings = db_parameters_func.get_parameters(dbString.da, _parmName, 0, _company);
                        UsingDefaultValues = true;
                    }
            }

            if (dt_settings.Rows.Count != 0)
            {

                string xml = dt_settings.Rows[0]["ParmIniFile"].ToString();

                if (!string.IsNullOrEmpty(xml))
                {

                    try
                    {
                        XElement xElementSettings = XElement.Parse(xml);
                        var LoadSettingsVar = from item_general in xElementSettings.Elements("settings").Elements("general")
                                              select new
                                              {
                                                  calc_discount_to_procent = (item_general.Element("calc_discount_to_procent") != null ? item_general.Element("calc_discount_to_procent").Value.ToString() : "false"),
                                                  wait_to_book_invoice_with_daily_cash_statements = (item_general.Element("wait_to_book_invoice_with_daily_cash_statements") != null ? item_general.Element("wait_to_book_invoice_with_daily_cash_statements").Value.ToString() : "false")
                                              };

                        // As in set_settings, a document with no general element leaves both flags
                        // at their previous values.
                        if (LoadSettingsVar.FirstOrDefault() != null)
                        {
                            bool.TryParse(LoadSettingsVar.FirstOrDefault().calc_discount_to_procent, out _calc_discount_to_procent);
                            bool.TryParse(LoadSettingsVar.FirstOrDefault().wait_to_book_invoice_with_daily_cash_statements, out _wait_to_book_invoice_with_daily_cash_statements);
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
                //Indsæt nye defaults
                set_defaults();
                // Reaching here means no row exists for the user or for user 0, and
                // UsingDefaultValues is true exactly when _user_id is nonzero, so one of the two
                // branches always runs and both save defaults as the user 0 row; no row is created
                // for the user, so later calls for that user keep falling back, and save_settings
                // also leaves the stored user id at 0.
                if (_user_id != 0 & UsingDefaultValues)
                    save_settings(_company, 0, _current_UserId);                    //Indsæt default - kopiere defaults til ny bruger, som ikke har indstillinger( _user_id != 0 & UsingDefaultValues)
                else if (_user_id == 0 && !UsingDefaultValues)
                    save_settings(_company, 0, _current_UserId); //Indsæt default - generelle default - DB er tom eller new brugers default

            }

        }

        /// <summary>
        /// Called on every failure path of both loaders; company and user ids are left as they are.
        /// </summary>
        private static void set_defaults()
        {
            _calc_discount_to_procent = false;
            _wait_to_book_invoice_with_daily_cash_statements = false;
        }

        /// <summary>
        /// Serializes through the public properties into a root named "pos_settings_Xml" holding
        /// settings and then general, the layout both loaders read.
        /// </summary>
        public static void save_settings(int company_parm, int _userId, int _currentUserId)
        {
            _company = company_parm;
            _user_id = _userId;
            _current_UserId = _currentUserId;


            DataTable dt_settings = new DataTable();
            using (var dbString = new db_conn())
            {
                dt_settings = db_parameters_func.get_parameters(dbString.da, _parmName, _user_id, _company);
            }

            XElement xElementParameters = new XElement(_parmName + "_Xml",
                                                new XElement("settings",
                                                    new XElement("general",
                                                        new XElement("calc_discount_to_procent", calc_discount_to_procent),
                                                        new XElement("wait_to_book_invoice_with_daily_cash_statements",wait_to_book_invoice_with_daily_cash_statements)
                                                        )
                                                    )
                                                );

            // Only the first row is updated, with "id" as the key column for DoUpdate.
            if (dt_settings.Rows.Count != 0)
            {
                dt_settings.Rows[0]["m_date"] = DateTime.Now;
                dt_settings.Rows[0]["m_by"] = _current_UserId;
                dt_settings.Rows[0]["ParmIniFile"] = xElementParameters.ToString();

                var ret = ToolLib.DbFunctionsAll.DoUpdate(dt_settings, 0, 1, true, "id");
            }
            else
            {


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
