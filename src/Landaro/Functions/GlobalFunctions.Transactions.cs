/*
 * Turns one order line into at most one inventory transaction and keeps item stock totals in step.
 * The order line can come from a sales invoice, rental contract, TIS document or sales return.
 * inven_transactions_from_order_lines copies the line's DataRow into locals, per module. It takes
 * Current values and, for edited rows, Original values, with per-module rules for cost,
 * home-currency amounts and sign. It then looks up the transaction tied to the ref identification
 * id and updates it, deletes it, or inserts one under a freshly drawn id, writing through ToolLib
 * on the given connection. After any change it asks module_functions to recalculate the stock
 * totals of the affected items, and inven_sum_update_from_inven_transactions runs that
 * recalculation for a single item directly.
 */
using System;
using System.Data;
using Landaro.Parameters;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;

using System.Data.SqlClient;
using System.Windows.Forms;
using System.Diagnostics;

using Landaro.Utilities;
using ToolLib;
using Landaro.DAL;

namespace Landaro.Functions
{
    public partial class GlobalFunctions : IDisposable
    {
        #region TRANSACTIONS

        #region Inventory

        /// <summary>
        /// Recalculates the stock sums of one item from its inventory transactions and writes them
        /// through the given connection.
        /// </summary>
        public static bool inven_sum_update_from_inven_transactions(string _item_no, SqlDataAdapter da, SqlConnection cn)
        {
            // Delegates the whole job, so the result is whatever the module function reports.
            // Unlike the calls inside inven_transactions_from_order_lines, which pass only the
            // adapter and true, this call also passes the connection and uses false as the last
            // flag.
            return module_functions.update_invensum_from_inven_transactions_one_product(_item_no, da, cn, false);
        }

        /// <summary>
        /// Creates, updates or deletes the one inventory transaction linked to an order line
        /// through _identification_id, then refreshes the stock totals for the items involved.
        /// _from_module picks the document kind: 0 sales invoice, 1 rental contract, 2 TIS, 3 sales
        /// return. Any other value leaves every value empty, so nothing is written. The result is
        /// true when zero or one linked transaction was found. When more than one row carries the
        /// id, neither branch runs, nothing is changed, and the result is false.
        /// </summary>
        public static bool inven_transactions_from_order_lines(DataRow _dr_fak_tmp,
            bool _is_sales_line_row_added,
            order_processing _this_order_processing,
            decimal _bundrabatPct,
            ref long _identification_id,
            string _account,
            string _account_name,
            int _from_module,
            string _valuta,
            decimal _kurs,
            int _tax_code,
            SqlDataAdapter da,
            SqlConnection cn)
        {
            // Timing switch. While it is false, none of the stopwatch blocks below run and no
            // message boxes appear.
            bool stop_w = false;

            // The watch is created stopped and is only ever started inside the timing blocks. So
            // when timing is switched on, the first block always reports START 00:00:00.00.
            Stopwatch sw = new Stopwatch();

            // Every timing block stops the watch, shows the elapsed time as hh:mm:ss.cc, and
            // starts it again. The time spent with the dialog open is therefore not counted.
            if (stop_w)
            {
                // Calling Stop on a watch that is not running does nothing and leaves Elapsed
                // unchanged, so this first block is harmless even though nothing has started the
                // watch yet.
                sw.Stop();
                // Elapsed accumulates across Stop and Start because the watch is never reset. Each
                // later checkpoint therefore shows the running total since START, not the duration
                // of its own step.
                TimeSpan ts1 = sw.Elapsed;
                // Worked example: 1 minute and 5.237 seconds formats as 00:01:05.23, because 237
                // milliseconds divided by 10 in integer arithmetic gives 23. Whole days are
                // dropped, since TimeSpan.Hours only runs from 0 to 23.
                string et1 = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts1.Hours, ts1.Minutes, ts1.Seconds,
                    ts1.Milliseconds / 10);

                // MessageBox.Show blocks this thread until the user closes the dialog, which is
                // why the watch is stopped before it and started after it.
                MessageBox.Show("START " + et1);

                // Start resumes from the accumulated Elapsed value rather than from zero.
                sw.Start();
            }


            // The method's only result. It is set to true inside the zero-row and one-row branches
            // after the lookup, and stays false in every other case.
            bool is_process_ok = false;

            // The variable is replaced by the lookup result before anything reads it, so the
            // columns of this empty table never matter.
            DataTable dt_invent_trans = new DataTable();

            // Fields without a suffix hold the line's current values. Fields ending in 2 hold its
            // original values, which are only read when the row was not newly added.
            int v_trans_type = 0;  //<<-----

            // Quantity as entered on the line. Its sign chooses line_type, and for modules 0, 2
            // and 3 it is negated before it is stored.
            decimal v_quantity = 0.00M; //<<-----

            // Unit cost. Module 1 reads it from Pris; modules 0, 2 and 3 read it from
            // VareKøbsPris. It is stored in cost_price with no sign change.
            decimal v_cost_price = 0.00M; //<<-----

            // Location after the default-location fallback has been applied, so a write never sees
            // the -1 seed used before parsing.
            int v_location_id = 0; //<<-----

            // Sales price in document currency. For module 1 it stays zero unless arbj_proj_type
            // is positive, and it is never negated on write.
            decimal v_sales_price = 0.00M; //<<-----

            // Home-currency sales price. It is read from PrisRV for modules 0 and 3, copied from
            // Pris for module 2, and computed with v_kurs for module 1.
            decimal v_sales_price_rv = 0.00M; //<<-----

            // Line total from Ialt. It is stored negated for modules 0, 2 and 3 and as read for
            // module 1.
            decimal v_amount_total = 0.00M; //<<-----

            // Home-currency line total. Module 1 computes it as v_amount_total times v_kurs when
            // the currency is foreign and _kurs is nonzero; the other modules read it from a
            // column.
            decimal v_amount_total_rv = 0.00M; //<<-----

            // VAT from Moms. It follows the same sign rule on write as the line total.
            decimal v_vat_amount = 0.00M; //<<-----

            // Home-currency VAT. It comes from MomsRV for modules 0 and 3 and from Moms for
            // modules 1 and 2.
            decimal v_vat_amount_rv = 0.00M; //<<-----

            // Percentage from RabatPct, stored unchanged in line_discount.
            decimal v_line_discount = 0.00M; //<<-----

            // Number from BilagsNr. It is stored in annex_no and also embedded in posting_text as
            // (B:n).
            int v_annex_number = 0; //<<-----

            // Item number from VareNr. When it is empty, no transaction is inserted, and an
            // existing linked one goes to the delete path.
            string v_item_number = ""; //<<-----

            // Item number from the Original row version, filled only for edited rows. Comparing it
            // with v_item_number decides whether a second item's stock total is refreshed.
            string v_old_item_number = ""; //<<-----

            // From here to v_annex_number2, each field mirrors a current-value field above but is
            // read from the Original row version. For added rows each one stays at its default.
            decimal v_quantity2 = 0.00M; //<<-----

            decimal v_cost_price2 = 0.00M; //<<-----

