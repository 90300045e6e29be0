/*
 * Runs report and lookup queries for student book, course team and debitor records against SQL
 * Server and returns the rows as DataTables. The constructor opens one connection and one data
 * adapter through DB_ToolBox. Every query method reuses that adapter's SelectCommand: it clears
 * the parameters, replaces the command text and fills a fresh DataTable. Every query keeps only
 * rows whose company equals GlobalVar.ActiveId. The report methods build their WHERE clause step
 * by step from optional number bounds, an inclusive date range and lists of codes, ORing the
 * values within a list and ANDing the lists together. Disposing the object disposes the adapter
 * and closes the connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using Landaro.Utilities;
using Landaro.Utilities.Database;
using Landaro.DAL;

namespace Landaro.Plugin
{
    /// <summary>
    /// All query methods share one adapter and its single SelectCommand, so two queries on the same
    /// instance must not overlap; the second would overwrite the first one's text and parameters.
    /// </summary>
    public class DB_CYLELIX : IDisposable
    {
        /// <summary>
        /// Assigned by DB_ToolBox.Open_DBConnection in the constructor and closed in Dispose.
        /// </summary>
        private SqlConnection cn;
        /// <summary>
        /// Its SelectCommand is rewritten by each query, and parameters left over from one call are
        /// cleared at the start of the next.
        /// </summary>
        private SqlDataAdapter da;

        //
        //  Constructor 
        //
        public DB_CYLELIX()
        {
            // TOP (0) returns no rows, so this command only describes the table's columns while
            // the connection and adapter are being set up.
            defaultSQL = "SELECT TOP (0) * FROM CYLELIX_student_book";

            /* Create a new instance of LogFile class */
            objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

            /* Create a new instance of SQL Connection class */
            sqlconnect = new clsConnectSqlServer();
            objSQ = new clsSingleQuote();

            // cn and da are passed by ref so the helper can assign them; every query method uses
            // da.SelectCommand and relies on this call having prepared it.
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da);
        }

        private string defaultSQL;
        private LogFile objWLF;
        private clsConnectSqlServer sqlconnect;
        private clsSingleQuote objSQ;

        /// <summary>
        /// Lets an ORDER BY list through only when it holds nothing but letters, digits,
        /// underscores, commas, spaces, dots and square brackets; null or empty input is returned
        /// unchanged.
        /// </summary>
        private static string safe_order_by(string sorted_by)
        {
            if (string.IsNullOrEmpty(sorted_by)) return sorted_by;
            foreach (char ch in sorted_by)
            {
                // A single character outside that set rejects the whole text, e.g. "price-1" gives
                // "" and the caller then leaves out the ORDER BY clause entirely.
                if (!char.IsLetterOrDigit(ch) && ch != '_' && ch != ',' && ch != ' ' && ch != '.' && ch != '[' && ch != ']') return "";
            }
            return sorted_by;
        }

        /// <summary>
        /// Maps any casing of asc or desc to the SQL keyword; anything else, null included, gives
        /// "", which leaves SQL Server's default ascending order.
        /// </summary>
        private static string safe_sort_direction(string sort_direction)
        {
            if (string.Equals(sort_direction, "DESC", StringComparison.OrdinalIgnoreCase)) return "DESC";
            if (string.Equals(sort_direction, "ASC", StringComparison.OrdinalIgnoreCase)) return "ASC";
            return "";
        }

        /// <summary>
        /// Turns numeric text into a decimal parameter value so the comparison runs as a number;
        /// parsing uses the invariant culture with NumberStyles.Number, so "1,000" becomes 1000
        /// while "A1" stays the string "A1".
        /// </summary>
        private static object numeric_value(string value)
        {
            decimal n;
            if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out n)) return n;
            return value;
        }

        /// <summary>
        /// Returns all student book rows for the active company, optionally sorted by the caller's
        /// column list.
        /// </summary>
        public DataTable select_student_book(string sorted_by, string sort_direction)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // safe_order_by runs twice on the same input; when it gives blank text the ORDER BY is
            // dropped, otherwise "name" with "desc" yields " ORDER BY name DESC".
            da.SelectCommand.CommandText = "SELECT * FROM CYLELIX_student_book WHERE company = " + GlobalVar.ActiveId + (string.IsNullOrWhiteSpace(safe_order_by(sorted_by)) ? "" : " ORDER BY " + safe_order_by(sorted_by) + " " + safe_sort_direction(sort_direction)) + ";";
            da.Fill(dt);

            return dt;
        }

        public DataTable select_all_course_teams(string sorted_by, string sort_direction)
        {
            DataTable dt = new DataTable("CYLELIX_course_teams");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM CYLELIX_course_teams WHERE company = " + GlobalVar.ActiveId + (string.IsNullOrWhiteSpace(safe_order_by(sorted_by)) ? "" : " ORDER BY " + safe_order_by(sorted_by) + " " + safe_sort_direction(sort_direction)) + ";";
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Returns the course team row or rows whose no matches, usually zero or one row.
        /// </summary>
        public DataTable select_course_team_by_no(int no)
        {
            DataTable dt = new DataTable("CYLELIX_course_teams");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM CYLELIX_course_teams WHERE company = " + GlobalVar.ActiveId + " AND no = " + no + ";";
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Gives the highest stored student_no plus one, e.g. 41 gives 42; with no rows for the
        /// company it returns 0, not 1.
        /// </summary>
        public int get_next_student_no()
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT TOP (1) student_no FROM CYLELIX_student_book WHERE (company = " + GlobalVar.ActiveId + ") ORDER BY student_no DESC";
            da.Fill(dt);

            int no = 0;
            // The column value is parsed from its text form, so it must read as an integer.
            if (dt.Rows.Count != 0) no = int.Parse(dt.Rows[0]["student_no"].ToString()) + 1;

            return no;
        }

        /// <summary>
        /// Reports whether a student book row with this student_no exists for the active company;
        /// only the first match is fetched.
        /// </summary>
        public bool exist_student_no(string no)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT TOP (1) student_no FROM CYLELIX_student_book WHERE (company = " + GlobalVar.ActiveId + " AND student_no = @student_no)";
            // A null number is sent as an empty string, so it matches only rows whose student_no
            // compares equal to "".
            da.SelectCommand.Parameters.AddWithValue("@student_no", no ?? "");
            da.Fill(dt);

            bool exist = false;
            if (dt.Rows.Count != 0) exist = true;

            return exist;
        }

        /// <summary>
        /// Lists student book rows within optional student and course team number ranges and a
        /// required date range, ordered by date, team and student.
        /// </summary>
        public DataTable attendance_list(int student_no_from, int student_no_to, DateTime date_from, DateTime date_to, int course_team_from, int course_team_to)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT * FROM CYLELIX_student_book WHERE company = " + GlobalVar.ActiveId + " ";
            // A bound of zero or less means no limit on that side, so passing 0 for both returns
            // every student number.
            if (student_no_from > 0) sql += "AND (student_no >= " + student_no_from + ") ";
            if (student_no_to > 0) sql += "AND (student_no <= " + student_no_to + ") ";
            string dt_from = date_from.ToString("yyyyMMdd");
            // The end date moves forward one day and is compared with strict less-than, so rows
            // anywhere on the chosen last day, at any time of day, are still included.
            string dt_to = date_to.AddDays(1).ToString("yyyyMMdd");
            sql += "AND (course_date >= '" + dt_from + "') ";
            sql += "AND (course_date < '" + dt_to + "') ";
            if (course_team_from > 0) sql += "AND (course_teams >= " + course_team_from + ") ";
            if (course_team_to > 0) sql += "AND (course_teams <= " + course_team_to + ") ";
            sql += "ORDER BY course_date, course_teams, student_no ";
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Lists rows marked has_driven = 1 in the date range, optionally for one teacher, grouped
        /// by category and calendar day.
        /// </summary>
        public DataTable students_pr_teacher_list(string teacher_no, DateTime date_from, DateTime date_to)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT * FROM CYLELIX_student_book WHERE company = " + GlobalVar.ActiveId + " AND has_driven = 1 ";
            // With a null or empty teacher_no no teacher filter or parameter is added, so all
            // teachers are returned.
            if (!string.IsNullOrEmpty(teacher_no))
            {
                sql += "AND (teacher_no = @teacher_no) ";
                da.SelectCommand.Parameters.AddWithValue("@teacher_no", teacher_no);
            }
            string dt_from = date_from.ToString("yyyyMMdd");
            string dt_to = date_to.AddDays(1).ToString("yyyyMMdd");
            sql += "AND (course_date >= '" + dt_from + "') ";
            sql += "AND (course_date < '" + dt_to + "') ";
            sql += "ORDER BY category, CAST(course_date AS DATE), student_no  ";
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Lists rows by instructor within student and instructor number ranges, a date range, and
        /// optional sets of instructor types and course teams.
        /// </summary>
        public DataTable attendance_list_pr_instructor(int student_no_from, int student_no_to, string instructor_no_from, string instructor_no_to, 
                                                        string[] intructor_types, DateTime date_from, DateTime date_to, string[] course_teams)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT * FROM CYLELIX_student_book WHERE company = " + GlobalVar.ActiveId + " ";
            if (student_no_from > 0) sql += "AND (student_no >= " + student_no_from + ") ";
            if (student_no_to > 0) sql += "AND (student_no <= " + student_no_to + ") ";
            // The text "0", like an empty value, turns this bound off.
            if (!string.IsNullOrEmpty(instructor_no_from) && instructor_no_from != "0")
            {
                sql += "AND (instructor_no >= @instructor_no_from) ";
                // numeric_value lets numeric text compare as a number, so "9" stays below "10"
                // instead of sorting after it as text.
                da.SelectCommand.Parameters.AddWithValue("@instructor_no_from", numeric_value(instructor_no_from));
            }
            if (!string.IsNullOrEmpty(instructor_no_to) && instructor_no_to != "0")
            {
                sql += "AND (instructor_no <= @instructor_no_to) ";
                da.SelectCommand.Parameters.AddWithValue("@instructor_no_to", numeric_value(instructor_no_to));
            }
            string dt_from = date_from.ToString("yyyyMMdd");
            string dt_to = date_to.AddDays(1).ToString("yyyyMMdd");
            sql += "AND (course_date >= '" + dt_from + "') ";
            sql += "AND (course_date < '" + dt_to + "') ";
            /* Instructor types */
            string it_sql = "";
            bool first = true;
            int p = 0;
            // Each non-empty type gets its own parameter @it0, @it1 and so on; p advances only on
            // entries used, so names stay consecutive and unique.
            foreach (string type in intructor_types)
            {     
                if (!string.IsNullOrEmpty(type))
                {
                    if (!first) it_sql += " OR ";
                    it_sql += "(instructor_type = @it" + p + ") ";
                    da.SelectCommand.Parameters.AddWithValue("@it" + p, type);
                    p++;
                    first = false;
                }
            }
            /* Course teams */
            string ct_sql = "";
            first = true;
            // Entries that don't parse as an int are skipped; for those that do, the text itself
            // is written into the clause rather than a parameter.
            foreach (string team in course_teams)
            {
                if (!string.IsNullOrEmpty(team))
                {
                    int no = 0;
                    if (int.TryParse(team, out no))
                    {
                        if (!first) ct_sql += " OR ";
                        // For teams "3", "", "x", "5" this builds "(course_teams = 3) OR
                        // (course_teams = 5)".
                        ct_sql += "(course_teams = " + team + ") ";
                        first = false;
                    }
                }
            }

            // Each list is wrapped in parentheses so its ORs don't bind with the other conditions;
            // a list with no usable entries adds no filter.
            if (!string.IsNullOrEmpty(it_sql)) sql += " AND (" + it_sql + ")";
            if (!string.IsNullOrEmpty(ct_sql)) sql += " AND (" + ct_sql + ")";

            sql += "ORDER BY instructor_no, category, CAST(course_date AS DATE), student_no  ";
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Builds the monthly settlement list from student and teacher ranges, a date range, and
        /// optional sets of categories, course groups and instructor types.
        /// </summary>
        public DataTable monthly_settlement_list(int student_no_from, int student_no_to, string[] categories, string teacher_no_from, string teacher_no_to, 
                                                string[] systems, DateTime date_from, DateTime date_to, string[] instructor_types)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT * FROM CYLELIX_student_book WHERE company = " + GlobalVar.ActiveId + " ";
            if (student_no_from > 0) sql += "AND (student_no >= " + student_no_from + ") ";
            if (student_no_to > 0) sql += "AND (student_no <= " + student_no_to + ") ";
            // Teacher bounds here are passed as the raw string, unlike
            // pr_teacher_pr_category_list, which converts numeric text first.
            if (!string.IsNullOrEmpty(teacher_no_from) && teacher_no_from != "0")
            {
                sql += "AND (teacher_no >= @teacher_no_from) ";
                da.SelectCommand.Parameters.AddWithValue("@teacher_no_from", teacher_no_from);
            }
            if (!string.IsNullOrEmpty(teacher_no_to) && teacher_no_to != "0")
            {
                sql += "AND (teacher_no <= @teacher_no_to) ";
                da.SelectCommand.Parameters.AddWithValue("@teacher_no_to", teacher_no_to);
            }
            string dt_from = date_from.ToString("yyyyMMdd");
            string dt_to = date_to.AddDays(1).ToString("yyyyMMdd");
            sql += "AND (course_date >= '" + dt_from + "') ";
            sql += "AND (course_date < '" + dt_to + "') ";
            /* Categories */
            string cat_sql = "";
            bool first = true;
            int p = 0;
            // Empty and "0" entries are skipped; categories "B", "0", "", "C" give @cat0 = B and
            // @cat1 = C joined by OR.
            foreach (string cat in categories)
            {
                if (!string.IsNullOrEmpty(cat) && cat != "0")
                {                   
                    if (!first) cat_sql += " OR ";
                    cat_sql += "(category = @cat" + p + ") ";
                    da.SelectCommand.Parameters.AddWithValue("@cat" + p, cat);
                    p++;
                    first = false;
                }
            }
            /* Systems */
            string sys_sql = "";
            first = true;
            foreach (string s in systems)
            {
                // System values filter the course_group column; only integer text is kept and it
                // is written into the clause directly.
                if (!string.IsNullOrEmpty(s) && s != "0")
                {
                    int no = 0;
                    if (int.TryParse(s, out no))
                    {
                        if (!first) sys_sql += " OR ";
                        sys_sql += "(course_group = " + s + ") ";
                        first = false;
                    }
                }
            }
            /* Instructor types */
            string it_sql = "";
            first = true;
            // p restarts at zero for instructor types; the @it prefix differs from @cat, so no
            // parameter name repeats.
            p = 0;
            foreach (string type in instructor_types)
            {
                if (!string.IsNullOrEmpty(type))
                {
                    if (!first) it_sql += " OR ";
                    it_sql += "(instructor_type = @it" + p + ") ";
                    da.SelectCommand.Parameters.AddWithValue("@it" + p, type);
                    p++;
                    first = false;
                }
            }

            // The category, system and type groups are ANDed, so a row must match at least one
            // entry from each group that has entries.
            if (!string.IsNullOrEmpty(cat_sql)) sql += " AND (" + cat_sql + ")";
            if (!string.IsNullOrEmpty(sys_sql)) sql += " AND (" + sys_sql + ")";
            if (!string.IsNullOrEmpty(it_sql)) sql += " AND (" + it_sql + ")";
            
            // The CAST groups rows by calendar day rather than by exact time.
            sql += "ORDER BY category, CAST(course_date AS DATE), student_no, teacher_no ";
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Same filters as monthly_settlement_list, but teacher bounds go through numeric_value and
        /// the result is ordered by teacher first.
        /// </summary>
        public DataTable pr_teacher_pr_category_list(int student_no_from, int student_no_to, string[] categories, string teacher_no_from, string teacher_no_to,
                                                        string[] systems, DateTime date_from, DateTime date_to, string[] instructor_types)
        {
            DataTable dt = new DataTable("CYLELIX_student_book");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            string sql = "SELECT * FROM CYLELIX_student_book WHERE company = " + GlobalVar.ActiveId + " ";
            if (student_no_from > 0) sql += "AND (student_no >= " + student_no_from + ") ";
            if (student_no_to > 0) sql += "AND (student_no <= " + student_no_to + ") ";
            if (!string.IsNullOrEmpty(teacher_no_from) && teacher_no_from != "0")
            {
                sql += "AND (teacher_no >= @teacher_no_from) ";
                // Numeric text becomes a decimal parameter; other text is compared as a string.
                da.SelectCommand.Parameters.AddWithValue("@teacher_no_from", numeric_value(teacher_no_from));
            }
            if (!string.IsNullOrEmpty(teacher_no_to) && teacher_no_to != "0")
            {
                sql += "AND (teacher_no <= @teacher_no_to) ";
                da.SelectCommand.Parameters.AddWithValue("@teacher_no_to", numeric_value(teacher_no_to));
            }
            string dt_from = date_from.ToString("yyyyMMdd");
            string dt_to = date_to.AddDays(1).ToString("yyyyMMdd");
            sql += "AND (course_date >= '" + dt_from + "') ";
            sql += "AND (course_date < '" + dt_to + "') ";
            /* Categories */
            string cat_sql = "";
            bool first = true;
            int p = 0;
            foreach (string cat in categories)
            {                
                if (!string.IsNullOrEmpty(cat) && cat != "0")
                {                   
                    if (!first) cat_sql += " OR ";
                    cat_sql += "(category = @cat" + p + ") ";
                    da.SelectCommand.Parameters.AddWithValue("@cat" + p, cat);
                    p++;
                    first = false;
                }
            }
            /* Systems */
            string sys_sql = "";
            first = true;
            foreach (string s in systems)
            {
                if (!string.IsNullOrEmpty(s) && s != "0")
                {
                    int no = 0;
                    if (int.TryParse(s, out no))
                    {
                        if (!first) sys_sql += " OR ";
                        sys_sql += "(course_group = " + s + ") ";
                        first = false;
                    }
                }
            }
            /* Instructor types */
            string it_sql = "";
            first = true;
            p = 0;
            foreach (string type in instructor_types)
            {
                if (!string.IsNullOrEmpty(type))
                {
                    if (!first) it_sql += " OR ";
                    it_sql += "(instructor_type = @it" + p + ") ";
                    da.SelectCommand.Parameters.AddWithValue("@it" + p, type);
                    p++;
                    first = false;
                }
            }

            if (!string.IsNullOrEmpty(cat_sql)) sql += " AND (" + cat_sql + ")";
            if (!string.IsNullOrEmpty(sys_sql)) sql += " AND (" + sys_sql + ")";
            if (!string.IsNullOrEmpty(it_sql)) sql += " AND (" + it_sql + ")";

            // Ordering by teacher_no before category groups each teacher's rows together, split by
            // category, then by day and student.
            sql += "ORDER BY teacher_no, category, CAST(course_date AS DATE), student_no ";
            da.SelectCommand.CommandText = sql;
            da.Fill(dt);

            return dt;
        }

        /// <summary>
        /// Looks up the Email column of the Debitor row whose DebitorNr equals no; null is sent as
        /// an empty string.
        /// </summary>
        public string get_teacher_email(string no)
        {
            DataTable dt = new DataTable("Debitor");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT TOP (1) Email FROM Debitor WHERE (company = " + GlobalVar.ActiveId + " AND DebitorNr = @debitor_no)";
            da.SelectCommand.Parameters.AddWithValue("@debitor_no", no ?? "");
            da.Fill(dt);

            string email = "";
            // Returns "" when no row matches, so callers can't tell a missing debitor from a blank
            // email.
            if (dt.Rows.Count != 0) email = dt.Rows[0]["Email"].ToString();

            return email;
        }

        //
        //  Destructor
        //
        protected void Dispose(bool disposing)
        {
            // Managed objects are only touched when called from Dispose(); the finalizer path
            // passes false and does nothing here.
            if (disposing)
            {
                if (da != null) da.Dispose();
                cn.Close();
            }
        }

        /// <summary>
        /// Suppressing finalization after cleanup stops the finalizer from running later for an
        /// object already disposed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs only if Dispose was never called; with disposing false it releases nothing.
        /// </summary>
        ~DB_CYLELIX()
        {
            Dispose(false);
        }
    }
}
