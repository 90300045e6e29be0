/*
 * Static wrappers used when merging products and customers. Each call creates a merge object in a
 * using block, forwards its arguments, and turns an exception into false plus an emailed error
 * log. The three product wrappers call db_product_merge, whose updates run on
 * GlobalVar.sqlTransactiontrackingConnection inside GlobalVar.Transaction. A caller can therefore
 * run several of them in a row and roll back the whole merge when any returns false. The inner
 * methods already catch their own errors and return false, so these catches only see failures
 * outside those methods.
 */
using System;
using System.Data.SqlClient;

using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// Static wrappers for merges; each returns false on failure and logs details, so callers can
    /// decide to roll back.
    /// </summary>
    public class db_product_merge_func
    {
        // Bruges i produkt sammenlægning.
        public static bool upd_table_column_with_product_no(string table, string column, string product_new, string product_old, bool check_company)
        {
            // Starts true; the inner method's result replaces it, and an exception sets false.
            bool _status = true;

            // The using block scopes the merge object to this call; its Dispose is empty, so
            // disposing releases nothing.
            using (db_product_merge _db_f = new db_product_merge())
            {
                try
                {
                    // table and column are pasted into the SQL text by the inner method, so they
                    // must be names chosen in code. The product numbers are sent as parameters.
                    // With check_company false, rows of every company are rewritten.
                    _status = _db_f.upd_table_column_with_product_no(table, column, product_new, product_old, check_company);
                }
                catch (Exception ex)
                {
                    _status = false;

                    // Building the log text is guarded so logging can't throw a second exception.
                    string _values = "";
                    try
                    {
                        // One "name: value" line per argument, so the log shows exactly which
                        // table, column and keys the failed merge step used.
                        _values = "table: " + table + Environment.NewLine + "column: " + column + Environment.NewLine
                            + "product_new: " + product_new + Environment.NewLine + "product_old: " + product_old + Environment.NewLine
                            + "check_company: " + check_company;

                    }
                    catch { }

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_product_merge_func.cs upd_table_column_with_product_no (#db_call)", ex, _values);

                }
            }

            // True means the UPDATE ran without error, even if it matched no rows, so zero changed
            // rows still counts as success.
            return _status;
        }

        public static bool upd_table_document_column_with_product_no(string product_new, string product_old, bool check_company)
        {
            bool _status = true;

            using (db_product_merge _db_f = new db_product_merge())
            {
                try
                {
                    // Only Documents rows with FromModule 3 and FromSubModule 8 get their KontoNr
                    // changed; other documents still carry the old number.
                    _status = _db_f.upd_table_document_column_with_product_no(product_new, product_old, check_company);
                }
                catch (Exception ex)
                {
                    _status = false;

                    string _values = "";
                    try
                    {
                        _values = "product_new: " + product_new + Environment.NewLine + "product_old: " + product_old + Environment.NewLine
                            + "check_company: " + check_company;

                    }
                    catch { }

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_product_merge_func.cs upd_table_document_column_with_product_no (#db_call)", ex, _values);

                }
            }

            return _status;
        }

        public static bool upd_table_TextArchiv_column_with_product_no(string product_new, string product_old, bool check_company)
        {
            bool _status = true;

            using (db_product_merge _db_f = new db_product_merge())
            {
                try
                {
                    // Only TextArchiv rows with modul 'Lager' and form 'Vare' get their relation
                    // changed.
                    _status = _db_f.upd_table_TextArchiv_column_with_product_no(product_new, product_old, check_company);
                }
                catch (Exception ex)
                {
                    _status = false;

                    string _values = "";
                    try
                    {
                        _values = "product_new: " + product_new + Environment.NewLine + "product_old: " + product_old + Environment.NewLine
                            + "check_company: " + check_company;

                    }
                    catch { }

                    // The log text names the document method though this call updates TextArchiv.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_product_merge_func.cs upd_table_document_column_with_product_no (#db_call)", ex, _values);

                }
            }

            return _status;
        }

        // Bruges i debitor sammenlægning
        public static bool del_debitor(string debitor_old)
        {
            // Uses db_debitor_merge, not db_product_merge. If it throws, the error is logged and
            // false is returned.
            bool _status = true;

            using (db_debitor_merge _db_f = new db_debitor_merge())
            {
                try
                {
                    // Unlike the product wrappers, no argument values go to the log on failure, so
                    // the entry records only the exception.
                    _status = _db_f.del_debitor(debitor_old);
                }
                catch (Exception ex)
                {
                    _status = false;

                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_debitor_merge_func.cs del_debitor (#db_call)", ex, "");
                }
            }

            return _status;
        }



    }
}