            // Home-currency cost, computed only by module 1. There it is the fallback for
            // v_sales_price_rv when sales_price is zero; it is not written to a column of its own.
            decimal v_cost_price_rv = 0.00M; //<<-----

            decimal v_cost_price_rv2 = 0.00M; //<<-----

            int v_trans_type2 = 0;  //<<-----

            int v_location_id2 = 0; //<<-----

            decimal v_sales_price2 = 0.00M; //<<-----

            decimal v_sales_price_rv2 = 0.00M; //<<-----

            decimal v_amount_total2 = 0.00M; //<<-----

            decimal v_amount_total_rv2 = 0.00M; //<<-----

            decimal v_vat_amount2 = 0.00M; //<<-----

            decimal v_vat_amount_rv2 = 0.00M; //<<-----

            decimal v_line_discount2 = 0.00M; //<<-----

            int v_annex_number2 = 0; //<<-----

            // Only Lagerfort_vare and Serie_nummer_vare lines produce a transaction. Both fields
            // start as Ei_lagerfort_vare, so a line whose code is never read creates nothing.
            Lagerkoder v_lagerkode = Lagerkoder.Ei_lagerfort_vare;
            // Stock code from the Original row version. Only the edited-row branches fill it.
            Lagerkoder v_old_lagerkode = Lagerkoder.Ei_lagerfort_vare;

            // The exchange rate arrives as the price of 100 foreign units, so it is divided by 100
            // to give a per-unit factor. For example, a rate of 745 gives 7.45, and a foreign
            // amount of 10.00 becomes 74.50.
            decimal v_kurs = _kurs > 0 ? _kurs / 100.00M : 100.00M;

            // Holders for the parsed Lagerkode integers before they are cast to Lagerkoder.
            int tmp01_var_len = 0;
            // Receives the parsed Original Lagerkode; only the edited-row branches fill it.
            int tmp02_var_len = 0;


            #region CURRENT

            //ALTID BRUG CURRENT HVIS DET ER DEN NUVÆRENDE STÆRRELSE DER SKAL BRUGES
            if (_from_module == 0)
            {
                // A newly added row has no Original version, and reading DataRowVersion.Original
                // on it throws. That is why added rows only read Current and clear every "2"
                // field.
                if (_is_sales_line_row_added)
                {
                    // Because v_old_item_number is left empty here, an added row with a non-empty
                    // VareNr always counts as having changed item in the comparisons after the
                    // lookup.
                    v_annex_number2 = 0;
                    v_trans_type2 = 0;
                    v_quantity2 = 0.00M;
                    v_cost_price2 = 0.00M;
                    v_location_id2 = 0;
                    v_sales_price2 = 0.00M;
                    v_sales_price_rv2 = 0.00M;
                    v_amount_total2 = 0.00M;
                    v_amount_total_rv2 = 0.00M;
                    v_vat_amount2 = 0.00M;
                    v_vat_amount_rv2 = 0.00M;
                    v_line_discount2 = 0.00M;
                    v_old_item_number = "";
                    tmp02_var_len = 0;
                    // The integer 0 is cast to the Lagerkoder value with number 0.
                    v_old_lagerkode = 0;

                    // A DBNull cell gives an empty string from ToString, which int.TryParse
                    // rejects. The number then becomes 0, and the posting text ends in (B:0).
                    v_annex_number = 0;
                    // Every parse below starts from a default. When the column is DBNull or not
                    // numeric, TryParse still sets the out value to 0, so a bad cell becomes 0
                    // rather than an error.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    // VareNr is taken as text without trimming, so a cell holding only spaces
                    // passes the non-empty test later and can still produce a transaction.
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    // ToString and TryParse both use the current culture, so a decimal cell
                    // survives the round trip whichever decimal separator the machine uses. A
                    // DBNull Antal becomes 0, which gives line_type 1 in this module.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // For modules 0, 2 and 3 the cost comes from VareKøbsPris. It is written to
                    // cost_price without conversion or change of sign.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out v_cost_price);

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    // -1 is only a seed. TryParse replaces it with the parsed value or with 0, and
                    // the test below then turns any value of zero or less into the default.
                    v_location_id = -1;
                    // A missing, unparsable, zero or negative location falls back to the
                    // configured default location, so a transaction always gets a positive
                    // location when that setting is positive.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    // Example: a Lokation cell of 0, -3 or an empty string becomes the default
                    // location, while a cell of 7 stays 7.
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    v_sales_price = 0.00M;
                    // Pris goes to sales_price unchanged. Unlike the totals, it is never negated
                    // for sales lines.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price);

                    v_sales_price_rv = 0.00M;
                    // PrisRV is taken as the home-currency value as it stands. Modules 0 and 3
                    // never apply v_kurs themselves.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out v_sales_price_rv);

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);

                    v_amount_total_rv = 0.00M;
                    // IaltRV is stored negated. For example, a home-currency total of 200.00 is
                    // written to amount_total_rv as -200.00.
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out v_amount_total_rv);

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    v_vat_amount_rv = 0.00M;
                    // MomsRV is read the same way and is negated on write together with
                    // vat_amount.
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out v_vat_amount_rv);

                    v_line_discount = 0.00M;
                    // A RabatPct of 12.5 is stored as 12.5, with no division by 100 here.
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    // The -1 seed never survives. TryParse overwrites it with 0 on failure, so an
                    // unreadable code turns into the Lagerkoder value 0.
                    tmp01_var_len = -1;
                    // Integer parsing rejects text such as 1.0 or a word, so such a Lagerkode also
                    // ends up as 0.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // The cast accepts any integer, including one with no named Lagerkoder member.
                    // Such a value simply matches neither stock code in the checks after the
                    // lookup.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
                else if (!_is_sales_line_row_added)
                {
                    // For an edited row, the Original values describe the transaction as it was
                    // before the edit. v_old_item_number is used later to refresh the stock totals
                    // of the previous item when the item number has changed.
                    v_annex_number2 = 0;
                    // Reading the Original version requires the row to have one. A row in Added
                    // state passed with the added flag false makes this read throw, so callers
                    // must set the flag to match the row state.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out v_annex_number2);

                    v_old_item_number = "";
                    // The item number the line carried before the edit. When it differs from the
                    // current VareNr, both items' stock totals get refreshed after an update.
                    v_old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    v_quantity2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out v_quantity2);

