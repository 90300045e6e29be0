/*
 * Supplier lookups that return a result instead of throwing. Most methods create a db_creditor in
 * a using block and pass the caller's adapter through to it. On an exception they log the
 * exception, a timestamp and a location tag through Log_files.Error_log_email, then return the
 * value they started with. All queries are limited to GlobalVar.ActiveId, except the company
 * overload of get_all_creditor, which takes the company as a parameter. The F5 search reads with
 * its own SqlCommand on conn.cn, and two overloads build on others: get_creditor filters its rows
 * by status in memory, and get_creditor_overdue_items passes its table to db_sql.active_top.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers over db_creditor. On any error they log it by email and return a default
    /// result instead of throwing.
    /// </summary>
    public class db_creditor_func
    {
        /// <summary>
        /// Active creditors of the active company for the F5 search, as get_all_debitor_for_F5_search
        /// does for debtors. Search_content joins the named columns, or all fetched ones when none
        /// are named. On failure the list is empty.
        /// </summary>
        public static System.Collections.Generic.List<creditor_F5_search> get_all_creditor_for_F5_search(db_conn conn, System.Collections.Generic.List<string> columns)
        {
            // The list is filled row by row, so if reading fails partway, the rows already added
            // are still returned after the error is logged.
            System.Collections.Generic.List<creditor_F5_search> _list = new System.Collections.Generic.List<creditor_F5_search>();
            try
            {
                // Only these seven columns are selected, with SECVR renamed to secvr. A name in
                // columns that is not among them makes rdr[column] throw, which the catch below
                // handles, and reading stops there.
                string sqlStr = "SELECT KreditorNr, Navn, Adresse1, PostNr, Bynavn, SECVR AS secvr, EANNr FROM [dbo].[Kreditor] WHERE (Company = @Company) AND (is_active = 1)";
                using (SqlCommand cmd = new SqlCommand(sqlStr, conn.cn))
                {
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    // conn.cn must already be open, because ExecuteReader on a closed connection
                    // throws and the method then returns an empty list.
                    using (SqlDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            string search_content = "";
                            // With no named columns, all seven values are joined with single
                            // spaces; with named columns, each value is followed by a space. A
                            // DBNull value becomes empty text in the concatenation. For example,
                            // KreditorNr 100 and Navn Nord with columns KreditorNr and Navn give
                            // "100 Nord ".
                            if (columns == null || columns.Count == 0)
                                search_content = rdr["KreditorNr"] + " " + rdr["Navn"] + " " + rdr["Adresse1"] + " " + rdr["PostNr"] + " " + rdr["Bynavn"] + " " + rdr["secvr"] + " " + rdr["EANNr"];
                            else
                                foreach (string column in columns)
                                    search_content += rdr[column] + " ";

                            // Each display field maps DBNull to an empty string, so no property of
                            // the item is left null.
                            _list.Add(new creditor_F5_search()
                            {
                                KreditorNr = rdr["KreditorNr"] != DBNull.Value ? Convert.ToString(rdr["KreditorNr"]) : "",
                                Navn = rdr["Navn"] != DBNull.Value ? Convert.ToString(rdr["Navn"]) : "",
                                Adresse1 = rdr["Adresse1"] != DBNull.Value ? Convert.ToString(rdr["Adresse1"]) : "",
                                PostNr = rdr["PostNr"] != DBNull.Value ? Convert.ToString(rdr["PostNr"]) : "",
                                Bynavn = rdr["Bynavn"] != DBNull.Value ? Convert.ToString(rdr["Bynavn"]) : "",
                                secvr = rdr["secvr"] != DBNull.Value ? Convert.ToString(rdr["secvr"]) : "",
                                EANNr = rdr["EANNr"] != DBNull.Value ? Convert.ToString(rdr["EANNr"]) : "",
                                Search_content = search_content
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_all_creditor_for_F5_search (#db_call)", ex, "");
            }
            return _list;
        }

        /// <summary>
        /// On failure the error is logged and an empty table with no columns is returned, so
        /// callers cannot tell a failure from no matching rows.
        /// </summary>
        /// <summary>
        /// As get_all_creditor, for the given company instead of the active one.
        /// </summary>
        public static DataTable get_all_creditor(int company, active_status status, string OrderBY, SqlDataAdapter da)
        {
            // This overload has no try/catch, unlike the wrappers below, so an exception from the
            // ORDER BY helper or from Fill reaches the caller.
            DataTable dt = new DataTable("Kreditor");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The status filter and the KreditorNr default order match
            // db_creditor.get_all_creditor, but the sort text is passed to
            // db_debitor.build_order_by, because the helper in db_creditor is private.
            da.SelectCommand.CommandText = "SELECT * FROM Kreditor WHERE Company = @Company"
                + (status == active_status.active ? " AND is_active = 1" : status == active_status.inactive ? " AND is_active = 0" : "")
                + " ORDER BY " + (string.IsNullOrEmpty(OrderBY) ? "KreditorNr" : db_debitor.build_order_by(OrderBY));
            // Company is the only bound parameter, and the parameters were cleared above, so no
            // value from an earlier query on this adapter is sent.
            da.SelectCommand.Parameters.AddWithValue("@Company", company);
            da.Fill(dt);
            return dt;
        }

        public static DataTable get_all_creditor(active_status status, string OrderBY, SqlDataAdapter da)
        {
            // The fallback is a new table with no columns. It is replaced only when the inner call
            // returns, so after an exception the caller gets this empty table.
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    temp_dt = d.get_all_creditor(status, OrderBY, da);
                }
                catch (Exception ex)
                {

                    // The timestamp is made filename-friendly by replacing slashes and spaces with
                    // underscores and removing colons. The result still depends on the current
                    // culture's date format.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_all_creditor() (#db_creditor_func)", ex, "");
                }
            }
            return temp_dt;
        }

        public static DataTable get_all_creditor_with_balance(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    // The computed KreSaldo, ForfaldenKreSaldo and SidsteBevaegelse columns exist
                    // only on success. After an error the returned table has none of them, so a
                    // lookup of those columns by name fails in the caller.
                    temp_dt = d.get_all_creditor_with_balance(status, OrderBY, da);
                }
                catch (Exception ex)
                {

                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_all_creditor_with_balance() (#db_creditor_func)", ex, "");
                }
            }
            return temp_dt;
        }


        public static DataTable get_all_creditor_templates(active_status status, string OrderBY, SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    temp_dt = d.get_all_creditor_templates(status, OrderBY, da);
                }
                catch (Exception ex)
                {
                    // This tag ends in (#db_call), as do the tags of the F5 search, get_creditor,
                    // get_creditor_overdue_items and upd_creditor_active_status. Most other
                    // methods here use (#db_creditor_func), which matters when searching the error
                    // log.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_all_creditor_templates (#db_call)", ex, "");
                }
            }
            return temp_dt;
        }

        /// <summary>
        /// Returns true after a failure, which reads as "group used", so a caller leaves the
        /// group alone after an error.
        /// </summary>
        public static bool is_creditorgroup_used(Int16 _GrpNr, SqlDataAdapter da)
        {
            bool result = false;
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    result = d.is_creditorgroup_used(_GrpNr, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs is_creditorgroup_used() (#db_creditor_func)", ex, "");
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Looks up by supplier number first. Only when that finds nothing and Check_VAT is set
        /// does it try the same text as a VAT number. The non-short-circuit &amp; evaluates both
        /// sides, which is harmless here because both are plain values.
        /// </summary>
        public static DataTable get_creditor(string no, bool Check_VAT, SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    // get_creditor_by_no sends a null no as an empty string. If that finds nothing
                    // and Check_VAT is set, get_creditor_by_VAT_no calls ToLower on null and
                    // throws, and the empty result of the first lookup is then returned after
                    // logging. Both lookups use the same adapter, and each clears its parameters
                    // first, so the VAT query does not see @KreditorNr.
                    temp_dt = d.get_creditor_by_no(no, da);
                    if (temp_dt.Rows.Count == 0 & Check_VAT)
                        temp_dt = d.get_creditor_by_VAT_no(no, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_creditor (#db_call)", ex, "");
                }
            }
            return temp_dt;
        }
        /// <summary>
        /// As get_creditor, keeping only the rows of the given status (is_active: 1 active, 0 inactive; both keeps all).
        /// </summary>
        public static DataTable get_creditor(string no, bool Check_VAT, active_status status, SqlDataAdapter da)
        {
            // Any failure inside get_creditor is already logged there, and its fallback table has
            // no rows, so the filter below then has nothing to remove.
            DataTable temp_dt = get_creditor(no, Check_VAT, da);
            if (status == active_status.active || status == active_status.inactive)
            {
                string want = status == active_status.active ? "1" : "0";
                // Select() returns the rows as a separate array, so rows can be removed from
                // temp_dt.Rows inside this loop. A foreach over Rows itself would throw when a row
                // is removed.
                foreach (DataRow dr in temp_dt.Select())
                    if (Convert.ToString(dr["is_active"]) != want) temp_dt.Rows.Remove(dr);
            }
            return temp_dt;
        }
        public static DataTable get_creditor_by_no(string _kreditornr, SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    temp_dt = d.get_creditor_by_no(_kreditornr, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_creditor_by_no() (#db_creditor_func)", ex, "");
                }
            }
            return temp_dt;
        }

        public static DataTable get_creditor_group(int group, SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    temp_dt = d.get_creditor_group(group, da);
                }
                catch (Exception ex)
                {
                    // This tag spells the file name as db_kreditor_func.cs, so a log search for
                    // this method needs that spelling.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_kreditor_func.cs get_creditor_group (#db_creditor_func)", ex, "");
                }
            }
            return temp_dt;
        }

        public static DataTable get_all_creditor_groups(SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    temp_dt = d.get_all_creditor_groups(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_all_creditor_groups (#get_all_creditor_groups)", ex, "");
                }
            }
            return temp_dt;
        }

        public static DataTable get_bank_creditors(SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    // A supplier appears here only when it has open Krepost items whose total
                    // BelobVAL is below zero. An empty result can mean there are no such suppliers
                    // or that an error was logged.
                    temp_dt = d.get_bank_creditors(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_bank_creditors() (#db_creditor_func)", ex, "");
                }
            }
            return temp_dt;
        }

        /// <summary>
        /// The same rows; with ActiveOnly only the active creditors, and with SelectTop above 0 only
        /// the first SelectTop of them.
        /// </summary>
        public static DataTable get_creditor_overdue_items(string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, bool ActiveOnly, System.Data.SqlClient.SqlDataAdapter da, decimal SelectTop)
        {
            // The inner overload already catches and logs errors, so db_sql.active_top receives
            // whatever table it returns, including the empty fallback.
            return db_sql.active_top(get_creditor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, da), ActiveOnly, SelectTop);
        }

        public static DataTable get_creditor_overdue_items(string sel_product_from, string sel_product_to, string sel_product_group_from, string sel_product_group_to, SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    // An empty bound leaves that side of its range open. For example, four empty
                    // strings list every supplier of the active company, ordered by number.
                    temp_dt = d.get_creditor_overdue_items(sel_product_from, sel_product_to, sel_product_group_from, sel_product_group_to, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_creditor_overdue_items (#db_call)", ex, "");
                }
            }
            return temp_dt;
        }

        public static DataTable get_bank_creditorsLines(SqlDataAdapter da)
        {
            DataTable temp_dt = new DataTable();
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    // Rows come back ordered by KontoNr, then Forfaldsdato, then BilagsNr, so each
                    // supplier's open items are adjacent and can be handled in one pass.
                    temp_dt = d.get_bank_creditorsLines(da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs get_bank_creditorsLines() (#db_creditor_func)", ex, "");
                }
            }
            return temp_dt;
        }

        /// <summary>
        /// Returns false both when the update fails inside db_creditor and when an error occurs
        /// here. Only errors caught here are logged.
        /// </summary>
        public static bool upd_creditor_active_status(int id, int status, SqlDataAdapter da, SqlConnection cn)
        {
            bool result = false;
            using (db_creditor d = new db_creditor())
            {
                try
                {
                    // db_creditor catches SQL execution errors itself and returns false without
                    // logging. Only errors raised before execution reach the catch here, such as a
                    // null cn throwing at CreateCommand.
                    result = d.upd_creditor_active_status(id, status, da, cn);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_creditor_func.cs upd_creditor_active_status (#db_call)", ex, "");

                }
            }
            return result;
        }

    }
}
