/*
 * Applies one bulk value change to the open sales order's lines and then recomputes and stores the
 * result. The user picks a field, an item-type filter and a value in a dialog. The handler turns
 * the bound head and line DataSet tables into typed lists, edits the matching lines in memory,
 * recalculates line and head totals, and copies the lines back into the line table. Inside one
 * SqlTracking transaction each table row is saved by its "id" key, and a matching stock
 * transaction is created or updated by the line's identification id. The batch then commits or
 * rolls back as a whole. After a committed quantity change, stock summaries are rebuilt once per
 * distinct item, and whenever the save block ran, the grid is rebound from the database and the
 * previously active line is selected again.
 */
namespace Landaro.Shared_forms
{
    using Landaro.DAL;
    using Landaro.Forms.Bookings;
    using Landaro.Forms.Items;
    using Landaro.Functions;
    using Landaro.Functions.prompt;
    using Landaro.InvenProdLoc;
    using Landaro.InvenTransactionLoc;
    using Landaro.Parameters;
    using Landaro.Reports;
    using Landaro.Utilities;
    using Landaro.Utilities.Enities;
    using static Landaro.Utilities.inven_transaction;
    using Landaro.Utilities.Loader;
    using LandaroLabelPrint;
    using CommonControlsLib;
    using DM.SubStructs.Touchscreen;
    using GemBox.Spreadsheet;
    using HessDatNormalOrdre;
    using Infragistics.Documents.Excel;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinGrid.ExcelExport;
    using Infragistics.Win.UltraWinPrintPreviewDialog;
    using Infragistics.Win.UltraWinSchedule;
    using Infragistics.Win.UltraWinToolbars;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinTree.Search;
    using JunctExport;
    using LicensLib;
    using Microsoft.Extensions.Configuration;
    using Newtonsoft.Json;
    using salesorderLandaro.vars;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using ToolLib;

    public partial class SalesOrder : Form
    {
        #region Events

        #region GridLines

