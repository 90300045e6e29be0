/*
 * Static queries and updates for work orders and the tables around them, all built on a small set
 * of private helpers. Each public method builds its SQL text plus a flat list of name/value pairs.
 * Fill, Scalar and Sum run selects through the caller's SqlDataAdapter, and Execute runs commands
 * on the caller's SqlConnection, opening it only when it was closed. AddParameters adds @Company
 * from GlobalVar.ActiveId to every command before the caller's pairs. A query failure is logged
 * and gives an empty table, a null or 0 value, or -1 rows, never an exception. The only text
 * spliced into SQL is names that passed the Column check, table names picked from fixed pairs, TOP
 * counts and generated parameter names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static data access for work orders: the open orders (OPGHVD_TMP / OPGLIN_TMP), the archive
    /// (OPGHVD / OPGLIN), deleted lines (OPGLIN_DEL), what was invoiced from an order (OPGInvoice),
    /// the order's employees (OPGMedarbejder), their planned hours (OPG_employee_work_hours) and the
    /// employees' time lines (Work_task_lines_Temp). Everything is limited to the active company.
    /// Work orders are found by annex type and number (BilagsType, BilagsNr) or by id. Like the
    /// other *_func classes, a failing query is logged and an empty result is returned.
    /// </summary>
    public class db_work_order_func
    {
        #region helpers
        /// <summary>
        /// Identifier pattern (a letter or underscore, then letters, digits or underscores) for
        /// column names that must be spliced into SQL text; dots, spaces, brackets and sort words
        /// all fail it.
        /// </summary>
        private static readonly Regex _column = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");

        /// <summary>
        /// Sends every caught exception to the shared error log, tagged with this file, the failing
        /// method's name and a "#db_call" marker.
        /// </summary>
        private static void Log(string method, Exception ex)
        {
            // The second argument is the current local time as text with slashes and spaces turned
            // into underscores and colons dropped.
            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_work_order_func.cs " + method + " (#db_call)", ex, "");
        }

        /// <summary>Runs the select through the caller's adapter; parameters as name/value pairs.</summary>
        private static DataTable Fill(string method, SqlDataAdapter da, string table, string sql, params object[] nv)
        {
            // The table is created before the try, so the caller gets a named DataTable back even
            // when the query throws.
            DataTable dt = new DataTable(table);
            // Any failure (connection, SQL syntax, type conversion) lands in the catch below, and
            // the caller sees only an empty result.
            try
            {
                // The adapter's SelectCommand is shared by every call that gets this adapter, so
                // the previous call's parameters are cleared before the new text is set.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = sql;
                // AddParameters clears again and adds @Company first, so the SQL may use @Company
                // without the caller passing it.
                AddParameters(da.SelectCommand, nv);
                // Fill opens and closes the adapter's connection itself when it is closed, and
                // creates the columns from the result, which is how the TOP (0) structure queries
                // get their schema.
                da.Fill(dt);
            }
            catch (Exception ex) { Log(method, ex); }
            // After a failure this is the table as created, so callers test Rows.Count instead of
            // catching errors.
            return dt;
        }

        /// <summary>
        /// Reads a single value by filling a one-off table named "scalar"; both a failing query and
        /// a query with no rows give null.
        /// </summary>
        private static object Scalar(string method, SqlDataAdapter da, string sql, params object[] nv)
        {
            DataTable dt = Fill(method, da, "scalar", sql, nv);
            // The first column of the first row; SUM or COUNT queries always return one row, so
            // null here means the query failed.
            return dt.Rows.Count > 0 && dt.Columns.Count > 0 ? dt.Rows[0][0] : null;
        }

        /// <summary>
        /// A SUM over no matching rows yields NULL in SQL, and a failed query yields null from
        /// Scalar; both become 0 here.
        /// </summary>
        private static decimal Sum(string method, SqlDataAdapter da, string sql, params object[] nv)
        {
            object o = Scalar(method, da, sql, nv);
            // Example: no invoice rows gives DBNull and so 0m; a SUM of 1250.50 comes back as
            // 1250.50m.
            return o == null || o == DBNull.Value ? 0m : Convert.ToDecimal(o);
        }

        /// <summary>Runs an insert/update/delete on the caller's connection; returns the rows touched.</summary>
        private static int Execute(string method, SqlConnection cn, string sql, params object[] nv)
        {
            // The try also covers building the command, so errors while opening or running are
            // logged and reported as -1.
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql, cn))
                {
                    // Parameters are added before the connection is opened; @Company is always
                    // among them.
                    AddParameters(cmd, nv);
                    // Remembers whether the caller had the connection open (perhaps inside its own
                    // transaction work), so it is closed again only when this method opened it.
                    bool open = cn.State == ConnectionState.Open;
                    if (!open) cn.Open();
                    // For UPDATE and DELETE this is the number of rows matched; callers such as
                    // the by-id sync update test it with > 0.
                    try { return cmd.ExecuteNonQuery(); }
                    finally { if (!open) cn.Close(); }
                }
            }
            catch (Exception ex) { Log(method, ex); }
            // -1 is reached only after a logged exception, which sets it apart from 0 rows
            // touched.
            return -1;
        }

        private static void AddParameters(SqlCommand cmd, object[] nv)
        {
            // Cleared here as well, because Execute and insert_employee_work_hours pass fresh
            // commands while Fill passes the reused SelectCommand.
            cmd.Parameters.Clear();
            // AddWithValue infers the SQL type from the .NET value, so int and DateTime arguments
            // stay typed and need no quoting.
            cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
            // The loop stops when no full pair is left, so an odd trailing name without a value is
            // skipped; a null value is sent as DBNull.
            for (int i = 0; i + 1 < nv.Length; i += 2)
                cmd.Parameters.AddWithValue((string)nv[i], nv[i + 1] ?? DBNull.Value);
        }

        /// <summary>"@p0, @p1 ..." for the values, which are added to nv; "NULL" for an empty list.</summary>
        private static string InList(string prefix, IEnumerable<object> values, List<object> nv)
        {
            // Builds parameter names for an IN list and appends each name and value to the shared
            // nv, so the list can sit next to other parameters in one command.
            List<string> names = new List<string>();
            int i = 0;
            // A null sequence counts as empty.
            foreach (object v in values ?? Enumerable.Empty<object>())
            {
                // Example: prefix "d" with values 3 and 7 gives @d0 and @d1, and nv gains "@d0",
                // 3, "@d1", 7. The prefixes differ per list in one query (s and d, e and i) so the
                // names do not collide.
                string name = "@" + prefix + i++;
                names.Add(name);
                nv.Add(name);
                nv.Add(v);
            }
            // An empty list gives "NULL", and "IN (NULL)" matches no row, so an empty department
            // list returns nothing rather than every row.
            return names.Count == 0 ? "NULL" : string.Join(", ", names);
        }

        /// <summary>
        /// Turns a caller's column name into a bracketed SQL identifier or refuses it.
        /// </summary>
        private static string Column(string column)
        {
            // The ArgumentException is thrown outside the helpers' try blocks, so a bad name
            // reaches the caller instead of being logged; for example "Dato DESC" or "t.Dato" both
            // throw.
            if (column == null || !_column.IsMatch(column)) throw new ArgumentException("Ugyldigt kolonnenavn: " + column);
            // Example: "invSubtotal" becomes "[invSubtotal]".
            return "[" + column + "]";
        }

        /// <summary>
        /// TOP clause for the period header queries.
        /// </summary>
        private static string Top(int? top)
        {
            // Only a positive count limits the rows: 50 gives "TOP (50) ", while null, 0 or a
            // negative value give no TOP at all.
            return top.HasValue && top.Value > 0 ? "TOP (" + top.Value + ") " : "";
        }
        #endregion

        #region headers (OPGHVD_TMP / OPGHVD)
        /// <summary>The open work order with that annex type and number.</summary>
        public static DataTable get_opghvd_tmp_on_annex_no(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            // BilagsType and BilagsNr together pick the header, and the company filter keeps
            // numbers of other companies out; an unknown pair gives an empty table.
            return Fill("get_opghvd_tmp_on_annex_no", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr);
        }

        /// <summary>The open work order with that annex type and number.</summary>
        public static DataTable get_OPGHVD_TMP(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            // Same query and table name as get_opghvd_tmp_on_annex_no.
            return get_opghvd_tmp_on_annex_no(bilags_type, bilags_nr, da);
        }

        /// <summary>The archived work order with that annex type and number.</summary>
        public static DataTable get_opghvd(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            // Same lookup as the open one, against the archive table.
            return Fill("get_opghvd", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr);
        }

        /// <summary>
        /// Same query and table name as get_opghvd.
        /// </summary>
        public static DataTable get_opghvd_on_annex_no(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            return get_opghvd(bilags_type, bilags_nr, da);
        }

        /// <summary>
        /// Looks up an open header by its Id; together with the company filter this yields at most
        /// the one row with that key.
        /// </summary>
        public static DataTable get_OPGHVD_TMP_by_id(int id, SqlDataAdapter da)
        {
            return Fill("get_OPGHVD_TMP_by_id", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND Id = @Id", "@Id", id);
        }

        /// <summary>
        /// Looks up an archived header by its Id, limited to the active company.
        /// </summary>
        public static DataTable get_OPGHVD_by_id(int id, SqlDataAdapter da)
        {
            return Fill("get_OPGHVD_by_id", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND Id = @Id", "@Id", id);
        }

        /// <summary>
        /// Finds the open header that the mobile app knows by this mobil_id; a null id is sent as
        /// DBNull, and "= NULL" matches no row.
        /// </summary>
        public static DataTable get_OPGHVD_TMP_by_mobil_id(string mobil_id, SqlDataAdapter da)
        {
            return Fill("get_OPGHVD_TMP_by_mobil_id", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND mobil_id = @mobil_id", "@mobil_id", mobil_id);
        }

        /// <summary>The open work orders of an annex type (0 = every type).</summary>
        public static DataTable get_all_opghvd_tmp(int bilags_type, SqlDataAdapter da)
        {
            // "@BilagsType = 0 OR ..." lets 0 switch off the type filter inside one fixed
            // statement, for example 0 lists every open order of the company sorted by number.
            return Fill("get_all_opghvd_tmp", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) ORDER BY BilagsNr", "@BilagsType", bilags_type);
        }

        /// <summary>The archived work orders of an annex type (0 = every type).</summary>
        public static DataTable get_all_opghvd(int bilags_type, SqlDataAdapter da)
        {
            // Same type rule as the open list: 0 returns every archived order of the company.
            return Fill("get_all_opghvd", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) ORDER BY BilagsNr", "@BilagsType", bilags_type);
        }

        /// <summary>The archived work orders planned to start within the period.</summary>
        public static DataTable get_all_opghvd(DateTime start_date, DateTime end_date, int bilags_type, SqlDataAdapter da)
        {
            // Both period ends are inclusive and compared with the times they carry, so an end of
            // midnight leaves out orders planned later that day.
            return Fill("get_all_opghvd", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND OpgPlanStartDate >= @Start AND OpgPlanStartDate <= @End ORDER BY BilagsNr", "@BilagsType", bilags_type, "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// The customer's open orders, matched by exact customer number (FakKundeNr); type 0 means
        /// every type.
        /// </summary>
        public static DataTable get_all_opghvd_tmp_by_debitor_no(int bilags_type, string debitor_no, SqlDataAdapter da)
        {
            return Fill("get_all_opghvd_tmp_by_debitor_no", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND FakKundeNr = @FakKundeNr ORDER BY BilagsNr", "@BilagsType", bilags_type, "@FakKundeNr", debitor_no);
        }

        /// <summary>
        /// The customer's archived orders, with the same exact-number and type-0 rules as the open
        /// list.
        /// </summary>
        public static DataTable get_all_opghvd_by_debitor_no(int bilags_type, string debitor_no, SqlDataAdapter da)
        {
            return Fill("get_all_opghvd_by_debitor_no", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND FakKundeNr = @FakKundeNr ORDER BY BilagsNr", "@BilagsType", bilags_type, "@FakKundeNr", debitor_no);
        }

        /// <summary>
        /// The customer's archived orders planned to start within start..end, both ends inclusive
        /// as given.
        /// </summary>
        public static DataTable get_all_opghvd_by_debitor_no(DateTime start_date, DateTime end_date, int bilags_type, string debitor_no, SqlDataAdapter da)
        {
            return Fill("get_all_opghvd_by_debitor_no", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND FakKundeNr = @FakKundeNr AND OpgPlanStartDate >= @Start AND OpgPlanStartDate <= @End ORDER BY BilagsNr", "@BilagsType", bilags_type, "@FakKundeNr", debitor_no, "@Start", start_date, "@End", end_date);
        }

        /// <summary>The customer's open work orders whose number contains the searched text.</summary>
        public static DataTable get_all_opghvd_tmp_by_debitor_bilag_no(int bilags_type, string debitor_no, string find_bilag, SqlDataAdapter da)
        {
            // The number is cast to text so LIKE can match part of it: "12" finds 12, 312 and
            // 1205; a null or empty search becomes "%%" and matches every order of the customer.
            return Fill("get_all_opghvd_tmp_by_debitor_bilag_no", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND FakKundeNr = @FakKundeNr AND CAST(BilagsNr AS nvarchar(20)) LIKE @Find ORDER BY BilagsNr", "@BilagsType", bilags_type, "@FakKundeNr", debitor_no, "@Find", "%" + (find_bilag ?? "") + "%");
        }

        /// <summary>
        /// Archived counterpart of the open search: the text is matched anywhere inside the order
        /// number.
        /// </summary>
        public static DataTable get_all_opghvd_by_debitor_bilag_no(int bilags_type, string debitor_no, string find_bilag, SqlDataAdapter da)
        {
            return Fill("get_all_opghvd_by_debitor_bilag_no", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND FakKundeNr = @FakKundeNr AND CAST(BilagsNr AS nvarchar(20)) LIKE @Find ORDER BY BilagsNr", "@BilagsType", bilags_type, "@FakKundeNr", debitor_no, "@Find", "%" + (find_bilag ?? "") + "%");
        }

        /// <summary>
        /// As the archived search, also limited to orders planned to start within start..end.
        /// </summary>
        public static DataTable get_all_opghvd_by_debitor_bilag_no(DateTime start_date, DateTime end_date, int bilags_type, string debitor_no, string find_bilag, SqlDataAdapter da)
        {
            return Fill("get_all_opghvd_by_debitor_bilag_no", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND FakKundeNr = @FakKundeNr AND CAST(BilagsNr AS nvarchar(20)) LIKE @Find AND OpgPlanStartDate >= @Start AND OpgPlanStartDate <= @End ORDER BY BilagsNr", "@BilagsType", bilags_type, "@FakKundeNr", debitor_no, "@Find", "%" + (find_bilag ?? "") + "%", "@Start", start_date, "@End", end_date);
        }

        /// <summary>The open work orders of the given companies (the active one when the list is empty).</summary>
        public static DataTable get_all_opghvd_tmp_by_companies(List<int> companies, SqlDataAdapter da)
        {
            // This query filters on its own company list, not on @Company, so it can span several
            // companies; @Company is still added but the text does not use it.
            List<object> nv = new List<object>();
            // A null or empty list falls back to the active company alone, so the method never
            // runs "IN (NULL)".
            List<object> list = companies != null && companies.Count > 0 ? companies.Cast<object>().ToList() : new List<object> { GlobalVar.ActiveId };
            // Example: companies 1 and 2 give "@c0, @c1" and nv { "@c0", 1, "@c1", 2 }.
            string inList = InList("c", list, nv);
            // Sorted by company first, so each company's orders stay together in number order.
            return Fill("get_all_opghvd_tmp_by_companies", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company IN (" + inList + ") ORDER BY Company, BilagsNr", nv.ToArray());
        }

        /// <summary>The open work orders of the given departments.</summary>
        public static DataTable get_opghvd_tmp_on_departments(List<int> departments, SqlDataAdapter da)
        {
            // Unlike the company variant there is no fallback: a null or empty department list
            // gives "IN (NULL)" and no rows.
            List<object> nv = new List<object>();
            string inList = InList("d", (departments ?? new List<int>()).Cast<object>(), nv);
            return Fill("get_opghvd_tmp_on_departments", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND department IN (" + inList + ") ORDER BY BilagsNr", nv.ToArray());
        }

        /// <summary>The archived work orders of the given departments.</summary>
        public static DataTable get_opghvd_on_departments(List<int> departments, SqlDataAdapter da)
        {
            // Same department rule as the open list: an empty list returns nothing.
            List<object> nv = new List<object>();
            string inList = InList("d", (departments ?? new List<int>()).Cast<object>(), nv);
            return Fill("get_opghvd_on_departments", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND department IN (" + inList + ") ORDER BY BilagsNr", nv.ToArray());
        }

        /// <summary>
        /// Archived orders of the given departments planned to start within the period.
        /// </summary>
        public static DataTable get_opghvd_on_departments(DateTime start_date, DateTime end_date, List<int> departments, SqlDataAdapter da)
        {
            // The period parameters go in first; InList then appends the department names after
            // them in the same nv.
            List<object> nv = new List<object> { "@Start", start_date, "@End", end_date };
            string inList = InList("d", (departments ?? new List<int>()).Cast<object>(), nv);
            return Fill("get_opghvd_on_departments", da, "OPGHVD", "SELECT * FROM OPGHVD WHERE Company = @Company AND department IN (" + inList + ") AND OpgPlanStartDate >= @Start AND OpgPlanStartDate <= @End ORDER BY BilagsNr", nv.ToArray());
        }

        /// <summary>The customer's other open work orders (all but the given annex number).</summary>
        public static DataTable get_other_work_orders_by_debitor(string debitor_no, int annex_no, SqlDataAdapter da)
        {
            // Every open order of the customer except the one with this number, whatever its type.
            return Fill("get_other_work_orders_by_debitor", da, "OPGHVD_TMP", "SELECT * FROM OPGHVD_TMP WHERE Company = @Company AND FakKundeNr = @FakKundeNr AND BilagsNr <> @BilagsNr ORDER BY BilagsNr", "@FakKundeNr", debitor_no, "@BilagsNr", annex_no);
        }

        /// <summary>
        /// True when the customer has at least one open work order.
        /// </summary>
        public static bool debitor_has_work_order_tmp(string debitor_no, SqlDataAdapter da)
        {
            // A failed count gives null from Scalar, which the "?? 0" turns into 0 and so false.
            return Convert.ToInt32(Scalar("debitor_has_work_order_tmp", da, "SELECT COUNT(*) FROM OPGHVD_TMP WHERE Company = @Company AND FakKundeNr = @FakKundeNr", "@FakKundeNr", debitor_no) ?? 0) > 0;
        }

        /// <summary>
        /// True when any open order of the company has this number; the type is not checked, so an
        /// order of any type counts.
        /// </summary>
        public static bool work_order_tmp_exist(int annex_no, SqlDataAdapter da)
        {
            // Same null-to-false rule on failure as the customer check.
            return Convert.ToInt32(Scalar("work_order_tmp_exist", da, "SELECT COUNT(*) FROM OPGHVD_TMP WHERE Company = @Company AND BilagsNr = @BilagsNr", "@BilagsNr", annex_no) ?? 0) > 0;
        }

        /// <summary>True when an open work order has that mobile id.</summary>
        public static bool mobil_work_order_tmp_exist(object mobil_id, SqlDataAdapter da)
        {
            // The id is passed as object and turned into text with Convert.ToString before it is
            // sent.
            return Convert.ToInt32(Scalar("mobil_work_order_tmp_exist", da, "SELECT COUNT(*) FROM OPGHVD_TMP WHERE Company = @Company AND mobil_id = @mobil_id", "@mobil_id", Convert.ToString(mobil_id)) ?? 0) > 0;
        }

        /// <summary>
        /// Whether a work order (open or archived) has that mobile id; exist tells whether it is
        /// archived (closed), as the callers make a header only for a mobile id that none has.
        /// </summary>
        public static bool mobil_work_order_exist(object mobil_id, ref bool exist, SqlDataAdapter da)
        {
            // One row with two counts for the same mobil_id: column 0 is the open headers, column
            // 1 the archived ones.
            DataTable dt = Fill("mobil_work_order_exist", da, "count", "SELECT (SELECT COUNT(*) FROM OPGHVD_TMP WHERE Company = @Company AND mobil_id = @mobil_id), (SELECT COUNT(*) FROM OPGHVD WHERE Company = @Company AND mobil_id = @mobil_id)", "@mobil_id", Convert.ToString(mobil_id));
            // An empty table means the query failed; exist then keeps the caller's value and the
            // result is false.
            if (dt.Rows.Count == 0) return false;
            // exist is set from the archive count only; an order that is merely open leaves it
            // false.
            exist = Convert.ToInt32(dt.Rows[0][1]) > 0;
            // Example: 0 open and 1 archived set exist to true and return true; 1 open and 0
            // archived set exist to false and return true.
            return Convert.ToInt32(dt.Rows[0][0]) + Convert.ToInt32(dt.Rows[0][1]) > 0;
        }

        /// <summary>Open work orders whose title, description or customer contains the text (table: OPGHVD_TMP or OPGHVD).</summary>
        public static DataTable GetAllArbejdsOpgaverFAQ(string search_text, string head_table, SqlDataAdapter da)
        {
            // Only the two fixed names can reach the SQL text: "OPGHVD" searches the archive, and
            // any other value, null included, searches the open table.
            string table = head_table == "OPGHVD" ? "OPGHVD" : "OPGHVD_TMP";
            // One pattern %text% is tried against title, description, solution text, customer
            // name, customer number and the order number as text; newest numbers come first.
            return Fill("GetAllArbejdsOpgaverFAQ", da, table, "SELECT * FROM " + table + " WHERE Company = @Company AND (OpgTitle LIKE @Text OR OpgBeskrivelse LIKE @Text OR OpgLoesning LIKE @Text OR FakKundeNavn LIKE @Text OR FakKundeNr LIKE @Text OR CAST(BilagsNr AS nvarchar(20)) LIKE @Text) ORDER BY BilagsNr DESC", "@Text", "%" + (search_text ?? "") + "%");
        }

        /// <summary>Lines (with their order's number, date and title) whose text contains the search text.</summary>
        public static DataTable GetAllArbejdsOpgaverLinesFAQ(string search_text, string head_table, string line_table, SqlDataAdapter da)
        {
            // The header and line tables are each chosen from a fixed pair, so any mix of open and
            // archived tables can be searched.
            string h = head_table == "OPGHVD" ? "OPGHVD" : "OPGHVD_TMP";
            string l = line_table == "OPGLIN" ? "OPGLIN" : "OPGLIN_TMP";
            // The lines are joined to their header through wo_head_id = Id to add the order's
            // date, title and customer; lines whose header is not in the chosen table drop out.
            return Fill("GetAllArbejdsOpgaverLinesFAQ", da, l, "SELECT l.*, h.BilagsDato, h.OpgTitle, h.FakKundeNr, h.FakKundeNavn FROM " + l + " l INNER JOIN " + h + " h ON h.Id = l.wo_head_id WHERE l.Company = @Company AND (l.Betegnelse LIKE @Text OR l.VareNr LIKE @Text) ORDER BY l.BilagsNr DESC, l.LinieNr", "@Text", "%" + (search_text ?? "") + "%");
        }

        /// <summary>
        /// Shared SQL for the period header lists; extra is spliced in before ORDER BY and must
        /// start with " AND".
        /// </summary>
        private static string PeriodHeadSql(string h, string l, int? top, string extra)
        {
            // EXISTS returns each header once however many of its lines fall in the period, and
            // TOP is applied after the sort, so it keeps the lowest order numbers.
            return "SELECT " + Top(top) + "h.* FROM " + h + " h WHERE h.Company = @Company AND EXISTS (SELECT 1 FROM " + l + " l WHERE l.wo_head_id = h.Id AND l.LeveringsDato >= @Start AND l.LeveringsDato <= @End)" + extra + " ORDER BY h.BilagsNr";
        }

        /// <summary>Open work orders with lines in the period.</summary>
        public static DataTable get_opghvd_tmp_with_lines_in_period(DateTime start_date, DateTime end_date, int? top, SqlDataAdapter da)
        {
            // Open headers having at least one open line delivered within start..end, both ends
            // inclusive as given.
            return Fill("get_opghvd_tmp_with_lines_in_period", da, "OPGHVD_TMP", PeriodHeadSql("OPGHVD_TMP", "OPGLIN_TMP", top, ""), "@Start", start_date, "@End", end_date);
        }

        /// <summary>Archived work orders with lines in the period.</summary>
        public static DataTable get_opghvd_with_lines_in_period(DateTime start_date, DateTime end_date, int? top, SqlDataAdapter da)
        {
            // Archived headers having at least one archived line delivered within start..end.
            return Fill("get_opghvd_with_lines_in_period", da, "OPGHVD", PeriodHeadSql("OPGHVD", "OPGLIN", top, ""), "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// Period header list with status and dimension filters and each order's invoiced subtotal;
        /// the two public versions differ only in the table pair.
        /// </summary>
        private static DataTable WithLinesAndInvoice(string method, string h, string l, DateTime start_date, DateTime end_date, int? top, List<int> status, List<int> dims, bool with_null_dim, SqlDataAdapter da)
        {
            // The period parameters come first; each InList call below appends its own names and
            // values to the same nv.
            List<object> nv = new List<object> { "@Start", start_date, "@End", end_date };
            string extra = "";
            // A null or empty status list means no status filter.
            if (status != null && status.Count > 0)
                extra += " AND h.OpgStatus IN (" + InList("s", status.Cast<object>(), nv) + ")";
            // The dimension ids are sent as text because Dim is compared with '' as a text column,
            // for example 5 becomes "5".
            if (dims != null && dims.Count > 0)
                extra += " AND (h.Dim IN (" + InList("d", dims.Select(d => (object)d.ToString()), nv) + ")" + (with_null_dim ? " OR h.Dim IS NULL OR h.Dim = ''" : "") + ")";
            else if (!with_null_dim)
                extra += " AND h.Dim IS NOT NULL AND h.Dim <> ''";
            // invSubtotal_total sums OPGInvoice by company and order number for each header row,
            // and ISNULL makes an order without invoices show 0 instead of NULL.
            string sql = "SELECT " + Top(top) + "h.*, " +
                "ISNULL((SELECT SUM(i.invSubtotal) FROM OPGInvoice i WHERE i.Company = h.Company AND i.BilagsNr = h.BilagsNr), 0) AS invSubtotal_total " +
                "FROM " + h + " h WHERE h.Company = @Company AND EXISTS (SELECT 1 FROM " + l + " l WHERE l.wo_head_id = h.Id AND l.LeveringsDato >= @Start AND l.LeveringsDato <= @End)" + extra + " ORDER BY h.BilagsNr";
            return Fill(method, da, h, sql, nv.ToArray());
        }

        /// <summary>Open work orders with lines in the period, of the chosen statuses and dimensions, with what is invoiced.</summary>
        public static DataTable get_opghvd_tmp_with_lines_and_invoice_in_period(DateTime start_date, DateTime end_date, int? top, List<int> status, List<int> dims, bool with_null_dim, SqlDataAdapter da)
        {
            // Open version of the filtered period list with invoiced totals.
            return WithLinesAndInvoice("get_opghvd_tmp_with_lines_and_invoice_in_period", "OPGHVD_TMP", "OPGLIN_TMP", start_date, end_date, top, status, dims, with_null_dim, da);
        }

        public static DataTable get_opghvd_with_lines_and_invoice_in_period(DateTime start_date, DateTime end_date, int? top, List<int> status, List<int> dims, bool with_null_dim, SqlDataAdapter da)
        {
            // Archived version of the filtered period list with invoiced totals.
            return WithLinesAndInvoice("get_opghvd_with_lines_and_invoice_in_period", "OPGHVD", "OPGLIN", start_date, end_date, top, status, dims, with_null_dim, da);
        }

        /// <summary>An empty OPGHVD_TMP table with the table's columns, to add rows to.</summary>
        public static DataTable get_OPGHVD_TMP_tbl_structure(SqlDataAdapter da)
        {
            // TOP (0) returns the column metadata without rows, so the returned table carries
            // every column of OPGHVD_TMP to fill and save.
            return Fill("get_OPGHVD_TMP_tbl_structure", da, "OPGHVD_TMP", "SELECT TOP (0) * FROM OPGHVD_TMP");
        }

        /// <summary>
        /// Sets the status of one open order by Id and stamps m_date with the server's GETDATE()
        /// and m_by with the current user id.
        /// </summary>
        public static void upd_work_order_status(int wo_id, int status, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("upd_work_order_status", cn, "UPDATE OPGHVD_TMP SET OpgStatus = @Status, m_date = GETDATE(), m_by = @User WHERE Company = @Company AND Id = @Id", "@Status", status, "@User", GlobalVar._CurrentUserId, "@Id", wo_id);
        }

        /// <summary>
        /// Open work orders with no status get status 0 (created), so the status filters of the
        /// lists find every order.
        /// </summary>
        public static void upd_all_opghvd_status(db_conn conn)
        {
            // Runs through the db_conn's connection; the "IS NULL" filter leaves headers that
            // already have a status unchanged.
            Execute("upd_all_opghvd_status", conn.cn, "UPDATE OPGHVD_TMP SET OpgStatus = 0 WHERE Company = @Company AND OpgStatus IS NULL");
        }

        /// <summary>
        /// Sets the planned start and end of the open order by number.
        /// </summary>
        public static void upd_startdate_enddate(int annex_no, DateTime start_date, DateTime end_date, SqlDataAdapter da, SqlConnection cn)
        {
            // Matched on BilagsNr alone, so every open order of the company with that number gets
            // the new dates whatever its type.
            Execute("upd_startdate_enddate", cn, "UPDATE OPGHVD_TMP SET OpgPlanStartDate = @Start, OpgPlanSlutDate = @End, m_date = GETDATE(), m_by = @User WHERE Company = @Company AND BilagsNr = @BilagsNr", "@Start", start_date, "@End", end_date, "@User", GlobalVar._CurrentUserId, "@BilagsNr", annex_no);
        }

        /// <summary>Marks the work order (by number) as synchronised with the mobile app or not.</summary>
        public static void upd_work_order_mobil_sync_is_sync(int annex_no, bool is_sync, SqlDataAdapter da, SqlConnection cn)
        {
            // The bool is sent as a bit; the number match covers every annex type, as in the date
            // update.
            Execute("upd_work_order_mobil_sync_is_sync", cn, "UPDATE OPGHVD_TMP SET is_sync_to_mobil = @Sync WHERE Company = @Company AND BilagsNr = @BilagsNr", "@Sync", is_sync, "@BilagsNr", annex_no);
        }

        /// <summary>Marks the work order (by id) as synchronised or not; true when a row was updated.</summary>
        public static bool upd_work_order_mobil_sync_is_sync_by_id(int id, bool is_sync, SqlDataAdapter da, SqlConnection cn)
        {
            // Returns true for one or more updated rows, false for no match or a failure (-1).
            return Execute("upd_work_order_mobil_sync_is_sync_by_id", cn, "UPDATE OPGHVD_TMP SET is_sync_to_mobil = @Sync WHERE Company = @Company AND Id = @Id", "@Sync", is_sync, "@Id", id) > 0;
        }

        /// <summary>Writes the sync marker (e.g. "sent_to_reeft") on the order's lines and clears their update flag.</summary>
        public static void upd_work_order_lines_mobil_sync_is_sync(int wo_head_id, string marker, SqlDataAdapter da, SqlConnection cn)
        {
            // Writes the marker into mobil_id on every open line of the order and sets
            // mobil_needs_upd to 0 on each of them.
            Execute("upd_work_order_lines_mobil_sync_is_sync", cn, "UPDATE OPGLIN_TMP SET mobil_id = @Marker, mobil_needs_upd = 0 WHERE Company = @Company AND wo_head_id = @Id", "@Marker", marker, "@Id", wo_head_id);
        }

        /// <summary>
        /// Stores the id the mobile app gave the open order, looked up by its Id.
        /// </summary>
        public static void upd_work_order_mobil_id(int wo_head_id, string mobil_id, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("upd_work_order_mobil_id", cn, "UPDATE OPGHVD_TMP SET mobil_id = @mobil_id WHERE Company = @Company AND Id = @Id", "@mobil_id", mobil_id, "@Id", wo_head_id);
        }
        #endregion

        #region lines (OPGLIN_TMP / OPGLIN / OPGLIN_DEL)
        /// <summary>The lines of the open work order with that id (only those not sent to invoice when asked).</summary>
        public static DataTable get_OPGLIN_TMP_by_wo_head_id(int wo_head_id, SqlDataAdapter da)
        {
            // Same as passing false for only_not_sent_to_invoice: every line of the order.
            return get_OPGLIN_TMP_by_wo_head_id(wo_head_id, false, da);
        }

        /// <summary>
        /// The lines of the open order by header id, in line-number order.
        /// </summary>
        public static DataTable get_OPGLIN_TMP_by_wo_head_id(int wo_head_id, bool only_not_sent_to_invoice, SqlDataAdapter da)
        {
            // ISNULL counts a line with no is_sendt_to_invoice value as not yet sent, so such
            // lines stay in the filtered list.
            return Fill("get_OPGLIN_TMP_by_wo_head_id", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND wo_head_id = @Id" + (only_not_sent_to_invoice ? " AND ISNULL(is_sendt_to_invoice, 0) = 0" : "") + " ORDER BY LinieNr", "@Id", wo_head_id);
        }

        /// <summary>
        /// Overload for a header id held as text.
        /// </summary>
        public static DataTable get_OPGLIN_TMP_by_wo_head_id(string wo_head_id, SqlDataAdapter da)
        {
            int id;
            // A value that does not parse leaves id at 0, so "abc" or null queries wo_head_id = 0
            // instead of throwing.
            int.TryParse(wo_head_id, out id);
            return get_OPGLIN_TMP_by_wo_head_id(id, false, da);
        }

        /// <summary>
        /// The lines of the archived order by header id, with the same not-sent filter as the open
        /// lines.
        /// </summary>
        public static DataTable get_OPGLIN_by_wo_head_id(int wo_head_id, bool only_not_sent_to_invoice, SqlDataAdapter da)
        {
            // Same not-sent rule as the open lines: a NULL flag counts as not sent.
            return Fill("get_OPGLIN_by_wo_head_id", da, "OPGLIN", "SELECT * FROM OPGLIN WHERE Company = @Company AND wo_head_id = @Id" + (only_not_sent_to_invoice ? " AND ISNULL(is_sendt_to_invoice, 0) = 0" : "") + " ORDER BY LinieNr", "@Id", wo_head_id);
        }

        /// <summary>The lines of the archived work order of that annex type and id.</summary>
        public static DataTable get_OPGLIN_by_wo_head_id(int bilags_type, int wo_head_id, SqlDataAdapter da)
        {
            // Type 0 switches the BilagsType filter off, as in the header lists.
            return Fill("get_OPGLIN_by_wo_head_id", da, "OPGLIN", "SELECT * FROM OPGLIN WHERE Company = @Company AND (@BilagsType = 0 OR BilagsType = @BilagsType) AND wo_head_id = @Id ORDER BY LinieNr", "@BilagsType", bilags_type, "@Id", wo_head_id);
        }

        /// <summary>
        /// Same as passing false: every line of the open order with that type and number.
        /// </summary>
        public static DataTable get_opglin_tmp_on_annex_no(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            return get_opglin_tmp_on_annex_no(bilags_type, bilags_nr, false, da);
        }

        public static DataTable get_opglin_tmp_on_annex_no(int bilags_type, int bilags_nr, bool only_not_sent_to_invoice, SqlDataAdapter da)
        {
            // Lines found by the order's type and number rather than the header id; the optional
            // filter keeps only lines not yet sent to invoice.
            return Fill("get_opglin_tmp_on_annex_no", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr" + (only_not_sent_to_invoice ? " AND ISNULL(is_sendt_to_invoice, 0) = 0" : "") + " ORDER BY LinieNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr);
        }

        /// <summary>
        /// Every open line with this number, whatever its annex type.
        /// </summary>
        public static DataTable get_opglin_tmp_by_annex_no(int bilags_nr, SqlDataAdapter da)
        {
            return Fill("get_opglin_tmp_by_annex_no", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND BilagsNr = @BilagsNr ORDER BY LinieNr", "@BilagsNr", bilags_nr);
        }

        /// <summary>
        /// Archived lines found by the order's type and number, in line-number order.
        /// </summary>
        public static DataTable get_opglin_on_annex_no(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            return Fill("get_opglin_on_annex_no", da, "OPGLIN", "SELECT * FROM OPGLIN WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr ORDER BY LinieNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr);
        }

        /// <summary>
        /// Same query and table name as get_opglin_on_annex_no.
        /// </summary>
        public static DataTable get_opglin(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            return get_opglin_on_annex_no(bilags_type, bilags_nr, da);
        }

        /// <summary>
        /// One open line by its own Id.
        /// </summary>
        public static DataTable get_opglin_tmp_by_id(int id, SqlDataAdapter da)
        {
            return Fill("get_opglin_tmp_by_id", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND Id = @Id", "@Id", id);
        }

        /// <summary>
        /// Despite the name, id is matched against wo_head_id, so this returns all lines of one
        /// order, limited to the given type.
        /// </summary>
        public static DataTable get_opglin_tmp_on_id(int bilags_type, int id, SqlDataAdapter da)
        {
            return Fill("get_opglin_tmp_on_id", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND BilagsType = @BilagsType AND wo_head_id = @Id ORDER BY LinieNr", "@BilagsType", bilags_type, "@Id", id);
        }

        /// <summary>
        /// Archived counterpart: id is the header id and the type must match exactly, with no 0
        /// wildcard.
        /// </summary>
        public static DataTable get_opglin_on_id(int bilags_type, int id, SqlDataAdapter da)
        {
            return Fill("get_opglin_on_id", da, "OPGLIN", "SELECT * FROM OPGLIN WHERE Company = @Company AND BilagsType = @BilagsType AND wo_head_id = @Id ORDER BY LinieNr", "@BilagsType", bilags_type, "@Id", id);
        }

        /// <summary>Open work order lines dated within the period.</summary>
        public static DataTable get_opgline_tmp_in_period(DateTime start_date, DateTime end_date, SqlDataAdapter da)
        {
            // Lines of every open order delivered within start..end, sorted by order and line
            // number.
            return Fill("get_opgline_tmp_in_period", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND LeveringsDato >= @Start AND LeveringsDato <= @End ORDER BY BilagsNr, LinieNr", "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// Lines of every archived order delivered within start..end, both ends inclusive.
        /// </summary>
        public static DataTable get_opgline_in_period(DateTime start_date, DateTime end_date, SqlDataAdapter da)
        {
            return Fill("get_opgline_in_period", da, "OPGLIN", "SELECT * FROM OPGLIN WHERE Company = @Company AND LeveringsDato >= @Start AND LeveringsDato <= @End ORDER BY BilagsNr, LinieNr", "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// The open lines of one order (type and number) delivered within the period.
        /// </summary>
        public static DataTable get_opglin_tmp_in_period(DateTime start_date, DateTime end_date, int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            return Fill("get_opglin_tmp_in_period", da, "OPGLIN_TMP", "SELECT * FROM OPGLIN_TMP WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr AND LeveringsDato >= @Start AND LeveringsDato <= @End ORDER BY LinieNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr, "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// The archived lines of one order (type and number) delivered within the period.
        /// </summary>
        public static DataTable get_opglin_in_period(DateTime start_date, DateTime end_date, int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            return Fill("get_opglin_in_period", da, "OPGLIN", "SELECT * FROM OPGLIN WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr AND LeveringsDato >= @Start AND LeveringsDato <= @End ORDER BY LinieNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr, "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// Same query as get_opgline_tmp_in_period.
        /// </summary>
        public static DataTable Get_OPGLIN_TMP(DateTime start_date, DateTime end_date, SqlDataAdapter da)
        {
            return get_opgline_tmp_in_period(start_date, end_date, da);
        }

        /// <summary>
        /// Same query as get_opgline_in_period.
        /// </summary>
        public static DataTable Get_OPGLIN(DateTime start_date, DateTime end_date, SqlDataAdapter da)
        {
            return get_opgline_in_period(start_date, end_date, da);
        }

        /// <summary>An empty OPGLIN_TMP table with the table's columns, to add rows to.</summary>
        public static DataTable get_OPGLIN_TMP_tbl_structure(SqlDataAdapter da)
        {
            // Same TOP (0) technique as the header structure: columns only, no rows.
            return Fill("get_OPGLIN_TMP_tbl_structure", da, "OPGLIN_TMP", "SELECT TOP (0) * FROM OPGLIN_TMP");
        }

        /// <summary>The next line number of the work order (highest + 1, 1 for the first line).</summary>
        public static short get_next_line_no(int bilags_type, int bilags_nr, SqlDataAdapter da)
        {
            object o = Scalar("get_next_line_no", da, "SELECT ISNULL(MAX(LinieNr), 0) + 1 FROM OPGLIN_TMP WHERE Company = @Company AND BilagsType = @BilagsType AND BilagsNr = @BilagsNr", "@BilagsType", bilags_type, "@BilagsNr", bilags_nr);
            // A failed query also gives 1; a result above 32767 makes Convert.ToInt16 throw an
            // OverflowException, which is not caught here.
            return o == null || o == DBNull.Value ? (short)1 : Convert.ToInt16(o);
        }

        /// <summary>As above, on a connection of its own.</summary>
        public static short get_next_line_no(int bilags_type, int bilags_nr)
        {
            // The db_conn made for this call is disposed when the using block ends, so nothing
            // stays open for the caller.
            using (db_conn conn = new db_conn("db_work_order_func.get_next_line_no"))
            {
                // Runs the adapter overload above on that connection's adapter.
                return get_next_line_no(bilags_type, bilags_nr, conn.da);
            }
        }

        /// <summary>True when a line of an open work order has that mobile id.</summary>
        public static bool mobil_work_order_line_exist(object mobil_id, SqlDataAdapter da)
        {
            // The line counterpart of mobil_work_order_tmp_exist: the id is sent as text, and a
            // failure counts as false.
            return Convert.ToInt32(Scalar("mobil_work_order_line_exist", da, "SELECT COUNT(*) FROM OPGLIN_TMP WHERE Company = @Company AND mobil_id = @mobil_id", "@mobil_id", Convert.ToString(mobil_id)) ?? 0) > 0;
        }

        /// <summary>Copies the line to OPGLIN_DEL (kept there when it is deleted from the order).</summary>
        public static void Copy_OPGLIN_TMP_to_DEL(int line_id, SqlDataAdapter da, SqlConnection cn)
        {
            // Reads the copy column list from the catalog: the OPGLIN_DEL columns that are not
            // identity and also exist in OPGLIN_TMP, so columns present in only one table are left
            // out and OPGLIN_DEL numbers its own rows.
            DataTable cols = Fill("Copy_OPGLIN_TMP_to_DEL", da, "cols", "SELECT c.name FROM sys.columns c WHERE c.object_id = OBJECT_ID('OPGLIN_DEL') AND c.is_identity = 0 AND c.name IN (SELECT name FROM sys.columns WHERE object_id = OBJECT_ID('OPGLIN_TMP'))");
            // No shared column (or a failed catalog query) means nothing is copied.
            if (cols.Rows.Count == 0) return;
            // Each name is bracketed, and the same list is used on both sides so each value lands
            // in the same-named column.
            string list = string.Join(", ", cols.Rows.Cast<DataRow>().Select(r => "[" + r[0] + "]"));
            // Copies only the line with this Id and leaves it in OPGLIN_TMP; it has to run before
            // the line is deleted there, or the SELECT finds nothing and inserts no row.
            Execute("Copy_OPGLIN_TMP_to_DEL", cn, "INSERT INTO OPGLIN_DEL (" + list + ") SELECT " + list + " FROM OPGLIN_TMP WHERE Company = @Company AND Id = @Id", "@Id", line_id);
        }

        /// <summary>
        /// Clears every kept deleted line of the order (by header id) from OPGLIN_DEL.
        /// </summary>
        public static void delete_OPGLIN_DEL_on_wo_head_id(int wo_head_id, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("delete_OPGLIN_DEL_on_wo_head_id", cn, "DELETE FROM OPGLIN_DEL WHERE Company = @Company AND wo_head_id = @Id", "@Id", wo_head_id);
        }

        /// <summary>
        /// Shared product summary: the order's lines of one line type grouped per product and
        /// price, with quantities and totals summed.
        /// </summary>
        private static DataTable OverviewList(string method, string table, int line_type, int bilags_type, int id, bool group_description, SqlDataAdapter da)
        {
            // With group_description the line's own text is part of the grouping, so different
            // texts on the same product become separate rows; without it the product name from
            // Vare is used, falling back to the line text when no product matches.
            string text = group_description ? "l.Betegnelse" : "ISNULL(v.Navn, l.Betegnelse)";
            // Lines without a product number are left out. Example: two lines of one product at
            // the same prices with quantities 2 and 3 give one row of quantity 5; a different
            // sales price on one of them gives two rows. The purchase total is price times
            // quantity per line, then summed.
            string sql = "SELECT SUM(l.Antal) AS quantity, l.VareNr AS product_no, " + text + " AS text, " +
                "l.VareKøbsPris AS purchase_price, l.PrisRV AS sales_price, SUM(l.VareKøbsPris * l.Antal) AS purchase_price_total, " +
                "SUM(l.IaltRV) AS sales_price_total, v.VareType AS product_type " +
                "FROM " + table + " l LEFT JOIN Vare v ON v.Company = l.Company AND v.VareNr = l.VareNr " +
                "WHERE l.Company = @Company AND l.LinieType = @LinieType AND l.BilagsType = @BilagsType AND l.wo_head_id = @Id " +
                "AND l.VareNr IS NOT NULL AND l.VareNr <> '' " +
                "GROUP BY l.VareNr, " + text + ", l.PrisRV, l.VareKøbsPris, v.VareType ORDER BY quantity";
            // Rows are sorted by summed quantity, smallest first.
            return Fill(method, da, table, sql, "@LinieType", line_type, "@BilagsType", bilags_type, "@Id", id);
        }

        /// <summary>The order's product lines totalled per product (and text, with group_description).</summary>
        public static DataTable get_OPGLIN_TMP_overview_list(int line_type, int bilags_type, int id, bool group_description, SqlDataAdapter da)
        {
            // Product summary over the open lines.
            return OverviewList("get_OPGLIN_TMP_overview_list", "OPGLIN_TMP", line_type, bilags_type, id, group_description, da);
        }

        public static DataTable get_OPGLIN_overview_list(int line_type, int bilags_type, int id, bool group_description, SqlDataAdapter da)
        {
            // Product summary over the archived lines.
            return OverviewList("get_OPGLIN_overview_list", "OPGLIN", line_type, bilags_type, id, group_description, da);
        }
        #endregion

        #region amounts
        /// <summary>
        /// Shared sum of one line column for an order (type and header id) with optional VAT and
        /// not-invoiced filters.
        /// </summary>
        private static decimal LineSum(string method, string table, int bilags_type, int wo_head_id, string column, bool only_rest, bool taxable, SqlDataAdapter da)
        {
            // Column is checked before the query runs, so an invalid name throws to the caller
            // instead of returning 0.
            string sql = "SELECT SUM(" + Column(column) + ") FROM " + table + " WHERE Company = @Company AND BilagsType = @BilagsType AND wo_head_id = @Id" +
                (taxable ? " AND ISNULL(MomsPct, 0) <> 0" : "") +
                (only_rest ? " AND ISNULL(is_sendt_to_invoice, 0) = 0" : "");
            // Sum turns an order without matching lines, or a failed query, into 0.
            return Sum(method, da, sql, "@BilagsType", bilags_type, "@Id", wo_head_id);
        }

        /// <summary>The sum of the column over the open order's lines; only_rest: only lines not yet sent to invoice.</summary>
        public static decimal get_total_amount_workorder_opglin_tmp(int bilags_type, int wo_head_id, string column, bool only_rest, SqlDataAdapter da)
        {
            // Open lines, no VAT filter.
            return LineSum("get_total_amount_workorder_opglin_tmp", "OPGLIN_TMP", bilags_type, wo_head_id, column, only_rest, false, da);
        }

        /// <summary>As the total, over the lines that carry VAT (the VAT base).</summary>
        public static decimal get_taxable_amount_workorder_opglin_tmp(int bilags_type, int wo_head_id, string column, bool only_rest, SqlDataAdapter da)
        {
            // Open lines, only those whose MomsPct is not 0.
            return LineSum("get_taxable_amount_workorder_opglin_tmp", "OPGLIN_TMP", bilags_type, wo_head_id, column, only_rest, true, da);
        }

        public static decimal get_total_amount_workorder_opglin(int bilags_type, int wo_head_id, string column, bool only_rest, SqlDataAdapter da)
        {
            // Archived lines, no VAT filter.
            return LineSum("get_total_amount_workorder_opglin", "OPGLIN", bilags_type, wo_head_id, column, only_rest, false, da);
        }

        public static decimal get_taxable_amount_workorder_opglin(int bilags_type, int wo_head_id, string column, bool only_rest, SqlDataAdapter da)
        {
            // Archived lines, only those whose MomsPct is not 0.
            return LineSum("get_taxable_amount_workorder_opglin", "OPGLIN", bilags_type, wo_head_id, column, only_rest, true, da);
        }

        /// <summary>
        /// The sum of one OPGInvoice column (invSubtotal, invVareCost, invYdelseSales ...) over the
        /// invoices made from the work order with that number.
        /// </summary>
        public static decimal get_amount_from_invoiced_workorder(int annex_no, string column, SqlDataAdapter da)
        {
            // Matched on the order number alone; no invoices, or a failure, give 0, and an invalid
            // column name throws.
            return Sum("get_amount_from_invoiced_workorder", da, "SELECT SUM(" + Column(column) + ") FROM OPGInvoice WHERE Company = @Company AND BilagsNr = @BilagsNr", "@BilagsNr", annex_no);
        }

        public static decimal get_amount_from_invoiced_workorder_in_period(int annex_no, string column, DateTime start_date, DateTime end_date, SqlDataAdapter da)
        {
            // Both invoice-date ends are inclusive and compared with the times they carry.
            return Sum("get_amount_from_invoiced_workorder_in_period", da, "SELECT SUM(" + Column(column) + ") FROM OPGInvoice WHERE Company = @Company AND BilagsNr = @BilagsNr AND invDate >= @Start AND invDate <= @End", "@BilagsNr", annex_no, "@Start", start_date, "@End", end_date);
        }

        /// <summary>
        /// The sum of one column of the open (not yet booked) sales documents made from the work
        /// order with that number (FAKHVD_TMP, CreatedFrom work order, ProjNr the order number).
        /// </summary>
        public static decimal get_amount_from_invoiced_open_by_workorder(int annex_no, string column, SqlDataAdapter da)
        {
            // The sales documents are matched by ProjNr = the order number and by the enum's value
            // for documents created from a work order, sent as an int.
            return Sum("get_amount_from_invoiced_open_by_workorder", da, "SELECT SUM(" + Column(column) + ") FROM FAKHVD_TMP WHERE Company = @Company AND ProjNr = @ProjNr AND CreatedFrom = @CreatedFrom", "@ProjNr", annex_no, "@CreatedFrom", (int)FakturaCreatedFrom.Arbejdsordre);
        }

        public static decimal get_amount_from_invoiced_open_by_workorder_in_period(int annex_no, string column, DateTime start_date, DateTime end_date, SqlDataAdapter da)
        {
            // As the open-document sum, limited to document dates (BilagsDato) within start..end
            // inclusive.
            return Sum("get_amount_from_invoiced_open_by_workorder_in_period", da, "SELECT SUM(" + Column(column) + ") FROM FAKHVD_TMP WHERE Company = @Company AND ProjNr = @ProjNr AND CreatedFrom = @CreatedFrom AND BilagsDato >= @Start AND BilagsDato <= @End", "@ProjNr", annex_no, "@CreatedFrom", (int)FakturaCreatedFrom.Arbejdsordre, "@Start", start_date, "@End", end_date);
        }

        /// <summary>The invoices made from the work order with that number (0 = from every work order).</summary>
        public static DataTable get_workorder_invoice_by_annex_no(int annex_no, SqlDataAdapter da)
        {
            // Sorted by order number and then invoice date, so an order's invoices come out in
            // date order.
            return Fill("get_workorder_invoice_by_annex_no", da, "OPGInvoice", "SELECT * FROM OPGInvoice WHERE Company = @Company AND (@BilagsNr = 0 OR BilagsNr = @BilagsNr) ORDER BY BilagsNr, invDate", "@BilagsNr", annex_no);
        }
        #endregion

        #region employees on the order (OPGMedarbejder)
        /// <summary>The employees on the work order; active_only leaves out archived ones.</summary>
        public static DataTable get_work_order_employees_by_hvd_id(int wo_head_id, bool active_only, SqlDataAdapter da)
        {
            // Employee names, initials and mobile ids come from Medarbejder through a LEFT JOIN,
            // so a link whose employee row is missing still appears with empty names; a NULL
            // Archived counts as active.
            return Fill("get_work_order_employees_by_hvd_id", da, "OPGMedarbejder", "SELECT om.*, m.Name, m.Initials, m.mobil_id FROM OPGMedarbejder om LEFT JOIN Medarbejder m ON m.Id = om.MedarbejderId WHERE om.Company = @Company AND om.OpgaveId = @Id" + (active_only ? " AND ISNULL(om.Archived, 0) = 0" : "") + " ORDER BY om.Id", "@Id", wo_head_id);
        }

        public static DataTable get_work_order_employees_by_hvd_id(int wo_head_id, SqlDataAdapter da)
        {
            // Same as passing false: archived links are included.
            return get_work_order_employees_by_hvd_id(wo_head_id, false, da);
        }

        /// <summary>The order's employee links as the table holds them, for the callers that insert or delete them.</summary>
        public static DataTable get_work_order_employees(int wo_head_id, SqlDataAdapter da)
        {
            // Plain SELECT * with no joined columns, so the rows match the table exactly.
            return Fill("get_work_order_employees", da, "OPGMedarbejder", "SELECT * FROM OPGMedarbejder WHERE Company = @Company AND OpgaveId = @Id ORDER BY Id", "@Id", wo_head_id);
        }

        /// <summary>The order's employees that have a mobile id (the ones the mobile app knows).</summary>
        public static DataTable get_all_WO_employees_with_mobil_id(int wo_head_id, SqlDataAdapter da)
        {
            // The INNER JOIN and the mobil_id test drop links whose employee is missing or has a
            // null or empty mobile id.
            return Fill("get_all_WO_employees_with_mobil_id", da, "OPGMedarbejder", "SELECT om.*, m.Name, m.mobil_id FROM OPGMedarbejder om INNER JOIN Medarbejder m ON m.Id = om.MedarbejderId WHERE om.Company = @Company AND om.OpgaveId = @Id AND m.mobil_id IS NOT NULL AND m.mobil_id <> ''", "@Id", wo_head_id);
        }

        /// <summary>
        /// Removes every employee link of the order.
        /// </summary>
        public static void delete_work_order_employees_by_hvd_id(int wo_head_id, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("delete_work_order_employees_by_hvd_id", cn, "DELETE FROM OPGMedarbejder WHERE Company = @Company AND OpgaveId = @Id", "@Id", wo_head_id);
        }

        /// <summary>
        /// Removes one employee link by its own Id.
        /// </summary>
        public static void delete_work_order_employees_by_id(int id, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("delete_work_order_employees_by_id", cn, "DELETE FROM OPGMedarbejder WHERE Company = @Company AND Id = @Id", "@Id", id);
        }
        #endregion

        #region planned hours (OPG_employee_work_hours)
        /// <summary>
        /// Every planned period of the company (lower-case company column), earliest start first.
        /// </summary>
        public static DataTable select_all_employees_work_hours(SqlDataAdapter da)
        {
            return Fill("select_all_employees_work_hours", da, "OPG_employee_work_hours", "SELECT * FROM OPG_employee_work_hours WHERE company = @Company ORDER BY start_date");
        }

        /// <summary>
        /// One planned period by its id.
        /// </summary>
        public static DataTable select_employee_work_hours_by_id(int id, SqlDataAdapter da)
        {
            return Fill("select_employee_work_hours_by_id", da, "OPG_employee_work_hours", "SELECT * FROM OPG_employee_work_hours WHERE company = @Company AND id = @Id", "@Id", id);
        }

        /// <summary>
        /// All of the employee's planned periods on one work order, in start order.
        /// </summary>
        public static DataTable select_employee_work_hours_by_employee(int work_order_no, int employee_id, SqlDataAdapter da)
        {
            return Fill("select_employee_work_hours_by_employee", da, "OPG_employee_work_hours", "SELECT * FROM OPG_employee_work_hours WHERE company = @Company AND work_order_no = @Wo AND employee_id = @Emp ORDER BY start_date", "@Wo", work_order_no, "@Emp", employee_id);
        }

        /// <summary>The employee's planned hours on the work order that start on that day.</summary>
        public static DataTable select_employee_work_hours_by_date_employee(int work_order_no, int employee_id, DateTime day, SqlDataAdapter da)
        {
            // The day's time part is dropped and the next midnight is the exclusive end: a day
            // given as 14:30 covers midnight to the following midnight, and a period is found by
            // its start only.
            return Fill("select_employee_work_hours_by_date_employee", da, "OPG_employee_work_hours", "SELECT * FROM OPG_employee_work_hours WHERE company = @Company AND work_order_no = @Wo AND employee_id = @Emp AND start_date >= @Day AND start_date < @NextDay ORDER BY start_date", "@Wo", work_order_no, "@Emp", employee_id, "@Day", day.Date, "@NextDay", day.Date.AddDays(1));
        }

        /// <summary>Plans the employee on the work order from start to end; returns the new id (0 on failure).</summary>
        public static int insert_employee_work_hours(int work_order_no, int employee_id, DateTime start_date, DateTime end_date, string subject, string description, SqlDataAdapter da, SqlConnection cn)
        {
            // Insert and read-back of the new id run as one command so SCOPE_IDENTITY refers to
            // this insert.
            try
            {
                // New periods always get all_day_event = 0 and locked = 0; SCOPE_IDENTITY() is
                // numeric, hence the cast to int.
                using (SqlCommand cmd = new SqlCommand("INSERT INTO OPG_employee_work_hours (company, work_order_no, employee_id, start_date, end_date, subject, description, all_day_event, locked) VALUES (@Company, @Wo, @Emp, @Start, @End, @Subject, @Description, 0, 0); SELECT CAST(SCOPE_IDENTITY() AS int);", cn))
                {
                    // Null subject and description are stored as empty text, not NULL; @Company
                    // comes from AddParameters as everywhere else.
                    AddParameters(cmd, new object[] { "@Wo", work_order_no, "@Emp", employee_id, "@Start", start_date, "@End", end_date, "@Subject", subject ?? "", "@Description", description ?? "" });
                    // Same open-only-if-closed rule as Execute.
                    bool open = cn.State == ConnectionState.Open;
                    if (!open) cn.Open();
                    try
                    {
                        // ExecuteScalar returns the first value of the batch, which is the SELECT
                        // of the new id.
                        object o = cmd.ExecuteScalar();
                        return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
                    }
                    finally { if (!open) cn.Close(); }
                }
            }
            catch (Exception ex) { Log("insert_employee_work_hours", ex); }
            // Reached only after a logged exception; 0 also comes back when no id was returned.
            return 0;
        }

        /// <summary>Changes a planned period: work order, employee, times and texts.</summary>
        public static void update_employee_work_hours(int id, int work_order_no, int employee_id, DateTime start_date, DateTime end_date, string subject, string description, SqlDataAdapter da, SqlConnection cn)
        {
            // Overwrites every field of the period with that id; null texts become empty text, as
            // on insert.
            Execute("update_employee_work_hours", cn, "UPDATE OPG_employee_work_hours SET work_order_no = @Wo, employee_id = @Emp, start_date = @Start, end_date = @End, subject = @Subject, description = @Description WHERE company = @Company AND id = @Id", "@Wo", work_order_no, "@Emp", employee_id, "@Start", start_date, "@End", end_date, "@Subject", subject ?? "", "@Description", description ?? "", "@Id", id);
        }

        /// <summary>Moves the planned period with that id.</summary>
        public static void update_date_employee_work_hours(int id, DateTime start_date, DateTime end_date, SqlDataAdapter da, SqlConnection cn)
        {
            // Only the start and end of one period change.
            Execute("update_date_employee_work_hours", cn, "UPDATE OPG_employee_work_hours SET start_date = @Start, end_date = @End WHERE company = @Company AND id = @Id", "@Start", start_date, "@End", end_date, "@Id", id);
        }

        /// <summary>Moves the employee's planned periods on the work order.</summary>
        public static void update_date_employee_work_hours(int work_order_no, int employee_id, DateTime start_date, DateTime end_date, SqlDataAdapter da, SqlConnection cn)
        {
            // Every one of the employee's periods on that order gets the same start and end, so
            // two periods on different days end up with identical times.
            Execute("update_date_employee_work_hours", cn, "UPDATE OPG_employee_work_hours SET start_date = @Start, end_date = @End WHERE company = @Company AND work_order_no = @Wo AND employee_id = @Emp", "@Start", start_date, "@End", end_date, "@Wo", work_order_no, "@Emp", employee_id);
        }

        /// <summary>
        /// Removes one planned period by its id.
        /// </summary>
        public static void delete_employee_work_hours_by_id(int id, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("delete_employee_work_hours_by_id", cn, "DELETE FROM OPG_employee_work_hours WHERE company = @Company AND id = @Id", "@Id", id);
        }

        /// <summary>
        /// Removes all of the employee's planned periods on the order.
        /// </summary>
        public static void delete_employee_work_hours_by_employee_id(int work_order_no, int employee_id, SqlDataAdapter da, SqlConnection cn)
        {
            Execute("delete_employee_work_hours_by_employee_id", cn, "DELETE FROM OPG_employee_work_hours WHERE company = @Company AND work_order_no = @Wo AND employee_id = @Emp", "@Wo", work_order_no, "@Emp", employee_id);
        }

        /// <summary>Removes the employee's planned periods on the work order that lie (partly) outside start..end.</summary>
        public static void delete_employee_work_hours_outside_date_range(int work_order_no, int employee_id, DateTime start_date, DateTime end_date, SqlDataAdapter da, SqlConnection cn)
        {
            // A period is removed when it starts before start or ends after end: with a range of
            // 08:00 to 16:00, a period from 07:00 to 09:00 goes, one from 09:00 to 12:00 stays.
            Execute("delete_employee_work_hours_outside_date_range", cn, "DELETE FROM OPG_employee_work_hours WHERE company = @Company AND work_order_no = @Wo AND employee_id = @Emp AND (start_date < @Start OR end_date > @End)", "@Wo", work_order_no, "@Emp", employee_id, "@Start", start_date, "@End", end_date);
        }
        #endregion

        #region time lines (Work_task_lines_Temp), task and internal types
        private const string TaskLinesBase = "SELECT * FROM Work_task_lines_Temp WHERE Company = @Company AND ISNULL(deleted, 0) = 0 AND start_datetime >= @Start AND start_datetime < @End";

        /// <summary>The time lines in the period; show_all false leaves out lines already registered.</summary>
        public static DataTable Get_Work_task_lines_Temp(DateTime start_date, DateTime end_date, bool show_all, SqlDataAdapter da)
        {
            // The callers pass whole days: start becomes its midnight and end the next midnight,
            // so a period from 10:00 one day to any time two days later covers all three days in
            // full.
            return Fill("Get_Work_task_lines_Temp", da, "Work_task_lines_Temp", TaskLinesBase + (show_all ? "" : " AND ISNULL(registered, 0) = 0") + " ORDER BY employee_id, start_datetime", "@Start", start_date.Date, "@End", end_date.Date.AddDays(1));
        }

        /// <summary>The time lines of one journal (KladdeId) in the period.</summary>
        public static DataTable Get_Work_task_lines_Temp(int kladde_id, DateTime start_date, DateTime end_date, bool show_all, SqlDataAdapter da)
        {
            // As above, limited to one journal through KladdeId.
            return Fill("Get_Work_task_lines_Temp", da, "Work_task_lines_Temp", TaskLinesBase + " AND KladdeId = @Kladde" + (show_all ? "" : " AND ISNULL(registered, 0) = 0") + " ORDER BY employee_id, start_datetime", "@Start", start_date.Date, "@End", end_date.Date.AddDays(1), "@Kladde", kladde_id);
        }

        /// <summary>
        /// The time lines of the employees in the period, limited to the given line ids when the list
        /// is not empty, in the given order (a column list; employee and start time when empty).
        /// </summary>
        public static DataTable Get_Work_task_lines_Temp(DateTime start_date, DateTime end_date, List<int> employee_ids, List<int> line_ids, string order_by, SqlDataAdapter da)
        {
            // Same whole-day bounds as the simpler overloads; the IN lists are appended to this
            // nv.
            List<object> nv = new List<object> { "@Start", start_date.Date, "@End", end_date.Date.AddDays(1) };
            string sql = TaskLinesBase;
            // Unlike the department lists, an empty employee list means no employee filter at all,
            // not no rows.
            if (employee_ids != null && employee_ids.Count > 0)
                sql += " AND employee_id IN (" + InList("e", employee_ids.Cast<object>(), nv) + ")";
            // The line-id list works the same way: empty means every line.
            if (line_ids != null && line_ids.Count > 0)
                sql += " AND Id IN (" + InList("i", line_ids.Cast<object>(), nv) + ")";
            // Each line with its work order's type, description and customer and its company's name.
            sql = "SELECT t.*, h.ProjType AS workorder_type, h.OpgBeskrivelse AS external_description, h.FakKundeNr AS customer_no, h.FakKundeNavn AS customer_name, f.Navn AS Account FROM (" + sql
                + ") t LEFT JOIN OPGHVD_TMP h ON h.Company = t.hvd_company AND h.BilagsNr = t.work_order_id LEFT JOIN FIRMINFO f ON f.Company = t.hvd_company";
            // The sort is applied to the outer select, so names must be columns of the time lines
            // or the aliases such as customer_no; a table prefix is refused by Column.
            sql += " ORDER BY " + OrderBy(order_by);
            // Only the inner query is limited to the active company; the joined order and company
            // name come from the line's own hvd_company, matched to the order through
            // work_order_id = BilagsNr.
            return Fill("Get_Work_task_lines_Temp", da, "Work_task_lines_Temp", sql, nv.ToArray());
        }

        /// <summary>The employees' time lines in the period that are not tied to a work order.</summary>
        public static DataTable Get_Work_task_lines_no_reference(DateTime start_date, DateTime end_date, List<int> employee_ids, SqlDataAdapter da)
        {
            // Same whole-day bounds and employee rule as the list above: an empty list means every
            // employee.
            List<object> nv = new List<object> { "@Start", start_date.Date, "@End", end_date.Date.AddDays(1) };
            // A line counts as not tied to an order when work_order_id is NULL or 0.
            string sql = TaskLinesBase + " AND (work_order_id IS NULL OR work_order_id = 0)";
            if (employee_ids != null && employee_ids.Count > 0)
                sql += " AND employee_id IN (" + InList("e", employee_ids.Cast<object>(), nv) + ")";
            return Fill("Get_Work_task_lines_no_reference", da, "Work_task_lines_Temp", sql + " ORDER BY employee_id, start_datetime", nv.ToArray());
        }

        /// <summary>
        /// Turns a comma-separated sort text into bracketed columns, with DESC as the only
        /// direction kept.
        /// </summary>
        private static string OrderBy(string order_by)
        {
            // Null, empty or blank text gives the default sort by employee and start time.
            if (string.IsNullOrWhiteSpace(order_by)) return "employee_id, start_datetime";
            List<string> parts = new List<string>();
            // Each comma part is one sort key.
            foreach (string p in order_by.Split(','))
            {
                // Extra spaces are dropped; words after the second are ignored.
                string[] w = p.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // Empty parts, as in "a,,b", are skipped.
                if (w.Length == 0) continue;
                // Only a second word of DESC, in any case, gives descending; ASC or any other word
                // leaves the default ascending.
                string dir = w.Length > 1 && w[1].Equals("DESC", StringComparison.OrdinalIgnoreCase) ? " DESC" : "";
                // Example: "start_datetime desc, employee_id" becomes "[start_datetime] DESC,
                // [employee_id]"; a first word that fails the identifier check throws.
                parts.Add(Column(w[0]) + dir);
            }
            // When every part was empty the default sort is used.
            return parts.Count == 0 ? "employee_id, start_datetime" : string.Join(", ", parts);
        }

        /// <summary>The task types of the active company.</summary>
        public static DataTable get_all_taskTypes(SqlDataAdapter da)
        {
            // The company's task types in type_id order.
            return Fill("get_all_taskTypes", da, "ProjTaskTypes", "SELECT * FROM ProjTaskTypes WHERE Company = @Company ORDER BY type_id");
        }

        /// <summary>The task types of every company.</summary>
        public static DataTable get_all_companies_taskTypes(SqlDataAdapter da)
        {
            // The one query here with no company filter: rows of every company, grouped by
            // company.
            return Fill("get_all_companies_taskTypes", da, "ProjTaskTypes", "SELECT * FROM ProjTaskTypes ORDER BY Company, type_id");
        }

        /// <summary>The active internal (non-order) time types of the employees.</summary>
        public static DataTable GetMedarbInternTypeActive(SqlDataAdapter da)
        {
            // A NULL IsActiv counts as inactive, so only types marked 1 are listed, sorted by
            // their text.
            return Fill("GetMedarbInternTypeActive", da, "MedarbInternType", "SELECT * FROM MedarbInternType WHERE Company = @Company AND ISNULL(IsActiv, 0) = 1 ORDER BY TypeText");
        }
        #endregion
    }
}
