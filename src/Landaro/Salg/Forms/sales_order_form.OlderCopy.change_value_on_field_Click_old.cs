/*
 * Handles a bulk edit of sales order lines: after a dialog and a Yes confirmation, one chosen
 * field (quantity, price, cost price, list price, margin or discount) is set to one entered value
 * on every line, or only on lines of a chosen stock item type. The head and line tables are copied
 * into typed lists, the lists are edited and recalculated, and the lines are then written back
 * into the bound line table. That write-back must come before the save loop, because the loop
 * saves table rows by index. Each saved row then has its stock transactions refreshed over the
 * same db_conn, and the grid is rebound to lines reloaded from the database with the previously
 * active line reactivated. Form-level state is shared throughout: _ds_lines, _ds_head, _head_list,
 * _bs_lines, _dt_lines, _dt_inven_transact and the wait form _runWaitForm.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Landaro.BusinessLogic;
using Landaro.Collect;
using Landaro.DAL;
using Landaro.EDI;
using Landaro.Functions;
using Landaro.Parameters;
using Landaro.Parameters.Imp;
using Landaro.Reports;
using Landaro.Reports.Sales;
using Landaro.Salg.Forms;
using Landaro.Utilities;
using Landaro.Utilities.Collect;
using Landaro.Utilities.Collect.ConnectionDB;
using Landaro.Utilities.DataSet_functions;
using Landaro.Utilities.Enities.lager_class;
using Landaro.Utilities.Enities.mail_class;
using Landaro.Utilities.Enities.produktion_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Produktion;
using Landaro.ThirdParty;
using SplashScreen;
using ToolLib;
using ToolLib.Date_Time;
using ExportForExcel = Landaro.Collect.ExportForExcel;
using IContainer = System.ComponentModel.IContainer;
using Kontakt = Landaro.Utilities.Kontakt;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using StandardButton = FastReport.Forms.StandardButton;

namespace Landaro.Salg.Forms
{

public partial class sales_order_form : Form
{
        /// <summary>
        /// Every guard on the way down ends the click without any saving: a fixed invoice, neither
        /// of the two LicenseUtils flags set, an empty line list, a dialog closed without OK, or a
        /// No at the confirmation. Only a path through all of them reaches the database, and the
        /// dialog is disposed on every path that created it.
        /// </summary>
        private void change_value_on_field_Click_old(object sender, EventArgs e)
        {
            // Lines on a non-detailed (fixed) invoice cannot be changed one by one, so the action
            // is refused with a warning.
            if (rbNotDetailInvoice.Checked )
            {
                // This branch only shows the message. The else branch below tests the exact
                // opposite of this condition, so on each click exactly one of the two runs, and
                // nothing in the order or the grid is read or changed here.
                MessageBoxLandaroUtil.Show(lang.warning+"!",lang.this_fuction_is_not_possible_on_fixed_faktura,MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!rbNotDetailInvoice.Checked )
            {
                // Holds the LinieNr of the row that was active when the click arrived. After the
                // grid is rebound, rows are matched against it by their text, so a value of 0 can
                // only find a reloaded line whose LinieNr is also 0; otherwise the last row gets
                // focus instead.
                var _activate_this_row = 0;
                // Becomes true as soon as one line passes the item type filter, whether or not a
                // value really differed. It gates the whole recalculation, save, stock and reload
                // block further down, so while it is false the database and the grid are not
                // touched even though the user confirmed.
                var any_line_changed = false;
                // Nothing happens unless LicenseUtils.ModDebOrder or ModSalg is set.
                if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
                {
                    if (GridLines.ActiveRow != null)
                    {
                        // Remembers the active line number so that the same line can be
                        // reactivated after the grid reload. It stays 0 when there is no active
                        // row or the value does not parse.
                        if (GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                            int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                    }

                    // The value entered in the dialog. It is reset and parsed again after OK, so
                    // this start value is never the one that gets written to a line.
                    decimal _to_this_value = 0.00m;
                    // _item_type decides between the two loop branches: _change_nothing edits
                    // every line, and any other value filters by stock item type. _fild_value
                    // picks the single field that is changed on each line.
                    change_item_type _item_type;
                    change_value_on_this_field _fild_value;
                    // Two head sources are used in this method: this local head_list goes into
                    // calc_sales_lines and calc_head_totals, while the price recalculation, the
                    // order discount, the stock transactions and the reload read the form's
                    // _head_list[0].
                    List<sales_head_data> head_list = null;
                    // The head and line tables are copied into typed lists. All edits go to these
                    // lists, which are written back to the line table after recalculation.
                    head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                    List<sales_line_data> line_list = null;
                    // Each row of the line table becomes one sales_line_data. The loop changes
                    // only these objects, so the bound table and the grid keep showing the old
                    // values until the write-back that follows the recalculation.
                    line_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);
                    // With no lines, the dialog is never shown.
                    if (line_list.Count > 0)
                    {
                        // The dialog exposes the three inputs read after OK: cb_item_type for the
                        // stock type filter, cb_make_changes_on_this_field for the field, and
                        // tb_to_this_value for the new value.
                        var _change_value_on_lines =
                            new Functions.prompt.change_to_value_on_lines(1);
                        {


                            // Any result other than OK skips straight to the dialog's disposal, so
                            // no connection is opened and no wait form is shown.
                            if (_change_value_on_lines.ShowDialog() == DialogResult.OK)
                            {
                                // One connection serves the saving, the totals, the stock
                                // transactions and the reload, and it is closed when this block
                                // ends.
                                using (var dc = new db_conn(Name))
                                {
                                    // The item type index from the dialog is used twice: it is
                                    // cast straight to change_item_type to decide whether to
                                    // filter at all, and it is mapped by the switch below to the
                                    // LagerVareTyper that lines must match. An unparsable value
                                    // leaves index 0 for both uses.
                                    _item_type = change_item_type._change_nothing;
                                    int _item_type_int = 0;
                                    int.TryParse(_change_value_on_lines.cb_item_type.Value.ToString(), out _item_type_int);
                                    // The cast accepts any integer, whether or not it names a
                                    // defined member; below, only the equality test against
                                    // _change_nothing decides how the value is used.
                                    _item_type = (change_item_type)_item_type_int;
                                    // Start value for the filter type. Every branch of the
                                    // following switch, default included, assigns it again, so
                                    // this start value never reaches the comparison in the loop.
                                    LagerVareTyper _LagerVareTyper_this = LagerVareTyper.Stykvare;
                                    _LagerVareTyper_this = LagerVareTyper.Stykvare;
                                    // Maps the dialog's item type index to the stock item type
                                    // used as the filter. Indexes 0 and 1 and any unknown index
                                    // all give Stykvare.
                                    switch (_item_type_int)
                                    {
                                        case 0:
                                            _LagerVareTyper_this = LagerVareTyper.Stykvare;
                                            break;
                                        case 1:
                                            _LagerVareTyper_this = LagerVareTyper.Stykvare;
                                            break;
                                        case 2:
                                            // Example: index 2 selects Serviceydelse, so when
                                            // filtering is on, only lines whose Varetype casts to
                                            // Serviceydelse are changed and all other lines keep
                                            // their values.
                                            _LagerVareTyper_this = LagerVareTyper.Serviceydelse;
                                            break;
                                        case 3:
                                            _LagerVareTyper_this = LagerVareTyper.Gebyr;
                                            break;
                                        case 4:
                                            _LagerVareTyper_this = LagerVareTyper.Fri_tekst;
                                            break;
                                        default:
                                            _LagerVareTyper_this = LagerVareTyper.Stykvare;
                                            break;
                                    }

                                    // Start value only. The default of the switch below turns any
                                    // unknown index into _change_Amount, so after that switch
                                    // _fild_value is never _change_nothing, and neither inner
                                    // switch has a case for it.
                                    _fild_value = change_value_on_this_field._change_nothing;
                                    int _fild_value_int = 0;
                                    if (_change_value_on_lines.cb_make_changes_on_this_field.Value != null)
                                        int.TryParse(_change_value_on_lines.cb_make_changes_on_this_field.Value.ToString(),
                                            out _fild_value_int);
                                    // Maps the dialog's field index: 0 quantity, 1 price, 2 cost
                                    // price, 3 list price, 4 _change_linesprice (margin), 5
                                    // discount. A missing or unparsable selection gives 0, so the
                                    // quantity is changed.
                                    switch (_fild_value_int)
                                    {
                                        case 0:
                                            // Example: index 0 with an entered value of 5 sets
                                            // Antal to 5 on each matching line whose LinieType is
                                            // not 0.
                                            _fild_value = change_value_on_this_field._change_Amount;
                                            break;
                                        case 1:
                                            _fild_value = change_value_on_this_field._change_item_price;
                                            break;
                                        case 2:
                                            _fild_value = change_value_on_this_field._change_item_costprice;
                                            break;
                                        case 3:
                                            _fild_value = change_value_on_this_field._change_item__price_list;
                                            break;
                                        case 4:
                                            _fild_value = change_value_on_this_field._change_linesprice;
                                            break;
                                        case 5:
                                            // Example: index 5 with an entered value of 10 gives
                                            // RabatPct 10 on each matching line, while Pris,
                                            // PrisRV and the margin are not touched in the loop.
                                            _fild_value = change_value_on_this_field._change_item__discount;
                                            break;
                                        default:
                                            _fild_value = change_value_on_this_field._change_Amount;
                                            break;
                                    }

                                    // An empty or unparsable value leaves 0. That 0 is then
                                    // written to the chosen field on every matching line.
                                    _to_this_value = 0.00m;
                                    // decimal.TryParse without a culture argument reads the text
                                    // with the current culture, so the character taken as the
                                    // decimal separator depends on the machine's regional
                                    // settings. Example: "12,5" gives 12.5 under a culture that
                                    // uses a comma as its decimal separator.
                                    if (_change_value_on_lines.tb_to_this_value != null)
                                        decimal.TryParse(_change_value_on_lines.tb_to_this_value.Value.ToString(), out _to_this_value);


                                    // The lines are written to the database below with no way
                                    // back, so nothing changes unless the user answers Yes.
                                    if (MessageBoxLandaroUtil.Show(lang.information+"!",
                                            lang.remember_all_changes_cannot_undo_are_you_sure+"?",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                    {
                                        // The wait form is created only after the Yes. It is
                                        // closed and disposed at the end of this block on both the
                                        // changed and the unchanged path, so each confirmed run
                                        // gets a fresh one.
                                        _runWaitForm = new CWaitFormSmall();
                                        _runWaitForm.Show();
                                        _runWaitForm.Apptext(Application.ProductName,
                                            lang.version + ": " + Application.ProductVersion + " ... " +
                                            MyAssemblyInfo.Copyright,50);
                                        // This progress line is replaced on every pass of the loop
                                        // below and later by the saving progress.
                                        _runWaitForm.settext1(lang.fixing_the_lines + "... [ " + lang.Salgory_Module + " ]..",50);
                                        // Declared here but used only in the save loop further
                                        // down, where it is also passed by ref to the stock
                                        // transaction call.
                                        long _identification_id = 0;
                                        // Set when any row's save returns 0. At the end it chooses
                                        // between the success text on the wait form and the
                                        // warning box. It stays false when no line matched,
                                        // because then no save is attempted.
                                        var any_update_failed = false;
                                        // anz starts at -1, so the first increment gives 0 and the
                                        // text shows 1/N. Example: with three lines, i runs 2, 1,
                                        // 0 while the texts read 1/3, 2/3, 3/3.
                                        var anz = -1;
                                        // Runs from the last line to the first. anz only counts
                                        // upward for the progress text.
                                        for (var i = line_list.Count - 1; i >= 0; i--)
                                        {
                                            anz++;
                                            _runWaitForm.settext1(lang.checking_and_changeing_line + " - [ " + lang.doing_the_work + " " +
                                                                  (anz + 1) + @"/" + line_list.Count + @"]..");
                                            // With _change_nothing as item type every line is a
                                            // candidate. Any other type restricts the change to
                                            // lines whose Varetype matches the chosen stock item
                                            // type.
                                            if (_item_type == change_item_type._change_nothing) //Tjeck if any items to change()
                                            {
                                                var _this_lagertype = 0;
                                                if (line_list[i].Varetype != null) int.TryParse(line_list[i].Varetype.ToString(), out _this_lagertype);

                                                var _var_type_this = LagerVareTyper.Stykvare;
                                                _var_type_this = (LagerVareTyper)_this_lagertype;
                                                // Exactly one field is changed per line, picked by
                                                // _fild_value. Every case checks LinieType first, so
                                                // a line of type 0 keeps all its values, price and
                                                // margin included, whatever field was chosen.
                                                switch (_fild_value)
                                                {
                                                    case change_value_on_this_field._change_Amount:
                                                        // Lines with LinieType 0 are never changed by any
                                                        // field, but they still set any_line_changed.
                                                        if (line_list[i].LinieType != 0) line_list[i].Antal = _to_this_value;
                                                        break;
                                                    case change_value_on_this_field._change_item_price:
                                                        if (line_list[i].LinieType != 0)
                                                        {
                                                            // Example: entering 150 replaces each matching
                                                            // line's own price with 150, so lines that had
                                                            // different prices all end with the same Pris before
                                                            // PrisRV and the margin are derived.
                                                            line_list[i].Pris = _to_this_value;
                                                            // Pris must be written before this call, because the
                                                            // call recalculates PrisRV from it. The margin below
                                                            // is derived from PrisRV, not from Pris.
                                                            order_calculate.calc_sales_line_price_RV(_head_list[0], line_list[i], GlobalVar.round_decimals_to);
                                                            // new_avance starts at 0, so the block below always
                                                            // runs and the margin comes entirely from the
                                                            // recomputed PrisRV; the line's previous margin
                                                            // plays no part.
                                                            decimal new_avance = 0.00m;
                                                            if (new_avance == 0.00m)
                                                            {
                                                                // The setting is compared with == on strings, which
                                                                // is exact and case-sensitive, so a value such as
                                                                // "Cost_price" matches neither branch.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if (line_list[i].VareKøbsPris > 0.00m)
                                                                    {
                                                                        // Margin as a percentage over cost, using the PrisRV
                                                                        // just recalculated. Example: PrisRV 150 on a cost
                                                                        // price of 100 gives (150 / 100 - 1) * 100 = 50. A
                                                                        // cost price of zero or below gives a flat 100
                                                                        // instead of a division by zero.
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].VareKøbsPris) -
                                                                                            1);
                                                                        // Multiplying by 100 turns the ratio into a
                                                                        // percentage, and nothing here rounds it. Example:
                                                                        // PrisRV 100 over a cost of 30 gives (100 / 30 - 1)
                                                                        // * 100 = 233.33..., stored with full decimal
                                                                        // precision.
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }
                                                                else
                                                                    if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (_line_list[i].list_price > 0.00m)
                                                                    {
                                                                        // Same rule measured against the list price.
                                                                        // Example: PrisRV 120 on a list price of 100 gives
                                                                        // 20. A list price of zero or below gives 100. If
                                                                        // cal_avance_from is neither "cost_price" nor
                                                                        // "list_price", the margin stays 0.
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].list_price) -
                                                                                            1);
                                                                        // A price below the base gives a negative margin:
                                                                        // PrisRV 80 on a list price of 100 gives (80 / 100 -
                                                                        // 1) * 100 = -20.
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }

                                                            }
                                                            // The margin is written back in every outcome of
                                                            // this case, so the line never keeps a margin that
                                                            // belonged to its old price.
                                                            line_list[i].avance = new_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field._change_item_costprice:
                                                        if (line_list[i].LinieType != 0)
                                                        {
                                                            // PrisRV is not recalculated here. The margin below
                                                            // compares the existing PrisRV with the new cost
                                                            // price: a PrisRV of 100 over a cost of 80 gives 25.
                                                            line_list[i].VareKøbsPris = _to_this_value;
                                                            // As in the price case, the margin starts at 0, so
                                                            // the block below always recomputes it; the newly
                                                            // entered cost is what the cost_price branch divides
                                                            // by.
                                                            decimal new_avance = 0.00m;

                                                            if (new_avance == 0.00m)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // Entering a cost of 0 takes the else path: under
                                                                    // the cost_price setting every matching line then
                                                                    // gets a flat margin of 100, whatever its price.
                                                                    if (line_list[i].VareKøbsPris > 0.00m)
                                                                   {
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].VareKøbsPris) -
                                                                                            1);
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }
                                                                else
                                                                    if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (line_list[i].list_price > 0.00m)
                                                                    {
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].list_price) -
                                                                                            1);
                                                                        // Under the list_price setting the entered cost does
                                                                        // not take part in the margin. Example: PrisRV 90
                                                                        // and a list price of 100 give -10 whatever cost was
                                                                        // entered.
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }

                                                            }
                                                            line_list[i].avance = new_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field._change_item__price_list:
                                                        if (line_list[i].LinieType != 0)
                                                        {
                                                            // The new list price affects the margin only when
                                                            // cal_avance_from is "list_price". With
                                                            // "cost_price", the margin is recomputed from the
                                                            // unchanged cost.
                                                            line_list[i].list_price = _to_this_value;
                                                            decimal new_avance = 0.00m;

                                                            if (new_avance == 0.00m)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if (line_list[i].VareKøbsPris > 0.00m)
                                                                    {
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].VareKøbsPris) -
                                                                                            1);
                                                                        // Under the cost_price setting this repeats the
                                                                        // margin from the existing cost and PrisRV, so the
                                                                        // stored margin is refreshed even though neither of
                                                                        // those values changed.
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }
                                                                else
                                                                    if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (line_list[i].list_price > 0.00m)
                                                                    {
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].list_price) -
                                                                                            1);
                                                                        // Example: PrisRV 100 with a new list price of 125
                                                                        // gives (100 / 125 - 1) * 100 = -20. Entering a list
                                                                        // price of 0 gives the flat 100 instead.
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }


                                                            }
                                                            line_list[i].avance = new_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field._change_linesprice:
                                                        if (line_list[i].LinieType != 0)
                                                        {
                                                            // For this field the entered value is a margin
                                                            // percentage, not an amount. Zero keeps the current
                                                            // price and recomputes the margin from it. Any other
                                                            // value derives a new Pris and PrisRV below.
                                                            decimal new_avance = _to_this_value;
                                                            if (new_avance == 0.00m)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if (line_list[i].VareKøbsPris > 0.00m)
                                                                    {
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].VareKøbsPris) -
                                                                                            1);
                                                                        // Zero path example: under cost_price, PrisRV 200
                                                                        // over a cost of 160 gives (200 / 160 - 1) * 100 =
                                                                        // 25, which becomes the stored margin while both
                                                                        // prices stay as they were.
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }
                                                                else
                                                                    if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if (line_list[i].list_price > 0.00m)
                                                                    {
                                                                        var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                            (decimal)line_list[i].list_price) -
                                                                                            1);
                                                                        new_avance = new_avance_decimal * 100;
                                                                    }
                                                                    else
                                                                        new_avance = 100.00m;
                                                                }


                                                            }
                                                            else
                                                                if (new_avance != 0.00m)
                                                            {

                                                                // _pris and _prisRV only receive outputs. The line's
                                                                // current Pris and PrisRV are not passed in, so the
                                                                // derived prices depend on the base price, the
                                                                // margin and the currency values, not on what the
                                                                // line held before.
                                                                decimal _pris = 0.00m;
                                                                decimal _prisRV = 0.00m;
                                                                //Recalc price and prisRV
                                                                if (sales_settings.cal_avance_from == "cost_price" &&
                                                                    line_list[i].VareKøbsPris > 0.00m)
                                                                {
                                                                    // Derives Pris and PrisRV from the cost price, the
                                                                    // margin and the order's currency rate. new_avance
                                                                    // is passed by ref, so the margin stored afterwards
                                                                    // is whatever this call leaves in it.
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, 0.00m, (decimal)line_list[i].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _pris,
                                                                        ref _prisRV);
                                                                }
                                                                else
                                                                    if (sales_settings.cal_avance_from == "list_price" &&
                                                                    line_list[i].list_price > 0.00m) {
                                                                    // Same derivation with the list price as the base.
                                                                    // It is used only when the margin setting is
                                                                    // "list_price" and that price is above zero.
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, 0.00m, (decimal)line_list[i].list_price,
                                                                        _valuta_kurs_decimal, _valuta_label, ref _pris, ref _prisRV);

                                                                }

                                                                // When neither base price qualifies, no price is
                                                                // derived and _pris stays 0. The margin is then set
                                                                // to 0 as well, and Pris and PrisRV are written as
                                                                // 0.
                                                                if (_pris == 0.00m) //Safety - so it's getting it-right, at all times.
                                                                    new_avance = 0.00m;
                                                                // Unlike the price case, calc_sales_line_price_RV is
                                                                // not called here. PrisRV is taken straight from
                                                                // CalcNewPriceAvance, and both prices are replaced
                                                                // together so they match the margin just used.
                                                                line_list[i].Pris = _pris;
                                                                line_list[i].PrisRV = _prisRV;
                                                            }

                                                            // The stored margin is one of three values: the
                                                            // entered margin as CalcNewPriceAvance left it, 0
                                                            // when no price could be derived, or the refreshed
                                                            // value from the zero path.
                                                            line_list[i].avance = new_avance;
                                                        }

                                                        break;

                                                    // avance is not touched in this case, so a line's
                                                    // stored margin stays what it was before the
                                                    // discount was set.
                                                    case change_value_on_this_field._change_item__discount:
                                                        if (line_list[i].LinieType != 0)
                                                        {
                                                            // Only the discount percentage is set here. Its
                                                            // effect on line amounts comes from the
                                                            // recalculation after the loop.
                                                            line_list[i].RabatPct = _to_this_value;
                                                        }

                                                        break;
                                                }

                                                // Every line in this branch reaches this point, so
                                                // without a filter the flag is true whenever the
                                                // list has lines, and the save, stock and reload
                                                // steps always run after a confirmed change.
                                                any_line_changed = true;
                                            }
                                            else if (_item_type != change_item_type._change_nothing)
                                            {
                                                // Varetype is parsed to an int and cast to
                                                // LagerVareTyper; a null or unparsable Varetype
                                                // gives the value 0, which is then compared with the
                                                // chosen type like any other value.
                                                int _this_lagertype = 0;
                                                if (line_list[i].Varetype != null)
                                                    int.TryParse(line_list[i].Varetype.ToString(), out _this_lagertype);
                                                var _var_type_this = LagerVareTyper.Stykvare;
                                                _var_type_this = (LagerVareTyper)_this_lagertype;
                                                // Lines of any other stock item type are left
                                                // untouched and do not set any_line_changed.
                                                if (_var_type_this == _LagerVareTyper_this) //change only item type of this type..
                                                {
                                                    // These cases mirror those of the unfiltered branch,
                                                    // so a change to how one field is set or how the
                                                    // margin is computed has to be made in both switches
                                                    // for the two paths to give the same result.
                                                    switch (_fild_value)
                                                    {
                                                        // Example: with the filter on Fri_tekst and quantity
                                                        // chosen, entering 1 sets Antal to 1 on each
                                                        // free-text line whose LinieType is not 0, and on no
                                                        // other line.
                                                        case change_value_on_this_field._change_Amount:
                                                            if (line_list[i].LinieType != 0)
                                                                line_list[i].Antal = _to_this_value;
                                                            break;
                                                        case change_value_on_this_field._change_item_price:
                                                            if (line_list[i].LinieType != 0)
                                                            {
                                                                // Example: with the filter on Gebyr and the price
                                                                // field chosen, entering 25 sets Pris to 25 only on
                                                                // fee lines; the PrisRV recalculation and the margin
                                                                // that follow run for those lines only.
                                                                line_list[i].Pris = _to_this_value;
                                                                order_calculate.calc_sales_line_price_RV(_head_list[0], line_list[i], GlobalVar.round_decimals_to);
                                                                decimal new_avance = 0.00m;
                                                                if (new_avance == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (line_list[i].VareKøbsPris > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].VareKøbsPris) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }
                                                                    else
                                                                        if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (_line_list[i].list_price > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].list_price) -
                                                                                                1);
                                                                            // Example under list_price: PrisRV 30 on a list
                                                                            // price of 25 gives (30 / 25 - 1) * 100 = 20.
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }

                                                                }
                                                                line_list[i].avance = new_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field._change_item_costprice:
                                                            if (line_list[i].LinieType != 0)
                                                            {
                                                                // Only the cost changes here, and Pris and PrisRV
                                                                // keep their values, so under cost_price the margin
                                                                // moves only because its divisor changed. Example:
                                                                // PrisRV 100 with a new cost of 50 gives (100 / 50 -
                                                                // 1) * 100 = 100.
                                                                line_list[i].VareKøbsPris = _to_this_value;
                                                                decimal new_avance = 0.00m;
                                                                if (new_avance == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (line_list[i].VareKøbsPris > 0.00m)
                                                                       {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].VareKøbsPris) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }
                                                                    else
                                                                        if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (line_list[i].list_price > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].list_price) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }


                                                                }
                                                                line_list[i].avance = new_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field._change_item__price_list:
                                                            if (line_list[i].LinieType != 0)
                                                            {
                                                                // Only list_price changes here, while Pris, PrisRV
                                                                // and the cost keep their values. Example under
                                                                // list_price: PrisRV 100 with a new list price of 80
                                                                // gives (100 / 80 - 1) * 100 = 25.
                                                                line_list[i].list_price = _to_this_value;
                                                                decimal new_avance = 0.00m;
                                                                if (new_avance == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (line_list[i].VareKøbsPris > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].VareKøbsPris) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }
                                                                    else
                                                                        if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (line_list[i].list_price > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].list_price) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }


                                                                }
                                                                line_list[i].avance = new_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field._change_linesprice:
                                                            if (line_list[i].LinieType != 0)
                                                            {
                                                                // For this field an entered 0 cannot set a margin of
                                                                // 0: it always means keep the prices and recompute
                                                                // the margin from them. Any other value replaces
                                                                // Pris and PrisRV.
                                                                decimal new_avance = _to_this_value;
                                                                if (new_avance == 0.00m)
                                                                {
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        if (line_list[i].VareKøbsPris > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].VareKøbsPris) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }
                                                                    else
                                                                        if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        if (line_list[i].list_price > 0.00m)
                                                                        {
                                                                            var new_avance_decimal = (decimal)((line_list[i].PrisRV /
                                                                                (decimal)line_list[i].list_price) -
                                                                                                1);
                                                                            new_avance = new_avance_decimal * 100;
                                                                        }
                                                                        else
                                                                            new_avance = 100.00m;
                                                                    }



                                                                }

                                                                else if (new_avance != 0.00m)
                                                                {

                                                                    decimal _pris = 0.00m;
                                                                    decimal _prisRV = 0.00m;
                                                                    //Recalc price and prisRV
                                                                    if (sales_settings.cal_avance_from == "cost_price" &&
                                                                        line_list[i].VareKøbsPris > 0.00m)
                                                                    {
                                                                        // Example: under cost_price with a cost of 0, this
                                                                        // call is skipped, and the list_price branch is not
                                                                        // tried either because it needs the list_price
                                                                        // setting. _pris stays 0, so the line ends with Pris
                                                                        // 0, PrisRV 0 and margin 0 even if it has a list
                                                                        // price.
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, 0.00m, (decimal)line_list[i].VareKøbsPris, _valuta_kurs_decimal, _valuta_label, ref _pris,
                                                                            ref _prisRV);
                                                                    }
                                                                    else
                                                                        if (sales_settings.cal_avance_from == "list_price" &&
                                                                        line_list[i].list_price > 0.00m) {
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref new_avance, 0.00m,
                                                                        (decimal) line_list[i].list_price,
                                                                        _valuta_kurs_decimal, _valuta_label,
                                                                        ref _pris, ref _prisRV);

                                                                    }

                                                                    // The same clearing applies when the call itself
                                                                    // leaves _pris at 0, not only when no call ran.
                                                                    if (_pris == 0.00m) //Safety - so it's getting it-right, at all times.
                                                                        new_avance = 0.00m;

                                                                    line_list[i].Pris = _pris;
                                                                    line_list[i].PrisRV = _prisRV;

                                                                }

                                                                line_list[i].avance = new_avance;
                                                            }

                                                            break;

                                                        case change_value_on_this_field._change_item__discount:
                                                            if (line_list[i].LinieType != 0)
                                                            {
                                                                // Example: with the filter on Serviceydelse,
                                                                // entering 15 gives RabatPct 15 on service lines
                                                                // only, and their margin is left as it was.
                                                                line_list[i].RabatPct = _to_this_value;
                                                            }

                                                            break;
                                                    }

                                                    // Set only inside the type match, so a filter that
                                                    // matches no line leaves the flag false, and then
                                                    // nothing is recalculated, saved or reloaded.
                                                    any_line_changed = true;
                                                }
                                            }
                                        }

                                        // Everything in this block works on the edited lists.
                                        // Outside it, only the wait form is closed and the outcome
                                        // reported.
                                        if (any_line_changed)
                                        {

                                            // Grid events are switched off while the bound line
                                            // table is rewritten and saved, so the grid's own
                                            // handlers do not react to every changed cell. They
                                            // are switched back on after the saving.
                                            Infragistics.Win.UltraWinGrid.GridEventManager gEvent;
                                            // The events are switched off only if they were on,
                                            // but the later check switches them on whenever they
                                            // are off. After this block the grid's events are
                                            // therefore enabled even if they were off before the
                                            // click.
                                            gEvent = GridLines.EventManager;
                                            if (gEvent.AllEventsEnabled)
                                                gEvent.AllEventsEnabled = false;

                                            //RECALC..ALLES
                                            var b_good = true;
                                            var b_good2 = true;
                                            // Each step runs only if the one before it succeeded:
                                            // lines are recalculated first, then copied back into
                                            // the bound table, then head totals are computed.
                                            // b_good2 holds the totals result but does not stop
                                            // the saving.
                                            if (b_good)
                                                b_good = BookingFuncs.calc_sales_lines(
                                                    head_list,
                                                    line_list,
                                                    GlobalVar.round_decimals_to, true, false);

                                            // The table is filled from line_list in list order.
                                            // The save loop below reads row i of the table and
                                            // line_list[i] as the same line.
                                            if (b_good)
                                                b_good = list_converter
                                                    .set_datatable_from_sales_line_list<sales_line_data>(
                                                        line_list,
                                                        _ds_lines.Tables[_line_table_name]);
                                            // Of the three steps, only the head totals are given
                                            // the open connection; calc_sales_lines and the table
                                            // write-back are not.
                                            if (b_good)
                                                b_good2 = BookingFuncs.calc_head_totals(dc.cn,
                                                    head_list,
                                                    line_list,
                                                    _ds_head.Tables[_head_table_name]);
                                            //now do inventory updates...
                                            if (b_good)
                                            {
                                                // The head's order discount percentage, passed on to
                                                // each stock transaction. It is 0 when missing or
                                                // unparsable.
                                                var bundrabat_pct = 0.00m;
                                                // The order discount is read from the form's
                                                // _head_list[0], not from the local head_list just
                                                // passed to the totals.
                                                if (_head_list[0].BundRabatPct != null)
                                                    decimal.TryParse(_head_list[0].BundRabatPct.ToString(),
                                                        out bundrabat_pct);



                                                // Starts at -1 for the same reason as anz: the
                                                // inline increment below makes the first text read
                                                // 1/N.
                                                var anz_2 = -1;
                                                // Walks the bound rows from last to first. Each row
                                                // is saved by its "id" column, and then that line's
                                                // stock transactions are refreshed.
                                                for (var i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                                {
                                                    _runWaitForm.settext1(lang.saving + " - ["+lang.doing_the_work+" " +
                                                                          (anz_2 = anz_2 + 1) + @"/" +
                                                                          _ds_lines.Tables[_line_table_name].Rows
                                                                              .Count + @"].."
                                                    );
                                                    // Saves table row i over the open connection with
                                                    // the id column as key. Any return other than 0
                                                    // counts as saved; 0 marks a failure and also stops
                                                    // the stock update for that row.
                                                    var b_this_went_well = DbFunctionsAll.DoUpdate_WOC(
                                                        _ds_lines.Tables[_line_table_name],
                                                        i, 1, true, "id",
                                                        dc.cn);
                                                    // A failed row does not end the loop: later rows are
                                                    // still saved and their stock updated, and the
                                                    // failure is reported only once, at the end.
                                                    if (b_this_went_well == 0) any_update_failed = true;

                                                    // The item number for the check below is read from
                                                    // the list object, not from the saved table row.
                                                    var vare_nr = line_list[i].VareNr;


                                                    // Reset for each row before parsing, so a line whose
                                                    // identification_id is null or unparsable gets 0 and
                                                    // never the id left over from the row before it.
                                                    _identification_id = 0;
                                                    if (line_list[i].identification_id != null)
                                                        long.TryParse(line_list[i].identification_id.ToString(), out _identification_id);

                                                    // Stock transactions are refreshed only for lines
                                                    // that were saved and have an identification id above 0
                                                    // and an item number. Other lines leave inventory
                                                    // untouched.
                                                    if (b_this_went_well != 0 && _identification_id > 0 && vare_nr != "")
                                                    {
                                                        // Loads the line's existing stock transactions,
                                                        // which are handed to the update together with the
                                                        // saved order line row.
                                                        _dt_inven_transact = new DataTable();
                                                        // The result is kept in the form field
                                                        // _dt_inven_transact, so after the loop that field
                                                        // holds the transactions loaded for the last
                                                        // qualifying row processed, which is the one nearest
                                                        // the top of the table.
                                                        _dt_inven_transact =
                                                            db_inven_transactions_func
                                                                .get_inven_transactions_by_identification_id(dc.da,
                                                                    _identification_id);
                                                        // Order status id of the head; 0 when it does not
                                                        // parse.
                                                        int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out var _ordrestatushd);
                                                        // The order line is passed as the bound table's
                                                        // DataRow, which at this point holds the
                                                        // recalculated values just saved, not the list
                                                        // object.
                                                        var _db_order_lines = _ds_lines.Tables[_line_table_name].Rows[i];
                                                        var _db_inventran = _dt_inven_transact;
                                                        // Three inputs are fixed for this call:
                                                        // _from_BookingAfhentning false, _b_orderprocmode
                                                        // null and _status_has_changed 0. The order
                                                        // processing value comes from the form's
                                                        // this_order_processing field.
                                                        var _from_BookingAfhentning = false;
                                                        var _this_order_processing = this_order_processing;
                                                        Inven_trans_line_status? _b_orderprocmode = null;
                                                        var _ordrestatushd_nr = _ordrestatushd;
                                                        var _bundrabatpct_amt = bundrabat_pct;
                                                        // The invoice customer number and name come from the
                                                        // head and are the same for every line's
                                                        // transactions.
                                                        var _Fakturer_kunde_nr = _head_list[0].FakKundeNr;
                                                        var _fakturer_kunde_navn = _head_list[0].FakKundeNavn;
                                                        var _status_has_changed = 0;
                                                        // The head's currency and exchange rate are passed
                                                        // in these positions.
                                                        var _Beh_status = _head_list[0].Valuta;
                                                        var _Beh_statusnr = (decimal)_head_list[0].Kurs;
                                                        // _identification_id is passed by ref, so the call
                                                        // can change the id held for this line.
                                                        var b_this_went_well2 = InventoryFunctions.inven_transactions_from_order_lines_TA(_db_order_lines, _db_inventran, _from_BookingAfhentning, _this_order_processing, _b_orderprocmode, _ordrestatushd_nr, _bundrabatpct_amt, ref _identification_id , _Fakturer_kunde_nr, _fakturer_kunde_navn,
                                                            _status_has_changed, _Beh_status,_Beh_statusnr
                                                            , 0, dc.da, dc.cn);

                                                    }
                                                }
                                            }
                                            // Switches the grid events back on after all rows are
                                            // saved and before the grid is rebound, so the
                                            // rebinding below runs with events enabled.
                                            if (!gEvent.AllEventsEnabled)
                                                gEvent.AllEventsEnabled = true;

                                            // The grid is rebound to a fresh DataSet loaded from
                                            // the database, so it shows the saved state rather
                                            // than the edited lists. DataSource is cleared first
                                            // so the grid lets go of the old set before the new
                                            // binding.
                                            _bs_lines = new BindingSource();
                                            // A new BindingSource and a new DataSet replace the
                                            // old ones rather than being refilled, and the form
                                            // fields now point to the new objects.
                                            _ds_lines = new DataSet();
                                            GridLines.DataSource = null;
                                            // Loads the lines again for the head's id through
                                            // dc.da, still inside the same connection scope.
                                            _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id,
                                                dc.da); 
                                            // A head with id 0 shows no lines, whatever the query
                                            // returned.
                                            if (_head_list[0].id == 0)
                                            {
                                                _dt_lines.Rows.Clear();
                                            }

                                            // The binding below finds this table by
                                            // _line_table_name, so the loaded table is expected to
                                            // carry that name.
                                            _ds_lines.Tables.Add(_dt_lines);
                                            // Marks the reloaded rows as unchanged so that a later
                                            // save does not treat them as new rows.
                                            _ds_lines.AcceptChanges();
                                            _bs_lines.DataSource = _ds_lines;
                                            _bs_lines.DataMember = _line_table_name;
                                            // The data member is empty here because _bs_lines
                                            // already points at the line table through its own
                                            // DataMember.
                                            GridLines.SetDataBinding(_bs_lines, "");


                                            // Looks up the previously active line by LinieNr among
                                            // the reloaded rows.
                                            var _dr_head_row = GridLines.Rows.FirstOrDefault(
                                                r => r.Cells["LinieNr"].Value.ToString() ==
                                                     _activate_this_row.ToString());
                                            // The search compares text: a reloaded LinieNr of 7
                                            // matches _activate_this_row 7 because "7" == "7".
                                            // FirstOrDefault returns the first match, so if line
                                            // numbers repeat, the first such row in grid order is
                                            // taken.
                                            if (_dr_head_row != null)
                                            {
                                                // A row hidden by the grid filter is not activated,
                                                // and no other row is chosen in its place.
                                                if (!_dr_head_row.IsFilteredOut)
                                                {
                                                    // Activate, select and scroll run in this order, so
                                                    // the row is active and visible before one of its
                                                    // cells is chosen for focus.
                                                    _dr_head_row.Activate();
                                                    GridLines.ActiveRow.Selected = true;
                                                    ScrollRowToMiddle(GridLines.ActiveRow);
                                                    //TAB TO FIELD
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        // The settings decide which cell gets focus: the
                                                        // delivery date first, then the line type, otherwise
                                                        // the item number. Edit mode is entered on that
                                                        // cell.
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        // EnterEditMode acts on the active cell, which is
                                                        // why the cell is activated and selected just before
                                                        // it.
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else
                                                        if (sales_settings.linetype_field_tab)
                                                    {
                                                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else
                                                    {
                                                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }

                                                }
                                            }
                                            else
                                            {
                                                // When the earlier line is not found, the last row
                                                // is activated instead, without entering edit mode.
                                                if (GridLines.Rows.Count > 0)
                                                {
                                                    // Unlike the found row, this last row is neither
                                                    // selected nor scrolled to the middle.
                                                    GridLines.Rows[GridLines.Rows.Count - 1].Activate();
                                                    //TAB TO FIELD
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        // The cell chosen follows the same settings order as
                                                        // above: delivery date, then line type, then item
                                                        // number.
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;

                                                    }
                                                    else
                                                        if (sales_settings.linetype_field_tab)
                                                    {
                                                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                    }
                                                }

                                            }




                                        }





                                        // The success text and closing of the wait form also run
                                        // when no line matched, because they sit outside the
                                        // any_line_changed block.
                                        if (!any_update_failed)
                                            _runWaitForm.settext1(lang.updatet + ".. [" + lang.successful + " ]..  [ '"+lang.ok+"' ]"
                                                , 200);

                                        // The wait form is closed and disposed before the warning
                                        // box, so the warning appears without the wait form in
                                        // front of it.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                        // The warning only reports that saving failed and does not
                                        // name the row; nothing here undoes the rows that were
                                        // saved.
                                        if (any_update_failed)
                                            MessageBoxLandaroUtil.Show(lang.warning + "!", lang.saving + "!",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }



                                } //close db
                            }
                            // The dialog is disposed whether or not the user confirmed.
                            _change_value_on_lines.Dispose();
                        }

                        

                    }
                    
                    

                }


            }
        }
}

}
