/*
 * Exposes static wrappers over db_currency for listing all currencies, fetching one currency by
 * code, and reading a currency's rate and maximum rounding amount. Each method builds a fresh
 * db_currency, forwards the caller's SqlDataAdapter and disposes the instance when the using block
 * ends. Exceptions from the query are logged via Log_files.Error_log_email under a tag naming the
 * method and then swallowed. The caller then gets an empty DataTable or a decimal 0 in place of a
 * result.
 */
using System;
using System.Data;using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_currency_func
    {
        /// <summary>
        /// Has no fields to initialise; every method in the class is static.
        /// </summary>
        public db_currency_func()
        {
        }

        #region get_all_currency
        public static DataTable get_all_currency(SqlDataAdapter da)
        {
            // Returned with no columns or rows when the query throws, so an empty result can mean
            // either no currencies or a logged failure.
            DataTable dt = new DataTable();
            // Only the query call is inside the try; an exception from constructing or disposing
            // db_currency propagates to the caller.
            using (db_currency _nou = new db_currency())
            {
                try
                {
                    dt = _nou.get_all_currency(da);
                }
                catch (Exception ex)
                {
                    // The timestamp argument is built the same way in every method here:
                    // culture-formatted DateTime.Now with slashes and spaces as underscores and
                    // colons dropped.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_currency_func.cs get_all_currency (#db_call)", ex, "");
                }
            }
            return dt;
        }
        #endregion get_all_currency

        #region get_currency_by_code
        public static DataTable get_currency_by_code(string currency, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_currency _nou = new db_currency())
            {
                try
                {
                    // The currency code is forwarded exactly as received; this method does no
                    // trimming, case change or null check on it.
                    dt = _nou.get_currency_by_code(currency, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_currency_func.cs get_currency_by_code(string currency) (#db_call)", ex, "");
                }
            }
            return dt;
        }
        #endregion get_currency_by_code

        #region get_currency_rate
        /// <summary>
        /// returns current rate für currency
        /// </summary>
        /// <param name="currency">currency (NOK)</param>
        public static decimal get_currency_rate(string currency, SqlDataAdapter da)
        {
            // A thrown lookup leaves this at 0, so a result of 0 can mean either a stored zero
            // rate or a failure that was only logged.
            decimal rate = 0;
            using (db_currency _nou = new db_currency())
            {
                try
                {
                    rate = _nou.get_currency_rate(currency, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_currency_func.cs get_currency_rate(string _valuta) (#db_call)", ex, "");
                }
            }
            return rate;
        }
        #endregion  get_currency_rate


        #region get_currency_max_round_amount
        /// <summary>
        /// returns max round amount für currency
        /// </summary>
        /// <param name="currency">currency (NOK)</param>
        public static decimal get_currency_max_round_amount(string currency, SqlDataAdapter da)
        {
            // Same fallback as the rate: 0 is returned when the query throws, and callers cannot
            // tell that from a stored zero amount.
            decimal amount = 0;
            using (db_currency _nou = new db_currency())
            {
                try
                {
                    amount = _nou.get_currency_max_round_amount(currency, da);
                }
                catch (Exception ex)
                {
                    // The tag names the method with a _valuta parameter; the actual parameter here
                    // is currency.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_currency_func.cs get_currency_max_round_amount(string _valuta) (#db_call)", ex, "");
                }
            }
            return amount;
        }
        #endregion  get_currency_max_round_amount

    }
}
