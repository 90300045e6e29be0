/*
 * Applies one entered value to one chosen field on the lines of the open sales order, either on
 * every line or only on lines of one item type. The handler copies the bound head and line tables
 * into lists and asks for item type, field and value in a prompt. After a Yes to the confirmation
 * it edits the matching list entries in memory, recalculates line amounts and copies them back
 * into the line table, then computes the head totals. It then writes each line row to the database
 * and rebuilds that line's stock transactions, all on one connection. Last, it rebinds the grid to
 * a fresh load of the lines and tries to reactivate the line that was active before.
 */
using Landaro.Utilities;
using Microsoft.SqlServer.Server;
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using Infragistics.Win.UltraWinToolbars;
using Landaro.Utilities.Enities;
using Landaro.DAL;
using Landaro.BusinessLogic;
using Landaro.Functions;
using Landaro.Functions.LogAll;
using static Landaro.Utilities.Reports;
using Landaro.Parameters;
using System.Windows.Forms.VisualStyles;
using Landaro.Tax;
using Landaro.Reports;
using Landaro.Currency;
using Landaro.Time;
using Landaro.Consolidated;
using Landaro.Statistic;
using Landaro.EDI;
using Infragistics.Win.UltraWinSchedule;
using ToolLib;
using Microsoft.VisualBasic;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ExplorerBar;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Taskbar;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
namespace Landaro.Salg
{
    public partial class sales_order_form_dev : Form
    {

