/*
 * Recomputes the stored per-location stock summaries and the product-level stock totals for one
 * item number, using per-location figures queried for that item, then writes both back and copies
 * the totals into the cached product table. The work runs in three phases. The first gathers data:
 * it finds the product row in GlobalVar._dsStaticVare, reads its cost, queries the location
 * figures and existing summary records, and builds two in-memory lists. The second writes the
 * per-location records through db_inven_sum_func, and the third writes the product totals and
 * patches the cached row. A single pass flag links the phases, and each phase runs only if the one
 * before left it true. Tracking is started, committed and rolled back here only when the tracking
 * connection was not already open on entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Landaro.Utilities;
using Landaro.DAL;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Shared;
using Landaro.Parameters;
using ToolLib;

using SplashScreen;
using Infragistics.Win;

using Microsoft.Win32;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Returns true only when all three phases finish without an exception. _item_no is matched
        /// against VareNr in the cached Vare table, da is handed to each query helper, and
        /// _with_loader decides whether a small wait form shows progress text. An empty _item_no
        /// equals the initial last_item value, so nothing is gathered and the method returns false.
        /// An item number with no row in the cached Vare table also returns false, because pass is
        /// never set.
        /// </summary>
        public static bool update_invensum_from_inven_transactions_one_product(string _item_no, SqlDataAdapter da, bool _with_loader)
        {
            // Records whether this call owns the tracking work. When
            // GlobalVar.sqlTransactiontrackingConnection is already open, transaction_begin
            // becomes false and this method neither starts, commits nor rolls back tracking; the
            // writes below then run without those calls.
            bool transaction_begin = true;
            if (GlobalVar.sqlTransactiontrackingConnection.State == ConnectionState.Open)
                transaction_begin = false;
            
            // A single success flag is threaded through all phases. Each write phase resets it to
            // false at its start and sets it to true only after its loop completes, so any
            // exception leaves it false and skips the phases after it.
            bool pass = false;
            
            // The timing checkpoints below show elapsed time in message boxes only when this flag
            // is true.
            bool in_test_mode = false;
            // The stopwatch is not running at the first checkpoint, so that reading is
            // 00:00:00.00. Each later checkpoint stops it, reads the running total and restarts
            // it, so the times are cumulative from the first checkpoint.
            Stopwatch stopWatch = new Stopwatch();
            TimeSpan ts;
            string elapsedTime;

            if (in_test_mode)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;

                // Formats hours, minutes, seconds and hundredths. The milliseconds are divided by
                // 10, so 1 minute 2.345 seconds prints as 00:01:02.34.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                MessageBox.Show("START CONNECT " + elapsedTime);
                stopWatch.Start();
            }

            // The wait form is always constructed. Without a loader it is disposed at once, and
            // every later use of frm (progress text and closing) is guarded by _with_loader, so
            // the disposed instance is not touched again.
            SplashScreen.CWaitFormSmall frm = new SplashScreen.CWaitFormSmall();

            if (_with_loader)
            {
                frm.Show();
                frm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);
            }
            else
                frm.Dispose();
            
            if (in_test_mode)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;

                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                MessageBox.Show("CONNECTED " + elapsedTime);
                stopWatch.Start();
            }

            DataTable dtRaderInvens = new DataTable();

            if (in_test_mode)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;

                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                MessageBox.Show("LINJER HENTET " + elapsedTime);
                stopWatch.Start();
            }

            int last_product_id = -1;
            // Starts empty, so the current_item != last_item check below lets any non-empty item
            // number through once.
            string last_item = "";
            // This is the per-unit cost used to turn quantities into values. It stays 0 unless the
            // product's valuation code allows a standard cost.
            decimal _cost_value = 0.00M;

            // Per-location summary records for the second phase. An id greater than 0 means
            // update; any other id means create.
            List<inven_sum.invensum> _listInvensum = new List<inven_sum.invensum>();
            // Product-level totals for the third phase. Each entry carries the row index of its
            // product in the cached Vare table.
            List<inven_sum.product_update_from_sum> _listProdInvensum = new List<inven_sum.product_update_from_sum>();
            
            // Counts the products that entered the gather step; the count appears only in the
            // test-mode messages.
            int product_updated = 0;
            int i = 0;
            // The progress text shows i/loop_max; with one product it reads "1/1".
            int loop_max = 1;
            i++;

            // The line type and the stock valuation are set here to values that satisfy the checks
            // that follow, so for any non-empty item number the product lookup runs.
            FakturaLineTypes _line_type = FakturaLineTypes.Vare;

            if (_line_type == FakturaLineTypes.Vare)
            {
                string current_item = "";
                current_item = _item_no;

                if (current_item != last_item)
                {
                    last_item = current_item;

                    Lagerkoder _StockValuation = new Lagerkoder();
                    _StockValuation = Lagerkoder.Gennemsnitspris;
                    if (_StockValuation == Lagerkoder.Gennemsnitspris || _StockValuation == Lagerkoder.Stadspris)
                    {
                        product_updated++;
                        DataRow[] foundRows;
                        // The item number is placed inside quotes in the filter expression. Any
                        // single quote in the item number is doubled so the filter stays valid.
                        foundRows = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + current_item.Replace("'", "''") + "'");
                        // Only the first matching row is used, and further rows with the same
                        // VareNr are ignored. If none match, pass stays false and nothing is
                        // written.
                        if (foundRows.Length > 0)
                        {
                            if (_with_loader)
                                frm.settext1("Beregner beholdninger - [ Behandler Linje " + i + "/" + loop_max + "]..");

                            // The row's position is captured so the third phase can write back to
                            // the same row. The Vare table must not gain or lose rows before then,
                            // or the index would point at a different product.
                            int j = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRows[0]);

                            Lagerkoder _StockValuation1 = new Lagerkoder();
                            
                            last_product_id = -1;
                            // int.TryParse writes 0 on failure, overriding the -1 set above. A
                            // missing or non-numeric id therefore gives 0, and the third phase
                            // then skips the product because it only writes ids greater than 0.
                            int.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[j]["id"].ToString(), out last_product_id);

                            int parse_valuation1 = -1;
                            // In the same way, a non-numeric Lagerkode becomes 0, not -1, before
                            // the cast below.
                            int.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[j]["Lagerkode"].ToString(), out parse_valuation1);

                            _StockValuation1 = (Lagerkoder)parse_valuation1;
                            // Only products valued by Gennemsnitspris or Stadspris take StdKost as
                            // their cost. Any other code, including one that failed to parse,
                            // gives a cost of 0 and so sets every value column to 0. For example,
                            // a StdKost of 12.50 and an inventory of 4 give an inventory_value of
                            // 50.00.
                            if (_StockValuation1 == Lagerkoder.Gennemsnitspris || _StockValuation1 == Lagerkoder.Stadspris)
                            {
                                _cost_value = 0.00M;
                                // A StdKost that does not parse also yields 0.
                                decimal.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[j]["StdKost"].ToString(), out _cost_value);
                            }
                            else
                                _cost_value = 0.00M;

                            // Exceptions in this block, such as a query failure or an unboxing
                            // cast on a column whose value is not a decimal, are caught and leave
                            // pass false, so no writes happen. Exceptions raised earlier, for
                            // example in the Select filter, are not caught here.
                            try
                            {
                                DataTable dtTmp = new DataTable();
                                // Returns the per-location figures for the item, and a location_id
                                // and the quantity columns are read from each row. If rows come
                                // back, the records are rebuilt from them; if none come back, the
                                // zeroing branch below runs instead.
                                dtTmp = db_inven_sum_func.get_inven_sum_to_update(GlobalVar.ActiveId, da, current_item);
                                if (dtTmp.Rows.Count > 0)
                                {
                                    // Running totals across all locations, later copied into the
                                    // product-level entry.
                                    decimal _inventory_item = 0.00M;
                                    decimal _delivered_item = 0.00M;
                                    decimal _received_item = 0.00M;
                                    decimal _sales_line_item = 0.00M;
                                    decimal _purch_line_item = 0.00M;
                                    decimal _reserved_item = 0.00M;
                                    decimal _ordered_item = 0.00M;
                                    decimal _sales_work_line_item = 0.00M;
                                    decimal _sales_project_line_item = 0.00M;
                                    decimal _inventory_value_item = 0.00M;
                                    decimal _delivered_value_item = 0.00M;
                                    decimal _received_value_item = 0.00M;
                                    decimal _mps_line_item = 0.00M;
                                    decimal _mps_consumption_item = 0.00M;

                                    DataTable dtTmpSum = new DataTable();
                                    // The existing summary records for the item are turned into a
                                    // list, so that each location row can be matched to its stored
                                    // record by location_id.
                                    dtTmpSum = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, current_item);

                                    List<inven_sum.invensum> _listInvensumTmp = new List<inven_sum.invensum>();
                                    // The matched object from this list is the one edited and
                                    // added to _listInvensum, so a stored record keeps its own id
                                    // for the update call.
                                    _listInvensumTmp = list_converter.create_inven_sum_to_list(dtTmpSum);
                                    
                                    foreach (DataRow r_location in dtTmp.Rows)
                                    {
                                        int _this_location_id = -1;
                                        // A null location_id keeps -1. Such a row matches only a
                                        // stored record whose location_id is -1; otherwise a new
                                        // record is created for location -1.
                                        if (r_location["location_id"] != DBNull.Value)
                                          int.TryParse(r_location["location_id"].ToString(), out _this_location_id);

                                        // A fresh record is prepared for every location row. It is
                                        // replaced by a stored record or rebuilt when stored
                                        // records exist, and filled directly when there are none.
                                        inven_sum.invensum _sumToUpdate = new inven_sum.invensum();

                                        if (_listInvensumTmp.Count > 0)
                                        {
                                            // FirstOrDefault returns null when no stored record
                                            // has this location, which selects the create path
                                            // below. If stored records share a location_id, only
                                            // the first is updated.
                                            _sumToUpdate = _listInvensumTmp.Where(x => x.location_id == _this_location_id).FirstOrDefault();

                                            if (_sumToUpdate != null)
                                            {
                                                // A quantity column holding DBNull becomes 0. The
                                                // (decimal) cast unboxes, so it throws if the column
                                                // holds another numeric type; that ends the gather
                                                // phase with pass false.
                                                _sumToUpdate.delivered = r_location["delivered"] != DBNull.Value ? (decimal)r_location["delivered"] : 0.00M;
                                                // Each value column is cost times quantity, so with
                                                // a cost of 0 every value is 0.
                                                _sumToUpdate.delivered_value = _cost_value * _sumToUpdate.delivered;

                                                _sumToUpdate.inventory = r_location["inventory"] != DBNull.Value ? (decimal)r_location["inventory"] : 0.00M;
                                                _sumToUpdate.inventory_value = _cost_value * _sumToUpdate.inventory;

                                                _sumToUpdate.ordered = r_location["ordered"] != DBNull.Value ? (decimal)r_location["ordered"] : 0.00M;

                                                _sumToUpdate.purch_line = r_location["purch_line"] != DBNull.Value ? (decimal)r_location["purch_line"] : 0.00M;

                                                _sumToUpdate.received = r_location["received"] != DBNull.Value ? (decimal)r_location["received"] : 0.00M;
                                                _sumToUpdate.received_value = _cost_value * _sumToUpdate.received;

                                                _sumToUpdate.reserved = r_location["reserved"] != DBNull.Value ? (decimal)r_location["reserved"] : 0.00M;

                                                _sumToUpdate.sales_line = r_location["sales_line"] != DBNull.Value ? (decimal)r_location["sales_line"] : 0.00M;

                                                _sumToUpdate.sales_project_line = r_location["sales_project_line"] != DBNull.Value ? (decimal)r_location["sales_project_line"] : 0.00M;

                                                _sumToUpdate.sales_work_line = r_location["sales_work_line"] != DBNull.Value ? (decimal)r_location["sales_work_line"] : 0.00M;

                                                _sumToUpdate.mps_line = r_location["mps_line"] != DBNull.Value ? (decimal)r_location["mps_line"] : 0.00M;
                                                
                                                _sumToUpdate.mps_consumption = r_location["mps_consumption"] != DBNull.Value ? (decimal)r_location["mps_consumption"] : 0.00M;

                                                // Adds this location's figures to the item totals.
                                                // For instance, inventories of 3 and 5 at two
                                                // locations give a product inventory of 8.
                                                _inventory_item = _inventory_item + (_sumToUpdate.inventory ?? 0.00M);
                                                _delivered_item = _delivered_item + (_sumToUpdate.delivered ?? 0.00M);
                                                _received_item = _received_item + (_sumToUpdate.received ?? 0.00M);
                                                _sales_line_item = _sales_line_item + (_sumToUpdate.sales_line ?? 0.00M);
                                                _purch_line_item = _purch_line_item + (_sumToUpdate.purch_line ?? 0.00M);
                                                _reserved_item = _reserved_item + (_sumToUpdate.reserved ?? 0.00M);
                                                _ordered_item = _ordered_item + (_sumToUpdate.ordered ?? 0.00M);
                                                _sales_work_line_item = _sales_work_line_item + (_sumToUpdate.sales_work_line ?? 0.00M);
                                                _sales_project_line_item = _sales_project_line_item + (_sumToUpdate.sales_project_line ?? 0.00M);
                                                _inventory_value_item = _inventory_value_item + (_sumToUpdate.inventory_value ?? 0.00M);
                                                _delivered_value_item = _delivered_value_item + (_sumToUpdate.delivered_value ?? 0.00M);
                                                _received_value_item = _received_value_item + (_sumToUpdate.received_value ?? 0.00M);
                                                _mps_line_item = _mps_line_item + (_sumToUpdate.mps_line ?? 0.00M);
                                                _mps_consumption_item = _mps_consumption_item + (_sumToUpdate.mps_consumption ?? 0.00M);

                                                // An updated record gets today's date and the
                                                // current user as its last modifier, and its
                                                // creation fields are left as stored.
                                                _sumToUpdate.m_date = DateTime.Today;
                                                _sumToUpdate.m_by = GlobalVar._CurrentMedarbejderId;

                                                // Only stored records whose location appears in the
                                                // query result are added. A stored location missing
                                                // from the result is not written and keeps its old
                                                // figures.
                                                _listInvensum.Add(_sumToUpdate);
                                            }
                                            else
                                            {
                                                // No stored record exists for this location, so a
                                                // new one is built with id 0, which the write phase
                                                // sends to create_inven_sum_new.
                                                _sumToUpdate = new inven_sum.invensum();

                                                _sumToUpdate.id = 0;
                                                _sumToUpdate.Company = GlobalVar.ActiveId;

                                                _sumToUpdate.item_number = current_item;
                                                _sumToUpdate.location_id = _this_location_id;

                                                _sumToUpdate.delivered = r_location["delivered"] != DBNull.Value ? (decimal)r_location["delivered"] : 0.00M;
                                                _sumToUpdate.delivered_value = _cost_value * _sumToUpdate.delivered;

                                                _sumToUpdate.inventory = r_location["inventory"] != DBNull.Value ? (decimal)r_location["inventory"] : 0.00M;
                                                _sumToUpdate.inventory_value = _cost_value * _sumToUpdate.inventory;

                                                _sumToUpdate.ordered = r_location["ordered"] != DBNull.Value ? (decimal)r_location["ordered"] : 0.00M;

                                                _sumToUpdate.purch_line = r_location["purch_line"] != DBNull.Value ? (decimal)r_location["purch_line"] : 0.00M;

                                                _sumToUpdate.received = r_location["received"] != DBNull.Value ? (decimal)r_location["received"] : 0.00M;
                                                _sumToUpdate.received_value = _cost_value * _sumToUpdate.received;

                                                _sumToUpdate.reserved = r_location["reserved"] != DBNull.Value ? (decimal)r_location["reserved"] : 0.00M;

                                                _sumToUpdate.sales_line = r_location["sales_line"] != DBNull.Value ? (decimal)r_location["sales_line"] : 0.00M;

                                                _sumToUpdate.sales_project_line = r_location["sales_project_line"] != DBNull.Value ? (decimal)r_location["sales_project_line"] : 0.00M;

                                                _sumToUpdate.sales_work_line = r_location["sales_work_line"] != DBNull.Value ? (decimal)r_location["sales_work_line"] : 0.00M;

                                                _sumToUpdate.mps_line = r_location["mps_line"] != DBNull.Value ? (decimal)r_location["mps_line"] : 0.00M;
                                                
                                                _sumToUpdate.mps_consumption = r_location["mps_consumption"] != DBNull.Value ? (decimal)r_location["mps_consumption"] : 0.00M;

                                                _inventory_item = _inventory_item + (_sumToUpdate.inventory ?? 0.00M);
                                                _delivered_item = _delivered_item + (_sumToUpdate.delivered ?? 0.00M);
                                                _received_item = _received_item + (_sumToUpdate.received ?? 0.00M);
                                                _sales_line_item = _sales_line_item + (_sumToUpdate.sales_line ?? 0.00M);
                                                _purch_line_item = _purch_line_item + (_sumToUpdate.purch_line ?? 0.00M);
                                                _reserved_item = _reserved_item + (_sumToUpdate.reserved ?? 0.00M);
                                                _ordered_item = _ordered_item + (_sumToUpdate.ordered ?? 0.00M);
                                                _sales_work_line_item = _sales_work_line_item + (_sumToUpdate.sales_work_line ?? 0.00M);
                                                _sales_project_line_item = _sales_project_line_item + (_sumToUpdate.sales_project_line ?? 0.00M);
                                                _inventory_value_item = _inventory_value_item + (_sumToUpdate.inventory_value ?? 0.00M);
                                                _delivered_value_item = _delivered_value_item + (_sumToUpdate.delivered_value ?? 0.00M);
                                                _received_value_item = _received_value_item + (_sumToUpdate.received_value ?? 0.00M);
                                                _mps_line_item = _mps_line_item + (_sumToUpdate.mps_line ?? 0.00M);
                                                _mps_consumption_item = _mps_consumption_item + (_sumToUpdate.mps_consumption ?? 0.00M);
                                            
                                                // New records carry a creation date and user but no
                                                // modification stamp. Their planning fields
                                                // (coverage type, maximum, minimum and period) are
                                                // set to zero.
                                                _sumToUpdate.m_date = null;
                                                _sumToUpdate.m_by = null;
                                                _sumToUpdate.coverage_type = 0;
                                                _sumToUpdate.c_by = GlobalVar._CurrentMedarbejderId;
                                                _sumToUpdate.c_date = DateTime.Today;
                                                _sumToUpdate.maximum = 0.00M;
                                                _sumToUpdate.minimum = 0.00M;
                                                _sumToUpdate.period = 0;

                                                _listInvensum.Add(_sumToUpdate);
                                            }
                                        }
                                        else
                                        {
                                            // No stored records exist for the item at all, so
                                            // every location row becomes a new record, built on
                                            // the fresh instance made above.
                                            _sumToUpdate.id = 0;
                                            _sumToUpdate.Company = GlobalVar.ActiveId;
                                            _sumToUpdate.item_number = current_item;
                                            _sumToUpdate.location_id = _this_location_id;

                                            _sumToUpdate.delivered = r_location["delivered"] != DBNull.Value ? (decimal)r_location["delivered"] : 0.00M;
                                            _sumToUpdate.delivered_value = _cost_value * _sumToUpdate.delivered;

                                            _sumToUpdate.inventory = r_location["inventory"] != DBNull.Value ? (decimal)r_location["inventory"] : 0.00M;
                                            _sumToUpdate.inventory_value = _cost_value * _sumToUpdate.inventory;

                                            _sumToUpdate.ordered = r_location["ordered"] != DBNull.Value ? (decimal)r_location["ordered"] : 0.00M;

                                            _sumToUpdate.purch_line = r_location["purch_line"] != DBNull.Value ? (decimal)r_location["purch_line"] : 0.00M;

                                            _sumToUpdate.received = r_location["received"] != DBNull.Value ? (decimal)r_location["received"] : 0.00M;
                                            _sumToUpdate.received_value = _cost_value * _sumToUpdate.received;

                                            _sumToUpdate.reserved = r_location["reserved"] != DBNull.Value ? (decimal)r_location["reserved"] : 0.00M;

                                            _sumToUpdate.sales_line = r_location["sales_line"] != DBNull.Value ? (decimal)r_location["sales_line"] : 0.00M;

                                            _sumToUpdate.sales_project_line = r_location["sales_project_line"] != DBNull.Value ? (decimal)r_location["sales_project_line"] : 0.00M;

                                            _sumToUpdate.sales_work_line = r_location["sales_work_line"] != DBNull.Value ? (decimal)r_location["sales_work_line"] : 0.00M;

                                            _sumToUpdate.mps_line = r_location["mps_line"] != DBNull.Value ? (decimal)r_location["mps_line"] : 0.00M;
                                            
                                            _sumToUpdate.mps_consumption = r_location["mps_consumption"] != DBNull.Value ? (decimal)r_location["mps_consumption"] : 0.00M;

                                            _inventory_item = _inventory_item + (_sumToUpdate.inventory ?? 0.00M);
                                            _delivered_item = _delivered_item + (_sumToUpdate.delivered ?? 0.00M);
                                            _received_item = _received_item + (_sumToUpdate.received ?? 0.00M);
                                            _sales_line_item = _sales_line_item + (_sumToUpdate.sales_line ?? 0.00M);
                                            _purch_line_item = _purch_line_item + (_sumToUpdate.purch_line ?? 0.00M);
                                            _reserved_item = _reserved_item + (_sumToUpdate.reserved ?? 0.00M);
                                            _ordered_item = _ordered_item + (_sumToUpdate.ordered ?? 0.00M);
                                            _sales_work_line_item = _sales_work_line_item + (_sumToUpdate.sales_work_line ?? 0.00M);
                                            _sales_project_line_item = _sales_project_line_item + (_sumToUpdate.sales_project_line ?? 0.00M);
                                            _inventory_value_item = _inventory_value_item + (_sumToUpdate.inventory_value ?? 0.00M);
                                            _delivered_value_item = _delivered_value_item + (_sumToUpdate.delivered_value ?? 0.00M);
                                            _received_value_item = _received_value_item + (_sumToUpdate.received_value ?? 0.00M);
                                            _mps_line_item = _mps_line_item + (_sumToUpdate.mps_line ?? 0.00M);
                                            _mps_consumption_item = _mps_consumption_item + (_sumToUpdate.mps_consumption ?? 0.00M);
                                            
                                            _sumToUpdate.m_date = null;
                                            _sumToUpdate.m_by = null;
                                            _sumToUpdate.coverage_type = 0;
                                            _sumToUpdate.c_by = GlobalVar._CurrentMedarbejderId;
                                            _sumToUpdate.c_date = DateTime.Today;
                                            _sumToUpdate.maximum = 0.00M;
                                            _sumToUpdate.minimum = 0.00M;
                                            _sumToUpdate.period = 0;
                                            
                                            _listInvensum.Add(_sumToUpdate);
                                        }
                                    }
                                    // One product-level entry collects the summed figures. Its
                                    // rowIndex and id tie it to the cached Vare row and to the
                                    // product record.
                                    inven_sum.product_update_from_sum _sumProductToUpdate = new inven_sum.product_update_from_sum();

                                    _sumProductToUpdate.rowIndex = j;
                                    _sumProductToUpdate.id = last_product_id;
                                    _sumProductToUpdate.Company = GlobalVar.ActiveId;
                                    _sumProductToUpdate.item_number = current_item;
                                    _sumProductToUpdate.current_user_id = GlobalVar._CurrentMedarbejderId;
                                    _sumProductToUpdate.delivered = _delivered_item;
                                    _sumProductToUpdate.delivered_value = _delivered_value_item;
                                    _sumProductToUpdate.inventory = _inventory_item;
                                    _sumProductToUpdate.inventory_value = _inventory_value_item;
                                    _sumProductToUpdate.ordered = _ordered_item;
                                    _sumProductToUpdate.purch_line = _purch_line_item;
                                    _sumProductToUpdate.received = _received_item;
                                    _sumProductToUpdate.received_value = _received_value_item;
                                    _sumProductToUpdate.reserved = _reserved_item;
                                    _sumProductToUpdate.sales_line = _sales_line_item;
                                    _sumProductToUpdate.sales_project_line = _sales_project_line_item;
                                    _sumProductToUpdate.sales_work_line = _sales_work_line_item;
                                    _sumProductToUpdate.mps_line = _mps_line_item;
                                    _sumProductToUpdate.mps_consumption = _mps_consumption_item;

                                    _listProdInvensum.Add(_sumProductToUpdate);
                                }
                                else
                                {
                                    // No location figures came back, so all totals stay 0.
                                    decimal _inventory_item = 0.00M;
                                    decimal _delivered_item = 0.00M;
                                    decimal _received_item = 0.00M;
                                    decimal _sales_line_item = 0.00M;
                                    decimal _purch_line_item = 0.00M;
                                    decimal _reserved_item = 0.00M;
                                    decimal _ordered_item = 0.00M;
                                    decimal _sales_work_line_item = 0.00M;
                                    decimal _sales_project_line_item = 0.00M;
                                    decimal _inventory_value_item = 0.00M;
                                    decimal _delivered_value_item = 0.00M;
                                    decimal _received_value_item = 0.00M;
                                    decimal _mps_line_item = 0.00M;
                                    decimal _mps_consumption_item = 0.00M;

                                    DataTable dtTmpSum = new DataTable();
                                    dtTmpSum = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, current_item);

                                    // The existing records replace the outer list rather than
                                    // being added to it. Each one is zeroed and stamped below, and
                                    // the write phase then sends it to update or create according
                                    // to its id.
                                    _listInvensum = list_converter.create_inven_sum_to_list(dtTmpSum);

                                    if (_listInvensum.Count() > 0)
                                    {
                                        foreach(inven_sum.invensum _sumUpdate in _listInvensum)
                                        {
                                             _sumUpdate.delivered = 0.00M;
                                             _sumUpdate.delivered_value = 0.00M;
                                             _sumUpdate.inventory = 0.00M;
                                             _sumUpdate.inventory_value = 0.00M;
                                             _sumUpdate.ordered = 0.00M;
                                             _sumUpdate.purch_line = 0.00M;
                                             _sumUpdate.received = 0.00M;
                                             _sumUpdate.received_value = 0.00M;
                                             _sumUpdate.reserved = 0.00M;
                                             _sumUpdate.sales_line = 0.00M;
                                             _sumUpdate.sales_project_line = 0.00M;
                                             _sumUpdate.sales_work_line = 0.00M;
                                             _sumUpdate.mps_line = 0.00M;
                                             _sumUpdate.mps_consumption = 0.00M;
                                             _sumUpdate.m_date = DateTime.Today;
                                             _sumUpdate.m_by = GlobalVar._CurrentMedarbejderId;
                                        }
                                    }

                                    // In this branch, the product totals are written as 0 for
                                    // every field.
                                    inven_sum.product_update_from_sum _sumProductToUpdate = new inven_sum.product_update_from_sum();

                                    _sumProductToUpdate.rowIndex = j;
                                    _sumProductToUpdate.id = last_product_id;
                                    _sumProductToUpdate.Company = GlobalVar.ActiveId;
                                    _sumProductToUpdate.item_number = current_item;
                                    _sumProductToUpdate.current_user_id = GlobalVar._CurrentMedarbejderId;
                                    _sumProductToUpdate.delivered = _delivered_item;
                                    _sumProductToUpdate.delivered_value = _delivered_value_item;
                                    _sumProductToUpdate.inventory = _inventory_item;
                                    _sumProductToUpdate.inventory_value = _inventory_value_item;
                                    _sumProductToUpdate.ordered = _ordered_item;
                                    _sumProductToUpdate.purch_line = _purch_line_item;
                                    _sumProductToUpdate.received = _received_item;
                                    _sumProductToUpdate.received_value = _received_value_item;
                                    _sumProductToUpdate.reserved = _reserved_item;
                                    _sumProductToUpdate.sales_line = _sales_line_item;
                                    _sumProductToUpdate.sales_project_line = _sales_project_line_item;
                                    _sumProductToUpdate.sales_work_line = _sales_work_line_item;
                                    _sumProductToUpdate.mps_line = _mps_line_item;
                                    _sumProductToUpdate.mps_consumption = _mps_consumption_item;

                                    _listProdInvensum.Add(_sumProductToUpdate);
                                }

                                // Reached only when the gather step finished without an exception.
                                pass = true;
                            }
                            catch
                            {
                                pass = false;
                            }
                        }
                    }
                }
            }

            // Even after a clean gather, pass stays true only if at least one list has something
            // to write.
            if (pass)
            {
                if (_listInvensum.Count() > 0 || _listProdInvensum.Count() > 0)
                    pass = true;
                else
                    pass = false;
            }

            if (in_test_mode)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;

                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                // Reports the products gathered against the product entries built, plus the number
                // of location records queued.
                MessageBox.Show("ANTAL VARE: " + product_updated + "/" + _listProdInvensum.Count() + " ANTAL LOKATIONER: " + _listInvensum.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                stopWatch.Start();
            }

            if (pass)
            {
                try
                {
                    // Tracking is started only when this call owns it, as decided by
                    // transaction_begin.
                    if (transaction_begin)
                        SqlTracking.StartTracking();

                    // Reset so that an exception inside the loop leaves pass false and skips the
                    // product phase.
                    pass = false;
                    
                    int line_count_item = 0;

                    // The progress text counts records against the list size, so the third of five
                    // records reads "3/5".
                    foreach (inven_sum.invensum _sumUpdate in _listInvensum)
                    {
                        line_count_item++;
                        if (_with_loader)
                            frm.settext1("Beholdninger - " + _sumUpdate.item_number + " [ Behandler Linje " + line_count_item + "/" + _listInvensum.Count() + "]..");

                        // Records read from the database keep their stored id and are updated.
                        // Records built here have id 0 and are created.
                        if (_sumUpdate.id > 0)
                            db_inven_sum_func.update_inven_sum(_sumUpdate);
                        else
                            db_inven_sum_func.create_inven_sum_new(_sumUpdate);
                    }

                    pass = true;
                }
                catch (Exception )
                {
                    // A failure during the location writes rolls back tracking when this call
                    // started it, and the product phase is then skipped.
                    pass = false;

                    if (transaction_begin)
                        SqlTracking.RollBackTracking();
                }
            }

            if (in_test_mode)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;

                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                MessageBox.Show("ANTAL VARE: " + product_updated + "/" + _listProdInvensum.Count() + " ANTAL LOKATIONER: " + _listInvensum.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                stopWatch.Start();
            }

            if (pass)
            {
                try
                {
                    // Uses the same reset pattern as the location phase, so a throw in the loop
                    // keeps pass false.
                    pass = false;
                    
                    int line_count_item = 0;
                    foreach (inven_sum.product_update_from_sum _sumprodUpdate in _listProdInvensum)
                    {
                        line_count_item++;
                        if (_with_loader)
                            frm.settext1("Beholdninger total - " + _sumprodUpdate.item_number + " [ Behandler Linje " + line_count_item + "/" + _listProdInvensum.Count() + "]..");

                        // A product whose id did not parse to a positive number is neither written
                        // nor patched in the cache, yet the phase still counts as passed.
                        if (_sumprodUpdate.id > 0)
                        {
                            db_inven_sum_func.update_pruduct_inventory(_sumprodUpdate);
                            // Copies the written totals into the cached Vare row found earlier,
                            // using the saved row index, so the cached row holds the same figures
                            // just sent to update_pruduct_inventory.
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["m_date"] = DateTime.Today;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["inventory"] = _sumprodUpdate.inventory;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["reserved"] = _sumprodUpdate.reserved;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["ordered"] = _sumprodUpdate.ordered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["delivered"] = _sumprodUpdate.delivered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["received"] = _sumprodUpdate.received;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["sales_line"] = _sumprodUpdate.sales_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["purch_line"] = _sumprodUpdate.purch_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["sales_work_line"] = _sumprodUpdate.sales_work_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["sales_project_line"] = _sumprodUpdate.sales_project_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["inventory_value"] = _sumprodUpdate.inventory_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["delivered_value"] = _sumprodUpdate.delivered_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["received_value"] = _sumprodUpdate.received_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["mps_line"] = _sumprodUpdate.mps_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_sumprodUpdate.rowIndex]["mps_consumption"] = _sumprodUpdate.mps_consumption;
                            
                            // AcceptChanges accepts every pending change in the whole dataset.
                            // These edits, and any other pending edits in GlobalVar._dsStaticVare,
                            // then no longer show as modified rows.
                            GlobalVar._dsStaticVare.AcceptChanges();
                        }
                    }

                    // Commit happens only after both write phases have succeeded, and only when
                    // this call started tracking.
                    pass = true;

                    if (transaction_begin)
                        SqlTracking.CommitTransAction();

                    if (in_test_mode)
                    {
                        stopWatch.Stop();
                        ts = stopWatch.Elapsed;

                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                            ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);

                        MessageBox.Show("ANTAL VARE: " + product_updated + " ANTAL LOKATIONER I LIST: " + _listInvensum.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                    }
                }
                catch
                {
                    // A failure in the product phase rolls back tracking when this call owns it.
                    // Edits already made to the cached Vare row are not undone by this catch.
                    pass = false;

                    if (transaction_begin)
                        SqlTracking.RollBackTracking();
                }
            }

            // The wait form is closed and disposed only when it was shown; without a loader it was
            // disposed right after it was constructed.
            if (_with_loader)
            {
                frm.CloseWaitForm(10);
                frm.Dispose();
            }

            // Returns false if the item number was empty or not found, if the gather step threw,
            // if nothing was queued, or if either write phase threw. True means both write loops
            // ran to the end.
            return pass;
        }
    }
}
