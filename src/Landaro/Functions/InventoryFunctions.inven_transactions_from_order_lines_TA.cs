/*
 * Builds, rewrites or removes the stock transaction record that mirrors one order or credit-note
 * line, then calls inven_sum_update_from_inven_transactions_TA to rebuild the stock totals for
 * each item and location the change touched. The line row is always read in its Current version.
 * Rows that are not new are also read in their Original version, so the old and new item and
 * location can be compared. The caller's record table picks the path: an existing row is updated
 * or deleted, an empty table gets an insert, and a larger table is left alone. Every totals
 * rebuild sits between DBTransactionTracking.StartTracking and either CommitTransAction or
 * RollBackTracking.
 */
using Landaro.Parameters;
using Landaro.Utilities;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        

        /// <summary>
        /// Turns one saved order or credit-note line into at most one stock transaction record,
        /// then recalculates stock totals. It returns true only when the table arrives with zero or
        /// one rows; with two or more rows nothing is written and it returns false. _from_module
        /// picks how the line's columns are read: 0 and 1 take the sales or purchase branches of
        /// the posting status, 2 and 3 the sales and purchase return branches. _identification_id
        /// is in/out: it is set to a fresh id when a row is inserted, set to 0 when the row is
        /// deleted or no row is created, and otherwise written back unchanged into the updated row.
        /// </summary>
        public static bool inven_transactions_from_order_lines_TA(DataRow _dr_fak_tmp, DataTable _dt_inven_transact,
            bool _is_sales_line_row_added, order_processing _this_order_processing,
            decimal _bundrabatPct, ref long _identification_id,
            string _account, string _account_name, int _from_module, string _valuta, decimal _kurs, int _tax_code,
            SqlDataAdapter da, SqlConnection cn)
        {
            // Local switch for the four timing checkpoints: START, #1, #2 and END. While it is
            // false the stopwatch is created but never started, and no message box appears at any
            // point of the method.
            bool _time = false;
            // A freshly constructed Stopwatch is not running. With timing on, the first checkpoint
            // therefore stops an idle watch, reports 00:00:00.00 and only then starts it.
            Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            TimeSpan ts;
            string elapsedTime;
            // The timing blocks run only when _time is set to true. Each shows a modal message
            // box, which blocks the save until it is dismissed.
            if (_time)
            {
                // Each checkpoint stops the watch, reads the total time since the first Start and
                // restarts it. Stop and Start do not reset a Stopwatch, so the times shown add up
                // across checkpoints rather than covering one section each.
                stopWatch.Stop();
                ts = stopWatch.Elapsed;
                // The format is hours:minutes:seconds.hundredths. Milliseconds / 10 is integer
                // division on the millisecond component, so an elapsed 1.234 seconds shows as
                // 00:00:01.23.
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                // The time is read before the box opens, and the watch restarts only after the box
                // is closed, so the time spent looking at the box is left out of the later
                // readings.
                MessageBox.Show("START " + elapsedTime);
                stopWatch.Start();
            }
            // Result flag. It becomes true in the one-row and zero-row branches whatever happens
            // inside them, and stays false only when the table holds two or more rows.
            bool _action_yes = false;

            // Each field of the line is held as a pair: _old from DataRowVersion.Original and _new
            // from DataRowVersion.Current. For an added line the _old half keeps the reset value
            // set in its branch.
            int _this_line_type_old = 0;
            int _this_line_type = 0;
            // Counts hold open quantities. For module 0 the invoiced part FakAntal is subtracted
            // before a count is stored here, in both the old and the new version.
            decimal _this_count_new = 0;
            decimal _this_count_old = 0;
            decimal _this_invoiced_count_new = 0;
            decimal _this_invoiced_count_old = 0;

            // Despite the suffixes, _this_Cost_old holds the Current cost as read and
            // _this_Cost_new the same cost after currency conversion. The _orig pair holds the
            // matching values from the Original version. Only the first pair is written to the
            // record.
            decimal _this_Cost_new = 0;
            decimal _this_Cost_old = 0;
            decimal _this_Cost_new_orig = 0;
            decimal _this_Cost_old_orig = 0;

            // Once a location is read from the line, any value of zero or below is replaced by
            // inventory_settings.default_location. Old and new locations can therefore be compared
            // directly when deciding on a second rebuild.
            int _this_Lokation_new = 0;
            int _this_Lokation_old = 0;
            decimal _this_Pris_new = 0;
            decimal _this_Pris_old = 0;
            decimal _this_PrisRV_new = 0;
            decimal _this_PrisRV_old = 0;
            decimal _this_Ialt_new = 0;
            decimal _this_Ialt_old = 0;
            decimal _this_IaltRV_new = 0;
            decimal _this_IaltRV_old = 0;
            decimal _this_Moms_new = 0;
            decimal _this_Moms_old = 0;
            decimal _this_MomsRV_new = 0;
            decimal _this_MomsRV_old = 0;
            decimal _this_RabatPct_new = 0;
            decimal _this_RabatPct_old = 0;

            // Stock code as the parsed int. The Lagerkoder pair below holds the same number cast
            // to the enum, and only the enum form is tested when deciding whether the line is a
            // stock line.
            int _this_lagerkode_new = 0;
            int _this_lagerkode_old = 0;

            string _this_Dim_new = "";
            string _this_Dim_old = "";
            // Only modules 0 and 2 fill EkspNr. A "P|" prefix on it is what allows serial and
            // batch numbers to be copied onto an existing record during an update.
            string _this_EkspNr = "";
            string _this_EkspNr_old = "";

            string _this_serial_number_new = "";
            string _this_batch_number_new = "";
            string _this_serial_number_old = "";
            string _this_batch_number_old = "";

            int _this_annex_no_new = 0;
            int _this_annex_no_old = 0;

            // Item numbers drive the outcome. An empty new item means no record is written or
            // kept, and an empty old item skips every rebuild of the old item's totals.
            string _this_item_number_new = "";
            string _this_item_number_old = "";

            // The literal 0 converts to any enum type, so both start as (Lagerkoder)0. That is the
            // same value an empty or unparsable Lagerkode column produces.
            Lagerkoder _this_Lagerkode_new = 0;
            Lagerkoder _this_Lagerkode_old = 0;

            // _from_module selects one of four read blocks. For any other value nothing is read
            // and the new item stays empty, so an existing record is deleted and no new one is
            // created.
            if (_from_module == 0)
            {
                // An added line has only a Current version, so the old item number stays empty
                // here. Neither old-item rebuild further down can run for such a line.
                if (_is_sales_line_row_added == true)
                {
                    // These resets repeat the declared defaults. _this_Lokation_old becomes 0 here
                    // rather than the default location, because no column is read for it in this
                    // branch.
                    _this_annex_no_old = 0;
                    _this_line_type_old = 0;
                    _this_count_old = 0;
                    _this_invoiced_count_old = 0;
                    _this_Cost_old_orig = 0;
                    _this_Lokation_old = 0;
                    _this_Pris_old = 0;
                    _this_PrisRV_old = 0;
                    _this_Ialt_old = 0;
                    _this_IaltRV_old = 0;
                    _this_Moms_old = 0;
                    _this_MomsRV_old = 0;
                    _this_RabatPct_old = 0;
                    _this_item_number_old = "";
                    _this_lagerkode_old = 0;
                    _this_Lagerkode_old = 0;
                    _this_Dim_old = "";
                    _this_Cost_new_orig = 0;
                    _this_EkspNr_old = "";
                    _this_serial_number_old = "";
                    _this_batch_number_old = "";

                    _this_annex_no_new = 0;
                    // BilagsNr becomes annex_no and the "(B:n)" suffix of the posting text. An
                    // empty or non-numeric value parses to 0, which shows up as "(B:0)".
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    // ToString turns a DBNull VareNr into an empty string, which the stock-line
                    // test later treats the same as having no item at all.
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    // Every numeric column is read through its text with TryParse, so a DBNull or
                    // non-numeric value becomes 0 instead of throwing an exception.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_invoiced_count_new = 0;
                    decimal.TryParse(_dr_fak_tmp["FakAntal", DataRowVersion.Current].ToString(), out _this_invoiced_count_new);
                    // For sales lines the part already invoiced is taken out of the open quantity.
                    // Example: Antal 10, FakAntal 4 gives 6, which is stored as quantity -6. A
                    // negative result is kept as it is and flips line_type further down.
                    if (_this_invoiced_count_new != 0)
                    {
                        // Example: Antal 5 with FakAntal 5 gives 0. The record is still written,
                        // with quantity 0, amount 0 and line_type 1, because the stock-line test
                        // looks only at the item number and the stock code.
                        _this_count_new = _this_count_new - _this_invoiced_count_new;
                    }
                    _this_Cost_old = 0;
                    // The purchase cost is read into _this_Cost_old. amount_total_rv later
                    // multiplies the open count by this unconverted figure.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    // An empty _valuta is compared as it stands. Unless the standard currency is
                    // also empty, it goes through the conversion test, even though the record
                    // later stores the standard currency for it.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && _this_Cost_old > 0)
                        {
                            // The rate is quoted per 100 units of the foreign currency, so the
                            // cost is divided by rate / 100. Example: VareKøbsPris 50 at kurs 750
                            // gives 50 / 7.5 = 6.6667. When the rate or the cost is not positive,
                            // _this_Cost_new keeps its starting value of 0. The unconverted amount
                            // stays in _this_Cost_old and feeds amount_total_rv.
                            _this_Cost_new = _this_Cost_old / (_kurs / 100.00m);
                        }
                    }
                    else
                    {
                        // In the standard currency the cost is taken one to one, so amount_total
                        // and amount_total_rv end up equal on a sales record.
                        _this_Cost_new = _this_Cost_old;
                    }
                    _this_line_type = 0;
                    // LinieType is parsed, but the record's line_type is derived from the sign of
                    // the open quantity and not from this value.
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    // An empty or unparsable Lokation also ends up as 0 rather than -1 (TryParse
                    // overwrites the preset). The > 0 test below then replaces it, together with
                    // any negative value, by the configured default location.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    // Pris and PrisRV are written as sales_price and sales_price_rv. Ialt and
                    // IaltRV are read as well, but for this module the record's amounts come from
                    // count times cost instead.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _this_PrisRV_new);
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _this_IaltRV_new);
                    _this_Moms_new = 0;
                    // Moms and MomsRV feed the record's two VAT columns, each negated and crossed
                    // over, as the write block describes.
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _this_MomsRV_new);
                    _this_RabatPct_new = 0;
                    // RabatPct goes to the record's line_discount unchanged, next to the
                    // document-wide bottom discount from the caller.
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    // TryParse writes 0 to its out argument when it fails, so the -1 preset never
                    // survives. An empty or unparsable Lagerkode becomes (Lagerkoder)0, not -1,
                    // and the Lagerkoder checks further down decide on that value.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    // A number that is no defined Lagerkoder member still casts without error. It
                    // then fails both the Lagervare and the Indkøbsvare checks, so the line counts
                    // as a non-stock line.
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    // Dim is copied to the record's dimension column on both insert and update.
                    _this_Dim_new = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                    _this_EkspNr = _dr_fak_tmp["EkspNr", DataRowVersion.Current].ToString();
                    // Serial and batch numbers are read here but reach an existing record only
                    // under the "P|" rule. A new record always gets empty values.
                    _this_serial_number_new = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _this_batch_number_new = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
                else if (_is_sales_line_row_added == false)
                {
                    // An existing line is read twice. Original holds the values as last loaded, so
                    // the old item and location can be recalculated after an item change; Current
                    // holds the edited values. Reading DataRowVersion.Original on a row in the
                    // Added state throws, which is why added rows take the other branch and leave
                    // every _old value at its default.
                    _this_annex_no_old = 0;
                    // Original values of an edited line, that is the values as of the row's last
                    // load or AcceptChanges.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _this_annex_no_old);
                    _this_item_number_old = "";
                    // The old item number is compared with the new one to decide whether the old
                    // item's totals must be rebuilt as well. An empty old item never triggers that
                    // rebuild.
                    _this_item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _this_count_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _this_count_old);
                    _this_invoiced_count_old = 0;
                    decimal.TryParse(_dr_fak_tmp["FakAntal", DataRowVersion.Original].ToString(), out _this_invoiced_count_old);
                    // The same invoiced-quantity rule is applied to the Original values. Example:
                    // originally Antal 8 with FakAntal 3 gives 5.
                    if (_this_invoiced_count_old != 0)
                    {
                        _this_count_old = _this_count_old - _this_invoiced_count_old;
                    }
                    _this_Cost_old_orig = 0;
                    // The Original cost goes through the same currency test and per-100 conversion
                    // as the Current cost.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _this_Cost_old_orig);
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && _this_Cost_old_orig > 0)
                        {
                            // This is the same per-100 conversion for the Original cost. Example:
                            // 120 at kurs 800 gives 120 / 8 = 15.
                            _this_Cost_new_orig = _this_Cost_old_orig / (_kurs / 100.00m);
                        }
                    }
                    else
                    {
                        _this_Cost_new_orig = _this_Cost_old_orig;
                    }
                    _this_line_type_old = 0;
                    // Original line type, read alongside the Current one.
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _this_line_type_old);
                    _this_Lokation_old = -1;
                    // The old location follows the same default rule as the new one. A line left
                    // blank in both versions therefore compares equal, and a location change alone
                    // cannot trigger a second rebuild there.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _this_Lokation_old);
                    if (!(_this_Lokation_old > 0))
                        _this_Lokation_old = inventory_settings.default_location;
                    _this_Pris_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _this_Pris_old);
                    _this_PrisRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _this_PrisRV_old);
                    _this_Ialt_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _this_Ialt_old);
                    _this_IaltRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _this_IaltRV_old);
                    _this_Moms_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _this_Moms_old);
                    _this_MomsRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _this_MomsRV_old);
                    _this_RabatPct_old = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _this_RabatPct_old);

                    _this_Lagerkode_old = 0;
                    _this_lagerkode_old = -1;
                    // Original stock code, parsed and cast in the same way as the Current one.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _this_lagerkode_old);
                    _this_Lagerkode_old = (Lagerkoder)_this_lagerkode_old;
                    _this_Dim_old = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();
                    // The writes below use only the Current EkspNr, serial and batch. These
                    // Original copies are not consulted by the "P|" rule.
                    _this_EkspNr_old = _dr_fak_tmp["EkspNr", DataRowVersion.Original].ToString();
                    _this_serial_number_old = _dr_fak_tmp["serial_number", DataRowVersion.Original].ToString();
                    _this_batch_number_old = _dr_fak_tmp["batch_number", DataRowVersion.Original].ToString();

                    _this_annex_no_new = 0;
                    // Current values of the edited line. This block matches the added-row block,
                    // so an edited line and a new line with the same content produce the same
                    // record fields.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_invoiced_count_new = 0;
                    decimal.TryParse(_dr_fak_tmp["FakAntal", DataRowVersion.Current].ToString(), out _this_invoiced_count_new);
                    // Example: Antal raised from 10 to 12 with FakAntal 4 gives an open count of
                    // 8, stored as quantity -8.
                    if (_this_invoiced_count_new != 0)
                    {
                        _this_count_new = _this_count_new - _this_invoiced_count_new;
                    }
                    _this_Cost_old = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    // When kurs is zero or negative in a foreign currency, the converted cost
                    // keeps its starting 0. cost_price and amount_total then become 0, while
                    // amount_total_rv still uses the raw cost.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs > 0 && _this_Cost_old > 0)
                        {
                            // Example: VareKøbsPris 200 at kurs 500 gives 200 / 5 = 40.
                            _this_Cost_new = _this_Cost_old / (_kurs / 100.00m);
                        }
                    }
                    else
                    {
                        _this_Cost_new = _this_Cost_old;
                    }
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    // Location as edited. Comparing it with the Original location is what triggers
                    // a rebuild of the old location's totals after the record moves.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _this_PrisRV_new);
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _this_IaltRV_new);
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _this_MomsRV_new);
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    // Current stock code. This is the value that decides between writing and
                    // deleting the record.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    _this_Dim_new = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                    _this_EkspNr = _dr_fak_tmp["EkspNr", DataRowVersion.Current].ToString();
                    _this_serial_number_new = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _this_batch_number_new = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
            }
            else if (_from_module == 1)
            {
                // Purchase lines use Pris as the cost, subtract no invoiced count and apply no
                // currency conversion. Each RV figure is a copy of its base figure, so both
                // columns of a pair always hold the same value for this module.
                if (_is_sales_line_row_added == true)
                {
                    // New purchase line: the old values are reset and the old item stays empty, so
                    // the old-item rebuilds are skipped.
                    _this_annex_no_old = 0;
                    _this_line_type_old = 0;
                    _this_count_old = 0;
                    _this_Cost_old_orig = 0;
                    _this_Lokation_old = 0;
                    _this_Pris_old = 0;
                    _this_PrisRV_old = 0;
                    _this_Ialt_old = 0;
                    _this_IaltRV_old = 0;
                    _this_Moms_old = 0;
                    _this_MomsRV_old = 0;
                    _this_RabatPct_old = 0;
                    _this_item_number_old = "";
                    _this_lagerkode_old = 0;
                    _this_Lagerkode_old = 0;
                    _this_Dim_old = "";

                    _this_annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    // Purchases take the full Antal. FakAntal is not read, so an invoiced part is
                    // not removed from the quantity.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_Cost_old = 0;
                    // The cost for module 1 is the line's own Pris, not VareKøbsPris.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    // A location of zero or below, or an unparsable one, falls back to the default
                    // location here as well.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    // Pris is parsed a second time, now as the price, so the cost and the price of
                    // a purchase record are the same number. Example: Pris 25 gives cost_price 25
                    // and sales_price 25.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = _this_Pris_new;
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    // Ialt becomes the purchase record's amount_total directly, with no
                    // count-times-cost calculation as sales use.
                    _this_IaltRV_new = _this_Ialt_new;
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = _this_Moms_new;
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    // Purchase stock code. Only Lagervare and Indkøbsvare lead to a written
                    // record.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    _this_Dim_new = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
                else if (_is_sales_line_row_added == false)
                {
                    _this_annex_no_old = 0;
                    // Original purchase values, read the same way as the Current ones further
                    // down.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _this_annex_no_old);
                    _this_item_number_old = "";
                    _this_item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _this_count_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _this_count_old);
                    _this_Cost_old_orig = 0;
                    // The Original cost is the Original Pris, matching the Current cost source of
                    // this module.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _this_Cost_old_orig);
                    _this_line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _this_line_type_old);
                    _this_Lokation_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _this_Lokation_old);
                    if (!(_this_Lokation_old > 0))
                        _this_Lokation_old = inventory_settings.default_location;
                    _this_Pris_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _this_Pris_old);
                    // The RV copies are taken from the Original values too, so each Original pair
                    // is also equal.
                    _this_PrisRV_old = _this_Pris_old;
                    _this_Ialt_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _this_Ialt_old);
                    _this_IaltRV_old = _this_Ialt_old;
                    _this_Moms_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _this_Moms_old);
                    _this_MomsRV_old = _this_Moms_old;
                    _this_RabatPct_old = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _this_RabatPct_old);

                    _this_Lagerkode_old = 0;
                    _this_lagerkode_old = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _this_lagerkode_old);
                    _this_Lagerkode_old = (Lagerkoder)_this_lagerkode_old;
                    _this_Dim_old = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();

                    _this_annex_no_new = 0;
                    // Current purchase values. They are what the record receives.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_Cost_old = 0;
                    // The Current Pris is the cost. Because the module is not 0, cost_price on the
                    // record takes this unconverted value.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    // Copying Pris keeps sales_price and sales_price_rv identical on purchase
                    // records.
                    _this_PrisRV_new = _this_Pris_new;
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = _this_Ialt_new;
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = _this_Moms_new;
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    // Purchases keep their Dim, unlike purchase returns, whose dimension is forced
                    // to empty.
                    _this_Dim_new = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                }
            }
            else if (_from_module == 2)
            {
                // Sales return lines fill the RV variables from the plain Pris, Ialt and Moms
                // columns, so each pair holds equal values. The cost is taken as it stands, with
                // no conversion and no invoiced-count subtraction.
                if (_is_sales_line_row_added == true)
                {
                    // New sales-return line: the old values are reset, including EkspNr, serial
                    // and batch, and the old item stays empty.
                    _this_annex_no_old = 0;
                    _this_line_type_old = 0;
                    _this_count_old = 0;
                    _this_Cost_old_orig = 0;
                    _this_Lokation_old = 0;
                    _this_Pris_old = 0;
                    _this_PrisRV_old = 0;
                    _this_Ialt_old = 0;
                    _this_IaltRV_old = 0;
                    _this_Moms_old = 0;
                    _this_MomsRV_old = 0;
                    _this_RabatPct_old = 0;
                    _this_item_number_old = "";
                    _this_lagerkode_old = 0;
                    _this_Lagerkode_old = 0;
                    _this_Dim_old = "";
                    _this_EkspNr_old = "";
                    _this_serial_number_old = "";
                    _this_batch_number_old = "";

                    _this_annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    // Sales returns take the full Antal with no FakAntal subtraction. The quantity
                    // is stored negated later on.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_Cost_old = 0;
                    // The cost is VareKøbsPris as it stands, and cost_price receives it even when
                    // the document currency is not the standard one.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = 0;
                    // PrisRV is filled from the Pris column, not from a PrisRV column, so both
                    // prices on the record match.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_PrisRV_new);
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = 0;
                    // IaltRV is filled from the Ialt column, so the two negated totals of a sales
                    // return are always equal.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_IaltRV_new);
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_MomsRV_new);
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    _this_Dim_new = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                    // EkspNr is read so that the "P|" rule can copy serial and batch onto an
                    // updated sales-return record.
                    _this_EkspNr = _dr_fak_tmp["EkspNr", DataRowVersion.Current].ToString();
                    _this_serial_number_new = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _this_batch_number_new = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
                else if (_is_sales_line_row_added == false)
                {
                    _this_annex_no_old = 0;
                    // Original sales-return values. Every RV variable again comes from its plain
                    // column.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _this_annex_no_old);
                    _this_item_number_old = "";
                    _this_item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _this_count_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _this_count_old);
                    _this_Cost_old_orig = 0;
                    // Original cost from VareKøbsPris, unconverted.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _this_Cost_old_orig);
                    _this_line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _this_line_type_old);
                    _this_Lokation_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _this_Lokation_old);
                    if (!(_this_Lokation_old > 0))
                        _this_Lokation_old = inventory_settings.default_location;
                    _this_Pris_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _this_Pris_old);
                    _this_PrisRV_old = 0;
                    // Original PrisRV read from the Pris column, matching the Current side.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _this_PrisRV_old);
                    _this_Ialt_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _this_Ialt_old);
                    _this_IaltRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _this_IaltRV_old);
                    _this_Moms_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _this_Moms_old);
                    _this_MomsRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _this_MomsRV_old);
                    _this_RabatPct_old = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _this_RabatPct_old);

                    _this_Lagerkode_old = 0;
                    _this_lagerkode_old = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _this_lagerkode_old);
                    _this_Lagerkode_old = (Lagerkoder)_this_lagerkode_old;
                    _this_Dim_old = _dr_fak_tmp["Dim", DataRowVersion.Original].ToString();
                    _this_EkspNr_old = _dr_fak_tmp["EkspNr", DataRowVersion.Original].ToString();
                    _this_serial_number_old = _dr_fak_tmp["serial_number", DataRowVersion.Original].ToString();
                    // Original serial and batch are read, but the record only ever receives the
                    // Current ones.
                    _this_batch_number_old = _dr_fak_tmp["batch_number", DataRowVersion.Original].ToString();

                    _this_annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_Cost_old = 0;
                    // Current cost, unconverted, which becomes cost_price on the record.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = 0;
                    // The Current PrisRV is again taken from Pris.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_PrisRV_new);
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_IaltRV_new);
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_MomsRV_new);
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    _this_Dim_new = _dr_fak_tmp["Dim", DataRowVersion.Current].ToString();
                    // The Current EkspNr is the value tested for the "P|" prefix during an update.
                    _this_EkspNr = _dr_fak_tmp["EkspNr", DataRowVersion.Current].ToString();
                    _this_serial_number_new = _dr_fak_tmp["serial_number", DataRowVersion.Current].ToString();
                    _this_batch_number_new = _dr_fak_tmp["batch_number", DataRowVersion.Current].ToString();
                }
            }
            else if (_from_module == 3)
            {
                // Purchase return lines never carry a dimension. EkspNr, serial and batch are not
                // read here and stay empty, so the "P|" checks below never match for this module.
                if (_is_sales_line_row_added == true)
                {
                    // New purchase-return line: the old values are reset, so the old-item rebuilds
                    // are skipped.
                    _this_annex_no_old = 0;
                    _this_line_type_old = 0;
                    _this_count_old = 0;
                    _this_Cost_old_orig = 0;
                    _this_Lokation_old = 0;
                    _this_Pris_old = 0;
                    _this_PrisRV_old = 0;
                    _this_Ialt_old = 0;
                    _this_IaltRV_old = 0;
                    _this_Moms_old = 0;
                    _this_MomsRV_old = 0;
                    _this_RabatPct_old = 0;
                    _this_item_number_old = "";
                    _this_lagerkode_old = 0;
                    _this_Lagerkode_old = 0;
                    _this_Dim_old = "";

                    _this_annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    // The full Antal is stored negated, like sales. Example: returning 4 gives
                    // quantity -4 and line_type 0.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_Cost_old = 0;
                    // VareKøbsPris, without any conversion, becomes the record's cost_price.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = 0;
                    // Unlike sales returns, purchase returns read PrisRV, IaltRV and MomsRV from
                    // their own columns, so the values in each pair can differ.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _this_PrisRV_new);
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = 0;
                    // IaltRV from its own column. On the record amount_total takes this value and
                    // amount_total_rv takes the plain Ialt.
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _this_IaltRV_new);
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _this_MomsRV_new);
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    // The dimension is forced to empty whatever the line holds, and an updated
                    // record gets that empty value written over it.
                    _this_Dim_new = "";
                }
                else if (_is_sales_line_row_added == false)
                {
                    _this_annex_no_old = 0;
                    // Original purchase-return values, read column by column like the Current
                    // ones.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _this_annex_no_old);
                    _this_item_number_old = "";
                    _this_item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    _this_count_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _this_count_old);
                    _this_Cost_old_orig = 0;
                    // Original cost from VareKøbsPris, unconverted.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _this_Cost_old_orig);
                    _this_line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _this_line_type_old);
                    _this_Lokation_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _this_Lokation_old);
                    if (!(_this_Lokation_old > 0))
                        _this_Lokation_old = inventory_settings.default_location;
                    _this_Pris_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _this_Pris_old);
                    _this_PrisRV_old = 0;
                    // The Original PrisRV comes from its own column, as on the Current side.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _this_PrisRV_old);
                    _this_Ialt_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _this_Ialt_old);
                    _this_IaltRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _this_IaltRV_old);
                    _this_Moms_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _this_Moms_old);
                    _this_MomsRV_old = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _this_MomsRV_old);
                    _this_RabatPct_old = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _this_RabatPct_old);

                    _this_Lagerkode_old = 0;
                    _this_lagerkode_old = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _this_lagerkode_old);
                    _this_Lagerkode_old = (Lagerkoder)_this_lagerkode_old;
                    // The Original dimension is fixed at empty as well, rather than read from the
                    // line.
                    _this_Dim_old = "";

                    _this_annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _this_annex_no_new);
                    _this_item_number_new = "";
                    _this_item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    _this_count_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _this_count_new);
                    _this_Cost_old = 0;
                    // The Current VareKøbsPris becomes cost_price unchanged.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _this_Cost_old);
                    _this_line_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _this_line_type);
                    _this_Lokation_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _this_Lokation_new);
                    if (!(_this_Lokation_new > 0))
                        _this_Lokation_new = inventory_settings.default_location;
                    _this_Pris_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _this_Pris_new);
                    _this_PrisRV_new = 0;
                    // The Current PrisRV is read from its own column and stored as sales_price_rv.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _this_PrisRV_new);
                    _this_Ialt_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _this_Ialt_new);
                    _this_IaltRV_new = 0;
                    // The Current IaltRV goes, negated, into amount_total.
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _this_IaltRV_new);
                    _this_Moms_new = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _this_Moms_new);
                    _this_MomsRV_new = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _this_MomsRV_new);
                    _this_RabatPct_new = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _this_RabatPct_new);
                    _this_Lagerkode_new = 0;
                    _this_lagerkode_new = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _this_lagerkode_new);
                    _this_Lagerkode_new = (Lagerkoder)_this_lagerkode_new;
                    _this_Dim_new = "";
                }
            }
            // Checkpoint #1 marks the end of reading the line's values.
            if (_time)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                MessageBox.Show("#1 " + elapsedTime);
                stopWatch.Start();
            }
            // Checkpoint #2 follows #1 directly with no work between them, so both show almost the
            // same time.
            if (_time)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                MessageBox.Show("#2 " + elapsedTime);
                stopWatch.Start();
            }


            // Exactly one existing record: it is either overwritten with the line's current values
            // or deleted when the line is no longer a stock line. Each stock line is expected to
            // map to a single record.
            if (_dt_inven_transact.Rows.Count == 1)
            {
                // Lageret skal opdateres da den eksisterer i siste
                // Er det en lagervare
                bool _this_update_ok = false;
                // A record is written only for a non-empty item number whose stock code is
                // Lagervare or Indkøbsvare. Any other code, including the 0 from an empty column,
                // leads to the delete branch below.
                if (_this_item_number_new != "")
                    if (_this_Lagerkode_new == Lagerkoder.Lagervare || _this_Lagerkode_new == Lagerkoder.Indkøbsvare)
                    {
                    
                    // Text for posting_text, chosen by module. It stays empty only when no module
                    // matched, and the fallback below then applies.
                    string _this_posting_text = "";
                    // The posting text depends on the module and, for sales and purchases, on
                    // whether an invoice is being made. Returns always use the return status.
                    if (_from_module == 0)
                    {
                        // Lav_faktura selects the invoice variant of the sales status, and every
                        // other processing mode gets the plain one. line_status below makes the
                        // same choice, so the text and the number agree.
                        _this_posting_text = _this_order_processing == order_processing.Lav_faktura ? SystemEnums.GetDescription(Inven_trans_line_status.Nyt_salg_faktura) : SystemEnums.GetDescription(Inven_trans_line_status.Nyt_salg);
                    }
                    else if (_from_module == 1)
                    {
                        // The same choice for purchases, between the invoice and the plain
                        // purchase status.
                        _this_posting_text = _this_order_processing == order_processing.Lav_faktura ? SystemEnums.GetDescription(Inven_trans_line_status.Nyt_køb_faktura) : SystemEnums.GetDescription(Inven_trans_line_status.Nyt_køb);
                    }
                    else if (_from_module == 2)
                    {
                        // Returns ignore the processing mode, both here and in line_status.
                        _this_posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Nyt_salg_retur);
                    }
                    else if (_from_module == 3)
                    {
                        _this_posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Nyt_køb_retur);
                    }
                    // INVEN_TRANSACTIONS MASTER OPDAT
                    _dt_inven_transact.Rows[0]["Company"] = (int)GlobalVar.ActiveId;
                    // The date is reset to today on every save, not kept from when the record was
                    // first made.
                    _dt_inven_transact.Rows[0]["trans_date"] = DateTime.Today;
                    // item_number takes the Current item. An item change on the line therefore
                    // moves this same record to the new item, and the old item's totals are
                    // rebuilt afterwards.
                    _dt_inven_transact.Rows[0]["item_number"] = _this_item_number_new;
                    // The text stays empty only for a _from_module outside 0..3. The description
                    // of the processing mode is used then. Both forms end in the annex number, for
                    // example "... (B:1234)".
                    if (_this_posting_text == "")
                    {
                        // Fallback text: the description of the processing mode instead of a
                        // status description, followed by the same annex suffix.
                        _dt_inven_transact.Rows[0]["posting_text"] =
                            SystemEnums.GetDescription(_this_order_processing) + " (B:" + _this_annex_no_new.ToString() + ")";
                    }
                    else if (_this_posting_text != "")
                    {
                        // Example: with an unparsable BilagsNr the suffix reads " (B:0)".
                        _dt_inven_transact.Rows[0]["posting_text"] =
                            _this_posting_text + " (B:" + _this_annex_no_new.ToString() + ")";
                    }
                    // location_id takes the Current location, so a location change moves the
                    // record too. The old location is handled by the second rebuild.
                    _dt_inven_transact.Rows[0]["location_id"] = _this_Lokation_new;
                    if (_from_module == 0)
                    {
                        // line_type follows the sign of the open quantity: for sales a positive
                        // count gives 0 and zero or negative gives 1. Purchases use the opposite
                        // mapping, and both return modules use the sales mapping.
                        _dt_inven_transact.Rows[0]["line_type"] = _this_count_new > 0 ? 0 : 1;
                        // line_status stores the enum number of the same status whose description
                        // went into posting_text.
                        _dt_inven_transact.Rows[0]["line_status"] = _this_order_processing == order_processing.Lav_faktura ? (int)Inven_trans_line_status.Nyt_salg_faktura : (int)Inven_trans_line_status.Nyt_salg;
                    }
                    else if (_from_module == 1)
                    {
                        // Purchase mapping. Example: a count of 5 gives line_type 1, and a count
                        // of 0 or -2 gives 0.
                        _dt_inven_transact.Rows[0]["line_type"] = _this_count_new > 0 ? 1 : 0;
                        _dt_inven_transact.Rows[0]["line_status"] = _this_order_processing == order_processing.Lav_faktura ? (int)Inven_trans_line_status.Nyt_køb_faktura : (int)Inven_trans_line_status.Nyt_køb;
                    }
                    else if (_from_module == 2)
                    {
                        _dt_inven_transact.Rows[0]["line_type"] = _this_count_new > 0 ? 0 : 1;
                        // Returns get a fixed status whatever the processing mode is.
                        _dt_inven_transact.Rows[0]["line_status"] = (int)Inven_trans_line_status.Nyt_salg_retur;
                    }
                    else if (_from_module == 3)
                    {
                        _dt_inven_transact.Rows[0]["line_type"] = _this_count_new > 0 ? 0 : 1;
                        _dt_inven_transact.Rows[0]["line_status"] = (int)Inven_trans_line_status.Nyt_køb_retur;
                    }
                    // annex_no is the same number shown in the posting text suffix.
                    _dt_inven_transact.Rows[0]["annex_no"] = _this_annex_no_new;
                    // When no currency is given the company's standard currency is stored, paired
                    // with rate 100 below.
                    _dt_inven_transact.Rows[0]["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    // 100 is the neutral rate under the per-100 convention used for the cost
                    // conversion above.
                    _dt_inven_transact.Rows[0]["exchange_rate"] = _kurs > 0 ? _kurs : 100.00m;
                    // Sales and both return types store the quantity negated, so a count of 6
                    // becomes -6. Purchases store it as it is.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // Example: Antal 4 with FakAntal 6 gives an open count of -2, stored as
                        // quantity 2 with line_type 1.
                        _dt_inven_transact.Rows[0]["quantity"] = _this_count_new * -1;
                    }
                    else if (_from_module == 1)
                    {
                        // Example: a purchase of 5 stores quantity 5 and line_type 1.
                        _dt_inven_transact.Rows[0]["quantity"] = _this_count_new;
                    }
                    // Dimension from the line. For module 3 it is always empty.
                    _dt_inven_transact.Rows[0]["dimension"] = _this_Dim_new;
                    // Every update writes closed as false, so a record marked closed becomes open
                    // again when its line is saved.
                    _dt_inven_transact.Rows[0]["closed"] = false;
                    // Only sales store the converted cost. Purchases store Pris, and both return
                    // types store the unconverted VareKøbsPris.
                    _dt_inven_transact.Rows[0]["cost_price"] = _from_module == 0 ? _this_Cost_new : _this_Cost_old;
                    if (_from_module == 0)
                    {
                        // sales_price and sales_price_rv carry the line's Pris and PrisRV
                        // unchanged, not negated.
                        _dt_inven_transact.Rows[0]["sales_price"] = _this_Pris_new;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = _this_PrisRV_new;
                        // The sales amount is valued at cost, not at the sale price. Example: open
                        // count 6, converted cost 6.6667 gives -40.00. The rv column uses the
                        // unconverted cost: 6 × 50 gives -300.
                        _dt_inven_transact.Rows[0]["amount_total"] = _this_count_new * _this_Cost_new * -1;
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = _this_count_new * _this_Cost_old * -1;
                        // The vat_amount column takes the Moms value from the RV column and
                        // vat_amount_rv takes the plain one, both negated. The return branch below
                        // pairs them the same way.
                        _dt_inven_transact.Rows[0]["vat_amount"] = _this_MomsRV_new * -1;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = _this_Moms_new * -1;
                        // Serial and batch are copied only when EkspNr starts with "P|". Otherwise
                        // the values already on the record are left as they were, because this
                        // update path never clears them.
                        if (_this_EkspNr.StartsWith("P|"))
                        {
                            _dt_inven_transact.Rows[0]["serial_number"] = _this_serial_number_new;
                            _dt_inven_transact.Rows[0]["batch_number"] = _this_batch_number_new;
                        }
                    }
                    else if (_from_module == 1)
                    {
                        // For purchases both price columns get the same number, since PrisRV was
                        // copied from Pris.
                        _dt_inven_transact.Rows[0]["sales_price"] = _this_Pris_new;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = _this_PrisRV_new;
                        // Purchase amounts and VAT are stored with their sign unchanged, matching
                        // the positive quantity above.
                        _dt_inven_transact.Rows[0]["amount_total"] = _this_Ialt_new;
                        // Purchase totals come straight from the line's Ialt and Moms. Example:
                        // Ialt 500 and Moms 125 store 500 in both amount columns and 125 in both
                        // VAT columns.
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = _this_IaltRV_new;
                        _dt_inven_transact.Rows[0]["vat_amount"] = _this_Moms_new;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = _this_MomsRV_new;
                    }
                    else if (_from_module == 2 || _from_module == 3)
                    {
                        // Return prices are stored as read, while the amounts below are negated.
                        _dt_inven_transact.Rows[0]["sales_price"] = _this_Pris_new;
                        _dt_inven_transact.Rows[0]["sales_price_rv"] = _this_PrisRV_new;
                        // For returns, amount_total comes from the RV total and amount_total_rv
                        // from the plain total, both negated. In modules 2 both totals hold the
                        // same value anyway, because they were read from the same column.
                        _dt_inven_transact.Rows[0]["amount_total"] = _this_IaltRV_new * -1;
                        // Example for a sales return with Ialt 80: amount_total and
                        // amount_total_rv both store -80.
                        _dt_inven_transact.Rows[0]["amount_total_rv"] = _this_Ialt_new * -1;
                        // Example for a purchase return with Moms 20 and MomsRV 150: vat_amount
                        // stores -150 and vat_amount_rv stores -20.
                        _dt_inven_transact.Rows[0]["vat_amount"] = _this_MomsRV_new * -1;
                        _dt_inven_transact.Rows[0]["vat_amount_rv"] = _this_Moms_new * -1;
                        // Only sales returns test EkspNr in this branch.
                        if (_from_module == 2)
                        {
                            if (_this_EkspNr.StartsWith("P|"))
                            {
                                _dt_inven_transact.Rows[0]["serial_number"] = _this_serial_number_new;
                                _dt_inven_transact.Rows[0]["batch_number"] = _this_batch_number_new;
                            }
                        }
                    }
                    // The VAT code is always the company's standard code, not one taken from the
                    // line.
                    _dt_inven_transact.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    // The line's own discount percentage, stored as read.
                    _dt_inven_transact.Rows[0]["line_discount"] = _this_RabatPct_new;
                    // The bottom discount comes from the caller, so every line of one document
                    // gets the same value.
                    _dt_inven_transact.Rows[0]["bottom_discount"] = _bundrabatPct;
                    // Account and account name come from the caller and overwrite whatever the
                    // record held before.
                    _dt_inven_transact.Rows[0]["account"] = _account;
                    _dt_inven_transact.Rows[0]["account_name"] = _account_name;
                    // line_action is 1 only for purchases. Sales and both return types store 0.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // line_action is 0 for sales and both return types.
                        _dt_inven_transact.Rows[0]["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        _dt_inven_transact.Rows[0]["line_action"] = 1;
                    }
                    // trans_akt is reset to 0 on every update.
                    _dt_inven_transact.Rows[0]["trans_akt"] = 0;
                    // The existing link id is written back unchanged, so the caller's reference
                    // and the record stay paired.
                    _dt_inven_transact.Rows[0]["identification_id"] = _identification_id;
                    // Only the modification stamps change here. c_date and c_by keep the values
                    // written at insert.
                    _dt_inven_transact.Rows[0]["m_date"] = DateTime.Now;
                    _dt_inven_transact.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    // tax_code comes from the caller, while vat_code above is fixed to the company
                    // default.
                    _dt_inven_transact.Rows[0]["tax_code"] = _tax_code;
                    // AcceptChanges marks the row Unchanged before it is written, so the write
                    // relies on the row index 0 and the key column "id" passed in, not on the row
                    // being flagged as modified.
                    _dt_inven_transact.AcceptChanges();
                    // _this_update_ok is set right after this call whatever it returns. That sends
                    // the flow to the rebuild path rather than to the delete.
                    int i = DbFunctionsAll.DoUpdate_WOC(_dt_inven_transact, 0, 1, true, "id", cn);
                    _this_update_ok = true;
                }
                // The line is no longer a stock line (item cleared or stock code changed), so the
                // existing record is removed and the caller's link id is cleared.
                if (_this_update_ok == false)
                {
                    // The delete addresses the record by row index 0 and its "id" column.
                    int i = DbFunctionsAll.DoDelete_WOC(_dt_inven_transact, 0, "id", cn);
                    // Clearing the ref tells the caller that the line no longer links to any
                    // record.
                    _identification_id = 0;

                    // And update lagrold
                    if (_this_item_number_old != "")
                    {
                        // Each recalculation runs in its own tracked transaction. A failure rolls
                        // back that recalculation only and is swallowed: the transaction record
                        // written above stays in place and the method still returns true.
                        DBTransactionTracking.StartTracking();
                        // StartTracking is paired with exactly one CommitTransAction or
                        // RollBackTracking on every path, whether the rebuild throws or not.
                        try
                        {
                            // The old location is used because the old item's stock sat there.
                            // Passing the new location would rebuild the wrong totals.
                            inven_sum_update_from_inven_transactions_TA(_this_item_number_old, _this_Lokation_old,
                        da, cn);
                            // The commit is reached only when the rebuild returns without an
                            // exception.
                            DBTransactionTracking.CommitTransAction();
                        }
                        catch
                        {
                            // The empty catch swallows every exception type thrown by the rebuild
                            // or the commit.
                            DBTransactionTracking.RollBackTracking();
                        }
                    }
                }
                else
                {
                    // The new item is recalculated first. The old item is done separately
                    // afterwards, so a failure in one leaves the other's result in place.
                    DBTransactionTracking.StartTracking();
                    // Rebuild for the item and location the record now points to.
                    try
                    {
                        // Example: item A moved on the line from location 1 to 2 is rebuilt at 2
                        // here and at 1 in the block below.
                        inven_sum_update_from_inven_transactions_TA(_this_item_number_new, _this_Lokation_new,
                        da, cn);
                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        DBTransactionTracking.RollBackTracking();
                    }

                    // And update lagrold
                    if ((_this_item_number_new != _this_item_number_old || _this_Lokation_new != _this_Lokation_old) && _this_item_number_old != "")
                    {
                        // Runs only when the item or the location changed and an old item exists.
                        // Example: with both unchanged there is a single rebuild; an item change
                        // from A to B rebuilds B, then A.
                        DBTransactionTracking.StartTracking();
                        try
                        {
                            // The old item at its old location, where its earlier record sat.
                            inven_sum_update_from_inven_transactions_TA(_this_item_number_old, _this_Lokation_old,
                        da, cn);
                            DBTransactionTracking.CommitTransAction();
                        }
                        catch
                        {
                            // A failure here leaves the new item's committed rebuild in place.
                            DBTransactionTracking.RollBackTracking();
                        }
                    }
                }
                // The result reports only that the table had zero or one rows and was handled. It
                // does not report whether a record was written or a recalculation succeeded.
                _action_yes = true;
            }
            else if (_dt_inven_transact.Rows.Count == 0)
            {
                // Lageret skal opdateres da den ikke eksisterer i siste
                bool _this_update_ok = false;
                // No record exists yet, so one is inserted only for a stock line. Nothing is
                // deleted here, and the old item is never recalculated in this branch.
                if (_this_item_number_new != "")
                    if (_this_Lagerkode_new == Lagerkoder.Lagervare || _this_Lagerkode_new == Lagerkoder.Indkøbsvare)
                    {

                    // INSERT SKAL KALDES
                    _identification_id = GlobalFunctions.Get_Next_identification_id();
                    // Get_Next_identification_id has already set the caller's ref before any field
                    // is filled, and the same id is stored in identification_id below.
                    string _this_posting_text = "";
                    if (_from_module == 0)
                    {
                        // The same status choice as in the update path, so inserted and updated
                        // records carry the same texts.
                        _this_posting_text = _this_order_processing == order_processing.Lav_faktura ? SystemEnums.GetDescription(Inven_trans_line_status.Nyt_salg_faktura) : SystemEnums.GetDescription(Inven_trans_line_status.Nyt_salg);
                    }
                    else if (_from_module == 1)
                    {
                        _this_posting_text = _this_order_processing == order_processing.Lav_faktura ? SystemEnums.GetDescription(Inven_trans_line_status.Nyt_køb_faktura) : SystemEnums.GetDescription(Inven_trans_line_status.Nyt_køb);
                    }
                    else if (_from_module == 2)
                    {
                        _this_posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Nyt_salg_retur);
                    }
                    else if (_from_module == 3)
                    {
                        _this_posting_text = SystemEnums.GetDescription(Inven_trans_line_status.Nyt_køb_retur);
                    }
                    // INVEN_TRANSACTIONS MASTER INSERT
                    DataRow dr_inven_transac_add = _dt_inven_transact.NewRow();
                    // NewRow gives a detached row with the table's columns. It joins the table
                    // only at Rows.Add.
                    dr_inven_transac_add["Company"] = (int)GlobalVar.ActiveId;
                    // Insert and update both stamp today's date.
                    dr_inven_transac_add["trans_date"] = DateTime.Today;
                    dr_inven_transac_add["item_number"] = _this_item_number_new;
                    if (_this_posting_text == "")
                    {
                        dr_inven_transac_add["posting_text"] =
                            SystemEnums.GetDescription(_this_order_processing) + " (B:" + _this_annex_no_new.ToString() + ")";
                    }
                    else if (_this_posting_text != "")
                    {
                        dr_inven_transac_add["posting_text"] =
                            _this_posting_text + " (B:" + _this_annex_no_new.ToString() + ")";
                    }
                    // The new record is placed at the Current location, which is never zero or
                    // below.
                    dr_inven_transac_add["location_id"] = _this_Lokation_new;
                    if (_from_module == 0)
                    {
                        // The same sign mapping as the update path: sales and returns give 0 for a
                        // positive count, and purchases give 1.
                        dr_inven_transac_add["line_type"] = _this_count_new > 0 ? 0 : 1;
                        dr_inven_transac_add["line_status"] = _this_order_processing == order_processing.Lav_faktura ? (int)Inven_trans_line_status.Nyt_salg_faktura : (int)Inven_trans_line_status.Nyt_salg;
                    }
                    else if (_from_module == 1)
                    {
                        dr_inven_transac_add["line_type"] = _this_count_new > 0 ? 1 : 0;
                        dr_inven_transac_add["line_status"] = _this_order_processing == order_processing.Lav_faktura ? (int)Inven_trans_line_status.Nyt_køb_faktura : (int)Inven_trans_line_status.Nyt_køb;
                    }
                    else if (_from_module == 2)
                    {
                        dr_inven_transac_add["line_type"] = _this_count_new > 0 ? 0 : 1;
                        dr_inven_transac_add["line_status"] = (int)Inven_trans_line_status.Nyt_salg_retur;
                    }
                    else if (_from_module == 3)
                    {
                        dr_inven_transac_add["line_type"] = _this_count_new > 0 ? 0 : 1;
                        dr_inven_transac_add["line_status"] = (int)Inven_trans_line_status.Nyt_køb_retur;
                    }
                    dr_inven_transac_add["annex_no"] = _this_annex_no_new;
                    // The currency and rate defaults match the update path: an empty currency
                    // stores the standard one, and a rate that is not positive stores 100.
                    dr_inven_transac_add["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    dr_inven_transac_add["exchange_rate"] = _kurs > 0 ? _kurs : 100.00m;
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // Example: an open count of 6 stores -6.
                        dr_inven_transac_add["quantity"] = _this_count_new * -1;
                    }
                    else if (_from_module == 1)
                    {
                        dr_inven_transac_add["quantity"] = _this_count_new;
                    }
                    // For module 3 the dimension is always empty.
                    dr_inven_transac_add["dimension"] = _this_Dim_new;
                    // A new record always starts with empty serial and batch, whatever EkspNr
                    // holds. Only later updates of a "P|" line fill them.
                    dr_inven_transac_add["serial_number"] = "";
                    // Unlike the update path, the insert never looks at EkspNr.
                    dr_inven_transac_add["batch_number"] = "";
                    // A new record always starts open.
                    dr_inven_transac_add["closed"] = false;
                    // The same cost rule as on update: converted cost for sales, unconverted for
                    // the other modules.
                    dr_inven_transac_add["cost_price"] = _from_module == 0 ? _this_Cost_new : _this_Cost_old;
                    if (_from_module == 0)
                    {
                        dr_inven_transac_add["sales_price"] = _this_Pris_new;
                        dr_inven_transac_add["sales_price_rv"] = _this_PrisRV_new;
                        // Same cost-based valuation as the update path. Example: open count 6 at
                        // converted cost 6.6667 gives -40.00, and the rv column at cost 50 gives
                        // -300.
                        dr_inven_transac_add["amount_total"] = _this_count_new * _this_Cost_new * -1;
                        dr_inven_transac_add["amount_total_rv"] = _this_count_new * _this_Cost_old * -1;
                        // The VAT columns are crossed and negated as on update. Example: Moms 25
                        // and MomsRV 190 store vat_amount -190 and vat_amount_rv -25.
                        dr_inven_transac_add["vat_amount"] = _this_MomsRV_new * -1;
                        dr_inven_transac_add["vat_amount_rv"] = _this_Moms_new * -1;
                    }
                    else if (_from_module == 1)
                    {
                        dr_inven_transac_add["sales_price"] = _this_Pris_new;
                        dr_inven_transac_add["sales_price_rv"] = _this_PrisRV_new;
                        // Purchase amounts are stored as read, with each RV column a copy.
                        dr_inven_transac_add["amount_total"] = _this_Ialt_new;
                        dr_inven_transac_add["amount_total_rv"] = _this_IaltRV_new;
                        dr_inven_transac_add["vat_amount"] = _this_Moms_new;
                        dr_inven_transac_add["vat_amount_rv"] = _this_MomsRV_new;
                    }
                    else if (_from_module == 2 || _from_module == 3)
                    {
                        dr_inven_transac_add["sales_price"] = _this_Pris_new;
                        dr_inven_transac_add["sales_price_rv"] = _this_PrisRV_new;
                        // Returns store negated totals, with the RV total in amount_total and the
                        // plain total in amount_total_rv.
                        dr_inven_transac_add["amount_total"] = _this_IaltRV_new * -1;
                        dr_inven_transac_add["amount_total_rv"] = _this_Ialt_new * -1;
                        dr_inven_transac_add["vat_amount"] = _this_MomsRV_new * -1;
                        dr_inven_transac_add["vat_amount_rv"] = _this_Moms_new * -1;
                    }
                    // vat_code is the company's standard code, converted to text.
                    dr_inven_transac_add["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    dr_inven_transac_add["line_discount"] = _this_RabatPct_new;
                    // The document-wide bottom discount from the caller.
                    dr_inven_transac_add["bottom_discount"] = _bundrabatPct;
                    dr_inven_transac_add["account"] = _account;
                    dr_inven_transac_add["account_name"] = _account_name;
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // line_action 0 for sales and returns, as on update.
                        dr_inven_transac_add["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        dr_inven_transac_add["line_action"] = 1;
                    }
                    dr_inven_transac_add["trans_akt"] = 0;
                    // identification_id ties the new record to the caller's line through the ref
                    // value set above.
                    dr_inven_transac_add["identification_id"] = _identification_id;
                    // Creation and modification stamps are set together on insert. Updates touch
                    // only m_date and m_by.
                    dr_inven_transac_add["c_date"] = DateTime.Now;
                    // The creator is the current user. Later updates leave this value alone.
                    dr_inven_transac_add["c_by"] = GlobalVar._CurrentUserId;
                    dr_inven_transac_add["m_date"] = DateTime.Now;
                    dr_inven_transac_add["m_by"] = GlobalVar._CurrentUserId;
                    // tax_code from the caller, as on update.
                    dr_inven_transac_add["tax_code"] = _tax_code;
                    // The table was empty on entry, so the added row is always index 0, which is
                    // the index passed to the insert.
                    _dt_inven_transact.Rows.Add(dr_inven_transac_add);
                    // AcceptChanges turns the Added row into an Unchanged one before the insert,
                    // so the write relies on row index 0 and not on the row state.
                    _dt_inven_transact.AcceptChanges();
                    // _this_update_ok is set right after this call whatever it returns, so the
                    // totals rebuild below always follows an insert attempt.
                    int i = DbFunctionsAll.DoInsert_WOC(_dt_inven_transact, 0, 1, true, cn);
                    _this_update_ok = true;
                }
                // A non-stock line on a new record leaves nothing to link to, so the caller's id
                // is reset to 0 and no totals are recalculated.
                if (_this_update_ok == false)
                {
                    // In this branch no id was drawn, because Get_Next_identification_id runs only
                    // for a stock line.
                    _identification_id = 0;
                }
                else
                {
                    // The totals for the new item and location are rebuilt after the insert. A
                    // failure is rolled back and swallowed, and the inserted record stays.
                    DBTransactionTracking.StartTracking();
                    // Only the new item and location are rebuilt. With no earlier record, there is
                    // no old position whose totals changed.
                    try
                    {
                        inven_sum_update_from_inven_transactions_TA(_this_item_number_new, _this_Lokation_new,
                        da, cn);
                        DBTransactionTracking.CommitTransAction();
                    }
                    catch
                    {
                        // The rollback leaves the inserted record in the table and in the ref.
                        DBTransactionTracking.RollBackTracking();
                    }
                }
                // Set on both outcomes, so a non-stock line on an empty table still returns true.
                _action_yes = true;
            }

            if (_time)
            {
                stopWatch.Stop();
                ts = stopWatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                ts.Hours, ts.Minutes, ts.Seconds, ts.Milliseconds / 10);
                // The label and the time are joined without a space, for example END00:00:00.15.
                MessageBox.Show("END" + elapsedTime);
                // The restart is followed at once by the final Stop below, so the watch ends
                // stopped.
                stopWatch.Start();
            }
            // When timing is switched off this is the only stopwatch call besides its
            // construction.
            if (_time)
                stopWatch.Stop();
            // The result is false only for a table of two or more rows. In that case nothing is
            // written or rebuilt, and _identification_id keeps the caller's value.
            return _action_yes;
        }


    }
}
