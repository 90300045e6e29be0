/*
 * Static wrappers around db_dialog_popup. They read the newest dialog messages of the current
 * user, or insert a new one, on an adapter and connection supplied by the caller. Every exception
 * is logged through Log_files.Error_log_email, and the caller then gets an empty DataTable or an
 * id of 0 instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds no state. Each call creates and disposes its own db_dialog_popup.
    /// </summary>
    public class db_dialog_popup_func
    {

        /// <summary>
        /// Get dialog records by user
        /// </summary>
        /// <param name="top"></param>
        /// <param name="da"></param>
        public static DataTable get_dialog_popup_by_user_id(int top, SqlDataAdapter da)
        {            
            // Returned unchanged, with no columns and no name, when the query throws.
            DataTable dt = new DataTable();
            
            using (db_dialog_popup mydal = new db_dialog_popup())
            {
                try
                {
                    // The adapter's SelectCommand is replaced and filled by the called method, so
                    // the caller must not rely on its earlier text or parameters.
                    dt = mydal.get_dialog_popup(top, da);
                }
                catch (Exception exs)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_dialog_popup_func.cs get_dialog_popup (#db_call)", exs, "");
                }
            }
            return dt;
        }//## get_dialog_popup




        /// <summary>
        /// Insertion of dialog_popup
        /// </summary>
        public static int add_dialog_popup(string caption, string text, string footer, string key, SqlDataAdapter da, SqlConnection cn)
        {
            int returnValue = 0;

            using (db_dialog_popup mydal = new db_dialog_popup())
            {
                try
                {
                    // The inner method rethrows every failure, so this catch is where an insert
                    // error is handled.
                    returnValue = mydal.add_dialog_popup(caption, text, footer, key,  da, cn);
                }
                catch (Exception exs)
                {
                    // After logging, returnValue stays 0, which does not match a real identity
                    // value.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_dialog_popup_func.cs add_dialog_popup (#db_call)", exs, "");
                }
            }
            // A value of 0 means the row was not inserted or its identity could not be read.
            return returnValue;
        }//## add_dialog_popup






    }//##
}
