/*
 * Reads component rows of inven_pick_list_more for the active company through a SqlDataAdapter
 * that the caller owns, and each method overwrites that adapter's SelectCommand. Each method
 * clears the parameters, sets text SQL and binds the head number (and, in two methods, the line
 * key). It then fills a new named DataTable and returns it. GlobalVar.ActiveId supplies the
 * company filter and must be set before any call, and exceptions from the adapter reach the caller
 * unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    public class db_inven_pick_list_more : IDisposable
    {
        public db_inven_pick_list_more()
        {
        }

        #region get methods

        /// <summary>
        /// Joins each component to Vare on VareNr and keeps only rows whose component and item both
        /// belong to the active company, so a component with no matching item row is left out.
        /// DISTINCT collapses the copies the join would produce if Vare held several rows for one
        /// VareNr.
        /// </summary>
        public DataTable get_inven_pick_list_more(string product_no_head, string product_no_head_line, SqlDataAdapter da)
        {
            DataTable dt_adjustments = new DataTable("inven_pick_list_more");
            // Clearing first is needed because the adapter is shared, and parameters left from an
            // earlier call would clash with the names added below.
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "";

            sql =
                "SELECT DISTINCT inven_pick_list_more.Id, inven_pick_list_more.Company, inven_pick_list_more.SamleVareNr, inven_pick_list_more.VareNr, inven_pick_list_more.Navn, inven_pick_list_more.Antal, inven_pick_list_more.StdKost, inven_pick_list_more.Enhed, inven_pick_list_more.StdSalg, inven_pick_list_more.LinieNr " +
                "FROM inven_pick_list_more INNER JOIN Vare ON inven_pick_list_more.VareNr=Vare.VareNr " +
                "WHERE (inven_pick_list_more.SamleVareNr=@product_no_head) AND (inven_pick_list_more.SamleVareNr_more=@product_no_head_line) AND (inven_pick_list_more.Company=" + GlobalVar.ActiveId.ToString() + ") AND (Vare.Company = " + GlobalVar.ActiveId.ToString() + ") ORDER BY inven_pick_list_more.LinieNr;";

            // Null arguments are bound as empty strings, because a parameter whose value is null
            // is not sent and the query would fail.
            da.SelectCommand.Parameters.AddWithValue("@product_no_head", product_no_head ?? "");
            da.SelectCommand.Parameters.AddWithValue("@product_no_head_line", product_no_head_line ?? "");

            da.SelectCommand.CommandText = sql;
            da.Fill(dt_adjustments);

            return dt_adjustments;
        }

        public DataTable get_inven_pick_list_more_by_item_no(string product_no_head, string product_no_head_line, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("inven_pick_list_more");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // Unlike the joined query, this returns every column and also keeps rows whose item is
            // absent from Vare.
            string sql = "SELECT * FROM inven_pick_list_more WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND SamleVareNr=@product_no_head AND SamleVareNr_more=@product_no_head_line ORDER BY LinieNr ";

            da.SelectCommand.Parameters.AddWithValue("@product_no_head", product_no_head ?? "");
            da.SelectCommand.Parameters.AddWithValue("@product_no_head_line", product_no_head_line ?? "");

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        public DataTable get_inven_pick_list_more_by_head_item_no(string product_no_head, SqlDataAdapter da)
        {
            DataTable _dataTable = new DataTable("inven_pick_list_more");

            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;

            // Without a line key, all rows of the head come back, grouped by SamleVareNr_more and
            // then ordered by LinieNr within each group.
            string sql = "SELECT * FROM inven_pick_list_more WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND SamleVareNr=@product_no_head ORDER BY SamleVareNr_more, LinieNr ";

            da.SelectCommand.Parameters.AddWithValue("@product_no_head", product_no_head ?? "");

            da.SelectCommand.CommandText = sql;
            da.Fill(_dataTable);

            return _dataTable;
        }

        #endregion

        /// <summary>
        /// The class has no fields, so disposing releases nothing; it lets callers wrap an instance
        /// in a using block.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        // use this in derived class
        protected void Dispose(bool disposing)
        {
            if (!disposing)
            {
                if (disposing)
                {
                }
                disposing = true;
            }
        }
    }
}