        #region change_value_on_field_Click()
        /// <summary>
        /// Handles the bulk change of one field on all order lines at once. Each line is changed in
        /// memory, then all lines and the head totals are recalculated. After that every line row
        /// is written back and its stock transactions are rebuilt. Last, the grid is reloaded from
        /// the database. The user is warned beforehand that the change cannot be undone.
        /// </summary>
        private void change_value_on_field_Click(object sender, EventArgs e)
        {
            // Lines on a first-line or fixed-price invoice are not edited one by one, so the bulk
            // change is refused there before anything is loaded.
            if (rbNotDetailInvoice.Checked)
            {

                // The warning offers only OK, and the method returns right after it, so neither
                // the license check nor any table is read for this kind of invoice.
                MessageBoxLandaroUtil.Show("Advarsel!", "Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                return;
            }
            // The checked case has already returned above, so this block always runs from here on,
            // and it holds the whole rest of the handler.
            if (!rbNotDetailInvoice.Checked)
            {
                // Remembers the active line number so the same line can be reactivated after the
                // grid is rebound. It stays 0 when no row is active or the value does not parse.
                int _activate_this_row = 0;

                // Set when at least one line passed the item-type filter. Only then are lines
                // recalculated, saved and the grid rebound.
                bool blnRecal_And_ReFreshGrid = false;

                // Runs only when one of the two order or sales modules is licensed; otherwise the
                // click does nothing.
                if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
                {

                    // The line number is captured before anything changes, because the rebind at
                    // the end replaces every grid row object, and the old active row cannot be
                    // kept. Both null checks must pass. TryParse writes 0 into the variable when
                    // parsing fails.
                    if (gridLines.ActiveRow != null)
                        if (gridLines.ActiveRow.Cells["LinieNr"].Value != null)
                            int.TryParse((gridLines.ActiveRow.Cells["LinieNr"].Value).ToString(), out _activate_this_row);

                    // These three values are shared by the whole edit loop. Each is set again from
                    // the prompt once it is confirmed, so these first values are never read.
                    decimal _to_this_value = 0.00m;
                    // Later compared with 0 in the loop: 0 takes the unfiltered branch, and any
                    // other value takes the item-type branch.
                    change_item_type _change_this_item_type = new change_item_type();
                    // Picks which switch case runs for every line in the loop.
                    change_value_on_this_field _to_this_field = new change_value_on_this_field();

                    // This head list is passed to the line recalculation and to the head totals.
                    // The PrisRV calculation and the stock transactions instead read the head from
                    // the _head_list field at index 0.
                    List<sales_head_data> my_sales_head = null;
                    // Both lists are built from the bound tables in table row order. The save loop
                    // further down relies on this. It reads my_sales_line[a] next to table row a,
                    // so the list and the table must keep the same count and order until the save
                    // is done.
                    my_sales_head = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                    // The list entries are the objects the loop edits. The table is only updated
                    // from them after the loop, when set_datatable_from_sales_line_list copies
                    // them back.
                    List<sales_line_data> my_sales_line = null;
                    // Built from the bound line table, so its count matches the table's row count
                    // at this moment.
                    my_sales_line = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                    // With no lines there is nothing to change, so the prompt is not even shown.
                    if (my_sales_line.Count > 0)
                    {
                        // The prompt is created with the argument 1 and shown modally. Only OK
                        // goes on, and any other result falls through to disposing it without
                        // touching any line.
                        prompt.change_to_value_on_lines frm = new prompt.change_to_value_on_lines(1);
                        // Everything read from the prompt below is read after it has closed, from
                        // its combo and text controls.
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            // One connection serves the recalculation, the saving of every line,
                            // the stock transactions and the reload of the grid.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // Reset to 0 before parsing. If the combo value does not parse,
                                // the cast below gives 0 and the change applies to all item types.
                                _change_this_item_type = 0;
                                // The same raw number feeds both the enum cast just below and the
                                // switch that picks the LagerVareTyper to compare with.
                                int _type = 0;
                                // Combo value 0 means all item types. Any other value restricts
                                // the change to lines whose item type matches the mapped
                                // LagerVareTyper below. Values 0, 1 and anything unknown all map
                                // to Tom. But only 0 leaves _change_this_item_type at 0 and so
                                // skips the filter. Value 1 filters on lines whose type converts
                                // to Tom.
                                int.TryParse((frm.cb_item_type.Value).ToString(), out _type);
                                // The cast keeps the raw number, so any value other than 0 turns
                                // on the item-type filter, even one the switch below does not
                                // list.
                                _change_this_item_type = (change_item_type)_type;

                                // item_type is read only in the filtered branch of the loop, where
                                // it is compared with each line's cast item type.
                                LagerVareTyper item_type = new LagerVareTyper();
                                // Tom is also what the switch gives for 0, 1 and any value not
                                // listed.
                                item_type = LagerVareTyper.Tom;

                                // Maps the combo number to the item type to match. For example,
                                // choosing 3 selects Beholdningsvarer, and then only lines whose
                                // Varetype number casts to Beholdningsvarer are changed.
                                switch (_type)
                                {
                                    // Reached only when no filter applies, so the value set here
                                    // is never compared.
                                    case 0:
                                        {
                                            item_type = LagerVareTyper.Tom;
                                            break;
                                        }
                                    // With 1 the filter is on, and it matches lines whose Varetype
                                    // casts to Tom, which includes lines where Varetype is missing
                                    // or does not parse.
                                    case 1:
                                        {
                                            item_type = LagerVareTyper.Tom;
                                            break;
                                        }
                                    // Service items.
                                    case 2:
                                        {
                                            item_type = LagerVareTyper.Serviceydelser;
                                            break;
                                        }
                                    // Stock items.
                                    case 3:
                                        {
                                            item_type = LagerVareTyper.Beholdningsvarer;
                                            break;
                                        }
                                    // Bills of materials.
                                    case 4:
                                        {
                                            item_type = LagerVareTyper.Stykliste;
                                            break;
                                        }
                                    // Any number from the combo that is not listed maps to Tom,
                                    // but because the number is not 0 the filter stays on.
                                    default:
                                        {
                                            item_type = LagerVareTyper.Tom;
                                            break;
                                        }
                                }

                                // Reset before parsing. The switch below maps each prompt choice
                                // onto one case of change_value_on_this_field.
                                _to_this_field = 0;
                                // Stays 0 when the combo is empty or its value does not parse, and
                                // 0 selects quantity.
                                int _on_field = 0;
                                // A missing or unparsable field choice falls through to the
                                // default branch, which changes quantity.
                                if (frm.cb_make_changes_on_this_field.Value != null)
                                    int.TryParse((frm.cb_make_changes_on_this_field.Value).ToString(), out _on_field);

                                // Maps the field choice to the field to change. For example, 4
                                // selects markup, where the entered value has a special meaning: 0
                                // recomputes, and anything else sets a target.
                                switch (_on_field)
                                {
                                    // Quantity writes straight into Antal.
                                    case 0:
                                        {
                                            _to_this_field = change_value_on_this_field.quantity;
                                            break;
                                        }
                                    // A new sales price also recomputes PrisRV and the markup.
                                    case 1:
                                        {
                                            _to_this_field = change_value_on_this_field.sales_price;
                                            break;
                                        }
                                    // A new cost price recomputes only the markup.
                                    case 2:
                                        {
                                            _to_this_field = change_value_on_this_field.cost_price;
                                            break;
                                        }
                                    // A new list price recomputes only the markup.
                                    case 3:
                                        {
                                            _to_this_field = change_value_on_this_field.list_price;
                                            break;
                                        }
                                    // A markup target derives new prices, and 0 recomputes the
                                    // markup.
                                    case 4:
                                        {
                                            _to_this_field = change_value_on_this_field.avance;
                                            break;
                                        }
                                    // Discount sets only RabatPct. Amounts follow from the
                                    // recalculation after the loop.
                                    case 5:
                                        {
                                            _to_this_field = change_value_on_this_field.discount;
                                            break;
                                        }

                                    // Any number not listed, including a failed parse that left 0,
                                    // ends up here or in case 0, and both select quantity.
                                    default:
                                        {
                                            _to_this_field = change_value_on_this_field.quantity;
                                            break;
                                        }
                                }

                                // Reset so that a failed parse gives 0 and not a value from an
                                // earlier step.
                                _to_this_value = 0.00m;
                                // An entry that does not parse as a decimal leaves the new value
                                // at 0, and 0 is then written to the chosen field. For markup, 0
                                // has its own meaning: recompute from the current prices (see the
                                // avance case).
                                if (frm.tb_to_this_value != null)
                                    decimal.TryParse((frm.tb_to_this_value.Value).ToString(), out _to_this_value);


                                // Nothing has been changed yet; answering No leaves every line and
                                // the database untouched.
                                if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                {

                                    // The wait form only shows progress. It is closed after the
                                    // whole update, whether or not any line matched the filter.
                                    _runWaitForm = new SplashScreen.CWaitFormSmall();
                                    // The wait form is shown before the loop starts and stays open
                                    // through the recalculation, the saving and the rebind.
                                    _runWaitForm.Show();
                                    _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " +
                                    MyAssemblyInfo.Copyright, 50);
                                    // This first status text is replaced on every line by the
                                    // progress text inside the loop.
                                    _runWaitForm.settext1("Retter linjer... [ Salgsmodul ]..", 50);

                                    // Reused for every saved line. It is reset to 0 before each
                                    // line's value is parsed, so a line without an id never takes
                                    // the id of the line before it.
                                    long _identification_id_0 = 0;
                                    // Starts true and is only ever set to false. A failed
                                    // recalculation, a row update that returns 0, or a failed
                                    // stock rebuild each clear it. The final status text and
                                    // warning depend on it.
                                    bool update_ok = true;

                                    // The lines are walked from last to first, while i counts up
                                    // from 0 only for the progress text. For example, with 5
                                    // lines, z runs 4,3,2,1,0 while the text shows 1/5 to 5/5.
                                    int i = -1;
                                    // The bounds come from the list count, so a list with one
                                    // entry runs z once, at 0.
                                    for (int z = my_sales_line.Count - 1; z >= 0; z--)
                                    {
                                        // i counts up and is read only for the progress text.
                                        i = i + 1;

                                        // The text is set on every line, whether or not the line
                                        // is changed.
                                        _runWaitForm.settext1("Tjekker og ændre - [ Behandler Linje "
                                             + (i + 1) + "/" + my_sales_line.Count + "].."
                                             );

                                        // No item-type filter: every line is considered. Lines
                                        // with LinieType 0 are still left unchanged in each case
                                        // below.
                                        if (_change_this_item_type == 0)
                                        {

                                            int l_type = 0;
                                            if (my_sales_line[z].Varetype != null)
                                                int.TryParse((my_sales_line[z].Varetype).ToString(), out l_type);

                                            LagerVareTyper set_2_item_type = LagerVareTyper.Tom;
                                            // The line's item type is parsed the same way as in
                                            // the filtered branch below. A missing or unparsable
                                            // type becomes 0.
                                            set_2_item_type = (LagerVareTyper)l_type;


                                            // One case per field. Each case edits only
                                            // my_sales_line[z], so the other lines are not touched
                                            // until the recalculation after the loop.
                                            switch (_to_this_field)
                                            {
                                                // Quantity is written as entered, with no rounding
                                                // and no sign check at this point.
                                                case change_value_on_this_field.quantity:
                                                    {
                                                        // Lines with LinieType 0 never take the new
                                                        // quantity. This same guard appears in every field
                                                        // case.
                                                        if (my_sales_line[z].LinieType != 0)
                                                            my_sales_line[z].Antal = _to_this_value;

                                                        // Nothing else on the line is recomputed here. The
                                                        // amounts follow from calc_sales_lines after the
                                                        // loop.
                                                        break;
                                                    }
                                                // A new sales price changes three fields on the
                                                // line: Pris, then PrisRV, then the markup.
                                                case change_value_on_this_field.sales_price:
                                                    {
                                                        // The LinieType guard covers the whole block, so
                                                        // lines with type 0 keep their old Pris, PrisRV and
                                                        // markup.
                                                        if (my_sales_line[z].LinieType != 0)
                                                        {
                                                            // Pris takes the entered value before PrisRV is
                                                            // derived from it.
                                                            my_sales_line[z].Pris = _to_this_value;

                                                            // PrisRV is recalculated from the new Pris and the
                                                            // head before the markup is worked out, because the
                                                            // markup below is based on PrisRV. Swapping these
                                                            // steps would compute the markup from the old price.
                                                            order_calculate.calc_sales_line_price_RV(
                                                           _head_list[0],
                                                           my_sales_line[z],
                                                                GlobalVar.round_decimals_to
                                                           );


                                                            //avance
                                                            decimal _new_avance = 0.00m;
                                                            // The markup is always computed from the setting
                                                            // here. The entered value was used for Pris, not for
                                                            // the markup.
                                                            if (_new_avance == 0.00m)
                                                            {
                                                                // The setting is compared as an exact string. Only
                                                                // "cost_price" and "list_price" lead to a computed
                                                                // markup.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // VareKøbsPris is nullable, so a null cost price
                                                                    // compares as not greater than 0 and takes the flat
                                                                    // fallback.
                                                                    if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                    {

                                                                        // Markup as a percent over cost. For example, PrisRV
                                                                        // 150 and cost price 100 give (150/100 - 1) * 100 =
                                                                        // 50.
                                                                        _new_avance = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // With no positive base price the ratio cannot be
                                                                        // formed, so markup is set to a flat 100. The same
                                                                        // fallback is used in every markup calculation in
                                                                        // this method.
                                                                        _new_avance = 100.00m;
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // This test reads _line_list[z] while the division
                                                                    // reads my_sales_line[z]. Both are indexed by the
                                                                    // same z.
                                                                    if (_line_list[z].list_price > 0.00m)
                                                                    {
                                                                        // Markup over list price. For example, PrisRV 90 and
                                                                        // list price 120 give (90/120 - 1) * 100 = -25.
                                                                        _new_avance = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Flat fallback used when the list price is not
                                                                        // positive or is null.
                                                                        _new_avance = 100.00m;
                                                                    }
                                                                }
                                                            }

                                                            // If cal_avance_from is neither setting, the markup
                                                            // is stored as 0.
                                                            my_sales_line[z].avance = _new_avance;

                                                        }
                                                        // Ends the sales price case. PrisRV and the markup
                                                        // now match the new Pris.
                                                        break;
                                                    }
                                                // Cost price case. PrisRV stays as it was, so the
                                                // markup compares the old PrisRV with the new cost.
                                                case change_value_on_this_field.cost_price:
                                                    {
                                                        // Lines with LinieType 0 keep their cost price and
                                                        // their markup.
                                                        if (my_sales_line[z].LinieType != 0)
                                                        {
                                                            // Changing cost price does not touch Pris or PrisRV.
                                                            // Only the markup is recalculated against the new
                                                            // cost.
                                                            my_sales_line[z].VareKøbsPris = _to_this_value;

                                                            //avance
                                                            decimal _new_avance = 0.00m;
                                                            // The markup is always recomputed from the setting
                                                            // here, never taken from the entered value.
                                                            if (_new_avance == 0.00m)
                                                            {
                                                                // With the cost-based setting the new cost price
                                                                // itself is the base.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // Entering 0 or a negative cost price gives the flat
                                                                    // 100 fallback, not a ratio.
                                                                    if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                    {

                                                                        // For example, PrisRV 200 with a new cost price of
                                                                        // 160 gives (200/160 - 1) * 100 = 25.
                                                                        _new_avance = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Fallback when the new cost price is 0 or negative.
                                                                        _new_avance = 100.00m;
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // With the list-based setting, a change of cost
                                                                    // price does not change the ratio used, so the
                                                                    // markup is computed again from the unchanged list
                                                                    // price.
                                                                    if (my_sales_line[z].list_price > 0.00m)
                                                                    {
                                                                        // Same formula as in every list-based markup in this
                                                                        // method.
                                                                        _new_avance = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Fallback when the line has no positive list price.
                                                                        _new_avance = 100.00m;
                                                                    }
                                                                }
                                                            }

                                                            // Always stored, even when it equals the old markup.
                                                            my_sales_line[z].avance = _new_avance;
                                                        }
                                                        // Ends the cost price case.
                                                        break;
                                                    }
                                                // List price case. PrisRV and Pris keep their
                                                // values.
                                                case change_value_on_this_field.list_price:
                                                    {
                                                        // Lines with LinieType 0 keep their list price and
                                                        // markup.
                                                        if (my_sales_line[z].LinieType != 0)
                                                        {

                                                            // Changing list price leaves the prices as they are.
                                                            // The markup changes only when it is calculated from
                                                            // list price.
                                                            my_sales_line[z].list_price = _to_this_value;

                                                            //avance
                                                            decimal _new_avance = 0.00m;
                                                            if (_new_avance == 0.00m)
                                                            {
                                                                // With the cost-based setting the markup does not
                                                                // depend on list price, so the value computed here
                                                                // matches the one from before the change.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // The same positive cost price test is used in every
                                                                    // cost-based markup below.
                                                                    if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                    {

                                                                        // Markup over cost, based on the unchanged PrisRV.
                                                                        _new_avance = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Fallback for a cost price that is missing, 0 or
                                                                        // negative.
                                                                        _new_avance = 100.00m;
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // The new list price is the base here, so entering 0
                                                                    // gives the flat 100 fallback.
                                                                    if (my_sales_line[z].list_price > 0.00m)
                                                                    {
                                                                        // For example, a new list price of 80 with PrisRV
                                                                        // 100 gives (100/80 - 1) * 100 = 25.
                                                                        _new_avance = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Fallback for a list price that is 0 or negative.
                                                                        _new_avance = 100.00m;
                                                                    }
                                                                }
                                                            }

                                                            // The markup is stored after the list price change
                                                            // on every line that passes the LinieType guard.
                                                            my_sales_line[z].avance = _new_avance;
                                                        }
                                                        // Ends the list price case.
                                                        break;
                                                    }
                                                // Markup case. This is the only case where the
                                                // entered value goes into the markup and not into a
                                                // price field.
                                                case change_value_on_this_field.avance:
                                                    {
                                                        // Lines with LinieType 0 keep their prices and
                                                        // markup.
                                                        if (my_sales_line[z].LinieType != 0)
                                                        {
                                                            // For markup, an entered value of 0 means "recompute
                                                            // the markup from the current prices". Any other
                                                            // value is taken as the target markup and the prices
                                                            // are derived from it.
                                                            decimal _new_avance1 = _to_this_value;
                                                            // With 0 entered, the branch below works exactly
                                                            // like the markup step of the other cases.
                                                            if (_new_avance1 == 0.00m)
                                                            {
                                                                // Cost-based markup from the current PrisRV and cost
                                                                // price.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    // A null or non-positive cost price leads to the
                                                                    // flat fallback.
                                                                    if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                    {

                                                                        // Worked the same way as in the cost price case.
                                                                        _new_avance1 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Flat fallback.
                                                                        _new_avance1 = 100.00m;
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    // List-based markup from the current PrisRV and list
                                                                    // price.
                                                                    if (my_sales_line[z].list_price > 0.00m)
                                                                    {
                                                                        // Worked the same way as in the list price case.
                                                                        _new_avance1 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                    }
                                                                    else
                                                                    {
                                                                        // Flat fallback.
                                                                        _new_avance1 = 100.00m;
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (_new_avance1 != 0.00m)
                                                                {

                                                                    // Both prices start at 0, so if no branch below runs
                                                                    // they stay 0 and end up in Pris and PrisRV.
                                                                    decimal _cost_price = 0.00m;
                                                                    // A zero _sales_price after the calls is what resets
                                                                    // the markup to 0 further down.
                                                                    decimal _sales_price = 0.00m;
                                                                    // Prices are derived only from a positive base in
                                                                    // the chosen setting. If neither branch applies,
                                                                    // _sales_price and _cost_price stay 0. Then Pris and
                                                                    // PrisRV are both set to 0 and the markup is stored
                                                                    // as 0.
                                                                    if (sales_settings.cal_avance_from == "cost_price" && my_sales_line[z].VareKøbsPris > 0.00m)
                                                                    {
                                                                        // The ref arguments receive the new sales price and
                                                                        // the new PrisRV. The markup itself is passed by ref
                                                                        // as well, so the value stored afterwards is
                                                                        // whatever the call leaves in it.
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                            ref _new_avance1,
                                                                            0.00m,
                                                                            my_sales_line[z].VareKøbsPris.Value,
                                                                            _valuta_kurs_decimal,
                                                                            _valuta_label,
                                                                            ref _sales_price,
                                                                            ref _cost_price);

                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price" && my_sales_line[z].list_price > 0.00m)
                                                                    {
                                                                        // Same call as the cost-based one, but the line's
                                                                        // list price is passed as the base.
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                            ref _new_avance1,
                                                                            0.00m,
                                                                            my_sales_line[z].list_price.Value,
                                                                            _valuta_kurs_decimal,
                                                                            _valuta_label,
                                                                            ref _sales_price,
                                                                            ref _cost_price);

                                                                    }

                                                                    // A zero sales price means no price could be
                                                                    // derived, so the markup is reset to 0 instead of
                                                                    // keeping the requested value.
                                                                    if (_sales_price == 0.00m)
                                                                        _new_avance1 = 0.00m;

                                                                    // The derived sales price replaces the line's Pris,
                                                                    // and it becomes 0 when no price could be derived.
                                                                    my_sales_line[z].Pris = _sales_price;

                                                                    // The second price from the call is stored in
                                                                    // PrisRV, not in the cost price field.
                                                                    my_sales_line[z].PrisRV = _cost_price;
                                                                }
                                                            }
                                                            // With 0 entered this is the recomputed markup.
                                                            // Otherwise it is the value left by the price call,
                                                            // or 0 when no price was derived.
                                                            my_sales_line[z].avance = _new_avance1;
                                                        }
                                                        // Ends the markup case.
                                                        break;
                                                    }
                                                // Discount case. The entered value is taken as a
                                                // percent and not checked against any range here.
                                                case change_value_on_this_field.discount:
                                                    {
                                                        // Lines with LinieType 0 keep their discount
                                                        // percent.
                                                        if (my_sales_line[z].LinieType != 0)
                                                        {

                                                            // Only the discount percent is set here. Amounts are
                                                            // recalculated for all lines after the loop.
                                                            my_sales_line[z].RabatPct = _to_this_value;
                                                        }
                                                        // Ends the discount case.
                                                        break;
                                                    }

                                                // Every listed field has its own case, so this
                                                // branch changes nothing.
                                                default:
                                                    {
                                                        break;
                                                    }
                                            }


                                            // Set for every line that reaches this branch, even
                                            // one skipped by the LinieType guard, so the
                                            // recalculation and save always run when the branch is
                                            // taken.
                                            blnRecal_And_ReFreshGrid = true;
                                        }
                                        else if (_change_this_item_type != 0)
                                        {
                                            // The same parsing as in the unfiltered branch: a
                                            // missing or unparsable Varetype gives 0.
                                            int n_type = 0;
                                            // Varetype is turned into text before parsing, so any
                                            // value whose text is a whole number is accepted.
                                            if (my_sales_line[z].Varetype != null)
                                                int.TryParse((my_sales_line[z].Varetype).ToString(), out n_type);

                                            // The line's type is cast from its number, with no
                                            // check that the number is a defined enum member.
                                            LagerVareTyper item_type_on_line = LagerVareTyper.Tom;
                                            // The cast result is compared directly with item_type.
                                            // A number outside the enum never equals a mapped
                                            // member.
                                            item_type_on_line = (LagerVareTyper)n_type;

                                            // Only lines whose parsed item type equals the chosen
                                            // type are changed. A missing or unparsable Varetype
                                            // counts as 0.
                                            if (item_type_on_line == item_type)
                                            {
                                                // The cases below repeat the unfiltered branch for
                                                // the lines that match, with the same LinieType
                                                // guard in each one.
                                                switch (_to_this_field)
                                                {
                                                    // Quantity for a matching line.
                                                    case change_value_on_this_field.quantity:
                                                        {
                                                            // Lines with LinieType 0 keep their quantity even
                                                            // when their item type matches.
                                                            if (my_sales_line[z].LinieType != 0)
                                                                my_sales_line[z].Antal = _to_this_value;

                                                            // Amounts follow from the recalculation after the
                                                            // loop.
                                                            break;
                                                        }
                                                    // Sales price for a matching line, which also
                                                    // updates PrisRV and the markup.
                                                    case change_value_on_this_field.sales_price:
                                                        {
                                                            // The guard covers Pris, PrisRV and the markup
                                                            // together.
                                                            if (my_sales_line[z].LinieType != 0)
                                                            {
                                                                // Pris is set before PrisRV is derived from it.
                                                                my_sales_line[z].Pris = _to_this_value;

                                                                // Same order as in the unfiltered branch: PrisRV
                                                                // first, then the markup is based on it.
                                                                order_calculate.calc_sales_line_price_RV(
                                                                _head_list[0],
                                                               my_sales_line[z],
                                                                    GlobalVar.round_decimals_to
                                                               );

                                                                //avance
                                                                decimal _new_avance4 = 0.00m;
                                                                // The markup is always computed from the setting
                                                                // here.
                                                                if (_new_avance4 == 0.00m)
                                                                {
                                                                    // Exact string comparison, as in the other cases.
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        // Null or non-positive cost leads to the fallback.
                                                                        if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                        {

                                                                            // Markup over cost from the new PrisRV.
                                                                            _new_avance4 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance4 = 100.00m;
                                                                        }
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        // As in the unfiltered sales price case, the test
                                                                        // reads _line_list at index z and the formula reads
                                                                        // my_sales_line.
                                                                        if (_line_list[z].list_price > 0.00m)
                                                                        {
                                                                            // Markup over list price from the new PrisRV.
                                                                            _new_avance4 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance4 = 100.00m;
                                                                        }
                                                                    }
                                                                }

                                                                // Stored after Pris and PrisRV.
                                                                my_sales_line[z].avance = _new_avance4;
                                                            }
                                                            // Ends the filtered sales price case.
                                                            break;
                                                        }
                                                    // Cost price for a matching line. PrisRV stays
                                                    // unchanged.
                                                    case change_value_on_this_field.cost_price:
                                                        {
                                                            // Lines with LinieType 0 keep their cost price.
                                                            if (my_sales_line[z].LinieType != 0)
                                                            {
                                                                // The entered value is taken as the new cost even
                                                                // when it is 0 or negative.
                                                                my_sales_line[z].VareKøbsPris = _to_this_value;

                                                                //avance
                                                                decimal _new_avance1 = 0.00m;
                                                                // Always recomputed from the setting.
                                                                if (_new_avance1 == 0.00m)
                                                                {
                                                                    // The new cost is the base.
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        // A non-positive new cost gives the fallback.
                                                                        if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                        {

                                                                            // Markup of the unchanged PrisRV over the new cost.
                                                                            _new_avance1 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance1 = 100.00m;
                                                                        }
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        // The list-based markup does not use the cost price.
                                                                        if (my_sales_line[z].list_price > 0.00m)
                                                                        {
                                                                            // Markup over the unchanged list price.
                                                                            _new_avance1 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance1 = 100.00m;
                                                                        }
                                                                    }
                                                                }

                                                                // Stored for every matching line that passes the
                                                                // guard.
                                                                my_sales_line[z].avance = _new_avance1;
                                                            }
                                                            // Ends the filtered cost price case.
                                                            break;
                                                        }
                                                    // List price for a matching line. The prices stay
                                                    // unchanged.
                                                    case change_value_on_this_field.list_price:
                                                        {
                                                            // Lines with LinieType 0 keep their list price.
                                                            if (my_sales_line[z].LinieType != 0)
                                                            {

                                                                // The entered value is stored as entered.
                                                                my_sales_line[z].list_price = _to_this_value;

                                                                //avance
                                                                decimal _new_avance1 = 0.00m;
                                                                // Always recomputed from the setting.
                                                                if (_new_avance1 == 0.00m)
                                                                {
                                                                    // Cost-based markup, which does not depend on the
                                                                    // new list price.
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        // Null or non-positive cost leads to the fallback.
                                                                        if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                        {

                                                                            // Markup over cost.
                                                                            _new_avance1 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance1 = 100.00m;
                                                                        }
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        // The new list price is the base.
                                                                        if (my_sales_line[z].list_price > 0.00m)
                                                                        {
                                                                            // Markup over the new list price.
                                                                            _new_avance1 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance1 = 100.00m;
                                                                        }
                                                                    }
                                                                }

                                                                // Stored for every matching line that passes the
                                                                // guard.
                                                                my_sales_line[z].avance = _new_avance1;
                                                            }
                                                            // Ends the filtered list price case.
                                                            break;
                                                        }
                                                    // Markup for a matching line. A value other than 0
                                                    // rewrites Pris and PrisRV.
                                                    case change_value_on_this_field.avance:
                                                        {
                                                            // Lines with LinieType 0 keep their prices and
                                                            // markup.
                                                            if (my_sales_line[z].LinieType != 0)
                                                            {
                                                                // Same rule as in the unfiltered branch: 0
                                                                // recomputes the markup from the current prices, and
                                                                // any other value derives both prices from the
                                                                // chosen base.
                                                                decimal _new_avance2 = _to_this_value;
                                                                // With 0 entered, the block below recomputes the
                                                                // markup.
                                                                if (_new_avance2 == 0.00m)
                                                                {
                                                                    // Cost-based recompute.
                                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                                    {
                                                                        // Null or non-positive cost leads to the fallback.
                                                                        if (my_sales_line[z].VareKøbsPris > 0.00m)
                                                                        {

                                                                            // Markup over cost from the current PrisRV.
                                                                            _new_avance2 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].VareKøbsPris.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance2 = 100.00m;
                                                                        }
                                                                    }
                                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                                    {
                                                                        // List-based recompute.
                                                                        if (my_sales_line[z].list_price > 0.00m)
                                                                        {
                                                                            // Markup over list price from the current PrisRV.
                                                                            _new_avance2 = (my_sales_line[z].PrisRV.Value / my_sales_line[z].list_price.Value - 1) * 100;
                                                                        }
                                                                        else
                                                                        {
                                                                            // Flat fallback.
                                                                            _new_avance2 = 100.00m;
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (_new_avance2 != 0.00m)
                                                                    {

                                                                        // Both stay 0 when no base price is positive for the
                                                                        // chosen setting.
                                                                        decimal _cost_price = 0.00m;
                                                                        // Read below to decide whether the markup is kept.
                                                                        decimal _sales_price = 0.00m;
                                                                        // Runs only when the cost-based setting is active
                                                                        // and the cost is positive.
                                                                        if (sales_settings.cal_avance_from == "cost_price" && my_sales_line[z].VareKøbsPris > 0.00m)
                                                                        {
                                                                            // The ref arguments receive the markup, the new
                                                                            // sales price and the second price, which is stored
                                                                            // in PrisRV.
                                                                            GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                                ref _new_avance2,
                                                                                0.00m,
                                                                                my_sales_line[z].VareKøbsPris.Value,
                                                                                _valuta_kurs_decimal,
                                                                                _valuta_label,
                                                                                ref _sales_price,
                                                                                ref _cost_price);

                                                                        }
                                                                        else if (sales_settings.cal_avance_from == "list_price" && my_sales_line[z].list_price > 0.00m)
                                                                        {
                                                                            // The list price is the base for the list-based
                                                                            // setting.
                                                                            GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                                ref _new_avance2,
                                                                                0.00m,
                                                                                my_sales_line[z].list_price.Value,
                                                                                _valuta_kurs_decimal,
                                                                                _valuta_label,
                                                                                ref _sales_price,
                                                                                ref _cost_price);

                                                                        }

                                                                        // If no price could be derived, the markup is reset
                                                                        // to 0 and both prices become 0.
                                                                        if (_sales_price == 0.00m)
                                                                            _new_avance2 = 0.00m;

                                                                        // Pris takes the derived sales price, or 0.
                                                                        my_sales_line[z].Pris = _sales_price;

                                                                        // PrisRV takes the second price from the call, or 0.
                                                                        my_sales_line[z].PrisRV = _cost_price;
                                                                    }
                                                                }
                                                                // Stored for the matching line.
                                                                my_sales_line[z].avance = _new_avance2;
                                                            }
                                                            // Ends the filtered markup case.
                                                            break;
                                                        }
                                                    // Discount for a matching line.
                                                    case change_value_on_this_field.discount:
                                                        {
                                                            // Lines with LinieType 0 keep their discount.
                                                            if (my_sales_line[z].LinieType != 0)
                                                            {

                                                                // Only the percent is set. Amounts follow from the
                                                                // recalculation after the loop.
                                                                my_sales_line[z].RabatPct = _to_this_value;

                                                            }
                                                            // Ends the filtered discount case.
                                                            break;
                                                        }

                                                    // No listed field reaches this branch.
                                                    default:
                                                        {
                                                            // Nothing changes.
                                                            break;
                                                        }
                                                }


                                                // Set only when at least one line matched the chosen
                                                // item type. If none matched, nothing is saved and
                                                // the grid is not reloaded.
                                                blnRecal_And_ReFreshGrid = true;
                                            }
                                        }

                                    }


                                    // When false, no line was recalculated or saved and the grid
                                    // keeps its current binding, but the wait form still closes
                                    // below.
                                    if (blnRecal_And_ReFreshGrid)
                                    {
                                        {

                                            // Grid events are turned off while the bound table is
                                            // rewritten, so that cell-change handlers do not run a
                                            // second recalculation on every copied value.
                                            gridLines.EventManager.AllEventsEnabled = false;

                                            //recal
                                            bool recal_ok1 = true;
                                            // Set from the head totals call but not used to decide
                                            // anything after it.
                                            bool all_ok1 = true;

                                            // Every step runs only if the one before it succeeded.
                                            // The line amounts are recalculated before they are
                                            // copied into the table, and the head totals are
                                            // calculated last from those lines.
                                            if (recal_ok1) recal_ok1 = BookingFuncs.calc_sales_lines(my_sales_head, my_sales_line, GlobalVar.round_decimals_to, true, false);
                                            // Copies the recalculated list back into the bound
                                            // table by index, which is why the list and the table
                                            // must keep the same count and order.
                                            if (recal_ok1) recal_ok1 = list_converter.set_datatable_from_sales_line_list(my_sales_line, _ds_lines.Tables[_line_table_name]);

                                            // The head totals result is kept apart. Saving the
                                            // lines depends only on recal_ok1.
                                            if (recal_ok1) all_ok1 = BookingFuncs.calc_head_totals(conn.cn, my_sales_head, my_sales_line, _ds_head.Tables[_head_table_name]);
                                            // A failed recalculation or a failed copy stops all
                                            // saving, and the failure message is shown at the end.
                                            if (!recal_ok1) update_ok = false;

                                            //recal

                                            if (recal_ok1)
                                            {
                                                // The head's bottom discount percent is passed on to
                                                // every stock transaction. It is 0 when it is
                                                // missing or does not parse.
                                                decimal _bund_rabat_pct = 0.00m;
                                                // The bottom discount is read from the head held in
                                                // the _head_list field, the same head used for
                                                // PrisRV.
                                                if (_head_list[0].BundRabatPct != null)
                                                    decimal.TryParse((_head_list[0].BundRabatPct).ToString(), out _bund_rabat_pct);

                                                // Cleared before the save loop so that no id carries
                                                // over from before.
                                                _identification_id_0 = 0;
                                                // Table rows are saved from last to first. Row a is
                                                // paired with my_sales_line[a], so both must still
                                                // be in the same order as when the list was built.
                                                for (int a = _ds_lines.Tables[_line_table_name].Rows.Count - 1; a >= 0; a--)
                                                {
                                                    // The progress text counts down here. For example,
                                                    // with 5 rows it shows 5/5, then 4/5, and ends with
                                                    // 1/5.
                                                    _runWaitForm.settext1("Gemmer - [ Behandler Linje "
                                                     + (a + 1) + "/" + _ds_lines.Tables[_line_table_name].Rows.Count + "].."
                                                     );

                                                    // The line row is written to the database before its
                                                    // stock transactions are rebuilt from that same row.
                                                    int return_id_0 = DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], a, 1, true, "id", conn.cn);
                                                    // The row is written with these arguments: the
                                                    // table, row index a, 1, true, the key column "id"
                                                    // and the open connection. A return of 0 marks the
                                                    // update as failed, but the loop goes on to the
                                                    // stock transactions and the remaining rows.
                                                    if (return_id_0 == 0) update_ok = false;

                                                    // The item number is read from the list at the same
                                                    // index, since the list and the table rows are
                                                    // aligned.
                                                    string VareNr_0 = my_sales_line[a].VareNr;

                                                    //update

                                                    _identification_id_0 = 0;
                                                    // TryParse leaves 0 when the id is missing or not
                                                    // numeric, and then the stock rebuild is skipped.
                                                    if (my_sales_line[a].identification_id != null)
                                                        long.TryParse((my_sales_line[a].identification_id).ToString(), out _identification_id_0);

                                                    // Stock transactions are rebuilt only for lines that
                                                    // have a positive identification id and a non-empty
                                                    // item number. Other lines are saved without them.
                                                    if (_identification_id_0 > 0 && VareNr_0 != "")
                                                    {
                                                        // The existing transactions for this identification
                                                        // are loaded and passed in as the log for the
                                                        // rebuild.
                                                        _dt_inven_transact = new DataTable();
                                                        // The field _dt_inven_transact is overwritten for
                                                        // each line with the transactions loaded for that
                                                        // identification id through the shared data adapter.
                                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(
                                                            conn.da, _identification_id_0
                                                            );

                                                        {
                                                            // The row just written is the one passed on, so the
                                                            // rebuild sees the saved values.
                                                            DataRow dr_line = _ds_lines.Tables[_line_table_name].Rows[a];
                                                            // The loaded transactions go in as the log table.
                                                            DataTable dt_log = _dt_inven_transact;
                                                            // Passed as false, so quantity correction is not
                                                            // skipped for this rebuild.
                                                            bool Ignore_QtyCorrection = false;
                                                            // The form's current order processing value is
                                                            // passed on as it stands.
                                                            order_processing order_processing = this_order_processing;
                                                            // The same bottom discount is passed for every line.
                                                            decimal _bund_rabat_pct_1 = _bund_rabat_pct;
                                                            // Customer number and name come from the head in the
                                                            // _head_list field.
                                                            string _FakKundeNr = _head_list[0].FakKundeNr;
                                                            string _FakKundeNavn = _head_list[0].FakKundeNavn;
                                                            // Firm id is passed as 0.
                                                            int _FirmaID = 0;
                                                            // Currency code from the head.
                                                            string _Valuta = _head_list[0].Valuta;
                                                            // The head's exchange rate is cast to decimal for
                                                            // the call.
                                                            decimal _Kurs = (decimal)_head_list[0].Kurs;
                                                            // Program id is passed as 0.
                                                            int _programID = 0;
                                                            // The same open connection is used for every line.
                                                            SqlConnection cn = conn.cn;
                                                            // The identification id is passed by ref, so the
                                                            // call may change it. A false result marks the
                                                            // update as failed.
                                                            if (BookingFuncs.inven_transactions_from_order_lines_TA(
                                                                 dr_line,
                                                                 dt_log,
                                                                Ignore_QtyCorrection,
                                                                 order_processing,
                                                                 _bund_rabat_pct_1,
                                                                 ref _identification_id_0,
                                                                 _FakKundeNr,
                                                                 _FakKundeNavn,
                                                                 _FirmaID,
                                                                 _Valuta,
                                                                 _Kurs,
                                                                 _programID,
                                                                 conn.da,
                                                                 cn
                                                                 ))
                                                            {

                                                            }
                                                            else
                                                                update_ok = false;
                                                        }

                                                    }

                                                }

                                            }

                                            // Events are turned back on before the rebind, even
                                            // when the recalculation failed and nothing was saved.
                                            if (gridLines.EventManager.AllEventsEnabled == false)
                                                gridLines.EventManager.AllEventsEnabled = true;

                                            // A new DataSet and BindingSource are created so the
                                            // grid binds to the freshly loaded rows and not to the
                                            // edited in-memory table.
                                            _bs_lines = new BindingSource();
                                            // The old DataSet is dropped, so the edited in-memory
                                            // table is no longer reachable from this field.
                                            _ds_lines = new DataSet();

                                            // The grid is unbound first, so it does not keep
                                            // showing the old rows while the new ones load.
                                            gridLines.DataSource = null;

                                            // Reloads every line of the head from the database
                                            // through the shared data adapter and replaces the
                                            // _dt_lines field.
                                            _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(
                                                _head_list[0].id,
                                                conn.da);

                                            // An order head that has not been saved (id 0) shows
                                            // no lines, whatever the query returned.
                                            if (_head_list[0].id == 0)
                                            {
                                                // Only the rows are cleared, so the table keeps its
                                                // columns and can still be bound.
                                                _dt_lines.Rows.Clear();
                                            }

                                            // For DataMember to resolve below, the loaded table's
                                            // name must equal _line_table_name.
                                            _ds_lines.Tables.Add(_dt_lines);

                                            // The rows just loaded are marked unchanged, so they
                                            // do not count as pending edits.
                                            _ds_lines.AcceptChanges();

                                            // The BindingSource points at the new DataSet and
                                            // selects the line table by name.
                                            _bs_lines.DataSource = _ds_lines;
                                            // The same table name is used everywhere else in this
                                            // method to reach the lines.
                                            _bs_lines.DataMember = _line_table_name;
                                            // The member is left empty because the BindingSource
                                            // already carries the table name.
                                            gridLines.SetDataBinding(_bs_lines, "");

                                            // The row is found again by LinieNr as text. With no
                                            // active row at the start, this looks for LinieNr 0.
                                            var sel = gridLines.Rows
                                                .FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                                            // Null when no row has the saved line number, for
                                            // example when that line no longer exists after the
                                            // reload.
                                            if (sel != null)
                                            {
                                                // A row hidden by the grid filter is not activated,
                                                // and the selection is left as it is.
                                                if (!sel.IsFilteredOut)
                                                {
                                                    // Activating the row also makes it the grid's
                                                    // ActiveRow, which the next lines rely on.
                                                    sel.Activate();
                                                    // Selection is set on the row as well as activating
                                                    // it.
                                                    gridLines.ActiveRow.Selected = true;
                                                    // The row is scrolled to the middle of the visible
                                                    // grid area.
                                                    ScrollRowToMiddle(gridLines.ActiveRow);
                                                    // Which cell gets focus follows the line tab
                                                    // setting: delivery date first, then line type, and
                                                    // otherwise the item number. Only in this branch
                                                    // does the cell enter edit mode.
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        // Delivery date is focused first when the date tab
                                                        // setting is on.
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        // The cell is selected before edit mode starts.
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        // Edit mode starts on whichever cell was activated
                                                        // just before.
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else if (sales_settings.linetype_field_tab)
                                                    {
                                                        // Line type is focused when the type tab setting is
                                                        // on and the date setting is off.
                                                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        // The cell is selected before edit mode starts.
                                                        gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                        // Edit mode on the line type cell.
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                    else
                                                    {
                                                        // The item number is the default focus cell.
                                                        gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        // The cell is selected before edit mode starts.
                                                        gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                        // Edit mode on the item number cell.
                                                        gridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With no rows, nothing is activated and the grid
                                                // has no active row.
                                                if (gridLines.Rows.Count > 0)
                                                {
                                                    // When the earlier line is gone, the last row is
                                                    // activated instead, without edit mode.
                                                    gridLines.Rows[gridLines.Rows.Count - 1].Activate();

                                                    // The same order of tab settings picks the cell, but
                                                    // edit mode is never started here.
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        // Delivery date cell on the last row.
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        // Selected but not opened for editing.
                                                        gridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                    }
                                                    else if (sales_settings.linetype_field_tab)
                                                    {
                                                        // Line type cell on the last row.
                                                        gridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        // Selected but not opened for editing.
                                                        gridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                    }
                                                    else
                                                    {
                                                        // Item number cell on the last row.
                                                        gridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        // Selected but not opened for editing.
                                                        gridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                    }
                                                }
                                            }


                                        }


                                    }
                                    // The success text is shown only when nothing failed. It uses
                                    // the second argument 200, as does the closing call below.
                                    if (update_ok)
                                        _runWaitForm.settext1("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                    // The wait form is closed on every path that got past the
                                    // confirmation, whether the update failed or no line matched.
                                    _runWaitForm.CloseWaitForm(200);
                                    // Disposed right after closing. A new wait form is created the
                                    // next time the handler runs.
                                    _runWaitForm.Dispose();
                                    // The warning appears after the wait form is gone, so it is
                                    // not hidden behind it.
                                    if (!update_ok)
                                        MessageBoxLandaroUtil.Show("Advarsel!", "Opdatering fejlede!", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                }
                            }

                        }
                        // The prompt is disposed whether it was confirmed or cancelled.
                        frm.Dispose();

                    }

                }
            }
        }
        #endregion change_value_on_field_Click()
    }
}
