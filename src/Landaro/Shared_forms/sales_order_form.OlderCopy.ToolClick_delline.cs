/*
 * Handles the toolbar actions for the order grid on the sales order form. These are deleting the
 * selected temporary order head with its lines, reloading the lists, turning a sales order into a
 * work order, printing a draft by order status, and opening the DB/DG overview. Most of the
 * actions read the id, BilagsNr and other cells of GridOrders.ActiveRow, and most of them open a
 * db_conn named after the form for their lookups. Deletion and work order creation wrap their
 * writes in SqlTracking start, commit and rollback calls, then recompute stock from inventory
 * transactions. Printing and the overview use the form-level _ds_head, _bs_head and
 * _head_table_name, so the current head must already be loaded when they run.
 */
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Mailservice;
using Landaro.MailService;
using Landaro.Shared_Functions;
using Landaro.Utilities;
using static Landaro.Utilities.Enities.inven_class;
using static Landaro.Utilities.Enities.sales_head_class;
using static Landaro.Utilities.Enities.sales_line_class;
using Landaro.Utilities.Loader;
using Landaro.Utilities.LogMovements;
using Infragistics.Documents.Excel;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using File = System.IO.File;
using Image = System.Drawing.Image;
using Font = System.Drawing.Font;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;
using Landaro.Utilities.EF;

namespace Landaro.Shared_forms
{
    public partial class sales_order_form : Form
    {
        /// <summary>
        /// Deletes the one selected temporary sales order head after the user confirms. A locked
        /// order is refused with a message. An order with lines needs a double-check prompt, and
        /// when the batch/serial license is on it is refused if any line carries a batch or serial
        /// number. With lines, the head and its inventory transactions are removed in one tracked
        /// transaction. Without lines, only the head is removed, through Entity Framework. After a
        /// successful delete, linked documents are removed and the toolbar tools are set by how
        /// many rows remain.
        /// </summary>
        private void ToolClick_delline()
        {
            // Acts only when exactly one row is selected and active, and skips an active row whose
            // Index is -1.
            if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1 && GridOrders.ActiveRow.Index !=-1)
            {
                using (db_conn db = new db_conn(Name))
                {



                    int FakHvd_tmp_id = 0;
                    // TryParse leaves 0 when the cell is not an integer, so the lookups below
                    // would then run with id 0.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out FakHvd_tmp_id);
                    int currBilagNr = 0;
                    int currBilag = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsType"].Value.ToString(), out currBilag);
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out currBilagNr);
                    string currKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    string currKundeNavn = GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();
                    // The head is read again from the database rather than from the grid, so the
                    // lock flag reflects the stored state.
                    DataTable displayneworder = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, db.da);

