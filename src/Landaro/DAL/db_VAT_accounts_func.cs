/*
 * Wraps the VAT-account lookups of db_VAT_accounts in static methods. Each method creates an
 * instance, runs one query with the caller's SqlDataAdapter and disposes the instance when the
 * using block ends. Any exception from the query is logged through Log_files.Error_log_email under
 * a timestamp tag and then swallowed, so the caller receives an empty DataTable instead of an
 * error.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
namespace Landaro.DAL
{
    public class db_VAT_accounts_func
    {
        /// <summary>
        /// The constructor sets up no state; callers use the static methods directly.
        /// </summary>
        public db_VAT_accounts_func() { }
        #region get_all_VAT_accounts

        /// <summary>
        /// Returneaza toate conturile cu vat
        /// </summary>
        public static DataTable get_all_VAT_accounts(SqlDataAdapter da)
        {
            // Starts as a table with no columns or rows, and is returned in that state if the
            // query throws.
            System.Data.DataTable VAT = new System.Data.DataTable();
            using (db_VAT_accounts nou = new db_VAT_accounts())
            {
                try
                {
                    VAT = nou.get_all_VAT_accounts(da);
                }
                catch (Exception ex)
                {
                    // The second argument is DateTime.Now formatted by the current culture, with
                    // slashes and spaces turned into underscores and colons removed, so a time of
                    // 9:05:07 contributes 90507.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_VAT_accounts_func.cs get_all_VAT_accounts (#db_VAT_accounts_func)", ex, "");
                }
            }

            return VAT;
        }
        #endregion get_all_VAT_accounts

        #region get_VAT_account
        /// <summary>
        /// Returneaza datele unui cont de VAT in functie de numar si valuta
        /// </summary>
        /// <param name="nr">Numarul contului de VAT</param>
        /// <param name="valuta">Valuta facturii</param>
        /// <param name="da">SqlDataAdapter</param>
        public static DataTable get_VAT_account(int nr, string valuta, SqlDataAdapter da)
        {
            System.Data.DataTable VAT = new System.Data.DataTable();
            // Construction of db_VAT_accounts sits outside the try, so an exception there reaches
            // the caller unlogged; only the query call is caught.
            using (db_VAT_accounts nou = new db_VAT_accounts())
            {
                try
                {
                    VAT = nou.get_VAT_account(nr, valuta, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_VAT_accounts_func.cs get_VAT_account (#db_VAT_accounts_func)", ex, "");
                }
            }

            // Holds either the query result or the empty table from above, so callers should check
            // the row count rather than expect an exception.
            return VAT;
        }
        #endregion get_VAT_account
    }
}
