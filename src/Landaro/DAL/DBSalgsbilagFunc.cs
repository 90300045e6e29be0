using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>The sales document functions under the name part of the code uses (db_salgsbilag_func).</summary>
    public class DBSalgsbilagFunc : db_salgsbilag_func
    {
        /// <summary>
        /// Every temp (open) sales header of the active company, read on its own connection. An
        /// empty table if the read fails.
        /// </summary>
        public static DataTable all_fakhvd_tmp
        {
            get { using (db_conn conn = new db_conn()) return get_all_fakhvd_tmp(conn.da); }
        }

        /// <summary>Every temp (open) sales line of the active company.</summary>
        public static DataTable all_faklin_tmp
        {
            get { using (db_conn conn = new db_conn()) return get_all_faklin_tmp(conn.da); }
        }

        /// <summary>Every posted sales header of the active company.</summary>
        public static DataTable all_fakhvd
        {
            get { using (db_conn conn = new db_conn()) return get_all_fakhvd(conn.da); }
        }

        /// <summary>The temp (open) sales header with the given id, read on its own connection.</summary>
        public static DataTable get_all_fakhvd_tmp_by_id(int FakHvd_tmp_id)
        {
            using (db_conn conn = new db_conn()) return get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, conn.da);
        }

        /// <summary>The posted sales header with the given id, read on its own connection.</summary>
        public static DataTable get_all_fakhvd_by_id(int FakHvd_id)
        {
            using (db_conn conn = new db_conn()) return get_all_fakhvd_by_id(FakHvd_id, conn.da);
        }

        /// <summary>The posted sales lines of the given header, read on their own connection.</summary>
        public static DataTable get_all_faklin_by_FakHvd_id(int FakHvd_id)
        {
            using (db_conn conn = new db_conn()) return get_all_faklin_by_FakHvd_id(FakHvd_id, conn.da);
        }

        /// <summary>Every posted sales line of the active company.</summary>
        public static DataTable all_faklin
        {
            get { using (db_conn conn = new db_conn()) return get_all_faklin(conn.da); }
        }


        /// <summary>
        /// Temp sales headers of the given type that have invoice-type time lines
        /// (line_invoiceType 1) in the period, for the listed employees (all when the list is
        /// empty). Each header comes once, with the ids of its matching lines as a comma list in
        /// Work_task_lines_Temp_id. The period runs from Date_Start to midnight after Date_End.
        /// </summary>
        public static DataTable get_FAKHVD_TMP_joinby_Work_task_lines_Temp(int bilagstype, DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids)
        {
            return get_FAKHVD_joinby_lines("FAKHVD_TMP", bilagstype, Date_Start, Date_End, list_employees_ids);
        }

        /// <summary>The same over the posted headers (FAKHVD).</summary>
        public static DataTable get_FAKHVD_joinby_Work_task_lines_Temp(int bilagstype, DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids)
        {
            return get_FAKHVD_joinby_lines("FAKHVD", bilagstype, Date_Start, Date_End, list_employees_ids);
        }

        private static DataTable get_FAKHVD_joinby_lines(string head_table, int bilagstype, DateTime Date_Start, DateTime Date_End, List<int> list_employees_ids)
        {
            DataTable dt = new DataTable(head_table);
            try
            {
                using (db_conn conn = new db_conn())
                {
                    SqlCommand cmd = conn.da.SelectCommand;
                    cmd.Parameters.Clear();
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    cmd.Parameters.AddWithValue("@BilagsType", bilagstype);
                    cmd.Parameters.AddWithValue("@start_datetime", Date_Start.Date);
                    cmd.Parameters.AddWithValue("@end_datetime", Date_End.Date.AddDays(1));

                    // The line filter is the same inside the id list and in the outer WHERE, so
                    // the list holds exactly the lines that selected the header.
                    string lines_where = "Work_task_lines_Temp.line_invoiceType = 1 AND Work_task_lines_Temp.hvd_company = @Company " +
                                         "AND Work_task_lines_Temp.start_datetime >= @start_datetime AND Work_task_lines_Temp.start_datetime < @end_datetime ";
                    List<int> employees = list_employees_ids ?? new List<int>();
                    if (employees.Count != 0)
                    {
                        lines_where += "AND Work_task_lines_Temp.employee_id IN (" + string.Join(", ", employees.Select((e, i) => "@emp" + i)) + ") ";
                        for (int i = 0; i < employees.Count; i++) cmd.Parameters.AddWithValue("@emp" + i, employees[i]);
                    }

                    cmd.CommandText =
                        "SELECT DISTINCT H.id, H.BilagsNr, H.FakKundeNr, H.FakKundeNavn, " +
                        "Work_task_lines_Temp_id = STUFF((SELECT DISTINCT ',' + CONVERT(varchar(10), Work_task_lines_Temp.id) FROM Work_task_lines_Temp " +
                        "WHERE Work_task_lines_Temp.work_order_id = H.BilagsNr AND " + lines_where + "FOR XML PATH('')), 1, 1, '') " +
                        "FROM " + head_table + " H INNER JOIN Work_task_lines_Temp ON H.Company = Work_task_lines_Temp.hvd_company AND H.BilagsNr = Work_task_lines_Temp.work_order_id " +
                        "WHERE H.Company = @Company AND H.BilagsType = @BilagsType AND " + lines_where +
                        "ORDER BY H.BilagsNr";
                    conn.da.Fill(dt);
                }
            }
            catch (Exception ex)
            {
                string message = ex.Message;
            }
            return dt;
        }
    }
}
