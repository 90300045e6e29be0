/*
 * Applies one value chosen in a prompt to a single field of many work-order lines at once, then
 * recalculates and posts the result. The handler reads the item-type filter, the target field and
 * the new value from the prompt and asks for confirmation. It then rewrites each matching line's
 * field, its margin, price, line total and VAT, and saves the work-order context in batches. Next
 * it recalculates the header totals and writes one inventory transaction per line with a known
 * product, all inside a tracked SQL transaction that is committed or rolled back as a whole.
 * Finally it rebinds the lines grid and tries to restore the row that was active before.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Data.Entity;
using Landaro.Utilities.EF;
using Landaro.Utilities;
using Landaro.Parameters;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using GlobalFormLib;
using Infragistics.Win.UltraWinEditors;
using Landaro.Functions;
using Landaro.Utilities.general;
using static Landaro.Utilities.inven_transaction;
using Landaro.Utilities.order;
using static Landaro.Utilities.ProductEnities;
using Landaro.Utilities.message_queue;
using System.Data.SqlClient;
using System.Data.Entity.Core.Objects;
using EntityState = System.Data.Entity.EntityState;

namespace Landaro.Shared_forms
{
    public partial class Work_order_2021 : Form
    {
        private void Change_value_on_field_Click(object sender, EventArgs e)
        {
            int _activate_this_row = 0;
            // The whole action is gated on either sales-related license flag; with neither set the
            // click does nothing.
            if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
            {
                // Remembers the active row's LinieNr so the same row can be found again after the
                // grid is rebound at the end. If no row is active or the value doesn't parse, it
                // stays 0.
                if (this.GridLines.ActiveRow != null && this.GridLines.ActiveRow.Cells["LinieNr"].Value != null) int.TryParse(this.GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                decimal _To_value = 0.00M;
                Landaro.Utilities.change_item_type _to_item_type = Landaro.Utilities.change_item_type.all_items;
                Landaro.Utilities.change_value_on_this_field _Change_this_field = Utilities.change_value_on_this_field.quantity_field;
                // Materialises the current lines once, so the change loop, the header
                // recalculation and the posting loop all work on the same set of lines. With no
                // lines, no prompt is shown.
                List<OPGLIN_TMP> Wo_TmpLines_AllItems = CurrentWo_TmpLines.ToList();
                if (Wo_TmpLines_AllItems.Count > 0)
                {
                    Landaro.Functions.prompt.change_to_value_on_lines pr = new Landaro.Functions.prompt.change_to_value_on_lines(1);
                    if (pr.ShowDialog() == DialogResult.OK)
                    {
                        // The connection's data adapter is used below for new identification ids
                        // and for reading existing inventory transactions.
                        using (Landaro.DAL.db_conn db = new Landaro.DAL.db_conn(this.Name))
                        {
                            ///item_type
                            _to_item_type = Landaro.Utilities.change_item_type.all_items;
                            int item_t = 0;
                            // An unparseable item-type value leaves item_t at 0. The same integer
                            // is cast to the filter enum and also mapped to a stock item type in
                            // the switch below.
                            int.TryParse(pr.cb_item_type.Value.ToString(), out item_t);
                            _to_item_type = (Landaro.Utilities.change_item_type)item_t;
                            Landaro.Utilities.LagerVareTyper _Item_type = LagerVareTyper.Fremmed;
                            _Item_type = LagerVareTyper.Fremmed;
                            // Selector values 0 and 1 and any unknown value all map to Fremmed.
                            // Values 2 to 4 map to Stock, Manufacture and Phantom. This mapped
                            // type is compared against each line's own Varetype in the filter
                            // further down.
                            switch (item_t)
                            {
                                case 0:
                                    _Item_type = LagerVareTyper.Fremmed;
                                    break;
                                case 1:
                                    _Item_type = LagerVareTyper.Fremmed;
                                    break;
                                case 2:
                                    _Item_type = LagerVareTyper.Stock;
                                    break;
                                case 3:
                                    _Item_type = LagerVareTyper.Manufacture;
                                    break;
                                case 4:
                                    _Item_type = LagerVareTyper.Phantom;
                                    break;
                                default:
                                    _Item_type = LagerVareTyper.Fremmed;
                                    break;
                            }
                            ///what to change
                            _Change_this_field = change_value_on_this_field.quantity_field;
                            int what_to_change = 0;
                            if (pr.cb_make_changes_on_this_field.Value != null)
                            {
                                // An empty or unparseable selection leaves what_to_change at 0,
                                // which the switch below treats as the quantity field.
                                int.TryParse(pr.cb_make_changes_on_this_field.Value.ToString(), out what_to_change);
                            }
                            // Translates the prompt's index into the field to overwrite: 0
                            // quantity, 1 sales price, 2 cost price, 3 list price, 4 margin
                            // (avance), 5 line discount. Any other value falls back to quantity.
                            switch (what_to_change)
                            {
                                case 0:
                                    _Change_this_field = change_value_on_this_field.quantity_field;
                                    break;
                                case 1:
                                    _Change_this_field = change_value_on_this_field.sales_price_field;
                                    break;
                                case 2:
                                    _Change_this_field = change_value_on_this_field.cost_price_field;
                                    break;
                                case 3:
                                    _Change_this_field = change_value_on_this_field.list_price_field;
                                    break;
                                case 4:
                                    _Change_this_field = change_value_on_this_field.avance_field;
                                    break;
                                case 5:
                                    _Change_this_field = change_value_on_this_field.line_discount_field;
                                    break;
                                default:
                                    _Change_this_field = change_value_on_this_field.quantity_field;
                                    break;
                            }

                            ///to_value
                            _To_value = 0.00M;
                            if (pr.tb_to_this_value != null && pr.tb_to_this_value.Value != null)
                            {
                                // When the box is empty or holds text that is not a number,
                                // _To_value stays 0.00. Every selected line is then set to 0 in
                                // the chosen field, for example quantity 0.
                                decimal.TryParse(pr.tb_to_this_value.Value.ToString(), out _To_value);
                            }

                            // Answering No ends the handler with nothing changed, and the wait
                            // form is never created.
                            if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!\n\nEr du sikker?", "Information!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.SetLoaderText("Retter linjer... [ Arbejdsordre ]..", 50);
                                // These working values are shared by both loops below. lines_ok
                                // records whether the change loop finished without an exception
                                // and decides whether totals and posting run at all.
                                long Transaction_id = 0;
                                // Starts at -1 so that the first counted line gets index 0. This
                                // drives both the batch save and the progress text.
                                int COUNTED_LINE = -1;
                                decimal rowVatPct = 0.00M, rowVatAmount = 0.00M;
                                int var_mom_kode = 0;
                                bool lines_ok = true;
                                try
                                {
                                    foreach (var wofl in Wo_TmpLines_AllItems)
                                    {
                                        // Lines with LinieType 0 are never changed or counted
                                        // here, but they still appear in the progress total and
                                        // are still visited by the posting loop.
                                        if (wofl.LinieType != 0)
                                        {
                                            COUNTED_LINE++;
                                            int VareType_out_order_table = 0;
                                            if (wofl.Varetype != null)
                                            {
                                                int.TryParse(wofl.Varetype.ToString(), out VareType_out_order_table);
                                            }
                                            Landaro.Utilities.LagerVareTyper _out_order_table_Item_type = LagerVareTyper.Fremmed;
                                            // The line's stored Varetype is cast straight to the
                                            // stock item type enum, so it is compared by its
                                            // numeric value with the type picked from the prompt.
                                            _out_order_table_Item_type = (Utilities.LagerVareTyper)VareType_out_order_table;
                                            // The line's current VAT percent and amount are used
                                            // as the starting values for the ref arguments of
                                            // Calculate_line_total below.
                                            rowVatPct = wofl.MomsPct;
                                            rowVatAmount = wofl.Moms;
                                            decimal rowAvance = 0.00M;
                                            var_mom_kode = 0;
                                            int.TryParse(Convert.ToString(wofl.VareMomsKode), out var_mom_kode);
                                            // With the all-items filter every counted line is
                                            // changed. Otherwise only lines whose cast Varetype
                                            // equals the mapped prompt type are changed. Lines
                                            // that are not changed still take part in the batch
                                            // save count and the progress text.
                                            if (((_to_item_type != Utilities.change_item_type.all_items) && (_out_order_table_Item_type == _Item_type)) || (_to_item_type == Utilities.change_item_type.all_items))
                                            {
                                                switch (_Change_this_field)
                                                {
                                                    case Utilities.change_value_on_this_field.quantity_field:
                                                        wofl.Antal = _To_value;
                                                        break;
                                                    case Utilities.change_value_on_this_field.sales_price_field:
                                                        wofl.PrisRV = _To_value;
                                                        // The entered sales price is taken in the order
                                                        // currency (PrisRV). Pris is derived by dividing by
                                                        // the rate per hundred. Example: rate 745 gives
                                                        // 745/100 = 7.45, so PrisRV 74.50 gives Pris 10.00.
                                                        // A rate of 100 leaves the value unchanged.
                                                        wofl.Pris = Math.Round((_To_value / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                                        break;
                                                    case Utilities.change_value_on_this_field.cost_price_field:
                                                        wofl.VareKøbsPris = _To_value;
                                                        break;
                                                    case Utilities.change_value_on_this_field.list_price_field:
                                                        wofl.list_price = _To_value;
                                                        break;
                                                    case Utilities.change_value_on_this_field.avance_field:
                                                        // Margin is not a stored column set directly. It is
                                                        // held in rowAvance, and the block below turns it
                                                        // into a new sales price.
                                                        rowAvance = _To_value;
                                                        break;
                                                    case Utilities.change_value_on_this_field.line_discount_field:
                                                        wofl.RabatPct = _To_value;
                                                        break;
                                                    default:
                                                        break;
                                                }
                                                #region Avance
                                                // rowAvance is 0 when another field was changed, or
                                                // when margin was set to 0. In both cases the margin
                                                // is worked out from the current prices instead of
                                                // driving them.
                                                if (rowAvance == 0)
                                                {
                                                    if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (wofl.VareKøbsPris > 0)
                                                        {
                                                            // Margin is the percent markup over cost. Example:
                                                            // PrisRV 150 and cost 100 give (150/100 - 1) * 100 =
                                                            // 50. A cost of 0 or below gives the fixed 100.
                                                            rowAvance = (wofl.PrisRV / wofl.VareKøbsPris - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            rowAvance = 100.00M;
                                                        }
                                                    }
                                                    else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (wofl.list_price > 0)
                                                        {
                                                            // Same markup formula against the list price.
                                                            // Example: PrisRV 120 and list price 100 give 20. If
                                                            // cal_avance_from matches neither setting, rowAvance
                                                            // stays 0.
                                                            rowAvance = (wofl.PrisRV / wofl.list_price - 1) * 100;
                                                        }
                                                        else
                                                        {
                                                            rowAvance = 100.00M;
                                                        }
                                                    }
                                                }
                                                else if (rowAvance != 0)
                                                {
                                                    // If neither branch below applies, because the base
                                                    // price is 0 or the setting matches neither,
                                                    // newline_price_rv stays 0. PrisRV and Pris are then
                                                    // both set to 0.
                                                    decimal newline_price_rv = 0;
                                                    try
                                                    {
                                                        if (Landaro.Parameters.sales_settings.cal_avance_from == "cost_price" && wofl.VareKøbsPris > 0)
                                                        {
                                                            // The base price and the wanted margin go in, and
                                                            // the resulting sales price comes back. rowAvance is
                                                            // passed by ref, so the value that is stored and
                                                            // rounded below can differ from what was entered.
                                                            newline_price_rv = order_calculate.Calc_new_price_avance(wofl.VareKøbsPris, ref rowAvance);
                                                        }
                                                        else if (Landaro.Parameters.sales_settings.cal_avance_from == "list_price" && wofl.list_price > 0)
                                                        {
                                                            newline_price_rv = order_calculate.Calc_new_price_avance(wofl.list_price, ref rowAvance);
                                                        }
                                                    }
                                                    catch (Exception ex)
                                                    {
                                                        // A failed price calculation is only logged, and
                                                        // processing goes on with whatever newline_price_rv
                                                        // holds at that point.
                                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctionsFunc.cs CalcAvanceItem", ex, "");
                                                    }
                                                    wofl.PrisRV = newline_price_rv;
                                                    // Converts the new order-currency price to Pris with
                                                    // the same rate-per-hundred division used for the
                                                    // sales-price case.
                                                    wofl.Pris = Math.Round((newline_price_rv / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                                }
                                                #endregion
                                                #region Prices_and_amounts
                                                // The margin is stored rounded to 5 decimals, away
                                                // from zero, whether it was entered or derived.
                                                wofl.avance = Math.Round(rowAvance, 5, System.MidpointRounding.AwayFromZero);
                                                // Recomputes the line total in order currency from
                                                // quantity, price and discount using the line's own
                                                // VAT code. The VAT percent and amount come back
                                                // through the ref arguments and are written to the
                                                // line below.
                                                var ialt_after_calc = Calculate_line_total(
                                                        wofl.Antal
                                                        , wofl.PrisRV
                                                        , wofl.RabatPct
                                                        , var_mom_kode
                                                        , ref rowVatPct
                                                        , ref rowVatAmount);
                                                wofl.IaltRV = ialt_after_calc;
                                                wofl.MomsPct = rowVatPct;
                                                wofl.MomsRV = rowVatAmount;
                                                // The VAT amount is converted with the same division
                                                // by rate/100 and rounded to 2 decimals.
                                                wofl.Moms = Math.Round((rowVatAmount / (CustomerCurrencyRate / 100)), 2, MidpointRounding.AwayFromZero);
                                                #endregion
                                            }
                                            var updatedCount = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();
                                            var addedCount = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                                            var _noOfUpdatedState = updatedCount.Count();
                                            var _noOfcreatedState = addedCount.Count();
                                            // With COUNTED_LINE starting at 0, the context is
                                            // saved on the first counted line and then on every
                                            // 100th (0, 100, 200 ...), so long orders are written
                                            // in batches instead of all at the end.
                                            if (COUNTED_LINE % 100 == 0)
                                            {
                                                SaveWorkOrderContext();
                                            }
                                        }
                                        // Updated for every line, including skipped ones. It shows
                                        // the counted index plus one over the count of all lines.
                                        _runWaitForm.SetLoaderText("Tjekker og ændre - [ Linje " + (COUNTED_LINE + 1).ToString() + "/" + Wo_TmpLines_AllItems.Count.ToString() + "]..");
                                    }
                                    // Final save for the lines changed since the last batch save.
                                    SaveWorkOrderContext();
                                }
                                catch (Exception ex)
                                {
                                    // Any error in the change loop is logged and not rethrown.
                                    // Totals and inventory posting are then skipped, and the open
                                    // transaction is rolled back.
                                    lines_ok = false;
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "change_value_on_field_Click (#LOOP)", ex, "");
                                }

                                // Grid events are switched off during recalculation, posting and
                                // rebinding, and switched back on further down whatever the
                                // outcome.
                                var manager = GridLines.EventManager;
                                if (manager.AllEventsEnabled)
                                {
                                    manager.AllEventsEnabled = false;
                                }
                                // recalc starts as the change-loop result. The posting loop turns
                                // it false on the first failed insert or update, and it then
                                // decides between commit and rollback.
                                var recalc = lines_ok;
                                SaveWorkOrderContext();
                                if (recalc)
                                    Calc_and_upd_header_total(CurrentWo_TmpHeader, Wo_TmpLines_AllItems, true, true);
                                List<inven_transaction.InvenTransactions_Entity> lstItems = new List<inven_transaction.InvenTransactions_Entity>();                
                                // Tracking is opened whether or not recalc is true, so one of the
                                // commit or rollback calls below always closes it.
                                SqlTracking.StartTrackingOpen();
                                if (recalc)
                                {                                
                                    decimal bottomDiscount = 0.00M;
                                    if (CurrentWo_TmpHeader.BundRabatPct != null)
                                    {
                                        decimal.TryParse(CurrentWo_TmpHeader.BundRabatPct.ToString(), out bottomDiscount);
                                    }
                                    int recordCount = 0;
                                    int productCount = 0;
                                    // This loop visits every line of the snapshot, including
                                    // LinieType 0 lines and lines the filter did not change, and
                                    // rewrites their inventory transaction.
                                    foreach (var fline in Wo_TmpLines_AllItems)
                                    {
                                        // recordCount is post-incremented, so the text shows a
                                        // 0-based position (0/N for the first line).
                                        _runWaitForm.SetLoaderText("Gemmer - [ Linje " + recordCount++.ToString() + "/" + Wo_TmpLines_AllItems.Count().ToString() + "]..");
                                        Transaction_id = 0;
                                        if (fline.identification_id != null) long.TryParse(fline.identification_id.ToString(), out Transaction_id);
                                        // A line with no identification id, or one that doesn't
                                        // parse, gets the next id from the number series. The id
                                        // is written back onto the line so later runs update the
                                        // same transaction and don't create a new one.
                                        if (Transaction_id == 0) Transaction_id = Landaro.DAL.db_no_serie_func.Get_Next_identification_id(db.da);
                                        fline.identification_id = Transaction_id;
                                        Landaro.Utilities.inven_transaction.InvenTransactions_Entity inven_trans = new Landaro.Utilities.inven_transaction.InvenTransactions_Entity();
                                        product_static_list product = ProductTools.GetStaticProduct(fline.VareNr);
                                        // Lines whose item number has no static product record get
                                        // no inventory transaction and are not counted in
                                        // productCount.
                                        if (product != null)
                                        {
                                            productCount++;
                                            int VareType = 0;
                                            if (product.VareType != null)
                                            {                                                
                                                int.TryParse(Convert.ToString(product.VareType), out VareType);
                                            }
                                            int location_id = -1;
                                            if (product.Lokation != null) int.TryParse(Convert.ToString(product.Lokation), out location_id);
                                            int default_location = Landaro.Parameters.inventory_settings.default_location;
                                            if (location_id <= 0) location_id = default_location;
                                            if (LicenseUtils.Warehouses == false) location_id = default_location;
                                            inven_trans.Company = Landaro.Utilities.GlobalVar.ActiveId;
                                            inven_trans.trans_date = DateTime.Today;
                                            inven_trans.item_number = fline.VareNr;
                                            string line_desc = "";
                                            int _status = 0;
                                            int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out _status);
                                            Utilities.OpgaveStatusTypes arbordre_status = ((OpgaveStatusTypes)_status);
                                            // Maps the work order's status to a posting
                                            // description. Any status not listed here leaves
                                            // line_desc empty.
                                            if (arbordre_status == OpgaveStatusTypes.Dagsorden_Klar)
                                            {
                                                line_desc = Utilities.SystemEnums.GetDescription(Inven_trans_line_status.Dagens_arbejdsordre_behandlet);
                                            }
                                            else if (arbordre_status == OpgaveStatusTypes.Igang)
                                            {
                                                line_desc = Utilities.SystemEnums.GetDescription(Inven_trans_line_status.Igang);
                                            }
                                            else if (arbordre_status == OpgaveStatusTypes.Stoppet_afventer_indberetning)
                                            {
                                                line_desc = Utilities.SystemEnums.GetDescription(Inven_trans_line_status.Stoppet_Afventer_indberetning);
                                            }
                                            else if (arbordre_status == OpgaveStatusTypes.Udfyldt_udskriv)
                                            {
                                                line_desc = Utilities.SystemEnums.GetDescription(Inven_trans_line_status.Udfyldt_Udskriv);
                                            }
                                            else if (arbordre_status == OpgaveStatusTypes.Udskrevet)
                                            {
                                                line_desc = Utilities.SystemEnums.GetDescription(Inven_trans_line_status.Udskrevet);
                                            }
                                            else if (arbordre_status == OpgaveStatusTypes.Intern)
                                            {
                                                line_desc = Utilities.SystemEnums.GetDescription(Inven_trans_line_status.Intern);
                                            }
                                            // Posting text is the status description, or the
                                            // processing-mode description when no status matched,
                                            // followed by " (B:<BilagsNr>)".
                                            if (line_desc == "")
                                            {
                                                inven_trans.posting_text = Utilities.SystemEnums.GetDescription(this_order_processing) + " (B:" + fline.BilagsNr.ToString() + ")";
                                            }
                                            else if (line_desc != "")
                                            {
                                                inven_trans.posting_text = line_desc + " (B:" + fline.BilagsNr.ToString() + ")";
                                            }
                                            int _to_loc_id = 0;
                                            // The transaction's location comes from the line's own
                                            // Lokation text. An unparseable value gives location
                                            // 0.
                                            int.TryParse(fline.Lokation, out _to_loc_id);
                                            inven_trans.location_id = _to_loc_id;
                                            // Lines with LinieType greater than 0 are posted as
                                            // type 0, and all others as type 1.
                                            inven_trans.line_type = (fline.LinieType > 0 ? 0 : 1);
                                            inven_trans.line_status = _status;
                                            inven_trans.annex_no = fline.BilagsNr;
                                            // An empty header currency falls back to the active
                                            // standard currency. A rate of 0 or below falls back
                                            // to 100, meaning one to one.
                                            inven_trans.currency = CurrentWo_TmpHeader.Valuta != "" ? CurrentWo_TmpHeader.Valuta : Landaro.Utilities.GlobalVar.ActiveStdValuta;
                                            inven_trans.exchange_rate = CurrentWo_TmpHeader.Kurs > 0 ? CurrentWo_TmpHeader.Kurs : 100.00M;
                                            // Quantity and every amount are posted with reversed
                                            // sign. Example: Antal 3 and IaltRV 300 become -3 and
                                            // -300.
                                            inven_trans.quantity = fline.Antal * -1;
                                            inven_trans.dimension = fline.Dim;
                                            inven_trans.serial_number = "";
                                            inven_trans.batch_number = "";
                                            inven_trans.closed = false;
                                            inven_trans.cost_price = fline.VareKøbsPris;
                                            inven_trans.sales_price = fline.Pris;
                                            inven_trans.sales_price_rv = fline.PrisRV;                                         
                                            inven_trans.amount_total = fline.Ialt * -1;
                                            inven_trans.amount_total_rv = fline.IaltRV * -1;
                                            // The VAT code comes from the sales VAT setting, not
                                            // from the line's own VareMomsKode that was used in
                                            // the line total above.
                                            inven_trans.vat_code = Landaro.Parameters.finance_settings.default_sales_vat.ToString();
                                            inven_trans.vat_amount = fline.Moms * -1;
                                            inven_trans.vat_amount_rv = fline.MomsRV * -1;
                                            inven_trans.line_discount = fline.RabatPct;
                                            inven_trans.bottom_discount = CurrentWo_TmpHeader.BundRabatPct;
                                            inven_trans.account = CurrentWo_TmpHeader.FakKundeNr;
                                            inven_trans.account_name = CurrentWo_TmpHeader.FakKundeNavn;
                                            inven_trans.line_action = 0;
                                            inven_trans.trans_akt = 0;
                                            inven_trans.identification_id = Transaction_id;
                                            inven_trans.c_date = DateTime.Now;
                                            inven_trans.c_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            inven_trans.m_date = DateTime.Now;
                                            inven_trans.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;
                                            inven_trans.tax_code = 0;
                                            lstItems.Add(inven_trans);
                                            dt_inven_transact = new DataTable();
                                            // Looks up a transaction already posted under this
                                            // identification id. If one exists, the first row's id
                                            // is reused and the record is updated. If none exists,
                                            // a new record is created.
                                            dt_inven_transact = Landaro.DAL.db_inven_transactions_func.get_inven_transactions_by_identification_id(db.da , Transaction_id);
                                            if (dt_inven_transact.Rows.Count > 0)
                                            {
                                                int _InvenTransaction_id = 0;
                                                int.TryParse(Convert.ToString(dt_inven_transact.Rows[0]["id"]), out _InvenTransaction_id);
                                                inven_trans.id = _InvenTransaction_id;
                                                // A failed update stops the loop at once.
                                                // Transactions already written in this tracking
                                                // scope are then rolled back below.
                                                if (!Landaro.DAL.db_inven_transactions_func.update_inven_transaction(inven_trans))
                                                {
                                                    recalc = false;
                                                    break;
                                                }                                                
                                            }
                                            else
                                            {
                                                // A failed create has the same effect as a failed
                                                // update: the loop stops and everything is rolled
                                                // back.
                                                if (!Landaro.DAL.db_inven_transactions_func.create_inven_transaction(inven_trans))
                                                {
                                                    recalc = false;
                                                    break;
                                                }
                                            }                                                                                    
                                        }
                                    }
                                }
                                if (recalc)
                                {
                                    // Commits every inventory transaction written in the loop. The
                                    // context is then saved again so the identification ids set on
                                    // the lines are stored as well.
                                    Landaro.Utilities.SqlTracking.CommitTransAction();
                                    SaveWorkOrderContext();
                                    // Stock totals are recalculated only when quantities changed.
                                    // Price, discount and margin changes don't alter stock.
                                    if (_Change_this_field == Utilities.change_value_on_this_field.quantity_field)
                                    {
                                        // Keeps one transaction per item number, so each product's
                                        // stock sum is rebuilt once. Example: three lines for item
                                        // A and one for item B give two recalculations.
                                        var _inven_trans_grouping = lstItems.GroupBy(item => item.item_number)
                                                                            .Select(item_number => item_number.FirstOrDefault())
                                                                            .ToList();
                                        int counter = 0;

                                        foreach (var inventItem in _inven_trans_grouping)
                                        {
                                            _runWaitForm.SetLoaderText("Beregner beholdninger - [ Linje " + counter++.ToString() + " / " + _inven_trans_grouping.Count().ToString() + " ]");
                                            Landaro.Functions.InventoryFunctions.update_invensum_from_inven_transactions_one_product(inventItem.item_number, db.da, false, false);
                                        }
                                    }                                   
                                }
                                else
                                {                                    
                                    // On any earlier failure the tracked inventory writes are
                                    // undone. Line changes already saved to the work-order context
                                    // are not part of this rollback.
                                    Landaro.Utilities.SqlTracking.RollBackTracking();
                                }

                                if (!manager.AllEventsEnabled)
                                {
                                    manager.AllEventsEnabled = true;
                                }

                                // Clears the grid and binding source before rebinding to a fresh
                                // list of the current company's lines, so the grid reloads the
                                // changed values.
                                this.GridLines.DataSource = null;
                                bs_CurrentWo_Lines.DataSource = null;
                                bs_CurrentWo_Lines.DataSource = CurrentWo_TmpLines.Where(wol => wol.Company == Landaro.Utilities.GlobalVar.ActiveId).ToList();
                                this.GridLines.SetDataBinding(bs_CurrentWo_Lines, "");
                                // Finds the row whose LinieNr matches the row that was active when
                                // the action started.
                                var _row = GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                if (_row != null)
                                {
                                    // A matching row hidden by a grid filter is left inactive, and
                                    // no fallback row is chosen in that case.
                                    if (_row.IsFilteredOut == false)
                                    {
                                        _row.Activate();
                                        this.GridLines.ActiveRow.Selected = true;
                                        ScrollRowToMiddle(this.GridLines.ActiveRow);
                                        // The cell to focus follows the sales settings: delivery
                                        // date first, then line type, otherwise item number. The
                                        // grid then enters edit mode on that cell.
                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                        {
                                            this.GridLines.ActiveCell = this.GridLines.ActiveRow.Cells["LeveringsDato"];
                                            GridLines.ActiveCell.Selected = true;
                                            this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                        {
                                            this.GridLines.ActiveCell = this.GridLines.ActiveRow.Cells["LinieType"];
                                            GridLines.ActiveCell.Selected = true;
                                            this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            this.GridLines.ActiveCell = this.GridLines.ActiveRow.Cells["VareNr"];
                                            GridLines.ActiveCell.Selected = true;
                                            this.GridLines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                else
                                {
                                    // When the old row is gone, the last row is activated and its
                                    // focus cell selected, but edit mode is not entered.
                                    if (this.GridLines.Rows.Count > 0)
                                    {
                                        this.GridLines.Rows[this.GridLines.Rows.Count - 1].Activate();
                                        if (Landaro.Parameters.sales_settings.linedate_field_tab)
                                        {
                                            this.GridLines.ActiveCell = this.GridLines.ActiveRow.Cells["LeveringsDato"];
                                            GridLines.ActiveCell.Selected = true;
                                        }
                                        else if (Landaro.Parameters.sales_settings.linetype_field_tab)
                                        {
                                            this.GridLines.ActiveCell = this.GridLines.ActiveRow.Cells["LinieType"];
                                            GridLines.ActiveCell.Selected = true;
                                        }
                                        else
                                        {
                                            this.GridLines.ActiveCell = this.GridLines.ActiveRow.Cells["VareNr"];
                                            GridLines.ActiveCell.Selected = true;
                                        }
                                    }
                                }
                                // The final text reports success or failure from recalc, and the
                                // wait form is then closed and disposed.
                                _runWaitForm.SetLoaderText(recalc ? "Opdater.. [Succesfuldt ].. " + " [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);
                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }
                        }
                    }
                    // Runs whether the prompt was confirmed or cancelled. It is reached only when
                    // there were lines to show the prompt for.
                    pr.Dispose();
                }
            }
        }



    }
}
