/*
 * Recomputes the stock summary of one item from its inventory transactions and writes the results
 * back to three places: one inven_sum row per location, the item's product row, and the matching
 * row in the Vare table of GlobalVar._dsStaticVare. The product row, the item's transactions and
 * its stored summary rows are read through the DAL helpers with the passed adapter. If the
 * requested location has no summary row, an all-zero one is inserted first. For items coded Varer
 * or Service that have transactions, each location's quantities are summed per line status, valued
 * at the product's StdKost and added to item-wide totals. On every other path all summary rows and
 * totals are written as zero.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography;
using Infragistics.Win.UltraWinGrid;
using System.Data.SqlClient;
using Landaro.Utilities;
using Landaro.DAL;

#endregion

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// _item_no selects the product, its transactions and its summary rows. _location_id_parm
        /// is used only for the check and insert of a missing summary row. da serves every read,
        /// and cn serves only that first insert. Every later write goes through DoUpdateTA or
        /// DoInsertTA with GlobalVar.sqlTransactiontrackingConnection and GlobalVar.Transaction.
        /// </summary>
        public static bool inven_sum_update_from_inven_transactions_TA(string _item_no, int _location_id_parm, SqlDataAdapter da,  System.Data.SqlClient.SqlConnection cn)
        {
            // Nothing below assigns special_groups again, so the method returns false on every
            // path.
            bool special_groups = false;

            // dt_inventr_transactions holds one location's transactions per loop pass. dtsukap
            // first holds all of the item's transactions, and on the zeroing path it is reused for
            // the summary rows. dt_insert_temp is reused too: first as the empty table for a new
            // row, then as the stored row of each location.
            DataTable dt_inventr_transactions = new DataTable();
            DataTable dtsukap = new DataTable();
            DataTable dt_insert_temp = new DataTable();
            DataTable dt_item = new DataTable();
            int location_id = 0;
            // These per-location sums are overwritten for each location in the loop below. On the
            // zeroing path they stay at zero and are written as they are.
            decimal sum_inventory = 0.00m;
            decimal sum_reserved = 0.00m;
            decimal sum_ordered = 0.00m;
            decimal sum_delivered = 0.00m;
            decimal sum_received = 0.00m;
            decimal sum_sales_line = 0.00m;
            decimal sum_purch_line = 0.00m;
            decimal sum_sales_work_line = 0.00m;
            decimal sum_sales_project_line = 0.00m;
            decimal sum_inventory_value = 0.00m;
            decimal sum_delivered_value = 0.00m;
            decimal sum_received_value = 0.00m;
            decimal sum_mps_value = 0.00m;
            decimal sum_mps_consumption = 0.00m;

            decimal sum_modified_total_delivered = 0.00m;
            decimal sum_modified_total_delivered_wrk = 0.00m;
            decimal sum_modified_total_received = 0.00m;
            decimal sum_modified_total_received_wrk = 0.00m;
            // The sum_modified_* values from here on are item-wide totals, summed over all
            // locations. They go to the product row and the Vare table, never to an inven_sum row.
            decimal sum_modified_inventory = 0.00m;
            decimal sum_modified_reserved = 0.00m;
            decimal sum_modified_ordered = 0.00m;
            decimal sum_modified_delivered = 0.00m;
            decimal sum_modified_received = 0.00m;
            decimal sum_modified_sales_line = 0.00m;
            decimal sum_modified_purch_line = 0.00m;
            decimal sum_modified_sales_work_line = 0.00m;
            decimal sum_modified_sales_project_line = 0.00m;
            decimal sum_modified_inventory_value = 0.00m;
            decimal sum_modified_delivered_value = 0.00m;
            decimal sum_modified_received_value = 0.00m;

            // Unlike the other totals, these two are not reset before the loop. They rely on
            // starting at zero here, since each call runs the loop at most once.
            decimal sum_modified_mps_value = 0.00m;
            decimal sum_modified_mps_consumption = 0.00m;


            // Set only after the location loop on the main path. On the zeroing path it stays
            // zero.
            decimal sum_modified_available_inventory = 0.00m;


            // These four never change, so every newly inserted summary row gets zero for them.
            // Updates of existing rows do not touch these columns.
            int coverage_type = 0;
            int period = 0;
            decimal minimum = 0.00m;
            decimal maximum = 0.00m;


            DateTime now = DateTime.Today;
            int updated_by = GlobalVar._CurrentUserId;
            DateTime created_date = DateTime.Today;
            int created_by = GlobalVar._CurrentUserId;

            // std_cost1 stays zero unless the item is coded Varer or Service, so every value
            // column computed from it is then zero.
            decimal std_cost1 = 0.00m;

            dt_item = new DataTable();
            // The code below reads or updates this product row only when exactly one row comes
            // back.
            dt_item = Landaro.DAL.db_products_func.get_product_by_product_no(_item_no, true, da);

            // groud keeps Lagerkoder.Default whenever the lookup does not return exactly one row.
            Landaro.Utilities.Lagerkoder groud = Lagerkoder.Default;
            if (dt_item.Rows.Count == 1)
            {
                int int_out = -1;

                // TryParse leaves int_out at 0 when Lagerkode is not an integer, so such a row
                // becomes (Lagerkoder)0. The cast does not check that the number is a defined
                // member.
                int.TryParse(dt_item.Rows[0]["Lagerkode"].ToString(), out int_out);
                groud = (Lagerkoder)int_out;

                if (groud == Lagerkoder.Varer || groud == Lagerkoder.Service)
                {

                    std_cost1 = 0.00m;

                    // A StdKost that does not parse leaves std_cost1 at 0. ToString and TryParse
                    // both use the current culture, so a stored decimal round-trips.
                    decimal.TryParse(dt_item.Rows[0]["StdKost"].ToString(), out std_cost1);
                }
                else
                {
                    std_cost1 = 0.00m;
                }
            }


            dtsukap = new DataTable();
            // All of the item's transactions are loaded once, with "location_id" as the third
            // argument. Each location's subset is filtered from this table in memory inside the
            // loop.
            dtsukap = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_item_no(da, _item_no, "location_id");

                DataTable db_temp = new DataTable();
                // Holds the stored summary rows of the item for all locations.
                db_temp = db_inven_sum_func.get_inven_sum(da, _item_no);
                DataTable db_sum = new DataTable(); ;
                // The result for the requested location is checked by its TableName. A result
                // named "temp" is the case in which a new summary row is created for
                // _location_id_parm before anything else runs.
                db_sum = get_invenb_sum_from_table(db_temp, _location_id_parm);
                if (db_sum.TableName == "temp")
                {
                    dt_insert_temp = new DataTable();
                    // Copy followed by Clear keeps the summary columns but drops every row, which
                    // gives an empty table of the right shape for the new row.
                    dt_insert_temp = db_temp.Copy(); // temporary copy
                    dt_insert_temp.Clear();

                    DataRow row = dt_insert_temp.NewRow();
                    row["Company"] = GlobalVar.ActiveId;
                    row["item_number"] = _item_no;
                    row["location_id"] = _location_id_parm;
                    // All sums are still zero at this point, so the new row has zero quantities
                    // and values. Its creation and modification stamps are set to now and the
                    // current user.
                    row["inventory"] = sum_inventory;
                    row["reserved"] = sum_reserved;
                    row["ordered"] = sum_ordered;
                    row["delivered"] = sum_delivered;
                    row["received"] = sum_received;
                    row["sales_line"] = sum_sales_line;
                    row["purch_line"] = sum_purch_line;
                    row["sales_work_line"] = sum_sales_work_line;
                    row["sales_project_line"] = sum_sales_project_line;
                    row["inventory_value"] = sum_inventory_value;
                    row["delivered_value"] = sum_delivered_value;
                    row["received_value"] = sum_received_value;
                    row["coverage_type"] = coverage_type;
                    row["period"] = period;
                    row["minimum"] = minimum;
                    row["maximum"] = maximum;
                    row["c_date"] = DateTime.Now;
                    row["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    row["m_date"] = DateTime.Now;
                    row["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                    dt_insert_temp.Rows.Add(row);
                    // AcceptChanges marks the new row Unchanged before the insert helper receives
                    // it, along with row index 0 and count 1.
                    dt_insert_temp.AcceptChanges();
                    // insert
                    int iRowsAffectedParams = ToolLib.DbFunctionsAll.DoInsert_WOC(dt_insert_temp, 0, 1, true, cn);
                    // The insert above used the passed cn, not the GlobalVar transaction used by
                    // later writes. db_temp is reloaded so that the new location row is included
                    // in the loop below; without the reload, that location would not be visited.
                    db_temp = new DataTable();
                    db_temp = db_inven_sum_func.get_inven_sum(da, _item_no);
                }
                DataTable db_temp_copy = new DataTable();
                // The copy is taken before the Updated column is added. Rows fetched from it for
                // writing therefore carry only the columns read from the database.
                db_temp_copy = db_temp.Copy();

                // Updated is a non-null string column of at most 5 characters that starts as "No".
                // The loop sets it to "yes" on every db_temp row whose location had its stored row
                // rewritten.
                var dataColumn = new DataColumn("Updated");
                dataColumn.DataType = typeof(string);
                dataColumn.AllowDBNull = false;
                dataColumn.MaxLength = 5;
                dataColumn.DefaultValue = "No";

                db_temp.Columns.Add(dataColumn);
                db_temp.AcceptChanges();


                // Receives the result of DoInsertTA inside the loop and is overwritten by each
                // insert.
                int iVail = -1;

                // The main path needs both transactions for the item and a Varer or Service code.
                // An item coded Varer with no transactions, or any other code, goes to the else
                // branch, which zeroes everything.
                if (dtsukap.Rows.Count > 0 && (groud == Landaro.Utilities.Lagerkoder.Varer || groud == Landaro.Utilities.Lagerkoder.Service))
                {
                    // This resets the item totals before the loop sums them. The two mps totals
                    // are left out of this list and start from their declared zero.
                    sum_modified_inventory = 0.00m;
                    sum_modified_reserved = 0.00m;
                    sum_modified_ordered = 0.00m;
                    sum_modified_delivered = 0.00m;
                    sum_modified_received = 0.00m;
                    sum_modified_sales_line = 0.00m;
                    sum_modified_purch_line = 0.00m;
                    sum_modified_sales_work_line = 0.00m;
                    sum_modified_sales_project_line = 0.00m;
                    sum_modified_inventory_value = 0.00m;
                    sum_modified_delivered_value = 0.00m;
                    sum_modified_received_value = 0.00m;

                    // db_temp includes the row inserted above when that insert ran, so the
                    // requested location is always visited if its location_id is positive.
                    for (int i = 0; i < db_temp.Rows.Count; i++)
                    {
                        location_id = 0;
                        // A location id that does not parse stays 0 and is skipped by the check
                        // below; a skipped location keeps its stored values and adds nothing to the
                        // item totals. A location with no transactions left is written as zero.
                        int.TryParse(db_temp.Rows[i]["location_id"].ToString(), out location_id);

                        // The filter runs before the location check. For location 0 its result is
                        // never used.
                        dt_inventr_transactions = get_inven_transactions_from_table(dtsukap, location_id);
                        if (location_id > 0)
                        {
                            dt_insert_temp = new DataTable();
                            // The stored row for this location is fetched from the copy. It is
                            // edited and written back, and it decides between update and insert
                            // further down.
                            dt_insert_temp = get_invenb_sum_from_table(db_temp_copy, location_id); //sum table from db
                            sum_delivered = 0.00m;

                            // Each sum adds the "quantity" column over rows matching a filter such
                            // as "location_id=7 AND line_status=N", where N is the STANSINV member
                            // cast to int. The location part of the filter repeats the filtering
                            // already done by get_inven_transactions_from_table.
                            sum_delivered = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.TotalSended);
                            sum_received = 0.00m;

                            sum_received = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.TotalReceived);
                            sum_inventory = 0.00m;

                            sum_inventory = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.RawMaterial);
                            sum_reserved = 0.00m;

                            sum_reserved = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.MandatorySelection);
                            sum_ordered = 0.00m;

                            sum_ordered = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.MandatoryOrdering);
                            sum_sales_line = 0.00m;

                            sum_sales_line = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.MandatorySales);
                            sum_purch_line = 0.00m;

                            sum_purch_line = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.MandatoryPurchase);
                            sum_sales_work_line = 0.00m;

                            sum_sales_work_line = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.SpecialBatchSales);
                            sum_sales_project_line = 0.00m;

                            sum_sales_project_line = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.SpecialProjectSales);

                            sum_mps_value = 0.00m;

                            // The ProductionPlanning and ProductionConsumption sums feed only the
                            // item totals. No column of the location row receives them.
                            sum_mps_value = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.ProductionPlanning);
                            sum_mps_consumption = 0.00m;

                            sum_mps_consumption = datatable_tools.SumCollunmInDataTableWhere("quantity", dt_inventr_transactions, "location_id=" + location_id + " AND line_status=" + (int)STANSINV.ProductionConsumption);

                            // Algebraically this is raw + delivered + received. For example,
                            // quantities of 100, -30 and 20 give 100 - ((-30 * -1) - 20) = 100 -
                            // 10 = 90.
                            sum_inventory = sum_inventory - ((sum_delivered  * (decimal)-1) - sum_received);
                            // Each value is its quantity times the unit cost, using the adjusted
                            // inventory. Continuing the example with StdKost 12.50, the inventory
                            // value is 90 * 12.50 = 1125.
                            sum_inventory_value = sum_inventory * std_cost1;
                            sum_delivered_value = sum_delivered * std_cost1;
                            sum_received_value = sum_received * std_cost1;
                            // Each stored summary row with a positive location_id adds its
                            // location's sums once. Two rows sharing a location_id would therefore
                            // add the same sums twice.
                            sum_modified_inventory = sum_modified_inventory + sum_inventory;

                            sum_modified_reserved = sum_modified_reserved + sum_reserved;
                            sum_modified_ordered = sum_modified_ordered + sum_ordered;
                            sum_modified_delivered = sum_modified_delivered + sum_delivered;
                            sum_modified_received = sum_modified_received + sum_received;
                            sum_modified_sales_line = sum_modified_sales_line + sum_sales_line;
                            sum_modified_purch_line = sum_modified_purch_line + sum_purch_line;
                            sum_modified_sales_work_line = sum_modified_sales_work_line + sum_sales_work_line;
                            sum_modified_sales_project_line = sum_modified_sales_project_line + sum_sales_project_line;
                            sum_modified_inventory_value = sum_modified_inventory_value + sum_inventory_value;
                            sum_modified_delivered_value = sum_modified_delivered_value + sum_delivered_value;
                            sum_modified_received_value = sum_modified_received_value + sum_received_value;
                            sum_modified_mps_value = sum_modified_mps_value + sum_mps_value;
                            sum_modified_mps_consumption = sum_modified_mps_consumption + sum_mps_consumption;



                            // When the stored row exists, only the first row of the lookup result
                            // is overwritten and written.
                            if (dt_insert_temp.Rows.Count > 0)
                            {
                                dt_insert_temp.Rows[0]["inventory"] = sum_inventory;
                                dt_insert_temp.Rows[0]["reserved"] = sum_reserved;
                                dt_insert_temp.Rows[0]["ordered"] = sum_ordered;
                                dt_insert_temp.Rows[0]["delivered"] = sum_delivered;
                                dt_insert_temp.Rows[0]["received"] = sum_received;
                                dt_insert_temp.Rows[0]["sales_line"] = sum_sales_line;
                                dt_insert_temp.Rows[0]["purch_line"] = sum_purch_line;
                                dt_insert_temp.Rows[0]["sales_work_line"] = sum_sales_work_line;
                                dt_insert_temp.Rows[0]["sales_project_line"] = sum_sales_project_line;
                                dt_insert_temp.Rows[0]["inventory_value"] = sum_inventory_value;
                                dt_insert_temp.Rows[0]["delivered_value"] = sum_delivered_value;
                                dt_insert_temp.Rows[0]["received_value"] = sum_received_value;
                                dt_insert_temp.Rows[0]["m_date"] = DateTime.Now;
                                dt_insert_temp.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                // AcceptChanges leaves the row Unchanged before DoUpdateTA
                                // receives it. The helper gets row index 0, count 1, key column
                                // "id" and the GlobalVar connection and transaction.
                                dt_insert_temp.AcceptChanges();

                            int iRowsAffectedParams = ToolLib.DbFunctionsAll.DoUpdateTA(dt_insert_temp, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                            // Every db_temp row with this location_id is marked, not only the
                            // first one.
                            foreach (DataRow rw in db_temp.Rows)
                                {
                                    int int_loc_id = 0;
                                    int.TryParse(rw["location_id"].ToString(), out int_loc_id);
                                    if (int_loc_id == location_id)
                                    {
                                        rw["Updated"] = "yes";
                                    }
                                }
                                db_temp.AcceptChanges();


                            }
                            else if (dt_insert_temp.Rows.Count == 0)
                            {
                                // With no stored row for this location, a new one is built in the
                                // empty table returned by the lookup. It carries the fresh sums,
                                // and coverage_type, period, minimum and maximum are all zero.
                                DataRow row = dt_insert_temp.NewRow();
                                row["Company"] = GlobalVar.ActiveId;
                                row["item_number"] = _item_no;
                                row["location_id"] = location_id;
                                row["inventory"] = sum_inventory;
                                row["reserved"] = sum_reserved;
                                row["ordered"] = sum_ordered;
                                row["delivered"] = sum_delivered;
                                row["received"] = sum_received;
                                row["sales_line"] = sum_sales_line;
                                row["purch_line"] = sum_purch_line;
                                row["sales_work_line"] = sum_sales_work_line;
                                row["sales_project_line"] = sum_sales_project_line;
                                row["inventory_value"] = sum_inventory_value;
                                row["delivered_value"] = sum_delivered_value;
                                row["received_value"] = sum_received_value;
                                row["coverage_type"] = coverage_type;
                                row["period"] = period;
                                row["minimum"] = minimum;
                                row["maximum"] = maximum;
                                row["c_date"] = DateTime.Now;
                                row["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                row["m_date"] = DateTime.Now;
                                row["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                dt_insert_temp.Rows.Add(row);
                                // Unlike the first insert, which used cn, this insert runs on the
                                // GlobalVar connection inside GlobalVar.Transaction. Its result is
                                // kept in iVail.
                                dt_insert_temp.AcceptChanges();
                                // insert
                                iVail = ToolLib.DbFunctionsAll.DoInsertTA(dt_insert_temp, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }
                    }
                    // The item totals and the available inventory are written only when the
                    // product lookup returned exactly one row.
                    if (dt_item.Rows.Count == 1)
                    {
                        var total_Inventory = sum_modified_inventory - sum_modified_reserved +
                                               sum_modified_ordered;
                        // Subtracting the negated sum adds the sales, work, project and
                        // consumption lines to total_Inventory.
                        decimal sum_modified_part1 = total_Inventory - ((sum_modified_sales_line +
                                                                      sum_modified_sales_work_line +
                                                                      sum_modified_sales_project_line +
                                                                      sum_modified_mps_consumption) * (decimal)-1);
                        sum_modified_available_inventory = sum_modified_part1 + sum_modified_purch_line +
                                                           sum_modified_mps_value;

                    // The branches for 1 and 0 run the same steps. The Vare row is therefore
                    // updated when UseStaticVareDb is 0 or 1 and left alone for any other value.
                    if(GlobalVar.UseStaticVareDb == 1)
                    {

                            // The Vare update is skipped when the DataSet has no such table or
                            // when the item number is empty.
                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                if (_item_no != "")
                                {

                                    int inrow = 0;
                                    // Any exception during the Vare update is discarded, and the
                                    // method goes on to write the product row.
                                    try
                                    {
                                        DataRow[] foundRows;
                                        // Single quotes in the item number are doubled so that the
                                        // Select filter literal stays valid. Only the first
                                        // matching row is updated.
                                        foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                    if (foundRows.Length > 0)
                                    {
                                        // IndexOf turns the found DataRow into a position so that
                                        // the row can be addressed through Rows[inrow].
                                        inrow = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory"] = sum_modified_inventory;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["reserved"] = sum_modified_reserved;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["ordered"] = sum_modified_ordered;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered"] = sum_modified_delivered;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received"] = sum_modified_received;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_line"] = sum_modified_sales_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["purch_line"] = sum_modified_purch_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_work_line"] = sum_modified_sales_work_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_project_line"] = sum_modified_sales_project_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory_value"] = sum_modified_inventory_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered_value"] = sum_modified_delivered_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received_value"] = sum_modified_received_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_line"] = sum_modified_mps_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_consumption"] = sum_modified_mps_consumption;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["available_inventory"] = sum_modified_available_inventory;
                                        // AcceptChanges on the DataSet commits pending changes in
                                        // every one of its tables, not only in this row.
                                        GlobalVar._dsStaticVare.AcceptChanges();
                                    }
                                }
                                    catch { }
                                }
                            }
                        }
                    else if (GlobalVar.UseStaticVareDb == 0)
                    {

                        // Same Vare update as above, for UseStaticVareDb 0.
                        if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                        {
                            if (_item_no != "")
                            {

                                int inrow = 0;
                                try
                                {
                                    DataRow[] foundRows;
                                    // Same quote doubling and first-match rule as the branch
                                    // above.
                                    foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                    if (foundRows.Length > 0)
                                    {
                                        inrow = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory"] = sum_modified_inventory;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["reserved"] = sum_modified_reserved;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["ordered"] = sum_modified_ordered;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered"] = sum_modified_delivered;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received"] = sum_modified_received;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_line"] = sum_modified_sales_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["purch_line"] = sum_modified_purch_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_work_line"] = sum_modified_sales_work_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_project_line"] = sum_modified_sales_project_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory_value"] = sum_modified_inventory_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered_value"] = sum_modified_delivered_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received_value"] = sum_modified_received_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_line"] = sum_modified_mps_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_consumption"] = sum_modified_mps_consumption;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["available_inventory"] = sum_modified_available_inventory;
                                        // As above, this commits every pending change in the whole
                                        // DataSet.
                                        GlobalVar._dsStaticVare.AcceptChanges();
                                    }
                                }
                                catch { }
                            }
                        }
                    }


                    // The product row receives the item totals, including the mps figures and the
                    // available inventory that no location row holds.
                    dt_item.Rows[0]["inventory"] = sum_modified_inventory;
                        dt_item.Rows[0]["reserved"] = sum_modified_reserved;
                        dt_item.Rows[0]["ordered"] = sum_modified_ordered;
                        dt_item.Rows[0]["delivered"] = sum_modified_delivered;
                        dt_item.Rows[0]["received"] = sum_modified_received;
                        dt_item.Rows[0]["sales_line"] = sum_modified_sales_line;
                        dt_item.Rows[0]["purch_line"] = sum_modified_purch_line;
                        dt_item.Rows[0]["sales_work_line"] = sum_modified_sales_work_line;
                        dt_item.Rows[0]["sales_project_line"] = sum_modified_sales_project_line;
                        dt_item.Rows[0]["inventory_value"] = sum_modified_inventory_value;
                        dt_item.Rows[0]["delivered_value"] = sum_modified_delivered_value;
                        dt_item.Rows[0]["received_value"] = sum_modified_received_value;
                        dt_item.Rows[0]["mps_line"] = sum_modified_mps_value;
                        dt_item.Rows[0]["mps_consumption"] = sum_modified_mps_consumption;
                        dt_item.Rows[0]["available_inventory"] = sum_modified_available_inventory;
                        // The row is made Unchanged before DoUpdateTA receives it with index 0,
                        // count 1, key "id" and the GlobalVar transaction.
                        dt_item.AcceptChanges();

                        int iRowsAffectedParams = ToolLib.DbFunctionsAll.DoUpdateTA(dt_item, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                    }

                }
                else
                {
                    // Zeroing path: dtsukap is reused to hold the item's stored summary rows. The
                    // transactions loaded into it before are no longer needed here.
                    dtsukap = new DataTable();
                    dtsukap = Landaro.DAL.db_inven_sum_func.get_inven_sum(da, _item_no);
                    // sales_work_line and sales_project_line are not reset here, but nothing
                    // assigns them on this path, so they are still zero.
                    sum_inventory = 0.00m;
                    sum_reserved = 0.00m;
                    sum_ordered = 0.00m;
                    sum_delivered = 0.00m;
                    sum_received = 0.00m;
                    sum_sales_line = 0.00m;
                    sum_purch_line = 0.00m;
                    sum_inventory_value = 0.00m;
                    sum_delivered_value = 0.00m;
                    sum_received_value = 0.00m;
                    if (dtsukap.Rows.Count > 0)
                    {
                        // Each summary row of the item is zeroed and written on its own, whatever
                        // its location_id, including 0.
                        for (int i = 0; i < dtsukap.Rows.Count; i++)
                        {
                            dtsukap.Rows[i]["inventory"] = sum_inventory;
                            dtsukap.Rows[i]["reserved"] = sum_reserved;
                            dtsukap.Rows[i]["ordered"] = sum_ordered;
                            dtsukap.Rows[i]["delivered"] = sum_delivered;
                            dtsukap.Rows[i]["received"] = sum_received;
                            dtsukap.Rows[i]["sales_line"] = sum_sales_line;
                            dtsukap.Rows[i]["purch_line"] = sum_purch_line;
                            dtsukap.Rows[i]["sales_work_line"] = sum_sales_work_line;
                            dtsukap.Rows[i]["sales_project_line"] = sum_sales_project_line;
                            dtsukap.Rows[i]["inventory_value"] = sum_inventory_value;
                            dtsukap.Rows[i]["delivered_value"] = sum_delivered_value;
                            dtsukap.Rows[i]["received_value"] = sum_received_value;
                            dtsukap.Rows[i]["m_date"] = DateTime.Now;
                            dtsukap.Rows[i]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                            // AcceptChanges runs once per row, so each row is Unchanged when
                            // DoUpdateTA receives it.
                            dtsukap.AcceptChanges();

                            // Row index i and count 1 make the helper write only the row just
                            // zeroed, keyed by "id", inside the GlobalVar transaction.
                            int iRowsAffectedParams = ToolLib.DbFunctionsAll.DoUpdateTA(dtsukap, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                        }
                    }
                    // The item totals are set to zero so that the Vare row and the product row
                    // below match the zeroed summary rows.
                    sum_modified_inventory = 0.00m;
                    sum_modified_reserved = 0.00m;
                    sum_modified_ordered = 0.00m;
                    sum_modified_delivered = 0.00m;
                    sum_modified_received = 0.00m;
                    sum_modified_sales_line = 0.00m;
                    sum_modified_purch_line = 0.00m;
                    sum_modified_sales_work_line = 0.00m;
                    sum_modified_sales_project_line = 0.00m;
                    sum_modified_inventory_value = 0.00m;
                    sum_modified_delivered_value = 0.00m;
                    sum_modified_received_value = 0.00m;

                    // On this path mps_line, mps_consumption and available_inventory are also
                    // written as zero, both in the cache and in the item row.
                    if (dt_item.Rows.Count == 1)
                    {
                    // Same rule as on the main path: the Vare row is changed only when
                    // UseStaticVareDb is 0 or 1.
                    if (GlobalVar.UseStaticVareDb == 1)
                    {

                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                if (_item_no != "")
                                {

                                    int inrow = 0;
                                    // As above, an exception here is discarded and the product row
                                    // is still written.
                                    try
                                    {
                                        DataRow[] foundRows;
                                        // Item number quotes are doubled for the Select filter,
                                        // and only the first match is changed.
                                        foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                    if (foundRows.Length > 0)
                                    {
                                        inrow = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory"] = sum_modified_inventory;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["reserved"] = sum_modified_reserved;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["ordered"] = sum_modified_ordered;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered"] = sum_modified_delivered;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received"] = sum_modified_received;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_line"] = sum_modified_sales_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["purch_line"] = sum_modified_purch_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_work_line"] = sum_modified_sales_work_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_project_line"] = sum_modified_sales_project_line;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory_value"] = sum_modified_inventory_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered_value"] = sum_modified_delivered_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received_value"] = sum_modified_received_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_line"] = sum_modified_mps_value;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_consumption"] = sum_modified_mps_consumption;
                                        GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["available_inventory"] = sum_modified_available_inventory;
                                        // Commits every pending change in the DataSet, not only
                                        // this row.
                                        GlobalVar._dsStaticVare.AcceptChanges();
                                    }
                                }
                                    catch { }

                                }
                            }
                        }
                        else if (GlobalVar.UseStaticVareDb == 0)
                        {

                            // Same zero write for UseStaticVareDb 0.
                            if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                            {
                                if (_item_no != "")
                                {

                                    int inrow = 0;
                                    try
                                    {
                                        DataRow[] foundRows;
                                        foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                        if (foundRows.Length > 0)
                                        {
                                            inrow = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory"] = sum_modified_inventory;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["reserved"] = sum_modified_reserved;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["ordered"] = sum_modified_ordered;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered"] = sum_modified_delivered;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received"] = sum_modified_received;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_line"] = sum_modified_sales_line;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["purch_line"] = sum_modified_purch_line;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_work_line"] = sum_modified_sales_work_line;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["sales_project_line"] = sum_modified_sales_project_line;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["inventory_value"] = sum_modified_inventory_value;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["delivered_value"] = sum_modified_delivered_value;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["received_value"] = sum_modified_received_value;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_line"] = sum_modified_mps_value;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["mps_consumption"] = sum_modified_mps_consumption;
                                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[inrow]["available_inventory"] = sum_modified_available_inventory;
                                            // Commits every pending change in the DataSet.
                                            GlobalVar._dsStaticVare.AcceptChanges();
                                        }
                                    }
                                    catch { }

                                }
                            }
                        }

                        // The product row is written with all totals at zero, together with zero
                        // mps figures and zero available inventory.
                        dt_item.Rows[0]["inventory"] = sum_modified_inventory;
                        dt_item.Rows[0]["reserved"] = sum_modified_reserved;
                        dt_item.Rows[0]["ordered"] = sum_modified_ordered;
                        dt_item.Rows[0]["delivered"] = sum_modified_delivered;
                        dt_item.Rows[0]["received"] = sum_modified_received;
                        dt_item.Rows[0]["sales_line"] = sum_modified_sales_line;
                        dt_item.Rows[0]["purch_line"] = sum_modified_purch_line;
                        dt_item.Rows[0]["sales_work_line"] = sum_modified_sales_work_line;
                        dt_item.Rows[0]["sales_project_line"] = sum_modified_sales_project_line;
                        dt_item.Rows[0]["inventory_value"] = sum_modified_inventory_value;
                        dt_item.Rows[0]["delivered_value"] = sum_modified_delivered_value;
                        dt_item.Rows[0]["received_value"] = sum_modified_received_value;
                        dt_item.Rows[0]["mps_line"] = sum_modified_mps_value;
                        dt_item.Rows[0]["mps_consumption"] = sum_modified_mps_consumption;
                        dt_item.Rows[0]["available_inventory"] = sum_modified_available_inventory;
                        dt_item.AcceptChanges();

                        // Written with index 0, count 1, key "id" and the GlobalVar transaction,
                        // like the other updates.
                        int iRowsAffectedParams = ToolLib.DbFunctionsAll.DoUpdateTA(dt_item, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                    }
                }
                // special_groups is still false here.
                return special_groups;
        }

    }
}
