/*
 * Sets a value chosen in a prompt on many sales order lines at once and carries the change through
 * to the stored lines, their stock transactions and the line grid. The data moves from the bound
 * head and line tables into entity lists, is edited there and recalculated, and is then written
 * back into the line table, whose rows are saved one by one. Saving and stock posting happen
 * between SqlTracking.StartTrackingOpen and either a commit or a rollback. After a commit for a
 * quantity change, the stock balance of each posted item number is rebuilt. The action shares
 * state with the rest of the form: _ds_head and _ds_lines with their table names, _head_list, the
 * currency rate and label, the wait form, _dt_inven_transact and GridLines, which is finally
 * rebound to lines read again from the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.DAL;
using Landaro.Utilities;
using Landaro.Utilities.Loader;
using Landaro.Parameters;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Applies one value chosen in a prompt to a single field on every non-zero line type order
        /// line, then recalculates lines and head totals, saves each line row, writes or updates
        /// one stock transaction per line whose item number matches exactly one product, and
        /// rebinds the line grid. Nothing happens unless a sales order or sale license flag is set
        /// and the lines list is not empty.
        /// </summary>
        private void change_value_on_field_Click(object sender, EventArgs e)
        {
            // Blocked for the first-line/fixed-price invoice mode, because changing individual
            // lines has no meaning when only one line is invoiced.
            if (rbNotDetailInvoice.Checked)
            {
                // In this mode the click only shows the warning; no entity lists are built, no
                // prompt opens and nothing in the grid or the database is changed.
                LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", "Advarsel!",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (!rbNotDetailInvoice.Checked)
            {
                // Remembers the active line number so the same line can be reactivated after the
                // grid is rebound; it stays 0 if there is no active row or the value does not
                // parse.
                int _activate_this_row = 0;
                // Becomes true only when the edit loop reaches a line with a non-zero line type
                // that also passes the item type filter, if a filter is chosen. While it stays
                // false, the recalculation, saving, stock posting, commit and grid rebind are all
                // skipped, and the wait form still shows its success text before closing.
                bool changed_one_row = false;
                // With neither the sales order flow license nor the sale license, the click ends
                // without a message in detail invoice mode, and no lists are read.
                if (LicenseUtils.SalesOrderflow == true || LicenseUtils.Sale == true)
                {
                    // Both the active row and its LinieNr cell value are checked before ToString
                    // is called, so a grid with no active row or an empty line number cell leaves
                    // the remembered number at 0 instead of throwing.
                    if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                    {
                        // The line number is captured before any table is changed, because the
                        // grid is later given a new data source and the old row object no longer
                        // belongs to it. For example, LinieNr 7 is stored as 7 and later matched
                        // against the text "7".
                        int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                    }

                    // Holds the one value from the prompt that is written to the chosen field on
                    // every selected line. It is reset to 0 and parsed again after the prompt
                    // closes with OK, so this starting value is never applied.
                    decimal temp_value_on_line = 0.00M;
                    // Both selections are replaced from the prompt's combos before any line is
                    // touched, so these starting values do not decide what is changed.
                    change_item_type change_item_type = change_item_type.FieldOnItemCard;
                    change_value_on_this_field change_value_on_this_field = change_value_on_this_field.FieldOnAmount;

                    // Lists are built from the bound tables so that all edits happen on entity
                    // objects and are written back to the table in one step after the loop.
                    List<Landaro.Utilities.Enities.sales_head_class.sales_head_data>
                        _worksheet_head_list = null;
                    // The head list used for the line and head total calculations comes from the
                    // bound head table rather than from _head_list. The field _head_list[0] is
                    // used separately for the PrisRV calculation, for the currency, rate, bottom
                    // discount and customer on postings, and for the head id used when lines are
                    // reloaded.
                    _worksheet_head_list =
                        Landaro.Utilities.list_converter.make_sales_head_data_list_from_table(
                            _ds_head.Tables[_head_table_name]);
                    List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> _worksheet_line_list =
                        null;

                    // The edit loop changes only these entities. The bound table keeps its old
                    // values until set_datatable_from_sales_line_list copies the entities back
                    // after the recalculation, so a failure before that point leaves the table as
                    // it was.
                    _worksheet_line_list =
                        Landaro.Utilities.list_converter.make_sales_line_data_list_from_table(
                            _ds_lines.Tables[_line_table_name]);
                    // With no lines there is nothing to change, so the prompt is never shown.
                    if (_worksheet_line_list.Count > 0)
                    {
                        // The prompt is created only when there is at least one line. Its item
                        // type combo, field combo and value box are read below only after it
                        // returns OK.
                        Landaro.Functions.prompt.change_to_value_on_lines change_to_value_on_lines =
                            new Landaro.Functions.prompt.change_to_value_on_lines(1);

                        // Closing the prompt with any result other than OK skips straight to its
                        // disposal, so no connection is opened, no confirmation is asked and no
                        // line is changed.
                        if (change_to_value_on_lines.ShowDialog() == DialogResult.OK)
                        {
                            // One connection is used for saving lines, looking up products and
                            // identification ids, reading existing stock transactions and
                            // rebuilding stock balances, and it is disposed when the action ends.
                            using (db_conn _db_conn__temp = new db_conn(this.Name))
                            {
                                //Hente vare felt som ændringer skal købes
                                change_item_type = change_item_type.FieldOnItemCard;
                                // Holds the item type index parsed from the combo and is used
                                // twice. It is cast directly to the filter mode, and it is mapped
                                // through the switch to the stock item type that the filtered
                                // branch compares with each line's Varetype.
                                int len_temp = 0;
                                // The item type combo value is cast straight to change_item_type;
                                // a value that does not parse gives 0.
                                int.TryParse(change_to_value_on_lines.cb_item_type.Value.ToString(), out len_temp);
                                // The cast accepts any integer without a range check. Whether the
                                // edit loop filters by item type depends only on whether the cast
                                // result equals FieldOnItemCard.
                                change_item_type = (change_item_type) len_temp;

                                Landaro.Utilities.LagerVareTyper lager_variable_temp = Landaro.Utilities.LagerVareTyper.VareUdenLager;
                                lager_variable_temp = LagerVareTyper.VareUdenLager;
                                // Maps the combo index to the stock item type that lines must have
                                // when filtering by type; 0 and 1 and any unknown index all map to
                                // VareUdenLager.
                                switch (len_temp)
                                {
                                    // The mapped stock type matters only in the filtered branch of
                                    // the edit loop, where it is compared as an integer with each
                                    // line's parsed Varetype. When no filter is chosen, the result
                                    // of this switch is not used.
                                    case 0: //Valgt standard vare
                                        lager_variable_temp = Landaro.Utilities.LagerVareTyper.VareUdenLager;
                                        break;
                                    case 1: //Valgt standard vare
                                        lager_variable_temp = Landaro.Utilities.LagerVareTyper.VareUdenLager;
                                        break;
                                    // Indexes 2, 3 and 4 each select their own stock type. For
                                    // example, with the type filter active, index 3 makes the loop
                                    // change only lines whose Varetype equals
                                    // (int)LagerVareTyper.Kontering.
                                    case 2: //Valgt tjenesteydelse vare
                                        lager_variable_temp = Landaro.Utilities.LagerVareTyper.Tjenesteydelse;
                                        break;
                                    case 3: //Valgt Ukendt vare
                                        lager_variable_temp = Landaro.Utilities.LagerVareTyper.Kontering;
                                        break;
                                    case 4: //Valgt Arkaudstyr vare
                                        lager_variable_temp = Landaro.Utilities.LagerVareTyper.Gaveartikel;
                                        break;
                                    default:
                                        lager_variable_temp = Landaro.Utilities.LagerVareTyper.VareUdenLager;
                                        break;
                                }

                                //Hente felt som ændringer skal udføres på
                                change_value_on_this_field = change_value_on_this_field.FieldOnAmount;
                                // Without a selected field, or if it does not parse, the index
                                // stays 0 and the change goes to the quantity field.
                                int len_make_changes_on_this_field = 0;
                                if (change_to_value_on_lines.cb_make_changes_on_this_field.Value != null)
                                {
                                    // The field index is read from the text of the combo value, so
                                    // a value of 3 becomes index 3, which the switch below turns
                                    // into FieldOnListPrice.
                                    int.TryParse(change_to_value_on_lines.cb_make_changes_on_this_field.Value.ToString(), out len_make_changes_on_this_field);
                                }

                                // The order of these cases must match the order of entries in the
                                // field combo of the prompt; index 0 is quantity, 5 is discount
                                // percent.
                                switch (len_make_changes_on_this_field)
                                {
                                    case 0: //rediger felt = 'Antal'
                                        change_value_on_this_field = change_value_on_this_field.FieldOnAmount;
                                        break;
                                    // Index 1 stores the value as Pris and then derives PrisRV and
                                    // the margin. Indexes 2 and 3 store a cost or list price and
                                    // only recompute the margin.
                                    case 1:  //rediger felt = 'Salgspris'
                                        change_value_on_this_field = change_value_on_this_field.FieldOnSalesPrice;
                                        break;
                                    case 2:  //rediger felt = 'Kostpris'
                                        change_value_on_this_field = change_value_on_this_field.FieldOnCostPrice;
                                        break;
                                    case 3:  //rediger felt = 'List pris'
                                        change_value_on_this_field = change_value_on_this_field.FieldOnListPrice;
                                        break;
                                    // Index 4 is the only choice whose value is not stored into a
                                    // field of the same meaning. In the edit loop it is treated as
                                    // a requested margin: a non-zero value produces new prices,
                                    // and 0 asks only for the current margin to be recomputed.
                                    case 4:  //rediger felt = 'Avance %'
                                        change_value_on_this_field = change_value_on_this_field.FieldOnAvancePct;
                                        break;
                                    case 5:  //rediger felt = 'Rabat %'
                                        change_value_on_this_field = change_value_on_this_field.FieldOnRabatPct;
                                        break;
                                    // Any index below 0 or above 5 falls back to quantity, so an
                                    // unrecognised choice overwrites Antal on the selected lines
                                    // with the entered value.
                                    default:
                                        change_value_on_this_field = change_value_on_this_field.FieldOnAmount;
                                        break;
                                }

                                //Value_to_field_
                                temp_value_on_line = 0.00M;
                                // If the value does not parse, the value applied is 0, so for
                                // example every quantity becomes 0.
                                if (change_to_value_on_lines.tb_to_this_value != null)
                                {
                                    // decimal.TryParse without a format provider follows the
                                    // current culture, so the decimal separator the user must type
                                    // depends on the culture settings of the machine.
                                    decimal.TryParse(change_to_value_on_lines.tb_to_this_value.Value.ToString(),
                                        out temp_value_on_line);
                                }

                                // Line changes are written to the database and to stock
                                // transactions right away, so the user must confirm before
                                // anything is touched.
                                if (
                                    LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                        "Information!", MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)
                                {
                                    // The wait form is stored in the form field _runWaitForm. It
                                    // is shown before the edit loop, stays open through
                                    // recalculation, saving, stock balance rebuild and grid
                                    // rebind, and is closed and disposed at the end of this block.
                                    _runWaitForm = new WaitFormSmall();
                                    // Set to true only on the rollback path. It selects between
                                    // the success text and the warning message shown after the
                                    // wait form closes.
                                    bool update_failed = false;
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Retter linjer... [ Salgsmodul ]..", 50);

                                    // Holds the identification id of the line currently being
                                    // saved in the second loop. The same value is written into a
                                    // row that had none, set on the stock transaction, and used to
                                    // look up an earlier transaction.
                                    long identification_id = 0;
                                    // Starts at -1 so the first processed line reads as 1: the
                                    // counter is increased to 0 and the text adds 1.
                                    int line_count_temp = -1;

                                    // Walks the lines from last to first; line_count_temp counts
                                    // only the lines actually processed for the progress text, so
                                    // it can end below the list count.
                                    for (int i = _worksheet_line_list.Count - 1; i >= 0; i--)
                                    {
                                        // Line type 0 is skipped in every branch; only lines with
                                        // another line type are ever changed.
                                        if (_worksheet_line_list[i].LinieType != 0)
                                        {
                                            line_count_temp = line_count_temp + 1;
                                            // The denominator is the full list count, including
                                            // lines of type 0. With 10 lines of which 2 have type
                                            // 0, the last text shows 8/10.
                                            _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (line_count_temp + 1) + "/" + _worksheet_line_list.Count + "]..");

                                            // FieldOnItemCard means no type filter: every line is
                                            // changed. Otherwise only lines whose Varetype equals
                                            // the mapped stock item type are changed.
                                            if (change_item_type == change_item_type.FieldOnItemCard)
                                            {
                                                //Tjek på produkt type
                                                int vareType_That_will_be_Checked = 0;
                                                if (_worksheet_line_list[i].Varetype != null)
                                                {
                                                    int.TryParse(_worksheet_line_list[i].Varetype.ToString(),
                                                        out vareType_That_will_be_Checked);
                                                }

                                                // Each case writes the entered value into one entity
                                                // field. The price-related cases then recompute
                                                // avance from PrisRV and the base chosen by
                                                // sales_settings.cal_avance_from, so the stored
                                                // margin follows the changed price.
                                                switch (change_value_on_this_field)
                                                {
                                                    case change_value_on_this_field.FieldOnAmount:
                                                        if (_worksheet_line_list[i].LinieType != 0)
                                                        {
                                                            // Only Antal is set here. Line totals, VAT and other
                                                            // amounts that follow from it are left to
                                                            // calc_sales_lines after the loop, so no amount is
                                                            // recomputed inside this switch for a quantity
                                                            // change.
                                                            _worksheet_line_list[i].Antal = temp_value_on_line;
                                                        }

                                                        break;
                                                    case change_value_on_this_field.FieldOnSalesPrice:
                                                        if (_worksheet_line_list[i].LinieType != 0)
                                                        {
                                                            // Sales price is set first and then PrisRV is
                                                            // recalculated from the head, so the margin below is
                                                            // based on the new price after rounding.
                                                            _worksheet_line_list[i].Pris = temp_value_on_line;
                                                            // PrisRV is derived from the new Pris using the
                                                            // first head in _head_list and the decimals in
                                                            // GlobalVar.round_decimals_to. The margin below
                                                            // divides this PrisRV, not Pris, by the base price.
                                                            Landaro.Utilities.order_calculate
                                                                .calc_sales_line_price_RV(
                                                                    _head_list[0],
                                                                    _worksheet_line_list[i],
                                                                    Landaro.Utilities.GlobalVar
                                                                        .round_decimals_to);
                                                            // line_avance always starts at 0 here, so the margin
                                                            // is always recalculated from PrisRV against cost
                                                            // price or list price, depending on the setting.
                                                            decimal line_avance = 0.00m;
                                                            if (line_avance == 0.00m)
                                                            {
                                                                // The setting is matched as an exact, case-sensitive
                                                                // string, so only the texts "cost_price" and
                                                                // "list_price" select a base price.
                                                                if (Landaro.Parameters.sales_settings
                                                                        .cal_avance_from ==
                                                                    "cost_price")
                                                                {
                                                                    // VareKøbsPris is nullable. A null cost price makes
                                                                    // the comparison with 0.00m false, so it takes the
                                                                    // 100 percent branch, and .Value is read only on a
                                                                    // positive price.
                                                                    if (_worksheet_line_list[i].VareKøbsPris >
                                                                        0.00m)
                                                                    {
                                                                        // Margin in percent of the base price: with PrisRV
                                                                        // 150 and cost price 100 it is (150/100 - 1) * 100 =
                                                                        // 50.
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .VareKøbsPris.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // With no positive cost price, division is avoided
                                                                        // and the margin is reported as 100 percent.
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                                else if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                         "list_price")
                                                                {
                                                                    // Same formula against list price: PrisRV 90 and
                                                                    // list price 100 gives -10.
                                                                    if (_worksheet_line_list[i].list_price > 0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .list_price.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // A list price that is null, 0 or negative gives 100
                                                                        // here, the same fallback as for a missing cost
                                                                        // price.
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                            }

                                                            // If cal_avance_from is neither "cost_price" nor
                                                            // "list_price", the margin is stored as 0.
                                                            _worksheet_line_list[i].avance = line_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field.FieldOnCostPrice:
                                                        if (_worksheet_line_list[i].LinieType != 0)
                                                        {
                                                            // Only cost price changes; Pris and PrisRV are kept,
                                                            // so margin is recomputed against the new cost, e.g.
                                                            // PrisRV 120 with new cost 80 gives 50.
                                                            _worksheet_line_list[i].VareKøbsPris =
                                                                temp_value_on_line;
                                                            decimal line_avance = 0.00m;
                                                            if (line_avance == 0.00m)
                                                            {
                                                                if (Landaro.Parameters.sales_settings
                                                                        .cal_avance_from ==
                                                                    "cost_price")
                                                                {
                                                                    // Here the divisor is the value just entered.
                                                                    // Entering 60 on a line with PrisRV 90 gives (90/60
                                                                    // - 1) * 100 = 50, and entering 0 gives 100.
                                                                    if (_worksheet_line_list[i].VareKøbsPris >
                                                                        0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .VareKøbsPris.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                                else if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                         "list_price")
                                                                {
                                                                    // With base "list_price", the new cost price has no
                                                                    // effect on the margin: PrisRV 120 and list price
                                                                    // 100 still give 20.
                                                                    if (_worksheet_line_list[i].list_price >
                                                                        0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .list_price.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                            }

                                                            _worksheet_line_list[i].avance = line_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field.FieldOnListPrice:
                                                        if (_worksheet_line_list[i].LinieType != 0)
                                                        {
                                                            // Only list price changes; sales prices are kept and
                                                            // the margin is recomputed from the current PrisRV.
                                                            _worksheet_line_list[i].list_price = temp_value_on_line;
                                                            decimal line_avance = 0.00m;
                                                            if (line_avance == 0.00m)
                                                            {
                                                                if (Landaro.Parameters.sales_settings
                                                                        .cal_avance_from ==
                                                                    "cost_price")
                                                                {
                                                                    // With base "cost_price", a new list price cannot
                                                                    // change the margin, because neither PrisRV nor
                                                                    // VareKøbsPris was touched; the margin is still
                                                                    // recomputed and stored again.
                                                                    if (_worksheet_line_list[i].VareKøbsPris >
                                                                        0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .VareKøbsPris.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                                else if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                         "list_price")
                                                                {
                                                                    // With base "list_price", the entered value becomes
                                                                    // the divisor. PrisRV 80 with a new list price of
                                                                    // 100 gives (80/100 - 1) * 100 = -20, and an entered
                                                                    // 0 gives 100.
                                                                    if (_worksheet_line_list[i].list_price >
                                                                        0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .list_price.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                            }

                                                            _worksheet_line_list[i].avance = line_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field.FieldOnAvancePct:
                                                        if (_worksheet_line_list[i].LinieType != 0)
                                                        {
                                                            // A requested margin of 0 means keep prices and just
                                                            // recompute the current margin; any other value sets
                                                            // a new price from the base.
                                                            decimal line_avance = temp_value_on_line;
                                                            if (line_avance == 0.00m)
                                                            {
                                                                if (Landaro.Parameters.sales_settings
                                                                        .cal_avance_from ==
                                                                    "cost_price")
                                                                {
                                                                    // For a requested margin of 0, the stored avance can
                                                                    // still be non-zero, because it is replaced by the
                                                                    // margin of the present prices: PrisRV 110 and cost
                                                                    // price 100 give 10.
                                                                    if (_worksheet_line_list[i].VareKøbsPris >
                                                                        0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .VareKøbsPris.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                                else if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                         "list_price")
                                                                {
                                                                    if (_worksheet_line_list[i].list_price >
                                                                        0.00m)
                                                                    {
                                                                        line_avance =
                                                                            ((_worksheet_line_list[i]
                                                                                  .PrisRV.Value /
                                                                              _worksheet_line_list[i]
                                                                                  .list_price.Value) -
                                                                             1) *
                                                                            100;
                                                                    }
                                                                    else
                                                                    {
                                                                        line_avance = 100.00M;
                                                                    }
                                                                }
                                                            }
                                                            else if (line_avance != 0.00m)
                                                            {
                                                                // Both results stay 0 when the base price is not
                                                                // positive or the setting is unknown, which leads to
                                                                // the -100 margin below.
                                                                decimal
                                                                    _preisRV_new_based_on_avance_from_costPrice =
                                                                    0.00m;
                                                                decimal _pris_new_based_on_avance_from_costPrice =
                                                                    0.00m;
                                                                if (Landaro.Parameters.sales_settings
                                                                        .cal_avance_from ==
                                                                    "cost_price")
                                                                {
                                                                    // CalcNewPriceAvance runs only with a positive base
                                                                    // price. It receives 0.00m as its second argument
                                                                    // together with the base price, and the values it
                                                                    // leaves in the two ref price variables are written
                                                                    // to Pris and PrisRV below.
                                                                    if (_worksheet_line_list[i].VareKøbsPris >
                                                                        0.00m)
                                                                    {
                                                                        // The requested margin is passed by ref and may be
                                                                        // adjusted, together with the new price and PrisRV,
                                                                        // using the order currency rate and label.
                                                                        Landaro.Functions.GlobalFunctionsFunc
                                                                            .CalcNewPriceAvance(
                                                                                ref line_avance, 0.00m,
                                                                                _worksheet_line_list[i]
                                                                                    .VareKøbsPris.Value,
                                                                                _valuta_kurs_decimal,
                                                                                _valuta_label,
                                                                                ref _pris_new_based_on_avance_from_costPrice,
                                                                                ref _preisRV_new_based_on_avance_from_costPrice);
                                                                    }
                                                                }
                                                                else if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                         "list_price")
                                                                {
                                                                    // The list price path passes list_price where the
                                                                    // cost price path passes VareKøbsPris; every other
                                                                    // argument of the call is the same.
                                                                    if (_worksheet_line_list[i].list_price >
                                                                        0.00m)
                                                                    {
                                                                        Landaro.Functions.GlobalFunctionsFunc
                                                                            .CalcNewPriceAvance(
                                                                                ref line_avance, 0.00m,
                                                                                _worksheet_line_list[i]
                                                                                    .list_price.Value,
                                                                                _valuta_kurs_decimal,
                                                                                _valuta_label,
                                                                                ref _pris_new_based_on_avance_from_costPrice,
                                                                                ref _preisRV_new_based_on_avance_from_costPrice);
                                                                    }
                                                                }

                                                                // A zero new price means no price could be computed;
                                                                // the margin is stored as -100 and Pris and PrisRV
                                                                // are set to 0.
                                                                if (_pris_new_based_on_avance_from_costPrice ==
                                                                    0.00m)
                                                                {
                                                                    line_avance = -100.00m;
                                                                }

                                                                // Pris and PrisRV are overwritten here even when the
                                                                // calculation failed, so such lines end at a price
                                                                // of 0.
                                                                _worksheet_line_list[i].Pris =
                                                                    _pris_new_based_on_avance_from_costPrice;
                                                                _worksheet_line_list[i].PrisRV =
                                                                    _preisRV_new_based_on_avance_from_costPrice;
                                                            }

                                                            // avance ends as one of three values: the margin
                                                            // left in line_avance by CalcNewPriceAvance, or -100
                                                            // when no price was produced. When 0 was requested,
                                                            // it is instead the margin of the present prices, or
                                                            // 0 with an unknown setting.
                                                            _worksheet_line_list[i].avance = line_avance;
                                                        }

                                                        break;
                                                    case change_value_on_this_field.FieldOnRabatPct:
                                                        if (_worksheet_line_list[i].LinieType != 0)
                                                        {
                                                            // Only the percentage is set; the line amounts
                                                            // follow from the calculation of lines after the
                                                            // loop.
                                                            _worksheet_line_list[i].RabatPct = temp_value_on_line;
                                                        }

                                                        break;
                                                }

                                                // Marks that at least one line was visited, even if
                                                // the value applied equals the old one, so the save
                                                // and posting below still run.
                                                changed_one_row = true;
                                            }
                                            else if (change_item_type != change_item_type.FieldOnItemCard)
                                            {
                                                //Tjek på produkt type
                                                int varetype_That_will_be_Checked = 0;
                                                // Varetype is read through its text, so a missing or
                                                // non-numeric value becomes 0 and is compared as
                                                // type 0.
                                                if (_worksheet_line_list[i].Varetype != null)
                                                {
                                                    int.TryParse(_worksheet_line_list[i].Varetype.ToString(),
                                                        out varetype_That_will_be_Checked);
                                                }

                                                //Find den specielle vare type der skal ændres
                                                if (varetype_That_will_be_Checked ==
                                                    (int) lager_variable_temp)
                                                {
                                                    // A matching line follows the same per-field rules
                                                    // as the unfiltered switch above. A line whose type
                                                    // does not match keeps all its values and does not
                                                    // set changed_one_row, so if no line matches,
                                                    // nothing is recalculated, saved or rebound.
                                                    switch (change_value_on_this_field)
                                                    {
                                                        case change_value_on_this_field.FieldOnAmount:
                                                            if (_worksheet_line_list[i].LinieType != 0)
                                                            {
                                                                _worksheet_line_list[i].Antal =
                                                                    temp_value_on_line;
                                                            }

                                                            break;
                                                        case change_value_on_this_field.FieldOnSalesPrice:
                                                            if (_worksheet_line_list[i].LinieType != 0)
                                                            {
                                                                _worksheet_line_list[i].Pris =
                                                                    temp_value_on_line;
                                                                // As in the unfiltered branch, PrisRV is
                                                                // recalculated before the margin. The margin formula
                                                                // divides PrisRV by the base price and would
                                                                // otherwise use the PrisRV of the old price.
                                                                Landaro.Utilities.order_calculate
                                                                    .calc_sales_line_price_RV(
                                                                        _head_list[0],
                                                                        _worksheet_line_list[i],
                                                                        Landaro.Utilities.GlobalVar
                                                                            .round_decimals_to);
                                                                decimal line_avance = 0.00m;
                                                                if (line_avance == 0.00m)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                        "cost_price")
                                                                    {
                                                                        if (_worksheet_line_list[i]
                                                                                .VareKøbsPris > 0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .VareKøbsPris.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // A cost price that is null, 0 or negative gives 100
                                                                            // here even when PrisRV is also 0.
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings
                                                                                .cal_avance_from ==
                                                                             "list_price")
                                                                    {
                                                                        if (_worksheet_line_list[i].list_price > 0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .list_price.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                }

                                                                _worksheet_line_list[i].avance = line_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field.FieldOnCostPrice:
                                                            if (_worksheet_line_list[i].LinieType != 0)
                                                            {
                                                                // Entering cost price 50 on a matching line with
                                                                // PrisRV 75 under base "cost_price" gives (75/50 -
                                                                // 1) * 100 = 50.
                                                                _worksheet_line_list[i].VareKøbsPris =
                                                                    temp_value_on_line;
                                                                decimal line_avance = 0.00m;
                                                                if (line_avance == 0.00m)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                        "cost_price")
                                                                    {
                                                                        if (_worksheet_line_list[i]
                                                                                .VareKøbsPris > 0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .VareKøbsPris.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings
                                                                                .cal_avance_from ==
                                                                             "list_price")
                                                                    {
                                                                        if (_worksheet_line_list[i].list_price >
                                                                            0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .list_price.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                }

                                                                _worksheet_line_list[i].avance = line_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field.FieldOnListPrice:
                                                            if (_worksheet_line_list[i].LinieType != 0)
                                                            {
                                                                // Under base "list_price", entering 200 on a line
                                                                // with PrisRV 150 gives (150/200 - 1) * 100 = -25.
                                                                // Under base "cost_price", this value leaves the
                                                                // margin unchanged.
                                                                _worksheet_line_list[i].list_price =
                                                                    temp_value_on_line;
                                                                decimal line_avance = 0.00m;
                                                                if (line_avance == 0.00m)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                        "cost_price")
                                                                    {
                                                                        if (_worksheet_line_list[i]
                                                                                .VareKøbsPris > 0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .VareKøbsPris.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings
                                                                                .cal_avance_from ==
                                                                             "list_price")
                                                                    {
                                                                        if (_worksheet_line_list[i].list_price >
                                                                            0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .list_price.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                }

                                                                _worksheet_line_list[i].avance = line_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field.FieldOnAvancePct:
                                                            if (_worksheet_line_list[i].LinieType != 0)
                                                            {
                                                                decimal line_avance = temp_value_on_line;
                                                                // A requested margin of 0 leaves Pris and PrisRV on
                                                                // matching lines as they are; only avance is
                                                                // replaced by the margin of the present prices.
                                                                if (line_avance == 0.00m)
                                                                {
                                                                    if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                        "cost_price")
                                                                    {
                                                                        if (_worksheet_line_list[i]
                                                                                .VareKøbsPris > 0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .VareKøbsPris.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings
                                                                                .cal_avance_from ==
                                                                             "list_price")
                                                                    {
                                                                        if (_worksheet_line_list[i].list_price >
                                                                            0.00m)
                                                                        {
                                                                            line_avance =
                                                                                ((_worksheet_line_list[i]
                                                                                      .PrisRV.Value /
                                                                                  _worksheet_line_list[i]
                                                                                      .list_price.Value) -
                                                                                 1) *
                                                                                100;
                                                                        }
                                                                        else
                                                                        {
                                                                            line_avance = 100.00M;
                                                                        }
                                                                    }
                                                                }
                                                                else if (line_avance != 0.00m)
                                                                {
                                                                    decimal
                                                                        _preisRV_new_based_on_avance_from_costPrice =
                                                                        0.00m;
                                                                    decimal
                                                                        _pris_new_based_on_avance_from_costPrice =
                                                                            0.00m;
                                                                    if (Landaro.Parameters.sales_settings
                                                                            .cal_avance_from ==
                                                                        "cost_price")
                                                                    {
                                                                        if (_worksheet_line_list[i]
                                                                                .VareKøbsPris > 0.00m)
                                                                        {
                                                                            // With a requested margin of 25 and a cost price of
                                                                            // 80, the function gets 25 by ref and 80 as base.
                                                                            // Whatever it leaves in the two price variables
                                                                            // becomes the line's Pris and PrisRV.
                                                                            Landaro.Functions.GlobalFunctionsFunc
                                                                                .CalcNewPriceAvance(
                                                                                    ref line_avance,
                                                                                    0.00m,
                                                                                    _worksheet_line_list[i]
                                                                                        .VareKøbsPris.Value,
                                                                                    _valuta_kurs_decimal,
                                                                                    _valuta_label,
                                                                                    ref _pris_new_based_on_avance_from_costPrice,
                                                                                    ref _preisRV_new_based_on_avance_from_costPrice);
                                                                        }
                                                                    }
                                                                    else if (Landaro.Parameters.sales_settings
                                                                                .cal_avance_from ==
                                                                             "list_price")
                                                                    {
                                                                        if (_worksheet_line_list[i].list_price >
                                                                            0.00m)
                                                                        {
                                                                            Landaro.Functions.GlobalFunctionsFunc
                                                                                .CalcNewPriceAvance(
                                                                                    ref line_avance,
                                                                                    0.00m,
                                                                                    _worksheet_line_list[i]
                                                                                        .list_price.Value,
                                                                                    _valuta_kurs_decimal,
                                                                                    _valuta_label,
                                                                                    ref _pris_new_based_on_avance_from_costPrice,
                                                                                    ref _preisRV_new_based_on_avance_from_costPrice);
                                                                        }
                                                                    }

                                                                    // A matching line with list price 0 under base
                                                                    // "list_price" and a requested margin of 30 never
                                                                    // reaches the function, so it ends with Pris 0,
                                                                    // PrisRV 0 and avance -100.
                                                                    if (_pris_new_based_on_avance_from_costPrice ==
                                                                        0.00m)
                                                                    {
                                                                        line_avance = -100.00m;
                                                                    }

                                                                    _worksheet_line_list[i].Pris =
                                                                        _pris_new_based_on_avance_from_costPrice;
                                                                    _worksheet_line_list[i].PrisRV =
                                                                        _preisRV_new_based_on_avance_from_costPrice;
                                                                }

                                                                _worksheet_line_list[i].avance = line_avance;
                                                            }

                                                            break;
                                                        case change_value_on_this_field.FieldOnRabatPct:
                                                            if (_worksheet_line_list[i].LinieType != 0)
                                                            {
                                                                // The discount percent is stored as entered, so a
                                                                // value of 10 sets RabatPct 10. The discounted
                                                                // amounts come from calc_sales_lines after the loop.
                                                                _worksheet_line_list[i].RabatPct =
                                                                    temp_value_on_line;
                                                            }

                                                            break;
                                                    }

                                                    changed_one_row = true;
                                                }
                                            }
                                        }
                                    }

                                    //Ingen ide i at opdatere hvis der ikke er ændinger, det giver kun fejl.
                                    if (changed_one_row == true)
                                    {
                                        // The event manager is held in a local so the same object
                                        // can be switched on again after the rebind. That later
                                        // step turns events on whenever they are off at that
                                        // point.
                                        GridEventManager _dgv_disable_events = this.GridLines.EventManager;

                                        // Disable all events for the grid
                                        if (_dgv_disable_events.AllEventsEnabled == true)
                                        {
                                            // Grid events are turned off while the table is
                                            // rewritten and rebound, so cell and row handlers do
                                            // not fire for every changed value.
                                            _dgv_disable_events.AllEventsEnabled = false;
                                        }

                                        // Do updates
                                        bool transaction_is_ok = true;

                                        //Hvis float skulle se mærkelig ud efter opdatering af datatabel
                                        if (transaction_is_ok == true)
                                        {
                                            // Recalculates line amounts after the raw field
                                            // changes; a failure stops the write to the table and
                                            // everything after it.
                                            transaction_is_ok = Landaro.Functions.BookingFuncs.calc_sales_lines(
                                                _worksheet_head_list,
                                                _worksheet_line_list,
                                                Landaro.Utilities.GlobalVar.round_decimals_to, true,
                                                false);
                                        }

                                        //Opdatere datasource sales_lines
                                        if (transaction_is_ok == true)
                                        {
                                            // Writes the entity values back into the bound line
                                            // table so the table rows carry the changed values
                                            // used for saving and posting.
                                            transaction_is_ok =
                                                Landaro.Utilities.list_converter
                                                    .set_datatable_from_sales_line_list(
                                                        _worksheet_line_list,
                                                        _ds_lines.Tables[
                                                            _line_table_name]);
                                        }

                                        // calc_head_totals receives the open connection, the head
                                        // list built from the head table, the edited line entities
                                        // and the bound head table. It runs only when both the
                                        // line recalculation and the write back returned true.
                                        if (transaction_is_ok == true)
                                        {
                                            // Head totals are recalculated from the changed lines,
                                            // but its result does not affect transaction_is_ok.
                                            Landaro.Functions.BookingFuncs.calc_head_totals(
                                                _db_conn__temp.cn,
                                                _worksheet_head_list,
                                                _worksheet_line_list,
                                                _ds_head.Tables[_head_table_name]);
                                        }

                                        //Set pris tab til ændringer.
                                        List<Landaro.Utilities.inven_transaction
                                                .InvenTransactions_Entity> InvenTransactions_entity_list =
                                            new List<Landaro.Utilities.inven_transaction
                                                .InvenTransactions_Entity>();
                                        // Tracking is opened before any line is saved, so the line
                                        // updates and stock transactions below are committed or
                                        // rolled back together.
                                        Landaro.Utilities.SqlTracking.StartTrackingOpen();

                                        // When the line recalculation or the write back failed, no
                                        // row is saved or posted, transaction_is_ok stays false,
                                        // and the rollback below runs on the tracking opened just
                                        // above.
                                        if (transaction_is_ok == true)
                                        {
                                            decimal
                                                _bundrabat_to_calc_first =
                                                    0.00M;
                                            // Read for the bottom discount, but the value used on
                                            // each transaction is read again from the head inside
                                            // the loop.
                                            if (_head_list[0].BundRabatPct
                                                    != null)
                                            {
                                                decimal.TryParse(_head_list[0].BundRabatPct.ToString(),
                                                    out _bundrabat_to_calc_first);
                                            }

                                            // Starts at -1 and is increased before it is shown, so
                                            // the saving progress reads 0/N for the first row and
                                            // N-1/N for the last. This differs from the 1-based
                                            // numbering of the edit loop.
                                            int transaction_line_count = -1;
                                            int affected_lines_affected_by_trans_sales = 0;
                                            // Table rows are walked by the same index as the
                                            // entity list, which relies on the table and the list
                                            // having the same order and count.
                                            for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1;
                                                 i >= 0;
                                                 i--)
                                            {
                                                // Every table row is saved and looked up in this
                                                // loop, including line type 0 rows and rows the item
                                                // type filter left unchanged. Only the product match
                                                // decides whether a stock transaction is written.
                                                transaction_line_count = transaction_line_count + 1;
                                                _runWaitForm.SetLoaderText("Gemmer - [ Behandler Linje " +
                                                    transaction_line_count + "/" +
                                                    _ds_lines.Tables[_line_table_name].Rows.Count + "]..");

                                                //Opdatere sales_lines datasource i tabellen.
                                                ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", _db_conn__temp.cn);

                                                // The product lookup uses the entity's VareNr,
                                                // whereas the item number on the transaction is read
                                                // from the table row further down.
                                                string line_vare_nr =
                                                    _worksheet_line_list[i].VareNr;

                                                // Reset for every line so the previous line's id is
                                                // never reused; a missing or unparsable id gives 0
                                                // and a new id is taken from the number series.
                                                identification_id = 0;
                                                // The entity's id is read through its text, so any
                                                // value whose text is a whole number is accepted,
                                                // and anything else leaves 0.
                                                if (_worksheet_line_list[i]
                                                        .identification_id !=
                                                    null)
                                                {
                                                    long.TryParse(
                                                        _worksheet_line_list[i]
                                                            .identification_id
                                                            .ToString(),
                                                        out identification_id);
                                                }

                                                // Not saved previusly - create a new identification_id
                                                if (identification_id == 0)
                                                {
                                                    // A new id is taken from the number series through
                                                    // the data adapter of the shared connection and
                                                    // stored in the row, and the row is saved again. The
                                                    // line in the database then carries the id that its
                                                    // stock transaction will be linked to.
                                                    identification_id =
                                                        Landaro.DAL.db_no_serie_func
                                                            .Get_Next_identification_id(_db_conn__temp.da);
                                                    _ds_lines.Tables[_line_table_name].Rows[i]["identification_id"] = identification_id;
                                                    ToolLib.DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", _db_conn__temp.cn);
                                                }

                                                //Instantiate invent transaction
                                                Landaro.Utilities.inven_transaction.InvenTransactions_Entity
                                                    InvenTransaction =
                                                        new Landaro.Utilities.inven_transaction
                                                            .InvenTransactions_Entity();
                                                DataTable _dt_product =
                                                    new DataTable();
                                                // The row count of the returned product table
                                                // decides below whether this line is posted.
                                                _dt_product =
                                                    Landaro.DAL.db_products_func
                                                        .get_product_by_product_no(
                                                            line_vare_nr, true, _db_conn__temp.da);

                                                // Only lines whose item number matches exactly one
                                                // product get a stock transaction; lines with no
                                                // product or several products are saved but not
                                                // posted.
                                                if (_dt_product.Rows.Count == 1)
                                                {
                                                    affected_lines_affected_by_trans_sales =
                                                        affected_lines_affected_by_trans_sales + 1;
                                                    int varetype_temp = 0;
                                                    if (_dt_product.Rows[0]["VareType"] !=
                                                        DBNull.Value)
                                                    {
                                                        int.TryParse(
                                                            _dt_product.Rows[0]["VareType"]
                                                                .ToString(),
                                                            out varetype_temp);
                                                    }

                                                    int product_location = -1;
                                                    if (_dt_product.Rows[0]["Lokation"] !=
                                                        DBNull.Value)
                                                    {
                                                        int.TryParse(
                                                            _dt_product.Rows[0]["Lokation"]
                                                                .ToString(),
                                                            out product_location);
                                                    }

                                                    int default_location_from_params =
                                                        Landaro.Parameters.inventory_settings
                                                            .default_location;
                                                    // A product with no location, or one that does not
                                                    // parse, falls back to the default location.
                                                    if (product_location <=
                                                        0) //Hvis produktet ikke har lokation
                                                    {
                                                        product_location =
                                                            default_location_from_params;
                                                    }

                                                    // Without the warehouse license every product uses
                                                    // the default location. product_location is not used
                                                    // later; the transaction takes Lokation from the
                                                    // line row.
                                                    if (Landaro.Utilities.LicenseUtils.Warehouses ==
                                                        false)
                                                    {
                                                        product_location =
                                                            default_location_from_params;
                                                    }

                                                    // The values from here on are read from the table
                                                    // row after it was written back, not from the
                                                    // entity, so they include the recalculation.
                                                    string item_number_temp =
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "VareNr"]);
                                                    //Prepare post pris transaction
                                                    int bilagsnr_temp = 0;
                                                    // An empty or non-numeric BilagsNr becomes 0, which
                                                    // is posted as annex 0 and appears as "(B:0)" in the
                                                    // posting text.
                                                    int.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "BilagsNr"]),
                                                        out bilagsnr_temp);
                                                    int location_id_temp = 0;
                                                    // The stock location is taken from the Lokation
                                                    // column of the line row; an empty column gives
                                                    // location 0 on the transaction.
                                                    int.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "Lokation"]),
                                                        out location_id_temp);
                                                    int linetype_temp = 0;
                                                    int.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "LinieType"]),
                                                        out linetype_temp);
                                                    decimal antal_temp = 0.00m;
                                                    // Convert.ToString turns a DBNull cell into an empty
                                                    // string, which TryParse rejects, so a line with no
                                                    // Antal posts quantity 0. The same holds for the
                                                    // other numeric columns read from the row here.
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "Antal"]),
                                                        out antal_temp);
                                                    // A null dimension becomes an empty string through
                                                    // Convert.ToString and is posted as such.
                                                    string dim_temp =
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "Dim"]);
                                                    decimal kostpris_temp = 0.00m;
                                                    // Cost and sales prices are posted with their own
                                                    // sign, unlike the amounts and VAT, which are
                                                    // negated further down. A line with Pris 25 and Ialt
                                                    // 75 posts sales_price 25 and amount_total -75.
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "VareKøbsPris"]),
                                                        out kostpris_temp);
                                                    decimal pris_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "Pris"]),
                                                        out pris_temp);
                                                    // PrisRV and the other RV amounts here are read from
                                                    // their own RV columns on the line row.
                                                    decimal prisrv_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines
                                                                .Tables[_line_table_name]
                                                                .Rows[i]["PrisRV"]),
                                                        out prisrv_temp);
                                                    decimal ialt_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "Ialt"]),
                                                        out ialt_temp);
                                                    decimal ialtrv_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines
                                                                .Tables[_line_table_name]
                                                                .Rows[i]["IaltRV"]),
                                                        out ialtrv_temp);
                                                    decimal moms_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "Moms"]),
                                                        out moms_temp);
                                                    decimal momsrv_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines
                                                                .Tables[_line_table_name]
                                                                .Rows[i]["MomsRV"]),
                                                        out momsrv_temp);
                                                    decimal rabatpct_temp = 0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _ds_lines.Tables[_line_table_name]
                                                                .Rows[i][
                                                                    "RabatPct"]),
                                                        out rabatpct_temp);
                                                    // The currency, rate, bottom discount and customer
                                                    // number and name all come from the first head, so
                                                    // every transaction of one run shares them.
                                                    string valuta_temp =
                                                        Convert.ToString(
                                                            _head_list[0]
                                                                .Valuta);
                                                    decimal kurs_temp = 0.00m;
                                                    // A rate that does not parse, for example an empty
                                                    // Kurs, gives 0 here and is then posted as 100 by
                                                    // the rule on exchange_rate.
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _head_list[0]
                                                                .Kurs),
                                                        out kurs_temp);
                                                    decimal
                                                        bundrabatpct_temp =
                                                            0.00m;
                                                    decimal.TryParse(
                                                        Convert.ToString(
                                                            _head_list[0]
                                                                .BundRabatPct),
                                                        out bundrabatpct_temp);
                                                    // The invoice customer number and name are posted as
                                                    // the transaction's account and account name.
                                                    string debitor_nr_temp =
                                                        Convert.ToString(
                                                            _head_list[0]
                                                                .FakKundeNr);
                                                    string
                                                        debitor_navn_temp =
                                                            Convert.ToString(
                                                                _head_list[0]
                                                                    .FakKundeNavn);
                                                    // Company comes from GlobalVar.ActiveId, and
                                                    // trans_date is today's date without a time part,
                                                    // while c_date and m_date below carry the current
                                                    // time.
                                                    InvenTransaction.Company =
                                                        Landaro.Utilities.GlobalVar.ActiveId;
                                                    InvenTransaction.trans_date =
                                                        DateTime.Today;
                                                    InvenTransaction.item_number =
                                                        item_number_temp;
                                                    // A head without order status counts as status 12
                                                    // for both the posting text and the line status.
                                                    int orderstatus_for_InvenTransaction =
                                                        (_head_list[0]
                                                                .OrdreStatus_id ==
                                                            null
                                                            ? 12
                                                            : _head_list[0]
                                                                .OrdreStatus_id
                                                                .Value);

                                                    //Post type
                                                    string
                                                        posting_text_computed_from_ordre_status =
                                                            Landaro.Utilities
                                                                .SystemEnums.GetDescription(
                                                                    (Enum) (Inven_trans_line_status) orderstatus_for_InvenTransaction);
                                                    // If the status has no description, the text comes
                                                    // from the current order processing, e.g.
                                                    // "<description> (B:1234)".
                                                    if (posting_text_computed_from_ordre_status == "")
                                                    {
                                                        InvenTransaction.posting_text =
                                                            Landaro.Utilities.SystemEnums.GetDescription(
                                                                (Enum) this_order_processing) + " (B:" +
                                                            bilagsnr_temp.ToString() +
                                                            ")";
                                                    }
                                                    else if (
                                                        posting_text_computed_from_ordre_status != "")
                                                    {
                                                        // With a described status, the order processing
                                                        // field is not used; the text is that description
                                                        // followed by the annex number.
                                                        InvenTransaction.posting_text =
                                                            posting_text_computed_from_ordre_status + " (B:" +
                                                            bilagsnr_temp.ToString() +
                                                            ")";
                                                    }

                                                    InvenTransaction.location_id =
                                                        location_id_temp;
                                                    // Line type above 0 gives transaction type 0 (sale);
                                                    // 0 or below gives 1 (return). Line type 0 lines
                                                    // were never changed above.
                                                    InvenTransaction.line_type =
                                                        (linetype_temp > 0
                                                            ?
                                                            0 :
                                                            1); //linietype At 0 = Salg At 1 = Retur
                                                    InvenTransaction.line_status =
                                                        orderstatus_for_InvenTransaction;
                                                    InvenTransaction.annex_no =
                                                        bilagsnr_temp;
                                                    // An empty currency on the head falls back to the
                                                    // company standard currency.
                                                    InvenTransaction.currency =
                                                        (valuta_temp != ""
                                                            ?
                                                            valuta_temp :
                                                            Landaro.Utilities.GlobalVar
                                                                .ActiveStdValuta);
                                                    // A missing or non-positive rate is stored as 100.
                                                    InvenTransaction.exchange_rate =
                                                        (kurs_temp > 0.00M
                                                            ? kurs_temp
                                                            : 100.00M);

                                                    // Sales take stock out, so quantity is negated: a
                                                    // line with Antal 3 posts -3.
                                                    InvenTransaction.quantity =
                                                        (antal_temp *
                                                         -1); //Bemærk negativ quantity i this sammenhæng !!!!
                                                    InvenTransaction.dimension =
                                                        dim_temp;
                                                    // Serial and batch numbers are posted empty, so
                                                    // these transactions carry no serial or batch
                                                    // reference.
                                                    InvenTransaction.serial_number =
                                                        "";
                                                    InvenTransaction.batch_number =
                                                        "";
                                                    InvenTransaction.closed =
                                                        false;
                                                    InvenTransaction.cost_price =
                                                        kostpris_temp;
                                                    InvenTransaction.sales_price =
                                                        pris_temp;
                                                    InvenTransaction.sales_price_rv =
                                                        prisrv_temp;
                                                    // Amounts and VAT are negated in the same way as
                                                    // quantity, so the transaction signs follow the
                                                    // stock movement.
                                                    InvenTransaction.amount_total =
                                                        (ialt_temp *
                                                         -1); //Bemærk non momsbelagt i this sammenhæng
                                                    InvenTransaction.amount_total_rv =
                                                        (ialtrv_temp *
                                                         -1); //Bemærk non momsbelagt i this sammenhæng
                                                    // The VAT code is always the default sales VAT
                                                    // setting, not a code from the line.
                                                    InvenTransaction.vat_code =
                                                        Landaro.Parameters
                                                            .finance_settings
                                                            .default_sales_vat
                                                            .ToString();
                                                    InvenTransaction.vat_amount =
                                                        (moms_temp *
                                                         -1); //Bemærk non momsbelagt i this sammenhæng
                                                    InvenTransaction.vat_amount_rv =
                                                        (momsrv_temp *
                                                         -1); //Bemærk non momsbelagt i this sammenhæng
                                                    // Both discounts are posted as percentages, taken
                                                    // from the line row and the first head, not as
                                                    // amounts: RabatPct 10 posts line_discount 10.
                                                    InvenTransaction.line_discount =
                                                        rabatpct_temp;
                                                    InvenTransaction.bottom_discount =
                                                        bundrabatpct_temp;
                                                    InvenTransaction.account =
                                                        debitor_nr_temp;
                                                    InvenTransaction.account_name =
                                                        debitor_navn_temp;

                                                    InvenTransaction.line_action =
                                                        0; //Default 0, hvis satt til 1 sa vil beholdingslinjen være spærret for lagerjusteringer

                                                    //Allways needed when using the idenitfication id for intering fields
                                                    InvenTransaction.trans_akt =
                                                        0; //Transaktions linje for aktiv opgave
                                                    // The transaction is tied to the line through
                                                    // identification_id; this same id is used to look up
                                                    // an existing transaction just below.
                                                    InvenTransaction
                                                            .identification_id =
                                                        identification_id; //identification_id Nyt
                                                    // The created and modified stamps both get the
                                                    // current time and GlobalVar._CurrentUserId.
                                                    InvenTransaction.c_date =
                                                        DateTime.Now;
                                                    InvenTransaction.c_by =
                                                        Landaro.Utilities.GlobalVar
                                                            ._CurrentUserId;
                                                    InvenTransaction.m_date =
                                                        DateTime.Now;
                                                    InvenTransaction.m_by =
                                                        Landaro.Utilities.GlobalVar
                                                            ._CurrentUserId;
                                                    InvenTransaction.tax_code = 0;

                                                    //List the result
                                                    InvenTransactions_entity_list.Add(
                                                        InvenTransaction);
                                                    // The entity is already in the list before it is
                                                    // written. The list is read only after a commit, so
                                                    // entities of a failed run are never used for the
                                                    // stock balance rebuild.
                                                    _dt_inven_transact =
                                                        new DataTable();
                                                    // The lookup uses the data adapter of the shared
                                                    // connection and the line's identification id. Its
                                                    // result decides between updating an earlier
                                                    // transaction and creating a new one for this line.
                                                    _dt_inven_transact =
                                                        Landaro.DAL
                                                            .db_inven_transactions_func
                                                            .get_inven_transactions_by_identification_id(
                                                                _db_conn__temp.da,
                                                                identification_id);

                                                    //Dont do update if there is no record inside object _dt_inven_transact .Rows[0]["id"]
                                                    if (_dt_inven_transact.Rows.Count != 0)
                                                    {
                                                        //Bemærk her det er update af posterede linjer
                                                        int id_temp = 0;
                                                        // An id that does not parse gives 0, and that 0 is
                                                        // set on the entity before the update call.
                                                        int.TryParse(
                                                            Convert.ToString(
                                                                _dt_inven_transact.Rows[0][
                                                                    "id"]),
                                                            out id_temp);

                                                        // Update uses the id of the first row found; any
                                                        // other rows with the same identification id are
                                                        // left as they are.
                                                        InvenTransaction.id = id_temp;
                                                        if (Landaro.DAL
                                                                .db_inven_transactions_func
                                                                .update_inven_transaction(
                                                                    InvenTransaction) ==
                                                            false)
                                                        {
                                                            transaction_is_ok = false;
                                                            // The first failed update or create stops the loop;
                                                            // the rollback below then undoes the line saves and
                                                            // postings done in this run.
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A line with no earlier transaction gets a new one
                                                        // created from the same entity; its id property is
                                                        // not set in this code.
                                                        if (Landaro.DAL
                                                                .db_inven_transactions_func
                                                                .create_inven_transaction(
                                                                    InvenTransaction) ==
                                                            false)
                                                        {
                                                            transaction_is_ok = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        //Finally commit or rollback entire transaction
                                        if (transaction_is_ok == true)
                                        {
                                            //Her skal der commit alle inven trans - som er læst før en offen transaction blev oprettet
                                            Landaro.Utilities.SqlTracking.CommitTransAction();

                                            // Update inven_sum based on inven_transaction + affected lines only verify that the change_to_value are done at this stage.
                                            if (change_value_on_this_field ==
                                                change_value_on_this_field.FieldOnAmount)
                                            {
                                                // Grouped by item number, so each product's balance
                                                // is rebuilt once even when it appears on several
                                                // lines.
                                                List
                                                    <Landaro.Utilities.inven_transaction
                                                        .InvenTransactions_Entity>
                                                    _list_unique_products_based_on_invenstransListe =
                                                        InvenTransactions_entity_list
                                                            .GroupBy(item =>
                                                                item
                                                                    .item_number)
                                                            .Select(item_number =>
                                                                item_number
                                                                    .FirstOrDefault())
                                                            .ToList();
                                                int this_count = 0;
                                                // Only item numbers posted in this run are rebuilt,
                                                // so items on lines that matched no product or
                                                // several products keep their balance as it was.
                                                foreach (var item in
                                                         _list_unique_products_based_on_invenstransListe
                                                        )
                                                {
                                                    // The counter is shown before it is increased, so
                                                    // the progress text starts at 0.
                                                    _runWaitForm.SetLoaderText(
                                                        "Beregner beholdninger - [ Linje " +
                                                        this_count++ + " / " +
                                                        _list_unique_products_based_on_invenstransListe
                                                            .Count() +
                                                        " ]");
                                                    // The rebuild runs after the commit, and its outcome
                                                    // does not affect update_failed or reach back into
                                                    // the transactions already committed.
                                                    Landaro.Functions.InventoryFunctions
                                                        .update_invensum_from_inven_transactions_one_product(
                                                            item.item_number, _db_conn__temp.da, false, false);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Undoes every tracked change since tracking was
                                            // opened, including the line rows already saved in the
                                            // loop.
                                            Landaro.Utilities.SqlTracking
                                                .RollBackTracking();
                                            // Even after a rollback the code continues to the
                                            // rebind, so the grid shows the lines as the database
                                            // holds them after the rollback.
                                            update_failed = true;
                                        }

                                        // Enable all events for the grid
                                        if (_dgv_disable_events.AllEventsEnabled == false)
                                        {
                                            // Events are turned back on before rebinding, so the
                                            // reactivation and edit mode below raise their normal
                                            // grid events.
                                            _dgv_disable_events.AllEventsEnabled = true;
                                        }

                                        //Optimering
                                        //Reset ds_... as if this object is a class a clone it must be disposed from the memory
                                        _bs_lines = new BindingSource();
                                        // New binding source and dataset so the grid is bound to a
                                        // fresh copy read from the database, not to the edited
                                        // table.
                                        _ds_lines = new DataSet();

                                        //Re-get data from database to _ds_.. and clean up before rendering grid
                                        this.GridLines.DataSource = null;

                                        // The lines are read again by the first head's id through
                                        // the shared connection. The grid therefore shows the rows
                                        // as stored, including the recalculated amounts, instead
                                        // of the table edited above.
                                        _dt_lines = Landaro.DAL.db_salgsbilag_func
                                            .get_all_faklin_tmp_by_FakHvd_id(
                                                _head_list[0].id, _db_conn__temp.da);
                                        // A head with id 0 has not been saved yet, so any rows the
                                        // query returned are cleared and the grid starts empty.
                                        if (_head_list[0].id == 0)
                                            _dt_lines.Rows
                                                .Clear(); // This is needed when creating new documents.

                                        // The loaded table is added to the new dataset, and the
                                        // binding source points at it by _line_table_name, so
                                        // DataMember must match the name of the loaded table.
                                        _ds_lines.Tables.Add(_dt_lines);
                                        // Accepts the loaded rows so they are not seen as added
                                        // rows by a later save.
                                        _ds_lines.AcceptChanges();
                                        _bs_lines.DataSource = _ds_lines;
                                        _bs_lines.DataMember = _line_table_name;
                                        // With an empty data member, the grid binds to the binding
                                        // source itself, which already selects the line table.
                                        this.GridLines.SetDataBinding(_bs_lines, "");
                                        //Find focused row from _bs_lines objects
                                        UltraGridRow _filtered_row =
                                            GridLines.Rows.FirstOrDefault(r =>
                                                r.Cells["LinieNr"].Value.ToString() ==
                                                _activate_this_row.ToString());

                                        if (_filtered_row != null)
                                        {
                                            // A row hidden by a filter is not activated; the grid
                                            // is then left with no row activated.
                                            if (_filtered_row.IsFilteredOut == false)
                                            {
                                                // The row is activated, selected and scrolled to the
                                                // middle before a cell is activated, so the cell
                                                // that enters edit mode belongs to the active row in
                                                // view.
                                                _filtered_row.Activate();
                                                GridLines.ActiveRow.Selected = true;
                                                ScrollRowToMiddle(GridLines.ActiveRow);
                                                // The first cell to edit follows the settings:
                                                // delivery date first, then line type, else item
                                                // number.
                                                if (Landaro.Parameters.sales_settings
                                                        .linedate_field_tab == true)
                                                {
                                                    GridLines.ActiveRow.Cells["LeveringsDato"]
                                                        .Activate();
                                                    GridLines.ActiveRow.Cells["LeveringsDato"]
                                                        .Selected = true;
                                                    // Edit mode is entered on the chosen cell in each of
                                                    // these three branches, unlike the fallback branch
                                                    // further down, which only activates and selects.
                                                    GridLines.PerformAction(
                                                        UltraGridAction.EnterEditMode);
                                                }
                                                else if (Landaro.Parameters.sales_settings
                                                             .linetype_field_tab == true)
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"]
                                                        .Activate();
                                                    GridLines.ActiveRow.Cells["LinieType"]
                                                        .Selected = true;
                                                    GridLines.PerformAction(
                                                        UltraGridAction.EnterEditMode);
                                                }
                                                else
                                                {
                                                    GridLines.ActiveRow.Cells["VareNr"]
                                                        .Activate();
                                                    GridLines.ActiveRow.Cells["VareNr"]
                                                        .Selected = true;
                                                    GridLines.PerformAction(
                                                        UltraGridAction.EnterEditMode);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // When the old line is gone the last row is activated,
                                            // but without scrolling to it or entering edit mode.
                                            if (GridLines.Rows.Count > 0)
                                            {
                                                // Rows.Count - 1 picks the last row of the grid's
                                                // row collection; with no rows, nothing is activated
                                                // and no cell is chosen.
                                                GridLines.Rows[GridLines.Rows.Count - 1]
                                                    .Activate();
                                                if (Landaro.Parameters.sales_settings
                                                        .linedate_field_tab == true)
                                                {
                                                    GridLines.ActiveRow.Cells["LeveringsDato"]
                                                        .Activate();
                                                    GridLines.ActiveRow.Cells["LeveringsDato"]
                                                        .Selected = true;
                                                }
                                                else if (Landaro.Parameters.sales_settings
                                                             .linetype_field_tab == true)
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"]
                                                        .Activate();
                                                    GridLines.ActiveRow.Cells["LinieType"]
                                                        .Selected = true;
                                                }
                                                else
                                                {
                                                    GridLines.ActiveRow.Cells["VareNr"]
                                                        .Activate();
                                                    GridLines.ActiveRow.Cells["VareNr"]
                                                        .Selected = true;
                                                }
                                            }
                                        }
                                    }

                                    // The success text is left out when a step failed and the
                                    // changes were rolled back.
                                    if (!update_failed)
                                        _runWaitForm.SetLoaderText(
                                            "Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    // The wait form is closed and disposed whether the run
                                    // committed, rolled back or changed no line.
                                    _runWaitForm.CloseWaitForm(200);
                                    _runWaitForm.Dispose();
                                    // The warning is shown only after the wait form has been
                                    // closed and disposed, and only when the tracked changes were
                                    // rolled back.
                                    if (update_failed)
                                        LandaroMessageBox.Show("Ændringen kunne ikke gemmes!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }

                        // The prompt is disposed on every path after it was shown, also when the
                        // user cancels.
                        change_to_value_on_lines.Dispose();
                    }
                }
            }
        }
    }
}
