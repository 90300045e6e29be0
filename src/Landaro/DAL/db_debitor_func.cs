/*
 * Most methods wrap one debtor query or update of db_debitor in a static method. The wrapper
 * creates a db_debitor inside a using block, passes the caller's SqlDataAdapter, connection,
 * db_conn or arguments through unchanged, and catches any exception from the call. After a failure
 * the caller gets the method's starting value: an empty DataTable, an empty list, false or an
 * empty string. get_payment_method_values returns nothing and its failures are not logged. A few
 * overloads reshape a wrapped result instead: one drops zero-total rows and sorts, and one applies
 * the active and top limits. The company overload of get_all_debitor builds and runs its own
 * SELECT on the shared adapter and does not catch errors.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_debitor_func
    {
        public db_debitor_func()
        {

        }

        /// <summary>
        /// The caller owns da and its connection. Only the db_debitor instance is disposed here, so
        /// the adapter can be reused for the next call.
        /// </summary>
        /// <summary>
        /// As get_all_debitor, for the given company instead of the active one.
        /// </summary>
        public static DataTable get_all_debitor(int company, active_status status, string OrderBY, SqlDataAdapter da)
        {
            // The table is named Debitor. Nothing in this method catches errors, so a failed Fill
            // reaches the caller directly and no log entry is written.
            DataTable dt = new DataTable("Debitor");
            // The adapter is shared between calls, so parameters left by an earlier command are
            // removed here; otherwise they would stay on the command next to the new @Company.
            da.SelectCommand.Parameters.Clear();
            // Set explicitly because an earlier user of the same adapter may have left it as
            // StoredProcedure, as the number-series lookup in db_global does.
            da.SelectCommand.CommandType = CommandType.Text;
            // Status active adds is_active = 1, inactive adds is_active = 0, and any other value
            // adds no filter. A null or empty OrderBY falls back to DebitorNr; otherwise the
            // clause text comes from db_debitor.build_order_by. For example, status active with
            // OrderBY null gives SELECT * FROM Debitor WHERE Company = @Company AND is_active = 1
            // ORDER BY DebitorNr.
            da.SelectCommand.CommandText = "SELECT * FROM Debitor WHERE Company = @Company"
                + (status == active_status.active ? " AND is_active = 1" : status == active_status.inactive ? " AND is_active = 0" : "")
                + " ORDER BY " + (string.IsNullOrEmpty(OrderBY) ? "DebitorNr" : db_debitor.build_order_by(OrderBY));
            // Only the company goes in as a parameter. AddWithValue infers the SQL type from the
            // int argument, so it is sent as an int.
            da.SelectCommand.Parameters.AddWithValue("@Company", company);
            // Fill opens the adapter's connection if it is closed and closes it again afterwards.
            // A connection that was already open is left open.
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// On an exception the result is the table created below, with no rows and no columns. A
        /// caller that reads columns by name should check Rows.Count first.
        /// </summary>
        public static DataTable get_all_debitor(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            // The using block disposes the db_debitor even when the call throws. The catch sits
            // inside the block, so logging happens before disposal. An exception from the
            // db_debitor constructor is outside the try and reaches the caller.
            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_all_debitor(status, OrderBY, da);
                }
                catch (Exception ex)
                {
                  
                    // The second argument turns the current time into a name-safe token: slashes
                    // and spaces become underscores and colons are dropped, so a time part
                    // 14:07:09 becomes 140709. Separators other than these three, which some
                    // cultures print, are kept as they are.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_all_debitor (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// Same wrap as get_all_debitor: status and OrderBY are passed through unchanged, and an
        /// error gives an empty table.
        /// </summary>
        public static DataTable get_all_debitor_with_balance(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_all_debitor_with_balance(status, OrderBY, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_all_debitor_with_balance (#get_all_debitor_with_balance)", ex, "");
                }
            }

            return _mytab;
        }

        public static DataTable get_all_debitor_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_all_debitor_templates(status, OrderBY, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_all_debitor_templates (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// Takes a db_conn instead of an adapter, and columns is forwarded as given. If the call
        /// throws, the list created below is returned empty.
        /// </summary>
        public static List<debitor_F5_search> get_all_debitor_for_F5_search(db_conn conn, List<string> columns)
        {
            List<debitor_F5_search> _list = new List<debitor_F5_search>();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _list = dbobj.get_all_debitor_for_F5_search(conn, columns);
                }
                catch (Exception ex)
                {
                  
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_all_products_for_F5_search (#db_call)", ex, "");
                }
            }

            return _list;
        }
     

        public static DataTable get_debitor_by_debitor_no(string debitor_no, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_by_debitor_no(debitor_no, da);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_by_debitor_no (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        public static DataTable get_debitor_by_no(string no, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_by_no(no, da);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_by_debitor_no (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// noList is passed through as it is; nothing here checks it for null or emptiness.
        /// </summary>
        public static DataTable get_debitor_by_no_list(List<string> noList, SqlDataAdapter da)
        {

            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_by_no_list(noList, da);
                }
                catch (Exception ex)
                {
                    
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_by_no_list (#db_call)", ex, "");
                }
            }

            return _mytab;
        }



        /// <summary>
        /// false is returned both when db_debitor reports no match and when the query throws, so
        /// only the error log tells the two apart.
        /// </summary>
        public static bool debitors_exist_with_debitor_group(Int16 debitor_group, SqlDataAdapter da)
        {
            bool _exist = false;

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _exist = dbobj.debitors_exist_with_debitor_group(debitor_group, da);
                }
                catch (Exception ex)
                {
                 
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_by_debitor_no (#db_call)", ex, "");
                }
            }

            return _exist;
        }

        /// <summary>
        /// If the call throws, the empty starting string is returned.
        /// </summary>
        public static string get_debitor_name(string debitor_no, SqlDataAdapter da)
        {
            String _name = "";

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _name = dbobj.get_debitor_name(debitor_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_by_debitor_no (#db_call)", ex, "");
                }
            }

            return _name;
        }

        /// <summary>
        /// The overload without a date or currency calls the matching db_debitor overload with only
        /// the adapter.
        /// </summary>
        public static DataTable get_debitor_saldo_list(System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_saldo_list(da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_saldo_list (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// _toDate and currency are forwarded unchanged; nothing here checks the date or the
        /// currency code.
        /// </summary>
        public static DataTable get_debitor_saldo_list(DateTime _toDate, string currency, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_saldo_list(_toDate, currency, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_saldo_list (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// _from, _to, group_no and group_name are passed through as given; nothing here checks
        /// that _from is not after _to.
        /// </summary>
        public static DataTable get_debitor_turnover_list(DateTime _from, DateTime _to, string group_no, string group_name, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_turnover_list(_from, _to, group_no, group_name, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_turnover_list (#db_call)", ex, "");
                }
            }

            return _mytab;
        }

        /// <summary>
        /// The same rows; with ActiveOnly only the active debtors, and with SelectTop above 0 only
        /// the first SelectTop of them.
        /// </summary>
        public static DataTable get_debitor_overdue_items(string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, bool ActiveOnly, System.Data.SqlClient.SqlDataAdapter da, decimal SelectTop)
        {
            // If the inner overload fails, it has already logged the error, and active_top
            // receives the empty table it returns, which has no columns.
            return db_sql.active_top(get_debitor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, da), ActiveOnly, SelectTop);
        }

        public static DataTable get_debitor_overdue_items(string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_overdue_items (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// Headers and lines are separate queries with identical arguments, and each fails on its
        /// own. A caller can therefore get headers with an empty lines table, or the reverse.
        /// </summary>
        public static DataTable get_deb_sales_specifics_headers(string debtor_no, System.DateTime from_date, System.DateTime to_date, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_deb_sales_specifics_headers(debtor_no, from_date, to_date, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_deb_sales_specifics (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        public static DataTable get_deb_sales_specifics_lines(string debtor_no, System.DateTime from_date, System.DateTime to_date, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_deb_sales_specifics_lines(debtor_no, from_date, to_date, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_deb_sales_specifics (#db_call)", ex, "");
                }
            }

            return _mytab;
        }


        /// <summary>
        /// One table covers all debitors in debitor_list for the date range. An empty list is
        /// forwarded as is.
        /// </summary>
        /// <summary>
        /// As below, sorted by OrderBy (a sort expression) and, unless DebShowAll, without the
        /// debitors whose total for the period is zero.
        /// </summary>
        public static DataTable get_debs_monthly_sales(List<string> debitor_list, System.DateTime from_date, System.DateTime to_date, string OrderBy, bool DebShowAll, SqlDataAdapter da)
        {
            // The inner overload logs its own failures, and in that case it returns an empty table
            // with no columns.
            DataTable _mytab = get_debs_monthly_sales(debitor_list, from_date, to_date, da);
            // The Columns.Contains check keeps Select from throwing on a missing month_total
            // column, which is exactly the case for the empty table returned after a failure.
            if (!DebShowAll && _mytab.Columns.Contains("month_total"))
            {
                // Select returns a separate array of matching rows, so removing them while looping
                // over that array leaves the enumeration intact, which looping over Rows would
                // not. With month_total values 0, 250 and 0, two rows are removed and one remains.
                foreach (DataRow row in _mytab.Select("month_total = 0"))
                    _mytab.Rows.Remove(row);
                // Marks the remaining rows as unchanged, so the trimmed table carries no pending
                // row state.
                _mytab.AcceptChanges();
            }
            // Sorting runs after the filter. It also runs when DebShowAll is true or when the
            // column is missing.
            return db_sql.sorted(_mytab, OrderBy);
        }

        public static DataTable get_debs_monthly_sales(List<string> debitor_list, System.DateTime from_date, System.DateTime to_date, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debs_monthly_sales(debitor_list, from_date, to_date, da);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debs_monthly_sales (#db_call)", ex, "");
                }
            }

            return _mytab;
        }



        /// <summary>
        /// The adapter and the connection are both forwarded. false is returned both when
        /// db_debitor returns false and when it throws.
        /// </summary>
        public static bool upd_debitor_mobil_id(int id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;
            using (db_debitor db = new db_debitor())
            {
                try
                {
                    b = db.upd_debitor_mobil_id(id, mobil_id, da, cn);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs upd_debitor_mobil_id (#db_call)", ex, "");
                }
            }
            return b;
        }

        /// <summary>
        /// Takes no adapter or connection. Any exception turns into false plus a log entry.
        /// </summary>
        public static bool clear_all_debitor_mobil_id()
        {
            bool b = false;
            using (db_debitor db = new db_debitor())
            {
                try
                {
                    b = db.clear_all_debitor_mobil_id();
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_employees_func.cs clear_all_employee_mobil_id (#db_call)", ex, "");
                }
            }
            return b;
        }


        public static DataTable get_all_debitor_groups(SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_all_debitor_groups(da);
                }
                catch (Exception ex)
                {
                   
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_all_debitor_groups (#db_call)", ex, "");
                }
            }
            return _mytab;
        }


        /// <summary>
        /// The group is an int here, while debitors_exist_with_debitor_group takes an Int16.
        /// </summary>
        public static DataTable get_debitor_group(int group, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_group(group, da);
                }
                catch (Exception ex)
                {
                  
                  
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_group (#db_call)", ex, "");
                }
            }
            return _mytab;
        }

        /// <summary>
        /// Failures are logged. The exception message is also read into a local, and the caller
        /// only sees an empty table.
        /// </summary>
        public static DataTable get_debitor_settings(string deb_no, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_settings(deb_no, da);
                }
                catch (Exception ex)
                {
                   

                    String _err = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_settings (#db_call)", ex, "");
                }
            }
            return _mytab;
        }

        /// <summary>
        /// Same failure handling as get_debitor_settings: an empty table on error, with a
        /// log entry.
        /// </summary>
        /// <summary>
        /// The payment methods of the given company.
        /// </summary>
        public static DataTable get_debitor_indbetal_all(SqlDataAdapter da, int company) =>
            db_sql.fill(da, "DebIndbetal", "SELECT * FROM DebIndbetal WHERE Company = @Company", new SqlParameter("@Company", SqlDbType.Int) { Value = company });

        public static DataTable get_debitor_indbetal_all(SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_indbetal_all(da);
                }
                catch (Exception ex)
                {


                    String _err = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_indbetal_all (#db_call)", ex, "");
                }
            }
            return _mytab;
        }

        /// <summary>
        /// Same failure handling: an empty table on error, with a log entry.
        /// </summary>
        public static DataTable get_debitor_indbetal_by_id(int _id, SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_indbetal_by_id(_id, da);
                }
                catch (Exception ex)
                {


                    String _err = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_indbetal_by_id (#db_call)", ex, "");
                }
            }
            return _mytab;
        }

        /// <summary>
        /// Results come back only through the ref arguments; there is no return value or flag. On
        /// an exception nothing is logged, and each ref argument keeps whatever value it held when
        /// the exception was thrown. Callers should set defaults before the call.
        /// </summary>
        public static void get_payment_method_values(int _paymentMethodId, ref string _paytype, ref int _antalDebKonto, ref int _antalFaktura, ref int _antalMax, ref string _creditorNo, SqlDataAdapter da)
        {
            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    dbobj.get_payment_method_values(_paymentMethodId, ref _paytype, ref _antalDebKonto, ref _antalFaktura, ref _antalMax, ref _creditorNo, da);
                }
                catch (Exception ex)
                {
                    String _err = ex.Message;
                }
            }
           
        }

        /// <summary>
        /// An empty table is returned on error, with a log entry.
        /// </summary>
        public static DataTable get_debitor_delivery_all(SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_delivery_all(da);
                }
                catch (Exception ex)
                {


                    String _err = ex.Message;
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_delivery_all (#db_call)", ex, "");
                }
            }
            return _mytab;
        }

        /// <summary>
        /// debitor_no is forwarded unchanged; an error gives an empty table and a log entry.
        /// </summary>
        public static DataTable get_debitor_RenteRykkerHist_by_no(string debitor_no, System.Data.SqlClient.SqlDataAdapter da)
        {
            DataTable _mytab = new DataTable();

            using (db_debitor dbobj = new db_debitor())
            {
                try
                {
                    _mytab = dbobj.get_debitor_RenteRykkerHist_by_no(debitor_no, da);
                }
                catch (Exception ex)
                {
                  
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs get_debitor_RenteRykkerHist_by_no (#db_call)", ex, "");
                }
            }

            return _mytab;
        }



        /// <summary>
        /// status is an int passed through as it is; nothing here limits it to particular values.
        /// false covers both a false result from db_debitor and a thrown exception.
        /// </summary>
        public static bool upd_debitor_active_status(int id, int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool b = false;
            using (db_debitor db = new db_debitor())
            {
                try
                {
                    b = db.upd_debitor_active_status(id, status, da, cn);
                }
                catch (Exception ex)
                {

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_func.cs upd_debitor_active_status (#db_call)", ex, "");
                }
            }
            return b;
        }


    }
}