                    bool recordLocked = false;
                    string recordLockedBy = "";
                    // If the lookup returns no rows, Rows[0] throws and the catch only logs it, so
                    // recordLocked stays false and deletion goes on.
                    try
                    {
                        // Compared as lower-case text, so a boolean column rendered as "True"
                        // counts as locked.
                        if (displayneworder.Rows[0]["Locked"].ToString().ToLower() == "true")
                        {
                            recordLocked = true;
                            recordLockedBy = displayneworder.Rows[0]["LockedBy"].ToString();

                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs delete_order_head (#_byThisUser)", ex, "");
                    }

                    if (!recordLocked)
                    {
                        // trueToDelete gates any deletion. trueToDeleteLine selects the path that
                        // also removes lines and inventory transactions, and it is set only when
                        // the order has lines.
                        bool trueToDelete = false;
                        bool trueToDeleteLine = false;
                        // The lines are read before deletion and reused later to recalculate stock
                        // for their products.
                        DataTable faklin = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, db.da);
                        if (faklin.Rows.Count > 0)
                        {
                            if ((PromptMsg_doublecheck.yes_no("Slet salgsordre med linjer.",
                            "Salgsordre " + currBilagNr.ToString() + " (" + currKundeNavn + ") indeholder linjer." + Environment.NewLine + "Ønsker du at slette salgsordre og linjer ?")) == DialogResult.Yes)
                            {
                                // Under the batch/serial license, one line with a batch or serial
                                // number blocks deletion of the whole order. The loop stops at the
                                // first such line.
                                if (LicenseUtils.BatchSerie == true)
                                {
                                    bool bacthSerie = false;
                                    string batchNumber = "";
                                    string serialNumber = "";

                                    foreach (DataRow row in faklin.Rows)
                                    {
                                        // Reset on each pass so the numbers shown in the warning
                                        // come only from the line that blocked the delete.
                                        batchNumber = "";
                                        serialNumber = "";
                                        if (row["serial_number"] != System.DBNull.Value)
                                        {
                                            serialNumber = row["serial_number"].ToString();
                                        }
                                        if (row["batch_number"] != System.DBNull.Value)
                                        {
                                            batchNumber = row["batch_number"].ToString();
                                        }

                                        // A line counts as carrying batch/serial data if either
                                        // column is non-null and non-empty. For example, batch ""
                                        // with serial "A7" still blocks.
                                        if (serialNumber != "" || batchNumber != "")
                                        {
                                            bacthSerie = true;
                                            break;
                                        }
                                    }

                                    if (bacthSerie == false)
                                    {
                                        trueToDelete = true;
                                        trueToDeleteLine = true;
                                    }
                                    else if (bacthSerie == true)
                                    {
                                        trueToDelete = false;
                                        trueToDeleteLine = false;
                                        // Both flags stay false, so nothing is deleted. The user
                                        // is told to load the order and remove the batch/serial
                                        // numbers from the line first.
                                        LandaroMessageBox.Show(
                                            "Linje med batch/serie -nr. angivet, kan ikke slettes!." +
                                            "\nBatch/Serie [ " + batchNumber + "/" + serialNumber + " ]" +
                                            "\n\nIndlæs ordre og" +
                                            "\nFjern batch/serie -nr. fra linjen!" +
                                            "\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]"
                                            , "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // Without the license, batch and serial numbers are not
                                    // checked at all.
                                    trueToDelete = true;
                                    trueToDeleteLine = true;
                                }
                            }
                        }
                        else
                        {
                            // An order without lines needs only this single confirmation.
                            // trueToDeleteLine stays false, so the Entity Framework path below is
                            // taken.
                            if (LandaroMessageBox.Show("Vil du slette " + cbBilagsType.Text + " til kunde: ( " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                trueToDelete = true;
                            }
                        }

                        if (trueToDelete)
                        {
                            bool successInt = false;

                            if (trueToDeleteLine)
                            {
                                // The head delete and the inventory transaction delete are grouped
                                // so that both are committed or both are rolled back.
                                SqlTracking.StartTrackingOpen();

                                successInt = db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(FakHvd_tmp_id);

                                if (successInt)
                                {
                                    // Module codes passed together with the order number to choose
                                    // which inventory transactions are deleted. The list is used
                                    // exactly as given.
                                    List<int> lines_moduls = new List<int>();
                                    lines_moduls.Add(1);
                                    lines_moduls.Add(3);
                                    lines_moduls.Add(5);
                                    lines_moduls.Add(12);
                                    lines_moduls.Add(13);
                                    lines_moduls.Add(14);
                                    lines_moduls.Add(15);
                                    lines_moduls.Add(16);

                                    // Runs only after the head delete succeeded, and its result
                                    // then decides between commit and rollback.
                                    successInt = db_inven_transactions_func.delete_inven_transactions_by_annex_no(currBilagNr, lines_moduls, 0, db.da, db.cn);

                                }

                                if (successInt)
                                {
                                    SqlTracking.CommitTransAction();
                                }
                                else
                                {
                                    SqlTracking.RollBackTracking();
                                }

                                // Recalculates stock for the products on the lines read earlier.
                                // This call runs after either a commit or a rollback.
                                InventoryFunctions.update_inventory_from_inven_transactions(faklin, true, db.da);


                            }
                            else
                            {
                                using (LandaroSalesOrdersEntities db_context = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                {
                                    // Filtered by GlobalVar.ActiveId as well as id, so only the
                                    // active company's head with this id can be removed.
                                    FAKHVD_TMP tmpHead = (db_context.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == FakHvd_tmp_id)).FirstOrDefault();

                                    if (tmpHead != null)
                                    {
                                        db_context.FAKHVD_TMP.Remove(tmpHead);
                                    }
                                    // Only a return value of exactly 1 from SaveSalesOrderContext
                                    // counts as a successful delete.
                                    if (SaveSalesOrderContext(db_context) == 1)
                                    {
                                        successInt = true;
                                    }

                                }

                            }

                            // Document cleanup and grid navigation happen only after a successful
                            // delete. Otherwise only the grid refresh below runs.
                            if (successInt)
                            {
                                int currentRow;

                                // delete ref. documents on sales order //
                                try
                                {
                                    // Any exception in this document cleanup is swallowed by the
                                    // empty catch, so the grid update after it still runs.
                                    if (GridOrders.ActiveRow != null)
                                    {

                                        int new_ref_id = 0;
                                        // Documents are looked up by customer number, two fixed
                                        // arguments of 1 and the order number as text. Each found
                                        // row is then deleted by its DocumentId.
                                        if (db_documents_func.document_exist(currKundeNr, 1, 1, currBilagNr.ToString(), db.da, ref new_ref_id))
                                        {
                                            DataTable dt_ref_doc = db_documents_func.get_documents(currKundeNr, 1, 1, currBilagNr.ToString(), db.da);
                                            for (int i = 0; i <= dt_ref_doc.Rows.Count - 1; i++)
                                            {
                                                DbFunctionsAll.DoDelete(dt_ref_doc, i, "DocumentId");
                                            }
                                        }
                                    }
                                }
                                catch { }

                                // Moves the selection to the row above the active one. For
                                // example, ListIndex 5 activates row 4, while ListIndex 0 gives -1
                                // and falls through to the branches that only check whether rows
                                // remain.
                                currentRow = GridOrders.ActiveRow.ListIndex - 1;
                                if (currentRow >= 0)
                                {
                                    GridOrders.Rows[currentRow].Activate();
                                    GridOrders.Rows[currentRow].Selected = true;
                                    // The first string lists the tools to enable and the second
                                    // lists the tools to disable, each separated by |.
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }
                                else if (GridOrders.Rows.Count > 0)
                                {
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }
                                else
                                {
                                    // With no rows left, only add and refresh stay enabled,
                                    // because every other tool needs a selected order.
                                    MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }
                            }



                            GridOrders.Refresh();
                        }
                    }
                    else if (recordLocked)
                    {
                        // A locked order is never deleted here. The message names the holder from
                        // the LockedBy column and suggests a refresh if the lock is not shown.
                        LandaroMessageBox.Show("Bilaget er låst af " + recordLockedBy + "!\n" +
                            "Kan ikke slettes, før det bliver frigivet/udlæst!\n\n" +
                            "Hvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

        }
        /// <summary>
        /// Reloads the detail data, rebuilds the order list and reloads the main list. It passes
        /// the active row's Index so the selection can be restored, or 0 when there is not exactly
        /// one selected row.
        /// </summary>
        private void ToolClick_refresh()
        {
            using (db_conn db = new db_conn(Name))
            {
                int head_index = 0;

                if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                {
                    head_index = GridOrders.ActiveRow.Index;
                }

                OrderDetailData(db.da);
                InitializeListOfOrder();
                MainListData(true, head_index);
            }
        }
        /// <summary>
        /// Converts the selected sales order into a work order after a yes/no prompt. The work
        /// order is built from the order's head and lines inside a tracked transaction, which is
        /// committed only if the temporary sales order is then deleted. After the commit, the
        /// inventory transactions linked to each line's identification_id are deleted and stock is
        /// recalculated for the sales lines and the new work order lines. A dialog then lets the
        /// user finish the work order. Finally, each line's batch/serial records are relinked to
        /// the matching work order line, one transaction per line; this loop runs after either
        /// outcome.
        /// </summary>
        private void ToolClick_add_to_workorder()
        {
            using (db_conn db = new db_conn(Name))
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                {
                    RemoveTmpLine(true);

                    int currId = 0;
                    // TryParse gives 0 for a non-integer cell, and that value is then used as the
                    // head id for every lookup below.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out currId);

                    int currBilagsNr = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out currBilagsNr);
                    int success = 0;

                    if (LandaroMessageBox.Show("Ønsker du at oprette SalgsOrdre (" + currBilagsNr.ToString() + ") som en Arbejdsordre ?",
                        "Salgsordre -> Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        mt tmp = new mt();

                        // The head details are loaded only when the head table is not yet in
                        // _ds_head. The table is then converted into _head_list.
                        if (_ds_head.Tables[_head_table_name] == null)
                        {
                            GetDataDetails(currId, db);
                        }
                        _head_list = list_converter.make_sales_head_data_list_from_table(
                            _ds_head.Tables[_head_table_name]);

                        OpenLockedBy(true);

                        // Salgsordre hoved -> wo hoved //
                        DataTable source_head = new DataTable();
                        // The head and lines are read from the temporary tables by head id and
                        // passed as the source for the new work order.
                        source_head = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(currId, db.da);

                        // Salgsordre linjer -> wo linjer //
                        DataTable source_line = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(currId, db.da);

                        // produktions linjer ikke i brug //
                        DataTable temp_line = new DataTable();

                        SqlTracking.StartTracking();

                        // Reset before the call, which returns the new work order head id through
                        // its out parameter.
                        tmp._wo_hvd_id = 0;

                        // Begin is passed with the transaction started above. success receives the
                        // number that the popup later shows as the work order number.
                        if (WoFunctions.create_workorder_from_module(0, out success, source_head, source_line, temp_line, WorkOrdreCreatedFrom.SalesOrder,
                          currBilagsNr, SqlConnectTranactionsType.Begin, out tmp._wo_hvd_id, true))
                        {

                            // The temporary sales order is deleted before the commit, so creating
                            // the work order and removing the sales order succeed or fail
                            // together.
                            if (db_salgsbilag_func.SletTempBilag(currId, false, db.da))
                            {

                                SqlTracking.CommitTransAction();

                                // slet batcher/serie -nr //
                                foreach (DataRow crit in source_line.Rows)
                                {
                                    long recId = 0;
                                    // Lines whose identification_id does not parse to a positive
                                    // value are skipped.
                                    long.TryParse(crit["identification_id"].ToString(), out recId);

                                    if (recId > 0)
                                    {
                                        DataTable inven_transactions_for_batserie = db_inven_transactions_func.delete_inven_transactions_by_identification_id(recId, db.da);
                                        inven_transactions_for_batserie.Clear();
                                    }
                                }
                                // fjern lock og opdater lagerstatus //
                                InventoryFunctions.update_inventory_from_inven_transactions(source_line, true, db.da);
                                // This overload recalculates stock from the new work order's lines
                                // in OPGLIN_TMP, using the head id returned by the creation call.
                                InventoryFunctions.update_inventory_from_inven_transactions(tmp._wo_hvd_id, "OPGLIN_TMP", db.da);

                                // afslut arbejdsordre //
                                CreateWorkOrderFromPrompt createWOF = new CreateWorkOrderFromPrompt();
                                createWOF.Text = "Opret Arbejdsordre ud fra Salgsordre";
                                createWOF.wo_head_id = tmp._wo_hvd_id;
                                createWOF.ShowDialog();

                                // Only when the dialog returns OK is the work order head unlocked
                                // and saved through the dialog's own context.
                                if (createWOF.DialogResult == DialogResult.OK)
                                {
                                    createWOF.current_wo_tmp_header.Locked = false;
                                    createWOF.current_wo_tmp_header.LockedBy = "";
                                    createWOF.WorkOrdersContext.SaveChanges();
                                }
                                createWOF.Dispose();

                                // db / dg //
                                WoFunctions.LoopLinesCalcProfit(wo_head_id: tmp._wo_hvd_id, WaitForm: _runWaitForm);

                                // The popup shows the sales order number next to the number that
                                // the creation call returned in success.
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opret arbejdsordre",
                                    "SalgsOrdre (" + currBilagsNr.ToString() + ") er oprettet som Arbejdsordre (" + success.ToString() + ")",
                                    "SalgsOrdre " + currBilagsNr.ToString(), "Nr." + currBilagsNr.ToString(), new Size(300, 200));

                                // Switches back to the first tab and disables the second, so the
                                // order list is shown instead of the details.
                                if (mcTabMain.SelectedTab.Index != 0)
                                {
                                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                }

                                mcTabMain.Tabs[0].Enabled = true;
                                mcTabMain.Tabs[1].Enabled = false;

                                // Reloads the list and keeps the active row's ListIndex when
                                // exactly one row is selected. Otherwise it reloads without a
                                // selection.
                                if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                                {
                                    OrderDetailData(db.da);
                                    MainListData(true, GridOrders.ActiveRow.ListIndex);
                                }
                                else
                                {
                                    OrderDetailData(db.da);
                                    MainListData(false, -1);
                                }
                            }
                            else
                            {
                                SqlTracking.RollBackTracking();
                            }

                        }
                        else
                        {
                            SqlTracking.RollBackTracking();
                        }

                        // Built from source_line, which was read before the sales order was
                        // deleted, so the line data is still available here.
                        List<sales_line_data> _line_list = list_converter.make_sales_line_data_list_from_table(source_line);


                        if (_line_list != null)
                        {
                            try
                            {
                                foreach (var crit in _line_list)
                                {
                                    try
                                    {
                                    mu tmp1 = new mu();

                                    tmp1.cpn = tmp;
                                    tmp1.saleorder_line = crit;

                                    string linienr_bilagsnr = tmp1.saleorder_line.BilagsNr.ToString() + "|" + tmp1.saleorder_line.id.ToString();
                                    string productid = tmp1.saleorder_line.VareNr;
                                    // FakHvd_id.Value throws if a line has no head id. That
                                    // exception skips only this line through the catch.
                                    int fakhvd_tmp_id = tmp1.saleorder_line.FakHvd_id.Value;
                                    // Module 0 and the work order line module are passed to choose
                                    // which serial records belong to the line.
                                    List<int> line_moduls = new List<int>();
                                    line_moduls.Add(0);
                                    line_moduls.Add((int)ProductionModuleType.WO_line);

                                    List<inven_serie_no_Enities> _it_list = list_converter.make_inven_serie_no_list_from_table(DAL.db_batch_serie_func.get_inven_serie_no_to_line(productid, linienr_bilagsnr, fakhvd_tmp_id, line_moduls, db.da));

                                    // One tracked transaction per sales line. It is committed
                                    // after all of the line's records are updated and rolled back
                                    // by the catch if any step throws.
                                    SqlTracking.StartTrackingOpen();

                                    foreach (var filt in _it_list)
                                    {
                                        if (filt != null)
                                        {
                                            using (LandaroStdDirectoriesEntities db_OPG = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                            {
                                                // Finds the new work order line that matches the
                                                // sales line by serial number, batch number, line
                                                // number and quantity, within the new work order
                                                // only.
                                                var OPGLIN_TMP = db_OPG.OPGLIN_TMP.Where(w => w.wo_head_id == tmp1.cpn._wo_hvd_id
                                                    && w.serial_number == tmp1.saleorder_line.serial_number
                                                    && w.batch_number == tmp1.saleorder_line.batch_number
                                                    && w.LinieNr == tmp1.saleorder_line.LinieNr
                                                    && w.Antal == tmp1.saleorder_line.Antal).FirstOrDefault();


                                                // Records that came from a work order line are
                                                // marked as a connected work order line. All other
                                                // records become purchase order lines.
                                                short line_module = (int)ProductionModuleType.PurchaseOrder_line;
                                                if (filt.line_module == (int)ProductionModuleType.WO_line)
                                                {
                                                    line_module = (int)ProductionModuleType.WO_line_conect;
                                                }
                                                else
                                                {
                                                    line_module = (int)ProductionModuleType.PurchaseOrder_line;
                                                }

                                                // The record is relinked to the work order line
                                                // through the key "BilagsNr|Id", with the work order
                                                // head id stored as its sales id.
                                                string debitor_no = OPGLIN_TMP.BilagsNr.ToString() + "|" + OPGLIN_TMP.Id.ToString();
                                                int sales_no = tmp1.cpn._wo_hvd_id;

                                                filt.line_module = line_module;
                                                filt.debitor_no = debitor_no;
                                                filt.sales_id = sales_no;
                                                db_batch_serie_func.update_inven_serie_no_TA(filt);
                                            }
                                        }
                                    }
                                    SqlTracking.CommitTransAction();
                                    }
                                    catch (Exception ex)
                                    {
                                        SqlTracking.RollBackTracking();
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "sales_order_form.cs ToolClick_add_to_workorder", ex, "");
                                    }
                                }
                            }
                            catch
                            {
                                // The outer catch rolls back if anything throws outside the
                                // per-line handling.
                                SqlTracking.RollBackTracking();
                            }

                        }
                    }
                }
            }
        }
        /// <summary>
        /// Prints a draft chosen by the OrdreStatus_id of the head under the binding source's
        /// current item. 0 and 4 print an invoice, 1 an offer, 2 an order and 3 a delivery note.
        /// Any other value prints nothing.
        /// </summary>
        private void ToolClick_print_draft()
        {

            DataRow ft = ((DataRowView)_bs_head.Current).Row;
            // The row's index in the head table is taken from the DataRowView, so the status is
            // read from the same row the binding source points at.
            int index = _ds_head.Tables[_head_table_name].Rows.IndexOf(ft);


            int curr;
            // Convert.ToString turns DBNull into an empty string, which fails TryParse and gives
            // 0. An empty status therefore prints as an invoice.
            Int32.TryParse(Convert.ToString(_ds_head.Tables[_head_table_name].Rows[index]["OrdreStatus_id"]), out curr);

            if (curr == 0)
            {
                this.PrintOrderStatusInvoice();
            }
            else if (curr == 1)
            {
                this.PrintOrderStatusOffer();
            }
            else if (curr == 2)
            {
                this.PrintOrderStatusOrder();
            }
            else if (curr == 3)
            {
                this.PrintOrderStatusDeleveryNote();
            }
            else if (curr == 4)
            {
                this.PrintOrderStatusInvoice();
            }
        }

        /// <summary>
        /// Saves pending head edits and opens the Sales_overview (DB/DG) dialog. For an invoice
        /// created as a one-time bill from a work order, the user can choose to see the whole work
        /// order. In that case the temporary work order head is tried first, and the booked one is
        /// used if none is found, which changes the view type. In every other case the overview is
        /// shown for this sales order's number and head id.
        /// </summary>
        private void ToolClick_salesdb()
        {
            using (db_conn db = new db_conn(Name))
            {
                if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                {
                    RemoveTmpLine(true);

                    // Saves head changes before the cells are read, so the overview works on
                    // stored data.
                    DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", db.cn); // Saves changes

                    int currBilagsNr = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out currBilagsNr);

                    int currProjNr = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["ProjNr"].Value.ToString(), out currProjNr);
                    int currCreatedFrom = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["CreatedFrom"].Value.ToString(), out currCreatedFrom);
                    FakturaCreatedFrom currFromModule = FakturaCreatedFrom.No;
                    // The integer CreatedFrom cell is cast straight to the enum, and only
                    // Yes_one_time_bill together with a positive project number leads to the work
                    // order question.
                    currFromModule = (FakturaCreatedFrom)currCreatedFrom;

                    bool CreatedFromOneTime = false;
                    bool woBooked = false;

                    if (currProjNr > 0 && currFromModule == FakturaCreatedFrom.Yes_one_time_bill)
                    {
                        DataTable dt = new DataTable();
                        // A work order found among the temporary heads counts as open. When none
                        // is found, the booked heads are read and woBooked is set even if that
                        // read also returns no rows.
                        dt = db_work_order_func.get_opghvd_tmp_on_annex_no(0, currProjNr, db.da);
                        if (dt.Rows.Count == 0)
                        {
                            dt = db_work_order_func.get_opghvd(0, currProjNr, db.da);
                            woBooked = true;
                        }

                        // Without any matching work order no question is asked, and only this
                        // invoice's overview is shown.
                        if (dt.Rows.Count > 0)
                        {
                            if (LandaroMessageBox.Show("Denne faktura er tilknyttet en arbejdsordre\n\n" +
                            "Vil du se DB/DG for hele arbejdeordre " + currProjNr.ToString() + "?" + "\n\nJA:  Så vises DB/DG for hele arbejdsordre!" +
                            "\nNej: Så vises DB/DG kun for denne faktura!", "Valg mulighed", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                CreatedFromOneTime = true;
                            }
                            else
                            {
                                CreatedFromOneTime = false;
                            }
                        }
                        else
                        {
                            CreatedFromOneTime = false;
                        }
                    }

                    _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                    // The product list is reloaded before an overview is opened, and each branch
                    // below reloads it again right before its own dialog.
                    ProductTools.GetStaticProductsList(true);

                    if (CreatedFromOneTime && currProjNr > 0 && currFromModule == FakturaCreatedFrom.Yes_one_time_bill)
                    {
                        int cpn_header = 0;
                        ShowDBType showDBType = ShowDBType.wo;

                        if (woBooked)
                        {
                            // A booked work order switches the view type to invoice-on-delivery,
                            // while an open one keeps the work order view.
                            showDBType = ShowDBType.invoiceondeliverytype;
                        }

                        _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                        ProductTools.GetStaticProductsList(true);
                        // cpn_header stays 0, so this overview is keyed by view type and project
                        // number alone.
                        Sales_overview So1 = new Sales_overview(showDBType, currProjNr, 0, cpn_header); // sales desk top //
                        So1.ShowDialog();

                        bool checkVareTypeFejl = So1._checkVareTypeFejl;
                        So1.Dispose();
                        // Returns here so the invoice-only overview below is not opened as well.
                        return;
                    }

                    int currHeadId = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out currHeadId);

                    ShowDBType headDBType = ShowDBType.invoicetype;
                    _runWaitForm.SetLoaderText("Validering - [ Henter produktkartotek ]..", 10);
                    ProductTools.GetStaticProductsList(true);
                    // Keyed by the order number, the sales order invoice type and the head id, so
                    // only this sales order's figures are shown.
                    Sales_overview SO2 = new Sales_overview(headDBType, currBilagsNr, (int)FakturaType.Salesorder, currHeadId); // sales desk top //
                    SO2.ShowDialog();

                    bool headVareTypeFejl = SO2._checkVareTypeFejl;
                    SO2.Dispose();
                }
            }
        }

    }
}
