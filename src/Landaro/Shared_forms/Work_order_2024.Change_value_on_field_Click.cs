/*
 * Applies one value chosen in a dialog to a single field on the work order's temporary lines, then
 * rewrites the lines' inventory transactions and refreshes the lines grid.
 * Change_value_on_field_Click copies CurrentWo_TmpLines into a list and lets the user pick an item
 * type, a field and a value. After a yes/no confirmation it updates each matching line whose
 * LinieType is not 0, recalculating avance, price, VAT and line totals, and saves the entity
 * context every 100 counted lines and at the end. Only if that pass raised no exception are the
 * header totals recalculated and, inside SqlTracking, a transaction for each line with a known
 * product updated or created by identification_id. On success the tracking is committed, the
 * context saved and, for a quantity change, stock sums recalculated per item number; otherwise it
 * is rolled back. Finally the grid is rebound and the previously active line, or else the last
 * line, is activated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Documents.Excel;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using static Landaro.Utilities.inven_transaction;
using Landaro.DAL;
using Landaro.Functions;
using System.Data.Entity;
using Landaro.Parameters;
using Landaro.Functions.prompt;
using System.Data.Entity.Migrations;
using EntityState = System.Data.Entity.EntityState;
namespace Landaro.Shared_forms
{
  public partial class Work_order_2024 : Form
  {
    /// <summary>
    /// Runs only when SalesOrderflow or Sale is licensed and the work order has at least one
    /// temporary line; choosing Cancel in the dialog or No in the confirmation leaves the lines
    /// untouched. CurrentWo_TmpLines, CurrentWo_TmpHeader and WorkOrdersContext must already be
    /// loaded, as all three are used directly.
    /// </summary>
    private void Change_value_on_field_Click(System.Object sender, System.EventArgs e)
    {
      // LinieNr of the row that was active before the change, used after rebinding to select the
      // same line again; it stays 0 when no row is active or the cell does not parse.
      int _activate_this_row = 0;

      if (LicenseUtils.SalesOrderflow || LicenseUtils.Sale)
      {
        if (GridLines.ActiveRow != null && GridLines.ActiveRow.Cells["LinieNr"].Value != null)
        {
          int.TryParse(GridLines.ActiveRow.Cells["LinieNr"].Value.ToString(), out _activate_this_row);
        }
        decimal to_this_value = 0.0m;
        change_item_type this_item_type = change_item_type.alle_typer;
        change_value_on_this_field on_this_field = change_value_on_this_field.Antal;
        // The same list of line objects is used for the edit pass, the header totals and the
        // transaction pass, so all three see the edited values even though the grid is rebound
        // later.
        List<OPGLIN_TMP> current_wo_lines_list = CurrentWo_TmpLines.ToList();
        if (current_wo_lines_list.Count > 0)
        {
          // The dialog supplies the three inputs through its controls cb_item_type,
          // cb_make_changes_on_this_field and tb_to_this_value.
          change_to_value_on_lines change_to_value_on_ = new change_to_value_on_lines(1);
          if (change_to_value_on_.ShowDialog() == DialogResult.OK)
          {
            // The connection's da is used for the number series, the lookup of existing
            // transactions and the stock sum recalculation, so it stays open until the grid has
            // been refreshed.
            using (db_conn _conn = new db_conn(this.Name))
            {
              this_item_type = change_item_type.alle_typer;
              int this_int = 0;
              int.TryParse(change_to_value_on_.cb_item_type.Value.ToString(), out this_int);
              // The raw combo index is also cast to change_item_type; only the comparison with
              // alle_typer uses this cast, while the actual type filter uses _item_type from the
              // switch below.
              this_item_type = (change_item_type)this_int;
              LagerVareTyper _item_type = LagerVareTyper.Vare;
              _item_type = LagerVareTyper.Vare;

              // Maps the combo index to the stock type a line must have to be changed; index 0 and
              // any unknown index map to Vare, and whether the filter applies at all is decided by
              // comparing this_item_type with alle_typer.
              switch (this_int)
              {
                case 0://ALLE TYPER
                  _item_type = LagerVareTyper.Vare;
                  break;
                case 1://VARER
                  _item_type = LagerVareTyper.Vare;
                  break;
                case 2://TJENESTER
                  _item_type = LagerVareTyper.Tjenesteydelse;
                  break;
                case 3://personale
                  _item_type = LagerVareTyper.Medarbejder;
                  break;
                case 4://machines
                  _item_type = LagerVareTyper.ProduktionMaskine;
                  break;
                default:
                  _item_type = LagerVareTyper.Vare;
                  break;
              }

              on_this_field = change_value_on_this_field.Antal;
              int this_int1 = 0;
              if (change_to_value_on_.cb_make_changes_on_this_field.Value != null)
              {
                int.TryParse(change_to_value_on_.cb_make_changes_on_this_field.Value.ToString(), out this_int1);
              }
              // Selects the one field the value is written to; a missing or unparseable selection
              // leaves this_int1 at 0 and so changes Antal.
              switch (this_int1)
              {
                case 0://Antal
                  on_this_field = change_value_on_this_field.Antal;
                  break;
                case 1://Pris på RV
                  on_this_field = change_value_on_this_field.Pris_på_RV;
                  break;
                case 2://Kostpris
                  on_this_field = change_value_on_this_field.kostpris;
                  break;
                case 3://Listepris
                  on_this_field = change_value_on_this_field.listepris;
                  break;
                case 4://Avance
                  on_this_field = change_value_on_this_field.avance;
                  break;
                case 5://Rabat%
                  on_this_field = change_value_on_this_field.Rabat;
                  break;
                default:
                  on_this_field = change_value_on_this_field.Antal;
                  break;
              }
              // An unparseable value leaves to_this_value at 0, which is then written as it is:
              // for Antal it sets quantities to 0, and for avance it means the avance is
              // recalculated from the current prices.
              to_this_value = 0.0m;
              if (change_to_value_on_.tb_to_this_value != null)
              {
                decimal.TryParse(change_to_value_on_.tb_to_this_value.Value.ToString(), out to_this_value);
              }
              // The changes are only made after the user answers Yes to this confirmation; there
              // is no undo afterwards.
              if (LandaroMessageBox.Show("Bemærk: Ændring kan ikke fortrydes!" + "\n\nEr du sikker?",
                                        "Information!",
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes)

              {
                // The wait form is shown for both passes and is only closed at the very end of
                // this block.
                _runWaitForm = new Utilities.Loader.WaitFormSmall();
                _runWaitForm.Show();
                _runWaitForm.SetLoaderText("Retter linjer... [ Arbejdsordre ].." , 50);

                // newItemNo, the VAT variables and new_moms_kode are reused across iterations;
                // each line reloads MomsPct, Moms and VareMomsKode into them before they are
                // passed by ref.
                long newItemNo = 0;
                // i counts only lines whose LinieType is not 0 and starts at -1, so the first such
                // line gets index 0; it drives both the periodic save and the progress text.
                int i = -1;
                decimal new_line_moms_pct = 0.00m;
                decimal new_line_moms = 0.00m;
                int new_moms_kode = 0;
                bool lines_ok = true;
                try
                {
                  foreach (OPGLIN_TMP item in current_wo_lines_list)
                  {
                    // Lines with LinieType 0 are not edited, but they stay in the list and still
                    // get an inventory transaction in the second pass if their product is found.
                    if (item.LinieType != 0)
                    {
                      i++;
                      int var_type_nr = 0;
                      if (item.Varetype != null) int.TryParse(item.Varetype.ToString(), out var_type_nr);
                      LagerVareTyper this_var_type = LagerVareTyper.Vare;
                      // Varetype is cast straight to LagerVareTyper; a null or unparseable
                      // Varetype gives the value 0.
                      this_var_type = (LagerVareTyper)var_type_nr;
                      new_line_moms_pct = item.MomsPct;
                      new_line_moms = item.Moms;

                      decimal list_avence = 0.00m;

                      int.TryParse(Convert.ToString(item.VareMomsKode), out new_moms_kode);
                      // A line is changed when all types were chosen, or when its cast stock type
                      // equals the mapped _item_type.
                      if ((this_item_type != change_item_type.alle_typer
                             && this_var_type == _item_type) || this_item_type == change_item_type.alle_typer)
                      {
                        switch (on_this_field)
                        {
                          case change_value_on_this_field.Antal:
                            item.Antal = to_this_value;
                            break;
                          case change_value_on_this_field.Pris_på_RV:
                            item.PrisRV = to_this_value;
                            // Pris is PrisRV divided by CustomerCurrencyRate per 100 and rounded
                            // to 2 decimals away from zero; for example a rate of 745 and a PrisRV
                            // of 74.50 give 74.50 / 7.45 = 10.00.
                            item.Pris = Math.Round(to_this_value / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                            break;

                          case change_value_on_this_field.kostpris:
                            item.VareKøbsPris = to_this_value;
                            break;

                          case change_value_on_this_field.listepris:
                            item.list_price = to_this_value;
                            break;

                          // Avance is not written to the line here; it is kept in list_avence so
                          // that the branch below derives a new PrisRV from it.
                          case change_value_on_this_field.avance:
                            list_avence = to_this_value;
                            break;

                          case change_value_on_this_field.Rabat:
                            item.RabatPct = to_this_value;
                            break;
                        }
                        // list_avence is 0 unless avance was chosen with a non-zero value, so
                        // every other field change, and avance set to 0, recalculates avance from
                        // the line's current prices.
                        if (list_avence == 0.00M)
                        {
                          if (Parameters.sales_settings.cal_avance_from == "cost_price")
                          {
                            if (item.VareKøbsPris > 0)
                            {
                              // Example: a PrisRV of 150 and a VareKøbsPris of 100 give (150 / 100
                              // - 1) * 100 = 50. A base price of 0 or less gives 100, and a
                              // cal_avance_from other than the two values tested leaves
                              // list_avence at 0.
                              list_avence = (item.PrisRV / item.VareKøbsPris - 1) * 100.00M;
                            }
                            else
                            {
                              list_avence = 100.00M;
                            }
                          }
                          else if (Parameters.sales_settings.cal_avance_from == "list_price")
                          {
                            if (item.list_price > 0)
                            {
                              list_avence = (item.PrisRV / item.list_price - 1) * 100.00M;
                            }
                            else
                            {
                              list_avence = 100.00M;
                            }
                          }
                        }
                        else
                        {
                          // Here avance was given by the user: a new sale price is computed from
                          // the cost price or the list price, whichever cal_avance_from names, and
                          // only when that base is above 0. Calc_new_price_avance takes
                          // list_avence by ref, so the avance later stored on the line is the
                          // value as it stands after that call.
                          if (list_avence != 0.00M)
                          {
                            decimal this_salgsPris = 0.00M;
                            bool price_calculated = false;
                            try
                            {
                              if (Parameters.sales_settings.cal_avance_from == "cost_price" && item.VareKøbsPris > 0)
                              {
                                this_salgsPris = order_calculate.Calc_new_price_avance(item.VareKøbsPris, ref list_avence);
                                price_calculated = true;
                              }
                              else if (Parameters.sales_settings.cal_avance_from == "list_price" && item.list_price > 0)
                              {
                                this_salgsPris = order_calculate.Calc_new_price_avance(item.list_price, ref list_avence);
                                price_calculated = true;
                              }
                            }
                            catch (Exception ex)
                            {
                              // If the price calculation throws, the error is logged and the line
                              // goes on through the remaining steps with its old price and the
                              // given avance.
                              Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "GlobalFunctionsFunc.cs CalcAvanceItem", ex, "");
                            }
                            // The line price is only rewritten when a new sale price was
                            // calculated; otherwise the current price is kept.
                            if (price_calculated)
                            {
                              item.PrisRV = this_salgsPris;
                              item.Pris = Math.Round(this_salgsPris / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                            }
                          }
                        }

                        // Avance is stored rounded to 5 decimals, and IaltRV is recalculated from
                        // Antal, PrisRV, RabatPct and the line's VAT code, with
                        // Calculate_line_total handing back the VAT percent and VAT amount through
                        // the ref arguments.
                        item.avance = Math.Round(list_avence, 5, MidpointRounding.AwayFromZero);
                        item.IaltRV = Calculate_line_total(item.Antal, item.PrisRV, item.RabatPct,
                                                           new_moms_kode, ref new_line_moms_pct,
                                                           ref new_line_moms);
                        item.MomsPct = new_line_moms_pct;
                        item.MomsRV = new_line_moms;
                        
                      // Moms is converted with the same rate and rounding as Pris, while MomsRV
                      // keeps the unconverted amount.
                      item.Moms = Math.Round(new_line_moms / (this.CustomerCurrencyRate / 100.00M), 2, MidpointRounding.AwayFromZero);
                      }
                      var changedEntitiesBy = this.WorkOrdersContext.ChangeTracker.Entries()
                  .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Added).ToList();
                      var changedEntitiesByCon = this.WorkOrdersContext.ChangeTracker.Entries()
                   .Where(x => x.State != EntityState.Unchanged && x.State == EntityState.Modified).ToList();

                      int changedCount = changedEntitiesBy.Count();
                      int changedCountCon = changedEntitiesByCon.Count();

                      // Because i is incremented before this test, the context is saved after the
                      // 1st, 101st, 201st counted line and so on; the test sits outside the type
                      // filter, so counted lines that were not changed also take part in the
                      // count.
                      if (i % 100 == 0)
                      {
                        SaveWorkOrderContext();
                      }
                    }
                    // The progress shows i + 1, which counts only lines with a LinieType other
                    // than 0, against the size of the whole list.
                    _runWaitForm.SetLoaderText("Tjekker og ændre - [ Linje " + (i + 1) + "/" + current_wo_lines_list.Count + "].." );
                  }

                  // Final save of the remaining changed lines. An exception from the loop or from
                  // any save jumps to the catch, which sets lines_ok to false, so neither header
                  // totals nor inventory transactions are written.
                  SaveWorkOrderContext();
                }
                catch (Exception ex)
                {
                  lines_ok = false;
                  Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "change_value_on_field_Click (#LOOP)", ex, "");
                  LandaroMessageBox.Show(ex.Message, "Fejl", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Grid events are switched off while the header totals are recalculated and the
                // transactions are written, and switched back on just before the grid is rebound.
                GridEventManager event_manager = this.GridLines.EventManager;
                if (event_manager.AllEventsEnabled)
                {
                  event_manager.AllEventsEnabled = false;
                }
                 // This flag is false after a failed line change above or a failed create or update
                 // of a stock transaction below.
                 bool transAction_succesfull = lines_ok;
                 SaveWorkOrderContext();
                if (transAction_succesfull)
                {
                  // The header totals are recalculated from the same list of edited lines, and
                  // only when the edit pass succeeded.
                  Calc_and_upd_header_total(CurrentWo_TmpHeader, current_wo_lines_list, true, true);
                }

                // Each transaction built below is collected here so that the stock sums can be
                // recalculated per item afterwards.
                List<InvenTransactions_Entity> _transactions_list = new List<InvenTransactions_Entity>();
                // The transaction updates and creates below belong to this tracking, which is
                // committed or rolled back as one unit depending on transAction_succesfull.
                SqlTracking.StartTrackingOpen();
                if (transAction_succesfull)
                {
                    decimal bottom_line_rabat = 0;
                    if (CurrentWo_TmpHeader.BundRabatPct != null)
                      decimal.TryParse(CurrentWo_TmpHeader.BundRabatPct.ToString(), out bottom_line_rabat);

                    int ii = 0;
                    int ii2 = 0;
                    // Every line in the list is visited, not only the changed ones, so each line
                    // with a known product has its transaction rewritten with its current values.
                    foreach (OPGLIN_TMP item in current_wo_lines_list)
                      {
                        // ii++ is a post-increment, so this progress text starts at 0.
                        _runWaitForm.SetLoaderText("Gemmer - [ Linje " + ii++ + "/" + current_wo_lines_list.Count() + "]..");
                        newItemNo = 0;
                        if (item.identification_id != null)
                        {
                          long.TryParse(item.identification_id.ToString(), out newItemNo);
                        }
                        // A line without an identification_id gets a new number from the number
                        // series. That number is put on the transaction and written back to the
                        // line, which is saved after the commit.
                        if (newItemNo == 0)
                        {
                          newItemNo = db_no_serie_func.Get_Next_identification_id(_conn.da);
                          item.identification_id = newItemNo;
                        }
                        InvenTransactions_Entity _transaction = new InvenTransactions_Entity();

                        // A line whose VareNr has no static product is skipped and gets no
                        // transaction.
                        Landaro.Utilities.ProductEnities.product_static_list _product = ProductTools.GetStaticProduct(item.VareNr);
                        if (_product != null)
                        {
                       ii2++;
                          int _varetype = 0;
                          if (_product.VareType != null)
                            int.TryParse(Convert.ToString(_product.VareType), out _varetype);


                          // The location is the line's own Lokation if it parses as an integer,
                          // else the product's Lokation if above 0, else the default location.
                          // Without the Warehouses license the product's location is replaced by
                          // the default, but a numeric Lokation on the line still wins.
                          int varetype_default_location = -1;
                          if (_product.Lokation != null)
                            int.TryParse(Convert.ToString(_product.Lokation), out varetype_default_location);

                          //standard lokationen
                          int standard_lokation = Parameters.inventory_settings.default_location;

                          //hvis varetypens lokation =0 så brug stadard
                          if (varetype_default_location <= 0)
                          {
                            varetype_default_location = standard_lokation;
                          }
                          if (!LicenseUtils.Warehouses)
                          {
                            varetype_default_location = standard_lokation;
                          }

                          _transaction.Company = GlobalVar.ActiveId;
                          _transaction.trans_date = DateTime.Today;
                          _transaction.item_number = item.VareNr;
                          string _posting_text = "";

                          int line_status_no = 0;
                          // The posting text comes from the header's OpgStatus mapped to a
                          // transaction line status description; any other status falls back to
                          // the description of this_order_processing, and BilagsNr is appended in
                          // parentheses in both cases.
                          int.TryParse(Convert.ToString(CurrentWo_TmpHeader.OpgStatus), out line_status_no);
                          OpgaveStatusTypes _line_status_type = (OpgaveStatusTypes)line_status_no;

                          if (_line_status_type == OpgaveStatusTypes.StatusTilbud)
                          {
                            _posting_text = Inven_trans_line_status.Tilbud.GetDescription();
                          }
                          else if (_line_status_type == OpgaveStatusTypes.StatusReservation)
                          {
                            _posting_text = Inven_trans_line_status.Reservation.GetDescription();
                          }
                          else if (_line_status_type == OpgaveStatusTypes.StatusOrdre)
                          {
                            _posting_text = Inven_trans_line_status.Ordre.GetDescription();
                          }
                          else if (_line_status_type == OpgaveStatusTypes.StatusBetalt)
                          {
                            _posting_text = Inven_trans_line_status.Faktura.GetDescription();
                          }
                          else if (_line_status_type == OpgaveStatusTypes.StatusKreditnota)
                          {
                            _posting_text = Inven_trans_line_status.Kreditnota.GetDescription();
                          }
                          else if (_line_status_type == OpgaveStatusTypes.StatusErstatning)
                          {
                            _posting_text = Inven_trans_line_status.Erstatning.GetDescription();
                          }

                          if (_posting_text == "")
                          {
                            _transaction.posting_text = this_order_processing.GetDescription() + " (B:" + item.BilagsNr + ")";
                          }
                          else if (_posting_text != "")
                          {
                            _transaction.posting_text = _posting_text + " (B:" + item.BilagsNr + ")";
                          }
                          int Location = 0;
                          if (!int.TryParse(item.Lokation, out Location))
                            Location = varetype_default_location;

                          _transaction.location_id = Location;
                          // line_type is 0 for a line with a positive LinieType and 1 otherwise.
                          _transaction.line_type = (item.LinieType > 0 ? 0 : 1);


                          _transaction.line_status = line_status_no;
                          _transaction.annex_no = item.BilagsNr;
                          // An empty header Valuta falls back to the active standard currency, and
                          // a Kurs of 0 or less falls back to 100.
                          _transaction.currency = (CurrentWo_TmpHeader.Valuta != "" ? CurrentWo_TmpHeader.Valuta : GlobalVar.ActiveStdValuta);
                          _transaction.exchange_rate = ((CurrentWo_TmpHeader.Kurs > 0) ? CurrentWo_TmpHeader.Kurs : 100.00M);
                          // The quantity and the amounts are stored with the opposite sign of the
                          // line, so a line with Antal 3 gives a transaction quantity of -3.
                          _transaction.quantity = item.Antal * -1;

                          _transaction.dimension = item.Dim;
                          _transaction.serial_number = "";
                          _transaction.batch_number = "";
                          _transaction.closed = false;

                          _transaction.cost_price = item.VareKøbsPris;
                          _transaction.sales_price = item.Pris;
                          _transaction.sales_price_rv = item.PrisRV;

                          _transaction.amount_total = item.Ialt * -1;
                          _transaction.amount_total_rv = item.IaltRV * -1;


                          // vat_code is always the default sales VAT code from the settings, not
                          // the line's VareMomsKode.
                          _transaction.vat_code = Parameters.finance_settings.default_sales_vat.ToString();
                          _transaction.vat_amount = item.Moms * -1;  // value ex transaction
                          _transaction.vat_amount_rv = item.MomsRV * -1;

                          _transaction.line_discount = item.RabatPct;
                          _transaction.bottom_discount = CurrentWo_TmpHeader.BundRabatPct;

                          _transaction.account = CurrentWo_TmpHeader.FakKundeNr;
                          _transaction.account_name = CurrentWo_TmpHeader.FakKundeNavn;

                          _transaction.line_action = 0;
                          _transaction.trans_akt = 0;
                          // identification_id ties the transaction to the line and is the key used
                          // just below to find an existing transaction.
                          _transaction.identification_id = newItemNo;
                          _transaction.c_date = DateTime.Now;
                          _transaction.c_by = GlobalVar._CurrentUserId;
                          _transaction.m_date = DateTime.Now;
                          _transaction.m_by = GlobalVar._CurrentUserId;
                          _transaction.tax_code = 0;
                          _transactions_list.Add(_transaction);

                          dt_inven_transact = new DataTable();
                          // With a match only the first row's id is used and the transaction is
                          // updated under that id; without a match a new transaction is created.
                          dt_inven_transact = db_inven_transactions_func.get_inven_transactions_by_identification_id(_conn.da, newItemNo);

                          if (dt_inven_transact.Rows.Count > 0)
                          {
                            int _id = 0;
                            int.TryParse(Convert.ToString(dt_inven_transact.Rows[0]["id"]), out _id);

                            _transaction.id = _id;

                            if (db_inven_transactions_func.update_inven_transaction(_transaction) == false)
                            {
                              // A failed update or create stops the loop at once; the remaining
                              // lines get no transaction and the tracked writes are rolled back
                              // below.
                              transAction_succesfull = false;
                              break;
                            }
                            continue;
                          }
                          else
                          {
                            if (db_inven_transactions_func.create_inven_transaction(_transaction) == false)
                            {
                              transAction_succesfull = false;
                              break;
                            }
                          }
                        }
                      }
                }
                // On success the tracking is committed and the context is saved again, which also
                // stores any identification_id assigned to a line in the loop.
                if (transAction_succesfull)
                {
                  SqlTracking.CommitTransAction();
                  SaveWorkOrderContext();
                  if (on_this_field == change_value_on_this_field.Antal)
                  {
                    // GroupBy keeps one transaction per item number, so each product's stock sum
                    // is recalculated once; for example three lines of one item and one line of
                    // another give two recalculations. This runs only when Antal was the changed
                    // field.
                    List<InvenTransactions_Entity> _results = _transactions_list.GroupBy(item => item.item_number)
                   .Select(item_number => item_number.FirstOrDefault()).ToList<InvenTransactions_Entity>();
                    int counter = 0;
                    foreach (var item in _results)
                    {
                        _runWaitForm.SetLoaderText("Beregner beholdninger - [ Linje " + counter++ + " / "+ _results.Count() + " ]");

                        InventoryFunctions.update_invensum_from_inven_transactions_one_product(item.item_number, _conn.da);
                    }
                  }
                }
                else
                {
                  // The tracked transaction writes are rolled back; the identification_id values
                  // already put on the line objects in memory are not reset here.
                  SqlTracking.RollBackTracking();
                }
                if (!(event_manager.AllEventsEnabled))
                {

                  event_manager.AllEventsEnabled = true;
                }
                // The grid and the binding source are cleared and then bound again to the lines of
                // the active company, so the grid shows the recalculated values.
                GridLines.DataSource = null;
                bs_CurrentWo_Lines.DataSource = null;
                bs_CurrentWo_Lines.DataSource = CurrentWo_TmpLines.Where(wol => wol.Company == GlobalVar.ActiveId).ToList();

                GridLines.SetDataBinding(bs_CurrentWo_Lines, "");

                //find linjenr og aktiver den
                UltraGridRow _rowx = this.GridLines.Rows.FirstOrDefault(r => r.Cells["LinieNr"].Value.ToString() == _activate_this_row.ToString());

                // The line that was active before is looked up again by LinieNr; if it is filtered
                // out nothing is activated, and if it is not found the last row is activated
                // instead, without entering edit mode.
                if (_rowx != null)
                {
                  if (!_rowx.IsFilteredOut)
                  {

                    _rowx.Activate();
                    GridLines.ActiveRow.Selected = true;
                    ScrollRowToMiddle(GridLines.ActiveRow);
                    // The cell that gets focus follows the settings: LeveringsDato when
                    // linedate_field_tab is on, else LinieType when linetype_field_tab is on, else
                    // VareNr.
                    if (Parameters.sales_settings.linedate_field_tab == true)
                    {
                      this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                      this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                      GridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else if (Parameters.sales_settings.linetype_field_tab == true)
                    {
                      this.GridLines.ActiveRow.Cells["LinieType"].Activate();
                      this.GridLines.ActiveRow.Cells["LinieType"].Selected = true;
                      GridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                    else
                    {
                      this.GridLines.ActiveRow.Cells["VareNr"].Activate();
                      this.GridLines.ActiveRow.Cells["VareNr"].Selected = true;
                      GridLines.PerformAction(UltraGridAction.EnterEditMode);
                    }
                  }

                }
                else //aktiver sidste linje
                 if (this.GridLines.Rows.Count > 0)
                {

                  this.GridLines.Rows[(this.GridLines.Rows.Count - 1)].Activate();
                  if (Parameters.sales_settings.linedate_field_tab == true)
                  {
                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Activate();
                    this.GridLines.ActiveRow.Cells["LeveringsDato"].Selected = true;
                  }
                  else if (Parameters.sales_settings.linetype_field_tab == true)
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
                    // The wait form reports success or failure, then is closed and disposed; it
                    // exists only after the confirmation, which is why this stays inside the same
                    // block.
                    _runWaitForm.SetLoaderText(transAction_succesfull ? "Opdater.. [Succesfuldt ]..  [ 'ok' ]" : "Opdater.. [ 'Fejl' ]", 200);
                    _runWaitForm.CloseWaitForm(200);
                    _runWaitForm.Dispose();

              }
            }
          }

          // The dialog is disposed here whether OK or Cancel was chosen.
          change_to_value_on_.Dispose();
        }
      }
    }
  }
}
