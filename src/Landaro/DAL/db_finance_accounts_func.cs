/*
 * Gives static access to every public query of db_finance_accounts, each taking the caller's
 * SqlDataAdapter and passing its arguments on unchanged. Every method seeds a default result,
 * creates a db_finance_accounts in a using block and calls the matching instance method inside a
 * try. On an exception it sends the exception, a method label and a timestamp string to
 * Log_files.Error_log_email. The instance object holds no state, so wrappers can be called in any
 * order; the only shared thing is the adapter, whose command and parameters each call replaces.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers that create a db_finance_accounts for each call and catch every exception.
    /// On failure most log it and return an empty DataTable or "", so callers cannot tell a failed
    /// query from no data. get_all_finance_accounts and the date-only get_vat_period_records log
    /// and rethrow.
    /// </summary>
    public class db_finance_accounts_func
    {
        public static DataTable get_finance_account(int account_no, SqlDataAdapter da)
        {
            // This fresh table is named "Finanskonti", so after an error code that looks it up
            // by name still finds it.
            DataTable dt = new DataTable("Finanskonti");

            // The using disposes only the db_finance_accounts instance, never da. The caller can
            // therefore pass the same adapter to the next wrapper call.
            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_finance_account(account_no, da);
                }
                catch (Exception ex)
                {
                    // The second argument is DateTime.Now in the current culture's format, with
                    // slashes and spaces turned into underscores and colons removed, so a time
                    // such as 14:05:09 becomes 140509. Date separators other than '/' are kept as
                    // they are.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_finance_account(string KontoNr) (#_db_finance_accounts_func)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// On failure this logs the error and rethrows it.
        /// </summary>
        public static DataTable get_all_finance_accounts(bool with_totaling, bool with_headline, bool with_page_break, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_all_finance_accounts(with_totaling, with_headline, with_page_break, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_all_finance_accounts() (#_db_finance_accounts_func)", ex, "");
                    // A bare throw rethrows the same exception with its original stack trace,
                    // after the log call. The using block still disposes dbConn as the exception
                    // leaves it.
                    throw;
                }
            }

            return dt;
        }

        /// <summary>
        /// Rethrows like get_all_finance_accounts, so callers of this overload need their own
        /// try/catch. The two account-filtered overloads below instead return an empty table.
        /// </summary>
        public static DataTable get_vat_period_records(DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_vat_period_records(FraDato, TilDato, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_vat_period_records(DateTime FraDato, DateTime TilDato) (#_db_finance_accounts_func)", ex, "");
                    throw;
                }
            }

            return dt;
        }
        
        /// <summary>
        /// A failure returns an unnamed table with no columns. Code that expects the TableName
        /// "Finansposter" or the selected columns will find neither, although the row count is zero
        /// as it would be for a period with no postings.
        /// </summary>
        public static DataTable get_vat_period_records(string _kontoInd, string _kontoUd, DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_vat_period_records(_kontoInd, _kontoUd, FraDato, TilDato, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_vat_period_records(string _kontoInd, string _kontoUd, DateTime FraDato, DateTime TilDato) (#_db_finance_accounts_func)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Same fallback as the two-account overload: on error the caller gets an unnamed,
        /// columnless, empty table.
        /// </summary>
        public static DataTable get_vat_period_records(string _konto, DateTime FraDato, DateTime TilDato, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_vat_period_records(_konto, FraDato, TilDato, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_vat_period_records(string _konto, DateTime FraDato, DateTime TilDato) (#_db_finance_accounts_func)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// On failure the result has no columns at all. Code that inspects dt.Columns or reads a
        /// FasteKonti column by name must allow for an empty schema as well as zero rows.
        /// </summary>
        public static DataTable get_faste_konti(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_faste_konti(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_faste_konti (#_db_finance_accounts_func)", ex, "");
                }
            }

            return dt;
        }

        /// <summary>
        /// Returns "" for a failed query, for a company without a FasteKonti row and for an empty
        /// or NULL OvfRes. The caller sees these three cases as the same value.
        /// </summary>
        public static string get_year_result_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_year_result_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_year_result_account (#_db_finance_accounts_func)", ex, "");
                }
            }

            return sNr_return;
        }

        /// <summary>
        /// Gives the same three-way "" result as get_year_result_account, for the Fejlkonto column.
        /// </summary>
        public static string get_error_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_error_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_error_account (#_db_finance_accounts_func)", ex, "");
                }
            }

            return sNr_return;
        }

        /// <summary>
        /// Gives the same "" result on failure as the other account getters; a caller that posts to
        /// this account should check for "" before using it.
        /// </summary>
        public static string get_rounding_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_rounding_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_rounding_account (#_db_finance_accounts_func)", ex, "");
                }
            }

            return sNr_return;
        }

        /// <summary>
        /// This wrapper and the three discount wrappers after it differ only in the instance method
        /// called and the label written to the log.
        /// </summary>
        public static string get_line_discount_sale_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_line_discount_sale_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_line_discount_sale_account (#_db_finance_accounts_func)", ex, "");
                }
            }

            return sNr_return;
        }

        public static string get_bottom_discount_sale_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_bottom_discount_sale_account(da);
                }
                catch (Exception ex)
                {
                    // This label is worded differently from the labels in most other wrappers, so
                    // a log search by label text should allow for both forms.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_accounts_func.cs get_bottom_discount_sale_account (#DBConn)", ex, "");
                }
            }

            return sNr_return;
        }

        public static string get_line_discount_purchase_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_line_discount_purchase_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_line_discount_purchase_account (#_db_finance_accounts_func)", ex, "");
                }
            }

            return sNr_return;
        }

        public static string get_bottom_discount_purchase_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_bottom_discount_purchase_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_accounts_func.cs get_bottom_discount_purchase_account (#DBConn)", ex, "");
                }
            }

            return sNr_return;
        }
        
        /// <summary>
        /// The four inventory wrappers put the method name itself after the # in their log labels.
        /// </summary>
        public static string get_inven_finance_operation_takeoff_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_inven_finance_operation_takeoff_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_accounts_func.cs get_inven_finance_operation_takeoff_account (#get_inven_finance_operation_takeoff_account)", ex, "");
                }
            }

            return sNr_return;
        }

        public static string get_inven_finance_operation_approach_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_inven_finance_operation_approach_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_accounts_func.cs get_inven_finance_operation_approach_account (#get_inven_finance_operation_approach_account)", ex, "");
                }
            }

            return sNr_return;
        }

        public static string get_inven_finance_status_takeoff_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_inven_finance_status_takeoff_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_accounts_func.cs get_inven_finance_status_takeoff_account (#get_inven_finance_status_takeoff_account)", ex, "");
                }
            }

            return sNr_return;
        }

        public static string get_inven_finance_status_approach_account(SqlDataAdapter da)
        {
            string sNr_return = "";

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    sNr_return = dbConn.get_inven_finance_status_approach_account(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_accounts_func.cs get_inven_finance_status_approach_account (#get_inven_finance_status_approach_account)", ex, "");
                }
            }

            return sNr_return;
        }
        
        /// <summary>
        /// On failure this returns an unnamed table with no columns instead of the finance_budget
        /// schema. An empty successful result and a failure both have zero rows, so Rows.Count
        /// alone cannot tell them apart.
        /// </summary>
        public static DataTable get_budget_on_account(DateTime budget_period_from, DateTime budget_period_to, int account_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_finance_accounts dbConn = new db_finance_accounts())
            {
                try
                {
                    dt = dbConn.get_budget_on_account(budget_period_from, budget_period_to, account_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "_db_finance_accounts_func.cs get_budget_on_account() (#_db_finance_accounts_func)", ex, "");
                }
            }

            return dt;
        }
    }
}
