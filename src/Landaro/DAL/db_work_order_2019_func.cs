/*
 * Static wrappers around db_work_order_2019 queries. Each creates a disposable db_work_order_2019
 * instance, passes the caller's db_conn through, and returns that call's result. Failures are
 * logged through Log_files.Error_log_email with a timestamp string and a tag naming the method.
 * The first two methods rethrow after logging, while get_all_task_types keeps the exception and
 * returns its empty list.
 */
using System;
using System.Collections.Generic;
using wo_class_library;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_work_order_2019_func
    {
        public static List<WO_listview> get_all_opghvd_tmp(db_conn conn)
        {
            // Pre-filled so the result is never null; a failed call is logged and rethrown.
            List<WO_listview> work_orders = new List<WO_listview>();
            // The using block disposes the instance on every path, including when the catch
            // rethrows.
            using (db_work_order_2019 obj_wo_2019 = new db_work_order_2019())
            {
                try
                {
                    work_orders = obj_wo_2019.get_all_opghvd_tmp(conn);
                }
                catch (Exception ex)
                {
                    // The second argument is the current time as text: slashes and spaces become
                    // underscores and colons are dropped, and the base format follows the current
                    // culture.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "").ToString(), "db_work_order_2019_func.cs get_all_opghvd_tmp (#db_call)", ex, "");
                    // A bare throw keeps the original stack trace for the caller.
                    throw;
                }
            }

            return work_orders;
        }

        public static WO_header get_single_opghvd_tmp(int wo_head_id, db_conn conn)
        {
            // On failure the error is logged and rethrown to the caller.
            WO_header work_order = new WO_header();
            using (db_work_order_2019 obj_wo_2019 = new db_work_order_2019())
            {
                try
                {
                    work_order = obj_wo_2019.get_single_opghvd_tmp(wo_head_id, conn);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "").ToString(), "db_work_order_2019_func.cs get_single_opghvd_tmp (#db_call)", ex, "");
                    throw;
                }
            }

            return work_order;
        }

        public static List<WO_task_types> get_all_task_types(db_conn conn)
        {
            List<WO_task_types> task_types = new List<WO_task_types>();
            using (db_work_order_2019 obj_wo_2019 = new db_work_order_2019())
            {
                try
                {
                    task_types = obj_wo_2019.get_all_task_types(conn);
                }
                catch (Exception ex)
                {
                    // Nothing is rethrown here, so a failed query returns the empty list from
                    // above, and callers cannot tell a failure from having no task types.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", "").ToString(), "db_work_order_2019_func.cs get_all_task_types (#db_call)", ex, "");
                }
            }

            return task_types;
        }

    }
}
