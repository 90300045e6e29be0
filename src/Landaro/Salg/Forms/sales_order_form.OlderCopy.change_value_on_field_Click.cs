/*
 * Bulk-changes one field on the lines of the sales order in this form, after refusing fixed-price
 * invoices, checking licenses, asking in a dialog and confirming. The edits go to lists converted
 * from the form's head and line tables; lines and head totals are then recalculated and written
 * back. Within one SqlTracking transaction the line rows are saved one by one and, when an item
 * number matches one product, its stock transaction is updated or created; a failed recalculation
 * or transaction write rolls the run back. A committed quantity change then recalculates stock per
 * item, and the grid is rebound to lines reloaded from the database.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

using Landaro.Utilities;
using Landaro.Parameters;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using Landaro.Utilities.Enities;
using static Landaro.Utilities.inven_transaction;

namespace Landaro.Salg.Forms
{
    public partial class sales_order_form : System.Windows.Forms.Form
    {

        /// <summary>
        /// Bulk-changes one field on all order lines, optionally only lines of one item type. The
        /// order is then recalculated, each line is saved and gets a stock transaction, stock
        /// levels are refreshed after a quantity change, and the lines grid is reloaded. Nothing
        /// happens on fixed-price invoices or without the order or sales module.
        /// </summary>
        private void change_value_on_field_Click(object sender, EventArgs e)
        {

            // Fixed-price / first-line invoices are refused before any data is read.
            if (this.rbNotDetailInvoice.Checked)
            {
                // Only OK is offered. After the message the handler returns before the license
                // check, the dialog or any table is read.
                MessageBoxLandaroUtil.Show("Advarsel!",
                                        "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!",
                                        MessageBoxButtons.OK
                    , MessageBoxIcon.Asterisk);

                // Returning here means no connection, wait form or SqlTracking transaction has
                // been started, so this path has nothing to clean up.
                return;
            }

            // Reached only when rbNotDetailInvoice is unchecked, because the checked case has
            // already returned above. The whole bulk change lives inside this block.
            if (!this.rbNotDetailInvoice.Checked)
            {

                // Without either license the click does nothing and shows no message.
                if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
                {


                    // Holds the LinieNr of the line the user had active. The grid is rebound to a
                    // new data source at the end, so the line has to be found again by this number
                    // rather than by the row object.
                    int _activate_this_row = 0;
                    // Starts false and is set only inside the change loop. Cancelling the dialog,
                    // answering No or having no qualifying line all leave it false.
                    bool _operation_succes = false;

                    // Remembers the active line's LinieNr so the same line can be reselected after
                    // the grid is rebuilt. No active row, a null value, or a non-numeric value
                    // leaves 0.
                    if (this.GridLines.ActiveRow != null)
                    {

                        if (this.GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                            int.TryParse(this.GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);

                    }

                    // These defaults are replaced from the dialog once it returns OK. Outside that
                    // path they are never read.
                    decimal _change_to_value = 0.00m;
                    change_item_type _select_item_type = change_item_type.all_item_types;
                    change_value_on_this_field _what_this_field = change_value_on_this_field.line_qty;

                    // The head and lines are edited as lists and only written back to their tables
                    // after all changes are made.
                    List<sales_head_class.sales_head_data> _list_head = null;
                    // The head list is what calc_sales_lines and calc_head_totals receive later.
                    // The price helpers and the stock transaction fields read the head from the
                    // form field _head_list[0] instead, so that list must hold at least one entry
                    // whenever a run reaches them.
                    _list_head = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                    List<sales_line_class.sales_line_data> _list_lines = null;
                    _list_lines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                    // An order without lines never shows the dialog, so nothing changes.
                    if (_list_lines.Count > 0)
                    {
                        // The dialog is built and shown before the connection below is opened. Its
                        // constructor argument 1 is passed as it stands.
                        Landaro.Functions.prompt.change_to_value_on_lines frm = new Landaro.Functions.prompt.change_to_value_on_lines(1);
                        // ShowDialog blocks until the dialog closes. Its controls stay readable
                        // afterwards because frm is only disposed at the end of this block.
                        DialogResult dr = frm.ShowDialog();

                        // Any other result, such as Cancel or closing the dialog window, skips
                        // straight to frm.Dispose.
                        if (dr == DialogResult.OK)
                        {
                            // All database work for this run shares this connection, which is
                            // disposed when the block ends.
                            using (db_conn _scc = new db_conn(this.Name))
                            {

                                // The same dialog index feeds the enum cast below and the switch
                                // that picks _vareType. One choice therefore decides both whether
                                // lines are filtered and which stock type they must have.
                                _select_item_type = change_item_type.all_item_types;
                                int _select_item_type_INT = 0;

                                // A value that does not parse leaves 0, and 0 is cast straight to
                                // change_item_type.
                                int.TryParse(frm.cb_item_type.Value.ToString(), out _select_item_type_INT);
                                // An enum cast never fails, so an index with no named
                                // change_item_type member still passes. The run is filtered unless
                                // the index equals all_item_types.
                                _select_item_type = (change_item_type)_select_item_type_INT;

                                LagerVareTyper _vareType = LagerVareTyper.Isoleret;

                                _vareType = LagerVareTyper.Isoleret;

                                // Dialog index to stock type: 2 Lagerført, 3 Serienr, 4 Batchnr;
                                // 0, 1 and any unknown index give Isoleret. _vareType is only
                                // compared when a single item type was chosen.
                                switch (_select_item_type_INT)
                                {
                                    case 0:
                                        _vareType = LagerVareTyper.Isoleret;
                                        break;
                                    case 1:
                                        _vareType = LagerVareTyper.Isoleret;
                                        break;
                                    case 2:
                                        _vareType = LagerVareTyper.Lagerført;
                                        break;
                                    case 3:
                                        _vareType = LagerVareTyper.Serienr;
                                        break;
                                    case 4:
                                        _vareType = LagerVareTyper.Batchnr;
                                        break;
                                    // An index outside 0 to 4 is not rejected. Lines are then
                                    // compared against Isoleret.
                                    default:
                                        _vareType = LagerVareTyper.Isoleret;
                                        break;
                                }

                                _what_this_field = change_value_on_this_field.line_qty;

                                // _what_this_field is read again after the commit, where only
                                // line_qty leads to the stock-level recalculation.
                                int _what_this_field_INT = 0;
                                if (frm.cb_make_changes_on_this_field.Value != null)
                                    int.TryParse(frm.cb_make_changes_on_this_field.Value.ToString(), out _what_this_field_INT);

                                // Dialog index to field: 0 quantity, 1 sales price, 2 cost price,
                                // 3 list price, 4 markup percent, 5 discount percent. A null or
                                // unknown index falls back to quantity.
                                switch (_what_this_field_INT)
                                {
                                    case 0:
                                        _what_this_field = change_value_on_this_field.line_qty;
                                        break;
                                    case 1:
                                        _what_this_field = change_value_on_this_field.line_unit_rv_price;
                                        break;
                                    case 2:
                                        _what_this_field = change_value_on_this_field.line_unit_str_price;
                                        break;
                                    case 3:
                                        _what_this_field = change_value_on_this_field.line_unit_list_price;
                                        break;
                                    case 4:
                                        _what_this_field = change_value_on_this_field.line_unit_pct;
                                        break;
                                    case 5:
                                        _what_this_field = change_value_on_this_field.line_unit_pct_discount;
                                        break;
                                    default:
                                        _what_this_field = change_value_on_this_field.line_qty;
                                        break;
                                }

                                // decimal.TryParse uses the current culture and yields 0 on
                                // failure. Text that does not parse therefore sets the chosen
                                // field to 0 on every affected line.
                                _change_to_value = 0.00m;
                                // One value is written into whichever field was chosen. A
                                // quantity, a price or a percentage therefore all come from this
                                // one text box and land unchanged on every affected line.
                                if (frm.tb_to_this_value != null)
                                    decimal.TryParse(frm.tb_to_this_value.Value.ToString(), out _change_to_value);


                                // Answering No leaves the lists, the tables and the database
                                // untouched. The dialog is still disposed below.
                                if (MessageBoxLandaroUtil.Show("Information!",
                                                      "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {

                                    // The wait form is kept in the form field _runWaitForm and
                                    // replaced on each confirmed run. The loops below run inside
                                    // this click handler, on the UI thread, and the wait form
                                    // displays the status text they set.
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName,
                                                         "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 50);


                                    // This first status line is overwritten by the per-line
                                    // progress messages in the change loop.
                                    _runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);

                                    long _identification_id = 0;
                                    // Trace: starting at -1, the first eligible line raises it to
                                    // 0 and shows as "1/total". With three eligible lines out of
                                    // five, the last message reads "3/5".
                                    int _count = -1;
                                    // _count tracks only processed lines and drives the progress
                                    // text.
                                    for (int i = _list_lines.Count - 1; i >= 0; i--)
                                    {
                                        // Lines with a null or 0 LinieType are never changed. They
                                        // still count in the "/ total" of the progress text, so
                                        // the counter can finish below the total.
                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                        {
                                            // The lines are visited from last to first. An edit on
                                            // one line never reads another line, so the order only
                                            // affects the sequence of progress messages.
                                            _count++;

                                            _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje " + (_count + 1) + "/" + _list_lines.Count + "]..");

                                            // With all item types chosen every eligible line is
                                            // changed. Otherwise the line's own Varetype has to
                                            // match _vareType.
                                            if (_select_item_type == change_item_type.all_item_types)
                                            {

                                                //vareType
                                                int _vareType_INT = 0;
                                                if (_list_lines[i].Varetype != null)
                                                    int.TryParse(_list_lines[i].Varetype.ToString(), out _vareType_INT);

                                                LagerVareTyper _vareType_i = LagerVareTyper.Isoleret;
                                                _vareType_i = (LagerVareTyper)_vareType_INT;

                                                // The switch picks the property that receives
                                                // _change_to_value. For the three price fields the
                                                // markup in avance is recomputed right after, so it
                                                // matches the line's prices at the end of the case.
                                                switch (_what_this_field)
                                                {
                                                    // Only Antal changes here. Line totals for the new
                                                    // quantity are left to calc_sales_lines after the
                                                    // loop.
                                                    case change_value_on_this_field.line_qty:
                                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                            _list_lines[i].Antal = _change_to_value; //antal
                                                        break;
                                                    // A new sales price keeps the cost and list prices
                                                    // and only moves the markup that is computed against
                                                    // them.
                                                    case change_value_on_this_field.line_unit_rv_price:
                                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                        {
                                                            // Pris takes the typed value with no rounding here.
                                                            // GlobalVar.round_decimals_to is only handed on to
                                                            // the PrisRV calculation.
                                                            _list_lines[i].Pris = _change_to_value;// salgspris
                                                            // Pris is set first so this call can derive PrisRV
                                                            // from it. The markup below is computed from PrisRV,
                                                            // so swapping the two steps would base the markup on
                                                            // the old price.
                                                            order_calculate.calc_sales_line_price_RV(_head_list[0], _list_lines[i], GlobalVar.round_decimals_to);

                                                            // Starting from 0 makes the recompute block below
                                                            // run, so avance is always rebuilt from the line's
                                                            // current prices in this case.
                                                            decimal _avancePct = 0.00m;
                                                            // Markup from cost price is (PrisRV / VareKøbsPris -
                                                            // 1) * 100, e.g. 150 / 100 gives 50. A cost or list
                                                            // price that is zero, negative or null (the lifted >
                                                            // is false for null) gives a flat 100. If
                                                            // cal_avance_from matches neither setting, the
                                                            // markup becomes 0.
                                                            if (_avancePct == 0.00m)
                                                            {
                                                                // The comparison is an ordinal, case-sensitive
                                                                // string equality, so only the exact spellings
                                                                // "cost_price" and "list_price" select a base.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // The lifted > keeps a null cost away from .Value.
                                                                    // Example: PrisRV 80 against cost 100 gives (0.8 -
                                                                    // 1) * 100 = -20, so a price below cost produces a
                                                                    // negative markup.
                                                                    if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // Example: PrisRV 90 against list price 120 gives
                                                                    // (0.75 - 1) * 100 = -25.
                                                                    if (_list_lines[i].list_price > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                            }

                                                            // avance is overwritten in every price case,
                                                            // whichever base applies.
                                                            _list_lines[i].avance = _avancePct;
                                                        }
                                                        break;
                                                    case change_value_on_this_field.line_unit_str_price:
                                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                        {
                                                            // Changing the cost price leaves Pris and PrisRV
                                                            // untouched and only recomputes the markup, e.g.
                                                            // PrisRV 200 with new cost 160 gives 25.
                                                            _list_lines[i].VareKøbsPris = _change_to_value;// varekøbspris

                                                            decimal _avancePct = 0.00m;
                                                            if (_avancePct == 0.00m)
                                                            {
                                                                // With "list_price" as base, a new cost price does
                                                                // not move the markup either, since the cost is not
                                                                // part of that formula. Only the stored cost
                                                                // changes.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // Example: with "cost_price" as base, a new cost of
                                                                    // 0 fails the > test and gives a markup of 100,
                                                                    // whatever PrisRV is.
                                                                    if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (_list_lines[i].list_price > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                            }

                                                            // The stock transaction's cost_price is later read
                                                            // from the table's VareKøbsPris column, after this
                                                            // list has been written back.
                                                            _list_lines[i].avance = _avancePct;
                                                        }
                                                        break;

                                                    case change_value_on_this_field.line_unit_list_price:
                                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                        {
                                                            // Changing the list price only moves the markup when
                                                            // cal_avance_from is "list_price". With "cost_price"
                                                            // the markup is recomputed from cost and comes out
                                                            // unchanged.
                                                            _list_lines[i].list_price = _change_to_value; // listpris

                                                            decimal _avancePct = 0.00m;
                                                            if (_avancePct == 0.00m)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // Example: with "cost_price" as base, PrisRV 150 and
                                                                    // cost 100 give 50 both before and after the
                                                                    // list-price edit.
                                                                    if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // Example: PrisRV 150 against a new list price of
                                                                    // 100 gives 50. A new list price of 0 takes the else
                                                                    // branch and gives 100.
                                                                    if (_list_lines[i].list_price > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                            }

                                                            _list_lines[i].avance = _avancePct;
                                                        }
                                                        break;

                                                    case change_value_on_this_field.line_unit_pct:
                                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                        {
                                                            // A markup of 0 is not applied. It only recomputes
                                                            // the markup from the line's current PrisRV, and the
                                                            // prices stay as they are. A non-zero value instead
                                                            // sets a new price from the cost or list price.
                                                            decimal _avancePct = _change_to_value; //avance pct
                                                            if (_avancePct == 0.00m)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // Example with 0 typed: PrisRV 120 and cost 100
                                                                    // store a markup of 20, and no price changes.
                                                                    if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // Example with 0 typed and list price as base:
                                                                    // PrisRV 120 and list price 150 give (0.8 - 1) * 100
                                                                    // = -20.
                                                                    if (_list_lines[i].list_price > 0.00m)
                                                                        _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                    else
                                                                        _avancePct = 100.00m;
                                                                }
                                                            }
                                                            else if (_avancePct != 0.00m)
                                                            {

                                                                // _salesPrice and _ptrStd stay 0 unless
                                                                // CalcNewPriceAvance runs. It only runs when the
                                                                // base chosen by cal_avance_from (cost or list
                                                                // price) is above zero.
                                                                decimal _ptrStd = 0.00m;
                                                                // _salesPrice and _ptrStd come back through ref and
                                                                // become Pris and PrisRV below. _avancePct is also
                                                                // passed by ref, so the markup stored afterwards is
                                                                // whatever CalcNewPriceAvance leaves in it.
                                                                decimal _salesPrice = 0.00m;

                                                                // The base passed is the cost price for "cost_price"
                                                                // and the list price for "list_price". The currency
                                                                // rate and label come from the form fields
                                                                // _valuta_kurs_decimal and _valuta_label, not from
                                                                // the line, and the second argument is the literal
                                                                // 0.00m.
                                                                if (sales_settings.cal_avance_from == "cost_price"
                                                                    && _list_lines[i].VareKøbsPris > 0.00m)
                                                                {
                                                                    //valuta
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avancePct,
                                                                                                            0.00m,
                                                                                                            _list_lines[i].VareKøbsPris.Value,
                                                                                                            _valuta_kurs_decimal,
                                                                                                            _valuta_label,
                                                                                                            ref _salesPrice,
                                                                                                            ref _ptrStd);
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price"
                                                                    && _list_lines[i].list_price > 0.00m)
                                                                {
                                                                    //valuta
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avancePct,
                                                                                                            0.00m,
                                                                                                            _list_lines[i].list_price.Value,
                                                                                                            _valuta_kurs_decimal,
                                                                                                            _valuta_label,
                                                                                                            ref _salesPrice,
                                                                                                            ref _ptrStd);
                                                                }

                                                                // If no new price came back (no positive base, or
                                                                // cal_avance_from is neither "cost_price" nor
                                                                // "list_price"), the markup is forced to 0. Pris and
                                                                // PrisRV are then set to 0 as well.
                                                                if (_salesPrice == 0.00m)
                                                                    _avancePct = 0.00m;


                                                                // Here PrisRV comes from CalcNewPriceAvance, not
                                                                // from calc_sales_line_price_RV as in the
                                                                // sales-price case.
                                                                _list_lines[i].Pris = _salesPrice;// salgspris
                                                                _list_lines[i].PrisRV = _ptrStd;// salgspris

                                                            }

                                                            // For a typed 0 this stores the markup recomputed
                                                            // from current prices. Otherwise it stores the
                                                            // markup left by CalcNewPriceAvance, or 0 when no
                                                            // price came back.
                                                            _list_lines[i].avance = _avancePct;
                                                        }
                                                        break;

                                                    case change_value_on_this_field.line_unit_pct_discount:
                                                        // Only RabatPct changes. The discounted line amount
                                                        // is left to calc_sales_lines after the loop.
                                                        if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                            _list_lines[i].RabatPct = _change_to_value;  // rabatpct
                                                        break;

                                                    default:
                                                        break;
                                                }

                                                // Set as soon as one line with a non-zero LinieType
                                                // is processed, whatever field was chosen. Without
                                                // it nothing below runs: no recalculation, no save,
                                                // no stock transactions, and no grid reload.
                                                _operation_succes = true;
                                            }
                                            else if (_select_item_type != change_item_type.all_item_types)
                                            {

                                                //vareType
                                                int _vareType_INT = 0;
                                                // Varetype is parsed through its string form. A null
                                                // or non-numeric value leaves 0, and 0 is cast to
                                                // LagerVareTyper like any other number.
                                                if (_list_lines[i].Varetype != null)
                                                    int.TryParse(_list_lines[i].Varetype.ToString(), out _vareType_INT);

                                                LagerVareTyper _vareType_i = LagerVareTyper.Isoleret;
                                                // Any integer passes the cast, so a Varetype with no
                                                // named member never equals _vareType, and the line
                                                // is left as it is.
                                                _vareType_i = (LagerVareTyper)_vareType_INT;

                                                // Filtered branch: only lines whose Varetype maps to
                                                // the same LagerVareTyper as the dialog choice are
                                                // changed.
                                                if (_vareType_i == _vareType)
                                                {
                                                    // The cases below repeat the all-types branch field
                                                    // by field. A change to the pricing rules has to be
                                                    // made in both branches for filtered and unfiltered
                                                    // runs to behave alike.
                                                    switch (_what_this_field)
                                                    {
                                                        case change_value_on_this_field.line_qty:
                                                            if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                                _list_lines[i].Antal = _change_to_value; //antal
                                                            break;
                                                        case change_value_on_this_field.line_unit_rv_price:
                                                            if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                            {
                                                                _list_lines[i].Pris = _change_to_value;// salgspris
                                                                // This call also reads _head_list[0], so a filtered
                                                                // run needs the head loaded just as an unfiltered
                                                                // one does.
                                                                order_calculate.calc_sales_line_price_RV(_head_list[0], _list_lines[i], GlobalVar.round_decimals_to);

                                                                decimal _avancePct = 0.00m;
                                                                if (_avancePct == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_list_lines[i].list_price > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                }

                                                                _list_lines[i].avance = _avancePct;
                                                            }
                                                            break;
                                                        case change_value_on_this_field.line_unit_str_price:
                                                            if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                            {
                                                                _list_lines[i].VareKøbsPris = _change_to_value;// varekøbspris

                                                                decimal _avancePct = 0.00m;
                                                                if (_avancePct == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_list_lines[i].list_price > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                }

                                                                _list_lines[i].avance = _avancePct;
                                                            }
                                                            break;

                                                        case change_value_on_this_field.line_unit_list_price:
                                                            if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                            {
                                                                _list_lines[i].list_price = _change_to_value; // listpris

                                                                decimal _avancePct = 0.00m;
                                                                if (_avancePct == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_list_lines[i].list_price > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                }

                                                                _list_lines[i].avance = _avancePct;
                                                            }
                                                            break;

                                                        case change_value_on_this_field.line_unit_pct:
                                                            if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                            {
                                                                // Same rule as in the all-types branch: 0 recomputes
                                                                // the markup from current prices, and any other
                                                                // value prices the line from the chosen base.
                                                                decimal _avancePct = _change_to_value; //avance pct

                                                                if (_avancePct == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (_list_lines[i].VareKøbsPris > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].VareKøbsPris.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_list_lines[i].list_price > 0.00m)
                                                                            _avancePct = (_list_lines[i].PrisRV.Value / _list_lines[i].list_price.Value - 1m) * 100;
                                                                        else
                                                                            _avancePct = 100.00m;
                                                                    }
                                                                }
                                                                else if (_avancePct != 0.00m)
                                                                {

                                                                    decimal _ptrStd = 0.00m;
                                                                    decimal _salesPrice = 0.00m;

                                                                    if (sales_settings.cal_avance_from == "cost_price"
                                                                        && _list_lines[i].VareKøbsPris > 0.00m)
                                                                    {
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avancePct,
                                                                                                                0.00m,
                                                                                                                _list_lines[i].VareKøbsPris.Value,
                                                                                                                _valuta_kurs_decimal,
                                                                                                                _valuta_label,
                                                                                                                ref _salesPrice,
                                                                                                                ref _ptrStd);
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price"
                                                                        && _list_lines[i].list_price > 0.00m)
                                                                    {
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avancePct,
                                                                                                                0.00m,
                                                                                                                _list_lines[i].list_price.Value,
                                                                                                                _valuta_kurs_decimal,
                                                                                                                _valuta_label,
                                                                                                                ref _salesPrice,
                                                                                                                ref _ptrStd);
                                                                    }

                                                                    // Same rule as in the all-types branch: with no
                                                                    // computed price, markup, Pris and PrisRV all end up
                                                                    // 0.
                                                                    if (_salesPrice == 0.00m)
                                                                        _avancePct = 0.00m;


                                                                    _list_lines[i].Pris = _salesPrice;// salgspris
                                                                    _list_lines[i].PrisRV = _ptrStd;// salgspris

                                                                }

                                                                _list_lines[i].avance = _avancePct;
                                                            }
                                                            break;

                                                        case change_value_on_this_field.line_unit_pct_discount:
                                                            if (_list_lines[i].LinieType != null && _list_lines[i].LinieType != 0)
                                                                _list_lines[i].RabatPct = _change_to_value; // rabatpct
                                                            break;

                                                        default:
                                                            break;
                                                    }

                                                    // Only set when at least one line matches the
                                                    // selected item type. If none match, the order is
                                                    // left unsaved and the grid keeps its current data.
                                                    _operation_succes = true;
                                                }
                                            }


                                        }
                                    }


                                    // The closing status text and the wait form handling below run
                                    // whether or not this block runs.
                                    if (_operation_succes)
                                    {

                                        // Grid events are switched off while the bound lines table
                                        // is recalculated and rewritten. Grid handlers then do not
                                        // react to each value put back. They are switched on again
                                        // before the grid is rebound.
                                        GridEventManager _eventManagerGrid = this.GridLines.EventManager;
                                        // The negation only runs when events are on, so this line
                                        // can switch them off but never on.
                                        if (_eventManagerGrid.AllEventsEnabled)
                                            _eventManagerGrid.AllEventsEnabled = !_eventManagerGrid.AllEventsEnabled;

                                        // Each step runs only if the previous one returned true.
                                        // The first false skips the remaining steps and the save
                                        // loop, and leads to a rollback.
                                        bool _ubrs_total = true;
                                        bool _durLineTotals = true;

                                        //Do calc all lines
                                        if (_ubrs_total)
                                            _ubrs_total = BookingFuncs.calc_sales_lines(_list_head, _list_lines, GlobalVar.round_decimals_to, true, false);

                                        //convert bak
                                        if (_ubrs_total)
                                            _ubrs_total = list_converter.set_datatable_from_sales_line_list(_list_lines, _ds_lines.Tables[_line_table_name]);

                                        // calc_head_totals is given the open connection, both
                                        // lists and the head table. By then the lines have already
                                        // been copied into their table.
                                        if (_ubrs_total)
                                            _durLineTotals = BookingFuncs.calc_head_totals(_scc.cn, _list_head, _list_lines, _ds_head.Tables[_head_table_name]);

                                        // Holds every stock transaction built in the save loop.
                                        // After a commit it is the source of the item numbers
                                        // whose stock levels are recalculated.
                                        List<InvenTransactions_Entity> inven_transaction_update_list = new List<InvenTransactions_Entity>();


                                        // Tracking opens even when an earlier step already failed.
                                        // Each run then ends either in CommitTransAction or in
                                        // RollBackTracking below.
                                        SqlTracking.StartTrackingOpen();

                                        if (_ubrs_total)
                                        {

                                            decimal _fakturaBundRabatPct = 0.00m;
                                            if (_head_list[0].BundRabatPct != null)
                                                decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _fakturaBundRabatPct);

                                            //Save all rows in datatable
                                            int _count_number = -1;
                                            int _number_of_this_row = 0;

                                            // Walks the table backwards by index i and also reads
                                            // _list_lines[i], so the list and the table must still
                                            // hold the same rows in the same order. That holds
                                            // because the list was built from this table and
                                            // written back into it above; anything that adds,
                                            // removes or re-sorts either one in between breaks the
                                            // pairing.
                                            for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                            {
                                                // _count_number += 1 inside the string raises the
                                                // counter and yields the new value. Starting at -1,
                                                // the first row shows as "0/total" and the last as
                                                // "total-1/total".
                                                _runWaitForm.settext1("Gemmer - [ Behandler Linje " + (_count_number += 1) + "/" + _ds_lines.Tables[_line_table_name].Rows.Count + "]..");

                                                // Every row in the table is saved here, including
                                                // lines that were skipped or filtered out in the
                                                // change loop. Each of them may also get a stock
                                                // transaction below.
                                                int Save = ToolLib.DbFunctionsAll.DoUpdate_WOC(
                                                    _ds_lines.Tables[_line_table_name],
                                                    i,
                                                    1, true, "id", _scc.cn);

                                                // _varenr comes from the list and drives the product
                                                // lookup, while the transaction's item_number is
                                                // read from the table row at the same index. The two
                                                // agree only through the index pairing described
                                                // above.
                                                string _varenr = _list_lines[i].VareNr;

                                                // Reset for each row so a previous row's id is never
                                                // reused.
                                                _identification_id = 0;

                                                // identification_id is nullable, so it is parsed via
                                                // its string form only when it has a value.
                                                if (_list_lines[i].identification_id.HasValue)
                                                    long.TryParse(_list_lines[i].identification_id.ToString(), out _identification_id);


                                                // A line without its own identification_id draws the
                                                // next number from the series. Its stock transaction
                                                // is then keyed on that new number.
                                                if (_identification_id == 0)
                                                    _identification_id = db_no_serie_func.Get_Next_identification_id(_scc.da);


                                                // A fresh entity for each row, so fields set for one
                                                // row never carry into the next.
                                                InvenTransactions_Entity update_inven_trans = new InvenTransactions_Entity();

                                                DataTable _dt_localise_id = new DataTable();
                                                // The product lookup uses the shared data adapter
                                                // _scc.da. The row count it returns alone decides
                                                // whether this row gets a stock transaction.
                                                _dt_localise_id = db_products_func.get_product_by_product_no(_varenr, true, _scc.da);

                                                // Stock transactions are written only when VareNr
                                                // matches exactly one product. Rows with no match,
                                                // or several, are saved but get no transaction.
                                                if (_dt_localise_id.Rows.Count == 1)
                                                {
                                                    _number_of_this_row++;

                                                    int _calclager = 0;
                                                    if (_dt_localise_id.Rows[0]["VareType"] != null && _dt_localise_id.Rows[0]["VareType"] != DBNull.Value)
                                                        int.TryParse(_dt_localise_id.Rows[0]["VareType"].ToString(), out _calclager);

                                                    int _lokation_find = -1;

                                                    if (_dt_localise_id.Rows[0]["Lokation"] != null && _dt_localise_id.Rows[0]["Lokation"] != DBNull.Value)
                                                        int.TryParse(_dt_localise_id.Rows[0]["Lokation"].ToString(), out _lokation_find);

                                                    int _primaer_lager = Landaro.Parameters.inventory_settings.default_location;
                                                    if (_lokation_find <= 0)
                                                        _lokation_find = _primaer_lager;

                                                    if (!LicenseUtils.ModMultiStore)
                                                        _lokation_find = _primaer_lager;

                                                    // From here the values come from the table row
                                                    // rather than the list. They reflect what
                                                    // calc_sales_lines computed and
                                                    // set_datatable_from_sales_line_list wrote back.
                                                    string vareNr = System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["VareNr"]);
                                                    int bilagsNr;
                                                    // Convert.ToString turns DBNull into an empty
                                                    // string, which fails to parse and leaves 0. An
                                                    // empty BilagsNr thus shows as "(B:0)" in the
                                                    // posting text.
                                                    int.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["BilagsNr"]), out bilagsNr);

                                                    int lokation;
                                                    // An empty or non-numeric Lokation gives location 0
                                                    // on the transaction.
                                                    int.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Lokation"]), out lokation);

                                                    int linieType;
                                                    // Parsed the same way. An unparsable LinieType gives
                                                    // 0, which maps to line_type 1 below.
                                                    int.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["LinieType"]), out linieType);

                                                    decimal qty;
                                                    // Read from the table, so after a quantity run a
                                                    // changed line with Antal 5 gives qty 5 and a
                                                    // transaction quantity of -5.
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Antal"]), out qty);

                                                    // A DBNull dimension becomes an empty string rather
                                                    // than null.
                                                    string dim = System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Dim"]);

                                                    decimal varekobsPrice;
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["VareKøbsPris"]), out varekobsPrice);

                                                    decimal _unit_sales_price;
                                                    // Convert.ToString and decimal.TryParse both use the
                                                    // current culture, so a decimal column converts back
                                                    // to the same value. DBNull becomes an empty string
                                                    // and parses to 0.
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Pris"]), out _unit_sales_price);

                                                    decimal _unit_sales_price_rv;
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Pris"]), out _unit_sales_price_rv);

                                                    decimal _line_amount;
                                                    // Ialt holds the line total as calc_sales_lines left
                                                    // it. Its sign is flipped when stored.
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Ialt"]), out _line_amount);

                                                    decimal _line_amount_rv;
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Ialt"]), out _line_amount_rv);

                                                    decimal _moms_amount;
                                                    // Moms is stored with its sign flipped as well.
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Moms"]), out _moms_amount);

                                                    decimal _moms_amount_rv;
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["Moms"]), out _moms_amount_rv);

                                                    decimal _rabat_pct;
                                                    // The line discount percent keeps its sign on the
                                                    // transaction.
                                                    decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i]["RabatPct"]), out _rabat_pct);

                                                    string _valuta_kode = System.Convert.ToString(_head_list[0].Valuta);
                                                    decimal _order_kurs;
                                                    // A null Kurs becomes an empty string, fails to
                                                    // parse and leaves 0. The exchange-rate fallback
                                                    // below catches that.
                                                    decimal.TryParse(System.Convert.ToString(_head_list[0].Kurs), out _order_kurs);

                                                    decimal _bund_rabat_pct;
                                                    // The bottom discount comes from the head, so every
                                                    // transaction of this order carries the same value.
                                                    decimal.TryParse(System.Convert.ToString(_head_list[0].BundRabatPct), out _bund_rabat_pct);

                                                    string _debitor_nr = System.Convert.ToString(_head_list[0].FakKundeNr);
                                                    // The account number and name are the invoice
                                                    // customer's. They are taken from the head and are
                                                    // the same on every transaction of the order.
                                                    string _debitor_navn = System.Convert.ToString(_head_list[0].FakKundeNavn);


                                                    // The transaction belongs to the active company.
                                                    update_inven_trans.Company = GlobalVar.ActiveId;
                                                    // trans_date is DateTime.Today, the date with its
                                                    // time at midnight. The audit fields below use
                                                    // DateTime.Now, with the time of day.
                                                    update_inven_trans.trans_date = DateTime.Today;
                                                    // item_number is also the key the stock
                                                    // recalculation groups on after the commit.
                                                    update_inven_trans.item_number = vareNr;

                                                    Inven_trans_line_status line_text_status;
                                                    // A null OrdreStatus_id falls back to 12. The same
                                                    // number is cast for the posting text and stored as
                                                    // line_status.
                                                    int _this_order_processing = _head_list[0].OrdreStatus_id ?? 12;
                                                    // The cast accepts any number, so a status with no
                                                    // named member still yields a value. Its description
                                                    // then decides which posting-text branch below is
                                                    // taken.
                                                    line_text_status = (Inven_trans_line_status)_this_order_processing;

                                                    string enumDescriptionSelectback = SystemEnums.GetDescription(line_text_status);

                                                    // Posting text is the status description plus the
                                                    // voucher number, e.g. "<description> (B:1234)". If
                                                    // the status has no description, the description of
                                                    // this_order_processing is used instead.
                                                    if (enumDescriptionSelectback == "")
                                                        update_inven_trans.posting_text = SystemEnums.GetDescription(this_order_processing)
                                                                                        + " (B:" + bilagsNr + ")";
                                                    else if (enumDescriptionSelectback != "")
                                                        update_inven_trans.posting_text = enumDescriptionSelectback
                                                                                        + " (B:" + bilagsNr + ")";

                                                    // The location comes from the order line's own
                                                    // Lokation column.
                                                    update_inven_trans.location_id = lokation;

                                                    // Any positive LinieType is stored as line_type 0;
                                                    // zero or negative is stored as 1.
                                                    update_inven_trans.line_type = linieType > 0 ? 0 : 1;
                                                    // line_status keeps the plain number, not the enum
                                                    // value used for the posting text.
                                                    update_inven_trans.line_status = _this_order_processing;
                                                    // The voucher number is stored both here and inside
                                                    // posting_text.
                                                    update_inven_trans.annex_no = bilagsNr;

                                                    // Convert.ToString(null) gives "", so a missing
                                                    // currency falls back to the company standard
                                                    // currency.
                                                    update_inven_trans.currency = _valuta_kode != ""
                                                                                  ? _valuta_kode
                                                                                  : GlobalVar.ActiveStdValuta;

                                                    // A rate that is zero, negative or does not parse
                                                    // falls back to 100.
                                                    update_inven_trans.exchange_rate = _order_kurs > 0.00m
                                                                                       ? _order_kurs
                                                                                       : 100.00m;

                                                    // The stock transaction carries the opposite sign of
                                                    // the order line: Antal 5 becomes -5. The amounts
                                                    // and VAT amounts below follow the same sign, while
                                                    // prices and discount percentages keep theirs.
                                                    update_inven_trans.quantity = qty * -1m;

                                                    // The dimension is copied from the line unchanged.
                                                    update_inven_trans.dimension = dim;
                                                    // Serial and batch numbers are empty strings on
                                                    // every transaction written here, whatever the
                                                    // product's stock type.
                                                    update_inven_trans.serial_number = "";
                                                    update_inven_trans.batch_number = "";

                                                    // Every transaction written here is marked as not
                                                    // closed.
                                                    update_inven_trans.closed = false;
                                                    // Cost and sales prices keep the signs they have on
                                                    // the line.
                                                    update_inven_trans.cost_price = varekobsPrice;
                                                    update_inven_trans.sales_price = _unit_sales_price;
                                                    update_inven_trans.sales_price_rv = _unit_sales_price_rv;
                                                    // Example: Ialt 250 is stored as amount_total -250,
                                                    // and the _rv amount follows the same rule.
                                                    update_inven_trans.amount_total = _line_amount * -1;
                                                    update_inven_trans.amount_total_rv = _line_amount_rv * -1;
                                                    // The VAT code is always the company default, not a
                                                    // code taken from the line.
                                                    update_inven_trans.vat_code = GlobalVar.ActiveStdMomsKode.ToString();
                                                    // VAT amounts follow the same rule, e.g. Moms 62.50
                                                    // becomes -62.50.
                                                    update_inven_trans.vat_amount = _moms_amount * -1;
                                                    update_inven_trans.vat_amount_rv = _moms_amount_rv * -1;
                                                    // Line and bottom discount percentages are copied as
                                                    // they are, with no sign change.
                                                    update_inven_trans.line_discount = _rabat_pct;
                                                    update_inven_trans.bottom_discount = _bund_rabat_pct;
                                                    update_inven_trans.account = _debitor_nr;
                                                    update_inven_trans.account_name = _debitor_navn;

                                                    // Audit fields are stamped with the current user at
                                                    // save time, for both created and updated
                                                    // transactions.
                                                    update_inven_trans.line_action = 0;
                                                    update_inven_trans.trans_akt = 0;
                                                    // This id is also the key for the lookup below. A
                                                    // line that carries its own identification_id
                                                    // therefore finds its existing transaction, once one
                                                    // exists, and updates it instead of adding another.
                                                    update_inven_trans.identification_id = _identification_id;
                                                    update_inven_trans.c_date = DateTime.Now;
                                                    update_inven_trans.c_by = GlobalVar._CurrentUserId;
                                                    update_inven_trans.m_date = DateTime.Now;
                                                    update_inven_trans.m_by = GlobalVar._CurrentUserId;

                                                    update_inven_trans.tax_code = 0;

                                                    inven_transaction_update_list.Add(update_inven_trans);


                                                    // Looked up after the entity was added to
                                                    // inven_transaction_update_list. The stock
                                                    // recalculation therefore covers this item even when
                                                    // the write fails and the run rolls back, because it
                                                    // is gated on _ubrs_total.
                                                    _dt_inven_transact = new DataTable();
                                                    // Looked up on the shared data adapter by the id
                                                    // chosen above.
                                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(_scc.da, _identification_id);
                                                    // Upsert keyed on identification_id. An existing
                                                    // transaction is updated under its first row's id;
                                                    // otherwise a new one is created. Either failure
                                                    // stops the save loop and sends the run to the
                                                    // rollback.
                                                    if (_dt_inven_transact.Rows.Count != 0)
                                                    {
                                                        // Only the first matching row's id is used. The
                                                        // entity then replaces that transaction's values
                                                        // with this row's.
                                                        object id = _dt_inven_transact.Rows[0]["id"];
                                                        int id_tmp;
                                                        // A null or non-numeric id leaves 0 as the id to
                                                        // update.
                                                        int.TryParse(System.Convert.ToString(id), out id_tmp);
                                                        update_inven_trans.id = id_tmp;

                                                        if (!db_inven_transactions_func.update_inven_transaction(update_inven_trans))
                                                        {
                                                            _ubrs_total = false;
                                                            // break ends the row loop at once, so rows with
                                                            // lower indexes are neither saved nor given a
                                                            // transaction in this run.
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // The entity's id is never assigned on this path, so
                                                        // it stays at its default.
                                                        if (!db_inven_transactions_func.create_inven_transaction(update_inven_trans))
                                                        {
                                                            _ubrs_total = false;
                                                            break;
                                                        }
                                                    }

                                                }

                                            }
                                        }

                                        // False here if calc_sales_lines, the write-back into the
                                        // table or a transaction write returned false. Those are
                                        // the only steps that clear it.
                                        if (_ubrs_total)
                                        {
                                            // Commits the tracked work opened by StartTrackingOpen
                                            // above.
                                            SqlTracking.CommitTransAction();

                                            // Stock levels are recalculated only after a quantity
                                            // change, and only after the commit. No other field
                                            // changes the transaction quantities, and a
                                            // rolled-back run skips this block entirely.
                                            if (_what_this_field == change_value_on_this_field.line_qty)
                                            {
                                                // One entry per item number. Three lines of item A
                                                // and one of item B give two stock-level
                                                // recalculations, not four.
                                                var group = inven_transaction_update_list.GroupBy(item => item.item_number).Select(item_number => item_number.FirstOrDefault()).ToList();


                                                // j++ inside the string shows the value before the
                                                // increment, so the first item reads "0 / count".
                                                int j = 0;
                                                // An empty item_number forms a group of its own,
                                                // like any other key.
                                                foreach (InvenTransactions_Entity get_item_number in group)
                                                {
                                                    _runWaitForm.settext1("Beregner beholdninger - [ Linje " + (j++) + " / " + group.Count() + " ]");

                                                    // Runs only after CommitTransAction has returned,
                                                    // and RollBackTracking cannot be reached from this
                                                    // block, so this handler never undoes these
                                                    // recalculations. The two false flags are passed as
                                                    // they stand.
                                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(get_item_number.item_number, _scc.da, false, false);
                                                    
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // The reload below then replaces the edited table with
                                            // the stored lines, so the in-memory edits of a
                                            // rolled-back run are dropped.
                                            SqlTracking.RollBackTracking();
                                        }

                                        // Reached on both the commit and the rollback path, so
                                        // events are restored before the data source is swapped.
                                        if (!_eventManagerGrid.AllEventsEnabled)
                                            _eventManagerGrid.AllEventsEnabled = !_eventManagerGrid.AllEventsEnabled;

                                        //Refresh
                                        _bs_lines = new BindingSource();
                                        // The grid is rebuilt from a fresh DataSet and
                                        // BindingSource loaded from the database, not from the
                                        // table edited above.
                                        _ds_lines = new DataSet();

                                        //Lav datasource tom
                                        this.GridLines.DataSource = null;

                                        // The lines are reloaded for the order head's id, so the
                                        // grid shows what was actually saved.
                                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, _scc.da);

                                        // An id of 0 is treated as a new head. Whatever the query
                                        // returned for it is cleared, so the grid starts with no
                                        // lines.
                                        if (_head_list[0].id == 0)
                                        {
                                            //Start fra 0 og slet alle linjer i tmp - Ny Hoved
                                            _dt_lines.Rows.Clear();
                                        }

                                        // A DataTable keeps its own name when added, and the
                                        // DataMember below expects that name to be
                                        // _line_table_name.
                                        _ds_lines.Tables.Add(_dt_lines);
                                        // Freshly loaded rows are marked Unchanged, so a later
                                        // save does not see them as added rows.
                                        _ds_lines.AcceptChanges();

                                        this._bs_lines.DataSource = _ds_lines;
                                        // DataMember selects the lines table by name inside the
                                        // new DataSet.
                                        this._bs_lines.DataMember = _line_table_name;
                                        // SetDataBinding with an empty member binds to what the
                                        // BindingSource exposes, which is the lines table named by
                                        // DataMember.
                                        this.GridLines.SetDataBinding(this._bs_lines, "");


                                        // The remembered LinieNr is matched as a string against
                                        // the reloaded rows. With 0 remembered, only a row whose
                                        // LinieNr is 0 matches.
                                        UltraGridRow row_finder = this.GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                                        // FirstOrDefault stops at the first match, so with
                                        // duplicate LinieNr values the first row in grid order is
                                        // taken.
                                        if (row_finder != null)
                                        {

                                            // A matching row hidden by a filter is neither
                                            // activated nor replaced by another row, so no row
                                            // ends up active.
                                            if (!row_finder.IsFilteredOut)
                                            {

                                                // After Activate, ActiveRow is row_finder, so the
                                                // lines below act on the matched row.
                                                row_finder.Activate();
                                                // The matched row is selected as well as active.
                                                this.GridLines.ActiveRow.Selected = true;
                                                ScrollRowToMiddle(this.GridLines.ActiveRow);


                                                // The cell that gets focus follows the sales
                                                // settings: delivery date first, then line type,
                                                // otherwise item number. The grid enters edit mode
                                                // on it.
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    // EnterEditMode below acts on the cell activated
                                                    // here.
                                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;

                                                    this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                    this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;

                                                    this.GridLines.PerformAction(UltraGridAction.EnterEditMode);

                                                }

                                                else
                                                {
                                                    this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                    this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;

                                                    this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a match, the last row is activated and its
                                            // cell selected, but edit mode is not entered.
                                            if (this.GridLines.Rows.Count > 0)
                                            {

                                                // The Count check keeps an empty grid from indexing
                                                // a row that is not there. Rows[Count - 1] is the
                                                // last top-level row.
                                                this.GridLines.Rows[this.GridLines.Rows.Count - 1].Activate();

                                                // The cell choice follows the same settings as on
                                                // the matched path.
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                    this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                }
                                                else
                                                {
                                                    this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                    this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                }
                                            }

                                        }
                                    }

                                    _runWaitForm.settext1("Opdater.. [Succesfuldt ].."
                                                                + " [ 'ok' ]", 200);

                                    // The wait form is only created on the Yes path, so it is
                                    // closed and disposed only there.
                                    _runWaitForm.CloseWaitForm(200);
                                    // Dispose releases the wait form. _runWaitForm keeps pointing
                                    // at the disposed object until the next confirmed run replaces
                                    // it.
                                    _runWaitForm.Dispose();
                                }
                            }


                        }


                        // Disposed whatever the dialog returned.
                        frm.Dispose();
                    }

                }

            }
        }



    }
}
