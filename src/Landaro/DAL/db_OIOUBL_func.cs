/*
 * Static wrappers around db_OIOUBL that create one instance per call inside a using block, run the
 * matching query, and return its DataTable. If the query throws, the exception is passed to
 * Log_files.Error_log_email with a timestamp string and a tag naming the call. The caller then
 * gets the empty, unnamed DataTable created at the start of the method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;


namespace Landaro.DAL
{
    public class db_OIOUBL_func
    {
        public static DataTable select_all_oio_import_settings(SqlDataAdapter da)
        {
            DataTable tbl = new DataTable();
            using (db_OIOUBL db = new db_OIOUBL())
            {
                try { tbl = db.select_all_oio_import_settings(da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_OIOUBL_func.cs select_all_oio_import_settings(da) (#DBCall)", ex, ""); }
            }
            return tbl;
        }

        public static DataTable get_OIOUBL_config(SqlDataAdapter da)
        {
            DataTable tbl = new DataTable();
            using (db_OIOUBL db = new db_OIOUBL())
            {
                try { tbl = db.get_OIOUBL_config(da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_OIOUBL_func.cs get_OIOUBL_config(da) (#DBCall)", ex, ""); }
            }
            return tbl;
        }

    }
}