        /// <summary>
        /// Bulk-changes one field on every order line, or only on lines of one item type.
        /// Afterwards it recalculates lines and totals, writes the lines and their stock
        /// transactions inside one tracked transaction, refreshes stock summaries for quantity
        /// changes, and rebinds the grid. Nothing happens unless the dialog returns OK and the user
        /// confirms the warning that the change cannot be undone.
        /// </summary>
        private void change_value_on_field_Click(object sender, EventArgs e)
        {


            // A first-line or fixed-price invoice has no editable detail lines, so the function is
            // refused before any data is read.
            if (rbNotDetailInvoice.Checked)
            {
                // The message only informs the user and offers no way to go on. The return below
                // leaves the bound tables, the grid and the wait form exactly as they were.
                LandaroMessageBox.Show(
              $"Denne funktion er ikke mulig, på 1.linje/fastpris faktura!",
                "Advarsel!",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
                return;
            }


            // The guard above returns whenever the option is checked, so this condition holds
            // every time execution reaches it. All remaining work of the handler sits inside this
            // block.
            if (!rbNotDetailInvoice.Checked)
            {
                // This holds the LinieNr of the row that was active before the change. After the
                // grid is reloaded it is used to select the same line again. It stays 0 when no
                // row is active or the value does not parse.
                int _activate_this_row = 0;
                // This is set to true once at least one line has been matched. The whole save,
                // recalc and reload block is skipped when it stays false.
                bool make_changes_on_this_field = false;

                // The feature is only available with one of these two licence flags. Without
                // either flag the click does nothing.
                if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
                {
                    // The active row has to be captured before anything else happens, because the
                    // grid is unbound and rebound at the end and its current row state is lost
                    // then.
                    if (GridLines.ActiveRow is not null)
                    {
                        // A DBNull cell value is not null, and its ToString gives an empty string,
                        // which TryParse turns into 0. A DBNull line number therefore ends up the
                        // same as having no active row.
                        if (GridLines.ActiveRow.Cells["LinieNr"].Value is not null)
                        {
                            int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                        }
                    }


                    // These three locals receive the dialog results after OK. The starting values
                    // only give them a defined value until then.
                    decimal change_to_this_value = 0.00M;
                    change_item_type _change_to_what_item_type = change_item_type.all_types;
                    change_value_on_this_field _make_changes_on_this_field = change_value_on_this_field.antal;

                    // The head is later read from two places. This local _head list feeds
                    // calc_sales_lines and calc_head_totals, while the form field _head_list
                    // supplies the head for PrisRV recalculation, the stock-transaction currency,
                    // rate, status and customer, and the id used to reload the lines.
                    List<sales_head_class.sales_head_data> _head = null;
                    // The head and line lists are built from the bound DataSet tables. They are
                    // worked on as typed objects and then written back into the same line table
                    // before saving.
                    _head = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                    // Every edit in the loop below changes elements of this list only. Those edits
                    // reach the line DataTable, and from there the database, only through
                    // set_datatable_from_sales_line_list further down.
                    List<sales_line_class.sales_line_data> _lines = null;
                    _lines = list_converter.make_sales_line_data_list_from_table(_ds_lines.Tables[_line_table_name]);

                    // With no lines there is nothing to change, so the dialog is not even shown.
                    if (_lines.Count > 0)
                    {
                        // The dialog is created with the argument 1 and disposed when the using
                        // block ends. Its item-type combo, field combo and value editor are read
                        // only after it has closed with OK.
                        using (change_to_value_on_lines f = new change_to_value_on_lines(1))
                        {
                            // Cancelling or closing the dialog in any other way skips everything
                            // inside, including opening the database connection and showing the
                            // confirmation.
                            if (f.ShowDialog() == DialogResult.OK)
                            {
                                // The connection object, created with the form's Name, lives
                                // through the calculations, the tracked saves, the stock-summary
                                // refresh and the grid reload. It is disposed when this using
                                // block ends.
                                using (var conn = new db_conn(Name))
                                {
                                    _change_to_what_item_type = change_item_type.all_types;
                                    int _selected_id = 0;

                                    // The item-type combo value is cast straight to
                                    // change_item_type. An unparsable value leaves 0, which is the
                                    // same as choosing all_types.
                                    int.TryParse(f.cb_item_type.Value.ToString(), out _selected_id);
                                    // An id that matches no case in the switch below maps to
                                    // LocalNewstts through its default. Unless it also equals
                                    // all_types, such an id takes the specific-type path, which
                                    // compares each line's Varetype with that mapped value.
                                    _change_to_what_item_type = (change_item_type)_selected_id;

                                    LagerVareTyper _item_Lager_line_type = LagerVareTyper.LocalNewstts;

                                    // This maps the dialog's item-type choice to the
                                    // LagerVareTyper value that the line's Varetype is compared
                                    // against. all_types and all_item_types both map to
                                    // LocalNewstts. Only all_types skips the comparison, so
                                    // all_item_types only matches lines whose type equals
                                    // LocalNewstts.
                                    _item_Lager_line_type = 0;
                                    // The switch runs on the raw parsed id, and the enum above was
                                    // cast from that same id, so the filter choice and the mapped
                                    // stock type always come from one number.
                                    switch (_selected_id)
                                    {
                                        case (int)change_item_type.all_types: _item_Lager_line_type = LagerVareTyper.LocalNewstts; break;
                                        case (int)change_item_type.all_item_types: _item_Lager_line_type = LagerVareTyper.LocalNewstts; break;
                                        // For example, choosing nonstock_types sets the target to
                                        // NonStock. A line whose Varetype parses to the integer of
                                        // NonStock is changed, and every other line keeps all of
                                        // its values.
                                        case (int)change_item_type.nonstock_types: _item_Lager_line_type = LagerVareTyper.NonStock; break;
                                        case (int)change_item_type.dimension_types: _item_Lager_line_type = LagerVareTyper.Dimension; break;
                                        case (int)change_item_type.bundle_types: _item_Lager_line_type = LagerVareTyper.Bundle; break;
                                        default: _item_Lager_line_type = LagerVareTyper.LocalNewstts; break;
                                    }

                                    // The field id is the position in the dialog combo, in the
                                    // order 0 quantity, 1 price, 2 cost, 3 list price, 4 margin, 5
                                    // discount. A missing or unknown value falls back to quantity,
                                    // so any reordering of the combo must be mirrored here.
                                    _make_changes_on_this_field = 0;

                                    int _id_change_on_this_field = 0;
                                    if (f.cb_make_changes_on_this_field.Value is not null)
                                    {
                                        int.TryParse(f.cb_make_changes_on_this_field.Value.ToString(), out _id_change_on_this_field);
                                    }

                                    switch (_id_change_on_this_field)
                                    {
                                        // For example, a combo value of 1 selects pris. In the
                                        // loop that sets Pris, recalculates PrisRV and then
                                        // derives a fresh margin for every processed line.
                                        case 0: _make_changes_on_this_field = change_value_on_this_field.antal; break;
                                        case 1: _make_changes_on_this_field = change_value_on_this_field.pris; break;
                                        case 2: _make_changes_on_this_field = change_value_on_this_field.cost_price; break;
                                        case 3: _make_changes_on_this_field = change_value_on_this_field.list_price; break;
                                        // Choosing 4 gives the entered number a double meaning. 0
                                        // asks for margins recalculated from the current prices,
                                        // and any other number is a target margin from which new
                                        // prices are worked out.
                                        case 4: _make_changes_on_this_field = change_value_on_this_field.avance_pct; break;
                                        case 5: _make_changes_on_this_field = change_value_on_this_field.linediscount_pct; break;
                                        default: _make_changes_on_this_field = change_value_on_this_field.antal; break;
                                    }

                                    // A blank or unparsable entry gives 0. That writes 0 into the
                                    // chosen field, except for margin, where 0 means "recalculate
                                    // from the current prices" instead.
                                    change_to_this_value = 0.00M;
                                    if (f.tb_to_this_value is not null)
                                    {
                                        // decimal.TryParse without a culture argument uses the
                                        // current culture's separators. Under a culture with a
                                        // decimal comma, "12,5" reads as 12.5, while "12.5" can be
                                        // read with '.' as a thousands separator.
                                        decimal.TryParse(f.tb_to_this_value.Value.ToString(), out change_to_this_value);
                                    }

                                    // Only the Yes answer continues. No leaves the lines untouched
                                    // and nothing is saved.
                                    if (LandaroMessageBox.Show(
                 "Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?",
                              "Information!",
                              MessageBoxButtons.YesNo,
                              MessageBoxIcon.Question)
                              == DialogResult.Yes)
                                    {
                                        // The wait form is a form field. It is created here,
                                        // before the loop, and closed and disposed near the end of
                                        // this Yes branch, whether or not any line matched.
                                        _runWaitForm = new WaitFormSmall();
                                        _runWaitForm.Show();
                                        // This first text stays on screen only until the first
                                        // processed line in the loop replaces it.
                                        _runWaitForm.SetLoaderText("Retter linjer... [ Salgsmodul ]..", 50);

                                        // The id is declared once outside both loops. The save
                                        // loop resets it to 0 for each row before use, so one
                                        // line's id never carries over to the next.
                                        long _identification_id = 0;

                                        // _lines_scanned only counts lines with LinieType != 0.
                                        // The progress text divides by the full line count, so
                                        // with text lines present it never reaches n/n.
                                        int _lines_scanned = -1;
                                        // The loop runs from the last line to the first. It only
                                        // changes values in place and never removes items, so the
                                        // order affects the progress text only.
                                        for (int i_line = _lines.Count - 1; i_line >= 0; i_line--)
                                        {
                                            // LinieType 0 lines are skipped completely: they are
                                            // neither counted nor changed. The same check is
                                            // repeated inside every case below, where it is always
                                            // true.
                                            if (_lines[i_line].LinieType != 0)
                                            {
                                                _lines_scanned = _lines_scanned + 1;
                                                // For example, with 10 lines of which 2 have
                                                // LinieType 0, the counter reaches 7 and the last
                                                // text shown is 8/10.
                                                _runWaitForm.SetLoaderText("Tjekker og ændre - [ Behandler Linje " + (_lines_scanned + 1) + "/" + _lines.Count + "]..");

                                                // With all_types every non-zero line type is changed
                                                // regardless of its Varetype. _temp_lager_vare_type
                                                // is parsed here but not used on this path.
                                                if (_change_to_what_item_type == change_item_type.all_types)
                                                {
                                                    int _temp_lager_vare_type = 0;
                                                    if (_lines[i_line].Varetype is not null)
                                                    {
                                                        int.TryParse((_lines[i_line].Varetype).ToString(), out _temp_lager_vare_type);
                                                    }

                                                    // The chosen field is fixed for the whole run, so
                                                    // every processed line goes through the same case of
                                                    // this switch.
                                                    switch (_make_changes_on_this_field)
                                                    {
                                                        case change_value_on_this_field.antal:
                                                            {
                                                                if (_lines[i_line].LinieType != 0)
                                                                {
                                                                    // The quantity is written exactly as entered, with
                                                                    // no rounding. Ialt, VAT and the stock-transaction
                                                                    // quantity follow from it only after
                                                                    // calc_sales_lines has run on the whole list.
                                                                    _lines[i_line].Antal = change_to_this_value;
                                                                }
                                                            }
                                                            break;

                                                        case change_value_on_this_field.pris:
                                                            {
                                                                if (_lines[i_line].LinieType != 0)
                                                                {
                                                                    // Every processed line gets the same Pris, whatever
                                                                    // it had before. For example, entering 99 sets Pris
                                                                    // to 99 on each of them, and each line then gets its
                                                                    // own PrisRV and margin.
                                                                    _lines[i_line].Pris = change_to_this_value;
                                                                    // Pris is set first, and then PrisRV is recalculated
                                                                    // from it and the head, with rounding to
                                                                    // GlobalVar.round_decimals_to. The margin below is
                                                                    // then computed from the new PrisRV, so it must run
                                                                    // after this call.
                                                                    order_calculate.calc_sales_line_price_RV(_head_list[0], _lines[i_line], GlobalVar.round_decimals_to);

                                                                  // The margin is recomputed against the base named by
                                                                  // sales_settings.cal_avance_from. For example,
                                                                  // PrisRV 150 with a cost of 100 gives (150/100 - 1)
                                                                  // * 100 = 50. If the base is null or not positive,
                                                                  // the margin is set to 100 so that division by zero
                                                                  // is avoided. If the setting matches neither
                                                                  // "cost_price" nor "list_price", 0 is stored.
                                                                  decimal   _avance_pct_value = 0.00M;
                                                                    // _avance_pct_value is set to 0 on the line before,
                                                                    // so this test is always true and the margin is
                                                                    // always recomputed in this case.
                                                                    if (_avance_pct_value == 0.00M)
                                                                    {
                                                                        // The setting is compared with case-sensitive string
                                                                        // equality. A value spelled with different capitals
                                                                        // matches neither branch, and the margin then stays
                                                                        // 0.
                                                                        if (sales_settings.cal_avance_from == ("cost_price"))
                                                                        {
                                                                            if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                            {
                                                                                // The result is not rounded here. For example,
                                                                                // PrisRV 200 against a cost of 150 gives about
                                                                                // 33.33, and that value is stored at full decimal
                                                                                // precision.
                                                                                _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                // 100 is a fixed value, not a computed ratio. With a
                                                                                // null or zero cost, the line shows a 100 percent
                                                                                // margin whatever its price is.
                                                                                _avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                        else if (sales_settings.cal_avance_from == ("list_price"))
                                                                        {
                                                                            if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                            {
                                                                                // A price below the base gives a negative margin.
                                                                                // For example, PrisRV 80 against a list price of 100
                                                                                // gives (80/100 - 1) * 100 = -20.
                                                                                _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                _avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                    }

                                                                    // The margin is stored only after PrisRV has been
                                                                    // recalculated, so it describes the new price and
                                                                    // not the one the line was loaded with.
                                                                    _lines[i_line].avance = _avance_pct_value;
                                                                }
                                                            }
                                                            break;

                                                        case change_value_on_this_field.cost_price:
                                                            {
                                                                if (_lines[i_line].LinieType != 0)
                                                                {
                                                                    // The new cost only changes the margin when the
                                                                    // margin is measured from cost. PrisRV is left as it
                                                                    // was, so a cost of 120 under a price of 150 gives a
                                                                    // margin of 25.
                                                                    _lines[i_line].VareKøbsPris = change_to_this_value;

                                                                 // The margin block below matches the one in the
                                                                 // price case. The only difference is that cost, not
                                                                 // price, changed before it runs.
                                                                 decimal   _avance_pct_value = 0.00M;
                                                                    if (_avance_pct_value == 0.00M)
                                                                    {
                                                                        if (sales_settings.cal_avance_from == ("cost_price"))
                                                                        {
                                                                            // Here the new cost is the divisor. Entering 0 as
                                                                            // the cost therefore leads to the fallback margin of
                                                                            // 100, not to a division.
                                                                            if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                            {
                                                                                _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                _avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                        else if (sales_settings.cal_avance_from == ("list_price"))
                                                                        {
                                                                            // Under a list-price setting, both PrisRV and the
                                                                            // list price are unchanged in this case, so the
                                                                            // margin is recomputed from values this run did not
                                                                            // touch.
                                                                            if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                            {
                                                                                _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                _avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                    }

                                                                    _lines[i_line].avance = _avance_pct_value;
                                                                }
                                                            }
                                                            break;

                                                        case change_value_on_this_field.list_price:
                                                            {
                                                                if (_lines[i_line].LinieType != 0)
                                                                {
                                                                    // The new list price only changes the margin when
                                                                    // the margin is measured from list price. Price and
                                                                    // PrisRV stay unchanged.
                                                                    _lines[i_line].list_price = change_to_this_value;

                                                                  // In this case the list price has just changed,
                                                                  // while PrisRV and cost have not.
                                                                  decimal  _avance_pct_value = 0.00M;
                                                                    if (_avance_pct_value == 0.00M)
                                                                    {
                                                                        if (sales_settings.cal_avance_from == ("cost_price"))
                                                                        {
                                                                            // Under a cost setting, the margin is recomputed
                                                                            // from PrisRV and cost, so the new list price has no
                                                                            // effect on it.
                                                                            if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                            {
                                                                                _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                _avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                        else if (sales_settings.cal_avance_from == ("list_price"))
                                                                        {
                                                                            // For example, setting the list price to 120 on a
                                                                            // line with PrisRV 150 gives (150/120 - 1) * 100 =
                                                                            // 25.
                                                                            if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                            {
                                                                                _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                // Entering 0 as the list price under a list-price
                                                                                // setting stores the fallback margin of 100 on every
                                                                                // processed line.
                                                                                _avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                    }

                                                                    _lines[i_line].avance = _avance_pct_value;
                                                                }
                                                            }
                                                            break;

                                                        // For margin changes, a value of 0 means "keep the
                                                        // prices and recalculate the margin from them". Any
                                                        // other value is a target margin, from which a new
                                                        // price is derived.
                                                        case change_value_on_this_field.avance_pct:
                                                            {
                                                                if (_lines[i_line].LinieType != 0)
                                                                {
                                                                    // The entered value is copied into a per-line local.
                                                                    // The ref calls below can then change this copy
                                                                    // without touching change_to_this_value, which every
                                                                    // later line still needs.
                                                                    decimal avance_pct_value = change_to_this_value;

                                                                    // On this path the price is not touched. The stored
                                                                    // margin is what the current PrisRV gives against
                                                                    // the chosen base, or 100 when the base is null or
                                                                    // not positive.
                                                                    if (avance_pct_value == 0.00M)
                                                                    {
                                                                        if (sales_settings.cal_avance_from == ("cost_price"))
                                                                        {
                                                                            if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                            {
                                                                                // For example, PrisRV 120 against a cost of 80 gives
                                                                                // (120/80 - 1) * 100 = 50, and neither price
                                                                                // changes.
                                                                                avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                        else if (sales_settings.cal_avance_from == ("list_price"))
                                                                        {
                                                                            if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                            {
                                                                                avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                            }
                                                                            else
                                                                            {
                                                                                avance_pct_value = 100.00M;
                                                                            }
                                                                        }
                                                                    }
                                                                    else
                                                                    if (avance_pct_value != 0.00M)
                                                                    {
                                                                        // CalcNewPriceAvance takes the target margin and the
                                                                        // base price, plus the order's exchange rate and
                                                                        // currency label. It returns the new Pris and PrisRV
                                                                        // through the two ref locals and may adjust the
                                                                        // margin through its ref argument.
                                                                        decimal price_ex_newVal_ = 0.00M;
                                                                        // Both outputs start at 0. That zero is how the code
                                                                        // below tells whether a helper call produced a
                                                                        // price.
                                                                        decimal price_rv_newVal_ = 0.00M;

                                                                        // The entered target margin is passed on as entered,
                                                                        // and a negative target is not filtered out here.
                                                                        if (sales_settings.cal_avance_from == ("cost_price"))
                                                                        {
                                                                            if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                            {
                                                                                // The exchange rate and currency label come from the
                                                                                // form fields _valuta_kurs_decimal and
                                                                                // _valuta_label, not from the head's Kurs and Valuta
                                                                                // that the stock transaction uses later. The second
                                                                                // argument is the literal 0 in every call in this
                                                                                // handler.
                                                                                GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                                    ref avance_pct_value,
                                                                                    0.00M,
                                                                                    ((decimal)_lines[i_line].VareKøbsPris),
                                                                                    _valuta_kurs_decimal,
                                                                                    _valuta_label,
                                                                                    ref price_rv_newVal_,
                                                                                    ref price_ex_newVal_);
                                                                            }
                                                                        }
                                                                        else if (sales_settings.cal_avance_from == ("list_price"))
                                                                        {
                                                                            // This call is the same as the cost-based one above,
                                                                            // except that the list price is the base.
                                                                            if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                            {
                                                                                GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                                    ref avance_pct_value,
                                                                                    0.00M,
                                                                                    ((decimal)_lines[i_line].list_price),
                                                                                    _valuta_kurs_decimal,
                                                                                    _valuta_label,
                                                                                    ref price_rv_newVal_,
                                                                                    ref price_ex_newVal_
                                                                                );
                                                                            }
                                                                        }

                                                                        // The base price is missing or not positive, or the
                                                                        // setting names no known base, so no call was made
                                                                        // and no price was derived. The line then keeps its
                                                                        // prices and its margin.
                                                                        if (price_rv_newVal_ == 0.00M)
                                                                        {
                                                                            // Convert.ToDecimal on a null margin gives 0, so a
                                                                            // line with no stored margin keeps 0. This path is
                                                                            // also taken when the helper was called but left the
                                                                            // rv output at 0.
                                                                            avance_pct_value = Convert.ToDecimal(_lines[i_line].avance);
                                                                        }
                                                                        else
                                                                        {
                                                                        // Pris takes the rv result and PrisRV takes the ex
                                                                        // result from the helper. Their order in the call's
                                                                        // ref arguments is what decides this, so the two
                                                                        // must not be swapped.
                                                                        _lines[i_line].Pris = price_rv_newVal_;
                                                                        _lines[i_line].PrisRV = price_ex_newVal_;
                                                                        }
                                                                    }

                                                                    // On the recompute path this stores the computed
                                                                    // margin. On the target path it stores whatever the
                                                                    // helper left in the ref argument, or the old margin
                                                                    // when no price came back.
                                                                    _lines[i_line].avance = avance_pct_value;
                                                                }
                                                            }
                                                            break;

                                                        case change_value_on_this_field.linediscount_pct:
                                                            {
                                                                if (_lines[i_line].LinieType != 0)
                                                                {
                                                                    // The discount percentage is stored as entered. The
                                                                    // line total reflects it only after calc_sales_lines
                                                                    // runs below.
                                                                    _lines[i_line].RabatPct = change_to_this_value;
                                                                }
                                                            }
                                                            break;
                                                    }

                                                    // This marks that the save block must run. It is set
                                                    // once per processed line even when the chosen
                                                    // field's case is empty.
                                                    make_changes_on_this_field = true;
                                                }
                                                else
                                                if (_change_to_what_item_type != change_item_type.all_types)
                                                {
                                                    // With a specific item type, only lines whose
                                                    // Varetype parses to the mapped LagerVareTyper value
                                                    // are changed. A null or unparsable Varetype is
                                                    // treated as 0.
                                                    int _temp_lager_vare_type = 0;
                                                    if (_lines[i_line].Varetype is not null)
                                                    {
                                                        int.TryParse((_lines[i_line].Varetype).ToString(), out _temp_lager_vare_type);
                                                    }

                                                    // The per-field cases below repeat the all_types
                                                    // branch exactly, so any change to a calculation has
                                                    // to be made in both places.
                                                    if (_temp_lager_vare_type == (int)_item_Lager_line_type)
                                                    {
                                                        // Only lines whose type matched reach this switch.
                                                        // Lines that did not match keep every field exactly
                                                        // as it was loaded.
                                                        switch (_make_changes_on_this_field)
                                                        {
                                                            case change_value_on_this_field.antal:
                                                                {
                                                                    if (_lines[i_line].LinieType != 0)
                                                                    {
                                                                        _lines[i_line].Antal = change_to_this_value;
                                                                    }
                                                                }
                                                                break;

                                                            case change_value_on_this_field.pris:
                                                                {
                                                                    if (_lines[i_line].LinieType != 0)
                                                                    {
                                                                        // As in the all_types branch, the entered price goes
                                                                        // to Pris on each matching line, and PrisRV and the
                                                                        // margin are then derived from it.
                                                                        _lines[i_line].Pris = change_to_this_value;
                                                                        // As in the all_types branch, PrisRV must be
                                                                        // recalculated before the margin, because the margin
                                                                        // is derived from the new PrisRV.
                                                                        order_calculate.calc_sales_line_price_RV(_head_list[0], _lines[i_line], GlobalVar.round_decimals_to);

                                                                      decimal   _avance_pct_value = 0.00M;
                                                                        if (_avance_pct_value == 0.00M)
                                                                        {
                                                                            if (sales_settings.cal_avance_from == ("cost_price"))
                                                                            {
                                                                                if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                                {
                                                                                    _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    _avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                            else if (sales_settings.cal_avance_from == ("list_price"))
                                                                            {
                                                                                if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                                {
                                                                                    _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    _avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                        }

                                                                        // The margin is written after PrisRV has been
                                                                        // recalculated, so it belongs to the new price.
                                                                        _lines[i_line].avance = _avance_pct_value;
                                                                    }
                                                                }
                                                                break;

                                                            case change_value_on_this_field.cost_price:
                                                                {
                                                                    if (_lines[i_line].LinieType != 0)
                                                                    {
                                                                        // As in the all_types branch, only the margin reacts
                                                                        // to the new cost. Pris and PrisRV keep their
                                                                        // values.
                                                                        _lines[i_line].VareKøbsPris = change_to_this_value;

                                                                      decimal  _avance_pct_value = 0.00M;
                                                                        if (_avance_pct_value == 0.00M)
                                                                        {
                                                                            if (sales_settings.cal_avance_from == ("cost_price"))
                                                                            {
                                                                                if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                                {
                                                                                    _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    _avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                            else if (sales_settings.cal_avance_from == ("list_price"))
                                                                            {
                                                                                // Under a list-price setting the cost change does
                                                                                // not alter the inputs of this formula.
                                                                                if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                                {
                                                                                    _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    _avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                        }

                                                                        _lines[i_line].avance = _avance_pct_value;
                                                                    }
                                                                }
                                                                break;
                                                            case change_value_on_this_field.list_price:
                                                                {
                                                                    if (_lines[i_line].LinieType != 0)
                                                                    {
                                                                        // As in the all_types branch, only the margin reacts
                                                                        // to the new list price, and only when it is
                                                                        // measured from list price.
                                                                        _lines[i_line].list_price = change_to_this_value;

                                                                    decimal  _avance_pct_value = 0.00M;
                                                                        if (_avance_pct_value == 0.00M)
                                                                        {
                                                                            if (sales_settings.cal_avance_from == ("cost_price"))
                                                                            {
                                                                                if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                                {
                                                                                    _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    _avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                            else if (sales_settings.cal_avance_from == ("list_price"))
                                                                            {
                                                                                // For example, a list price of 200 with PrisRV 250
                                                                                // gives (250/200 - 1) * 100 = 25.
                                                                                if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                                {
                                                                                    _avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    _avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                        }

                                                                        _lines[i_line].avance = _avance_pct_value;
                                                                    }
                                                                }
                                                                break;

                                                            case change_value_on_this_field.avance_pct:
                                                                {
                                                                    if (_lines[i_line].LinieType != 0)
                                                                    {
                                                                        // A value of 0 recalculates the margin from the
                                                                        // existing prices. Any other value drives a new
                                                                        // price through CalcNewPriceAvance. This is the same
                                                                        // rule as in the all_types branch.
                                                                        decimal avance_pct_value = change_to_this_value;

                                                                        // For example, entering 0 with a cost setting,
                                                                        // PrisRV 150 and cost 100 stores a margin of 50 and
                                                                        // leaves both prices as they are.
                                                                        if (avance_pct_value == 0.00M)
                                                                        {
                                                                            if (sales_settings.cal_avance_from == ("cost_price"))
                                                                            {
                                                                                if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                                {
                                                                                    avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].VareKøbsPris) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                            else if (sales_settings.cal_avance_from == ("list_price"))
                                                                            {
                                                                                if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                                {
                                                                                    avance_pct_value = (((decimal)_lines[i_line].PrisRV) / ((decimal)_lines[i_line].list_price) - 1) * 100;
                                                                                }
                                                                                else
                                                                                {
                                                                                    avance_pct_value = 100.00M;
                                                                                }
                                                                            }
                                                                        }
                                                                        else
                                                                        if (avance_pct_value != 0.00M)
                                                                        {
                                                                            // The two outputs again start at 0, which tells the
                                                                            // check below whether any price was produced.
                                                                            decimal price_ex_newVal_ = 0.00M;
                                                                            decimal price_rv_newVal_ = 0.00M;

                                                                            if (sales_settings.cal_avance_from == ("cost_price"))
                                                                            {
                                                                                if (_lines[i_line].VareKøbsPris is not null && _lines[i_line].VareKøbsPris > 0.00M)
                                                                                {
                                                                                    // The exchange rate and label passed here are the
                                                                                    // form fields, as in the all_types branch.
                                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                                        ref avance_pct_value,
                                                                                        0.00M,
                                                                                        ((decimal)_lines[i_line].VareKøbsPris),
                                                                                        _valuta_kurs_decimal,
                                                                                        _valuta_label,
                                                                                        ref price_rv_newVal_,
                                                                                        ref price_ex_newVal_);
                                                                                }
                                                                            }
                                                                            else if (sales_settings.cal_avance_from == ("list_price"))
                                                                            {
                                                                                if (_lines[i_line].list_price is not null && _lines[i_line].list_price > 0.00M)
                                                                                {
                                                                                    GlobalFunctionsFunc.CalcNewPriceAvance(
                                                                                        ref avance_pct_value,
                                                                                        0.00M,
                                                                                        ((decimal)_lines[i_line].list_price),
                                                                                        _valuta_kurs_decimal,
                                                                                        _valuta_label,
                                                                                        ref price_rv_newVal_,
                                                                                        ref price_ex_newVal_
                                                                                    );
                                                                                }
                                                                            }

                                                                            // No usable base price means no price could be
                                                                            // derived. The line keeps its prices and its margin.
                                                                            if (price_rv_newVal_ == 0.00M)
                                                                            {
                                                                                // No usable base price or no price returned: the old
                                                                                // margin is kept, and a null margin becomes 0.
                                                                                avance_pct_value = Convert.ToDecimal(_lines[i_line].avance);
                                                                            }
                                                                            else
                                                                            {
                                                                            // The rv result goes to Pris and the ex result to
                                                                            // PrisRV, as in the all_types branch.
                                                                            _lines[i_line].Pris = price_rv_newVal_;
                                                                            _lines[i_line].PrisRV = price_ex_newVal_;
                                                                            }
                                                                        }

                                                                        // Whichever path was taken, the margin is written
                                                                        // last, after any price change on this line.
                                                                        _lines[i_line].avance = avance_pct_value;
                                                                    }
                                                                }
                                                                break;

                                                            case change_value_on_this_field.linediscount_pct:
                                                                {
                                                                    if (_lines[i_line].LinieType != 0)
                                                                    {
                                                                        // As in the all_types branch, the discount is stored
                                                                        // as entered, and the line total follows only after
                                                                        // calc_sales_lines.
                                                                        _lines[i_line].RabatPct = change_to_this_value;
                                                                    }
                                                                }
                                                                break;
                                                        }

                                                        // The flag is only set for lines whose type matched.
                                                        // If no line matched, nothing is saved and the grid
                                                        // is not reloaded.
                                                        make_changes_on_this_field = true;
                                                    }
                                                }
                                            }
                                        }

                                        // update_failed is only set by the rollback branch. When
                                        // no line was processed it stays false, so the success
                                        // text appears even though nothing was written.
                                        bool update_failed = false;
                                        // When no line matched, calculations, saves, tracking and
                                        // the grid reload are all skipped, and only the wait form
                                        // is closed.
                                        if (make_changes_on_this_field)
                                        {
                                            // Grid events are switched off while the bound table
                                            // is rewritten and reloaded, so that cell-change
                                            // handlers do not fire on every value. They are
                                            // switched back on after commit or rollback.
                                            GridEventManager com = GridLines.EventManager;
                                            // Events are only switched off here. The check after
                                            // commit or rollback switches them back on when they
                                            // are off at that point.
                                            if (com.AllEventsEnabled)
                                            {
                                                com.AllEventsEnabled = false;
                                            }

                                            // booking_ok starts true, so the first calculation
                                            // always runs. Each later step runs only if every
                                            // earlier step left the flag true.
                                            bool booking_ok = true;

                                            if (booking_ok)
                                            {
                                                // Line totals are recomputed from the changed
                                                // quantity, price and discount values before
                                                // anything is written back. If this fails, every
                                                // later step is skipped and the tracking transaction
                                                // is rolled back.
                                                booking_ok = BookingFuncs.calc_sales_lines(_head, _lines, GlobalVar.round_decimals_to, true, false);
                                            }

                                            // A false result here skips the head totals and all
                                            // saves, and the tracking started below is then rolled
                                            // back.
                                            if (booking_ok)
                                            {
                                                // The changed list is copied back into the bound
                                                // DataTable. The save loop below reads its values
                                                // from that table, not from the list.
                                                booking_ok = list_converter.set_datatable_from_sales_line_list<sales_line_class.sales_line_data>(_lines, _ds_lines.Tables[_line_table_name]);
                                            }

                                            // calc_head_totals gets both the typed head list and
                                            // the head DataTable, so the new totals can reach the
                                            // bound head table as well as the list.
                                            if (booking_ok)
                                            {
                                                // The head totals are recomputed from the updated
                                                // lines. The result of this call is not checked, so
                                                // booking_ok is not affected by it.
                                                BookingFuncs.calc_head_totals(conn.cn, _head, _lines, _ds_head.Tables[_head_table_name]);
                                            }

                                            // Opdater lagerbeholdning
                                            List<InvenTransactions_Entity> _RVVInvenTransactions = new List<InvenTransactions_Entity>();

                                            // Tracking is opened here. Every line update and
                                            // stock-transaction write after this point is either
                                            // committed together or rolled back together,
                                            // depending on booking_ok.
                                            SqlTracking.StartTrackingOpen();
                                            // Tracking is started even when an earlier calculation
                                            // has failed. In that case this block is skipped, and
                                            // the rollback branch closes the tracking again.
                                            if (booking_ok)
                                            {
                                                // _order_bund_rabat_pct is parsed but never used.
                                                // The bottom discount written to the transaction
                                                // comes from bundle_rabat_pct below.
                                                decimal _order_bund_rabat_pct = 0.00M;
                                                if (_head_list[0].BundRabatPct is not null)
                                                {
                                                    decimal.TryParse(((decimal)_head_list[0].BundRabatPct).ToString(), out _order_bund_rabat_pct);
                                                }

                                                // processed_lines_ drives the progress text, and
                                                // _count_lines counts lines that found exactly one
                                                // product. Neither of them changes what is saved.
                                                int processed_lines_ = -1;
                                                int _count_lines = 0;

                                                // This loop runs over the DataTable rows but reads
                                                // VareNr and identification_id from _lines by the
                                                // same index. That relies on the list and the table
                                                // having the same row order and count.
                                                for (int i_line = _ds_lines.Tables[_line_table_name].Rows.Count - 1; i_line >= 0; i_line--)
                                                {
                                                    processed_lines_ = processed_lines_ + 1;
                                                    // processed_lines_ starts at 0 for the first row, so
                                                    // the progress text runs from 0/n to n-1/n.
                                                    _runWaitForm.SetLoaderText("Gemmer - [ Behandler Linje " + processed_lines_ + "/" + _ds_lines.Tables[_line_table_name].Rows.Count + "]..");

                                                    // Each table row is written to the database by its
                                                    // "id" key before the stock transaction for that
                                                    // line is built. A row that is not saved stops the
                                                    // loop and rolls the run back.
                                                    if (DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i_line, 1, true, "id", conn.cn) == 0)
                                                    {
                                                        // A return of 0 counts as no row saved, and any
                                                        // other return counts as success.
                                                        booking_ok = false;
                                                        break;
                                                    }

                                                    // The item number is used only for the product
                                                    // lookup. The transaction's own item_number is read
                                                    // from the table row further down.
                                                    string _item_number = _lines[i_line].VareNr;

                                                    _identification_id = 0;
                                                    if (_lines[i_line].identification_id is not null)
                                                    {
                                                        // The id is parsed from its text form, so a stored
                                                        // value of any numeric type is accepted. A failed
                                                        // parse leaves 0, and the line then gets a new id.
                                                        long.TryParse(_lines[i_line].identification_id.ToString(), out _identification_id);
                                                    }

                                                    // A line without an identification id is given the
                                                    // next number from the number series. That id links
                                                    // the line to its stock transaction. It is stored on
                                                    // the line row as well as on the transaction.
                                                    if (_identification_id == 0)
                                                    {
                                                        // Each line without an id draws its own number from
                                                        // the series, in the order the loop visits the rows,
                                                        // from last to first.
                                                        _identification_id = db_no_serie_func.Get_Next_identification_id(conn.da);
                                                        _ds_lines.Tables[_line_table_name].Rows[i_line]["identification_id"] = _identification_id;
                                                        // The row was already saved above. This second
                                                        // DoUpdate_WOC call stores the id that was just set
                                                        // on the row.
                                                        DbFunctionsAll.DoUpdate_WOC(_ds_lines.Tables[_line_table_name], i_line, 1, true, "id", conn.cn);
                                                    }

                                                    // A new entity is created for each row. When the
                                                    // product lookup does not return exactly one row,
                                                    // the entity is simply dropped.
                                                    InvenTransactions_Entity _inven_trans = new InvenTransactions_Entity();
                                                    DataTable dtProducts = new DataTable();
                                                    // The lookup passes true as its second argument.
                                                    // Only the number of rows and the VareType and
                                                    // Lokation columns of the result are read.
                                                    dtProducts = db_products_func.get_product_by_product_no(_item_number, true, conn.da);

                                                    // A stock transaction is only written when the item
                                                    // number resolves to exactly one product. Lines with
                                                    // no product or with duplicate products still get
                                                    // their row update but no stock transaction.
                                                    if (dtProducts.Rows.Count == 1)
                                                    {
                                                        _count_lines = _count_lines + 1;

                                                        int _item_type = 0;
                                                        if (dtProducts.Rows[0]["VareType"] != DBNull.Value)
                                                        {
                                                            int.TryParse(dtProducts.Rows[0]["VareType"].ToString(), out _item_type);
                                                        }

                                                        // -1 stands for no location, so the check below
                                                        // replaces it with the default location.
                                                        int _item_location_id = -1;
                                                        if (dtProducts.Rows[0]["Lokation"] != DBNull.Value)
                                                        {
                                                            int.TryParse(dtProducts.Rows[0]["Lokation"].ToString(), out _item_location_id);
                                                        }

                                                        int _default_location = Landaro.Parameters.inventory_settings.default_location;

                                                        // A missing or non-positive product location falls
                                                        // back to the default location, and without the
                                                        // warehouse licence the default is always used. The
                                                        // value is not used later, because the transaction
                                                        // takes the location from the line row.
                                                        if (_item_location_id <= 0)
                                                        {
                                                            _item_location_id = _default_location;
                                                        }

                                                        if (!LicenseUtils.Warehouses)
                                                        {
                                                            _item_location_id = _default_location;
                                                        }

                                                        // From here on, every transaction value comes from
                                                        // the saved table row. That row already holds the
                                                        // recalculated totals and the bulk-changed field.
                                                        string item_number = System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["VareNr"]);

                                                        int annex_no = 0;
                                                        // A blank or DBNull BilagsNr parses to 0, and the
                                                        // posting text then ends in " (B:0)".
                                                        int.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["BilagsNr"]), out annex_no);

                                                        int location_id = 0;
                                                        // The transaction's location comes from the row's
                                                        // own Lokation. An unparsable value gives location
                                                        // 0.
                                                        int.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["Lokation"]), out location_id);

                                                        int line_type = -1;
                                                        // If LinieType does not parse, it stays -1, and the
                                                        // line_type mapping below treats that the same as 0.
                                                        int.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["LinieType"]), out line_type);

                                                        decimal quantity = 0;
                                                        // When quantity was the chosen field, Antal here is
                                                        // already the entered value, so the stock
                                                        // transaction carries the new quantity.
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["Antal"]), out quantity);

                                                        // A DBNull Dim is passed on as an empty string
                                                        // through Convert.ToString.
                                                        string dimension = System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["Dim"]);

                                                        decimal cost_price = 0;
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["VareKøbsPris"]), out cost_price);

                                                        decimal sales_price = 0;
                                                        // Pris is copied with its own sign. Only quantity,
                                                        // totals and VAT amounts are negated below.
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["Pris"]), out sales_price);

                                                        decimal sales_price_rv = 0;
                                                        // sales_price_rv, amount_total_rv and vat_amount_rv
                                                        // are read from the accounting-currency columns
                                                        // "PrisRV", "IaltRV" and "MomsRV".
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["PrisRV"]), out sales_price_rv);

                                                        decimal amount_total = 0;
                                                        // Ialt is read after calc_sales_lines has run, so it
                                                        // reflects any new quantity, price or discount.
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["Ialt"]), out amount_total);

                                                        decimal amount_total_rv = 0;
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["IaltRV"]), out amount_total_rv);

                                                        decimal vat_amount = 0;
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["Moms"]), out vat_amount);

                                                        decimal vat_amount_rv = 0;
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["MomsRV"]), out vat_amount_rv);

                                                        decimal line_discount = 0;
                                                        // The discount percentage is copied with its own
                                                        // sign, like the prices.
                                                        decimal.TryParse(System.Convert.ToString(_ds_lines.Tables[_line_table_name].Rows[i_line]["RabatPct"]), out line_discount);

                                                        // Currency, rate, bottom discount and customer come
                                                        // from the head, so every transaction written in one
                                                        // run carries the same values.
                                                        string currency = System.Convert.ToString(_head_list[0].Valuta);
                                                        decimal exchange_rate = 0;
                                                        // A null or unparsable Kurs gives 0, which is stored
                                                        // as 100 further down.
                                                        decimal.TryParse(System.Convert.ToString(_head_list[0].Kurs), out exchange_rate);

                                                        decimal bundle_rabat_pct = 0;
                                                        decimal.TryParse(System.Convert.ToString(_head_list[0].BundRabatPct), out bundle_rabat_pct);

                                                        // The invoice customer's number and name become the
                                                        // account fields of each transaction.
                                                        string account = System.Convert.ToString(_head_list[0].FakKundeNr);
                                                        string account_name = System.Convert.ToString(_head_list[0].FakKundeNavn);

                                                        // trans_date is today's date with no time part,
                                                        // while c_date and m_date below carry the full
                                                        // current time.
                                                        _inven_trans.Company = GlobalVar.ActiveId;
                                                        _inven_trans.trans_date = System.DateTime.Today;

                                                        _inven_trans.item_number = item_number;

                                                        // A missing order status defaults to 12. The status
                                                        // also serves as the line_status of the transaction.
                                                        int _order_header_status = (_head_list[0].OrdreStatus_id == null) ? 12 : (int)_head_list[0].OrdreStatus_id;

                                                        // The order status is used as an
                                                        // Inven_trans_line_status. Its integer is cast to
                                                        // that enum and its description becomes the base of
                                                        // the posting text, so the default 12 is looked up
                                                        // as that enum's value 12.
                                                        string this_status_text = Landaro.Utilities.SystemEnums.GetDescription((Inven_trans_line_status)_order_header_status);

                                                        // When the status has no description text, the
                                                        // posting text falls back to the description of
                                                        // this_order_processing. Either way the annex number
                                                        // is appended as " (B:n)".
                                                        if (this_status_text == "")
                                                        {
                                                            // For example, an annex number of 345 gives a
                                                            // posting text ending in " (B:345)".
                                                            _inven_trans.posting_text = Landaro.Utilities.SystemEnums.GetDescription(this_order_processing) + " (B:" + annex_no.ToString() + ")";
                                                        }
                                                        else
                                                        if (this_status_text != "")
                                                        {
                                                            _inven_trans.posting_text = this_status_text + " (B:" + annex_no.ToString() + ")";
                                                        }

                                                        _inven_trans.location_id = location_id;
                                                        // This inverts the line type. A row LinieType of 0
                                                        // or less, or an unparsable value (left at -1),
                                                        // becomes 1. Any positive type becomes 0.
                                                        _inven_trans.line_type = (line_type <= 0) ? 1 : 0;

                                                        _inven_trans.line_status = _order_header_status;

                                                        _inven_trans.annex_no = annex_no;

                                                        // An empty currency falls back to the company's
                                                        // standard currency. A non-positive exchange rate is
                                                        // stored as 100.
                                                        _inven_trans.currency = ((currency != "")) ? currency : GlobalVar.ActiveStdValuta;
                                                        // For example, a Kurs of 745 is stored as 745, while
                                                        // a Kurs of 0 or below is stored as 100.
                                                        _inven_trans.exchange_rate = (exchange_rate > 0.00M) ? exchange_rate : 100.00M;

                                                        // Quantity, total and VAT are negated because a
                                                        // sales line takes stock out. For example, Antal 5
                                                        // gives a transaction quantity of -5 and Ialt 250
                                                        // gives -250.
                                                        _inven_trans.quantity = quantity * -1;
                                                        _inven_trans.dimension = dimension;
                                                        // Serial and batch numbers are always written empty,
                                                        // and the transaction is written as not closed.
                                                        _inven_trans.serial_number = "";
                                                        _inven_trans.batch_number = "";
                                                        _inven_trans.closed = false;

                                                        // The cost comes from the row, so a bulk cost change
                                                        // shows up in the transaction's cost_price.
                                                        _inven_trans.cost_price = cost_price;
                                                        _inven_trans.sales_price = sales_price;
                                                        _inven_trans.sales_price_rv = sales_price_rv;

                                                        _inven_trans.amount_total = amount_total * -1;
                                                        _inven_trans.amount_total_rv = amount_total_rv * -1;

                                                        // Every transaction gets the default sales VAT
                                                        // setting from the finance settings, converted to
                                                        // text.
                                                        _inven_trans.vat_code = Landaro.Parameters.finance_settings.default_sales_vat + "";
                                                        _inven_trans.vat_amount = vat_amount * -1;
                                                        _inven_trans.vat_amount_rv = vat_amount_rv * -1;

                                                        _inven_trans.line_discount = line_discount;
                                                        _inven_trans.bottom_discount = bundle_rabat_pct;

                                                        _inven_trans.account = account;
                                                        _inven_trans.account_name = account_name;

                                                        // line_action, trans_akt and tax_code are written as
                                                        // 0 for every transaction, and identification_id
                                                        // links it back to the line row.
                                                        _inven_trans.line_action = 0;
                                                        _inven_trans.trans_akt = 00;
                                                        _inven_trans.identification_id = _identification_id;

                                                        // Both stamp pairs are filled with the current time
                                                        // and user, for new and existing transactions alike.
                                                        _inven_trans.c_date = DateTime.Now;
                                                        _inven_trans.c_by = GlobalVar._CurrentUserId;

                                                        _inven_trans.m_date = DateTime.Now;
                                                        _inven_trans.m_by = GlobalVar._CurrentUserId;

                                                        _inven_trans.tax_code = 0;
                                                        // The entity is collected before it is saved. The
                                                        // stock-summary refresh after commit uses this list
                                                        // of item numbers, including entries whose save then
                                                        // fails.
                                                        _RVVInvenTransactions.Add(_inven_trans);

                                                        // The form field _dt_inven_transact is overwritten
                                                        // for every row. It only has to hold this lookup
                                                        // until the branch below has used it.
                                                        _dt_inven_transact = new DataTable();
                                                        _dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _identification_id);

                                                        // An existing transaction with the same
                                                        // identification id is updated in place. Otherwise a
                                                        // new one is created, so repeated bulk changes do
                                                        // not add duplicate transactions for a line.
                                                        if (_dt_inven_transact.Rows.Count > 0)
                                                        {
                                                            int _id = 0;
                                                            int.TryParse(System.Convert.ToString(_dt_inven_transact.Rows[0]["id"]), out _id);
                                                            // Setting id to the found row's id makes the entity
                                                            // point at that existing transaction. When several
                                                            // transactions share the identification id, only the
                                                            // first one is used.
                                                            _inven_trans.id = _id;

                                                            if (!db_inven_transactions_func.update_inven_transaction(_inven_trans))
                                                            {
                                                                booking_ok = false;
                                                                // The first failed write stops the loop and marks
                                                                // the run as failed. Everything tracked so far,
                                                                // including the line updates, is rolled back below.
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // A failed insert is handled exactly like a failed
                                                            // update: the loop stops and the run is rolled back.
                                                            if (!db_inven_transactions_func.create_inven_transaction(_inven_trans))
                                                            {
                                                                booking_ok = false;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The flag is still true only when every calculation,
                                            // every row save and every transaction write
                                            // succeeded.
                                            if (booking_ok)
                                            {
                                                // Stock summaries are refreshed only after commit,
                                                // so they are computed from the committed
                                                // transactions.
                                                SqlTracking.CommitTransAction();

                                                // Only quantity changes affect stock levels, so
                                                // price, cost, margin and discount changes skip the
                                                // summary refresh.
                                                if (_make_changes_on_this_field == change_value_on_this_field.antal)
                                                {
                                                    // One entry is kept per item number, so a product
                                                    // that appears on several lines has its summary
                                                    // recalculated only once.
                                                    List<InvenTransactions_Entity> _distinct_items = _RVVInvenTransactions
                                                        .GroupBy(item => item.item_number)
                                                        .Select(item_number => item_number.FirstOrDefault())
                                                        .ToList();

                                                    int _item_counter = 0;
                                                    foreach (InvenTransactions_Entity _item_trans in _distinct_items)
                                                    {
                                                        // The counter is post-incremented, so the progress
                                                        // text runs from 0 / n to n-1 / n.
                                                        _runWaitForm.SetLoaderText("Beregner beholdninger - [ Linje " + (_item_counter++) + " / " + _distinct_items.Count + " ]");
                                                        // Each call rebuilds the stock summary for one item
                                                        // number from its transactions, with false passed
                                                        // for both flags.
                                                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(_item_trans.item_number, conn.da, false, false);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SqlTracking.RollBackTracking();
                                                // update_failed only decides which messages appear
                                                // at the end. Events are still re-enabled and the
                                                // grid is still reloaded.
                                                update_failed = true;
                                            }

                                            if (!com.AllEventsEnabled)
                                            {
                                                com.AllEventsEnabled = true;
                                            }

                                            // The line table is reloaded from the database instead
                                            // of reusing the edited DataSet. The grid therefore
                                            // shows what was stored, including after a rollback.
                                            _bs_lines = new BindingSource();

                                            _ds_lines = new DataSet();
                                            // The old DataSet and BindingSource are replaced
                                            // rather than reused, and the grid is unbound before
                                            // the new table is fetched.
                                            GridLines.DataSource = null;
                                            // The form field _dt_lines receives the lines fetched
                                            // by the head's id.
                                            _dt_lines = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(_head_list[0].id, conn.da);

                                            // A head id of 0 means the order has no saved header,
                                            // so any rows fetched for id 0 are cleared before
                                            // binding.
                                            if (_head_list[0].id == 0)
                                            {
                                                _dt_lines.Rows.Clear();
                                            }

                                            // The table is added under its own name, and
                                            // DataMember below selects it by _line_table_name, so
                                            // the two names must agree.
                                            _ds_lines.Tables.Add(_dt_lines);
                                            // AcceptChanges marks the freshly loaded rows as
                                            // unchanged, so they are not seen as pending edits.
                                            _ds_lines.AcceptChanges();
                                            _bs_lines.DataSource = _ds_lines;
                                            _bs_lines.DataMember = _line_table_name;

                                            // The grid is bound to the BindingSource with an empty
                                            // member, so it shows the table chosen through
                                            // DataMember.
                                            GridLines.SetDataBinding(_bs_lines, "");

                                            // This reselects the line that was active before the
                                            // change, matched on LinieNr as text. If that line is
                                            // no longer present, the last grid row is activated
                                            // instead.
                                            UltraGridRow row = (from r in GridLines.Rows
                                                                where r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString()
                                                                select r).FirstOrDefault();

                                            // If _activate_this_row is 0, a row is found only when
                                            // some line's LinieNr reads "0". Otherwise the
                                            // last-row fallback applies.
                                            if (row is not null)
                                            {
                                                // A filtered-out row cannot be activated. In that
                                                // case no row is activated, and the fallback to the
                                                // last row does not apply either.
                                                if (!row.IsFilteredOut)
                                                {
                                                    row.Activate();
                                                    GridLines.ActiveRow.Selected = true;
                                                    // The row is activated, selected and handed to
                                                    // ScrollRowToMiddle before a starting cell is
                                                    // chosen.
                                                    ScrollRowToMiddle(GridLines.ActiveRow);

                                                    // The starting cell follows the tab settings:
                                                    // delivery date first, then line type, otherwise
                                                    // item number. The cell is then deactivated, so the
                                                    // row stays selected without entering edit mode.
                                                    if (sales_settings.linedate_field_tab)
                                                    {
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                                                        GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.DeactivateCell, false, false);
                                                    }
                                                    else
                                                    if (sales_settings.linetype_field_tab)
                                                    {
                                                        GridLines.ActiveRow.Cells["LinieType"].Activate();
                                                        GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.DeactivateCell, false, false);
                                                    }
                                                    else
                                                    {
                                                        GridLines.ActiveRow.Cells["VareNr"].Activate();
                                                        GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                                                        GridLines.PerformAction(UltraGridAction.DeactivateCell, false, false);
                                                    }
                                                }
                                            }
                                            else
                                            if (GridLines.Rows.Count > 0)
                                            {
                                                // The fallback activates the last row and a starting
                                                // cell. Unlike the branch above, it neither
                                                // deactivates the cell again nor scrolls.
                                                GridLines.Rows[GridLines.Rows.Count - 1].Activate();

                                                if (sales_settings.linedate_field_tab)
                                                {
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

                                        // The wait form is closed on both success and rollback;
                                        // a rollback is told to the user.
                                        if (!update_failed)
                                            _runWaitForm.SetLoaderText("Opdater.. [Succesfuldt ]..  [ 'ok' ]", 200);
                                        // The failure message appears only after the wait form has
                                        // been closed and disposed.
                                        _runWaitForm.CloseWaitForm(200);
                                        _runWaitForm.Dispose();
                                        if (update_failed)
                                            LandaroMessageBox.Show("Ændringen kunne ikke gemmes!", "Advarsel!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }

                            // The explicit Dispose is redundant, because the using block disposes
                            // the dialog as well. Disposing twice has no further effect.
                            f.Dispose();
                        }
                    }
                }
            }
        }

        #endregion GridLines

        #endregion Events
    }
}
