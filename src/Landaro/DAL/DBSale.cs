/*
 * Reads, for the active company, the invoice totals per customer or supplier and the sales
 * journal, all through one adapter and connection opened in the constructor. The five public
 * enclosure methods differ only in the table name and row limit they hand to GetEnclosures, which
 * builds a grouped, ranked query, while get_sales_journal builds a query for single rows. Every
 * query method overwrites the parameters and text of the same SelectCommand, so calls on one
 * instance run one after another on that command, and Dispose closes the connection afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.Utilities.Database;

namespace Landaro.DAL
{
    /// <summary>
    /// Sales and purchase invoice totals per customer/supplier in a period (the dashboard tiles):
    /// booked invoices (FAKHVD, PurchTable) and open ones not yet booked (FAKHVD_TMP, PurchTable_TMP),
    /// one row per FakKundeNr with FakKundeNavn and Total (sum of Subtotal), largest first.
    /// </summary>
    public class DBSale : IDisposable
    {
        SqlConnection cn;
        SqlDataAdapter da;
        private LogFile objWLF = new LogFile(AppDomain.CurrentDomain.BaseDirectory);

        /// <summary>
        /// This matches no rows because 1 = 0 is never true. It only gives the adapter a starting
        /// command, whose text every query method here replaces.
        /// </summary>
        private string defaultSQL = "SELECT * FROM FAKHVD WHERE 1 = 0";

        public DBSale()
        {
            DB_ToolBox.Open_DBConnection(defaultSQL, ref cn, ref da, "DBSale.cs DBSale");
        }

        /// <summary>
        /// The null checks let Dispose run even when the constructor left cn or da unset.
        /// </summary>
        public void Dispose()
        {
            if (da != null)
                da.Dispose();
            if (cn != null)
                cn.Close();
        }

        private DataTable GetEnclosures(string table, DateTime fromDate, DateTime toDate, int selectTop)
        {
            DataTable dt = new DataTable(table);
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // ISNULL makes an invoice without a Subtotal count as 0 instead of dropping it
                // from the sum. MAX picks a single name when invoices under the same number carry
                // different names, and both date bounds are inclusive.
                da.SelectCommand.CommandText = "SELECT " + (selectTop > 0 ? "TOP (@SelectTop) " : "")
                    + "FakKundeNr, MAX(FakKundeNavn) AS FakKundeNavn, SUM(ISNULL(Subtotal, 0)) AS Total FROM " + table
                    + " WHERE Company = @Company AND BilagsDato >= @FromDate AND BilagsDato <= @ToDate"
                    + " GROUP BY FakKundeNr ORDER BY SUM(ISNULL(Subtotal, 0)) DESC";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", fromDate);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", toDate);
                if (selectTop > 0)
                    da.SelectCommand.Parameters.AddWithValue("@SelectTop", selectTop);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // The error is logged and the table returned without rethrowing, so an empty
                // result can also mean a failed query.
                objWLF.WriteToErrorFile("DBSale." + table + ": " + ex.Message);
            }
            return dt;
        }

        /// <summary>
        /// The sales journal: the booked invoices and credit notes (FAKHVD) dated in the period,
        /// sorted by the column named, then by document number; selectTop limits the rows.
        /// </summary>
        public DataTable get_sales_journal(DateTime fromDate, DateTime toDate, string orderBy, int? selectTop = null)
        {
            DataTable dt = new DataTable("FAKHVD");
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // A null selectTop compares as false against 0, so null adds no TOP, the same as
                // 0. orderBy is inserted as SQL text: "FakKundeNr" yields "ORDER BY FakKundeNr,
                // BilagsNr", and an empty value yields "ORDER BY BilagsNr".
                da.SelectCommand.CommandText = "SELECT " + (selectTop > 0 ? "TOP (@SelectTop) " : "") + "* FROM FAKHVD"
                    + " WHERE Company = @Company AND BilagsDato >= @FromDate AND BilagsDato <= @ToDate"
                    + " ORDER BY " + (string.IsNullOrEmpty(orderBy) ? "" : orderBy + ", ") + "BilagsNr";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", fromDate);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", toDate);
                if (selectTop > 0)
                    da.SelectCommand.Parameters.AddWithValue("@SelectTop", selectTop.Value);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                objWLF.WriteToErrorFile("DBSale.get_sales_journal: " + ex.Message);
            }
            return dt;
        }

        public DataTable GetSalesEnclosures(DateTime fromDate, DateTime toDate)
        {
            // Passing 0 adds no TOP, so every customer in the period comes back.
            return GetEnclosures("FAKHVD", fromDate, toDate, 0);
        }

        public DataTable GetSalesEnclosures(DateTime fromDate, DateTime toDate, int selectTop)
        {
            return GetEnclosures("FAKHVD", fromDate, toDate, selectTop);
        }

        public DataTable GetSalesEnclosuresOpen(DateTime fromDate, DateTime toDate, int selectTop)
        {
            return GetEnclosures("FAKHVD_TMP", fromDate, toDate, selectTop);
        }

        public DataTable GetKreEnclosures(DateTime fromDate, DateTime toDate, int selectTop)
        {
            return GetEnclosures("PurchTable", fromDate, toDate, selectTop);
        }

        public DataTable GetKreEnclosuresOpen(DateTime fromDate, DateTime toDate, int selectTop)
        {
            return GetEnclosures("PurchTable_TMP", fromDate, toDate, selectTop);
        }
    }
}
