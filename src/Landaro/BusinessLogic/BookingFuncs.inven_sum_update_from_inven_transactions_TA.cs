/*
 * Rebuilds the stock summary of one item from its inventory transactions and writes it to three
 * places: the per-location summary rows, the product row, and the cached Vare table in
 * GlobalVar._dsStaticVare. The product row is read first; its Lagerkode decides whether
 * transactions are counted at all, and its StdKost turns quantities into values. If the requested
 * location has no summary row, a zeroed row is inserted and the summary table is read again so the
 * loop sees it. For each summary location that has transactions, quantities are summed per
 * line_status, written to that location's row and added to item-wide totals, which then replace
 * the product and cache figures. When the item has no transactions or a Lagerkode other than the
 * two stocked values, every summary row, the product row and the cache figures are set to zero
 * instead.
 */
using System;
using System.Linq;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using ToolLib;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using SplashScreen;
using Landaro.Functions;
using static Landaro.Functions.GlobalFunctionsFunc;
using static Landaro.Functions.InventoryFunctions;
using System.Data.SqlTypes;


namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {

        #region BookingFuncs
        /// <summary>
        /// Recalculates the summary for item _item_no. _location_id_parm is used only to make sure
        /// a summary row exists for that location; after that, every location already in the
        /// summary table is recalculated. All reads use da, and cn is used only for that first
        /// insert. The other writes go through GlobalVar.sqlTransactiontrackingConnection and
        /// GlobalVar.Transaction, so those globals must be set up before this is called.
        /// </summary>
        public static bool inven_sum_update_from_inven_transactions_TA(string _item_no, int _location_id_parm, SqlDataAdapter da, SqlConnection cn)
        {
            // Nothing ever assigns this flag, so the method returns false on every path and
            // callers cannot use the result to tell success from failure.
            bool x = false;
            DataTable dtLocationTransactions = new DataTable();
            DataTable dtInvenTransactions = new DataTable();
            DataTable dtInvenSum2 = new DataTable();
            DataTable dtProducts = new DataTable();
            int iLocationId = 0;

            // These per-location figures are overwritten for each location inside the loop. In the
            // first insert and in the else branch they are still zero, which is what gives those
            // rows zero quantities and values.
            decimal dInventory = 0.00M;
            decimal dReserved = 0.00M;
            decimal dOrdered = 0.00M;
            decimal dDelivered = 0.00M;
            decimal dReceived = 0.00M;
            decimal dSales_line = 0.00M;
            decimal dPurch_line = 0.00M;
            decimal dSales_work_line = 0.00M;
            decimal dSales_project_line = 0.00M;
            decimal dInventory_value = 0.00M;
            decimal dDelivered_value = 0.00M;
            decimal dReceived_value = 0.00M;

            // These item-wide totals are summed over every location that had transactions, and
            // they are written to the product row and the cache at the end.
            decimal dTInventory_total = 0.00M;
            decimal dTReserved_total = 0.00M;
            decimal dTOrdered_total = 0.00M;
            decimal dTDelivered_total = 0.00M;
            decimal dTReceived_total = 0.00M;
            decimal dTSales_line_total = 0.00M;
            decimal dTPurch_line_total = 0.00M;
            decimal dTSales_work_line_total = 0.00M;
            decimal dTSales_project_line_total = 0.00M;
            decimal dTInventory_value_total = 0.00M;
            decimal dTDelivered_value_total = 0.00M;
            decimal dTReceived_value_total = 0.00M;

            // Coverage type, period, minimum and maximum are never changed, so every summary row
            // this method inserts gets 0 in those four columns.
            int iCoverage_type = 0;
            int iPeriod = 0;
            decimal dMinimum = 0.00M;
            decimal dMaximum = 0.00M;
            DateTime dC_date = DateTime.Today;
            int iC_by = GlobalVar._CurrentUserId;
            DateTime dM_date = DateTime.Today;
            int iM_by = GlobalVar._CurrentUserId;
            decimal dStdKost = 0.00M;
            dtProducts = new DataTable();
            // The product row supplies Lagerkode and StdKost here and receives the totals later.
            // It is used only when exactly one row comes back, so zero or several matches leave
            // the product untouched.
            dtProducts = db_products_func.get_product_by_product_no(_item_no, true, da);
            Lagerkoder lagerkode = default(Lagerkoder);
            // When the lookup does not return exactly one row, lagerkode keeps default(Lagerkoder)
            // and dStdKost stays 0, and those values decide the main branch further down.
            if (dtProducts.Rows.Count == 1)
            {
                int iLagerkode = -1;
                // Int32.TryParse writes 0 to its out argument when the text does not parse, so an
                // empty or non-numeric Lagerkode becomes code 0, not the -1 it was initialised to.
                Int32.TryParse(dtProducts.Rows[0]["Lagerkode"].ToString(), out iLagerkode);
                lagerkode = (Lagerkoder)iLagerkode;
                // Only these two Lagerkode values take a StdKost; any other code leaves it at 0.
                // The same two values are required again before any transactions are summed.
                if (lagerkode == Lagerkoder.LAGERFØRT || lagerkode == Lagerkoder.BESTILLINGSVARE)
                {
                    dStdKost = 0.00M;
                    // If StdKost is empty or not a decimal, TryParse leaves 0. Quantities are
                    // still computed, but inventory_value, delivered_value and received_value all
                    // come out as 0.
                    Decimal.TryParse(dtProducts.Rows[0]["StdKost"].ToString(), out dStdKost);
                }
                else
                {
                    dStdKost = 0.00M;
                }
            }

                    dtInvenTransactions = new DataTable();
                    // All transactions for the item are fetched once, and each location's share is
                    // filtered out of this table in memory inside the loop.
                    dtInvenTransactions = db_inven_transactions_func.get_inven_transactions_by_item_no(da, _item_no, "location_id");
                    DataTable dtInvenSum1;
                    dtInvenSum1 = new DataTable();
                    // These are the item's existing summary rows. The recalculation loop walks
                    // them, so a location that has transactions but no row here is never
                    // recalculated.
                    dtInvenSum1 = db_inven_sum_func.get_inven_sum(da, _item_no);
                    DataTable dt1 = new DataTable();
                    // This looks up the row for the requested location. A result whose TableName
                    // is "temp" is what triggers the insert of a new row below.
                    dt1 = get_invenb_sum_from_table(dtInvenSum1, _location_id_parm);
                    if (dt1.TableName == "temp")
                    {
                        //insert inven sum
                        dtInvenSum2 = new DataTable();
                        // Copy keeps the summary table's columns and Clear drops its rows, which
                        // leaves an empty table with the same schema to hold the one new row.
                        dtInvenSum2 = dtInvenSum1.Copy();
                        dtInvenSum2.Clear();
                        DataRow dr = dtInvenSum2.NewRow();
                        dr["Company"] = GlobalVar.ActiveId;
                        dr["item_number"] = _item_no;
                        dr["location_id"] = _location_id_parm;
                        dr["inventory"] = dInventory;
                        dr["reserved"] = dReserved;
                        dr["ordered"] = dOrdered;
                        dr["delivered"] = dDelivered;
                        dr["received"] = dReceived;
                        dr["sales_line"] = dSales_line;
                        dr["purch_line"] = dPurch_line;
                        dr["sales_work_line"] = dSales_work_line;
                        dr["sales_project_line"] = dSales_project_line;
                        dr["inventory_value"] = dInventory_value;
                        dr["delivered_value"] = dDelivered_value;
                        dr["received_value"] = dReceived_value;
                        dr["coverage_type"] = iCoverage_type;
                        dr["period"] = iPeriod;
                        dr["minimum"] = dMinimum;
                        dr["maximum"] = dMaximum;
                        // New rows are stamped with the current user and the current time
                        // (DateTime.Now), not with the DateTime.Today locals declared above.
                        dr["c_date"] = DateTime.Now;
                        dr["c_by"] = GlobalVar._CurrentUserId;
                        dr["m_date"] = DateTime.Now;
                        dr["m_by"] = GlobalVar._CurrentUserId;
                        dtInvenSum2.Rows.Add(dr);
                        dtInvenSum2.AcceptChanges();

                        // This insert goes through the passed cn with no transaction argument,
                        // unlike every later write in the method, which uses
                        // GlobalVar.Transaction. Its return value is not checked.
                        int i = DbFunctionsAll.DoInsert_WOC(dtInvenSum2, 0, 1, true, cn);
                        //end insert inven sum
                        dtInvenSum1 = new DataTable();
                        // The summary table is read again after the insert so the new location row
                        // is included in the copy and in the loop below.
                        dtInvenSum1 = db_inven_sum_func.get_inven_sum(da, _item_no);
                    }
                    DataTable dtInvenSum3;
                    dtInvenSum3 = new DataTable();
                    // The copy is taken before the Updated column is added, so the single-row
                    // tables pulled from it for the update calls carry only the summary table's
                    // own columns.
                    dtInvenSum3 = dtInvenSum1.Copy();
                    //add unupdated column flag identifier
                    DataColumn column;
                    // This extra column exists only in memory on dtInvenSum1. Every row starts as
                    // "No" and becomes "yes" once its location has been written by an update.
                    column = new DataColumn("Updated");
                    column.DataType = typeof(string);
                    column.AllowDBNull = false;
                    column.MaxLength = 5;
                    column.DefaultValue = "No";
                    dtInvenSum1.Columns.Add(column);
                    dtInvenSum1.AcceptChanges();
                    //end add unupdated column flag identifier
                    int index =-1;
                    // Transactions are counted only for the two stocked Lagerkode values. With no
                    // transactions, or with any other code, the else branch zeroes every summary
                    // row and the totals instead.
                    if (dtInvenTransactions.Rows.Count > 0 && (lagerkode == Lagerkoder.LAGERFØRT || lagerkode == Lagerkoder.BESTILLINGSVARE))
                    {
                        // The totals are reset even though they are already zero, so the sums for
                        // this item start from zero.
                        dTInventory_total = 0.00M;
                        dTReserved_total = 0.00M;
                        dTOrdered_total = 0.00M;
                        dTDelivered_total = 0.00M;
                        dTReceived_total = 0.00M;
                        dTSales_line_total = 0.00M;
                        dTPurch_line_total = 0.00M;
                        dTSales_work_line_total = 0.00M;
                        dTSales_project_line_total = 0.00M;
                        dTInventory_value_total = 0.00M;
                        dTDelivered_value_total = 0.00M;
                        dTReceived_value_total = 0.00M;

                        // The loop walks the existing summary rows, not the transactions, so the
                        // locations that get recalculated are exactly those already in the summary
                        // table, including any row inserted above.
                        for (int i = 0; i < dtInvenSum1.Rows.Count; i++)
                        {
                            iLocationId = 0;
                            // A location_id that is missing or not numeric parses as 0, and the
                            // check below skips it.
                            Int32.TryParse(dtInvenSum1.Rows[i]["location_id"].ToString(), out iLocationId);
                            dtLocationTransactions = get_inven_transactions_from_table(dtInvenTransactions, iLocationId);
                            // A summary row whose location has no transactions keeps its stored
                            // figures and adds nothing to the item totals. Because of this, the
                            // product totals can differ from the sum over all summary rows.
                            if (iLocationId > 0 && dtLocationTransactions.Rows.Count > 0)
                            {
                                dtInvenSum2 = new DataTable();
                                // The row to write is taken from the copy made before the Updated
                                // column was added, and only the first row of the result is
                                // changed.
                                dtInvenSum2 = get_invenb_sum_from_table(dtInvenSum3, iLocationId);
                                dDelivered = 0.00M;
                                // Each figure is the sum of quantity over this location's
                                // transactions with one line_status: 1 delivered, 2 received, 0
                                // inventory, 5 reserved, 6 ordered, 3 sales_line, 4 purch_line, 7
                                // sales_work_line, 8 sales_project_line. The location_id term
                                // repeats the filter already applied to dtLocationTransactions.
                                dDelivered = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=1");
                                dReceived = 0.00M;
                                dReceived = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=2");
                                dInventory = 0.00M;
                                dInventory = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=0");
                                dReserved = 0.00M;
                                dReserved = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=5");
                                dOrdered = 0.00M;
                                dOrdered = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=6");
                                dSales_line = 0.00M;
                                dSales_line = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=3");
                                dPurch_line = 0.00M;
                                dPurch_line = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=4");
                                dSales_work_line = 0.00M;
                                dSales_work_line = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=7");
                                dSales_project_line = 0.00M;
                                dSales_project_line = SumCollunmInDataTableWhere("quantity", dtLocationTransactions, "location_id=" + iLocationId + " AND line_status=8");

                                // Algebraically this is inventory plus delivered plus received,
                                // each with its stored sign. Example: status 0 sums to 10, status
                                // 1 to -3 and status 2 to 5, giving 10 - ((-3) * -1 - 5) = 10 - (3
                                // - 5) = 12.
                                dInventory = dInventory - (dDelivered * -1 - dReceived);

                                // Each value is quantity times StdKost; with an adjusted inventory
                                // of 12 and StdKost 2.50, inventory_value is 30.00. Reserved,
                                // ordered and the line quantities get no value column.
                                dInventory_value = dInventory * dStdKost;
                                dDelivered_value = dDelivered * dStdKost;
                                dReceived_value = dReceived * dStdKost;

                                // The adjusted inventory from above, not the raw status 0 sum, is
                                // what goes into the item total.
                                dTInventory_total = dTInventory_total + dInventory;
                                dTReserved_total = dTReserved_total + dReserved;
                                dTOrdered_total = dTOrdered_total + dOrdered;
                                dTDelivered_total = dTDelivered_total + dDelivered;
                                dTReceived_total = dTReceived_total + dReceived;
                                dTSales_line_total = dTSales_line_total + dSales_line;
                                dTPurch_line_total = dTPurch_line_total + dPurch_line;
                                dTSales_work_line_total = dTSales_work_line_total + dSales_work_line;
                                dTSales_project_line_total = dTSales_project_line_total + dSales_project_line;
                                dTInventory_value_total = dTInventory_value_total + dInventory_value;
                                dTDelivered_value_total = dTDelivered_value_total + dDelivered_value;
                                dTReceived_value_total = dTReceived_value_total + dReceived_value;

                                // An existing row is updated in place. An empty result means the
                                // copy has no row for this location, and one is inserted instead.
                                if (dtInvenSum2.Rows.Count > 0)
                                {
                                    // Only the quantity and value columns and the modification
                                    // stamps are overwritten. The creation stamps, coverage type,
                                    // period, minimum and maximum keep the values that were read.
                                    dtInvenSum2.Rows[0]["inventory"] = dInventory;
                                    dtInvenSum2.Rows[0]["reserved"] = dReserved;
                                    dtInvenSum2.Rows[0]["ordered"] = dOrdered;
                                    dtInvenSum2.Rows[0]["delivered"] = dDelivered;
                                    dtInvenSum2.Rows[0]["received"] = dReceived;
                                    dtInvenSum2.Rows[0]["sales_line"] = dSales_line;
                                    dtInvenSum2.Rows[0]["purch_line"] = dPurch_line;
                                    dtInvenSum2.Rows[0]["sales_work_line"] = dSales_work_line;
                                    dtInvenSum2.Rows[0]["sales_project_line"] = dSales_project_line;
                                    dtInvenSum2.Rows[0]["inventory_value"] = dInventory_value;
                                    dtInvenSum2.Rows[0]["delivered_value"] = dDelivered_value;
                                    dtInvenSum2.Rows[0]["received_value"] = dReceived_value;
                                    dtInvenSum2.Rows[0]["m_date"] = DateTime.Now;
                                    dtInvenSum2.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                                    dtInvenSum2.AcceptChanges();
                                    // This writes the one row inside GlobalVar.Transaction, keyed
                                    // on id. The returned count is not checked, and the loop moves
                                    // on to the next location whatever it is.
                                    int iUpdated = DbFunctionsAll.DoUpdateTA(dtInvenSum2, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    //flag the updated location in inven sum
                                    foreach (DataRow row in dtInvenSum1.Rows)
                                    {
                                        // Every dtInvenSum1 row carrying this location id gets
                                        // flagged, not only the row the loop is currently on.
                                        int iLoc = 0;
                                        Int32.TryParse(row["location_id"].ToString(), out iLoc);
                                        if (iLoc == iLocationId)
                                        {
                                            row["Updated"] = "yes";
                                        }
                                    }
                                    // This commits the flags in memory only; dtInvenSum1 is not
                                    // passed to any write after the Updated column was added.
                                    dtInvenSum1.AcceptChanges();
                                }
                                else if (dtInvenSum2.Rows.Count == 0)
                                {
                                    //insert inven sum
                                    DataRow dr = dtInvenSum2.NewRow();
                                    // The new row takes the loop's location id and the freshly
                                    // computed figures, with zero coverage type, period, minimum
                                    // and maximum.
                                    dr["Company"] = GlobalVar.ActiveId;
                                    dr["item_number"] = _item_no;
                                    dr["location_id"] = iLocationId;
                                    dr["inventory"] = dInventory;
                                    dr["reserved"] = dReserved;
                                    dr["ordered"] = dOrdered;
                                    dr["delivered"] = dDelivered;
                                    dr["received"] = dReceived;
                                    dr["sales_line"] = dSales_line;
                                    dr["purch_line"] = dPurch_line;
                                    dr["sales_work_line"] = dSales_work_line;
                                    dr["sales_project_line"] = dSales_project_line;
                                    dr["inventory_value"] = dInventory_value;
                                    dr["delivered_value"] = dDelivered_value;
                                    dr["received_value"] = dReceived_value;
                                    dr["coverage_type"] = iCoverage_type;
                                    dr["period"] = iPeriod;
                                    dr["minimum"] = dMinimum;
                                    dr["maximum"] = dMaximum;
                                    dr["c_date"] = DateTime.Now;
                                    dr["c_by"] = GlobalVar._CurrentUserId;
                                    dr["m_date"] = DateTime.Now;
                                    dr["m_by"] = GlobalVar._CurrentUserId;
                                    dtInvenSum2.Rows.Add(dr);
                                    dtInvenSum2.AcceptChanges();

                                    // Unlike the first insert, this one goes through the same
                                    // transaction as the updates. Its result is not checked.
                                    int iInserted = DbFunctionsAll.DoInsertTA(dtInvenSum2, 0, 1, true, GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                                    //end insert inven sum
                                }
                            }
                        }

                        // The product row receives the totals only when the lookup at the start
                        // returned exactly one row.
                        if (dtProducts.Rows.Count == 1)
                        {
                            dtProducts.Rows[0]["inventory"] = dTInventory_total;
                            dtProducts.Rows[0]["reserved"] = dTReserved_total;
                            dtProducts.Rows[0]["ordered"] = dTOrdered_total;
                            dtProducts.Rows[0]["delivered"] = dTDelivered_total;
                            dtProducts.Rows[0]["received"] = dTReceived_total;
                            dtProducts.Rows[0]["sales_line"] = dTSales_line_total;
                            dtProducts.Rows[0]["purch_line"] = dTPurch_line_total;
                            dtProducts.Rows[0]["sales_work_line"] = dTSales_work_line_total;
                            dtProducts.Rows[0]["sales_project_line"] = dTSales_project_line_total;
                            dtProducts.Rows[0]["inventory_value"] = dTInventory_value_total;
                            dtProducts.Rows[0]["delivered_value"] = dTDelivered_value_total;
                            dtProducts.Rows[0]["received_value"] = dTReceived_value_total;
                            //Update the static Vare
                            if (GlobalVar.UseStaticVareDb == 1)
                            {
                                // When UseStaticVareDb is 1 or 0, the in-memory Vare table gets
                                // the same totals; the two branches are identical, and any other
                                // value leaves the cache unchanged. DataSet table-name lookups
                                // fall back to a case-insensitive match, which is how "VARE" and
                                // "Vare" reach the same table here.
                                if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                                {
                                    // An empty item number skips the cache update.
                                    if (_item_no != "")
                                    {
                                        int rIndex = 0;
                                        try
                                        {
                                            // Single quotes in the item number are doubled so the
                                            // value stays a single string literal in the
                                            // DataTable.Select filter. Only the first matching row
                                            // is updated.
                                            DataRow[] dRow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                            if (dRow.Length != 0)
                                            {
                                                rIndex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(dRow[0]);
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory"] = dTInventory_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["reserved"] = dTReserved_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["ordered"] = dTOrdered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered"] = dTDelivered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received"] = dTReceived_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_line"] = dTSales_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["purch_line"] = dTPurch_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_work_line"] = dTSales_work_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_project_line"] = dTSales_project_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory_value"] = dTInventory_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered_value"] = dTDelivered_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received_value"] = dTReceived_value_total;
                                                // AcceptChanges on the whole cached set leaves the
                                                // updated row Unchanged. Any exception in this block
                                                // is swallowed, so the cache can keep older figures
                                                // while the database rows are still written.
                                                GlobalVar._dsStaticVare.AcceptChanges();
                                            }
                                        }
                                        catch
                                        {
                                            //no action
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.UseStaticVareDb == 0)
                            {
                                // This is the same cache update as in the branch for
                                // UseStaticVareDb 1.
                                if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                                {
                                    if (_item_no != "")
                                    {
                                        int rIndex = 0;
                                        try
                                        {
                                            // The quotes in the item number are escaped in the
                                            // same way as above.
                                            DataRow[] dRow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                            if (dRow.Length != 0)
                                            {
                                                rIndex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(dRow[0]);
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory"] = dTInventory_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["reserved"] = dTReserved_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["ordered"] = dTOrdered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered"] = dTDelivered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received"] = dTReceived_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_line"] = dTSales_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["purch_line"] = dTPurch_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_work_line"] = dTSales_work_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_project_line"] = dTSales_project_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory_value"] = dTInventory_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered_value"] = dTDelivered_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received_value"] = dTReceived_value_total;
                                                GlobalVar._dsStaticVare.AcceptChanges();
                                            }
                                        }
                                        catch
                                        {
                                            //no action
                                        }
                                    }
                                }
                            }
                            //end update the static Vare
                            dtProducts.AcceptChanges();
                            // The product row is written last, after every location row, inside
                            // GlobalVar.Transaction and keyed on id.
                            int id = DbFunctionsAll.DoUpdateTA(dtProducts, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);

                        }
                    }
                    else
                    {
                        // This branch runs when the item has no transactions or its Lagerkode is
                        // not one of the two stocked values. Every existing summary row is set to
                        // zero.
                        dtInvenSum2 = new DataTable();
                        dtInvenSum2 = db_inven_sum_func.get_inven_sum(da, _item_no);
                        // dSales_work_line and dSales_project_line are not reset here, but they
                        // are still zero because the summing loop never ran on this path.
                        dInventory = 0.00M;
                        dReserved = 0.00M;
                        dOrdered = 0.00M;
                        dDelivered = 0.00M;
                        dReceived = 0.00M;
                        dSales_line = 0.00M;
                        dPurch_line = 0.00M;
                        dInventory_value = 0.00M;
                        dDelivered_value = 0.00M;
                        dReceived_value = 0.00M;
                        if (dtInvenSum2.Rows.Count > 0)
                        {
                            for (int i = 0; i < dtInvenSum2.Rows.Count; i++)
                            {
                                // All twelve figures are written as zero for every location,
                                // including locations that had transactions when the Lagerkode is
                                // not a stocked value.
                                dtInvenSum2.Rows[i]["inventory"] = dInventory;
                                dtInvenSum2.Rows[i]["reserved"] = dReserved;
                                dtInvenSum2.Rows[i]["ordered"] = dOrdered;
                                dtInvenSum2.Rows[i]["delivered"] = dDelivered;
                                dtInvenSum2.Rows[i]["received"] = dReceived;
                                dtInvenSum2.Rows[i]["sales_line"] = dSales_line;
                                dtInvenSum2.Rows[i]["purch_line"] = dPurch_line;
                                dtInvenSum2.Rows[i]["sales_work_line"] = dSales_work_line;
                                dtInvenSum2.Rows[i]["sales_project_line"] = dSales_project_line;
                                dtInvenSum2.Rows[i]["inventory_value"] = dInventory_value;
                                dtInvenSum2.Rows[i]["delivered_value"] = dDelivered_value;
                                dtInvenSum2.Rows[i]["received_value"] = dReceived_value;
                                dtInvenSum2.Rows[i]["m_date"] = DateTime.Now;
                                dtInvenSum2.Rows[i]["m_by"] = GlobalVar._CurrentUserId;
                                dtInvenSum2.AcceptChanges();
                                // Each row is written separately inside GlobalVar.Transaction,
                                // passing the row index i where the single-row calls above pass 0.
                                int id = DbFunctionsAll.DoUpdateTA(dtInvenSum2, i, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                            }
                        }
                        // The totals are zero on this path, so the product row and the cache are
                        // cleared to zero as well.
                        dTInventory_total = 0.00M;
                        dTReserved_total = 0.00M;
                        dTOrdered_total = 0.00M;
                        dTDelivered_total = 0.00M;
                        dTReceived_total = 0.00M;
                        dTSales_line_total = 0.00M;
                        dTPurch_line_total = 0.00M;
                        dTSales_work_line_total = 0.00M;
                        dTSales_project_line_total = 0.00M;
                        dTInventory_value_total = 0.00M;
                        dTDelivered_value_total = 0.00M;
                        dTReceived_value_total = 0.00M;

                        // This is the same product and cache update as in the counting branch, now
                        // with totals that are all zero.
                        if (dtProducts.Rows.Count == 1)
                        {
                            dtProducts.Rows[0]["inventory"] = dTInventory_total;
                            dtProducts.Rows[0]["reserved"] = dTReserved_total;
                            dtProducts.Rows[0]["ordered"] = dTOrdered_total;
                            dtProducts.Rows[0]["delivered"] = dTDelivered_total;
                            dtProducts.Rows[0]["received"] = dTReceived_total;
                            dtProducts.Rows[0]["sales_line"] = dTSales_line_total;
                            dtProducts.Rows[0]["purch_line"] = dTPurch_line_total;
                            dtProducts.Rows[0]["sales_work_line"] = dTSales_work_line_total;
                            dtProducts.Rows[0]["sales_project_line"] = dTSales_project_line_total;
                            dtProducts.Rows[0]["inventory_value"] = dTInventory_value_total;
                            dtProducts.Rows[0]["delivered_value"] = dTDelivered_value_total;
                            dtProducts.Rows[0]["received_value"] = dTReceived_value_total;
                            //Update the static Vare
                            if (GlobalVar.UseStaticVareDb == 1)
                            {
                                // This cache update is identical to the one in the counting
                                // branch, but writes zeros.
                                if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                                {
                                    if (_item_no != "")
                                    {
                                        int rIndex = 0;
                                        try
                                        {
                                            DataRow[] dRow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                            if (dRow.Length != 0)
                                            {
                                                rIndex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(dRow[0]);
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory"] = dTInventory_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["reserved"] = dTReserved_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["ordered"] = dTOrdered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered"] = dTDelivered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received"] = dTReceived_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_line"] = dTSales_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["purch_line"] = dTPurch_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_work_line"] = dTSales_work_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_project_line"] = dTSales_project_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory_value"] = dTInventory_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered_value"] = dTDelivered_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received_value"] = dTReceived_value_total;
                                                GlobalVar._dsStaticVare.AcceptChanges();
                                            }
                                        }
                                        catch
                                        {
                                            //no action
                                        }
                                    }
                                }
                            }
                            else if (GlobalVar.UseStaticVareDb == 0)
                            {
                                // This is the same zeroing cache update, for UseStaticVareDb 0.
                                if (GlobalVar._dsStaticVare.Tables.Contains("VARE"))
                                {
                                    if (_item_no != "")
                                    {
                                        int rIndex = 0;
                                        try
                                        {
                                            DataRow[] dRow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _item_no.Replace("'", "''") + "'");
                                            if (dRow.Length != 0)
                                            {
                                                rIndex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(dRow[0]);
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory"] = dTInventory_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["reserved"] = dTReserved_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["ordered"] = dTOrdered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered"] = dTDelivered_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received"] = dTReceived_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_line"] = dTSales_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["purch_line"] = dTPurch_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_work_line"] = dTSales_work_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["sales_project_line"] = dTSales_project_line_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["inventory_value"] = dTInventory_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["delivered_value"] = dTDelivered_value_total;
                                                GlobalVar._dsStaticVare.Tables["Vare"].Rows[rIndex]["received_value"] = dTReceived_value_total;
                                                GlobalVar._dsStaticVare.AcceptChanges();
                                            }
                                        }
                                        catch
                                        {
                                            //no action
                                        }
                                    }
                                }
                            }
                            //end update the static Vare
                            dtProducts.AcceptChanges();
                            // The product row is written inside the same transaction as the zeroed
                            // summary rows.
                            int id = DbFunctionsAll.DoUpdateTA(dtProducts, 0, 1, true, "id", GlobalVar.sqlTransactiontrackingConnection, GlobalVar.Transaction);
                        }
                    }
                  

            // This is always false, because x is never assigned after its declaration.
            return x;

        }

        #endregion
    }
}
