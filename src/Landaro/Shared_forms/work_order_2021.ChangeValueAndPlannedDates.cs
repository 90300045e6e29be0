/*
 * Overwrites one chosen numeric field on many of a work order's temporary lines at once, filtered
 * by item type, then recomputes each edited line's margin, total and VAT and saves the entity
 * context in batches. It then updates the header totals and writes or updates one inventory
 * transaction per line whose item number resolves to a product, inside a tracked SQL transaction
 * that is committed or rolled back depending on whether every step succeeded. After a commit, when
 * quantity was the changed field, stock sums are recalculated once per distinct item number, and
 * the lines grid is rebound with the previously active line reselected. A helper builds diagnostic
 * text from the header's id and number, and the planned start and end date handlers call
 * SetStartEndDates only when the picked date differs from the date stored on the header.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinSchedule;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.prompt;
using Landaro.Shared.controls;
using Landaro.Utilities;
using SplashScreen;
using Landaro.Shared.forms;
using Landaro.Shared.classes;
using Landaro.Tools;
using Landaro.Utilities.EF;
using Landaro.Shared.enums;
using Landaro.BusinessLogic.app;
using Landaro.Utilities.Word;
using Landaro.Utilities.EF.grip;
using Landaro.Parameters;
using Landaro.BusinessLogic;
using Landaro.Utilities.Print;
using Landaro.Utilities.Sharepoint;
using static Landaro.Utilities.inven_transaction;
using GlobalFormLib;
using static Landaro.Utilities.ProductEnities;
using System.Data.SqlClient;
using Landaro.Utilities.Archive.Read;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        /// <summary>
        /// Does nothing unless one of the two LicenseUtils flags checked below is set and the
        /// header has at least one temporary line. Lines change only after the user confirms twice:
        /// OK in the dialog and Yes in the warning box.
        /// </summary>
        private void change_value_on_field_Click(object sender, EventArgs e)
        {
            // Remembers the active row's LinieNr so the same line can be found again after the
            // grid is rebound at the end. It stays 0 when no row is active or the value does not
            // parse.
            int _activate_this_row = 0;

            if (LicenseUtils.ModDebOrder || LicenseUtils.ModSalg)
            {

                if (grid_lines.ActiveRow != null)
                {
                    if (grid_lines.ActiveRow.Cells["LinieNr"].Value != null)
                        int.TryParse(grid_lines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
                }


                decimal _to_value = 0.00m;
                change_item_type _to_item_type = change_item_type.item_type;
                change_value_on_this_field _to_field = change_value_on_this_field.quantity;

                // Both loops below iterate this list, which is built once here, so it fixes the
                // set of lines handled for the whole run. When it is empty no dialog is shown at
                // all.
                List<OPGLIN_TMP> wos = CurrentWo_TmpHeader.WoLineTmp.ToList();
                if (wos.Count > 0)
                {
                    // The dialog supplies the item-type filter, the field to change and the new
                    // value through its cb_item_type, cb_make_changes_on_this_field and
                    // tb_to_this_value controls, which are read after OK.
                    var f = new Landaro.Functions.prompt.change_to_value_on_lines(1);
                    var result = f.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // The connection's scope covers the rest of the confirmed operation: new
                        // identification ids, inventory transaction lookups and the stock sum
                        // recalculation all use conn.da.
                        using (db_conn conn = new db_conn(this.Name))
                        {
                            _to_item_type = change_item_type.item_type;
                            int wav = 0;
                            // The same selection number is used twice: cast directly to
                            // change_item_type for the filter mode, and mapped below to a stock
                            // item type that is compared only when the mode is item_type.
                            int.TryParse(f.cb_item_type.Value.ToString(), out wav);
                            _to_item_type = (change_item_type)wav;


                            LagerVareTyper op = LagerVareTyper.Vare;
                            op = LagerVareTyper.Vare;
                            // Mapping from selection number to stock item type: 0, 1 and any
                            // unknown value give Vare, 2 gives Stykliste, 3 Tjeneste and 4 Tekst.
                            switch (wav)
                            {
                                case 0:
                                    op = LagerVareTyper.Vare;
                                    break;
                                case 1:
                                    op = LagerVareTyper.Vare;
                                    break;
                                case 2:
                                    op = LagerVareTyper.Stykliste;
                                    break;
                                case 3:
                                    op = LagerVareTyper.Tjeneste;
                                    break;
                                case 4:
                                    op = LagerVareTyper.Tekst;
                                    break;
                                default:
                                    op = LagerVareTyper.Vare;
                                    break;
                            }

                            _to_field = change_value_on_this_field.quantity;

                            int wp = 0;
                            if (f.cb_make_changes_on_this_field.Value != null)
                                int.TryParse(f.cb_make_changes_on_this_field.Value.ToString(), out wp);
                            // Selection index to field: 0 quantity, 1 unit price, 2 cost price, 3
                            // list price, 4 avance, 5 line discount. A missing or unparsable
                            // selection leaves wp at 0, so quantity is the fallback.
                            switch (wp)
                            {
                                case 0:
                                    _to_field = change_value_on_this_field.quantity;
                                    break;
                                case 1:
                                    _to_field = change_value_on_this_field.unit_price;
                                    break;
                                case 2:
                                    _to_field = change_value_on_this_field.cost_price;
                                    break;
                                case 3:
                                    _to_field = change_value_on_this_field.list_price;
                                    break;
                                case 4:
                                    _to_field = change_value_on_this_field.avance;
                                    break;
                                case 5:
                                    _to_field = change_value_on_this_field.line_discount;
                                    break;
                                default:
                                    _to_field = change_value_on_this_field.quantity;
                                    break;
                            }

                            // If the entered value does not parse, _to_value stays 0 and the
                            // chosen field is set to zero. For avance a zero means the margin is
                            // recalculated from the prices instead of applied.
                            _to_value = 0.00m;
                            if (f.tb_to_this_value != null)
                                decimal.TryParse(f.tb_to_this_value.Value.ToString(), out _to_value);

                            // Answering No leaves every line as it was and skips the wait form,
                            // all saves and the grid rebind; only the dialog disposal below still
                            // runs.
                            if (MessageBoxLandaroUtil.Show("Information!", "Bemærk: Ændring kan ikke fortrydes!" + "\n\nEr du sikker?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                _runWaitForm = new CWaitFormSmall();
                                _runWaitForm.Show();
                                _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + ToolLib.MyAssemblyInfo.Copyright, 50);
                                _runWaitForm.settext1("Retter linjer... [ Arbejdsordre ]..", 50);


                                long _id = 0;
                                // cc starts at -1 so the first edited line makes it 0; with the cc
                                // % 100 test below this saves after the 1st, 101st, 201st such
                                // line and so on.
                                int cc = -1;
                                decimal momspct = 0.00m;
                                decimal varemoms = 0.00m;

                                int num;

                                // lines_ok records whether the edit loop finished without an
                                // exception, DoCommit decides commit or rollback of the tracked
                                // SQL transaction, and Upded_summerts_and_inventra decides the
                                // final message and whether stock sums are recalculated.
                                bool DoCommit = true;
                                bool Upded_summerts_and_inventra = true;
                                bool lines_ok = true;

                                try
                                {
                                    foreach (var wo in wos)
                                    {
                                        // Only lines with LinieType 0 or null are edited and
                                        // counted here. Lines of other types keep their values,
                                        // but the inventory loop further down still processes
                                        // them.
                                        if (Convert.ToInt32(wo.LinieType ?? 0) == 0)
                                        {
                                            cc++;

                                            // A null or unparsable Varetype becomes 0 before the
                                            // cast, and the resulting type is what gets compared
                                            // against op.
                                            int _varetype = 0;
                                            if (wo.Varetype != null)
                                            {
                                                int.TryParse(wo.Varetype.ToString(), out _varetype);
                                            }

                                            LagerVareTyper wot = LagerVareTyper.Vare;
                                            wot = (LagerVareTyper)_varetype;

                                            // The line's current VAT percent and amount seed the
                                            // ref arguments that calculate_line_total updates
                                            // below.
                                            momspct = wo.MomsPct;
                                            varemoms = wo.Moms;

                                            decimal avance = 0.00m;

                                            // VareMomsKode as an int, 0 when it does not parse,
                                            // passed to calculate_line_total as the VAT code.
                                            int.TryParse(Convert.ToString(wo.VareMomsKode), out num);

                                            // A line matches when the mode is item_and_service and
                                            // the line is Tjeneste or Vare, when the mode is
                                            // item_type and the line type equals op, or when the
                                            // mode is all_lines. Example: mode item_type with
                                            // selection 3 touches only Tjeneste lines. Unmatched
                                            // lines still count in cc.
                                            if ((_to_item_type == change_item_type.item_and_service && (wot == Landaro.Utilities.LagerVareTyper.Tjeneste || wot == Landaro.Utilities.LagerVareTyper.Vare)) ||
                                                _to_item_type == change_item_type.item_type && wot == op ||
                                                _to_item_type == change_item_type.all_lines)
                                            {

                                                switch (_to_field)
                                                {
                                                    case change_value_on_this_field.quantity:
                                                        wo.Antal = _to_value;
                                                        break;
                                                    case change_value_on_this_field.unit_price:
                                                        wo.PrisRV = _to_value;
                                                        // PrisRV takes the entered amount and Pris is
                                                        // derived by dividing by CustomerCurrencyRate / 100,
                                                        // rounded to 2 decimals away from zero. Example: 750
                                                        // at rate 750 gives 750 / 7.5 = 100.00.
                                                        wo.Pris = Decimal.Round(_to_value / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                        break;
                                                    case change_value_on_this_field.cost_price:
                                                        wo.VareKøbsPris = _to_value;
                                                        break;
                                                    case change_value_on_this_field.list_price:
                                                        wo.list_price = _to_value;
                                                        break;
                                                    // The entered margin is kept only in the local here;
                                                    // it is applied to the price and stored on the line
                                                    // further down.
                                                    case change_value_on_this_field.avance:
                                                        avance = _to_value;
                                                        break;
                                                    case change_value_on_this_field.line_discount:
                                                        wo.RabatPct = _to_value;
                                                        break;
                                                }

                                                // When no margin was entered, the margin is derived
                                                // from PrisRV against the base named by
                                                // sales_settings.cal_avance_from. Example with
                                                // cost_price: PrisRV 125 and cost 100 give ((1.25 -
                                                // 1) * 100) = 25. A base of zero or less gives 100,
                                                // and a setting matching neither string leaves 0.
                                                if (avance == 0m)
                                                {
                                                    if (sales_settings.cal_avance_from == "cost_price")
                                                    {
                                                        if (wo.VareKøbsPris > 0m)
                                                            avance = ((wo.PrisRV / wo.VareKøbsPris) - 1m) * 100m;
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                    else if (sales_settings.cal_avance_from == "list_price")
                                                    {
                                                        if (wo.list_price > 0m)
                                                            avance = ((wo.PrisRV / wo.list_price) - 1m) * 100m;
                                                        else
                                                            avance = 100.00m;
                                                    }
                                                }
                                                else
                                                {
                                                    // A nonzero entered margin sets a new price from the
                                                    // base through Calc_new_price_avance, which may also
                                                    // adjust avance by ref. When the base is not
                                                    // positive or the setting matches neither string,
                                                    // new_price stays 0 and both prices become 0.
                                                    if (avance != 0)
                                                    {
                                                        decimal new_price = 0.00m;
                                                        try
                                                        {
                                                            if (sales_settings.cal_avance_from == "cost_price" && wo.VareKøbsPris > 0)
                                                                new_price = order_calculate.Calc_new_price_avance(wo.VareKøbsPris, ref avance);
                                                            else
                                                                if (sales_settings.cal_avance_from == "list_price" && wo.list_price > 0)
                                                                new_price = order_calculate.Calc_new_price_avance(wo.list_price, ref avance);
                                                        }
                                                        catch (Exception ex)
                                                        {
                                                            // A failing price calculation is logged and the line
                                                            // continues with new_price still 0.
                                                            Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctionsFunc.cs CalcAvanceItem", ex, "");
                                                        }
                                                        wo.PrisRV = new_price;
                                                        wo.Pris = Decimal.Round(new_price / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                                    }
                                                }
                                                // Every matched line gets its margin stored rounded
                                                // to 5 decimals, whether it was entered or
                                                // recalculated.
                                                wo.avance = Math.Round(avance, 5, MidpointRounding.AwayFromZero);

                                                // The total is rebuilt from quantity, PrisRV,
                                                // discount and VAT code. The call returns the total
                                                // and updates the VAT percent and amount by ref.
                                                // These are written back, with Moms converted from
                                                // MomsRV the same way Pris is from PrisRV.
                                                wo.IaltRV = calculate_line_total(wo.Antal, wo.PrisRV, wo.RabatPct, num, ref momspct, ref varemoms);
                                                wo.MomsPct = momspct;
                                                wo.MomsRV = varemoms;
                                                wo.Moms = Math.Round(varemoms / (CustomerCurrencyRate / 100), 2, MidpointRounding.AwayFromZero);
                                            }

                                            var c1 = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Added).ToList();
                                            var c2 = WorkOrdersContext.ChangeTracker.Entries().Where(x => x.State != System.Data.Entity.EntityState.Unchanged && x.State == System.Data.Entity.EntityState.Modified).ToList();

                                            int cc3 = c1.Count();
                                            int cc4 = c2.Count();

                                            // Flushes the pending entity changes in batches of 100
                                            // edited lines while the loop is still running.
                                            if (cc % 100 == 0)
                                                SaveWorkOrderContext();

                                        }
                                        // The counter shows edited lines only while the total
                                        // counts every line, so it can end below the total.
                                        _runWaitForm.settext1("Tjekker og ændre - [ Linje " + (cc + 1).ToString() + "/" + wos.Count + "]..");
                                    }

                                    // Final save of the edit loop. Any exception in the loop,
                                    // including one in a save, skips the remaining lines and
                                    // clears lines_ok; batches already saved stay saved.
                                    SaveWorkOrderContext();
                                }
                                catch (Exception ex)
                                {
                                    lines_ok = false;
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "change_value_on_field_Click (#LOOP)", ex, "");
                                }


                                // Grid events stay off during the header totals and inventory
                                // writes and are turned back on only after the rebind, so grid
                                // handlers do not fire for these changes to the bound lines.
                                var grid_event_manager = grid_lines.EventManager;
                                if (grid_event_manager.AllEventsEnabled)
                                    grid_event_manager.AllEventsEnabled = false;

                                DoCommit = lines_ok;

                                Upded_summerts_and_inventra = lines_ok;

                                // This save runs whether or not the edit loop succeeded.
                                SaveWorkOrderContext();

                                // Header totals are recalculated only after a clean edit loop. The
                                // result sets the success flag for the message and stock sums, but
                                // does not affect DoCommit.
                                if (DoCommit)
                                    Upded_summerts_and_inventra = Calc_and_upd_header_total(wos);

                                List<InvenTransactions_Entity> inventransactions = new List<InvenTransactions_Entity>();

                                // Opens the tracked transaction that covers the inventory
                                // transaction writes; it ends in either CommitTransAction or
                                // RollBackTracking below, depending on DoCommit.
                                SqlTracking.StartTrackingOpen();

                                try
                                {
                                if (DoCommit)
                                {
                                    decimal _ordrerabat;
                                    decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.BundRabatPct), out _ordrerabat);

                                    int _ic = 0;
                                    int _InventoryLines = 0;


                                    foreach (var wo in wos)
                                    {
                                        // The postfix increment makes the counter start at 0. This
                                        // loop covers every line, not only the edited ones.
                                        _runWaitForm.settext1("Gemmer - [ Linje " + (_ic++).ToString() + "/" + wos.Count() + "]..");

                                        // Keeps an existing identification_id, or takes the next
                                        // number from the serie when it is missing or 0. It is
                                        // written back to the line so that the line and its
                                        // inventory transaction share the same id.
                                        _id = 0;
                                        if (wo.identification_id != null)
                                            long.TryParse(wo.identification_id.ToString(), out _id);

                                        if (_id == 0)
                                            _id = db_no_serie_func.Get_Next_identification_id(conn.da);
                                        wo.identification_id = _id;

                                        InvenTransactions_Entity inventransact = new InvenTransactions_Entity();
                                        string item_number = wo.VareNr;
                                        // Only lines whose VareNr resolves to a static product
                                        // produce an inventory transaction. Other lines just
                                        // receive an identification id.
                                        product_static_list prod = ProductTools.GetStaticProduct(item_number);
                                        if (prod != null)
                                        {
                                            _InventoryLines++;

                                            int vareType = 0;
                                            if (prod.VareType != null)
                                                int.TryParse((System.Convert.ToString(prod.VareType)), out vareType);

                                            int locationid = -1;
                                            if (prod.Lokation != null)
                                                int.TryParse((System.Convert.ToString(prod.Lokation)), out locationid);

                                            int properlocationid = Landaro.Parameters.inventory_settings.default_location;

                                            if (!(locationid > 0))
                                                locationid = properlocationid;

                                            if (!LicenseUtils.ModMultiStore)
                                                locationid = properlocationid;


                                            inventransact.Company = GlobalVar.ActiveId;
                                            inventransact.trans_date = System.DateTime.Today;
                                            inventransact.item_number = wo.VareNr;
                                            string status_txt = "";
                                            int wex = 0;
                                            // Header status to posting text: Standard gives Order,
                                            // Tav Order_on_hold, ReparationAfventeDele
                                            // Await_parts, Reparation Mending, TilRetur For_return
                                            // and Annuleret Cancel. Any other status leaves the
                                            // text empty, and the description of
                                            // this_order_processing is used instead. Both forms
                                            // end with " (B:" plus the annex number.
                                            int.TryParse(System.Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out wex);
                                            OpgaveStatusTypes wo_status = (OpgaveStatusTypes)wex;
                                            if (wo_status == Landaro.Utilities.OpgaveStatusTypes.Standard)
                                                status_txt = SystemEnums.GetDescription(Inven_trans_line_status.Order);
                                            else if (wo_status == Landaro.Utilities.OpgaveStatusTypes.Tav)
                                                status_txt = SystemEnums.GetDescription(Inven_trans_line_status.Order_on_hold);
                                            else if (wo_status == Landaro.Utilities.OpgaveStatusTypes.ReparationAfventeDele)
                                                status_txt = SystemEnums.GetDescription(Inven_trans_line_status.Await_parts);
                                            else if (wo_status == Landaro.Utilities.OpgaveStatusTypes.Reparation)
                                                status_txt = SystemEnums.GetDescription(Inven_trans_line_status.Mending);
                                            else if (wo_status == Landaro.Utilities.OpgaveStatusTypes.TilRetur)
                                                status_txt = SystemEnums.GetDescription(Inven_trans_line_status.For_return);
                                            else if (wo_status == Landaro.Utilities.OpgaveStatusTypes.Annuleret)
                                                status_txt = SystemEnums.GetDescription(Inven_trans_line_status.Cancel);


                                            if (status_txt == "")
                                                inventransact.posting_text = SystemEnums.GetDescription(this_order_processing) + " (B:" + wo.BilagsNr + ")";
                                            else
                                            {
                                                if (status_txt != "")
                                                    inventransact.posting_text = status_txt + " (B:" + wo.BilagsNr + ")";
                                            }


                                            // The transaction's location comes from the line's own
                                            // Lokation text, 0 when it does not parse.
                                            int locin = 0;
                                            int.TryParse(wo.Lokation, out locin);
                                            inventransact.location_id = locin;

                                            // Lines with LinieType above 0 are marked
                                            // Changed_from_tmp and all others Original.
                                            inventransact.line_type = (Convert.ToInt32(wo.LinieType ?? 0) > 0 ? (int)change_from_linetype.Changed_from_tmp : (int)change_from_linetype.Original);


                                            inventransact.line_status = Convert.ToInt32(CurrentWo_TmpHeader.OpgStatus);
                                            inventransact.annex_no = wo.BilagsNr;
                                            // An empty header currency falls back to the active
                                            // standard currency, and a header rate that is not
                                            // positive falls back to 100.
                                            inventransact.currency = wo.WoHeaderTmp.Valuta != "" ? wo.WoHeaderTmp.Valuta : GlobalVar.ActiveStdValuta;
                                            inventransact.exchange_rate = wo.WoHeaderTmp.Kurs > 0.00m ? wo.WoHeaderTmp.Kurs : (decimal?)100.000m;
                                            // Quantity and amounts are posted with the opposite
                                            // sign, so a line of 3 units posts -3 and its totals
                                            // and VAT are negative. Prices and discounts keep
                                            // their sign.
                                            inventransact.quantity = wo.Antal * (-1);
                                            inventransact.dimension = wo.Dim;
                                            inventransact.serial_number = "";
                                            inventransact.batch_number = "";
                                            inventransact.closed = false;
                                            inventransact.cost_price = wo.VareKøbsPris;
                                            inventransact.sales_price = wo.Pris;
                                            inventransact.sales_price_rv = wo.PrisRV;
                                            inventransact.amount_total = wo.Ialt * (-1);
                                            inventransact.amount_total_rv = wo.IaltRV * (-1);
                                            // The VAT code comes from the active standard code in
                                            // GlobalVar, not from the line's VareMomsKode.
                                            inventransact.vat_code = Convert.ToString(GlobalVar.ActiveStdMomsKode);
                                            inventransact.vat_amount = wo.Moms * (-1);
                                            inventransact.vat_amount_rv = wo.MomsRV * (-1);
                                            inventransact.line_discount = wo.RabatPct;
                                            inventransact.bottom_discount = wo.WoHeaderTmp.BundRabatPct;
                                            inventransact.account = wo.WoHeaderTmp.FakKundeNr;
                                            inventransact.account_name = wo.WoHeaderTmp.FakKundeNavn;
                                            inventransact.line_action = 0;
                                            inventransact.trans_akt = 0;
                                            inventransact.identification_id = _id;
                                            inventransact.c_date = DateTime.Now;
                                            inventransact.c_by = GlobalVar._CurrentUserId;
                                            inventransact.m_date = DateTime.Now;
                                            inventransact.m_by = GlobalVar._CurrentUserId;
                                            inventransact.tax_code = 0;

                                            // Added to the list before the database write. After a
                                            // commit, the list supplies the item numbers whose
                                            // stock sums are recalculated.
                                            inventransactions.Add(inventransact);

                                            // Looks up an existing transaction by identification
                                            // id. If one is found, its first row's id is copied
                                            // and the transaction is updated; otherwise a new one
                                            // is created. Running the change again on the same
                                            // lines therefore updates their transactions instead
                                            // of adding more.
                                            dt_inven_transact = new DataTable();
                                            dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(conn.da, _id);
                                            if (dt_inven_transact.Rows.Count != 0)
                                            {
                                                var id = dt_inven_transact.Rows[0]["id"];

                                                int _id_out = 0;

                                                int.TryParse(Convert.ToString(id), out _id_out);

                                                inventransact.id = _id_out;

                                                // A false result from either update or create stops
                                                // the loop and clears both flags, so the tracked
                                                // transaction is rolled back and no stock sums are
                                                // recalculated.
                                                if (!db_inven_transactions_func.update_inven_transaction(inventransact))
                                                {
                                                    DoCommit = false;
                                                    Upded_summerts_and_inventra = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (!db_inven_transactions_func.create_inven_transaction(inventransact))
                                                {
                                                    DoCommit = false;
                                                    Upded_summerts_and_inventra = false;
                                                    break;
                                                }
                                            }

                                        }
                                    }
                                }
                                }
                                catch (Exception ex)
                                {
                                    // Any exception while building or writing transactions also
                                    // leads to a rollback and the failure message.
                                    DoCommit = false;
                                    Upded_summerts_and_inventra = false;
                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "change_value_on_field_Click (#INVEN)", ex, "");
                                }

                                if (DoCommit)
                                {
                                    // UPDATE INVEN SUM

                                    SqlTracking.CommitTransAction();
                                    // Saves the identification ids assigned in the inventory loop,
                                    // which ran after the previous save. On the rollback path this
                                    // save does not run.
                                    SaveWorkOrderContext();

                                    if (Upded_summerts_and_inventra)
                                    {
                                        // Quantity is the only selectable field that changes the
                                        // posted quantity, so only that choice triggers a stock
                                        // recalculation.
                                        if (_to_field == change_value_on_this_field.quantity)
                                        {
                                            // Grouping by item number and taking the first of each
                                            // group yields one entry per distinct item. Example:
                                            // three lines of item A and one of item B give two
                                            // recalculations.
                                            var unique_items = inventransactions
                                                .GroupBy(item => item.item_number)
                                                .Select(item_number => item_number.FirstOrDefault())
                                                .ToList();

                                            int _iv = 0;
                                            foreach (var inv in unique_items)
                                            {
                                                _runWaitForm.settext1("Beregner beholdninger - [ Linje " + _iv++.ToString() + " / " + unique_items.Count() + " ]");
                                                try
                                                {
                                                    // A failure for one item is logged and the loop
                                                    // moves on. The SQL transaction is already committed
                                                    // at this point, so nothing is undone.
                                                    InventoryFunctions.update_invensum_from_inven_transactions_one_product(inv.item_number, conn.da, false, false);
                                                }
                                                catch (Exception ex)
                                                {
                                                    Landaro.Utilities.Log_files.Error_log_email("TryCatch", System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "change_value_on_field_Click (#INVENSUM)", ex, "");
                                                }
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // Reached when DoCommit is false, after a failed line change
                                    // or a failed transaction save, so the open transaction is
                                    // rolled back.
                                    SqlTracking.RollBackTracking();
                                }



                                if (!grid_event_manager.AllEventsEnabled)
                                    grid_event_manager.AllEventsEnabled = true;

                                // The grid is detached and the binding source is reset to a new
                                // list of the header's lines for the active company, so the grid
                                // shows the recalculated values.
                                grid_lines.DataSource = null;

                                bs_CurrentWo_Lines.DataSource = null;
                                bs_CurrentWo_Lines.DataSource = CurrentWo_TmpHeader.WoLineTmp.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();

                                grid_lines.SetDataBinding(bs_CurrentWo_Lines, "");

                                // Finds the remembered line by comparing the LinieNr text of each
                                // row with the number saved at the start.
                                var ro = grid_lines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());
                                if (ro != null)
                                {
                                    // When the remembered row exists but is filtered out, no row
                                    // is activated, because the fallback below runs only when no
                                    // row matches.
                                    if (!ro.IsFilteredOut)
                                    {
                                        ro.Activate();
                                        grid_lines.ActiveRow.Selected = true;
                                        ScrollRowToMiddle(grid_lines.ActiveRow);

                                        // The start cell follows the sales settings: LeveringsDato
                                        // when linedate_field_tab is set, otherwise LinieType when
                                        // linetype_field_tab is set, otherwise VareNr. Edit mode
                                        // is then entered.
                                        if (sales_settings.linedate_field_tab)
                                        {
                                            grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                            grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else if (sales_settings.linetype_field_tab)
                                        {
                                            grid_lines.ActiveRow.Cells["LinieType"].Activate();
                                            grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                                            grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                        else
                                        {
                                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                                            grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                                            grid_lines.PerformAction(UltraGridAction.EnterEditMode);
                                        }
                                    }
                                }
                                else
                                {
                                    // Fallback: activates the last row with the same cell choice,
                                    // but without entering edit mode.
                                    if (grid_lines.Rows.Count > 0)
                                    {
                                        grid_lines.Rows[grid_lines.Rows.Count - 1].Activate();
                                        if (sales_settings.linedate_field_tab)
                                        {
                                            grid_lines.ActiveRow.Cells["LeveringsDato"].Activate();
                                            grid_lines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                                        }
                                        else if (sales_settings.linetype_field_tab)
                                        {
                                            grid_lines.ActiveRow.Cells["LinieType"].Activate();
                                            grid_lines.ActiveRow.Cells["LinieType"].Selected = true;
                                        }
                                        else
                                        {
                                            grid_lines.ActiveRow.Cells["VareNr"].Activate();
                                            grid_lines.ActiveRow.Cells["VareNr"].Selected = true;
                                        }
                                    }
                                }


                                // The final message reflects Upded_summerts_and_inventra, so a
                                // failed header total or inventory step shows the error text even
                                // when the line edits themselves were saved.
                                _runWaitForm.settext1(Upded_summerts_and_inventra ? "Opdater.. [Succesfuldt ]..  [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);

                                _runWaitForm.CloseWaitForm(200);
                                _runWaitForm.Dispose();
                            }

                        }

                    }
                    // The dialog is disposed after any result once lines existed, whether or not
                    // the change was confirmed.
                    f.Dispose();
                }
            }
        }

        /// <summary>
        /// Builds multi-line diagnostic text from the header's Id and BilagsNr as ints (0 when
        /// missing or not numeric), a flag for a null header, and the caller's exstra_msg, each on
        /// its own line. Exceptions while reading the header are swallowed, so text is always
        /// returned.
        /// </summary>
        private string get_error_detail(string exstra_msg = "")
        {
            int wo_id = 0;
            int wo_no = 0;
            bool dc_is_null = false;

            try
            {
                if (CurrentWo_TmpHeader != null)
                {
                    dc_is_null = false;
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.Id), out wo_id);
                    int.TryParse(Convert.ToString(CurrentWo_TmpHeader.BilagsNr), out wo_no);
                }
                else
                    dc_is_null = true;
            }
            catch { }

            string extra_msg = Environment.NewLine + "wo_id: " + wo_id + Environment.NewLine + "wo_no: " + wo_no + Environment.NewLine + "DC_is_null: " + dc_is_null.ToString() + Environment.NewLine + exstra_msg + Environment.NewLine;
            return extra_msg;

        }

        /// <summary>
        /// Compares only the date parts of the picker value and the header's OpgPlanStartDate; a
        /// value that fails to parse becomes DateTime.MinValue. SetStartEndDates("startdate") runs
        /// only when they differ, so setting the picker to the stored date does nothing.
        /// </summary>
        private void Cb_planned_start_date_ValueChanged(object sender, EventArgs e)
        {
            DateTime _cal_value;
            DateTime.TryParse(Convert.ToString(Cb_planned_start_date.Value), out _cal_value);
            DateTime _wo_value;
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanStartDate), out _wo_value);
            if (_cal_value.Date != _wo_value.Date)
                SetStartEndDates("startdate");
        }
        /// <summary>
        /// Same rule for the planned end: only a date part differing from OpgPlanSlutDate calls
        /// SetStartEndDates("enddate").
        /// </summary>
        private void Cb_planned_end_date_ValueChanged(object sender, EventArgs e)
        {
            DateTime _cal_value;
            DateTime.TryParse(Convert.ToString(Cb_planned_end_date.Value), out _cal_value);
            DateTime _wo_value;
            DateTime.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgPlanSlutDate), out _wo_value);
            if (_cal_value.Date != _wo_value.Date)
                SetStartEndDates("enddate");
        }
        /// <summary>
        /// Both time handlers are empty, so changing a planned time triggers nothing here.
        /// </summary>
        private void Cb_planned_start_time_ValueChanged(object sender, EventArgs e)
        {
        }
        private void Cb_planned_end_time_ValueChanged(object sender, EventArgs e)
        {
        }


    }
}
