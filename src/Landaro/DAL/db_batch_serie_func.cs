/*
 * Static data-access helpers for item serial and batch records: temporary selections on purchase
 * and sales lines, the inven_serie_no records themselves, and per-item locks in
 * inven_serie_no_closed. Most methods wrap one call on a db_batch_serie instance that is created
 * and disposed per call, log any exception through Log_files.Error_log_email, and return an empty
 * DataTable instead of throwing. The other methods build their own SQL. Reads and deletes go
 * through the caller's SqlDataAdapter SelectCommand and clear its parameters first, because the
 * adapter is shared between calls. The lock helpers use an open SqlConnection the caller passes
 * in, and the _TA insert and update run on GlobalVar.sqlTransactiontrackingConnection inside
 * GlobalVar.Transaction. Each read, delete and in-stock-date update written here filters on
 * Company = GlobalVar.ActiveId; the _TA writes take Company from the object, and the update
 * matches on id alone.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Enities;

namespace Landaro.DAL
{
    /// <summary>
    /// Holds only static methods and no fields, so nothing is kept between calls. Shared state
    /// comes from GlobalVar and from the adapter or connection each caller passes in.
    /// </summary>
    public class db_batch_serie_func
    {
        #region Procedure/Function/Module

        #region PurchLine_batch_TMP

        /// <summary>
        /// Returns the temporary purchase-line batch rows that db_batch_serie gives for _id. The
        /// db_batch_serie instance lives only for this call, and the using block disposes it even
        /// when the call throws.
        /// </summary>
        public static DataTable get_PurchLine_batch_TMP(int _id, SqlDataAdapter da)
        {
            // Starts as an empty table, so a failing call still returns a non-null result with
            // zero rows and callers can check Rows.Count directly.
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_PurchLine_batch_TMP(_id, da);
                }
                catch (Exception Ex)
                {
                    // The timestamp argument is DateTime.Now as text, with slashes and spaces
                    // turned into underscores and colons removed. The exception is swallowed after
                    // logging, so a caller cannot tell a failure from an empty result.
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_PurchLine_batch_TMP (#get_PurchLine_batch_TMP)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes the purchase line id to the db layer's delete and returns whatever table that
        /// call gives back.
        /// </summary>
        public static DataTable delete_PurchLine_batch_TMP_id(int _purch_line_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_PurchLine_batch_TMP_id(_purch_line_id, da);
                    // For id 0, all rows of the returned table are removed but its columns stay. A
                    // call with 0 therefore returns zero rows even if the db call returned some.
                    if (_purch_line_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_PurchLine_batch_TMP_id (#delete_PurchLine_batch_TMP_id)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Same pattern as the line delete, but keyed by the purchase head id, so it covers the
        /// temporary batch rows of a whole purchase rather than one line.
        /// </summary>
        public static DataTable delete_PurchLine_batch_TMP_purch_table_id(int _purch_table_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_PurchLine_batch_TMP_purch_table_id(_purch_table_id, da);
                    // An id of 0 again gives an empty table that keeps its schema.
                    if (_purch_table_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_PurchLine_batch_TMP_purch_table_id (#delete_PurchLine_batch_TMP_purch_table_id)", Ex, "");
                }
            }
            return dt;
        }
        #endregion

        #region PurchLine_serie_TMP

        /// <summary>
        /// Serial-number counterpart of get_PurchLine_batch_TMP. It has the same logging and the
        /// same empty-table result on error.
        /// </summary>
        public static DataTable get_PurchLine_serie_TMP(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_PurchLine_serie_TMP(_id, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_PurchLine_serie_TMP (#get_PurchLine_serie_TMP)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Deletes the temporary serial rows of one purchase line through the db layer and returns
        /// the table it gives back.
        /// </summary>
        public static DataTable delete_PurchLine_serie_TMP_id(int _purch_line_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_PurchLine_serie_TMP_id(_purch_line_id, da);
                    // As with the batch delete, id 0 empties the result but keeps its columns.
                    if (_purch_line_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_PurchLine_serie_TMP_id (#delete_PurchLine_serie_TMP_id)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Serial-number delete for a whole purchase head. It follows the same rules as
        /// delete_PurchLine_batch_TMP_purch_table_id.
        /// </summary>
        public static DataTable delete_PurchLine_serie_TMP_purch_table_id(int _purch_table_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_PurchLine_serie_TMP_purch_table_id(_purch_table_id, da);
                    if (_purch_table_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_PurchLine_serie_TMP_purch_table_id (#delete_PurchLine_serie_TMP_purch_table_id)", Ex, "");
                }
            }
            return dt;
        }
        #endregion

        #region SalesLine_batch_TMP

        /// <summary>
        /// Reads the temporary batch rows for a sales line id through db_batch_serie. Errors give
        /// an empty table after logging.
        /// </summary>
        public static DataTable get_SalesLine_batch_TMP(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_SalesLine_batch_TMP(_id, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_SalesLine_batch_TMP (#get_SalesLine_batch_TMP)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Deletes the temporary batch rows of one sales line and returns what the db layer
        /// returns.
        /// </summary>
        public static DataTable delete_SalesLine_batch_TMP_id(int _sales_line_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_SalesLine_batch_TMP_id(_sales_line_id, da);
                    // A sales line id of 0 yields an empty table with its columns kept.
                    if (_sales_line_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_SalesLine_batch_TMP_id (#delete_SalesLine_batch_TMP_id)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Sales-side delete keyed by _fak_table_id instead of a single line. An id of 0 again
        /// gives an empty table.
        /// </summary>
        public static DataTable delete_SalesLine_batch_TMP_fak_table_id(int _fak_table_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_SalesLine_batch_TMP_fak_table_id(_fak_table_id, da);
                    if (_fak_table_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_SalesLine_batch_TMP_fak_table_id (#delete_SalesLine_batch_TMP_fak_table_id)", Ex, "");
                }
            }
            return dt;
        }
        #endregion

        #region SalesLine_serie_TMP

        /// <summary>
        /// Serial-number counterpart of get_SalesLine_batch_TMP for sales lines.
        /// </summary>
        public static DataTable get_SalesLine_serie_TMP(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_SalesLine_serie_TMP(_id, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_SalesLine_serie_TMP (#get_SalesLine_serie_TMP)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Deletes the temporary serial rows of one sales line. An id of 0 empties the returned
        /// table.
        /// </summary>
        public static DataTable delete_SalesLine_serie_TMP_id(int _sales_line_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_SalesLine_serie_TMP_id(_sales_line_id, da);
                    if (_sales_line_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_SalesLine_serie_TMP_id (#delete_SalesLine_serie_TMP_id)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Serial-number delete keyed by _fak_table_id, with the same zero-id rule as the other
        /// deletes.
        /// </summary>
        public static DataTable delete_SalesLine_serie_TMP_fak_table_id(int _fak_table_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.delete_SalesLine_serie_TMP_fak_table_id(_fak_table_id, da);
                    if (_fak_table_id == 0) dt.Clear();
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_inven_transactions_func.cs delete_SalesLine_serie_TMP_fak_table_id (#delete_SalesLine_serie_TMP_fak_table_id)", Ex, "");
                }
            }
            return dt;
        }
        #endregion

        #region get_inven_serie_no

        /// <summary>
        /// The serial/batch records of an item held by a sales line (debitor_no holds the line's
        /// key, sales_id the order head) in the given line modules.
        /// </summary>
        public static DataTable get_inven_serie_no_to_line(string item_no, string debitor_no, int sales_id, System.Collections.Generic.List<int> line_modules, SqlDataAdapter da)
        {
            // The table is named after its source table. On any error it is returned empty under
            // that name.
            DataTable dt = new DataTable("inven_serie_no");
            try
            {
                // The adapter is shared, so parameters left by an earlier command are removed
                // first. Otherwise stale or duplicate parameters would stay on the command.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                string modules = "";
                // Each module value gets its own parameter, so values never enter the SQL text.
                // Example: line_modules [2, 5] builds modules "@m0, @m1" with @m0 = 2 and @m1 = 5.
                for (int i = 0; i < line_modules.Count; i++)
                {
                    modules += (i > 0 ? ", " : "") + "@m" + i;
                    da.SelectCommand.Parameters.Add("@m" + i, SqlDbType.SmallInt).Value = line_modules[i];
                }
                // An empty list leaves modules empty and drops the line_module filter, so records
                // in every module match. A null list throws at Count and ends in the catch with an
                // empty table.
                da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=@Company AND item_no=@item_no AND debitor_no=@debitor_no AND sales_id=@sales_id"
                    + (modules != "" ? " AND line_module IN (" + modules + ")" : "");
                da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
                // A null item_no or debitor_no is sent as an empty string. In that case only rows
                // whose column holds an empty string match.
                da.SelectCommand.Parameters.Add("@item_no", SqlDbType.NVarChar).Value = item_no ?? "";
                da.SelectCommand.Parameters.Add("@debitor_no", SqlDbType.NVarChar).Value = debitor_no ?? "";
                da.SelectCommand.Parameters.Add("@sales_id", SqlDbType.Int).Value = sales_id;
                // Fill appends the matching rows to dt. If the adapter's connection is closed,
                // Fill opens it and closes it again.
                da.Fill(dt);
            }
            catch (Exception Ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_serie_no_to_line", Ex, "");
            }
            return dt;
        }

        /// <summary>
        /// Removes the records a sales line reserved while it was edited (line module 0, tagged
        /// with the line key "BilagsNr|line id" and the order head id). Returns the rows left for
        /// that key, normally none.
        /// </summary>
        public static DataTable delete_inven_serie_no_tmp(string line_key, int sales_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable("inven_serie_no");
            try
            {
                // Clears the shared adapter's parameters before this method adds its own three.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // Both statements run as one batch through the SelectCommand. The DELETE yields no
                // result set, so Fill loads only the SELECT, which re-reads with the same filter.
                // Only line_module 0 rows are touched; records in other modules that carry the
                // same key stay.
                da.SelectCommand.CommandText = "DELETE FROM inven_serie_no WHERE Company=@Company AND line_module=0 AND debitor_no=@line_key AND sales_id=@sales_id; "
                    + "SELECT * FROM inven_serie_no WHERE Company=@Company AND line_module=0 AND debitor_no=@line_key AND sales_id=@sales_id";
                da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = GlobalVar.ActiveId;
                // A null line_key becomes an empty string, so only rows whose debitor_no is empty
                // would be deleted and re-read.
                da.SelectCommand.Parameters.Add("@line_key", SqlDbType.NVarChar).Value = line_key ?? "";
                da.SelectCommand.Parameters.Add("@sales_id", SqlDbType.Int).Value = sales_id;
                // Running Fill is what executes the DELETE; there is no separate ExecuteNonQuery.
                da.Fill(dt);
            }
            catch (Exception Ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs delete_inven_serie_no_tmp", Ex, "");
            }
            return dt;
        }

        /// <summary>
        /// Item lookup done by db_batch_serie. An error gives an empty table after logging.
        /// </summary>
        public static DataTable get_inven_serie_no_by_item_no(string item_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_serie_no_by_item_no(item_no, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_serie_no_by_item_no (#get_inven_serie_no_by_item_no)", Ex, "");
                }
            }
            return dt;
        }
        /// <summary>
        /// All serial and batch records of the company. Errors are logged and give an empty table.
        /// </summary>
        public static DataTable get_all_inven_serial_no(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_all_inven_serial_no(da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_all_inven_serial_no (#get_all_inven_serial_no)", Ex, "");
                }
            }
            return dt;
        }
        /// <summary>
        /// Reads one serial record by its id through the db layer. The result is an empty table if
        /// the call fails.
        /// </summary>
        public static DataTable get_inven_serie_no(int _id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_serie_no(_id, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_serie_no (#get_inven_serie_no)", Ex, "");
                }
            }
            return dt;
        }
        #endregion

        #region get_inven_batch_no
        /// <summary>
        /// Batch-number lookup for an item through db_batch_serie, logged and emptied on error like
        /// the other wrappers.
        /// </summary>
        public static DataTable get_inven_batch_no_by_item_no(string item_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_batch_no_by_item_no(item_no, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_batch_no_by_item_no (#get_inven_batch_no_by_item_no)", Ex, "");
                }
            }
            return dt;
        }
        #endregion

        #region get_inven_batch_no
        /// <summary>
        /// The transaction value is an Int64, and it is passed on unchanged to the db layer's
        /// _BATCH query.
        /// </summary>
        public static DataTable get_inven_batch_no_by_trans_akt_BATCH(Int64 _trans_akt, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_batch_no_by_trans_akt_BATCH(_trans_akt, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_batch_no_by_trans_akt_BATCH (#get_inven_batch_no_by_trans_akt_BATCH)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Takes the same transaction value as the _BATCH variant but calls the db layer's _SERIE
        /// query.
        /// </summary>
        public static DataTable get_inven_batch_no_by_trans_akt_SERIE(Int64 _trans_akt, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_batch_no_by_trans_akt_SERIE(_trans_akt, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_batch_no_by_trans_akt_SERIE (#get_inven_batch_no_by_trans_akt_SERIE)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes the item number and the sales quantity straight to the db layer. Any use of the
        /// quantity happens there.
        /// </summary>
        public static DataTable get_inven_batch_no_by_item_no_from_sales(string item_no, decimal _sales_quantity, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_batch_no_by_item_no_from_sales(item_no, _sales_quantity, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_batch_no_by_item_no_from_sales (#get_inven_batch_no_by_item_no_from_sales)", Ex, "");
                }
            }
            return dt;
        }

        /// <summary>
        /// Passes the item and batch numbers to the db layer and returns its table, or an empty one
        /// after logging an error.
        /// </summary>
        public static DataTable get_inven_seriel_no_by_item_and_batch_no_from_sales(string item_no, string batch_no, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_seriel_no_by_item_and_batch_no_from_sales(item_no, batch_no, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_seriel_no_by_item_and_batch_no_from_sales (#get_inven_seriel_no_by_item_and_batch_no_from_sales)", Ex, "");
                }
            }
            return dt;
        }


        /// <summary>
        /// Passes the item number, purchase id and sales id on unchanged.
        /// </summary>
        public static DataTable get_inven_batch_no_by_item_no_from_sales_created(string _item_no, int _purch_id, int _sales_id, SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            using (db_batch_serie db = new db_batch_serie())
            {
                try
                {
                    dt = db.get_inven_batch_no_by_item_no_from_sales_created(_item_no, _purch_id, _sales_id, da);
                }
                catch (Exception Ex)
                {
                    Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_batch_no_by_item_no_from_sales_created (#get_inven_batch_no_by_item_no_from_sales_created)", Ex, "");
                }
            }
            return dt;
        }
        #endregion


        #region inven_serie_no

        /// <summary>
        /// Inserts one inven_serie_no row from the object inside GlobalVar.Transaction on
        /// GlobalVar.sqlTransactiontrackingConnection, so the row commits or rolls back with that
        /// transaction. The transaction must belong to that connection. The column list has no id,
        /// so this statement does not set the row's id and the object's id is left as it is.
        /// </summary>
        public static bool create_inven_serie_no_TA(inven_class.inven_serie_no _inven_serie_no)
        {
            // DBNull.Value is boxed once here and used for the three date columns. These are the
            // only columns written as NULL when the property is empty.
            object nullValue = DBNull.Value;
            string insertSql = @"INSERT INTO inven_serie_no ([Company], [line_module], [line_type], [item_no], [batch_no], [serie_number], [purch_no], [purch_id], [purch_date], [creditor_no], [purch_quantity], [rest_quantity], [invoice_no], [invoice_id], [invoice_date], [debitor_no], [sales_id], [sales_quantity], [trans_akt], [mps_no], [mps_id], [mps_date], [mps_quantity]) ";
            string values = @"VALUES (@Company, @line_module, @line_type, @item_no, @batch_no, @serie_number, @purch_no, @purch_id, @purch_date, @creditor_no, @purch_quantity, @rest_quantity, @invoice_no, @invoice_id, @invoice_date, @debitor_no, @sales_id, @sales_quantity, @trans_akt, @mps_no, @mps_id, @mps_date, @mps_quantity)";
            SqlCommand cmd = new SqlCommand(insertSql + values, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            SqlParameter idParam = cmd.Parameters.Add("@id", SqlDbType.Int);
            idParam.Direction = ParameterDirection.Input;
            idParam.Value = _inven_serie_no.id;
            SqlParameter paramCompany = cmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            // Null numeric fields are written as 0 and null strings as an empty string, not NULL.
            // For example, an object with only item_no and serie_number set stores 0 for Company,
            // purch_id, sales_id and every quantity.
            paramCompany.Value = _inven_serie_no.Company.HasValue ? _inven_serie_no.Company : 0;
            SqlParameter paramline_module = cmd.Parameters.Add("@line_module", SqlDbType.SmallInt);
            paramline_module.Direction = ParameterDirection.Input;
            paramline_module.Value = _inven_serie_no.line_module.HasValue ? _inven_serie_no.line_module : 0;
            SqlParameter paramline_type = cmd.Parameters.Add("@line_type", SqlDbType.SmallInt);
            paramline_type.Direction = ParameterDirection.Input;
            paramline_type.Value = _inven_serie_no.line_type.HasValue ? _inven_serie_no.line_type : 0;
            SqlParameter paramitem_no = cmd.Parameters.Add("@item_no", SqlDbType.VarChar);
            paramitem_no.Direction = ParameterDirection.Input;
            paramitem_no.Value = _inven_serie_no.item_no != null ? _inven_serie_no.item_no : "";
            SqlParameter parambatch_no = cmd.Parameters.Add("@batch_no", SqlDbType.NVarChar);
            parambatch_no.Direction = ParameterDirection.Input;
            parambatch_no.Value = _inven_serie_no.batch_no != null ? _inven_serie_no.batch_no : "";
            SqlParameter paramserie_number = cmd.Parameters.Add("@serie_number", SqlDbType.NVarChar);
            paramserie_number.Direction = ParameterDirection.Input;
            paramserie_number.Value = _inven_serie_no.serie_number != null ? _inven_serie_no.serie_number : "";
            SqlParameter parampurch_no = cmd.Parameters.Add("@purch_no", SqlDbType.Int);
            parampurch_no.Direction = ParameterDirection.Input;
            parampurch_no.Value = _inven_serie_no.purch_no.HasValue ? _inven_serie_no.purch_no : 0;
            SqlParameter parampurch_id = cmd.Parameters.Add("@purch_id", SqlDbType.Int);
            parampurch_id.Direction = ParameterDirection.Input;
            parampurch_id.Value = _inven_serie_no.purch_id.HasValue ? _inven_serie_no.purch_id : 0;
            SqlParameter parampurch_date = cmd.Parameters.Add("@purch_date", SqlDbType.Date);
            parampurch_date.Direction = ParameterDirection.Input;
            // purch_date, invoice_date and mps_date go to the server as NULL when the object holds
            // no value, unlike the other columns.
            parampurch_date.Value = _inven_serie_no.purch_date.HasValue ? _inven_serie_no.purch_date : nullValue;
            SqlParameter paramcreditor_no = cmd.Parameters.Add("@creditor_no", SqlDbType.VarChar);
            paramcreditor_no.Direction = ParameterDirection.Input;
            paramcreditor_no.Value = _inven_serie_no.creditor_no != null ? _inven_serie_no.creditor_no : "";
            SqlParameter parampurch_quantity = cmd.Parameters.Add("@purch_quantity", SqlDbType.Decimal);
            parampurch_quantity.Direction = ParameterDirection.Input;
            parampurch_quantity.Value = _inven_serie_no.purch_quantity.HasValue ? _inven_serie_no.purch_quantity : 0;
            SqlParameter paramrest_quantity = cmd.Parameters.Add("@rest_quantity", SqlDbType.Decimal);
            paramrest_quantity.Direction = ParameterDirection.Input;
            paramrest_quantity.Value = _inven_serie_no.rest_quantity.HasValue ? _inven_serie_no.rest_quantity : 0;
            SqlParameter paraminvoice_no = cmd.Parameters.Add("@invoice_no", SqlDbType.Int);
            paraminvoice_no.Direction = ParameterDirection.Input;
            paraminvoice_no.Value = _inven_serie_no.invoice_no.HasValue ? _inven_serie_no.invoice_no : 0;
            SqlParameter paraminvoice_id = cmd.Parameters.Add("@invoice_id", SqlDbType.Int);
            paraminvoice_id.Direction = ParameterDirection.Input;
            paraminvoice_id.Value = _inven_serie_no.invoice_id.HasValue ? _inven_serie_no.invoice_id : 0;
            SqlParameter paraminvoice_date = cmd.Parameters.Add("@invoice_date", SqlDbType.Date);
            paraminvoice_date.Direction = ParameterDirection.Input;
            paraminvoice_date.Value = _inven_serie_no.invoice_date.HasValue ? _inven_serie_no.invoice_date : nullValue;
            SqlParameter paramdebitor_no = cmd.Parameters.Add("@debitor_no", SqlDbType.VarChar);
            paramdebitor_no.Direction = ParameterDirection.Input;
            paramdebitor_no.Value = _inven_serie_no.debitor_no != null ? _inven_serie_no.debitor_no : "";
            SqlParameter paramsales_id = cmd.Parameters.Add("@sales_id", SqlDbType.Int);
            paramsales_id.Direction = ParameterDirection.Input;
            paramsales_id.Value = _inven_serie_no.sales_id.HasValue ? _inven_serie_no.sales_id : 0;
            SqlParameter paramsales_quantity = cmd.Parameters.Add("@sales_quantity", SqlDbType.Decimal);
            paramsales_quantity.Direction = ParameterDirection.Input;
            paramsales_quantity.Value = _inven_serie_no.sales_quantity.HasValue ? _inven_serie_no.sales_quantity : 0;
            SqlParameter paramtrans_akt = cmd.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            paramtrans_akt.Direction = ParameterDirection.Input;
            // trans_akt is sent as BigInt so a 64-bit value fits without narrowing. Null becomes
            // 0.
            paramtrans_akt.Value = _inven_serie_no.trans_akt.HasValue ? _inven_serie_no.trans_akt : 0;
            SqlParameter parammps_no = cmd.Parameters.Add("@mps_no", SqlDbType.Int);
            parammps_no.Direction = ParameterDirection.Input;
            parammps_no.Value = _inven_serie_no.mps_no.HasValue ? _inven_serie_no.mps_no : 0;
            SqlParameter parammps_id = cmd.Parameters.Add("@mps_id", SqlDbType.Int);
            parammps_id.Direction = ParameterDirection.Input;
            parammps_id.Value = _inven_serie_no.mps_id.HasValue ? _inven_serie_no.mps_id : 0;
            SqlParameter parammps_date = cmd.Parameters.Add("@mps_date", SqlDbType.Date);
            parammps_date.Direction = ParameterDirection.Input;
            parammps_date.Value = _inven_serie_no.mps_date.HasValue ? _inven_serie_no.mps_date : nullValue;
            SqlParameter parammps_quantity = cmd.Parameters.Add("@mps_quantity", SqlDbType.Decimal);
            parammps_quantity.Direction = ParameterDirection.Input;
            parammps_quantity.Value = _inven_serie_no.mps_quantity.HasValue ? _inven_serie_no.mps_quantity : 0.00m;

            // Only SqlException is caught: server errors are logged and return false. Other
            // exceptions propagate to the caller, such as an InvalidOperationException from a
            // closed connection or a transaction from another connection.
            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cmd.ExecuteNonQuery();
                // true means the statement ran. The affected row count is not checked.
                return true;
            }
            catch (SqlException Ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs create_inven_serie_no() ()", Ex, "");
                return false;
            }
        }
        #region Spærring af serienumre pr. vare (inven_serie_no_closed)

        // Spærringer på varen i det aktive regnskab (en række pr. bruger der har valgt serienumre åbne)
        public static DataTable get_inven_serie_no_closed(string item_no, SqlDataAdapter da)
        {
            // Named after the lock table. The table is returned empty if the query fails.
            DataTable dt = new DataTable("inven_serie_no_closed");
            try
            {
                // Clears the shared adapter's parameters before adding this query's own.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no_closed WHERE Company = @Company AND item_no = @item_no";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                // A null item_no is sent as DBNull. Under standard SQL null comparison, item_no =
                // NULL is never true, so a null gives no rows.
                da.SelectCommand.Parameters.AddWithValue("@item_no", (object)item_no ?? DBNull.Value);
                da.Fill(dt);
                // Parameters are cleared again after a successful Fill, leaving the shared adapter
                // clean. After a failure they stay until the next caller clears them.
                da.SelectCommand.Parameters.Clear();
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs get_inven_serie_no_closed (#db_call)", ex, "");
            }
            return dt;
        }

        // Opretter spærringen på den almindelige forbindelse (uden om sporings-transaktionen) og
        // sætter id på objektet. Returnerer "" når det gik godt, ellers fejlteksten.
        public static string create_inven_serie_no_closed_by_id_WOC(Landaro.Utilities.EF.inven_serie_no_closed obj, SqlConnection cn)
        {
            try
            {
                // OUTPUT INSERTED.id returns the new key as a one-row result, which ExecuteScalar
                // reads. The using block disposes only the command; cn stays with the caller and
                // must already be open, because ExecuteScalar does not open it.
                using (SqlCommand cmd = new SqlCommand("INSERT INTO inven_serie_no_closed (Company, item_no, closed, closed_date, closed_by_user) OUTPUT INSERTED.id VALUES (@Company, @item_no, @closed, @closed_date, @closed_by_user)", cn))
                {
                    // A null Company falls back to the active company, a null closed to true, and
                    // a null closed_date to the current local time. Null item_no and
                    // closed_by_user are stored as NULL.
                    cmd.Parameters.AddWithValue("@Company", (object)obj.Company ?? GlobalVar.ActiveId);
                    cmd.Parameters.AddWithValue("@item_no", (object)obj.item_no ?? DBNull.Value);
                    cmd.Parameters.AddWithValue("@closed", (object)obj.closed ?? true);
                    cmd.Parameters.AddWithValue("@closed_date", (object)obj.closed_date ?? DateTime.Now);
                    cmd.Parameters.AddWithValue("@closed_by_user", (object)obj.closed_by_user ?? DBNull.Value);
                    object id = cmd.ExecuteScalar();
                    // The id is set only when a value came back. Convert.ToInt64 accepts whatever
                    // integer type the column returns.
                    if (id != null && id != DBNull.Value) obj.id = Convert.ToInt64(id);
                }
                return "";
            }
            catch (Exception ex)
            {
                // Unlike the other methods, nothing is logged here, so the returned text is the
                // only trace of the failure. Callers must treat any non-empty string as an error.
                return ex.Message;
            }
        }

        /// <summary>
        /// Removes one lock row by id, limited to the active company, so an id from another company
        /// deletes nothing. It returns true whenever the statement runs, including when no row
        /// matched; cn must be open.
        /// </summary>
        public static bool delete_inven_serie_no_closed_by_id_WOC(long id, SqlConnection cn)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("DELETE FROM inven_serie_no_closed WHERE Company = @Company AND id = @id", cn))
                {
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    cmd.Parameters.AddWithValue("@id", id);
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                // A failed delete is logged and reported as false.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs delete_inven_serie_no_closed_by_id_WOC (#db_call)", ex, "");
                return false;
            }
        }

        #endregion

        // Serienumre uden lagerdato får datoen for købet (ellers produktionen, ellers oprettelsen)
        public static bool update_inven_serie_no_in_stock_date_with_null(SqlDataAdapter da, SqlConnection cn)
        {
            try
            {
                // COALESCE takes the first non-null value in order. For a row with purch_date NULL
                // and mps_date set, in_stock_date becomes mps_date. With purch_date, mps_date and
                // c_date all NULL, it gets the server's current time from GETDATE. Rows that
                // already have in_stock_date are not touched, so repeated calls change only rows
                // still NULL.
                using (SqlCommand cmd = new SqlCommand("UPDATE inven_serie_no SET in_stock_date = COALESCE(purch_date, mps_date, c_date, GETDATE()) WHERE Company = @Company AND in_stock_date IS NULL", cn))
                {
                    cmd.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                    // Neither _TA method writes in_stock_date, so rows they insert keep the
                    // column's default until this update fills any NULLs. The result is true
                    // whether or not any row changed.
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs update_inven_serie_no_in_stock_date_with_null (#db_call)", ex, "");
                return false;
            }
        }

        /// <summary>
        /// Overwrites every listed column of the row with the matching id, inside
        /// GlobalVar.Transaction like the insert. A null property is written as 0, an empty string
        /// or NULL rather than skipped, so the object must carry the full current row. For example,
        /// an object with only id and rest_quantity set clears the row's item_no and serie_number
        /// to empty strings.
        /// </summary>
        public static bool update_inven_serie_no_TA(inven_class.inven_serie_no _inven_serie_no)
        {
            object nullValue = DBNull.Value;

            // in_stock_date and c_date are not in the SET list, so an update keeps their stored
            // values. The WHERE has no Company filter; the id alone picks the row.
            string updateSql = "UPDATE inven_serie_no SET [Company]=@Company, [line_module]=@line_module, [line_type]=@line_type, [item_no]=@item_no, [batch_no]=@batch_no, [serie_number]=@serie_number, [purch_no]=@purch_no, [purch_id]=@purch_id, [purch_date]=@purch_date, [creditor_no]=@creditor_no, [purch_quantity]=@purch_quantity, [rest_quantity]=@rest_quantity, [invoice_no]=@invoice_no, [invoice_id]=@invoice_id, [invoice_date]=@invoice_date, [debitor_no]=@debitor_no, [sales_id]=@sales_id, [sales_quantity]=@sales_quantity, [trans_akt]=@trans_akt, [mps_no]=@mps_no, [mps_id]=@mps_id, [mps_date]=@mps_date, [mps_quantity]=@mps_quantity WHERE [id]=@id";
            SqlCommand cmd = new SqlCommand(updateSql, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
            SqlParameter idParam = cmd.Parameters.Add("@id", SqlDbType.Int);
            idParam.Direction = ParameterDirection.Input;
            idParam.Value = _inven_serie_no.id;
            SqlParameter paramCompany = cmd.Parameters.Add("@Company", SqlDbType.Int);
            paramCompany.Direction = ParameterDirection.Input;
            paramCompany.Value = _inven_serie_no.Company.HasValue ? _inven_serie_no.Company : 0;
            SqlParameter paramline_module = cmd.Parameters.Add("@line_module", SqlDbType.SmallInt);
            paramline_module.Direction = ParameterDirection.Input;
            paramline_module.Value = _inven_serie_no.line_module.HasValue ? _inven_serie_no.line_module : 0;
            SqlParameter paramline_type = cmd.Parameters.Add("@line_type", SqlDbType.SmallInt);
            paramline_type.Direction = ParameterDirection.Input;
            paramline_type.Value = _inven_serie_no.line_type.HasValue ? _inven_serie_no.line_type : 0;
            SqlParameter paramitem_no = cmd.Parameters.Add("@item_no", SqlDbType.VarChar);
            paramitem_no.Direction = ParameterDirection.Input;
            paramitem_no.Value = _inven_serie_no.item_no != null ? _inven_serie_no.item_no : "";
            SqlParameter parambatch_no = cmd.Parameters.Add("@batch_no", SqlDbType.NVarChar);
            parambatch_no.Direction = ParameterDirection.Input;
            parambatch_no.Value = _inven_serie_no.batch_no != null ? _inven_serie_no.batch_no : "";
            SqlParameter paramserie_number = cmd.Parameters.Add("@serie_number", SqlDbType.NVarChar);
            paramserie_number.Direction = ParameterDirection.Input;
            paramserie_number.Value = _inven_serie_no.serie_number != null ? _inven_serie_no.serie_number : "";
            SqlParameter parampurch_no = cmd.Parameters.Add("@purch_no", SqlDbType.Int);
            parampurch_no.Direction = ParameterDirection.Input;
            parampurch_no.Value = _inven_serie_no.purch_no.HasValue ? _inven_serie_no.purch_no : 0;
            SqlParameter parampurch_id = cmd.Parameters.Add("@purch_id", SqlDbType.Int);
            parampurch_id.Direction = ParameterDirection.Input;
            parampurch_id.Value = _inven_serie_no.purch_id.HasValue ? _inven_serie_no.purch_id : 0;
            SqlParameter parampurch_date = cmd.Parameters.Add("@purch_date", SqlDbType.Date);
            parampurch_date.Direction = ParameterDirection.Input;
            // As in the insert, only the three date columns fall back to NULL. Every other null
            // property overwrites the stored value with 0 or an empty string.
            parampurch_date.Value = _inven_serie_no.purch_date.HasValue ? _inven_serie_no.purch_date : nullValue;
            SqlParameter paramcreditor_no = cmd.Parameters.Add("@creditor_no", SqlDbType.VarChar);
            paramcreditor_no.Direction = ParameterDirection.Input;
            paramcreditor_no.Value = _inven_serie_no.creditor_no != null ? _inven_serie_no.creditor_no : "";
            SqlParameter parampurch_quantity = cmd.Parameters.Add("@purch_quantity", SqlDbType.Decimal);
            parampurch_quantity.Direction = ParameterDirection.Input;
            parampurch_quantity.Value = _inven_serie_no.purch_quantity.HasValue ? _inven_serie_no.purch_quantity : 0.00m;
            SqlParameter paramrest_quantity = cmd.Parameters.Add("@rest_quantity", SqlDbType.Decimal);
            paramrest_quantity.Direction = ParameterDirection.Input;
            paramrest_quantity.Value = _inven_serie_no.rest_quantity.HasValue ? _inven_serie_no.rest_quantity : 0.00m;
            SqlParameter paraminvoice_no = cmd.Parameters.Add("@invoice_no", SqlDbType.Int);
            paraminvoice_no.Direction = ParameterDirection.Input;
            paraminvoice_no.Value = _inven_serie_no.invoice_no.HasValue ? _inven_serie_no.invoice_no : 0;
            SqlParameter paraminvoice_id = cmd.Parameters.Add("@invoice_id", SqlDbType.Int);
            paraminvoice_id.Direction = ParameterDirection.Input;
            paraminvoice_id.Value = _inven_serie_no.invoice_id.HasValue ? _inven_serie_no.invoice_id : 0;
            SqlParameter paraminvoice_date = cmd.Parameters.Add("@invoice_date", SqlDbType.Date);
            paraminvoice_date.Direction = ParameterDirection.Input;
            paraminvoice_date.Value = _inven_serie_no.invoice_date.HasValue ? _inven_serie_no.invoice_date : nullValue;
            SqlParameter paramdebitor_no = cmd.Parameters.Add("@debitor_no", SqlDbType.VarChar);
            paramdebitor_no.Direction = ParameterDirection.Input;
            paramdebitor_no.Value = _inven_serie_no.debitor_no != null ? _inven_serie_no.debitor_no : "";
            SqlParameter paramsales_id = cmd.Parameters.Add("@sales_id", SqlDbType.Int);
            paramsales_id.Direction = ParameterDirection.Input;
            paramsales_id.Value = _inven_serie_no.sales_id.HasValue ? _inven_serie_no.sales_id : 0;
            SqlParameter paramsales_quantity = cmd.Parameters.Add("@sales_quantity", SqlDbType.Decimal);
            paramsales_quantity.Direction = ParameterDirection.Input;
            paramsales_quantity.Value = _inven_serie_no.sales_quantity.HasValue ? _inven_serie_no.sales_quantity : 0.00m;
            SqlParameter paramtrans_akt = cmd.Parameters.Add("@trans_akt", SqlDbType.BigInt);
            paramtrans_akt.Direction = ParameterDirection.Input;
            paramtrans_akt.Value = _inven_serie_no.trans_akt.HasValue ? _inven_serie_no.trans_akt : 0;
            SqlParameter parammps_no = cmd.Parameters.Add("@mps_no", SqlDbType.Int);
            parammps_no.Direction = ParameterDirection.Input;
            parammps_no.Value = _inven_serie_no.mps_no.HasValue ? _inven_serie_no.mps_no : 0;
            SqlParameter parammps_id = cmd.Parameters.Add("@mps_id", SqlDbType.Int);
            parammps_id.Direction = ParameterDirection.Input;
            parammps_id.Value = _inven_serie_no.mps_id.HasValue ? _inven_serie_no.mps_id : 0;
            SqlParameter parammps_date = cmd.Parameters.Add("@mps_date", SqlDbType.Date);
            parammps_date.Direction = ParameterDirection.Input;
            parammps_date.Value = _inven_serie_no.mps_date.HasValue ? _inven_serie_no.mps_date : nullValue;
            SqlParameter parammps_quantity = cmd.Parameters.Add("@mps_quantity", SqlDbType.Decimal);
            parammps_quantity.Direction = ParameterDirection.Input;
            parammps_quantity.Value = _inven_serie_no.mps_quantity.HasValue ? _inven_serie_no.mps_quantity : 0.00m;

            // As in the insert, only SqlException is caught and turned into false. true is
            // returned even when no row had that id, because the affected row count is ignored.
            try
            {
                cmd.Connection = GlobalVar.sqlTransactiontrackingConnection;
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (SqlException Ex)
            {
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "db_batch_serie_func.cs create_inven_serie_no() ()", Ex, "");
                return false;
            }
        }
        #endregion
        #endregion
    }
}
