/*
 * Turns one order line from sales, purchase, work orders or customer orders into a single
 * inventory transaction row, and keeps that row in step when the line is edited.
 * inven_transactions_from_order_lines first reads the line's original and current DataRow versions
 * into paired old/new locals, and converts purchase amounts into the standard currency using the
 * order's rate. It then loads the transaction rows already tied to _identification_id. If one row
 * exists, it is overwritten or deleted; if none exists, a new row is inserted under a freshly
 * drawn id. After any write, the running stock totals are recomputed for the affected item
 * numbers, and the ref id tells the caller which transaction the line now owns.
 */
using System;
using System.Data;
using System.Data.Linq;
using System.Data.SqlClient;
using ToolLib;
using Landaro;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.Functions;
using GlobalFormLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Shared;
using Infragistics.Shared.Serialization;

namespace Landaro.Functions
{
    public partial class InventoryFunctions
    {
        /// <summary>
        /// Returns true when the lookup by _identification_id finds zero or one existing rows, even
        /// if no row is then written. It returns false only when more than one row shares that id,
        /// and in that case nothing is changed. _identification_id is both input and output: it is
        /// replaced by a newly drawn id on insert, and set to 0 when the row is deleted or nothing
        /// is created. da is used for the lookup, the delete and the stock-total recalculation,
        /// while cn is used for the insert or update itself.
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
                                                                System.Data.SqlClient.SqlDataAdapter da,
                                                                    System.Data.SqlClient.SqlConnection cn)
        {

            bool trans_were_generated = false;
            System.Diagnostics.Stopwatch stopwatch = new System.Diagnostics.Stopwatch();
            bool speed_test = false;
            System.TimeSpan ts;
            string elapsedTime;
            if (speed_test)
            {
                stopwatch.Stop();
                ts = stopwatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);

                System.Windows.Forms.MessageBox.Show("START " + elapsedTime);
                stopwatch.Start();
            }