                    v_cost_price2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out v_cost_price2);

                    v_trans_type2 = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out v_trans_type2);

                    v_location_id2 = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out v_location_id2);
                    // Same fallback as for the current location: zero, negative or unreadable
                    // values become the default location.
                    if (v_location_id2 <= 0)
                        v_location_id2 = (int)inventory_settings.default_location;

                    v_sales_price2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out v_sales_price2);

                    v_sales_price_rv2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out v_sales_price_rv2);

                    v_amount_total2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out v_amount_total2);

                    v_amount_total_rv2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out v_amount_total_rv2);

                    v_vat_amount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out v_vat_amount2);

                    v_vat_amount_rv2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out v_vat_amount_rv2);

                    v_line_discount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out v_line_discount2);

                    v_old_lagerkode = 0;

                    tmp02_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out tmp02_var_len);
                    // The Original stock code is cast the same way as the current one, so an
                    // unreadable value becomes 0 here as well.
                    v_old_lagerkode = (Lagerkoder)tmp02_var_len;

                    // The Current values describe the line after the edit. They are the ones
                    // written to the transaction.
                    v_annex_number = 0;
                    // Current values are read after the Original ones. A row in Deleted state has
                    // no Current version, so passing one makes these reads throw.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out v_cost_price);

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    // The current location gets the same fallback, so a line moved to an empty
                    // location is written with the default location.
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    v_sales_price = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price);

                    v_sales_price_rv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out v_sales_price_rv);

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);

                    v_amount_total_rv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out v_amount_total_rv);

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    v_vat_amount_rv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out v_vat_amount_rv);

                    v_line_discount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // Only this current code, not the Original one, decides between update, insert
                    // and delete after the lookup.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
            }
            #endregion

            #region LEJE KONTRAKT

            //ALTID BRUG CURRENT HVIS DET ER DEN NUVÆRENDE STÆRRELSE DER SKAL BRUGES
            else if (_from_module == 1)
            {
                // Rental contract lines take their cost from Pris instead of VareKøbsPris, and
                // they compute home-currency amounts here instead of reading the RV columns.
                if (_is_sales_line_row_added)
                {
                    // Besides the resets shared with the other modules, this one also clears
                    // v_cost_price_rv2, the Original home-currency cost that only module 1
                    // computes.
                    v_annex_number2 = 0;
                    v_trans_type2 = 0;
                    v_quantity2 = 0.00M;
                    v_cost_price2 = 0.00M;
                    v_location_id2 = 0;
                    v_sales_price2 = 0.00M;
                    v_sales_price_rv2 = 0.00M;
                    v_amount_total2 = 0.00M;
                    v_amount_total_rv2 = 0.00M;
                    v_vat_amount2 = 0.00M;
                    v_vat_amount_rv2 = 0.00M;
                    v_line_discount2 = 0.00M;
                    v_old_item_number = "";
                    tmp02_var_len = 0;
                    v_old_lagerkode = 0;
                    v_cost_price_rv2 = 0.00M;

                    v_annex_number = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // Contract lines use Pris as their cost. The same column also feeds the sales
                    // price below whenever sales_price is empty.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_cost_price);
                    // Conversion only happens when the document currency differs from the active
                    // standard currency and a nonzero rate was given. Otherwise the home-currency
                    // value equals the document value.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        // Example with a foreign currency and _kurs 50: v_kurs is 0.5, so a Pris
                        // of 200.00 gives v_cost_price_rv 100.00. With the standard currency, the
                        // value is copied unchanged.
                        if (_kurs != 0.00M)
                            v_cost_price_rv = v_cost_price * v_kurs;
                        else
                            v_cost_price_rv = v_cost_price;
                    }
                    else
                        v_cost_price_rv = v_cost_price;

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    // Contract lines take the same default-location fallback as the other modules.
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    // arbj_proj_type is checked for DBNull first. Only lines with a positive type
                    // carry a sales price; all other contract lines store 0 for both the sales
                    // price and its home-currency value.
                    int arbj_proj_type = 0;
                    // For module 1, the row's table must have arbj_proj_type and sales_price
                    // columns. Indexing a missing column by name throws instead of giving a
                    // default.
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out arbj_proj_type);

                    // Example: an arbj_proj_type of 0 or DBNull stores a sales price of 0. A type
                    // of 1 reads sales_price, or falls back to the cost.
                    if (arbj_proj_type > 0)
                    {
                        v_sales_price = 0.00M;
                        // Example: sales_price 0 with a Pris of 80.00 stores 80.00 as the sales
                        // price. A sales_price of 120.00 in a foreign currency with factor 0.5
                        // stores 60.00 as its home-currency value.
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out v_sales_price);
                        // A zero or unreadable sales_price falls back to the cost price, and its
                        // home-currency value falls back to the converted cost.
                        if (v_sales_price == 0)
                        {
                            // The fallback copies both the document and the home-currency value,
                            // so the two stay consistent with the converted cost.
                            v_sales_price = v_cost_price;
                            v_sales_price_rv = v_cost_price_rv;
                        }
                        else
                            v_sales_price_rv = (_valuta != GlobalVar.ActiveStdValuta && _kurs != 0.00M) ?
                                v_sales_price * v_kurs : v_sales_price;
                    }
                    else
                    {
                        // Lines without a positive type carry no sales price at all, in either
                        // currency.
                        v_sales_price = 0.00M;
                        v_sales_price_rv = 0.00M;
                    }

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);
                    // Same conversion as for the cost. An Ialt of 1000.00 in a foreign currency
                    // with _kurs 50 gives amount_total_rv 500.00.
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs != 0.00M)
                            v_amount_total_rv = v_amount_total * v_kurs;
                        else
                            v_amount_total_rv = v_amount_total;
                    }
                    else
                        v_amount_total_rv = v_amount_total;

                    v_vat_amount = 0.00M;
                    // VAT is read from Moms only. Contract lines have no separate home-currency
                    // VAT column to read.
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    // VAT is taken over unconverted, so vat_amount_rv equals vat_amount for
                    // contract lines.
                    v_vat_amount_rv = v_vat_amount;

                    v_line_discount = 0.00M;
                    // The discount is read as for the other modules and is not converted.
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // An unreadable Lagerkode again becomes 0, so the line matches neither stock
                    // code and no transaction is kept.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
                else if (!_is_sales_line_row_added)
                {
                    v_annex_number2 = 0;
                    // The Original values follow the same column choices as the added branch: Pris
                    // for cost, and sales_price only when arbj_proj_type is positive.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out v_annex_number2);

                    v_old_item_number = "";
                    v_old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    v_quantity2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out v_quantity2);

                    v_cost_price2 = 0.00M;
                    // The Original cost is converted with the same rule as the current cost.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out v_cost_price2);
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs != 0.00M)
                            v_cost_price_rv2 = v_cost_price2 * v_kurs;
                        else
                            v_cost_price_rv2 = v_cost_price2;
                    }
                    else
                        v_cost_price_rv2 = v_cost_price2;

                    v_trans_type2 = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out v_trans_type2);

                    v_location_id2 = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out v_location_id2);
                    // Original location fallback, identical to the current one.
                    if (v_location_id2 <= 0)
                        v_location_id2 = (int)inventory_settings.default_location;

                    // Same rules as for the current values above, applied to the Original version
                    // of the row.
                    int arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original].ToString(), out arbj_proj_type);

                    if (arbj_proj_type > 0)
                    {
                        v_sales_price2 = 0.00M;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Original].ToString(), out v_sales_price2);
                        if (v_sales_price2 == 0)
                        {
                            v_sales_price2 = v_cost_price2;
                            v_sales_price2 = v_cost_price_rv2;
                        }
                        else
                            v_sales_price2 = v_sales_price2 * _kurs;
                    }
                    else
                    {
                        v_sales_price2 = 0.00M;
                        v_sales_price2 = 0.00M;
                    }

                    v_amount_total2 = 0.00M;
                    // The Original total is converted with v_kurs under the same currency and rate
                    // test as the current total.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out v_amount_total2);
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs != 0.00M)
                            v_amount_total_rv2 = v_amount_total2 * v_kurs;
                        else
                            v_amount_total_rv2 = v_amount_total2;
                    }
                    else
                        v_amount_total_rv2 = v_amount_total2;

                    v_vat_amount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out v_vat_amount2);

                    // As for the current values, the Original VAT is copied without conversion.
                    v_vat_amount_rv2 = v_vat_amount2;

                    v_line_discount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out v_line_discount2);

                    v_old_lagerkode = 0;

                    tmp02_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out tmp02_var_len);
                    // Cast of the Original code, kept in v_old_lagerkode.
                    v_old_lagerkode = (Lagerkoder)tmp02_var_len;

                    v_annex_number = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // The current cost again comes from Pris. It is the value written to
                    // cost_price for an edited contract line.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_cost_price);
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs != 0.00M)
                            v_cost_price_rv = v_cost_price * v_kurs;
                        else
                            v_cost_price_rv = v_cost_price;
                    }
                    else
                        v_cost_price_rv = v_cost_price;

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    // Current location with the default fallback, written to location_id.
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    // A separate name is used so it does not collide with arbj_proj_type, which is
                    // declared in the same block.
                    int arbj_proj_type2 = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out arbj_proj_type2);

                    if (arbj_proj_type2 > 0)
                    {
                        v_sales_price = 0.00M;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out v_sales_price);
                        // Same zero fallback and conversion as in the added branch, applied to the
                        // current values after the edit.
                        if (v_sales_price == 0)
                        {
                            v_sales_price = v_cost_price;
                            v_sales_price_rv = v_cost_price_rv;
                        }
                        else
                            v_sales_price_rv = (_valuta != GlobalVar.ActiveStdValuta && _kurs != 0.00M) ?
                                v_sales_price * v_kurs : v_sales_price;
                    }
                    else
                    {
                        v_sales_price = 0.00M;
                        v_sales_price_rv = 0.00M;
                    }

                    v_amount_total = 0.00M;
                    // The current total is converted the same way. For example, 300.00 with factor
                    // 0.5 becomes 150.00 in amount_total_rv.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);
                    if (_valuta != GlobalVar.ActiveStdValuta)
                    {
                        if (_kurs != 0.00M)
                            v_amount_total_rv = v_amount_total * v_kurs;
                        else
                            v_amount_total_rv = v_amount_total;
                    }
                    else
                        v_amount_total_rv = v_amount_total;

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    // Current VAT copied unconverted, as in the added branch.
                    v_vat_amount_rv = v_vat_amount;

                    v_line_discount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // The current stock code decides whether the edited contract line keeps its
                    // transaction.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
            }
            #endregion

            #region TIS

            //ALTID BRUG CURRENT HVIS DET ER DEN NUVÆRENDE STÆRRELSE DER SKAL BRUGES
            else if (_from_module == 2)
            {
                // TIS lines read their home-currency fields from the same Pris, Ialt and Moms
                // columns as the document-currency fields, so both always hold equal values.
                if (_is_sales_line_row_added)
                {
                    // Same resets as the sales branch. No home-currency cost is involved for TIS
                    // lines.
                    v_annex_number2 = 0;
                    v_trans_type2 = 0;
                    v_quantity2 = 0.00M;
                    v_cost_price2 = 0.00M;
                    v_location_id2 = 0;
                    v_sales_price2 = 0.00M;
                    v_sales_price_rv2 = 0.00M;
                    v_amount_total2 = 0.00M;
                    v_amount_total_rv2 = 0.00M;
                    v_vat_amount2 = 0.00M;
                    v_vat_amount_rv2 = 0.00M;
                    v_line_discount2 = 0.00M;
                    v_old_item_number = "";
                    tmp02_var_len = 0;
                    v_old_lagerkode = 0;

                    v_annex_number = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // TIS lines take cost from VareKøbsPris, like sales invoices and returns.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out v_cost_price);

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    v_sales_price = 0.00M;
                    // v_kurs plays no part for module 2, even though exchange_rate is still stored
                    // from _kurs on write.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price);

                    v_sales_price_rv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price_rv);

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);

                    v_amount_total_rv = 0.00M;
                    // Ialt is parsed twice, so amount_total and amount_total_rv carry the same
                    // value, and both are negated on write.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total_rv);

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    v_vat_amount_rv = 0.00M;
                    // Moms is likewise read into both VAT fields.
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount_rv);

                    v_line_discount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // The stock code is parsed as in the other modules.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
                else if (!_is_sales_line_row_added)
                {
                    v_annex_number2 = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out v_annex_number2);

                    v_old_item_number = "";
                    // Original item number for an edited TIS line, used to refresh the previous
                    // item's total.
                    v_old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    v_quantity2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out v_quantity2);

                    v_cost_price2 = 0.00M;
                    // Original cost from VareKøbsPris, mirroring the current read further down.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out v_cost_price2);

                    v_trans_type2 = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out v_trans_type2);

                    v_location_id2 = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out v_location_id2);
                    if (v_location_id2 <= 0)
                        v_location_id2 = (int)inventory_settings.default_location;

                    v_sales_price2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out v_sales_price2);

                    v_sales_price_rv2 = 0.00M;
                    // Original home-currency price read from Pris, matching the current-value
                    // rule.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out v_sales_price_rv2);

                    v_amount_total2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out v_amount_total2);

                    v_amount_total_rv2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out v_amount_total_rv2);

                    v_vat_amount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out v_vat_amount2);

                    v_vat_amount_rv2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out v_vat_amount_rv2);

                    v_line_discount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out v_line_discount2);

                    v_old_lagerkode = 0;

                    tmp02_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out tmp02_var_len);
                    v_old_lagerkode = (Lagerkoder)tmp02_var_len;

                    v_annex_number = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // Current cost for an edited TIS line. It is what cost_price receives.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out v_cost_price);

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    v_sales_price = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price);

                    v_sales_price_rv = 0.00M;
                    // The current home-currency price again comes from Pris, not from a separate
                    // RV column.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price_rv);

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);

                    v_amount_total_rv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total_rv);

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    v_vat_amount_rv = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount_rv);

                    v_line_discount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // Current stock code for the edited TIS line.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
            }
            #endregion

            #region Sales ret

            //ALTID BRUG CURRENT HVIS DET ER DEN NUVÆRENDE STÆRRELSE DER SKAL BRUGES
            else if (_from_module == 3)
            {
                // Sales returns read the same columns as sales invoices, including the stored RV
                // columns.
                if (_is_sales_line_row_added)
                {
                    // Same resets as for sales invoices. Returns differ from invoices only in the
                    // status and line_status they are posted with.
                    v_annex_number2 = 0;
                    v_trans_type2 = 0;
                    v_quantity2 = 0.00M;
                    v_cost_price2 = 0.00M;
                    v_location_id2 = 0;
                    v_sales_price2 = 0.00M;
                    v_sales_price_rv2 = 0.00M;
                    v_amount_total2 = 0.00M;
                    v_amount_total_rv2 = 0.00M;
                    v_vat_amount2 = 0.00M;
                    v_vat_amount_rv2 = 0.00M;
                    v_line_discount2 = 0.00M;
                    v_old_item_number = "";
                    tmp02_var_len = 0;
                    v_old_lagerkode = 0;

                    v_annex_number = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // Cost from VareKøbsPris, written without a change of sign.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out v_cost_price);

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    v_sales_price = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price);

                    v_sales_price_rv = 0.00M;
                    // PrisRV is read as stored, with no conversion applied here.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out v_sales_price_rv);

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);

                    v_amount_total_rv = 0.00M;
                    // IaltRV is negated on write like the sales invoice totals. The quantity on
                    // the return line decides the resulting sign.
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out v_amount_total_rv);

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    v_vat_amount_rv = 0.00M;
                    // MomsRV is read as stored for returns.
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out v_vat_amount_rv);

                    v_line_discount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
                else if (!_is_sales_line_row_added)
                {
                    v_annex_number2 = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out v_annex_number2);

                    v_old_item_number = "";
                    // Original item number for an edited return line.
                    v_old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    v_quantity2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out v_quantity2);

                    v_cost_price2 = 0.00M;
                    // Original cost from VareKøbsPris.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out v_cost_price2);

                    v_trans_type2 = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out v_trans_type2);

                    v_location_id2 = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out v_location_id2);
                    if (v_location_id2 <= 0)
                        v_location_id2 = (int)inventory_settings.default_location;

                    v_sales_price2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out v_sales_price2);

                    v_sales_price_rv2 = 0.00M;
                    // Original home-currency price from PrisRV.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out v_sales_price_rv2);

                    v_amount_total2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out v_amount_total2);

                    v_amount_total_rv2 = 0.00M;
                    // Original home-currency total from IaltRV.
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out v_amount_total_rv2);

                    v_vat_amount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out v_vat_amount2);

                    v_vat_amount_rv2 = 0.00M;
                    // Original home-currency VAT from MomsRV.
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out v_vat_amount_rv2);

                    v_line_discount2 = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out v_line_discount2);

                    v_old_lagerkode = 0;

                    tmp02_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out tmp02_var_len);
                    v_old_lagerkode = (Lagerkoder)tmp02_var_len;

                    v_annex_number = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out v_annex_number);

                    v_item_number = "";
                    // Current item number, compared with the Original one after the write.
                    v_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    v_quantity = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out v_quantity);

                    v_cost_price = 0.00M;
                    // Current cost for the edited return line.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out v_cost_price);

                    v_trans_type = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out v_trans_type);

                    v_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out v_location_id);
                    if (v_location_id <= 0)
                        v_location_id = (int)inventory_settings.default_location;

                    v_sales_price = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out v_sales_price);

                    v_sales_price_rv = 0.00M;
                    // Current PrisRV, stored in sales_price_rv.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out v_sales_price_rv);

                    v_amount_total = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out v_amount_total);

                    v_amount_total_rv = 0.00M;
                    // Current IaltRV, stored negated in amount_total_rv.
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out v_amount_total_rv);

                    v_vat_amount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out v_vat_amount);

                    v_vat_amount_rv = 0.00M;
                    // Current MomsRV, stored negated in vat_amount_rv.
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out v_vat_amount_rv);

                    v_line_discount = 0.00M;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out v_line_discount);

                    v_lagerkode = 0;

                    tmp01_var_len = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out tmp01_var_len);
                    // Current stock code for the edited return line.
                    v_lagerkode = (Lagerkoder)tmp01_var_len;
                }
            }
            #endregion

            // Second checkpoint, taken after all line values have been read.
            if (stop_w)
            {
                sw.Stop();
                TimeSpan ts1 = sw.Elapsed;
                string et1 = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts1.Hours, ts1.Minutes, ts1.Seconds,
                    ts1.Milliseconds / 10);

                MessageBox.Show("#1 " + et1);

                sw.Start();
            }

            // Looks up the transaction already linked to this line. An _identification_id of 0 is
            // expected to find nothing, which leads to the insert branch.
            dt_invent_trans = new DataTable();

            // The lookup goes through the adapter, not through cn. The table it returns also
            // supplies the columns for the new row built in the insert branch.
            dt_invent_trans =
                db_inven_transactions_func.get_inven_transactions_by_identification_id(
                da, _identification_id);

            // Third checkpoint, taken right after the lookup.
            if (stop_w)
            {
                sw.Stop();
                TimeSpan ts1 = sw.Elapsed;
                string et1 = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts1.Hours, ts1.Minutes, ts1.Seconds,
                    ts1.Milliseconds / 10);

                MessageBox.Show("#2 " + et1);

                sw.Start();
            }

            // Exactly one linked transaction: it is overwritten when the line is still a stock
            // item, otherwise it is deleted.
            if (dt_invent_trans.Rows.Count == 1)
            {
                // With _from_module outside 0 to 3, v_item_number stays empty. A transaction found
                // for the id then goes to the delete path instead of being left untouched.
                bool is_updated_ok = false;

                // An empty item number, or a stock code other than Lagerfort_vare or
                // Serie_nummer_vare, skips the update and falls through to deletion below.
                if (v_item_number != "" && (v_lagerkode == Lagerkoder.Lagerfort_vare || v_lagerkode == Lagerkoder.Serie_nummer_vare))
                {
                    // Empty by default. It only stays empty if the enum description lookup returns
                    // an empty string.
                    string var_status = "";
                    // The status text becomes the posting text prefix. Only modules 0 and 1
                    // distinguish quotes (Tilbud) from real invoices.
                    if (_from_module == 0)
                    {
                        // Example: module 0 with Tilbud posts under the Tilbudsfaktura
                        // description. Any other order processing value uses the Salgsfaktura
                        // description.
                        var_status = _this_order_processing
                            == order_processing.Tilbud ?
                        SystemEnums.GetDescription(Inven_trans_line_status.Tilbudsfaktura) :
                        SystemEnums.GetDescription(Inven_trans_line_status.Salgsfaktura);
                    }
                    else if (_from_module == 1)
                    {
                        // Contract lines choose between the two contract descriptions by the same
                        // Tilbud test.
                        var_status = _this_order_processing
                            == order_processing.Tilbud ?
                        SystemEnums.GetDescription(Inven_trans_line_status.Kontrakttilbudsfaktura) :
                        SystemEnums.GetDescription(Inven_trans_line_status.Kontraktfaktura);
                    }
                    else if (_from_module == 2)
                    {
                        // TIS and returns ignore _this_order_processing when choosing the status
                        // text.
                        var_status =
                        SystemEnums.GetDescription(Inven_trans_line_status.TIS);
                    }
                    else if (_from_module == 3)
                    {
                        var_status =
                        SystemEnums.GetDescription(Inven_trans_line_status.Salgsreturvarer);
                    }

                    // Company is overwritten with the active company id on every update.
                    dt_invent_trans.Rows[0]["Company"] = GlobalVar.ActiveId;
                    // The transaction date is reset to today on every update, not kept from the
                    // original posting.
                    dt_invent_trans.Rows[0]["trans_date"] = DateTime.Today;
                    // The item number may differ from the one first posted. Overwriting it moves
                    // the transaction to the edited item.
                    dt_invent_trans.Rows[0]["item_number"] = v_item_number;

                    // This branch is only reached when var_status stayed empty. It then uses the
                    // description of the order processing value as the prefix. Example posting
                    // text: "<status> (B:1234)".
                    if (var_status == "")
                    {
                        dt_invent_trans.Rows[0]["posting_text"] =
                            SystemEnums.GetDescription(_this_order_processing) +
                            " (B:" + v_annex_number.ToString() + ")";
                    }
                    else if (var_status != "")
                    {
                        // Example: status text S and a BilagsNr of 1234 give the posting text "S
                        // (B:1234)".
                        dt_invent_trans.Rows[0]["posting_text"] =
                        var_status + " (B:" + v_annex_number.ToString() + ")";
                    }

                    // Location is overwritten with the current, defaulted location, so an edit of
                    // Lokation is carried into the existing transaction.
                    dt_invent_trans.Rows[0]["location_id"] = v_location_id;

                    // For modules 0, 2 and 3, line_type is 0 for a positive quantity and 1 for
                    // zero or negative. Module 1 uses the opposite mapping.
                    if (_from_module == 0)
                    {
                        // Worked example: a quantity of 5 gives line_type 0, while 0 or -2 gives
                        // 1. The test uses the quantity as entered, before any negation.
                        dt_invent_trans.Rows[0]["line_type"] =
                            v_quantity > 0.00M ?
                            0 :
                            1;

                        // line_status stores the enum's integer value, while posting_text above
                        // uses its description text.
                        dt_invent_trans.Rows[0]["line_status"] =
                        _this_order_processing
                            == order_processing.Tilbud ?
                        (int)Inven_trans_line_status.Tilbudsfaktura :
                        (int)Inven_trans_line_status.Salgsfaktura;
                    }
                    else if (_from_module == 1)
                    {
                        // Contract mapping: a quantity of 5 gives 1 and -2 gives 0, the reverse of
                        // the other modules.
                        dt_invent_trans.Rows[0]["line_type"] =
                            v_quantity > 0.00M ?
                            1 :
                            0;

                        dt_invent_trans.Rows[0]["line_status"] =
                        _this_order_processing
                            == order_processing.Tilbud ?
                        (int)Inven_trans_line_status.Kontrakttilbudsfaktura :
                        (int)Inven_trans_line_status.Kontraktfaktura;
                    }
                    else if (_from_module == 2)
                    {
                        dt_invent_trans.Rows[0]["line_type"] =
                            v_quantity > 0.00M ?
                            0 :
                            1;

                        // TIS lines get a fixed line_status, whatever the order processing value.
                        dt_invent_trans.Rows[0]["line_status"] =
                        (int)Inven_trans_line_status.TIS;
                    }
                    else if (_from_module == 3)
                    {
                        dt_invent_trans.Rows[0]["line_type"] =
                            v_quantity > 0.00M ?
                            0 :
                            1;

                        // Returns also get a fixed line_status.
                        dt_invent_trans.Rows[0]["line_status"] =
                        (int)Inven_trans_line_status.Salgsreturvarer;
                    }

                    // annex_no is stored as the parsed integer, 0 when BilagsNr was unreadable.
                    dt_invent_trans.Rows[0]["annex_no"] = v_annex_number;
                    // An empty currency defaults to the active standard currency. A rate of zero
                    // or less is stored as 100, meaning par.
                    dt_invent_trans.Rows[0]["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    // exchange_rate keeps the raw per-100 value passed in, not the per-unit factor
                    // v_kurs. A rate of 745 is stored as 745.
                    dt_invent_trans.Rows[0]["exchange_rate"] = _kurs > 0.00M ? _kurs : 100.00M;

                    // Sales, TIS and returns take stock out, so quantity, totals and VAT are
                    // stored negated. For example, selling 3 units gives a quantity of -3.
                    // Contract lines keep the sign as entered.
                    if (_from_module == 0 ||
                       _from_module == 2 ||
                       _from_module == 3)
                    {
                        // Example: a return line with a quantity of -2 is stored as +2. A sales
                        // line with a quantity of 4 is stored as -4.
                        dt_invent_trans.Rows[0]["quantity"] = v_quantity * -1;
                    }
                    else if (_from_module == 1)
                    {
                        // Contract lines store the quantity with its entered sign.
                        dt_invent_trans.Rows[0]["quantity"] = v_quantity;
                    }

                    // Dimension, serial number and batch number are cleared on every update,
                    // Serie_nummer_vare lines included.
                    dt_invent_trans.Rows[0]["dimension"] = "";
                    dt_invent_trans.Rows[0]["serial_number"] = "";
                    dt_invent_trans.Rows[0]["batch_number"] = "";
                    // Writing false marks the transaction as open again on every update.
                    dt_invent_trans.Rows[0]["closed"] = false;
                    // The cost price is stored as read, with the same sign for all modules.
                    dt_invent_trans.Rows[0]["cost_price"] = v_cost_price;

                    if (_from_module == 0 ||
                       _from_module == 2 ||
                       _from_module == 3)
                    {
                        // The prices keep their sign while the totals and VAT are negated. For
                        // example, price 50, total 150 and VAT 37.50 are stored as 50, -150 and
                        // -37.50.
                        dt_invent_trans.Rows[0]["sales_price"] = v_sales_price;
                        dt_invent_trans.Rows[0]["sales_price_rv"] = v_sales_price_rv;

                        dt_invent_trans.Rows[0]["amount_total"] = v_amount_total * -1;
                        dt_invent_trans.Rows[0]["amount_total_rv"] = v_amount_total_rv * -1;
                        dt_invent_trans.Rows[0]["vat_amount"] = v_vat_amount * -1;
                        dt_invent_trans.Rows[0]["vat_amount_rv"] = v_vat_amount_rv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        dt_invent_trans.Rows[0]["sales_price"] = v_sales_price;
                        dt_invent_trans.Rows[0]["sales_price_rv"] = v_sales_price_rv;

                        // Contract lines store totals and VAT with the sign they were read with.
                        dt_invent_trans.Rows[0]["amount_total"] = v_amount_total;
                        dt_invent_trans.Rows[0]["amount_total_rv"] = v_amount_total_rv;
                        dt_invent_trans.Rows[0]["vat_amount"] = v_vat_amount;
                        dt_invent_trans.Rows[0]["vat_amount_rv"] = v_vat_amount_rv;
                    }

                    // The VAT code comes from the global standard, not from the line; _tax_code is
                    // stored separately in tax_code.
                    dt_invent_trans.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    // Stored as the percentage read from RabatPct.
                    dt_invent_trans.Rows[0]["line_discount"] = v_line_discount;
                    // The caller's bottom discount percentage is the same for every line it passes
                    // in.
                    dt_invent_trans.Rows[0]["bottom_discount"] = _bundrabatPct;
                    // The account number and name come from the caller unchanged, and an empty
                    // string is stored as is.
                    dt_invent_trans.Rows[0]["account"] = _account;
                    dt_invent_trans.Rows[0]["account_name"] = _account_name;

                    // The line action differs between modules: contract lines get
                    // taget_med_ved_fakturering, the others tag_med_ved_fakturering.
                    if (_from_module == 0 ||
                       _from_module == 2 ||
                       _from_module == 3)
                    {
                        //MERE ENDNU FRA LAGER... MEN NU TAGET MED VED FAKTURERING
                        dt_invent_trans.Rows[0]["line_action"] =
                            (int)inven_line_action.tag_med_ved_fakturering;
                    }
                    else if (_from_module == 1)
                    {
                        //EN SPÆRRING SOM BESKRIVES STÅENDE PÅ FRA LAGER KONTRAKTUDLEJNING
                        dt_invent_trans.Rows[0]["line_action"] =
                            (int)inven_line_action.taget_med_ved_fakturering;
                    }

                    // trans_akt is reset to 0 on each write.
                    dt_invent_trans.Rows[0]["trans_akt"] = 0;
                    // Writes back the same id, which keeps the transaction linked to the order
                    // line.
                    dt_invent_trans.Rows[0]["identification_id"] = _identification_id;

                    // m_date records the time of day, while trans_date above holds only today's
                    // date at midnight.
                    dt_invent_trans.Rows[0]["m_date"] = DateTime.Now;
                    dt_invent_trans.Rows[0]["m_by"] = GlobalVar._CurrentUserId;

                    // _tax_code is stored as passed, separately from vat_code.
                    dt_invent_trans.Rows[0]["tax_code"] = _tax_code;

                    // AcceptChanges marks the edited row as Unchanged before the table is handed
                    // to DoUpdate_WOC with "id" as the key column. The write itself is left to
                    // that call.
                    dt_invent_trans.AcceptChanges();

                    // The returned value is not checked. The update counts as done as soon as the
                    // call returns without throwing.
                    int choice_checked =
                    ToolLib.DbFunctionsAll.DoUpdate_WOC(
                        dt_invent_trans,
                        (int)inven_trans_model.Tjek,
                        (int)inven_trans_formtype.Overview,
                        true,
                        "id",
                        cn);

                    // DoUpdate_WOC has no try block around it. If it throws, the exception leaves
                    // this method before any stock total is refreshed and before the result is
                    // set.
                    is_updated_ok = true;
                }

                // The line is no longer a stock item, or its item number is empty, so the linked
                // transaction is removed.
                if (!is_updated_ok)
                {
                    // The delete works by identification id through the adapter. Only one row
                    // carried the id, so it targets the transaction just found.
                    dt_invent_trans = new DataTable();

                    dt_invent_trans =
                        db_inven_transactions_func.delete_inven_transactions_by_identification_id(
                        _identification_id,
                        da);

                    // Resetting the ref id to 0 tells the caller that the line no longer has a
                    // transaction. The next call will then insert a new one.
                    _identification_id = 0;

                    // The stock total of the item the transaction used to belong to is refreshed
                    // when the item number has changed. When it has not, the current item's total
                    // is refreshed instead.
                    if (v_item_number != v_old_item_number)
                    {
                        // Example: a line moved from item A to item B and marked non-stock in the
                        // same edit refreshes only A, the item the line was posted under before
                        // the edit.
                        module_functions.update_invensum_from_inven_transactions_one_product(v_old_item_number, da, true);
                    }
                    else
                    {
                        // With an unchanged item number, deleting the transaction lowers or raises
                        // that item's total according to the removed quantity.
                        module_functions.update_invensum_from_inven_transactions_one_product(v_item_number, da, true);
                    }
                }
                else
                {
                    // The new item's total is always refreshed after an update. The old item's
                    // total is also refreshed when the line was moved to another item, so stock is
                    // moved off the previous item.
                    module_functions.update_invensum_from_inven_transactions_one_product(v_item_number, da, true);
                    // Example: changing VareNr from A to B refreshes B first and then A.
                    if (v_item_number != v_old_item_number)
                    {
                        module_functions.update_invensum_from_inven_transactions_one_product(v_old_item_number, da, true);
                    }
                }

                // Also reached after a deletion. Deleting a transaction counts as successful
                // processing.
                is_process_ok = true;
            }
            else if (dt_invent_trans.Rows.Count == 0)
            {
                // Records whether a row was inserted, which decides whether the new id is kept or
                // cleared.
                bool is_update_ok = false;

                // Same stock test as the update branch: a non-empty item number and one of the two
                // stocked codes.
                if (v_item_number != "" && (v_lagerkode == Lagerkoder.Lagerfort_vare || v_lagerkode == Lagerkoder.Serie_nummer_vare))
                {
                    // A new id is only taken when a row will actually be inserted. It is returned
                    // to the caller through the ref parameter, which ties the order line to this
                    // transaction.
                    _identification_id = Get_Next_identification_id();

                    // The status text is chosen by the same module and Tilbud rules as in the
                    // update branch.
                    string var_status = "";
                    if (_from_module == 0)
                    {
                        var_status = _this_order_processing
                            == order_processing.Tilbud ?
                        SystemEnums.GetDescription(Inven_trans_line_status.Tilbudsfaktura) :
                        SystemEnums.GetDescription(Inven_trans_line_status.Salgsfaktura);
                    }
                    else if (_from_module == 1)
                    {
                        var_status = _this_order_processing
                            == order_processing.Tilbud ?
                        SystemEnums.GetDescription(Inven_trans_line_status.Kontrakttilbudsfaktura) :
                        SystemEnums.GetDescription(Inven_trans_line_status.Kontraktfaktura);
                    }
                    else if (_from_module == 2)
                    {
                        var_status =
                        SystemEnums.GetDescription(Inven_trans_line_status.TIS);
                    }

                    else if (_from_module == 3)
                    {
                        var_status =
                        SystemEnums.GetDescription(Inven_trans_line_status.Salgsreturvarer);
                    }

                    // The new row is built from the schema of the empty table returned by the
                    // lookup.
                    DataRow oRow = dt_invent_trans.NewRow();

                    // From here on, the row is filled field by field exactly as in the update
                    // branch. A change to the column mapping must be made in both places.
                    oRow["Company"] = GlobalVar.ActiveId;
                    oRow["trans_date"] = DateTime.Today;
                    // For modules 0 to 3 a non-empty item number is guaranteed here by the test
                    // above.
                    oRow["item_number"] = v_item_number;

                    if (var_status == "")
                    {
                        oRow["posting_text"] =
                            SystemEnums.GetDescription(_this_order_processing) +
                            " (B:" + v_annex_number.ToString() + ")";
                    }
                    else if (var_status != "")
                    {
                        oRow["posting_text"] = var_status + " (B:" + v_annex_number.ToString() + ")";
                    }

                    // Location after the default fallback, as in the update branch.
                    oRow["location_id"] = v_location_id;

                    if (_from_module == 0)
                    {
                        // Same sign rule as the update branch: a positive quantity gives 0, zero
                        // or negative gives 1.
                        oRow["line_type"] =
                            v_quantity > 0.00M ?
                            0 :
                            1;

                        oRow["line_status"] =
                        _this_order_processing
                            == order_processing.Tilbud ?
                        (int)Inven_trans_line_status.Tilbudsfaktura :
                        (int)Inven_trans_line_status.Salgsfaktura;
                    }
                    else if (_from_module == 1)
                    {
                        // Contract lines again reverse the mapping: a positive quantity gives 1.
                        oRow["line_type"] =
                            v_quantity > 0.00M ?
                            1 :
                            0;

                        oRow["line_status"] =
                        _this_order_processing
                            == order_processing.Tilbud ?
                        (int)Inven_trans_line_status.Kontrakttilbudsfaktura :
                        (int)Inven_trans_line_status.Kontraktfaktura;
                    }
                    else if (_from_module == 2)
                    {
                        oRow["line_type"] =
                            v_quantity > 0.00M ?
                            0 :
                            1;

                        oRow["line_status"] =
                        (int)Inven_trans_line_status.TIS;
                    }
                    else if (_from_module == 3)
                    {
                        oRow["line_type"] =
                            v_quantity > 0.00M ?
                            0 :
                            1;

                        oRow["line_status"] =
                        (int)Inven_trans_line_status.Salgsreturvarer;
                    }

                    oRow["annex_no"] = v_annex_number;
                    // An empty currency is stored as the active standard currency.
                    oRow["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    // The raw per-100 rate is stored, or 100 when _kurs is zero or negative.
                    oRow["exchange_rate"] = _kurs > 0.00M ? _kurs : 100.00M;

                    if (_from_module == 0 ||
                       _from_module == 2 ||
                       _from_module == 3)
                    {
                        // Stock leaves the item for modules 0, 2 and 3, so a quantity of 3 is
                        // stored as -3.
                        oRow["quantity"] = v_quantity * -1;
                    }
                    else if (_from_module == 1)
                    {
                        oRow["quantity"] = v_quantity;
                    }

                    // A new transaction starts with empty dimension, serial and batch fields and
                    // is stored as open.
                    oRow["dimension"] = "";
                    oRow["serial_number"] = "";
                    oRow["batch_number"] = "";
                    oRow["closed"] = false;
                    oRow["cost_price"] = v_cost_price;

                    if (_from_module == 0 ||
                       _from_module == 2 ||
                       _from_module == 3)
                    {
                        oRow["sales_price"] = v_sales_price;
                        oRow["sales_price_rv"] = v_sales_price_rv;

                        // The totals are negated for modules 0, 2 and 3, exactly as on update.
                        oRow["amount_total"] = v_amount_total * -1;
                        oRow["amount_total_rv"] = v_amount_total_rv * -1;
                        oRow["vat_amount"] = v_vat_amount * -1;
                        oRow["vat_amount_rv"] = v_vat_amount_rv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        oRow["sales_price"] = v_sales_price;
                        oRow["sales_price_rv"] = v_sales_price_rv;

                        // The contract totals and VAT are stored with their read signs.
                        oRow["amount_total"] = v_amount_total;
                        oRow["amount_total_rv"] = v_amount_total_rv;
                        oRow["vat_amount"] = v_vat_amount;
                        oRow["vat_amount_rv"] = v_vat_amount_rv;
                    }

                    // The VAT code is taken from the global standard, the same as on update.
                    oRow["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    oRow["line_discount"] = v_line_discount;
                    oRow["bottom_discount"] = _bundrabatPct;
                    oRow["account"] = _account;
                    oRow["account_name"] = _account_name;

                    if (_from_module == 0 ||
                       _from_module == 2 ||
                       _from_module == 3)
                    {
                        //MERE ENDNU FRA LAGER... MEN NU TAGET MED VED FAKTURERING
                        oRow["line_action"] =
                            (int)inven_line_action.tag_med_ved_fakturering;
                    }
                    else if (_from_module == 1)
                    {
                        //EN SPÆRRING SOM BESKRIVES STÅENDE PÅ FRA LAGER KONTRAKTUDLEJNING
                        oRow["line_action"] =
                            (int)inven_line_action.taget_med_ved_fakturering;
                    }

                    oRow["trans_akt"] = 0;
                    // Storing the freshly drawn id links the new transaction to the order line,
                    // and the caller receives the same id through the ref parameter.
                    oRow["identification_id"] = _identification_id;

                    // Only an insert sets the creation fields. Updates touch m_date and m_by only.
                    oRow["c_date"] = DateTime.Now;
                    // c_by and m_by both get the current user, so a new row starts with its
                    // creator as its last modifier.
                    oRow["c_by"] = GlobalVar._CurrentUserId;
                    oRow["m_date"] = DateTime.Now;
                    oRow["m_by"] = GlobalVar._CurrentUserId;

                    oRow["tax_code"] = _tax_code;

                    // The row is added and then accepted, so it is Unchanged when passed to
                    // DoInsert_WOC. Which rows that call writes is decided there.
                    dt_invent_trans.Rows.Add(oRow);


                    // After Add, AcceptChanges moves the new row from Added to Unchanged before
                    // DoInsert_WOC receives the table.
                    dt_invent_trans.AcceptChanges();

                    // The return value is not checked here either. A completed call is treated as
                    // a successful insert.
                    int choice_checked =
                    ToolLib.DbFunctionsAll.DoInsert_WOC(
                        dt_invent_trans,
                        (int)inven_trans_model.Tjek,
                        (int)inven_trans_formtype.Overview,
                        true,
                        cn);

                    // As on update, an exception from DoInsert_WOC leaves the method before this
                    // flag is set. The id drawn above is then left in the ref parameter with no
                    // stock refresh.
                    is_update_ok = true;
                }

                // When nothing was inserted, the id is reset to 0 so the caller does not keep an
                // id that matches no transaction.
                if (!is_update_ok)
                {
                    // Example: a non-stock line called with id 0 keeps 0. One called with an id
                    // that no longer matches any transaction is reset to 0.
                    _identification_id = 0;
                }
                else
                {
                    // Refreshes the stock total of the item that just received a transaction.
                    module_functions.update_invensum_from_inven_transactions_one_product(v_item_number, da, true);
                }

                // Both the zero-row and one-row branches report success even when nothing was
                // written because the line was not a stock item.
                is_process_ok = true;
            }

            // Final checkpoint, taken after the write and the stock total refresh. Its label runs
            // straight into the time.
            if (stop_w)
            {
                sw.Stop();
                TimeSpan ts1 = sw.Elapsed;
                string et1 = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts1.Hours, ts1.Minutes, ts1.Seconds,
                    ts1.Milliseconds / 10);

                MessageBox.Show("END" + et1);

                sw.Start();
            }

            // The watch is a local and is not used again, so this last stop only matters when
            // timing is switched on.
            if (stop_w)
                sw.Stop();
 

            // True only when zero or one linked transaction existed. A larger count returns false
            // with nothing changed.
            return is_process_ok;

        }
        #endregion

        #endregion
    }
}
