/*
 * Handles four toolbar actions of the work order form, all working on CurrentWo_TmpHeader; three
 * of them call SaveWorkOrderContext before handing off. Archiving checks the status and any open
 * lines that carry batch or serial numbers, then asks for confirmation. It marks the header
 * closed, moves the order to the archive and deletes the open-order inventory transactions of the
 * temporary lines. It then books each stock line of the archived order as a sale with a journal
 * entry, deletes the temporary order and resets tabs and toolbar. The documents, sales overview
 * and pick list actions open a dialog or print, reloading the list view where data may have
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_jour_entries;
using Infragistics.Win.UltraWinGrid;
using ToolLib;

namespace Landaro.Shared_forms {
    public partial class work_order_2021 : Form {

        /// <summary>
        /// Archives the active work order only when the status combo reads Færdig and _isAllLinesOk
        /// is set; otherwise a desktop alert explains the status requirement. Nothing at all
        /// happens when the list grid has no rows or no active row.
        /// </summary>
        private void ToolClick_to_archive() {
            // check focus er på en ok række !!!!
            if (grid_list.Rows.Count > 0 && grid_list.ActiveRow != null) {
                bool _doSaveWO = false;
                bool _doRefreshTotals = false;          // skal totaler i datarea opdateres???

                // Current tab - index !!!
                int _current_bilag_ab_type = 0;
                int _current_bilag_ab_no;
                // An empty or non-numeric voucher number box makes Convert.ToInt32 throw, so the
                // catch falls back to number 0 while still taking the selected type index.
                try {
                    _current_bilag_ab_type = cbBilagsType.SelectedIndex;
                    _current_bilag_ab_no = Convert.ToInt32(tbBilagsNr.Text);
                } catch {
                    _current_bilag_ab_type = cbBilagsType.SelectedIndex;
                    _current_bilag_ab_no = 0;
                }

                tcThisBilag.Focus();

                OpgaveStatusTypes _wo_status = 0;
                _wo_status = (OpgaveStatusTypes)Cb_wo_status.Value;

                // Both conditions must hold together; a Færdig order with _isAllLinesOk false goes
                // to the same alert as an order in any other status.
                if (_wo_status == OpgaveStatusTypes.Færdig && _isAllLinesOk) {
                    // 03-09-2024 - add serial numbers and batch stop !!!
                    bool _all_lines_batch_serial_created = true;
                    // With the batch/serial module licensed, the loop looks for the first
                    // temporary line not yet sent to invoice that carries a serial or a batch
                    // number, sets the flag and stops there. Example: line A (sent to invoice,
                    // serial set) is skipped, line B (open, batch set) sets the flag.
                    if (Landaro.Utilities.LicenseUtils.ModBatchSerie == true) {
                        bool _there_is_no_batch_reg_on_lines = false;
                        Landaro.Utilities.EF.OPGLIN_TMP _OPGLIN_TMP_line = new Landaro.Utilities.EF.OPGLIN_TMP();
                        foreach (Landaro.Utilities.EF.OPGLIN_TMP _OPGLIN_TMP_line_loop in CurrentWo_TmpHeader.WoLineTmp) {
                            if (_OPGLIN_TMP_line_loop.is_sendt_to_invoice == false &&
                                (!string.IsNullOrEmpty(_OPGLIN_TMP_line_loop.serial_number) || !string.IsNullOrEmpty(_OPGLIN_TMP_line_loop.batch_number))) {
                                _there_is_no_batch_reg_on_lines = true;
                                _OPGLIN_TMP_line = _OPGLIN_TMP_line_loop;
                                break;
                            }
                        }

                        // OK
                        // ingen på linjer registreret
                        if (!_there_is_no_batch_reg_on_lines) {
                            // No open line carries batch or serial data, so archiving may go on.
                            _all_lines_batch_serial_created = true;
                        } else if (_there_is_no_batch_reg_on_lines) {
                            // gør batch og serienummer arbejde avvendt på linjen !!!
                            if (Landaro.Utilities.GlobalVar.BatchSerie_new_way) {
                                // Under the newer batch/serial handling an open line with such
                                // data blocks archiving until the numbers are removed from the
                                // open lines. Under the older handling the flag stays true and
                                // archiving proceeds despite those lines.
                                _all_lines_batch_serial_created = false;
                                Landaro.Utilities.MessageBoxLandaroUtil.Show("Advarsel",
                                    "Der er åbne linjer med batch/serie -nr. angivet." + Environment.NewLine +
                                    "For at arkivere arbejdsordren skal batch/serie -nr. fjernes fra se linjer.",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    } else {
                        // Without the module license, batch and serial numbers are not looked at.
                        _all_lines_batch_serial_created = true;
                    }

                    // 03-09-2024 - add serial numbers and batch stop !!!

                    try {
                        if (_all_lines_batch_serial_created) {
                            // The question defaults to No (Button2), so pressing Enter leaves the
                            // order untouched.
                            DialogResult msg = System.Windows.Forms.MessageBox.Show("Er du sikker på du vil arkivere denne opgave?", "ARKIVERE opgave",
                            System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question,
                            System.Windows.Forms.MessageBoxDefaultButton.Button2);

                            if (msg == System.Windows.Forms.DialogResult.Yes) {
                                OpgaveStatusTypes _state = 0;
                                _state = OpgaveStatusTypes.Afsluttet;

                                // The header is unlocked, set to Afsluttet, given today as planned
                                // end date and stamped with the current user, then saved before
                                // the database move. If the move fails, the block further down
                                // restores the previous status and saves again.
                                CurrentWo_TmpHeader.Locked = false;
                                CurrentWo_TmpHeader.LockedBy = "";
                                CurrentWo_TmpHeader.OpgStatus = (int)_state;
                                CurrentWo_TmpHeader.OpgPlanSlutDate = DateTime.Today;
                                CurrentWo_TmpHeader.m_date = DateTime.Now;
                                CurrentWo_TmpHeader.m_by = Landaro.Utilities.GlobalVar._CurrentUserId;

                                SaveWorkOrderContext();

                                // One connection, named after the form, serves every DAL call in
                                // this block through _conn.da and is disposed at the end of the
                                // using block, also when an exception leaves it.
                                using (Landaro.DAL.db_conn _conn = new DAL.db_conn(this.Name)) {
                                    int _ho_id = 0;
                                    // On success the archived header id comes back in _ho_id. The
                                    // archived header and lines are read by that id, while the
                                    // temporary id is still used for the open lines and the final
                                    // delete.
                                    if (Landaro.DAL.DBOpgavebilagFunc.MoveToFinishToArcive(CurrentWo_TmpHeader.Id, false, ref _ho_id)) {
                                        // delete transaction  -  works !!!
                                        DataTable _dt_opglin_to_reset = Landaro.DAL.db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, _conn.da);

                                        // Each temporary line with an identification_id above 0
                                        // has its open-order inventory transaction deleted; an
                                        // empty or unparsable id parses to 0 and is skipped. The
                                        // returned table is stored in the form field
                                        // dt_inven_transact, replaced on each such line.
                                        if (_dt_opglin_to_reset.Rows.Count > 0) {           // OPGLIN_TMP
                                            foreach (DataRow _r in _dt_opglin_to_reset.Rows) {
                                                long _identification_id = 0;
                                                long.TryParse(_r["identification_id"].ToString(), out _identification_id);

                                                string _item_no;
                                                _item_no = _r["VareNr"].ToString();

                                                if (_identification_id > 0) {
                                                    dt_inven_transact = new DataTable();
                                                    dt_inven_transact = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(_identification_id, _conn.da);
                                                }
                                            }
                                        }

                                        // Header values read once here apply to every archived
                                        // line: bottom discount, invoice customer, currency, rate,
                                        // VAT code and voucher number. Each TryParse leaves 0 when
                                        // its field is empty or unparsable, and an empty Valuta
                                        // falls back to the company standard currency.
                                        DataTable _dt_ohvd = Landaro.DAL.db_work_order_func.get_OPGHVD_by_id(_ho_id, _conn.da);

                                        if (_dt_ohvd.Rows.Count > 0) {
                                            decimal _discount;
                                            decimal.TryParse(Convert.ToString(_dt_ohvd.Rows[0]["BundRabatPct"]), out _discount);

                                            string _deb_no = _dt_ohvd.Rows[0]["FakKundeNr"].ToString();
                                            string _deb_name = _dt_ohvd.Rows[0]["FakKundeNavn"].ToString();

                                            // Has currency, then use it others use std from company
                                            string _currency = _dt_ohvd.Rows[0]["Valuta"].ToString() != "" ? _dt_ohvd.Rows[0]["Valuta"].ToString() : Landaro.Utilities.GlobalVar.ActiveStdValuta;

                                            decimal _currency_rate;
                                            decimal.TryParse(Convert.ToString(_dt_ohvd.Rows[0]["Kurs"]), out _currency_rate);

                                            int _vat_code;
                                            int.TryParse(Convert.ToString(_dt_ohvd.Rows[0]["tax_code"]), out _vat_code);

                                            int _bilags_no;
                                            int.TryParse(Convert.ToString(_dt_ohvd.Rows[0]["BilagsNr"]), out _bilags_no);

                                            DataTable _dt_opglin = Landaro.DAL.db_work_order_func.get_OPGLIN_by_wo_head_id(_ho_id, false, _conn.da);

                                            if (_dt_opglin.Rows.Count > 0) {
                                                foreach (DataRow _r in _dt_opglin.Rows) {
                                                    bool _use_index_as_sales_price_sort = true;
                                                    long _identification_id = 0;

                                                    int _item_line_type;
                                                    int.TryParse(Convert.ToString(_r["LinieType"]), out _item_line_type);

                                                    string _item_no = Convert.ToString(_r["VareNr"]);

                                                    decimal _quantity;
                                                    decimal.TryParse(Convert.ToString(_r["Antal"]), out _quantity);

                                                    int _item_location;
                                                    int.TryParse(Convert.ToString(_r["Lokation"]), out _item_location);

                                                    decimal _amount_total;
                                                    decimal.TryParse(Convert.ToString(_r["pris"]), out _amount_total);

                                                    decimal _vat_amount;
                                                    decimal.TryParse(Convert.ToString(_r["Moms"]), out _vat_amount);

                                                    decimal _amount_incl;
                                                    decimal.TryParse(Convert.ToString(_r["Ialt"]), out _amount_incl);

                                                    // LinieType is cast to FakturaLineTypes without a
                                                    // range check. Only Vare lines are handled below, so
                                                    // text lines and other types get neither a journal
                                                    // entry nor a stock transaction.
                                                    Landaro.Utilities.FakturaLineTypes _fl_type = (FakturaLineTypes)_item_line_type;

                                                    // exclude texts !!!  
                                                    if (_fl_type == FakturaLineTypes.Vare) {
                                                        string _errorString = "";
                                                        string _errorStackTrace = "";


                                                        // Show accumulated voucher entry only !!!
                                                        List<Utilities.Enities.inven_jour_entries.InvenJourEntries> _jour_entries = new List<Landaro.Utilities.Enities.inven_jour_entries.InvenJourEntries>();

                                                        // Each stock line gets its own one-entry journal
                                                        // list and booking call. The posting text joins the
                                                        // Bogført_varesalg description with debtor, voucher
                                                        // and item: debtor 1001, voucher 57 and item A-10
                                                        // give "… (D:1001 B:57 V:A-10)". Source and target
                                                        // location are both the line's Lokation, and amount,
                                                        // VAT and total come from pris, Moms and Ialt.
                                                        Landaro.Utilities.Enities.inven_jour_entries.InvenJourEntries _jour_entries_line = new Utilities.Enities.inven_jour_entries.InvenJourEntries() {
                                                            Company = Landaro.Utilities.GlobalVar.ActiveId,
                                                            inven_jour_id = 0,
                                                            line_number = 0,
                                                            dato = DateTime.Now,
                                                            line_type = 0,                      // vare 
                                                            annex_no = _bilags_no,
                                                            item_number = _item_no,
                                                            posting_text = Utilities.SystemEnums.GetDescription(Landaro.Utilities.Inven_trans_line_status.Bogført_varesalg)
                                                                        + " (D:" + _deb_no + " B:" + _bilags_no + " V:" + _item_no + ")",

                                                            quantity = _quantity,
                                                            location_id = _item_location,
                                                            amount = _amount_total,
                                                            currency = _currency,
                                                            exchange_rate = _currency_rate,
                                                            vat_code = Convert.ToString(_vat_code),
                                                            vat_amount = _vat_amount,
                                                            amount_total = _amount_incl,
                                                            location_to_id = _item_location,
                                                            force_location = false
                                                        };
                                                        _jour_entries.Add(_jour_entries_line);

                                                        // A failed journal booking is reported. The line still
                                                        // gets its stock transaction, as its open-order one was
                                                        // deleted above.
                                                        if (!Landaro.Functions.FinanceFunctions.inven_entries_book(ref _errorString, ref _errorStackTrace, _jour_entries, "WorkOrder", "WO", false, _conn.da)) {
                                                            Landaro.Utilities.MessageBoxLandaro.Show("Fejl", _errorString,
                                                                           System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                                        }

                                                        // The id is reset for each line, so the value
                                                        // written back comes only from this call. The new
                                                        // transaction gets status Bogført_varesalg, the
                                                        // order's bottom discount and the invoice customer
                                                        // as debtor. Its currency and rate come from the
                                                        // form's CustomerCurrency fields, while the journal
                                                        // entry above takes the archived header's Valuta and
                                                        // Kurs.
                                                        _identification_id = 0;
                                                        bool _res = Landaro.Functions.InventoryFunctions.create_inven_transactions_from_order_lines(
                                                                Landaro.Utilities.GlobalVar.ActiveId,
                                                                _r,
                                                                _use_index_as_sales_price_sort,
                                                                this_order_processing,
                                                                Utilities.Inven_trans_line_status.Bogført_varesalg,
                                                                0, _discount, ref _identification_id, _deb_no, _deb_name,
                                                                DebCredMode.Debitor, CustomerCurrency, CustomerCurrencyRate, _vat_code,
                                                                _conn.da, _conn.cn, false);

                                                        // tag id og marker linje som overført til faktura
                                                        _r["m_date"] = DateTime.Now;
                                                        // Besides the user stamp, the row takes the new
                                                        // identification_id and line_action 0, linking the
                                                        // archived line to the stock transaction just
                                                        // created.
                                                        _r["m_by"] = Landaro.Utilities.GlobalVar._CurrentUserId;
                                                        _r["identification_id"] = _identification_id;
                                                        _r["line_action"] = 0;

                                                        // Clone copies only the schema, so the one-row table
                                                        // passed to DoUpdate writes back just this line,
                                                        // matched on its id column.
                                                        DataTable _dt_sl_clone = _dt_opglin.Clone();
                                                        _dt_sl_clone.Rows.Clear();
                                                        _dt_sl_clone.Rows.Add(_r.ItemArray);

                                                        object _index_value = _dt_sl_clone.Rows[0]["id"];

                                                        int icnt1 = ToolLib.DbFunctionsAll.
                                                            DoUpdate(_dt_sl_clone, 0, 1, true, "id");
                                                    }
                                                }
                                            }
                                        }

                                        // Flyt til historik (header og lines)
                                        Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(_ho_id, "OPGLIN", _conn.da);
                                        // A second stock refresh runs for the temporary lines
                                        // fetched before the loop, whose transactions were
                                        // deleted; it follows the refresh for the archived OPGLIN
                                        // lines by header id.
                                        Landaro.Functions.module_functions.update_inventory_from_inven_transactions(_dt_opglin_to_reset, _conn.da);
                                        // The temporary work order is removed only after its lines
                                        // were read and both stock refreshes ran.
                                        Landaro.DAL.DBOpgavebilagFunc.SletTempBilagOpgave(CurrentWo_TmpHeader.Id);
                                    } else {
                                        // When the move fails, the status reverts to the value
                                        // read from the combo and is saved again, leaving the
                                        // order active. The return skips the mobile app update and
                                        // the tab and toolbar reset.
                                        CurrentWo_TmpHeader.OpgStatus = (int)_wo_status;
                                        SaveWorkOrderContext();
                                        Landaro.Utilities.MessageBoxLandaro.Show("Arkivere", "Arbejdsordren kunne ikke flyttes til arkiv.",
                                                       System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                                        return;
                                    }

                                    // Apacta start !!!
                                    try {
                                        // Apacta 
                                        if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider)) {
                                            // The provider name is compared in lower case, so any
                                            // letter case matches. Only this provider gets the
                                            // project status update, sent with the mobile id, the
                                            // work order id and the mobil_app_data_06 setting. A
                                            // failure here is only logged, and the archive already
                                            // done stays in place.
                                            if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") {
                                                Landaro.ThirdParty.Apacta.runs.upd_project_status(
                                                        CurrentWo_TmpHeader.mobil_id,
                                                        CurrentWo_TmpHeader.Id,
                                                        Landaro.Parameters.company_settings.mobil_app_data_06);
                                            }
                                        }
                                    } catch (Exception exp) {
                                        // The log key is the current time with slashes and spaces
                                        // turned into underscores and colons removed; a time part
                                        // 14:05:10 becomes 140510.
                                        Landaro.Utilities.Log_files.Error_log_email("TryCatch",
                                                    System.DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                                                    "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)",
                                                    exp, Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                                    }
                                    // Apacta slut !!!
                                }

                                //Tag ud efter lukning af ab !!!
                                if (mcTab.SelectedTab.Index == 1) {
                                    mcTab.SelectedTab = mcTab.Tabs[0];
                                    mcTab.ActiveTab = mcTab.Tabs[0];
                                }

                                if (tcThisBilag.SelectedTab.Index != 0) {
                                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                                }

                                // Tool keys go in as two pipe-separated groups; the second group
                                // holds book, export, the print tools and arkivere, tools that act
                                // on an open order.
                                Landaro.Functions.MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt",
                                    "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);

                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];
                                mcTab.SelectedTab = mcTab.Tabs[0];
                                mcTab.ActiveTab = mcTab.Tabs[0];

                                // Only the first tab stays usable; the pick list, receipt, invoice
                                // draft and invoice book tabs are switched off, matching a state
                                // with no order open.
                                mcTab.Tabs[0].Enabled = true;
                                mcTab.Tabs[1].Enabled = false;      // plukliste
                                mcTab.Tabs[2].Enabled = false;      // kvitering
                                mcTab.Tabs[3].Enabled = false;      // fakturaudkast
                                mcTab.Tabs[4].Enabled = false;      // fakturabog

                                // The list view reloads from the database, where the temporary
                                // order was just deleted.
                                refresh_wo_listview(true, true, "ToolClick_to_archive", true);
                            }
                        }
                    } catch (Exception ex) {
                        // raise flag !!!
                        Landaro.Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""),
                            "work_order_2021.cs this.ToolClick_to_archive (#SendToAchive_ok = true)", ex, "");
                        // Any exception from the confirmation onward lands here. It is logged with
                        // the time key and reported as a possibly partial archive, because steps
                        // finished before the failure are not undone in this method.
                        Landaro.Utilities.MessageBoxLandaro.Show("ARKIVERE opgave", "Arkivering af arbejdsordren fejlede og er muligvis kun delvist udført." + Environment.NewLine + ex.Message,
                                       System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    }
                } else {
                    // Reached when the status is not Færdig or _isAllLinesOk is false.
                    Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Send til arkiv", "Arbejdsordre skal være status færdig, før den kan blive arkiveres!",
                                                           "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
                }
            }
        }

        /// <summary>
        /// Opens the document dialog for the current work order, titled with its voucher number and
        /// invoice customer; without the documents license only a desktop alert appears.
        /// </summary>
        private void ToolClick_documents() {
            if (Landaro.Utilities.LicenseUtils.ModDocuments) {
                int _bilags_no = 0;
                string _deb_no = "";
                string _deb_name = "";
                bool _wo_sync_to_mobil = false;
                bool _wo_is_sync_to_mobil = false;

                // With no work order loaded, get_current_wo(0, true) loads one first, since every
                // value below is read from CurrentWo_TmpHeader.
                if (CurrentWo_TmpHeader == null) {
                    get_current_wo(0, true);
                }

                // The save runs before the active-row check, so it happens even when no dialog
                // ends up opening.
                SaveWorkOrderContext();
                _bilags_no = CurrentWo_TmpHeader.BilagsNr;
                _deb_no = CurrentWo_TmpHeader.FakKundeNr;
                _deb_name = CurrentWo_TmpHeader.FakKundeNavn;

                // The sync flags go through string conversion; a null or unparsable value leaves
                // false.
                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.sync_to_mobil), out _wo_sync_to_mobil);
                bool.TryParse(Convert.ToString(CurrentWo_TmpHeader.is_sync_to_mobil), out _wo_is_sync_to_mobil);

                if (grid_list.ActiveRow != null && grid_list.ActiveRow.Index >= 0) {
                    // The dialog variant follows the mobile app settings. A disabled app, an empty
                    // provider or the first provider get the plain dialog. The second provider
                    // gets the variant with a mobile flag, and any other provider name opens
                    // nothing.
                    if (Landaro.Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Landaro.Parameters.company_settings.mobil_app_provider)) {
                        if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") {
                            Landaro.Functions.Documents _doc = new Landaro.Functions.Documents(DocumentFromModule.Arbejdsordre, DocumentFromSubModule.Arbejdsordre, _deb_no, Convert.ToString(_bilags_no), false, false);
                            _doc.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + _bilags_no + "  - Debitor: (" + _deb_no + ") " + _deb_name;
                            _doc.ShowDialog((IWin32Window)this);
                            // Dispose follows ShowDialog because a form shown modally is hidden,
                            // not disposed, when it closes; the list then reloads to show changes
                            // made in the dialog.
                            _doc.Dispose();

                            refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick documents", true);
                        } else if (Landaro.Parameters.company_settings.mobil_app_provider.ToLower() == "reeft") {
                            bool _show_mobil_app = false;
                            // Mobile content is offered only when the order is both marked for
                            // sync and already synced; one flag alone gives false.
                            if (_wo_sync_to_mobil && _wo_is_sync_to_mobil) {
                                _show_mobil_app = true;
                            } else {
                                _show_mobil_app = false;
                            }

                            // context topmenu link to pics/docs !!!
                            Landaro.Functions.Documents _doc = new Landaro.Functions.Documents(DocumentFromModule.Arbejdsordre, DocumentFromSubModule.Arbejdsordre, _deb_no, Convert.ToString(_bilags_no), false, false, _show_mobil_app);
                            _doc.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + _bilags_no + "  - Debitor: (" + _deb_no + ") " + _deb_name;
                            _doc.ShowDialog((IWin32Window)this);
                            _doc.Dispose();

                            refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick documents", true);
                        }
                    } else {
                        Landaro.Functions.Documents _doc = new Landaro.Functions.Documents(DocumentFromModule.Arbejdsordre, DocumentFromSubModule.Arbejdsordre, _deb_no, Convert.ToString(_bilags_no), false, false);
                        _doc.lNavnDocumentFrom.Text = "Dokumenter: Arbejdsordre nr. " + _bilags_no + "  - Debitor: (" + _deb_no + ") " + _deb_name;
                        _doc.ShowDialog((IWin32Window)this);
                        _doc.Dispose();

                        refresh_wo_listview(true, true, "ultraToolbarsManager1_ToolClick documents", true);
                    }
                }
            } else {
                Landaro.Functions.MessageBoxLandaro_popup.Show(ultraDesktopAlert1, "Licens til dokumenter", "Licens til dokumenter kræves til dette menupunkt!" + "\n\n" +
                    "Kontakt din LANDARO forhandler for yderligere information", "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
            }
        }

        /// <summary>
        /// Opens the sales overview for the work order, but only when exactly one list row is
        /// selected and the header subtotal is not zero.
        /// </summary>
        private void ToolClick_salesdb() {
            if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1) {
                int annex_no = 0;
                ShowDBType _admin_pay_option = ShowDBType.Salg;

                // The Salg default is overwritten here, so the overview always opens in
                // Administration mode.
                _admin_pay_option = ShowDBType.Administration;

                decimal _subtotal = new Decimal(0.00);
                // An empty or unparsable subtotal leaves 0 and leads to the warning below instead
                // of the dialog.
                decimal.TryParse(Convert.ToString(CurrentWo_TmpHeader.Subtotal), out _subtotal);

                if (_subtotal != new Decimal(0.00)) {
                    Landaro.Functions.Sales_overview _so = null;
                    // annex_no stays 0 for this call; voucher number and type come from the
                    // current header.
                    _so = new Landaro.Functions.Sales_overview(_admin_pay_option, CurrentWo_TmpHeader.BilagsNr, CurrentWo_TmpHeader.BilagsType, annex_no);
                    _so.ShowDialog((IWin32Window)this);

                    // The flag is read before Dispose, while the dialog object is still intact.
                    bool _isDb_update = _so._checkVareTypeFejl;
                    _so.Dispose();

                    // Opdater sidste status !!!
                    if (_isDb_update) {
                        Cursor.Current = Cursors.WaitCursor;
                        // After the dialog, the list reloads. Header totals are recalculated only
                        // if exactly one row is still selected.
                        if (grid_list.ActiveRow != null && grid_list.Selected.Rows.Count == 1) {
                            refresh_wo_listview(true, true, "ToolClick_salesdb 01", true);
                            Calc_and_upd_header_total("ToolClick_salesdb");
                        } else {
                            refresh_wo_listview(true, true, "ToolClick_salesdb 02", true);
                        }
                        Cursor.Current = Cursors.Default;
                    }
                } else {
                    Landaro.Utilities.MessageBoxLandaro.Show("Ingen linjer", "Arbejdsordre indeholder ingen linjer eller subtotal er 0,00 " + Environment.NewLine + ", så denne funktion er ikke tilrådighed!",
                                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Validates the invoice lines and only then switches to the pick list tab and the first
        /// voucher tab, saves, and prints the pick list.
        /// </summary>
        private void ToolClick_pick_list() {
            bool _isPLok = false;

            // add changes if any !!!
            if (Validate_InvoiceLines(true, true)) {
                // Pick for the whole sales invoice
                if (mcTab.SelectedTab.Index != 1) {
                    mcTab.SelectedTab = mcTab.Tabs[1];
                    mcTab.ActiveTab = mcTab.Tabs[1];
                }

                if (tcThisBilag.SelectedTab.Index != 0) {
                    tcThisBilag.SelectedTab = tcThisBilag.Tabs[0];
                    tcThisBilag.ActiveTab = tcThisBilag.Tabs[0];
                }

                // The form Tag gets a fresh unique stamp on each pick list run, before the save
                // and print.
                this.Tag = Landaro.Utilities.tools.UnikFormStamp().ToString();
                int _doConfirm = 0;

                // OkToBook is set before SaveWorkOrderContext, so the save runs with the flag
                // already true.
                OkToBook = true;

                SaveWorkOrderContext();

                // print pluk list succesfully
                _isPLok = print_wo_order_pluk_list();
            }
        }
    }
}
