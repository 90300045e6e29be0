/*
 * Static entry points for inventory proposals that delegate to db_inven_proposal and absorb
 * failures. Each method creates a db_inven_proposal inside a using block, forwards the caller's
 * adapter and returns the table the inner method produced. When the inner call throws, the
 * exception goes to Log_files.Error_log_email with a tag naming the method, and the caller
 * receives a new empty DataTable instead, so a failed query and an empty result look alike. The
 * delete wrappers follow the same pattern and return the table from the inner Fill.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_proposal_func
    {
        public static System.Data.DataTable get_inven_proposal(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_proposal db = new db_inven_proposal())
            {

                try
                {
                    dt = db.get_inven_proposal(da);

                }
                catch (Exception ex)
                {
                    // The time stamp argument is DateTime.Now in the current culture's format,
                    // with slashes and spaces replaced by underscores and colons dropped.
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_proposal_func.cs get_inven_proposal (#db_inven_proposal_func)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_inven_proposal_not_used(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_proposal db = new db_inven_proposal())
            {

                try
                {
                    // Returns only rows with is_used_proposal 0. An empty table can mean there are
                    // no pending proposals or that a failure was logged.
                    dt = db.get_inven_proposal_not_used(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_proposal_func.cs get_inven_proposal_not_used (#db_inven_proposal_func)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_inven_proposal_marked_to_create(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_proposal db = new db_inven_proposal())
            {

                try
                {
                    // The result is ordered by primary_vendor, so all rows of one vendor come out
                    // next to each other.
                    dt = db.get_inven_proposal_marked_to_create(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_proposal_func.cs get_inven_proposal_marked_to_create (#db_inven_proposal_func)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_inven_proposal_marked_to_create_by_creditor(string _creditor_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_proposal db = new db_inven_proposal())
            {

                try
                {
                    // _creditor_no is passed through unchanged; the inner method maps null to an
                    // empty string before querying.
                    dt = db.get_inven_proposal_marked_to_create_by_creditor(_creditor_no, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_proposal_func.cs get_inven_proposal_marked_to_create_by_creditor (#db_inven_proposal_func)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable delete_inven_proposal(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_proposal db = new db_inven_proposal())
            {

                try
                {
                    // Deletes all of the company's proposal rows. The returned table has no rows
                    // whether or not the delete succeeded, so it cannot report success.
                    dt = db.delete_inven_proposal(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_proposal_func.cs delete_inven_proposal (#delete_inven_proposal)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable delete_inven_proposal_is_used(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_inven_proposal db = new db_inven_proposal())
            {

                try
                {
                    // Deletes only used proposals. The caller cannot tell from the result whether
                    // anything was removed or whether the call failed.
                    dt = db.delete_inven_proposal_is_used(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_proposal_func.cs delete_inven_proposal_is_used (#delete_inven_proposal_is_used)", ex, "");
                }

            }

            return dt;
        }
    }
}
