/*
 * Deletes the work order selected in grid_list and then reloads the list. ToolClick_delete does
 * nothing unless exactly one row is selected, and it stops with a popup if the order is locked. An
 * order with lines goes through a confirmation, removal of its inventory transactions, an
 * inventory update and removal of its temporary data. An order without lines is removed through
 * WorkOrdersContext. The local flag i decides whether the shared cleanup runs: Apacta status,
 * staff, archived documents, list refresh and toolbar state. ToolClick_refresh wraps
 * refresh_wo_listview in a small wait form.
 */
using Landaro.BusinessLogic;
using Landaro.DAL;
using Landaro.Functions;
using Landaro.Functions.workorder;
using Landaro.Parameters;
using Landaro.Shared_forms;
using Landaro.Shared_forms.order;
using Landaro.Shared_forms.workorder;
using Landaro.ThirdParty;
using Landaro.ThirdParty.TmK;
using Landaro.Utilities;
using Landaro.Utilities.EF;
using GlobalCacheAll;
using GlobalFormLib;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using MenuToolLib;
using SplashScreen;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ToolLib;
using MessageBoxLandaro_popup = Landaro.Utilities.MessageBoxLandaro_popup;
using MenuClass = MenuToolLib.MenuClass;
using Apacta = Landaro.ThirdParty.Apacta;

