/*
 * Resolves the collect account (SamleFinansNr) for debtors and creditors, and fetches the sales
 * (KONTSALE) and purchase (KONTBUY) account rules for the active company. Every method works on a
 * SqlDataAdapter that the caller supplies, clearing its parameters and overwriting its select
 * command before filling, so the adapter's previous command is lost after each call. The
 * collect-account methods go from account number to group row to SamleFinansNr. They fall back to
 * the error account from db_finance_accounts_func when that value is empty, and they log and
 * return the error account on any exception. The rule queries return rows whose inclusive From/To
 * group ranges enclose the given groups.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class db_accounting : IDisposable
    {
        #region Constructors

        public db_accounting()
        {
        }
        #endregion

        #region Debitor Collect Account
        /// <summary>
        /// Looks up the debtor by number, takes Gruppe from the first row, looks up that group and
        /// reads SamleFinansNr from its first row. An unknown debtor number returns an empty string
        /// rather than the error account, because the fallback sits inside the Rows.Count check.
        /// </summary>
        public string get_debtor_collect_account(string _debitornummer, SqlDataAdapter da)
        {
            string returnValue = "";
            DataTable dt_debitors = new DataTable();
            DataTable dt_g_debitors = new DataTable();
            try
            {
                dt_debitors = db_debitor_func.get_debitor_by_debitor_no(_debitornummer, da);

                if (dt_debitors.Rows.Count > 0)
                {
                    // Expects Gruppe to be a non-null int column. Anything else throws, and the
                    // method returns the error account.
                    dt_g_debitors = db_debitor_func.get_debitor_group((int)dt_debitors.Rows[0]["Gruppe"], da);
                    // A missing group row leaves returnValue empty, and a DBNull SamleFinansNr
                    // becomes an empty string through ToString, so both cases end at the error
                    // account below.
                    if (dt_g_debitors.Rows.Count > 0)
                        returnValue = dt_g_debitors.Rows[0]["SamleFinansNr"].ToString();

                    if (String.IsNullOrEmpty(returnValue))
                        returnValue = db_finance_accounts_func.get_error_account(da);
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                // If get_error_account throws here, the exception leaves this method unhandled and
                // reaches the caller.
                return db_finance_accounts_func.get_error_account(da);
            }
        }

        /// <summary>
        /// Works like the number overload but starts from a known group id, so there is no
        /// empty-string case for a missing debtor. An unknown group or an empty SamleFinansNr
        /// yields the error account.
        /// </summary>
        public string get_debtor_collect_account(Int32 _group_id, SqlDataAdapter da)
        {
            string returnValue = "";
            DataTable dt_g_debitors = new DataTable();
            try
            {
                dt_g_debitors = db_debitor_func.get_debitor_group(_group_id, da);
                if (dt_g_debitors.Rows.Count > 0)
                    returnValue = dt_g_debitors.Rows[0]["SamleFinansNr"].ToString();

                if (String.IsNullOrEmpty(returnValue))
                    returnValue = db_finance_accounts_func.get_error_account(da);

                return returnValue;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return db_finance_accounts_func.get_error_account(da);
            }
        }
        #endregion

        #region Accounting Sales

        /// <summary>
        /// Returns every sales rule for the active company, ordered by the lower item-group bound.
        /// An empty table means there are no rules.
        /// </summary>
        public DataTable get_sales_accounting(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTSALE");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTSALE WHERE Company=@Company ORDER BY FraVareGruppe";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId.ToString());
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// A row matches when both groups fall inside its inclusive ranges. For example, Varegruppe
        /// 15 and Debgruppe 2 match a row with FraVareGruppe 10, TilVareGruppe 20, FraDebitorGruppe
        /// 1 and TilDebitorGruppe 5, and Varegruppe 10 or 20 would match as well. Overlapping rules
        /// all come back, and with no ORDER BY their order is not fixed, so a caller that takes
        /// Rows[0] depends on the server's order.
        /// </summary>
        public DataTable get_sales_accounting(Int32 Varegruppe, Int32 Debgruppe, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTSALE");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTSALE WHERE Company=@Company" +
                " AND ((@Varegruppe >= FraVareGruppe) AND (@Varegruppe <= TilVareGruppe) AND " +
                "(@Debgruppe >= FraDebitorGruppe) AND (@Debgruppe <= TilDebitorGruppe )) ";
            // Company and both groups are sent as strings, so AddWithValue types them as NVarChar
            // and the comparisons with the range columns rely on SQL Server's implicit conversion.
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId.ToString());
            da.SelectCommand.Parameters.AddWithValue("@Varegruppe", Varegruppe.ToString());
            da.SelectCommand.Parameters.AddWithValue("@Debgruppe", Debgruppe.ToString());
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Checks only the item-group range and ignores debtor groups. A non-empty result shows
        /// that some sales rule covers the item group.
        /// </summary>
        public DataTable check_sales_accounting_itemgroup(Int32 Varegruppe, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTSALE");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTSALE WHERE Company=@Company" +
                " AND ((@Varegruppe >= FraVareGruppe) AND (@Varegruppe <= TilVareGruppe)) ";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId.ToString());
            da.SelectCommand.Parameters.AddWithValue("@Varegruppe", Varegruppe.ToString());
            da.Fill(dt);

            return dt;
        }
        #endregion

        #region Accounting Purch
        /// <summary>
        /// Purchase counterpart of the sales listing. Here Company is passed as the raw ActiveId
        /// value, not its string form.
        /// </summary>
        public DataTable get_purch_accounting(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTBUY");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTBUY WHERE Company = @Company ORDER BY FraVareGruppe";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Uses the same inclusive range match as the sales version, with creditor groups
        /// (FraKreditorGruppe to TilKreditorGruppe) in place of debtor groups and the values passed
        /// as ints.
        /// </summary>
        public DataTable get_purch_accounting(Int32 Varegruppe, Int32 Kregruppe, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTBUY");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTBUY WHERE Company = @Company" +
                " AND ((@Varegruppe >= FraVareGruppe) AND (@Varegruppe <= TilVareGruppe) AND " +
                "(@Kregruppe >= FraKreditorGruppe) AND (@Kregruppe <= TilKreditorGruppe )) ";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@Varegruppe", Varegruppe);
            da.SelectCommand.Parameters.AddWithValue("@Kregruppe", Kregruppe);
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Checks only the item-group range on KONTBUY, mirroring check_sales_accounting_itemgroup.
        /// </summary>
        public DataTable check_purch_accounting_itemgroup(Int32 Varegruppe, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("KONTBUY");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM KONTBUY WHERE Company = @Company" +
                " AND ((@Varegruppe >= FraVareGruppe) AND (@Varegruppe <= TilVareGruppe)) ";
            da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            da.SelectCommand.Parameters.AddWithValue("@Varegruppe", Varegruppe);
            da.Fill(dt);

            return dt;
        }
        #endregion

        #region Creditor Collect Account
        /// <summary>
        /// Creditor mirror of the debtor-number overload. An unknown creditor number returns an
        /// empty string, and a missing group or an empty SamleFinansNr returns the error account. A
        /// null or non-int Gruppe throws on the cast, and the catch logs it and returns the error
        /// account.
        /// </summary>
        public string get_creditor_collect_account(string _kreditornummer, SqlDataAdapter da)
        {
            string returnValue = "";
            DataTable dt_debitors = new DataTable();
            DataTable dt_g_debitors = new DataTable();
            try
            {
                dt_debitors = db_creditor_func.get_creditor_by_no(_kreditornummer, da);

                if (dt_debitors.Rows.Count > 0)
                {
                    dt_g_debitors = db_creditor_func.get_creditor_group((int)dt_debitors.Rows[0]["Gruppe"], da);
                    if (dt_g_debitors.Rows.Count > 0)
                        returnValue = dt_g_debitors.Rows[0]["SamleFinansNr"].ToString();

                    if (String.IsNullOrEmpty(returnValue))
                        returnValue = db_finance_accounts_func.get_error_account(da);
                }
                return returnValue;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return db_finance_accounts_func.get_error_account(da);
            }
        }

        /// <summary>
        /// Starts from a creditor group id. A missing group or an empty SamleFinansNr falls back to
        /// the error account.
        /// </summary>
        public string get_creditor_collect_account(Int32 _group_id, SqlDataAdapter da)
        {
            string returnValue = "";
            DataTable dt_g_debitors = new DataTable();
            try
            {
                dt_g_debitors = db_creditor_func.get_creditor_group(_group_id, da);
                if (dt_g_debitors.Rows.Count > 0)
                    returnValue = dt_g_debitors.Rows[0]["SamleFinansNr"].ToString();

                if (String.IsNullOrEmpty(returnValue))
                    returnValue = db_finance_accounts_func.get_error_account(da);

                return returnValue;
            }
            catch (Exception ex)
            {
                string error = ex.Message;
                new LogFile(AppDomain.CurrentDomain.BaseDirectory).WriteToErrorFile(ex.ToString());
                return db_finance_accounts_func.get_error_account(da);
            }
        }
        #endregion

        #region Implementation of IDisposable

        /// <summary>
        /// The adapter belongs to the caller, so disposing this object leaves the adapter and its
        /// connection as they were.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
            if (disposing == false)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }

        #endregion
    }
}
