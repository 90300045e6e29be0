/*
 * Handles four actions on the sales order form: deleting the selected order, refreshing the order
 * list, turning an order into a work order, and printing a draft that matches the order's status.
 * Deleting and converting both read the order's id, document number and customer from the active
 * row of GridOrders, then reload the stored head and lines through db_salgsbilag_func before
 * changing anything. Both work inside a SqlTracking transaction where several writes must succeed
 * or fail together, and both recalculate stock from the affected lines. Both end by calling
 * ToolClick_refresh so the grid shows the new state. Printing first saves the head held in
 * _bs_head and _ds_head, and then picks a print routine from the saved OrdreStatus_id.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinLiveTileView;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TouchKeyBoard;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.ThirdParty.LandaroKomOgGaa;
using Landaro.EDI;
using LicensLib;
using Landaro.Parameters;
using Landaro.Reports;
using Landaro.Shared_forms;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using Z.BulkOperations;
using ToolLib;
using System.Xml.Linq;
using Newtonsoft.Json;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using CreateWorkOrderFromPrompt = Landaro.Functions.WorkOrder.CreateWorkOrderFromPrompt;

namespace Landaro.Shared_forms
{
    public partial class SalesOrder : Form
    {
        #region Indlæs ordre
        /// <summary>
        /// Deletes the order in the active grid row. It runs only when exactly one row is selected
        /// and the active row has a real index. An order locked by someone else is refused. An
        /// order with lines is deleted together with its inventory transactions. An order without
        /// lines has only its head removed.
        /// </summary>
        private void ToolClick_delline()
        {
            if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1 && GridOrders.ActiveRow.Index != -1)
            {
                // cc supplies the data access object (cc.da) and connection (cc.cn) used by every
                // database call below, and is disposed when the method returns.
                using (var cc = new db_conn(this.Name))
                {
                    int FakHvd_tmp_id = 0;
                    // TryParse leaves the value at 0 when the cell text is not numeric, so an
                    // unreadable id looks up row 0.
                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out FakHvd_tmp_id);

                    int BilagsType = 0, BilagsNr = 0;
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsType"].Value.ToString(), out BilagsType);
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);
                    string FakKundeNr = GridOrders.ActiveRow.Cells["FakKundeNr"].Value.ToString();
                    string FakKundeNavn = GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString();

                    // The head is read again from the database, rather than from the grid, so the
                    // lock flag reflects locks set by other users since the grid was loaded.
                    DataTable _search_tmp = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, cc.da);

                    #region Order er låst af anden brugerx !
                    var locked = false;
                    string lockedBy = "";

                    // If no head row comes back, Rows[0] throws. The error is logged and locked
                    // stays false, so the delete flow carries on.
                    try
                    {
                        // The value is lower-cased before comparing, so both "True" and "true"
                        // from the Locked column count as locked.
                        if (_search_tmp.Rows[0]["Locked"].ToString().ToLower() == "true")
                        {
                            locked = true;
                            lockedBy = _search_tmp.Rows[0]["LockedBy"].ToString();
                        }
                    }
                    catch (Exception ex)
                    {
                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs delete_order_head (#_byThisUser)", ex);
                    }

                    // A locked order only shows a message naming the user in LockedBy, and nothing
                    // is deleted.
                    if (locked == true)
                    {
                        LandaroMessageBox.Show("Bilaget er låst af " + lockedBy + "!\nKan ikke slettes, før det bliver frigivet/udlæst!\n\nHvis låsning ikke vises på billede, så prøv at trykke på (Refresh) knap!", "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    else
                    #endregion
                    {
                        // do_delete decides whether anything is deleted at all. do_del_head picks
                        // the path: true means the order has lines and is deleted with its
                        // inventory transactions, while false together with do_delete means only
                        // the head is removed through Entity Framework.
                        bool do_delete = false;
                        bool do_del_head = false;
                        //Sletline

                        DataTable inven_table = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, cc.da);
                        // An order with lines needs the stronger double-check prompt. An empty
                        // order only gets a plain yes/no question.
                        if (inven_table.Rows.Count > 0)
                        {
                            if (PromptMsg_doublecheck.yes_no("Slet salgsordre med linjer.", "Salgsordre " + BilagsNr + " (" + FakKundeNavn + ") indeholder linjer." + Environment.NewLine + "Ønsker du at slette salgsordre og linjer ?") == DialogResult.Yes)
                            {

                                // When batch/serial handling is licensed, a single line with a
                                // batch or serial number blocks the whole deletion.
                                if (LicenseUtils.BatchSerie)
                                {
                                    #region BatchSerie mode
                                    var added_batchSerie = false;
                                    var batchno = ""; var serieno = "";
                                    // The loop stops at the first line that has either number, so
                                    // the warning shows that line's values. For example, lines
                                    // ("", "") and ("B7", "") stop at the second line, and the
                                    // message shows "B7/".
                                    foreach (DataRow li in inven_table.Rows)
                                    {
                                        // Reset on every row so values from an earlier row never
                                        // reach the test or the warning.
                                        batchno = ""; serieno = "";
                                        if (li["serial_number"] != System.DBNull.Value)
                                        {
                                            serieno = li["serial_number"].ToString();
                                        }
                                        if (li["batch_number"] != System.DBNull.Value)
                                        {
                                            batchno = li["batch_number"].ToString();
                                        }

                                        if (batchno != "" || serieno != "")
                                        {
                                            added_batchSerie = true;
                                            break;
                                        }
                                    }


                                    // No line carries a batch or serial number, so the order and
                                    // its lines may be deleted the full way.
                                    if (!added_batchSerie)
                                    {
                                        do_delete = true;
                                        do_del_head = true;
                                    }
                                    else if (added_batchSerie)
                                    {
                                        do_delete = false;
                                        do_del_head = false;
                                        // Nothing is deleted. The user must load the order and
                                        // remove the numbers from the line before trying again.
                                        LandaroMessageBox.Show("Linje med batch/serie -nr. angivet, kan ikke slettes!." + "\nBatch/Serie [ " + batchno + "/" + serieno + " ]\n" +
                                                            "\nIndlæs ordre og\nFjern batch/serie -nr. fra linjen!\n-Højreklik og vælg [Vis/angiv batch/serie -nr.]",
                                                            "Advarsel", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Without the batch/serial licence, confirming is enough to
                                    // delete the order and all its lines.
                                    do_delete = true;
                                    do_del_head = true;
                                }
                            }
                        }
                        else
                        {
                            // Empty order: the question uses the document type currently shown in
                            // cbBilagsType. Only do_delete is set, so the head-only path below is
                            // taken.
                            if (LandaroMessageBox.Show("Vil du slette " + cbBilagsType.Text + " til kunde: ( " + GridOrders.ActiveRow.Cells["FakKundeNavn"].Value.ToString() + " ) ?",
                                                    " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                do_delete = true;
                            }
                        }

                        if (do_delete == true)
                        {
                            bool do_delete_result = false;
                            // Full path: the head delete and the inventory transaction delete
                            // share one tracked transaction.
                            if (do_del_head)
                            {
                                // Everything up to the commit or rollback below belongs to this
                                // transaction.
                                SqlTracking.StartTrackingOpen();

                                #region db_query
                                // The name suggests this removes the head only after full booking.
                                // Its boolean result decides whether the inventory transactions
                                // are removed as well.
                                do_delete_result = db_salgsbilag_func.delete_fakhvd_tmp_by_id_after_full_booked(FakHvd_tmp_id);
                                // Inventory transactions are touched only after the head delete
                                // succeeded, so a failed head delete leaves them in place.
                                if (do_delete_result == true) //Slet lager-transaktioner
                                {
                                    // These are the document types whose inventory transactions
                                    // with this document number are removed. The inline comments
                                    // name each type.
                                    var remove_bilagstype = new List<int>();
                                    remove_bilagstype.Add(1); remove_bilagstype.Add(3); remove_bilagstype.Add(5); //kreditnota, salgsfaktura, følgeseddel
                                    remove_bilagstype.Add(12); remove_bilagstype.Add(13); remove_bilagstype.Add(14); //salgstilbud, salgsordre, bytteordre
                                    remove_bilagstype.Add(15); remove_bilagstype.Add(16); //arbejdsorden, arbejdsordre

                                    // Transactions are matched on the document number BilagsNr,
                                    // not on the head id, and across every listed type, with
                                    // moms_code 0.
                                    do_delete_result = db_inven_transactions_func.delete_inven_transactions_by_annex_no(BilagsNr,
                                                                                                                        remove_bilagstype,
                                                                                                                        moms_code: 0,
                                                                                                                        cc.da,
                                                                                                                        cc.cn);
                                }
                                #endregion

                                #region if db_query true/false
                                // Both deletes are committed only when both succeeded. Otherwise
                                // the whole tracked transaction is rolled back.
                                if (do_delete_result == true)
                                {
                                    SqlTracking.CommitTransAction();
                                }
                                else
                                {
                                    SqlTracking.RollBackTracking();
                                }
                                //opdater lager fra lagerfil pba sletninger
                                InventoryFunctions.update_inventory_from_inven_transactions(inven_table, deletemode: true, cc.da);
                                #endregion
                            }
                            else
                            {
                                #region Delete Using EntityFramwork
                                // Head-only path for orders with no lines. The query is limited to
                                // the active company, so an id that belongs to another company is
                                // not removed.
                                using (var cms = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                                {
                                    var debitor = cms.FAKHVD_TMP.Where(w => w.Company == GlobalVar.ActiveId && w.id == FakHvd_tmp_id).FirstOrDefault();
                                    if (debitor != null)
                                    {
                                        cms.FAKHVD_TMP.Remove(debitor);
                                    }
                                    // Success here means SaveSalesOrderContext returned 1. Any
                                    // other value leaves do_delete_result false, which skips the
                                    // document cleanup, but the list refresh at the end still
                                    // runs.
                                    if (SaveSalesOrderContext(cms) == 1)
                                    {
                                        do_delete_result = true;
                                    }
                                }
                                #endregion
                            }

                            // Document cleanup and reselecting a row happen only after a
                            // successful delete.
                            if (do_delete_result == true)
                            {
                                #region Try
                                try
                                {
                                    if (GridOrders.ActiveRow != null)
                                    {
                                        // The folder path is built from the order's data and is
                                        // needed both to count its files and to delete the
                                        // directory.
                                        string folder_path = BuildFolderPath();
                                        bool has_pic = false;
                                        int new_pics_amount = 0;
                                        int previous_removed_pics = 0;
                                        int DocumentId = 0;
                                        // Files in the order folder are counted only when the
                                        // sales order document folder setting is on. Otherwise the
                                        // count stays 0.
                                        if (generally_settings.doc_folder_so_active)
                                        {
                                            previous_removed_pics = Document_tools.CountFilesInDirectory(folder_path);
                                        }
                                        // document_exist fills DocumentId by ref. has_pic then
                                        // becomes true whenever DocumentId plus the folder file
                                        // count is above 0, even if document_exist returned false.
                                        has_pic = db_documents_func.document_exist(FakKundeNr, 1, 1, BilagsNr.ToString(), cc.da, ref DocumentId);
                                        new_pics_amount = DocumentId + previous_removed_pics;
                                        if (new_pics_amount > 0)
                                        {
                                            has_pic = true;
                                        }
                                        // Updates the ribbon's documents tool to match has_pic and
                                        // the count.
                                        RibbonMenu.Documents(ultraToolbarsManager1, "documents", has_pic, new_pics_amount, _image_documents_exits, _image_documents);
                                        if (has_pic)
                                        {
                                            DataTable pictable;
                                            pictable = db_documents_func.get_documents(FakKundeNr, 1, 1, BilagsNr.ToString(), cc.da);
                                            // Each document record is deleted by its DocumentId
                                            // column, and then the whole order folder is deleted.
                                            for (int i = 0; i <= pictable.Rows.Count - 1; i++)
                                            {
                                                ToolLib.DbFunctionsAll.DoDelete(pictable, i, "DocumentId");
                                            }
                                            Document_tools.DeleteDirectory(folder_path);
                                        }
                                    }
                                }
                                catch (Exception err)
                                {
                                    // A document error is only shown, and the row reselection and
                                    // refresh below still run.
                                    LandaroMessageBox.Show(err.Message, "www.vendor.example", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }

                                //select row before delete to mark row after refreshing -------------
                                var bm = GridOrders.ActiveRow.Index - 1;

                                // bm is the row above the deleted one, which is marked so the
                                // selection stays near the same place. Deleting row 3 activates
                                // row 2. Deleting row 0 gives -1, so no row is activated.
                                if (bm >= 0)
                                {
                                    GridOrders.Rows[bm].Activate();
                                    GridOrders.Rows[bm].Selected = true;
                                    // The first list names the tools to enable and the second the
                                    // tools to disable. The names must match the toolbar tool keys
                                    // exactly.
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }
                                else if (GridOrders.Rows.Count > 0)
                                {
                                    MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh", "book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }
                                else
                                {
                                    // The grid is empty, so only add and refresh stay enabled.
                                    MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|ordreflow", ultraToolbarsManager1);
                                }

                                #endregion
                            }

                            // The list is reloaded after any confirmed delete attempt, including
                            // one that failed, so the grid matches the database.
                            ToolClick_refresh();
                            GridOrders.Refresh();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reloads the order list and keeps the selection position. That is the active row's index
        /// when exactly one row is selected, and 0 otherwise, and it is passed to MainListData.
        /// </summary>
        private void ToolClick_refresh()
        {
            using (var cc = new db_conn(this.Name))
            {
                int current_row_id = 0;

                if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                {
                    current_row_id = GridOrders.ActiveRow.Index;
                }


                InitializeListOfOrder();
                MainListData(true, current_row_id);
            }
        }
        #endregion

        #region Arbejdsordre -> Fra Salgsordre

        /// <summary>
        /// Turns the selected sales order into a work order. It updates and unlocks the sales head,
        /// creates the work order from the stored head and lines, deletes the sales order unless it
        /// is archived, and moves inventory and batch/serial data to the new work order.
        /// </summary>
        private void ToolClick_add_to_workorder()
        {
            using (var cc = new db_conn(this.Name))
            {
                if (GridOrders.ActiveRow != null && GridOrders.ActiveRow.Index != -1)
                {
                    RemoveTmpLine(true);

                    int BilagsNr = 0;
                    int FakHvd_tmp_id = 0;

                    int.TryParse(GridOrders.ActiveRow.Cells["id"].Value.ToString(), out FakHvd_tmp_id);
                    int.TryParse(GridOrders.ActiveRow.Cells["BilagsNr"].Value.ToString(), out BilagsNr);

                    // standing_invoice is always false here, so the list, the DataTable and the
                    // database row all get false.
                    bool standing_invoice = false;
                    bool archive = true;
                    DialogResult answer = DialogResult.None;
                    // With archiving turned on, the double-check prompt also shows an archive
                    // option that writes into archive by ref, starting as true. Without it, a
                    // plain yes/no is shown and archive is forced to false.
                    if (sales_settings.sales_archive_sales_order)
                    {
                        answer = PromptMsg_doublecheck.yes_no("Salgsordre -> Arbejdsordre", "Ønsker du at oprette SalgsOrdre (" + BilagsNr + ") som en Arbejdsordre ?", "Arkiver salgsordre.", false, ref archive);
                    }
                    else
                    {
                        answer = LandaroMessageBox.Show("Ønsker du at oprette SalgsOrdre (" + BilagsNr + ") som en Arbejdsordre ?", "Salgsordre -> Arbejdsordre", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                        archive = false;
                    }

                    int OrdreNo = 0;
                    if (answer == DialogResult.Yes)
                    {
                        // The head details are loaded only when the head table is not in the
                        // dataset yet. The steps below use only its row 0.
                        if (_ds_head.Tables[_head_table_name] == null)
                        {
                            GetDataDetails(FakHvd_tmp_id, cc, false);
                        }
                        // The flags are written to both the list and the DataTable so the
                        // in-memory copies agree with the database update below.
                        _head_list = list_converter.make_sales_head_data_list_from_table(_ds_head.Tables[_head_table_name]);
                        _head_list[0].standing_invoice = standing_invoice;
                        _head_list[0].archived = archive;
                        _ds_head.Tables[_head_table_name].Rows[0]["standing_invoice"] = standing_invoice;
                        _ds_head.Tables[_head_table_name].Rows[0]["archived"] = archive;
                        OpenLockedBy(true);

                        try
                        {
                            // Saves the flags, clears the lock and stamps the change time and user
                            // on the sales head. If this fails, the error is logged and shown, and
                            // the method returns before any work order exists.
                            using (var cms = new LandaroSalesOrdersEntities(EF_Tools.ChangeConnStr("LandaroSalesOrdersEntities")))
                            {
                                int _hvd_Id = 0;
                                int.TryParse(Convert.ToString(_head_list[0].id), out _hvd_Id);
                                var sales_head = cms.FAKHVD_TMP.FirstOrDefault(w => w.Company == GlobalVar.ActiveId && w.id == _hvd_Id);
                                if (sales_head != null)
                                {
                                    sales_head.standing_invoice = standing_invoice;
                                    sales_head.archived = archive;
                                    sales_head.Locked = false;
                                    sales_head.LockedBy = "";
                                    sales_head.m_date = DateTime.Now;
                                    sales_head.m_by = GlobalVar._CurrentUserId;
                                    cms.SaveChanges();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs ToolClick_add_to_workorder", ex);
                            LandaroMessageBox.Show("Salgsordre (" + BilagsNr + ") kunne ikke opdateres!\nArbejdsordre er ikke oprettet.", "Salgsordre -> Arbejdsordre", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        // Head and lines are read again after the update, so the work order is
                        // built from the stored values, including the new archived flag.
                        DataTable head_table = db_salgsbilag_func.get_all_fakhvd_tmp_by_id(FakHvd_tmp_id, cc.da);
                        DataTable line_table = db_salgsbilag_func.get_all_faklin_tmp_by_FakHvd_id(FakHvd_tmp_id, cc.da);
                        DataTable extra_table = new DataTable();
                        int wo_hvd_id = 0;
                        // Returns the new work order number and head id through out parameters.
                        // wo_hvd_id is then used for the stock update, the prompt form, the profit
                        // calculation and the batch/serial move.
                        bool create_ok = WoFunctions.create_workorder_from_module(0, out OrdreNo, head_table, line_table, extra_table, WorkOrdreCreatedFrom.SalesOrder, BilagsNr, SqlConnectTranactionsType.Default, out wo_hvd_id, true);

                        if (create_ok)
                        {
                            // create_ok is reused to mean the sales order was handled. A
                            // non-archived order is deleted with SletTempBilag, while an archived
                            // one is kept and counts as done.
                            create_ok = false;
                            if (!archive)
                            {
                                create_ok = db_salgsbilag_func.SletTempBilag(FakHvd_tmp_id, standing_invoice, cc.da);
                            }
                            else
                            {
                                create_ok = true;
                            }

                            if (create_ok)
                            {
                                // Removes the inventory transactions tied to each sales line
                                // through identification_id. Lines whose id is 0 or cannot be
                                // parsed are skipped.
                                foreach (DataRow li in line_table.Rows)
                                {
                                    long identification_id = 0;
                                    long.TryParse(li["identification_id"].ToString(), out identification_id);
                                    if (identification_id > 0)
                                    {
                                        DataTable deleted = db_inven_transactions_func.delete_inven_transactions_by_identification_id(identification_id, cc.da);
                                        deleted.Clear();
                                    }
                                }
                                // Stock is recalculated first for the sales lines in delete mode,
                                // then for the new work order lines in OPGLIN_TMP, so both the
                                // removed and the new transactions are reflected.
                                InventoryFunctions.update_inventory_from_inven_transactions(line_table, true, cc.da);
                                InventoryFunctions.update_inventory_from_inven_transactions(wo_hvd_id, "OPGLIN_TMP", cc.da);

                                // Modal form that finishes the work order. Its header changes are
                                // saved only when it closes with OK.
                                var frm = new CreateWorkOrderFromPrompt();
                                frm.Text = "Opret Arbejdsordre ud fra Salgsordre";
                                frm.wo_head_id = wo_hvd_id;
                                frm.ShowDialog();

                                if (frm.DialogResult == DialogResult.OK)
                                {
                                    // The work order header is unlocked before its changes are
                                    // submitted.
                                    frm.current_wo_tmp_header.Locked = false;
                                    frm.current_wo_tmp_header.LockedBy = "";

                                    #region update document folderpath
                                    // The document folder is renamed only while it is empty. The
                                    // new path is built from the customer number, document number
                                    // and title, and the old directory is removed after the rename
                                    // when the path changed.
                                    if (Document_tools.IsDirectoryEmpty(frm.current_wo_tmp_header.doc_folder_path))
                                    {
                                        string new_folder_path = Document_tools.BuildWoDocPath(frm.current_wo_tmp_header.FakKundeNr, frm.current_wo_tmp_header.BilagsNr, frm.current_wo_tmp_header.OpgTitle, false);
                                        if (frm.current_wo_tmp_header.doc_folder_path != new_folder_path)
                                        {
                                            Document_tools.RenameDirectory(frm.current_wo_tmp_header.doc_folder_path, new_folder_path, false);
                                            Document_tools.DeleteDirectory(frm.current_wo_tmp_header.doc_folder_path);
                                            frm.current_wo_tmp_header.doc_folder_path = new_folder_path;
                                        }
                                    }
                                    #endregion

                                    // SubmitChanges writes the edited header. Sub work orders are
                                    // then updated from it, and the clocking app is synced only
                                    // when the header asks for it.
                                    frm.wo_detail.SubmitChanges();
                                    WoFunctions.UpdSubWorkOrdersFromParent(frm.current_wo_tmp_header);
                                    if (frm.current_wo_tmp_header.sync_to_clocking_system.GetValueOrDefault())
                                    {
                                        LandaroKomOgGaaFunctions.SyncBetweenLandaroAndClockingApp();
                                    }
                                }
                                // The form is disposed after its results are read, whether or not
                                // OK was chosen.
                                frm.Dispose();

                                // Profit over the work order lines is calculated whether or not
                                // the prompt was confirmed.
                                WoFunctions.LoopLinesCalcProfit(null, null, wo_hvd_id, _runWaitForm);

                                //messagesystem
                                MessageBoxLandaro_popup.Show(DesktopAlert_header, "Opret arbejdsordre",
                                                          "SalgsOrdre (" + BilagsNr + ") er oprettet som Arbejdsordre (" + OrdreNo + ")",
                                                          "SalgsOrdre " + BilagsNr, "Nr." + BilagsNr, new Size(300, 200));

                                // Returns to the list tab and disables the detail tab, since the
                                // sales order is no longer open for editing.
                                if (mcTabMain.SelectedTab.Index != 0)
                                {
                                    mcTabMain.SelectedTab = mcTabMain.Tabs[0];
                                    mcTabMain.ActiveTab = mcTabMain.Tabs[0];
                                }
                                mcTabMain.Tabs[0].Enabled = true;
                                mcTabMain.Tabs[1].Enabled = false;

                                // Reloads the details and the list. The position is kept by
                                // ListIndex when one row is selected, and otherwise the list
                                // reloads without a position.
                                if (GridOrders.ActiveRow != null && GridOrders.Selected.Rows.Count == 1)
                                {
                                    OrderDetailData(cc.da);
                                    MainListData(true, GridOrders.ActiveRow.ListIndex);
                                }
                                else
                                {
                                    OrderDetailData(cc.da);
                                    MainListData(false, -1);
                                }
                            }
                        }

                        #region set batch/serie number on work order lines
                        // Moves batch/serial records from each sales line to the matching work
                        // order line. It uses line_table read before the conversion, and each line
                        // runs in its own tracked transaction, so a failure rolls back only that
                        // line.
                        var sales_lines = list_converter.make_sales_line_data_list_from_table(line_table);
                        if (sales_lines != null)
                        {
                            try
                            {
                                foreach (var saleorder_line in sales_lines)
                                {
                                    try
                                    {
                                    // Key used to find the line's serial records, in the form
                                    // "BilagsNr|id". For example, order 1042 with line id 77 gives
                                    // "1042|77". The same form is rebuilt below for the work order
                                    // line.
                                    string debitor_no = saleorder_line.BilagsNr.ToString() + "|" + saleorder_line.id.ToString();
                                    string VareNr = saleorder_line.VareNr;
                                    // Throws if FakHvd_id is null; the catch below then rolls
                                    // back this line only.
                                    int FakHvd_id = saleorder_line.FakHvd_id.Value;
                                    // Serial records stored under line modules 0 and 4 are both
                                    // picked up.
                                    var line_modules = new List<int>();
                                    line_modules.Add(0);
                                    line_modules.Add(4);
                                    var serie_list = list_converter.make_inven_serie_no_list_from_table(db_batch_serie_func.get_inven_serie_no_to_line(VareNr, debitor_no, FakHvd_id, line_modules, cc.da));

                                    SqlTracking.StartTrackingOpen();
                                    foreach (var serie in serie_list)
                                    {
                                        if (serie != null)
                                        {
                                            using (var ccs = new LandaroStdDirectoriesEntities(EF_Tools.ChangeConnStr("LandaroStdDirectoriesEntities")))
                                            {
                                                // The work order line is found by head id plus the
                                                // serial number, batch number, line number and
                                                // quantity copied from the sales line, and the first
                                                // match is used.
                                                var wo_line = ccs.OPGLIN_TMP.Where(w => w.wo_head_id == wo_hvd_id
                                                                 && w.serial_number == saleorder_line.serial_number
                                                                 && w.batch_number == saleorder_line.batch_number
                                                                 && w.LinieNr == saleorder_line.LinieNr
                                                                 && w.Antal == saleorder_line.Antal).FirstOrDefault();

                                                // Module 4 records become 6, and every other module
                                                // becomes 5.
                                                short card_module = 5;
                                                if (serie.line_module == 4)
                                                {
                                                    card_module = 6;
                                                }
                                                else
                                                {
                                                    card_module = 5;
                                                }

                                                serie.line_module = card_module; //5 = OPGLIN, 6 = OPGLIN
                                                serie.debitor_no = wo_line.BilagsNr.ToString() + "|" + wo_line.Id.ToString();
                                                serie.sales_id = wo_hvd_id;
                                                // Each record is updated with the new module, work
                                                // order line key and work order head id, inside the
                                                // line's tracked transaction.
                                                db_batch_serie_func.update_inven_serie_no_TA(serie);
                                            }
                                        }
                                    }
                                    SqlTracking.CommitTransAction();
                                    }
                                    catch (Exception ex)
                                    {
                                        SqlTracking.RollBackTracking();
                                        Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "SalesOrder.cs ToolClick_add_to_workorder", ex);
                                    }
                                }
                            }
                            catch
                            {
                                // Rolls back if an error is thrown outside the per-line try, for
                                // example while enumerating sales_lines.
                                SqlTracking.RollBackTracking();
                            }
                        }
                        #endregion

                        // Runs whenever the user answered Yes and the head update did not fail,
                        // whatever the work order creation returned.
                        ToolClick_refresh();
                    }
                }
            }
        }
        #endregion
        #region Udskriv salgsordre i tilstand -> Tilbud/Ordre/Følgeseddel/Faktura
        /// <summary>
        /// Saves the current head and prints it as an invoice, offer, order or delivery note,
        /// chosen by its OrdreStatus_id.
        /// </summary>
        private void ToolClick_print_draft()
        {
            // Called first, before the head is saved and the status is read.
            RemoveTmpLine(true);
            int OrdreStatus_id;

            //Saving
            using (var v = new db_conn(this.Name))
            {
                //General global code to insert and update head
                ToolLib.DbFunctionsAll.DoInsertUpdateCancel_WOC("save", _bs_head, _ds_head, _head_table_name, 1, true, "Id", v.cn);
            }

            #region get data
            // Current row of the head binding source. Its position in the head table locates the
            // saved OrdreStatus_id.
            System.Data.DataRow r = ((DataRowView)_bs_head.Current).Row;
            int ix = 0;

            ix = _ds_head.Tables[_head_table_name].Rows.IndexOf(r);

                // A missing or non-numeric status parses to 0, which prints an invoice.
                int.TryParse(Convert.ToString(_ds_head.Tables[_head_table_name].Rows[ix]["OrdreStatus_id"]), out OrdreStatus_id);

            #endregion
            // Status 0 and 4 both print an invoice, 1 an offer, 2 an order and 3 a delivery note.
            // Any other value prints nothing.
            if (OrdreStatus_id == 0)
            {
                #region skriv ud faktura
                PrintOrderStatusInvoice();
                #endregion
            }
            else if (OrdreStatus_id == 1)
            {
                #region skriv ud tilbud

                PrintOrderStatusOffer();

                #endregion
            }
            else if (OrdreStatus_id == 2)
            {
                #region skriv ud ordre
                PrintOrderStatusOrder();
                #endregion
            }
            else if (OrdreStatus_id == 3)
            {
                #region skriv ud følgeseddel
                PrintOrderStatusDeleveryNote();
                #endregion
            }
            else if (OrdreStatus_id == 4)
            {
                #region skriv ud faktura
                PrintOrderStatusInvoice();
                #endregion
            }
        }
        #endregion
    }
}
