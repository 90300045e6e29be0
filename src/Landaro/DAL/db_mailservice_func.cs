/*
 * Logs errors raised by the mail-service data calls instead of letting them reach the caller.
 * Every public static method creates a fresh db_mailservice inside a using block, passes its
 * arguments unchanged to the instance method of the same name, and returns that result. Any
 * exception from that call is caught and handed to Log_files.Error_log_email with a timestamp
 * string and a label naming the method. The method then returns its starting value: an empty
 * DataTable, 0 or false. Callers supply their own SqlDataAdapter, and for writes also a
 * SqlConnection, so those objects stay owned by the caller.
 */
using System;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Landaro.DAL;


namespace Landaro.DAL
{
    /// <summary>
    /// Holds no fields, so calls share no state here beyond the adapter and connection objects the
    /// callers pass in.
    /// </summary>
    public class db_mailservice_func
    {
        #region //Get data

        /// <summary>
        /// On failure the new DataTable is returned as created, with no rows and no columns, so a
        /// caller indexing Rows[0] must check Rows.Count first.
        /// </summary>
        public static DataTable get_mailservice_settings(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            // The using block disposes the db_mailservice instance on the catch path too; an
            // exception from its constructor or its disposal lies outside the try and is not
            // caught here.
            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_mailservice_settings(da);
                }
                catch (Exception ex)
                {
                    // The timestamp is DateTime.Now in the current culture's default text form,
                    // with slashes and spaces turned into underscores and colons dropped, so a
                    // value shaped like a/b/c d:e:f becomes a_b_c_def; separators other than these
                    // three are left as they are.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_mailservice_settings() (#db_mailservice)", ex, "");
                }
            }

            // An empty table means either that nothing matched or that the call failed and was
            // logged; the return value alone does not tell the two apart.
            return dt;
        }

        /// <summary>
        /// Same guard pattern for the full SMTP list; failure yields an empty table.
        /// </summary>
        public static DataTable get_all_smtp(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_all_smtp(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_all_smtp() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// The id is forwarded without any check in this method.
        /// </summary>
        public static DataTable get_smtp_on_id(int id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_smtp_on_id(id, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_smtp_on_id() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns the integer from db_mailservice.create_email, or 0 when that call throws, so a
        /// caller treating 0 as failure cannot also treat 0 as a valid result.
        /// </summary>
        public static int create_email(Byte[] arr, int mailform_id, string came_from, string note, SqlDataAdapter da, SqlConnection cn)
        {
            int row = 0;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    row = dbmps.create_email(arr, mailform_id, came_from, note, da, cn);
                }
                catch (Exception ex)
                {
                    // The log label reads save_email() rather than create_email(), so log searches
                    // for this method must use that text.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs save_email() (#db_mailservice)", ex, "");
                }
            }

            return row;
        }

        /// <summary>
        /// change_status_to goes to db_mailservice unchanged; this wrapper itself updates nothing.
        /// </summary>
        public static DataTable get_next_email_on_user(int change_status_to, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_next_email_on_user(change_status_to, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_next_email_on_user() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// The status array and target status are forwarded as given; a null or empty array is not
        /// checked in this method.
        /// </summary>
        public static DataTable get_all_emails_on_user_and_upd_status(int[] status, int change_status_to, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_all_emails_on_user_and_upd_status(status, change_status_to, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_all_emails_on_user_and_upd_status() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Also forwards top as given, with no check for zero or negative values here.
        /// </summary>
        public static DataTable get_top_emails_on_user_and_upd_status(int[] status, int change_status_to, int top, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_top_emails_on_user_and_upd_status(status, change_status_to, top, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_top_emails_on_user_and_upd_status() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns 0 after a logged failure, so a 0 is ambiguous between no matching emails and an
        /// error.
        /// </summary>
        public static int get_email_count(int[] status, SqlDataAdapter da)
        {
            int count = 0;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    count = dbmps.get_email_count(status, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_email_count() (#db_mailservice)", ex, "");
                }
            }

            return count;
        }

        /// <summary>
        /// Calls the per-user counter; the same 0-on-failure rule applies.
        /// </summary>
        public static int get_user_email_count(int[] status, SqlDataAdapter da)
        {
            int count = 0;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    count = dbmps.get_user_email_count(status, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_user_email_count() (#db_mailservice)", ex, "");
                }
            }

            return count;
        }



        /// <summary>
        /// The flag is true only when db_mailservice returns true; a reported failure and a caught
        /// exception both give false.
        /// </summary>
        public static bool change_email_status(int id, int status, string note, bool clear_note, SqlDataAdapter da, SqlConnection cn)
        {
            bool succes = false;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    succes = dbmps.change_email_status(id, status, note, clear_note, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs change_email_status() (#db_mailservice)", ex, "");
                }
            }

            return succes;
        }

        /// <summary>
        /// Forwards from_status, to_status, note and clear_note unchanged, with the same
        /// false-on-failure rule as change_email_status.
        /// </summary>
        public static bool change_email_status_on_status(int from_status, int to_status, string note, bool clear_note, SqlDataAdapter da, SqlConnection cn)
        {
            bool succes = false;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    succes = dbmps.change_email_status_on_status(from_status, to_status, note, clear_note, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs change_email_status_on_status() (#db_mailservice)", ex, "");
                }
            }

            return succes;
        }

        /// <summary>
        /// Needs the caller's connection as well as the adapter; false covers both a reported
        /// failure and a caught exception.
        /// </summary>
        public static bool delete_email_on_status(int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool succes = false;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    succes = dbmps.delete_email_on_status(status, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs delete_email_on_status() (#db_mailservice)", ex, "");
                }
            }

            return succes;
        }

        //Funktions

        public static bool ready_to_send(SqlDataAdapter da)
        {
            // Starts false, so a caught exception reads as not ready to send.
            bool succes = false;

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    succes = dbmps.ready_to_send(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs ready_to_send() (#db_mailservice)", ex, "");
                }
            }

            return succes;
        }

        /// <summary>
        /// order_by is passed on as a string without inspection in this method.
        /// </summary>
        public static DataTable get_all_emails_on_status(int[] status, string order_by, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_all_emails_on_status(status, order_by, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_all_emails_on_status() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns the rows for the given id, or an empty table after a logged failure.
        /// </summary>
        public static DataTable get_all_emails_on_id(int id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_mailservice dbmps = new db_mailservice())
            {
                try
                {
                    dt = dbmps.get_all_emails_on_id(id, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_mailservice_func.cs get_all_emails_on_id() (#db_mailservice)", ex, "");
                }
            }

            return dt;
        }

        #endregion
    }
}
