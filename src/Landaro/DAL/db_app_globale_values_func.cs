using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_app_globale_values_func
    {
        /// <summary>
        /// get_all_app_globale_values_changed
        /// </summary>
        /// <param name="da"></param>
        /// <param name="cameFrom"></param>
        public static DataTable get_all_app_globale_values_changed(SqlDataAdapter da, string cameFrom)
        {
            // If the read throws, the error is logged and an empty table with no columns is
            // returned.
            DataTable dt = new DataTable();

            using (db_app_globale_values mydal = new db_app_globale_values())
            {
                // TryCatch
                try
                {
                    dt = mydal.get_all_app_globale_values_changed(da);
                }
                catch (Exception exs)
                {
                    // The timestamp has slashes, spaces and colons replaced or removed so it can
                    // serve as a file-name-like label.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_app_globale_values_func.cs get_all_app_globale_values_changed() (#get_all_app_globale_values_changed)", exs, "cameFrom: " + cameFrom);
                }
            }
            return dt;
        }//## get_all_app_globale_values_changed



        /// <summary>
        /// update_app_globale_values_changed
        /// </summary>
        /// <param name="_id"></param>
        /// <param name="_is_changed_date"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        public static bool update_app_globale_values_changed(int _id, DateTime _is_changed_date, SqlDataAdapter da, SqlConnection cn)
        {
            // Returnvalue
            bool returnValue = false;
            // Using				
            using (db_app_globale_values mydal = new db_app_globale_values())
            {
                // TryCatch
                try
                {
                    // The inner method already turns its own failures into false. This catch only
                    // sees errors raised outside that method.
                    returnValue = mydal.update_app_globale_values_changed(_id, _is_changed_date, da, cn);
                }
                catch (Exception exs)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_app_globale_values_func.cs update_app_globale_values_changed()", exs, "");
                }
            }
            return returnValue;
        }//## update_app_globale_values_changed




        /// <summary>
        /// insert_app_globale_values_changed
        /// </summary>
        /// <param name="_is_changed_date"></param>
        /// <param name="da"></param>
        /// <param name="cn"></param>
        public static int insert_app_globale_values_changed(DateTime _is_changed_date, SqlDataAdapter da, SqlConnection cn)
        {
            // Returnvalue
            int returnValue = 0;
            // Using	
            using (db_app_globale_values mydal = new db_app_globale_values())
            {
                // TryCatch
                try
                {
                    // On failure the result stays 0, matching the inner method.
                    returnValue = mydal.insert_app_globale_values_changed(_is_changed_date, da, cn);
                }
                catch (Exception exs)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_app_globale_values_func.cs insert_app_globale_values_changed()", exs, "");
                }
            }
            return returnValue;
        }//## insert_app_globale_values_changed





        /// <summary>
        /// Stamps the current time as the last global settings change. It updates the first row if
        /// any exists, otherwise it inserts a new row, and it mirrors the id into
        /// GlobalVar.
        /// </summary>
        public static bool update_or_insert_app_Globale_Values_Changed(SqlDataAdapter da, SqlConnection cn)
        {
            bool returnbool = false;
            try
            {
                // A failed read returns an empty table, so it takes the insert branch and can add
                // a row. With two or more rows the first row is updated.
                DataTable dt_result = get_all_app_globale_values_changed(da, "app_Globale_Values_func.cs update_or_insert_app_Globale_Values_Changed");

                // declare id
                int id = 0;
                DateTime is_changed_date = DateTime.Now;


                if (dt_result.Rows.Count >= 1)
                {
                    DateTime is_changed_date_old = DateTime.Now;
                    // using datatable
                    int.TryParse(dt_result.Rows[0]["id"].ToString(), out id);
                    // If parsing fails, the old date becomes DateTime.MinValue, which is always <=
                    // the cached date, so the cache is refreshed.
                    DateTime.TryParse(dt_result.Rows[0]["is_changed_date"].ToString(), out is_changed_date_old);

                    // The in-memory date is moved forward only when the stored date is not newer
                    // than it. The database row is updated with now either way.
                    if (is_changed_date_old <= GlobalVar.app_Globale_Values_Changed.is_changed_date)
                        GlobalVar.app_Globale_Values_Changed.is_changed_date = is_changed_date;

                    // update global
                    GlobalVar.app_Globale_Values_Changed.id = id;

                    //id, is_changed_date
                    // return
                    returnbool = update_app_globale_values_changed(id, is_changed_date, da, cn);

                }
                else
                {
                    // insert in GlobalVar.app_Globale_Values_Changed
                    GlobalVar.app_Globale_Values_Changed.id = insert_app_globale_values_changed(is_changed_date, da, cn);
                    // The id may be 0 if the insert failed, yet true is still returned.
                    GlobalVar.app_Globale_Values_Changed.is_changed_date = is_changed_date;

                    // return
                    returnbool = true;

                }
            }
            catch (Exception exs)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_app_globale_values_func.cs update_or_insert_app_Globale_Values_Changed()", exs, "");
            }

            return returnbool;
        }//# update_or_insert_app_Globale_Values_Changed


    }
}
