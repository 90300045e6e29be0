/*
 * Wraps each employee query or update of db_employees in a static method. The method creates a
 * db_employees in a using block, passes the caller's adapter, and for updates the connection,
 * through unchanged, and catches any exception from the call. Each caught exception is logged
 * through Log_files.Error_log_email and the method returns its starting value: an empty DataTable,
 * false, or 0 for the Int32 results. Nothing is rethrown, so callers can detect a failure only
 * through these defaults or the error log.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds only static wrappers. The empty public constructor allows instances, but they carry no
    /// state.
    /// </summary>
    public class db_employees_func
    {
        public db_employees_func()
        {


        }


        /// <summary>
        /// If the call throws, the result is the new DataTable below, with no rows and no columns.
        /// </summary>
        public static DataTable get_all_employees(SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_all_employees(da);
                }
                catch (Exception ex)
                {
                    // The timestamp argument is built the same way in every wrapper here: slashes
                    // and spaces become underscores and colons are removed.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_all_employees (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// status is forwarded unchanged; which rows each status value selects is decided by
        /// db_employees.
        /// </summary>
        public static DataTable get_all_employees_by_active_status(active_status status, SqlDataAdapter da)
        {

            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_all_employees_by_active_status(status, da);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_all_employees_by_active_status (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// order_by is passed through as given; nothing here checks it.
        /// </summary>
        public static DataTable get_sales_persons(string order_by, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();
            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_sales_persons(order_by, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_sales_persons (#db_call)", ex, "");
                }
            }
            return _mytab;
        }

        /// <summary>
        /// username is forwarded as given, with no trimming or case change here.
        /// </summary>
        public static DataTable get_employee_by_username(string username, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_employee_by_username(username, da);
                }
                catch (Exception ex)
                {
                  
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_employee_by_username (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        public static DataTable get_employee_by_email(string email, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_employee_by_email(email, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_employee_by_email (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// The id is forwarded unchanged; a thrown exception gives an empty table.
        /// </summary>
        public static DataTable get_employee_by_id(int id, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_employee_by_id(id, da);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_employee_by_username (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// mobil_id is forwarded as given; a null or empty value is not checked here.
        /// </summary>
        public static DataTable get_employee_by_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_employee_by_mobil_id(mobil_id, da);
                }
                catch (Exception ex)
                {
                  
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_employee_by_mobil_id (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        public static DataTable get_employee_by_product_no(string product_no, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_employee_by_product_no(product_no, da);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_employee_by_product_no (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// Takes the same argument as get_employee_by_product_no but calls the appendix query of
        /// db_employees.
        /// </summary>
        public static DataTable get_employee_by_product_no_appendix(string product_no, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_employee_by_product_no_appendix(product_no, da);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_employee_by_product_no_appendix (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// current_emplyee_id is forwarded unchanged to db_employees.
        /// </summary>
        public static DataTable get_emplyees_not_added_to_AppUser(int current_emplyee_id, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.get_emplyees_not_added_to_AppUser(current_emplyee_id, da);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs get_emplyees_not_added_to_AppUser(#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// false is returned both when db_employees returns false and when it throws; the
        /// connection is passed through and not opened or closed here.
        /// </summary>
        public static bool upd_employee_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;
            using (db_employees db = new db_employees())
            {
                try
                {
                    b = db.upd_employee_mobil_id(id, mobil_id, da, cn);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs upd_employee_mobil_id (#db_call)", ex, "");
                }
            }
            return b;
        }

        /// <summary>
        /// user_id is forwarded unchanged; a thrown exception gives false.
        /// </summary>
        public static bool upd_employee_user_id(int id, int user_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;
            using (db_employees db = new db_employees())
            {
                try
                {
                    b = db.upd_employee_user_id(id, user_id, da, cn);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs upd_employee_user_id (#db_call)", ex, "");
                }
            }
            return b;
        }

        /// <summary>
        /// Takes no adapter or connection. Any exception turns into false plus a log entry.
        /// </summary>
        public static bool clear_all_employee_mobil_id()
        {
            bool b = false;
            using (db_employees db = new db_employees())
            {
                try
                {
                    b = db.clear_all_employee_mobil_id();
                }
                catch (Exception ex)
                {
                    
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs clear_all_employee_mobil_id (#db_call)", ex, "");
                }
            }
            return b;
        }


        /// <summary>
        /// except_id is forwarded unchanged. A failed query also yields false, so false alone does
        /// not show that no employee has this mobil_id.
        /// </summary>
        public static bool exist_employee_with_mobil_id(string mobil_id, int except_id, SqlDataAdapter da)
        {
            bool _exist = false;

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _exist = dbobj.exist_employee_with_mobil_id(mobil_id, except_id, da);
                }
                catch (Exception ex)
                {
                  
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs exist_employee_with_mobil_id (#db_call)", ex, "");
                }
            }

            return _exist;
        }

        /// <summary>
        /// As with the mobil_id check, false is also the result of a thrown exception, not only of
        /// a missing match.
        /// </summary>
        public static bool exist_employee_with_product(string product_no, int except_employee_id, SqlDataAdapter da)
        {
            bool _exist = false;

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _exist = dbobj.exist_employee_with_product(product_no, except_employee_id, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs exist_employee_with_product (#db_call)", ex, "");
                }
            }

            return _exist;
        }


        /// <summary>
        /// Returns the Int32 from db_employees, or the starting 0 if the call throws.
        /// </summary>
        public static Int32 update_random_color(int employee_id, SqlDataAdapter da, SqlConnection cn)
        {
            Int32 _res = 0;

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _res = dbobj.update_random_color(employee_id, da, cn);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs update_random_color (#db_call)", ex, "");
                }
            }

            return _res;
        }


        /// <summary>
        /// An error gives the empty starting table.
        /// </summary>
        public static DataTable select_all_work_hours_tmp(SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_employees dbobj = new db_employees())
            {
                try
                {
                    _mytab = dbobj.select_all_work_hours_tmp(da);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs select_all_work_hours_tmp (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// The id from db_employees is returned unchanged, and 0 is returned when the call throws.
        /// </summary>
        public static Int32 auto_insert_employee_from_user(SqlDataAdapter da, SqlConnection cn)
        {
            Int32 id = 0;
            using (db_employees db = new db_employees())
            {
                try
                {
                    id = db.auto_insert_employee_from_user(da, cn);
                }
                catch (Exception ex)
                {
                 
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs auto_insert_employee_from_user() (#db_call)", ex, "");
                }
            }

            return id;
        }


    }

}
