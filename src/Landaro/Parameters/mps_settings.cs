/*
 * Keeps one process-wide set of production settings in static fields and moves it to and from XML
 * text stored in the ParmIniFile column of a parameter record named mps_settings, which is keyed
 * by company and user. The settings are two series/batch creation flags, two type numbers, two
 * popup flags and twelve order-flow status numbers. set_settings (through an Entity Framework
 * context) or get_settings/get_settings_with_db_conn (through the DAL) loads the record and parses
 * its settings/general element, and calls set_defaults when the record, the text or the XML is
 * missing or broken. Callers read or change values through the static properties, and
 * save_settings writes the current values back by updating the existing record or inserting a new
 * one. Because every member is static, each load replaces the values that every reader sees.
 */
namespace Landaro.Parameters
{
using System;
using System.Data;
using System.Linq;
using Landaro.DAL;
using System.Data.SqlClient;
using System.Xml.Linq;
using Landaro.Utilities.Session;
using Landaro.Utilities.EF;
using ToolLib;
/// <summary>
/// All state and behaviour are static, so an instance carries nothing of its own. Loading for one
/// company or user replaces the values for all code in the process until the next load.
/// </summary>
public class mps_settings
{

    #region Variables
    /// <summary>
    /// Used as the ParmName filter when reading the record and as the ParmName of inserted rows.
    /// save_settings also adds "_Xml" to it to name the XML root element.
    /// </summary>
    static string _parmName = "mps_settings";
    /// <summary>
    /// Company, user and current user from the most recent load or save. The user id picks the
    /// record (0 is the company-level record). The current user is written into the c_by/m_by audit
    /// columns.
    /// </summary>
    static int _company = 0;
    static int _user_id = 0;
    static int _current_UserId = 1;
    /// <summary>
    /// Holds the table from the last get_settings_with_db_conn call. Only Rows[0] is ever read from
    /// it.
    /// </summary>
    static DataTable dt_settings = new DataTable();

    /// <summary>
    /// The initial values of these fields match set_defaults and the fallback strings in both
    /// parsers. The same defaults therefore appear in four places: if one is changed alone, a fresh
    /// process, a missing XML element and a missing record would each give a different value.
    /// </summary>
    static bool _create_own_serie_batch = true;
    static bool _create_serie_batch_by_create = true;
    static int _own_batch_type = 0;
    static int _own_serie_type = 0;
    static bool _own_production_part_popup=false;
    static bool _own_production_category_popup = false;
    /// <summary>
    /// Six header-level order-flow status numbers. Created defaults to 0 and the other five default
    /// to 1.
    /// </summary>
    static int _orderflow_status_created =0;
    static int _orderflow_status_planning = 1;
    static int _orderflow_status_pre_calculation = 1;
    static int _orderflow_status_in_production= 1;
    static int _orderflow_status_completed = 1;
    static int _orderflow_status_post_calculation = 1;
    /// <summary>
    /// Six line-level order-flow status numbers with the same defaults as the header-level ones
    /// above.
    /// </summary>
    static int _orderflow_line_status_created = 0;
    static int _orderflow_line_status_planning = 1;
    static int _orderflow_line_status_pre_calculation = 1;
    static int _orderflow_line_status_in_production = 1;
    static int _orderflow_line_status_completed = 1;
    static int _orderflow_line_status_post_calculation = 1;
    #endregion

    #region Constructor
    /// <summary>
    /// Has no effect: everything is static, so callers use the class members directly.
    /// </summary>
    public mps_settings()
    {
    }
    #endregion



