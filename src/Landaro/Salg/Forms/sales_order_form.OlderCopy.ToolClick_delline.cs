/*
 * Toolbar handlers for the sales order form: deleting the selected order, reloading the lists,
 * turning an order into a work order, printing a draft, showing contribution figures and opening
 * the documents, picking list and history screens. Most handlers take their keys from the active
 * row of grid_sales_order_list and open a db_conn that lasts only for that handler. The order list
 * is bound through _ds_heads_list and _bs_heads_list, the opened order through _ds_head and
 * _bs_head, and both use the table named by _head_table_name. Writes that must succeed or fail
 * together run between SqlTracking start, commit and rollback calls.
 */
using System;
using System.Windows.Forms;
using Landaro.Functions;
using Infragistics.Win.UltraWinGrid;
using ToolLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using System.Data;
using Landaro.Utilities;
using Landaro.BusinessLogic;
using SplashScreen;
using Landaro.Shared_forms;
using Infragistics.Win.UltraWinEditors;
using MenuToolLib;
using Landaro.DAL;
using Landaro.Salg.Forms;
using System.Linq;
using System.Collections.Generic;
using Infragistics.Win.Printing;
using System.Drawing;
using Landaro.AP_RP.Classes;
using Landaro.EDI.Forms;
using System.Data.Linq;
using System.Diagnostics;
using Landaro.Utilities.Data_class.WO;

namespace Landaro.Salg.Forms
{

    public partial class sales_order_form : Form
    {

        #region  Form events

