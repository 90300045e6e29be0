/*
 * Turns one order line, in the module its caller names, into a single inventory transaction row
 * and keeps the inventory totals in step with it. The main method reads the line's current values,
 * and for a line that already existed also its original values, picking columns and signs by a
 * module number from 0 to 3. Then, depending on whether the passed transaction table holds one row
 * or none, it overwrites, deletes or inserts that row through DbFunctionsAll. It then reruns
 * inven_sum_update_from_inven_transactions_TA for each affected item and location, each run
 * bracketed by StartTracking, CommitTransAction and RollBackTracking. The caller's identification
 * id travels in and out by ref and ends as the row's id or 0. The remaining members pass calls on
 * to number-series, journal, year-end and cash-journal routines in GlobalFunctions,
 * Landaro.Functions.BookingFuncs and DBKassekladde.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ToolLib;
using Landaro.DAL;
using Landaro.Parameters;
using Landaro.Utilities;
using Landaro.Functions;

namespace Landaro.BusinessLogic
{
    public partial class BookingFuncs
    {
        /// <summary>
        /// Returns true when the transaction table held exactly one row or none, and false for any
        /// other row count, in which case nothing is read back, written or recalculated.
        /// _dt_inven_transact is expected to hold the line's existing inventory transaction, if
        /// any. _from_module selects which columns are read and how signs are applied; a value
        /// other than 0 to 3 reads nothing, so the item number stays empty and the line is treated
        /// as not stocked. On insert _identification_id receives a fresh id, when nothing stays
        /// booked it becomes 0, and on update it is written to the row unchanged.
        /// </summary>
        public static bool inven_transactions_from_order_lines_TA(DataRow _dr_fak_tmp, DataTable _dt_inven_transact, bool _is_sales_line_row_added,
                                                                   order_processing _this_order_processing, decimal _bundrabatPct, ref long _identification_id,
                                                                   string _account, string _account_name, Int32 _from_module, string _valuta, decimal _kurs,
                                                                   Int32 _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            #region MyRegion

            bool _iswatch = false;
            System.Diagnostics.Stopwatch _w = new System.Diagnostics.Stopwatch();
            TimeSpan _ws;
            string _wtime = "";
            if (_iswatch)
            {
                _w.Stop(); _ws = _w.Elapsed; _wtime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    _ws.Hours, _ws.Minutes, _ws.Seconds, _ws.Milliseconds / 10);
                MessageBox.Show("START " + _wtime); _w.Start();
            }

            // The method's result; only the one-row and zero-row branches set it.
            bool is_handled = false;
            // Most values come in pairs: the plain name holds the line's Current version and the
            // _old name its Original version. Keeping both lets the code recalculate the totals of
            // an old item and location when the line moved away from them.
            int linie_types = 0, linie_types_old = 0;
            // costprice_rv holds the cost price converted by the exchange rate, as the module 0
            // branches compute it; the other amounts hold line totals, VAT and discount as read
            // from the order line.
            decimal amounts = 0.00M, amounts_old = 0.00M, fak_amounts = 0.00M, fak_amounts_old = 0.00M, costprice = 0.00M, costprice_old = 0.00M, costprice_rv = 0.00M, costprice_rv_old = 0.00M;
            int locationids = 0, locationids_old = 0;
            decimal prices = 0.00M, prices_old = 0.00M, pricesrv = 0.00M, pricesrv_old = 0.00M, totalamts = 0.00M, totalamts_old = 0.00M, totalamtsrv = 0.00M,
                    totalamtsrv_old = 0.00M, vatamts = 0.00M, vatamts_old = 0.00M, vatamtsrv = 0.00M, vatamtsrv_old = 0.00M, linediscount = 0.00M, linediscount_old = 0.00M;
            string item_number = "", item_number_old = "";
            string dim = "", dim_old = "";
            Int32 annex_no = 0, annex_no_old = 0, lagerkode = 0, lagerkode_old = 0;
            // lcode decides at the end whether the line is booked in inventory at all: only
            // Lagerfort and Lagerfort_ikke_pristillæg are; every other code leads to no row or to
            // deletion of the existing one.
            Lagerkoder lcode = Lagerkoder.Andre, lcode_old = Lagerkoder.Andre;

            #endregion

            #region MyRegion

            // Module 0: the quantity is taken net of FakAntal and the cost price is converted by
            // the exchange rate; the branches for modules 1 to 3 do neither.
            if (_from_module == 0)
            {
                // A row in the Added state has no Original version, and reading
                // DataRowVersion.Original from it throws, so this branch reads only Current values
                // and clears every _old value. The empty item_number_old it leaves later stops any
                // recalculation of an old item.
                if (_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    linie_types_old = 0;
                    amounts_old = 0.00M;
                    fak_amounts_old = 0.00M;
                    costprice_old = 0.00M;
                    locationids_old = 0;
                    prices_old = 0.00M;
                    pricesrv_old = 0.00M;
                    totalamts_old = 0.00M;
                    totalamtsrv_old = 0.00M;
                    vatamts_old = 0.00M;
                    vatamtsrv_old = 0.00M;
                    linediscount_old = 0.00M;
                    item_number_old = "";
                    lagerkode_old = 0;
                    lcode_old = Lagerkoder.Andre;
                    dim_old = "";
                    costprice_rv_old = 0.00M;

                    annex_no = 0;
                    // TryParse sets annex_no to 0 when BilagsNr is empty or not a number, so a bad
                    // value quietly becomes document number 0 in the posting text.
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    // ToString on a DBNull cell gives an empty string, so a line without VareNr
                    // ends with an empty item number and is not booked.
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    fak_amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["FakAntal", DataRowVersion.Current].ToString(), out fak_amounts);
                    // The booked quantity is what is left after the part already invoiced: Antal
                    // 10 with FakAntal 4 gives 6, and FakAntal 0 leaves Antal as read. A FakAntal
                    // larger than Antal gives a negative quantity, which flips the line type
                    // later.
                    if (fak_amounts != 0.00M) amounts -= fak_amounts;
                    costprice = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out costprice);
                    // Only a line in a currency other than the active standard one is converted.
                    // Example: cost price 100 with _kurs 20000 gives 100 / (20000 / 10000) = 100 /
                    // 2 = 50. When _kurs or the cost price is zero or below, costprice_rv keeps
                    // its initial 0.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && costprice > 0.00M) costprice_rv = costprice / (_kurs / 10000M);
                    }
                    else
                    {
                        // In the standard currency the converted and unconverted cost prices are
                        // the same number, so later products with either give equal amounts.
                        costprice_rv = costprice;
                    }
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    // The -1 preset does not survive a failed parse: TryParse sets locationids to
                    // 0, which the next line turns into inventory_settings.default_location, as it
                    // does any negative location.
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = 0.00M;
                    // PrisRV, IaltRV and MomsRV are read from their own columns here; modules 1
                    // and 2 derive these values from the base columns instead.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out pricesrv);
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out totalamtsrv);
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vatamtsrv);
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    // A failed parse leaves lagerkode at 0, not -1. The cast accepts any integer,
                    // so the booking test later compares against the raw code as read.
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    // Dim is read with ToString, so a missing dimension becomes an empty string in
                    // the transaction.
                    dim = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
                else if (!_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out annex_no_old);

                    item_number_old = "";
                    item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    amounts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out amounts_old);
                    fak_amounts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["FakAntal", DataRowVersion.Original].ToString(), out fak_amounts_old);
                    // The original quantity is netted of the original FakAntal in the same way as
                    // the current one: Antal 8 with FakAntal 3 gives 5.
                    if (fak_amounts_old != 0.00M) amounts_old -= fak_amounts_old;
                    costprice_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out costprice_old);
                    // The original cost price is converted with the same _kurs as the current one,
                    // since only one rate is passed in.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && costprice_old > 0.00M) costprice_rv_old = costprice_old / (_kurs / 10000M);
                    }
                    else
                    {
                        costprice_rv_old = costprice_old;
                    }
                    linie_types_old = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out linie_types_old);
                    locationids_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out locationids_old);
                    // An original location that is missing or zero also falls back to the default
                    // location, so old and new locations compare equal when both were empty.
                    if (locationids_old <= 0) locationids_old = inventory_settings.default_location;
                    prices_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out prices_old);
                    pricesrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out pricesrv_old);
                    totalamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out totalamts_old);
                    totalamtsrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out totalamtsrv_old);
                    vatamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vatamts_old);
                    vatamtsrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out vatamtsrv_old);
                    linediscount_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out linediscount_old);
                    lcode_old = Lagerkoder.Andre;
                    lagerkode_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out lagerkode_old);
                    lcode_old = (Lagerkoder)lagerkode_old;
                    // The original dimension is read for symmetry with the other _old values.
                    dim_old = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    // The current values are read exactly as in the added-row branch, including
                    // the FakAntal netting and the cost price conversion.
                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    fak_amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["FakAntal", DataRowVersion.Current].ToString(), out fak_amounts);
                    if (fak_amounts != 0.00M) amounts -= fak_amounts;
                    costprice = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out costprice);
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && costprice > 0.00M) costprice_rv = costprice / (_kurs / 10000M);
                    }
                    else
                    {
                        costprice_rv = costprice;
                    }
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out pricesrv);
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out totalamtsrv);
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vatamtsrv);
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    dim = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
            }
            else if (_from_module == 1)
            {
                if (_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    linie_types_old = 0;
                    amounts_old = 0.00M;
                    costprice_old = 0.00M;
                    locationids_old = 0;
                    prices_old = 0.00M;
                    pricesrv_old = 0.00M;
                    totalamts_old = 0.00M;
                    totalamtsrv_old = 0.00M;
                    vatamts_old = 0.00M;
                    vatamtsrv_old = 0.00M;
                    linediscount_old = 0.00M;
                    item_number_old = "";
                    lagerkode_old = 0;
                    lcode_old = Lagerkoder.Andre;
                    dim_old = "";

                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    costprice = 0.00M;
                    // The cost price comes from Pris here, not from VareKøbsPris as in modules 0,
                    // 2 and 3.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out costprice);
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    // pricesrv, totalamtsrv and vatamtsrv copy prices, totalamts and vatamts, so
                    // both currency variants written later carry the same numbers for a module 1
                    // line.
                    pricesrv = prices;
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = totalamts;
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = vatamts;
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    dim = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
                else if (!_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out annex_no_old);

                    item_number_old = "";
                    item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    amounts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out amounts_old);
                    costprice_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out costprice_old);
                    linie_types_old = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out linie_types_old);
                    locationids_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out locationids_old);
                    if (locationids_old <= 0) locationids_old = inventory_settings.default_location;
                    prices_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out prices_old);
                    // As for the current values, each original RV value is a copy of its base
                    // value.
                    pricesrv_old = prices_old;
                    totalamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out totalamts_old);
                    totalamtsrv_old = totalamts_old;
                    vatamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vatamts_old);
                    vatamtsrv_old = vatamts_old;
                    linediscount_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out linediscount_old);
                    lcode_old = Lagerkoder.Andre;
                    lagerkode_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out lagerkode_old);
                    lcode_old = (Lagerkoder)lagerkode_old;
                    dim_old = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    costprice = 0.00M;
                    // The current cost price is again read from Pris, matching the added branch.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out costprice);
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = prices;
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = totalamts;
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = vatamts;
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    dim = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
            }
            else if (_from_module == 2)
            {
                if (_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    linie_types_old = 0;
                    amounts_old = 0.00M;
                    costprice_old = 0.00M;
                    locationids_old = 0;
                    prices_old = 0.00M;
                    pricesrv_old = 0.00M;
                    totalamts_old = 0.00M;
                    totalamtsrv_old = 0.00M;
                    vatamts_old = 0.00M;
                    vatamtsrv_old = 0.00M;
                    linediscount_old = 0.00M;
                    item_number_old = "";
                    lagerkode_old = 0;
                    lcode_old = Lagerkoder.Andre;
                    dim_old = "";

                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    costprice = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out costprice);
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = 0.00M;
                    // Parsing Pris again rather than a PrisRV column makes pricesrv equal prices;
                    // Ialt and Moms are handled the same way.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out pricesrv);
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamtsrv);
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamtsrv);
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    dim = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
                else if (!_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out annex_no_old);

                    item_number_old = "";
                    item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    amounts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out amounts_old);
                    costprice_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out costprice_old);
                    linie_types_old = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out linie_types_old);
                    locationids_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out locationids_old);
                    if (locationids_old <= 0) locationids_old = inventory_settings.default_location;
                    prices_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out prices_old);
                    pricesrv_old = 0.00M;
                    // The original RV values equal their base values as well, parsed from the same
                    // Original cells.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out pricesrv_old);
                    totalamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out totalamts_old);
                    totalamtsrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out totalamtsrv_old);
                    vatamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vatamts_old);
                    vatamtsrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vatamtsrv_old);
                    linediscount_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out linediscount_old);
                    lcode_old = Lagerkoder.Andre;
                    lagerkode_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out lagerkode_old);
                    lcode_old = (Lagerkoder)lagerkode_old;
                    dim_old = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    costprice = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out costprice);
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out pricesrv);
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamtsrv);
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamtsrv);
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    dim = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
            }
            else if (_from_module == 3)
            {
                if (_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    linie_types_old = 0;
                    amounts_old = 0.00M;
                    costprice_old = 0.00M;
                    locationids_old = 0;
                    prices_old = 0.00M;
                    pricesrv_old = 0.00M;
                    totalamts_old = 0.00M;
                    totalamtsrv_old = 0.00M;
                    vatamts_old = 0.00M;
                    vatamtsrv_old = 0.00M;
                    linediscount_old = 0.00M;
                    item_number_old = "";
                    lagerkode_old = 0;
                    lcode_old = Lagerkoder.Andre;
                    dim_old = "";

                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    costprice = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out costprice);
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out pricesrv);
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out totalamtsrv);
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vatamtsrv);
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    // The transaction's dimension is empty for every module 3 line.
                    dim = "";
                }
                else if (!_is_sales_line_row_added)
                {
                    annex_no_old = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out annex_no_old);

                    item_number_old = "";
                    item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    amounts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out amounts_old);
                    costprice_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out costprice_old);
                    linie_types_old = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out linie_types_old);
                    locationids_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out locationids_old);
                    if (locationids_old <= 0) locationids_old = inventory_settings.default_location;
                    prices_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out prices_old);
                    pricesrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out pricesrv_old);
                    totalamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out totalamts_old);
                    totalamtsrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out totalamtsrv_old);
                    vatamts_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vatamts_old);
                    vatamtsrv_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out vatamtsrv_old);
                    linediscount_old = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out linediscount_old);
                    lcode_old = Lagerkoder.Andre;
                    lagerkode_old = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out lagerkode_old);
                    lcode_old = (Lagerkoder)lagerkode_old;
                    // The original dimension is also empty, so module 3 never carries a dimension
                    // in either version.
                    dim_old = "";

                    annex_no = 0;
                    Int32.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out annex_no);

                    item_number = "";
                    item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    amounts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out amounts);
                    costprice = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out costprice);
                    linie_types = 0;
                    Int32.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out linie_types);
                    locationids = -1;
                    Int32.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out locationids);
                    if (locationids <= 0) locationids = inventory_settings.default_location;
                    prices = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out prices);
                    pricesrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out pricesrv);
                    totalamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out totalamts);
                    totalamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out totalamtsrv);
                    vatamts = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vatamts);
                    vatamtsrv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vatamtsrv);
                    linediscount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out linediscount);
                    lcode = Lagerkoder.Andre;
                    lagerkode = -1;
                    Int32.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out lagerkode);
                    lcode = (Lagerkoder)lagerkode;
                    dim = "";
                }
            }
            #endregion

            #region MyRegion

            if (_iswatch)
            {
                _w.Stop(); _ws = _w.Elapsed; _wtime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    _ws.Hours, _ws.Minutes, _ws.Seconds, _ws.Milliseconds / 10);
                MessageBox.Show("#1 " + _wtime); _w.Start();
            }

            if (_iswatch)
            {
                _w.Stop(); _ws = _w.Elapsed; _wtime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    _ws.Hours, _ws.Minutes, _ws.Seconds, _ws.Milliseconds / 10);
                MessageBox.Show("#2 " + _wtime); _w.Start();
            }

            #endregion

            #region UPDATE

            // Exactly one existing transaction row: it is overwritten when the line is still a
            // stocked item and deleted otherwise. A table with two or more rows matches neither
            // this branch nor the insert branch, so the method returns false without writing.
            if (_dt_inven_transact.Rows.Count == 1)
            {
                // Records whether the row was written; it selects between deleting with a
                // recalculation of the old item and recalculating the new one.
                bool booked_in_inventory = false;

                // A line is booked only when it names an item and its stock code is Lagerfort or
                // Lagerfort_ikke_pristillæg; any other code sends the existing row to deletion.
                if (item_number != "" &&
                    ((lcode == Lagerkoder.Lagerfort) || (lcode == Lagerkoder.Lagerfort_ikke_pristillæg)))
                {
                    // Chosen per module and, for modules 0 and 1, by whether
                    // _this_order_processing is order_processing.Ordre; it heads the posting text.
                    string inven_doctype_description = "";
                    if (_from_module == 0) // ORDREMODUL FAKTURA Debit
                    {
                        inven_doctype_description = _this_order_processing == order_processing.Ordre ?
                                                            SystemEnums.GetDescription(Inven_trans_line_status.ORDER_OUT) :
                                                            SystemEnums.GetDescription(Inven_trans_line_status.INVOICE_OUT);
                    }
                    else if (_from_module == 1) // ORDREMODUL FAKTURA CREDIT
                    {
                        inven_doctype_description = _this_order_processing == order_processing.Ordre ?
                                                            SystemEnums.GetDescription(Inven_trans_line_status.ORDER_IN) :
                                                            SystemEnums.GetDescription(Inven_trans_line_status.INVOICE_IN);
                    }
                    else if (_from_module == 2) // KØBSORDREMODUL
                    {
                        inven_doctype_description = SystemEnums.GetDescription(Inven_trans_line_status.ORDER_IN_PURCHASE);
                    }
                    else if (_from_module == 3) // PROJEKT INTERN FAKTURA Debit
                    {
                        inven_doctype_description = SystemEnums.GetDescription(Inven_trans_line_status.INVOICE_OUT_PROJECT_INTERN);
                    }

                    // Only row 0 is touched. The columns set here are overwritten in place, while
                    // columns this branch does not set, such as c_date, c_by, serial_number and
                    // batch_number, keep the values the row already has.
                    _dt_inven_transact.Rows[0]["Company"] = GlobalVar.ActiveId;
                    _dt_inven_transact.Rows[0]["trans_date"] = DateTime.Today;
                    _dt_inven_transact.Rows[0]["item_number"] = item_number;
                    // Falls back to the description of _this_order_processing when no document
                    // type description was found. Example: annex_no 1234 gives a posting text
                    // ending in (B:1234).
                    if (inven_doctype_description == "")
                    {
                        _dt_inven_transact.Rows[0]["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + annex_no.ToString() + ")";
                    }
                    else if (inven_doctype_description != "")
                    {
                        _dt_inven_transact.Rows[0]["posting_text"] = inven_doctype_description + " (B:" + annex_no.ToString() + ")";
                    }
                    _dt_inven_transact.Rows[0]["location_id"] = locationids;
                    // The line type follows the sign of the quantity. In modules 0, 2 and 3 a
                    // positive quantity gives 0 and zero or a negative one gives 1; module 1
                    // inverts this. Example: 6 gives 0 in module 0 and 1 in module 1.
                    if (_from_module == 0) // ORDREMODUL FAKTURA Debit
                    {
                        _dt_inven_transact.Rows[0]["line_type"] = amounts > 0 ? 0 : 1;
                        // Module 0 writes status 5 for an order and 3 otherwise; module 1 uses 6
                        // and 4, module 2 always 7 and module 3 always 8.
                        _dt_inven_transact.Rows[0]["line_status"] = _this_order_processing == order_processing.Ordre ? 5 : 3;
                    }
                    else if (_from_module == 1) // ORDREMODUL FAKTURA CREDIT
                    {
                        _dt_inven_transact.Rows[0]["line_type"] = amounts > 0 ? 1 : 0;
                        _dt_inven_transact.Rows[0]["line_status"] = _this_order_processing == order_processing.Ordre ? 6 : 4;
                    }
                    else if (_from_module == 2) // KØBSORDREMODUL
                    {
                        _dt_inven_transact.Rows[0]["line_type"] = amounts > 0 ? 0 : 1;
                        _dt_inven_transact.Rows[0]["line_status"] = 7;
                    }
                    else if (_from_module == 3) // PROJEKT INTERN FAKTURA Debit
                    {
                        _dt_inven_transact.Rows[0]["line_type"] = amounts > 0 ? 0 : 1;
                        _dt_inven_transact.Rows[0]["line_status"] = 8;
                    }
                    _dt_inven_transact.Rows[0]["annex_no"] = annex_no;
                    // An empty _valuta falls back to the active standard currency, and a rate of
                    // zero or below falls back to 10000. With the division by 10000 used in the
                    // cost conversion, 10000 corresponds to a factor of 1.
                    _dt_inven_transact.Rows[0]["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    _dt_inven_transact.Rows[0]["exchange_rate"] = _kurs > 0.00M ? _kurs : 10000M;
                    // Modules 0, 2 and 3 store the quantity negated and module 1 stores it as
                    // read. A net quantity of 6 becomes -6 for a module 0 line and 6 for a module
                    // 1 line.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dt_inven_transact.Rows[0]["quantity"] = amounts * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_inven_transact.Rows[0]["quantity"] = amounts;
                    }
                    _dt_inven_transact.Rows[0]["dimension"] = dim;
                    _dt_inven_transact.Rows[0]["closed"] = false;
                    // The converted value costprice_rv is stored as the cost price.
                    _dt_inven_transact.Rows[0]["cost_price"] = costprice_rv;
                    // Module 0 derives the totals from quantity and cost price rather than from
                    // the line's Ialt. With 6 units, costprice_rv 50 and cost price 100,
                    // amount_total is -(6 × 50) = -300 and amount_total_rv is -(6 × 100) = -600.
                    if (_from_module == 0) // ORDREMODUL FAKTURA Debit
                    {
                        _dt_inven_transact.Rows[0]["sales_price"] = prices;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = pricesrv;
                        _dt_inven_transact.Rows[0]["amount_total"] = (amounts * costprice_rv) * -1;
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = (amounts * costprice) * -1;
                        _dt_inven_transact.Rows[0]["vat_amount"] = vatamtsrv * -1;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = vatamts * -1;
                    }
                    else if (_from_module == 1) // ORDREMODUL FAKTURA CREDIT
                    {
                        _dt_inven_transact.Rows[0]["sales_price"] = prices;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = pricesrv;
                        _dt_inven_transact.Rows[0]["amount_total"] = totalamts;
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = totalamtsrv;
                        _dt_inven_transact.Rows[0]["vat_amount"] = vatamts;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = vatamtsrv;
                    }
                    else if (_from_module == 2 || _from_module == 3) // KØBSORDREMODUL + PROJEKT INTERN FAKTURA Debit
                    {
                        _dt_inven_transact.Rows[0]["sales_price"] = prices;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = pricesrv;
                        _dt_inven_transact.Rows[0]["amount_total"] = totalamtsrv * -1;
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = totalamts * -1;
                        _dt_inven_transact.Rows[0]["vat_amount"] = vatamtsrv * -1;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = vatamts * -1;
                    }
                    // The VAT code is the active standard code for every line and is not read from
                    // the order line; the _tax_code argument goes to tax_code separately.
                    _dt_inven_transact.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dt_inven_transact.Rows[0]["line_discount"] = linediscount;
                    // The line's own RabatPct and the caller's _bundrabatPct are stored side by
                    // side, unchanged and uncombined.
                    _dt_inven_transact.Rows[0]["bottom_discount"] = _bundrabatPct;
                    _dt_inven_transact.Rows[0]["account"] = _account;
                    _dt_inven_transact.Rows[0]["account_name"] = _account_name;
                    // line_action is 1 only for module 1 and 0 for modules 0, 2 and 3, in step
                    // with the quantity sign.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dt_inven_transact.Rows[0]["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_inven_transact.Rows[0]["line_action"] = 1;
                    }
                    _dt_inven_transact.Rows[0]["trans_akt"] = 0;
                    // The update keeps the caller's identification id; only the insert and the
                    // unbooked paths change it.
                    _dt_inven_transact.Rows[0]["identification_id"] = _identification_id;
                    // Only the modification stamp is refreshed; the creation stamp stays as
                    // stored.
                    _dt_inven_transact.Rows[0]["m_date"] = DateTime.Now;
                    _dt_inven_transact.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    _dt_inven_transact.Rows[0]["tax_code"] = _tax_code;

                    // AcceptChanges marks the edited row Unchanged, so nothing is left pending in
                    // the table for a DataAdapter. The write itself is done by
                    // DbFunctionsAll.DoUpdate_WOC for row index 0 on cn.
                    _dt_inven_transact.AcceptChanges();

                    int _r = DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cn);

                    booked_in_inventory = true;
                }

                // The line is no longer a stocked item, so the existing transaction row is removed
                // and the caller's id is reset to 0.
                if (!booked_in_inventory)
                {
                    int _r = DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", cn);
                    _identification_id = 0;

                    // The old item's totals still count the record that was just deleted, so they
                    // are recalculated at the old location, whether or not the item number changed.
                    if (item_number_old != "")
                    {
                        // StartTracking, CommitTransAction and RollBackTracking bracket each
                        // recalculation. The catch rolls back and does not rethrow, so a failed
                        // recalculation still lets the method return true. For a line that was
                        // just added item_number_old is empty, so no recalculation runs after the
                        // delete.
                        StartTracking();
                        try
                        {
                            inven_sum_update_from_inven_transactions_TA(item_number_old, locationids_old, da, cn);

                            CommitTransAction();
                        }
                        catch { RollBackTracking(); }
                    }
                }
                else
                {
                    StartTracking();
                    try
                    {
                        // The new item and location are recalculated first, in their own tracking
                        // transaction, so the row just written counts in their totals.
                        inven_sum_update_from_inven_transactions_TA(item_number, locationids, da, cn);

                        CommitTransAction();
                    }
                    catch { RollBackTracking(); }

                    // Both the new and the old item are recalculated when the item or location
                    // changed, because the one record moved from one to the other. Each recalculation
                    // runs in its own tracked transaction, so a failure in one does not undo the
                    // other.
                    if ((item_number != item_number_old || locationids != locationids_old) && item_number_old != "")
                    {
                        StartTracking();
                        try
                        {
                            // Example: a line moved from location 2 to 5 on the same item
                            // recalculates the item at 5 first and at 2 here. An unchanged item
                            // and location skips this second pass.
                            inven_sum_update_from_inven_transactions_TA(item_number_old, locationids_old, da, cn);

                            CommitTransAction();
                        }
                        catch { RollBackTracking(); }
                    }
                }

                // Set after the recalculations, whose failures are caught, so the one-row branch
                // reports handled whether the row was updated or deleted.
                is_handled = true;
            }
            else if (_dt_inven_transact.Rows.Count == 0)
            {
            #endregion

            #region INSERT

                // No transaction row exists yet for the line. A stocked item gets a new row;
                // otherwise nothing is written and only the id is reset.
                bool booked_in_inventory = false;

                if (item_number != "" &&
                    ((lcode == Lagerkoder.Lagerfort) || (lcode == Lagerkoder.Lagerfort_ikke_pristillæg)))
                {
                    // A fresh id is drawn before the row is built, stored in identification_id and
                    // returned through the ref parameter; a line that is not booked draws none.
                    _identification_id = GlobalFunctions.Get_Next_identification_id();
                    string inven_doctype_description = "";
                    if (_from_module == 0) // ORDREMODUL FAKTURA Debit
                    {
                        inven_doctype_description = _this_order_processing == order_processing.Ordre ?
                                                            SystemEnums.GetDescription(Inven_trans_line_status.ORDER_OUT) :
                                                            SystemEnums.GetDescription(Inven_trans_line_status.INVOICE_OUT);
                    }
                    else if (_from_module == 1) // ORDREMODUL FAKTURA CREDIT
                    {
                        inven_doctype_description = _this_order_processing == order_processing.Ordre ?
                                                            SystemEnums.GetDescription(Inven_trans_line_status.ORDER_IN) :
                                                            SystemEnums.GetDescription(Inven_trans_line_status.INVOICE_IN);
                    }
                    else if (_from_module == 2) // KØBSORDREMODUL
                    {
                        inven_doctype_description = SystemEnums.GetDescription(Inven_trans_line_status.ORDER_IN_PURCHASE);
                    }
                    else if (_from_module == 3) // PROJEKT INTERN FAKTURA Debit
                    {
                        inven_doctype_description = SystemEnums.GetDescription(Inven_trans_line_status.INVOICE_OUT_PROJECT_INTERN);
                    }

                    // NewRow gives a detached row with the table's columns; it joins the table
                    // only at Rows.Add, after every column is set.
                    DataRow _dr = _dt_inven_transact.NewRow();
                    _dr["Company"] = GlobalVar.ActiveId;
                    _dr["trans_date"] = DateTime.Today;
                    _dr["item_number"] = item_number;
                    // The posting text follows the same rule as in the update: the document type
                    // description, or the order processing description when that is empty,
                    // followed by (B:annex_no).
                    if (inven_doctype_description == "")
                    {
                        _dr["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + annex_no.ToString() + ")";
                    }
                    else if (inven_doctype_description != "")
                    {
                        _dr["posting_text"] = inven_doctype_description + " (B:" + annex_no.ToString() + ")";
                    }
                    _dr["location_id"] = locationids;
                    if (_from_module == 0) // ORDREMODUL FAKTURA Debit
                    {
                        _dr["line_type"] = amounts > 0 ? 0 : 1;
                        _dr["line_status"] = _this_order_processing == order_processing.Ordre ? 5 : 3;
                    }
                    else if (_from_module == 1) // ORDREMODUL FAKTURA CREDIT
                    {
                        _dr["line_type"] = amounts > 0 ? 1 : 0;
                        _dr["line_status"] = _this_order_processing == order_processing.Ordre ? 6 : 4;
                    }
                    else if (_from_module == 2) // KØBSORDREMODUL
                    {
                        _dr["line_type"] = amounts > 0 ? 0 : 1;
                        _dr["line_status"] = 7;
                    }
                    else if (_from_module == 3) // PROJEKT INTERN FAKTURA Debit
                    {
                        _dr["line_type"] = amounts > 0 ? 0 : 1;
                        _dr["line_status"] = 8;
                    }
                    _dr["annex_no"] = annex_no;
                    _dr["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    _dr["exchange_rate"] = _kurs > 0.00M ? _kurs : 10000M;
                    // The same sign rule as the update: negated for modules 0, 2 and 3, as read
                    // for module 1.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dr["quantity"] = amounts * -1;
                    }
                    else if (_from_module == 1)
                    {
                        _dr["quantity"] = amounts;
                    }
                    _dr["dimension"] = dim;
                    // Unlike the update path, the insert sets empty serial and batch numbers; the
                    // remaining columns follow the same rules as the update.
                    _dr["serial_number"] = "";
                    _dr["batch_number"] = "";
                    _dr["closed"] = false;
                    _dr["cost_price"] = costprice_rv;
                    // The amounts follow the module rules of the update: module 0 multiplies the
                    // quantity by cost price, module 1 copies totals and VAT, and modules 2 and 3
                    // negate them.
                    if (_from_module == 0) // ORDREMODUL FAKTURA Debit
                    {
                        _dr["sales_price"] = prices;
                        _dr["sales_price_rv"] = pricesrv;
                        _dr["amount_total"] = (amounts * costprice_rv) * -1;
                        _dr["amount_total_rv"] = (amounts * costprice) * -1;
                        _dr["vat_amount"] = vatamtsrv * -1;
                        _dr["vat_amount_rv"] = vatamts * -1;
                    }
                    else if (_from_module == 1) // ORDREMODUL FAKTURA CREDIT
                    {
                        _dr["sales_price"] = prices;
                        _dr["sales_price_rv"] = pricesrv;
                        _dr["amount_total"] = totalamts;
                        _dr["amount_total_rv"] = totalamtsrv;
                        _dr["vat_amount"] = vatamts;
                        _dr["vat_amount_rv"] = vatamtsrv;
                    }
                    else if (_from_module == 2 || _from_module == 3) // KØBSORDREMODUL + PROJEKT INTERN FAKTURA Debit
                    {
                        _dr["sales_price"] = prices;
                        _dr["sales_price_rv"] = pricesrv;
                        _dr["amount_total"] = totalamtsrv * -1;
                        _dr["amount_total_rv"] = totalamts * -1;
                        _dr["vat_amount"] = vatamtsrv * -1;
                        _dr["vat_amount_rv"] = vatamts * -1;
                    }
                    _dr["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    _dr["line_discount"] = linediscount;
                    _dr["bottom_discount"] = _bundrabatPct;
                    _dr["account"] = _account;
                    _dr["account_name"] = _account_name;
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        _dr["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        _dr["line_action"] = 1;
                    }
                    _dr["trans_akt"] = 0;
                    _dr["identification_id"] = _identification_id;
                    // The creation and modification stamps both take the current time and user; a
                    // later update refreshes only the modification stamp.
                    _dr["c_date"] = DateTime.Now;
                    _dr["c_by"] = GlobalVar._CurrentUserId;
                    _dr["m_date"] = DateTime.Now;
                    _dr["m_by"] = GlobalVar._CurrentUserId;
                    _dr["tax_code"] = _tax_code;

                    // After Rows.Add the new row is the table's only row and sits at index 0, the
                    // index DoInsert_WOC is given; AcceptChanges then leaves it Unchanged in the
                    // table.
                    _dt_inven_transact.Rows.Add(_dr);
                    _dt_inven_transact.AcceptChanges();

                    int _r = DbFunctionsAll.DoInsert_WOC(_dt_inven_transact, 0, 1, true, cn);

                    booked_in_inventory = true;
                }

                // Not a stocked item: no row is written, no totals change, and the caller's id
                // becomes 0.
                if (!booked_in_inventory)
                {
                    _identification_id = 0;
                }
                else
                {
                    // The inserted row is counted into its item's totals at its location. There is
                    // no old item to recalculate on insert, and a failure here is rolled back and
                    // swallowed as in the update branch.
                    StartTracking();
                    try
                    {
                        inven_sum_update_from_inven_transactions_TA(item_number, locationids, da, cn);

                        CommitTransAction();
                    }
                    catch { RollBackTracking(); }
                }
                // Like the update branch, the insert branch reports handled even when the line was
                // not booked.
                is_handled = true;
            }

            #endregion

            #region MyRegion

            if (_iswatch)
            {
                _w.Stop(); _ws = _w.Elapsed; _wtime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    _ws.Hours, _ws.Minutes, _ws.Seconds, _ws.Milliseconds / 10);
                MessageBox.Show("END" + _wtime); _w.Start();
            }

            if (_iswatch) _w.Stop();

            #endregion

            // true for a table of zero or one row; for any other count every step that writes or
            // recalculates was skipped.
            return is_handled;
        }

        /// <summary>
        /// Next number of the named series for the active company (GlobalFunctions.NummerSerie_Next_No).
        /// </summary>
        public static int NummerSerie_Next_No(string _bilagName, string _modul)
        {
            // The arguments are forwarded unchanged and GlobalFunctions' result is returned as it
            // is.
            return GlobalFunctions.NummerSerie_Next_No(_bilagName, _modul);
        }

        /// <summary>
        /// Next number of the named series, drawn inside the shared tracking transaction
        /// (GlobalFunctions.NummerSerie_Next_No_TA).
        /// </summary>
        public static int NummerSerie_Next_No_TA(string _bilagName, string _modul)
        {
            // Only the call differs from NummerSerie_Next_No; the series name and module are
            // forwarded the same way.
            return GlobalFunctions.NummerSerie_Next_No_TA(_bilagName, _modul);
        }

        /// <summary>
        /// Gives back a number of the named series that a journal line drew and did not use
        /// (GlobalFunctions.NummerSerie_NotUsed_No).
        /// </summary>
        public static int NummerSerie_NotUsed_No(string _bilagName, string _modul, int _thisNo)
        {
            // _thisNo is the number handed back; the result is whatever
            // GlobalFunctions.NummerSerie_NotUsed_No returns.
            return GlobalFunctions.NummerSerie_NotUsed_No(_bilagName, _modul, _thisNo);
        }

        // The journal's debit, credit and balance sums (Landaro.Functions.BookingFuncs).
        public decimal KladdeDebet(int id) => new Landaro.Functions.BookingFuncs().KladdeDebet(id);
        /// <summary>
        /// Each sum is read through a fresh Landaro.Functions.BookingFuncs instance created for
        /// that one call.
        /// </summary>
        public decimal KladdeKredit(int id) => new Landaro.Functions.BookingFuncs().KladdeKredit(id);
        /// <summary>
        /// KladdeBalance calls KladdeBalance_3, not a method named KladdeBalance.
        /// </summary>
        public decimal KladdeBalance(int id) => new Landaro.Functions.BookingFuncs().KladdeBalance_3(id);

        /// <summary>
        /// Posts the opening journal as BogførKladde posts a journal.
        /// </summary>
        public bool BogførKladdeOpen(string transtype, int posteringslistenr, int kassekladde_id, ref long _transAktNo, ref Guid _unique_guid)
        {
            // The ref arguments are passed on as out, so BogførKladde must assign both. Whatever
            // the caller put in them is discarded, and after the call they hold BogførKladde's
            // values.
            return BogførKladde(transtype, posteringslistenr, kassekladde_id, out _transAktNo, out _unique_guid);
        }

        // The year-end routines of the close-year screen: the result account (FasteKonti.OvfRes).
        public string GetResultAccount() => new Landaro.Functions.BookingFuncs().GetResultAccount();

        // The result of the income statement between the two dates, and the opening postings of the new year:
        // the balance accounts' (the year's result on the result account among them) and, with the accumulated
        // opening method, the operating accounts' (Landaro.Functions.BookingFuncs); false when not written.
        public decimal GetYearResult(DateTime _fromDate, DateTime _toDate) => new Landaro.Functions.BookingFuncs().GetYearResult(_fromDate, _toDate);
        /// <summary>
        /// _amount, _konto and _postingDate are forwarded unchanged, and a new
        /// Landaro.Functions.BookingFuncs instance serves each call.
        /// </summary>
        public bool PostYearResult(decimal _amount, string _konto, DateTime _postingDate) => new Landaro.Functions.BookingFuncs().PostYearResult(_amount, _konto, _postingDate);
        public bool PostYearResultDrift(decimal _amount, string _konto, DateTime _postingDate) => new Landaro.Functions.BookingFuncs().PostYearResult(_amount, _konto, _postingDate);

        /// <summary>
        /// Creates the cash journal through a new DBKassekladde and passes its id back through the
        /// out parameter; _withTransAkt is forwarded unchanged.
        /// </summary>
        public bool CreateKasseKladde(LandaroKasseKladde _kasseKladde, bool _withTransAkt, out int _kladdeId)
        {
            return new DBKassekladde().CreateKasseKladde(_kasseKladde, _withTransAkt, out _kladdeId);
        }

        /// <summary>
        /// Adds one line through DBKassekladde.CreateKasseKladdeLinie, forwarding _withTransAkt,
        /// and returns its result.
        /// </summary>
        public bool CreateKasseKladdeLinje(LandaroKasseKladdePost _kasseKladdePost, bool _withTransAkt)
        {
            return new DBKassekladde().CreateKasseKladdeLinie(_kasseKladdePost, _withTransAkt);
        }

        /// <summary>
        /// Passes _serieNavn, _nextBilag, _modul and _withTransAkt to
        /// DBKassekladde.SetNummerSerieBilag and returns its result.
        /// </summary>
        public bool SetNummerSerieBilag(string _serieNavn, int _nextBilag, string _modul, bool _withTransAkt)
        {
            return new DBKassekladde().SetNummerSerieBilag(_serieNavn, _nextBilag, _modul, _withTransAkt);
        }
    }
}