            // Each field of the line is held as an _old/_new pair: _old values come from
            // DataRowVersion.Original and _new values from DataRowVersion.Current. For an added
            // line the _old values stay at zero or empty, so old_item_number is "" and compares
            // unequal to any real new item number later on.
            int line_type_old = 0; int line_type_new = 0;
            // new decimal(0, 0, 0, false, 2) builds zero with scale 2, that is 0.00, and new
            // decimal(10000, 0, 0, false, 2) builds 100.00. These two constructs recur throughout
            // the method as the zero value and the default rate.
            decimal quantity_old = new decimal(0, 0, 0, false, 2);
            decimal quantity_new = new decimal(0, 0, 0, false, 2);
            decimal cost_price_old = new decimal(0, 0, 0, false, 2);
            decimal cost_price_new = new decimal(0, 0, 0, false, 2);
            decimal t_cost_price_old = new decimal(0, 0, 0, false, 2);
            decimal t_cost_price_new = new decimal(0, 0, 0, false, 2);
            int location_old = 0; int location_new = 0;
            decimal sales_price_old = new decimal(0, 0, 0, false, 2);
            decimal sales_price_new = new decimal(0, 0, 0, false, 2);
            decimal sales_price_rv_old = new decimal(0, 0, 0, false, 2);
            decimal sales_price_rv_new = new decimal(0, 0, 0, false, 2);
            decimal amount_total_old = new decimal(0, 0, 0, false, 2);
            decimal amount_total_new = new decimal(0, 0, 0, false, 2);
            decimal amount_total_rv_old = new decimal(0, 0, 0, false, 2);
            decimal amount_total_rv_new = new decimal(0, 0, 0, false, 2);
            decimal vat_amount_old = new decimal(0, 0, 0, false, 2);
            decimal vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
            decimal line_discount_old = new decimal(0, 0, 0, false, 2);
            decimal vat_amount_new = new decimal(0, 0, 0, false, 2);
            decimal vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
            decimal line_discount_new = new decimal(0, 0, 0, false, 2);
            string old_item_number = ""; string new_item_number = "";
            // _order_kurs is _kurs divided by 100 and used as a multiplier for amounts in a
            // foreign currency. For example, _kurs 745.00 gives 7.45, so a foreign amount of 10.00
            // becomes 74.50. When _kurs is zero or negative the value falls back to 100.00. Every
            // multiplication by _order_kurs below sits inside a _kurs != 0 test, so the fallback
            // is reached there only with a negative _kurs.
            decimal _order_kurs = _kurs > new decimal(0, 0, 0, false, 2) ? _kurs / new decimal(10000, 0, 0, false, 2)
                                                                         : new decimal(10000, 0, 0, false, 2);
            // old_location_id and location_id serve only as parse targets for the Lagerkode
            // column, current and original respectively, before the value is cast to Lagerkoder.
            // The Lokation values themselves go into location_new and location_old.
            int old_order_no = 0; int new_order_no = 0; int old_location_id = 0; int location_id = 0;
            // Only new_lagerkode is consulted later: the line produces or keeps a transaction just
            // when it is Lager or Unspecified and the line also has an item number.
            Lagerkoder old_lagerkode = 0; Lagerkoder new_lagerkode = 0;
            //SALG
            if (_from_module == (int)Modules.Sales)
            {
                // An added DataRow has no Original version, and reading that version would throw.
                // This branch therefore reads only Current values and resets every _old field to
                // zero or empty.
                if (_is_sales_line_row_added) //ORDREN ER NYLIGT OPRETTET
                {
                    old_order_no = 0;
                    line_type_old = 0;
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    location_old = 0;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    old_item_number = "";
                    location_id = 0;
                    old_lagerkode = 0;

                    // int.TryParse and decimal.TryParse set the out value to 0 when parsing fails.
                    // A DBNull field, whose ToString is empty, or any unparsable text therefore
                    // reads as 0, whatever value was assigned to the variable just before the
                    // call.
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out cost_price_new);
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    // Because a failed parse yields 0, the -1 seed never survives. Any Lokation of
                    // 0 or below, including an empty field, is replaced by
                    // inventory_settings.default_location, so the transaction always gets a
                    // location number from the settings or the line.
                    if (location_new <= 0) location_new = inventory_settings.default_location;

                    sales_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_new);
                    sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out sales_price_rv_new);
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    amount_total_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out amount_total_rv_new);
                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vat_amount_rv_new);
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    // Casting to Lagerkoder accepts any integer, including numbers that are not
                    // named members of the enum. Such a value fails the Lager/Unspecified test
                    // further down, so a line with an unknown Lagerkode gets no transaction, or
                    // loses the one it has.
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
                else if (_is_sales_line_row_added == false) //EN DETALJERET ORDRE ER BLEVET ÆNDRET
                {
                    // A modified line has both versions: Original feeds the _old fields and
                    // Current feeds the _new fields. Comparing old_item_number with
                    // new_item_number after the write decides whether the previous item's stock
                    // totals must also be recomputed.
                    old_order_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out old_order_no);
                    old_item_number = "";
                    old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out quantity_old);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out cost_price_old);
                    line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out line_type_old);
                    location_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out location_old);
                    // The same default-location rule is applied to the original Lokation, so
                    // location_old is never 0 or negative after this line.
                    if (location_old <= 0) location_old = inventory_settings.default_location;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out sales_price_old);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out sales_price_rv_old);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out amount_total_old);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out amount_total_rv_old);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vat_amount_old);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out vat_amount_rv_old);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out line_discount_old);
                    old_lagerkode = 0;
                    location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out location_id);
                    old_lagerkode = (Lagerkoder)location_id;

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out cost_price_new);
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;
                    sales_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_new);
                    sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out sales_price_rv_new);
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    amount_total_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out amount_total_rv_new);
                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vat_amount_rv_new);
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
            }

            else if (_from_module == (int)Modules.Purchase)
            {
                // Purchase lines take their cost from the Pris column rather than VareKøbsPris,
                // and read no RV columns. The RV amounts are instead derived here from _valuta and
                // _kurs, and the sales price comes from sales_price only for project-type lines.
                if (_is_sales_line_row_added) //ORDREN ER NYLIGT OPRETTET
                {
                    old_order_no = 0;
                    line_type_old = 0;
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    location_old = 0;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    old_item_number = "";
                    location_id = 0;
                    old_lagerkode = 0;
                    t_cost_price_old = new decimal(0, 0, 0, false, 2);

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out cost_price_new);
                    // The conversion applies only when the order currency differs from
                    // GlobalVar.ActiveStdValuta and _kurs is non-zero; otherwise the converted
                    // cost equals the raw cost. For example, Pris 10.00 in a foreign currency with
                    // _kurs 745.00 gives _order_kurs 7.45 and t_cost_price_new 74.50. With _kurs 0
                    // the value stays 10.00.
                    if (_valuta != GlobalVar.ActiveStdValuta) //salgsprisen er i alm. fremmed valuta
                    {
                        if (_kurs != new decimal(0, 0, 0, false, 2)) //valutaer som hver har sin kurs
                        {
                            t_cost_price_new = cost_price_new * _order_kurs;
                        }
                        else
                        {
                            t_cost_price_new = cost_price_new;
                        }
                    }
                    else
                    {
                        t_cost_price_new = cost_price_new;
                    }
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;

                    // arbj_proj_type is checked for DBNull before parsing and defaults to 0. Only
                    // when it is above 0 is the sales_price column read; otherwise both sales
                    // price fields for this purchase line are set to zero.
                    int arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out arbj_proj_type);
                    if (arbj_proj_type > 0)
                    {
                        sales_price_new = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out sales_price_new);
                        // A zero or unparsable sales_price falls back to the cost. sales_price_new
                        // takes the raw cost and sales_price_rv_new takes the converted cost, so
                        // with the example above they become 10.00 and 74.50.
                        if (sales_price_new == new decimal(0, 0, 0, false, 2))
                        {
                            sales_price_new = cost_price_new;
                            sales_price_rv_new = t_cost_price_new;
                        }
                        else
                        {
                            // Here sales_price_rv_new is sales_price_new times the unscaled _kurs,
                            // and this holds whether or not _valuta is the standard currency. For
                            // example, 2.00 with _kurs 745.00 gives 1490.00.
                            sales_price_rv_new = sales_price_new * _kurs;
                        }
                    }
                    else
                    {
                        sales_price_new = new decimal(0, 0, 0, false, 2);
                        sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    }

                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    // The line total follows the same rule as the cost. For example, Ialt 30.00
                    // with _kurs 745.00 in a foreign currency becomes 223.50, and it stays 30.00
                    // in the standard currency or when _kurs is 0.
                    if (_valuta != GlobalVar.ActiveStdValuta) //salgsprisen er i alm. fremmed valuta
                    {
                        if (_kurs != new decimal(0, 0, 0, false, 2)) //valutaer som hver har sin kurs
                        {
                            amount_total_rv_new = amount_total_new * _order_kurs;
                        }
                        else
                        {
                            amount_total_rv_new = amount_total_new;
                        }
                    }
                    else
                    {
                        amount_total_rv_new = amount_total_new;
                    }

                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    // For purchase lines, VAT is copied unconverted into vat_amount_rv_new, unlike
                    // the cost and the total.
                    vat_amount_rv_new = vat_amount_new;
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
                else if (_is_sales_line_row_added == false) //EN DETALJERET ORDRE ER BLEVET ÆNDRET
                {
                    // This runs the same derivation as the added branch twice: once over Original
                    // values into the _old fields, and once over Current values into the _new
                    // fields. Of the _old values, only old_item_number is consulted after this
                    // point; every field written to the transaction row comes from the _new side.
                    old_order_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out old_order_no);
                    old_item_number = "";
                    old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out quantity_old);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out cost_price_old);

                    if (_valuta != GlobalVar.ActiveStdValuta) //salgsprisen er i alm. fremmed valuta
                    {
                        if (_kurs != new decimal(0, 0, 0, false, 2)) //valutaer som hver har sin kurs
                        {
                            // The original cost is converted with the order's current _valuta and
                            // _kurs, since both are parameters of this call rather than values
                            // stored on the row.
                            t_cost_price_old = cost_price_old * _order_kurs;
                        }
                        else
                        {
                            t_cost_price_old = cost_price_old;
                        }
                    }
                    else
                    {
                        t_cost_price_old = cost_price_old;
                    }
                    line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out line_type_old);
                    location_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out location_old);
                    if (location_old <= 0) location_old = inventory_settings.default_location;

                    // The original project type is read from the Original version, so a line whose
                    // type changed during editing is judged separately on each side.
                    int arbj_proj_type = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Original].ToString(), out arbj_proj_type);
                    if (arbj_proj_type > 0)
                    {
                        sales_price_old = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Original].ToString(), out sales_price_old);
                        if (sales_price_old == new decimal(0, 0, 0, false, 2))
                        {
                            sales_price_old = cost_price_old;
                            sales_price_old = t_cost_price_old;
                        }
                        else
                        {
                            sales_price_old = sales_price_old * _kurs;
                        }
                    }
                    else
                    {
                        sales_price_old = new decimal(0, 0, 0, false, 2);
                        sales_price_old = new decimal(0, 0, 0, false, 2);
                    }

                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out amount_total_old);
                    if (_valuta != GlobalVar.ActiveStdValuta) //salgsprisen er i alm. fremmed valuta
                    {
                        if (_kurs != new decimal(0, 0, 0, false, 2)) //valutaer som hver har sin kurs
                        {
                            // Same conversion as for the current total, applied to the original
                            // Ialt value.
                            amount_total_rv_old = amount_total_old * _order_kurs;
                        }
                        else
                        {
                            amount_total_rv_old = amount_total_old;
                        }
                    }
                    else
                    {
                        amount_total_rv_old = amount_total_old;
                    }

                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vat_amount_old);
                    vat_amount_rv_old = vat_amount_old;
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out line_discount_old);
                    old_lagerkode = 0;
                    location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out location_id);
                    old_lagerkode = (Lagerkoder)location_id;

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out cost_price_new);

                    if (_valuta != GlobalVar.ActiveStdValuta) //salgsprisen er i alm. fremmed valuta
                    {
                        if (_kurs != new decimal(0, 0, 0, false, 2)) //valutaer som hver har sin kurs
                        {
                            t_cost_price_new = cost_price_new * _order_kurs;
                        }
                        else
                        {
                            t_cost_price_new = cost_price_new;
                        }
                    }
                    else
                    {
                        t_cost_price_new = cost_price_new;
                    }
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;
                    // A second name is needed because arbj_proj_type is already declared in this
                    // block for the Original side, and C# forbids redeclaring a local in the same
                    // scope.
                    int arbj_proj_type1 = 0;
                    if (_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current] != DBNull.Value)
                        int.TryParse(_dr_fak_tmp["arbj_proj_type", DataRowVersion.Current].ToString(), out arbj_proj_type1);
                    if (arbj_proj_type1 > 0)
                    {
                        sales_price_new = new decimal(0, 0, 0, false, 2);
                        decimal.TryParse(_dr_fak_tmp["sales_price", DataRowVersion.Current].ToString(), out sales_price_new);
                        if (sales_price_new == new decimal(0, 0, 0, false, 2))
                        {
                            sales_price_new = cost_price_new;
                            sales_price_rv_new = t_cost_price_new;
                        }
                        else
                        {
                            // Same unscaled _kurs multiplication as in the added branch: a
                            // non-zero sales_price of 2.00 with _kurs 745.00 gives 1490.00.
                            sales_price_rv_new = sales_price_new * _kurs;
                        }
                    }
                    else
                    {
                        sales_price_new = new decimal(0, 0, 0, false, 2);
                        sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    }
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    if (_valuta != GlobalVar.ActiveStdValuta) //salgsprisen er i alm. fremmed valuta
                    {
                        if (_kurs != new decimal(0, 0, 0, false, 2)) //valutaer som hver har sin kurs
                        {
                            amount_total_rv_new = amount_total_new * _order_kurs;
                        }
                        else
                        {
                            amount_total_rv_new = amount_total_new;
                        }
                    }
                    else
                    {
                        amount_total_rv_new = amount_total_new;
                    }

                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = vat_amount_new;
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
            }
            else if (_from_module == (int)Modules.WorkOrder)
            {
                // Work-order lines read each RV field from the same column as its base field
                // (Pris, Ialt, Moms). Each RV value therefore equals its base value, and no
                // currency conversion happens in this module.
                if (_is_sales_line_row_added) //ORDREN ER NYLIGT OPRETTET
                {
                    old_order_no = 0;
                    line_type_old = 0;
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    location_old = 0;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    old_item_number = "";
                    location_id = 0;
                    old_lagerkode = 0;

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out cost_price_new);
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;

                    sales_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_new);
                    sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_rv_new);
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    amount_total_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_rv_new);
                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_rv_new);
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
                else if (_is_sales_line_row_added == false) //EN DETALJERET ORDRE ER BLEVET ÆNDRET
                {
                    // The modified work-order line reads Original and then Current values, with
                    // the RV fields again taken from the base columns.
                    old_order_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out old_order_no);
                    old_item_number = "";
                    old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out quantity_old);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out cost_price_old);
                    line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out line_type_old);
                    location_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out location_old);
                    if (location_old <= 0) location_old = inventory_settings.default_location;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out sales_price_old);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out sales_price_rv_old);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out amount_total_old);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out amount_total_rv_old);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vat_amount_old);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vat_amount_rv_old);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out line_discount_old);
                    old_lagerkode = 0;
                    location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out location_id);
                    old_lagerkode = (Lagerkoder)location_id;

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out cost_price_new);
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;
                    sales_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_new);
                    sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_rv_new);
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    amount_total_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_rv_new);
                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_rv_new);
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
            }
            else if (_from_module == (int)Modules.customer_orders)
            {
                // Customer-order lines are read the same way as sales lines, with the RV values
                // taken from the PrisRV, IaltRV and MomsRV columns of the row.
                if (_is_sales_line_row_added) //ORDREN ER NYLIGT OPRETTET
                {
                    old_order_no = 0;
                    line_type_old = 0;
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    location_old = 0;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    old_item_number = "";
                    location_id = 0;
                    old_lagerkode = 0;

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out cost_price_new);
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;

                    sales_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_new);
                    sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out sales_price_rv_new);
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    amount_total_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out amount_total_rv_new);
                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vat_amount_rv_new);
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
                else if (_is_sales_line_row_added == false) //EN DETALJERET ORDRE ER BLEVET ÆNDRET
                {
                    // This mirrors the sales branch for modified lines: Original values go into
                    // the _old fields and Current values into the _new fields.
                    old_order_no = 0;
                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Original].ToString(), out old_order_no);
                    old_item_number = "";
                    old_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Original].ToString();
                    quantity_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Original].ToString(), out quantity_old);
                    cost_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Original].ToString(), out cost_price_old);
                    line_type_old = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Original].ToString(), out line_type_old);
                    location_old = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Original].ToString(), out location_old);
                    if (location_old <= 0) location_old = inventory_settings.default_location;
                    sales_price_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Original].ToString(), out sales_price_old);
                    sales_price_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Original].ToString(), out sales_price_rv_old);
                    amount_total_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Original].ToString(), out amount_total_old);
                    amount_total_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Original].ToString(), out amount_total_rv_old);
                    vat_amount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Original].ToString(), out vat_amount_old);
                    vat_amount_rv_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Original].ToString(), out vat_amount_rv_old);
                    line_discount_old = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Original].ToString(), out line_discount_old);
                    old_lagerkode = 0;
                    location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Original].ToString(), out location_id);
                    old_lagerkode = (Lagerkoder)location_id;

                    int.TryParse(_dr_fak_tmp["BilagsNr", DataRowVersion.Current].ToString(), out new_order_no);
                    new_item_number = "";
                    new_item_number = _dr_fak_tmp["VareNr", DataRowVersion.Current].ToString();
                    quantity_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Antal", DataRowVersion.Current].ToString(), out quantity_new);
                    cost_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["VareKøbsPris", DataRowVersion.Current].ToString(), out cost_price_new);
                    line_type_new = 0;
                    int.TryParse(_dr_fak_tmp["LinieType", DataRowVersion.Current].ToString(), out line_type_new);
                    location_new = -1;
                    int.TryParse(_dr_fak_tmp["Lokation", DataRowVersion.Current].ToString(), out location_new);
                    if (location_new <= 0) location_new = inventory_settings.default_location;
                    sales_price_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Pris", DataRowVersion.Current].ToString(), out sales_price_new);
                    sales_price_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["PrisRV", DataRowVersion.Current].ToString(), out sales_price_rv_new);
                    amount_total_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Ialt", DataRowVersion.Current].ToString(), out amount_total_new);
                    amount_total_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["IaltRV", DataRowVersion.Current].ToString(), out amount_total_rv_new);
                    vat_amount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["Moms", DataRowVersion.Current].ToString(), out vat_amount_new);
                    vat_amount_rv_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["MomsRV", DataRowVersion.Current].ToString(), out vat_amount_rv_new);
                    line_discount_new = new decimal(0, 0, 0, false, 2);
                    decimal.TryParse(_dr_fak_tmp["RabatPct", DataRowVersion.Current].ToString(), out line_discount_new);
                    new_lagerkode = 0;
                    old_location_id = -1;
                    int.TryParse(_dr_fak_tmp["Lagerkode", DataRowVersion.Current].ToString(), out old_location_id);
                    new_lagerkode = (Lagerkoder)old_location_id;
                }
            }
            if (speed_test)
            {
                stopwatch.Stop();
                ts = stopwatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("#1 " + elapsedTime);
                stopwatch.Start();
            }

            //hent lagertrans linjer inkl. posteringer
            DataTable dt_first_inven_trans_posting_lines = new DataTable();
            // Loads the transaction rows whose identification_id matches the incoming value. The
            // row count decides the path: one row is rewritten or removed, and none triggers an
            // insert. More than one row falls through both branches, leaving the data untouched
            // and the method returning false.
            dt_first_inven_trans_posting_lines = db_inven_transactions_func.get_inven_transactions_by_identification_id(da, _identification_id);
            if (speed_test)
            {
                stopwatch.Stop();
                ts = stopwatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("#2 " + elapsedTime);
                stopwatch.Start();
            }

            //er der første postering allerede lavet?
            if (dt_first_inven_trans_posting_lines.Rows.Count == 1)
            {
                // This is the one-row path: the line already owns a transaction. updated_line
                // records whether the line still qualifies, which decides between rewriting the
                // row and deleting it.
                bool updated_line = false;

                // A module value outside the four handled ones never fills new_item_number, so
                // such a call also fails this test. That sends an existing row into the delete
                // path and creates nothing in the insert path.
                if (new_item_number != "" && (new_lagerkode == Lagerkoder.Lager || new_lagerkode == Lagerkoder.Unspecified))
                {
                    string line_status = "";
                    // line_status here is the display description of the completed-line status and
                    // is used only in posting_text; the numeric status is set separately below.
                    // Credit notes select the credit-note variant for sales and purchase only,
                    // while work orders and customer orders have one status each.
                    if (_from_module == (int)Modules.Sales)
                    {
                        line_status = _this_order_processing == order_processing.Credit_note ? SystemEnums.GetDescription(Inven_trans_line_status.credn_line_completed) : SystemEnums.GetDescription(Inven_trans_line_status.sales_line_completed);
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        line_status = _this_order_processing == order_processing.Credit_note ? SystemEnums.GetDescription(Inven_trans_line_status.preceded_credn_line_completed) : SystemEnums.GetDescription(Inven_trans_line_status.preceded_line_completed);
                    }
                    else if (_from_module == (int)Modules.WorkOrder)
                    {
                        line_status = SystemEnums.GetDescription(Inven_trans_line_status.workord_line_completed);
                    }
                    else if (_from_module == (int)Modules.customer_orders)
                    {
                        line_status = SystemEnums.GetDescription(Inven_trans_line_status.orders_line_completed);
                    }
                    // The existing row is overwritten field by field with the current line's data,
                    // so the transaction mirrors the line's latest state rather than recording the
                    // difference from the previous one. trans_date is reset to today on every
                    // edit.
                    dt_first_inven_trans_posting_lines.Rows[0]["Company"] = GlobalVar.ActiveId;
                    dt_first_inven_trans_posting_lines.Rows[0]["trans_date"] = DateTime.Today;
                    dt_first_inven_trans_posting_lines.Rows[0]["item_number"] = new_item_number;
                    // posting_text is the status text followed by " (B:" and the order number, so
                    // order 1042 gives the status text plus " (B:1042)". The order-processing
                    // description is used only when no status text was set.
                    if (line_status == "") //hvis status ikke er defineret i inven_trans_line_status
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + new_order_no.ToString() + ")";
                    }
                    else if (line_status != "") //hvis status ER defineret i inven_trans_line_status
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["posting_text"] = line_status + " (B:" + new_order_no.ToString() + ")";
                    }
                    dt_first_inven_trans_posting_lines.Rows[0]["location_id"] = location_new;
                    if (_from_module == (int)Modules.Sales)
                    {
                        // Sales, work-order and customer-order lines mark a positive quantity as
                        // Should_be_raised and a zero or negative one as Should_be_lessened.
                        // Purchase lines use the reverse mapping. A quantity of exactly 0
                        // therefore takes the same type as a negative one.
                        dt_first_inven_trans_posting_lines.Rows[0]["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_raised : (int)InvenTransLinieTypes.Should_be_lessened;
                        dt_first_inven_trans_posting_lines.Rows[0]["line_status"] = _this_order_processing == order_processing.Credit_note ? (int)Inven_trans_line_status.credn_line_completed : (int)Inven_trans_line_status.sales_line_completed;
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_lessened : (int)InvenTransLinieTypes.Should_be_raised;
                        dt_first_inven_trans_posting_lines.Rows[0]["line_status"] = _this_order_processing == order_processing.Credit_note ? (int)Inven_trans_line_status.preceded_credn_line_completed : (int)Inven_trans_line_status.preceded_line_completed;
                    }
                    else if (_from_module == (int)Modules.WorkOrder)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_raised : (int)InvenTransLinieTypes.Should_be_lessened;
                        dt_first_inven_trans_posting_lines.Rows[0]["line_status"] = (int)Inven_trans_line_status.workord_line_completed;
                    }
                    else if (_from_module == (int)Modules.customer_orders)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_raised : (int)InvenTransLinieTypes.Should_be_lessened;
                        dt_first_inven_trans_posting_lines.Rows[0]["line_status"] = (int)Inven_trans_line_status.orders_line_completed;
                    }
                    dt_first_inven_trans_posting_lines.Rows[0]["annex_no"] = new_order_no;
                    // An empty _valuta is stored as the standard currency. exchange_rate stores
                    // the unscaled _kurs, not _order_kurs, with 100.00 as the fallback when _kurs
                    // is zero or negative.
                    dt_first_inven_trans_posting_lines.Rows[0]["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    dt_first_inven_trans_posting_lines.Rows[0]["exchange_rate"] = _kurs > new decimal(0, 0, 0, false, 2) ? _kurs :
                                                                       new decimal(10000, 0, 0, false, 2);
                    // Quantity is stored negated for sales, work orders and customer orders, and
                    // as-is for purchase. A sales line of 3 stores -3, a purchase line of 3 stores
                    // 3, and a sales credit-note line of -2 stores 2.
                    if (_from_module == (int)Modules.Sales || _from_module == (int)Modules.WorkOrder || _from_module == (int)Modules.customer_orders)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["quantity"] = quantity_new * (-1);
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["quantity"] = quantity_new;
                    }
                    dt_first_inven_trans_posting_lines.Rows[0]["dimension"] = "";
                    dt_first_inven_trans_posting_lines.Rows[0]["serial_number"] = "";
                    dt_first_inven_trans_posting_lines.Rows[0]["batch_number"] = "";
                    dt_first_inven_trans_posting_lines.Rows[0]["closed"] = false;
                    // cost_price always gets the raw cost read from the line; the converted
                    // purchase cost t_cost_price_new is not written to the row.
                    dt_first_inven_trans_posting_lines.Rows[0]["cost_price"] = cost_price_new;
                    // Totals and VAT follow the same sign rule as quantity, while the unit sales
                    // prices keep their sign. For example, a sales Ialt of 150.00 is stored as
                    // -150.00, and a purchase Ialt of 150.00 as 150.00.
                    if (_from_module == (int)Modules.Sales || _from_module == (int)Modules.WorkOrder || _from_module == (int)Modules.customer_orders)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["sales_price"] = sales_price_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["sales_price_rv"] = sales_price_rv_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["amount_total"] = amount_total_new * (-1);
                        dt_first_inven_trans_posting_lines.Rows[0]["amount_total_rv"] = amount_total_rv_new * (-1);
                        dt_first_inven_trans_posting_lines.Rows[0]["vat_amount"] = vat_amount_new * (-1);
                        dt_first_inven_trans_posting_lines.Rows[0]["vat_amount_rv"] = vat_amount_rv_new * (-1);
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["sales_price"] = sales_price_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["sales_price_rv"] = sales_price_rv_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["amount_total"] = amount_total_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["amount_total_rv"] = amount_total_rv_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["vat_amount"] = vat_amount_new;
                        dt_first_inven_trans_posting_lines.Rows[0]["vat_amount_rv"] = vat_amount_rv_new;
                    }
                    // vat_code comes from the company default GlobalVar.ActiveStdMomsKode rather
                    // than from the line, while tax_code is taken from the _tax_code parameter.
                    dt_first_inven_trans_posting_lines.Rows[0]["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    dt_first_inven_trans_posting_lines.Rows[0]["line_discount"] = line_discount_new;
                    // line_discount is the line's own RabatPct, and bottom_discount is the
                    // order-level _bundrabatPct passed in by the caller.
                    dt_first_inven_trans_posting_lines.Rows[0]["bottom_discount"] = _bundrabatPct;
                    dt_first_inven_trans_posting_lines.Rows[0]["account"] = _account;
                    dt_first_inven_trans_posting_lines.Rows[0]["account_name"] = _account_name;
                    if (_from_module == (int)Modules.Sales || _from_module == (int)Modules.WorkOrder || _from_module == (int)Modules.customer_orders)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["line_action"] = (int)InvenTransLinieAktion.liefantal_at_stock;
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dt_first_inven_trans_posting_lines.Rows[0]["line_action"] = (int)InvenTransLinieAktion.liefantal_from_supplier;
                    }
                    dt_first_inven_trans_posting_lines.Rows[0]["trans_akt"] = 0;
                    dt_first_inven_trans_posting_lines.Rows[0]["identification_id"] = _identification_id;
                    // Only the m_ audit fields are refreshed on update; c_date and c_by keep the
                    // values the row was created with.
                    dt_first_inven_trans_posting_lines.Rows[0]["m_date"] = DateTime.Now;
                    dt_first_inven_trans_posting_lines.Rows[0]["m_by"] = GlobalVar._CurrentUserId;
                    dt_first_inven_trans_posting_lines.Rows[0]["tax_code"] = _tax_code;

                    // AcceptChanges marks the edited row as Unchanged before the table is handed
                    // to DoUpdate_WOC. The write goes through cn, with "id" passed as the column
                    // name.
                    dt_first_inven_trans_posting_lines.AcceptChanges();

                    //til sidst opdateres den gamle
                    int _ret = 0;
                    _ret = DbFunctionsAll.DoUpdate_WOC(dt_first_inven_trans_posting_lines, 0, 1, true, "id", cn);

                    updated_line = true;
                }

                // This is reached when the line no longer qualifies, for example when its item
                // number was cleared or its Lagerkode changed to a non-stock value. Every row with
                // this id is deleted through da, and the caller receives 0 in _identification_id.
                if (updated_line == false)
                {
                    dt_first_inven_trans_posting_lines = new DataTable();
                    dt_first_inven_trans_posting_lines = db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, da);
                    _identification_id = 0;

                    // Only the old item's totals are recomputed here, and only when the item
                    // number changed. For example, a line switched from item A to an empty item
                    // number recalculates A.
                    if (new_item_number != old_item_number)
                    {
                        module_functions.update_invensum_from_inven_transactions_one_product(old_item_number, da, true);
                    }
                }
                else
                {
                    //opdateret løbende saldo for alle disse produkter, da de muligvis nu har fået ændret lagerbeholdningen (og salgsprisgenerering på baggrund af lagerbeholdning)
                    module_functions.update_invensum_from_inven_transactions_one_product(new_item_number, da, true);
                    // When an edit moved the line from one item to another, both items' running
                    // totals are recomputed, because the single transaction row now counts toward
                    // the new item instead of the old one.
                    if (new_item_number != old_item_number)
                    {
                        module_functions.update_invensum_from_inven_transactions_one_product(old_item_number, da, true);
                    }
                }

                // True is returned here whether the row was updated or deleted.
                trans_were_generated = true;

            }
            else if (dt_first_inven_trans_posting_lines.Rows.Count == 0)
            {
                // This is the zero-row path: the line has no transaction yet, or its id is not
                // found. A row is created only when the line qualifies.
                bool created_line = false;
                if (new_item_number != "" && (new_lagerkode == Lagerkoder.Lager || new_lagerkode == Lagerkoder.Unspecified))
                {
                    // A fresh id is drawn before the row is built. It goes both into the row and
                    // back to the caller through the ref parameter.
                    _identification_id = GlobalFunctions.Get_Next_identification_id();

                    string line_status = "";
                    if (_from_module == (int)Modules.Sales)
                    {
                        line_status = _this_order_processing == order_processing.Credit_note ? SystemEnums.GetDescription(Inven_trans_line_status.credn_line_completed) : SystemEnums.GetDescription(Inven_trans_line_status.sales_line_completed);
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        line_status = _this_order_processing == order_processing.Credit_note ? SystemEnums.GetDescription(Inven_trans_line_status.preceded_credn_line_completed) : SystemEnums.GetDescription(Inven_trans_line_status.preceded_line_completed);
                    }
                    else if (_from_module == (int)Modules.WorkOrder)
                    {
                        line_status = SystemEnums.GetDescription(Inven_trans_line_status.workord_line_completed);
                    }
                    else if (_from_module == (int)Modules.customer_orders)
                    {
                        line_status = SystemEnums.GetDescription(Inven_trans_line_status.orders_line_completed);
                    }
                    // NewRow uses the column schema of the table returned by the lookup. The empty
                    // result therefore supplies every column that the assignments below fill in.
                    DataRow dr_ins = dt_first_inven_trans_posting_lines.NewRow();
                    dr_ins["Company"] = GlobalVar.ActiveId;
                    dr_ins["trans_date"] = DateTime.Today;
                    dr_ins["item_number"] = new_item_number;
                    if (line_status == "") //hvis status ikke er defineret i inven_trans_line_status
                    {
                        dr_ins["posting_text"] = SystemEnums.GetDescription(_this_order_processing) + " (B:" + new_order_no.ToString() + ")";
                    }
                    else if (line_status != "") //hvis status ER defineret i inven_trans_line_status
                    {
                        dr_ins["posting_text"] = line_status + " (B:" + new_order_no.ToString() + ")";
                    }
                    dr_ins["location_id"] = location_new;
                    if (_from_module == (int)Modules.Sales)
                    {
                        dr_ins["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_raised : (int)InvenTransLinieTypes.Should_be_lessened;
                        dr_ins["line_status"] = _this_order_processing == order_processing.Credit_note ? (int)Inven_trans_line_status.credn_line_completed : (int)Inven_trans_line_status.sales_line_completed;
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dr_ins["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_lessened : (int)InvenTransLinieTypes.Should_be_raised;
                        dr_ins["line_status"] = _this_order_processing == order_processing.Credit_note ? (int)Inven_trans_line_status.preceded_credn_line_completed : (int)Inven_trans_line_status.preceded_line_completed;
                    }
                    else if (_from_module == (int)Modules.WorkOrder)
                    {
                        dr_ins["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_raised : (int)InvenTransLinieTypes.Should_be_lessened;
                        dr_ins["line_status"] = (int)Inven_trans_line_status.workord_line_completed;
                    }
                    else if (_from_module == (int)Modules.customer_orders)
                    {
                        dr_ins["line_type"] = quantity_new > 0 ? (int)InvenTransLinieTypes.Should_be_raised : (int)InvenTransLinieTypes.Should_be_lessened;
                        dr_ins["line_status"] = (int)Inven_trans_line_status.orders_line_completed;
                    }
                    dr_ins["annex_no"] = new_order_no;
                    dr_ins["currency"] = _valuta != "" ? _valuta : GlobalVar.ActiveStdValuta;
                    dr_ins["exchange_rate"] = _kurs > new decimal(0, 0, 0, false, 2) ? _kurs :
                                                                       new decimal(10000, 0, 0, false, 2);

                    if (_from_module == (int)Modules.Sales || _from_module == (int)Modules.WorkOrder || _from_module == (int)Modules.customer_orders)
                    {
                        dr_ins["quantity"] = quantity_new * (-1);
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dr_ins["quantity"] = quantity_new;
                    }
                    dr_ins["dimension"] = "";
                    dr_ins["serial_number"] = "";
                    dr_ins["batch_number"] = "";
                    dr_ins["closed"] = false;
                    dr_ins["cost_price"] = cost_price_new;
                    if (_from_module == (int)Modules.Sales || _from_module == (int)Modules.WorkOrder || _from_module == (int)Modules.customer_orders)
                    {
                        dr_ins["sales_price"] = sales_price_new;
                        dr_ins["sales_price_rv"] = sales_price_rv_new;
                        dr_ins["amount_total"] = amount_total_new * (-1);
                        dr_ins["amount_total_rv"] = amount_total_rv_new * (-1);
                        dr_ins["vat_amount"] = vat_amount_new * (-1);
                        dr_ins["vat_amount_rv"] = vat_amount_rv_new * (-1);
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dr_ins["sales_price"] = sales_price_new;
                        dr_ins["sales_price_rv"] = sales_price_rv_new;
                        dr_ins["amount_total"] = amount_total_new;
                        dr_ins["amount_total_rv"] = amount_total_rv_new;
                        dr_ins["vat_amount"] = vat_amount_new;
                        dr_ins["vat_amount_rv"] = vat_amount_rv_new;
                    }
                    dr_ins["vat_code"] = GlobalVar.ActiveStdMomsKode.ToString();
                    dr_ins["line_discount"] = line_discount_new;
                    dr_ins["bottom_discount"] = _bundrabatPct;
                    dr_ins["account"] = _account;
                    dr_ins["account_name"] = _account_name;
                    if (_from_module == (int)Modules.Sales || _from_module == (int)Modules.WorkOrder || _from_module == (int)Modules.customer_orders)
                    {
                        dr_ins["line_action"] = (int)InvenTransLinieAktion.liefantal_at_stock;
                    }
                    else if (_from_module == (int)Modules.Purchase)
                    {
                        dr_ins["line_action"] = (int)InvenTransLinieAktion.liefantal_from_supplier;
                    }
                    dr_ins["trans_akt"] = 0;
                    dr_ins["identification_id"] = _identification_id;
                    // Unlike the update path, an insert sets both the c_ and the m_ audit fields
                    // to now and to the current user.
                    dr_ins["c_date"] = DateTime.Now;
                    dr_ins["c_by"] = GlobalVar._CurrentUserId;
                    dr_ins["m_date"] = DateTime.Now;
                    dr_ins["m_by"] = GlobalVar._CurrentUserId;
                    dr_ins["tax_code"] = _tax_code;
                    // The row is added and accepted before DoInsert_WOC is called on cn, in the
                    // same order as the update path.
                    dt_first_inven_trans_posting_lines.Rows.Add(dr_ins);
                    dt_first_inven_trans_posting_lines.AcceptChanges();

                    int _ret = 0;
                    _ret = DbFunctionsAll.DoInsert_WOC(dt_first_inven_trans_posting_lines, 0, 1, true, cn);

                    created_line = true;
                }
                if (created_line == false)
                {
                    _identification_id = 0; //ikke brugt til nogen ligevel
                }
                else
                {
                    //opdateret løbende saldo for alle disse produkter, da de muligvis nu har fået ændret lagerbeholdningen (og salgsprisgenerering på baggrund af lagerbeholdning)
                    module_functions.update_invensum_from_inven_transactions_one_product(new_item_number, da, true);
                }
                // In this path true is returned whether or not a row was inserted; only the
                // more-than-one-row case leaves the result false.
                trans_were_generated = true;
            }
            if (speed_test)
            {
                stopwatch.Stop();
                ts = stopwatch.Elapsed;
                elapsedTime = String.Format("{0:00}:{1:00}:{2:00}.{3:00}",
                    ts.Hours, ts.Minutes, ts.Seconds,
                    ts.Milliseconds / 10);
                System.Windows.Forms.MessageBox.Show("END" + elapsedTime);
                stopwatch.Start();
            }
            if (speed_test) stopwatch.Stop();

            // The caller also reads _identification_id afterwards, since its value is either
            // unchanged, newly drawn or reset to 0.
            return trans_were_generated;
        }
    }
}