namespace Landaro.Shared_forms
{
    public partial class work_order_2021 : Form
    {
        private void ToolClick_delete()
        {
            // Both guards must pass before anything is read, so a multi-row selection or an empty
            // grid makes the click a silent no-op.
            if (grid_list.ActiveRow == null) { return; }
            if (grid_list.Selected.Rows.Count != 1) { return; }

            // This call comes before every read of CurrentWo_TmpHeader in this method.
            get_current_wo(0, true);

            bool isLocked = false;
            string locked_by = "";

            // If reading the lock fields throws, the error is only logged and isLocked stays
            // false, so the delete continues as if the order were unlocked.
            try
            {
                if (CurrentWo_TmpHeader.Locked == true) { isLocked = true; locked_by = CurrentWo_TmpHeader.LockedBy; }
            }
            catch (Exception x1) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#delline)", x1, ""); }

            if (!isLocked)
            {
                // Result flag for the rest of the method: 0 means stop, and any nonzero value runs
                // the cleanup block. The path with lines sets it to 1, and the path without lines
                // stores the SaveChanges count.
                int i = 0;

                if (CurrentWo_TmpHeader.WoLineTmp.Count > 0)	//Der er linjer på ordre
                {
                    // With the batch/serial module off, lines are never inspected and the order
                    // counts as deletable.
                    if (LicenseUtils.ModBatchSerie) // Batch/serie pakken er aktiv
                    {
                        bool is_Batch_Seriedel = false;
                        OPGLIN_TMP oPGLIN_TMP = new OPGLIN_TMP();

                        // The scan stops at the first line carrying a serial or batch number, and
                        // that line is kept for the warning text.
                        foreach (OPGLIN_TMP item in CurrentWo_TmpHeader.WoLineTmp)
                        {
                            if (!string.IsNullOrEmpty(item.serial_number) || !string.IsNullOrEmpty(item.batch_number))
                            {
                                is_Batch_Seriedel = true;
                                oPGLIN_TMP = item;
                                break;
                            }
                        }

                        // When such a line exists but BatchSerie_new_way is false, i keeps its
                        // initial 0, so nothing is deleted and no warning appears.
                        if (!is_Batch_Seriedel)
                            i = 1;
                        else if (is_Batch_Seriedel)
                        {
                            if (GlobalVar.BatchSerie_new_way)
                            {
                                i = 0;
                                // The line number shown is LinieNr plus one, so a stored 4 is
                                // displayed as 5.
                                MessageBoxLandaroUtil.Show("Advarsel", "Linjenr( " + (oPGLIN_TMP.LinieNr + 1) + ") med batch/serie -nr. angivet, kan ikke slettes!." + "\n" + "Batch/Serie [ " + oPGLIN_TMP.batch_number + '/' + oPGLIN_TMP.serial_number + " ]" + "\n\n" + "Indlæs ordre og\nFjern batch/serie -nr. fra linjen!\n" + "-Højreklik og vælg [Vis/angiv batch/serie -nr.]", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                    }
                    else
                        i = 1;

                    if (i != 0)
                    {
                        // Answering No resets i to 0, which skips every later delete and refresh
                        // step.
                        if (PromptMsg_doublecheck.yes_no("Slet arbejdsordre med linjer.", CurrentWo_TmpHeader.BilagsNr + " indeholder linjer." + System.Environment.NewLine + "Ønsker du at slette arbejdsordre og linjer ?") == DialogResult.Yes)
                        {
                            using (db_conn conn = new db_conn(this.Name))
                            {
                                // The line rows are read first, before any delete in this block,
                                // because update_inventory_from_inven_transactions below receives
                                // this table.
                                DataTable dtL = db_work_order_func.get_OPGLIN_TMP_by_wo_head_id(CurrentWo_TmpHeader.Id, conn.da);

                                List<int> transactions_status_ids_updt = new List<int>();
                                transactions_status_ids_updt.Add((int)Enums_status_type.work_order_to_order_inven);
                                // Only transactions with the work_order_to_order_inven status and
                                // this order's BilagsNr are removed. The status list holds that
                                // single value.
                                db_inven_transactions_func.delete_inven_transactions_by_annex_no(CurrentWo_TmpHeader.BilagsNr, transactions_status_ids_updt, 0, conn.da, conn.cn);

                                // Runs after the transaction delete and uses the line table read
                                // above.
                                module_functions.update_inventory_from_inven_transactions(dtL, conn.da);

                                // This call receives only the header Id and not the open
                                // connection.
                                DBOpgavebilagFunc.SletTempBilagOpgave(CurrentWo_TmpHeader.Id);
                                db_work_order_func.delete_OPGLIN_DEL_on_wo_head_id(CurrentWo_TmpHeader.Id, conn.da, conn.cn);

                                try
                                {
                                    // The Apacta update runs only when the mobile app is enabled
                                    // and a provider is set. The provider is compared in lower
                                    // case, so "Apacta" and "APACTA" both match. Failures are
                                    // logged and do not stop the delete.
                                    if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
                                    {
                                        if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta") Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, Landaro.Parameters.company_settings.mobil_app_data_06);
                                    }
                                }
                                catch (Exception x1) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Arkiv Apacta lukke ved afslut arbejdsordre)", x1, System.Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }
                            }
                        }
                        else
                            i = 0;
                    }
                }
                else
                {
                    //Spørge om sletning af den valgte ordre uden linjer
                    DialogResult res = DialogResult.No;

                    // The first button (Yes) is the default, so pressing Enter confirms the
                    // delete.
                    res = MessageBox.Show("Vil du slette " + CurrentWo_TmpHeader.BilagsNr + " til kunde: ( " + CurrentWo_TmpHeader.FakKundeNavn + " ) ?", " www.vendor.example", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (res == DialogResult.Yes)
                    {
                        // First throws if no header with this Id is found, and no try block
                        // surrounds this step.
                        OPGHVD_TMP opg3 = WorkOrdersContext.OPGHVD_TMP.Where(wo => wo.Id == this.CurrentWo_TmpHeader.Id).First();
                        WorkOrdersContext.OPGHVD_TMP.Remove(opg3);
                        // SaveChanges returns the number of entries written, so a result of 0
                        // leaves i at 0 and skips the cleanup block.
                        i = WorkOrdersContext.SaveChanges();
                    }
                }

                if (i != 0)
                {
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        try
                        {
                            // Same provider check as on the path with lines. Errors here are
                            // logged and do not block the staff and document cleanup that follows.
                            if (Parameters.company_settings.mobil_app_status && !string.IsNullOrEmpty(Parameters.company_settings.mobil_app_provider))
                            {
                                if (Parameters.company_settings.mobil_app_provider.ToLower() == "apacta")
                                {
                                    string mobileid = "";
                                    int bilagsnr = CurrentWo_TmpHeader.BilagsNr;
                                    mobileid = CurrentWo_TmpHeader.mobil_id;

                                    Apacta.runs.upd_project_status(CurrentWo_TmpHeader.mobil_id, CurrentWo_TmpHeader.Id, Landaro.Parameters.company_settings.mobil_app_data_06);
                                }
                            }
                        }
                        catch (Exception x1) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#Apacta lukke ved slet)", x1, ""); }
                    }

                    // Staff and document cleanup share one connection. Each step has its own try
                    // block, so a failure in one does not skip the other.
                    using (db_conn conn = new db_conn(this.Name))
                    {
                        try
                        {
                            // Deleting the order's staff is guarded by the active row. Errors are
                            // logged so that document cleanup still runs.
                            if (grid_list.ActiveRow != null)
                                db_work_order_func.delete_work_order_employees_by_hvd_id(CurrentWo_TmpHeader.Id, conn.da, conn.cn);
                        }
                        catch (Exception x1)
                        {
                            Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet medarbejdere)", x1, System.Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr);
                        }

                        #region gennem alle "Id's" og slette dokumenter fra dokumentarkiv join

                        try
                        {
                            if (grid_list.ActiveRow != null)
                            {
                                bool docsExist = false;
                                int dCount = 0;
                                // Documents are matched on the customer number, the fixed
                                // arguments 1 and 3, and the BilagsNr as text. The count comes
                                // back through dCount.
                                docsExist = db_documents_func.document_exist(CurrentWo_TmpHeader.FakKundeNr, 1, 3, CurrentWo_TmpHeader.BilagsNr.ToString(), conn.da, ref dCount);
                                if (docsExist)
                                {
                                    // The document table is fetched only when document_exist
                                    // reported a match.
                                    DataTable dtDok = db_documents_func.get_documents(CurrentWo_TmpHeader.FakKundeNr, 1, 3, CurrentWo_TmpHeader.BilagsNr.ToString(), conn.da);
                                    // The index runs from 0 to Count - 1, and each DoDelete call
                                    // gets the table, the row index and the key column name.
                                    for (int i1 = 0; i1 <= dtDok.Rows.Count - 1; i1++)
                                    {
                                        // Each document row is deleted by its DocumentId. Errors
                                        // are logged and the loop continues.
                                        try
                                        {
                                            // A failing row is caught by the inner handler, so the
                                            // remaining document rows are still attempted.
                                            int delResult = DbFunctionsAll.DoDelete(dtDok, i1, "DocumentId");
                                        }
                                        catch (Exception x2) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet dokumenter)", x2, System.Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }
                                    }
                                }
                            }
                        }
                        catch (Exception x1) { Log_files.Error_log_email("TryCatch", DateTime.Now.ToString().Replace("/", "_").Replace(" ", "_").Replace(":", ""), "work_order_2021.cs ultraToolbarsManager1_ToolClick (#slet dokumenter)", x1, System.Environment.NewLine + "BilagsNr: " + CurrentWo_TmpHeader.BilagsNr); }

                        #endregion gennem alle "Id's" og slette dokumenter fra dokumentarkiv join
                    }
                    // The list is reloaded after all deletes, so the row count checked next
                    // reflects the removal.
                    refresh_wo_listview(true, true, "ToolClick_delete", true);
                    if (this.grid_list.Rows.Count > 0)
                    {
                        // At least one order remains, so load, delete and overview printing stay
                        // in the first key list, while booking, export, draft/label printing and
                        // archiving go in the second.
                        MenuClass.ToolbarManagerEnableDisable("add|indlæs|delline|refresh|printoversigt", "book|udlæs|print draft|printlabel|arkivere", ultraToolbarsManager1);
                    }
                    else
                        MenuClass.ToolbarManagerEnableDisable("add|refresh", "indlæs|delline|book|udlæs|print draft|printoversigt|printlabel|arkivere", ultraToolbarsManager1);
                }
            }
            else if (isLocked)
            {
                // The popup names the user stored in LockedBy. No data is changed on this path.
                MessageBoxLandaro_popup.Show(this.ultraDesktopAlert1, "Arbejdsordre er låst!", "Arbejdsordre er låst af " + locked_by, "Arbejdsordre", "Arbejdsordre", new System.Drawing.Size(300, 200));
            }
        }

        private void ToolClick_refresh()
        {
            // A new wait form is created on every refresh and stored in _runWaitForm, replacing
            // any earlier one.
            _runWaitForm = new CWaitFormSmall();
            _runWaitForm.Show();
            _runWaitForm.Apptext(Application.ProductName, "Version: " + Application.ProductVersion + " ... " + MyAssemblyInfo.Copyright, 100);

            _runWaitForm.settext1("Opdater.. [ Arbejdsordre ]..");
            // The arguments match those the delete path uses, apart from the caller name passed
            // for identification.
            refresh_wo_listview(true, true, "ToolClick_refresh", true);

            _runWaitForm.settext1("Opdater.. Succesfuldt..  [ 'ok' ]");
            // CloseWaitForm gets 200 before Dispose releases the form, so the success text is set
            // just before the form closes.
            _runWaitForm.CloseWaitForm(200);
            _runWaitForm.Dispose();
        }
    }
}
