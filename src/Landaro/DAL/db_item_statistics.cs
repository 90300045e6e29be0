using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.Utilities;

namespace Landaro.DAL
{
    /// <summary>
    /// The queries of the item sold statistics (Item_sold_stat_more_extended/_customer). Each
    /// returns the columns that list_converter.make_item_statistics_report_list_from_table reads:
    /// ProductNo, ProductName, ProductGroup (the group's name), ProductSubGroup (the product's
    /// item_statistics_id), Quantity, CostPriceAmount, SalesPriceAmount,
    /// SalesPriceAmountWithDiscount, and for dated lines Date, CustomerNo and CustomerName. The
    /// period runs from the start of FromDate to the end of ToDate. An empty group or statistics
    /// list filters nothing; statistics are chosen by their name id.
    /// </summary>
    internal static class db_item_statistics
    {
        internal static DataTable Fill(string select, string from, string groupBy, DateTime FromDate, DateTime ToDate, List<int> product_groups, List<int> statistics_names, SqlDataAdapter da, string caller)
        {
            DataTable dt = new DataTable();
            try
            {
                da.SelectCommand.Parameters.Clear();
                string where = "WHERE h.Company = @Company AND h.BilagsDato >= @FromDate AND h.BilagsDato < @ToDate ";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.Parameters.AddWithValue("@FromDate", FromDate.Date);
                da.SelectCommand.Parameters.AddWithValue("@ToDate", ToDate.Date.AddDays(1));
                if (product_groups != null && product_groups.Count > 0)
                    where += "AND v.Gruppe IN (" + InList("@g", product_groups, da) + ") ";
                if (statistics_names != null && statistics_names.Count > 0)
                    where += "AND v.item_statistics_id IN (SELECT s.id FROM varegrp_item_statistics s WHERE s.Company = @Company AND s.name_id IN (" + InList("@n", statistics_names, da) + ")) ";

                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText = select + from +
                    "INNER JOIN Vare v ON v.Company = l.Company AND v.VareNr = l.VareNr " +
                    "LEFT OUTER JOIN VARGRP g ON g.Company = v.Company AND g.GruppeNr = v.Gruppe " +
                    where + groupBy;
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                    "db_item_statistics.cs " + caller + " (#db_call)", ex, "");
            }
            return dt;
        }

