/*
 * Turns one order line, held as a DataRow, into at most one inven_transactions row and keeps the
 * products' stock totals in step with it. The method reads the line's Current values, plus its
 * Original values for an edited row, using a column mapping chosen by _from_module. It then looks
 * up the transaction already tied to the line through the ref _identification_id. Depending on
 * what it finds, it rewrites or deletes that row, inserts a new row under a freshly drawn id, or
 * writes nothing. After each write or delete it asks module_functions to recompute stock for the
 * affected product or products, so the lookup must come first and the refresh last.
 */
using System;
using System.Data.Linq;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListView;


using GlobalVar = Landaro.Utilities.GlobalVar;
using Lagerkoder = Landaro.Utilities.Lagerkoder;

namespace Landaro.Functions
{
    public partial class GlobalFunctions:IDisposable
    {
       
        #region #### INVENTORY ####
        /// <summary>
        /// Writes or removes the single stock transaction tied to one order line, keyed by
        /// _identification_id. Returns true only when the lookup finds zero or one existing
        /// transaction. With two or more it changes nothing and returns false, and
        /// _identification_id is left as it was.
        /// </summary>
        public static bool inven_transactions_from_order_lines(int company, DataRow _dr_fak_tmp, bool _is_sales_line_row_added,
            Landaro.Utilities.order_processing _this_order_processing, decimal _bundrabatPct, ref long _identification_id, 
            string _account, string _account_name, int _from_module, int _tax_code, SqlDataAdapter da, SqlConnection cn)
        {
            #region == SETTINGS ==
            //
            bool _return = false;
            //
            bool detailedinfosEnabled = false;

            // The stopwatch is created stopped. Each timing block below stops it, shows the
            // elapsed time and starts it again. Start resumes rather than resets, so #1, #2 and
            // END show running totals from the first block. They are not per-stage times.
            System.Diagnostics.Stopwatch detailedinfosStopwatch = new System.Diagnostics.Stopwatch();
            // These are assigned only inside the enabled blocks. They are read only there too, so
            // they need no initial value while timing is off.
            TimeSpan detailedinfosTimeSpan;
            string detailedinfosElapsedTime;

            // This stays off unless the hard-coded flag is changed. When on, it shows each stage's
            // time in a message box, which blocks the UI thread. The format is hh:mm:ss.cc.
            if (detailedinfosEnabled)
            {
                // At this first block the watch has never run, so Stop does nothing and Elapsed is
                // zero. The START box therefore always shows 00:00:00.00.
                detailedinfosStopwatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                detailedinfosTimeSpan = detailedinfosStopwatch.Elapsed;
                // Format and display the TimeSpan value.
                detailedinfosElapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    detailedinfosTimeSpan.Hours, detailedinfosTimeSpan.Minutes, detailedinfosTimeSpan.Seconds,
                    detailedinfosTimeSpan.Milliseconds / 10);

                // Stopping before the modal box and starting after it keeps the time the user
                // spends closing the box out of the later totals.
                MessageBox.Show("START " + detailedinfosElapsedTime);
                // Timing of the column reads begins here, so the #1 box reports how long the
                // module branch below took.
                detailedinfosStopwatch.Start();
            }
            #endregion

            //
            bool _ok = false;
            //

            // init table
            System.Data.DataTable table_dst_inven_transactions = new System.Data.DataTable();

            // init base varibles
            int _line_type = 0;
            int _annex_no = 0;
            // The unsuffixed values hold the Current version of the line. These, not the _old
            // ones, are what the insert and update paths write into the transaction.
            decimal _quantity = 0;
            // Every value starts at 0. If _from_module is outside 0 to 3, no branch assigns them,
            // and a qualifying line would post zero quantity and prices.
            decimal _cost_price = 0;
            decimal _sales_price = 0;
            decimal _sales_price_rv = 0;

            int _location_id = 0;

            // Totals and VAT are kept as read from the line and take their sign only when posted.
            // They are negated for modules 0, 2 and 3 and kept as read for module 1.
            decimal _amount_total = 0;
            decimal _amount_total_rv = 0;
            decimal _vat_amount = 0;
            decimal _vat_amount_rv = 0;

            //

            //
            int _line_type_old = 0;
            // The _old values are filled from the Original row version, and only for rows not
            // flagged as added. Of these, the write paths read only _item_number_old, to decide
            // whether a second product's stock needs refreshing.
            int _annex_no_old = 0;
            decimal _quantity_old = 0;
            decimal _cost_price_old = 0;
            decimal _sales_price_old = 0;
            decimal _sales_price_rv_old = 0;

            int _location_id_old = 0;
            
            decimal _amount_total_old = 0;
            decimal _amount_total_rv_old = 0;
            decimal _vat_amount_old = 0;
            decimal _vat_amount_rv_old = 0;
            //

            //
            string _item_number_old = "";
            // The new item number must be non-empty for the line to qualify. It is also written
            // into the transaction, so changing VareNr moves the stock movement to the new
            // product.
            string _item_number_new = "";


            //
            int _annex_no_new = 0;
            // The posted line_type comes from the sign of _quantity, not from this LinieType
            // value.
            int _line_type_new = 0;
            int _line_status_new = 0;

            // This becomes the transaction's location_id. The fallback applied in each branch
            // guarantees it is the default location or a positive id.
            int _location_id_new = 0;

            // This is read from RabatPct and posted unchanged as line_discount, next to the
            // order-wide _bundrabatPct that is posted as bottom_discount.
            decimal _line_discount = 0;

            // This decides qualification. Only Stock or ByOrder lets the line write a transaction.
            // Every other value leads to a delete on the update path, or to nothing on the insert
            // path.
            int _lagerkode = 0;

