/*
 * Applies one value, chosen in a dialog, to one field on the lines of the sales order shown in
 * GridLines, then recalculates, saves and reloads those lines. The head and line tables of the
 * form's datasets are turned into lists, and the dialog supplies an item-type filter, a target
 * field and a number. The matching list entries are edited in a reverse loop, with margin and
 * price arithmetic done inline or through GlobalFunctionsFunc.CalcNewPriceAvance. BookingFuncs
 * then recalculates lines and head totals, the list is written back into the line table, and each
 * row is updated in the database together with its inventory transactions. Finally the grid is
 * rebound to lines freshly read from the database, and the line that was active before is
 * activated again.
 */
using prompt = Landaro.Functions.prompt;
using SalesLineType = Landaro.Utilities.SalesLineTypes;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Parameters;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using Landaro.Utilities.Loader;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using LicensLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
       /// <summary>
       /// Handler for the bulk-change action. It relies on form state: _ds_head and _ds_lines hold
       /// tables named _head_table_name and _line_table_name, and _head_list[0] supplies the head
       /// id, discount, status, customer and currency used while saving and reloading.
       /// </summary>
       private void change_value_on_field_Click_old(object sender, EventArgs e)
        {

            // In the non-detail invoice mode, the handler shows a warning and returns before
            // reading the grid or opening the dialog, so nothing is changed.
            if (this.rbNotDetailInvoice.Checked)
            {
                LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (!rbNotDetailInvoice.Checked)
            {
                // LinieNr of the row that is active before editing, kept so the same line can be
                // activated again after the grid is rebuilt. It stays 0 when there is no active
                // row or its LinieNr does not parse.
                int _activate_this_row = 0;
                // Becomes true as soon as one line passes the filter. While it stays false, the
                // recalculation, the save and the grid reload are all skipped.
                bool any_change_yet = false;


                // License gate. If neither license flag is set, the handler does nothing and shows
                // no message.
                if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
                {

                    if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                    {
                        // TryParse leaves _activate_this_row at 0 when the cell text is not an
                        // integer, so a failed parse behaves like having no active row.
                        int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                    }

                    // Defaults that are overwritten once the dialog has been confirmed. They are
                    // declared here because the values are read inside the database block further
                    // down.
                    decimal _new_value = new decimal(0.00);
                    change_item_type _item_type = change_item_type.All;
                    change_value_on_this_field _change_value_on = change_value_on_this_field.Cost_price;

                    List<sales_head_class.sales_head_data> _this_head_list = null;
                    // _this_head_list is the head list passed to the BookingFuncs recalculations.
                    // Head values used for saving, such as id, discount, status and currency, are
                    // read from the separate _head_list field instead.
                    _this_head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                    List<sales_line_class.sales_line_data> _lines_list = null;
                    // The edits are made on this list and not on the table. The list is copied
                    // back into the table later by set_datatable_from_sales_line_list.
                    _lines_list = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                    // With an empty line table, no dialog is shown and the handler ends without a
                    // message.
                    if (_lines_list.Count > 0)
                    {
                        // The dialog supplies the three inputs read below: cb_item_type for the
                        // filter, cb_make_changes_on_this_field for the target field and
                        // tb_to_this_value for the new number.
                        prompt.change_to_value_on_lines _change_form = new prompt.change_to_value_on_lines(1);

                        // When the dialog is cancelled, control skips to the Dispose call at the
                        // end, and no list, table or database row is touched.
                        if (_change_form.ShowDialog() == DialogResult.OK)
                        {
                            // One connection serves the head totals, the row updates, the
                            // inventory transactions and the reload. The using block disposes it
                            // on every exit, including the early return in the failure branch.
                            using (db_conn conn = new db_conn(this.Name))
                            {

                                _item_type = change_item_type.All;

                                int _item_value = 0;
                                // cb_item_type.Value must be non-null here, because ToString is
                                // called on it directly. A value that does not parse as an integer
                                // gives 0.
                                int.TryParse(_change_form.cb_item_type.Value.ToString(), out _item_value);

                                // The same integer decides two things. Cast to change_item_type,
                                // it selects the All branch or the filtered branch of the loop,
                                // and the switch below turns it into the stock item type that
                                // filtered lines are compared against.
                                _item_type = (change_item_type)_item_value;

                                LagerVareTyper _vare_type = LagerVareTyper.Standard;

                                // Inputs 0, 1 and any unlisted value all give Standard, while 2, 3
                                // and 4 give Levør, IniAssembled and Grule. The filter later
                                // compares each line's Varetype integer with the integer value of
                                // the chosen member.
                                switch (_item_value)
                                {
                                    case 0:
                                        _vare_type = LagerVareTyper.Standard;
                                        break;
                                    case 1:
                                        _vare_type = LagerVareTyper.Standard;
                                        break;
                                    case 2:
                                        _vare_type = LagerVareTyper.Levør;
                                        break;
                                    case 3:
                                        _vare_type = LagerVareTyper.IniAssembled;
                                        break;
                                    case 4:
                                        _vare_type = LagerVareTyper.Grule;
                                        break;
                                    default:
                                        _vare_type = LagerVareTyper.Standard;
                                        break;
                                }

                                _change_value_on = change_value_on_this_field.Cost_price;

                                // An empty combo leaves this at 0, which selects Cost_price
                                // through the first case.
                                int _change_this_value = 0;

                                if (_change_form.cb_make_changes_on_this_field.Value != null)
                                {
                                    int.TryParse(_change_form.cb_make_changes_on_this_field.Value.ToString(), out _change_this_value);
                                }


                                // The loop switches on the integer value of the member chosen
                                // here. Its cases 0 to 5 write Antal, Pris, VareKøbsPris,
                                // list_price, avance and RabatPct respectively, and any unknown
                                // choice falls back to Cost_price.
                                switch (_change_this_value)
                                {
                                    case 0:
                                        _change_value_on = change_value_on_this_field.Cost_price;
                                        break;
                                    case 1:
                                        _change_value_on = change_value_on_this_field.Sale_price;
                                        break;
                                    case 2:
                                        _change_value_on = change_value_on_this_field.DG_cost_price;
                                        break;
                                    case 3:
                                        _change_value_on = change_value_on_this_field.DG_avance;
                                        break;
                                    case 4:
                                        _change_value_on = change_value_on_this_field.DB_avance;
                                        break;
                                    case 5:
                                        _change_value_on = change_value_on_this_field.Discount;
                                        break;
                                    default:
                                        _change_value_on = change_value_on_this_field.Cost_price;
                                        break;
                                }

                                // Reset before parsing. If the text is not a decimal, TryParse
                                // leaves 0, so a mistyped value applies zero. In the margin case,
                                // zero means "recompute from the current prices".
                                _new_value = new decimal(0.00);

                                if (_change_form.tb_to_this_value != null)
                                {
                                    decimal.TryParse(_change_form.tb_to_this_value.Value.ToString(), out _new_value);
                                }


                                // The confirmation warns that the change cannot be undone.
                                // Answering No leaves every list, table and row as it was, and
                                // only the dialog is disposed at the end.
                                if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {


                                    // The wait form is kept in a field and shows progress for both
                                    // loops. It is closed and disposed either in the failure
                                    // branch or after the success text.
                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();

                                    _runWaitForm.SetLoaderText("Retter linjer... [ Salgsmodul ]..", 50);


                                    // Reused by the save loop for each line's identification id.
                                    // It is declared outside that loop but reset for every row.
                                    long _line_identification = 0;
                                    int _proc_value = -1;


                                    // Walks the list from the last index to the first, while the
                                    // counter counts upward. With 3 lines, _i runs 2, 1, 0 and the
                                    // text reads 1/3, 2/3, 3/3.
                                    for (int _i = _lines_list.Count - 1; _i >= 0; --_i)
                                    {

                                        _proc_value += 1;
                                        _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (_proc_value + 1) + "/" + _lines_list.Count + "]..");

                                        // All branch: every line enters the switch whatever its
                                        // Varetype. Description lines are skipped inside each case
                                        // but still set any_change_yet.
                                        if (_item_type == change_item_type.All)
                                        {

                                            int _prod_type = 0;

                                            if (_lines_list[_i].Varetype != null)
                                            {
                                                int.TryParse(_lines_list[_i].Varetype.ToString(), out _prod_type);
                                            }

                                            switch ((int)_change_value_on)
                                            {
                                                case 0:
                                                    // Each case tests LinieType against Description, so
                                                    // text-only lines keep their values and only item
                                                    // lines are edited.
                                                    if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                    {
                                                        // Quantity is set on its own. Line amounts that
                                                        // depend on it are recomputed by calc_sales_lines
                                                        // after the loop.
                                                        _lines_list[_i].Antal = _new_value;
                                                    }
                                                    break;
                                                case 1:
                                                    if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                    {
                                                        // Pris is set first and PrisRV is then recomputed
                                                        // from it with the head and the rounding setting.
                                                        // The margin below is derived from the new PrisRV,
                                                        // so reversing these steps would measure the old
                                                        // price.
                                                        _lines_list[_i].Pris = _new_value;

                                                        order_calculate.calc_sales_line_price_RV(_head_list[0], _lines_list[_i], GlobalVar.round_decimals_to);

                                                        // The margin starts at zero, so the zero branch
                                                        // always runs here and the margin is always derived
                                                        // from the prices.
                                                        decimal _avance_pct_new = new decimal(0.00);

                                                        if (_avance_pct_new == new decimal(0.00))
                                                        {
                                                            // cal_avance_from selects the base of the margin,
                                                            // either "cost_price" or "list_price". With any
                                                            // other setting, neither branch runs and the line's
                                                            // avance is stored as 0.
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {

                                                                if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                {
                                                                    // Margin over purchase price in percent. For
                                                                    // example, PrisRV 150 with VareKøbsPris 120 gives
                                                                    // (150 / 120 - 1) * 100 = 25. PrisRV must hold a
                                                                    // value, or .Value throws.
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;


                                                                }
                                                                else
                                                                {
                                                                    // A purchase price of zero or below cannot be
                                                                    // divided by, so a fixed margin of 100 is stored
                                                                    // instead.
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {

                                                                if (_line_list[_i].list_price > new decimal(0.00))
                                                                {
                                                                    // Margin over list price in percent. For example,
                                                                    // PrisRV 80 with list_price 100 gives (80 / 100 - 1)
                                                                    // * 100 = -20.
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;


                                                                }
                                                                else
                                                                {
                                                                    // Same fallback of 100 when the list price is not
                                                                    // positive.
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                        }

                                                        // The derived margin replaces the line's stored
                                                        // avance whichever base was used.
                                                        _lines_list[_i].avance = _avance_pct_new;

                                                    }
                                                    break;
                                                case 2:
                                                    if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                    {
                                                        // Case 2 changes only the purchase price. PrisRV is
                                                        // not recomputed, so the margin measures the
                                                        // existing PrisRV against the new cost. For example,
                                                        // PrisRV 100 with a new cost of 80 gives 25.
                                                        _lines_list[_i].VareKøbsPris = _new_value;


                                                        decimal _avance_pct_new = new decimal(0.00);

                                                        if (_avance_pct_new == new decimal(0.00))
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {

                                                                // This test sees the value just entered, so entering
                                                                // 0 as purchase price always ends in the fallback
                                                                // margin of 100 under the cost-price setting.
                                                                if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                {
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                }
                                                                else
                                                                {
                                                                    // Fallback for a non-positive purchase price, as in
                                                                    // the sale-price case.
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {

                                                                if (_lines_list[_i].list_price > new decimal(0.00))
                                                                {
                                                                    // Under the list-price setting, changing the
                                                                    // purchase price leaves the margin's value as it
                                                                    // was, because neither PrisRV nor list_price moved.
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                }
                                                                else
                                                                {
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                        }

                                                        // Stored even when the setting matched neither base,
                                                        // in which case it is 0.
                                                        _lines_list[_i].avance = _avance_pct_new;

                                                    }
                                                    break;
                                                case 3:
                                                    if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                    {
                                                        // Case 3 changes the list price. Only under the
                                                        // list-price setting does the new value change the
                                                        // margin. Under the cost-price setting, the margin
                                                        // is recomputed from unchanged values.
                                                        _lines_list[_i].list_price = _new_value;


                                                        decimal _avance_pct_new = new decimal(0.00);

                                                        if (_avance_pct_new == new decimal(0.00))
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {

                                                                if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                {
                                                                    // Same purchase-price formula as the other cases,
                                                                    // using the line's current PrisRV.
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                }
                                                                else
                                                                {
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {

                                                                if (_lines_list[_i].list_price > new decimal(0.00))
                                                                {
                                                                    // With the list price just entered, PrisRV 90 and a
                                                                    // new list_price 120 give (90 / 120 - 1) * 100 =
                                                                    // -25.
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                }
                                                                else
                                                                {
                                                                    // Entering 0 as list price under the list-price
                                                                    // setting lands here and stores 100.
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                        }

                                                        // Stores the margin computed for the list-price
                                                        // change.
                                                        _lines_list[_i].avance = _avance_pct_new;

                                                    }
                                                    break;
                                                case 4:
                                                    if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                    {

                                                        // Case 4 takes the entered number as the target
                                                        // margin percent and derives prices from it,
                                                        // reversing the direction of the other cases.
                                                        decimal _avance_pct_new = _new_value;

                                                        // An entered margin of zero does not set prices. It
                                                        // recomputes the margin from the line's current
                                                        // PrisRV, as cases 1 to 3 do.
                                                        if (_avance_pct_new == new decimal(0.00))
                                                        {

                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {

                                                                if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                {
                                                                    // Same formula over purchase price. PrisRV 150 with
                                                                    // cost 100 gives 50.
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                }
                                                                else
                                                                {
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {

                                                                if (_lines_list[_i].list_price > new decimal(0.00))
                                                                {
                                                                    _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                }
                                                                else
                                                                {
                                                                    // Fallback of 100 when the list-price base is not
                                                                    // positive.
                                                                    _avance_pct_new = new decimal(100.00);
                                                                }
                                                            }

                                                        }
                                                        else if (_avance_pct_new != new decimal(0.00))
                                                        {


                                                            // For a non-zero target, both prices start at zero
                                                            // and are filled by CalcNewPriceAvance. That call
                                                            // receives the margin, a zero, the base price, the
                                                            // form's currency rate and label, and takes the
                                                            // margin and both prices by ref.
                                                            decimal _price = new decimal(0.00);
                                                            decimal _price_RV = new decimal(0.00);

                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {

                                                                if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                {
                                                                    // Called only for a positive purchase price.
                                                                    // Otherwise both prices stay zero.
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_pct_new, new decimal(0.00), _lines_list[_i].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _price, ref _price_RV);
                                                                }
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {


                                                                if (_lines_list[_i].list_price > new decimal(0.00))
                                                                {
                                                                    // Called only for a positive list price under the
                                                                    // list-price setting.
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_pct_new, new decimal(0.00), _lines_list[_i].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _price, ref _price_RV);
                                                                }

                                                            }


                                                            // _price stays zero when the base is not positive,
                                                            // when the setting is neither base, or when the call
                                                            // returned zero. The margin is then stored as -100
                                                            // and both prices are written as 0. For example,
                                                            // cost 0 with a target of 30 gives Pris 0, PrisRV 0
                                                            // and avance -100.
                                                            if (_price == new decimal(0.00))
                                                            {
                                                                _avance_pct_new = new decimal(-100.00);
                                                            }

                                                            // Both prices are written unconditionally, so the
                                                            // zero case above clears any price the line had.
                                                            _lines_list[_i].Pris = _price;
                                                            _lines_list[_i].PrisRV = _price_RV;

                                                        }



                                                        // Stores either the recomputed margin, the target as
                                                        // possibly adjusted by CalcNewPriceAvance through
                                                        // ref, or -100.
                                                        _lines_list[_i].avance = _avance_pct_new;

                                                    }
                                                    break;
                                                case 5:
                                                    if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                    {
                                                        // Only the discount percent is set. Discounted
                                                        // amounts follow from calc_sales_lines after the
                                                        // loop.
                                                        _lines_list[_i].RabatPct = _new_value;

                                                    }
                                                    break;


                                            }

                                            // Set after the switch whatever the case did, so an
                                            // order containing only description lines still goes
                                            // on to recalculation and saving.
                                            any_change_yet = true;

                                        }
                                        else if (_item_type != change_item_type.All)
                                        {

                                            // A null or non-numeric Varetype gives 0 and is then
                                            // compared as 0 against the chosen stock type.
                                            int _prod_type = 0;

                                            if (_lines_list[_i].Varetype != null)
                                            {
                                                int.TryParse(_lines_list[_i].Varetype.ToString(), out _prod_type);
                                            }

                                            // Only lines whose Varetype equals the stock type
                                            // chosen in the dialog are edited. When no line
                                            // matches, any_change_yet stays false, so nothing is
                                            // saved or reloaded, yet the success text is still
                                            // shown at the end.
                                            if (_prod_type == (int)_vare_type)
                                            {

                                                // Same six cases as in the All branch, applied only
                                                // to the matching lines.
                                                switch ((int)_change_value_on)
                                                {
                                                    case 0:
                                                        if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                        {
                                                            // Quantity only, as in the All branch. Totals follow
                                                            // from calc_sales_lines.
                                                            _lines_list[_i].Antal = _new_value;
                                                        }
                                                        break;
                                                    case 1:
                                                        if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                        {
                                                            _lines_list[_i].Pris = _new_value;


                                                            // PrisRV is recomputed from the new Pris before the
                                                            // margin is derived, so the margin reflects the
                                                            // entered sale price.
                                                            order_calculate.calc_sales_line_price_RV(_head_list[0], _lines_list[_i], GlobalVar.round_decimals_to);


                                                            // Zero start, so the margin is always derived from
                                                            // the prices in this case.
                                                            decimal _avance_pct_new = new decimal(0.00);

                                                            if (_avance_pct_new == new decimal(0.00))
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {

                                                                    if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                    {
                                                                        // Margin over purchase price. PrisRV 110 with cost
                                                                        // 100 gives 10.
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        // A non-positive purchase price gives the fixed
                                                                        // margin of 100.
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {

                                                                    if (_line_list[_i].list_price > new decimal(0.00))
                                                                    {
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                            }

                                                            // Stored margin. It is 0 when the setting names
                                                            // neither base.
                                                            _lines_list[_i].avance = _avance_pct_new;

                                                        }
                                                        break;
                                                    case 2:
                                                        if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                        {
                                                            // New purchase price for matching lines only. PrisRV
                                                            // is kept.
                                                            _lines_list[_i].VareKøbsPris = _new_value;


                                                            decimal _avance_pct_new = new decimal(0.00);

                                                            if (_avance_pct_new == new decimal(0.00))
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {

                                                                    if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                    {
                                                                        // The existing PrisRV is measured against the new
                                                                        // cost. PrisRV 100 with cost 50 gives 100.
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {

                                                                    if (_lines_list[_i].list_price > new decimal(0.00))
                                                                    {
                                                                        // Under the list-price setting, the margin value
                                                                        // does not change with the purchase price.
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                            }

                                                            // Stores the margin after the purchase-price change.
                                                            _lines_list[_i].avance = _avance_pct_new;

                                                        }
                                                        break;
                                                    case 3:
                                                        if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                        {
                                                            // New list price for matching lines. It affects the
                                                            // margin only under the list-price setting.
                                                            _lines_list[_i].list_price = _new_value;


                                                            decimal _avance_pct_new = new decimal(0.00);

                                                            if (_avance_pct_new == new decimal(0.00))
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {

                                                                    if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                    {
                                                                        // The cost-based margin is recomputed from values
                                                                        // this case left unchanged.
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {

                                                                    if (_lines_list[_i].list_price > new decimal(0.00))
                                                                    {
                                                                        // The new list price is the divisor. PrisRV 60 with
                                                                        // list_price 50 gives 20.
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                            }

                                                            // Stores the margin after the list-price change.
                                                            _lines_list[_i].avance = _avance_pct_new;

                                                        }
                                                        break;
                                                    case 4:
                                                        if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                        {

                                                            // Entered value as target margin for matching lines,
                                                            // with the same zero and non-zero paths as the All
                                                            // branch.
                                                            decimal _avance_pct_new = _new_value;

                                                            if (_avance_pct_new == new decimal(0.00))
                                                            {

                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {

                                                                    if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                    {
                                                                        // A zero target recomputes the margin from the
                                                                        // current prices.
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].VareKøbsPris.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {

                                                                    if (_lines_list[_i].list_price > new decimal(0.00))
                                                                    {
                                                                        _avance_pct_new = (_lines_list[_i].PrisRV.Value / _lines_list[_i].list_price.Value - 1) * 100;

                                                                    }
                                                                    else
                                                                    {
                                                                        _avance_pct_new = new decimal(100.00);
                                                                    }
                                                                }

                                                            }
                                                            else if (_avance_pct_new != new decimal(0.00))
                                                            {


                                                                // Prices start at zero and are filled only when
                                                                // CalcNewPriceAvance runs for a positive base.
                                                                decimal _price = new decimal(0.00);
                                                                decimal _price_RV = new decimal(0.00);

                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {

                                                                    if (_lines_list[_i].VareKøbsPris > new decimal(0.00))
                                                                    {
                                                                        // Purchase price as base under the cost-price
                                                                        // setting.
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_pct_new, new decimal(0.00), _lines_list[_i].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref _price, ref _price_RV);
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {


                                                                    if (_lines_list[_i].list_price > new decimal(0.00))
                                                                    {
                                                                        // List price as base under the list-price setting.
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref _avance_pct_new, new decimal(0.00), _lines_list[_i].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref _price, ref _price_RV);
                                                                    }

                                                                }


                                                                // When no price was produced, the margin becomes
                                                                // -100 and both prices are cleared below.
                                                                if (_price == new decimal(0.00))
                                                                {
                                                                    _avance_pct_new = new decimal(-100.00);
                                                                }

                                                                // Written unconditionally, as in the All branch.
                                                                _lines_list[_i].Pris = _price;
                                                                _lines_list[_i].PrisRV = _price_RV;

                                                            }

                                                            // Stores the resulting margin for the matching line.
                                                            _lines_list[_i].avance = _avance_pct_new;

                                                        }
                                                        break;
                                                    case 5:
                                                        if (_lines_list[_i].LinieType != (int)SalesLineType.Description)
                                                        {
                                                            // Discount percent only, for matching lines.
                                                            _lines_list[_i].RabatPct = _new_value;

                                                        }
                                                        break;


                                                }

                                                // Set once a line matched, even for a description
                                                // line that the case skipped.
                                                any_change_yet = true;

                                            }

                                        }



                                    }



                                    if (any_change_yet)
                                    {


                                        // Grid events are switched off while the bound line table
                                        // is rewritten, saved and rebound, so the grid does not
                                        // raise its events for these changes.
                                        GridEventManager _event_manager = GridLines.EventManager;

                                        if (_event_manager.AllEventsEnabled)
                                        {
                                            // Disabled only when they were on. Further down, they
                                            // are switched back on whenever they are off.
                                            _event_manager.AllEventsEnabled = false;
                                        }

                                        // Each step runs only if the previous one reported
                                        // success. A failed line recalculation skips copying, head
                                        // totals and saving. The grid is then not reloaded and a
                                        // warning is shown instead of the success text.
                                        bool any_changes = true;
                                        if (any_changes)
                                        {
                                            // calc_sales_lines recomputes the edited lines against
                                            // the head list with the rounding setting and reports
                                            // success as a bool. The meaning of the two flags
                                            // passed here is not visible.
                                            any_changes = BookingFuncs.calc_sales_lines(_this_head_list, _lines_list, GlobalVar.round_decimals_to, true, false);
                                        }



                                        if (any_changes)
                                        {
                                            // Copies the edited list back into the line table, so
                                            // its rows carry the values that DoUpdate_WOC then
                                            // writes to the database.
                                            any_changes = list_converter.set_datatable_from_sales_line_list(_lines_list, _ds_lines.Tables[_line_table_name]);
                                        }


                                        if (any_changes)
                                        {
                                            // calc_head_totals writes the head totals into the
                                            // head table through the connection. Its outcome does
                                            // not change any_changes, so saving still follows.
                                            BookingFuncs.calc_head_totals(conn.cn, _this_head_list, _lines_list, _ds_head.Tables[_head_table_name]);
                                        }


                                        if (any_changes)
                                        {

                                            // Head discount percent, defaulting to 0 when
                                            // BundRabatPct is null or does not parse. It is passed
                                            // to every inventory transaction update.
                                            decimal _head_disc_pct = new decimal(0.00);

                                            if (_head_list[0].BundRabatPct != null)
                                            {
                                                decimal.TryParse(_head_list[0].BundRabatPct.ToString(), out _head_disc_pct);

                                            }


                                            // Progress counter for the save loop, counting up
                                            // while _i counts down.
                                            int _proc_value_xx = -1;


                                            // Rows of the line table and entries of _lines_list
                                            // are read with the same index _i. The table and list
                                            // must therefore have the same count and order; a
                                            // table longer than the list throws
                                            // ArgumentOutOfRangeException.
                                            for (int _i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; _i >= 0; --_i)
                                            {

                                                _proc_value_xx += 1;
                                                _runWaitForm.SetLoaderText("Gemmer - [ Behandler Linje " + (_proc_value_xx + 1) + "/" + _ds_lines.Tables[_line_table_name].Rows.Count + "]..");

                                                // Writes row _i of the line table to the database,
                                                // keyed on the "id" column, through the open
                                                // connection.
                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], _i, 1, true, "id", conn.cn);

                                                string _varenr = _lines_list[_i].VareNr;

                                                // Reset for each row, so an id from a previous line
                                                // cannot carry over when this line's
                                                // identification_id is null or does not parse.
                                                _line_identification = 0;

                                                if (_lines_list[_i].identification_id != null)
                                                {
                                                    long.TryParse(_lines_list[_i].identification_id.ToString(), out _line_identification);
                                                }



                                                // Inventory transactions are refreshed only for
                                                // lines with a positive identification id and an
                                                // item number other than the empty string.
                                                if (_line_identification > 0 && _varenr != "")
                                                {
                                                    _dt_inven_transact = new DataTable();
                                                    // Existing transactions for that identification id
                                                    // are loaded into the form field _dt_inven_transact
                                                    // and handed to the update below.
                                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _line_identification);

                                                    int _head_status_id_new = 0;
                                                    // Order status of the head, or 0 when it does not
                                                    // convert.
                                                    int.TryParse(Convert.ToString(_head_list[0].OrdreStatus_id), out _head_status_id_new);

                                                    // Passes the row just saved, its existing
                                                    // transactions, the status, the head discount, the
                                                    // invoice customer, the currency and its rate. Kurs
                                                    // must hold a value, or .Value throws. The
                                                    // identification id is passed by ref.
                                                    InventoryFunctions.inven_transactions_from_order_lines_TA(_ds_lines.Tables[_line_table_name].Rows[_i], _dt_inven_transact, false,
                                                    this_order_processing, null, _head_status_id_new, _head_disc_pct,
                                                    ref _line_identification, _head_list[0].FakKundeNr, _head_list[0].FakKundeNavn, 0, _head_list[0].Valuta, _head_list[0].Kurs.Value, 0, conn.da, conn.cn);


                                                }




                                            }

                                        }


                                        // Switched on whenever they are off, including when they
                                        // were already off before this handler ran.
                                        if (_event_manager.AllEventsEnabled == false)
                                        {
                                            _event_manager.AllEventsEnabled = true;
                                        }

                                        if (!any_changes)
                                        {
                                            // Failure path. The wait form and the dialog are
                                            // disposed here because the return skips the cleanup
                                            // further down. The grid keeps its old binding, and
                                            // the connection is disposed by the using block.
                                            _runWaitForm.CloseWaitForm(200);
                                            _runWaitForm.Dispose();
                                            _change_form.Dispose();
                                            LandaroMessageBox.Show("Linjerne kunne ikke opdateres!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                            return;
                                        }


                                        // The reload replaces the binding source and the dataset
                                        // with new objects, and detaches the grid first so it
                                        // stops reading the old ones.
                                        this._bs_lines = new BindingSource();

                                        this._ds_lines = new DataSet();

                                        this.GridLines.DataSource = null;

                                        // Lines are read again from the database for the head id,
                                        // so the grid shows the stored state rather than the
                                        // in-memory table.
                                        this._dt_lines = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(this._head_list[0].id, conn.da);

                                        if (_head_list[0].id == 0)
                                        {
                                            // A head id of 0 means the order has no stored head,
                                            // so any rows returned are cleared and the grid starts
                                            // empty.
                                            this._dt_lines.Rows.Clear();
                                        }

                                        this._ds_lines.Tables.Add(this._dt_lines);

                                        // AcceptChanges marks every loaded row as Unchanged, so
                                        // only edits made after the reload show up as modified.
                                        this._ds_lines.AcceptChanges();

                                        this._bs_lines.DataSource = this._ds_lines;

                                        // The table returned by the lines query must be named
                                        // _line_table_name, or this DataMember does not resolve.
                                        this._bs_lines.DataMember = _line_table_name;

                                        this.GridLines.SetDataBinding(this._bs_lines, "");




                                        // Looks for the previously active line by comparing
                                        // LinieNr as text. Every row checked must have a non-null
                                        // LinieNr, or ToString throws. With _activate_this_row at
                                        // 0, only a row numbered 0 matches.
                                        UltraGridRow _row_activate = this.GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                                        if (_row_activate != null)
                                        {

                                            // A matching row hidden by a filter is left alone, and
                                            // no row is activated.
                                            if (!_row_activate.IsFilteredOut)
                                            {


                                                _row_activate.Activate();
                                                this.GridLines.ActiveRow.Selected = true;
                                                // Activating and selecting come first because
                                                // ScrollRowToMiddle and the cell selection below
                                                // work on GridLines.ActiveRow.
                                                ScrollRowToMiddle(this.GridLines.ActiveRow);


                                                // The cell to edit is LeveringsDato when
                                                // linedate_field_tab is set, otherwise LinieType
                                                // when linetype_field_tab is set, otherwise VareNr.
                                                // In each case, edit mode is entered on it.
                                                if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                                {
                                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;

                                                    this.GridLines.PerformAction(UltraGridAction.EnterEditMode);

                                                }
                                                else if (Landaro.Parameters.sales_settings.linetype_field_tab)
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
                                        else if (this.GridLines.Rows.Count > 0)
                                        {

                                            // When the previous line is not found, the last row is
                                            // activated instead. The same cell is chosen by the
                                            // same settings, but edit mode is not entered.
                                            this.GridLines.Rows[GridLines.Rows.Count - 1].Activate();

                                            if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                            {
                                                this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;

                                            }
                                            else if (Landaro.Parameters.sales_settings.linetype_field_tab)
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


                                    // Reached after a successful save and also when no line
                                    // matched the filter. It is not reached on the failure path,
                                    // which returns earlier.
                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    _runWaitForm.CloseWaitForm(200);

                                    _runWaitForm.Dispose();


                                }




                            }


                        }

                        // Disposes the dialog after a cancel, after a No to the confirmation, and
                        // after a completed change.
                        _change_form.Dispose();

                    }


                }

            }

        }

    }
}