        static string InList(string prefix, List<int> values, SqlDataAdapter da)
        {
            List<string> names = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                names.Add(prefix + i);
                da.SelectCommand.Parameters.AddWithValue(prefix + i, values[i]);
            }
            return string.Join(", ", names);
        }

        internal const string SalesFrom = "FROM FAKLIN l INNER JOIN FAKHVD h ON h.id = l.FakHvd_id AND h.Company = l.Company ";
        internal const string PurchaseFrom = "FROM PurchLine l INNER JOIN PurchTable h ON h.id = l.Hvd_id AND h.Company = l.Company ";
        internal const string ProductTotals =
            "l.VareNr AS ProductNo, MAX(v.Navn) AS ProductName, MAX(g.Navn) AS ProductGroup, MAX(v.item_statistics_id) AS ProductSubGroup, SUM(l.Antal) AS Quantity, ";
        internal const string ProductLine =
            "h.FakKundeNr AS CustomerNo, h.FakKundeNavn AS CustomerName, h.BilagsDato AS [Date], l.VareNr AS ProductNo, v.Navn AS ProductName, g.Navn AS ProductGroup, v.item_statistics_id AS ProductSubGroup, l.Antal AS Quantity, ";
    }

    public partial class db_salgsbilag_func
    {
        /// <summary>
        /// Sales per product in the period: cost is quantity times the line's cost price, the
        /// sales price amount is quantity times price and the amount with discount the line total.
        /// </summary>
        public static DataTable get_faklin_item_sold_stat_extended(DateTime FromDate, DateTime ToDate, List<int> product_groups, List<int> statistics_names, SqlDataAdapter da)
        {
            return db_item_statistics.Fill("SELECT " + db_item_statistics.ProductTotals +
                "SUM(l.Antal * l.VareKøbsPris) AS CostPriceAmount, SUM(l.Antal * l.Pris) AS SalesPriceAmount, SUM(l.Ialt) AS SalesPriceAmountWithDiscount ",
                db_item_statistics.SalesFrom, "GROUP BY l.VareNr", FromDate, ToDate, product_groups, statistics_names, da, "get_faklin_item_sold_stat_extended");
        }

        /// <summary>
        /// As get_faklin_item_sold_stat_extended, one row per customer and product.
        /// </summary>
        public static DataTable get_faklin_item_sold_stat_extended_customer(DateTime FromDate, DateTime ToDate, List<int> product_groups, List<int> statistics_names, SqlDataAdapter da)
        {
            return db_item_statistics.Fill("SELECT h.FakKundeNr AS CustomerNo, MAX(h.FakKundeNavn) AS CustomerName, " + db_item_statistics.ProductTotals +
                "SUM(l.Antal * l.VareKøbsPris) AS CostPriceAmount, SUM(l.Antal * l.Pris) AS SalesPriceAmount, SUM(l.Ialt) AS SalesPriceAmountWithDiscount ",
                db_item_statistics.SalesFrom, "GROUP BY h.FakKundeNr, l.VareNr", FromDate, ToDate, product_groups, statistics_names, da, "get_faklin_item_sold_stat_extended_customer");
        }

        /// <summary>
        /// Every sales line of the period with its invoice date and customer, for the quarter and
        /// month columns.
        /// </summary>
        public static DataTable get_all_faklin_item_sold_stat_extended(DateTime FromDate, DateTime ToDate, List<int> product_groups, List<int> statistics_names, SqlDataAdapter da)
        {
            return db_item_statistics.Fill("SELECT " + db_item_statistics.ProductLine +
                "l.Antal * l.VareKøbsPris AS CostPriceAmount, l.Antal * l.Pris AS SalesPriceAmount, l.Ialt AS SalesPriceAmountWithDiscount ",
                db_item_statistics.SalesFrom, "", FromDate, ToDate, product_groups, statistics_names, da, "get_all_faklin_item_sold_stat_extended");
        }
    }

    public partial class db_purchase_func
    {
        /// <summary>
        /// Booked purchases per product in the period: cost is the line total, the sales price
        /// amount is quantity times the line's sales price.
        /// </summary>
        public static DataTable get_faklin_item_bought_stat_extended(DateTime FromDate, DateTime ToDate, List<int> product_groups, List<int> statistics_names, SqlDataAdapter da)
        {
            return db_item_statistics.Fill("SELECT " + db_item_statistics.ProductTotals +
                "SUM(l.Ialt) AS CostPriceAmount, SUM(l.Antal * l.sales_price) AS SalesPriceAmount, SUM(l.Antal * l.sales_price) AS SalesPriceAmountWithDiscount ",
                db_item_statistics.PurchaseFrom, "GROUP BY l.VareNr", FromDate, ToDate, product_groups, statistics_names, da, "get_faklin_item_bought_stat_extended");
        }

        /// <summary>
        /// Every booked purchase line of the period with its date and creditor.
        /// </summary>
        public static DataTable get_all_faklin_item_bought_stat_extended(DateTime FromDate, DateTime ToDate, List<int> product_groups, List<int> statistics_names, SqlDataAdapter da)
        {
            return db_item_statistics.Fill("SELECT " + db_item_statistics.ProductLine +
                "l.Ialt AS CostPriceAmount, l.Antal * l.sales_price AS SalesPriceAmount, l.Antal * l.sales_price AS SalesPriceAmountWithDiscount ",
                db_item_statistics.PurchaseFrom, "", FromDate, ToDate, product_groups, statistics_names, da, "get_all_faklin_item_bought_stat_extended");
        }
    }

    public partial class db_product_group_func
    {
        /// <summary>
        /// The statistics entries of every product group with their names (item_statistics_id,
        /// group_no, name_id, name).
        /// </summary>
        public static DataTable get_varegrp_item_statistics_combo(SqlDataAdapter da)
        {
            DataTable dt = new DataTable();
            try
            {
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.SelectCommand.CommandType = CommandType.Text;
                da.SelectCommand.CommandText =
                    "SELECT s.id AS item_statistics_id, s.group_no, s.name_id, n.Name AS name " +
                    "FROM varegrp_item_statistics s INNER JOIN item_statistics n ON n.id = s.name_id AND n.Company = s.Company " +
                    "WHERE s.Company = @Company ORDER BY s.group_no, n.Name";
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                Log_files.Error_log_email("TryCatch",
                    DateTime.Now.ToString().Replace(@"/", "_").Replace(@" ", "_").Replace(@":", ""),
                    "db_item_statistics.cs get_varegrp_item_statistics_combo (#db_call)", ex, "");
            }
            return dt;
        }
    }
}
