/*
 * Queries VareSamle lines for one assembled product number (SamleVareNr) in the active company, in
 * four variants that each reuse the caller's SqlDataAdapter. Each variant clears the
 * SelectCommand's parameters, sets a text query, binds @ProductNo (a null number becomes an empty
 * string), and fills a new DataTable named VareSamle. The variants differ in whether a line needs
 * a matching Vare row, whether only lines without a LinieNr are returned, and in sort order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.DAL
{
    #region db_assemble_product
    public class db_assemble_product : IDisposable
    {
        public db_assemble_product() { }

        /// <summary>
        /// The inner join on VareNr keeps only lines whose VareNr has a Vare row in the active
        /// company. DISTINCT collapses the duplicates the join would produce if several Vare rows
        /// match one line. The result is ordered by LinieNr.
        /// </summary>
        public DataTable get_all_assemble_products(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareSamle");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT DISTINCT VareSamle.Id, VareSamle.Company, VareSamle.SamleVareNr, VareSamle.VareNr, VareSamle.Navn, VareSamle.Antal, VareSamle.StdKost, VareSamle.Enhed, VareSamle.StdSalg, VareSamle.LinieNr FROM VareSamle INNER JOIN Vare ON VareSamle.VareNr = Vare.VareNr " +
            "WHERE (VareSamle.SamleVareNr = @ProductNo) AND (VareSamle.Company = " + GlobalVar.ActiveId.ToString() + ") AND (Vare.Company = " + GlobalVar.ActiveId.ToString() + ") " +
            "ORDER BY VareSamle.LinieNr;";
            da.SelectCommand.CommandText = sql;
            da.SelectCommand.Parameters.AddWithValue("@ProductNo", product_no ?? "");
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// This uses the same filter without the join, so lines whose VareNr has no Vare row are
        /// returned too, with every column.
        /// </summary>
        public DataTable get_all_assemble_products_also_not_exits(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareSamle");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT * FROM VareSamle WHERE Company=" + GlobalVar.ActiveId.ToString() + " AND SamleVareNr = @ProductNo ORDER BY LinieNr";
            da.SelectCommand.CommandText = sql;
            da.SelectCommand.Parameters.AddWithValue("@ProductNo", product_no ?? "");
            da.Fill(tbl);
            return tbl;
        }

        /// <summary>
        /// Returns only lines with no LinieNr, ordered by VareNr because they have no line number
        /// to sort on.
        /// </summary>
        public DataTable get_all_assemble_products_null(string product_no, SqlDataAdapter da)
        {
            DataTable tbl = new DataTable("VareSamle");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            string sql = "SELECT VareSamle.Id, VareSamle.Company, VareSamle.SamleVareNr, VareSamle.VareNr, VareSamle.Navn, VareSamle.Antal, VareSamle.StdKost, VareSamle.Enhed, VareSamle.StdSalg, VareSamle.LinieNr FROM VareSamle " +
                "WHERE (VareSamle.SamleVareNr = @ProductNo) AND (VareSamle.Company = " + GlobalVar.ActiveId.ToString() + ") AND (VareSamle.LinieNr IS NULL) ORDER BY VareSamle.VareNr;";
            da.SelectCommand.CommandText = sql;
            da.SelectCommand.Parameters.AddWithValue("@ProductNo", product_no ?? "");
            da.Fill(tbl);
            return tbl;
        }

        public DataTable get_assemble_by_item_no(string product_no, SqlDataAdapter da)
        {
            DataTable dt_data = new DataTable("VareSamle");
            da.SelectCommand.Parameters.Clear();
            da.SelectCommand.CommandType = CommandType.Text;
            // Company is compared as a quoted literal here, unlike the other queries; otherwise
            // the rows match get_all_assemble_products_also_not_exits.
            da.SelectCommand.CommandText = "SELECT * FROM VareSamle WHERE Company='" + GlobalVar.ActiveId.ToString() + "' AND SamleVareNr=@ProductNo ORDER BY LinieNr ";
            da.SelectCommand.Parameters.AddWithValue("@ProductNo", product_no ?? "");
            da.Fill(dt_data);
            return dt_data;
        }

        #region IDisposable
        public void Dispose() { Dispose(true); }
        protected void Dispose(bool disposing)
        {
        }
        #endregion
    }
    #endregion
}
