/*
 * Looks up the item and the customer, reads all avance agreement rows of the active company once,
 * and walks the item-side keys and the customer-side keys in nested loops, testing each pairing's
 * rows in query order. The three public overloads all end in the one that does the work. Small
 * helpers turn missing or null columns into defaults, so a blank relation is skipped rather than
 * matched. The caller's avance is written only when some row applied.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Landaro.DAL;
using Landaro.Utilities;

namespace Landaro.Functions
{
    /// <summary>
    /// Finds the customer's avance (mark-up percent) on an item, from the avance agreements
    /// (VareCustAvance). Like the discount search (ItemCustDiscount), agreements are tried from the
    /// most specific pairing to the most general one: item, item avance group, item group, all
    /// items against customer, customer avance group, customer group, all customers. Within a
    /// pairing the rows run by rising quantity. A row applies when the line quantity is at least
    /// its Qty, today is within FromDate..ToDate and its currency is empty or the line's. The
    /// first applied row ends the search unless it has SearchAgain; AddValues adds its rate to the
    /// rates found before it instead of replacing them. With no agreement avance is left as passed.
    /// </summary>
    public class ItemCustAvance
    {
        public static void GetFromAvance(string item_no, string debitor_no, decimal quantity, string currency, ref decimal avance, db_conn conn)
        {
            GetFromAvance(item_no, debitor_no, quantity, currency, ref avance, conn.cn, conn.da);
        }

        public static void GetFromAvance(string item_no, string debitor_no, decimal quantity, string currency, ref decimal avance, SqlDataAdapter da)
        {
            // The connection is read from the adapter's select command, or is null when the
            // adapter has none.
            GetFromAvance(item_no, debitor_no, quantity, currency, ref avance, da.SelectCommand == null ? null : da.SelectCommand.Connection, da);
        }

        public static void GetFromAvance(string item_no, string debitor_no, decimal quantity, string currency, ref decimal avance, SqlConnection cn, SqlDataAdapter da)
        {
            DataTable dtItem = db_products_func.get_product_by_product_no(item_no, true, da);
            DataTable dtDebitor = db_debitor_func.get_debitor_by_debitor_no(debitor_no, da);

            // (code, relation) pairs of each side, most specific first; -1 where unknown.
            List<KeyValuePair<AvanceCode, int>> items = new List<KeyValuePair<AvanceCode, int>>();
            List<KeyValuePair<AvanceCode, int>> accounts = new List<KeyValuePair<AvanceCode, int>>();
            // An unknown item adds only the All entry, so only agreements for all items can apply;
            // the customer side below works the same way.
            if (dtItem.Rows.Count > 0)
            {
                items.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.Specific, ToInt(dtItem.Rows[0], "id")));
                // ToInt gives -1 for a missing, null or non-numeric column, and the search loop
                // skips any pairing with a -1 relation.
                items.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.Group, ToInt(dtItem.Rows[0], "AvanceGroupId")));
                items.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.GroupItemDeb, ToInt(dtItem.Rows[0], "Gruppe")));
            }
            items.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.All, 0));
            if (dtDebitor.Rows.Count > 0)
            {
                accounts.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.Specific, ToInt(dtDebitor.Rows[0], "id")));
                accounts.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.Group, ToInt(dtDebitor.Rows[0], "AvanceGroupId")));
                accounts.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.GroupItemDeb, ToInt(dtDebitor.Rows[0], "Gruppe")));
            }
            accounts.Add(new KeyValuePair<AvanceCode, int>(AvanceCode.All, 0));

            DataTable dtAgreements = ReadAgreements(da);
            DateTime today = DateTime.Now;
            bool found = false;
            decimal result = 0m;

            // Items run in the outer loop and customers in the inner one, so item-specific rows
            // are tried against every customer level before any item group is; with both sides
            // found that is at most 4 × 4 = 16 pairings.
            foreach (KeyValuePair<AvanceCode, int> item in items)
            {
                if (item.Value < 0) continue;
                foreach (KeyValuePair<AvanceCode, int> account in accounts)
                {
                    if (account.Value < 0) continue;
                    foreach (DataRow row in Pairing(dtAgreements, item, account))
                    {
                        // Rows come by rising Qty within equal OrderBy, so a low-threshold row
                        // that applies ends the search before a higher threshold is reached,
                        // unless it has SearchAgain.
                        if (quantity < ToDecimal(row, "Qty")) continue;
                        // A null or missing FromDate or ToDate leaves that side of the period
                        // open.
                        DateTime from = ToDate(row, "FromDate", new DateTime(2001, 1, 1));
                        DateTime to = ToDate(row, "ToDate", new DateTime(2999, 1, 1));
                        if (today < from || today > to) continue;
                        string rowCurrency = Convert.ToString(row["Currency"]);
                        // A row is skipped only when both currencies are set and differ, ignoring
                        // case; an empty line currency accepts every row.
                        if (!string.IsNullOrEmpty(rowCurrency) && !string.IsNullOrEmpty(currency) && !string.Equals(rowCurrency, currency, StringComparison.OrdinalIgnoreCase)) continue;

                        decimal rate = ToDecimal(row, "Rate");
                        // Example: a row of 10 with SearchAgain, then a row of 5 with AddValues,
                        // gives 15; without AddValues the second row gives 5. AddValues on the
                        // first applied row has nothing to add to, because found is still false.
                        result = found && ToBool(row, "AddValues") ? result + rate : rate;
                        found = true;
                        if (!ToBool(row, "SearchAgain"))
                        {
                            avance = result;
                            return;
                        }
                    }
                }
            }
            // Reached when every applied row had SearchAgain; the last running result is kept.
            if (found) avance = result;
        }

        private static DataTable ReadAgreements(SqlDataAdapter da)
        {
            DataTable dt = new DataTable("VareCustAvance");
            try
            {
                // The adapter's select command may still hold parameters from earlier calls, such
                // as the product and customer lookups, so they are cleared before @Company is
                // added.
                da.SelectCommand.Parameters.Clear();
                da.SelectCommand.CommandType = CommandType.Text;
                // This ORDER BY sets the order in which Pairing yields rows, with a null OrderBy
                // sorted as 0.
                da.SelectCommand.CommandText = "SELECT * FROM VareCustAvance WHERE Company = @Company ORDER BY ISNULL(OrderBy, 0), Qty, id";
                da.SelectCommand.Parameters.AddWithValue("@Company", GlobalVar.ActiveId);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // A failed query is logged and the table is returned as it stands, so normally no
                // agreement applies and avance stays as passed.
                Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "ItemCustAvance.cs GetFromAvance (#db_call)", ex, "");
            }
            return dt;
        }

        private static IEnumerable<DataRow> Pairing(DataTable dt, KeyValuePair<AvanceCode, int> item, KeyValuePair<AvanceCode, int> account)
        {
            foreach (DataRow row in dt.Rows)
            {
                // The row's code columns must equal the enum values of both keys; for All the
                // relation column is not compared, so any value there matches.
                if (ToInt(row, "ItemCode") != (int)item.Key || ToInt(row, "AccountCode") != (int)account.Key) continue;
                if (item.Key != AvanceCode.All && ToInt(row, "ItemRelation") != item.Value) continue;
                if (account.Key != AvanceCode.All && ToInt(row, "AccountRelation") != account.Value) continue;
                yield return row;
            }
        }

        private static int ToInt(DataRow row, string column)
        {
            int i;
            return row.Table.Columns.Contains(column) && int.TryParse(Convert.ToString(row[column]), out i) ? i : -1;
        }

        private static decimal ToDecimal(DataRow row, string column)
        {
            // A null cell gives 0, so a row with no Qty applies at any quantity of zero or more,
            // and a null Rate yields a rate of 0.
            return row[column] == DBNull.Value ? 0m : Convert.ToDecimal(row[column]);
        }

        private static bool ToBool(DataRow row, string column)
        {
            // A missing or null flag column counts as false.
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value && Convert.ToBoolean(row[column]);
        }

        private static DateTime ToDate(DataRow row, string column, DateTime whenEmpty)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToDateTime(row[column]) : whenEmpty;
        }
    }
}
