/*
 * Static, exception-catching front for the four db_parameters.get_parameters overloads, with the
 * same signatures. Each call creates a db_parameters in a using block, forwards its arguments, and
 * returns the filled table. If the query throws, the exception is passed to
 * Log_files.Error_log_email with a timestamp string and a numbered tag (#db_call01 to #db_call04).
 * The caller then receives the empty DataTable created at the start.
 */
using System;
using Landaro.DAL;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_parameters_func
    {
        public static DataTable get_parameters(SqlDataAdapter da, string _parmName)
        {
            DataTable dt_parameters = new DataTable();
            using (db_parameters db = new db_parameters())
            {
                // The logged timestamp is DateTime.Now in the current culture's format, with '/'
                // and ' ' turned into '_' and ':' removed, so its exact form depends on the
                // machine's date settings.
                try { dt_parameters = db.get_parameters(da, _parmName); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_parameters_func.cs get_parameters (#db_call01)", ex, ""); }
            }
            return dt_parameters;
        }

        public static DataTable get_parameters(SqlDataAdapter da, string _parmName, int _userId)
        {
            DataTable dt_parameters = new DataTable();
            using (db_parameters db = new db_parameters())
            {
                // The first two overloads log only the tag, with no argument values.
                try { dt_parameters = db.get_parameters(da, _parmName, _userId); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_parameters_func.cs get_parameters (#db_call02)", ex, ""); }
            }
            return dt_parameters;
        }

        public static DataTable get_parameters(SqlDataAdapter da, string _parmName, int _userId, int _company)
        {
            DataTable dt_parameters = new DataTable();
            using (db_parameters db = new db_parameters())
            {
                // The third and fourth overloads also log their argument values, one per line, so
                // a failed lookup can be traced to its name, user and company.
                try { dt_parameters = db.get_parameters(da, _parmName, _userId, _company); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"db_parameters_func.cs get_parameters (#db_call03)", ex, "_parmName: " + _parmName + Environment.NewLine + "_userId: " + _userId + Environment.NewLine + "_company: " + _company + Environment.NewLine); }
            }
            return dt_parameters;
        }

        public static DataTable get_parameters(SqlDataAdapter da, string _parmName, int _userId, int _curent_userId, int _company)
        {
            DataTable dt_parameters = new DataTable();
            using (db_parameters db = new db_parameters())
            {
                try { dt_parameters = db.get_parameters(da, _parmName, _userId, _curent_userId, _company); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), @"db_parameters_func.cs get_parameters (#db_call04)", ex, "_parmName: " + _parmName + Environment.NewLine + "_userId: " + _userId + Environment.NewLine + "_curent_userId: " + _curent_userId + Environment.NewLine + "_company: " + _company); }
            }
            return dt_parameters;
        }

    }
}
