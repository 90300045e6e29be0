/*
 * Recalculates the stored per-location stock rows and the per-item totals for the items named in a
 * table of lines, then saves them and refreshes the shared in-memory Vare table. The lines are
 * sorted by VareNr so that each item is handled once. For each item whose Lagerkode is K or S and
 * that exists in GlobalVar._dsStaticVare, the per-location rows read through db_inven_sum_func are
 * merged with the item's stored location rows, valued at its StdKost, and summed into one item
 * total; an item with no such rows has its stored rows and total set to zero. Only when no item
 * threw while gathering are the location rows written, then the totals written and copied into the
 * cached Vare rows, and both committed together; a throw in either write pass rolls back through
 * SqlTracking. A small wait form shows progress and is closed before the boolean result is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using SplashScreen;
using ToolLib;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.DAL;

namespace Landaro.Functions
{
    public partial class module_functions
    {
        /// <summary>
        /// Returns true only when at least one item was gathered, no item threw while gathering,
        /// and both write passes and the commit finished; otherwise it returns false. _fakLIN must
        /// have LinieType, VareNr and Lagerkode columns, and da is passed on to the
        /// db_inven_sum_func reads. The method reads and writes GlobalVar._dsStaticVare and takes
        /// company and user from GlobalVar.ActiveId and GlobalVar._CurrentMedarbejderId, so those
        /// must be set before the call.
        /// </summary>
        public static bool update_inventory_from_inven_transactions(DataTable _fakLIN, SqlDataAdapter da)
        {
            // _hasError holds the running outcome and also gates each later step. It starts false,
            // so if no line leads to a gathered item, both saves are skipped and false is
            // returned.
            Boolean _hasError = false;
            // _itemFailed latches once any item throws, so that a later item that succeeds cannot
            // make _hasError true again.
            Boolean _itemFailed = false;
            // Fixed at false, so every timing block below is skipped. Set to true, each block
            // stops the stopwatch, shows the elapsed time in a message box and restarts it.
            Boolean _showTime = false;

            // One stopwatch serves all timing blocks. It is restarted after each message box
            // rather than reset, so each message shows the time summed so far.
            Stopwatch sw = new Stopwatch();
            TimeSpan ts;
            string elapsedTime;

            if (_showTime)
            {
                sw.Stop();
                // Get the elapsed time as a TimeSpan value.
                 ts = sw.Elapsed;

                // Format and display the TimeSpan value.
                 elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                
                MessageBox.Show("START CONNECT " + elapsedTime);
                sw.Start();
            }

            // The wait form is shown before any work starts and is closed and disposed just before
            // the return.
            CWaitFormSmall wait = new CWaitFormSmall();
            wait.Show();

            wait.Apptext(Application.ProductName, "Version: " +
                Application.ProductVersion + " ... " +
                MyAssemblyInfo.Copyright);

            if (_showTime)
            {
                sw.Stop();
                ts = sw.Elapsed;
                // Formats the time as hours:minutes:seconds.hundredths. An elapsed 1 minute 2.345
                // seconds has Milliseconds 345, which divided by 10 gives 34, so the text reads
                // 00:01:02.34.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                   ts.Hours, ts.Minutes, ts.Seconds,
                   ts.Milliseconds / 10);

                MessageBox.Show("CONNECTED " + elapsedTime);
                sw.Start();
            }

            // First progress text; once items are processed it is replaced by per-line text.
            wait.settext1("Henter/Sortering linjer..");

            DataTable linjer_not_null = new DataTable();

            // Setting Sort on DefaultView also changes the view of the table the caller passed in.
            // ToTable then copies the rows, in that order, into a new table that replaces only the
            // local reference.
            _fakLIN.DefaultView.Sort = "VareNr" + " ASC";
            // The sorted order is needed because the check on _varenr below compares each line
            // only with the last item number handled, so lines for one item must be adjacent to be
            // collapsed into a single pass.
            _fakLIN = _fakLIN.DefaultView.ToTable();

            if (_showTime)
            {
                sw.Stop();
                ts = sw.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                   ts.Hours, ts.Minutes, ts.Seconds,
                   ts.Milliseconds / 10);

                MessageBox.Show("LINJER HENTET " + elapsedTime);
                sw.Start();
            }

            // _vareindex, _varenr and _stdKost carry over between loop iterations. _varenr holds
            // the VareNr of the last Vare line that reached the check below.
            int _vareindex = -1;
            string _varenr = "";
            decimal _stdKost = 0.00M;

            // _invenSumnew collects every location row to save: stored rows keep their id and new
            // rows have id 0. product_update_list collects one total per item, together with the
            // position of its cached row for the later write-back.
            List<inven_sum.invensum> _invenSumnew = new List<inven_sum.invensum>();
            List<inven_sum.product_update_from_sum> product_update_list = new List<inven_sum.product_update_from_sum>();

            // _antal_behandlede_varer counts every item that passed the Lagerkode check, including
            // items missing from the cache or that later throw; it appears only in the timing
            // messages.
            int _antal_behandlede_varer = 0;
            // _linjeNr counts lines of every type for the progress text, and each save loop later
            // resets it and reuses it as that loop's counter.
            int _linjeNr = 0;

            // _antal_linjer is the denominator in the progress text, as in Behandler Linje 7/120.
            int _antal_linjer = _fakLIN.Rows.Count;
            foreach (DataRow row in _fakLIN.Rows)
            {
                _linjeNr++;

                FakturaLineTypes _FakLin_LinjeType = new FakturaLineTypes();
                int _ltype_temp = -1;

                // When LinieType is not an integer, TryParse sets the value to 0. The cast to the
                // enum does not check that a number is a defined member.
                Int32.TryParse(row["LinieType"].ToString(), out _ltype_temp);
                _FakLin_LinjeType = (FakturaLineTypes)_ltype_temp;

                // Only lines of type FakturaLineTypes.Vare go further. Lines of other types are
                // skipped and leave _varenr as it was.
                if (_FakLin_LinjeType == FakturaLineTypes.Vare)
                {
                    string _row_VareNr = "";
                    _row_VareNr = row["VareNr"].ToString();

                    // Skips a line whose VareNr equals that of the previous Vare line, so with
                    // sorted input each item is recalculated once. Lines for items A, A and B give
                    // one pass for A and one for B.
                    if (_row_VareNr != _varenr)
                    {
                        _varenr = _row_VareNr;

                        Lagerkoder _lagerkode = new Lagerkoder();
                        int _lagerkode_temp = -1;

                        // Lagerkode is read only from the first line of each item, because later
                        // lines for the same item were skipped above.
                        Int32.TryParse(row["Lagerkode"].ToString(), out _lagerkode_temp);
                        _lagerkode = (Lagerkoder)_lagerkode_temp;

                        // Only items with Lagerkode K or S are recalculated. Other items are
                        // passed over without touching _hasError.
                        if (_lagerkode == Lagerkoder.K || _lagerkode == Lagerkoder.S)
                        {
                            _antal_behandlede_varer++;

                            // Single quotes are doubled so that a quote in the item number stays
                            // inside the filter literal; A'1 becomes VareNr='A''1'. An item not
                            // found in the cached table is skipped without touching _hasError.
                            DataRow[] _current_vare = GlobalVar._dsStaticVare.Tables["Vare"].Select("VareNr='" + _row_VareNr.Replace("'", "''") + "'");

                            if (_current_vare.Length > 0)
                            {
                                // The progress text shows the position of the current line in the
                                // sorted table, not a count of items.
                                wait.settext1("Beregner beholdninger - [ Behandler Linje " + _linjeNr + "/" + _antal_linjer + "]..");

                                // Position of the item in the cached Vare table, kept as rowIndex
                                // for the write-back. The write-back relies on the row order of
                                // that table staying the same until then.
                                int rowindex = GlobalVar._dsStaticVare.Tables["Vare"].Rows.IndexOf(_current_vare[0]);
                                Lagerkoder _cur_vare_Koden = new Lagerkoder();
                                _vareindex = -1;

                                // _vareindex is the cached id. If it does not parse it is 0, and
                                // the item's total is then built but neither written nor copied to
                                // the cache, because the save loop requires an id above 0.
                                Int32.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowindex]["id"].ToString(), out _vareindex);

                                int _c_vare_lagerKode = -1;
                                Int32.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowindex]["Lagerkode"].ToString(), out _c_vare_lagerKode);
                                _cur_vare_Koden = (Lagerkoder)_c_vare_lagerKode;

                                // The cached item's own Lagerkode is checked again here. If it is
                                // not K or S the cost is zero, so every value below is 0 while the
                                // quantities are still summed.
                                if (_cur_vare_Koden == Lagerkoder.K || _cur_vare_Koden == Lagerkoder.S)
                                {
                                    _stdKost = 0.00M;
                                    // A StdKost that does not parse leaves the cost at 0, with the
                                    // same zero-value result.
                                    decimal.TryParse(GlobalVar._dsStaticVare.Tables["Vare"].Rows[rowindex]["StdKost"].ToString(), out _stdKost);
                                }
                                else
                                {
                                    _stdKost = 0.00M;
                                }

                                // All reading and building for this item happens inside this try.
                                // Any exception here is caught below and stops the whole run from
                                // saving.
                                try
                                {
                                    // Reads this item's rows through da; each row has a
                                    // location_id and the quantity columns used below. If no rows
                                    // come back, the else branch resets the item instead.
                                    DataTable _inven_transLine = db_inven_sum_func.get_inven_sum_to_update(GlobalVar.ActiveId, da, _row_VareNr);
                                    if (_inven_transLine.Rows.Count > 0)
                                    {
                                        // Item totals over all its locations, fresh for each item.
                                        // Two locations with inventory 4 and 6 give _inventory 10.
                                        decimal _inventory = 0.00M;
                                        decimal _delivered = 0.00M;
                                        decimal _received = 0.00M;
                                        decimal _sales_line = 0.00M;
                                        decimal _purch_line = 0.00M;
                                        decimal _reserved = 0.00M;
                                        decimal _ordered = 0.00M;
                                        decimal _sales_work_line = 0.00M;
                                        decimal _sales_project_line = 0.00M;
                                        decimal _inventory_value = 0.00M;
                                        decimal _delivered_value = 0.00M;
                                        decimal _received_value = 0.00M;
                                        decimal _mps_line = 0.00M;
                                        decimal _mps_consumption = 0.00M;

                                        DataTable _temp_invensum_item = new DataTable();
                                        // The item's stored location rows, turned into objects so
                                        // that each row read above can be matched to one of them
                                        // by location_id.
                                        _temp_invensum_item = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, _row_VareNr);

                                        List<inven_sum.invensum> local_inven_sum_temp = new List<inven_sum.invensum>();
                                        local_inven_sum_temp = list_converter.create_inven_sum_to_list(_temp_invensum_item);

                                        // Each row read above yields one location entry: the
                                        // matching stored row if its location is already stored,
                                        // otherwise a new row with id 0.
                                        foreach (DataRow _invRow in _inven_transLine.Rows)
                                        {
                                            int _this_location_id = -1;
                                            // A null location_id keeps -1, and a value that does
                                            // not parse gives 0. The result is used both for
                                            // matching and as the location of any new row.
                                            if (_invRow["location_id"] != DBNull.Value)
                                                Int32.TryParse(_invRow["location_id"].ToString(), out _this_location_id);

                                            inven_sum.invensum _new_location_line = new inven_sum.invensum();
                                            // With no stored rows at all, the else branch fills a
                                            // new row directly; otherwise a match by location_id
                                            // is tried first.
                                            if (local_inven_sum_temp.Count > 0)
                                            {
                                                //er lokationen allerede i tabellen

                                                _new_location_line = local_inven_sum_temp.Where(x => x.location_id == _this_location_id).FirstOrDefault();
                                                // A matched stored row keeps its id and creation
                                                // fields and has every quantity overwritten, so the
                                                // save loop updates it rather than inserting it.
                                                if (_new_location_line != null)
                                                {
                                                    // Each quantity falls back to 0 on a database null.
                                                    // The unboxing cast needs the column to hold a
                                                    // decimal; any other type throws and is handled by
                                                    // the catch below.
                                                    _new_location_line.delivered = _invRow["delivered"] != DBNull.Value ? (decimal)_invRow["delivered"] : 0.00M;
                                                    // A value is the quantity times the item's StdKost:
                                                    // a cost of 12.50 and a delivered quantity of 4 give
                                                    // a delivered_value of 50.00.
                                                    _new_location_line.delivered_value = _stdKost * _new_location_line.delivered;

                                                    _new_location_line.inventory = _invRow["inventory"] != DBNull.Value ? (decimal)_invRow["inventory"] : 0.00M;
                                                    _new_location_line.inventory_value = _stdKost * _new_location_line.inventory;

                                                    // ordered, purch_line, reserved and the sales and
                                                    // mps fields are copied as quantities only; only
                                                    // delivered, inventory and received get a value.
                                                    _new_location_line.ordered = _invRow["ordered"] != DBNull.Value ? (decimal)_invRow["ordered"] : 0.00M;
                                                    _new_location_line.purch_line = _invRow["purch_line"] != DBNull.Value ? (decimal)_invRow["purch_line"] : 0.00M;
                                                    _new_location_line.received = _invRow["received"] != DBNull.Value ? (decimal)_invRow["received"] : 0.00M;
                                                    _new_location_line.received_value = _stdKost * _new_location_line.received;

                                                    _new_location_line.reserved = _invRow["reserved"] != DBNull.Value ? (decimal)_invRow["reserved"] : 0.00M;
                                                    _new_location_line.sales_line = _invRow["sales_line"] != DBNull.Value ? (decimal)_invRow["sales_line"] : 0.00M;
                                                    _new_location_line.sales_project_line = _invRow["sales_project_line"] != DBNull.Value ? (decimal)_invRow["sales_project_line"] : 0.00M;
                                                    _new_location_line.sales_work_line = _invRow["sales_work_line"] != DBNull.Value ? (decimal)_invRow["sales_work_line"] : 0.00M;
                                                    _new_location_line.mps_line = _invRow["mps_line"] != DBNull.Value ? (decimal)_invRow["mps_line"] : 0.00M;
                                                    _new_location_line.mps_consumption = _invRow["mps_consumption"] != DBNull.Value ? (decimal)_invRow["mps_consumption"] : 0.00M;

                                                    // The fields are nullable, so each sum treats null
                                                    // as 0. These sums run in all three branches, so
                                                    // every row read above adds to the item total
                                                    // however its location entry was found.
                                                    _inventory = _inventory + (_new_location_line.inventory ?? 0.00M);
                                                    _delivered = _delivered + (_new_location_line.delivered ?? 0.00M);
                                                    _received = _received + (_new_location_line.received ?? 0.00M);
                                                    _sales_line = _sales_line + (_new_location_line.sales_line ?? 0.00M);
                                                    _purch_line = _purch_line + (_new_location_line.purch_line ?? 0.00M);
                                                    _reserved = _reserved + (_new_location_line.reserved ?? 0.00M);
                                                    _ordered = _ordered + (_new_location_line.ordered ?? 0.00M);
                                                    _sales_work_line = _sales_work_line + (_new_location_line.sales_work_line ?? 0.00M);
                                                    _sales_project_line = _sales_project_line + (_new_location_line.sales_project_line ?? 0.00M);
                                                    _inventory_value = _inventory_value + (_new_location_line.inventory_value ?? 0.00M);
                                                    _delivered_value = _delivered_value + (_new_location_line.delivered_value ?? 0.00M);
                                                    _received_value = _received_value + (_new_location_line.received_value ?? 0.00M);
                                                    _mps_line = _mps_line + (_new_location_line.mps_line ?? 0.00M);
                                                    _mps_consumption = _mps_consumption + (_new_location_line.mps_consumption ?? 0.00M);

                                                    // Stamps the stored row as modified today by the
                                                    // current user; its creation fields stay as loaded.
                                                    _new_location_line.m_date = DateTime.Today;
                                                    _new_location_line.m_by = GlobalVar._CurrentMedarbejderId;
                                                    _invenSumnew.Add(_new_location_line);
                                                }
                                                else
                                                {
                                                    //findes ikke i listen (skal oprettes som ny)

                                                    _new_location_line = new inven_sum.invensum();
                                                    // id 0 marks the row as new, so the save loop
                                                    // inserts it instead of updating it.
                                                    _new_location_line.id = 0;
                                                    // Company, item number and location are set here
                                                    // because no stored row supplies them.
                                                    _new_location_line.Company = GlobalVar.ActiveId;
                                                    _new_location_line.item_number = _row_VareNr;
                                                    _new_location_line.location_id = _this_location_id;

                                                    _new_location_line.delivered = _invRow["delivered"] != DBNull.Value ? (decimal)_invRow["delivered"] : 0.00M;
                                                    _new_location_line.delivered_value = _stdKost * _new_location_line.delivered;

                                                    _new_location_line.inventory = _invRow["inventory"] != DBNull.Value ? (decimal)_invRow["inventory"] : 0.00M;
                                                    _new_location_line.inventory_value = _stdKost * _new_location_line.inventory;

                                                    _new_location_line.ordered = _invRow["ordered"] != DBNull.Value ? (decimal)_invRow["ordered"] : 0.00M;
                                                    _new_location_line.purch_line = _invRow["purch_line"] != DBNull.Value ? (decimal)_invRow["purch_line"] : 0.00M;
                                                    _new_location_line.received = _invRow["received"] != DBNull.Value ? (decimal)_invRow["received"] : 0.00M;
                                                    _new_location_line.received_value = _stdKost * _new_location_line.received;

                                                    _new_location_line.reserved = _invRow["reserved"] != DBNull.Value ? (decimal)_invRow["reserved"] : 0.00M;
                                                    _new_location_line.sales_line = _invRow["sales_line"] != DBNull.Value ? (decimal)_invRow["sales_line"] : 0.00M;
                                                    _new_location_line.sales_project_line = _invRow["sales_project_line"] != DBNull.Value ? (decimal)_invRow["sales_project_line"] : 0.00M;
                                                    _new_location_line.sales_work_line = _invRow["sales_work_line"] != DBNull.Value ? (decimal)_invRow["sales_work_line"] : 0.00M;
                                                    _new_location_line.mps_line = _invRow["mps_line"] != DBNull.Value ? (decimal)_invRow["mps_line"] : 0.00M;
                                                    _new_location_line.mps_consumption = _invRow["mps_consumption"] != DBNull.Value ? (decimal)_invRow["mps_consumption"] : 0.00M;

                                                    _inventory = _inventory + (_new_location_line.inventory ?? 0.00M);
                                                    _delivered = _delivered + (_new_location_line.delivered ?? 0.00M);
                                                    _received = _received + (_new_location_line.received ?? 0.00M);
                                                    _sales_line = _sales_line + (_new_location_line.sales_line ?? 0.00M);
                                                    _purch_line = _purch_line + (_new_location_line.purch_line ?? 0.00M);
                                                    _reserved = _reserved + (_new_location_line.reserved ?? 0.00M);
                                                    _ordered = _ordered + (_new_location_line.ordered ?? 0.00M);
                                                    _sales_work_line = _sales_work_line + (_new_location_line.sales_work_line ?? 0.00M);
                                                    _sales_project_line = _sales_project_line + (_new_location_line.sales_project_line ?? 0.00M);
                                                    _inventory_value = _inventory_value + (_new_location_line.inventory_value ?? 0.00M);
                                                    _delivered_value = _delivered_value + (_new_location_line.delivered_value ?? 0.00M);
                                                    _received_value = _received_value + (_new_location_line.received_value ?? 0.00M);
                                                    _mps_line = _mps_line + (_new_location_line.mps_line ?? 0.00M);
                                                    _mps_consumption = _mps_consumption + (_new_location_line.mps_consumption ?? 0.00M);

                                                    // A new row gets a creation stamp but no
                                                    // modification stamp, and its coverage_type,
                                                    // minimum, maximum and period start at zero.
                                                    _new_location_line.m_date = null;
                                                    _new_location_line.m_by = null;
                                                    _new_location_line.coverage_type = 0;
                                                    _new_location_line.c_by = GlobalVar._CurrentMedarbejderId;
                                                    _new_location_line.c_date = DateTime.Today;
                                                    _new_location_line.maximum = 0.00M;
                                                    _new_location_line.minimum = 0.00M;
                                                    _new_location_line.period = 0;

                                                    _invenSumnew.Add(_new_location_line);
                                                }
                                            }
                                            else
                                            {

                                                // The item has no stored rows, so the object created
                                                // above for this row is filled as a new row, with
                                                // the same defaults as an unmatched location.
                                                _new_location_line.id = 0;
                                                _new_location_line.Company = GlobalVar.ActiveId;
                                                _new_location_line.item_number = _row_VareNr;
                                                _new_location_line.location_id = _this_location_id;

                                                _new_location_line.delivered = _invRow["delivered"] != DBNull.Value ? (decimal)_invRow["delivered"] : 0.00M;
                                                _new_location_line.delivered_value = _stdKost * _new_location_line.delivered;

                                                _new_location_line.inventory = _invRow["inventory"] != DBNull.Value ? (decimal)_invRow["inventory"] : 0.00M;
                                                _new_location_line.inventory_value = _stdKost * _new_location_line.inventory;

                                                _new_location_line.ordered = _invRow["ordered"] != DBNull.Value ? (decimal)_invRow["ordered"] : 0.00M;
                                                _new_location_line.purch_line = _invRow["purch_line"] != DBNull.Value ? (decimal)_invRow["purch_line"] : 0.00M;
                                                _new_location_line.received = _invRow["received"] != DBNull.Value ? (decimal)_invRow["received"] : 0.00M;
                                                _new_location_line.received_value = _stdKost * _new_location_line.received;

                                                _new_location_line.reserved = _invRow["reserved"] != DBNull.Value ? (decimal)_invRow["reserved"] : 0.00M;
                                                _new_location_line.sales_line = _invRow["sales_line"] != DBNull.Value ? (decimal)_invRow["sales_line"] : 0.00M;
                                                _new_location_line.sales_project_line = _invRow["sales_project_line"] != DBNull.Value ? (decimal)_invRow["sales_project_line"] : 0.00M;
                                                _new_location_line.sales_work_line = _invRow["sales_work_line"] != DBNull.Value ? (decimal)_invRow["sales_work_line"] : 0.00M;
                                                _new_location_line.mps_line = _invRow["mps_line"] != DBNull.Value ? (decimal)_invRow["mps_line"] : 0.00M;
                                                _new_location_line.mps_consumption = _invRow["mps_consumption"] != DBNull.Value ? (decimal)_invRow["mps_consumption"] : 0.00M;

                                                _inventory = _inventory + (_new_location_line.inventory ?? 0.00M);
                                                _delivered = _delivered + (_new_location_line.delivered ?? 0.00M);
                                                _received = _received + (_new_location_line.received ?? 0.00M);
                                                _sales_line = _sales_line + (_new_location_line.sales_line ?? 0.00M);
                                                _purch_line = _purch_line + (_new_location_line.purch_line ?? 0.00M);
                                                _reserved = _reserved + (_new_location_line.reserved ?? 0.00M);
                                                _ordered = _ordered + (_new_location_line.ordered ?? 0.00M);
                                                _sales_work_line = _sales_work_line + (_new_location_line.sales_work_line ?? 0.00M);
                                                _sales_project_line = _sales_project_line + (_new_location_line.sales_project_line ?? 0.00M);
                                                _inventory_value = _inventory_value + (_new_location_line.inventory_value ?? 0.00M);
                                                _delivered_value = _delivered_value + (_new_location_line.delivered_value ?? 0.00M);
                                                _received_value = _received_value + (_new_location_line.received_value ?? 0.00M);
                                                _mps_line = _mps_line + (_new_location_line.mps_line ?? 0.00M);
                                                _mps_consumption = _mps_consumption + (_new_location_line.mps_consumption ?? 0.00M);

                                                _new_location_line.m_date = null;
                                                _new_location_line.m_by = null;
                                                _new_location_line.coverage_type = 0;
                                                _new_location_line.c_by = GlobalVar._CurrentMedarbejderId;
                                                _new_location_line.c_date = DateTime.Today;
                                                _new_location_line.maximum = 0.00M;
                                                _new_location_line.minimum = 0.00M;
                                                _new_location_line.period = 0;

                                                _invenSumnew.Add(_new_location_line);

                                            }
                                        }

                                        // One total per item, built after all its locations have
                                        // been summed. rowIndex ties it to the cached row and id
                                        // to the record written by update_pruduct_inventory.
                                        inven_sum.product_update_from_sum new_prod_update_body = new inven_sum.product_update_from_sum();

                                        new_prod_update_body.rowIndex = rowindex;
                                        new_prod_update_body.id = _vareindex;
                                        new_prod_update_body.Company = GlobalVar.ActiveId;
                                        new_prod_update_body.item_number = _row_VareNr;
                                        new_prod_update_body.current_user_id = GlobalVar._CurrentMedarbejderId;
                                        new_prod_update_body.delivered = _delivered;
                                        new_prod_update_body.delivered_value = _delivered_value;
                                        new_prod_update_body.inventory = _inventory;
                                        new_prod_update_body.inventory_value = _inventory_value;
                                        new_prod_update_body.ordered = _ordered;
                                        new_prod_update_body.purch_line = _purch_line;
                                        new_prod_update_body.received = _received;
                                        new_prod_update_body.received_value = _received_value;
                                        new_prod_update_body.reserved = _reserved;
                                        new_prod_update_body.sales_line = _sales_line;
                                        new_prod_update_body.sales_project_line = _sales_project_line;
                                        new_prod_update_body.sales_work_line = _sales_work_line;
                                        new_prod_update_body.mps_line = _mps_line;
                                        new_prod_update_body.mps_consumption = _mps_consumption;

                                        product_update_list.Add(new_prod_update_body);
                                    }
                                    else
                                    {
                                        //findes ikke i transaktioner - skal derfor nulstilles

                                        decimal _inventory = 0.00M;
                                        // These totals stay zero, so this item's total and its
                                        // cached row are set to zero.
                                        decimal _delivered = 0.00M;
                                        decimal _received = 0.00M;
                                        decimal _sales_line = 0.00M;
                                        decimal _purch_line = 0.00M;
                                        decimal _reserved = 0.00M;
                                        decimal _ordered = 0.00M;
                                        decimal _sales_work_line = 0.00M;
                                        decimal _sales_project_line = 0.00M;
                                        decimal _inventory_value = 0.00M;
                                        decimal _delivered_value = 0.00M;
                                        decimal _received_value = 0.00M;
                                        decimal _mps_line = 0.00M;
                                        decimal _mps_consumption = 0.00M;

                                        DataTable _temp_invensum_item = new DataTable();
                                        // The item's stored location rows are reloaded so that
                                        // each can be zeroed. If there are none, only the zero
                                        // total is produced.
                                        _temp_invensum_item = db_inven_sum_func.get_inven_sum(GlobalVar.ActiveId, da, _row_VareNr);

                                        List<inven_sum.invensum> _reset_list = list_converter.create_inven_sum_to_list(_temp_invensum_item);

                                        if (_reset_list.Count() > 0)
                                        {
                                            foreach (inven_sum.invensum _new_inven_sum in _reset_list)
                                            {
                                                // Every quantity and value is set to zero and the
                                                // row is stamped as modified. Ids are kept, so rows
                                                // with an id above 0 are saved as updates.
                                                _new_inven_sum.delivered = 0.00M;
                                                _new_inven_sum.delivered_value = 0.00M;
                                                _new_inven_sum.inventory = 0.00M;
                                                _new_inven_sum.inventory_value = 0.00M;
                                                _new_inven_sum.ordered = 0.00M;
                                                _new_inven_sum.purch_line = 0.00M;
                                                _new_inven_sum.received = 0.00M;
                                                _new_inven_sum.received_value = 0.00M;
                                                _new_inven_sum.reserved = 0.00M;
                                                _new_inven_sum.sales_line = 0.00M;
                                                _new_inven_sum.sales_project_line = 0.00M;
                                                _new_inven_sum.sales_work_line = 0.00M;
                                                _new_inven_sum.mps_line = 0.00M;
                                                _new_inven_sum.mps_consumption = 0.00M;
                                                _new_inven_sum.m_date = DateTime.Today;
                                                _new_inven_sum.m_by = GlobalVar._CurrentMedarbejderId;
                                            }
                                        }
                                        _invenSumnew.AddRange(_reset_list);

                                        inven_sum.product_update_from_sum new_prod_update_body = new inven_sum.product_update_from_sum();

                                        new_prod_update_body.rowIndex = rowindex;
                                        new_prod_update_body.id = _vareindex;
                                        new_prod_update_body.Company = GlobalVar.ActiveId;
                                        new_prod_update_body.item_number = _row_VareNr;
                                        new_prod_update_body.current_user_id = GlobalVar._CurrentMedarbejderId;
                                        new_prod_update_body.delivered = _delivered;
                                        new_prod_update_body.delivered_value = _delivered_value;
                                        new_prod_update_body.inventory = _inventory;
                                        new_prod_update_body.inventory_value = _inventory_value;
                                        new_prod_update_body.ordered = _ordered;
                                        new_prod_update_body.purch_line = _purch_line;
                                        new_prod_update_body.received = _received;
                                        new_prod_update_body.received_value = _received_value;
                                        new_prod_update_body.reserved = _reserved;
                                        new_prod_update_body.sales_line = _sales_line;
                                        new_prod_update_body.sales_project_line = _sales_project_line;
                                        new_prod_update_body.sales_work_line = _sales_work_line;
                                        new_prod_update_body.mps_line = _mps_line;
                                        new_prod_update_body.mps_consumption = _mps_consumption;

                                        product_update_list.Add(new_prod_update_body);
                                    }
                                    // Despite its name, _hasError is a success flag: true means
                                    // the items were gathered without throwing. Once any item has
                                    // thrown, a later item that succeeds does not set it again.
                                    _hasError = !_itemFailed;
                                }
                                catch (Exception)
                                {
                                    // A failure in the lookup or summing for one item marks the
                                    // whole run as failed, so nothing collected is saved.
                                    _itemFailed = true;
                                    _hasError = false;
                                }
                            }
                        }
                    }
                }
            }

            // The save is skipped when any item failed or when no location and no item
            // entries were collected. In that case the method returns false and nothing is
            // written.
            if (_hasError)
            {
                if (_invenSumnew.Count() > 0 || product_update_list.Count() > 0)
                    _hasError = true;
                else
                    _hasError = false;
            }

            if (_showTime)
            {
                sw.Stop();
                ts = sw.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                   ts.Hours, ts.Minutes, ts.Seconds,
                   ts.Milliseconds / 10);

                // Shows the number of items that passed the Lagerkode check, the number of totals
                // built and the number of location rows gathered.
                MessageBox.Show("ANTAL VARE: " + _antal_behandlede_varer + "/" + product_update_list.Count() + " ANTAL LOKATIONER: " + _invenSumnew.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                sw.Start();
            }

            if (_hasError)
            {
                try
                {
                    // Tracking starts before the first write. The single commit after the second
                    // loop covers the writes of both loops.
                    Landaro.Utilities.SqlTracking.StartTracking();
                    // _hasError is cleared here so that only a loop that finishes without throwing
                    // sets it back to true.
                    _hasError = false;
                    _linjeNr = 0;

                    foreach (inven_sum.invensum data in _invenSumnew)
                    {
                        _linjeNr++;
                        // Progress shows the item number and the position of the row in
                        // _invenSumnew.
                        wait.settext1("Beholdninger - " + data.item_number + " [ Behandler Linje " + _linjeNr + "/" + _invenSumnew.Count() + "]..");
                        // Stored rows carry an id above 0 and are updated; new rows have id 0 and
                        // are inserted.
                        if (data.id > 0)
                            db_inven_sum_func.update_inven_sum(data);
                        else
                            db_inven_sum_func.create_inven_sum_new(data);
                    }
                    // Reached only when every location write returned without throwing, which lets
                    // the total pass run.
                    _hasError = true;
                }
                catch
                {
                    _hasError = false;
                    // Rolls back the location writes made so far. With _hasError false, the total
                    // pass and the commit are skipped, and the cached table has not been touched
                    // yet.
                    Landaro.Utilities.SqlTracking.RollBackTracking();
                 }
            }

            if (_showTime)
            {
                sw.Stop();
                ts = sw.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                   ts.Hours, ts.Minutes, ts.Seconds,
                   ts.Milliseconds / 10);

                MessageBox.Show("ANTAL VARE: " + _antal_behandlede_varer + "/" + product_update_list.Count() + " ANTAL LOKATIONER: " + _invenSumnew.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                sw.Start();
            }


            if (_hasError)
            {
                try
                {

                    // _hasError is cleared again so that it is true only if this loop and the
                    // commit both finish.
                    _hasError = false;
                    _linjeNr = 0;

                    foreach (inven_sum.product_update_from_sum product_update in product_update_list)
                    {
                        _linjeNr++;
                        wait.settext1("Beholdninger total - " + product_update.item_number + " [ Behandler Linje " + _linjeNr + "/" + product_update_list.Count() + "]..");
                        // A total whose item id is not above 0 is skipped for both the database
                        // and the cache.
                        if (product_update.id > 0)
                        {
                            // Writes the item's totals, then copies the same figures and a
                            // modification stamp into the cached row at rowIndex, so the in-memory
                            // table matches without a reload.
                            db_inven_sum_func.update_pruduct_inventory(product_update);
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["m_date"] = System.DateTime.Today;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["m_by"] = GlobalVar._CurrentMedarbejderId;

                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["inventory"] = product_update.inventory;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["reserved"] = product_update.reserved;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["ordered"] = product_update.ordered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["delivered"] = product_update.delivered;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["received"] = product_update.received;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["sales_line"] = product_update.sales_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["purch_line"] = product_update.purch_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["sales_work_line"] = product_update.sales_work_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["sales_project_line"] = product_update.sales_project_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["inventory_value"] = product_update.inventory_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["delivered_value"] = product_update.delivered_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["received_value"] = product_update.received_value;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["mps_line"] = product_update.mps_line;
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex]["mps_consumption"] = product_update.mps_consumption;
                        }
                    }
                    _hasError = true;
                    // The commit runs only after both loops finish, so the location rows and the
                    // totals become permanent together.
                    Landaro.Utilities.SqlTracking.CommitTransAction();
                    // The refreshed cached rows are accepted only after the commit, so the cached
                    // table holds no pending changes afterwards.
                    GlobalVar._dsStaticVare.AcceptChanges();

                    if (_showTime)
                    {
                        sw.Stop();
                        ts = sw.Elapsed;
                        elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                           ts.Hours, ts.Minutes, ts.Seconds,
                           ts.Milliseconds / 10);

                        MessageBox.Show("ANTAL VARE: " + _antal_behandlede_varer + " ANTAL LOKATIONER I LIST: " + _invenSumnew.Count() + " --- UPDATE INVEN SUM SLUT " + elapsedTime);
                    }
                }
                catch
                {
                    _hasError = false;
                    // Rolls back the writes of both passes; the cached rows already changed are
                    // undone in the loop below.
                    Landaro.Utilities.SqlTracking.RollBackTracking();
                    // Only the cached rows changed in this pass are restored to match the rolled
                    // back data.
                    foreach (inven_sum.product_update_from_sum product_update in product_update_list)
                    {
                        // RejectChanges returns a row to its last accepted values, which also
                        // drops any earlier edits on that row that were not yet accepted.
                        if (product_update.id > 0)
                            GlobalVar._dsStaticVare.Tables["Vare"].Rows[product_update.rowIndex].RejectChanges();
                    }
                }
            }
            // Closes and disposes the wait form once the writes are finished or rolled back.
            wait.CloseWaitForm(10);
            wait.Dispose();

            // True only when the gathering, both write passes and the commit all succeeded; false
            // when nothing qualified, any item threw, or either write pass failed.
            return _hasError;
        }
    }
}
