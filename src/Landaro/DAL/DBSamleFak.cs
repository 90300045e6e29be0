/*
 * Reads invoice headers for the active company (GlobalVar.ActiveId) from FAKHVD_TMP, or FAKHVD
 * joined with Debitor, into DataTables, and merges one header's FAKLIN_TMP lines into another
 * header. Every query method reuses the one SqlDataAdapter set up in the constructor: it clears
 * the select command's parameters, builds new command text and fills a fresh table, so calls on
 * one instance must not overlap. move_faklin runs its update and delete batch on its own command,
 * either inside GlobalVar.Transaction or inside a transaction it opens itself. The static
 * DBSamleFakFunc wrappers create a new DBSamleFak for each call, dispose it, and log any exception
 * instead of passing it on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    public class DBSamleFak : IDisposable
    {
        /// <summary>
        /// Both fields are passed by ref to DB_ToolBox.Open_DBConnection, and the query methods use
        /// da.SelectCommand with no null check, so they rely on that call leaving da with a select
        /// command.
        /// </summary>
        SqlConnection cn;
        SqlDataAdapter da;
        /// <summary>
        /// Used only to open the adapter; every query method overwrites CommandText before filling.
        /// </summary>
        private string defaultSQL = "SELECT * FROM FAKHVD_TMP";

        public DBSamleFak()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBSamleFak.cs DBSamleFak");
        }

        /// <summary>
        /// Returns one row per FakKundeNr in FAKHVD_TMP that has more than count_bigger_than
        /// matching rows, joined to Debitor on DebitorNr and ordered by Debitor.Navn. The HAVING
        /// count is taken after the WHERE filter, so with single_line_invoice false only rows with
        /// is_not_detail_invoice = 0 are counted. For example, count_bigger_than = 1 keeps debitors
        /// with two or more counted rows, and 0 keeps any debitor with at least one.
        /// </summary>
        public DataTable get_fak_tmp_debitors(int count_bigger_than, bool single_line_invoice)
        {
            DataTable dt = new DataTable("debitor");

            // Clearing is needed because the adapter is shared between calls, so parameters left
            // from an earlier query on this instance would otherwise still be attached.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT grouped.FakKundeNr, Debitor.Navn, Debitor.id FROM FAKHVD_TMP AS grouped" +
                " INNER JOIN Debitor ON grouped.FakKundeNr = Debitor.DebitorNr" +
                " WHERE (grouped.Company = " + GlobalVar.ActiveId + ") AND (Debitor.Company = " + GlobalVar.ActiveId + ") ";
            // When single_line_invoice is true this clause is left out, and rows of both
            // is_not_detail_invoice values are grouped and counted.
            if (!single_line_invoice) sql += "AND is_not_detail_invoice = 0 ";
            sql += "GROUP BY grouped.FakKundeNr, Debitor.Navn, Debitor.id" +
                " HAVING (COUNT(grouped.FakKundeNr) > " + count_bigger_than + ")" +
                " ORDER BY Debitor.Navn";
            da.SelectCommand.CommandText = sql;

            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same grouping, filter and ordering as get_fak_tmp_debitors, but it reads FAKHVD instead
        /// of FAKHVD_TMP.
        /// </summary>
        public DataTable get_fak_debitors(int count_bigger_than, bool single_line_invoice)
        {
            DataTable dt = new DataTable("debitor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT grouped.FakKundeNr, Debitor.Navn, Debitor.id FROM FAKHVD AS grouped" +
                " INNER JOIN Debitor ON grouped.FakKundeNr = Debitor.DebitorNr" +
                " WHERE (grouped.Company = " + GlobalVar.ActiveId + ") AND (Debitor.Company = " + GlobalVar.ActiveId + ") ";
            if (!single_line_invoice) sql += "AND is_not_detail_invoice = 0 ";
            sql += "GROUP BY grouped.FakKundeNr, Debitor.Navn, Debitor.id" +
                " HAVING (COUNT(grouped.FakKundeNr) > " + count_bigger_than + ")" +
                " ORDER BY Debitor.Navn";
            da.SelectCommand.CommandText = sql;

            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns FAKHVD_TMP rows with is_not_detail_invoice = 0 that are either unlocked or
        /// locked by the current user. A null or empty deb_no adds no FakKundeNr filter and returns
        /// such rows for every debitor of the company.
        /// </summary>
        public DataTable get_deb_invoice_list(string deb_no)
        {
            DataTable dt = new DataTable("debitor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT * FROM FAKHVD_TMP" +
                    " WHERE (Company = " + GlobalVar.ActiveId + ") AND is_not_detail_invoice = 0 AND ((Locked = 0 " +
                    ") OR (Locked = 1 AND LockedBy = @CurrentUserId)) ";
            // The user id is sent as a string, so the comparison with LockedBy follows the
            // server's conversion rules for the column type.
            da.SelectCommand.Parameters.AddWithValue("@CurrentUserId", Convert.ToString(GlobalVar._CurrentUserId));
            if (!string.IsNullOrEmpty(deb_no))
            {
                sql += "AND (FakKundeNr = @FakKundeNr) ";
                da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", deb_no);
            }
            da.SelectCommand.CommandText = sql;

            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Returns the other FAKHVD_TMP rows of one debitor, leaving out the row whose id equals
        /// exclude_id, limited to the statuses listed in dt_ordre_status. This method reads each
        /// status from the column "ID", while the other status filters read "Value". A null deb_no
        /// or exclude_id is sent as an empty string.
        /// </summary>
        public DataTable get_deb_sub_invoice_list(string deb_no, string exclude_id, DataTable dt_ordre_status)
        {
            DataTable dt = new DataTable("sub_invoices");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT * FROM FAKHVD_TMP" +
                    " WHERE " +
                    "(Company = " + GlobalVar.ActiveId + ") AND " +
                    "(FakKundeNr = @FakKundeNr) AND " +
                    "(id <> @ExcludeId) " +
                    " AND is_not_detail_invoice = 0 ";
            da.SelectCommand.Parameters.AddWithValue("@FakKundeNr", deb_no ?? "");
            da.SelectCommand.Parameters.AddWithValue("@ExcludeId", exclude_id ?? "");

            // With two status rows whose IDs are 3 and 5, the clause becomes "AND (OrdreStatus_id
            // = @status0 OR OrdreStatus_id = @status1 )" with the values 3 and 5. The parentheses
            // keep the ORs from binding with the surrounding ANDs.
            if (dt_ordre_status.Rows.Count != 0)
            {
                sql += "AND (";
                // one_loop stays true only until the first term is written, so "OR " goes between
                // terms and never before the first one.
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_ordre_status.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "OrdreStatus_id = @status" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@status" + n, dr["ID"]);
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND OrdreStatus_id = -1 ";

            da.SelectCommand.CommandText = sql;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// ANDs three groups together: statuses from dt_ordre_status "Value", debitors from
        /// dt_debitor "Value" converted to string, and row ids. None of the three arguments may be
        /// null, because each is read through Rows.Count or Count.
        /// </summary>
        public DataTable get_invoices_on_deb_status(DataTable dt_ordre_status, DataTable dt_debitor, List<int> ids)
        {
            DataTable dt = new DataTable("debitor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT * FROM FAKHVD_TMP" +
                    " WHERE (Company = " + GlobalVar.ActiveId + ") ";
            if (dt_ordre_status.Rows.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_ordre_status.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "OrdreStatus_id = @status" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@status" + n, dr["Value"]);
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND OrdreStatus_id = -1 ";

            // The counter n starts again at 0 here, but the @deb prefix keeps these names apart
            // from the @status parameters.
            if (dt_debitor.Rows.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_debitor.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "FakKundeNr = @deb" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@deb" + n, Convert.ToString(dr["Value"]));
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND FakKundeNr = '' ";

            // Unlike the other two groups, an empty ids list adds no condition at all, so every id
            // that passes the status and debitor filters is returned. The ids are written into the
            // text as quoted literals, not as parameters.
            if (ids.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                foreach (int nr in ids)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "id = '" + nr + "' ";
                }
                sql +=
                    ")";
            }

            da.SelectCommand.CommandText = sql;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same filters as get_invoices_on_deb_status, plus BilagsDato equal to _bogforDate.
        /// </summary>
        public DataTable get_invoices_on_deb_status_ids_and_date(DataTable dt_ordre_status, DataTable dt_debitor, List<int> ids, DateTime _bogforDate)
        {
            DataTable dt = new DataTable("debitor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT * FROM FAKHVD_TMP" +
                    " WHERE (Company = " + GlobalVar.ActiveId + ") " +
                    "AND (BilagsDato=@BilagsDato) ";
            if (dt_ordre_status.Rows.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_ordre_status.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "OrdreStatus_id = @status" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@status" + n, dr["Value"]);
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND OrdreStatus_id = -1 ";

            if (dt_debitor.Rows.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_debitor.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "FakKundeNr = @deb" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@deb" + n, Convert.ToString(dr["Value"]));
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND FakKundeNr = '' ";

            if (ids.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                foreach (int nr in ids)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "id = '" + nr + "' ";
                }
                sql +=
                    ")";
            }

            // The parameter is typed SqlDbType.Date, so only the date part of _bogforDate is sent.
            // Adding it after the loops is fine because parameters are matched by name, and Clear
            // above guarantees no earlier @BilagsDato is present.
            da.SelectCommand.Parameters.Add("@BilagsDato", SqlDbType.Date).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@BilagsDato"].Value = _bogforDate;

            da.SelectCommand.CommandText = sql;
            da.Fill(dt);
            return dt;
        }

        /// <summary>
        /// Same as get_invoices_on_deb_status_ids_and_date, except that the comparison is strictly
        /// earlier: a row dated the day before _bogforDate is returned, one dated on that day is
        /// not.
        /// </summary>
        public DataTable get_invoices_on_deb_status_ids_and_date_before(DataTable dt_ordre_status, DataTable dt_debitor, List<int> ids, DateTime _bogforDate)
        {
            DataTable dt = new DataTable("debitor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql =
                "SELECT * FROM FAKHVD_TMP" +
                    " WHERE (Company = " + GlobalVar.ActiveId + ") " +
                    "AND (BilagsDato<@BilagsDato) ";
            if (dt_ordre_status.Rows.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_ordre_status.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "OrdreStatus_id = @status" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@status" + n, dr["Value"]);
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND OrdreStatus_id = -1 ";

            if (dt_debitor.Rows.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                int n = 0;
                foreach (DataRow dr in dt_debitor.Rows)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "FakKundeNr = @deb" + n + " ";
                    da.SelectCommand.Parameters.AddWithValue("@deb" + n, Convert.ToString(dr["Value"]));
                    n++;
                }
                sql +=
                    ")";
            }
            else
                sql +=
                    "AND FakKundeNr = '' ";

            if (ids.Count != 0)
            {
                sql += "AND (";
                bool one_loop = true;
                foreach (int nr in ids)
                {
                    if (!one_loop) sql += "OR ";
                    else one_loop = false;

                    sql +=
                        "id = '" + nr + "' ";
                }
                sql +=
                    ")";
            }

            da.SelectCommand.Parameters.Add("@BilagsDato", SqlDbType.Date).Direction = ParameterDirection.Input;
            da.SelectCommand.Parameters["@BilagsDato"].Value = _bogforDate;

            da.SelectCommand.CommandText = sql;
            da.Fill(dt);
            return dt;
        }

        public void move_faklin(int main_annex_no, int sub_FakHvd_id, int main_FakHvd_id, int line_no)
        {
            clsConnectSqlServer sql = new clsConnectSqlServer();
            SqlCommand sqlComm = new SqlCommand();
            string sql_string =
                "UPDATE [dbo].[FAKLIN_TMP]" +
                    " SET [BilagsNr] = " + main_annex_no +
                    ", [FakHvd_id] = " + main_FakHvd_id +
                    ", [LinieNr] = " + line_no +
                    " WHERE Company = " + GlobalVar.ActiveId +
                    " AND FakHvd_id = " + sub_FakHvd_id + "; " +
                "UPDATE [dbo].[FAKLIN_TMP]" +
                    " SET [FAKLIN_TMP].[LinieNr] = s.RowNo" +
                    " FROM  [FAKLIN_TMP] t1" +
                    " INNER JOIN ( SELECT Id, ROW_NUMBER() OVER( ORDER BY [LinieNr]) RowNo FROM [FAKLIN_TMP] WHERE Company = " + GlobalVar.ActiveId + " AND FakHvd_id = " + main_FakHvd_id + ") s ON t1.Id = s.Id; " +
                "DELETE FROM [dbo].[FAKHVD_TMP]" +
                    " WHERE Company = " + GlobalVar.ActiveId +
                    " AND id = " + sub_FakHvd_id + ";";

            // The command is built on the global transaction connection and runs there while
            // GlobalVar.Transaction is active. Otherwise it runs on a fresh clsConnectSqlServer
            // connection inside its own transaction, so any change to how these two are paired
            // has to keep them matched.
            sqlComm = new SqlCommand(sql_string,
                                        GlobalVar.sqlTransactiontrackingConnection,
                                        GlobalVar.Transaction);
            // Stays null unless this method opened its own connection, and that decides below
            // whether it commits and disposes a transaction of its own.
            SqlTransaction own_tran = null;
            try
            {
                // A global transaction whose Connection is null has already been committed or
                // rolled back, so it is treated as absent.
                if (GlobalVar.Transaction == null || GlobalVar.Transaction.Connection == null)
                {
                    sql.connect();
                    sqlComm.Connection = sql.sqlCon;
                    own_tran = sql.sqlCon.BeginTransaction();
                    sqlComm.Transaction = own_tran;
                }
                // If the batch throws, Commit is skipped and the exception goes to the caller.
                // Disposing the uncommitted own_tran in the finally block then rolls back all
                // three statements together. Under GlobalVar.Transaction, committing or rolling
                // back is left to whoever owns that transaction.
                sqlComm.ExecuteNonQuery();
                if (own_tran != null) own_tran.Commit();
            }
            finally
            {
                if (own_tran != null) own_tran.Dispose();
                sqlComm.Dispose();
                // Only the helper's connection is closed here; the global tracking connection is
                // left open.
                if (sql.sqlCon != null) sql.sqlCon.Close();
            }
        }

        /// <summary>
        /// With disposing false, as from the finalizer, neither field is touched, since managed
        /// objects may already have been finalized by then.
        /// </summary>
        protected void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (da != null) da.Dispose();
                cn.Close();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DBSamleFak()
        {
            Dispose(false);
        }
    }

    /// <summary>
    /// Each wrapper returns a new, empty DataTable when the query throws, so callers get an empty
    /// result, never null, and cannot tell a failure apart from no matches.
    /// </summary>
    public class DBSamleFakFunc
    {
        public static DataTable get_fak_tmp_debitors(int count_bigger_than, bool single_line_invoice)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_fak_tmp_debitors(count_bigger_than, single_line_invoice);
                }
                catch (Exception ex)
                {
                    // The time stamp is DateTime.Now.ToString() with "/", spaces and ":" replaced
                    // or removed, so its exact form depends on the current culture.
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_fak_tmp_debitors (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable get_fak_debitors(int count_bigger_than, bool single_line_invoice)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_fak_debitors(count_bigger_than, single_line_invoice);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_fak_debitors (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable get_deb_invoice_list(string deb_no)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_deb_invoice_list(deb_no);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_deb_invoice_list (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable get_deb_sub_invoice_list(string deb_no, string exclude_id, DataTable dt_ordre_status)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_deb_sub_invoice_list(deb_no, exclude_id, dt_ordre_status);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_deb_sub_invoice_list (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Calls get_invoices_on_deb_status, which is named without the "_ids" suffix on the
        /// instance class.
        /// </summary>
        public static DataTable get_invoices_on_deb_status_ids(DataTable dt_ordre_status, DataTable dt_debitor, List<int> ids)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_invoices_on_deb_status(dt_ordre_status, dt_debitor, ids);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_invoices_on_deb_status_ids (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable get_invoices_on_deb_status_ids_and_date(DataTable dt_ordre_status, DataTable dt_debitor, List<int> ids, DateTime _bogforDate)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_invoices_on_deb_status_ids_and_date(dt_ordre_status, dt_debitor, ids, _bogforDate);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_invoices_on_deb_status_ids (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        public static DataTable get_invoices_on_deb_status_ids_and_date_before(DataTable dt_ordre_status, DataTable dt_debitor, List<int> ids, DateTime _bogforDate)
        {
            DataTable dt = new DataTable();
            using (DBSamleFak Samlefaktura = new DBSamleFak())
            {
                try
                {
                    dt = Samlefaktura.get_invoices_on_deb_status_ids_and_date_before(dt_ordre_status, dt_debitor, ids, _bogforDate);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs get_invoices_on_deb_status_ids (#DBSamleFak)", ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// The exception is logged and not rethrown, so the caller cannot tell from this call
        /// whether the batch was committed or rolled back.
        /// </summary>
        public static void move_faklin(int main_annex_no, int sub_FakHvd_id, int main_FakHvd_id, int line_no)
        {
            using (DBSamleFak Samle_fak = new DBSamleFak())
            {
                try
                {
                    Samle_fak.move_faklin(main_annex_no, sub_FakHvd_id, main_FakHvd_id, line_no);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                        "DBSamleFakFunc.cs move_faklin (#DBSamleFak)", ex, "");
                }
            }
        }
    }
}
