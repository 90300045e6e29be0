/*
 * Static entry points for the VareSamle queries. Each creates a db_assemble_product in a using
 * block, passes the product number and the caller's adapter to the method of the same name, and
 * returns its table. Any exception is passed to Log_files.Error_log_email with a timestamp string
 * and a tag. The caller then receives the empty DataTable created beforehand, so an empty result
 * can mean either no rows or a failed query.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;


namespace Landaro.DAL
{
    public class db_assemble_product_func
    {
        public static DataTable get_all_assemble_products(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable();
            // db_assemble_product holds no state and its Dispose does nothing, so the using block
            // only limits the instance to this call.
            using (db_assemble_product db = new db_assemble_product())
            {
                try { tbl = db.get_all_assemble_products(product_no, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_assemble_product_func.cs get_all_assemble_products (#db_call)", ex, ""); }
            }
            // On failure this table has no name and no columns, unlike the VareSamle table
            // returned on success.
            return tbl;
        }

        public static DataTable get_all_assemble_products_also_not_exits(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable();
            using (db_assemble_product db = new db_assemble_product())
            {
                try { tbl = db.get_all_assemble_products_also_not_exits(product_no, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_assemble_product_func.cs get_all_assemble_products (#db_call)", ex, ""); }
            }
            return tbl;
        }

        public static DataTable get_all_assemble_products_null(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable();
            using (db_assemble_product db = new db_assemble_product())
            {
                try { tbl = db.get_all_assemble_products_null(product_no, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_assemble_product_func.cs get_all_assemble_products (#db_call)", ex, ""); }
            }
            return tbl;
        }

        public static DataTable get_assemble_by_item_no(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable();
            using (db_assemble_product db = new db_assemble_product())
            {
                try { tbl = db.get_assemble_by_item_no(product_no, da); }
                catch (Exception ex) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_assemble_product_func.cs get_assamle_by_item_no (#db_call)", ex, ""); }
            }
            return tbl;
        }
    }
}
