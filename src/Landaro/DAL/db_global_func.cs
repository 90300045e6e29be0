/*
 * Exposes the db_global lookups as static methods. Each one creates a db_global in a using block,
 * forwards the caller's adapter and catches any exception, logging it through
 * Log_files.Error_log_email.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using System.Windows.Forms;

namespace Landaro.DAL
{
    public class db_global_func
    {

        public db_global_func(){ }

        public static Int32 get_next_doc_no_series(String _bilagName, String _modul, SqlDataAdapter da)
        {

            Int32 nextId = 0;

            using (db_global dbobj = new db_global())
            {
                try
                {
                    // db_global catches its own failures and returns 0, so a failed number lookup
                    // arrives here as 0 and is recorded only in db_global's error file.
                    nextId = dbobj.get_next_doc_no_series(_bilagName, _modul, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_global_func.cs get_next_doc_no_series (#db_global_func)", ex, "");
                }
            }

            return nextId;
        }

        public static Int32 nummer_serie_next_no(String _bilagName, String _modul, SqlDataAdapter da)
        {
            Int32 nextId = 0;

            using (db_global dbobj = new db_global())
            {
                try
                {
                    // Same path as get_next_doc_no_series, with a failed lookup arriving as 0.
                    nextId = dbobj.nummer_serie_next_no(_bilagName, _modul, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_global_func.cs nummer_serie_next_no (#db_global_func)", ex, "");
                }
            }

            return nextId;
        }

        public static DataTable get_dimensioner(SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_global dbobj = new db_global())
            {
                try
                {
                    // get_dimensioner does not catch its own errors, so they are logged here and
                    // turn into the empty starting table.
                    _mytab = dbobj.get_dimensioner(da);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_global_func.cs get_dimensioner (#db_global_func)", ex, "");
                }
            }

            return _mytab;
        }

       

    }
}
