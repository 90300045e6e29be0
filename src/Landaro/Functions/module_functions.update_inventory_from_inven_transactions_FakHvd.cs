/*
 * Recalculates the stored per-location stock records and the per-product totals for each stocked
 * item on one document's lines, then writes them to the database and to the cached product table.
 * The lines come from FAKLIN, FAKLIN_TMP or OPGLIN_TMP, chosen by _datatable, and are sorted by
 * VareNr so each item is handled once. For each item line whose Lagerkode is physical or location
 * stock, rows from get_inven_sum_to_update are merged into the item's stored inven_sum records, or
 * new records are built, and values are priced at the product's StdKost. Writing starts only after
 * the whole loop finishes without an item failing: location records first, then product totals and
 * cached Vare rows, then a commit, with a rollback if any step throws. A wait form stays open for
 * the whole run and the finally block always closes it.
 */
using Landaro.DAL;
using Landaro.Utilities;
using static Landaro.Utilities.inven_sum;
using System;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Returns true only when at least one stocked item was gathered, no item threw while being
        /// gathered, and both write phases and the commit finished; any other outcome returns
        /// false. FakHvd_id is used as the document id for FAKLIN and FAKLIN_TMP and as the work
        /// order head id for OPGLIN_TMP. The adapter is passed to every read made while gathering;
        /// the write calls take no adapter.
        /// </summary>
        public static bool update_inventory_from_inven_transactions(int FakHvd_id, string _datatable, System.Data.SqlClient.SqlDataAdapter da)
        {
            // _return starts false and only an item that finishes gathering sets it true, so a
            // document with no qualifying item returns false.
            bool _return = false;
            // _debug is a local set to false, so every block guarded by it is skipped. When it is
            // true, each block stops the stopwatch, shows the elapsed time in a message box and
            // then restarts the stopwatch.
            bool _debug = false;

            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();

            if (_debug)
            {
                // The stopwatch has not been started yet, so this first report shows 00:00:00.00.
                stopwatch.Stop();
                var ts = stopwatch.Elapsed;
                // The last field is hundredths of a second: 1234 ms elapsed gives Seconds 1 and
                // Milliseconds 234, shown as 00:00:01.23.
                var elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("START CONNECT " + elapsedTime);
                stopwatch.Start();
            }

            // The wait form is shown before the try so that the finally block can always close and
            // dispose it, even when loading the lines throws.
            SplashScreen.CWaitFormSmall _wait_form = new SplashScreen.CWaitFormSmall();

            _wait_form.Show();
            try
            {


            #region  CWaitForm

            _wait_form.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright);

            #endregion

            if (_debug)
            {
                stopwatch.Stop();
                var ts = stopwatch.Elapsed;
                var elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("CONNECTED " + elapsedTime);
                stopwatch.Start();
            }

            _wait_form.settext1("Henter linjer..");

            System.Data.DataTable _dtt = new System.Data.DataTable();
            // Starts as an empty FAKLIN-shaped table. A _datatable value other than the three
            // handled below leaves zero rows, the loop does nothing, and the method returns false.
            System.Data.DataTable _DTS = db_get_empty_tables_func.get_empty_table(da, "FAKLIN");

            // _datatable picks which of three line sources is read. The comparisons are exact and
            // case sensitive.
            if (_datatable == "FAKLIN")
            {
                _DTS = db_salgsbilag_func.get_all_faklin_by_FakHvd_id(FakHvd_id, da);
                // Sorting by VareNr puts all lines for one item next to each other. The loop needs
                // this because it skips a line only when it matches the previous item line.
                // ToTable copies the sorted view into a new table, because iterating Rows on the
                // original table would ignore the sort.
                _DTS.DefaultView.Sort = "VareNr ASC";
                _DTS = _DTS.DefaultView.ToTable();
            }
            else if (_datatable == "FAKLIN_TMP")
            {
                _DTS = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_id, da);
                _DTS.DefaultView.Sort = "VareNr ASC";
                _DTS = _DTS.DefaultView.ToTable();
            }
            else if (_datatable == "OPGLIN_TMP")
            {
                _DTS = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(FakHvd_id, false, da);
                _DTS.DefaultView.Sort = "VareNr ASC";
                _DTS = _DTS.DefaultView.ToTable();
            }



            if (_debug)
            {
                stopwatch.Stop();
                var ts = stopwatch.Elapsed;
                var elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("LINJER HENTET " + elapsedTime);
                stopwatch.Start();
            }

            // These values live across iterations. _this_item_number holds the last item line
            // handled, and _id and _std_kost are reset for each item before they are used.
            int _id = -1;
            string _this_item_number = "";
            decimal _std_kost = 0.00M;

            // _inven_sum_items_list collects every per-location record across all items, and
            // _product_update_list holds one total per item. Nothing is written to the database
            // until the loop has finished.
            System.Collections.Generic.List<invensum> _inven_sum_items_list = new System.Collections.Generic.List<invensum>();
            System.Collections.Generic.List<product_update_from_sum> _product_update_list = new System.Collections.Generic.List<product_update_from_sum>();

            int _antal_products = 0;
            int _antal_line = 0;
            // _item_failed becomes true when any item throws and never goes back, so a later
            // successful item cannot set _return to true again.
            bool _item_failed = false;

            // antal_lines and _antal_line only feed the progress text.
            int antal_lines = _DTS.Rows.Count;


            foreach (System.Data.DataRow _row in _DTS.Rows)
            {
                _antal_line += 1;



                FakturaLineTypes _FakturaLineType = FakturaLineTypes.None;
                int _parse_FakturaLineType = -1;
                // TryParse writes 0 when the text is not a number, so the -1 set above never
                // survives and an unparsable LinieType becomes enum value 0.
                int.TryParse(_row["LinieType"].ToString(), out _parse_FakturaLineType);
                _FakturaLineType = (FakturaLineTypes)_parse_FakturaLineType;

                // Only item lines go on. Other line types are skipped without changing
                // _this_item_number.
                if (_FakturaLineType == FakturaLineTypes.Vare)
                {                  

                    string itemno = "";
                    itemno = _row["VareNr"].ToString();
                    // Because the lines are sorted, repeated lines for the same item are skipped
                    // here, so each item is recalculated once however many lines carry it. The
                    // item number is recorded before the stock code check, so later lines of that
                    // item are skipped even if their Lagerkode differs.
                    if (itemno != _this_item_number)
                    {
                        _this_item_number = itemno;

                        Lagerkoder lagerkode = Lagerkoder.Ingen_lager;
                        // As with LinieType, an unparsable Lagerkode becomes 0 rather than -1.
                        int _parse_lagerkode = -1;
                        int.TryParse(_row["Lagerkode"].ToString(), out _parse_lagerkode);
                        lagerkode = (Lagerkoder)_parse_lagerkode;
                        // The line's own Lagerkode decides whether the item is recalculated. Only
                        // physical or location stock goes on.
                        if (lagerkode == Lagerkoder.Fysisk_lager || lagerkode == Lagerkoder.Lokation_lager )
                        {
                            _antal_products += 1;
                            // Single quotes are doubled to form a valid literal in the DataTable
                            // filter expression: item number 5'A becomes VareNr='5''A'. The search
                            // runs over the cached product table, not the database.
                            System.Data.DataRow[] foundRow = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + itemno.Replace("'", "''") + "'");

                            // An item that is not in the cache is skipped without a message and
                            // adds nothing to either list, though it still counts in
                            // _antal_products.
                            if (foundRow.Length > 0)
                            {
                                _wait_form.settext1("Beregner beholdninger - [ Behandler Linje " + _antal_line + "/" + antal_lines + "]..");
                                // This position in the cached Vare table is stored as rowIndex and
                                // used after the loop to write the totals back. Rows must
                                // therefore not be added to or removed from that table before
                                // then.
                                int currentRow = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(foundRow[0]);


                                Lagerkoder _vare_lagerkode = Lagerkoder.Ingen_lager;
                                _id = -1;
                                // An id that does not parse becomes 0, which later keeps this
                                // product's totals out of both the database write and the cache
                                // update.
                                int.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[currentRow]["id"].ToString(), out _id);


                                int _temp_lagerkode = -1;
                                int.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[currentRow]["Lagerkode"].ToString(), out _temp_lagerkode);
                                _vare_lagerkode = (Lagerkoder)_temp_lagerkode;

                                // The product's own stock code in the cache decides the cost
                                // price. Physical or location stock uses StdKost; any other code
                                // prices every value at zero. Quantities are stored either way.
                                if (_vare_lagerkode == Lagerkoder.Fysisk_lager || _vare_lagerkode == Lagerkoder.Lokation_lager)
                                {
                                    _std_kost = 0.00M;
                                    // A missing or unparsable StdKost leaves 0, so every value
                                    // comes out as zero.
                                    decimal.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[currentRow]["StdKost"].ToString(), out _std_kost);
                                }
                                else
                                {
                                    _std_kost = 0.00M;
                                }

                                // A failure here is remembered in _item_failed, so after the loop
                                // _return is false if any item that reached this block failed.
                                try
                                {
                                    //Get The TABLE 
                                    System.Data.DataTable _dt_inven_sums = db_inven_sum_func.get_inven_sum_to_update(GlobalVar.ActiveId, da, itemno);

                                    // get_inven_sum_to_update supplies the per-location rows whose
                                    // columns are copied into the records. get_inven_sum below
                                    // supplies the records already stored, matched to those rows
                                    // by location_id.
                                    if (_dt_inven_sums.Rows.Count > 0) // Der findes Warehouse locations for items..
                                    {

                                        decimal total_inventory = 0.00M;
                                        decimal total_delivered = 0.00M;
                                        decimal total_received = 0.00M;
                                        decimal total_salesline = 0.00M;
                                        decimal total_purchline = 0.00M;
                                        decimal total_reserved = 0.00M;
                                        decimal total_ordered = 0.00M;
                                        decimal total_work = 0.00M;
                                        decimal total_project = 0.00M;
                                        decimal total_inventory_value = 0.00M;
                                        decimal total_delivered_value = 0.00M;
                                        decimal total_received_value = 0.00M;
                                        decimal total_mpsline = 0.00M;
                                        decimal total_mpsconsumption = 0.00M;




                                        System.Data.DataTable inven_sums = new System.Data.DataTable();
                                        // The item's stored records are loaded so that a location
                                        // that already has a record is updated in place rather
                                        // than duplicated.
                                        inven_sums = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, itemno);

                                        System.Collections.Generic.List<invensum> _inven_sum_list = new System.Collections.Generic.List<invensum>();
                                        _inven_sum_list = list_converter.create_inven_sum_to_list(inven_sums);



                                        // Only locations returned by get_inven_sum_to_update are
                                        // processed. A stored record for a location missing from
                                        // that result is not added to the list, so it keeps its
                                        // stored figures.
                                        foreach (System.Data.DataRow itemrow in _dt_inven_sums.Rows)
                                        {
                                            int _this_location_id = -1;
                                            // A null location_id stays -1, and the row is matched
                                            // and stored as location -1.
                                            if (itemrow["location_id"] != DBNull.Value)
                                                int.TryParse(itemrow["location_id"].ToString(), out _this_location_id);

                                            invensum _sum = new invensum();
                                            // When no stored records exist, the search is skipped
                                            // and _sum stays a fresh object. The condition below
                                            // also checks the list count, so that case still takes
                                            // the new-record branch.
                                            if (_inven_sum_list.Count > 0)
                                            {
                                                // FirstOrDefault gives null when no stored record
                                                // has this location, which sends the row to the
                                                // new-record branch.
                                                _sum = _inven_sum_list.Where(x => x.location_id == _this_location_id).FirstOrDefault();
                                            }


                                            if (_sum != null && _inven_sum_list.Count > 0)
                                            {
                                                // The (decimal) cast unboxes the column value and
                                                // throws if the column holds another numeric type.
                                                // That exception is caught below and marks the run
                                                // as failed. A null column becomes 0.
                                                _sum.delivered = (itemrow["delivered"] != DBNull.Value) ? (decimal)itemrow["delivered"] : 0.00M;
                                                // Values are quantity times cost: with StdKost 12.50
                                                // and delivered 4, delivered_value is 50.00.
                                                _sum.delivered_value = _std_kost * _sum.delivered;
                                                _sum.inventory = (itemrow["inventory"] != DBNull.Value) ? (decimal)itemrow["inventory"] : 0.00M;
                                                _sum.inventory_value = _std_kost * _sum.inventory;
                                                _sum.ordered = (itemrow["ordered"] != DBNull.Value) ? (decimal)itemrow["ordered"] : 0.00M;
                                                _sum.purch_line = (itemrow["purch_line"] != DBNull.Value) ? (decimal)itemrow["purch_line"] : 0.00M;
                                                _sum.received = (itemrow["received"] != DBNull.Value) ? (decimal)itemrow["received"] : 0.00M;
                                                _sum.received_value = _std_kost * _sum.received;
                                                _sum.reserved = (itemrow["reserved"] != DBNull.Value) ? (decimal)itemrow["reserved"] : 0.00M;
                                                _sum.sales_line = (itemrow["sales_line"] != DBNull.Value) ? (decimal)itemrow["sales_line"] : 0.00M;
                                                _sum.sales_project_line = (itemrow["sales_project_line"] != DBNull.Value) ? (decimal)itemrow["sales_project_line"] : 0.00M;
                                                _sum.sales_work_line = (itemrow["sales_work_line"] != DBNull.Value) ? (decimal)itemrow["sales_work_line"] : 0.00M;
                                                _sum.mps_line = (itemrow["mps_line"] != DBNull.Value) ? (decimal)itemrow["mps_line"] : 0.00M;
                                                _sum.mps_consumption = (itemrow["mps_consumption"] != DBNull.Value) ? (decimal)itemrow["mps_consumption"] : 0.00M;

                                                // The totals add up every location of the item.
                                                // Inventory of 4 and 6 at StdKost 12.50 gives
                                                // total_inventory 10 and total_inventory_value
                                                // 125.00.
                                                total_inventory += _sum.inventory ?? 0.00M;
                                                total_delivered += _sum.delivered ?? 0.00M;
                                                total_received += _sum.received ?? 0.00M;
                                                total_salesline += _sum.sales_line ?? 0.00M;
                                                total_purchline += _sum.purch_line ?? 0.00M;
                                                total_reserved += _sum.reserved ?? 0.00M;
                                                total_ordered += _sum.ordered ?? 0.00M;
                                                total_work += _sum.sales_work_line ?? 0.00M;
                                                total_project += _sum.sales_project_line ?? 0.00M;
                                                total_inventory_value += _sum.inventory_value ?? 0.00M;
                                                total_delivered_value += _sum.delivered_value ?? 0.00M;
                                                total_received_value += _sum.received_value ?? 0.00M;
                                                total_mpsline += _sum.mps_line ?? 0.00M;
                                                total_mpsconsumption += _sum.mps_consumption ?? 0.00M;

                                                // An existing record gets today's date and the
                                                // current user as its modification stamp. Its
                                                // creation fields are left as stored.
                                                _sum.m_date = System.DateTime.Today;
                                                _sum.m_by = GlobalVar._CurrentMedarbejderId;

                                                // The object from _inven_sum_list is added with its
                                                // stored id, so the write phase updates it rather
                                                // than creating a new one.
                                                _inven_sum_items_list.Add(_sum);
                                            }
                                            else
                                            {
                                                // A new record gets id 0, which the write phase
                                                // treats as a create rather than an update.
                                                _sum = new invensum();

                                                //fill variables here
                                                _sum.id = 00;
                                                _sum.Company = GlobalVar.ActiveId;
                                                _sum.item_number = itemno;
                                                _sum.location_id = _this_location_id;

                                                _sum.delivered = (itemrow["delivered"] != DBNull.Value) ? (decimal)itemrow["delivered"] : 0.00M;
                                                _sum.delivered_value = _std_kost * _sum.delivered;
                                                _sum.inventory = (itemrow["inventory"] != DBNull.Value) ? (decimal)itemrow["inventory"] : 0.00M;
                                                _sum.inventory_value = _std_kost * _sum.inventory;
                                                _sum.ordered = (itemrow["ordered"] != DBNull.Value) ? (decimal)itemrow["ordered"] : 0.00M;
                                                _sum.purch_line = (itemrow["purch_line"] != DBNull.Value) ? (decimal)itemrow["purch_line"] : 0.00M;
                                                _sum.received = (itemrow["received"] != DBNull.Value) ? (decimal)itemrow["received"] : 0.00M;
                                                _sum.received_value = _std_kost * _sum.received;
                                                _sum.reserved = (itemrow["reserved"] != DBNull.Value) ? (decimal)itemrow["reserved"] : 0.00M;
                                                _sum.sales_line = (itemrow["sales_line"] != DBNull.Value) ? (decimal)itemrow["sales_line"] : 0.00M;
                                                _sum.sales_project_line = (itemrow["sales_project_line"] != DBNull.Value) ? (decimal)itemrow["sales_project_line"] : 0.00M;
                                                _sum.sales_work_line = (itemrow["sales_work_line"] != DBNull.Value) ? (decimal)itemrow["sales_work_line"] : 0.00M;
                                                _sum.mps_line = (itemrow["mps_line"] != DBNull.Value) ? (decimal)itemrow["mps_line"] : 0.00M;
                                                _sum.mps_consumption = (itemrow["mps_consumption"] != DBNull.Value) ? (decimal)itemrow["mps_consumption"] : 0.00M;

                                                total_inventory += _sum.inventory ?? 0.00M;
                                                total_delivered += _sum.delivered ?? 0.00M;
                                                total_received += _sum.received ?? 0.00M;
                                                total_salesline += _sum.sales_line ?? 0.00M;
                                                total_purchline += _sum.purch_line ?? 0.00M;
                                                total_reserved += _sum.reserved ?? 0.00M;
                                                total_ordered += _sum.ordered ?? 0.00M;
                                                total_work += _sum.sales_work_line ?? 0.00M;
                                                total_project += _sum.sales_project_line ?? 0.00M;
                                                total_inventory_value += _sum.inventory_value ?? 0.00M;
                                                total_delivered_value += _sum.delivered_value ?? 0.00M;
                                                total_received_value += _sum.received_value ?? 0.00M;
                                                total_mpsline += _sum.mps_line ?? 0.00M;
                                                total_mpsconsumption += _sum.mps_consumption ?? 0.00M;

                                                // A new record has no modification stamp. It gets
                                                // the creation user and date, plus zero coverage
                                                // type, minimum, maximum and period.
                                                _sum.m_date = null;
                                                _sum.m_by = null;
                                                _sum.coverage_type = 0;
                                                _sum.c_by = GlobalVar._CurrentMedarbejderId;
                                                _sum.c_date = System.DateTime.Today;
                                                _sum.maximum = 0.00M;
                                                _sum.minimum = 0.00M;
                                                _sum.period = 0;

                                                _inven_sum_items_list.Add(_sum);
                                            }

                                        }

                                        //Create Product Sum update..
                                        product_update_from_sum _inven_sum = new product_update_from_sum();

                                        // rowIndex and id come from the cached Vare row found
                                        // earlier. Only an id above zero is written later.
                                        _inven_sum.rowIndex = currentRow;
                                        _inven_sum.id = _id;
                                        _inven_sum.Company = GlobalVar.ActiveId;
                                        _inven_sum.item_number = itemno;
                                        _inven_sum.current_user_id = GlobalVar._CurrentMedarbejderId;
                                        _inven_sum.delivered = total_delivered;
                                        _inven_sum.delivered_value = total_delivered_value;
                                        _inven_sum.inventory = total_inventory;
                                        _inven_sum.inventory_value = total_inventory_value;
                                        _inven_sum.ordered = total_ordered;
                                        _inven_sum.purch_line = total_purchline;
                                        _inven_sum.received = total_received;
                                        _inven_sum.received_value = total_received_value;
                                        _inven_sum.reserved = total_reserved;
                                        _inven_sum.sales_line = total_salesline;
                                        _inven_sum.sales_project_line = total_project;
                                        _inven_sum.sales_work_line = total_work;
                                        _inven_sum.mps_line = total_mpsline;
                                        _inven_sum.mps_consumption = total_mpsconsumption;

                                        // One total per item is queued, built from the sums over
                                        // all of its locations.
                                        _product_update_list.Add(_inven_sum);

                                    }
                                    else // Der findes IKKE Warehouse locations for items..
                                    {


                                        // With no rows to recalculate from, every total stays
                                        // zero.
                                        decimal total_inventory = 0.00M;
                                        decimal total_delivered = 0.00M;
                                        decimal total_received = 0.00M;
                                        decimal total_salesline = 0.00M;
                                        decimal total_purchline = 0.00M;
                                        decimal total_reserved = 0.00M;
                                        decimal total_ordered = 0.00M;
                                        decimal total_work = 0.00M;
                                        decimal total_project = 0.00M;
                                        decimal total_inventory_value = 0.00M;
                                        decimal total_delivered_value = 0.00M;
                                        decimal total_received_value = 0.00M;
                                        decimal total_mpsline = 0.00M;
                                        decimal total_mpsconsumption = 0.00M;


                                        System.Data.DataTable inven_sums = new System.Data.DataTable();
                                        inven_sums = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, itemno);

                                        // Every stored record of the item is zeroed and stamped as
                                        // modified, so the item ends with zero stock at each
                                        // stored location. With no stored records nothing is
                                        // added, but the zero product totals below are still
                                        // queued.
                                        System.Collections.Generic.List<invensum> _zero_sum_list = list_converter.create_inven_sum_to_list(inven_sums);

                                        if (_zero_sum_list.Count() > 0)
                                        {
                                            //update linjen

                                            foreach (invensum _sum in _zero_sum_list)
                                            {
                                                _sum.delivered = 0.00M;
                                                _sum.delivered_value = 0.00M;
                                                _sum.inventory = 0.00M;
                                                _sum.inventory_value = 0.00M;
                                                _sum.ordered = 0.00M;
                                                _sum.purch_line = 0.00M;
                                                _sum.received = 0.00M;
                                                _sum.received_value = 0.00M;
                                                _sum.reserved = 0.00M;
                                                _sum.sales_line = 0.00M;
                                                _sum.sales_project_line = 0.00M;
                                                _sum.sales_work_line = 0.00M;
                                                _sum.mps_line = 0.00M;
                                                _sum.mps_consumption = 0.00M;

                                                _sum.m_date = System.DateTime.Today;
                                                _sum.m_by = GlobalVar._CurrentMedarbejderId;
                                            }
                                        }

                                        _inven_sum_items_list.AddRange(_zero_sum_list);

                                        //Create Product Sum update..
                                        product_update_from_sum _inven_sum = new product_update_from_sum();

                                        _inven_sum.rowIndex = currentRow;
                                        _inven_sum.id = _id;
                                        _inven_sum.Company = GlobalVar.ActiveId;
                                        _inven_sum.item_number = itemno;
                                        _inven_sum.current_user_id = GlobalVar._CurrentMedarbejderId;
                                        _inven_sum.delivered = total_delivered;
                                        _inven_sum.delivered_value = total_delivered_value;
                                        _inven_sum.inventory = total_inventory;
                                        _inven_sum.inventory_value = total_inventory_value;
                                        _inven_sum.ordered = total_ordered;
                                        _inven_sum.purch_line = total_purchline;
                                        _inven_sum.received = total_received;
                                        _inven_sum.received_value = total_received_value;
                                        _inven_sum.reserved = total_reserved;
                                        _inven_sum.sales_line = total_salesline;
                                        _inven_sum.sales_project_line = total_project;
                                        _inven_sum.sales_work_line = total_work;
                                        _inven_sum.mps_line = total_mpsline;
                                        _inven_sum.mps_consumption = total_mpsconsumption;


                                        // The zero totals also go into the product update, so the
                                        // product's cached and stored figures are reset along with
                                        // its locations.
                                        _product_update_list.Add(_inven_sum);

                                    }

                                    // Stays false once any item has failed.
                                    _return = !_item_failed; // completed everything

                                }
                                catch (Exception)
                                {
                                    // A failing item keeps whatever it already appended to the two
                                    // lists, but _return false stops every write after the loop.
                                    _return = false;
                                    _item_failed = true;
                                }
                            }
                            else
                            {
                            }
                        }
                    }
                }
            }

            // Runs only when gathering succeeded, and then also requires at least one queued
            // record.
            if (_return)
            {
                if (_inven_sum_items_list.Count() > 0 || _product_update_list.Count() > 0)
                    _return = true;
                else
                    _return = false;

            }

            if (_debug)
            {
                stopwatch.Stop();
                var ts = stopwatch.Elapsed;
                var elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                // The counts compare items that passed the stock code check with totals queued and
                // with location records queued.
                MessageBox.Show("ANTAL VARE: " + _antal_products + "/" + _product_update_list.Count() + " ANTAL LOKATIONER: " + _inven_sum_items_list.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                stopwatch.Start();
            }

            // The write phases run only when gathering succeeded. StartTracking is called before
            // the first write and CommitTransAction only after the second phase, so both phases
            // fall between the same start and commit.
            if (_return)
            {
                try
                {
                    SqlTracking.StartTracking();
                    // _return is cleared first so that an exception partway through leaves it
                    // false.
                    _return = false;

                    int _antal_syslog = 0;

                    foreach (invensum _invensum in _inven_sum_items_list)
                    {
                        _antal_syslog += 1;
                        _wait_form.settext1("Beholdninger - " + _invensum.item_number + " [ Behandler Linje " + _antal_syslog + "/" + _inven_sum_items_list.Count() + "]..");

                        // Records taken from storage keep their positive id and are updated.
                        // Records built above with id 0 are created.
                        if (_invensum.id > 0)
                            db_inven_sum_func.update_inven_sum(_invensum);
                        else
                            db_inven_sum_func.create_inven_sum_new(_invensum);
                    }

                    _return = true;
                }
                catch
                {
                    _return = false;
                    // After a rollback _return is false, so the product phase below is skipped.
                    SqlTracking.RollBackTracking();
                }
            }

            if (_debug)
            {
                stopwatch.Stop();
                var ts = stopwatch.Elapsed;
                var elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                MessageBox.Show("ANTAL VARE: " + _antal_products + "/" + _product_update_list.Count() + " ANTAL LOKATIONER: " + _inven_sum_items_list.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                stopwatch.Start();
            }

            // The product phase runs only when every location record was written without an
            // exception.
            if (_return)
            {
                try
                {
                    _return = false;

                    //Løber Products list igennem..
                    int _antal_syslog = 0;
                    foreach (product_update_from_sum _update in _product_update_list)
                    {
                        _antal_syslog += 1;
                        _wait_form.settext1("Beholdninger total - " + _update.item_number + " [ Behandler Linje " + _antal_syslog + "/" + _product_update_list.Count() + "]..");

                        // Products with an id of zero or less are skipped in both the database and
                        // the cache.
                        if (_update.id > 0)
                        {
                            db_inven_sum_func.update_pruduct_inventory(_update);

                            // The cached Vare row gets the same totals, so the in-memory product
                            // data matches the database without a reload. These edits stay pending
                            // until AcceptChanges below.
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["m_date"] = System.DateTime.Today;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["m_by"] = GlobalVar._CurrentMedarbejderId;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["inventory"] = _update.inventory;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["reserved"] = _update.reserved;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["ordered"] = _update.ordered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["delivered"] = _update.delivered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["received"] = _update.received;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["sales_line"] = _update.sales_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["purch_line"] = _update.purch_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["sales_work_line"] = _update.sales_work_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["sales_project_line"] = _update.sales_project_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["inventory_value"] = _update.inventory_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["delivered_value"] = _update.delivered_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["received_value"] = _update.received_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["mps_line"] = _update.mps_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex]["mps_consumption"] = _update.mps_consumption;
                        }
                    }

                    _return = true;
                    // The commit comes after _return is set. If the commit throws, the catch below
                    // still resets _return to false and rolls back.
                    SqlTracking.CommitTransAction();

                    // AcceptChanges marks every pending change in the whole cached dataset as
                    // accepted, not only the Vare rows edited here. After this, RejectChanges can
                    // no longer undo them.
                    GlobalVar._dsStaticVare.AcceptChanges();

                    if (_debug)
                    {
                        stopwatch.Stop();
                        var ts = stopwatch.Elapsed;
                        var elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                            ts.Hours, ts.Minutes, ts.Seconds,
                            ts.Milliseconds / 10);
                        MessageBox.Show("ANTAL VARE: " + _antal_products + " ANTAL LOKATIONER I LIST: " + _inven_sum_items_list.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                    }
                }
                catch
                {
                    _return = false;
                    // The rollback runs whether the failure came from a product update, a cache
                    // edit or the commit.
                    SqlTracking.RollBackTracking();
                    // Cached rows changed in this pass are restored to match the rolled back data.
                    foreach (product_update_from_sum _update in _product_update_list)
                    {
                        // Rows with an id of zero or less were never edited, so they are left
                        // alone.
                        if (_update.id > 0)
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[_update.rowIndex].RejectChanges();
                    }
                }
            }

            }
            finally
            {
                // Closing and disposing happen on every path. An exception from loading the lines
                // is not caught in this method, so it still reaches the caller after the form
                // closes.
                _wait_form.CloseWaitForm(10);
                _wait_form.Dispose();
            }

            // _return shows the last phase reached. It is false if gathering, the location writes,
            // or the product writes and commit did not all succeed.
            return _return;
        }
    }
}