            // Module 0 is sales, 1 is settlement, 2 is item sales in fees and extra charges, and 3
            // is deposit offset, as listed in the section below. Any other value reads nothing,
            // and the defaults of 0 and empty strings stay in place.
            if (_from_module == 0)
            {
                // A newly added row has no Original version, so the old values are zeroed and only
                // Current is read. For an added DataRow, reading Original throws.
                if (_is_sales_line_row_added)
                {
                    // init
                    _annex_no_old = 0;

                    // For an added row every old value is set to its neutral value, so nothing
                    // from an earlier call or from the declarations can leak into this line.
                    _line_type_old = 0;
                    _quantity_old = 0;
                    _cost_price_old = 0;
                    _sales_price_old = 0;
                    _location_id_old = 0;
                    _sales_price_old = 0;
                    _sales_price_rv_old = 0;
                    _amount_total_old = 0;
                    _amount_total_rv_old = 0;
                    _vat_amount_old = 0;
                    _vat_amount_rv_old = 0;

                    //
                    _item_number_old = "";

                    //
                    _line_discount = 0;
                    // Cleared here but then re-read from the Current version below, so this value
                    // is never used.
                    _lagerkode = 0;

                    // get new lines
                    _annex_no_new = 0;
                    // TryParse leaves 0 when the field is DBNull or not numeric, so an empty cell
                    // becomes 0 rather than an error.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    // A DBNull VareNr becomes an empty string through ToString. Such a line fails
                    // the item-number test and never posts.
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    // ToString and decimal.TryParse both use the current culture, so a decimal
                    // cell round-trips exactly. For example, 2.5 is written out and read back as
                    // 2.5 whatever the decimal separator.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    // Sales lines take the cost from the item's purchase price column. Settlement
                    // takes it from Pris instead.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    // TryParse sets the out value to 0 on failure, so the -1 seed never survives.
                    // A non-numeric value and a stored 0 both reach the default-location fallback.
                    // For example, Lokation "3" stays 3 and DBNull becomes the default.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    // A missing, zero or negative location falls back to the default inventory
                    // location. Posted rows therefore always carry a positive or default location.
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price = 0;
                    // Pris is the unit sales price. It is posted as sales_price without a sign
                    // change, unlike the totals.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);
                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);
                    _amount_total = 0;
                    // Ialt is the line total. With Ialt 50, sales modules post amount_total -50.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);
                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    // RabatPct is stored as read. For example, 10 is posted as line_discount 10,
                    // with no conversion to a fraction.
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    // The Ingen default is overwritten by TryParse even when parsing fails. In
                    // that case the out parameter becomes 0, not Ingen.
                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);

                }
                else if (!_is_sales_line_row_added)
                {
                    // OLD LINE
                    _annex_no_old = 0;
                    // Original is available for Modified and Unchanged rows. For a Deleted row the
                    // Current reads below throw, so only non-deleted rows can use this branch.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _annex_no_old);

                    _item_number_old = "";
                    // The old item number is compared with the new one after the write. If they
                    // differ, both products' stock totals are recomputed.
                    _item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _quantity_old = 0;
                    // int.TryParse accepts only whole numbers, but this decimal parse takes
                    // fractions, so a quantity like 1.5 is kept.
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _quantity_old);
                    _cost_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _cost_price_old);

                    _line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type_old);

                    _location_id_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _location_id_old);
                    // The old location gets the same default fallback as the new one, so both
                    // versions compare on the same terms.
                    if (_location_id_old <= 0) _location_id_old = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _sales_price_old);
                    _sales_price_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _sales_price_rv_old);
                    _amount_total_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _amount_total_old);
                    _amount_total_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _amount_total_rv_old);
                    _vat_amount_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _vat_amount_old);
                    _vat_amount_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _vat_amount_rv_old);

                    _line_discount = 0;
                    // Likewise overwritten by the Current read. Only the new discount is posted.
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    // The old version's Lagerkode is overwritten by the Current read further down.
                    // Only the new value decides whether the line qualifies.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _lagerkode);

                    // NEW LINE
                    _annex_no_new = 0;
                    // The new-line reads below match the added-row branch exactly. An edited row
                    // thus posts the same values an added row with the same content would.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);
                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);
                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);
                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    // The transaction is built from this Current Lagerkode alone. A line switched
                    // from Ingen to Stock therefore starts posting, and one switched from Stock to
                    // Ingen loses its transaction.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);
                }
            }
            else if (_from_module == 1)
            {
                // Settlement differs from the other modules in three ways. The cost comes from
                // Pris, the sales price comes from sales_price gated by arbj_proj_type, and the RV
                // amounts copy the plain ones.
                if (_is_sales_line_row_added)
                {
                    // init
                    _annex_no_old = 0;

                    _line_type_old = 0;
                    _quantity_old = 0;
                    _cost_price_old = 0;
                    _sales_price_old = 0;
                    _location_id_old = 0;
                    _sales_price_old = 0;
                    _sales_price_rv_old = 0;
                    _amount_total_old = 0;
                    _amount_total_rv_old = 0;
                    _vat_amount_old = 0;
                    _vat_amount_rv_old = 0;

                    //
                    _item_number_old = "";

                    //
                    _line_discount = 0;
                    _lagerkode = 0;

                    // get new lines
                    _annex_no_new = 0;
                    // As in sales, a non-numeric BilagsNr becomes 0 and appears as "(B:0)" in the
                    // posting text.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    // A missing item number here also stops the line from posting.
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    // Settlement lines take the cost from Pris, not VareKøbsPris as the other
                    // modules do.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    // Settlement lines use the same default-location fallback, so a zero Lokation
                    // is posted at the default location.
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    // The sales price is set only when arbj_proj_type is positive. Otherwise the
                    // sales price is 0 for settlement lines.
                    int _arbj_proj_type = 0;
                    // The DBNull check skips the parse. This matters only when the row has the
                    // column, because reading a column that is missing throws.
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != System.DBNull.Value) int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out _arbj_proj_type);
                    if (_arbj_proj_type > 0)
                    {
                        _sales_price = 0;
                        // sales_price is read only when the project type is positive, so rows with
                        // a zero or DBNull arbj_proj_type never read that column.
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out _sales_price);
                        // When no sales price is given, the cost is used instead. For example,
                        // Pris 80 with sales_price 0 posts a sales price of 80.
                        if (_sales_price == 0) _sales_price = _cost_price;
                        // For example, with arbj_proj_type 2, sales_price 120 and Pris 80, both
                        // sales_price and sales_price_rv post as 120.
                        _sales_price_rv = _sales_price;
                    }
                    else
                    {
                        // A zero or unparsable project type posts both sales prices as 0, whatever
                        // Pris and sales_price hold.
                        _sales_price = 0;
                        _sales_price_rv = 0;
                    }

                    _amount_total = 0;
                    // Settlement totals are posted without a sign change. Ialt 80 posts
                    // amount_total 80.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    // Settlement has no separate RV columns, so each RV value mirrors its plain
                    // value.
                    _amount_total_rv = _amount_total;
                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = _vat_amount;

                    _line_discount = 0;
                    // The discount is read the same way as in sales. For settlement lines,
                    // RabatPct is posted as line_discount too.
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);

                }
                else if (!_is_sales_line_row_added)
                {
                    // OLD LINE
                    _annex_no_old = 0;
                    // The old settlement values repeat the new-value rules on the Original
                    // version, including the Pris-as-cost mapping.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _annex_no_old);

                    _item_number_old = "";
                    _item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _quantity_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _quantity_old);
                    _cost_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _cost_price_old);

                    _line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type_old);

                    _location_id_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _location_id_old);
                    if (_location_id_old <= 0) _location_id_old = Landaro.Parameters.inventory_settings.default_location;

                    int _arbj_proj_type = 0;
                    // The old project type is read from Original. If the type changed between
                    // versions, the old and new sales prices can follow different rules.
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original] != System.DBNull.Value) int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original].ToString(), out _arbj_proj_type);
                    if (_arbj_proj_type > 0)
                    {
                        _sales_price_old = 0;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Original].ToString(), out _sales_price_old);
                        // For example, an old row with sales_price 0 and Pris 60 gets an old sales
                        // price of 60.
                        if (_sales_price_old == 0) _sales_price_old = _cost_price_old;
                        _sales_price_rv_old = _sales_price_old;
                    }
                    else
                    {
                        _sales_price_old = 0;
                        _sales_price_rv_old = 0;
                    }

                    _amount_total_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _amount_total_old);
                    _amount_total_rv_old = _amount_total_old;
                    _vat_amount_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _vat_amount_old);
                    _vat_amount_rv_old = _vat_amount_old;

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _lagerkode);

                    // NEW LINE
                    _annex_no_new = 0;
                    // From here the Current values are read with the same mapping as the added-row
                    // settlement branch.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    // A second name is needed because _arbj_proj_type is already declared in this
                    // block for the Original version.
                    int _arbj_proj_type_new = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != System.DBNull.Value) int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out _arbj_proj_type_new);
                    // Only this Current project type decides the posted sales price.
                    if (_arbj_proj_type_new > 0)
                    {
                        _sales_price = 0;
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out _sales_price);
                        if (_sales_price == 0) _sales_price = _cost_price;
                        _sales_price_rv = _sales_price;
                    }
                    else
                    {
                        _sales_price = 0;
                        _sales_price_rv = 0;
                    }

                    _amount_total = 0;
                    // The RV total again copies Ialt, because settlement rows carry no IaltRV in
                    // this mapping.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = _amount_total;
                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = _vat_amount;

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);
                }
            }
            else if (_from_module == 2)
            {
                // Fee-sale lines read cost and prices like sales, except that the RV fields are
                // filled from the plain columns and PrisRV, IaltRV and MomsRV are never read.
                if (_is_sales_line_row_added)
                {
                    // init
                    _annex_no_old = 0;

                    _line_type_old = 0;
                    _quantity_old = 0;
                    _cost_price_old = 0;
                    _sales_price_old = 0;
                    _location_id_old = 0;
                    _sales_price_old = 0;
                    _sales_price_rv_old = 0;
                    _amount_total_old = 0;
                    _amount_total_rv_old = 0;
                    _vat_amount_old = 0;
                    _vat_amount_rv_old = 0;

                    //
                    _item_number_old = "";

                    //
                    _line_discount = 0;
                    _lagerkode = 0;

                    // get new lines
                    _annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    // The cost comes from the purchase-price column, as in sales.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);
                    _sales_price_rv = 0;
                    // Fee-sale lines read the RV values from the same non-RV columns, so Pris,
                    // Ialt and Moms fill both.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = 0;
                    // This parse repeats the Ialt read, so amount_total and amount_total_rv always
                    // hold the same value for fee-sale lines.
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = 0;
                    // Likewise, vat_amount_rv equals vat_amount here.
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);

                }
                else if (!_is_sales_line_row_added)
                {
                    // OLD LINE
                    _annex_no_old = 0;
                    // The old fee-sale values follow the same column mapping as the new ones.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _annex_no_old);

                    _item_number_old = "";
                    _item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _quantity_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _quantity_old);
                    _cost_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _cost_price_old);

                    _line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type_old);

                    _location_id_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _location_id_old);
                    if (_location_id_old <= 0) _location_id_old = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _sales_price_old);
                    _sales_price_rv_old = 0;
                    // The old RV price is also read from Pris.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _sales_price_rv_old);
                    _amount_total_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _amount_total_old);
                    _amount_total_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _amount_total_rv_old);
                    _vat_amount_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _vat_amount_old);
                    _vat_amount_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _vat_amount_rv_old);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _lagerkode);

                    // NEW LINE
                    _annex_no_new = 0;
                    // The Current values below repeat the added-row fee-sale mapping.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);
                    _sales_price_rv = 0;
                    // As in the added branch, the RV price is parsed from Pris.
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price_rv);
                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total_rv);
                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);
                }
            }
            else if (_from_module == 3)
            {
                // Deposit-offset lines read exactly the same columns as sales, including the
                // separate RV columns. They differ from sales only in the line status chosen at
                // write time.
                if (_is_sales_line_row_added)
                {
                    // init
                    _annex_no_old = 0;

                    _line_type_old = 0;
                    _quantity_old = 0;
                    _cost_price_old = 0;
                    _sales_price_old = 0;
                    _location_id_old = 0;
                    _sales_price_old = 0;
                    _sales_price_rv_old = 0;
                    _amount_total_old = 0;
                    _amount_total_rv_old = 0;
                    _vat_amount_old = 0;
                    _vat_amount_rv_old = 0;

                    //
                    _item_number_old = "";

                    //
                    _line_discount = 0;
                    _lagerkode = 0;

                    // get new lines
                    _annex_no_new = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    // The cost comes from the purchase-price column, as in sales.
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);
                    _sales_price_rv = 0;
                    // Unlike fee-sale lines, this reads PrisRV as its own value.
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);

                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);

                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = 0;
                    // MomsRV is posted negated as vat_amount_rv, like the plain VAT.
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);

                }
                else if (!_is_sales_line_row_added)
                {
                    // OLD LINE
                    _annex_no_old = 0;
                    // The old deposit-offset values use the sales column mapping on the Original
                    // version.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out _annex_no_old);

                    _item_number_old = "";
                    _item_number_old = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();

                    _quantity_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out _quantity_old);
                    _cost_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out _cost_price_old);

                    _line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out _line_type_old);

                    _location_id_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out _location_id_old);
                    if (_location_id_old <= 0) _location_id_old = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out _sales_price_old);
                    _sales_price_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out _sales_price_rv_old);
                    _amount_total_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out _amount_total_old);
                    _amount_total_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out _amount_total_rv_old);
                    _vat_amount_old = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out _vat_amount_old);
                    _vat_amount_rv_old = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out _vat_amount_rv_old);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out _lagerkode);

                    // NEW LINE
                    _annex_no_new = 0;
                    // The Current values below repeat the added-row deposit-offset mapping.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out _annex_no_new);

                    _item_number_new = "";
                    _item_number_new = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();

                    _quantity = 0;
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out _quantity);
                    _cost_price = 0;
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out _cost_price);

                    _line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out _line_type_new);

                    _location_id_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out _location_id_new);
                    if (_location_id_new <= 0) _location_id_new = Landaro.Parameters.inventory_settings.default_location;

                    _sales_price = 0;
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out _sales_price);
                    _sales_price_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out _sales_price_rv);
                    _amount_total = 0;
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out _amount_total);
                    _amount_total_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out _amount_total_rv);
                    _vat_amount = 0;
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out _vat_amount);
                    _vat_amount_rv = 0;
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out _vat_amount_rv);

                    _line_discount = 0;
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out _line_discount);

                    _lagerkode = Convert.ToInt32(Lagerkoder.Ingen);
                    // Only this final Current Lagerkode reaches the qualification test below.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out _lagerkode);
                }
            }






            
            #region == SETTINGS ==
            // This second block reports the cumulative time up to the end of the column reads.
            if (detailedinfosEnabled)
            {
                detailedinfosStopwatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                detailedinfosTimeSpan = detailedinfosStopwatch.Elapsed;
                // Format and display the TimeSpan value.
                detailedinfosElapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    detailedinfosTimeSpan.Hours, detailedinfosTimeSpan.Minutes, detailedinfosTimeSpan.Seconds,
                    detailedinfosTimeSpan.Milliseconds / 10);

                MessageBox.Show("#1 " + detailedinfosElapsedTime);
                detailedinfosStopwatch.Start();
            }
            #endregion
            // The returned table replaces this one. The insert path calls NewRow on it and sets
            // every column by name, so even an empty lookup result must carry the
            // inven_transactions columns.
            table_dst_inven_transactions = new System.Data.DataTable();
            // The lookup by identification id decides between update and insert. An id of 0 is
            // expected to return no rows.
            table_dst_inven_transactions = (System.Data.DataTable)Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(company, da, _identification_id);
            #region == SETTINGS ==
            // The #2 total includes the lookup query.
            if (detailedinfosEnabled)
            {
                detailedinfosStopwatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                detailedinfosTimeSpan = detailedinfosStopwatch.Elapsed;
                // Format and display the TimeSpan value.
                detailedinfosElapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    detailedinfosTimeSpan.Hours, detailedinfosTimeSpan.Minutes, detailedinfosTimeSpan.Seconds,
                    detailedinfosTimeSpan.Milliseconds / 10);

                // The difference between #2 and #1 is the lookup time, because no MessageBox time
                // is counted.
                MessageBox.Show("#2 " + detailedinfosElapsedTime);
                detailedinfosStopwatch.Start();
            }
            #endregion

            // Exactly one existing transaction means this line was already posted, so the row is
            // rewritten in place, or deleted if the line no longer qualifies for stock.
            if (table_dst_inven_transactions.Rows.Count == 1)
            {
                #region == UPDATE ==
                // This tracks whether the row was rewritten. If it stays false, the existing
                // transaction is deleted instead.
                bool _save_row_ok = false;

                // A line qualifies for stock only with a non-empty item number and a Lagerkode of
                // Stock or ByOrder. Any other code, including Ingen or a failed parse, sends the
                // update path to deletion.
                if (_item_number_new != "" && (_lagerkode == Convert.ToInt32(Lagerkoder.Stock) || _lagerkode == Convert.ToInt32(Lagerkoder.ByOrder)))
                {
                    //- Salg (0)
                    //- Afregning (1)
                    //- Varesalg i Gebyrer/Særudgifter (2)
                    //- Modregn Depositum (3)
                    string _line_status = "";
                    // For sales, the status depends on the processing mode: InvoicingOrders posts
                    // as OrderNo, and every other mode as InvoiceNo.
                    if (_from_module == 0)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.OrderNo) : Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.InvoiceNo);
                    }
                    else if (_from_module == 1)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.DispatchNo) : Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.PurchNo);
                    }
                    else if (_from_module == 2)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.SalesInCharges);
                    }
                    else if (_from_module == 3)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.SetDeposit);
                    }



                    // inven_transactions
                    table_dst_inven_transactions.Rows[0]["Company"] = company;
                    // trans_date is reset to today on every save, not kept from the first posting.
                    table_dst_inven_transactions.Rows[0]["trans_date"] = System.DateTime.Today;
                    // Overwriting item_number lets an edit from item A to item B move the same
                    // transaction row to B rather than leave it on A.
                    table_dst_inven_transactions.Rows[0]["item_number"] = _item_number_new;

                    // The posting text falls back to the processing mode's description only when
                    // no module matched and the status stayed empty. An example is "<status>
                    // (B:123)".
                    if (_line_status == "")
                    {
                        // GetDescription turns the processing-mode enum into its description text,
                        // so the fallback text depends on the mode rather than on a line status.
                        table_dst_inven_transactions.Rows[0]["posting_text"] = Landaro.Utilities.SystemEnums.GetDescription(_this_order_processing) + " (B:" + _annex_no_new.ToString() + ")";
                    }
                    else if (_line_status != "")
                    {
                        // For example, a status description with annex number 123 gives "<status>
                        // (B:123)". An empty BilagsNr gives "(B:0)".
                        table_dst_inven_transactions.Rows[0]["posting_text"] = _line_status + " (B:" + _annex_no_new.ToString() + ")";
                    }

                    // The location always follows the Current row. Moving the line to another
                    // location moves the stored transaction as well.
                    table_dst_inven_transactions.Rows[0]["location_id"] = _location_id_new;

                    // For a module value outside 0 to 3, line_type and line_status are not
                    // touched. They keep whatever the stored row already held.
                    if (_from_module == 0)
                    {
                        // Line type 0 or 1 follows the sign of the quantity. Settlement uses the
                        // inverse mapping of the sales-type modules, so a positive settlement
                        // quantity gives 1.
                        table_dst_inven_transactions.Rows[0]["line_type"] = _quantity > 0 ? 0 : 1;
                        // The integer status follows the same InvoicingOrders test as the
                        // description above, so the posting text and line_status always agree.
                        table_dst_inven_transactions.Rows[0]["line_status"] = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? (int)Landaro.Utilities.Inven_trans_line_status.OrderNo : (int)Landaro.Utilities.Inven_trans_line_status.InvoiceNo;
                    }
                    else if (_from_module == 1)
                    {
                        // A zero quantity is not positive, so settlement gives 0 here while the
                        // sales-type modules give 1.
                        table_dst_inven_transactions.Rows[0]["line_type"] = _quantity > 0 ? 1 : 0;
                        // Settlement uses DispatchNo under InvoicingOrders and PurchNo otherwise,
                        // mirroring its description choice above.
                        table_dst_inven_transactions.Rows[0]["line_status"] = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? (int)Landaro.Utilities.Inven_trans_line_status.DispatchNo : (int)Landaro.Utilities.Inven_trans_line_status.PurchNo;
                    }
                    else if (_from_module == 2)
                    {
                        table_dst_inven_transactions.Rows[0]["line_type"] = _quantity > 0 ? 0 : 1;
                        // Fee-sale lines always carry SalesInCharges, whatever the processing
                        // mode.
                        table_dst_inven_transactions.Rows[0]["line_status"] = (int)Landaro.Utilities.Inven_trans_line_status.SalesInCharges;
                    }
                    else if (_from_module == 3)
                    {
                        table_dst_inven_transactions.Rows[0]["line_type"] = _quantity > 0 ? 0 : 1;
                        // Deposit-offset lines always carry SetDeposit, whatever the processing
                        // mode.
                        table_dst_inven_transactions.Rows[0]["line_status"] = (int)Landaro.Utilities.Inven_trans_line_status.SetDeposit;
                    }

                    // The annex number is rewritten from the Current line, so renumbering the
                    // voucher updates the transaction.
                    table_dst_inven_transactions.Rows[0]["annex_no"] = _annex_no_new;
                    // The currency comes from the active standard setting each time, not from the
                    // order line.
                    table_dst_inven_transactions.Rows[0]["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    // The exchange rate is always fixed at 100 together with the active standard
                    // currency.
                    table_dst_inven_transactions.Rows[0]["exchange_rate"] = Convert.ToDecimal(100);

                    // Sales-type modules post the quantity negated, so selling 5 posts -5 to
                    // stock, while settlement posts it unchanged. Amounts and VAT follow the same
                    // sign rule below.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // A sales return entered as quantity -2 becomes +2 here, adding stock
                        // back.
                        table_dst_inven_transactions.Rows[0]["quantity"] = _quantity * -1;
                    }
                    else if (_from_module == 1)
                    {
                        // Settlement keeps the sign as read, so quantity 5 posts 5.
                        table_dst_inven_transactions.Rows[0]["quantity"] = _quantity;
                    }

                    // Dimension, serial and batch are blanked on every save. Anything stored there
                    // is lost the next time the line is saved.
                    table_dst_inven_transactions.Rows[0]["dimension"] = "";
                    table_dst_inven_transactions.Rows[0]["serial_number"] = "";
                    table_dst_inven_transactions.Rows[0]["batch_number"] = "";
                    // Each save reopens the transaction by setting closed to false.
                    table_dst_inven_transactions.Rows[0]["closed"] = false;
                    // Cost and sales prices are unit values and keep their sign. For example,
                    // selling 5 at Pris 10 with Ialt 50 and Moms 12.5 posts quantity -5,
                    // sales_price 10, amount_total -50 and vat_amount -12.5.
                    table_dst_inven_transactions.Rows[0]["cost_price"] = _cost_price;
                    table_dst_inven_transactions.Rows[0]["sales_price"] = _sales_price;
                    table_dst_inven_transactions.Rows[0]["sales_price_rv"] = _sales_price_rv;

                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // The RV totals are negated together with the plain totals, so the two
                        // sets keep the same sign.
                        table_dst_inven_transactions.Rows[0]["amount_total"] = _amount_total * -1;
                        table_dst_inven_transactions.Rows[0]["amount_total_rv"] = _amount_total_rv * -1;
                        table_dst_inven_transactions.Rows[0]["vat_amount"] = _vat_amount * -1;
                        table_dst_inven_transactions.Rows[0]["vat_amount_rv"] = _vat_amount_rv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        // Settlement totals and VAT are posted as read.
                        table_dst_inven_transactions.Rows[0]["amount_total"] = _amount_total;
                        table_dst_inven_transactions.Rows[0]["amount_total_rv"] = _amount_total_rv;
                        table_dst_inven_transactions.Rows[0]["vat_amount"] = _vat_amount;
                        table_dst_inven_transactions.Rows[0]["vat_amount_rv"] = _vat_amount_rv;
                    }

                    // The VAT code comes from the global standard setting, not from the line.
                    table_dst_inven_transactions.Rows[0]["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString();
                    // This is the line's own discount from RabatPct. The order-level discount
                    // comes from the parameter below.
                    table_dst_inven_transactions.Rows[0]["line_discount"] = _line_discount;

                    // _bundrabatPct is passed in by the caller and stored unchanged on every
                    // transaction written for the order.
                    table_dst_inven_transactions.Rows[0]["bottom_discount"] = _bundrabatPct;
                    // Account and account name come from the caller, not from the line row.
                    table_dst_inven_transactions.Rows[0]["account"] = _account;
                    table_dst_inven_transactions.Rows[0]["account_name"] = _account_name;

                    // line_action is 0 for the sales-type modules and 1 for settlement, which
                    // matches the sign rule for quantity.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // line_action repeats the module split used for the sign of quantity and
                        // amounts.
                        table_dst_inven_transactions.Rows[0]["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        table_dst_inven_transactions.Rows[0]["line_action"] = 1;
                    }

                    // trans_akt is written as 0 on every save.
                    table_dst_inven_transactions.Rows[0]["trans_akt"] = 0;
                    // The row keeps the caller's id, so the link between the order line and this
                    // transaction survives the rewrite.
                    table_dst_inven_transactions.Rows[0]["identification_id"] = _identification_id;

                    // m_date records the time of this save, while trans_date above keeps only the
                    // date.
                    table_dst_inven_transactions.Rows[0]["m_date"] = System.DateTime.Now;
                    table_dst_inven_transactions.Rows[0]["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                    // The caller's tax code is stored, separate from the global VAT code above.
                    table_dst_inven_transactions.Rows[0]["tax_code"] = _tax_code;
                    // AcceptChanges is called before DoUpdate_WOC, so the row's state is Unchanged
                    // and not Modified. The write must not depend on the row's RowState.
                    table_dst_inven_transactions.AcceptChanges();

                    // UPDATE inven_transactions
                    string _tableName = "inven_transactions";
                    // The update goes through cn and names "id" as its key column, so the row read
                    // by the lookup must include its id.
                    int _update = ToolLib.DbFunctionsAll.DoUpdate_WOC(table_dst_inven_transactions,
                                                                        0,
                                                                        1,
                                                                        true,
                                                                        "id",
                                                                        cn);
                    //
                    _save_row_ok = true;
                }


                // When the line no longer qualifies, the existing transaction is deleted and the
                // caller's id is reset to 0. The line then goes through the insert path the next
                // time it is saved.
                if (!_save_row_ok)
                {
                    // The delete result replaces the lookup table, and nothing below reads it.
                    table_dst_inven_transactions = new System.Data.DataTable();
                    // The delete uses the adapter da, while the rewrite and insert write through
                    // cn. Its arguments come in the order company, id, adapter, unlike the lookup.
                    table_dst_inven_transactions = (System.Data.DataTable)Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(company, _identification_id, da);
                    // Because the id is passed by ref, the caller sees 0. A later call then takes
                    // the insert path if the line qualifies again.
                    _identification_id = 0;

                    // The product's stock total is refreshed after the delete, as after an update.
                    // When the item number changed, the old product is refreshed as well.
                    module_functions.update_invensum_from_inven_transactions_one_product(_item_number_new, da, true);
                    // For example, a line changed from item A to a non-stock entry for item B
                    // deletes the transaction. Stock is then recomputed for B and for A.
                    if (_item_number_new != _item_number_old)
                    {
                        // inventory
                        module_functions.update_invensum_from_inven_transactions_one_product(_item_number_old, da, true);
                    }

                }
                else
                {
                    // The new product is always refreshed after an update. When the item changed,
                    // the old product is refreshed as well, since it lost this quantity.
                    module_functions.update_invensum_from_inven_transactions_one_product(_item_number_new, da, true);
                    // For example, after an edit from item A to item B the transaction now sits on
                    // B. B is recomputed first, then A. For a row passed as added,
                    // _item_number_old is empty, so this second call receives an empty item
                    // number.
                    if (_item_number_new != _item_number_old)
                    {
                        // inventory
                        module_functions.update_invensum_from_inven_transactions_one_product(_item_number_old, da, true);
                    }
                }
                #endregion
                 
                // This is reached on both outcomes of the update path, deletion or rewrite.
                _ok = true;
            }
            else if (table_dst_inven_transactions.Rows.Count == 0)
            {
                #region == INSERT ==
                // This tracks whether a new row was written. If it stays false, the caller's id is
                // cleared below.
                bool _save_row_ok = false;

                // This is the same qualification rule as the update path. Keep the two in step, or
                // an update could delete rows that an insert would have created.
                if (_item_number_new != "" && (_lagerkode == Convert.ToInt32(Lagerkoder.Stock) || _lagerkode == Convert.ToInt32(Lagerkoder.ByOrder)))
                {
                    // The id is drawn only after qualification, so lines that are not stock items
                    // never use up an identification id.
                    _identification_id = Get_Next_identification_id();

                    //- Salg (0)
                    //- Afregning (1)
                    //- Varesalg i Gebyrer/Særudgifter (2)
                    //- Modregn Depositum (3)
                    string _line_status = "";
                    // The status selection here is the same as on the update path, so an inserted
                    // row and its later rewrite carry the same status text.
                    if (_from_module == 0)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.OrderNo) : Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.InvoiceNo);
                    }
                    else if (_from_module == 1)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.DispatchNo) : Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.PurchNo);
                    }
                    else if (_from_module == 2)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.SalesInCharges);
                    }
                    else if (_from_module == 3)
                    {
                        //line_status = 0	Ukendt
                        //line_status = 1	Afregnet
                        //line_status = 2	Nedlagt
                        //line_status = 3	Fakturanr
                        //line_status = 4	Købsnr
                        //line_status = 5	Ordrenr
                        //line_status = 6	Kørselsnr
                        //line_status = 7	Varesalg i Gebyrer/Særudgifter
                        //line_status = 8	Modregn Depositum
                        _line_status = Landaro.Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.SetDeposit);
                    }


                    // create new row
                    System.Data.DataRow rowNew_dst_Inventory = table_dst_inven_transactions.NewRow();

                    // inven_transactions
                    rowNew_dst_Inventory["Company"] = company;
                    // Insert and update both stamp today's date.
                    rowNew_dst_Inventory["trans_date"] = System.DateTime.Today;
                    // The new product becomes the owner of the stock movement.
                    rowNew_dst_Inventory["item_number"] = _item_number_new;

                    // The posting-text fallback works as on the update path: the mode description
                    // with the annex number.
                    if (_line_status == "")
                    {
                        rowNew_dst_Inventory["posting_text"] = Landaro.Utilities.SystemEnums.GetDescription(_this_order_processing) + " (B:" + _annex_no_new.ToString() + ")";
                    }
                    else if (_line_status != "")
                    {
                        rowNew_dst_Inventory["posting_text"] = _line_status + " (B:" + _annex_no_new.ToString() + ")";
                    }

                    // The location comes from the Current row, with the default-location fallback
                    // already applied.
                    rowNew_dst_Inventory["location_id"] = _location_id_new;

                    // line_type and line_status use the same quantity-sign and processing-mode
                    // rules as the update path. For a module value outside 0 to 3 they stay at the
                    // new row's column defaults.
                    if (_from_module == 0)
                    {
                        rowNew_dst_Inventory["line_type"] = _quantity > 0 ? 0 : 1;
                        rowNew_dst_Inventory["line_status"] = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? (int)Landaro.Utilities.Inven_trans_line_status.OrderNo : (int)Landaro.Utilities.Inven_trans_line_status.InvoiceNo;
                    }
                    else if (_from_module == 1)
                    {
                        // A positive settlement quantity gives line_type 1 on insert as well.
                        rowNew_dst_Inventory["line_type"] = _quantity > 0 ? 1 : 0;
                        rowNew_dst_Inventory["line_status"] = _this_order_processing == Landaro.Utilities.order_processing.InvoicingOrders ? (int)Landaro.Utilities.Inven_trans_line_status.DispatchNo : (int)Landaro.Utilities.Inven_trans_line_status.PurchNo;
                    }
                    else if (_from_module == 2)
                    {
                        rowNew_dst_Inventory["line_type"] = _quantity > 0 ? 0 : 1;
                        rowNew_dst_Inventory["line_status"] = (int)Landaro.Utilities.Inven_trans_line_status.SalesInCharges;
                    }
                    else if (_from_module == 3)
                    {
                        rowNew_dst_Inventory["line_type"] = _quantity > 0 ? 0 : 1;
                        rowNew_dst_Inventory["line_status"] = (int)Landaro.Utilities.Inven_trans_line_status.SetDeposit;
                    }

                    // The annex number is stored so that the posting text and this column name the
                    // same voucher.
                    rowNew_dst_Inventory["annex_no"] = _annex_no_new;
                    rowNew_dst_Inventory["currency"] = Landaro.Utilities.GlobalVar.ActiveStdValuta;
                    // The same fixed exchange rate as on update.
                    rowNew_dst_Inventory["exchange_rate"] = Convert.ToDecimal(100);

                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        // Selling 5 inserts -5.
                        rowNew_dst_Inventory["quantity"] = _quantity * -1;
                    }
                    else if (_from_module == 1)
                    {
                        rowNew_dst_Inventory["quantity"] = _quantity;
                    }

                    // New rows start with empty dimension, serial and batch values.
                    rowNew_dst_Inventory["dimension"] = "";
                    rowNew_dst_Inventory["serial_number"] = "";
                    rowNew_dst_Inventory["batch_number"] = "";
                    rowNew_dst_Inventory["closed"] = false;
                    // Unit prices are stored unsigned, as on update.
                    rowNew_dst_Inventory["cost_price"] = _cost_price;
                    rowNew_dst_Inventory["sales_price"] = _sales_price;
                    rowNew_dst_Inventory["sales_price_rv"] = _sales_price_rv;

                    // Totals and VAT take the same sign rule as quantity, so a sales row's amount
                    // and quantity always share a sign.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        rowNew_dst_Inventory["amount_total"] = _amount_total * -1;
                        rowNew_dst_Inventory["amount_total_rv"] = _amount_total_rv * -1;
                        rowNew_dst_Inventory["vat_amount"] = _vat_amount * -1;
                        rowNew_dst_Inventory["vat_amount_rv"] = _vat_amount_rv * -1;
                    }
                    else if (_from_module == 1)
                    {
                        rowNew_dst_Inventory["amount_total"] = _amount_total;
                        rowNew_dst_Inventory["amount_total_rv"] = _amount_total_rv;
                        rowNew_dst_Inventory["vat_amount"] = _vat_amount;
                        rowNew_dst_Inventory["vat_amount_rv"] = _vat_amount_rv;
                    }
                    
                    // The VAT code is taken from the global standard setting, as on update.
                    rowNew_dst_Inventory["vat_code"] = Landaro.Utilities.GlobalVar.ActiveStdMomsKode.ToString();
                    rowNew_dst_Inventory["line_discount"] = _line_discount;

                    // The order-level discount from the caller is stored on the new row.
                    rowNew_dst_Inventory["bottom_discount"] = _bundrabatPct;
                    rowNew_dst_Inventory["account"] = _account;
                    rowNew_dst_Inventory["account_name"] = _account_name;

                    // line_action follows the same module split as on update.
                    if (_from_module == 0 || _from_module == 2 || _from_module == 3)
                    {
                        rowNew_dst_Inventory["line_action"] = 0;
                    }
                    else if (_from_module == 1)
                    {
                        rowNew_dst_Inventory["line_action"] = 1;
                    }

                    // trans_akt starts at 0, as on update.
                    rowNew_dst_Inventory["trans_akt"] = 0;
                    // The id drawn above is stored on the row and returned through ref. The caller
                    // can then pass it back on the next save, and that lookup finds this row.
                    rowNew_dst_Inventory["identification_id"] = _identification_id;

                    // The created-by fields are set only on insert. The update path touches only
                    // the modified-by fields.
                    rowNew_dst_Inventory["c_date"] = System.DateTime.Now;
                    rowNew_dst_Inventory["c_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                    // c_date and m_date come from two separate Now calls, so they can differ by a
                    // few ticks.
                    rowNew_dst_Inventory["m_date"] = System.DateTime.Now;
                    rowNew_dst_Inventory["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;

                    // The caller's tax code is stored on the new row.
                    rowNew_dst_Inventory["tax_code"] = _tax_code;

                    // add new row
                    table_dst_inven_transactions.Rows.Add(rowNew_dst_Inventory);
                    // Same as above: the inserted row is accepted first, so the insert helper must
                    // take rows regardless of RowState.
                    table_dst_inven_transactions.AcceptChanges();

                    // INSERT inven_transactions
                    string _tableName = "inven_transactions";
                    // The insert writes through cn, the same connection the update uses.
                    int _update = ToolLib.DbFunctionsAll.DoInsert_WOC(table_dst_inven_transactions,
                                                                        0,
                                                                        1,
                                                                        true,
                                                                        cn);
                    //
                    _save_row_ok = true;
                }



                // A non-qualifying new line leaves the id at 0, so no transaction is linked to it.
                if (!_save_row_ok)
                {
                    // This also clears any non-zero id the caller passed in. For example, a caller
                    // holding id 57 with no matching row gets back a fresh id for a qualifying
                    // line, or 0 for a non-qualifying one.
                    _identification_id = 0;
                }
                else
                {
                    // After an insert only the new product is refreshed, because no earlier
                    // transaction existed for an old product.
                    module_functions.update_invensum_from_inven_transactions_one_product(_item_number_new, da, true);
                }
                #endregion

                // This is reached whether or not a row was inserted. A non-stock line still counts
                // as handled.
                _ok = true;
            }

            #region == SETTINGS ==
            // The END box shows the total time from the first block to the finished write and
            // stock refresh.
            if (detailedinfosEnabled)
            {
                detailedinfosStopwatch.Stop();
                // Get the elapsed time as a TimeSpan value.
                detailedinfosTimeSpan = detailedinfosStopwatch.Elapsed;
                // Format and display the TimeSpan value.
                detailedinfosElapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    detailedinfosTimeSpan.Hours, detailedinfosTimeSpan.Minutes, detailedinfosTimeSpan.Seconds,
                    detailedinfosTimeSpan.Milliseconds / 10);

                // The label is joined to the time with no space, so it reads as END00:00:01.23.
                MessageBox.Show("END" + detailedinfosElapsedTime);
                detailedinfosStopwatch.Start();
            }
            #endregion

            // This final Stop ends the timing. The watch is a local, so nothing outside reads it
            // afterwards.
            if (detailedinfosEnabled)
                detailedinfosStopwatch.Stop();

            // Nothing in the method catches exceptions. A failed column read, lookup, write or
            // stock refresh therefore reaches the caller instead of producing false.
            return _ok;
        }
        #endregion
    }
}
