/*
 * Bulk-changes one chosen field (quantity, net sales price, cost price, list price or the value
 * handled as the discount case) on the lines of the open sales order, a handler that refuses to
 * run for first-line/fixed-price invoices. The head and line DataTables in the form's `_ds_head`
 * and `_ds_lines` are copied into typed lists, and a `change_to_value_on_lines` dialog supplies an
 * item-type filter, the target field and the new value. After a Yes/No confirmation the lists are
 * edited and margins (`avance`) are recalculated. Line and head totals are then recomputed and
 * written back, and each line row is saved with its inventory transactions. `_ds_lines`,
 * `_bs_lines` and the grid binding are then rebuilt from the database and the previously active
 * line is reselected; `_runWaitForm` shows progress throughout.
 */
using Landaro.DAL;
using Landaro.DAL.tables;
using Landaro.Functions;
using Landaro.Functions.prompt;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.ThirdParty;
using Landaro.Utilities;
using Landaro.Utilities.Enities;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Loader;
using Landaro.Utilities.ValueReturner;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form
    {
        void change_value_on_field_Click_old(object sender, EventArgs e)
        {
            // When the not-detailed invoice option is selected, the handler only shows a warning
            // and returns, so no dialog, database connection or line change happens.
            if (rbNotDetailInvoice.Checked)
            {
                LandaroMessageBox.Show("Denne funktion er ikke mulig, på 1.linje/fastpris faktura!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            else if (!rbNotDetailInvoice.Checked)
            {
                // Holds the LinieNr of the grid row that was active before the change, so the same
                // line can be found again after the grid is rebound; it stays 0 if no row is
                // active or the value does not parse.
                int _activate_this_row = 0;
                // Becomes true once any line has passed through the edit loop; only then are
                // totals recalculated, rows saved and the grid reloaded.
                bool do_something_on_line = false;

                // Nothing happens unless at least one of the two license flags is set.
                if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
                {
                    // The active row is read before the dataset is replaced further down, because
                    // after the reload the old row object no longer belongs to the grid.
                    if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["LinieNr"].Value != null)
                        int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                    // Master: Variable som "holder værdi"
                    decimal this_value = 0.00M;

                    // Ser på hvilken lagervare type
                    change_item_type value_item_type = change_item_type.alle;

                    // Værdi der skal ændres
                    change_value_on_this_field this_field = change_value_on_this_field.intet;

                    // Herunder er for at sikre datavierden
                    List<sales_head_data> _head_list_use = new List<sales_head_data>();
                    // The head table becomes a typed list; later code always reads
                    // `_head_list_use[0]`, so the order is expected to have at least one head row
                    // here.
                    _head_list_use = ToolLib.list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                    List<sales_line_data> _line_list_use = new List<sales_line_data>();
                    // All edits are made on these `sales_line_data` objects, not on the DataTable;
                    // the DataTable is only refreshed from the list after totals are recalculated.
                    _line_list_use = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);


                    // An order with no lines shows no dialog and changes nothing.
                    if (_line_list_use.Count > 0)
                    {
                        // Herunder er de eksterne valg til vareliniens valg
                        change_to_value_on_lines _change_value_val_on_line = new change_to_value_on_lines(1);
                        // Cancelling the dialog skips everything inside, and the dialog is still
                        // disposed at the end.
                        if (_change_value_val_on_line.ShowDialog() == DialogResult.OK)
                        {
                            // One `db_conn` serves the saves, the inventory transaction calls and
                            // the reload of the lines, and is disposed when the block ends.
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // Set type
                                value_item_type = change_item_type.alle;
                                int temp_item_type_for_cast = 0;
                                // A value that does not parse leaves 0, which is then cast to
                                // `change_item_type` as it stands.
                                int.TryParse(_change_value_val_on_line.cb_item_type.Value.ToString(), out temp_item_type_for_cast);
                                value_item_type = (change_item_type)temp_item_type_for_cast;

                                // Herunder er til at tjekke mod om valgt er stemmer overens med typen
                                LagerVareTyper _this_type = LagerVareTyper.alle;
                                _this_type = LagerVareTyper.alle;

                                // Maps the same combo value to the `LagerVareTyper` that a line's
                                // Varetype is compared with in the filtered branch; for example 3
                                // gives `LagerVareTyper.sæt`, while 0, 1 and any unknown value all
                                // give `LagerVareTyper.alle`.
                                switch (temp_item_type_for_cast)
                                {
                                    case 0: _this_type = LagerVareTyper.alle; break; // Alle
                                    case 1: _this_type = LagerVareTyper.alle; break; // Udvalgte
                                    case 2: _this_type = LagerVareTyper.Vare; break; // Kun fysisk vare
                                    case 3: _this_type = LagerVareTyper.sæt; break; // Kun sæt
                                    case 4: _this_type = LagerVareTyper.styklisteVare; break; // Kun stykliste
                                    default: _this_type = LagerVareTyper.alle; break;
                                }

                                // Herunder fås valget, hvilken felt der skal rettes
                                this_field = change_value_on_this_field.intet;
                                // Stays 0 when the combo has no value or does not parse, which
                                // maps to `intet` below.
                                int _cb_make_changes_on_this_field = 0;
                                if (_change_value_val_on_line.cb_make_changes_on_this_field.Value != null)
                                    int.TryParse(_change_value_val_on_line.cb_make_changes_on_this_field.Value.ToString(), out _cb_make_changes_on_this_field);
                                // With `intet` the loop edits no field, but lines are still
                                // counted as processed, so totals, saving and the reload still
                                // run.
                                switch (_cb_make_changes_on_this_field)
                                {
                                    case 0: this_field = change_value_on_this_field.intet; break; // Intet - ikke mulig (skal ikke benyttes)
                                    case 1: this_field = change_value_on_this_field.antal; break;  // Antal                            
                                    case 2: this_field = change_value_on_this_field.salgspris; break; // Netto Salgspris                          
                                    case 3: this_field = change_value_on_this_field.kostpris; break;  // Kostpris       
                                    case 4: this_field = change_value_on_this_field.listpris; break;  // Listepris
                                    case 5: this_field = change_value_on_this_field.rabatpct; break;  // Rabat                               
                                    default: this_field = change_value_on_this_field.intet; break;
                                }

                                // Herunder fås valet, hvad der ændres på feltet til...
                                this_value = 0.00M;
                                // If the text does not parse as a decimal, `this_value` stays 0
                                // and 0 is what gets written, for example setting every quantity
                                // to 0.
                                if (_change_value_val_on_line.tb_to_this_value != null)
                                    decimal.TryParse(_change_value_val_on_line.tb_to_this_value.Value.ToString(), out this_value);

                                // Herunder er en advarsel, inden der gøres endelig ændringer!
                                if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                                    == DialogResult.Yes)
                                {
                                    // The wait form is created per run and stored in the form's
                                    // field, so the loops below can update its text.
                                    _runWaitForm = new WaitFormSmall();
                                    _runWaitForm.Show();
                                    _runWaitForm.SetLoaderText("Retter linjer... [ Salgsmodul ]..");

                                    // Reused for every saved line; it is reset before each parse
                                    // and passed by ref to the inventory call.
                                    long identification_id = 0;
                                    int til_teller = -1;

                                    // Walks the list from the last line to the first, while
                                    // `til_teller` counts upward only for the progress text, so
                                    // with 5 lines the text shows 1/5 up to 5/5.
                                    for (int i = _line_list_use.Count - 1; i >= 0; i--)
                                    {
                                        til_teller = til_teller + 1;
                                        _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (til_teller + 1).ToString() + "/" + _line_list_use.Count.ToString() + "]..");
                                        // Resets the flag on the first pass, so it reflects only
                                        // lines handled in this run.
                                        if (til_teller == 0) do_something_on_line = false;

                                        // With `change_item_type.alle`, every line is handled
                                        // regardless of its Varetype.
                                        if (value_item_type == change_item_type.alle)
                                        {
                                            int to_int_value = 0;

                                            if (_line_list_use[i].Varetype != null)
                                                int.TryParse(_line_list_use[i].Varetype.ToString(), out to_int_value);

                                            switch (this_field)
                                            {
                                                case change_value_on_this_field.intet: break;

                                                case change_value_on_this_field.antal:
                                                    // In every field case, lines whose LinieType equals
                                                    // `LagerLinieType.Bemærkning` are skipped, so
                                                    // comment lines keep their values.
                                                    if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                        _line_list_use[i].Antal = this_value;
                                                    break;

                                                case change_value_on_this_field.salgspris:
                                                    if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                    {
                                                        // Sets the net price, then
                                                        // `calc_sales_line_price_RV` derives PrisRV from it
                                                        // using the head row and
                                                        // `GlobalVar.round_decimals_to`; the margin below is
                                                        // then based on that PrisRV.
                                                        _line_list_use[i].Pris = this_value;
                                                        order_calculate.calc_sales_line_price_RV(_head_list_use[0], _line_list_use[i], GlobalVar.round_decimals_to);
                                                        // `new_avance` starts at 0, so the margin is always
                                                        // recalculated in this case.
                                                        decimal new_avance = 0.00M;
                                                        // Vælger priser fra indstilling!
                                                        if (new_avance == 0.00M)
                                                        {
                                                            // The margin base comes from
                                                            // `sales_settings.cal_avance_from`: "cost_price"
                                                            // uses VareKøbsPris and "list_price" uses
                                                            // list_price; any other setting leaves the margin at
                                                            // 0.
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                // Margin is the percentage markup of PrisRV over
                                                                // cost; for example PrisRV 150 and cost 100 give
                                                                // (150/100 − 1) × 100 = 50; a missing or
                                                                // non-positive cost writes 9999.99 instead, which
                                                                // also avoids dividing by zero.
                                                                if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                    new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                else
                                                                    new_avance = 9999.99M;
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                if ((_line_list[i].list_price != null) && (_line_list[i].list_price > 0.00M))
                                                                    new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                else
                                                                    new_avance = 9999.99M;
                                                            }
                                                        }
                                                        // The margin is stored on the line object and
                                                        // reaches the DataTable only when the list is
                                                        // written back after the loop.
                                                        _line_list_use[i].avance = new_avance;
                                                    }
                                                    break;

                                                case change_value_on_this_field.kostpris:
                                                    if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                    {
                                                        // Only the cost changes here; PrisRV is left as it
                                                        // was, and the margin is recalculated against the
                                                        // new cost or the list price, depending on the
                                                        // setting.
                                                        _line_list_use[i].VareKøbsPris = this_value;
                                                        decimal new_avance = 0.00M;
                                                        // Vælger priser fra indstilling!
                                                        if (new_avance == 0.00M)
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                    new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                else
                                                                    new_avance = 9999.99M;
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                // Same formula against the list price; for example
                                                                // PrisRV 80 and list price 100 give (80/100 − 1) ×
                                                                // 100 = −20.
                                                                if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                    new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                else
                                                                    new_avance = 9999.99M;
                                                            }
                                                        }
                                                        _line_list_use[i].avance = new_avance;
                                                    }
                                                    break;

                                                case change_value_on_this_field.listpris:
                                                    if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                    {
                                                        // Only the list price changes; PrisRV stays, so with
                                                        // the "list_price" setting the margin follows the
                                                        // new list price.
                                                        _line_list_use[i].list_price = this_value;
                                                        decimal new_avance = 0.00M;
                                                        // Vælger priser fra indstilling!
                                                        if (new_avance == 0.00M)
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                    new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                else
                                                                    new_avance = 9999.99M;
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                    new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                else
                                                                    new_avance = 9999.99M;
                                                            }
                                                        }
                                                        _line_list_use[i].avance = new_avance;
                                                    }
                                                    break;

                                                case change_value_on_this_field.rabatpct:
                                                    if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                    {
                                                        // In this case the entered value is taken as the
                                                        // margin itself; a value of 0 keeps the current
                                                        // prices and recalculates the margin from them,
                                                        // exactly as in the other cases.
                                                        decimal cal_new_avance = this_value;
                                                        // Vælger priser fra indstilling!
                                                        if (cal_new_avance == 0.00M)
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                    cal_new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                else
                                                                    cal_new_avance = 9999.99M;
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                    cal_new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                else
                                                                    cal_new_avance = 9999.99M;
                                                            }
                                                        }
                                                        else if (cal_new_avance != 0.00M)
                                                        {
                                                            // Both results start at 0 and are filled only when
                                                            // `CalcNewPriceAvance` runs.
                                                            decimal new_price = 0.00M;
                                                            decimal new_priceRV = 0.00M;
                                                            // `CalcNewPriceAvance` gets the margin by ref with
                                                            // the positive base price, `_valuta_kurs_decimal`
                                                            // and `_valuta_label`, and returns the two prices
                                                            // through its ref arguments; it is not called when
                                                            // the base price is missing or not positive.
                                                            if (sales_settings.cal_avance_from == "cost_price")
                                                            {
                                                                if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                {
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref cal_new_avance, 0.00M, _line_list_use[i].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref new_priceRV, ref new_price);
                                                                }
                                                            }
                                                            else if (sales_settings.cal_avance_from == "list_price")
                                                            {
                                                                if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(ref cal_new_avance, 0.00M, _line_list_use[i].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref new_priceRV, ref new_price);
                                                            }

                                                            // When no price came back, either because the call
                                                            // was skipped or it returned 0, the margin is set to
                                                            // 9999.99 and the line's prices are overwritten with
                                                            // the values held, which are 0 if the call was
                                                            // skipped.
                                                            if (new_priceRV == 0.00M)
                                                                cal_new_avance = 9999.99M;
                                                            // `new_priceRV` goes into Pris and `new_price` into
                                                            // PrisRV, matching the order in which the two ref
                                                            // arguments were passed.
                                                            _line_list_use[i].Pris = new_priceRV;
                                                            _line_list_use[i].PrisRV = new_price;
                                                        }
                                                        // The margin stored is the entered value, or
                                                        // whatever `CalcNewPriceAvance` wrote back through
                                                        // its ref argument, or 9999.99.
                                                        _line_list_use[i].avance = cal_new_avance;
                                                    }
                                                    break;
                                            }

                                            // Set for every line in this branch, including comment
                                            // lines and the `intet` field, so any order with lines
                                            // leads to the save and reload phase.
                                            do_something_on_line = true;
                                        }
                                        else if (value_item_type != change_item_type.alle)
                                        {
                                            // A null or non-numeric Varetype gives 0, so such a
                                            // line matches only if `_this_type` has the integer
                                            // value 0.
                                            int to_int_value = 0;
                                            if (_line_list_use[i].Varetype != null)
                                                int.TryParse(_line_list_use[i].Varetype.ToString(), out to_int_value);

                                            // Only lines whose Varetype equals the chosen
                                            // `LagerVareTyper` as an integer are changed; for
                                            // example combo value 4 limits the edit to lines with
                                            // the `styklisteVare` value, and combo value 1 uses
                                            // the value of `LagerVareTyper.alle`.
                                            if (to_int_value == (int)_this_type)
                                            {
                                                // The field cases below follow the same rules as the
                                                // unfiltered branch: comment lines are skipped, the
                                                // margin base follows the setting, and 9999.99 marks
                                                // a missing base price.
                                                switch (this_field)
                                                {
                                                    case change_value_on_this_field.intet: break;

                                                    case change_value_on_this_field.antal:
                                                        if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                            _line_list_use[i].Antal = this_value;
                                                        break;

                                                    case change_value_on_this_field.salgspris:
                                                        if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                        {
                                                            _line_list_use[i].Pris = this_value;
                                                            // As above, PrisRV is derived from the new Pris
                                                            // before the margin is computed from it.
                                                            order_calculate.calc_sales_line_price_RV(_head_list_use[0], _line_list_use[i], GlobalVar.round_decimals_to);
                                                            decimal new_avance = 0.00M;
                                                            // Vælger priser fra indstilling!
                                                            if (new_avance == 0.00M)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                        new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                    else
                                                                        new_avance = 9999.99M;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                        new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                    else
                                                                        new_avance = 9999.99M;
                                                                }
                                                            }
                                                            _line_list_use[i].avance = new_avance;
                                                        }
                                                        break;

                                                    case change_value_on_this_field.kostpris:
                                                        if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                        {
                                                            // Cost changes alone; PrisRV is kept and the margin
                                                            // is recalculated.
                                                            _line_list_use[i].VareKøbsPris = this_value;
                                                            decimal new_avance = 0.00M;
                                                            // Vælger priser fra indstilling!
                                                            if (new_avance == 0.00M)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                        new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                    else
                                                                        new_avance = 9999.99M;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                        new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                    else
                                                                        new_avance = 9999.99M;
                                                                }
                                                            }
                                                            _line_list_use[i].avance = new_avance;
                                                        }
                                                        break;

                                                    case change_value_on_this_field.listpris:
                                                        if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                        {
                                                            // List price changes alone; PrisRV is kept and the
                                                            // margin is recalculated.
                                                            _line_list_use[i].list_price = this_value;
                                                            decimal new_avance = 0.00M;
                                                            // Vælger priser fra indstilling!
                                                            if (new_avance == 0.00M)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                        new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                    else
                                                                        new_avance = 9999.99M;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                        new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                    else
                                                                        new_avance = 9999.99M;
                                                                }
                                                            }
                                                            _line_list_use[i].avance = new_avance;
                                                        }
                                                        break;

                                                    case change_value_on_this_field.rabatpct:
                                                        if (_line_list_use[i].LinieType != (int)LagerLinieType.Bemærkning)
                                                        {
                                                            // A nonzero value is used as the target margin to
                                                            // derive new prices; 0 only recalculates the margin
                                                            // from the current PrisRV.
                                                            decimal cal_new_avance = this_value;
                                                            // Vælger priser fra indstilling!
                                                            if (cal_new_avance == 0.00M)
                                                            {
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                        cal_new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].VareKøbsPris.Value) - 1) * 100;
                                                                    else
                                                                        cal_new_avance = 9999.99M;
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                        cal_new_avance = ((_line_list_use[i].PrisRV.Value / _line_list_use[i].list_price.Value) - 1) * 100;
                                                                    else
                                                                        cal_new_avance = 9999.99M;
                                                                }
                                                            }
                                                            else if (cal_new_avance != 0.00M)
                                                            {
                                                                decimal new_price = 0.00M;
                                                                decimal new_priceRV = 0.00M;
                                                                // As in the unfiltered branch, the price calculation
                                                                // runs only with a positive base price for the
                                                                // configured setting.
                                                                if (sales_settings.cal_avance_from == "cost_price")
                                                                {
                                                                    if ((_line_list_use[i].VareKøbsPris != null) && (_line_list_use[i].VareKøbsPris > 0.00M))
                                                                    {
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref cal_new_avance, 0.00M, _line_list_use[i].VareKøbsPris.Value, _valuta_kurs_decimal, _valuta_label, ref new_priceRV, ref new_price);
                                                                    }
                                                                }
                                                                else if (sales_settings.cal_avance_from == "list_price")
                                                                {
                                                                    if ((_line_list_use[i].list_price != null) && (_line_list_use[i].list_price > 0.00M))
                                                                        GlobalFunctionsFunc.CalcNewPriceAvance(ref cal_new_avance, 0.00M, _line_list_use[i].list_price.Value, _valuta_kurs_decimal, _valuta_label, ref new_priceRV, ref new_price);
                                                                }

                                                                // A zero RV price marks the margin as 9999.99, and
                                                                // both prices are still overwritten.
                                                                if (new_priceRV == 0.00M)
                                                                    cal_new_avance = 9999.99M;
                                                                _line_list_use[i].Pris = new_priceRV;
                                                                _line_list_use[i].PrisRV = new_price;
                                                            }
                                                            _line_list_use[i].avance = cal_new_avance;
                                                        }
                                                        break;
                                                }

                                                // Only lines that matched the item type mark the run
                                                // as having work, so a filter that matches nothing
                                                // skips saving and the reload completely.
                                                do_something_on_line = true;
                                            }
                                        }
                                    }

                                    //To Update the Order and Lines again!
                                    if (do_something_on_line)
                                    {
                                        // The grid's events are switched off while the bound table
                                        // is rewritten and saved, so grid event handlers don't
                                        // react to each programmatic change; they are switched
                                        // back on before the rebind.
                                        GridEventManager _gridEvents = GridLines.EventManager;
                                        if (_gridEvents.AllEventsEnabled) // Is a form of "lock" of GridEvents!
                                            _gridEvents.AllEventsEnabled = false;

                                        #region Total Start
                                        // Each following step runs only if the one before it
                                        // returned true, so a failed line calculation stops the
                                        // write-back, the head totals and the saving.
                                        bool everything_went_fine = true;

                                        // Totaler!... Priser og totaler!...
                                        if (everything_went_fine)
                                            everything_went_fine = Landaro.Functions.BookingFuncs.calc_sales_lines(_head_list_use, _line_list_use, GlobalVar.round_decimals_to, true);

                                        // Copies the edited list back into the bound line
                                        // DataTable, which is the table the save loop below reads
                                        // rows from.
                                        if (everything_went_fine)
                                            everything_went_fine = list_converter.set_datatable_from_sales_line_list<sales_line_data>(_line_list_use, _ds_lines.Tables[_line_table_name]);

                                        // Head totals are computed from the lists and written into
                                        // the head table; their result is not checked, so the save
                                        // loop depends only on the two earlier steps.
                                        if (everything_went_fine)
                                            Landaro.Functions.BookingFuncs.calc_head_totals(conn.cn, _head_list_use, _line_list_use, _ds_head.Tables[_head_table_name]);
                                        #endregion

                                        if (everything_went_fine)
                                        {
                                            //Totals and Update of lines
                                            decimal _head_discount_pct = 0.00M;

                                            // The head's bottom discount percent is passed to each
                                            // inventory transaction call and stays 0 when it is
                                            // null.
                                            if (_head_list_use[0].BundRabatPct != null)
                                                decimal.TryParse(_head_list_use[0].BundRabatPct.ToString(), out _head_discount_pct);

                                            // Starts at −1 and is incremented inside the text
                                            // expression, so with 3 rows the saving text shows
                                            // 0/3, 1/3 and 2/3.
                                            int true_number = -1;
                                            // Iterates the table rows backwards, and row index i
                                            // is also used to read `_line_list_use[i]`, which
                                            // relies on the list and the table rows being in the
                                            // same order and of the same count.
                                            for (int i = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i >= 0; i--)
                                            {
                                                _runWaitForm.SetLoaderText("Gemmer - [ Behandler Linje " + (true_number = true_number + 1).ToString() + "/" + _ds_lines.Tables[_line_table_name].Rows.Count.ToString() + "]..");

                                                // Saves table row i through `DoUpdate_WOC`, with
                                                // "id" given as the key column name and the open
                                                // connection.
                                                DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i, 1, true, "id", conn.cn);

                                                string _varenr = _line_list_use[i].VareNr;
                                                identification_id = 0;
                                                if (_line_list_use[i].identification_id != null)
                                                    long.TryParse(_line_list_use[i].identification_id.ToString(), out identification_id);

                                                // Inventory transactions are handled only for lines
                                                // that have a positive identification_id and a
                                                // non-empty item number (VareNr).
                                                if ((identification_id > 0) && (_varenr != ""))
                                                {
                                                    _dt_inven_transact = new DataTable();
                                                    // Loads the existing inventory transactions for this
                                                    // identification_id, so the call below can work
                                                    // against what is already booked.
                                                    _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, identification_id);
                                                    // The connection is closed after the fetch, and the
                                                    // next call receives the same `conn.da` and
                                                    // `conn.cn` again.
                                                    conn.cn.Close();

                                                    int _ordre_status_id = 0;
                                                    // Unset or non-numeric order status becomes 0.
                                                    int.TryParse(Convert.ToString(_head_list_use[0].OrdreStatus_id), out _ordre_status_id);

                                                    // Books inventory transactions for the saved row
                                                    // using the order's status, bottom discount, invoice
                                                    // customer number and name, currency and rate,
                                                    // passing false for the deleted-before flag and null
                                                    // for the line update status.
                                                    InventoryFunctions.inven_transactions_from_order_lines_TA(_ds_lines.Tables[_line_table_name].Rows[i],
                                                        _dt_inven_transact,
                                                        false,       // OBS! __deleted_before (er vigtig på redigeringer)
                                                        this_order_processing
                                                        , null        // order_line_update_status,
                                                        , _ordre_status_id // order_status_id
                                                        , _head_discount_pct
                                                        , ref identification_id
                                                        , _head_list_use[0].FakKundeNr
                                                        , _head_list_use[0].FakKundeNavn
                                                        , 0
                                                        , _head_list_use[0].Valuta
                                                        , _head_list_use[0].Kurs.Value
                                                        , 0       // LagerLev_log_id
                                                        , conn.da
                                                        , conn.cn);
                                                }
                                            }
                                        }

                                        #region Unlock of GridEvents and reload!
                                        // Events are switched back on before the new binding, so
                                        // the grid behaves normally again after the reload.
                                        if (!_gridEvents.AllEventsEnabled)
                                            _gridEvents.AllEventsEnabled = true;

                                        // Her nulstilles datasource, og binding, da man ellers risikere, at der bliver fejret på Linien oppe i! 
                                        _bs_lines = new BindingSource();

                                        _ds_lines = new DataSet();
                                        GridLines.DataSource = null;
                                        // Lines are reloaded from the database by head id, so the
                                        // grid shows what was saved, not the in-memory list.
                                        _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list_use[0].id, conn.da);

                                        // With a head id of 0 there is no saved order, so any
                                        // loaded rows are cleared and the grid shows an empty
                                        // table.
                                        if (_head_list_use[0].id == 0)
                                            _dt_lines.Rows.Clear();

                                        _ds_lines.Tables.Add(_dt_lines);
                                        // AcceptChanges marks the fresh rows as unchanged, so a
                                        // later save does not treat them as new or modified.
                                        _ds_lines.AcceptChanges();

                                        _bs_lines.DataSource = _ds_lines;
                                        _bs_lines.DataMember = _line_table_name;
                                        // Binding goes through `_bs_lines` with DataMember set to
                                        // the line table name, and the grid binds with an empty
                                        // member to that source.
                                        GridLines.SetDataBinding(_bs_lines, "");

                                        // Finds the row whose LinieNr text equals the remembered
                                        // number; when nothing was remembered this searches for
                                        // "0".
                                        UltraGridRow firstson = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                        if (firstson != null)
                                        {
                                            // A remembered row that is filtered out is neither
                                            // activated nor replaced by the last row, so no row is
                                            // activated in that case.
                                            if (!firstson.IsFilteredOut)
                                            {
                                                firstson.Activate();
                                                GridLines.ActiveRow.Selected = true;

                                                // Brings the reactivated row into view in the middle
                                                // of the grid.
                                                ScrollRowToMiddle(GridLines.ActiveRow);

                                                #region tje to tab activering
                                                // The cell to focus comes from the sales settings:
                                                // the delivery date if `linedate_field_tab` is set,
                                                // otherwise the line type if `linetype_field_tab` is
                                                // set, otherwise the item number.
                                                if (sales_settings.linedate_field_tab)
                                                {
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                    GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                }
                                                else if (sales_settings.linetype_field_tab)
                                                {
                                                    GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                    GridLines.ActiveRow.Cells["LinieType"].Selected = true;

                                                }
                                                else
                                                {
                                                    GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                    GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                }

                                                // Edit mode is entered only on this path, where the
                                                // remembered row was found; the fallback below only
                                                // activates a cell.
                                                GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                                #endregion

                                            }
                                        }
                                        else if (GridLines.Rows.Count > 0)
                                        {
                                            // When the remembered line is not found, the last row
                                            // in the grid is activated instead, provided the grid
                                            // has rows.
                                            GridLines.Rows[GridLines.Rows.Count - 1].Activate();

                                            #region tje to tab activering
                                            if (sales_settings.linedate_field_tab)
                                            {
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                            }
                                            else if (sales_settings.linetype_field_tab)
                                            {
                                                GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                GridLines.ActiveRow.Cells["LinieType"].Selected = true;

                                            }
                                            else
                                            {
                                                GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                            }
                                            #endregion
                                        }
                                    }
                                    #endregion

                                    // The success text is set before the wait form closes, and it
                                    // is shown even when no line was processed.
                                    _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);

                                    _runWaitForm.CloseWaitForm(200);
                                    // The wait form is disposed here, and the next run creates a
                                    // new one.
                                    _runWaitForm.Dispose();
                                }
                            }
                        }
                        // The dialog is disposed whether it returned OK or not, but only when the
                        // order had lines, since it is created inside that check.
                        _change_value_val_on_line.Dispose();
                    }
                }
            }
        }
    }
}
