/*
 * Wraps each db_product_group query in a static call that builds a throwaway instance, runs the
 * query on the adapter the caller passes in, and turns any exception into a logged error plus a
 * fallback value. The caller owns the adapter and its connection throughout; disposing the
 * instance releases neither, so the adapter stays usable afterwards. Each query clears and
 * replaces the adapter's command text and parameters, so calls sharing one adapter must run one
 * after another.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using ToolLib;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers that log exceptions and fall back to empty tables or 0.
    /// </summary>
    public partial class db_product_group_func
    {
        /// <summary>
        /// Get product group
        /// </summary>
        public static DataTable get_product_groups(SqlDataAdapter da)
        {
            // An unnamed empty table is returned when the query throws, so a failure looks the
            // same as a company with no groups.
            DataTable dt = new DataTable();
            // The try statement is the body of the using block, so the instance is disposed after
            // the catch has logged, whichever way the query ends.
            using (db_product_group db_product_group = new db_product_group())
                try
                {
                    dt = db_product_group.get_product_groups(da);
                }
                catch (Exception ex)
                {
                    // The timestamp argument is the current time with slashes and spaces turned
                    // into underscores and colons removed; the exception is not rethrown.
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                        "db_product_group_func.cs get_product_groups (#db_call)", ex, "");
                }
            return dt;
        }

        /// <summary>
        /// Get item statistics groups
        /// </summary>
        public static DataTable get_item_statistics(SqlDataAdapter da)
        {
            // Unlike the other table wrappers, this fallback table is named item_statistics, the
            // same name the instance method gives its result.
            DataTable dt = new DataTable("item_statistics");
            using (db_product_group db_product_group = new db_product_group())
                try
                {
                    dt = db_product_group.get_item_statistics(da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                        "db_product_group_func.cs get_item_statistics (#db_call)", ex, "");
                }
            return dt;
        }

        /// <summary>
        /// Get product group by id
        /// </summary>
        public static DataTable get_product_group_by_id(int _group_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_product_group db_product_group = new db_product_group())
                try
                {
                    // A group number with no row in the active company yields an empty table,
                    // which callers cannot tell apart from the fallback after an error.
                    dt = db_product_group.get_product_group_by_id(_group_no, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                        "db_product_group_func.cs get_product_group_by_id (#db_call)", ex, "");
                }
            return dt;
        }

        /// <summary>
        /// Get product group id by name
        /// </summary>
        public static int get_product_group_id_by_name(string product_group_name, SqlDataAdapter da)
        {
            // On failure this returns 0, whereas the instance method returns -1 for not found, so
            // callers see two distinct "no group" values.
            int product_group_id = 0;

            using (db_product_group db_product_group = new db_product_group())
                try
                {
                    // A name with no matching group in the active company comes back as -1 and is
                    // passed through unchanged.
                    product_group_id = db_product_group.get_product_group_id_by_name(product_group_name, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                        "db_product_import_func.cs get_product_group_id_by_name (#db_call)", ex, "");
                }
            return product_group_id;
        }

        /// <summary>
        /// Get product group by id
        /// </summary>
        public static int get_product_group_id_by_id(string product_group_id, SqlDataAdapter da)
        {
            // As above: 0 means the lookup threw, -1 means the id was not found.
            int group_id = 0;

            using (db_product_group db_product_group = new db_product_group())
                try
                {
                    // Non-numeric text is looked up as group 0 by the instance method, so it
                    // yields -1 unless group 0 exists.
                    group_id = db_product_group.get_product_group_id_by_id(product_group_id, da);
                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch",
                        DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                        "db_product_import_func.cs get_product_group_id_by_name (#db_call)", ex, "");
                }
            return group_id;
        }
    }
}
