/*
 * Reads and deletes batch and serial-number rows for purchase lines, sales lines and stock, with
 * each method running one SQL statement through a SqlDataAdapter supplied by the caller and
 * returning the result as a DataTable. Every method first clears the adapter's SelectCommand
 * parameters, then sets plain-text SQL, then calls Fill, so one adapter can be reused across calls
 * in any order while its connection and lifetime stay with the caller. Every statement limits rows
 * to the company in GlobalVar.ActiveId, which is read again on each call. The delete methods also
 * run through Fill and return a table with no rows.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// The class holds no fields and its Dispose does no work, so wrapping an instance in a using
    /// block does not close or dispose the adapter that was passed in.
    /// </summary>
    public class db_batch_serie : IDisposable
    {
        /// <summary>
        /// No setup is needed, because each method gets all its input from its parameters and from
        /// the active company id.
        /// </summary>
        public db_batch_serie() { }

        /// <summary>
        /// Returns the temporary batch rows of one purchase line, sorted by batch_no; an id with no
        /// matching rows gives a table with no rows.
        /// </summary>
        public DataTable get_PurchLine_batch_TMP(int _purch_line_id,SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("PurchLine_batch_TMP");

            // Parameters are cleared because the shared command may still hold @item_no or other
            // parameters from an earlier call on the same adapter.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // The company and line id are written into the text as integers, so this statement
            // needs no parameters.
            da.SelectCommand.CommandText = "SELECT * FROM PurchLine_batch_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND purch_line_id=" + _purch_line_id + " ORDER BY batch_no";
            da.Fill(dt1);

            return dt1;
        }
        
        /// <summary>
        /// Removes every temporary batch row of one purchase line in the active company; Fill
        /// executes the DELETE, and because no result set comes back the returned table stays
        /// empty.
        /// </summary>
        public DataTable delete_PurchLine_batch_TMP_id(int _purch_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("PurchLine_batch_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_batch_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND purch_line_id = " + _purch_line_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Works like the line-level delete but matches purch_table_id, so one statement clears the
        /// batch rows of all lines under that purchase table.
        /// </summary>
        public DataTable delete_PurchLine_batch_TMP_purch_table_id(int _purch_table_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("PurchLine_batch_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_batch_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND purch_table_id = " + _purch_table_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Returns the temporary serial rows of one purchase line, ordered by serie_no instead of
        /// batch_no.
        /// </summary>
        public DataTable get_PurchLine_serie_TMP(int _purch_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("PurchLine_serie_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM PurchLine_serie_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND purch_line_id=" + _purch_line_id + " ORDER BY serie_no";
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Removes the temporary serial rows of one purchase line; as with the batch delete, the
        /// returned table carries no rows.
        /// </summary>
        public DataTable delete_PurchLine_serie_TMP_id(int _purch_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("PurchLine_serie_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_serie_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND purch_line_id = " + _purch_line_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Clears the temporary serial rows of every line under one purchase table in the active
        /// company.
        /// </summary>
        public DataTable delete_PurchLine_serie_TMP_purch_table_id(int _purch_table_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("PurchLine_serie_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM PurchLine_serie_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND purch_table_id = " + _purch_table_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Sales-side batch read; the sales line id is matched against the fak_line_id column of
        /// FakLine_batch_TMP, and rows are ordered by batch_no.
        /// </summary>
        public DataTable get_SalesLine_batch_TMP(int _sales_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("FakLine_batch_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM FakLine_batch_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND fak_line_id=" + _sales_line_id + " ORDER BY batch_no";
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Deletes the sales batch rows whose fak_line_id equals the given sales line id.
        /// </summary>
        public DataTable delete_SalesLine_batch_TMP_id(int _sales_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("FakLine_batch_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM FakLine_batch_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND fak_line_id = " + _sales_line_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Deletes the sales batch rows of every line that shares the given fak_table_id.
        /// </summary>
        public DataTable delete_SalesLine_batch_TMP_fak_table_id(int _fak_table_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("FakLine_batch_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM FakLine_batch_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND fak_table_id = " + _fak_table_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Returns the temporary serial rows of one sales line, matched on fak_line_id and ordered
        /// by serie_no.
        /// </summary>
        public DataTable get_SalesLine_serie_TMP(int _sales_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("FakLine_serie_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM FakLine_serie_TMP WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND fak_line_id=" + _sales_line_id + " ORDER BY serie_no";
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Deletes the sales serial rows of one line, matched on fak_line_id.
        /// </summary>
        public DataTable delete_SalesLine_serie_TMP_id(int _sales_line_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("FakLine_serie_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM FakLine_serie_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND fak_line_id = " + _sales_line_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Deletes the sales serial rows of all lines under one fak_table_id.
        /// </summary>
        public DataTable delete_SalesLine_serie_TMP_fak_table_id(int _fak_table_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("FakLine_serie_TMP");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "DELETE FROM FakLine_serie_TMP WHERE Company = " + Landaro.Utilities.GlobalVar.ActiveId.ToString() + " AND fak_table_id = " + _fak_table_id + " ";
            da.Fill(dt1);
            return dt1;

        }

        /// <summary>
        /// Returns every stock row of one item, both batch and serial rows; a null item number is
        /// sent as an empty string, so it matches only rows whose item_no is empty.
        /// </summary>
        public DataTable get_inven_serie_no_by_item_no(string _item_no, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND item_no=@item_no";
            da.SelectCommand.Parameters.Add("@item_no", SqlDbType.NVarChar).Value = _item_no ?? "";
            da.Fill(dt1);

            return dt1;
        }

        public DataTable get_all_inven_serial_no(SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Here the company id is passed as an Int parameter instead of being written into the
            // text.
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=@Company";
            da.SelectCommand.Parameters.Add("@Company", SqlDbType.Int).Value = Landaro.Utilities.GlobalVar.ActiveId;
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Returns the stock rows of the active company whose id equals _id.
        /// </summary>
        public DataTable get_inven_serie_no(int _id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND id=" + _id + "" ?? "";
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Batch rows are those with an empty serie_number, and the SERIE variant below takes the
        /// non-empty ones, so the two together split the rows of one trans_akt. Rows whose
        /// serie_number is NULL fail both comparisons in SQL and appear in neither.
        /// </summary>
        public DataTable get_inven_batch_no_by_trans_akt_BATCH(Int64 _trans_akt, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND trans_akt=" + _trans_akt + " AND serie_number=''";
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Returns the serial rows of one trans_akt, meaning those whose serie_number is not empty.
        /// </summary>
        public DataTable get_inven_batch_no_by_trans_akt_SERIE(Int64 _trans_akt, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND trans_akt=" + _trans_akt + " AND serie_number<>''";
            da.Fill(dt1);

            return dt1;
        }


        /// <summary>
        /// Returns a single batch_no column with each non-empty batch listed once; for example,
        /// rows with batches A, A and B give two rows, A and B.
        /// </summary>
        public DataTable get_inven_batch_no_by_item_no(string _item_no, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT DISTINCT batch_no FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND item_no=@item_no AND batch_no<>''";
            da.SelectCommand.Parameters.Add("@item_no", SqlDbType.NVarChar).Value = _item_no ?? "";
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Returns batch rows of an item that can still cover the requested sales quantity on their
        /// own.
        /// </summary>
        public DataTable get_inven_batch_no_by_item_no_from_sales(string _item_no, decimal _sales_quantity, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // A row must have line_module 1 with line_type 0, or line_type 2 with any module. Both
            // rest_quantity and purch_quantity minus sales_quantity must be positive and at least
            // the request. Example: purch 10 and sales 7 leave 3, so a request for 5 skips the
            // row, while a request for 3 keeps it if rest_quantity is also 3 or more. A request of
            // zero or less still needs positive stock.
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND item_no=@item_no" +
                " AND ((line_module=1 AND line_type=0) OR line_type=2) AND batch_no<>'' AND (rest_quantity>0) AND (rest_quantity>=@now_sales_quantity)" +
                " AND ((purch_quantity - sales_quantity)>0) AND ((purch_quantity - sales_quantity)>=@now_sales_quantity)"
                ;
            da.SelectCommand.Parameters.Add("@item_no", SqlDbType.NVarChar).Value = _item_no ?? "";
            SqlParameter sqlParameter;
            sqlParameter = da.SelectCommand.Parameters.Add("@now_sales_quantity", SqlDbType.Decimal);
            sqlParameter.Direction = ParameterDirection.Input;
            sqlParameter.Value = _sales_quantity;
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Returns serial rows, with line_module 1 and line_type 1, of an item that still have
        /// stock, optionally narrowed to one batch.
        /// </summary>
        public DataTable get_inven_seriel_no_by_item_and_batch_no_from_sales(string _item_no, string _batch_no, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // @item_no is added before the branch because both statements use it.
            da.SelectCommand.Parameters.Add("@item_no", SqlDbType.NVarChar).Value = _item_no ?? "";

            string _sql = "";
            // A null batch number counts as not empty and takes this branch, where @batch_no is
            // sent as an empty string, so it matches only rows with an empty batch_no. Only an
            // actual empty string takes the second statement, which drops the batch filter
            // altogether.
            if (_batch_no != "")
            {
                _sql = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND item_no=@item_no AND batch_no=@batch_no" +
                  " AND (line_module=1 AND line_type=1) AND serie_number<>'' AND (rest_quantity>0)" +
                  " AND ((purch_quantity - sales_quantity)>0)"
                  ;
                da.SelectCommand.Parameters.Add("@batch_no", SqlDbType.NVarChar).Value = _batch_no ?? "";
            }
            else if (_batch_no == "")
                _sql = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND item_no=@item_no" +
                 " AND (line_module=1 AND line_type=1) AND serie_number<>'' AND (rest_quantity>0)" +
                 " AND ((purch_quantity - sales_quantity)>0)"
                 ;

            // The command text is set only after the branch, so that it matches the parameters the
            // chosen branch has added.
            da.SelectCommand.CommandText = _sql;
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Returns an item's batch rows with line_module 1 and line_type 0 that are tied to the
        /// given purch_id and sales_id pair and whose rest_quantity is exactly zero.
        /// </summary>
        public DataTable get_inven_batch_no_by_item_no_from_sales_created(string _item_no, int _purch_id, int _sales_id, SqlDataAdapter da)
        {
            DataTable dt1 = new DataTable("inven_serie_no");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            da.SelectCommand.CommandText = "SELECT * FROM inven_serie_no WHERE Company=" + Landaro.Utilities.GlobalVar.ActiveId + " AND item_no=@item_no" +
                " AND purch_id=@purch_id AND sales_id=@sales_id AND (line_module=1 AND line_type=0)" +
                " AND (rest_quantity=0)"
                ;
            da.SelectCommand.Parameters.Add("@item_no", SqlDbType.NVarChar).Value = _item_no ?? "";
            SqlParameter sqlParameter;
            sqlParameter = da.SelectCommand.Parameters.Add("@purch_id", SqlDbType.Int);
            sqlParameter.Direction = ParameterDirection.Input;
            sqlParameter.Value = _purch_id;
            sqlParameter = da.SelectCommand.Parameters.Add("@sales_id", SqlDbType.Int);
            sqlParameter.Direction = ParameterDirection.Input;
            sqlParameter.Value = _sales_id;
            da.Fill(dt1);

            return dt1;
        }

        /// <summary>
        /// Calls the protected overload, which releases nothing, because the class owns no
        /// resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        protected void Dispose(bool disposing)
        {
        }
    }
}