    #region Set & Get & Save Parameters
    // INIT PARAMETERS 
    static public void set_settings(int company_parm,int _userId = 0)
    {
        // These are stored before the query, so they change even when the load later falls back to
        // defaults. Unlike the DAL path, this method leaves _current_UserId unchanged.
        _company = company_parm;
        _user_id = _userId;

        // The context is created with the connection string returned by EF_Tools.ChangeConnStr and
        // is disposed at the end of the using block, so it does not outlive this load.
        using (LandaroStdDirectoriesEntities db = new Landaro.Utilities.EF.LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
        {

            // Matches company, ParmName and user exactly. There is no fallback from a user record
            // to the company record here, and when nothing is found nothing is saved; only the
            // defaults are applied.
            Landaro.Utilities.EF.Parameters item = db.Parameters.Where(w => w.Company == _company && w.ParmName == _parmName && w.ParmUserId == _userId).FirstOrDefault();
            if (item != null)
            {

                string init_json = item.ParmIniFile;
                // A null or empty text goes straight to set_defaults without any parse attempt.
                if (!string.IsNullOrEmpty(init_json))
                {
                    try
                    {
                        // The text is parsed as XML. Any exception from parsing or the query below
                        // ends in the catch, which resets every field to its default.
                        XElement xgelen = XElement.Parse(init_json);


                        // Finds root/settings/general, the same shape save_settings writes. Each
                        // missing child becomes its default string, for example a missing
                        // orderflow_status_planning yields "1". Only the first general element is
                        // used.
                        var TWMSETTINGS = xgelen.Elements("settings").Elements("general")
                            .Select(item_general => new
                            {
                                create_own_serie_batch = item_general.Element("create_own_serie_batch") != null ? item_general.Element("create_own_serie_batch").Value : "true",
                                create_serie_batch_by_create = item_general.Element("create_serie_batch_by_create") != null ? item_general.Element("create_serie_batch_by_create").Value : "true",

                                own_batch_type = item_general.Element("own_batch_type") != null ? item_general.Element("own_batch_type").Value : "0",
                                own_serie_type = item_general.Element("own_serie_type") != null ? item_general.Element("own_serie_type").Value : "0",
                                own_production_part_popup = item_general.Element("own_production_part_popup") != null ? item_general.Element("own_production_part_popup").Value : "false",
                                own_production_category_popup = item_general.Element("own_production_category_popup") != null ? item_general.Element("own_production_category_popup").Value : "false",
                                orderflow_status_created = item_general.Element("orderflow_status_created") != null ? item_general.Element("orderflow_status_created").Value : "0",
                                orderflow_status_planning = item_general.Element("orderflow_status_planning") != null ? item_general.Element("orderflow_status_planning").Value : "1",
                                orderflow_status_pre_calculation = item_general.Element("orderflow_status_pre_calculation") != null ? item_general.Element("orderflow_status_pre_calculation").Value : "1",
                                orderflow_status_in_production = item_general.Element("orderflow_status_in_production") != null ? item_general.Element("orderflow_status_in_production").Value : "1",
                                orderflow_status_completed = item_general.Element("orderflow_status_completed") != null ? item_general.Element("orderflow_status_completed").Value : "1",
                                orderflow_status_post_calculation = item_general.Element("orderflow_status_post_calculation") != null ? item_general.Element("orderflow_status_post_calculation").Value : "1",
                                orderflow_line_status_created = item_general.Element("orderflow_line_status_created") != null ? item_general.Element("orderflow_line_status_created").Value : "0",
                                orderflow_line_status_planning = item_general.Element("orderflow_line_status_planning") != null ? item_general.Element("orderflow_line_status_planning").Value : "1",
                                orderflow_line_status_pre_calculation = item_general.Element("orderflow_line_status_pre_calculation") != null ? item_general.Element("orderflow_line_status_pre_calculation").Value : "1",
                                orderflow_line_status_in_production = item_general.Element("orderflow_line_status_in_production") != null ? item_general.Element("orderflow_line_status_in_production").Value : "1",
                                orderflow_line_status_completed = item_general.Element("orderflow_line_status_completed") != null ? item_general.Element("orderflow_line_status_completed").Value : "1",
                                orderflow_line_status_post_calculation = item_general.Element("orderflow_line_status_post_calculation") != null ? item_general.Element("orderflow_line_status_post_calculation").Value : "1"

                            }).FirstOrDefault();




                        // When there is no settings/general element, the result is null and no
                        // field is touched. The values from the previous load stay in place rather
                        // than being reset.
                        if (TWMSETTINGS != null)
                        {
                            // bool.TryParse ignores case and surrounding whitespace, so "True" and
                            // "false" both work. A value it cannot parse, such as "yes", sets the
                            // field to false rather than keeping its default.
                            bool.TryParse(TWMSETTINGS.create_own_serie_batch, out _create_own_serie_batch);
                            bool.TryParse(TWMSETTINGS.create_serie_batch_by_create, out _create_serie_batch_by_create);
                            // When int.TryParse fails, it writes 0 into the field. For example,
                            // "abc" in orderflow_status_planning gives 0, not the default 1. Empty
                            // text behaves the same way.
                            int.TryParse(TWMSETTINGS.own_batch_type, out _own_batch_type);
                            int.TryParse(TWMSETTINGS.own_serie_type, out _own_serie_type);
                            bool.TryParse(TWMSETTINGS.own_production_part_popup, out _own_production_part_popup);
                            bool.TryParse(TWMSETTINGS.own_production_category_popup, out _own_production_category_popup);
                            int.TryParse(TWMSETTINGS.orderflow_status_created, out _orderflow_status_created);
                            int.TryParse(TWMSETTINGS.orderflow_status_planning, out _orderflow_status_planning);
                            int.TryParse(TWMSETTINGS.orderflow_status_pre_calculation, out _orderflow_status_pre_calculation);
                            int.TryParse(TWMSETTINGS.orderflow_status_in_production, out _orderflow_status_in_production);
                            int.TryParse(TWMSETTINGS.orderflow_status_completed, out _orderflow_status_completed);
                            int.TryParse(TWMSETTINGS.orderflow_status_post_calculation, out _orderflow_status_post_calculation);
                            int.TryParse(TWMSETTINGS.orderflow_line_status_created, out _orderflow_line_status_created);
                            int.TryParse(TWMSETTINGS.orderflow_line_status_planning, out _orderflow_line_status_planning);
                            int.TryParse(TWMSETTINGS.orderflow_line_status_pre_calculation, out _orderflow_line_status_pre_calculation);
                            int.TryParse(TWMSETTINGS.orderflow_line_status_in_production, out _orderflow_line_status_in_production);
                            int.TryParse(TWMSETTINGS.orderflow_line_status_completed, out _orderflow_line_status_completed);
                            int.TryParse(TWMSETTINGS.orderflow_line_status_post_calculation, out _orderflow_line_status_post_calculation);

                        }

                    }
                    catch
                    {
                        // HATA SET DEFAULTS
                        set_defaults();

                    }
                }
                else set_defaults();
            }
            else
            {
                //BULUNAMADI SET DEFAULTS
                set_defaults();
            }

        }//end using db
    }//end set_settings


    /// <summary>
    /// Opens a DAL connection just for this load and disposes it afterwards. Callers that already
    /// hold a connection can call get_settings_with_db_conn directly.
    /// </summary>
    static public void get_settings(int company_parm, int _userId, int _currentUserId)
    {
        using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
        {
            get_settings_with_db_conn(company_parm, _userId, _currentUserId, conn);
        }
    }


    /// <summary>
    /// Get parameters settings 
    /// </summary>
    static public void get_settings_with_db_conn(int company_parm, int _userId,int _currentUserId, Landaro.DAL.db_conn conn)
    {
        // The current user is stored here so that any automatic save below records it in the audit
        // columns.
        _company = company_parm;
        _user_id = _userId;
        _current_UserId = _currentUserId;
        // DB e bak
        bool _read_as_company = false;
        // The first read looks for the user's own record. When _userId is 0, this is already the
        // company-level record.
        dt_settings = Landaro.DAL.db_parameters_func.get_parameters(conn.da,_parmName, _user_id, _company);
        // When a user has no record of their own, the company-level record (user 0) is read
        // instead, and the flag records this fallback.
        if (_userId != 0 && dt_settings.Rows.Count == 0)
        {
            dt_settings = Landaro.DAL.db_parameters_func.get_parameters(conn.da,_parmName, 0, _company);
            _read_as_company = true;
        }

        // When several rows come back, only the first one is used.
        if (dt_settings.Rows.Count != 0)
        {

            // ToString turns a DBNull value into an empty string, so a NULL column follows the
            // same set_defaults path as empty text.
            string init_json = dt_settings.Rows[0]["ParmIniFile"].ToString();

            if (!String.IsNullOrEmpty(init_json))
            {
                try
                {
                    // Parse errors and query errors are handled as in set_settings: the catch
                    // replaces all values with the defaults.
                    XElement xgelen = XElement.Parse(init_json);


                    // Uses the same element names and fallback strings as the parser in
                    // set_settings. Both must change together with save_settings to keep the round
                    // trip working.
                    var TWMSETTINGS = xgelen.Elements("settings").Elements("general")
                           .Select(item_general => new
                           {
                               create_own_serie_batch = item_general.Element("create_own_serie_batch") != null ? item_general.Element("create_own_serie_batch").Value : "true",
                               create_serie_batch_by_create = item_general.Element("create_serie_batch_by_create") != null ? item_general.Element("create_serie_batch_by_create").Value : "true",

                               own_batch_type = item_general.Element("own_batch_type") != null ? item_general.Element("own_batch_type").Value : "0",
                               own_serie_type = item_general.Element("own_serie_type") != null ? item_general.Element("own_serie_type").Value : "0",
                               own_production_part_popup = item_general.Element("own_production_part_popup") != null ? item_general.Element("own_production_part_popup").Value : "false",
                               own_production_category_popup = item_general.Element("own_production_category_popup") != null ? item_general.Element("own_production_category_popup").Value : "false",
                               orderflow_status_created = item_general.Element("orderflow_status_created") != null ? item_general.Element("orderflow_status_created").Value : "0",
                               orderflow_status_planning = item_general.Element("orderflow_status_planning") != null ? item_general.Element("orderflow_status_planning").Value : "1",
                               orderflow_status_pre_calculation = item_general.Element("orderflow_status_pre_calculation") != null ? item_general.Element("orderflow_status_pre_calculation").Value : "1",
                               orderflow_status_in_production = item_general.Element("orderflow_status_in_production") != null ? item_general.Element("orderflow_status_in_production").Value : "1",
                               orderflow_status_completed = item_general.Element("orderflow_status_completed") != null ? item_general.Element("orderflow_status_completed").Value : "1",
                               orderflow_status_post_calculation = item_general.Element("orderflow_status_post_calculation") != null ? item_general.Element("orderflow_status_post_calculation").Value : "1",

                               orderflow_line_status_created = item_general.Element("orderflow_line_status_created") != null ? item_general.Element("orderflow_line_status_created").Value : "0",
                               orderflow_line_status_planning = item_general.Element("orderflow_line_status_planning") != null ? item_general.Element("orderflow_line_status_planning").Value : "1",
                               orderflow_line_status_pre_calculation = item_general.Element("orderflow_line_status_pre_calculation") != null ? item_general.Element("orderflow_line_status_pre_calculation").Value : "1",
                               orderflow_line_status_in_production = item_general.Element("orderflow_line_status_in_production") != null ? item_general.Element("orderflow_line_status_in_production").Value : "1",
                               orderflow_line_status_completed = item_general.Element("orderflow_line_status_completed") != null ? item_general.Element("orderflow_line_status_completed").Value : "1",
                               orderflow_line_status_post_calculation = item_general.Element("orderflow_line_status_post_calculation") != null ? item_general.Element("orderflow_line_status_post_calculation").Value : "1"
                           }).FirstOrDefault();

                    // As in set_settings, a missing general element leaves every field at its
                    // previous value. A value that fails to parse sets that field to false or 0.
                    if (TWMSETTINGS != null)
                    {
                        bool.TryParse(TWMSETTINGS.create_own_serie_batch, out _create_own_serie_batch);
                        bool.TryParse(TWMSETTINGS.create_serie_batch_by_create, out _create_serie_batch_by_create);
                        int.TryParse(TWMSETTINGS.own_batch_type, out _own_batch_type);
                        int.TryParse(TWMSETTINGS.own_serie_type, out _own_serie_type);
                        bool.TryParse(TWMSETTINGS.own_production_part_popup, out _own_production_part_popup);
                        bool.TryParse(TWMSETTINGS.own_production_category_popup, out _own_production_category_popup);
                        int.TryParse(TWMSETTINGS.orderflow_status_created, out _orderflow_status_created);
                        int.TryParse(TWMSETTINGS.orderflow_status_planning, out _orderflow_status_planning);
                        int.TryParse(TWMSETTINGS.orderflow_status_pre_calculation, out _orderflow_status_pre_calculation);
                        int.TryParse(TWMSETTINGS.orderflow_status_in_production, out _orderflow_status_in_production);
                        int.TryParse(TWMSETTINGS.orderflow_status_completed, out _orderflow_status_completed);
                        int.TryParse(TWMSETTINGS.orderflow_status_post_calculation, out _orderflow_status_post_calculation);
                        int.TryParse(TWMSETTINGS.orderflow_line_status_created, out _orderflow_line_status_created);
                        int.TryParse(TWMSETTINGS.orderflow_line_status_planning, out _orderflow_line_status_planning);
                        int.TryParse(TWMSETTINGS.orderflow_line_status_pre_calculation, out _orderflow_line_status_pre_calculation);
                        int.TryParse(TWMSETTINGS.orderflow_line_status_in_production, out _orderflow_line_status_in_production);
                        int.TryParse(TWMSETTINGS.orderflow_line_status_completed, out _orderflow_line_status_completed);
                        int.TryParse(TWMSETTINGS.orderflow_line_status_post_calculation, out _orderflow_line_status_post_calculation);

                    }
                }
                catch
                {
                    // HATA SET DEFAULTS
                    set_defaults();

                }
            }
            else set_defaults();


        } // dt_settings.Rows.Count!=0
        else
        {
            //BULUNAMADI SET DEFAULTS
            set_defaults();
           
            // Reached only when neither a user record nor a company record exists. For a non-zero
            // user the fallback has always set the flag, and for user 0 it never does, so one of
            // the two branches always writes a company-level record with the defaults. Because
            // save_settings sets _user_id to 0, later saves target the company record.
            if (_user_id != 0 & _read_as_company) save_settings(_company,0, _current_UserId);
            else  if (_user_id == 0 && !_read_as_company) save_settings(_company, 0, _current_UserId);

        }

    } // end get parameters

    /// <summary>
    /// Resets all eighteen setting fields. Company, user, current user and dt_settings stay as they
    /// are.
    /// </summary>
    static private void set_defaults()
    {
        _create_own_serie_batch = true;
        _create_serie_batch_by_create = true;
        _own_batch_type = 0;
        _own_serie_type = 0;
        _own_production_part_popup = false;
        _own_production_category_popup = false;
        _orderflow_status_created = 0;
        _orderflow_status_planning = 1;
        _orderflow_status_pre_calculation = 1;
        _orderflow_status_in_production = 1;
        _orderflow_status_completed = 1;
        _orderflow_status_post_calculation = 1;
        _orderflow_line_status_created = 0;
        _orderflow_line_status_planning = 1;
        _orderflow_line_status_pre_calculation = 1;
        _orderflow_line_status_in_production = 1;
        _orderflow_line_status_completed = 1;
        _orderflow_line_status_post_calculation = 1;
    }

    /// <summary>
    /// Serializes the values currently held in the static properties. Set the properties first,
    /// then call this. The record is chosen by company_parm and _userId, and the static company,
    /// user and current-user fields are overwritten with these arguments.
    /// </summary>
    public static void save_settings(int company_parm,int _userId,int _currentUserId)
    {
        _company = company_parm;
        _user_id = _userId;
        _current_UserId = _currentUserId;

        // The root element is named from _parmName plus "_Xml", with settings/general below it.
        // The loaders skip the root's name and look only for this path. XElement writes bools as
        // "true"/"false" and ints as digits, which the loaders' TryParse calls read back
        // unchanged.
        XElement xElement = new XElement(_parmName + "_Xml", new XElement("settings", new XElement("general"
        , new XElement("create_own_serie_batch", create_own_serie_batch)
        , new XElement("create_serie_batch_by_create", create_serie_batch_by_create)
        , new XElement("own_batch_type", own_batch_type)
        , new XElement("own_serie_type", own_serie_type)
        , new XElement("own_production_part_popup", own_production_part_popup)
        , new XElement("own_production_category_popup", own_production_category_popup)
        , new XElement("orderflow_status_created", orderflow_status_created)
        , new XElement("orderflow_status_planning", orderflow_status_planning)
        , new XElement("orderflow_status_pre_calculation", orderflow_status_pre_calculation)
        , new XElement("orderflow_status_in_production", orderflow_status_in_production)
        , new XElement("orderflow_status_completed", orderflow_status_completed)
        , new XElement("orderflow_status_post_calculation", orderflow_status_post_calculation)
        , new XElement("orderflow_line_status_created", orderflow_line_status_created)
        , new XElement("orderflow_line_status_planning", orderflow_line_status_planning)
        , new XElement("orderflow_line_status_pre_calculation", orderflow_line_status_pre_calculation)
        , new XElement("orderflow_line_status_in_production", orderflow_line_status_in_production)
        , new XElement("orderflow_line_status_completed", orderflow_line_status_completed)
        , new XElement("orderflow_line_status_post_calculation", orderflow_line_status_post_calculation)
        )));




        // Reads the target record again on its own short-lived connection. The insert or update
        // below decides between its two cases from this read, not from dt_settings.
        DataTable _dt = new DataTable();
        using (Landaro.DAL.db_conn conn = new Landaro.DAL.db_conn())
        {
            _dt = Landaro.DAL.db_parameters_func.get_parameters(conn.da,_parmName, _user_id, _company);
        }

        // When a record exists, only the modified date, modifier and XML text are changed. The
        // creation columns keep their values.
        if (_dt.Rows.Count != 0)
        {

            _dt.Rows[0]["m_date"] = DateTime.Now;
            _dt.Rows[0]["m_by"] = _current_UserId;
            _dt.Rows[0]["ParmIniFile"] = xElement.ToString();
            // The row is passed to DoUpdate together with "id" as the key column name.
            int result = ToolLib.DbFunctionsAll.DoUpdate(_dt, 0, 1, true, "id");
        }
        else
        {
            // A new row is built from the columns returned by the empty query result. Both
            // creation and modification columns get the same timestamp and user.
            DataRow dr = _dt.NewRow();
            dr["Company"] = _company;
            dr["ParmName"] = _parmName;
            dr["ParmUserId"] = _user_id;
            dr["ParmIniFile"] = xElement.ToString();
            // A new record is never marked as a template, and its template name is set to an empty
            // string.
            dr["Is_template"] = false;
            dr["Template_name"] = "";

            dr["c_date"] = DateTime.Now;
            dr["c_by"] = _current_UserId;
            dr["m_date"] = DateTime.Now;
            dr["m_by"] = _current_UserId;

            _dt.Rows.Add(dr);
            // AcceptChanges marks the added row as Unchanged in the DataTable before the table is
            // passed to DoInsert.
            _dt.AcceptChanges();
            int _result = ToolLib.DbFunctionsAll.DoInsert(_dt, 0, 1, true);
        }

        return;
    }
    #endregion Set & Get & Save Parameters

    #region Proporties




    /// <summary>
    /// Setting this changes only the static field. save_settings and the loaders overwrite it with
    /// their own company argument.
    /// </summary>
    public static int company
    {
        get { return _company; }
        set { _company = value; }
    }

    /// <summary>
    /// Like every property below, this reads or writes the shared static field directly. A change
    /// is visible to all callers at once, but it is lost on the next load unless save_settings runs
    /// first.
    /// </summary>
    public static bool create_own_serie_batch
    {
        get { return _create_own_serie_batch; }
        set { _create_own_serie_batch = value; }
    }

    public static bool create_serie_batch_by_create
    {
        get { return _create_serie_batch_by_create; }
        set { _create_serie_batch_by_create = value; }
    }

    /// <summary>
    /// This is stored as an integer and is 0 when it is missing or cannot be parsed.
    /// </summary>
    public static int own_batch_type
    {
        get { return _own_batch_type; }
        set { _own_batch_type = value; }
    }

    public static int own_serie_type
    {
        get { return _own_serie_type; }
        set { _own_serie_type = value; }
    }

    public static bool own_production_part_popup
    {
        get { return _own_production_part_popup; }
        set { _own_production_part_popup = value; }
    }

    public static bool own_production_category_popup
    {
        get { return _own_production_category_popup; }
        set { _own_production_category_popup = value; }
    }

    /// <summary>
    /// The order-flow status properties default to 0 for created and 1 for every later stage, both
    /// at header level and at line level.
    /// </summary>
    public static int orderflow_status_created
    {
        get { return _orderflow_status_created; }
        set { _orderflow_status_created = value; }
    }

    public static int orderflow_status_planning
    {
        get { return _orderflow_status_planning; }
        set { _orderflow_status_planning = value; }
    }

    public static int orderflow_status_pre_calculation
    {
        get { return _orderflow_status_pre_calculation; }
        set { _orderflow_status_pre_calculation = value; }
    }

    public static int orderflow_status_in_production
    {
        get { return _orderflow_status_in_production; }
        set { _orderflow_status_in_production = value; }
    }

    public static int orderflow_status_completed
    {
        get { return _orderflow_status_completed; }
        set { _orderflow_status_completed = value; }
    }

    public static int orderflow_status_post_calculation
    {
        get { return _orderflow_status_post_calculation; }
        set { _orderflow_status_post_calculation = value; }
    }

    /// <summary>
    /// The line-level counterpart of the header status properties, persisted under its own XML
    /// element name.
    /// </summary>
    public static int orderflow_line_status_created
    {
        get { return _orderflow_line_status_created; }
        set { _orderflow_line_status_created = value; }
    }

    public static int orderflow_line_status_planning
    {
        get { return _orderflow_line_status_planning; }
        set { _orderflow_line_status_planning = value; }
    }

    public static int orderflow_line_status_pre_calculation
    {
        get { return _orderflow_line_status_pre_calculation; }
        set { _orderflow_line_status_pre_calculation = value; }
    }

    public static int orderflow_line_status_in_production
    {
        get { return _orderflow_line_status_in_production; }
        set { _orderflow_line_status_in_production = value; }
    }

    public static int orderflow_line_status_completed
    {
        get { return _orderflow_line_status_completed; }
        set { _orderflow_line_status_completed = value; }
    }

    /// <summary>
    /// This is the last of the eighteen values written by save_settings and read back by both
    /// loaders.
    /// </summary>
    public static int orderflow_line_status_post_calculation
    {
        get { return _orderflow_line_status_post_calculation; }
        set { _orderflow_line_status_post_calculation = value; }
    }

    #endregion

}
}
