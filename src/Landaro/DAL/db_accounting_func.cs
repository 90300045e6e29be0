/*
 * Static entry points for the account lookups. Each creates a db_accounting inside a using block,
 * passes the caller's adapter and arguments on unchanged, and returns the result. Any exception
 * that reaches this layer goes to Log_files.Error_log_email with a timestamp tag and a label
 * naming the method. The caller then gets the initial value: an empty string for collect accounts,
 * or an empty, unnamed DataTable for rule queries. An empty result also means no match, so callers
 * cannot tell a failure from a miss by the return value alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class db_accounting_func
    {
        #region Get Debitor Collect Account

        /// <summary>
        /// db_accounting already catches its own exceptions and returns the error account. This
        /// catch therefore mainly sees a failure thrown from inside that fallback, and the result
        /// is then an empty string.
        /// </summary>
        public static string get_debtor_collect_account(string _debitornummer, SqlDataAdapter da)
        {
            string _returnValue = "";
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _returnValue = _db.get_debtor_collect_account(_debitornummer, da);
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as text, with '/' and ' ' replaced
                    // by '_' and ':' removed; for example, a time part 12:30:45 becomes 123045.
                    // The exact shape follows the current culture's DateTime format.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_debtor_collect_account(string _debitornummer, SqlDataAdapter da) (#db_accounting_func)", ex, "");
                }
            }
            return _returnValue;
        }

        /// <summary>
        /// An unknown group already resolves to the error account inside db_accounting. An empty
        /// string here therefore comes from a failed fallback or from an empty error account.
        /// </summary>
        public static string get_debtor_collect_account(Int32 _group_id, SqlDataAdapter da)
        {
            string _returnValue = "";
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _returnValue = _db.get_debtor_collect_account(_group_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_debtor_collect_account(int _group_id, SqlDataAdapter da) (#db_accounting_func)", ex, "");
                }
            }
            return _returnValue;
        }
        #endregion

        #region Get Creditor Collect Account
        /// <summary>
        /// An unknown creditor number reaches the caller as an empty string, the same value a
        /// logged failure gives.
        /// </summary>
        public static string get_creditor_collect_account(string _kreditornummer, SqlDataAdapter da)
        {
            string _returnValue = "";
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _returnValue = _db.get_creditor_collect_account(_kreditornummer, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_creditor_collect_account(string _kreditornummer, SqlDataAdapter da) (#db_accounting_func)", ex, "");
                }
            }
            return _returnValue;
        }

        /// <summary>
        /// Has the same fallback behaviour as the debtor-group wrapper.
        /// </summary>
        public static string get_creditor_collect_account(Int32 _group_id, SqlDataAdapter da)
        {
            string _returnValue = "";
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _returnValue = _db.get_creditor_collect_account(_group_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_creditor_collect_account(int _group_id, SqlDataAdapter da) (#db_accounting_func)", ex, "");
                }
            }
            return _returnValue;
        }
        #endregion

        #region Get Sales Accounting
        /// <summary>
        /// db_accounting does not catch failures in the rule queries, so a bad connection or query
        /// ends up in this catch, and the caller sees an empty table.
        /// </summary>
        public static DataTable get_sales_accounting(SqlDataAdapter da)
        {
            DataTable _dt_all_sales_accounting = new DataTable();
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _dt_all_sales_accounting = _db.get_sales_accounting(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_sales_accounting(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }
            return _dt_all_sales_accounting;
        }

        /// <summary>
        /// The result may hold several overlapping rules, in no fixed order.
        /// </summary>
        public static DataTable get_sales_accounting(Int32 Varegruppe, Int32 Debitorgruppe, SqlDataAdapter da)
        {
            DataTable _dt_all_sales_accounting = new DataTable();
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _dt_all_sales_accounting = _db.get_sales_accounting(Varegruppe, Debitorgruppe, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_sales_accounting(int Varegruppe, int Debitorgruppe, SqlDataAdapter da) (#db_call)", ex, "");
                }
            }
            return _dt_all_sales_accounting;
        }

        /// <summary>
        /// An empty table means either that no rule covers Varegruppe or that the query failed and
        /// was logged.
        /// </summary>
        public static DataTable check_sales_accounting_itemgroup(Int32 Varegruppe, SqlDataAdapter da)
        {
            DataTable _dt_all_sales_accounting = new DataTable();
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _dt_all_sales_accounting = _db.check_sales_accounting_itemgroup(Varegruppe, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs check_sales_accounting_itemgroup(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }
            return _dt_all_sales_accounting;
        }

        #endregion

        #region Get Purch Accounting
        /// <summary>
        /// Uses the same pattern for KONTBUY, and errors show up only through the email log.
        /// </summary>
        public static DataTable get_purch_accounting(SqlDataAdapter da)
        {
            DataTable _dt_all_purch_accounting = new DataTable();
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _dt_all_purch_accounting = _db.get_purch_accounting(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_purch_accounting(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }
            return _dt_all_purch_accounting;
        }

        /// <summary>
        /// The parameter named Debitorgruppe is passed into db_accounting's Kregruppe position, so
        /// it is matched against FraKreditorGruppe to TilKreditorGruppe.
        /// </summary>
        public static DataTable get_purch_accounting(Int32 Varegruppe, Int32 Debitorgruppe, SqlDataAdapter da)
        {
            DataTable _dt_all_purch_accounting = new DataTable();
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _dt_all_purch_accounting = _db.get_purch_accounting(Varegruppe, Debitorgruppe, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs get_purch_accounting(int Varegruppe, int Debitorgruppe, SqlDataAdapter da) (#db_call)", ex, "");
                }
            }
            return _dt_all_purch_accounting;
        }

        /// <summary>
        /// An empty result means either that no purchase rule covers Varegruppe or that the query
        /// failed and was logged.
        /// </summary>
        public static DataTable check_purch_accounting_itemgroup(Int32 Varegruppe, SqlDataAdapter da)
        {
            DataTable _dt_all_purch_accounting = new DataTable();
            using (db_accounting _db = new db_accounting())
            {
                try
                {
                    _dt_all_purch_accounting = _db.check_purch_accounting_itemgroup(Varegruppe, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_accounting_func.cs check_purch_accounting_itemgroup(SqlDataAdapter da) (#db_call)", ex, "");
                }
            }
            return _dt_all_purch_accounting;
        }
        #endregion
    }
}
