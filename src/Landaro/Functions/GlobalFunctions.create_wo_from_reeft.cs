/*
 * Builds planned start and end times for work orders from the company's work order settings,
 * offers linear name-to-id lookups over preloaded DataTables, and turns one reeft_ordre record
 * into an inserted work order header plus employee assignment rows. create_wo_from_reeft opens one
 * db_conn, refreshes workorder_settings, resolves the debtor (falling back to the configured
 * default debtor), fills a new row of the OPGHVD_TMP template table from the debtor and the
 * record, and asks the four-argument time overload for the plan window. After the header insert
 * returns a positive id, each resolved employee is inserted against that id. Each method reads
 * workorder_settings only after calling get_settings itself.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;

using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using ToolLib;




using System.Data.Linq.SqlClient;
using System.Security.Policy;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        /// <summary>
        /// Fills in the clock time of a date-only pair according to wo_date_start_calc_type; both
        /// ref values are expected to hold midnight, because hours are added to whatever they
        /// already contain. Type 1 takes the next full hour if it falls before wo_end_time,
        /// otherwise the next day at wo_start_time; type 2 does the same but skips an extra hour
        /// when the current minute is 30 or later; type 3 always moves a start of today to
        /// tomorrow. A start before today or an unknown type leaves both values untouched and
        /// returns false.
        /// </summary>
        public bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime)
        {
            bool result = false;
            try
            {
                // Reloads the settings for the active company and current user so the four values
                // read below are current for this call.
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                int wo_start_time_this = workorder_settings.wo_start_time;
                int wo_end_time_this = workorder_settings.wo_end_time;
                int wo_duration_this = workorder_settings.wo_duration;
                int wo_date_start_calc_type_this = workorder_settings.wo_date_start_calc_type;


                // Hour and minute of the current time drive the same-day choice; for example 14:20
                // with wo_end_time 17 gives a start at 15:00.
                int cur_hour = DateTime.Now.Hour;
                int cur_minute = DateTime.Now.Minute;

                if (wo_date_start_calc_type_this == 1)
                {
                  
                    // Equality with DateTime.Today only holds when the passed start is exactly
                    // midnight today; any clock time already on it sends it to neither branch
                    // unless it is later than today's midnight.
                    if (_start_this_datetime == DateTime.Today)
                    {
                    
                        if (cur_hour + 1 < wo_end_time_this)
                        {
                            // Worked example: now 14:20, wo_end_time 17, duration 2, both values
                            // at today midnight, so start becomes 15:00 and end 17:00.
                            _start_this_datetime = _start_this_datetime.AddHours((cur_hour + 1));
                            // The end is built from its own value, not from the new start, so it
                            // only lines up with the start when both came in as the same date.
                            _end_this_datetime = _end_this_datetime.AddHours((cur_hour + 1 + wo_duration_this));
                            result = true;
                        }
                        else
                        {
                            // Too late to fit today: both move one day forward and take the
                            // configured day start, e.g. tomorrow 07:00 to 09:00 for start 7 and
                            // duration 2.
                            _start_this_datetime = _start_this_datetime.AddDays(1);
                            _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);

                            _end_this_datetime = _end_this_datetime.AddDays(1);
                            _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                            result = true;
                        }
                    }
                    else if (_start_this_datetime > DateTime.Today)
                    {

                        // A future date only gets the configured day start and duration,
                        // regardless of the current time.
                        _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);


                        _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                        result = true;
                    }
                }
                else if (wo_date_start_calc_type_this == 2)
                {

                    if (_start_this_datetime == DateTime.Today)
                    {
                        if (cur_hour + 1 < wo_end_time_this)
                        {
                            // Type 2 rounds to the hour after next when the half hour has passed:
                            // 14:40 with wo_end_time 17 gives 16:00, while 14:10 gives 15:00.
                            if (cur_minute < 30)
                            {
                                _start_this_datetime = _start_this_datetime.AddHours((cur_hour + 1));
                                _end_this_datetime = _end_this_datetime.AddHours((cur_hour + 1 + wo_duration_this));
                                result = true;
                            }
                            else if (cur_minute >= 30)
                            {
                                // At or after half past, the hour after next must still fall
                                // before wo_end_time; 15:40 with an end of 17 fails this test and
                                // moves to tomorrow.
                                if (cur_hour + 2 < wo_end_time_this)
                                {
                                    _start_this_datetime = _start_this_datetime.AddHours((cur_hour + 2));
                                    _end_this_datetime = _end_this_datetime.AddHours((cur_hour + 2 + wo_duration_this));
                                    result = true;
                                }
                                else
                                {
                                    _start_this_datetime = _start_this_datetime.AddDays(1);
                                    _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);

                                    _end_this_datetime = _end_this_datetime.AddDays(1);
                                    _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                                    result = true;
                                }
                            }
                        }
                        else
                        {
                            _start_this_datetime = _start_this_datetime.AddDays(1);
                            _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);

                            _end_this_datetime = _end_this_datetime.AddDays(1);
                            _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                            result = true;
                        }
                    }
                    else if (_start_this_datetime > DateTime.Today)
                    {
                        _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);
                        _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                        result = true;
                    }
                }
                else if (wo_date_start_calc_type_this == 3)
                {
                    // Type 3 never plans on the same day; a start of today always becomes tomorrow
                    // at wo_start_time.
                    if (_start_this_datetime == DateTime.Today)
                    {
                        _start_this_datetime = _start_this_datetime.AddDays(1);
                        _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);

                        _end_this_datetime = _end_this_datetime.AddDays(1);
                        _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                        result = true;
                    }
                    else if (_start_this_datetime > DateTime.Today)
                    {
                        _start_this_datetime = _start_this_datetime.AddHours(wo_start_time_this);
                        _end_this_datetime = _end_this_datetime.AddHours((wo_start_time_this + wo_duration_this));
                        result = true;
                    }
                }
            }
            catch
            {
                // Any exception while reading settings or adding time reports failure; the ref
                // values may already be partly changed by then.
                result = false;
            }
            return result;
        }


        /// <summary>
        /// Builds a start and end from an explicit time of day and duration, using the settings
        /// only as defaults. The incoming end value is ignored and replaced by start plus duration.
        /// A start before today is first raised to today, so a date-only input gives today or later
        /// plus the time.
        /// </summary>
        public bool create_default_start_and_end_time_workorder(ref DateTime _start_this_datetime, ref DateTime _end_this_datetime, TimeSpan _start_time, TimeSpan _work_order_duration_parm)
        {
            bool result = false;
            try
            {
                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);

                int wo_start_time = workorder_settings.wo_start_time;
                // Settings of zero or less fall back to a 07:00 start and a one-hour duration.
                if (wo_start_time <= 0)
                    wo_start_time = 7;
                TimeSpan default_start_time = new TimeSpan(wo_start_time, 0, 0);
                
                int wo_end_time = workorder_settings.wo_end_time;
                int wo_duration = workorder_settings.wo_duration;
                if (wo_duration <= 0)
                    wo_duration = 1;
                TimeSpan default_duration = new TimeSpan(wo_duration, 0, 0);
                int wo_date_start_calc_type = workorder_settings.wo_date_start_calc_type;

                // Because the clamp uses DateTime.Today, a past start loses any time it carried
                // and is set to midnight today before the time of day is added.
                if (_start_this_datetime < DateTime.Today)
                    _start_this_datetime = DateTime.Today;

                // TimeSpan.Zero means no time was supplied; e.g. zero with wo_start_time 0 gives
                // 07:00, and a duration of zero with wo_duration 3 then gives an end of 10:00.
                if (_start_time != TimeSpan.Zero)
                {
                    _start_this_datetime = _start_this_datetime.Add(_start_time);
                }
                else
                {
                    _start_this_datetime = _start_this_datetime.Add(default_start_time);
                }

                _end_this_datetime = _start_this_datetime;
                if (_work_order_duration_parm != TimeSpan.Zero)
                {
                    _end_this_datetime = _end_this_datetime.Add(_work_order_duration_parm);
                }
                else
                {
                    _end_this_datetime = _end_this_datetime.Add(default_duration);
                }


                // Only an exception can produce false here; otherwise every input yields true.
                result = true;
            }
            catch
            {
                result = false;
            }
            return result;
        }




        /// <summary>
        /// Scans the employee table for the first row whose Username equals the name exactly, using
        /// case-sensitive ordinal comparison, and returns its Id. An empty name, no match or an Id
        /// that does not parse as an integer all give 0, so callers treat values of 0 or less as
        /// not found.
        /// </summary>
        public static int get_responsible_id_from_username(DataTable _dt_all, string _responsible_name)
        {
            int _theId = 0;
            if (_responsible_name != "")
            {
                foreach (DataRow _theRow in _dt_all.Rows)
                {
                    string theName = _theRow["Username"].ToString();
                    if (_responsible_name == theName)
                    {
                        _theId = 0;
                        // TryParse writes 0 into _theId on failure, so a matched row with an
                        // unreadable Id still returns 0.
                        int.TryParse(_theRow["Id"].ToString(), out _theId);
                        break;
                    }
                }
            }
            return _theId;
        }

        // Employees
        public static int get_id_from_username(DataTable _dt_all, string _responsible_name)
        {
            // Same lookup as get_responsible_id_from_username: first exact Username match, Id
            // parsed, 0 when empty, unmatched or unparsable.
            int _theId = 0;
            if (_responsible_name != "")
            {
                foreach (DataRow _theRow in _dt_all.Rows)
                {
                    string theName = _theRow["Username"].ToString();
                    if (_responsible_name == theName)
                    {
                        _theId = 0;
                        int.TryParse(_theRow["Id"].ToString(), out _theId);
                        break;
                    }
                }
            }
            return _theId;
        }

        /// <summary>
        /// Returns the Loginname of the first row whose id parses to the given value, or an empty
        /// string when the id is 0 or less or no row matches.
        /// </summary>
        public static string get_appuser_name_from_id(DataTable _dt_app_users, int _user_id)
        {
            string _theName = "";
            if (_user_id > 0)
            {
                foreach (DataRow _theRow in _dt_app_users.Rows)
                {
                    int id = 0;
                    int.TryParse(_theRow["id"].ToString(), out id);
                    if (_user_id == id)
                    {
                        _theName = "";
                        _theName = _theRow["Loginname"].ToString();
                        break;
                    }
                }
            }
            return _theName;
        }

        /// <summary>
        /// Matches the name column exactly and returns the row's Id, or 0 when the name is empty,
        /// unmatched or the Id does not parse.
        /// </summary>
        public static int get_id_from_type(DataTable _dt_all, string _type_name)
        {
            int _theId = 0;
            if (_type_name != "")
            {
                foreach (DataRow _theRow in _dt_all.Rows)
                {
                    string theName = _theRow["name"].ToString();
                    if (_type_name == theName)
                    {
                        _theId = 0;
                        int.TryParse(_theRow["Id"].ToString(), out _theId);
                        break;
                    }
                }
            }
            return _theId;
        }

        /// <summary>
        /// Uses the same exact name match as get_id_from_type but returns the row's department
        /// value, so a task type without a numeric department gives 0.
        /// </summary>
        public static int get_department_id_from_type(DataTable _dt_all, string _type_name)
        {
            int _theId = 0;
            if (_type_name != "")
            {
                foreach (DataRow _theRow in _dt_all.Rows)
                {
                    string theName = _theRow["name"].ToString();
                    if (_type_name == theName)
                    {
                        _theId = 0;
                        int.TryParse(_theRow["department"].ToString(), out _theId);
                        break;
                    }
                }
            }
            return _theId;
        }

        /// <summary>
        /// Returns the id of the first location whose LocationName matches exactly, or 0; a failed
        /// parse also leaves 0 because TryParse resets its output.
        /// </summary>
        public static int get_inven_location_id_from_name(DataTable _dt_all_locations, string _location_name)
        {
            int _theId = 0;
            if (_location_name != "")
            {
                foreach (DataRow _theRow in _dt_all_locations.Rows)
                {
                    string theName = _theRow["LocationName"].ToString();
                    if (theName == _location_name)
                    {
                        int.TryParse(_theRow["id"].ToString(), out _theId);
                        break;
                    }
                }
            }
            return _theId;
        }

        /// <summary>
        /// Returns the id of the first department whose name matches exactly, or 0 when the name is
        /// empty, unmatched or the id does not parse.
        /// </summary>
        public static int get_department_id_from_name(DataTable _dt_all_departments, string _department_name)
        {
            int _theId = 0;
            if (_department_name != "")
            {
                foreach (DataRow _theRow in _dt_all_departments.Rows)
                {
                    string theName = _theRow["name"].ToString();
                    if (theName == _department_name)
                    {
                        int.TryParse(_theRow["id"].ToString(), out _theId);
                        break;
                    }
                }
            }
            return _theId;
        }


        /// <summary>
        /// Creates one work order from a reeft record and returns the template table holding the
        /// new header row, with _return_hvd_id set to the inserted id. If no debtor can be resolved
        /// nothing is inserted and the table comes back without the new row; if the header insert
        /// throws, the rows are cleared. Errors from either insert are appended to line_error on a
        /// new line and, when logging is enabled, written to the daily process log under
        /// procesing_directory.
        /// </summary>
        public DataTable create_wo_from_reeft(reeft_ordre _reeft_data, ref int _return_hvd_id, ref string line_error, string procesing_directory, string file)
        {



            using (db_conn _conn = new db_conn())
            {
                DataTable pv_all_hvd_temp_rows = new DataTable("OPGHVD_TMP");
                // The returned table supplies the column layout for the new header row and is also
                // what the method hands back to the caller.
                pv_all_hvd_temp_rows = db_work_order_func.get_all_opghvd_tmp(-1, _conn.da);



                // Reset first so every path that does not reach a successful header insert reports
                // 0.
                _return_hvd_id = 0;

                workorder_settings.get_settings(GlobalVar.ActiveId, 0, GlobalVar._CurrentUserId);
                // An empty account on the record is replaced by the configured default debtor
                // before lookup; if that default is also empty the account stays empty and the
                // final else branch logs a missing debtor.
                if (_reeft_data.Debitorkonto == "")
                {
                    _reeft_data.Debitorkonto = workorder_settings.wo_reeft_default_debitor;
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                        LogFile.WriteProcessLog("-> Read line [" + file + "] Linjetype2 - Exporttype1 (OPRET) Debitorkonto mangler! Default bruges<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                }

                DataTable pv_all_employees_rows = db_employees_func.get_all_employees(_conn.da);
                DataTable pv_all_hvd_type_rows = db_work_order_func.get_all_taskTypes(_conn.da);
                // Assignments for id 0 are fetched only for their columns and then cleared, so new
                // assignment rows are the only rows this table holds.
                DataTable pv_all_hvd_employees_rows = db_work_order_func.get_work_order_employees_by_hvd_id(0, _conn.da);
                DataTable pv_all_app_user_rows = db_app_users_func.get_all_active_users(_conn.da);
                DataTable pv_all_departments_rows = db_departments_func.get_all_departments(_conn.da);
                pv_all_hvd_employees_rows.Clear();




                DataTable pv_all_debitor_row = db_debitor_func.get_debitor_by_debitor_no(_reeft_data.Debitorkonto, _conn.da);
                // A non-empty account that matches no debtor is retried once with the default
                // debtor, if one is configured; the record's own account value is kept unchanged.
                if (pv_all_debitor_row.Rows.Count == 0 && _reeft_data.Debitorkonto != "")
                {
                    if (workorder_settings.wo_reeft_default_debitor != "")
                    {
                        string _theDebitorNo = workorder_settings.wo_reeft_default_debitor;
                        pv_all_debitor_row = db_debitor_func.get_debitor_by_debitor_no(_theDebitorNo, _conn.da);

                        if (pv_all_debitor_row.Rows.Count >= 1)
                        {
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                                LogFile.WriteProcessLog("-> Read line Linjetype2 - Exporttype1 (OPRET) Oprettet med Default Debitor!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");

                        }
                        else
                        {
                            if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                                LogFile.WriteProcessLog("-> Read line Linjetype2 - Exporttype1 (OPRET) Default Debitor findes ikke!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                        }
                    }
                }

                // Both conditions must hold, so an account that is still empty is not processed
                // even if the lookup returned rows.
                if (pv_all_debitor_row.Rows.Count >= 1 && _reeft_data.Debitorkonto != "")
                {
                    
                    int projectTypeId = 0;
                    int projectTypeDepartmentId = 0;
                    int bilagsNr = 0;
                    // The voucher number is taken before any row is built; it becomes BilagsNr and
                    // also appears in the fallback title.
                    bilagsNr = NummerSerie_Next_No("Opgave", "Salg");

                    // Task type id and its department stay 0 when the table is empty,
                    // AktivitetsType is empty or no type name matches exactly.
                    if (pv_all_hvd_type_rows.Rows.Count > 0)
                    {
                        if (_reeft_data.AktivitetsType != "")
                        {
                            projectTypeId = get_id_from_type(pv_all_hvd_type_rows, _reeft_data.AktivitetsType);
                            projectTypeDepartmentId = get_department_id_from_type(pv_all_hvd_type_rows, _reeft_data.AktivitetsType);
                        }
                    }

                    DataRow _opgDrNy = pv_all_hvd_temp_rows.NewRow();
                    _opgDrNy["Company"] = GlobalVar.ActiveId;
                    _opgDrNy["BilagsType"] = 0;
                    _opgDrNy["BilagsNr"] = bilagsNr;
                    _opgDrNy["Locked"] = false;
                    _opgDrNy["LockedBy"] = "";
                    _opgDrNy["BilagsDato"] = DateTime.Now.Date;
                    _opgDrNy["ForFaldsDato"] = DateTime.Now.Date;
                    _opgDrNy["LeveringsDato"] = DateTime.Now.Date;
                    // Billing fields always come from the first debtor row found, while the
                    // delivery fields below come from the record's own address data.
                    _opgDrNy["FakKundeNr"] = pv_all_debitor_row.Rows[0]["DebitorNr"].ToString();
                    _opgDrNy["FakKundeNavn"] = pv_all_debitor_row.Rows[0]["Navn"].ToString();
                    _opgDrNy["FakKundeAtt"] = pv_all_debitor_row.Rows[0]["Kontakt"].ToString();
                    _opgDrNy["FakKundeAdr1"] = pv_all_debitor_row.Rows[0]["Adresse1"].ToString();
                    _opgDrNy["FakKundeAdr2"] = pv_all_debitor_row.Rows[0]["Adresse2"].ToString();
                    _opgDrNy["FakKundePostNr"] = pv_all_debitor_row.Rows[0]["PostNr"].ToString();
                    _opgDrNy["FakKundeBy"] = pv_all_debitor_row.Rows[0]["Bynavn"].ToString();
                    _opgDrNy["FakKundeGruppe"] = pv_all_debitor_row.Rows[0]["Gruppe"].ToString();
                    _opgDrNy["FakKundeFinansKonto"] = "";
                    _opgDrNy["FakKundeDim"] = "";
                    _opgDrNy["ProjType"] = projectTypeId;

                    _opgDrNy["LevKundeNr"] = "";  // tomt da debitor kan være anden end _reeft_data
                    _opgDrNy["LevKundeNavn"] = _reeft_data.Adressenavn;
                    _opgDrNy["LevKundeAtt"] = _reeft_data.Kontaktperson;
                    _opgDrNy["LevKundeAdr1"] = _reeft_data.Adresse_1;
                    _opgDrNy["LevKundeAdr2"] = _reeft_data.Adresse_2;
                    _opgDrNy["LevKundePostNr"] = _reeft_data.Post_nr;
                    _opgDrNy["LevKundeBy"] = _reeft_data.By;
                    _opgDrNy["LevKundeGruppe"] = 0;

                    _opgDrNy["Levering"] = "";
                    _opgDrNy["OrdreNr"] = 0;
                    _opgDrNy["DebPrisKode"] = pv_all_debitor_row.Rows[0]["SalgPrisKode"].ToString();
                    _opgDrNy["Valuta"] = pv_all_debitor_row.Rows[0]["Valuta"].ToString();
                    string _theCurCode = pv_all_debitor_row.Rows[0]["Valuta"].ToString();


                    // The VAT percentage is looked up by the company's standard VAT account and
                    // the debtor's currency, and is used only when exactly one row comes back.
                    int theStandardmomskonto = Landaro.Utilities.GlobalVar.ActiveStdMomsKode;
                    _opgDrNy["StdMomsKtoNr"] = GlobalVar.ActiveStdMomsKode;
                    _opgDrNy["MomsKode"] = pv_all_debitor_row.Rows[0]["MomsKode"].ToString();
                    // Let's find Moms-PCT
                    DataTable dt_mom = new DataTable();
                    dt_mom = DBMomskontiFunc.GetMoms(theStandardmomskonto, _theCurCode);
                    if (dt_mom.Rows.Count == 1)
                    {
                        try
                        {
                            // The cast needs MomsKode to read back as an integer; a debtor VAT
                            // code of 0 or less means no VAT, and any cast or conversion failure
                            // lands in the catch and also gives 0 percent.
                            if ((int)_opgDrNy["MomsKode"] > 0)
                            {
                                _opgDrNy["MomsPct"] = (decimal)dt_mom.Rows[0]["MomsPct"];
                            }
                            else
                            {
                                _opgDrNy["MomsPct"] = 0.00m;
                            }
                        }
                        catch
                        {
                            _opgDrNy["MomsPct"] = 0.00m;
                        }
                    }
                    else
                    {
                        _opgDrNy["MomsPct"] = 0.00m;
                    }



                    // Let's find ForfaldsDato
                    try
                    {
                        string _theBetalT = "";
                        DateTime _theSetDato = DateTime.Today;


                        // int.Parse throws on a missing or non-numeric payment code, which sends
                        // the whole block to the catch.
                        int _theBetId = int.Parse(pv_all_debitor_row.Rows[0]["Betalingskode"].ToString());
                        _theBetalT = global.get_payment_text(_theBetId,null);
                        _opgDrNy["BetalBetNr"] = (int)pv_all_debitor_row.Rows[0]["Betalingskode"];
                        _opgDrNy["BetalBetTxt"] = _theBetalT;

                        // The due date is computed from today using the debtor's payment code, and
                        // it replaces the plain date set earlier in the row.
                        _opgDrNy["ForfaldsDato"] = GlobalFunctionsFunc.GetdueDate(_theBetId,DateTime.Today, _conn.da);
                    }
                    catch
                    {
                        // On any failure the payment number becomes -1 with empty text and the due
                        // date falls back to today.
                        _opgDrNy["BetalBetNr"] = -1;
                        _opgDrNy["BetalBetTxt"] = "";
                        _opgDrNy["ForfaldsDato"] = DateTime.Today;
                    }

                    DataTable dt_cur = new DataTable();
                    dt_cur = db_currency_func.get_currency_by_code(_theCurCode, _conn.da);
                    try
                    {
                        // The exchange rate is taken only when the currency code matches exactly
                        // one row; otherwise, or on a failed cast, it defaults to 100.
                        if (dt_cur.Rows.Count == 1)
                        {
                            _opgDrNy["Kurs"] = (decimal)dt_cur.Rows[0]["Kurs"];
                        }
                        else
                        {
                            _opgDrNy["Kurs"] = 100.00m;
                        }
                    }
                    catch
                    {
                        _opgDrNy["Kurs"] = 100.00m;
                    }

                    _opgDrNy["Subtotal"] = 0.00m;
                    _opgDrNy["BundRabatPct"] = 0.00m;
                    _opgDrNy["Fragt"] = 0.00m;
                    _opgDrNy["Momspligtigt"] = 0.00m;
                    _opgDrNy["Moms"] = 0.00m;
                    _opgDrNy["Ialt"] = 0.00m;
                    _opgDrNy["Alfa1"] = "Oprettet fra Reeft";
                    _opgDrNy["Alfa2"] = "";
                    _opgDrNy["Alfa3"] = "";
                    _opgDrNy["VægtIalt"] = 0.00m;
                    _opgDrNy["TransaktionsArt"] = "F";
                    _opgDrNy["TransportMåde"] = "";
                    _opgDrNy["ProjNr"] = 0;
                    _opgDrNy["KontantRabat"] = 0.00m;
                    _opgDrNy["EkspNr"] = "";
                    _opgDrNy["Kasse"] = "";
                    _opgDrNy["PBSNr"] = "";
                    _opgDrNy["EDato"] = System.DateTime.Now;

                    bool is_pdf = false;
                    // A PDF value that does not parse as a boolean leaves the flag false; the same
                    // applies to OIO_invoice and print_invoice below.
                    bool.TryParse(pv_all_debitor_row.Rows[0]["PDF"].ToString(), out is_pdf);
                    _opgDrNy["PDFViaEmail"] = is_pdf;
                    _opgDrNy["PDFEmail"] = pv_all_debitor_row.Rows[0]["PDFMail"].ToString();
                    _opgDrNy["Betalingskontrol"] = "";
                    _opgDrNy["FIK_ID"] = "";
                    _opgDrNy["EANNr"] = pv_all_debitor_row.Rows[0]["EANNr"].ToString();
                    _opgDrNy["EANKontakt"] = pv_all_debitor_row.Rows[0]["EANKontakt"].ToString();
                    _opgDrNy["KundeReference"] = _reeft_data.Rekvisitionsnr;
                    _opgDrNy["OrdreReference"] = pv_all_debitor_row.Rows[0]["OrdreReference"].ToString();
                    _opgDrNy["FinansKontoNo"] = pv_all_debitor_row.Rows[0]["FinansKontoNo"].ToString();
                    _opgDrNy["OrdreStatus"] = "";

                    // The record carries line breaks as literal backslash sequences; the
                    // two-character \r\n pair is first reduced to \n and then every \n becomes
                    // Environment.NewLine, so text like a\r\nb ends up as two lines without a
                    // stray \r.
                    string comment_all = _reeft_data.Kommentar.Replace("\\r\\n", "\\n").Replace("\\n", Environment.NewLine);
                    // With this setting on, the comment is appended below the job description
                    // after a dashed separator and then emptied, so it does not also end up in the
                    // internal text.
                    if (workorder_settings.wo_reeft_2_landaro_comment)
                    {
                        string job_description_comment = _reeft_data.JobBeskrivelse.Replace("\\r\\n", "\\n").Replace("\\n", Environment.NewLine);
                        if (comment_all != "")
                            job_description_comment = job_description_comment + Environment.NewLine + "------------------------------------" + Environment.NewLine + comment_all;
                        comment_all = "";
                        _opgDrNy["OpgBeskrivelse"] = job_description_comment;
                    }
                    else if (!workorder_settings.wo_reeft_2_landaro_comment)
                    {
                        string job_description_comment = _reeft_data.JobBeskrivelse.Replace("\\r\\n", "\\n").Replace("\\n", Environment.NewLine);
                        _opgDrNy["OpgBeskrivelse"] = job_description_comment;
                    }

                    // With the setting off, the comment is still non-empty at this point and is
                    // appended below the internal text after the same separator.
                    string intern_comment = _reeft_data.intern_text.Replace("\\r\\n", "\\n").Replace("\\n", Environment.NewLine);
                    if (comment_all != "")
                        intern_comment = intern_comment + Environment.NewLine + "------------------------------------" + Environment.NewLine + comment_all;
                    _opgDrNy["OpgInternTxt"] = intern_comment;


                    // The case owner is tried first and the creator second; -1 or a lookup result
                    // of 0 both count as not found and store DBNull.
                    int landaroResponsibleId = -1;
                    if (pv_all_employees_rows.Rows.Count > 0)
                    {
                        if (_reeft_data.Sagsansvarlig != "")
                        {
                            landaroResponsibleId = get_responsible_id_from_username(pv_all_employees_rows, _reeft_data.Sagsansvarlig);
                        }
                    }

                    if (landaroResponsibleId <= 0)
                    {
                        if (pv_all_employees_rows.Rows.Count > 0)
                        {
                            if (_reeft_data.Oprettet_af != "")
                            {
                                landaroResponsibleId = get_responsible_id_from_username(pv_all_employees_rows, _reeft_data.Oprettet_af);
                            }
                        }
                    }


                    if (landaroResponsibleId > 0)
                        _opgDrNy["OpgAnsvarlig"] = landaroResponsibleId;
                    else
                        _opgDrNy["OpgAnsvarlig"] = DBNull.Value;




                    // Both arrays come from the same split so workstr_nrs has one slot per listed
                    // name, and each slot is overwritten in place with that name's employee id as
                    // text.
                    char charSeparator = ',';
                    string input = _reeft_data.Medarbejder;
                    string[] workstr;
                    string[] workstr_nrs;
                    workstr = input.Split(charSeparator);
                    workstr_nrs = input.Split(charSeparator);

                    try
                    {
                        // Names are looked up exactly as split, without trimming, and an unknown
                        // name yields "0", which the assignment loop later skips.
                        if (_reeft_data.Medarbejder.Contains(","))
                        {
                            int t1 = 0;
                            foreach(string x1 in workstr)
                            {
                                workstr_nrs[t1] = get_id_from_username(pv_all_employees_rows, x1).ToString();
                                t1++;
                            }
                        }
                        else
                        {
                        // A single name without commas fills the only slot; an empty Medarbejder
                        // also lands here and gives "0".
                        workstr_nrs[0] = get_id_from_username(pv_all_employees_rows, _reeft_data.Medarbejder).ToString();
                        }
                    }
                    catch
                    {

                    }


                    _opgDrNy["OpgLoesning"] = "";

                    _opgDrNy["OpgStatus"] = 0;
                    _opgDrNy["OpgCreatedDate"] = _reeft_data.Oprettet;

                    // Start tid

                    DateTime _theDateFrom = new DateTime(_reeft_data.Start_dato.Year, _reeft_data.Start_dato.Month, _reeft_data.Start_dato.Day);
                    // Both the plan start and the plan end begin as the date part of Start_dato,
                    // because the time overload adds the clock time and duration on top of a date.
                    DateTime _theDTime = new DateTime(_reeft_data.Start_dato.Year, _reeft_data.Start_dato.Month, _reeft_data.Start_dato.Day);
                    int duration_minutes = 0;
                    int.TryParse(_reeft_data.Varighed.ToString(), out duration_minutes);

                    // A start date in the past is moved to today before the time is applied.
                    if (_theDateFrom < DateTime.Today)
                    {
                        _theDateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        _theDTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                    }

                    // default time to start
                    if (!GlobalFunctionsFunc.create_default_start_and_end_time_workorder(ref _theDateFrom, ref _theDTime, _reeft_data.Start_tid, _reeft_data.Varighed))
                    {
                        // Fallback when the time overload reports failure: today from 07:00 to
                        // 08:00.
                        _theDateFrom = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        _theDTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day);
                        _theDateFrom = _theDateFrom.AddHours(07);
                        _theDTime = _theDTime.AddHours(08);
                    }



                    _opgDrNy["OpgPlanStartDate"] = _theDateFrom;
                    _opgDrNy["OpgPlanSlutDate"] = _theDTime;
                    _opgDrNy["OpgPlanTo"] = "";
                    string _createdby = "";
                    // The creator name comes from the app user configured for reeft imports; an
                    // unknown or unset user gives an empty name, and "Admin" is stored instead.
                    _createdby = get_appuser_name_from_id(pv_all_app_user_rows, workorder_settings.wo_reeft_to_landaro_create_user);
                    _opgDrNy["OpgCreatedBy"] = _createdby != "" ? _createdby : "Admin";

                    bool OIO_invoice = false;
                    bool.TryParse(pv_all_debitor_row.Rows[0]["OIO_invoice"].ToString(), out OIO_invoice);
                    _opgDrNy["OIO_invoice"] = OIO_invoice;

                    bool print_invoice = false;
                    bool.TryParse(pv_all_debitor_row.Rows[0]["print_invoice"].ToString(), out print_invoice);
                    _opgDrNy["print_invoice"] = print_invoice;
                    // The country value is copied as the raw cell object, so a database null stays
                    // null.
                    _opgDrNy["FakKundeLand"] = pv_all_debitor_row.Rows[0]["Land"];

                    _opgDrNy["art_id"] = DBNull.Value;
                    _opgDrNy["proj_no"] = DBNull.Value;
                    _opgDrNy["proj_hvd_id"] = 0;
                    _opgDrNy["CreatedFrom"] = 1;

                    // The record's Reeft_ID is stored as mobil_id, and the row is marked for
                    // mobile sync.
                    _opgDrNy["sync_to_mobil"] = 1;
                    _opgDrNy["is_sync_to_mobil"] = true;
                    _opgDrNy["mobil_id"] = _reeft_data.Reeft_ID;

                    _opgDrNy["Alfa4"] = "";
                    _opgDrNy["Alfa5"] = "";

                    _opgDrNy["is_fixed_price"] = false;
                    _opgDrNy["material_price"] = 0.00m;
                    _opgDrNy["ydelser_price"] = 0.00m;
                    _opgDrNy["fixed_price"] = 0.00m;

                    // The dimension comes from the responsible employee when one was found and has
                    // a non-empty value; otherwise the debtor's own dimension is used.
                    if (landaroResponsibleId > 0)
                    {
                        string _theDim = "";
                        int _theId = landaroResponsibleId;
                        int.TryParse(Convert.ToString(_theId), out _theId);
                        _theDim = global.get_dim_from_employee(_theId);
                        if (!String.IsNullOrEmpty(_theDim))
                            _opgDrNy["Dim"] = _theDim;
                        else
                            _opgDrNy["Dim"] = pv_all_debitor_row.Rows[0]["Dim"];
                    }
                    else
                    {
                        _opgDrNy["Dim"] = pv_all_debitor_row.Rows[0]["Dim"];
                    }


                    // Without a job name the title is the voucher number and the debtor name, e.g.
                    // 1042 and name Smith give "1042 - Smith".
                    string theJobtitel = "";
                    if (_reeft_data.Jobnavn != "")
                        theJobtitel = _reeft_data.Jobnavn;
                    else
                        theJobtitel = bilagsNr.ToString() + " - " + pv_all_debitor_row.Rows[0]["Navn"].ToString();
                    _opgDrNy["OpgTitle"] = theJobtitel;


                    // Department priority: an exact match of the record's Afdeling name, then the
                    // task type's department, then DBNull.
                    int departmentId = 0;
                    if (pv_all_departments_rows.Rows.Count > 0 && _reeft_data.Afdeling != "")
                        departmentId = get_department_id_from_name(pv_all_departments_rows, _reeft_data.Afdeling);

                    if (departmentId > 0)
                        _opgDrNy["department"] = departmentId;
                    else
                    {
                        if (projectTypeDepartmentId > 0)
                            _opgDrNy["department"] = projectTypeDepartmentId;
                        else
                            _opgDrNy["department"] = DBNull.Value;
                    }


                    // AcceptChanges marks the new row Unchanged before the table is handed to the
                    // insert routine.
                    pv_all_hvd_temp_rows.Rows.Add(_opgDrNy);
                    pv_all_hvd_temp_rows.AcceptChanges();

                    try
                    {
                        // The assignment inserts below pass the index of the row just added (Count
                        // - 1); the header insert passes 0 together with the whole table.
                        int hvd_id = DbFunctionsAll.DoInsert_WOC(pv_all_hvd_temp_rows, 0, 1, true, _conn.cn);
                        // Employees are only assigned once the header has a positive id to point
                        // OpgaveId at; a non-positive result with no exception leaves the return
                        // id at 0 and the row in the table.
                        if (hvd_id > 0)
                        {
                            _return_hvd_id = hvd_id;

                            try
                            {
                                // The listed employees are assigned when Medarbejder has a value.
                                // An empty Medarbejder assigns the responsible person instead.
                                if (input != "")
                                {
                                    // Each entry is trimmed and parsed, and only ids above 0 are
                                    // inserted, so unknown names and unparsable text are dropped
                                    // silently.
                                    foreach (string str1 in workstr_nrs)
                                    {
                                        int _theMed = 0;
                                        int.TryParse((str1).Trim(), out _theMed);
                                        if (_theMed > 0)
                                        {
                                            DataRow dr1 = pv_all_hvd_employees_rows.NewRow();
                                            dr1["Company"] = GlobalVar.ActiveId;
                                            dr1["OpgaveId"] = hvd_id;
                                            dr1["MedarbejderId"] = _theMed;
                                            pv_all_hvd_employees_rows.Rows.Add(dr1);
                                            // Rows accumulate in the same table, so each insert
                                            // targets the row just appended by its index.
                                            pv_all_hvd_employees_rows.AcceptChanges();
                                            Int32 id_new_art_inven = DbFunctionsAll.DoInsert_WOC(pv_all_hvd_employees_rows, pv_all_hvd_employees_rows.Rows.Count - 1, 1, true, _conn.cn);
                                        }
                                    }
                                }
                                else
                                {
                                    // With no employees listed, the responsible person is
                                    // assigned, but only when one was resolved; otherwise the work
                                    // order has no assignees.
                                    if (landaroResponsibleId > 0)
                                    {
                                        DataRow dr1 = pv_all_hvd_employees_rows.NewRow();
                                        dr1["Company"] = GlobalVar.ActiveId;
                                        dr1["OpgaveId"] = hvd_id;
                                        dr1["MedarbejderId"] = landaroResponsibleId;
                                        pv_all_hvd_employees_rows.Rows.Add(dr1);
                                        pv_all_hvd_employees_rows.AcceptChanges();
                                        Int32 id_new_art_inven = DbFunctionsAll.DoInsert_WOC(pv_all_hvd_employees_rows, pv_all_hvd_employees_rows.Rows.Count - 1, 1, true, _conn.cn);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // An assignment failure stops the remaining assignments but keeps
                                // the inserted header and its returned id; the error is logged
                                // whenever basic reeft logging is on, without the detail flag.
                                line_error = line_error + Environment.NewLine + ex.Message;
                                if (workorder_settings.wo_reeft_logging_enable)
                                    LogFile.WriteProcessLog("-> Read line Linjetype2 - Exporttype1 (OPRET) Medarbejder fejl: " + ex.Message + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed header insert empties the table so the caller receives no rows,
                        // and _return_hvd_id stays 0.
                        pv_all_hvd_temp_rows.Rows.Clear();
                        line_error = line_error + Environment.NewLine + ex.Message;
                        if (workorder_settings.wo_reeft_logging_enable)
                            LogFile.WriteProcessLog("-> Read line Linjetype2 - Exporttype1 (OPRET) Opgave fejl: " + ex.Message + "<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                    }
                }
                else
                {
                    // Reached when the account is empty or neither it nor the default debtor
                    // exists; nothing is inserted.
                    if (workorder_settings.wo_reeft_logging_enable && workorder_settings.wo_reeft_detail_logging_enable)
                        LogFile.WriteProcessLog("-> Read line Linjetype2 - Exporttype1 (OPRET) Debitor findes ikke!<-", "Process_" + DateTime.Today.ToShortDateString() + ".txt", procesing_directory + "\\log_landaro\\");
                }

                // On success the table holds the new header row that was inserted.
                return pv_all_hvd_temp_rows;
            }
        }
    }
}
