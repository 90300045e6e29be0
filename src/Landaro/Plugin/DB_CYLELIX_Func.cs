/*
 * Each static method here calls the DB_CYLELIX method of the same name with the same arguments and
 * returns its result unchanged. Because every call gets a fresh instance, the shared adapter and
 * parameter list of DB_CYLELIX are never used by two callers at once, and callers need no setup or
 * call order. The company filter comes from GlobalVar.ActiveId when the query runs, so changing it
 * between calls changes which rows the next call sees. Errors are never turned into default
 * values: they are rethrown after the instance is disposed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.AppMessages;
using Landaro.Utilities.Database;

namespace Landaro.Plugin
{
    /// <summary>
    /// Static entry points. Each call creates its own DB_CYLELIX, runs one query and disposes it, so no
    /// connection outlives the call.
    /// </summary>
    public class DB_CYLELIX_Func
    {
        public static DataTable select_student_book(string sorted_by, string sort_direction)
        {
            // This empty table is overwritten on success; a failed query throws, so a caller never
            // receives this placeholder.
            DataTable dt = new DataTable();
            // The constructor and Dispose are outside the try, so errors opening or closing the
            // connection reach the caller.
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    // On an exception the error is passed on to the caller.
                    dt = DB.select_student_book(sorted_by, sort_direction);
                }
                catch (Exception Ex)
                {
                    // The message is read and the exception is rethrown.
                    string ex = Ex.Message;
                    // A bare throw keeps the original stack trace. The using block disposes the
                    // instance before the exception leaves the method.
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// An unsafe sorted_by such as "name;" is reduced to "" inside, so the query runs without
        /// ORDER BY instead of failing.
        /// </summary>
        public static DataTable select_all_course_teams(string sorted_by, string sort_direction)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    dt = DB.select_all_course_teams(sorted_by, sort_direction);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// A number with no match in the active company gives an empty table, not an error.
        /// </summary>
        public static DataTable select_course_team_by_no(int no)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    dt = DB.select_course_team_by_no(no);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// The default 0 here is never returned on failure. Because the call rethrows, a returned 0
        /// always comes from the query itself.
        /// </summary>
        public static int get_next_student_no()
        {
            int no = 0;
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    // A failure reaches the caller; 0 is returned only when the company has no
                    // bookings yet.
                    no = DB.get_next_student_no();
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return no;
        }

        public static bool exist_student_no(string no)
        {
            bool exist = false;
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    // A failure reaches the caller; false means the number does not exist.
                    exist = DB.exist_student_no(no);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return exist;
        }

        /// <summary>
        /// For example, attendance_list(0, 0, d1, d2, 0, 0) sets no student or course-team bound.
        /// It lists every booking of the active company from the start of d1 to the end of d2.
        /// </summary>
        public static DataTable attendance_list(int student_no_from, int student_no_to, DateTime date_from, DateTime date_to, int course_team_from, int course_team_to)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    dt = DB.attendance_list(student_no_from, student_no_to, date_from, date_to, course_team_from, course_team_to);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// students_pr_teacher_list("", d, d) returns the bookings with has_driven = 1 of all
        /// teachers for the single day d.
        /// </summary>
        public static DataTable students_pr_teacher_list(string teacher_no, DateTime date_from, DateTime date_to)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    dt = DB.students_pr_teacher_list(teacher_no, date_from, date_to);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// For example, intructor_types { "", "B" } filters on type "B" only. Course_teams { "3",
        /// "x" } filters on team 3 only, because "x" does not parse as an integer.
        /// </summary>
        public static DataTable attendance_list_pr_instructor(int student_no_from, int student_no_to, string instructor_no_from, string instructor_no_to,
                                                        string[] intructor_types, DateTime date_from, DateTime date_to, string[] course_teams)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    // Null arrays end up here as a NullReferenceException that reaches the caller.
                    dt = DB.attendance_list_pr_instructor(student_no_from, student_no_to, instructor_no_from, instructor_no_to, intructor_types, date_from, date_to, course_teams);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// This method takes the same filters as pr_teacher_pr_category_list but sorts by category
        /// first. Teacher bounds are sent as text here rather than as numbers.
        /// </summary>
        public static DataTable monthly_settlement_list(int student_no_from, int student_no_to, string[] categories, string teacher_no_from, string teacher_no_to,
                                                string[] systems, DateTime date_from, DateTime date_to, string[] instructor_types)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    dt = DB.monthly_settlement_list(student_no_from, student_no_to, categories, teacher_no_from, teacher_no_to, systems, date_from, date_to, instructor_types);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// The rows come back grouped by teacher_no first. That is the main difference from
        /// monthly_settlement_list, together with numeric teacher bounds.
        /// </summary>
        public static DataTable pr_teacher_pr_category_list(int student_no_from, int student_no_to, string[] categories, string teacher_no_from, string teacher_no_to,
                                                            string[] systems, DateTime date_from, DateTime date_to, string[] instructor_types)
        {
            DataTable dt = new DataTable();
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    dt = DB.pr_teacher_pr_category_list(student_no_from, student_no_to, categories, teacher_no_from, teacher_no_to, systems, date_from, date_to, instructor_types);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            return dt;
        }

        /// <summary>
        /// The email is read from the Debitor table by matching DebitorNr to no within the active
        /// company.
        /// </summary>
        public static string get_teacher_email(string no)
        {
            string email = "";
            using (DB_CYLELIX DB = new DB_CYLELIX())
            {
                try
                {
                    // A failure reaches the caller; "" means no teacher matches.
                    email = DB.get_teacher_email(no);
                }
                catch (Exception Ex)
                {
                    string ex = Ex.Message;
                    throw;
                }
            }
            // Reaching this line with "" means the query ran and found no row or a NULL Email. A
            // database error would have been rethrown instead.
            return email;
        }
        
    }
}
