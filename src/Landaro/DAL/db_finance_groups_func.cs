/*
 * Wraps the finance group queries so that a database error is logged rather than thrown. Each
 * method creates a db_finance_groups in a using block and runs the matching query on the caller's
 * adapter. On an exception it passes the exception to Log_files.Error_log_email with a time stamp
 * and a label naming the method.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_finance_groups_func
    {
        // GetAllFinanceGroups
        public static DataTable GetAllFinanceGroups(SqlDataAdapter da)
        {
            // If the query throws, this untouched table is returned with no rows and no columns,
            // so callers see an error and an unknown group alike as zero rows.
            DataTable dt = new DataTable();
            using (db_finance_groups db = new db_finance_groups())
            {
                try
                {
                    dt = db.GetAllFinanceGroups(da);
                }
                catch (Exception ex)
                {
                    // The stamp is DateTime.Now in the current culture, with slashes and spaces
                    // turned into underscores and colons removed, so a time of 14:30:05 becomes
                    // 143005.
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_groups_func.cs GetAllFinanceGroups (#DAL)", ex, "");
                }
            }//using (db_finance_groups db = new db_finance_groups())

            return dt;
        }//public static DataTable GetAllFinanceGroups(SqlDataAdapter da)
        //
        // GetFinaceGroupByNo
        public static DataTable GetFinaceGroupByNo(int GroupNo, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_finance_groups db = new db_finance_groups())
            {
                try
                {
                    dt = db.GetFinaceGroupByNo(GroupNo, da);
                }
                catch (Exception ex)
                {
                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_finance_groups_func.cs GetFinaceGroupByNo (#DAL)", ex, "");
                }
            }//using (db_finance_groups db = new db_finance_groups())

            return dt;
        }//public static DataTable GetFinaceGroupByNo(int GroupNo, SqlDataAdapter da)
    }//public class db_finance_groups_func
}//namespace Landaro.DAL
