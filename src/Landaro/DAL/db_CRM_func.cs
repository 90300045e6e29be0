/*
 * Static entry points for CRM lookups: each method creates a db_CRM, forwards its arguments and
 * the caller's SqlDataAdapter to the db_CRM method of the same name, and lets the using block
 * dispose the instance afterwards. Every method except the string overload of get_CRM_kartotek
 * catches any exception, passes it to Log_files.Error_log_email with a timestamp and a location
 * string, and returns a fallback value instead of throwing. The adapter stays owned by the caller,
 * and these methods neither create nor dispose it.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using Landaro.Utilities;

namespace Landaro.DAL
{   
    /// <summary>
    /// Has no fields and every member is static, so separate callers share nothing here except
    /// whatever adapter they pass in.
    /// </summary>
    public class db_CRM_func
    {
        // ***********************************************************************
        public static DataTable get_CRM_kartotek(SqlDataAdapter da)
        {
            // Starts as an empty table with no columns or rows, and that is what the caller
            // receives if the query throws, so callers can test Rows.Count without a null check.
            DataTable dt = new DataTable();


            // The catch sits inside the using block, so the db_CRM instance is disposed after a
            // failure has been logged as well as after a normal return.
            using (db_CRM db = new db_CRM())
            {
                try
                {
                    dt = db.get_CRM_kartotek(da);
                }
                catch (Exception f)
                {
                    // The timestamp argument is DateTime.Now formatted by the current culture,
                    // with slashes and spaces turned into underscores and colons dropped, so a
                    // time part such as 9:05:07 becomes 90507; the exact text therefore varies
                    // with the machine's regional settings.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_kartotek (#db_call)", f, "");
                }


            } // END CRM

            // Either the table filled by db_CRM or, after a logged failure, the empty table
            // created above.
            return dt;

        } // END get_CRM_kartotek()


        // ***********************************************************************
        public static DataTable get_CRM_kartotek(string _accountNo, SqlDataAdapter da)
        {
            // Unlike every other method here, this overload has no catch, so any exception from
            // db_CRM reaches the caller; returning from inside the using block still disposes the
            // db_CRM instance before control leaves.
            using (db_CRM db = new db_CRM())
            {
                return db.get_CRM_kartotek(_accountNo, da);
            }
        }

        /// <summary>
        /// Takes an integer CRM number instead of a string. On failure it logs the same location
        /// text as the parameterless overload, so the log entries do not tell the two apart.
        /// </summary>
        public static DataTable get_CRM_kartotek(int _crmNo, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    dt = db.get_CRM_kartotek(_crmNo, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_kartotek (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_kartotek()


        // ***********************************************************************
        public static DataTable get_CRM_keywords(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // Returns whatever db_CRM.get_CRM_keywords yields for this adapter;
                    // get_all_CRM_keywords below calls a separate db_CRM method.
                    dt = db.get_CRM_keywords(da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_keywords (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_keywords()


        // ***********************************************************************
        public static DataTable get_all_CRM_keywords(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // A separate db_CRM query from get_CRM_keywords, and its table is likewise
                    // empty on failure.
                    dt = db.get_all_CRM_keywords(da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_all_CRM_keywords (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_all_CRM_keywords()


        // ***********************************************************************
        public static DataTable get_CRM_contacts_keywords(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // On failure the caller gets an empty table, as with the keyword lookups
                    // above.
                    dt = db.get_CRM_contacts_keywords(da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_contacts_keywords (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_contacts_keywords()


        // ***********************************************************************
        public static DataTable get_CRM_activity_type(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // Activity types are a separate lookup from the action types handled by the
                    // next two methods.
                    dt = db.get_CRM_activity_type(da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_activity_type (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_activity_type()


        // ***********************************************************************
        public static DataTable get_CRM_action_types(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // This parameterless overload and the one taking an action type id log
                    // identical location text, so the log entry alone does not show which one
                    // failed.
                    dt = db.get_CRM_action_types(da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_action_types (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_action_types()



        // ***********************************************************************
        public static DataTable get_CRM_action_types(int _actionsTypeId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // The id is passed on unchanged, and any filtering by it happens inside
                    // db_CRM.
                    dt = db.get_CRM_action_types(_actionsTypeId, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_action_types (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_action_types()


        // ***********************************************************************
        public static DataTable get_CRM_actions(int _activityId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // Fetches actions for one activity id, while get_CRM_actions_by_id below
                    // selects by the action's own id.
                    dt = db.get_CRM_actions(_activityId, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_actions (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_actions()


        // ***********************************************************************
        public static DataTable get_CRM_actions_by_id(int _actionId, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    dt = db.get_CRM_actions_by_id(_actionId, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_actions_by_id (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_actions_by_id()


        // ***********************************************************************
        public static DataTable get_CRM_activitys(int _ansvarlig_id, bool _get_ended, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // _ansvarlig_id and _get_ended are passed on unchanged; how they restrict the
                    // rows is decided in db_CRM.
                    dt = db.get_CRM_activitys(_ansvarlig_id, _get_ended, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_activitys (#db_call)", f, "");
                }


            } // END CRM

            return dt;

        } // END get_CRM_activitys()




        // ***********************************************************************
        public static DataTable get_CRM_activitys(int _contactId, int _ansvarlig_id, bool _get_ended, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();


            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // Adds a contact id ahead of the other two filters. Both get_CRM_activitys
                    // overloads log the same location string.
                    dt = db.get_CRM_activitys(_contactId, _ansvarlig_id, _get_ended, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_CRM_activitys (#db_call)", f, "");
                }

            } // END CRM

            return dt;

        } // END get_CRM_activitys()



        // ***********************************************************************
        public static string get_action_type_name(int _actionTypeId, SqlDataAdapter da)
        {
            // An empty string is the result both when db_CRM returns one and when the lookup
            // throws, so the value alone does not tell a failure from a blank name.
            string name = "";

            using (db_CRM db = new db_CRM())
            {
                try
                {
                    name = db.get_action_type_name(_actionTypeId, da);
                }
                catch (Exception f)
                {
                    // The location text capitalises Type, so a case-sensitive search of the logs
                    // must use that spelling rather than the method name.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_action_Type_name (#db_call)", f, "");
                }

            } // END CRM

            return name;

        } // END get_action_type_name()



        // ***********************************************************************
        public static System.Drawing.Image get_action_type_icon(int _actionTypeId, SqlDataAdapter da)
        {
            // Stays null if the lookup throws, so callers must check for null before drawing or
            // sizing the image.
            System.Drawing.Image img = null;

            using (db_CRM db = new db_CRM())
            {
                try
                {
                    img = db.get_action_type_icon(_actionTypeId, da); 
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_action_type_icon (#db_call)", f, "");
                }

            } // END CRM

            return img;

        } // END get_action_type_icon()
        


        // ***********************************************************************
        public static string get_activitys_type_name(int _activityTypeId, SqlDataAdapter da)
        {
            // As in get_action_type_name, a failure yields an empty string rather than an
            // exception.
            string name = "";

            using (db_CRM db = new db_CRM())
            {
                try
                {
                    name = db.get_activitys_type_name(_activityTypeId, da);
                }
                catch (Exception f)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs get_activitys_type_name (#db_call)", f, "");
                }

            } // END CRM

            return name;

        } // END get_activitys_type_name()



        // ***********************************************************************
        public static bool is_action_type_used_in_action(int _actionTypeId, SqlDataAdapter da)
        {
            // Defaults to false; a failed check reports the action type as used.
            bool b = false;

            using (db_CRM db = new db_CRM())
            {
                try
                {
                    // The result from db_CRM, true or false, is kept only if the call completes.
                    b = db.is_action_type_used_in_action(_actionTypeId, da);
                }
                catch (Exception f)
                {
                    b = true;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_CRM_func.cs is_action_type_used_in_action (#db_call)", f, "");
                }

            } // END CRM

            return b;

        } // END is_action_type_used_in_action()


    }
}
