/*
 * A single static wrapper that fetches the calculation settings through
 * db_inven_reg_calculate_settings, logs any exception and returns an empty table in its place.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_reg_calculate_settings_func
    {
        public static System.Data.DataTable get_inven_reg_calculate_settings(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_reg_calculate_settings db = new db_inven_reg_calculate_settings())
            {

                try
                {
                    dt = db.get_inven_reg_calculate_settings(da);

                }
                catch (Exception ex)
                {
                    // After a failure dt is still the empty table created above, so the caller
                    // must check Rows.Count before reading the first row.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_reg_calculate_settings_func.cs get_inven_reg_calculate_settings (#db_inven_reg_calculate_settings_func)", ex, "");
                }

            }


            return dt;
        }
    }
}
