/*
 * Static helpers for tax codes: one filters an already loaded tax code table in memory, and the
 * others wrap db_tax_code queries. The query wrappers create and dispose one db_tax_code per call,
 * forward the caller's adapter and, on any exception, log through Log_files.Error_log_email and
 * return an empty DataTable. The in-memory helper never touches the database and signals failure
 * with null instead.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_tax_code_func
    {
        /// <summary>
        /// Returns a new table with the rows whose id equals _tac_code_id; the source table is left
        /// unchanged.
        /// </summary>
        public static System.Data.DataTable get_tax_code_from_table(DataTable _dt_tax_code_parm, int _tac_code_id)
        {
            DataTable dt = null;
            try
            {
                // The id is compared as a quoted literal in a DataTable filter expression. For 5
                // the filter is id='5', which the expression engine converts to the column's type
                // before comparing.
                DataRow[] drs = _dt_tax_code_parm.Select("id='" + _tac_code_id + "'");

                if (drs.Count() > 0)
                {
                    // CopyToDataTable builds a new table with the source's columns from the
                    // matched rows.
                    dt = drs.CopyToDataTable();
                }
                else
                {
                    // With no match, Copy then Clear keeps the columns but no rows, so callers
                    // still get the schema. For example, an id of 99 that is absent gives an empty
                    // table with the tax_code columns.
                    dt = _dt_tax_code_parm.Copy();
                    dt.Clear();                    
                }


            }
            catch { dt = null; }
            // The result is null only when filtering threw, such as for a null source table or a
            // table without an id column.
            return dt;
        }


        public static System.Data.DataTable get_all_tax_code_order_by_id(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_tax_code db = new db_tax_code())
            {
                
                try
                {
                    // Returns the codes ordered by id, or an empty table after a logged failure.
                    dt = db.get_all_tax_code_order_by_id(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_tax_code_func.cs get_all_tax_code_order_by_id() (#get_all_tax_code_order_by_id)", ex, "");
                }
               
            }

            return dt;
        }

        public static System.Data.DataTable get_all_tax_code(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_tax_code db = new db_tax_code())
            {

                try
                {
                    // Returns the codes ordered by vat_code_txt, or an empty table after a logged
                    // failure.
                    dt = db.get_all_tax_code(da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_tax_code_func.cs get_all_tax_code() (#get_all_tax_code)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_all_tax_code_by_vat_type(vat_types _vat_type, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_tax_code db = new db_tax_code())
            {

                try
                {
                    // _vat_type is passed on unchanged, and the inner query adds the codes of
                    // vat_type 0.
                    dt = db.get_all_tax_code_by_vat_type(_vat_type, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "get_all_tax_code.cs get_all_tax_code_by_vat_type() (#get_all_tax_code_by_vat_type)", ex, "");
                }

            }

            return dt;
        }

        public static System.Data.DataTable get_tax_code_by_id(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();

            using (db_tax_code db = new db_tax_code())
            {

                try
                {
                    // An unknown id and a failed query both yield an empty table.
                    dt = db.get_tax_code_by_id(_id, da);

                }
                catch (Exception ex)
                {
                    Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "get_all_tax_code.cs get_tax_code_by_id() (#get_tax_code_by_id)", ex, "");
                }

            }

            return dt;
        }

    }
}