        /// <summary>
        /// Deletes the selected order after checking its lock and asking the user to confirm. Lines
        /// carrying a batch or serial number can block the delete. On success it also removes the
        /// order's inventory transactions and attached documents, then moves the grid selection up
        /// one row.
        /// </summary>
        private void ToolClick_delline()
        {
            // Runs only when exactly one row is selected and it is also the active row, so the
            // keys read below all belong to one order.
            if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
            {
                // An active row can have index -1 (for example a row that is not a data row), and
                // that row has no order to delete.
                if (grid_sales_order_list.ActiveRow.Index != -1)
                {
                    using (var Conn = new db_conn(Name))
                    {

                        //  Hovedid
                        int faktura_hvd_id = 0;
                        // TryParse leaves the value at 0 when a cell does not parse. The lookups
                        // below then find no order, and the lock check falls into its catch.
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out faktura_hvd_id);

                        //  Bilagstype
                        int Bilagstype = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsType"].Value.ToString(), out Bilagstype);

                        int BilagsNr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                        //  Debitor
                        string debitor_nr = grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString();

                        // Re-reads the order header from the database, so the lock check uses the
                        // current lock state rather than the one shown in the grid.
                        var tbl = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(faktura_hvd_id, Conn.da);

                        // The lock test assumes the order is unlocked. If the header row is
                        // missing, Rows[0] throws, the error is only logged, is_lock stays false
                        // and deletion goes on.
                        bool is_lock = false;
                        string whom = "";

                        try
                        {
                            // The Locked value is compared as lower-case text, so both "True" and
                            // "true" count as locked.
                            if (tbl.Rows[0]["Locked"].ToString().ToLower() == "true")
                            {
                                is_lock = true;
                                whom = tbl.Rows[0]["LockedBy"].ToString();
                            }
                        }
                        catch (Exception ex)
                        {
                            Utilities.Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs delete_order_head (#_byThisUser)", ex, "");
                        }

                        // The two flags below drive the rest. _delete_this decides whether
                        // anything is deleted. _do_lin_delete chooses the database delete that
                        // includes lines and inventory transactions over removing the grid's
                        // dataset row.
                        if (is_lock == false)
                        {

                            bool _delete_this = false;
                            bool _do_lin_delete = false;

                            // check om der er linjer i Bilaget

                            var tbl_lin = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(faktura_hvd_id, Conn.da);
                            // An order with lines needs a stronger confirmation than an empty
                            // order and may be blocked by batch or serial numbers.
                            if (tbl_lin.Rows.Count > 0)
                            {
                                // Nothing is deleted if the user answers No here: both flags stay
                                // false.
                                if (Landaro.Functions.PromptMsg_doublecheck.yes_no("Slet salgsordre med linjer.", BilagsNr + " indeholder linjer." + Environment.NewLine + "Ønsker du at slette salgsordre og linjer ?") == DialogResult.Yes)
                                {
                                    #region Check om der eksitere batch/serie linjer


                                    // Batch and serial numbers are only checked when that module
                                    // is licensed. Without it, the else branch allows the full
                                    // delete straight away.
                                    if (Utilities.LicenseUtils.ModBatchSerie)
                                    {

                                        bool findbatch_serie_no = false;
                                        string batch_number = "";
                                        string serial_number = "";

                                        // The scan stops at the first line with a batch or serial
                                        // number. batch_number and serial_number keep that line's
                                        // values so the warning can show them.
                                        foreach (DataRow r in tbl_lin.Rows)
                                        {
                                            batch_number = "";
                                            serial_number = "";

                                            if (r["serial_number"] != DBNull.Value) serial_number = r["serial_number"].ToString();
                                            if (r["batch_number"] != DBNull.Value) batch_number = r["batch_number"].ToString();

                                            // A DBNull cell was left as an empty string above, so
                                            // only lines with real text in either column count as
                                            // found.
                                            if (serial_number != "" || batch_number != "")
                                            {
                                                findbatch_serie_no = true;
                                                break;
                                            }
                                        }

                                        // Ingen  batch/serie linjer fundet
                                        if (!findbatch_serie_no)
                                        {
                                            // With no batch or serial lines, the order and its
                                            // lines are deleted through the full database path.
                                            _do_lin_delete = true;
                                            _delete_this = true;
                                        }
                                        // batch/serie linjer fundet
                                        else if (findbatch_serie_no)
                                        {
                                            // If lines with batch or serial numbers exist, only
                                            // the BatchSerie_new_way setting produces the warning.
                                            // When that setting is off, both flags keep their
                                            // false values and nothing is deleted.
                                            if (Utilities.GlobalVar.BatchSerie_new_way)
                                            {
                                                _do_lin_delete = false;
                                                _delete_this = false;

                                                MessageBoxLandaroUtil.Show("Advarsel", "Linje med batch/serie -nr. angivet, kan ikke slettes!." + "\nBatch/Serie [ " + batch_number + "/" + serial_number + " ]" + "\n\nIndlæs ordre og\nFjern batch/serie -nr. fra linjen!" + "\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]",
                                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                            }
                                        }
                                    }

                                    // ingen batch/serie aktiv
                                    else
                                    {
                                        // If the batch and serial module is not licensed, an order
                                        // with lines is always deleted in full once the user
                                        // confirms.
                                        _do_lin_delete = true;
                                        _delete_this = true;
                                    }


                                    #endregion
                                }
                            }

                            // ingen linjer fundet, spørg om vi skal ignorere at slette bilaget helt
                            else
                            {
                                // An order with no lines is confirmed with a plain Yes/No prompt.
                                // A Yes sets only _delete_this, so removal goes through the
                                // dataset row and not through the line and inventory delete.
                                if (MessageBox.Show("Vil du slette " + cbBilagsType.Text +
                                " til kunde: ( " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value + " ) ?", " www.erpvendor.example",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                                {
                                    _delete_this = true;
                                }
                            }

                            #region Slet din ordre og linjer

                            // Both delete paths need the dataset row index of the current order in
                            // the list's binding source. The same index is used again when the row
                            // is marked deleted further down.
                            if (_delete_this)
                            {
                                // _bs_heads_list.Current is assumed to be a DataRowView of the
                                // list table. idx is -1 if that row is not in _ds_heads_list.
                                DataRow hvdFakRow = ((DataRowView)_bs_heads_list.Current).Row;
                                int idx = _ds_heads_list.Tables[_head_table_name].Rows.IndexOf(hvdFakRow);

                                bool DeleteSuccess = false;

                                // The full path deletes the header and then the inventory
                                // transactions inside one tracked transaction. It commits only if
                                // both succeed.
                                if (_do_lin_delete)
                                {

                                    // Start Delete transection
                                    Utilities.SqlTracking.StartTrackingOpen();

                                    // If the header delete fails, the inventory step is skipped
                                    // and DeleteSuccess stays false, which leads to the rollback
                                    // below.
                                    DeleteSuccess = Landaro.DAL.db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(faktura_hvd_id);
                                    if (DeleteSuccess)
                                    {
                                        // These transaction types are the ones removed for this
                                        // order number. Types not in the list are left untouched.
                                        List<int> transactiontype_list = new List<int>();
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.Reservation.GetHashCode()); // 1
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.Invoice.GetHashCode()); // 3
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.ReservationWo.GetHashCode()); // 5
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.ReservationWIP.GetHashCode()); // 12
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.WOLastDelivery.GetHashCode()); // 13
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.SalesQuote.GetHashCode()); // 14
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.SalesOrder.GetHashCode()); // 15
                                        transactiontype_list.Add(db_inven_transactions_func.Enum_InventoryView.SalesPickList.GetHashCode()); // 16

                                        // Transactions are matched by the order number (BilagsNr),
                                        // not by the header id. The result replaces DeleteSuccess,
                                        // so a failure here also rolls back the header delete.
                                        DeleteSuccess = db_inven_transactions_func.delete_inven_transactions_by_annex_no(BilagsNr, transactiontype_list, 0, Conn.da, Conn.cn);
                                    }
                                    // Commit or rollback closes the transaction opened by
                                    // StartTrackingOpen. The inventory recalculation after it runs
                                    // after either outcome.
                                    if (DeleteSuccess)
                                        Utilities.SqlTracking.CommitTransAction();
                                    else
                                        Utilities.SqlTracking.RollBackTracking(); ;

                                    // Opdater varer på lager
                                    Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(tbl_lin, Conn.da);

                                }
                                else
                                {
                                    // The plain path counts as successful only when DoDelete
                                    // returns exactly 1.
                                    int deleted = ToolLib.DbFunctionsAll.DoDelete(_ds_heads_list.Tables[_head_table_name], idx, "Id");
                                    if (deleted == 1)
                                        DeleteSuccess = true;
                                }

                                // Documents, the grid row and the toolbar are only updated after a
                                // successful delete. After a failure the grid is just refreshed.
                                if (DeleteSuccess)
                                {

                                    // Any error while removing documents is swallowed, so a
                                    // document problem never stops the grid row from being
                                    // removed.
                                    try
                                    {
                                        if (grid_sales_order_list.ActiveRow != null)
                                        {
                                            bool documentExist = false;
                                            int doc_id = 0;
                                            // debitor_nr and BilagsNr were read before the delete,
                                            // so the documents can still be found after the order
                                            // row is gone.
                                            documentExist = db_documents_func.document_exist(debitor_nr, (int)Document_TargetModel.LandaroSalg, (int)DocumentFromSubModule.SalgsBilag, BilagsNr.ToString(), Conn.da, ref doc_id);
                                            if (documentExist)
                                            {
                                                DataTable document_tab = Landaro.DAL.db_documents_func.get_documents(debitor_nr, (int)Document_TargetModel.LandaroSalg, (int)DocumentFromSubModule.SalgsBilag, BilagsNr.ToString(), Conn.da);
                                                // Each document row is deleted by its position,
                                                // using DocumentId as the key column.
                                                for (int i_del = 0; i_del <= document_tab.Rows.Count - 1; i_del++)
                                                {
                                                    int deleted = ToolLib.DbFunctionsAll.DoDelete(document_tab, i_del, "DocumentId");
                                                }
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // The row above the deleted one becomes active. Deleting the
                                    // row at ListIndex 3 selects row 2. Deleting row 0 gives -1,
                                    // which goes to the else branch.
                                    var item_old = grid_sales_order_list.ActiveRow.ListIndex - 1;
                                    // The dataset row is marked Deleted so the bound grid drops
                                    // it. AcceptChanges further down makes that final in memory.
                                    _ds_heads_list.Tables[_head_table_name].Rows[idx].Delete(); // opdatere action

                                    // The first tool list is the load, delete and refresh group
                                    // and the second is the booking and printing group; the same
                                    // lists are passed when other rows remain.
                                    if (item_old >= 0)
                                    {
                                        grid_sales_order_list.Rows[item_old].Activate();
                                        grid_sales_order_list.Rows[item_old].Selected = true;
                                        MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                    }
                                    else
                                    {
                                        // When the first row was deleted, the tool lists depend on
                                        // whether any rows are left. With an empty grid everything
                                        // except add and refresh goes into the second list.
                                        if (grid_sales_order_list.Rows.Count > 0)
                                            MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                        else
                                            MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                    }

                                    // Accepting changes clears the Deleted row state, so a later
                                    // save of the list dataset does not send this delete to the
                                    // database again.
                                    _ds_heads_list.AcceptChanges();
                                }

                                // The grid is refreshed whenever a delete was attempted, including
                                // after a failed one.
                                grid_sales_order_list.Refresh();
                            }
                        }
                        else if (is_lock == true)
                        {
                            // A locked order is never deleted. The message names the user from
                            // LockedBy and suggests Refresh, because the grid's lock display can
                            // be out of date.
                            MessageBox.Show("Bilaget er låst af " + whom + "!\n" +
                                "Kan ikke slettes, før det bliver frigivet/udlæst!\n\n" +
                                "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!",
                                "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the detail data and then the list. Passing the active row's list index, or -1
        /// when not exactly one row is selected, tells GetDataList which row to return to.
        /// </summary>
        private void ToolClick_refresh()
        {
            using (var Conn = new db_conn(Name))
            {
                // The same rule as in the delete handler applies: a position is kept only when
                // exactly one row is selected.
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                {
                    GetData(Conn.da); //get master data for detail view
                    GetDataList(grid_sales_order_list.ActiveRow.ListIndex, Conn.da); //get master list data

                }
                else
                {
                    GetData(Conn.da); //get master data for detail view
                    GetDataList(-1, Conn.da); //get master list data
                }

            }
        }

        /// <summary>
        /// Turns the active sales order into a work order. It creates the work order, deletes the
        /// temporary sales order and fixes inventory in one tracked transaction. It then opens the
        /// new work order for editing, recalculates its cost and profit and, under the newer batch
        /// and serial setting, moves those numbers onto the work order lines.
        /// </summary>
        private void ToolClick_add_to_workorder()
        {

            using (var Conn = new db_conn(Name))
            {

                if (grid_sales_order_list.ActiveRow != null)
                {
                    if (grid_sales_order_list.ActiveRow.Index != -1)
                    {
                        // remove all tmp lines before validate generating WO
                        RemoveTmpLine(true);

                        // The header id identifies the temporary sales order tables. BilagsNr is
                        // the order number shown to the user and passed as the source number of
                        // the new work order.
                        int faktura_hvd_id = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out faktura_hvd_id);

                        int faktura_bilagsnr = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out faktura_bilagsnr);

                        int wo_annex_no = 0;


                        // Nothing is created or locked unless the user confirms.
                        if (MessageBox.Show("Ønsker du at oprette SalgsOrdre (" + faktura_bilagsnr + ") som en Arbejdsordre ?",
                                     "Salgsordre -> Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)
                              == System.Windows.Forms.DialogResult.Yes)
                        {

                            Stopwatch timer = new Stopwatch();



                            //  allready exist - if user new boot program without exit version and then update heads to sales_head_data_list (load from memmory)
                            if (_ds_head.Tables[_head_table_name] == null)
                                GetDataDetails(faktura_hvd_id, Conn);

                            // The head detail table must be loaded before this point. The step
                            // above loads it on demand when it is missing from _ds_head.
                            _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);

                            // Lock sales order
                            OpenLockedBy(true);

                            DataTable OPGHVD_TMP = new DataTable();

                            // Sales header and lines are read fresh from the temporary tables and
                            // become the input to work order creation. They are also needed after
                            // the sales order is deleted.
                            OPGHVD_TMP = Landaro.DAL.db_salgsbilag_func.get_all_fakhvd_tmp_by_id(faktura_hvd_id, Conn.da);
                            DataTable OPGLIN_TMP = Landaro.DAL.db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(faktura_hvd_id, Conn.da);
                            // An empty task table is passed, so the new work order gets no tasks
                            // from this path.
                            DataTable OPGTSK_TMP = new DataTable();


                            // Insert into table OPG_HVD_TMP/OPG_Lin_TMP
                            Utilities.SqlTracking.StartTracking();
                            int _wo_hvd_id = 0;
                            bool transAction = false;
                            // Creation returns the new work order's number in wo_annex_no and its
                            // header id in _wo_hvd_id. Both are used later for the popup text, the
                            // edit dialog and the batch/serial mapping.
                            transAction = Landaro.Functions.WoFunctions.create_workorder_from_module(0, out wo_annex_no, OPGHVD_TMP, OPGLIN_TMP, OPGTSK_TMP, WorkOrdreCreatedFrom.SalgsModul, faktura_bilagsnr, Utilities.SqlConnectTranactionsType.WithoutAttachments, out _wo_hvd_id, true);

                            // Annuller: opret Arbejdsordre
                            if (transAction)
                            {

                                // The temporary sales order is deleted only after the work order
                                // exists, in the same tracked transaction, so a failure here rolls
                                // back the work order too.
                                transAction = false;
                                // Slet orde hoved/linjer
                                transAction = db_salgsbilag_func.SletTempBilag(faktura_hvd_id, Conn.da);

                                // Everything from the commit onward, including the inventory
                                // updates and the screen refresh, runs only when both creation and
                                // deletion succeeded.
                                if (transAction)
                                {
                                    Utilities.SqlTracking.CommitTransAction();

                                    #region Slet ubrugte inven_transaktionslinjer hvor identification_id <> 0

                                    // After the commit, each sales line with a positive
                                    // identification_id has its inventory transactions deleted one
                                    // line at a time. These deletes run outside the transaction
                                    // that was just committed.
                                    foreach (DataRow identification_id_row in OPGLIN_TMP.Rows)
                                    {
                                        long identification_id = 0;
                                        long.TryParse(identification_id_row["identification_id"].ToString(), out identification_id);

                                        // Lines whose identification_id is empty or does not parse
                                        // leave it at 0 and are skipped.
                                        if (identification_id > 0)
                                        {
                                            DataTable dtResultTmp = new DataTable();
                                            dtResultTmp = Landaro.DAL.db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, Conn.da);
                                            dtResultTmp.Clear();
                                        }

                                    }

                                    #endregion

                                    // Opdater varebeholdning
                                    Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(OPGLIN_TMP, Conn.da);

                                    // WO varebeholdning og regning omkostninger
                                    Landaro.Functions.InventoryFunctions.update_inventory_from_inven_transactions(_wo_hvd_id, "OPGLIN_TMP", Conn.da);


                                    // The view returns to the first tab (the list) and the second
                                    // tab is disabled, because the order open in detail no longer
                                    // exists.
                                    if (mcTabMain.SelectedTab.Index != 0)
                                    {
                                        mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                        mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                    }

                                    // This runs even when the first tab was already selected, so
                                    // the second tab is always disabled after a successful
                                    // conversion.
                                    mcTabMain.Tabs[0].Enabled = true;
                                    mcTabMain.Tabs[1].Enabled = false;


                                    // The lists are reloaded with the same position rule as
                                    // ToolClick_refresh.
                                    if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                                    {
                                        GetData(Conn.da); //get master data for detail view
                                        GetDataList(grid_sales_order_list.ActiveRow.ListIndex, Conn.da); //get master list data

                                    }
                                    else
                                    {
                                        GetData(Conn.da); //get master data for detail view
                                        GetDataList(-1, Conn.da); //get master list data
                                    }

                                    // The popup reports both numbers, for example sales order 1001
                                    // created as work order 55.
                                    Landaro.Functions.MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opret arbejdsordre", "SalgsOrdre (" + faktura_bilagsnr + ") er oprettet som Arbejdsordre (" + wo_annex_no + ")",
                                                                            "SalgsOrdre " + faktura_bilagsnr, "Nr." + faktura_bilagsnr, new Size(300, 200));

                                }
                                else
                                    Utilities.SqlTracking.RollBackTracking();
                            }
                            else
                                Utilities.SqlTracking.RollBackTracking();


                            // Open new created Arbejdeordre for edit

                            Landaro.Functions.WorkOrder.CreateWorkOrderFromPrompt frm = new Landaro.Functions.WorkOrder.CreateWorkOrderFromPrompt();
                            // The edit dialog opens even when creation or deletion was rolled
                            // back, using whatever header id the create call returned.
                            frm.wo_head_id = _wo_hvd_id;
                            frm.ShowDialog();
                            // Changes are saved only on OK. The header is unlocked first, so the
                            // saved work order is not left locked.
                            if (frm.DialogResult == System.Windows.Forms.DialogResult.OK)
                            {
                                frm.current_wo_tmp_header.Locked = false;
                                frm.current_wo_tmp_header.LockedBy = "";

                                WoFunctions.Submit_Changes(frm.wo_detail);
                            }
                            frm.Dispose();

                            // loop wo lines for orginal cost / profit
                            bool transAction_wo = false;
                            // Cost and profit are recalculated from the work order lines whatever
                            // the dialog result was. The result is not checked.
                            transAction_wo = Landaro.Functions.WoFunctions.LoopLinesCalcProfit(null, null, _wo_hvd_id, _runWaitForm);

                            #region tilknyt batch/serie til Workorder

                            // Under the newer batch and serial setting, the serial number records
                            // that pointed at sales lines are moved to the matching work order
                            // lines.
                            if (Utilities.GlobalVar.BatchSerie_new_way)
                            {

                                // OPGLIN_TMP still holds the sales lines read before the temporary
                                // order was deleted, so they can be matched to work order lines.
                                List<Landaro.Utilities.Enities.sales_line_class.sales_line_data> slines = list_converter.make_sales_line_data_list_from_table(OPGLIN_TMP);

                                // The work order header is read through a LINQ to SQL DataContext
                                // by id. Its lines come from the Work_order_tmp_lines association.
                                Work_order_tmp_detail wooh = new System.Data.Linq.DataContext(Utilities.GlobalVar.ConnectionString).GetTable<Work_order_tmp_detail>().Where(wo => wo.Id == _wo_hvd_id).FirstOrDefault();

                                List<Work_order_tmp_lines> wolines = wooh.Work_order_tmp_lines.Where(a => !string.IsNullOrEmpty(a.serial_number) && !string.IsNullOrEmpty(a.serial_number)).ToList();

                                if (slines != null)
                                {
                                    try
                                    {
                                        foreach (Landaro.Utilities.Enities.sales_line_class.sales_line_data saleorder_line in slines)
                                        {
                                            // Serial records are keyed by order number and line id
                                            // joined with a pipe. A sales line with BilagsNr 1001
                                            // and id 57 is looked up as "1001|57".
                                            string debitor_no = saleorder_line.BilagsNr + "|" + saleorder_line.id;
                                            string vare_no = saleorder_line.VareNr;

                                            int line_module = (int)saleorder_line.FakHvd_id;

                                            List<int> module_list_id = new List<int>();
                                            module_list_id.Add(0); //== WO_Byggevare = 0; /// WO_min_lin_check
                                            module_list_id.Add((int)LineModule.SalgsModul);

                                            // The search covers records with line module 0 and
                                            // records with the sales module, for the item and line
                                            // key built above.
                                            DataTable dt_inven_serie_no = Landaro.DAL.db_batch_serie_func.get_inven_serie_no_to_line(vare_no, debitor_no, line_module, module_list_id, Conn.da);
                                            List<Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities> inven_serie_no_list = list_converter.make_inven_serie_no_list_from_table(dt_inven_serie_no);

                                            // Each sales line gets its own tracked transaction,
                                            // committed after all of its serial records are
                                            // updated.
                                            SqlTracking.StartTrackingOpen();

                                            foreach (Landaro.Utilities.Enities.inven_class.inven_serie_no_Enities inven_serie_no_ent in inven_serie_no_list)
                                            {
                                                if (inven_serie_no_ent != null)
                                                {
                                                    // A work order line matches when serial number,
                                                    // batch number, line number and quantity all equal
                                                    // those of the sales line.
                                                    var wolineNew = wolines.Where(w => w.serial_number == saleorder_line.serial_number && w.batch_number == saleorder_line.batch_number && w.LinieNr == saleorder_line.LinieNr && w.Antal == saleorder_line.Antal).FirstOrDefault();

                                                    // Records that came from the sales module become
                                                    // WO_min_line. All other records become
                                                    // WO_min_lin_check.
                                                    short _line_module = (short)LineModule.WO_min_lin_check;
                                                    if (inven_serie_no_ent.line_module == (int)LineModule.SalgsModul)
                                                        _line_module = (short)LineModule.WO_min_line;
                                                    else
                                                        _line_module = (short)LineModule.WO_min_lin_check;


                                                    // The record is pointed at the work order line with
                                                    // the same "number|id" key format, and sales_id is
                                                    // set to the work order header id.
                                                    string debitor_no_wo = wolineNew.BilagsNr + "|" + wolineNew.Id;
                                                    int sales_head_id = wooh.Id;

                                                    inven_serie_no_ent.line_module = _line_module;
                                                    inven_serie_no_ent.debitor_no = debitor_no_wo;
                                                    inven_serie_no_ent.sales_id = sales_head_id;

                                                    bool update_transaction = false;
                                                    update_transaction = Landaro.DAL.db_batch_serie_func.update_inven_serie_no_TA(inven_serie_no_ent);


                                                }
                                            }

                                            // Only the current sales line's updates are committed
                                            // here. Lines handled earlier are already committed.
                                            SqlTracking.CommitTransAction();
                                        }
                                    }
                                    catch
                                    {
                                        // An exception rolls back only the transaction still open
                                        // and stops the remaining lines. Earlier lines stay
                                        // committed.
                                        SqlTracking.RollBackTracking();
                                    }
                                }

                            }

                            #endregion
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prints a draft of the opened order, choosing the print routine from its OrdreStatus_id.
        /// Reminders use the invoice print, and any other status prints nothing.
        /// </summary>
        private void ToolClick_print_draft()
        {
            // The status is read from the detail binding (_bs_head), not from the list grid, so it
            // is the order open in the detail view that gets printed.
            DataRow hvdFakRow = ((DataRowView)_bs_head.Current).Row;
            int idx = _ds_head.Tables[_head_table_name].Rows.IndexOf(hvdFakRow);

            int ordrestatus = 0;
            // Convert.ToString turns DBNull into an empty string, so a missing status fails
            // TryParse and leaves ordrestatus at 0.
            int.TryParse(Convert.ToString(_ds_head.Tables[_head_table_name].Rows[idx]["OrdreStatus_id"]), out ordrestatus);

            {
                if (ordrestatus == (int)Utilities.salesheadstatus.invoice)
                    PrintOrderStatusInvoice();
                else if (ordrestatus == (int)Utilities.salesheadstatus.offer)
                    PrintOrderStatusOffer();
                else if (ordrestatus == (int)Utilities.salesheadstatus.order)
                    PrintOrderStatusOrder();
                else if (ordrestatus == (int)Utilities.salesheadstatus.deleverynote)
                    PrintOrderStatusDeleveryNote();
                else if (ordrestatus == (int)Utilities.salesheadstatus.Reminder)
                    PrintOrderStatusInvoice();//simple styring, da reminder er lig med invoice
            }
        }

        /// <summary>
        /// Saves the order and opens the contribution overview, either for this order alone or,
        /// when it was created from a work order and the user chooses, for that whole work order.
        /// </summary>
        private void ToolClick_salesdb()
        {
            using (var Conn = new db_conn(Name))
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.Selected.Rows.Count == 1)
                {
                    // Temporary lines are removed before the save, so they are not written to the
                    // database.
                    RemoveTmpLine(true);

                    //save order
                    int result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", Conn.cn);

                    // ProjNr holds the linked work order number. It stays 0 when empty, and the
                    // work order branch then never runs.
                    int bilagsnr = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), out bilagsnr);

                    int annex_no = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["ProjNr"].Value.ToString(), out annex_no);

                    int createdfrom = 0;
                    int.TryParse(grid_sales_order_list.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out createdfrom);
                    FakturaCreatedFrom fr = FakturaCreatedFrom.Null;
                    // Any integer is accepted by the cast. A value that does not parse gives 0.
                    fr = (FakturaCreatedFrom)createdfrom;

                    bool gotofrom_wo = false;
                    bool wo_not_booked = false;

                    // The temporary work order tables are searched first and the booked tables
                    // second. wo_not_booked is set whenever the temporary search returns no rows.
                    if (annex_no > 0 && fr == FakturaCreatedFrom.Work_Order)
                    {
                        DataTable wotemp_tab = new DataTable();
                        wotemp_tab = Landaro.DAL.db_work_order_func.get_opghvd_tmp_on_annex_no(0, annex_no, Conn.da);
                        // The second lookup only runs when the first returned nothing. Its table
                        // replaces the first one for the row count check below.
                        if (wotemp_tab.Rows.Count == 0)
                        {
                            wotemp_tab = Landaro.DAL.db_work_order_func.get_opghvd(0, annex_no, Conn.da);
                            wo_not_booked = true;
                        }


                        // work order exist
                        if (wotemp_tab.Rows.Count > 0)
                        {
                            // Dialog, ask to user "go to wo".
                            if (MessageBoxLandaro.Show("Valg mulighed", "Denne faktura er tilknyttet en arbejdsordre" + "\n\n" + "Vil du se DB/DG for hele arbejdeordre " + annex_no + "?" + "\n\n" + "JA:  Så vises DB/DG for hele arbejdsordre!" + "\nNej: Så vises DB/DG kun for denne faktura!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                // Yes chooses figures for the whole work order and No chooses
                                // figures for this invoice alone.
                                gotofrom_wo = true;
                            }
                            else
                            {
                                gotofrom_wo = false;
                            }
                        }
                        else
                        {
                            gotofrom_wo = false;
                        }
                    }

                    // The product list is loaded with the true flag before any overview opens, and
                    // both branches load it again.
                    _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                    Landaro.Utilities.ProductTools.GetStaticProductsList(true, active_status.Active, Conn.da);

                    // The whole work order view needs all three conditions: the user chose it, a
                    // work order number exists, and the order was created from a work order.
                    if (gotofrom_wo == true && annex_no > 0 && fr == FakturaCreatedFrom.Work_Order)
                    {
                        int do_calc = 0;

                        Landaro.Utilities.ShowDBType sdb = Landaro.Utilities.ShowDBType.Salg;
                        // The figures type defaults to Salg and switches to OPG_TMP when
                        // wo_not_booked is set.
                        if (wo_not_booked) sdb = Landaro.Utilities.ShowDBType.OPG_TMP;

                        _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true, active_status.Active, Conn.da);

                        // The overview is keyed by the work order number, with 0 passed for both
                        // the product type and the last argument.
                        Landaro.Functions.Sales_overview sfrm = new Landaro.Functions.Sales_overview(sdb, annex_no, 0, do_calc);
                        sfrm.ShowDialog();
                        bool vare_fejl = sfrm._checkVareTypeFejl;
                        sfrm.Dispose();
                    }
                    else
                    {
                        // The header id is read only here, because this overview, unlike the work
                        // order one, takes it as its last argument.
                        int faktura_hvd_id = 0;
                        int.TryParse(grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), out faktura_hvd_id);

                        Landaro.Utilities.ShowDBType sdb = Landaro.Utilities.ShowDBType.OPG;

                        _runWaitForm.settext1("Validering - [ Henter varekartotek ]..", 10);
                        Landaro.Utilities.ProductTools.GetStaticProductsList(true, active_status.Active, Conn.da);

                        // The overview for this order alone is keyed by the order number, the
                        // sales order product type and the header id.
                        Landaro.Functions.Sales_overview sfrm = new Landaro.Functions.Sales_overview(sdb, bilagsnr, (int)ProductTypeEnum.SalgsOrdre, faktura_hvd_id);
                        sfrm.ShowDialog();
                        bool vare_fejl = sfrm._checkVareTypeFejl;
                        sfrm.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the documents screen for the active order, keyed by customer number and order
        /// number.
        /// </summary>
        private void ToolClick_documents()
        {

            // Temporary lines are removed before the license check, so this happens even when the
            // screen does not open.
            RemoveTmpLine(true);

            // Without the documents license only an information message is shown.
            if (Utilities.LicenseUtils.ModDocuments)
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0)
                {
                    // The same customer and order number pair identifies documents in the delete
                    // handler, so documents attached here are the ones that handler removes.
                    Landaro.Functions.Documents doc_from = new Landaro.Functions.Documents(DocumentFromModule.Salg, DocumentFromSubModule.SalgsBilag, grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString(), false);
                    doc_from.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                        "  - Debitor: (" + grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + "";
                    doc_from.ShowDialog();

                    // After the dialog closes, the document check runs again, because documents
                    // may have been added or removed.
                    CheckContainDocument();
                }
                else
                {
                    Utilities.MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("LANDARO Licens tjek!\nLicens til dokumenter kræves til dette menupunkt!" + "\n\nKontakt din LANDARO forhandler for yderligere information",
                     "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Saves the opened order and then prints its picking list.
        /// </summary>
        private void ToolClick_orderpickinglist()
        {

            // Temporary lines are removed before the save so they are not stored with the order.
            RemoveTmpLine(true);

            bool is_creatednew = false;

            // Save salgsordre
            int result = ToolLib.DbFunctionsAll.DoInsertUpdateCancel("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id");

            // The save result and the print result are both ignored, so the picking list prints
            // even if the save fails.
            is_creatednew = print_order_pluk_list();

        }

        /// <summary>
        /// Opens the document history for the active order. It needs the sales order license and an
        /// active data row.
        /// </summary>
        private void ToolClick_historyflow()
        {
            RemoveTmpLine(true);

            if (Utilities.LicenseUtils.ModDebOrder)
            {
                if (grid_sales_order_list.ActiveRow != null && grid_sales_order_list.ActiveRow.Index >= 0)
                {
                    // History is keyed by the header id, while the documents screen uses the order
                    // number. The order number appears only in the caption.
                    Landaro.Shared_forms.DocumentsHistory doc_from = new Landaro.Shared_forms.DocumentsHistory(DocumentFromModule.Salg, DocumentFromSubModule.SalgsBilag, grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString(), grid_sales_order_list.ActiveRow.Cells["id"].Value.ToString(), true);
                    doc_from.lNavnDocumentFrom.Text = "Dokumenter: Ordre nr. " + grid_sales_order_list.ActiveRow.Cells["BilagsNr"].Value.ToString() +
                        "  - Debitor: (" + grid_sales_order_list.ActiveRow.Cells["FakKundeNr"].Value.ToString() + ") " + grid_sales_order_list.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + "";
                    doc_from.ShowDialog();
                }
                else
                {
                    Utilities.MessageBoxLandaro.Show("Ordre ikke valgt!!", "Vælg en ordre, og prøv igen!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                MessageBox.Show("LANDARO Licens tjek!\nLicens til Salgsordre modul kræves til dette menupunkt!" +
                   "\n\nKontakt din LANDARO forhandler for yderligere information", "www.erpvendor.example", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }

        #endregion

    }

}
